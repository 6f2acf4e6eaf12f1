/*
 * Defines a masonry support material that adds three settings to MaterialSupportCommonMasonry: a
 * brick type, a mortar group and a bulk density class. The enum fields use the member none, and
 * the string uses empty, to mean "not set", and most constructors start from those values. Only
 * the full constructor and the same-type copy constructor carry real values. The string properties
 * BrickType and Mortar convert between these enums and text, turning none into an empty string and
 * back, so the values survive a round trip. InitProperties locks a fixed set of derived
 * properties, and editing goes through a class-specific control.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class MaterialSupportDIN1053_100 : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// Together with _mortar and _bulkDensityClass, these fields hold this class's own
        /// settings, with none or String.Empty meaning unset.
        /// </summary>
        protected Masonry_Definitions.BuildingBrickType _brickType;
        protected Masonry_Definitions.MortarGroup _mortar;
        protected String _bulkDensityClass;
        #region Instanziieren
        public MaterialSupportDIN1053_100()
            : base()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }

        public MaterialSupportDIN1053_100(int id)
            : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }

        public MaterialSupportDIN1053_100(int id, string name)
            : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }

        /// <summary>
        /// The constructor sets every setting at once. _stonestrength and _buttJointMortared are
        /// inherited fields, so this constructor fills both the base-level and the class-level
        /// settings.
        /// </summary>
        public MaterialSupportDIN1053_100(int id, string name, Masonry_Definitions.BuildingBrickType brickType, 
            int stonestrength, Masonry_Definitions.MortarGroup mortar,
            bool buttJointMortared, string bulkDensityClass)
            : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _bulkDensityClass = bulkDensityClass;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }

        /// <summary>
        /// Built from a general MaterialSupport, this instance resets all three class-level fields
        /// to unset, even if orig is actually this type, because overload resolution picks this
        /// constructor from the static type.
        /// </summary>
        public MaterialSupportDIN1053_100(MaterialSupport orig) : base(orig)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _bulkDensityClass = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }

        /// <summary>
        /// A null orig is still passed to base(orig), and here it only leads to the unset defaults
        /// for the three class-level fields.
        /// </summary>
        public MaterialSupportDIN1053_100(MaterialSupportDIN1053_100 orig) : base(orig)
        {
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

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_1053_100;
        }
        #endregion Instanziieren

        #region MTyp2
        protected override void InitProperties()
        {
            base.InitProperties();
            // The eight listed properties are forced read-only, and no property is made editable
            // here, so anything not named keeps the ReadOnly state set by the base class.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name 
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name)
                    prop.ReadOnly = true;
            }
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Returns the edit control specific to this class, bound to this instance and the
            // given norm.
            return new MaterialSupportDIN1053_100_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            // As with the other types, only id and name carry over, and the three class-level
            // settings start unset.
            return new MaterialSupportDIN1053_100(id, name);
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Both report methods only delegate, so the columns and values are the masonry ones
            // from the base class.
            return base.GetReportColumnParams();
        }

        public override List<Object> GetReportValues()
        {
            return base.GetReportValues();
        }
        #endregion MTyp2

        #region Properties
        /// <summary>
        /// Exposes the enum as text: none reads as an empty string, and the setter maps an empty
        /// string back to none.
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
                // Enum.Parse matches member names case-sensitively and throws ArgumentException
                // for an unknown name. A null value passes the empty-string check and makes
                // Enum.Parse throw ArgumentNullException.
                if (value != String.Empty)
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);
                else
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
            }
        }
        /// <summary>
        /// Typed access that skips the string conversion, so assigning none here is the same as
        /// assigning an empty string to BrickType.
        /// </summary>
        public Masonry_Definitions.BuildingBrickType BrickTypeVal
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        /// <summary>
        /// Uses the same text mapping as BrickType: none reads as empty, and parse failures on set
        /// throw from Enum.Parse.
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
                if (value != String.Empty)
                    _mortar = (Masonry_Definitions.MortarGroup)Enum.Parse(typeof(Masonry_Definitions.MortarGroup), value);
                else
                    _mortar = Masonry_Definitions.MortarGroup.none;
            }
        }
        /// <summary>
        /// Typed counterpart of Mortar, with no conversion or check.
        /// </summary>
        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value;}
        }
        
        /// <summary>
        /// Stored exactly as given, with no validation. The constructors default it to String.Empty
        /// unless a value is passed in or copied.
        /// </summary>
        public String BulkDensityClass
        {
            get { return _bulkDensityClass; }
            set { _bulkDensityClass = value; }
        }
        #endregion Properties
    }
}
