/*
 * Defines a slab material graded by ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA values, derived
 * from the arbitrary concrete slab. Constructors chain to the base first and then set the type and
 * the matPatternName_Stahlbeton_DIN_EN_1992_1 pattern name, which replaces the base name. When no
 * type is given, the type is none. InitProperties builds on the base defaults by zeroing density
 * and locking every property, and UseSecondLiveLoad reports false as in the base.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Slab graded by the DIN EN national-annex concrete types. It is built the same way as the DIN
    /// 1045-1 variant.
    /// </summary>
    public class MaterialSlabConcreteDIN_EN_NA_DE : MaterialSlabConcreteArbitrary
    {
        /// <summary>
        /// Holds the grade read by InternalMaterialName and exposed through ConcreteType. Nothing
        /// else in this class reads it.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;

        public MaterialSlabConcreteDIN_EN_NA_DE() : base()
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        public MaterialSlabConcreteDIN_EN_NA_DE(int id) : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        public MaterialSlabConcreteDIN_EN_NA_DE(int id, string name) : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// Twelve slab values go unchanged to the base. Unlike the roof variant, there is no roof
        /// self-weight argument.
        /// </summary>
        public MaterialSlabConcreteDIN_EN_NA_DE(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// The base receives orig even when it is null. The type is copied only from a non-null
        /// source.
        /// </summary>
        public MaterialSlabConcreteDIN_EN_NA_DE(MaterialSlabConcreteDIN_EN_NA_DE orig) : base(orig)
        {
            if (orig != null)
            {
                _concreteType = orig._concreteType;
            }
            else
            {
                _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// Accepts any MaterialSlab, which has no DIN EN type, so the type starts at none. A
        /// MaterialSlabConcreteDIN_EN_NA_DE argument binds to the overload above instead.
        /// </summary>
        public MaterialSlabConcreteDIN_EN_NA_DE(MaterialSlab orig) : base(orig) 
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Locks every property after the base defaults and resets density to 0.0, as the DIN
        /// 1045-1 slab does.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();

            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    // Replaces the 2500.0 density default from the base. Other base defaults, such
                    // as γc 1.5 and Poisson ratio 0.167, keep their values.
                    prop.Value = 0.0;
                }
                prop.ReadOnly = true;
            }
        }
        public override Material CreateNewInstance(int id, string name)
        {
            // The fresh instance comes from the (int, string) constructor, so it starts at none
            // rather than at this object's type.
            return new MaterialSlabConcreteDIN_EN_NA_DE(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSlabConcreteDIN_EN_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName 
        { 
            get 
            { 
                // The name comes from the Concrete table, not a DIN EN table. The cast index must
                // therefore fit ConcreteTypeNames, or the lookup throws.
                return Concrete.ConcreteTypeNames[(int)_concreteType]; 
            } 
        }

        /// <summary>
        /// Repeats the base override. Reads give false even after true was set, while writes still
        /// reach the base property.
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

        /// <summary>
        /// Setting the type changes only the name lookup. Property values and read-only flags stay
        /// as InitProperties left them.
        /// </summary>
        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get
            {
                return _concreteType;
            }
            set
            {
                _concreteType = value;
            }
        }

    }
}
