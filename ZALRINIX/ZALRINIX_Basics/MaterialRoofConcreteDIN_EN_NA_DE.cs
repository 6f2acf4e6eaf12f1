/*
 * Defines a roof slab material graded by a ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA value,
 * built on the arbitrary concrete roof. Each constructor runs the base chain first, then sets the
 * type and replaces the pattern name with the matPatternName_Stahlbeton_DIN_EN_1992_1 resource.
 * InitProperties takes the arbitrary-roof defaults, zeroes density and locks every entry. The
 * stored type feeds only InternalMaterialName and the ConcreteType property.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Roof slab graded by DIN EN national-annex concrete types. Only the enum type and the edit
    /// control differ from MaterialRoofConcrete.
    /// </summary>
    public class MaterialRoofConcreteDIN_EN_NA_DE : MaterialRoofConcreteArbitrary
    {
        /// <summary>
        /// Set to none by every constructor that has no type to copy. InternalMaterialName casts it
        /// to an index.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;

        public MaterialRoofConcreteDIN_EN_NA_DE() : base()
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        public MaterialRoofConcreteDIN_EN_NA_DE(int id) : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        public MaterialRoofConcreteDIN_EN_NA_DE(int id, string name) : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// The thirteen slab and roof values go to the arbitrary-roof base, and the type is the one
        /// extra argument kept here.
        /// </summary>
        public MaterialRoofConcreteDIN_EN_NA_DE(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// The type is copied only from a non-null source of this exact class.
        /// </summary>
        public MaterialRoofConcreteDIN_EN_NA_DE(MaterialRoofConcreteDIN_EN_NA_DE orig) : base(orig)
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
        /// A general roof slab carries no DIN EN type, so the type starts at none. A
        /// MaterialRoofConcreteDIN_EN_NA_DE argument binds to the more specific overload instead.
        /// </summary>
        public MaterialRoofConcreteDIN_EN_NA_DE(MaterialSlab_roof orig) : base(orig) 
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Density is reset to 0.0 and every property is made read-only after the base defaults.
        /// </summary>
        protected override void InitProperties()
        {
            // Must run first so that the loop below overrides its results. For example, density
            // 2500.0 becomes 0.0, and γs stays 1.15 but becomes read-only.
            base.InitProperties();

            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    prop.Value = 0.0;
                }
                prop.ReadOnly = true;
            }
        }
        public override Material CreateNewInstance(int id, string name)
        {
            // The new instance starts at none, so the type of this object is not carried over.
            return new MaterialRoofConcreteDIN_EN_NA_DE(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialRoofConcreteDIN_EN_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName 
        { 
            get 
            { 
                // The name is looked up in the Concrete table, so this enum's values must be valid
                // indices there.
                return Concrete.ConcreteTypeNames[(int)_concreteType]; 
            } 
        }

        /// <summary>
        /// Storing a new type changes only the InternalMaterialName lookup, because this setter
        /// does not reinitialise the properties.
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
