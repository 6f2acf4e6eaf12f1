namespace ZALRINIX
{
    using DevExpress.Utils;
    using System;
    using System.Collections.Generic;

    using static Masonry_DefinitionsDIN_EN_v2;

    /// <summary>
    /// General definition of a DIN EN-masonry.
    /// This class encompasses all common properties of masonry that is
    /// used within the regulations founded by DIN 1996-1-1/NA.
    /// </summary>
    public class MaterialCommonMasonryDIN_EN : MaterialWall
    {
        /// <summary>Brick type</summary>
        protected string _brickType;

        /// <summary>Stone strength</summary>
        protected int _stonestrength;

        /// <summary>Mortar type</summary>
        protected string _mortar;

        /// <summary>flag whether butt joint is mortared</summary>
        protected bool _buttJointMortared;

        /// <summary>flag whether this is element masonry</summary>
        protected bool _elementMasonry;

        /// <summary>Type/description of brick, as defined by DIN EN-norms</summary>
        protected Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 _brickType_v2;

        /// <summary>Type/description of mortar, as defined by DIN EN-norms</summary>
        protected Masonry_DefinitionsDIN_EN_v2.MortarType_v2 _mortarType_v2;


        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        public MaterialCommonMasonryDIN_EN()
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _elementMasonry = false; // always false for wall masonry. we need element masonry in slabs and is thus defined in these classes
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
            _brickType_v2 = MaterialType_v2.none;
            // Reads the global norm at construction time, so Global.norm must be set before any
            // masonry material is created. Only the parameterless and id-only constructors apply
            // this preference.
            if (Global.norm.PreferZiegel()) { _brickType_v2 = MaterialType_v2.Mauerziegel; }
            _mortarType_v2 = MortarType_v2.none;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="id">ID of the material</param>
        public MaterialCommonMasonryDIN_EN(int id) : base(id)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            // Element masonry defaults to false for walls; only the constructors taking
            // elementMasonry or an original object can set it.
            _elementMasonry = false; // always false for wall masonry. we need element masonry in slabs and is thus defined in these classes
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
            _brickType_v2 = MaterialType_v2.none;
            if (Global.norm.PreferZiegel()) { _brickType_v2 = MaterialType_v2.Mauerziegel; }
            _mortarType_v2 = MortarType_v2.none;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="id">ID of the material</param>
        /// <param name="name">the name.</param>
        public MaterialCommonMasonryDIN_EN(int id, string name) : base(id, name)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _elementMasonry = false; // always false for wall masonry. we need element masonry in slabs and is thus defined in these classes
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
            _brickType_v2 = MaterialType_v2.none;
            if (Global.norm.PreferZiegel()) { _brickType_v2 = MaterialType_v2.Mauerziegel; }
            _mortarType_v2 = MortarType_v2.none;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="id">ID of the material</param>
        /// <param name="name">the name.</param>
        /// <param name="brickType">Brick type.</param>
        /// <param name="stonestrength">Strength of the stone.</param>
        /// <param name="mortar">The mortar.</param>
        /// <param name="buttJointMortared">If true ButtJoint mortared.</param>
        /// <param name="elementMasonry">If true element masonry.</param>
        public MaterialCommonMasonryDIN_EN(int id, string name, string brickType, int stonestrength, string mortar,
        bool buttJointMortared, bool elementMasonry) : base(id, name)
        {
            // Nothing is validated here: null strings and any stone strength are stored as given.
            // The v2 types are not derived from these strings and stay undefined or none.
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;

            _elementMasonry = elementMasonry;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
            _brickType_v2 = MaterialType_v2.none;
            _mortarType_v2 = MortarType_v2.none;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="orig">The origin</param>
        public MaterialCommonMasonryDIN_EN(MaterialWall orig) : base(orig)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _elementMasonry = false; // always false for wall masonry. we need element masonry in slabs and is thus defined in these classes
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
            // Only the MaterialWall part is taken from orig; all masonry fields are reset, even
            // when orig is actually a masonry material.
            _brickType_v2 = MaterialType_v2.none;
            _mortarType_v2 = MortarType_v2.none;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="orig">the original object</param>
        public MaterialCommonMasonryDIN_EN(MaterialCommonMasonryDIN_EN orig) : base(orig)
        {
            // A null original falls back to the same defaults as the parameterless constructor,
            // except the Ziegel preference, which is not applied here.
            if (orig != null)
            {
                _brickType = orig._brickType;
                _stonestrength = orig._stonestrength;
                _mortar = orig._mortar;
                _buttJointMortared = orig._buttJointMortared;
                _elementMasonry = orig._elementMasonry; // false for wall masonry. we need element masonry in slabs and is thus defined in these classes
                _brickType_v2 = orig._brickType_v2;
                _mortarType_v2 = orig._mortarType_v2;
            }
            else
            {
                _brickType = string.Empty;
                _stonestrength = 0;
                _mortar = string.Empty;
                _buttJointMortared = false;
                _elementMasonry = false; // always false for wall masonry. we need element masonry in slabs and is thus defined in these classes
                _brickType_v2 = MaterialType_v2.none;
                _mortarType_v2 = MortarType_v2.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>Initializes a new instance of the MaterialCommonMasonryDIN_EN class.</summary>
        /// <param name="orig">the original object</param>
        public MaterialCommonMasonryDIN_EN(MaterialCommonMasonryDIN_EN_CSM_ext orig) : base(orig)
        {
            // With a null original this branch is skipped, so the fields keep the CLR defaults
            // (null strings, 0, false, enum value 0) rather than the empty strings used elsewhere.
            if (orig != null)
            {
                _brickType = orig._brickType;
                _stonestrength = orig._stonestrength;
                _mortar = orig._mortar;
                _buttJointMortared = orig._buttJointMortared;
                _elementMasonry = orig._elementMasonry; // false for wall masonry. we need element masonry in slabs and is thus defined in these classes
                _brickType_v2 = orig._brickType_v2;
                _mortarType_v2 = orig._mortarType_v2;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>Initializes the properties.</summary>
        protected override void InitProperties()
        {
            // The concrete and steel properties are added to masonry as well; the second loop
            // below hides the ones that do not apply.
            base.InitProperties();
            ConcreteDIN_EN_NA_DE.AddConcreteProps(_properties);
            SteelDIN_EN.AddProps(_properties);

            foreach (MTypeProperty prop in _properties) //dirty shortname
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // Masonry relabels the inherited modulus to E_M; the value and the editability
                    // stay as added.
                    prop.ShortName = "E_M";
                }
            }

            // Druck
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel, ZALRINIX.Properties.Text_Common.MaterialProperty_DruckfestigkeitMoertel, 0.00, "N/mm²", "f_m", "double", HorzAlignment.Far, false));
            // Strengths start at 0.00 and must be entered or filled in by the editor before they
            // are meaningful.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein, ZALRINIX.Properties.Text_Common.MaterialProperty_DruckfestigkeitStein, 0.00, "N/mm²", "f_St", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Druckfestigkeit, 0.00, "N/mm²", "f_k", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Haftscherfestigkeit, 0.00, "N/mm²", "f_vk0", "double", HorzAlignment.Far, false));
            // Element height and length are declared as "int" typed and have the extra false flag,
            // unlike the strength entries above.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe, ZALRINIX.Properties.Text_Common.MaterialProperty_Elementhoehe, 0.00, "mm", "h_u", "int", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge, ZALRINIX.Properties.Text_Common.MaterialProperty_Elementlaenge, 0.00, "mm", "l_u", "int", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ueberbindemass, ZALRINIX.Properties.Text_Common.MaterialProperty_Ueberbindemass, 0.00, "-", "l_ol/h_u", "double", HorzAlignment.Far, false, false));
            // The calculated brick tensile strength and the final creep value differ from the
            // entries above in their last flag (true).
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Rechn_Steinzugfestigkeit, 0.00, "N/mm²", "f_bt,cal", "double", HorzAlignment.Far, false, true));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert, ZALRINIX.Properties.Text_Common.MaterialProperty_Endkriechwert, 0.00, "-", "φ_∞", "double", HorzAlignment.Far, false, true));

            // This loop must follow the Add calls and the concrete/steel additions so that every
            // inherited entry exists when it is hidden. Hidden properties stay in the list with
            // their values.
            foreach (MTypeProperty prop in _properties) //dirty shortname and visibility
            {
                if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl || prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Stahldehnung ||
                    prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit || prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul ||
                    prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c || prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_s)
                {
                    prop.Visible = false;
                }
            }
        }

        /// <summary>Gets the edit control.</summary>
        /// <param name="usedNorm">The norm to be used with this Material. (Operated by the ValueConverters.)</param>
        /// <returns>The edit control for GUI.</returns>
        public override Material_EditControl GetEditControl(Norm usedNorm) { return new MaterialCommonMasonryDIN_EN_v2_EditControl(this, usedNorm); }

        /// <summary>Creates a new instance.</summary>
        /// <param name="id">The Identifier</param>
        /// <param name="name">the name.</param>
        /// <returns>The new MaterialCommonMasonryDIN_EN.</returns>
        public override Material CreateNewInstance(int id, string name) { return new MaterialCommonMasonryDIN_EN(id, name); }


        /// <summary>
        /// Gets the name of the internal material. This Name corresponds to _matPatternName and e.g. can
        /// be used for report-generation
        /// </summary>
        /// <value>The material pattern type.</value>
        public override string InternalMaterialName { get { return string.Format("{0} {1}", BrickTypeVal_v2, MortarTypeVal_v2); } }


        /// <summary>Returns a list of report column parameters</summary>
        /// <returns> A System.Collections.Generic.List&lt;ReportColumnParams&gt;</returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // The order and count of the columns here (nine) must match GetReportValues item by
            // item, since values are placed by position.
            List<ReportColumnParams> curList = new List<ReportColumnParams>();
            ReportColumnParams reportColumnParams1 = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 220);
            curList.Add(reportColumnParams1);
            // "f2" formats the value with two decimals; the text columns above use no format.
            reportColumnParams1 = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("l{_ol_}/h{_u_}", "[-]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("h{_u_}", "[mm]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("l{_u_}", "[mm]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("f{_bt,cal_}", "[N/mm²]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            reportColumnParams1 = new ReportColumnParams("φ{_∞_}", "[-]", "r", "f2", 150);
            curList.Add(reportColumnParams1);
            return curList;
        }

        /// <summary>
        /// Returns the list of report values.
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            // Both branches return nine items in the same order. Only the three element-geometry
            // slots differ.
            if (_elementMasonry)
            {
                return new List<object>(new object[]
                {
                    Stonestrength,
                    (ButtJointMortared) ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,

                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ueberbindemass],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementhoehe],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elementlaenge],
                //f_bt_cal: f_bt,cal:offical table or calculated value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit],
                //phi: final creep value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert]
                });
            }
            // Ordinary masonry prints "-" in the overlap, h_u and l_u columns, so the values stay
            // aligned with the columns without exposing element data.
            return new List<object>(new object[]
            {
                    Stonestrength,
                    (ButtJointMortared) ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,

                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit],
                "-",
                "-",
                "-",
                //f_bt_cal: f_bt,cal:offical table or calculated value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit],
                //phi: final creep value
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert]
            });
        }


        /// <summary>Gets or sets the type of the brick.</summary>
        /// <value>The type of the brick.</value>
        public virtual string BrickType
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        /// <summary>Gets or sets the stonestrength.</summary>
        /// <value>The stonestrength.</value>
        public int Stonestrength
        {
            get { return _stonestrength; }
            set { _stonestrength = value; }
        }

        /// <summary>Gets or sets a value indicating whether butt joint is mortared.</summary>
        /// <value>true if butt joint mortared, false if not.</value>
        public bool ButtJointMortared
        {
            get { return _buttJointMortared; }
            set { _buttJointMortared = value; }
        }

        /// <summary>Gets or sets a value indicating whether element masonry.</summary>
        /// <value>true if element masonry, false if not.</value>
        public bool ElementMasonry
        {
            get { return _elementMasonry; }
            set { _elementMasonry = value; }
        }

        /// <summary>Gets or sets the mortar.</summary>
        /// <value>The mortar.</value>
        public virtual string Mortar
        {
            get { return _mortar; }
            set { _mortar = value; }
        }

        /// <summary>Gets or sets the type of the brick</summary>
        public MaterialType_v2 BrickTypeVal_v2
        {
            get { return _brickType_v2; }
            set { _brickType_v2 = value; }
        }

        /// <summary>Gets or sets the type of the mortar</summary>
        public MortarType_v2 MortarTypeVal_v2
        {
            get { return _mortarType_v2; }
            set { _mortarType_v2 = value; }
        }
    }
}
