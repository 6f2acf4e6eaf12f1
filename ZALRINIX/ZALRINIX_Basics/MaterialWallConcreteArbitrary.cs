namespace ZALRINIX
{
    using System.Collections.Generic;

    /// <summary>Definition of a beliebiges Stahlbetonmaterial.</summary>
    public class MaterialWallConcreteArbitrary : MaterialWall
    {
        /// <summary>Initializes a new instance of the MaterialWallConcreteArbitrary class.</summary>
        public MaterialWallConcreteArbitrary()
        {
            // The pattern name is set after the base constructor has run, so it replaces any value
            // the base left in _matPatternName.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcreteArbitrary class.</summary>
        /// <param name="id">the ID</param>
        public MaterialWallConcreteArbitrary(int id) : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcreteArbitrary class.</summary>
        /// <param name="id">the ID</param>
        /// <param name="name">the material-name</param>
        public MaterialWallConcreteArbitrary(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcreteArbitrary class.</summary>
        /// <param name="id">the ID</param>
        /// <param name="width">width of the material in mm</param>
        public MaterialWallConcreteArbitrary(int id, int width) : base(id, width)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcreteArbitrary class.</summary>
        /// <param name="orig">the original object</param>
        public MaterialWallConcreteArbitrary(MaterialWall orig) : base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>Initializes the properties.</summary>
        protected override void InitProperties()
        {
            // The base call must come first: it fills _properties, and the concrete and steel sets
            // below are appended to that list.
            base.InitProperties();

            // Concrete properties go in before steel. The defaults loop below can only find
            // entries that are already in the list, so it must run after both Add calls.
            ConcreteDIN_EN_NA_DE.AddConcreteProps(_properties);
            SteelDIN_EN.AddProps(_properties);

            // Matching is by the untranslated property name, so renaming one of these constants
            // silently skips its default. A property that matches no branch keeps the value its
            // Add call gave it.
            foreach (MTypeProperty prop in _properties) //set global default values
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // Only the short label changes here; the value of this modulus stays as added.
                    prop.ShortName = "E(l)cm";
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                {
                    prop.Value = 0.167;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    prop.Value = 2500.0;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                {
                    prop.Value = 0.00001;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit == prop.Name)
                {
                    // This material has no strength class to derive values from, so the strength,
                    // modulus and safety factors are made editable. MaterialWallConcrete locks
                    // them again.
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul == prop.Name)
                {
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c == prop.Name)
                {
                    prop.ReadOnly = false;
                    // Default partial safety factor for concrete; the user can overwrite it
                    // because ReadOnly is cleared above.
                    prop.Value = 1.5;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_s == prop.Name)
                {
                    prop.ReadOnly = false;
                    // Default partial safety factor for reinforcing steel; it is also
                    // user-editable.
                    prop.Value = 1.15;
                }
            }
        }

        /// <summary>Returns a list of report column parameters</summary>
        /// <returns> A System.Collections.Generic.List&lt;ReportColumnParams&gt;</returns>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Columns and values both come from Concrete, so the two lists stay aligned for the
            // report.
            return Concrete.GetConcretePropReportColumnParams();
        }

        /// <summary>
        /// Returns the list of report values.
        /// </summary>
        /// <returns></returns>
        public override List<object> GetReportValues()
        {
            return Concrete.GetPropReportVals(this);
        }

        /// <summary>Creates a new instance.</summary>
        /// <param name="id">Identifier for the materialWallConcreteArbitrary</param>
        /// <param name="name">the name.</param>
        /// <returns>
        /// The new materialWallConcreteArbitrary instance.
        /// </returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialWallConcreteArbitrary(id, name);
        }

        /// <summary>Gets the edit control.</summary>
        /// <param name="usedNorm">The norm to be used with this Material. (Operated by the ValueConverters.)</param>
        /// <returns>the edit control</returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Uses the generic base editor; MaterialWallConcrete returns its own panel instead.
            return base.GetEditControl(usedNorm);
        }

        /// <summary>
        /// Gets the name of the internal material. This Name coresponds to _matPatternName and e.g. can
        /// be used for report-generation
        /// </summary>
        /// <value>The material pattern type.</value>
        public override string InternalMaterialName
        {
            get
            {
                // Always the fixed pattern name, whatever property values the user has entered.
                return ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
            }
        }
    }
}
