/*
 * Defines the CSM variant of the MaterialDIN_EN_1996_NA_DE_v2 masonry material. Every constructor
 * delegates to the base class and then sets the CSM pattern name. InitProperties appends eight
 * nonlinear and damping parameters after the base entries, and the constructor that converts a
 * plain v2 material appends them directly. Editing uses the v2 edit control, and CreateNewInstance
 * produces this CSM type.
 */
using ZALRINIX.Properties;
namespace ZALRINIX
{
    public class MaterialDIN_EN_1996_NA_DE_v2_CSM : MaterialDIN_EN_1996_NA_DE_v2
    {

        #region -- constructors ------------------------------
        /// <summary>
        /// The pattern name is set after base() runs, so it takes precedence over the base class's
        /// name.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_v2_CSM() : base()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        public MaterialDIN_EN_1996_NA_DE_v2_CSM(int id) : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        public MaterialDIN_EN_1996_NA_DE_v2_CSM(int id, string name) : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        public MaterialDIN_EN_1996_NA_DE_v2_CSM(int id, string name, string licenceGroup, string licenseName, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool amountOfOffsetReduced, bool buttJointMortared)
        : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        public MaterialDIN_EN_1996_NA_DE_v2_CSM(MaterialWall orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        public MaterialDIN_EN_1996_NA_DE_v2_CSM(MaterialDIN_EN_1996_NA_DE_v2_CSM orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;
        }

        /// <summary>
        /// Converting from the plain v2 type appends the eight nonlinear entries after base(orig)
        /// has built the object, so the result has the same extra parameters as a new CSM instance.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_v2_CSM(MaterialDIN_EN_1996_NA_DE_v2 orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2_CSM;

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
        /// Adds the same eight entries and defaults as the other CSM materials. These are
        /// Enddämpfung 0.0 %, Red_Faktor_Kraft and Red_Faktor_Verformung 1.0, d2_S and d2_Bl 0.0 m,
        /// and damp_med_SZ, damp_med_SS and damp_med_BL at 0.44, 0.9 and 0.2, with an extra true
        /// argument on those three.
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
        /// Edits go through the v2 edit control, bound to this instance and the given norm; no
        /// CSM-specific control is used here.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialDIN_EN_1996_NA_DE_v2_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Creates a fresh CSM instance through the (id, name) constructor, so the pattern name
        /// stays the CSM one; no other values of this object are copied.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialDIN_EN_1996_NA_DE_v2_CSM(id, name);
        }
    }
}
