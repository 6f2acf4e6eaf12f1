/*
 * Models a masonry material under DIN 1053-1 with brick type, mortar group and a bulk density
 * class kept as free text. Constructors set these three fields from arguments, from a typed copy,
 * or to none and empty text, and then set the DIN 1053-1 pattern name. InitProperties only locks
 * nine base properties against editing; it neither hides nor adds any. The string properties
 * BrickType and Mortar convert between the enums and text, using an empty string for none.
 */
using System;


namespace ZALRINIX
{
    public class MaterialDIN1053_1 : MaterialCommonMasonryDIN1053_1
    {
        protected Masonry_Definitions.BuildingBrickType _brickType;
        protected Masonry_Definitions.MortarGroup _mortar;
        /// <summary>
        /// Free text with no validation; the default is an empty string, not null.
        /// </summary>
        protected string _bulkDensityClass;

        

        /// <summary>
        /// Starts with no brick type, no mortar group and an empty bulk density class.
        /// </summary>
        public MaterialDIN1053_1() : base()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;            
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;

        }

        public MaterialDIN1053_1(int id) : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        /// <summary>
        /// CreateNewInstance uses this overload, so new instances start with the empty defaults.
        /// </summary>
        public MaterialDIN1053_1(int id, string name) : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        /// <summary>
        /// Ctor for MaterialDIN_1053_1
        /// </summary>
        /// <param name="id">Internal ID necessary to identify material</param>
        /// <param name="name">Material name. Can be identical to mineral name.</param>
        /// <param name="brickType">Type of brick</param>
        /// <param name="stonestrength">Stone strength of the used stone</param>
        /// <param name="mortar">Mortar type for the considered material</param>
        /// <param name="buttJointMortared">Flag to set if butt joint is mortared or not</param>
        /// <param name="bulkDensityClass">Class of bulk density</param>
        public MaterialDIN1053_1(int id, string name, Masonry_Definitions.BuildingBrickType brickType, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool buttJointMortared, string bulkDensityClass) : base(id, name)
        {
            // Stone strength and butt-joint flag are base-class fields, set after base(id, name).
            // The bulk density class is stored as given, so null is kept as null.
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _bulkDensityClass = bulkDensityClass;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        /// <summary>
        /// Any argument statically typed as MaterialWall lands here. All three subclass fields are
        /// then reset to their defaults instead of being copied.
        /// </summary>
        public MaterialDIN1053_1(MaterialWall orig) : base(orig)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }

        public MaterialDIN1053_1(MaterialDIN1053_1 orig) : base(orig)
        {
            // The bulk density class is copied along with the two enums; a null source gives the
            // same defaults as the other constructors.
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
                _bulkDensityClass = string.Empty;
            }

            // Assigned after base(orig), so this pattern name replaces any name the base set or
            // copied.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_1;
        }
        

        /// <summary>
        /// After the base builds the list, the nine matched entries become read-only but stay
        /// visible; no properties are added.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();
            
            // Turn off the editing of properties calculated from the other properties
            foreach (MTypeProperty prop in _properties)
            {
                // Names are compared with the untranslated resource strings, so only entries whose
                // Name equals one of these nine are locked.
                if ( ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name || 
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name ||
                     ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name)
                { 
                    prop.ReadOnly = true;
                }
            }
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Each call creates a new DIN 1053-1 edit control for this instance and the given
            // norm.
            return new MaterialDIN1053_1_EditControl(this, usedNorm);
        }

        public override string BrickType
        {
            get
            {
                // none reads as empty text, matching what the setter treats as none.
                if(_brickType == Masonry_Definitions.BuildingBrickType.none)
                    return string.Empty;

                return _brickType.ToString();
                
            }
            set
            {
                // Non-empty text must be an exact BuildingBrickType name, or Enum.Parse throws
                // ArgumentException. Null passes the empty check and makes Enum.Parse throw
                // ArgumentNullException.
                if(value != string.Empty)                    
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);

                else
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
            }
        }

        /// <summary>
        /// Typed access to the same field, with no string conversion.
        /// </summary>
        public Masonry_Definitions.BuildingBrickType BrickTypeVal
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        public override string Mortar
        {
            get
            {
                // The rules are the same as BrickType: "" stands for none, and other text must
                // parse as a MortarGroup name.
                if (_mortar == Masonry_Definitions.MortarGroup.none)
                    return string.Empty;

                return _mortar.ToString();
            }
            set
            {
                if (value != string.Empty)
                    _mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);

                else
                    _mortar = Masonry_Definitions.MortarGroup.none;
            }
        }

        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value; }
        }

        /// <summary>
        /// Get and set pass straight through with no validation, so null, empty or any text can be
        /// stored.
        /// </summary>
        public String BulkDensityClass
        {
            get { return _bulkDensityClass; }
            set { _bulkDensityClass = value; }
        }

        

        public override Material CreateNewInstance(int id, string name)
        {
            // The new instance gets id and name only, with empty brick type, mortar and bulk
            // density class.
            return new MaterialDIN1053_1(id, name);
        }


    }
}
