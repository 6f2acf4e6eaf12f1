/*
 * Specialises the DIN EN masonry material for the CSM variant. Each constructor first lets the
 * base fill the masonry fields, then switches the pattern name to the CSM one. InitProperties
 * appends nine extra properties after the inherited set. The two report methods replace the base
 * layout instead of extending it, building parallel lists of ten entries, so position n of
 * GetReportValues fills the column at position n of GetReportColumnParams. Compared with the base
 * report, the creep value is left out while stone and mortar compressive strength are added.
 */
namespace ZALRINIX
{
    using DevExpress.Utils;
    using System.Collections.Generic;

    /// <summary>Definition of a DIN EN-masonry.
    /// This class encompasses all properties of masonry that is specifically
    /// used within the regulations founded by the DIN1996/NA.</summary>
    public class MaterialCommonMasonryDIN_EN_CSM : MaterialCommonMasonryDIN_EN
    {
        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        public MaterialCommonMasonryDIN_EN_CSM() : base()
        {
            // The base constructor has already set the generic pattern name and, when the norm
            // prefers Ziegel, the Mauerziegel brick type; this line runs after it, so the CSM
            // pattern name is the one that remains.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        /// <param name="id">the ID</param>
        public MaterialCommonMasonryDIN_EN_CSM(int id) : base(id)
        {
            // Same order as the parameterless constructor: base fields first, then the CSM pattern
            // name overwrites the generic one.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        /// <param name="id">the ID</param>
        /// <param name="name">the name.</param>
        public MaterialCommonMasonryDIN_EN_CSM(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        /// <param name="id">the ID</param>
        /// <param name="name">the name.</param>
        /// <param name="brickType">Brick type.</param>
        /// <param name="stonestrength">Strength of the stone.</param>
        /// <param name="mortar">The mortar.</param>
        /// <param name="buttJointMortared">If true ButtJoint mortared.</param>
        /// <param name="elementMasonry">If true element masonry.</param>
        public MaterialCommonMasonryDIN_EN_CSM(int id, string name, string brickType, int stonestrength, string mortar,
            bool buttJointMortared, bool elementMasonry)  :
            base(id, name, brickType, stonestrength, mortar, buttJointMortared, elementMasonry)
        {
            // All arguments are passed on, so the base sets the masonry fields from them.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        /// <param name="orig">The origin</param>
        public MaterialCommonMasonryDIN_EN_CSM(MaterialWall orig) : base(orig)
        {
            // Copying from a plain wall material leaves all masonry fields at their base defaults;
            // unlike the id constructors, the base does not apply the Ziegel preference here, so
            // the brick type stays none.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN_CSM class.</summary>
        /// <param name="orig">the original object</param>
        public MaterialCommonMasonryDIN_EN_CSM(MaterialCommonMasonryDIN_EN_CSM orig) : base(orig)
        {
            // The argument binds to the base overload taking MaterialCommonMasonryDIN_EN, which
            // copies brick, mortar, strength, joint and element flags from orig, or resets them
            // when orig is null; the pattern name is set afterwards in either case.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig_CSM;
        }

        /// <summary>Initializes the properties.</summary>
        protected override void InitProperties()
        {
            // Must come first: the concrete, steel and masonry properties, with their hidden
            // entries and the E_M short name, are created there, and the entries below are
            // appended after them.
            base.InitProperties();

            // Einspanngrad starts at 0.50, equal to the 0.5 passed as the first decimal argument,
            // with decimal.MaxValue as the second.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, 0.50, "-", "ψ", "double", HorzAlignment.Far, false, true, (decimal)0.5, decimal.MaxValue));
            // Enddämpfung is the only property here given in percent; it and the next four entries
            // have no short name.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, 0.00, "%", "", "double", HorzAlignment.Far, false));
            // Both reduction factors start at 1.00, while the two d2 entries below start at 0.00.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1.00, "-", "", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1.00, "-", "", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2_S, ZALRINIX.Properties.Text_Common.MaterialProperty_d2_S, 0.00, "-", "", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2_Bl, ZALRINIX.Properties.Text_Common.MaterialProperty_d2_Bl, 0.00, "-", "", "double", HorzAlignment.Far, false));
            // The three damp_med entries start at 0.44, 0.90 and 0.20 and, like Einspanngrad, pass
            // true after the false flag, where the five entries above end with the false flag.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_SZ, ZALRINIX.Properties.Text_Common.MaterialProperty_damp_med_SZ, 0.44, "-", "dm_SZ", "double", HorzAlignment.Far, false, true));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_SS, ZALRINIX.Properties.Text_Common.MaterialProperty_damp_med_SS, 0.90, "-", "dm_SS", "double", HorzAlignment.Far, false, true));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_damp_med_BL, ZALRINIX.Properties.Text_Common.MaterialProperty_damp_med_BL, 0.20, "-", "dm_BL", "double", HorzAlignment.Far, false, true));
        }


        /// <summary>Creates a new instance.</summary>
        /// <param name="id">The ID.</param>
        /// <param name="name">the name.</param>
        /// <returns>The new MaterialCommonMasonryDIN_EN_CSM.</returns>
        public override Material CreateNewInstance(int id, string name) { return new MaterialCommonMasonryDIN_EN_CSM(id, name); }

        /// <summary>Returns a list of report column parameters</summary>
        /// <returns> A System.Collections.Generic.List&lt;ReportColumnParams&gt; </returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Builds a fresh list without calling the base, so this layout fully replaces the
            // nine-column base layout; the ten widths sum to 1419, against 1420 in the base.
            List<ReportColumnParams> curList = new List<ReportColumnParams>();
            // Widths are narrower than in the base (120 instead of 150, 200 instead of 220) to
            // make room for the two extra strength columns.
            ReportColumnParams reportColumnParams1 = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 120);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 200);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "f2", 140);
            curList.Add(reportColumnParams1);
            // The f_St and f_m columns come right after f_k; GetReportValues places
            // DruckfestigkeitStein and DruckfestigkeitMoertel at the same positions.
            reportColumnParams1 = new ReportColumnParams("f{_St_}", "[N/mm²]", "r", "f2", 140);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("f{_m_}", "[N/mm²]", "r", "f2", 140);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", "f2", 140);
            curList.Add(reportColumnParams1);
            // Overlap ratio, unit height and unit length form a block of three; GetReportValues
            // fills these with "-" unless element masonry is set.
            reportColumnParams1 = new ReportColumnParams("l{_ol_}/h{_u_}", "[-]", "r", "f2", 133);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("h{_u_}", "[mm]", "r", "f2", 133);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("l{_u_}", "[mm]", "r", "f2", 133);
            curList.Add(reportColumnParams1);
            // The last column is f_bt,cal; the base's final creep column has no counterpart here,
            // so GetReportValues must not add that value either.
            reportColumnParams1 = new ReportColumnParams("f{_bt,cal_}", "[N/mm²]", "r", "f2", 140);
            curList.Add(reportColumnParams1);
            return curList;
        }

        /// <summary>
        /// Returns the list of report values.
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            // Only element masonry reports overlap ratio and unit dimensions; both branches return
            // ten values in the same column order.
            if (_elementMasonry)
            {
                return new List<object>(new object[]
                {
                Stonestrength,
                (ButtJointMortared) ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,

                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ueberbindemass],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge],
                //f_bt_cal: f_bt,cal:offical table or calculated value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]
                });
            }
            // For plain wall masonry, the three "-" strings hold the places of overlap ratio, unit
            // height and unit length, so f_bt,cal still lands in the tenth column.
            return new List<object>(new object[]
            {
                Stonestrength,
                (ButtJointMortared) ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,

                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                "-",
                "-",
                "-",
                //f_bt_cal: f_bt,cal:offical table or calculated value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]
            });
        }
    }
}
