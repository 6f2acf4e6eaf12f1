/*
 * Defines the data model for structural types. MTypeProperty holds one named value with display
 * and editing settings. MType groups a list of these under an id, and that id alone decides
 * equality. Material adds a pattern name, an edit control factory and report hooks. Its subclasses
 * for walls, joists, supports, slabs and roofs add their own fields and extend the property list
 * through the virtual InitProperties, which only the id-taking Material constructors call. Copy
 * constructors deep-copy the property list entry by entry, and XML attributes decide which members
 * are serialized and under which element names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.Utils;
using System.Xml.Serialization;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// One entry of an MType's property list. Name is the key used by MType's indexer and GetProp.
    /// Description, ShortName and Unit feed Caption. The remaining fields carry display and editing
    /// settings alongside Value.
    /// </summary>
    public class MTypeProperty
    {
        private string _name;
        private string _description;
        /// <summary>
        /// Typed as object. ValueTypeName names the intended type as a string such as "double", and
        /// nothing here checks that the two agree.
        /// </summary>
        private object _value;
        private string _unit;
        private string _shortName;
        private string _valueTypeName;
        private HorzAlignment _cellAlignment;
        private bool _readOnly;
        private bool _visible;
        /// <summary>
        /// MinVal and MaxVal both default to 0 unless the eleven-argument constructor sets them,
        /// and nothing here clamps Value to them.
        /// </summary>
        private decimal _minVal;
        private decimal _maxVal;

        /// <summary>
        /// Gives the same state as the null branch of the copy constructor: empty strings, a null
        /// value, the type name "object", visible and editable.
        /// </summary>
        public MTypeProperty()
        {
            _name = string.Empty;
            _description = string.Empty;
            _value = null;
            _unit = string.Empty;
            _shortName = string.Empty;
            _valueTypeName = "object";
            _cellAlignment = HorzAlignment.Default;
            _readOnly = false;
            _visible = true;
            _minVal = _maxVal = (decimal)0.0;
        }

        /// <summary>
        /// The constructor overloads differ only in how many trailing settings they take. Omitted
        /// settings fall back to visible = true and MinVal = MaxVal = 0.
        /// </summary>
        public MTypeProperty(string name, string description, object value, string unit, string shortName, 
            string valueTypeName, HorzAlignment cellAlign, bool readOnly)
        {
            _name = name;
            _description = description;
            _value = value;
            _unit = unit;
            _shortName = shortName;
            _valueTypeName = valueTypeName;
            _cellAlignment = cellAlign;
            _readOnly = readOnly;
            _visible = true;
            _minVal = _maxVal = (decimal)0.0;
        }

        public MTypeProperty(string name, string description, object value, string unit, string shortName,
            string valueTypeName, HorzAlignment cellAlign, bool readOnly, bool visible)
        {
            _name = name;
            _description = description;
            _value = value;
            _unit = unit;
            _shortName = shortName;
            _valueTypeName = valueTypeName;
            _cellAlignment = cellAlign;
            _readOnly = readOnly;
            _visible = visible;
            _minVal = _maxVal = (decimal)0.0;
        }

        public MTypeProperty(string name, string description, object value, string unit, string shortName,
            string valueTypeName, HorzAlignment cellAlign, bool readOnly, bool visible, decimal minVal, decimal maxVal)
        {
            _name = name;
            _description = description;
            _value = value;
            _unit = unit;
            _shortName = shortName;
            _valueTypeName = valueTypeName;
            _cellAlignment = cellAlign;
            _readOnly = readOnly;
            _visible = visible;
            _minVal = minVal;
            _maxVal = maxVal;
        }

        /// <summary>
        /// Copies field by field. Value is copied as a reference, so a mutable reference-type value
        /// would be shared with orig, while boxed numbers cannot change. A null orig gives the
        /// parameterless constructor's state.
        /// </summary>
        public MTypeProperty(MTypeProperty orig)
        {
            if (orig != null)
            {
                _name = orig._name;
                _description = orig._description;
                _value = orig._value;
                _unit = orig._unit;
                _shortName = orig._shortName;
                _valueTypeName = orig._valueTypeName;
                _cellAlignment = orig._cellAlignment;
                _readOnly = orig._readOnly;
                _visible = orig._visible;
                _minVal = orig._minVal;
                _maxVal = orig._maxVal;
            }
            else
            {
                _name = string.Empty;
                _description = string.Empty;
                _value = null;
                _unit = string.Empty;
                _shortName = string.Empty;
                _valueTypeName = "object";
                _cellAlignment = HorzAlignment.Default;
                _readOnly = false;
                _visible = true;
                _minVal = (decimal)0.0;
                _maxVal = (decimal)0.0;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Left out of XML, so a deserialized property keeps the empty description set by the
        /// parameterless constructor until something assigns one.
        /// </summary>
        [XmlIgnore]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        /// <summary>
        /// With description "D", short name "ρ" and unit "kg/m³" the result is "D ρ [kg/m³]". With
        /// ShortName empty it is "D [kg/m³]". Caption has no setter and is always derived from
        /// these three fields.
        /// </summary>
        public string Caption
        {
            get
            {
                if (_shortName != string.Empty)
                {
                    return string.Format("{0} {1} [{2}]", _description, _shortName, _unit);
                }
                else
                {
                    return string.Format("{0} [{1}]", _description, _unit);
                }
            }
        }

        public string ValueTypeName
        {
            get { return _valueTypeName; }
            set { _valueTypeName = value; }
        }

        public HorzAlignment CellAlignment
        {
            get { return _cellAlignment; }
            set { _cellAlignment = value; }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public decimal MinVal
        {
            get { return _minVal; }
            set { _minVal = value; }
        }

        public decimal MaxVal
        {
            get { return _maxVal; }
            set { _maxVal = value; }
        }
    }

    /// <summary>
    /// Base of all types. Two objects with the same Id are Equals even when their names or
    /// properties differ. The base constructor leaves Properties empty for subclasses to fill.
    /// </summary>
    public abstract class MType : IEquatable<MType>
    {
        protected int _id;
        protected string _name;
        protected List<MTypeProperty> _properties;
        protected bool _isStandard;

        public MType()
        {
            _id = 0;
            _name = string.Empty;
            _properties = new List<MTypeProperty>();
            _isStandard = false;
        }

        /// <summary>
        /// The new list is created before the null check, so even a null orig yields an empty,
        /// non-null list.
        /// </summary>
        public MType(MType orig)
        {
            _properties = new List<MTypeProperty>();

            if (orig != null)
            {
                _id = orig._id;
                _name = orig._name;
                if (orig._properties != null)
                {
                    foreach (MTypeProperty prop in orig._properties)
                    {
                        // Each entry is a new MTypeProperty, so editing the copy's properties
                        // leaves orig's entries untouched.
                        _properties.Add(new MTypeProperty(prop));
                    }
                }
                _isStandard = orig._isStandard;
            }
            else
            {
                _id = 0;
                _name = string.Empty;
                _isStandard = false;
            }
        }

        /// <summary>
        /// Ids 3 and 3 compare equal whatever the names are. A null other is never equal.
        /// </summary>
        public bool Equals(MType other)
        {
            if (other == null)
            {
                return false;
            }
            else
            {
                if (_id == other._id)
                    return true;
                else
                    return false;
            }
        }

        public int Id
        {
            get { return _id; }
            // Negative ids are clamped to 0, so setting -5 stores 0. Zero is also the id every
            // default constructor uses.
            set
            {
                if (value >= 0)
                {
                    _id = value;
                }
                else _id = 0;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers add, remove or edit entries in place.
        /// </summary>
        public List<MTypeProperty> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Matches Name exactly, with case mattering. The getter returns the first match's Value,
        /// or null when nothing matches, so a missing name and a null value look the same. The
        /// setter writes to every entry with that name and does nothing when none matches.
        /// </summary>
        public object this[string propName]
        {
            get
            {
                foreach (MTypeProperty prop in _properties)
                {
                    if (propName == prop.Name)
                        return prop.Value;
                }
                return null;
            }
            set
            {
                foreach (MTypeProperty prop in _properties)
                {
                    if (prop.Name == propName)
                    {
                        prop.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first entry whose Name equals propName, or null. Use it when the metadata is
        /// needed or when a missing property must be told apart from a null value.
        /// </summary>
        public MTypeProperty GetProp(string propName)
        {
            foreach (MTypeProperty prop in _properties)
            {
                if (propName == prop.Name)
                    return prop;
            }
            return null;
        }

        /// <summary>
        /// Not serialized, so it reads false after XML deserialization.
        /// </summary>
        [XmlIgnore]
        public bool IsStandard
        {
            get { return _isStandard; }
            set { _isStandard = value; }
        }

        /// <summary>
        /// Material adds a separate overload taking a Norm, and its subclasses override that
        /// overload, not this one.
        /// </summary>
        public virtual MTypeEditControlBase GetEditControl()
        {
            return new MTypeEditControlBase(this);
        }

        /// <summary>
        /// Any display that relies on ToString shows the type's Name.
        /// </summary>
        public override string ToString() 
        { 
            return _name; 
        }
    }

    /// <summary>
    /// The parameterless and copy constructors do not call InitProperties. The parameterless one
    /// leaves Properties empty, and the copy constructor takes its entries from orig.
    /// </summary>
    public class Material : MType, IEquatable<Material>, IComparable<Material>
    {
        protected string _matPatternName;

        public Material()
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_beliebig;
        }

        /// <summary>
        /// Calls the virtual InitProperties from the constructor, so a subclass override runs
        /// before that subclass's own constructor body and must not rely on fields set there. The
        /// list created here replaces the one from MType() before any entries are added.
        /// </summary>
        public Material(int id)
        {
            if (id >= 0)
            {
                _id = id;
            }
            else _id = 0;
            _name = string.Empty;
            _properties = new List<MTypeProperty>();
            _matPatternName = Text_MINEA_Basics.matPatternName_beliebig;
            this.InitProperties();
        }

        public Material(int id, string name)
        {
            if (id >= 0)
            {
                _id = id;
            }
            else _id = 0;
            _name = name;
            _properties = new List<MTypeProperty>();
            _matPatternName = Text_MINEA_Basics.matPatternName_beliebig;
            this.InitProperties();
        }

        /// <summary>
        /// Copies id, name and properties through MType, but resets the pattern name to the general
        /// value instead of copying orig's. MaterialSupport assigns its own value after this runs.
        /// </summary>
        public Material(Material orig) :
        base(orig)
        {
            _matPatternName = Text_MINEA_Basics.matPatternName_beliebig;
        }

        /// <summary>
        /// Read-only and virtual. Subclasses change it by assigning _matPatternName in their
        /// constructors.
        /// </summary>
        public virtual string MaterialPatternName
        {
            get { return _matPatternName; }
        }

        public bool Equals(Material other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Orders by Id ascending, so 2 comes before 7. other must not be null, since its Id is
        /// read.
        /// </summary>
        public int CompareTo(Material other)
        {
            return this.Id.CompareTo(other.Id);
        }

        /// <summary>
        /// Adds four double-valued entries, each starting at 0.0 and right-aligned. The thermal
        /// expansion entry is created with visible = false. Every override in this file calls this
        /// first, so these four entries lead the list.
        /// </summary>
        protected virtual void InitProperties()
        {
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Elastizitätsmodul, Text_Common.MaterialProperty_Elastizitätsmodul, 0.0, "N/mm²", string.Empty, "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Querkontraktionszahl, Text_Common.MaterialProperty_Querkontraktionszahl, 0.0, "-", "μ", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Rohdichte, Text_Common.MaterialProperty_Rohdichte, 0.0, "kg/m³", "ρ", "double", HorzAlignment.Far, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff, Text_Common.MaterialProperty_Temperaturausdehnungskoeff, 0.0, "-", "α_T", "double", HorzAlignment.Far, false, false));
        }
        /// <summary>
        /// Each subclass returns its own edit control type. MaterialSupport_limited inherits
        /// MaterialSupport's.
        /// </summary>
        public virtual Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new Material_EditControl(this, usedNorm);
        }

        /// <summary>
        /// Lets a caller holding any Material create a fresh, initialized object of the same
        /// runtime type. Every subclass in this file overrides it.
        /// </summary>
        public virtual Material CreateNewInstance(int id, string name)
        {
            return new Material(id, name);
        }

        /// <summary>
        /// Both report hooks return empty lists here, and no subclass in this file overrides them.
        /// </summary>
        public virtual List<ReportColumnParams> GetReportColumnParams()
        {
            return new List<ReportColumnParams>();
        }

        public virtual List<object> GetReportValues()
        {
            return new List<object>();
        }

        /// <summary>
        /// Unlike MaterialPatternName, this ignores _matPatternName and returns a fixed value for
        /// each class. Only MaterialSupport overrides it here.
        /// </summary>
        public virtual string InternalMaterialName
        {
            get { return Text_MINEA_Basics.matPatternName_beliebig; }
        } 
    }

    /// <summary>
    /// Adds a width field and one extra property after the four base entries, giving five entries
    /// for walls built with an id.
    /// </summary>
    public class MaterialWall : Material
    {
        protected int _width;

        public MaterialWall() :
            base()
        {
            _width = 0;
        }

        public MaterialWall(int id) :
            base(id)
        {
            _width = 0;
            // The generated name replaces the empty name set by Material(int): id 4 gives "Wandtyp
            // 4".
            _name = string.Format("Wandtyp {0}", _id);
        }

        public MaterialWall(int id, string name) :
            base(id, name)
        {
            _width = 0;
        }

        /// <summary>
        /// The width goes into the field only; it is not added to the property list.
        /// </summary>
        public MaterialWall(int id, int width) :
            base(id)
        {
            _width = width;
            _name = string.Format("Wandtyp {0}", _id);
        }

        public MaterialWall(MaterialWall orig) :
            base(orig)
        {
            // A null orig leaves width at 0, matching the other constructors.
            if (orig != null)
            {
                _width = orig._width;
            }
            else _width = 0;
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialWall(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialWall_EditControl(this, usedNorm);
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Runs from Material's constructor, before this class's constructor body assigns _width.
        /// </summary>
        protected override void InitProperties()
        {
            base.InitProperties();
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Ausbaulast, Text_Common.MaterialProperty_Ausbaulast, 0.0, "kN/m²", "", "double", HorzAlignment.Far, false, true));
        }
    }

    /// <summary>
    /// B0, D0, Bm, Dp and the JoistType code are plain fields, separate from the section properties
    /// in the list, and nothing here derives one from the other.
    /// </summary>
    public class MaterialJoist : Material
    {
        protected int _b0;
        protected int _d0;
        protected int _bm;
        protected int _dp;
        protected int _joistType; 

        public MaterialJoist() :
            base()
        {
            _b0 = 0;
            _d0 = 0;
            _bm = 0;
            _dp = 0;
            _joistType = 0;
        }

        public MaterialJoist(int id) :
            base(id)
        {
            _b0 = 0;
            _d0 = 0;
            _bm = 0;
            _dp = 0;
            _joistType = 0; 
            // Id 2 gives "Unterzugtyp 2", which replaces the empty name from the base constructor.
            _name = string.Format("Unterzugtyp {0}", _id);
        }

        public MaterialJoist(int id, string name) :
            base(id, name)
        {
            _b0 = 0;
            _d0 = 0;
            _bm = 0;
            _dp = 0;
            _joistType = 0;
        }

        public MaterialJoist(int id, int b0, int d0, int bm, int dp, int joistType) :
            base(id)
        {
            _b0 = b0;
            _d0 = d0;
            _bm = bm;
            _dp = dp;
            _joistType = joistType;
            _name = string.Format("Unterzugtyp {0}", _id);
        }

        public MaterialJoist(MaterialJoist orig) :
            base(orig)
        {
            if (orig != null)
            {
                _b0 = orig._b0;
                _d0 = orig._d0;
                _bm = orig._bm;
                _dp = orig._dp;
                _joistType = orig._joistType;
            }
            else
            {
                _b0 = 0;
                _d0 = 0;
                _bm = 0;
                _dp = 0;
                _joistType = 0;
            }
        }

        protected override void InitProperties()
        {
            base.InitProperties();
            // Five section entries follow the four base ones, all created hidden. κ starts at 1.0
            // and the other four start at 0.0.
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy, Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iy, 0.0, "mm^4", "Iy", "double", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz, Text_Common.MaterialProperty_Flaechentraegheitsmoment_Iz, 0.0, "mm^4", "Iz", "double", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It, Text_Common.MaterialProperty_Torsionstraegheitsmoment_It, 0.0, "mm^4", "It", "double", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa, Text_Common.MaterialProperty_Schubkorrekturfaktor_kappa, 1.0, "-", "κ", "double", HorzAlignment.Far, false, false));
            _properties.Add(new MTypeProperty(Text_NoTranslation.MaterialProperty_Querschnittsflaeche, Text_Common.MaterialProperty_Querschnittsflaeche, 0.0, "mm²", "A", "double", HorzAlignment.Far, false, false));
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialJoist(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialJoist_EditControl(this, usedNorm);
        }

        public int B0
        {
            get { return _b0; }
            set { _b0 = value; }
        }

        public int D0
        {
            get { return _d0; }
            set { _d0 = value; }
        }

        public int Bm
        {
            get { return _bm; }
            set { _bm = value; }
        }

        public int Dp
        {
            get { return _dp; }
            set { _dp = value; }
        }

        public int JoistType
        {
            get { return _joistType; }
            set { _joistType = value; }
        }
    }

    /// <summary>
    /// Every constructor sets the support pattern name, including the copy constructor after
    /// base(orig) has reset it to the general value.
    /// </summary>
    public class MaterialSupport : Material
    {
        protected double _area;

        public MaterialSupport() :
            base()
        {
            _area = 0.0;
            _matPatternName = Text_MINEA_Basics.matPatternName_Support_beliebig;
        }

        public MaterialSupport(int id) :
            base(id)
        {
            _area = 0.0;
            _name = string.Format("Stützentyp {0}", _id);
            _matPatternName = Text_MINEA_Basics.matPatternName_Support_beliebig;
        }

        public MaterialSupport(int id, string name) :
            base(id, name)
        {
            _area = 0.0;
            _matPatternName = Text_MINEA_Basics.matPatternName_Support_beliebig;
        }

        /// <summary>
        /// Area is stored as a field, not as an entry in the property list.
        /// </summary>
        public MaterialSupport(int id, double area) :
            base(id)
        {
            _area = area;
            _name = string.Format("Stützentyp {0}", _id);
            _matPatternName = Text_MINEA_Basics.matPatternName_Support_beliebig;
        }

        public MaterialSupport(MaterialSupport orig) :
            base(orig)
        {
            if (orig != null)
            {
                _area = orig._area;
            }
            else _area = 0.0;
            _matPatternName = Text_MINEA_Basics.matPatternName_Support_beliebig;
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupport(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSupport_EditControl(this, usedNorm);
        }

        public double Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// Fixed support value, independent of _matPatternName.
        /// </summary>
        public override string InternalMaterialName
        {
            get { return Text_MINEA_Basics.matPatternName_Support_beliebig; }
        }
    }

    /// <summary>
    /// Holds the same data as MaterialSupport, but every property is read-only. The flag is set in
    /// InitProperties, so it applies only to objects built through the id constructors. The copy
    /// constructor keeps orig's ReadOnly flags as they are.
    /// </summary>
    public class MaterialSupport_limited : MaterialSupport
    {
        public MaterialSupport_limited() :
            base()
        {
        }

        public MaterialSupport_limited(int id) :
            base(id)
        {
        }

        public MaterialSupport_limited(int id, string name) :
            base(id, name)
        {
        }

        public MaterialSupport_limited(int id, double area) :
            base(id, area)
        {
        }

        public MaterialSupport_limited(MaterialSupport orig) :
            base(orig)
        {
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSupport_limited(id, name);
        }

        protected override void InitProperties()
        {
            base.InitProperties();
            // Covers every entry in the list, including the four base ones added just before.
            foreach (MTypeProperty prop in _properties)
            {
                prop.ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Slab load data lives in plain fields, not the property list. SelfWeight, LiveLoad and
    /// CombinationCoefficient are derived values that XML ignores.
    /// </summary>
    public class MaterialSlab : Material
    {
        protected int _thickness;
        protected double _selfWeight1, _selfWeight2;
        protected double _liveLoad1, _combinationCoefficient1, _liveLoad2, _combinationCoefficient2;
        protected bool _useSecondLiveLoad;
        protected double _psi_0_1, _psi_0_2;

        public MaterialSlab() :
            base()
        {
            _thickness = 0;
            _selfWeight1 = _selfWeight2 = 0.0;
            _useSecondLiveLoad = false;
            _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0.0;
            _psi_0_1 = _psi_0_2 = 0;
        }

        public MaterialSlab(int id) :
            base(id)
        {
            _name = string.Format("Deckentyp {0}", _id);
            _thickness = 0;
            _useSecondLiveLoad = false;
            _selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0.0;
            _psi_0_1 = _psi_0_2 = 0;
        }

        public MaterialSlab(int id, string name) :
            base(id, name)
        {
            _thickness = 0;
            _useSecondLiveLoad = false;
            _selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0.0;
            _psi_0_1 = _psi_0_2 = 0;
        }

        /// <summary>
        /// The two psi values are stored and copied, but no derived value in this file reads them.
        /// </summary>
        public MaterialSlab(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
                double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02) :
            base(id, name)
        {
            _thickness = thickness;
            _selfWeight1 = selfWeight1;
            _selfWeight2 = selfWeight2;
            _useSecondLiveLoad = useSecondLL;
            _liveLoad1 = liveLoad1;
            _combinationCoefficient1 = combiCoeff1;
            _liveLoad2 = liveLoad2;
            _combinationCoefficient2 = combiCoeff2;
            _psi_0_1 = psi01;
            _psi_0_2 = psi02;
        }

        public MaterialSlab(MaterialSlab orig) :
            base(orig)
        {
            if (orig != null)
            {
                _thickness = orig._thickness;
                _selfWeight1 = orig._selfWeight1;
                _selfWeight2 = orig._selfWeight2;
                _useSecondLiveLoad = orig._useSecondLiveLoad;
                _liveLoad1 = orig._liveLoad1;
                _combinationCoefficient1 = orig._combinationCoefficient1;
                _liveLoad2 = orig._liveLoad2;
                _combinationCoefficient2 = orig._combinationCoefficient2;
                _psi_0_1 = orig._psi_0_1;
                _psi_0_2 = orig._psi_0_2;
            }
            else
            {
                _thickness = 0;
                _useSecondLiveLoad = false;
                _selfWeight1 = _selfWeight2 = _liveLoad1 = _combinationCoefficient1 = _liveLoad2 = _combinationCoefficient2 = 0.0;
                _psi_0_1 = _psi_0_2 = 0;
            }
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlab(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSlab_EditControl(this, usedNorm, false);
        }

        public int Thickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }
        [XmlIgnore]
        public virtual double SelfWeight
        { 
            // Self weights 1.5 and 0.5 give 2.0. The property is virtual so the roof class can add
            // its own share.
            get { return _selfWeight1 + _selfWeight2;  }
        }
        /// <summary>
        /// Written under the element name "SelfWeight" while the computed SelfWeight is ignored, so
        /// that element holds only the first component.
        /// </summary>
        [XmlElement(ElementName = "SelfWeight")]
        public double SelfWeight1
        {
            get { return _selfWeight1; }
            set { _selfWeight1 = value; }
        }
        public double SelfWeight2
        {
            get { return _selfWeight2; }
            set { _selfWeight2 = value; }
        }
        public virtual bool UseSecondLiveLoad
        {
            get { return _useSecondLiveLoad; }
            set { _useSecondLiveLoad = value; }
        }
        /// <summary>
        /// Like SelfWeight1, the first live load and its coefficient are stored under the element
        /// names "LiveLoad" and "CombinationCoefficient".
        /// </summary>
        [XmlElement(ElementName = "LiveLoad")]
        public double LiveLoad1
        {
            get { return _liveLoad1; }
            set { _liveLoad1 = value; }
        }
        [XmlElement(ElementName = "CombinationCoefficient")]
        public double CombinationCoefficient1
        {
            get { return _combinationCoefficient1; }
            set { _combinationCoefficient1 = value; }
        }
        public double LiveLoad2
        {
            get { return _liveLoad2; }
            set { _liveLoad2 = value; }
        }
        public double CombinationCoefficient2
        {
            get { return _combinationCoefficient2; }
            set { _combinationCoefficient2 = value; }
        }
        /// <summary>
        /// Without a second live load this is LiveLoad1. With one, the coefficient-weighted sum is
        /// divided by the mean coefficient: coefficients 0.5 and 1.0 with loads 2.0 and 4.0 give
        /// (1.0 + 4.0) / 0.75 ≈ 6.67. When the coefficients sum to 0, the result is 0 instead of a
        /// division by zero.
        /// </summary>
        [XmlIgnore]
        public double LiveLoad
        {
            get
            { 
                if (_useSecondLiveLoad)
                {
                    double numerator = _combinationCoefficient1 * _liveLoad1 + _combinationCoefficient2 * _liveLoad2;
                    double denominator = (_combinationCoefficient1 + _combinationCoefficient2) / 2.0;
                    if (denominator != 0.0)
                    {
                        return (numerator / denominator);
                    }
                    else return 0.0;
                }
                else return _liveLoad1;
            }
        }
        /// <summary>
        /// Returns the mean of both coefficients when the second live load is used (0.5 and 1.0
        /// give 0.75), otherwise CombinationCoefficient1. In the first case this equals the divisor
        /// in LiveLoad.
        /// </summary>
        [XmlIgnore]
        public double CombinationCoefficient
        {
            get
            { 
                if (_useSecondLiveLoad)
                {
                    return (_combinationCoefficient1 + _combinationCoefficient2) / 2.0;
                }
                else return _combinationCoefficient1;
            }
        }
        public double psi_0_1
        {
            get { return _psi_0_1; }
            set { _psi_0_1 = value; }
        }
        public double psi_0_2
        {
            get { return _psi_0_2; }
            set { _psi_0_2 = value; }
        }
    }

    /// <summary>
    /// Adds no data. It differs from MaterialSlab only in its runtime type, which CreateNewInstance
    /// preserves.
    /// </summary>
    public class MaterialSlab_intermediate : MaterialSlab
    {
        public MaterialSlab_intermediate() :
            base()
        {
        }

        public MaterialSlab_intermediate(int id) :
            base(id)
        {
        }

        public MaterialSlab_intermediate(int id, string name) :
            base(id, name)
        {
        }

        public MaterialSlab_intermediate(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
                double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02) :
            base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        {
        }

        public MaterialSlab_intermediate(MaterialSlab orig) :
            base(orig)
        {
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlab_intermediate(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialSlab_EditControl(this, usedNorm, false);
        }
    }

    /// <summary>
    /// Adds a roof self weight on top of the slab's two self weight components.
    /// </summary>
    public class MaterialSlab_roof : MaterialSlab
    {
        protected double _roofSelfWeight;

        public MaterialSlab_roof() :
            base()
        {
            _roofSelfWeight = 0.0;
        }

        public MaterialSlab_roof(int id) :
            base(id)
        {
            // Id 5 gives "Dachtyp 5", which overwrites the name from the slab constructor.
            _name = string.Format("Dachtyp {0}", _id);
            _roofSelfWeight = 0.0;
        }

        public MaterialSlab_roof(int id, string name) :
            base(id, name)
        {
            _roofSelfWeight = 0.0;
        }

        public MaterialSlab_roof(int id, string name, int thickness, double selfWeight1, double selfWeight2, bool useSecondLL,
                double liveLoad1, double combiCoeff1, double liveLoad2, double combiCoeff2, double psi01, double psi02, double roofSelfWeight) :
            base(id, name, thickness, selfWeight1, selfWeight2, useSecondLL, liveLoad1, combiCoeff1, liveLoad2, combiCoeff2, psi01, psi02)
        {
            _roofSelfWeight = roofSelfWeight;
        }

        public MaterialSlab_roof(MaterialSlab_roof orig) :
            base(orig)
        {
            if (orig != null)
            {
                _roofSelfWeight = orig._roofSelfWeight;
            }
            else _roofSelfWeight = 0.0;
        }

        /// <summary>
        /// Converting from a plain MaterialSlab keeps all slab data and leaves _roofSelfWeight at
        /// its default of 0.
        /// </summary>
        public MaterialSlab_roof(MaterialSlab orig) :
            base(orig)
        {
        }

        public override Material CreateNewInstance(int id, string name)
        {
            return new MaterialSlab_roof(id, name);
        }

        public override Material_EditControl GetEditControl(Norm usedNorm)
        {
            return new MaterialRoof_EditControl(this, usedNorm);
        }
        /// <summary>
        /// Self weights 1.5 and 0.5 plus a roof weight of 1.0 give 3.0. This sum is not serialized;
        /// RoofSelfWeight is written on its own.
        /// </summary>
        [XmlIgnore]
        public override double SelfWeight
        {
            get { return base.SelfWeight + _roofSelfWeight;  }
        }
        public double RoofSelfWeight
        {
            get { return _roofSelfWeight; }
            set { _roofSelfWeight = value; }
        }
    }    
}
