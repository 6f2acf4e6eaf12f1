/*
 * Defines a concrete-based support material that takes its property list from the base class and
 * the shared Concrete helper, then adjusts defaults and editability. Every constructor sets
 * _matPatternName to the same resource string that InternalMaterialName returns. InitProperties
 * does the setup in a fixed order: base properties first, then the concrete ones, then one pass of
 * per-name overrides. Report columns and values come from Concrete rather than from the base
 * class.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class MaterialSupportConcreteArbitrary : MaterialSupport
    {
        #region Instanziieren
        public MaterialSupportConcreteArbitrary()
            : base()
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        public MaterialSupportConcreteArbitrary(int id)
            : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        public MaterialSupportConcreteArbitrary(int id, string name)
            : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        public MaterialSupportConcreteArbitrary(int id, double area)
            : base(id, area)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }

        public MaterialSupportConcreteArbitrary(MaterialSupport orig)
            : base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig;
        }
        #endregion Instanziieren

        #region MTyp2
        protected override void InitProperties()
        {
            base.InitProperties();

            // The concrete properties are added before the loop so that the overrides below can
            // reach them as well as the ones from base.InitProperties.
            Concrete.AddConcreteProps(_properties);
            // Each property is matched by Name against resource strings in an else-if chain, so at
            // most one branch applies per property, and unmatched properties keep whatever the
            // earlier steps gave them.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // Only the displayed short name changes here, and the value is left as
                    // Concrete.AddConcreteProps set it.
                    prop.ShortName = "E(l)cm";
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                    prop.Value = 0.167;
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                    prop.Value = 2500.0;
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                    prop.Value = 0.00001;
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit)
                {
                    // Unlocked so the user can enter the strength directly on this material.
                    prop.ReadOnly = false;
                }
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul)
                {
                    prop.ReadOnly = false;
                }
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c)
                {
                    // gamma_c becomes editable with a default of 1.5, and gamma_s below gets the
                    // same treatment with 1.15.
                    prop.ReadOnly = false; 
                    prop.Value = 1.5;
                }
                else if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_s)
                {
                    prop.ReadOnly = false; 
                    prop.Value = 1.15;
                }
            }
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // Columns come from the shared concrete helper, so they line up with the values from
            // Concrete.GetPropReportVals below.
            return Concrete.GetConcretePropReportColumnParams();
        }

        public override List<Object> GetReportValues()
        {
            return Concrete.GetPropReportVals(this);
        }

        /// <summary>
        /// The new instance is built from id and name only, so its properties go through
        /// InitProperties again and are not copied from this object.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportConcreteArbitrary(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // No type-specific editor: the base control is returned unchanged.
            return base.GetEditControl(usedNorm);
        }
        #endregion MTyp2

        #region Properties
        public override string InternalMaterialName
        {
            // Returns the same resource string that the constructors store in _matPatternName.
            get { return ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_beliebig; }
        }
        #endregion Properties
    }
}
