/*
 * Edit control for a masonry material, built on MaterialDIN1053_100_EditControl, whose controls it
 * reuses and restyles from this class's resources. The constructor and the CurType setter follow
 * the same steps. They read the cross-contraction number, the thermal expansion coefficient, the
 * stone tensile strength and the final creep number from the material. Then they let the designer
 * setup or the base setter run. Next they select the brick type, or clear it when it is none, and
 * apply fixed selections for stone strength, bulk density class, mortar group and grip type. Last,
 * they write the saved numbers back, so the defaults do not overwrite the user's values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;


namespace ZALRINIX
{
  /// <summary>
  /// EditControl für die MaterialEduMasonry
  /// </summary>
  public class MaterialEduMasonry_EditControl : MaterialDIN1053_100_EditControl
  {
    /// <summary>
    /// Stays null unless the designer adds components; Dispose checks for that.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Constructor für den Designer.
    /// </summary>
    public MaterialEduMasonry_EditControl()
    {
      InitializeComponent();
      Global.SetScale(this);
    }
    /// <summary>
    /// Konstruktor für Material_EditControl für die Eingabe eines
    /// neuen Materials
    /// </summary>
    /// <param name="selectedType">Situation, in der die Funktion aufgerufen wird</param>
    /// <param name="usedNorm">MaterialEduMasonry</param>
    public MaterialEduMasonry_EditControl(MaterialDIN1053_100 selectedType, Norm usedNorm)
      : base (selectedType, usedNorm)
    {
      InitializeComponent(); 
      Global.SetScale(this);
      // curType is the material the base constructor stored from selectedType; with none, no
      // defaults are applied.
      if (curType != null)
      {
        // zwischenspeichern, da diese Werte vom initialisieren wieder überschrieben werden  
        double tempCrossContract = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
        double tempExpCoff = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
        double tempStoneTesile = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
        double tempFinalCreep = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Endkriechzahl]);

        // The brick combo holds enum values directly, so the material's brick type can be selected
        // as the item itself.
        if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
          comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
        else
        {
          // Clearing both the item and the index leaves the combo with no selection instead of
          // showing its first entry.
          comboBoxBrick.SelectedItem = null;
          comboBoxBrick.SelectedIndex = -1;
        }
        // Default: StoneStrength (DropDownList) = 12 N/mm² 
        comboBoxStoneStrength.SelectedItem = "12";
        // Default: Rohdichteklasse = 1
        comboBoxBulkDensitiyClass.SelectedItem = "1,0";
        // Default: Mörtel = IIa 
        comboBoxMortar.SelectedItem = Masonry_Definitions.MortarGroup.IIa;

        // Norm setzt unabhängig der Eingabe Steinfestigkeit neu, deshalb überschreiben:
        curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = tempStoneTesile;
        // Stone tensile strength is restored before this selection, while the other three numbers
        // are restored after it.
        comboBoxGripType.SelectedIndex = 2; //Vollsteinquerschnitt
        curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]         = tempCrossContract;
        curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]   = tempExpCoff;
        curType[Text_NoTranslation.MaterialProperty_Endkriechzahl]                = tempFinalCreep;
      }
      //entfernt die TreeList
      propertyTree.Visible = false;
    }
    /// <summary>
    /// Die Rückgabe setzt die Logiken der
    /// MaterialEduMasonry_EditControl-Klasse voraus.
    /// </summary>
    public override MType CurType
    {
      get
      {
        return base.CurType;
      }
      set
      {
        // zwischenspeichern, da diese Werte vom initialisieren wieder überschrieben werden
        double tempCrossContract = 0;
        // The zeros are only placeholders; with a null value nothing is read, and the write-back
        // below runs only if curType is non-null after the base setter.
        double tempExpCoff = 0;
        double tempStoneTesile = 0;
        double tempFinalCreep = 0;

        if (value != null)
        {
          tempCrossContract = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
          tempExpCoff = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
          tempStoneTesile = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
          tempFinalCreep = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Endkriechzahl]);
        }
        
        // The values must be read before this call, since the base setter reloads the controls
        // from the new material.
        base.CurType = value;
        if (curType != null)
        {
          if (((MaterialDIN1053_100)curType).BrickTypeVal != Masonry_Definitions.BuildingBrickType.none)
            comboBoxBrick.SelectedItem = ((MaterialDIN1053_100)curType).BrickTypeVal;
          else
          {
            comboBoxBrick.SelectedItem = null;
            comboBoxBrick.SelectedIndex = -1;
          }
          // Default: StoneStrength (DropDownList) = 12 N/mm² 
          comboBoxStoneStrength.SelectedItem = "12";
          // Default: Rohdichteklasse = 1
          comboBoxBulkDensitiyClass.SelectedItem = "1,0";
          // Default: Mörtel = IIa 
          comboBoxMortar.SelectedItem = Masonry_Definitions.MortarGroup.IIa;
          // Norm setzt unabhängig der Eingabe Steinfestigkeit neu, deshalb überschreiben:
          curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = tempStoneTesile;
          comboBoxGripType.SelectedIndex = 2; //Vollsteinquerschnitt
          curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = tempCrossContract;
          curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempExpCoff;
          curType[Text_NoTranslation.MaterialProperty_Endkriechzahl] = tempFinalCreep;
        }
      }
    }
    /// <summary>
    /// Releases the designer container, if any, before the base control cleans up its own parts.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Touches only controls declared in the base class; BeginInit/EndInit and SuspendLayout
    /// bracket the resource changes so layout is done once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialEduMasonry_EditControl));
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
        this.propertyGroup.SuspendLayout();
        this.SuspendLayout();
        // 
        // comboBoxMortar
        // 
        resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
        // 
        // comboBoxGripType
        // 
        resources.ApplyResources(this.comboBoxGripType, "comboBoxGripType");
        // 
        // labelControl5
        // 
        resources.ApplyResources(this.labelControl5, "labelControl5");
        // 
        // labelWarnText
        // 
        this.labelWarnText.Appearance.Options.UseTextOptions = true;
        this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        // 
        // labelWarning
        // 
        this.labelWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelWarning.Appearance.ForeColor = System.Drawing.Color.Red;
        this.labelWarning.Appearance.Options.UseFont = true;
        this.labelWarning.Appearance.Options.UseForeColor = true;
        // 
        // labelControl6
        // 
        resources.ApplyResources(this.labelControl6, "labelControl6");
        // 
        // comboBoxBulkDensitiyClass
        // 
        resources.ApplyResources(this.comboBoxBulkDensitiyClass, "comboBoxBulkDensitiyClass");
        // 
        // labelWarnTextAdobe
        // 
        this.labelWarnTextAdobe.Appearance.Options.UseTextOptions = true;
        this.labelWarnTextAdobe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        // 
        // labelControl1
        // 
        resources.ApplyResources(this.labelControl1, "labelControl1");   
        // 
        // labelControl4
        // 
        resources.ApplyResources(this.labelControl4, "labelControl4");
        // 
        // jointMortared
        // 
        resources.ApplyResources(this.jointMortared, "jointMortared");
        // 
        // comboBoxStoneStrength
        // 
        resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
        // 
        // masonryWidth
        // 
        this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
        this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
        this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
        this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
        this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
        this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        // 
        // propertyGroup
        // 
        resources.ApplyResources(this.propertyGroup, "propertyGroup");
        // 
        // MaterialEduMasonry_EditControl
        // 
        resources.ApplyResources(this, "$this");
        this.Name = "MaterialEduMasonry_EditControl";
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
        this.propertyGroup.ResumeLayout(false);
        this.propertyGroup.PerformLayout();
        this.ResumeLayout(false);
    }
  }
}
