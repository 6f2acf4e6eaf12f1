/*
 * Concrete joist material with a user-defined section, derived directly from MaterialJoist rather
 * than from MaterialJoistArbitrary. InitProperties appends the Concrete and SteelDIN_EN property
 * sets to the base list, then exposes only the three named properties for editing and hides all
 * others. Reports are delegated to the Concrete helper methods, and editing goes through the
 * generic MaterialJoist_EditControl.
 */
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZALRINIX
{
    public class MaterialJoistConcreteArbitrary_Simple : MaterialJoist
    {
        public MaterialJoistConcreteArbitrary_Simple()
            : base()
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_beliebig;
        }

        public MaterialJoistConcreteArbitrary_Simple(int id) :
            base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_beliebig;
        }

        public MaterialJoistConcreteArbitrary_Simple(int id, String name) :
            base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_beliebig;
        }

        public MaterialJoistConcreteArbitrary_Simple(int id, Int32 b0, Int32 d0, int bm, Int32 dp, int joistType) :
            base(id, b0, d0, bm, dp, joistType)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_beliebig;
        }

        public MaterialJoistConcreteArbitrary_Simple(MaterialJoist orig) :
            base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_beliebig;
        }

        protected override void InitProperties()
        {
            base.InitProperties();

            // The added properties must already be in _properties when the loop below runs,
            // otherwise they would keep their default visibility.
            Concrete.AddConcreteProps(_properties);
            SteelDIN_EN.AddProps(_properties);

            List<String> props = new List<string>();
            props.Add(Text_NoTranslation.MaterialProperty_Rohdichte);
            props.Add(Text_NoTranslation.MaterialProperty_Elastizitätsmodul);
            props.Add(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_y);

            foreach (var prop in _properties)
            {
                // List.Contains compares strings with case-sensitive ordinal equality, so names
                // must match the Text_NoTranslation constants exactly.
                if (props.Contains(prop.Name))
                {
                    prop.Visible = true;
                    prop.ReadOnly = false;
                }
                else
                {
                    // Hidden properties keep whatever ReadOnly flag they already had; only the
                    // three listed ones are made writable.
                    prop.Visible = false;
                }

                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    // The short label is replaced whatever the visibility; since Elastizitätsmodul
                    // is in the list, the entry that gets it is also a visible one.
                    prop.ShortName = "E(l)cm";
                }
            }
        }

        public override List<ReportColumnParams> GetReportColumnParams()
        {
            var ret = Concrete.GetConcretePropReportColumnParams();

            return ret;
        }

        public override List<object> GetReportValues()
        {
            // Values come from Concrete.GetPropReportVals for this instance and are paired with
            // the columns from GetConcretePropReportColumnParams.
            var ret = Concrete.GetPropReportVals(this);

            return ret;
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialJoistConcreteArbitrary_Simple(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialJoist_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName { get { return Text_MINEA_Basics.matPatternName_beliebig; } }
    }
}
