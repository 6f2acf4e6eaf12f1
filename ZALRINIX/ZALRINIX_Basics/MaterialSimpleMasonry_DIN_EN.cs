/*
 * Defines the simplified masonry material for DIN EN. Like the plain simplified material, it hides
 * most inherited strength entries, but it keeps compressive strength visible and moves that entry
 * to the top of the property list. The brick type field uses the DIN EN v2 material types. It
 * defaults to Mauerziegel when the global norm prefers clay bricks, but only in the three
 * constructors without brick data. That brick type also forms the internal name, and the report
 * lists f_k next to the stone strength class.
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
	/// Vereinfachtes Mauerwerksmaterial nach DIN EN
	/// </summary>
	public class MaterialSimpleMasonry_DIN_EN : MaterialCommonMasonry
	{
		protected Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 _brickType;

		/// <summary>
		/// Konstruktor (Copy Konstruktor benutzen, wenn man von existierendem Material kopieren will)
		/// </summary>
		public MaterialSimpleMasonry_DIN_EN() : base()
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			// Evaluated once per construction. The full and MaterialWall constructors skip this
			// check and keep none.
			if (Global.norm.PreferZiegel())
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		public MaterialSimpleMasonry_DIN_EN(int id) : base(id)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			if (Global.norm.PreferZiegel())
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		public MaterialSimpleMasonry_DIN_EN(int id, string name) : base(id, name)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			if (Global.norm.PreferZiegel())
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}

		/// <summary>
		/// The brick, strength, mortar and butt joint arguments are passed on to the base; the
		/// simplified-method brick type starts at none.
		/// </summary>
		public MaterialSimpleMasonry_DIN_EN
			(int id, string name,
			string brickType, int stonestrength, string mortar,
			bool buttJointMortared) : base(id, name, brickType, stonestrength, mortar, buttJointMortared)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		}

		public MaterialSimpleMasonry_DIN_EN(MaterialWall orig) : base(orig)
		{
			_matPatternName = Text_MINEA_Basics.matPatternName_MW_vereinfacht;

			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		}

		public MaterialSimpleMasonry_DIN_EN(MaterialSimpleMasonry_DIN_EN orig) : base(orig)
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

		    // Only the first entry with the compressive strength name is taken, and the search
		    // ends before the list is changed.
		    MTypeProperty compStrength = null;
		    foreach (MTypeProperty mProp in _properties)
            {
                if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == mProp.Name)
                {
                    compStrength = mProp;
                    break;
                }
            }
		    if (compStrength != null)
		    {
		        // Remove followed by Insert at index 0 moves the entry to the front while the
		        // other entries keep their relative order. If no entry matched, the order is left
		        // untouched.
		        _properties.Remove(compStrength);
                _properties.Insert(0, compStrength);
		    }

		    foreach (MTypeProperty mProp in _properties)
			{
				// This second pass runs over the reordered list. Compressive strength has no
				// branch here, so unlike in the plain simplified material it stays visible.
				if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == mProp.Name)
				{
					mProp.ShortName = "E_M";
				}
				else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == mProp.Name
					|| Text_NoTranslation.MaterialProperty_Endkriechzahl == mProp.Name)
				{
					mProp.Visible = false;
				}
			}//foreach
		}

	    public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSimpleMasonry_DIN_EN_EditControl(this, usedNorm);
        }

		public override Material CreateNewInstance(int id, string name)
		{
			// Uses the (id, name) constructor, so the brick type default follows the global norm
			// at that moment.
			return new MaterialSimpleMasonry_DIN_EN(id, name);
		}

		public override string InternalMaterialName
		{
		    get
            {
                // Formats the enum member name, for example Mauerziegel, or none when no brick
                // type is set.
                return string.Format("{0}", this.BrickTypeVal);
            }
		}

		//************************************************************************
		// Reporting stuff
		//************************************************************************

		public override List<ReportColumnParams> GetReportColumnParams()
		{
			var pars = new List<ReportColumnParams>(1);
			// Two columns, f_k at 280 and stone strength class at 1140, together 1420 wide like
			// the single column of the plain simplified material. GetReportValues returns
			// compressive strength and then the stone strength class, in this order.
			var p = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "", 280);
			pars.Add(p);

			p = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, "", "r", "", 1140);
			pars.Add(p);

			return pars;
		}

		public override List<object> GetReportValues()
		{
			var list = new List<object>(new object[]
			{
				this[Text_NoTranslation.MaterialProperty_Druckfestigkeit], Stonestrength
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
