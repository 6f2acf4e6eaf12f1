/*
 * Defines the DIN 1053 1-3 masonry material, which keeps the base masonry properties and adds
 * stone height, stone length and overlap, each with a zero default. It also extends the base
 * report with four extra columns. InitProperties first renames the shear entry it finds by short
 * name and then appends the three new entries. GetReportValues overwrites one base value with that
 * renamed entry before appending the new ones. The flush front surface flag is carried over only
 * by the copy constructor from another instance of this class; every other constructor starts it
 * as false.
 */
using System.Collections.Generic;
using DevExpress.Utils;

using ZALRINIX.Properties;

using Masonry_Definitions = ZALRINIX.Masonry_Definitions;
using Masonry_DefinitionsDIN_EN = ZALRINIX.Masonry_DefinitionsDIN_EN;

namespace ZALRINIX
{
	/// <summary>
	/// Mauerwerksmaterial nach DIN 1053 1-3
	/// </summary>
	public class MaterialCommonMasonryDIN1053_13 : MaterialCommonMasonry
	{
		protected bool _flushFrontSurface;

		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialCommonMasonryDIN1053_13() : base()
		{
			_flushFrontSurface = false;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_13(int id) : base(id)
		{
			_flushFrontSurface = false;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_13(int id, string name) : base(id, name)
		{
			_flushFrontSurface = false;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_13
			(int id, string name,
			string brickType, string mortar,
			bool buttJointMortared) : base(id, name)
		{
			BrickType = brickType;
			// Brick type and mortar are set through the overridable properties, while the stone
			// strength is zeroed directly in the field.
			_stonestrength = 0;
			Mortar = mortar;
			_buttJointMortared = buttJointMortared;
			_flushFrontSurface = false;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_13(MaterialWall orig) : base(orig)
		{
			_flushFrontSurface = false;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		public MaterialCommonMasonryDIN1053_13(MaterialCommonMasonryDIN1053_13 orig) : base(orig)
		{
			_flushFrontSurface = orig._flushFrontSurface;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig;
		}

		protected override void InitProperties()
		{
			base.InitProperties();


			foreach (MTypeProperty mProp in _properties)
			{
				// Matched by short name rather than by Name, so the entry is found whatever name
				// the base gave it. Its new name is the key GetReportValues reads for the fourth
				// value.
				if ("fvk0" == mProp.ShortName)
				{
					mProp.Name = Text_NoTranslation.MaterialProperty_Anfangsscherfestigkeit;
				}
			}

			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Steinhoehe,
				Text_Common.MaterialProperty_Steinhoehe,
				0.0, "mm", "h_st",
				"double", HorzAlignment.Far, false));

			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Steinlaenge,
				Text_Common.MaterialProperty_Steinlaenge,
				0.0, "mm", "l_st",
				"double", HorzAlignment.Far, false));

			_properties.Add(new MTypeProperty(
				Text_NoTranslation.MaterialProperty_Ueberbindemass,
				Text_Common.MaterialProperty_Ueberbindemass,
				0.0, "mm", "ü",
				"double", HorzAlignment.Far, false));
		}

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCommonMasonryDIN1053_13_EditControl(this, usedNorm);
        }

		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialCommonMasonryDIN1053_13(id, name);
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// Starts from the base column list and appends four columns, each 210 wide, so the
			// base columns stay in front.
			var pars = base.GetReportColumnParams();
			pars.Add(new ReportColumnParams("h{_st_}", "[mm]", "r", "", 210));
			pars.Add(new ReportColumnParams("l{_st_}", "[mm]", "r", "", 210));
			pars.Add(new ReportColumnParams("ü", "[mm]", "r", "", 210));
			pars.Add(new ReportColumnParams("φ{_∞_}", "[-]", "r", "", 210));

			return pars;
		}

		public override List<object> GetReportValues()
		{
			var list = base.GetReportValues();
			// Replaces the fourth base value in place. This needs the base list to have at least
			// four entries; otherwise the list indexer throws ArgumentOutOfRangeException.
			list[3] = this[Text_NoTranslation.MaterialProperty_Anfangsscherfestigkeit];
			// The four appended values follow the order of the four columns added in
			// GetReportColumnParams: h_st, l_st, ü and φ_∞, the last being the final creep
			// coefficient.
			list.Add(this[Text_NoTranslation.MaterialProperty_Steinhoehe]);
			list.Add(this[Text_NoTranslation.MaterialProperty_Steinlaenge]);
			list.Add(this[Text_NoTranslation.MaterialProperty_Ueberbindemass]);
			list.Add(this[Text_NoTranslation.MaterialProperty_Endkriechzahl]);

			return list;
		}

		//************************************************************************
		// Properties
		//************************************************************************

		/// <summary>
		/// Wandoberfläche bündig vermauert
		/// </summary>
		public bool FlushFrontSurface { get { return _flushFrontSurface; } set { _flushFrontSurface = value; } }

	}
}
