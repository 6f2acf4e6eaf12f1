/*
 * Adds a DIN EN concrete type to the arbitrary joist, while every edit except the moment of
 * inertia is blocked. Each constructor sets the pattern name after its base constructor,
 * overwriting the name the arbitrary joist assigned. InitProperties takes the base property set,
 * narrows what is visible, and then unlocks only the moment of inertia. This type does not
 * override the report methods, so it inherits the arbitrary joist's empty report columns and
 * values.
 */
using System;
using System.Collections.Generic;
using ZALRINIX.Properties;
using System.Linq;

namespace ZALRINIX
{
    /// <summary>
    /// Simplified DIN EN concrete joist where only the moment of inertia can be edited.
    /// </summary>
    public class MaterialJoistConcreteDIN_EN_NA_DE_Simple : MaterialJoistArbitrary
    {
        /// <summary>
        /// The concrete type stays none unless the geometry constructor, the same-type copy
        /// constructor or the setter changes it.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;

        public MaterialJoistConcreteDIN_EN_NA_DE_Simple() : base()
        {
            // This assignment must come after base() so that it replaces the arbitrary joist's
            // pattern name.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE_Simple(int id) : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE_Simple(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE_Simple(int id, Int32 b0, Int32 d0, int bm, Int32 dp, int joistType, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType) : base(id, b0, d0, bm, dp, joistType)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// A null original leaves the concrete type at none.
        /// </summary>
        public MaterialJoistConcreteDIN_EN_NA_DE_Simple(MaterialJoistConcreteDIN_EN_NA_DE_Simple orig) : base(orig)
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
        /// Overloads are chosen at compile time, so a simple DIN EN joist passed as a plain
        /// MaterialJoist comes here and loses its concrete type, which is reset to none.
        /// </summary>
        public MaterialJoistConcreteDIN_EN_NA_DE_Simple(MaterialJoist orig) : base(orig)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }

        protected override void InitProperties()
        {
            base.InitProperties();

            // Density, modulus and moment of inertia are shown read-only; everything else is
            // hidden.
            List<String> props = new List<string>();
            props.Add(Text_NoTranslation.MaterialProperty_Rohdichte);
            props.Add(Text_NoTranslation.MaterialProperty_Elastizitätsmodul);
            props.Add(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_y);
            foreach (var prop in _properties)
            {
                if (props.Contains(prop.Name))
                {
                    prop.Visible = true;
                    prop.ReadOnly = true;
                }
                else
                {
                    // Hidden properties keep whatever read-only flag the base gave them.
                    prop.Visible = false;
                }
            }
            // The moment of inertia becomes editable again after the first loop made it read-only;
            // this pass must stay after that loop.
            foreach (var prop in _properties)
            {
                if (prop.Name == Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_y)
                {
                    prop.ReadOnly = false;
                }
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            // The new instance starts with concrete type none, and nothing is copied from this
            // one.
            return new MaterialJoistConcreteDIN_EN_NA_DE_Simple(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialJoistConcreteDIN_EN_Simple_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Indexes the Concrete name table with a ConcreteTypesDIN_EN_NA value, so both must agree
        /// in order.
        /// </summary>
        public override string InternalMaterialName { get { return Concrete.ConcreteTypeNames[(int)_concreteType]; } }

        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get { return _concreteType; }
            // The setter does not re-run InitProperties, but InternalMaterialName reads the field
            // directly and reflects the new value at once.
            set { _concreteType = value; }
        }
    }
}
