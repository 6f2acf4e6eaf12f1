/*
 * Extends the masonry material above with its own pattern name and edit control, and keeps the
 * parent's fields and report calculation. Its constructors mirror the parent's: each chains to the
 * matching parent constructor, which sets the parent's pattern name, and then replaces that name
 * with the approximation pattern name. InitProperties builds on the parent's version, so the
 * parent's property adjustments run before the ones here. CreateNewInstance and GetEditControl
 * keep new entries and editing within this type.
 */
using DevExpress.Utils;

namespace ZALRINIX;

/// <summary>
/// Approximation variant of the older masonry material. Bulk density, Poisson's ratio and final
/// creep are set through its editor, and four extra input properties are added.
/// </summary>
public class MaterialDIN_EN_1996_NA_DE_Approx_NEW : MaterialDIN_EN_1996_NA_DE
{
	/// <summary>
	/// The parent's parameterless constructor runs first and sets its own pattern name; this one
	/// overwrites that name and resets the type fields again.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_Approx_NEW()
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	public MaterialDIN_EN_1996_NA_DE_Approx_NEW(int id)
		: base(id)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	public MaterialDIN_EN_1996_NA_DE_Approx_NEW(int id, string name)
		: base(id, name)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	/// <summary>
	/// Passes only id and name up, then sets the type choices and the base fields _stonestrength
	/// and _buttJointMortared here, as the parent's ten-argument constructor does.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_Approx_NEW(int id, string name, Masonry_DefinitionsDIN_EN.MaterialType brickType, int stonestrength, Masonry_DefinitionsDIN_EN.MortarType mortar, bool buttJointMortared, Masonry_Definitions.BrickSubType brickSubType, string brickVariety, Masonry_DefinitionsDIN_EN.StoneType stoneType, Masonry_DefinitionsDIN_EN.StoneType2 stoneType2)
		: base(id, name)
	{
		_brickType = brickType;
		_stonestrength = stonestrength;
		_mortarType = mortar;
		_buttJointMortared = buttJointMortared;
		_brickSubType = brickSubType;
		_brickVariety = brickVariety;
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
		_stoneType = stoneType;
		_stoneType2 = stoneType2;
	}

	/// <summary>
	/// Copies base data from orig through the parent's constructor; the type fields start at none
	/// instead of being read from orig.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_Approx_NEW(MaterialWall orig)
		: base(orig)
	{
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
		_brickType = Masonry_DefinitionsDIN_EN.MaterialType.none;
		_stoneType = Masonry_DefinitionsDIN_EN.StoneType.none;
		_stoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
		_mortarType = Masonry_DefinitionsDIN_EN.MortarType.none;
		_brickSubType = Masonry_Definitions.BrickSubType.none;
		_brickVariety = string.Empty;
	}

	/// <summary>
	/// Copies the type fields only for a non-null orig, and assigns the approximation pattern name
	/// after the branch so that neither path keeps the parent's name.
	/// </summary>
	public MaterialDIN_EN_1996_NA_DE_Approx_NEW(MaterialDIN_EN_1996_NA_DE_Approx_NEW orig)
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
		_matPatternName = ZALRINIX.Properties.Text_MINEA_Basics.matPatternName_MW_DIN_EN_1996_NA_DE_Approx;
	}

	/// <summary>
	/// base.InitProperties runs the parent's override, so its read-only flags, the hidden property
	/// and the 0.1 value are already applied before this loop.
	/// </summary>
	protected override void InitProperties()
	{
		base.InitProperties();
		foreach (MTypeProperty property in _properties)
		{
			// Re-applies the read-only flag to six of the parent's names and sets
			// MaterialProperty_Querkontraktionszahl to 0.1 again.
			if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == property.Name || ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == property.Name)
			{
				property.ReadOnly = true;
			}
			if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name)
			{
				property.Value = 0.1;
			}
		}
		// The new properties are appended after the loop, so the name checks above never touch
		// them. MaterialProperty_Einspanngrad defaults to 0.5, and it alone passes 0.5m and
		// decimal.MaxValue as two extra trailing arguments; the damping property defaults to 0 in
		// percent, and both reduction factors default to 1.
		_properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Einspanngrad, ZALRINIX.Properties.Text_Common.MaterialProperty_Einspanngrad, 0.5, "-", "ψ", "double", HorzAlignment.Far, readOnly: false, visible: true, 0.5m, decimal.MaxValue));
		_properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Enddämpfung, ZALRINIX.Properties.Text_Common.MaterialProperty_Enddämpfung, 0.0, "%", string.Empty, "double", HorzAlignment.Far, readOnly: false));
		_properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Kraft, 1.0, "-", "", "double", HorzAlignment.Far, readOnly: false));
		_properties.Add(new MTypeProperty(ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung, ZALRINIX.Properties.Text_Common.MaterialProperty_Red_Faktor_Verformung, 1.0, "-", "", "double", HorzAlignment.Far, readOnly: false));
	}

	/// <summary>
	/// Returns this subclass, so instances made through this method carry the approximation pattern
	/// name instead of the parent's.
	/// </summary>
	public override Material CreateNewInstance(int id, string name)
	{
		return new MaterialDIN_EN_1996_NA_DE_Approx_NEW(id, name);
	}

	/// <summary>
	/// Opens the approximation editor in place of the parent's editor.
	/// </summary>
	public override Material_EditControl GetEditControl(Norm usedNorm)
	{
		return new MaterialDIN_EN_1996_NA_DE_Approx_NEW_EditControl(this, usedNorm);
	}
}
