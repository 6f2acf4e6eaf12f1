/*
 * Defines a concrete wall material that adds a concrete type and a steel type to
 * MaterialWallConcreteArbitrary. Constructors default the concrete type to none and the steel to
 * B500B unless a type or a source of this class is given, and always set the DIN EN 1992-1 pattern
 * name. InitProperties zeroes the Rohdichte entry and locks every property except Ausbaulast.
 * InternalMaterialName turns the concrete type into its name through ConcreteTypeNames.
 */
using ZALRINIX.Properties;
namespace ZALRINIX
{
    public class MaterialWallConcreteDIN_EN_NA_DE : MaterialWallConcreteArbitrary
    {
        /// <summary>
        /// Used as the index into ConcreteTypeNames in InternalMaterialName; it is none until a
        /// type is given.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;
        /// <summary>
        /// B500B in every constructor except the copy constructor with a non-null source.
        /// </summary>
        protected SteelDIN_EN.SteelTypes _steelType;

        public MaterialWallConcreteDIN_EN_NA_DE() : base()
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }
        public MaterialWallConcreteDIN_EN_NA_DE(int id) : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        public MaterialWallConcreteDIN_EN_NA_DE(int id, string name) : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        /// <summary>
        /// Width goes to the base; the given concrete type is kept, while steel stays B500B.
        /// </summary>
        public MaterialWallConcreteDIN_EN_NA_DE(int id, int width, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType)
        : base(id, width)
        {
            _concreteType = concreteType;
            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }

        /// <summary>
        /// The cast selects the base constructor that takes MaterialWall. Concrete and steel types
        /// are copied from orig, or reset to none and B500B when orig is null.
        /// </summary>
        public MaterialWallConcreteDIN_EN_NA_DE(MaterialWallConcreteDIN_EN_NA_DE orig) : base((MaterialWall)orig)
        {
            if (orig != null)
            {
                _concreteType = orig._concreteType;
                _steelType = orig._steelType;
            }
            else
            {
                _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
                _steelType = SteelDIN_EN.SteelTypes.B500B;
            }

            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
        }
        /// <summary>
        /// Any other wall material converts with concrete type none and steel B500B; the type has
        /// to be set afterwards through ConcreteType.
        /// </summary>
        public MaterialWallConcreteDIN_EN_NA_DE(MaterialWall orig) : base(orig)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1;
            _steelType = SteelDIN_EN.SteelTypes.B500B;
        }


        protected override void InitProperties()
        {
            base.InitProperties();


            // Entries are changed in place rather than added or removed, so iterating _properties
            // with foreach while doing so does not alter the collection.
            foreach (MTypeProperty kvp in _properties)
            {
                // Rohdichte is forced to 0.0 whatever value the base assigned.
                if (Text_NoTranslation.MaterialProperty_Rohdichte == kvp.Name)
                {
                    kvp.Value = 0.0;
                }

                // Ausbaulast ermöglichen                
                if (Text_NoTranslation.MaterialProperty_Ausbaulast != kvp.Name)
                {
                    // Every other entry, Rohdichte included, becomes read-only, leaving Ausbaulast
                    // as the only editable property.
                    kvp.ReadOnly = true;
                }
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialWallConcreteDIN_EN_NA_DE(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialWallConcreteDIN_EN_EditControl(this, usedNorm);
        }


        #region  -- properties --------------------------------------

        public override string InternalMaterialName
        {
            // The enum's integer value is the array index, so ConcreteTypeNames needs an entry at
            // each value's position; a value past its end throws IndexOutOfRangeException.
            get { return ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)_concreteType]; }
        }

        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            // Any enum value, none included, is accepted without a check.
            set { _concreteType = value; }
            get { return _concreteType; }
        }
        public SteelDIN_EN.SteelTypes SteelType
        {
            set { _steelType = value; }
            get { return _steelType; }
        }
        #endregion  -- properties --------------------------------------

    }
}
