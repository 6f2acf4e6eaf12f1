/*
 * Defines a DIN 1053-1 masonry support material. Constructors fill brick type, mortar group and
 * bulk density class, and the full constructor also sets the inherited stone strength and
 * butt-joint flag. InitProperties reshapes the inherited property list by renaming, relabelling,
 * hiding and locking entries, and the report methods turn the instance into one fixed row of five
 * cells. The indexer lookups in GetReportValues use the names InitProperties gives the properties.
 * BrickType and Mortar expose the enum fields as text, while BrickTypeVal and MortarVal reach the
 * same fields as enums, so both pairs always agree.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Masonry support material for DIN 1053-1; it renames the strength properties to permissible
    /// stresses and hides the final creep coefficient.
    /// </summary>
    public class MaterialSupportDIN1053_1 : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// Enum value where none marks the unset state; BrickType shows none as an empty string.
        /// </summary>
        protected Masonry_Definitions.BuildingBrickType _brickType;
        /// <summary>
        /// Enum value where none marks the unset state; Mortar shows none as an empty string.
        /// </summary>
        protected Masonry_Definitions.MortarGroup _mortar;
        /// <summary>
        /// Free text that is never parsed or checked; constructors set it to String.Empty or to the
        /// value passed in, which may be null.
        /// </summary>
        protected String _bulkDensityClass;

        #region Instanziieren
        /// <summary>
        /// Every constructor sets the pattern name after the base constructor has run, so the DIN
        /// 1053-1 name replaces whatever the base set or copied.
        /// </summary>
        public MaterialSupportDIN1053_1()
            : base()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        public MaterialSupportDIN1053_1(int id)
            : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        public MaterialSupportDIN1053_1(int id, string name)
            : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        /// <summary>
        /// Stone strength and the butt-joint flag go into fields this class does not declare, so
        /// they are inherited from MaterialSupportCommonMasonry; bulkDensityClass is stored as
        /// passed, null included.
        /// </summary>
        public MaterialSupportDIN1053_1(int id, string name, Masonry_Definitions.BuildingBrickType brickType, 
            int stonestrength, Masonry_Definitions.MortarGroup mortar,
            bool buttJointMortared, string bulkDensityClass)
            : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _bulkDensityClass = bulkDensityClass;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        public MaterialSupportDIN1053_1(MaterialSupport orig)
            : base(orig)
        {
            // Copying from a plain MaterialSupport keeps only the base data and resets the
            // masonry-specific fields.
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        /// <summary>
        /// base(orig) runs first; the three fields declared here are then taken from orig, the
        /// enums by value and the string by reference.
        /// </summary>
        public MaterialSupportDIN1053_1(MaterialSupportDIN1053_1 orig) : base(orig)
        {
            if (orig != null)
            {
                _brickType = orig._brickType;
                _mortar = orig._mortar;
                _bulkDensityClass = orig._bulkDensityClass;
            }
            else
            {
                // A null orig leaves the same none and empty values as the parameterless
                // constructor.
                _brickType = Masonry_Definitions.BuildingBrickType.none;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _bulkDensityClass = String.Empty;
            }

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }
        #endregion Instanziieren

        #region MTyp2
        /// <summary>
        /// Order matters: the first loop renames properties, and the second loop matches on the new
        /// names, so swapping the loops would leave the renamed properties editable.
        /// </summary>
        protected override void InitProperties()
        {
            // Must run first so that _properties already holds the inherited list before any entry
            // is renamed or locked.
            base.InitProperties();
            foreach (var prop in this._properties)
            {
                // Name is the lookup key used later by the indexer and the read-only loop; after
                // this rename the property is only found as Zul_Druckspannung.
                if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit)
                {
                    prop.Description = ZALRINIX.Properties.Text_Common.MaterialProperty_Zul_Druckspannung;
                    prop.Name = ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung;
                    prop.ShortName = "σ_o";
                }
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit)
                    prop.ShortName = "σ_oHS";
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge)
                {
                    prop.Description = ZALRINIX.Properties.Text_Common.MaterialProperty_Zul_Biegezugspannung;
                    prop.Name = ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung;
                    prop.ShortName = "σ_Z";
                }
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit)
                    prop.ShortName = "β_RZ";
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl)
                    prop.Visible = false;
            }

            // This loop matches the unchanged names for elastic modulus, Poisson's ratio, density
            // and thermal expansion, and it also locks the final creep coefficient that the first
            // loop hid.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name)
                    prop.ReadOnly = true;
            }
        }

        /// <summary>
        /// A new control is built on each call, bound to this instance and the given norm.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportDIN1053_1_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Only id and name reach the new instance, so its brick type, mortar and density class
        /// start as none and empty and are not taken from this one.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportDIN1053_1(id, name);
        }

        /// <summary>
        /// Five columns in this order: strength class, butt joints mortared, σ_o, σ_oHS, β_RZ;
        /// GetReportValues must return values in the same order and count. The capacity of 6 is
        /// only a hint.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            List<ReportColumnParams> ret = new List<ReportColumnParams>(6);
            // Pairs with Stonestrength, which is the first value in GetReportValues.
            ReportColumnParams rcp = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, String.Empty, "r", String.Empty, 170);
            ret.Add(rcp);
            // Pairs with the yes or no text that GetReportValues builds from ButtJointMortared.
            rcp = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, String.Empty, "c", String.Empty, 408);
            ret.Add(rcp);
            // This column and the next two pair, in order, with the three indexer lookups in
            // GetReportValues.
            rcp = new ReportColumnParams("σ{_o_}", "[N/mm²]", "r", String.Empty, 220);
            ret.Add(rcp);
            rcp = new ReportColumnParams("σ{_oHS_}", "[N/mm²]", "r", String.Empty, 200); //Abgeminderte Haftscherfestigkeit
            ret.Add(rcp);
            rcp = new ReportColumnParams("β{_RZ_}", "[N/mm²]", "r", String.Empty, 210);
            ret.Add(rcp);
            return ret;
        }

        /// <summary>
        /// The flag is reported as text, so a true ButtJointMortared gives text_yes_big and a false
        /// one gives text_no_big.
        /// </summary>
        public override List<object> GetReportValues()
        {
            // The indexer keys use the renamed property names set in InitProperties; the old names
            // would no longer be found.
            return new List<Object> { Stonestrength, ButtJointMortared ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]
            };
        }

        #endregion MTyp2

        #region Properties
        /// <summary>
        /// Round trip: if _brickType holds a member X, the getter returns "X" and the setter parses
        /// "X" back to X; none gives "" and the setter maps "" back to none.
        /// </summary>
        public override string BrickType
        {
            get
            {
                if (_brickType != Masonry_Definitions.BuildingBrickType.none)
                    return _brickType.ToString();
                else
                    return String.Empty;
            }
            set
            {
                // Empty selects none; other text must be an exact BuildingBrickType name or
                // Enum.Parse throws.
                if (value != String.Empty)
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);
                else
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
            }
        }
        /// <summary>
        /// Bypasses the string parsing, so any enum value, none included, is stored directly and
        /// then shows through BrickType.
        /// </summary>
        public Masonry_Definitions.BuildingBrickType BrickTypeVal
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        /// <summary>
        /// Uses the same text mapping as BrickType: a member name for a set value and an empty
        /// string for none.
        /// </summary>
        public override string Mortar
        {
            get
            {
                if (_mortar != Masonry_Definitions.MortarGroup.none)
                    return _mortar.ToString();
                else
                    return String.Empty;
            }
            set
            {
                // Empty selects none; other text must be an exact MortarGroup name or Enum.Parse
                // throws.
                if (value != String.Empty)
                    _mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
                else
                    _mortar = Masonry_Definitions.MortarGroup.none;
            }
        }
        /// <summary>
        /// Writes _mortar directly, without the Enum.Parse check that the Mortar setter makes.
        /// </summary>
        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value;}
        }
        
        /// <summary>
        /// No validation; the report methods in this class do not read it.
        /// </summary>
        public String BulkDensityClass
        {
            get { return _bulkDensityClass; }
            set { _bulkDensityClass = value; }
        }
        #endregion Properties
    }
}
