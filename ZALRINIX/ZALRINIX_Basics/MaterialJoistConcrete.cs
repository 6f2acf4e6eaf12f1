/*
 * Concrete joist material layered on MaterialJoistArbitrary, adding a Concrete.ConcreteTypes
 * selection that defaults to none and drives InternalMaterialName through
 * Concrete.ConcreteTypeNames. Each constructor sets _matPatternName after the base chain has run.
 * InitProperties reuses the inherited property set but zeroes the Rohdichte value and locks every
 * property against editing.
 */
using ZALRINIX.Properties;
using System;

namespace ZALRINIX
{
    public class MaterialJoistConcrete : MaterialJoistArbitrary
    {
        protected Concrete.ConcreteTypes _concreteType = Concrete.ConcreteTypes.none;

        public MaterialJoistConcrete() : base()
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        public MaterialJoistConcrete(int id) : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        public MaterialJoistConcrete(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        public MaterialJoistConcrete(int id, Int32 b0, Int32 d0, int bm, Int32 dp, int joistType, Concrete.ConcreteTypes concreteType) : base(id, b0, d0, bm, dp, joistType)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// Chosen by overload resolution when the argument's static type is MaterialJoistConcrete;
        /// it copies the concrete type, and a null orig yields none.
        /// </summary>
        public MaterialJoistConcrete(MaterialJoistConcrete orig) : base(orig)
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
        /// Any other MaterialJoist, including a MaterialJoistConcrete held in a MaterialJoist
        /// variable, lands here and starts with none, so the concrete type is not carried over.
        /// </summary>
        public MaterialJoistConcrete(MaterialJoist orig) : base(orig)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        protected override void InitProperties()
        {
            base.InitProperties();

            //Zusätzliche Eigenschaften:
            foreach (var prop in _properties)
            {
                if (Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    prop.Value = (double)0.0;
                }

                // Applies to every property, including the zeroed Rohdichte, so nothing from the
                // base set stays editable.
                prop.ReadOnly = true;
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialJoistConcrete(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Reuses the edit control of MaterialJoistArbitrary, handing it this instance.
            return new MaterialJoistArbitrary_EditControl(this, usedNorm);
        }

        /// <summary>
        /// The integer value of _concreteType is used as the index into Concrete.ConcreteTypeNames;
        /// a value outside that array throws IndexOutOfRangeException.
        /// </summary>
        public override string InternalMaterialName { get { return Concrete.ConcreteTypeNames[(int)_concreteType]; } }

        public Concrete.ConcreteTypes ConcreteType
        {
            get { return _concreteType; }
            // Plain assignment: changing the type neither reruns InitProperties nor touches any
            // property.
            set { _concreteType = value; }
        }
    }
}
