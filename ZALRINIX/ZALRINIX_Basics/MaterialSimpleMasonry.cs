/*
 * Defines the simplified masonry material, which keeps only a stone strength class for reporting
 * and hides the inherited strength entries. Its own brick type field uses the DIN EN v2 material
 * types and is kept apart from the brick type string passed to the base. The three constructors
 * without brick data default it to Mauerziegel when the global norm prefers clay bricks, and to
 * none otherwise. The full and MaterialWall constructors start it at none. Property edits happen
 * in InitProperties after the base list is built.
 */
using System.Collections.Generic;
using DevExpress.Utils;

using ZALRINIX.Properties;

using Masonry_Definitions = ZALRINIX.Masonry_Definitions;
using Masonry_DefinitionsDIN_EN = ZALRINIX.Masonry_DefinitionsDIN_EN;
using Masonry_DefinitionsDIN_EN_v2 = ZALRINIX.Masonry_DefinitionsDIN_EN_v2;

namespace ZALRINIX
{
	/// <summary>
	/// Vereinfachtes Mauerwerksmaterial
	/// </summary>
	public class MaterialSimpleMasonry : MaterialCommonMasonry
	{
		/// <summary>
		/// Simplified-method brick type, exposed as BrickTypeVal.
		/// </summary>
		protected Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 _brickType;

		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialSimpleMasonry() : base()
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

		    this._brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		    // Read from the global norm at construction time, so the default depends on the norm
		    // active when the instance is created.
		    if (Global.norm.PreferZiegel())
		        _brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		public MaterialSimpleMasonry(int id) : base(id)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			if (Global.norm.PreferZiegel())
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		public MaterialSimpleMasonry(int id, string name) : base(id, name)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			if (Global.norm.PreferZiegel())
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		/// <summary>
		/// The brick, strength, mortar and butt joint arguments are passed on to the base; the
		/// simplified-method brick type is always none.
		/// </summary>
		public MaterialSimpleMasonry
			(int id, string name,
			string brickType, int stonestrength, string mortar,
			bool buttJointMortared) : base(id, name, brickType, stonestrength, mortar, buttJointMortared)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		}

		public MaterialSimpleMasonry(MaterialWall orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		}

		public MaterialSimpleMasonry(MaterialSimpleMasonry orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			// A null source gives none instead of failing in this body.
			if (orig != null)
				_brickType = orig._brickType;
			else
			    _brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		}

		protected override void InitProperties()
		{
			base.InitProperties();
			foreach (MTypeProperty mProp in _properties)
			{
				if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == mProp.Name)
				{
					// Only the short name of the elastic modulus changes; the entry stays visible.
					mProp.ShortName = "E_M";
				}
				else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Endkriechzahl == mProp.Name)
				{
					// The six listed entries are hidden but kept in the list; nothing is removed.
					mProp.Visible = false;
				}
			}//foreach
		}

	    public override Material_EditControl GetEditControl(Norm usedNorm)
	    {
	        return new MaterialSimpleMasonry_EditControl(this, usedNorm);
	    }

		public override Material CreateNewInstance(int id, string name)
		{
			// Goes through the (id, name) constructor, so the new instance gets the norm-dependent
			// default brick type.
			return new MaterialSimpleMasonry(id, name);
		}

		public override string InternalMaterialName
		{
			// Every instance reports the same internal name, whatever its brick type or strength.
			get { return (string) Text_MINEA_Basics.matPatternName_beliebig; }
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			List<ReportColumnParams> pars = new List<ReportColumnParams>(1);
			// A single column 220 * 6 + 100 = 1420 wide, matching the one stone strength class
			// value in GetReportValues.
			ReportColumnParams pSFK = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, "", "r", "", 220 * 6 + 100);
			pars.Add(pSFK);

			return pars;
		}

		public override List<object> GetReportValues()
		{
			var list = new List<object>(new object[]
			{
				Stonestrength
			});
			return list;
		}

		//************************************************************************
		// Properties
		//************************************************************************

		/// <summary>
		/// Mauerziegeltyp
		/// </summary>
		public Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 BrickTypeVal { get { return _brickType; } set { _brickType = value; } }

	}
}
