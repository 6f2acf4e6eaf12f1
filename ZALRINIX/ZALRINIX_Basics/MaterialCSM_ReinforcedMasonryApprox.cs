/*
 * Models a reinforced masonry material for the approximation method. Its members match the plain
 * masonry approximation material; only the pattern name and the edit control type differ.
 * Constructors fill brick type and mortar group from arguments, from a typed copy, or with none,
 * and then set the reinforced-masonry pattern name. InitProperties locks or hides derived base
 * entries and appends Einspanngrad together with the correction and reduction factors. The report
 * column and value methods both remove the base's last entry and append the two reduction factors
 * in the same order.
 */
using System;
using System.Collections.Generic;


namespace ZALRINIX
{
    public class MaterialCSM_ReinforcedMasonryApprox : MaterialCommonMasonry
    {

        /// <summary>
        /// Enum storage behind BrickType and BrickTypeVal; none stands for "no brick type" and
        /// reads as empty text.
        /// </summary>
        protected Masonry_Definitions.BuildingBrickType _brickType;
        protected Masonry_Definitions.MortarGroup _mortar;

        /// <summary>
        /// Starts with brick type and mortar group at none and the reinforced-masonry pattern name.
        /// </summary>
        public MaterialCSM_ReinforcedMasonryApprox() : base()
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;            
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;

        }

