/*
 * Defines the CSM variant of the licensed DIN EN masonry material, which sets a license name,
 * license number index, license group, mortar group and reduced-offset flag alongside the base
 * masonry data. Constructors without a source reset these fields to empty, 0, MortarGroup.none and
 * false. The full constructor fills them from its arguments, and the copy constructor takes them
 * from its source. Each constructor ends by setting the nonlinear licensed-product pattern name.
 * The eight nonlinear parameters are appended by InitProperties, or directly when converting a
 * plain licensed material, and a CSM-specific edit control handles editing.
 */
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialLicencedMasonryDIN_EN_CSM : MaterialLicencedMasonryDIN_EN
    {
        #region -- constructors ------------------------------

        /// <summary>
        /// The license fields are reset after base() runs, so these defaults take precedence over
        /// anything the base constructor assigned.
        /// </summary>
        public MaterialLicencedMasonryDIN_EN_CSM() : base()
        {
            _licenseName = string.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        public MaterialLicencedMasonryDIN_EN_CSM(int id) : base(id)
        {
            _licenseName = string.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        public MaterialLicencedMasonryDIN_EN_CSM(int id, string name) : base(id, name)
        {
            _licenseName = string.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
             _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        /// <summary>
        /// Only id and name go to the base constructor; each other argument is stored in its field,
        /// while the license number index always starts at 0.
        /// </summary>
        public MaterialLicencedMasonryDIN_EN_CSM(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar,
                                                 bool amountOfOffsetReduced, bool buttJointMortared)
        : base(id, name)
        {
            _licenseName = licenseName;
            _licenseNumberIndex = 0;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _amountOfOffsetReduced = amountOfOffsetReduced;
            _buttJointMortared = buttJointMortared;
            _licenceGroup = licenceGroup;
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        public MaterialLicencedMasonryDIN_EN_CSM(MaterialWall orig) : base(orig)
        {
            _licenseName = string.Empty;
            _licenseNumberIndex = 0;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _amountOfOffsetReduced = false;
            _licenceGroup = string.Empty;
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        /// <summary>
        /// Copies the five license fields from orig; a null orig falls back to the same defaults as
        /// the parameterless constructor.
        /// </summary>
        public MaterialLicencedMasonryDIN_EN_CSM(MaterialLicencedMasonryDIN_EN_CSM orig) : base(orig)
        {
            if (orig != null)
            {
                _licenseName = orig._licenseName;
                _licenseNumberIndex = orig._licenseNumberIndex;
                _mortar = orig._mortar;
                _amountOfOffsetReduced = orig._amountOfOffsetReduced;
                _licenceGroup = orig._licenceGroup;
            }
            else
            {
                _licenseName = string.Empty;
                _licenseNumberIndex = 0;
                _mortar = Masonry_Definitions.MortarGroup.none;
                _amountOfOffsetReduced = false;
                _licenceGroup = string.Empty;
            }

            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;
        }

        /// <summary>
        /// Unlike the other constructors, this one does not reset the license fields, leaving them
        /// as base(orig) left them. It then appends the eight nonlinear entries.
        /// </summary>
        public MaterialLicencedMasonryDIN_EN_CSM(MaterialLicencedMasonryDIN_EN orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Zulassungsprodukt_nonlinear;

            InitNonlinearProperties();
        }
        #endregion -- constructors ------------------------------

        protected override void InitProperties()
        {
            // Base entries come first; the nonlinear entries are appended after them.
            base.InitProperties();

            InitNonlinearProperties();
        }

        /// <summary>
        /// Same eight entries and defaults as in the other CSM materials: Enddämpfung 0.0 %, both
        /// reduction factors 1.0, d2_S and d2_Bl 0.0 m, and the three damp_med values 0.44, 0.9 and
        /// 0.2 with an extra true argument.
        /// </summary>
        private void InitNonlinearProperties()
        {
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Enddämpfung, Text_Common.MaterialProperty_Enddämpfung, 0.0, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, Text_Common.MaterialProperty_Red_Faktor_Kraft, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, Text_Common.MaterialProperty_Red_Faktor_Verformung, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_d2_S, Text_Common.MaterialProperty_d2_S, 0.0, "m", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_d2_Bl, Text_Common.MaterialProperty_d2_Bl, 0.0, "m", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_damp_med_SZ, Text_Common.MaterialProperty_damp_med_SZ, 0.44, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false, true));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_damp_med_SS, Text_Common.MaterialProperty_damp_med_SS, 0.9, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false, true));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_damp_med_BL, Text_Common.MaterialProperty_damp_med_BL, 0.2, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false, true));
        }

        /// <summary>
        /// Returns the CSM-specific licensed-masonry edit control, bound to this instance and the
        /// given norm.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialLicencedMasonryDIN_EN_CSM_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Goes through the (id, name) constructor, so the new instance has reset license fields
        /// and the nonlinear pattern name.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialLicencedMasonryDIN_EN_CSM(id, name);
        }
    }
}
