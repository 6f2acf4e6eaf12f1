/*
 * Defines a masonry material for the DIN 1053 Part 1 method on top of the shared masonry material
 * base. It relabels the inherited property list for allowable stresses and supplies its own edit
 * control and report layout. Each constructor runs the base constructor first and then sets the
 * pattern name. InitProperties adjusts existing base property entries by name, and GetReportValues
 * reads the compressive entry under the new name that loop gives it, so the renaming and the
 * report must change together. Report columns and values are two parallel lists of five entries
 * whose order has to match.
 */
using System.Collections.Generic;
using DevExpress.Utils;

using ZALRINIX.Properties;

using Masonry_Definitions = ZALRINIX.Masonry_Definitions;
using Masonry_DefinitionsDIN_EN = ZALRINIX.Masonry_DefinitionsDIN_EN;

namespace ZALRINIX
{
	/// <summary>
	/// Mauerwerksmaterial nach DIN 1053 Teil 1
	/// </summary>
	public class MaterialCommonMasonryDIN1053_1 : MaterialCommonMasonry
	{
		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialCommonMasonryDIN1053_1() : base()
		{
			// Set after the base constructor has run, so this pattern name replaces anything the
			// base assigns, including in both copy constructors.
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_1(int id) : base(id)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_1(int id, string name) : base(id, name)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_1
			(int id, string name,
			Masonry_Definitions.BuildingBrickType brickType, int stonestrength,
			Masonry_Definitions.MortarGroup mortar, bool buttJointMortared,
			string bulkDensityClass) : base(id, name)
		{
			_stonestrength = stonestrength;
			_buttJointMortared = buttJointMortared;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_1(MaterialWall orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_1(MaterialCommonMasonryDIN1053_1 orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		protected override void InitProperties()
		{
			// The base list must be built first. The loop only edits entries that already exist
			// and adds none, so a name missing from the base list is simply left unchanged.
			base.InitProperties();
			foreach (MTypeProperty mProp in _properties)
			{
				if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == mProp.Name)
				{
					mProp.Description = Text_Common.MaterialProperty_Zul_Druckspannung;
					// The entry's key changes here from the compressive strength name to the
					// allowable compressive stress name, which is the key GetReportValues reads
					// for σ_o.
					mProp.Name = Text_NoTranslation.MaterialProperty_Zul_Druckspannung;
					mProp.ShortName = "σ_o";
				}
				else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mProp.Name)
				{
					mProp.ShortName = "σ_oHS";
				}
				else if (Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == mProp.Name)
				{
					mProp.Description = Text_Common.MaterialProperty_Zul_Biegezugspannung;
					mProp.Name = Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung;
					mProp.ShortName = "σ_Z";
				}
				else if (Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == mProp.Name)
				{
					mProp.ShortName = "β_RZ";
				}
				else if (Text_NoTranslation.MaterialProperty_Endkriechzahl == mProp.Name)
				{
					// The final creep coefficient stays in the list but is hidden.
					mProp.Visible = false;
				}
			}
		}

		public override Material_EditControl GetEditControl(Norm usedNorm)
		{
			return new MaterialCommonMasonry_EditControl(this, usedNorm);
		}

		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialCommonMasonryDIN1053_1(id, name);
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// Five columns in the order stone strength class, butt joints mortared, σ_o, σ_oHS and
			// β_RZ. GetReportValues must return its five values in exactly this order.
			List<ReportColumnParams> pars = new List<ReportColumnParams>(6);
			ReportColumnParams pSFK = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, "", "r", "", 255);
			pars.Add(pSFK);

			ReportColumnParams pBM = new ReportColumnParams(Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, "", "c", "", 400);
			pars.Add(pBM);


			ReportColumnParams p = new ReportColumnParams("σ{_o_}", "[N/mm²]", "r", "", 255);
			pars.Add(p);

			p = new ReportColumnParams("σ{_oHS_}", "[N/mm²]", "r", "", 255);
			pars.Add(p);

			p = new ReportColumnParams("β{_RZ_}", "[N/mm²]", "r", "", 255);
			pars.Add(p);

			return pars;
		}

		public override List<object> GetReportValues()
		{
			var list = new List<object>(new object[]
			{
				Stonestrength, ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
				this[Text_NoTranslation.MaterialProperty_Zul_Druckspannung],
				this[Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit],
				this[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]
			});
			return list;
		}

	}
}
