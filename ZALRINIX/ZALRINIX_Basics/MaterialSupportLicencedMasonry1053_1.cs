/*
 * Defines an approved-product masonry support material for DIN 1053-1. It holds the same licence
 * group, licence name, mortar group and offset-reduction data as MaterialSupportLicencedMasonry,
 * but it derives directly from MaterialSupportCommonMasonry, so the two classes share none of this
 * code and a change to one must be made in the other as well. InitProperties first renames and
 * relabels inherited properties and then locks them by their new names, as
 * MaterialSupportDIN1053_1 does. Report output defers to the base, and GetEditControl returns this
 * class's own edit control.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Approved-product masonry for DIN 1053-1; it applies the same property renaming as
    /// MaterialSupportDIN1053_1 but keeps the base report columns.
    /// </summary>
    public class MaterialSupportLicencedMasonry1053_1 : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// Backs both BrickType and LicenseName; it is stored verbatim, with no none value.
        /// </summary>
        protected String _licenseName;
        /// <summary>
        /// Enum value where none marks the unset state; Mortar shows none as an empty string.
        /// </summary>
        protected Masonry_Definitions.MortarGroup _mortar;
        /// <summary>
        /// Plain flag, false unless the full constructor, a copy or the property setter changes it.
        /// </summary>
        protected Boolean _amountOfOffsetReduced;
        /// <summary>
        /// Free text with no check; the full constructor takes it as its third argument.
        /// </summary>
        protected String _licenceGroup;
        #region Instanziieren
        public MaterialSupportLicencedMasonry1053_1()
            : base()
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            // This is the same pattern name value that MaterialSupportLicencedMasonry uses, so the
            // pattern name alone does not tell the two classes apart.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        public MaterialSupportLicencedMasonry1053_1(int id)
            : base(id)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        public MaterialSupportLicencedMasonry1053_1(int id, string name)
            : base(id, name)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        /// <summary>
        /// The licence group comes before the licence name; both are strings, so swapped arguments
        /// compile silently.
        /// </summary>
        public MaterialSupportLicencedMasonry1053_1(int id, string name, string licenceGroup, string licenseName, 
            int stonestrength, Masonry_Definitions.MortarGroup mortar,
            bool amountOfOffsetReduced, bool buttJointMortared)
            : base(id, name)
        {
            // Stone strength and the butt-joint flag go into fields this class does not declare,
            // so they are inherited from MaterialSupportCommonMasonry.
            _licenseName = licenseName;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _amountOfOffsetReduced = amountOfOffsetReduced;
            _buttJointMortared = buttJointMortared;
            _licenceGroup = licenceGroup;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        /// <summary>
        /// Only base data is kept from a plain MaterialSupport; the licence strings, mortar and
        /// flag are reset to their defaults.
        /// </summary>
        public MaterialSupportLicencedMasonry1053_1(MaterialSupport orig)
            : base(orig)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        /// <summary>
        /// A null orig falls back to the parameterless defaults.
        /// </summary>
        public MaterialSupportLicencedMasonry1053_1(MaterialSupportLicencedMasonry1053_1 orig) : base(orig)
        {
            // The four fields declared here are copied only after base(orig) has run.
            if (orig != null)
            {
                _licenseName = orig._licenseName;
                _mortar = orig._mortar;
                _amountOfOffsetReduced = orig._amountOfOffsetReduced;
                _licenceGroup = orig._licenceGroup;
            }
            else
            {
                _licenseName = String.Empty;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _amountOfOffsetReduced = false;
                _licenceGroup = String.Empty;
            }

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }
        #endregion Instanziieren

        #region MTyp2
        /// <summary>
        /// The renaming loop must run before the read-only loop, because the read-only loop matches
        /// on the renamed keys.
        /// </summary>
        protected override void InitProperties()
        {
            // Must run first so that _properties already holds the inherited entries that the
            // loops below rename and lock.
            base.InitProperties();
            foreach (var prop in this._properties)
            {
                // After this rename, lookups by Druckfestigkeit no longer find the property; use
                // Zul_Druckspannung.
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

            // This loop locks the renamed entries under their new names, together with the
            // unchanged elastic, density and thermal properties and the creep coefficient that the
            // first loop hid.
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
            return new MaterialSupportLicencedMasonry1053_1_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Only id and name reach the new instance, so its licence data, mortar and flag start at
        /// their defaults.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportLicencedMasonry1053_1(id, name);
        }

        /// <summary>
        /// Base columns are used unchanged, so unlike MaterialSupportDIN1053_1 no σ_o or β_RZ
        /// columns are added here.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Base columns are used unchanged and pair with the base GetReportValues in the same
            // order.
            return base.GetReportColumnParams();
        }

        public override List<Object> GetReportValues()
        {
            return base.GetReportValues();
        }
        #endregion MTyp2

        #region Properties
        /// <summary>
        /// Shares the licence name field with LicenseName.
        /// </summary>
        public override string BrickType
        {
            get
            {
                // Returns the stored text as it is, with no empty-string mapping, so a null set
                // through either property comes back as null.
                return _licenseName;
            }
            set
            {
                _licenseName = value;
            }
        }

        public String LicenseName
        {
            get
            {
                return _licenseName;
            }
            set
            {
                _licenseName = value;
            }
        }

        /// <summary>
        /// Round trip: a set member X gives "X", which the setter parses back to X; none gives "",
        /// which the setter maps back to none.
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
            set { _mortar = value; }
        }

        /// <summary>
        /// No other code in this class reads the flag.
        /// </summary>
        public bool AmountOfOffsetReduced
        {
            get { return _amountOfOffsetReduced; }
            set { _amountOfOffsetReduced = value; }
        }

        /// <summary>
        /// No validation; an empty string is the default.
        /// </summary>
        public String LicenceGroup
        {
            get { return _licenceGroup; }
            set { _licenceGroup = value; }
        }
        #endregion Properties
    }
}
