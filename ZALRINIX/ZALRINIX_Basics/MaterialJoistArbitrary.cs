/*
 * Defines a joist material of free form whose pattern name and internal material name both come
 * from the resource text matPatternName_Unterzug_beliebig. Every constructor forwards to the
 * matching MaterialJoist constructor and only then sets _matPatternName, so the name is applied
 * after base construction. The report overrides return empty lists, and the factory and
 * edit-control overrides return the types bound to this class.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class MaterialJoistArbitrary : MaterialJoist
    {
        public MaterialJoistArbitrary()
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig;
        }

        public MaterialJoistArbitrary(int id) : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig;
        }

        public MaterialJoistArbitrary(int id, string name) : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig;
        }

        public MaterialJoistArbitrary(int id, Int32 b0, Int32 d0, int bm, Int32 dp, int joistType) : base(id, b0, d0, bm, dp, joistType)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig;
        }

        public MaterialJoistArbitrary(MaterialJoist orig) : base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig;
        }

        /// <summary>
        /// Adds nothing to the base property set; the concrete joist classes below call this
        /// through base.InitProperties and then extend or lock the result.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();
        }

        /// <summary>
        /// Empty, so no report columns are produced for this type;
        /// MaterialJoistConcreteDIN_EN_NA_DE replaces both report methods, while
        /// MaterialJoistConcrete inherits these empty lists.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            return new List<ReportColumnParams>();
        }

        public override List<object> GetReportValues()
        {
            return new List<object>();
        }

        /// <summary>
        /// Factory that builds a fresh instance of this exact class from an id and a name.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialJoistArbitrary(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialJoistArbitrary_EditControl(this, usedNorm);
        }

        public override string InternalMaterialName { get { return ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Unterzug_beliebig; } }

    }
}