        public MaterialCSM_ReinforcedMasonryApprox(int id) : base(id)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;            
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;
        }

        /// <summary>
        /// CreateNewInstance calls this overload, so new instances begin with none for both enum
        /// fields.
        /// </summary>
        public MaterialCSM_ReinforcedMasonryApprox(int id, string name) : base(id, name)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;            
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;
        }

        /// <summary>
        /// Ctor for MaterialCSM_ReinforcedMasonryApprox
        /// </summary>
        /// <param name="id">Internal ID necessary to identify material</param>
        /// <param name="name">Material name. Can be identical to mineral name.</param>
        /// <param name="brickType">Type of brick</param>
        /// <param name="stonestrength">Stone strength of the used stone</param>
        /// <param name="mortar">Mortar type for the considered material</param>
        /// <param name="buttJointMortared">Flag to set if butt joint is mortared or not</param>        
        public MaterialCSM_ReinforcedMasonryApprox(int id, string name, Masonry_Definitions.BuildingBrickType brickType, int stonestrength, Masonry_Definitions.MortarGroup mortar, bool buttJointMortared) : base(id, name)
        {
            // _stonestrength and _buttJointMortared belong to the base class and are set here
            // after base(id, name).
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;
        }

        /// <summary>
        /// This overload is chosen whenever the argument's static type is MaterialWall. Brick type
        /// and mortar then fall back to none even if the object carries other values; keeping them
        /// requires the typed copy constructor.
        /// </summary>
        public MaterialCSM_ReinforcedMasonryApprox(MaterialWall orig) : base(orig)
        {
            _brickType = Masonry_Definitions.BuildingBrickType.none;
            _mortar = Masonry_Definitions.MortarGroup.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;
        }

        public MaterialCSM_ReinforcedMasonryApprox(MaterialCSM_ReinforcedMasonryApprox orig) : base(orig)
        {
            // A null source has already gone to base(orig), and the enum fields get the none
            // defaults.
            if (orig != null)
            {
                _brickType = orig._brickType;
                _mortar = orig._mortar;
            }
            else
            {
                _brickType = Masonry_Definitions.BuildingBrickType.none;
                _mortar = Masonry_Definitions.MortarGroup.none;
            }

            // Assigned after the base constructor, so any pattern name copied from orig is
            // replaced by this one.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_bew_MW_Approximation;
        }



        /// <summary>
        /// The base list is built first and scanned by the loop; the properties appended afterwards
        /// are not touched by the loop.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();

            // Turn off the editing of properties calculated from the other properties
            foreach (MTypeProperty prop in _properties)
            {
                // These two base entries are compared by untranslated name and stay visible but
                // locked.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name )
                {
                    prop.ReadOnly = true;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prop.Name ||
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert == prop.Name ||
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name ||                         
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name)
                {
                    // These four base entries are both hidden and locked, so they do not appear in
                    // this material's editor.
                    prop.Visible = false;
                    prop.ReadOnly = true;
                }                
            }




            // Einspanngrad (ψ) is added here with a default of 0.5, and 0.5M and decimal.MaxValue
            // are passed as the trailing decimal arguments.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, (double)0.5, "-", "ψ", "double", DevExpress.Utils.HorzAlignment.Center, false, true, 0.5M, decimal.MaxValue));


            // Correction factors for approximation
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_K, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_K, 0.0, "-", "p_K", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            // The defaults are 0.0 for p_K, 1.3 for p_V, 0.5 for p_SS and 0.045 for p_SZ, each
            // with the flag pair true, false.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_V, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_V, (double)1.3, "-", "p_V", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_KorrekturfaktorSS, ZALRINIX.Properties.Text_Common.MaterialProperty_KorrekturfaktorSS, 0.5, "-", "p_SS", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_SZ, (double)0.045, "-", "p_SZ", "double", DevExpress.Utils.HorzAlignment.Center, true, false));


            // Reduction factors for approximation
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Center, false));
            // Both reduction factors default to 1.0 and are the values appended to the report.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Center, false));            
            // Enddämpfung, in percent, starts at 0 and is not reported.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, (double)0.0, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Center, false));

        }


        /// <summary>
        /// Get a edit control for the selected material
        /// </summary>
        /// <returns>Edit control</returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Each call returns a new edit control for this instance and norm.
            return new MaterialCSM_ReinforcedMasonryApprox_EditControl(this, usedNorm);
        }

        public override string BrickType
        {
            get
            {
                // Reading none as "" lets the value round-trip through the setter.
                if(_brickType == Masonry_Definitions.BuildingBrickType.none)
                    return string.Empty;

                return _brickType.ToString();
                
            }
            set
            {
                // Non-empty text must be an exact BuildingBrickType name. An unknown name makes
                // Enum.Parse throw ArgumentException, and null reaches Enum.Parse and throws
                // ArgumentNullException.
                if(value != string.Empty)
                    _brickType = (Masonry_Definitions.BuildingBrickType)Enum.Parse(typeof(Masonry_Definitions.BuildingBrickType), value);

                else
                    _brickType = Masonry_Definitions.BuildingBrickType.none;
            }
        }

        /// <summary>
        /// Typed access to the brick type field, with no string mapping.
        /// </summary>
        public Masonry_Definitions.BuildingBrickType BrickTypeVal
        {
            get { return _brickType; }
            set { _brickType = value; }
        }

        /// <summary>
        /// The rules match BrickType: none reads as "", "" sets none, and other text must parse as
        /// a MortarGroup name.
        /// </summary>
        public override string Mortar
        {
            get
            {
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

        /// <summary>
        /// Typed access to the mortar field; changes also show through Mortar.
        /// </summary>
        public Masonry_Definitions.MortarGroup MortarVal
        {
            get { return _mortar; }
            set { _mortar = value; }
        }
        

        public override Material CreateNewInstance(int id, string name)
        {
            // The result carries only id and name. The brick type, mortar and property values of
            // this instance are not copied.
            return new MaterialCSM_ReinforcedMasonryApprox(id, name);
        }


        // Get the value for the report columns
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // RemoveRange(Count - 1, 1) needs at least one base column; with an empty list, index
            // -1 throws ArgumentOutOfRangeException.
            List<ReportColumnParams> res = base.GetReportColumnParams();
            
            // Eingespanntheitsgrad streichen
            res.RemoveRange(res.Count - 1, 1);

            // The force factor column is followed by the deformation factor column, the same order
            // GetReportValues uses for the values.
            ReportColumnParams p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Rf_Kraft, "[-]", "r", string.Empty,210);
            res.Add(p);
            p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Rf_Verf, "[-]", "r", string.Empty , 211);
            res.Add(p);

                return res;
        }

        // Get the value of report columns
        public override List<object> GetReportValues()
        {
            // Drops the same trailing base value as the column method, then appends the force and
            // deformation reduction factors so each value sits under its column.
            List<object> res = base.GetReportValues();
            
            // Eingespanntheitsgrad streichen
            res.RemoveRange(res.Count - 1, 1);

            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft]);
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung]);

            return res;
        }

    }
}
