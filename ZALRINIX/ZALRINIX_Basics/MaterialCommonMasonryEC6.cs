/*
 * Defines the Eurocode 6 masonry material. It renames and hides inherited property entries, adds
 * three characteristic strength entries and reports by Eurocode symbols. InitProperties first
 * edits base entries by name and then appends the new ones. GetReportValues reads two of its
 * values under names assigned in that loop and one from an appended entry, so property names and
 * report stay coupled. The internal name is built from brick type and mortar.
 */
using System.Collections.Generic;
using DevExpress.Utils;

using ZALRINIX.Properties;

using Masonry_Definitions = ZALRINIX.Masonry_Definitions;
using Masonry_DefinitionsDIN_EN = ZALRINIX.Masonry_DefinitionsDIN_EN;

namespace ZALRINIX
{
	/// <summary>
	/// Mauerwerksmaterial nach Eurocode EC6
	/// </summary>
	public class MaterialCommonMasonryEC6 : MaterialCommonMasonry
	{
		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialCommonMasonryEC6() : base()
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryEC6(int id) : base(id)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryEC6(int id, string name) : base(id, name)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryEC6
			(int id, string name,
			string brickType, string mortar,
			bool buttJointMortared) : base(id, name)
		{
			BrickType = brickType;
			// The full constructor zeroes the stone strength and sets brick type and mortar
			// through their properties.
			_stonestrength = 0;
			Mortar = mortar;
			_buttJointMortared = buttJointMortared;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryEC6(MaterialWall orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryEC6(MaterialCommonMasonryEC6 orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		protected override void InitProperties()
		{
			base.InitProperties();

			foreach (MTypeProperty mProp in _properties)
			{
				// The else-if chain changes each entry at most once in this pass, so an entry
				// renamed here is not tested again against the later branches.
				if (Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == mProp.Name)
				{
					mProp.Visible = false;
				}
				else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mProp.Name)
				{
					// The shear strength entry takes the characteristic shear strength key, which
					// GetReportValues reads for f_vk0.
					mProp.Name = Text_NoTranslation.MaterialProperty_Charakt_Schubfestigkeit;
				}
				else if (Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert == mProp.Name)
				{
					mProp.ReadOnly = false;
				}
				else if (Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == mProp.Name)
				{
					// The stone tensile strength entry is reused for the normalised stone
					// compressive strength. It gets the key GetReportValues reads for f_b and the
					// short name fb.
					mProp.Name = Text_NoTranslation.MaterialProperty_Norm_Steindruckfestigkeit;
					mProp.ShortName = "fb";
				}
				else if (Text_NoTranslation.MaterialProperty_Endkriechzahl == mProp.Name)
				{
					mProp.Visible = false;
				}
			}

			// Three new entries are appended after the base ones, with zero defaults in N/mm².
			// Only the first of them is reported, as f_vlt.
			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Grenzwert_fuer_fvk,
				Text_Common.MaterialProperty_Grenzwert_fuer_fvk,
				0.0, "N/mm²", "fvlt",
				"double", HorzAlignment.Far, false));
			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Biegef_par_z_d_Lagerf,
				Text_Common.MaterialProperty_Biegef_par_z_d_Lagerf,
				0.0, "N/mm²", "fxk1",
				"double", HorzAlignment.Far, false, false));
			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Biegef_senkr_z_d_Lagerf,
				Text_Common.MaterialProperty_Biegef_senkr_z_d_Lagerf,
				0.0, "N/mm²", "fxk2",
				"double", HorzAlignment.Far, false));
		}

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCommonMasonryEC6_EditControl(this, usedNorm);
        }

		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialCommonMasonryEC6(id, name);
		}

		/// <summary>
		/// Eindeutiger, interner Name
		/// </summary>
		public override string InternalMaterialName
		{
			// For example, brick type "A" and mortar "B" give "A B". When both are empty, the
			// result is a single space.
			get { return string.Format("{0} {1}", BrickType, Mortar); }
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// Five columns: butt joints mortared at 68 * 6 = 408 wide, then f_k, f_vk0 and f_b at
			// 200 each, and f_vlt at 211. GetReportValues returns its five values in this order.
			List<ReportColumnParams> pars = new List<ReportColumnParams>(6);
			ReportColumnParams pBM = new ReportColumnParams(Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, "", "c", "", 68 * 6);
			pars.Add(pBM);

			ReportColumnParams p = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "", 200);
			pars.Add(p);

			p = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", "", 200);
			pars.Add(p);

			p = new ReportColumnParams("f{_b_}", "[N/mm²]", "r", "", 200);
			pars.Add(p);

			p = new ReportColumnParams("f{_vlt_}", "[N/mm²]", "r", "", 211);
			pars.Add(p);

			return pars;
		}

		public override List<object> GetReportValues()
		{
			var list = new List<object>(new object[]
			{
				ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
				this[Text_NoTranslation.MaterialProperty_Druckfestigkeit],
				this[Text_NoTranslation.MaterialProperty_Charakt_Schubfestigkeit],
				this[Text_NoTranslation.MaterialProperty_Norm_Steindruckfestigkeit],
				this[Text_NoTranslation.MaterialProperty_Grenzwert_fuer_fvk]
			});
			return list;
		}
	}
}
