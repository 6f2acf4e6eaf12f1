/*
 * Roof concrete material for the Edu pattern that adds no data of its own, forwards every
 * constructor to MaterialRoofConcrete, and then sets _matPatternName to the Edu Stahlbeton pattern
 * text. InitProperties sets the property named by Text_NoTranslation.MaterialProperty_Rohdichte to
 * zero and then locks and hides all properties. CreateNewInstance and GetEditControl supply the
 * Edu-specific copy and editor types.
 */
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialRoofEduConcrete : MaterialRoofConcrete
    {

        #region Constructors

        public MaterialRoofEduConcrete()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialRoofEduConcrete(int id)
            : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        public MaterialRoofEduConcrete(int id, string name)
            : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// All thickness, load, coefficient and concrete values go unchanged to the base; only the
        /// pattern name is set afterwards.
        /// </summary>
        public MaterialRoofEduConcrete(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL, double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight, Concrete.ConcreteTypes concreteType)
            : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02, roofSelfWeight, concreteType)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialRoofEduConcrete(MaterialRoofEduConcrete orig)
            : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// Accepts any MaterialSlab_roof, so a general roof slab can be turned into this variant
        /// through the base constructor for that type.
        /// </summary>
        public MaterialRoofEduConcrete(MaterialSlab_roof orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        #endregion

        protected override void InitProperties()
        {
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
                  // Matching uses exact, case-sensitive string equality on the property name. Any
                  // other property keeps the value the base gave it, and if no property has this
                  // name, nothing is zeroed.
                  if (Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                  {
                      prop.Value = 0.0;
                  }
                prop.ReadOnly = true;
                prop.Visible = false;
            }
        }

        #region Copy

        /// <summary>
        /// Create a new instance of the material; ONLY required for internal copying purposes
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialRoofEduConcrete(id, name);
        }
        #endregion

        /// <summary>
        /// Creates the GUI-EditControl for this instance
        /// </summary> 
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialRoofEduConcrete_EditControl(this, usedNorm);
        }

    }

}
