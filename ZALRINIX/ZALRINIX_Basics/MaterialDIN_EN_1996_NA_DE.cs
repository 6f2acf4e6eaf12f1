/*
 * Holds a wall material whose brick, stone, mortar and sub-type choices are kept as enum fields
 * next to the property list of the base class. BrickType and Mortar convert between enum names and
 * text, with an empty string standing for none, while the Val properties give direct enum access.
 * Each constructor sets this class's pattern name and either resets or copies the type fields.
 * InitProperties adjusts the property list the base has built, and GetReportValues recomputes one
 * report cell from the stone strength and the brick sub-type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;

namespace ZALRINIX;

public class MaterialDIN_EN_1996_NA_DE : MaterialCommonMasonryDIN_EN
{
	protected Masonry_DefinitionsDIN_EN.MaterialType _brickType;

	protected Masonry_DefinitionsDIN_EN.StoneType _stoneType;

	protected Masonry_DefinitionsDIN_EN.StoneType2 _stoneType2;

	protected Masonry_DefinitionsDIN_EN.MortarType _mortarType;

	protected Masonry_Definitions.BrickSubType _brickSubType;

	protected string _brickVariety;

	public override string BrickType
	{
		get
		{
			// Treats a zero backing value as unset and returns an empty string, so callers never
			// see the name of a zero member.
			if (_brickType != 0)
			{
				return _brickType.ToString();
			}
			return string.Empty;
		}
		set
		{
			// Empty text maps to none; any other text goes through Enum.Parse, which is
			// case-sensitive here and throws ArgumentException for an unknown name, and
			// ArgumentNullException for null, since null is not equal to string.Empty and so
			// reaches the parse.
			if (value != string.Empty)
			{
				_brickType = (Masonry_DefinitionsDIN_EN.MaterialType)Enum.Parse(typeof(Masonry_DefinitionsDIN_EN.MaterialType), value);
			}
			else
			{
				_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
			}
		}
	}

	public Masonry_DefinitionsDIN_EN.MaterialType BrickTypeVal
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
	/// Uses the same text mapping as BrickType, but over MortarType: a zero value reads as empty,
	/// and empty text writes none.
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
			if (value != string.Empty)
			{
				_mortarType = (Masonry_DefinitionsDIN_EN.MortarType)Enum.Parse(typeof(Masonry_DefinitionsDIN_EN.MortarType), value);
			}
			else
			{
				_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
			}
		}
	}

	public Masonry_DefinitionsDIN_EN.MortarType MortarTypeVal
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

	/// <summary>
	/// Looks the display name up by the enum's integer value, so the names list must follow the
	/// enum's declaration order; a value beyond its end throws.
	/// </summary>
	public string BrickSubType => Masonry_Definitions.GetBrickSubTypeNames()[(int)_brickSubType];

	public Masonry_Definitions.BrickSubType BrickSubTypeVal
	{
		get
		{
			return _brickSubType;
		}
		set
		{
			_brickSubType = value;
		}
	}

	public string BrickVariety
	{
		get
		{
			return _brickVariety;
		}
		set
		{
			_brickVariety = value;
		}
	}

	public Masonry_DefinitionsDIN_EN.StoneType StoneTypeVal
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

	public Masonry_DefinitionsDIN_EN.StoneType2 StoneType2Val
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

	/// <summary>
	/// Sets this class's pattern name, resets each of the five type fields to none and sets the
	/// variety to empty.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE()
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	public MaterialDIN_EN_1996_NA_DE(int id)
		: base(id)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	public MaterialDIN_EN_1996_NA_DE(int id, string name)
		: base(id, name)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	/// <summary>
	/// Takes all type choices directly and also writes the base fields _stonestrength and
	/// _buttJointMortared, which the other constructors leave to the base class.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE(int id, string name, Masonry_DefinitionsDIN_EN.MaterialType brickType, int stonestrength, Masonry_DefinitionsDIN_EN.MortarType mortar, bool buttJointMortared, Masonry_Definitions.BrickSubType brickSubType, string brickVariety, Masonry_DefinitionsDIN_EN.StoneType stoneType, Masonry_DefinitionsDIN_EN.StoneType2 stoneType2)
		: base(id, name)
	{
		_brickType = brickType;
		_stonestrength = stonestrength;
		_mortarType = mortar;
		_buttJointMortared = buttJointMortared;
		_brickSubType = brickSubType;
		_brickVariety = brickVariety;
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
		_stoneType = stoneType;
		_stoneType2 = stoneType2;
	}

	/// <summary>
	/// Builds from a generic wall material through the base copy; the type fields here are not read
	/// from orig and start at none.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE(MaterialWall orig)
		: base(orig)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	/// <summary>
	/// Copies the type fields only when orig is not null; the pattern name is assigned after the
	/// branch so it is set on both paths.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE(MaterialDIN_EN_1996_NA_DE orig)
		: base(orig)
	{
		if (orig != null)
		{
			_brickType = orig._brickType;
			_stoneType = orig._stoneType;
			_stoneType2 = orig._stoneType2;
			_mortarType = orig._mortarType;
			_brickSubType = orig._brickSubType;
			_brickVariety = orig._brickVariety;
		}
		else
		{
			_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
			_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
			_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
			_brickSubType = Masonry_Definitions.BrickSubType.none;
			_brickVariety = string.Empty;
		}
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE;
	}

	/// <summary>
	/// Runs after the base has filled _properties and changes its entries in place, matching them
	/// by name.
	/// </summary>
	protected override void InitProperties()
	{
		base.InitProperties();
		// Nine named properties become read-only, the one named
		// MaterialProperty_Rechn_Steinzugfestigkeit is hidden, and
		// MaterialProperty_Querkontraktionszahl gets the fixed value 0.1.
		foreach (MTypeProperty property in _properties)
		{
			if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert == property.Name)
			{
				property.ReadOnly = true;
			}
			if (property.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit)
			{
				property.Visible = false;
			}
			if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name)
			{
				property.Value = 0.1;
			}
		}
	}

	public override Material_EditControl GetEditControl(Norm usedNorm)
	{
		return new MaterialDIN_EN_1996_NA_DE_EditControl(this, usedNorm);
	}

	public override Material CreateNewInstance(int id, string name)
	{
		return new MaterialDIN_EN_1996_NA_DE(id, name);
	}

	/// <summary>
	/// Keeps the base column layout, so the cell that GetReportValues overwrites lines up with a
	/// base column.
	/// </summary>
	public override List<ReportColumnParams> GetReportColumnParams()
	{
		return base.GetReportColumnParams();
	}

	public override List<object> GetReportValues()
	{
		List<object> list = base.GetReportValues();
		double num = 0.0;
		double num2 = Convert.ToDouble(this[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
		// Each sub-type scales the stone strength by its own factor; any other sub-type, none
		// included, leaves 0. For a strength of 10, Hochloch gives 0.26, Hohlblock 0.2 and Voll
		// 0.32.
		switch (BrickSubTypeVal)
		{
		case Masonry_Definitions.BrickSubType.Hochloch:
			num = 0.026 * num2;
			break;
		case Masonry_Definitions.BrickSubType.Hohlblock:
			num = 0.02 * num2;
			break;
		case Masonry_Definitions.BrickSubType.Porenbetonplanstein:
			// Unlike the other cases, this factor shrinks as strength rises: for a strength of 25,
			// sqrt(25/25) = 1, so the result is 0.0656 * 25 / 1.7 ≈ 0.965.
			num = 0.0656 * num2 / (0.7 + Math.Sqrt(num2 / 25.0));
			break;
		case Masonry_Definitions.BrickSubType.Voll:
			num = 0.032 * num2;
			break;
		}
		// Replaces the second-to-last base value in place; the base list needs at least two
		// entries, or this index throws.
		list[list.Count - 2] = num;
		return list;
	}
}
