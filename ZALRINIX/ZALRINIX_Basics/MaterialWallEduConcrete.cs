/*
 * Concrete wall material for the Edu pattern, built on MaterialWallConcrete and holding no fields
 * of its own. Its constructors forward to the base and then assign the Edu Stahlbeton pattern
 * name. InitProperties sets the property named by MaterialProperty_Rohdichte to zero and makes all
 * properties read-only and invisible. CreateNewInstance and GetEditControl return the Edu wall
 * types for copying and editing.
 */
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MaterialWallEduConcrete : MaterialWallConcrete
    {

        #region Constructors

        public MaterialWallEduConcrete()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialWallEduConcrete(int id)
            : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        public MaterialWallEduConcrete(int id, string name)
            : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// The width is an int here and is forwarded with the concrete type to the base.
        /// </summary>
        public MaterialWallEduConcrete(int id, int width, Concrete.ConcreteTypes concreteType)
            : base(id, width, concreteType)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        public MaterialWallEduConcrete(MaterialWallEduConcrete orig)
            : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }
        /// <summary>
        /// Any MaterialWall can be converted; MaterialEduMasonry offers the same constructor, so
        /// one wall can become either Edu type.
        /// </summary>
        public MaterialWallEduConcrete(MaterialWall orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Stahlbeton;
        }

        #endregion

        protected override void InitProperties()
        {
            // Called first so that the loop's settings are applied after the base's and override
            // them.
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
            return new MaterialWallEduConcrete(id, name);
        }
        #endregion

        /// <summary>
        /// Creates the GUI-EditControl for this instance
        /// </summary> 
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialWallEduConcrete_EditControl(this, usedNorm);
        }

    }

}
