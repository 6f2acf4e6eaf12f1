/*
 * Defines the DIN 1053-100 masonry material, which stores brick type and mortar group as enum
 * values and the bulk density class as text, on top of the shared masonry base. The string
 * properties BrickType and Mortar translate between those enums and text, with none standing for
 * an empty string in both directions. BrickTypeVal and MortarVal give direct enum access to the
 * same fields. InitProperties marks nine inherited entries read-only, and the report layout is
 * taken unchanged from the base.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

using ZALRINIX.Properties;

using Masonry_Definitions = ZALRINIX.Masonry_Definitions;
using Masonry_DefinitionsDIN_EN = ZALRINIX.Masonry_DefinitionsDIN_EN;

namespace ZALRINIX
{
	/// <summary>
	/// Mauerwerksmaterial nach DIN 1053 100
	/// </summary>

	public class MaterialDIN1053_100 : MaterialCommonMasonry
	{
		/// <summary>
		/// Backing field for both BrickType and BrickTypeVal; none means no brick type is chosen.
		/// </summary>
		protected Masonry_Definitions.BuildingBrickType _brickType;
		protected Masonry_Definitions.MortarGroup _mortar;
		protected string _bulkDensityClass;

		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialDIN1053_100() : base()
		{
			// Constructors that receive no brick data start from none, none and an empty density
			// class.
			_brickType = Masonry_Definitions.BuildingBrickType.none;
			_mortar = Masonry_Definitions.MortarGroup.none;
			_bulkDensityClass = String.Empty;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		public MaterialDIN1053_100(int id) : base(id)
		{
			_brickType = Masonry_Definitions.BuildingBrickType.none;
			_mortar = Masonry_Definitions.MortarGroup.none;
			_bulkDensityClass = String.Empty;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		public MaterialDIN1053_100(int id, string name) : base(id, name)
		{
			_brickType = Masonry_Definitions.BuildingBrickType.none;
			_mortar = Masonry_Definitions.MortarGroup.none;
			_bulkDensityClass = String.Empty;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		public MaterialDIN1053_100
			(int id, string name,
			Masonry_Definitions.BuildingBrickType brickType, int stonestrength,
			Masonry_Definitions.MortarGroup mortar, bool buttJointMortared,
			string bulkDensityClass) : base(id, name)
		{
			// Only this constructor takes all brick data at once; the values are stored as given.
			_brickType = brickType;
			_stonestrength = stonestrength;
			_mortar = mortar;
			_buttJointMortared = buttJointMortared;
			_bulkDensityClass = bulkDensityClass;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		public MaterialDIN1053_100(MaterialWall orig) : base(orig)
		{
			// Copying from a general wall material does not carry over brick type, mortar or
			// density class; they start at their empty defaults.
			_brickType = Masonry_Definitions.BuildingBrickType.none;
			_mortar = Masonry_Definitions.MortarGroup.none;
			_bulkDensityClass = String.Empty;
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		public MaterialDIN1053_100(MaterialDIN1053_100 orig)
			: base(orig)
		{
			// A null source leaves the three fields at their empty defaults instead of failing in
			// this body.
			if (orig != null)
			{
				_brickType = orig._brickType;
				_mortar = orig._mortar;
				_bulkDensityClass = orig._bulkDensityClass;
			}
			else
			{
				_brickType = Masonry_Definitions.BuildingBrickType.none;
				_mortar = Masonry_Definitions.MortarGroup.none;
				_bulkDensityClass = String.Empty;
			}
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
		}

		protected override void InitProperties()
		{
			base.InitProperties();
			foreach (MTypeProperty mProp in _properties)
			{
				if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Querkontraktionszahl == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Rohdichte == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Druckfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Endkriechzahl == mProp.Name)
				{
					// All nine listed entries become read-only while staying visible; the loop
					// adds and removes nothing.
					mProp.ReadOnly = true;
				}
			}
		}


        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialDIN1053_100_EditControl(this, usedNorm);
        }

		public override Material CreateNewInstance(int id, string name)
		{
			return new MaterialDIN1053_100(id, name);
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			// These overrides only delegate, so the report layout and values are those of the base
			// class.
			return base.GetReportColumnParams();
		}

		public override List<object> GetReportValues()
		{
			return base.GetReportValues();
		}

		//************************************************************************
		// Properties
		//************************************************************************

		public override string BrickType
		{
			get
			{
				// Returns the enum member name, or an empty string for none, so the getter's
				// output can be fed back to the setter unchanged.
				if (Masonry_Definitions.BuildingBrickType.none != _brickType)
					return _brickType.ToString();
				return String.Empty;
			}
			set
			{
				// A null value is not equal to the empty string, so it reaches Enum.Parse, which
				// throws ArgumentNullException. Text that is not a member name throws
				// ArgumentException, since this parse is case-sensitive; numeric text is taken as
				// the underlying value.
				if (value != string.Empty)
				{
					_brickType = (Masonry_Definitions.BuildingBrickType) Enum.Parse(typeof (Masonry_Definitions.BuildingBrickType), value);
				}
				else
				{
					_brickType = Masonry_Definitions.BuildingBrickType.none;
				}
			}
		}

		/// <summary>
		/// Mauerziegeltyp
		/// </summary>
		public Masonry_Definitions.BuildingBrickType BrickTypeVal { get { return _brickType; } set { _brickType = value; } }

		public override string Mortar
		{
			get
			{
				// Same scheme as BrickType: the member name, or an empty string for none. The
				// setter parses with the same rules and exceptions.
				if (Masonry_Definitions.MortarGroup.none != _mortar)
					return _mortar.ToString();
				return String.Empty;
			}
			set
			{
				if (value != string.Empty)
				{
					_mortar = (Masonry_Definitions.MortarGroup) Enum.Parse(typeof (Masonry_Definitions.MortarGroup), value);
				}
				else
				{
					_mortar = Masonry_Definitions.MortarGroup.none;
				}
			}
		}

		/// <summary>
		/// Mörtelgruppe
		/// </summary>
		public Masonry_Definitions.MortarGroup MortarVal { get { return _mortar; } set { _mortar = value; } }

		/// <summary>
		/// Rohdichteklasse des Steins 
		/// </summary>
		public string BulkDensityClass { get { return _bulkDensityClass; } set { _bulkDensityClass = value; } }

	}
}
