/*
 * Defines a masonry support material for an approved product, identified by a licence group and a
 * licence name instead of a brick type enum. Constructors fill the licence strings, the mortar
 * group and the offset-reduction flag, and the full constructor also sets the inherited stone
 * strength and butt-joint flag. InitProperties locks a fixed set of inherited properties without
 * renaming any of them. Report output defers to the base, and BrickType maps onto the licence
 * name, so code that reads brick types through the base type gets the licence name.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Masonry support for an approved product; the licence name stands in for the brick type, and
    /// there is no brick type enum.
    /// </summary>
    public class MaterialSupportLicencedMasonry : MaterialSupportCommonMasonry
    {
        /// <summary>
        /// Backs both BrickType and LicenseName; it is stored verbatim, with no none value, and a
        /// setter can put null into it.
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
        public MaterialSupportLicencedMasonry()
            : base()
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            // Every non-copy constructor starts with the offset reduction off and empty licence
            // strings.
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            // Every constructor sets the pattern name last, after the base constructor, so this
            // value replaces anything the base copied.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        public MaterialSupportLicencedMasonry(int id)
            : base(id)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        public MaterialSupportLicencedMasonry(int id, string name)
            : base(id, name)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        /// <summary>
        /// The licence group comes before the licence name here; both are strings, so swapped
        /// arguments are not caught.
        /// </summary>
        public MaterialSupportLicencedMasonry(int id, string name, string licenceGroup, string licenseName, 
            int stonestrength, Masonry_Definitions.MortarGroup mortar,
            bool amountOfOffsetReduced, bool buttJointMortared)
            : base(id, name)
        {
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
        /// flag are reset because orig need not carry them.
        /// </summary>
        public MaterialSupportLicencedMasonry(MaterialSupport orig)
            : base(orig)
        {
            _licenseName = String.Empty;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = String.Empty;

            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Zulassungsprodukt;
        }

        /// <summary>
        /// A null orig gives the same defaults as the parameterless constructor.
        /// </summary>
        public MaterialSupportLicencedMasonry(MaterialSupportLicencedMasonry orig) : base(orig)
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
        /// Base properties must exist first; here the final creep coefficient is also locked,
        /// unlike the DIN 1053-100 class.
        /// </summary>
        protected override void InitProperties()
        {
            // Must run first so that the inherited properties exist before this loop locks any of
            // them.
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
                // Names are matched as the base gave them, since this class renames nothing; for
                // example, the compressive strength stays under Druckfestigkeit.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name 
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name
                    || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name)
                    prop.ReadOnly = true;
            }
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // A new control is built on each call, bound to this instance and the given norm.
            return new MaterialSupportLicencedMasonry_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            // Only id and name reach the new instance, so its licence data, mortar and flag start
            // at their defaults and are not taken from this one.
            return new MaterialSupportLicencedMasonry(id, name);
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Base columns are used unchanged and pair with the base GetReportValues.
            return base.GetReportColumnParams();
        }

        public override List<Object> GetReportValues()
        {
            return base.GetReportValues();
        }
        #endregion MTyp2

        #region Properties
        /// <summary>
        /// BrickType and LicenseName read and write the same field, so setting either changes both.
        /// </summary>
        public override string BrickType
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
