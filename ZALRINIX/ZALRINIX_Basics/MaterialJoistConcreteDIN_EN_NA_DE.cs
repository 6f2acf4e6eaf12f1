/*
 * Joist material that extends MaterialJoistArbitrary with a ConcreteDIN_EN_NA_DE concrete type
 * (default none) and a SteelDIN_EN steel type (default B500A). Every constructor sets both fields
 * and _matPatternName after the base chain, and only the typed copy constructor carries the two
 * fields over. InitProperties builds on the base set plus the Concrete property set, reveals the
 * section properties, presets two values and then locks every property. Reports use the Concrete
 * helpers, and editing uses MaterialJoistConcreteDIN_EN_EditControl.
 */
using System;
using System.Collections.Generic;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialJoistConcreteDIN_EN_NA_DE : MaterialJoistArbitrary
    {
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;
        protected SteelDIN_EN.SteelTypes _steelType;

        public MaterialJoistConcreteDIN_EN_NA_DE() : base()
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _steelType = SteelDIN_EN.SteelTypes.B500A;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE(int id) : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _steelType = SteelDIN_EN.SteelTypes.B500A;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE(int id, string name) : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _steelType = SteelDIN_EN.SteelTypes.B500A;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialJoistConcreteDIN_EN_NA_DE(int id, Int32 b0, Int32 d0, int bm, Int32 dp, int joistType, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType) : base(id, b0, d0, bm, dp, joistType)
        {
            _concreteType = concreteType;
            _steelType = SteelDIN_EN.SteelTypes.B500A;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Taken when the argument's static type is this class: both enum fields are copied, and a
        /// null orig falls back to none and B500A.
        /// </summary>
        public MaterialJoistConcreteDIN_EN_NA_DE(MaterialJoistConcreteDIN_EN_NA_DE orig) : base(orig)
        {
            if (orig != null)
            {
                _concreteType = orig._concreteType;
                _steelType = orig._steelType;
            }
            else
            {
                _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
                _steelType = SteelDIN_EN.SteelTypes.B500A;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Every other MaterialJoist arrives here and gets the defaults, so neither concrete nor
        /// steel type is copied, even from a MaterialJoistConcreteDIN_EN_NA_DE held in a
        /// MaterialJoist variable.
        /// </summary>
        public MaterialJoistConcreteDIN_EN_NA_DE(MaterialJoist orig) : base(orig)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _steelType = SteelDIN_EN.SteelTypes.B500A;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_Stahlbeton_DIN_EN_1992_1;
        }

        protected override void InitProperties()
        {
            base.InitProperties();

            // The concrete properties are appended before the lookups and the loop below, so they
            // are also covered by the read-only pass.
            Concrete.AddConcreteProps(_properties);

            try
            {
                // If any lookup or assignment in this block throws, the exception is swallowed and
                // the rest of the block is skipped, so later visibility flags and the two preset
                // values may not be applied; the loop after the block still runs.
                GetProp(Text_NoTranslation.MaterialProperty_Querschnittsflaeche).Visible = true;
                GetProp(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy).Visible = true;
                GetProp(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz).Visible = true;
                GetProp(Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It).Visible = true;
                GetProp(Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa).Visible = true;

                // The division is done in double arithmetic, so kappa is stored as 0.8333…, and
                // both presets are written through the indexer rather than through prop.Value.
                this[Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa] = (double)(5.0 / 6.0);
                this[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = (double)0.167;
            }
            catch (Exception)
            {
            }

            //Zusätzliche Eigenschaften:
            foreach (var prop in _properties)
            {
                if (Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    prop.Value = (double)0.0;
                }

                // Runs after the presets above, so their values, and Rohdichte set to 0.0, are in
                // place before every property becomes read-only.
                prop.ReadOnly = true;
            }
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            return Concrete.GetConcretePropReportColumnParams();
        }

        public override List<object> GetReportValues()
        {
            return Concrete.GetPropReportVals(this);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialJoistConcreteDIN_EN_NA_DE(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialJoistConcreteDIN_EN_EditControl(this, usedNorm);
        }

        /// <summary>
        /// The integer value of _concreteType is used as the index into Concrete.ConcreteTypeNames;
        /// a value beyond that array's length throws IndexOutOfRangeException.
        /// </summary>
        public override string InternalMaterialName { get { return Concrete.ConcreteTypeNames[(int)_concreteType]; } }

        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get { return _concreteType; }
            // Both setters assign only their field; neither reruns InitProperties nor changes any
            // property value.
            set { _concreteType = value; }
        }

        public SteelDIN_EN.SteelTypes SteelType
        {
            get { return _steelType; }
            set { _steelType = value; }
        }
    }
}
