namespace ZALRINIX
{
    using System;

    /// <summary>Definition of a Stahlbeton.</summary>
    public class MaterialWallConcrete : MaterialWallConcreteArbitrary
    {
        /// <summary>The type of the concrete</summary>
        protected Concrete.ConcreteTypes _concreteType;

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        public MaterialWallConcrete() : base()
        {
            // A new concrete starts without a class until ConcreteType is set.
            // InternalMaterialName then resolves the name of "none".
            _concreteType           = Concrete.ConcreteTypes.none;
            _matPatternName         = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        /// <param name="id">ID of the material</param>
        public MaterialWallConcrete(int id) : base(id)
        {
            _concreteType           = Concrete.ConcreteTypes.none;
            _matPatternName         = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        /// <param name="id">ID of the material</param>
        /// <param name="name">the name.</param>
        public MaterialWallConcrete(int id, string name) : base(id, name)
        {
            _concreteType           = Concrete.ConcreteTypes.none;
            _matPatternName         = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        /// <param name="id">identifier for the material</param>
        /// <param name="width">the width of the material in mm</param>
        /// <param name="concreteType">Type of the concrete</param>
        public MaterialWallConcrete(int id, int width, Concrete.ConcreteTypes concreteType) : base(id, width)
        {
            _concreteType           = concreteType;
            _matPatternName         = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        /// <param name="orig">The original element.</param>
        public MaterialWallConcrete(MaterialWallConcrete orig) : base(orig)
        {
            // A null original gives the "none" type instead of throwing while copying.
            if(orig != null)
            {
                _concreteType       = orig._concreteType;
            }
            else
            {
                _concreteType       = Concrete.ConcreteTypes.none;
            }
            _matPatternName         = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes a new instance of the MaterialWallConcrete class.</summary>
        /// <param name="orig">The original.</param>
        public MaterialWallConcrete(MaterialWall orig) : base(orig)
        {
            // A plain MaterialWall carries no concrete type, so a copy made through this overload
            // always starts as "none".
            _concreteType      = Concrete.ConcreteTypes.none;
            _matPatternName    = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>Initializes the properties.</summary>
        protected override void InitProperties()
        {
            // The base pass sets defaults and unlocks several properties; the loop below overrides
            // that, so the order matters.
            base.InitProperties();
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                {
                    // Density is reset to 0 after the base default of 2500.0 has been applied.
                    prop.Value              = 0.0;
                }

                // Everything except the Ausbaulast property is locked, including the strengths and
                // safety factors the base made editable. Only Ausbaulast stays user-editable.
                if(prop.Name != ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Ausbaulast)
                {
                    prop.ReadOnly = true;
                }
            }
        }

        /// <summary>Creates a new instance.</summary>
        /// <param name="id">The ID.</param>
        /// <param name="name">the name.</param>
        /// <returns>The new MaterialWallConcrete.</returns>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialWallConcrete(id, name);
        }

        /// <summary>Gets the edit control.</summary>
        /// <param name="usedNorm">The norm to be used with this Material. (Operated by the ValueConverters.)</param>
        /// <returns>the edit control</returns>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Returns a dedicated panel for concrete with a class, unlike the generic editor of
            // the arbitrary concrete.
            return new MaterialWallConcrete_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Gets the name of the internal material. This Name coresponds to _matPatternName and e.g. can
        /// be used for report-generation
        /// </summary>
        /// <value>The material pattern type.</value>
        public override string InternalMaterialName
        {
            get
            {
                // The enum value is used as an array index, so ConcreteTypeNames needs one entry
                // per ConcreteTypes member in enum order, including "none". An out-of-range value
                // throws IndexOutOfRangeException.
                return Concrete.ConcreteTypeNames[(int)_concreteType];
            }
        }

        /// <summary>Gets or sets the type of the concrete.</summary>
        /// <value>The type of the concrete.</value>
        public Concrete.ConcreteTypes ConcreteType
        {
            get { return _concreteType; }
            set { _concreteType = value; }
        }
    }
}
