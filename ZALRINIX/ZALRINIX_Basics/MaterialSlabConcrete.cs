/*
 * MaterialSlabConcrete is a concrete slab material tied to one value of Concrete.ConcreteTypes,
 * built on MaterialSlabConcreteArbitrary. Every constructor replaces the pattern name the base
 * constructor set with the Stahlbeton_DIN_1045_1 resource. InitProperties runs the base setup
 * first, then sets Rohdichte to 0.0 and marks every property ReadOnly. The chosen type is reported
 * through InternalMaterialName, which indexes Concrete.ConcreteTypeNames by the enum's integer
 * value.
 */
namespace ZALRINIX
{
    public class MaterialSlabConcrete : MaterialSlabConcreteArbitrary
    {
        protected Concrete.ConcreteTypes _concreteType;

        public MaterialSlabConcrete() : base()
        {
            _concreteType = Concrete.ConcreteTypes.none;
            // This runs after the base constructor has set the Stahlbeton_beliebig pattern name,
            // so it overwrites that value.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialSlabConcrete(int id) : base(id)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialSlabConcrete(int id, string name) : base(id, name)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        public MaterialSlabConcrete(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
            double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, Concrete.ConcreteTypes concreteType) : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }
        /// <summary>
        /// A null orig yields ConcreteTypes.none here; the same null is still passed to the base
        /// copy constructor.
        /// </summary>
        public MaterialSlabConcrete(MaterialSlabConcrete orig) : base(orig)
        {
            if(orig != null)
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
        /// A plain MaterialSlab carries no concrete type, so the type starts as none.
        /// </summary>
        public MaterialSlabConcrete(MaterialSlab orig) : base(orig) 
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// The base sets Rohdichte to 2500.0 and clears ReadOnly on Zylinderdruckfestigkeit,
        /// Elastizitäts_Modul, gamma_c and gamma_s. This loop then sets Rohdichte to 0.0 and makes
        /// all properties ReadOnly again, including those four.
        /// </summary>
        protected override void InitProperties()
        {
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
            return new MaterialSlabConcrete(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSlabConcrete_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName 
        { 
            get 
            { 
                // The enum's integer value is used as a position in ConcreteTypeNames, so the
                // order of the names must follow the enum order. A value outside that range throws
                // instead of returning a name.
                return Concrete.ConcreteTypeNames[(int)_concreteType]; 
            } 
        }

        /// <summary>
        /// The getter always reports false, whatever was stored. The setter still forwards the
        /// value to the base, so the stored value can differ from what this property returns.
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

        public Concrete.ConcreteTypes ConcreteType
        {
            get
            {
                return _concreteType;
            }
            // The value is stored without validation; an undefined enum value only fails later in
            // InternalMaterialName.
            set
            {
                _concreteType = value;
            }
        }

    }
}
