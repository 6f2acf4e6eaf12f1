/*
 * Defines two roof slab materials on top of MaterialSlab_roof: a freely defined concrete roof and
 * a subclass graded by a Concrete.ConcreteTypes value. Every constructor chains to its base first
 * and then assigns _matPatternName, so the value set in the most derived class is the one kept.
 * InitProperties is layered. The arbitrary roof appends the Concrete property set and applies
 * defaults by name, and the graded roof then zeroes density and locks every entry. Neither class
 * overrides UseSecondLiveLoad, so, unlike the concrete slab classes, the value comes from the
 * base.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Freely defined concrete roof slab with an extra roof self-weight. Report, property and
    /// pattern behaviour match the arbitrary slab.
    /// </summary>
    public class MaterialRoofConcreteArbitrary : MaterialSlab_roof
    {
        public MaterialRoofConcreteArbitrary() : base()
        {
            // The pattern name is assigned after the base constructor has finished, so it replaces
            // any name the base set.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        public MaterialRoofConcreteArbitrary(int id) : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        public MaterialRoofConcreteArbitrary(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        /// <summary>
        /// All thirteen geometry and load arguments, including roofSelfWeight, go unchanged to the
        /// base. Only the pattern name is set here.
        /// </summary>
        public MaterialRoofConcreteArbitrary(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        /// <summary>
        /// The base receives the source as is, including null. Only the pattern name is set here.
        /// </summary>
        public MaterialRoofConcreteArbitrary(MaterialRoofConcreteArbitrary orig) : base(orig) 
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        /// <summary>
        /// Takes any MaterialSlab_roof. C# overload resolution binds a
        /// MaterialRoofConcreteArbitrary argument to the more specific constructor above instead.
        /// </summary>
        public MaterialRoofConcreteArbitrary(MaterialSlab_roof orig) : base(orig) 
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        /// <summary>
        /// Columns and values are both taken from Concrete, which receives this instance for the
        /// values, so the roof uses the same report layout as the concrete slabs.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            return Concrete.GetConcretePropReportColumnParams();
        }

        public override List<object> GetReportValues()
        {
            return Concrete.GetPropReportVals(this);
        }

        /// <summary>
        /// Property defaults are kept identical to MaterialSlabConcreteArbitrary. A change to one
        /// should be made to the other.
        /// </summary>
        protected override void InitProperties()
        {
            // The base entries must already be in _properties before the concrete entries are
            // appended and the loop below matches names across both sets.
            base.InitProperties();

            // Entries appended here are matched by the loop below. Entries whose names match no
            // branch keep the values they already had.
            Concrete.AddConcreteProps(_properties);

            // Matching is by untranslated name, so the defaults do not depend on the UI language.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // Only the short label changes here, and the modulus value is left as it was.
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
                    // Strength and modulus are unlocked without a new default, so they keep
                    // whatever value they held before this loop.
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul == prop.Name)
                {
                    prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c == prop.Name)
                {
                    // The partial safety factors get editable defaults of 1.5 for γc and 1.15 for
                    // γs. The graded subclass keeps these values but locks them.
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

        /// <summary>
        /// Builds a fresh instance from id and name only, through the (int, string) constructor.
        /// Load values and property values of this object are not carried over.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialRoofConcreteArbitrary(id, name);
        }

        /// <summary>
        /// Unlike the arbitrary slab, this opens the roof edit control directly.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialRoof_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName 
        { 
            get 
            { 
                // Fixed to the pattern-name resource, so this name never depends on stored state,
                // unlike the graded subclass.
                return ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; 
            } 
        }

    }

    /// <summary>
    /// Roof slab graded by a concrete type. It locks all properties after the arbitrary-roof
    /// defaults.
    /// </summary>
    public class MaterialRoofConcrete : MaterialRoofConcreteArbitrary
    {
        /// <summary>
        /// Index into Concrete.ConcreteTypeNames for InternalMaterialName. Each constructor sets
        /// it, to none when there is no type to take.
        /// </summary>
        protected Concrete.ConcreteTypes _concreteType;

        public MaterialRoofConcrete() : base()
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialRoofConcrete(int id) : base(id)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialRoofConcrete(int id, string name) : base(id, name)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialRoofConcrete(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight, Concrete.ConcreteTypes concreteType) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        /// <summary>
        /// The base copy runs first. The type is then taken from a non-null source, and otherwise
        /// it is set to none.
        /// </summary>
        public MaterialRoofConcrete(MaterialRoofConcrete orig) : base(orig)
        {
            if (orig != null)
            {
                _concreteType = orig._concreteType;
            }
            else
            {
                _concreteType = Concrete.ConcreteTypes.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        /// <summary>
        /// Converting from a general roof slab cannot carry a concrete type, so it starts at none.
        /// </summary>
        public MaterialRoofConcrete(MaterialSlab_roof orig) : base(orig) 
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// ReadOnly is set after the base loop, so it overrides the editable γc, γs, strength and
        /// modulus entries.
        /// </summary>
        protected override void InitProperties()
        {
            // The arbitrary-roof defaults are applied first and then overridden. For example,
            // density goes from 2500.0 to 0.0, and γc keeps 1.5 but becomes read-only.
            base.InitProperties();

            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    // Replaces the 2500.0 density set by the base loop. The other base defaults
                    // keep their values.
                    prop.Value = 0.0;
                }
                prop.ReadOnly = true;
            }
        }
        public override Material CreateNewInstance(int id, string name)
        {
            // Goes through the (int, string) constructor, so the new instance starts at
            // ConcreteTypes.none rather than at this object's type.
            return new MaterialRoofConcrete(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialRoofConcrete_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName 
        { 
            get 
            { 
                // Cast index into ConcreteTypeNames. The enum and the table must stay the same
                // length and order.
                return Concrete.ConcreteTypeNames[(int)_concreteType]; 
            } 
        }

        /// <summary>
        /// The setter only stores the value and does not rerun InitProperties. A type change
        /// therefore alters InternalMaterialName but no property value.
        /// </summary>
        public Concrete.ConcreteTypes ConcreteType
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
