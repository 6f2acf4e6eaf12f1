/*
 * Models a concrete wall material for the approximation method. It adds a concrete type, which
 * defaults to none, and a steel type, which defaults to B500B, and sets the steel approximation
 * pattern name. InitProperties adjusts the base property list: some entries are locked, some are
 * hidden and locked, and the concrete strength and modulus entries are locked with a separate
 * check. It then appends correction factors, reduction factors and the Fu, d1 and d2 values. The
 * report methods drop the base's last entry and append five matching columns and values in the
 * same order. InternalMaterialName turns the concrete type into text through a name array indexed
 * by the enum's numeric value.
 */
using System.Collections.Generic;



namespace ZALRINIX
{
    public class MaterialCSM_ConcreteApprox : MaterialWallConcreteArbitrary
    {

        
        /// <summary>
        /// Concrete type
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;

        
        /// <summary>
        /// Steel type
        /// </summary>
        protected SteelDIN_EN.SteelTypes _steelType;


        /// <summary>
        /// Default ctor
        /// </summary>
        public MaterialCSM_ConcreteApprox() : base()        
        {            
            // Every constructor except the copy constructor sets the same three defaults, so a new
            // instance has no concrete type but already has a steel type.
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_Approximation;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }


        /// <summary>
        /// Ctor for CSM_Approx with ID
        /// </summary>
        /// <param name="id"></param>
        public MaterialCSM_ConcreteApprox(int id) : base(id)
        {            
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_Approximation;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        /// <summary>
        /// Ctor for CSM_Approx with ID and name
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public MaterialCSM_ConcreteApprox(int id, string name) : base(id, name)
        {            
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_Approximation;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        /// <summary>
        /// Ctor for loading material from database from base class
        /// </summary>
        public MaterialCSM_ConcreteApprox(MaterialWall orig) : base(orig)
        {            
            // C# chooses this overload for any argument statically typed as MaterialWall. Concrete
            // and steel type are then reset to the defaults instead of being copied, even if orig
            // is a MaterialCSM_ConcreteApprox.
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_Approximation;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        /// <summary>
        /// Copy ctor for CSM_Approx
        /// </summary>        
        public MaterialCSM_ConcreteApprox(MaterialCSM_ConcreteApprox orig) : base(orig)
        {
            // For a null source, the two enum fields get the same defaults as the other
            // constructors; base(orig) has already been called with that null.
            if (orig != null)
            {
                _concreteType = orig._concreteType;
                _steelType = orig._steelType;
            }
            else
            {
                _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
                _steelType = SteelDIN_EN.SteelTypes.B500B;
            }

            // Assigned last, so it overrides any pattern name set or copied by the base
            // constructor.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_Approximation;
        }
        
        

        /// <summary>
        /// The base properties are processed by the loop below; entries added after it keep the
        /// flags from their own constructor calls.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();

            // Turn off the editing of properties calculated from the other properties
            foreach (MTypeProperty prop in _properties)
            {
                // Matches against the untranslated resource names and leaves these two entries
                // visible but read-only.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                {
                    prop.ReadOnly = true;                    
                }                
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == prop.Name ||
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert == prop.Name ||
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name ||
                         ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name ||
                        prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad)
                {
                    // This list has Einspanngrad on top of the masonry classes' four hidden
                    // entries. It is hidden here, while the masonry approximation classes add it
                    // as an editable property.
                    prop.Visible = false;
                    prop.ReadOnly = true;
                }

                // Beton parameter dürfen noch nicht änderbar sein
                if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit ||
                    prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul ||
                    prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul)

                {
                    
                    prop.ReadOnly = true;
                }

            }
                        
