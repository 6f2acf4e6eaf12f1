/*
 * Defines three masonry material variants that share the base class MaterialDIN_EN_1996_NA_DE and
 * differ in the pattern name they store and in the entries their InitProperties adds to the
 * inherited _properties list. Every constructor first runs the matching base constructor. It then
 * sets the brick, stone, mortar and sub-type enums and _brickVariety, to none and empty unless
 * values are passed in or copied, and sets _matPatternName to the variant's own resource string.
 * InitProperties builds on the base list in a fixed order: base entries first, then read-only
 * flags and one value override, then the variant's own entries.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Variant with pattern name matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx. It adds ψ,
    /// a percentage entry, separate horizontal (A_sh, s_h, f_yh) and vertical (A_sv, d_1, f_yv)
    /// entries and two factors, with no f_tk and no E_S.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW : MaterialDIN_EN_1996_NA_DE
    {
        /// <summary>
        /// The parameterless form uses the base default constructor, then clears every type
        /// selection so a new material starts with no brick, stone or mortar chosen. _stonestrength
        /// and _buttJointMortared are not assigned here, so they keep whatever the base constructor
        /// gave them.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW()
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            // Every constructor of this class assigns this same resource string, and it is the
            // value that tells this variant apart from the two below.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
        }

        /// <summary>
        /// Same defaults as the parameterless form, but the id is forwarded to the base
        /// constructor.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(int id)
            : base(id)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
        }

        /// <summary>
        /// Used by CreateNewInstance. The new material gets the id and name and all type fields set
        /// to none or empty.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(int id, string name)
            : base(id, name)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
        }

        /// <summary>
        /// This is the only constructor in the class that sets _stonestrength and
        /// _buttJointMortared. Every argument is stored as given without checks, so passing none
        /// for every enum gives the same type state as the (id, name) form. brickVariety may also
        /// arrive null, where the other constructors always store string.Empty.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(int id, string name, Masonry_DefinitionsDIN_EN.MaterialType brickType, int stonestrength, Masonry_DefinitionsDIN_EN.MortarType mortar, bool buttJointMortared, Masonry_Definitions.BrickSubType brickSubType, string brickVariety, Masonry_DefinitionsDIN_EN.StoneType stoneType, Masonry_DefinitionsDIN_EN.StoneType2 stoneType2)
            : base(id, name)
        {
            this._brickType = brickType;
            this._stonestrength = stonestrength;
            this._mortarType = mortar;
            this._buttJointMortared = buttJointMortared;
            this._brickSubType = brickSubType;
            this._brickVariety = brickVariety;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
            this._stoneType = stoneType;
            this._stoneType2 = stoneType2;
        }

        /// <summary>
        /// base(orig) receives the wall material, but the body then resets all six type fields to
        /// none or empty. Brick, stone and mortar choices held by orig therefore never reach the
        /// new instance through this path.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(MaterialWall orig)
            : base(orig)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
        }

        /// <summary>
        /// Copy constructor. When orig is not null it copies the six type fields. _stonestrength
        /// and _buttJointMortared are not touched in this body, so their values come only from
        /// base(orig).
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW orig)
            : base(orig)
        {
            // orig has already been handed to base(orig) before this check runs. The null branch
            // only sets defaults for this class's own fields.
            if (orig != null)
            {
                this._brickType = orig._brickType;
                this._stoneType = orig._stoneType;
                this._stoneType2 = orig._stoneType2;
                this._mortarType = orig._mortarType;
                this._brickSubType = orig._brickSubType;
                this._brickVariety = orig._brickVariety;
            }
            else
            {
                // The else branch assigns five fields. _stoneType2 is not among them, so on a null
                // orig it keeps the value the base constructor left.
                this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
                this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
                this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
                this._brickSubType = Masonry_Definitions.BrickSubType.none;
                this._brickVariety = string.Empty;
            }
            // Set after the if/else so both branches end with this variant's pattern name,
            // whatever base(orig) put there.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Reinforced_Approx;
        }


        /// <summary>
        /// Builds the property list for this variant. Base entries come first, then some of them
        /// are adjusted, then the variant's own entries are appended.
        /// </summary>
        protected override void InitProperties()
        {

            // Must run first: the loop below can only find and adjust entries that the base has
            // already put into _properties.
            base.InitProperties();

            // Entries are matched by Name against the Text_NoTranslation strings. These are the
            // same strings passed as the first argument when entries are created below, so
            // matching depends on those exact strings.
            foreach (MTypeProperty prop in _properties)
            {
                // These six inherited entries become read-only for this variant. A name the base
                // did not add is simply not found, and nothing fails.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                {
                    prop.ReadOnly = true;
                }

                // A separate if, not else-if, so the check runs for every entry. The matching
                // inherited entry's value is overwritten with 0.1, replacing whatever default the
                // base gave it.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                {
                    prop.Value = 0.1;
                }

            }

            // Appended after the loop, so the loop never visits the new entries. ψ starts at 0.5
            // and is the only entry here given the extra arguments true, 0.5m and
            // decimal.MaxValue. Its 0.5m equals its default value.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, 0.5d, "-", "ψ", "double", DevExpress.Utils.HorzAlignment.Far, false, true, 0.5m, decimal.MaxValue));
            // Percentage entry with default 0 and an empty symbol string, unlike the other added
            // entries, which carry a symbol.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, 0d, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Far, false));
            // First of the horizontal group (A_sh, s_h, f_yh), all defaulting to 0. A_sh is given
            // per layer in mm²/Lage, which differs from the FEMA variant's unit for the same key.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, 0d, "mm²/Lage", "A_sh", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_vert_Abstand_Bewehrungslagen, ZALRINIX.Properties.Text_Common.MaterialProperty_vert_Abstand_Bewehrungslagen, 0d, "mm", "s_h", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Streckgrenze_Horizontalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Streckgrenze_Horizontalbewehrung, 0d, "N/mm²", "f_yh", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // Vertical group (A_sv, d_1, f_yv), also defaulting to 0. A_sv is given in plain mm²,
            // with no per-layer or per-area unit.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, 0d, "mm²", "A_sv", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Randabstand_Bewehrungslage, ZALRINIX.Properties.Text_Common.MaterialProperty_Randabstand_Bewehrungslage, 0d, "mm", "d_1", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Streckgrenze_Vertikalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Streckgrenze_Vertikalbewehrung, 0d, "N/mm²", "f_yv", "double", DevExpress.Utils.HorzAlignment.Far, false));

            // The two factor entries default to 1 rather than 0 and pass "" as their symbol. They
            // are appended last, after all the reinforcement entries.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));

        }

        /// <summary>
        /// Builds a fresh instance through the (id, name) constructor. It copies nothing from this
        /// instance, so every type selection and property value starts at its default; a true copy
        /// needs the copy constructor.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW(id, name);
        }

        /// <summary>
        /// Each call builds a new edit control bound to this instance and to the given norm. Edits
        /// made in the control therefore apply to this object.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW_EditControl(this, usedNorm);
        }

    }

    /// <summary>
    /// Variant with pattern name matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx. Its
    /// constructors match the class above, and its property list matches too, except for one extra
    /// entry, f_tk.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW : MaterialDIN_EN_1996_NA_DE
    {
        /// <summary>
        /// Starts with no brick, stone or mortar chosen. _stonestrength and _buttJointMortared are
        /// left as the base default constructor sets them.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW()
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            // Every constructor of this class stores this resource string, which distinguishes it
            // from the other two variants.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
        }

        /// <summary>
        /// Same defaults as the parameterless form, with the id forwarded to the base constructor.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(int id)
            : base(id)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
        }

        /// <summary>
        /// Used by this class's CreateNewInstance, so new instances start with all type fields at
        /// none or empty.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(int id, string name)
            : base(id, name)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
        }

        /// <summary>
        /// The only constructor here that sets _stonestrength and _buttJointMortared. The arguments
        /// are stored unchecked, and brickVariety is kept even if null.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(int id, string name, Masonry_DefinitionsDIN_EN.MaterialType brickType, int stonestrength, Masonry_DefinitionsDIN_EN.MortarType mortar, bool buttJointMortared, Masonry_Definitions.BrickSubType brickSubType, string brickVariety, Masonry_DefinitionsDIN_EN.StoneType stoneType, Masonry_DefinitionsDIN_EN.StoneType2 stoneType2)
            : base(id, name)
        {
            this._brickType = brickType;
            this._stonestrength = stonestrength;
            this._mortarType = mortar;
            this._buttJointMortared = buttJointMortared;
            this._brickSubType = brickSubType;
            this._brickVariety = brickVariety;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
            this._stoneType = stoneType;
            this._stoneType2 = stoneType2;
        }

        /// <summary>
        /// The wall material is passed to the base constructor, but all six type fields are then
        /// reset. Brick, stone and mortar choices from orig are discarded.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(MaterialWall orig)
            : base(orig)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
        }

        /// <summary>
        /// Copies the six type fields from a non-null orig. The remaining state comes only from
        /// base(orig).
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW orig)
            : base(orig)
        {
            // On a null orig the else branch sets five defaults. _stoneType2 is not assigned there
            // and keeps what the base left.
            if (orig != null)
            {
                this._brickType = orig._brickType;
                this._stoneType = orig._stoneType;
                this._stoneType2 = orig._stoneType2;
                this._mortarType = orig._mortarType;
                this._brickSubType = orig._brickSubType;
                this._brickVariety = orig._brickVariety;
            }
            else
            {
                this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
                this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
                this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
                this._brickSubType = Masonry_Definitions.BrickSubType.none;
                this._brickVariety = string.Empty;
            }
            // Placed after the if/else so both paths end with this variant's pattern name.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx;
        }

        /// <summary>
        /// Same sequence as in the first class: base entries first, then the read-only and value
        /// adjustments, then this variant's appended entries.
        /// </summary>
        protected override void InitProperties()
        {

            // Runs first so the inherited entries exist before the loop looks for them by name.
            base.InitProperties();

            // Matching is by exact Name against Text_NoTranslation strings. An entry the base did
            // not create is not found and is skipped without error.
            foreach (MTypeProperty prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                {
                    // The six matched inherited entries become read-only in this variant.
                    prop.ReadOnly = true;
                }

                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                {
                    // Replaces the base default of the matched entry with 0.1.
                    prop.Value = 0.1;
                }

            }

            // ψ again defaults to 0.5 with the extra arguments true, 0.5m and decimal.MaxValue.
            // All entries are added after the loop, so the loop does not touch them.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, 0.5d, "-", "ψ", "double", DevExpress.Utils.HorzAlignment.Far, false, true, 0.5m, decimal.MaxValue));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, 0d, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Far, false));
            // As in the first variant, A_sh is per layer (mm²/Lage), with s_h and f_yh alongside
            // it, all starting at 0.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, 0d, "mm²/Lage", "A_sh", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_vert_Abstand_Bewehrungslagen, ZALRINIX.Properties.Text_Common.MaterialProperty_vert_Abstand_Bewehrungslagen, 0d, "mm", "s_h", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Streckgrenze_Horizontalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Streckgrenze_Horizontalbewehrung, 0d, "N/mm²", "f_yh", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // Vertical entries A_sv, d_1 and f_yv, with the same units and zero defaults as in the
            // first variant.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, 0d, "mm²", "A_sv", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Randabstand_Bewehrungslage, ZALRINIX.Properties.Text_Common.MaterialProperty_Randabstand_Bewehrungslage, 0d, "mm", "d_1", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Streckgrenze_Vertikalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Streckgrenze_Vertikalbewehrung, 0d, "N/mm²", "f_yv", "double", DevExpress.Utils.HorzAlignment.Far, false));

            // The f_tk entry is the one addition that sets this property list apart from the first
            // variant. It defaults to 0 in N/mm².
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit, ZALRINIX.Properties.Text_Common.MaterialProperty_Charakt_Zugfestigkeit, 0d, "N/mm²", "f_tk", "double", DevExpress.Utils.HorzAlignment.Far, false));

            // Factor entries default to 1 and carry an empty symbol. They are appended after f_tk.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));

        }

        /// <summary>
        /// Creates a new instance from id and name only, with default type fields and default
        /// property values, not a copy of this one.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW(id, name);
        }

        /// <summary>
        /// Returns a new edit control on each call, bound to this instance and the given norm.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl(this, usedNorm);
        }

    }



    /// <summary>
    /// Variant with pattern name matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA.
    /// A_sh is per area (mm²/m²), a single f_y replaces f_yh and f_yv, and E_S is added; there is
    /// no f_tk.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA : MaterialDIN_EN_1996_NA_DE
    {
        /// <summary>
        /// Begins with every type selection at none and _brickVariety empty. _stonestrength and
        /// _buttJointMortared keep the base default.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA()
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            // Every constructor of this class sets this resource string, distinguishing it from
            // the two variants above.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
        }

        /// <summary>
        /// Same defaults as the parameterless form, but the id goes to the base constructor.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(int id)
            : base(id)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
        }

        /// <summary>
        /// Used by CreateNewInstance, so instances made that way carry no type selections.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(int id, string name)
            : base(id, name)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
        }

        /// <summary>
        /// The only constructor in this class that assigns _stonestrength and _buttJointMortared.
        /// Values are stored as passed, with no validation.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(int id, string name, Masonry_DefinitionsDIN_EN.MaterialType brickType, int stonestrength, Masonry_DefinitionsDIN_EN.MortarType mortar, bool buttJointMortared, Masonry_Definitions.BrickSubType brickSubType, string brickVariety, Masonry_DefinitionsDIN_EN.StoneType stoneType, Masonry_DefinitionsDIN_EN.StoneType2 stoneType2)
            : base(id, name)
        {
            this._brickType = brickType;
            this._stonestrength = stonestrength;
            this._mortarType = mortar;
            this._buttJointMortared = buttJointMortared;
            this._brickSubType = brickSubType;
            this._brickVariety = brickVariety;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
            this._stoneType = stoneType;
            this._stoneType2 = stoneType2;
        }

        /// <summary>
        /// The type fields are reset after base(orig), so a converted wall material loses its
        /// brick, stone and mortar choices.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(MaterialWall orig)
            : base(orig)
        {
            this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
            this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
            this._stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
            this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
            this._brickSubType = Masonry_Definitions.BrickSubType.none;
            this._brickVariety = string.Empty;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
        }

        /// <summary>
        /// Copies the six type fields from a non-null orig. Everything else comes from base(orig).
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA orig)
            : base(orig)
        {
            // In the null branch _stoneType2 is not reset, unlike the other five fields, so it
            // keeps the base constructor's value.
            if (orig != null)
            {
                this._brickType = orig._brickType;
                this._stoneType = orig._stoneType;
                this._stoneType2 = orig._stoneType2;
                this._mortarType = orig._mortarType;
                this._brickSubType = orig._brickSubType;
                this._brickVariety = orig._brickVariety;
            }
            else
            {
                this._brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
                this._stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
                this._mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
                this._brickSubType = Masonry_Definitions.BrickSubType.none;
                this._brickVariety = string.Empty;
            }
            // Set after both branches so the FEMA pattern name always wins over anything
            // base(orig) stored.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA;
        }

        /// <summary>
        /// Follows the same order as the other two variants, but appends a different set of
        /// reinforcement entries.
        /// </summary>
        protected override void InitProperties()
        {

            // Runs first so the loop below can find the inherited entries by name.
            base.InitProperties();

            foreach (MTypeProperty prop in _properties)
            {
                // The same six inherited entries as in the other variants become read-only.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name ||
                    ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                {
                    prop.ReadOnly = true;
                }

                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                {
                    // The matched inherited entry is forced to 0.1, just as in the other two
                    // variants.
                    prop.Value = 0.1;
                }
            }

            // ψ defaults to 0.5 and again takes the extra arguments true, 0.5m and
            // decimal.MaxValue.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, 0.5d, "-", "ψ", "double", DevExpress.Utils.HorzAlignment.Far, false, true, 0.5m, decimal.MaxValue));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, 0d, "%", string.Empty, "double", DevExpress.Utils.HorzAlignment.Far, false));
            // Here A_sh uses mm²/m², not the mm²/Lage of the other variants, under the same key. A
            // value carried over between variants would change meaning.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Horizontalbewehrung, 0d, "mm²/m²", "A_sh", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // A_sv and d_1 are appended before s_h here, so the list order differs from the other
            // two variants.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Querschnittsflaeche_Vertikalbewehrung, 0d, "mm²", "A_sv", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Randabstand_Bewehrungslage, ZALRINIX.Properties.Text_Common.MaterialProperty_Randabstand_Bewehrungslage, 0d, "mm", "d_1", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_vert_Abstand_Bewehrungslagen, ZALRINIX.Properties.Text_Common.MaterialProperty_vert_Abstand_Bewehrungslagen, 0d, "mm", "s_h", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // A single f_y entry under its own key, where the other variants append separate f_yh
            // and f_yv entries.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Streckgrenze_Bewehrung, ZALRINIX.Properties.Text_Common.MaterialProperty_Streckgrenze_Bewehrung, 0d, "N/mm²", "f_y", "double", DevExpress.Utils.HorzAlignment.Far, false));
            // E_S exists only in this variant and starts at 0 N/mm².
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Emodul_Stahl, ZALRINIX.Properties.Text_Common.MaterialProperty_Emodul_Stahl, 0d, "N/mm²", "E_S", "double", DevExpress.Utils.HorzAlignment.Far, false));

            // The two factor entries default to 1 with an empty symbol, as in the other variants,
            // and are appended last.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1d, "-", "", "double", DevExpress.Utils.HorzAlignment.Far, false));
        }

        /// <summary>
        /// Makes a fresh FEMA instance through the (id, name) constructor. Nothing is copied from
        /// this instance.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA(id, name);
        }

        /// <summary>
        /// Builds a new FEMA edit control on each call, working on this instance under the given
        /// norm.
        /// </summary>
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA_EditControl(this, usedNorm);
        }

    }
}
