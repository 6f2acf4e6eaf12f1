/*
 * Masonry material variant that keeps the MaterialDIN1053_100 behaviour but tags itself with the
 * Edu masonry pattern name, locks and hides every property, and supplies its own copy factory and
 * edit control. Each constructor runs its base constructor first and then sets _matPatternName, so
 * this pattern name replaces whatever the base assigned.
 */
using ZALRINIX.Properties;
using static ZALRINIX.Masonry_Definitions;

namespace ZALRINIX
{
    public class MaterialEduMasonry : MaterialDIN1053_100
    {
        #region Constructors

        public MaterialEduMasonry()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;
        }

        public MaterialEduMasonry(int id)
            : base(id)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;
        }
        public MaterialEduMasonry(int id, string name)
            : base(id, name)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;
        }

        /// <summary>
        /// Passes only id and name to the base, then writes the brick type, stone strength, mortar,
        /// butt-joint flag and bulk density class straight into the inherited fields.
        /// </summary>
        public MaterialEduMasonry(int id, string name, BuildingBrickType brickType, int stonestrength, MortarGroup mortar, bool buttJointMortared, string bulkDensityClass) : base(id, name) 
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _bulkDensityClass = bulkDensityClass;
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;

        }

        public MaterialEduMasonry(MaterialWall orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;
        }


        public MaterialEduMasonry(MaterialEduMasonry orig) : base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_Edu_Mauerwerk;
        }

        #endregion


        protected override void InitProperties()
        {
            base.InitProperties();
            // Runs after base.InitProperties, so the ReadOnly and Visible values set here override
            // anything the base gave each property in _properties.
            foreach (MTypeProperty prop in _properties)
            {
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
            // Uses the id/name constructor, so no brick type, strength, mortar or density class is
            // passed in here.
            return new MaterialEduMasonry(id, name);
        }
        #endregion

        /// <summary>
        /// Creates the GUI-EditControl for this instance
        /// </summary> 
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // The cast is an upcast and always succeeds; the edit control receives this same
            // instance, not a copy.
            return new MaterialEduMasonry_EditControl((MaterialDIN1053_100)this, usedNorm);
        }

    }
}
