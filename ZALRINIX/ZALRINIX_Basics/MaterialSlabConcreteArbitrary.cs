/*
 * MaterialSlabConcreteArbitrary is a concrete slab material whose strength values are entered
 * freely rather than taken from a fixed concrete type. Its report columns and report values both
 * come from static Concrete helpers, and the values are read from this instance. InitProperties
 * builds on the base property list: it appends the concrete properties through
 * Concrete.AddConcreteProps and then sets default values and edit flags by matching property
 * names. MaterialSlabConcrete derives from this class and overwrites several of these settings.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    public class MaterialSlabConcreteArbitrary : MaterialSlab_intermediate
    {
        public MaterialSlabConcreteArbitrary() : base()
        { 
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
        }
        public MaterialSlabConcreteArbitrary(int id) : base(id)
        { 
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
        }
        public MaterialSlabConcreteArbitrary(int id, string name) : base(id, name)
        { 
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
        }
        public MaterialSlabConcreteArbitrary(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        { 
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
        }
        public MaterialSlabConcreteArbitrary(MaterialSlab orig) : base(orig) 
        { 
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
        }

        /// <summary>
        /// Columns come from Concrete.GetConcretePropReportColumnParams, and the matching values
        /// come from Concrete.GetPropReportVals(this) in GetReportValues.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            return Concrete.GetConcretePropReportColumnParams();
        }

        public override List<object> GetReportValues()
        {
            return Concrete.GetPropReportVals(this);
        }

        protected override void InitProperties()
        {
            base.InitProperties();

            // The loop below runs after this call, so it can adjust properties added here as well
            // as those from the base.
            Concrete.AddConcreteProps(_properties);

            // Names are compared with the untranslated resource keys, so matching does not depend
            // on the display language. The else-if chain gives each property at most one branch.
            // Unmatched properties keep the values and flags they already had.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // Only the short label changes here; the value and the ReadOnly flag stay as
                    // the earlier steps set them.
                    prop.ShortName = "E(l)cm";
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                {
                    // These three properties get starting values but keep their ReadOnly flag.
                    // MaterialSlabConcrete later resets Rohdichte to 0.0.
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
                    // These properties are opened for editing but keep their value, unlike gamma_c
                    // and gamma_s below, which also get defaults.
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul == prop.Name)
                {
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c == prop.Name)
                {
                    // gamma_c starts at 1.5 and gamma_s at 1.15; both stay editable in this class
                    // and become ReadOnly in MaterialSlabConcrete.
                    prop.ReadOnly = false;
                    prop.Value = 1.5;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_s == prop.Name)
                {
                    prop.ReadOnly = false;
                    prop.Value = 1.15;
                }
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlabConcreteArbitrary(id, name);
        }

        /// <summary>
        /// This forwards to the base, so the arbitrary variant uses the inherited edit control,
        /// while MaterialSlabConcrete supplies its own.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return base.GetEditControl(usedNorm);
        }

        /// <summary>
        /// This returns the same resource the constructors assign as the pattern name, so the
        /// internal name stays fixed for every instance of this class.
        /// </summary>
        public override string InternalMaterialName 
        { 
            get 
            { 
                return ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
            } 
        }

        /// <summary>
        /// Same rule as in MaterialSlabConcrete: the getter is fixed to false, while the setter
        /// still stores the value in the base.
        /// </summary>
        public override bool UseSecondLiveLoad
        {
            get
            {
                return false;
            }
            set
            {
                base.UseSecondLiveLoad = value;
            }
        }

    }
}
