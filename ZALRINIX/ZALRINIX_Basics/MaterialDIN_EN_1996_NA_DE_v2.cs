/*
 * Holds a masonry material as typed enum and number fields, with BrickType and Mortar as string
 * views for the shared base class. The id and name constructors reset every type-specific field to
 * its unset value, except that brick type becomes Mauerziegel when the global norm prefers it. The
 * copy constructors take the fields from the source instead. Every constructor sets the pattern
 * name. InitProperties locks the derived properties and shows the stored stone tensile strength.
 * GetReportValues then copies that stored value into the report row.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;

namespace ZALRINIX;

/// <summary>
/// Masonry material that also carries stone form, bulk density class, stone strength, and a
/// concrete and steel grade. Its stone tensile strength is a stored, visible, read-only property
/// instead of being derived in the report.
/// </summary>
public class MaterialDIN_EN_1996_NA_DE_v2 : MaterialCommonMasonryDIN_EN
{
	/// <summary>
	/// The value 0 means no brick type has been chosen. Both the string view and
	/// InternalMaterialName read this field.
	/// </summary>
	protected Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 _brickType;

	protected Masonry_DefinitionsDIN_EN_v2.StoneType_v2 _stoneType;

	protected Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 _stoneType2;

	protected Masonry_DefinitionsDIN_EN_v2.MortarType_v2 _mortarType;

	/// <summary>
	/// Set only by the full constructor, the copy constructors or StoneFormVal. Every other
	/// constructor resets it to none.
	/// </summary>
	protected Masonry_DefinitionsDIN_EN_v2.StoneForm_v2 _stoneForm;

	/// <summary>
	/// No range is checked. The reset value 0.0 stands for no chosen class.
	/// </summary>
	protected double _bulkDensClass;

	/// <summary>
	/// -1 marks that no stone strength has been chosen yet.
	/// </summary>
	protected int _stoneStrength = -1;

	/// <summary>
	/// The id and name constructors set this to the same value as the initializer. The full
	/// constructor leaves it alone, so it keeps C20_25 there.
	/// </summary>
	protected ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA _concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;

	/// <summary>
	/// Like the concrete grade, this keeps its B500B initializer unless a copy constructor or the
	/// setter changes it.
	/// </summary>
	protected SteelDIN_EN.SteelTypes _steelType = SteelDIN_EN.SteelTypes.B500B;

	/// <summary>
	/// Built from the enum names, so with no choice made it reads "none none".
	/// </summary>
	public override string InternalMaterialName => $"{BrickTypeVal} {MortarTypeVal}";

	/// <summary>
	/// For example, "Mauerziegel" parses to that member and "" resets to none. A null value is not
	/// equal to the empty string, so it reaches Enum.Parse, which throws ArgumentNullException.
	/// </summary>
	public override string BrickType
	{
		get
		{
			// The value 0 counts as unset and maps to an empty string. The setter needs an exact
			// MaterialType_v2 name or Enum.Parse throws.
			if (_brickType != 0)
			{
				return _brickType.ToString();
			}
			return string.Empty;
		}
		set
		{
			if (value != string.Empty)
			{
				_brickType = (Masonry_DefinitionsDIN_EN_v2.MaterialType_v2)Enum.Parse(typeof(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2), value);
			}
			else
			{
				_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			}
		}
	}

	/// <summary>
	/// Unlike the string view, this setter does no parsing or checks, so any MaterialType_v2 value
	/// is stored as given.
	/// </summary>
	public Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 BrickTypeVal
	{
		get
		{
			return _brickType;
		}
		set
		{
			_brickType = value;
		}
	}

	/// <summary>
	/// The getter maps none to the empty string, and the setter maps the empty string back to none,
	/// so the value round-trips through the string view.
	/// </summary>
	public override string Mortar
	{
		get
		{
			if (_mortarType != 0)
			{
				return _mortarType.ToString();
			}
			return string.Empty;
		}
		set
		{
			// An empty string resets the mortar to none. Any other text must name a MortarType_v2
			// member, otherwise an exception is thrown.
			if (value != string.Empty)
			{
				_mortarType = (Masonry_DefinitionsDIN_EN_v2.MortarType_v2)Enum.Parse(typeof(Masonry_DefinitionsDIN_EN_v2.MortarType_v2), value);
			}
			else
			{
				_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
			}
		}
	}

	public Masonry_DefinitionsDIN_EN_v2.MortarType_v2 MortarTypeVal
	{
		get
		{
			return _mortarType;
		}
		set
		{
			_mortarType = value;
		}
	}

	public Masonry_DefinitionsDIN_EN_v2.StoneType_v2 StoneTypeVal
	{
		get
		{
			return _stoneType;
		}
		set
		{
			_stoneType = value;
		}
	}

	public Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 StoneType2Val
	{
		get
		{
			return _stoneType2;
		}
		set
		{
			_stoneType2 = value;
		}
	}

	public Masonry_DefinitionsDIN_EN_v2.StoneForm_v2 StoneFormVal
	{
		get
		{
			return _stoneForm;
		}
		set
		{
			_stoneForm = value;
		}
	}

	/// <summary>
	/// The setter accepts any int, including other negative values. Only the full constructor also
	/// writes the inherited _stonestrength, so after a later set the two fields can hold different
	/// values.
	/// </summary>
	public int StoneStrength
	{
		get
		{
			return _stoneStrength;
		}
		set
		{
			_stoneStrength = value;
		}
	}

	public double BulkDensClass
	{
		get
		{
			return _bulkDensClass;
		}
		set
		{
			_bulkDensClass = value;
		}
	}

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

	public SteelDIN_EN.SteelTypes SteelType
	{
		get
		{
			return _steelType;
		}
		set
		{
			_steelType = value;
		}
	}

	/// <summary>
	/// Brick type is set to none first and then possibly raised to Mauerziegel. The default is
	/// therefore Mauerziegel or none, depending on the norm.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2()
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
		_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		// Reads the global norm, so Global.norm must be set before any of these constructors runs,
		// or the call fails.
		if (Global.norm.PreferZiegel())
		{
			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}
		_stoneType = Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
		_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
		_stoneForm = Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
		_stoneStrength = -1;
		_bulkDensClass = 0.0;
		_concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;
		_steelType = SteelDIN_EN.SteelTypes.B500B;
	}

	/// <summary>
	/// The base constructor runs first with the id, and then the same defaults as in the
	/// parameterless constructor apply, including the Mauerziegel preference.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2(int id)
		: base(id)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
		_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		if (Global.norm.PreferZiegel())
		{
			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}
		_stoneType = Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
		_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
		_stoneForm = Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
		_stoneStrength = -1;
		_bulkDensClass = 0.0;
		_concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;
		_steelType = SteelDIN_EN.SteelTypes.B500B;
	}

	public MaterialDIN_EN_1996_NA_DE_v2(int id, string name)
		: base(id, name)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
		_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		if (Global.norm.PreferZiegel())
		{
			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel;
		}
		_stoneType = Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
		_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
		_stoneForm = Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
		_stoneStrength = -1;
		_bulkDensClass = 0.0;
		_concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;
		_steelType = SteelDIN_EN.SteelTypes.B500B;
	}

	/// <summary>
	/// The global norm is not consulted here, so the brick type is exactly the argument, even if
	/// that is none.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2(int id, string name, Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 brickType, int stonestrength, Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar, bool buttJointMortared, double bulkDensClass, Masonry_DefinitionsDIN_EN_v2.StoneType_v2 stoneType, Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 stoneType2, Masonry_DefinitionsDIN_EN_v2.StoneForm_v2 stoneForm)
		: base(id, name)
	{
		_brickType = brickType;
		// This assigns both the inherited _stonestrength and this class's _stoneStrength.
		// The concrete and steel grades keep their field defaults.
		_stonestrength = stonestrength;
		_stoneStrength = stonestrength;
		_mortarType = mortar;
		_stoneForm = stoneForm;
		_buttJointMortared = buttJointMortared;
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
		_stoneType = stoneType;
		_stoneType2 = stoneType2;
		_bulkDensClass = bulkDensClass;
	}

	/// <summary>
	/// Only the base copies from the wall material. All type-specific fields are reset, and the
	/// Mauerziegel preference is not applied.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2(MaterialWall orig)
		: base(orig)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
		_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
		_stoneType = Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
		_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
		_stoneForm = Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
		_stoneStrength = -1;
		_bulkDensClass = 0.0;
		_concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;
		_steelType = SteelDIN_EN.SteelTypes.B500B;
	}

	/// <summary>
	/// Copies every type-specific field. A null source gets the same defaults as the other
	/// constructors, except that Mauerziegel is not preferred.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2(MaterialDIN_EN_1996_NA_DE_v2 orig)
		: base(orig)
	{
		if (orig != null)
		{
			_brickType = orig._brickType;
			_stoneType = orig._stoneType;
			_stoneType2 = orig._stoneType2;
			_mortarType = orig._mortarType;
			_stoneForm = orig._stoneForm;
			_stoneStrength = orig._stoneStrength;
			_bulkDensClass = orig._bulkDensClass;
			_concreteType = orig._concreteType;
			_steelType = orig._steelType;
		}
		else
		{
			_brickType = Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
			_stoneType = Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
			_stoneType2 = Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
			_mortarType = Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
			_stoneForm = Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
			_stoneStrength = -1;
			_bulkDensClass = 0.0;
			_concreteType = ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.C20_25;
			_steelType = SteelDIN_EN.SteelTypes.B500B;
		}
		// This is set after the copy, so the pattern name always belongs to this class and not to
		// the source.
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
	}

	/// <summary>
	/// With a null source, the fields keep their initializer values and _brickType stays at the
	/// enum default.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_v2(MaterialDIN_EN_1996_NA_DE_v2_CSM orig)
		: base(orig)
	{
		if (orig != null)
		{
			_brickType = orig._brickType;
			_stoneType = orig._stoneType;
			_stoneType2 = orig._stoneType2;
			_mortarType = orig._mortarType;
			_stoneForm = orig._stoneForm;
			_stoneStrength = orig._stoneStrength;
			_bulkDensClass = orig._bulkDensClass;
			_concreteType = orig._concreteType;
			_steelType = orig._steelType;
		}
		// As in the other copy constructor, this is set last so it overrides anything the base
		// call set.
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_v2;
	}

	protected override void InitProperties()
	{
		// The base setup runs first, so the flags below are applied after it and are not undone by
		// it. Poisson's ratio keeps whatever value the base gives, because it is not fixed here.
		base.InitProperties();
		foreach (MTypeProperty property in _properties)
		{
			// Unlike the older class, the computed stone tensile strength is included in the
			// read-only set and is shown.
			if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit == property.Name)
			{
				property.ReadOnly = true;
			}
			// The tensile strength is made visible because the report reads it directly from the
			// property table.
			if (property.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit)
			{
				property.Visible = true;
			}
		}
	}

	/// <summary>
	/// The control gets this instance and the norm, so any edits it makes go to this material.
	/// </summary>
	public override Material_EditControl GetEditControl(Norm usedNorm)
	{
		return new MaterialDIN_EN_1996_NA_DE_v2_EditControl(this, usedNorm);
	}

	/// <summary>
	/// The new instance comes from the id and name constructor. It starts with defaults, including
	/// the Mauerziegel preference, and copies nothing from this instance.
	/// </summary>
	public override Material CreateNewInstance(int id, string name)
	{
		return new MaterialDIN_EN_1996_NA_DE_v2(id, name);
	}

	public override List<ReportColumnParams> GetReportColumnParams()
	{
		return base.GetReportColumnParams();
	}

	public override List<object> GetReportValues()
	{
		List<object> list = base.GetReportValues();
		object obj = Convert.ToDouble(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit]);
		// The second-to-last column is overwritten, so the base list must hold at least two
		// entries. With fewer entries the index is out of range and an exception is thrown.
		list[list.Count - 2] = obj;
		return list;
	}
}
