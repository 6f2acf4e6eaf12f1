/*
 * Defines material classes for supports and walls: reinforced-concrete and steel supports, rigid
 * supports with cross-section values, and masonry wall materials. Every constructor runs its base
 * constructor first and then overwrites _matPatternName, so the most-derived class's value is the
 * one that remains. Each InitProperties override calls the base version first and then edits the
 * shared _properties list, matching entries by Name to set defaults, short names or ReadOnly
 * flags. CreateNewInstance and GetEditControl give each class its own factory and editor, and
 * InternalMaterialName builds a display name from the type enum or fields. Report methods return
 * column definitions alongside a value list in the same order.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using SAF;
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// Klasse für Stahlbeton, assoziiert mit der DIN 1045-1
    /// </summary>
    public class MaterialSupportConcrete : MaterialSupportConcreteArbitrary
    {
        /// <summary>
        /// Selected concrete grade. Its integer value indexes Concrete.ConcreteTypeNames in
        /// InternalMaterialName, so it has to stay within that array's range.
        /// </summary>
        protected Concrete.ConcreteTypes _concreteType;

        #region "@Init"

        /// <summary>
        /// Each constructor of this class starts the grade at none. It then replaces the pattern
        /// name set by MaterialSupportConcreteArbitrary, because the base constructor has already
        /// run by this point.
        /// </summary>
        public MaterialSupportConcrete()
            : base()
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        public MaterialSupportConcrete(int id)
            : base(id)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        public MaterialSupportConcrete(int id, string name)
            : base(id, name)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// The only constructor that takes a grade directly; area is handed on unchanged to the
        /// base constructor.
        /// </summary>
        public MaterialSupportConcrete(int id, double area, Concrete.ConcreteTypes concreteType)
            : base(id, area)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialSupportConcrete(MaterialSupportConcrete orig)
            : base(orig)
        {
            // A null orig is still passed to the base constructor first, and the grade then falls
            // back to none instead of being dereferenced.
            if (orig != null)
            {
                _concreteType = orig._concreteType;
            }
            else
            {
                _concreteType = Concrete.ConcreteTypes.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// Converts a generic MaterialSupport. Such an object carries no concrete grade, so the
        /// grade always starts at none.
        /// </summary>
        public MaterialSupportConcrete(MaterialSupport orig)
            : base(orig)
        {
            _concreteType = Concrete.ConcreteTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_1045_1;
        }

        /// <summary>
        /// Initialisiert die spezifischen Eigenschaften für Stahlbeton
        /// </summary>
        protected override void InitProperties()
        {
            // The base chain runs first so that the loop below sees every entry it placed in
            // _properties.
            base.InitProperties(); // zum Inhalt base-class hinzufügen

            // The density entry is zeroed, and every entry, including the zeroed density, becomes
            // read-only, so users cannot edit any of the base properties of this material.
            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    _prop.Value = (double)0.0;
                }
                _prop.ReadOnly = true;
            }
        }

        /// <summary>
        /// The new instance gets only id and name; its grade is none and the other fields are at
        /// constructor defaults, not copied from this object.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportConcrete(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportConcrete_EditControl(this, usedNorm);
        }

        /// <summary>
        /// The name is looked up by the enum's integer value, so with the default grade none it is
        /// whatever entry sits at that index.
        /// </summary>
        public override string InternalMaterialName => Concrete.ConcreteTypeNames[(int)_concreteType];

        public Concrete.ConcreteTypes ConcreteType
        {
            get
            {
                return _concreteType;
            }
            set
            {
                _concreteType = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Klasse für Stahl beliebig (Standard-Stahl)
    /// </summary>
    public class MaterialSupportStealArbitrary : MaterialSupport
    {
        #region "@Init"
        public MaterialSupportStealArbitrary()
            : base()
        {
            // Overwrites the pattern name that MaterialSupport set; subclasses such as
            // MaterialSupportSteal overwrite it again.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;
        }

        public MaterialSupportStealArbitrary(int id)
            : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;
        }

        public MaterialSupportStealArbitrary(int id, string name)
            : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;
        }

        public MaterialSupportStealArbitrary(int id, double area)
            : base(id, area)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialSupportStealArbitrary(MaterialSupport orig)
            : base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;
        }

        /// <summary>
        /// Initialisiert die spezifischen Eigenschaften für beliebigen Stahl
        /// </summary>
        protected override void InitProperties()
        {
            // The steel defaults below are applied on top of whatever the base chain added.
            // Entries whose Name matches none of the four keys keep their base values.
            base.InitProperties(); // zum Inhalt base-class hinzufügen
            // The else-if chain means each property receives at most one of these defaults.
            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == _prop.Name)
                {
                    _prop.ShortName = "EM";
                    // Besides the default value of 210000.0, the modulus entry's short label is
                    // changed to "EM" for this material.
                    _prop.Value = (double)210000.0;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == _prop.Name)
                {
                    _prop.Value = (double)0.3;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    // Density default of 7850.0. The concrete classes in this code set their
                    // density entry to 0.0 instead.
                    _prop.Value = (double)7850.0;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == _prop.Name)
                {
                    _prop.Value = (double)0.000012;
                }
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportStealArbitrary(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Delegates straight to the base editor, so arbitrary steel has no editor of its own.
            return base.GetEditControl(usedNorm);
        }

        /// <summary>
        /// The name is fixed to the pattern-name text and does not depend on any property value.
        /// </summary>
        public override string InternalMaterialName => ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_beliebig;

        #endregion
    }

    /// <summary>
    /// Klasse für Stahl, assoziiert mit der DIN EN 1993-1-1
    /// </summary>
    public class MaterialSupportSteal : MaterialSupportStealArbitrary
    {
        /// <summary>
        /// Selected steel grade; InternalMaterialName uses its integer value as an index into
        /// Steal.StealTypeNames.
        /// </summary>
        protected Steal.StealTypes _stealType;

        #region "@Init"
        public MaterialSupportSteal()
            : base()
        {
            _stealType = Steal.StealTypes.none;
            // Replaces the arbitrary-steel pattern name assigned one level down. For example, new
            // MaterialSupportSteal() first gets Stahl_beliebig and then ends with Stahl_EC_3.
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        public MaterialSupportSteal(int id)
            : base(id)
        {
            _stealType = Steal.StealTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        public MaterialSupportSteal(int id, string name)
            : base(id, name)
        {
            _stealType = Steal.StealTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        /// <summary>
        /// Passes area on to the arbitrary-steel constructor and stores the given grade.
        /// </summary>
        public MaterialSupportSteal(int id, double area, Steal.StealTypes stealType)
            : base(id, area)
        {
            _stealType = stealType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialSupportSteal(MaterialSupportSteal orig)
            : base(orig)
        {
            // A null orig yields grade none; otherwise the grade is copied, and the base
            // constructor copies the rest.
            if (orig != null)
            {
                _stealType = orig._stealType;
            }
            else
            {
                _stealType = Steal.StealTypes.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        /// <summary>
        /// A generic MaterialSupport has no steel grade, so the grade always starts at none here.
        /// </summary>
        public MaterialSupportSteal(MaterialSupport orig)
            : base(orig)
        {
            _stealType = Steal.StealTypes.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahl_EC_3;
        }

        /// <summary>
        /// Initialisiert die spezifischen Eigenschaften für Stahl
        /// </summary>
        protected override void InitProperties()
        {
            // base.InitProperties is MaterialSupportStealArbitrary's version, so E = 210000, ν =
            // 0.3, density 7850 and α = 0.000012 are already set when the loop runs.
            base.InitProperties(); // zum Inhalt base-class hinzufügen
            foreach (MTypeProperty _prop in _properties)
            {
                // Every entry, including those inherited defaults, becomes read-only, so the
                // values of a graded steel can only be changed through code.
                _prop.ReadOnly = true;
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportSteal(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportSteal_EditControl(this, usedNorm);
        }

        /// <summary>
        /// The name is read from Steal.StealTypeNames at the grade's integer value, so that array
        /// needs an entry for each StealTypes value, none included.
        /// </summary>
        public override string InternalMaterialName => Steal.StealTypeNames[(int)_stealType];

        public Steal.StealTypes StealType
        {
            get
            {
                return _stealType;
            }
            set
            {
                _stealType = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Klasse für Stahlbeton, assoziiert mit der DIN EN 1992-1-1- 2010-12 (NA: 2013-4)
    /// </summary>
    public class MaterialSupportConcreteDIN_EN_NA_DE : MaterialSupportConcreteArbitrary
    {
        /// <summary>
        /// Grade from the DIN EN enum, used alongside the base class's values; InternalMaterialName
        /// turns it into an index.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType;

        #region "@Init"

        public MaterialSupportConcreteDIN_EN_NA_DE()
            : base()
        {
            // Starts at grade none and replaces the pattern name set by
            // MaterialSupportConcreteArbitrary.
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialSupportConcreteDIN_EN_NA_DE(int id)
            : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        public MaterialSupportConcreteDIN_EN_NA_DE(int id, string name)
            : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Area goes to the base constructor; the grade is taken as given without checks.
        /// </summary>
        public MaterialSupportConcreteDIN_EN_NA_DE(int id, double area, ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA concreteType)
            : base(id, area)
        {
            _concreteType = concreteType;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialSupportConcreteDIN_EN_NA_DE(MaterialSupportConcreteDIN_EN_NA_DE orig)
            : base(orig)
        {
            // Copies the grade only when orig is not null; a null orig leaves grade none.
            if (orig != null)
            {
                _concreteType = orig._concreteType;
            }
            else
            {
                _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// A generic support carries no DIN EN grade, so the grade always starts at none.
        /// </summary>
        public MaterialSupportConcreteDIN_EN_NA_DE(MaterialSupport orig)
            : base(orig)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Support_Stahlbeton_DIN_EN_1992_1;
        }

        /// <summary>
        /// Initialisiert die spezifischen Eigenschaften für Stahlbeton
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties(); // zum Inhalt base-class hinzufügen
            foreach (MTypeProperty _prop in _properties)
            {
                // Same treatment as MaterialSupportConcrete: the density entry is zeroed and every
                // entry is made read-only.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    _prop.Value = (double)0.0;
                }
                _prop.ReadOnly = true;
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportConcreteDIN_EN_NA_DE(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            // Returns the DIN EN concrete editor bound to this instance and the given norm.
            return new MaterialSupportConcreteDIN_EN_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Indexes Concrete.ConcreteTypeNames with the integer value of a ConcreteTypesDIN_EN_NA
        /// grade, then appends the matPatternName_gelenkig text. That array must therefore be long
        /// enough for every value of this enum.
        /// </summary>
        public override string InternalMaterialName => Concrete.ConcreteTypeNames[(int)_concreteType] + ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_gelenkig;

        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get
            {
                return _concreteType;
            }
            set
            {
                _concreteType = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Klasse für Stahlbeton, assoziiert mit der DIN EN 1992-1-1- 2010-12 (NA: 2013-4) biegesteife Stütze
    /// </summary>
    public class MaterialSupportConcreteDIN_EN_NA_DERigid : MaterialSupportRigid
    {
        /// <summary>
        /// The base class here is MaterialSupportRigid, so instances also carry the Iy, Iz, It and
        /// kappa entries.
        /// </summary>
        protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType; //welcher Beton hier eingesetzt wird

        #region "@Init"
        public MaterialSupportConcreteDIN_EN_NA_DERigid()
            : base()
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid;
        }

        public MaterialSupportConcreteDIN_EN_NA_DERigid(int id)
            : base(id)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid;
        }

        public MaterialSupportConcreteDIN_EN_NA_DERigid(int id, string name)
            : base(id, name)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid;
        }

        public MaterialSupportConcreteDIN_EN_NA_DERigid(int id, double area)
            : base(id, area)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid;
        }

        /// <summary>
        /// Unlike the other copy constructors in this code, this one leaves the grade at none and
        /// does not take it from orig; everything else comes from base(orig).
        /// </summary>
        public MaterialSupportConcreteDIN_EN_NA_DERigid(MaterialSupportConcreteDIN_EN_NA_DERigid orig)
            : base(orig)
        {
            _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Stahlbeton_DIN_EN_1992_1_Rigid;
        }

        protected override void InitProperties()
        {
            // MaterialSupportRigid.InitProperties runs first and appends Iy, Iz, It and kappa.
            // Concrete.AddConcreteProps then appends the concrete entries, so both sets are
            // present before the loops run.
            base.InitProperties();
            Concrete.AddConcreteProps(_properties);

            // The first pass sets defaults and clears ReadOnly on some entries. Each property
            // matches at most one branch of the else-if chain.
            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == _prop.Name)
                {
                    // Only the short label of this modulus entry changes. The
                    // MaterialProperty_Elastizitäts_Modul key further down is a different entry.
                    _prop.ShortName = "E(l)cm";
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == _prop.Name)
                {
                    _prop.Value = 0.167;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    // This 2500.0 does not survive: the second loop sets density back to 0.0.
                    _prop.Value = (double)2500.0;
                    // Hinweis: Sie sollten für Stahlbetonstützen die Eigenlast selbst abziehen (kg/m³)
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == _prop.Name)
                {
                    _prop.Value = (double)0.00001;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit == _prop.Name)
                {
                    // These ReadOnly = false settings, and those below for E, gamma_c and gamma_s,
                    // are overwritten by the second loop, which makes every entry except Iy, Iz
                    // and It read-only.
                    _prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitäts_Modul == _prop.Name)
                {
                    _prop.ReadOnly = false;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_c == _prop.Name)
                {
                    // The value 1.50 is kept, but the entry ends up read-only after the second
                    // loop; the same happens to gamma_s with 1.15.
                    _prop.ReadOnly = false;
                    _prop.Value = 1.50;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_gamma_s == _prop.Name)
                {
                    _prop.ReadOnly = false;
                    _prop.Value = 1.15;
                }
            }
            // The second pass runs after all defaults are set. Its result: density is 0.0, and
            // only Iy, Iz and It remain editable. Kappa and the concrete strength values end up
            // read-only.
            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    _prop.Value = (double)0.0;
                }

                // The three cross-section values stay writable because they depend on the
                // support's geometry, not on the concrete grade.
                if ((_prop.Name != ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy) &&
                    (_prop.Name != ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz) &&
                    (_prop.Name != ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It))
                {
                    _prop.ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Report columns come from the shared concrete helper, so they match the value list
        /// GetReportValues builds with Concrete.GetPropReportVals.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            return Concrete.GetConcretePropReportColumnParams();
        }

        /// <summary>
        /// Values are built by the same helper from this instance, which keeps their order aligned
        /// with GetReportColumnParams.
        /// </summary>
        public override List<object> GetReportValues()
        {
            return  Concrete.GetPropReportVals(this);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportConcreteDIN_EN_NA_DERigid(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportConcreteDIN_EN_Rigid_EditControl(this, usedNorm);
        }

        //Name des Materials: Betonsorte plus biegesteif
        public override string InternalMaterialName => Concrete.ConcreteTypeNames[(int)_concreteType] + ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_biegesteif;

        /// <summary>
        /// Changing the grade changes InternalMaterialName but not the property values set in
        /// InitProperties.
        /// </summary>
        public ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA ConcreteType
        {
            get
            {
                return _concreteType;
            }
            set
            {
                _concreteType = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Klasse für biegesteife Stütze beliebig
    /// </summary>
    public class MaterialSupportRigid : MaterialSupport
    {
        #region "@Init"

        /// <summary>
        /// Overwrites the MaterialSupport pattern name. MaterialSupportConcreteDIN_EN_NA_DERigid
        /// overwrites it again in its own constructors.
        /// </summary>
        public MaterialSupportRigid()
            : base()
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;
        }

        public MaterialSupportRigid(int id)
            : base(id)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;
        }

        public MaterialSupportRigid(int id, string name)
            : base(id, name)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;
        }

        public MaterialSupportRigid(int id, double area)
            : base(id, area)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialSupportRigid(MaterialSupportRigid orig)
            : base(orig)
        {
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;
        }

        protected override void InitProperties()
        {
            base.InitProperties();
            // Appends the three cross-section entries, each with default 0.0 in mm^4 and short
            // names Iy, Iz and It.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iy,
                0.0, "mm^4", "Iy", "double", HorzAlignment.Far, false, false));

            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iz,
                0.0, "mm^4", "Iz", "double", HorzAlignment.Far, false, false));

            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Torsionstraegheitsmoment_It,
                0.0, "mm^4", "It", "double", HorzAlignment.Far, false, false));

            // Shear correction factor, defaulting to 1.0 and unitless. It is appended last, after
            // the three inertia entries.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Schubkorrekturfaktor_kappa,
                1.0, "", "kappa", "double", HorzAlignment.Far, false, false));
        }

        /// <summary>
        /// The new instance gets only id and name; cross-section values are at their InitProperties
        /// defaults, not copied.
        /// </summary>
        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupportRigid(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupportRigid_EditControl(this, usedNorm);
        }

        /// <summary>
        /// A fixed name that does not depend on the inertia values.
        /// </summary>
        public override string InternalMaterialName => ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_Biegesteifestuetze_beliebig;

        #endregion
    }

    /// <summary>
    /// Klasse für CSM SE Material
    /// </summary>
    /// <remarks><para>
    /// Die zur CSM zur Berechnung von SFK geforderten Eigenschaften (E, zwz, zWz, EA, EI) finden sich
    /// in der Tabelle Material (statt in der TypeProperty).
    /// </para><para>
    /// Das Aufbaumaterial wird über zwei Ids (MatTypeDB, MasTypeDB) direkt in der verknüpften
    /// Datenbank abgelegt.
    /// </para></remarks>
    public class MaterialCSM_SE : MaterialWall
    {
        // da protected verwendet wird, dürfen die Variablen nicht als readonly
        // deklariert werden
        protected int _matTypeDB; // optional die Id von CSMWall (vereinfachte Wandrechnung)
        /// <summary>
        /// Default -1 in every constructor except the explicit one. The explicit constructor and
        /// the copy constructor can set another value.
        /// </summary>
        protected int _masTypeDB; // optional die Id von CSMWallEx (erweiterte Wandrechnung)
        /// <summary>
        /// Default 12. Reports show it as the only value column.
        /// </summary>
        protected int _stonestrength; // Steinfestigkeit (vgl. jeweilige Norm)

        #region "@Init"
        /// <summary>
        /// Defaults: _matTypeDB = 1, so InternalMaterialName looks up database row 1 and returns
        /// only its short designation; _masTypeDB = -1; stone strength 12.
        /// </summary>
        public MaterialCSM_SE()
            : base()
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        public MaterialCSM_SE(int id)
            : base(id)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        public MaterialCSM_SE(int id, string name)
            : base(id, name)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        /// <summary>
        /// The only constructor that sets the inherited _width; all four database-related values
        /// are stored as given, without a lookup.
        /// </summary>
        public MaterialCSM_SE(int id, string name, int width, int dbMatId, int dbMasId, int stonestr)
            : base(id, name)
        {
            _width = width;
            _matTypeDB = dbMatId;
            _masTypeDB = dbMasId;
            _stonestrength = stonestr;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        /// <remarks><para>
        /// Im Konstruktor (derived) darf _matPatternName überschrieben werden.
        /// </para></remarks>
        public MaterialCSM_SE(MaterialCSM_SE orig)
            : base(orig)
        {
            // With a non-null orig, the two database ids and the strength are copied; a null orig
            // gives the same defaults as the parameterless constructor.
            if (orig != null)
            {
                _matTypeDB = orig._matTypeDB;
                _masTypeDB = orig._masTypeDB;
                _stonestrength = orig._stonestrength;
            }
            else
            {
                _matTypeDB = 1;
                _masTypeDB = -1;
                _stonestrength = 12;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        /// <summary>
        /// Converts a plain MaterialWall. It has no database ids, so the defaults 1, -1 and 12
        /// apply.
        /// </summary>
        public MaterialCSM_SE(MaterialWall orig)
            : base(orig)
        {
            _matTypeDB = 1;
            _masTypeDB = -1;
            _stonestrength = 12;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_Datenbank;
        }

        /// <summary>
        /// Initialisiert mgl.
        /// </summary>
        protected override void InitProperties()
        {
            // After the base chain runs, the modulus entry is relabelled "E_M" and only density is
            // made read-only; other entries keep their base ReadOnly state.
            base.InitProperties(); // zum Inhalt base-class hinzufügen
            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == _prop.Name)
                {
                    _prop.ShortName = "E_M";
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == _prop.Name)
                {
                    _prop.ReadOnly = true;
                }
            }
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCSM_SE_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCSM_SE(id, name);
        }

        /// <summary>
        /// Rechnereigener Name, wird z.B. beim MatTag.ToString() gebildet
        /// </summary>
        public override string InternalMaterialName
        {
            get
            {
                // -1 marks "no database row", in which case no database access takes place.
                if (_matTypeDB != -1)
                {
                    try
                    {
                        // Each read of this property creates a new dataset and fills the whole
                        // Material table, so every call queries the database.
                        ZALRINIX.materialDataSet mds = new ZALRINIX.materialDataSet();
                        ZALRINIX.materialDataSetTableAdapters.MaterialTableAdapter mta = new materialDataSetTableAdapters.MaterialTableAdapter();

                        mta.Fill(mds.Material);
                        // A typed dataset's FindBy method returns null when no row has this id.
                        // Reading MaterialId below then throws, and the catch returns the base
                        // name.
                        materialDataSet.MaterialRow mr = mds.Material.FindByMaterialId(_matTypeDB);

                        // Row 1 yields only the short designation; any other row yields
                        // "MaterialBez MaterialKurzBez", for example "A B" for designation A and
                        // short designation B.
                        if (mr.MaterialId != 1)
                        {
                            return string.Format("{0} {1}", mr.MaterialBez, mr.MaterialKurzBez);
                        }
                        else
                        {
                            return mr.MaterialKurzBez;
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any failure, such as a connection error, a failed fill or a missing row,
                        // falls back to the inherited name and is not passed on.
                        return base.InternalMaterialName;
                    }
                }
                else
                {
                    return base.InternalMaterialName;
                }
            }
        }

        /// <summary>
        /// nur für den Report-Test (CSM_SE)
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            // A single column of width 160, paired with the single value in GetReportValues.
            List<ReportColumnParams> rep = new List<ReportColumnParams>(1);
            ReportColumnParams rcp = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 160);
            rep.Add(rcp);
            return rep;
        }
        /// <summary>
        /// nur für den Report-Test (CSM_SE)
        /// </summary>
        public override List<object> GetReportValues()
        {
            // The stone strength is the only report value, matching the one column defined above.
            List<object> rep = new List<object>(new object[] { StoneStrength });
            return rep;
        }
        #endregion

        #region "@Properties"
        /// <summary>
        /// Vereinfachte Wandrechnung (da wenig dynamisch, muß die Id der vergebenen
        /// Wertepaare aus der Datenbank kommen)
        /// </summary>
        public int MatTypeDB
        {
            get { return _matTypeDB; }
            set
            {
                _matTypeDB = value;
            }
        }

        // Erweiterte Wandrechnung mit db-Wertepaaren (materialDataSetTableAdapters.CSMWallExTableAdapter)

        public int MasTypeDB
        {
            get { return _masTypeDB; }
            set
            {
                _masTypeDB = value;
            }
        }

        /// <summary>
        /// Shown as the report value, and set to 12 by the constructors that do not take it as an
        /// argument.
        /// </summary>
        public int StoneStrength
        {
            get { return _stonestrength; }
            set
            {
                _stonestrength = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Klasse für MW nach gängigen Normen und
    /// damit verwendbaren Parametern
    /// </summary>
    public class MaterialCommonMasonry : MaterialWall
    {
        private string _brickType;// nur informativ
        /// <summary>
        /// Default 0 in every constructor except the explicit one and the copy constructor.
        /// </summary>
        protected int _stonestrength; // Steinfestigkeit [N/mm²] (nur informativ, für Vergabe weiterer MTypeProperties (fkkar, fbz) relevant)
        private string _mortar; // nur informativ
        /// <summary>
        /// Default false; reported as the yes/no text in GetReportValues.
        /// </summary>
        protected bool _buttJointMortared; // Stoßfugen vermörtelt (nur informativ, für Vergabe weiterer MTypeProperties (fkkar) relevant)

        #region "@Init"
        /// <summary>
        /// Every constructor sets the two strings to empty strings, never null. With these defaults
        /// InternalMaterialName is a single space.
        /// </summary>
        public MaterialCommonMasonry()
            : base()
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        public MaterialCommonMasonry(int id)
            : base(id)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        public MaterialCommonMasonry(int id, string name)
            : base(id, name)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>
        /// Stores all four descriptive values as given, without checks, so brickType or mortar can
        /// be null here.
        /// </summary>
        public MaterialCommonMasonry(int id, string name, string brickType,
                int stonestrength, string mortar, bool buttJointMortared)
            : base(id, name)
        {
            _brickType = brickType;
            _stonestrength = stonestrength;
            _mortar = mortar;
            _buttJointMortared = buttJointMortared;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>
        /// A plain MaterialWall has none of the masonry fields, so they all start at their
        /// defaults.
        /// </summary>
        public MaterialCommonMasonry(MaterialWall orig)
            : base(orig)
        {
            _brickType = string.Empty;
            _stonestrength = 0;
            _mortar = string.Empty;
            _buttJointMortared = false;
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>
        /// Copy-Konstruktor
        /// </summary>
        public MaterialCommonMasonry(MaterialCommonMasonry orig)
            : base(orig)
        {
            // A null orig falls back to the same defaults as the parameterless constructor.
            if (orig != null)
            {
                _brickType = orig._brickType;
                _stonestrength = orig._stonestrength;
                _mortar = orig._mortar;
                _buttJointMortared = orig._buttJointMortared;
            }
            else
            {
                _brickType = string.Empty;
                _stonestrength = 0;
                _mortar = string.Empty;
                _buttJointMortared = false;
            }
            _matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_beliebig;
        }

        /// <summary>
        /// Initialisiert die spezifischen Eigenschaften für Mauerwerk
        /// </summary>
        protected override void InitProperties()
        {
            // After the base chain, the modulus entry is relabelled and six masonry entries are
            // appended to the end of the list.
            base.InitProperties(); // zum Inhalt base-class hinzufügen

            foreach (MTypeProperty _prop in _properties)
            {
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == _prop.Name)
                {
                    _prop.ShortName = "E_M";
                }
            }
            // The first three appended entries default to 0.0 N/mm². Their keys are also used by
            // GetReportValues through the indexer, so renaming one of them breaks the report
            // lookup.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Druckfestigkeit,
                0.0, "N/mm²", "f_k", "double", DevExpress.Utils.HorzAlignment.Far, false));

            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Abgem_Haftscherfestigkeit,
                0.0, "N/mm²", "fvk0", "double", DevExpress.Utils.HorzAlignment.Far, false));

            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Zugf_p_z_Lagerfuge,
                0.0, "N/mm²", "max fx2", "double", DevExpress.Utils.HorzAlignment.Far, false, false));

            // Safety factor with default 1.2, the only appended entry with a non-zero default; its
            // first flag argument is true, unlike the others.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Sicherheitsbeiwert,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Sicherheitsbeiwert,
                1.2, "-", "γM", "double", DevExpress.Utils.HorzAlignment.Far, true, false));

            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Steinzugfestigkeit,
                0.0, "N/mm²", "fbz", "double", DevExpress.Utils.HorzAlignment.Far, false));

            // Final creep coefficient, unitless, default 0.0.
            _properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl,
                ZALRINIX.Properties.Text_Common.MaterialProperty_Endkriechzahl,
                0.0, "-", "φ_∞", "double", DevExpress.Utils.HorzAlignment.Far, false));
        }
        
        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialCommonMasonry_EditControl(this, usedNorm);
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialCommonMasonry(id, name);
        }

        /// <summary>
        /// Rechnereigener Name, wird z.B. beim MatTag.ToString() gebildet
        /// </summary>
        public override string InternalMaterialName =>
            string.Format("{0} {1}", BrickType, Mortar);

        /// <summary>
        /// Five columns are added to a list created with capacity 6. Their order has to match
        /// GetReportValues: stone strength, butt joints, then the three strength values.
        /// </summary>
        public override List<ReportColumnParams> GetReportColumnParams()
        {
            List<ReportColumnParams> rep = new List<ReportColumnParams>(6);
            ReportColumnParams rcp = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_SFK, string.Empty, "r", string.Empty, 184);
            rep.Add(rcp);
            rcp = new ReportColumnParams(ZALRINIX.Properties.Text_MINEA_Basics.rcp_Stossfugen_vermoertelt, string.Empty, "c", string.Empty, 384);
            rep.Add(rcp);
            // The three strength columns share the width 284 and the N/mm² unit text; the two
            // descriptive columns use widths 184 and 384.
            rcp = new ReportColumnParams("f{_k_}", "[N/mm²]", "r", string.Empty, 284);
            rep.Add(rcp);
            rcp = new ReportColumnParams("f{_vk0_}", "[N/mm²]", "r", string.Empty, 284);
            rep.Add(rcp);
            rcp = new ReportColumnParams("f{_bz_}", "[N/mm²]", "r", string.Empty, 284);
            rep.Add(rcp);
            return rep;
        }

        public override List<object> GetReportValues()
        {
            // The values are in the same order as the columns. The bool is turned into the
            // localized yes/no text, and the three strengths are read by property key through the
            // indexer.
            List<object> rep = new List<object>(new object[] { Stonestrength, ButtJointMortared ? ZALRINIX.Properties.Text_Common.text_yes_big : ZALRINIX.Properties.Text_Common.text_no_big,
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit],
                this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]
            });
            return rep;
        }
        #endregion

        #region "@Properties"

        /// <summary>
        /// nur informativ
        /// </summary>
        public virtual string BrickType
        {
            get { return _brickType; }
            set
            {
                _brickType = value;
            }
        }

        /// <summary>
        /// nur informativ
        /// Festigkeit des Steins in [N/mm²] (für Wandbeton wird Zylinderdruckfestigkeit bestimmt, für Kalksandstein Steindruckfestigkeit)
        /// bisher nicht überladen, von der Norm werden die erlaubten Wertebereiche
        /// vorgegeben.
        /// </summary>
        public int Stonestrength
        {
            // Not checked against any range here; values are stored as given.
            get { return _stonestrength; }
            set
            {
                _stonestrength = value;
            }
        }

        /// <summary>
        /// nur informativ; relevant für
        /// MaterialCommonMasonry_EditControl
        /// </summary>
        public bool ButtJointMortared
        {
            // Changing this changes only the yes/no text in reports; no property values are
            // recalculated here.
            get { return _buttJointMortared; }
            set
            {
                _buttJointMortared = value;
            }
        }

        /// <summary>
        /// nur informativ
        /// </summary>
        public virtual string Mortar
        {
            get { return _mortar; }
            set
            {
                _mortar = value;
            }
        }
        #endregion
    }
}
