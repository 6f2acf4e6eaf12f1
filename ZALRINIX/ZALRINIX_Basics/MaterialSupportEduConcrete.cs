/*
 * Concrete support material for the Edu pattern that derives from MaterialSupportConcrete and adds
 * no state. Every constructor calls its base first and then sets _matPatternName to the Edu
 * Stahlbeton text, so the name is the same whichever constructor built the object. InitProperties
 * sets the property named by MaterialProperty_Rohdichte to zero and then locks and hides all
 * properties.
 */
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialSupportEduConcrete : MaterialSupportConcrete
    {

        #region Constructors

        public MaterialSupportEduConcrete()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialSupportEduConcrete(int id)
            : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        public MaterialSupportEduConcrete(int id, string name)
            : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// Takes an area instead of the thickness and load values used by the slab variants, and
        /// passes it with the concrete type to the base.
        /// </summary>
        public MaterialSupportEduConcrete(int id, double area, Concrete.ConcreteTypes concreteType)
            : base(id, area, concreteType)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialSupportEduConcrete(MaterialSupportEduConcrete orig)
            : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// Converts from any MaterialSupport through the base constructor for that type.
        /// </summary>
        public MaterialSupportEduConcrete(MaterialSupport orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        #endregion

        protected override void InitProperties()
        {
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
                  // Only the property whose Name equals this text is zeroed; for example, a base
                  // value of 2500 becomes 0.0, and all other properties keep their base values.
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
            return new MaterialSupportEduConcrete(id, name);
        }
        #endregion

        /// <summary>
        /// Creates the GUI-EditControl for this instance
        /// </summary> 
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportEduConcrete_EditControl(this, usedNorm);
        }

    }

}