            // Correction factors for approximation
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_K, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_K, 0.0, "-", "p_K", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            // The correction factor defaults are 0.0, 1.3, 0.5 and 0.045 for p_K, p_V, p_SS and
            // p_SZ, the same values as in the masonry approximation classes.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_V, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_V, (double)1.3, "-", "p_V", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_KorrekturfaktorSS, ZALRINIX.Properties.Text_Common.MaterialProperty_KorrekturfaktorSS, 0.5, "-", "p_SS", "double", DevExpress.Utils.HorzAlignment.Center, true, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Korrekturfaktor_SZ, ZALRINIX.Properties.Text_Common.MaterialProperty_Korrekturfaktor_SZ, (double)0.045, "-", "p_SZ", "double", DevExpress.Utils.HorzAlignment.Center, true, false));


            // Reduction factors for approximation
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Center, false));
            // The force and deformation reduction factors both default to 1.0 and are the first
            // two values the report appends.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1.0, "-", "", "double", DevExpress.Utils.HorzAlignment.Center, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, (double)0.0, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Center, false));
            // Fu, in kN, and d1 and d2, in mm, start at 0. They are the last three report columns,
            // in this order.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Fu, ZALRINIX.Properties.Text_Common.MaterialProperty_Fu, (double)0, "kN", string.Empty, "double", DevExpress.Utils.HorzAlignment.Center, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d1, ZALRINIX.Properties.Text_Common.MaterialProperty_d1, (double)0, "mm", string.Empty, "double", DevExpress.Utils.HorzAlignment.Center, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2, ZALRINIX.Properties.Text_Common.MaterialProperty_d2, (double)0, "mm", string.Empty, "double", DevExpress.Utils.HorzAlignment.Center, false));

        }

        /// <summary>
        /// Get a edit control for the selected material
        /// </summary>
        /// <returns>Edit control</returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Each call creates a new edit control for this instance and the given norm.
            return new MaterialCSM_ConcreteApprox_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName
        {            
            // The numeric value of _concreteType is used as the array index, so the array needs an
            // entry at every value the enum can hold, including none. Otherwise the indexer throws
            // IndexOutOfRangeException.
            get { return Concrete.ConcreteTypeNames[(int) _concreteType];  }
        }


        /// <summary>
        /// Setting this directly changes InternalMaterialName, with no check of the value.
        /// </summary>
        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get { return _concreteType; }
            set { _concreteType = value; }
        }

        /// <summary>
        /// Plain access to the steel type; no other member shown here reads it.
        /// </summary>
        public SteelDIN_EN.SteelTypes SteelType
        {
            get { return _steelType; }
            set { _steelType = value; }
        }
        

        public override Material CreateNewInstance(int id, string name)
        {
            // The new instance gets only id and name, with concrete type none and steel type
            // B500B, regardless of this instance's values.
            return new MaterialCSM_ConcreteApprox(id, name);
        }


        // Get the value for the report columns
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // The base list must not be empty, because RemoveRange(-1, 1) throws
            // ArgumentOutOfRangeException.
            List<ReportColumnParams> res = base.GetReportColumnParams();

            // Eingespanntheitsgrad streichen
            res.RemoveRange(res.Count - 1, 1);

            // Five columns are appended in the order force factor, deformation factor, Fu, d1, d2.
            // The last argument is 210 for the first and 211 for each of the other four.
            ReportColumnParams p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Rf_Kraft, "[-]", "r", string.Empty, 210);
            res.Add(p);
            p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Rf_Verf, "[-]", "r", string.Empty, 211);
            res.Add(p);
            p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Fu, "[kN]", "r", string.Empty, 211);
            res.Add(p);
            p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_d1, "[mm]", "r", string.Empty, 211);
            res.Add(p);
            p = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_d2, "[mm]", "r", string.Empty, 211);
            res.Add(p);


            return res;
        }

        // Get the value of report columns
        public override List<object> GetReportValues()
        {
            // Applies the same removal as the column method and then appends the five values in
            // the same order, so values line up with their columns.
            List<object> res = base.GetReportValues();

            // Eingespanntheitsgrad streichen
            res.RemoveRange(res.Count - 1, 1);

            // Each value is fetched through this class's indexer using the untranslated name
            // registered in InitProperties.
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft]);
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung]);
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Fu]);
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d1]);
            res.Add(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2]);

            return res;
        }

    }
}
