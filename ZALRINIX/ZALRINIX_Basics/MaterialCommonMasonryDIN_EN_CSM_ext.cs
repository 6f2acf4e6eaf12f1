/*
 * Defines a masonry wall material that adds eight nonlinear and damping parameters and its own
 * report layout to the common DIN EN masonry material. Every constructor lets the base class build
 * the object and then replaces the pattern name with the CSM_ext one, so each path ends with that
 * name. The extra parameters reach the property list in two ways: through the InitProperties
 * override, which appends them after the base entries, and through an explicit call in the
 * constructor that converts a plain MaterialCommonMasonryDIN_EN. GetReportColumnParams and
 * GetReportValues build matching ten-entry lists that a report pairs by position.
 */
using System.Collections.Generic;
using ZALRINIX.Properties;
namespace ZALRINIX
{
    public class MaterialCommonMasonryDIN_EN_CSM_ext : MaterialCommonMasonryDIN_EN
    {
        /// <summary>
        /// The pattern name is assigned after base() has run, so it overrides whatever name the
        /// base constructor set.
        /// </summary>
        public MaterialCommonMasonryDIN_EN_CSM_ext() : base()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        public MaterialCommonMasonryDIN_EN_CSM_ext(int id) : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        public MaterialCommonMasonryDIN_EN_CSM_ext(int id, string name) : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        public MaterialCommonMasonryDIN_EN_CSM_ext(int id, string name, string brickType, int stonestrength, string mortar, bool buttJointMortared, bool elementMasonry)
        : base(id, name, brickType, stonestrength, mortar, buttJointMortared, elementMasonry)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        public MaterialCommonMasonryDIN_EN_CSM_ext(MaterialWall orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        public MaterialCommonMasonryDIN_EN_CSM_ext(MaterialCommonMasonryDIN_EN_CSM_ext orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;
        }

        /// <summary>
        /// Converting from the plain base type appends the eight nonlinear entries directly after
        /// base(orig) has built the object, so the result carries the same extra parameters as an
        /// instance that got them through InitProperties.
        /// </summary>
        public MaterialCommonMasonryDIN_EN_CSM_ext(MaterialCommonMasonryDIN_EN orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_MW_beliebig_CSM_ext;

            InitNonlinearProperties();
        }

        protected override void InitProperties()
        {
            // The base entries are added first, so the nonlinear entries always follow them in
            // _properties.
            base.InitProperties();

            InitNonlinearProperties();
        }

        /// <summary>
        /// Appends eight entries with these defaults: Enddämpfung 0.0 in %, Red_Faktor_Kraft and
        /// Red_Faktor_Verformung 1.0, d2_S and d2_Bl 0.0 m, and damp_med_SZ, damp_med_SS and
        /// damp_med_BL at 0.44, 0.9 and 0.2. Only those last three pass an extra true argument to
        /// MTypeProperty.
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
        /// Factory copies go through the (id, name) constructor, so a new instance carries the
        /// CSM_ext pattern name but none of this object's values.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCommonMasonryDIN_EN_CSM_ext(id, name);
        }

        /// <summary>
        /// Returns ten columns in a fixed order that GetReportValues must follow entry for entry.
        /// The numeric columns use format f2, so 2.5 shows as 2.50, and widths run from 120 to 200.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            List<ReportColumnParams> retVal = new List<ReportColumnParams>();

            ReportColumnParams col;

            // Right-aligned text column without unit or format; it receives Stonestrength, the
            // first value of each row.
            col = new ReportColumnParams(Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 120);
            retVal.Add(col);

            // Centered column that receives the yes/no text for ButtJointMortared.
            col = new ReportColumnParams(Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 200);
            retVal.Add(col);

            col = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "f2", 140);
            retVal.Add(col);

            col = new ReportColumnParams("f{_St_}", "[N/mm²]", "r", "f2", 140);
            retVal.Add(col);

            col = new ReportColumnParams("f{_m_}", "[N/mm²]", "r", "f2", 140);
            retVal.Add(col);

            col = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", "f2", 140);
            retVal.Add(col);

            // The three geometry columns from here through l{_u_} are filled only for element
            // masonry; otherwise they show "-".
            col = new ReportColumnParams("l{_ol_}/h{_u_}", "[-]", "r", "f2", 133);
            retVal.Add(col);

            col = new ReportColumnParams("h{_u_}", "[mm]", "r", "f2", 133);
            retVal.Add(col);

            col = new ReportColumnParams("l{_u_}", "[mm]", "r", "f2", 133);
            retVal.Add(col);

            col = new ReportColumnParams("f{_bt,cal_}", "[N/mm²]", "r", "f2", 140);
            retVal.Add(col);

            return retVal;
        }

        /// <summary>
        /// Builds the row in column order: Stonestrength, the yes/no text, then property values
        /// read through the indexer by their untranslated keys. For example, with ElementMasonry
        /// false the seventh to ninth values are "-" while the tenth is still
        /// Rechn_Steinzugfestigkeit, so the row stays ten long either way.
        /// </summary>
        public override List<object> GetReportValues()
        {
            if (ElementMasonry)
                return new List<object>() { Stonestrength,
                                            ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
                                            this[Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                                            this[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein],
                                            this[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel],
                                            this[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                                            this[Text_NoTranslation.MaterialProperty_Ueberbindemass],
                                            this[Text_NoTranslation.MaterialProperty_Elementhoehe],
                                            this[Text_NoTranslation.MaterialProperty_Elementlaenge],
                                            this[Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]
                                            };
            else
                return new List<object>() { Stonestrength,
                                            ButtJointMortared ? Text_Common.text_yes_big : Text_Common.text_no_big,
                                            this[Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                                            this[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein],
                                            this[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel],
                                            this[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                                            "-",
                                            "-",
                                            "-",
                                            this[Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]
                                            };
        }
    }
}
