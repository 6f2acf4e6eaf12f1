/*
 * Slab concrete material for the Edu pattern, built on MaterialSlabConcrete with no fields of its
 * own. Each constructor defers to the matching base constructor, then overwrites _matPatternName
 * with the Edu Stahlbeton text. Property setup sets the property named by
 * MaterialProperty_Rohdichte to zero and then locks and hides all properties. Copying and editing
 * go through CreateNewInstance and GetEditControl, which return the Edu slab types.
 */
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialSlabEduConcrete : MaterialSlabConcrete
    {

        #region Constructors

        public MaterialSlabEduConcrete()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialSlabEduConcrete(int id)
            : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        public MaterialSlabEduConcrete(int id, string name)
            : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// Takes the same arguments as the roof variant except roofSelfWeight; all of them are
        /// forwarded to the base unchanged.
        /// </summary>
        public MaterialSlabEduConcrete(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL, double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, Concrete.ConcreteTypes concreteType)
            : base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02, concreteType)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialSlabEduConcrete(MaterialSlabEduConcrete orig)
            : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        public MaterialSlabEduConcrete(MaterialSlab orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        #endregion

        protected override void InitProperties()
        {
            // The loop follows the base call, so its Value, ReadOnly and Visible settings are
            // applied last and override those from the base.
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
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
            // Builds a bare instance through the id/name constructor; thickness, loads and
            // concrete type are not passed.
            return new MaterialSlabEduConcrete(id, name);
        }
        #endregion

        /// <summary>
        /// Creates the GUI-EditControl for this instance
        /// </summary> 
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Hands this instance itself, not a copy, to the edit control together with the norm.
            return new MaterialSlabEduConcrete_EditControl(this, usedNorm);
        }

    }

}
