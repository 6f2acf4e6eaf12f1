/*
 * Lets the user define a DIN EN 1996 masonry material through a chain of dependent DevExpress
 * combo boxes and keeps its derived properties in step. Choice lists flow downward: brick type
 * fills stone type and stone form, stone type fills the second stone type, that fills the stone
 * strength, and the strength fills bulk density class and mortar, all read from the nested tables
 * in Masonry_DefinitionsDIN_EN_v2.matComb. Each handler clears every lower combo and calls that
 * combo's handler directly, so the material's matching field is reset. It then writes its own
 * choice into the material held in curType and calls SetPropertyVals. SetPropertyVals turns the
 * stored choices into table indices, looks up strengths, modulus and density, derives the
 * remaining values and writes them into the material's named properties. The constructor and the
 * CurType setter replay this chain from a stored material, so they capture its values before
 * touching any combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using NLog;
using ZALRINIX.Properties;

namespace ZALRINIX
{
  /// <summary>
  /// Edit control for a MaterialDIN_EN_1996_NA_DE_v2; every handler and SetPropertyVals cast
  /// curType to that type before reading or writing its fields.
  /// </summary>
  public class MaterialDIN_EN_1996_NA_DE_v2_EditControl : MaterialCommonMasonryDIN_EN_EditControl
  {
    /// <summary>
    /// Designer container for components; Dispose releases it when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    #region Konstruktoren
    /// <summary>
    /// Parameterless constructor: it only builds and scales the controls and fills no combo, so no
    /// material is loaded and the chain is never run.
    /// </summary>
    public MaterialDIN_EN_1996_NA_DE_v2_EditControl()
    {
      InitializeComponent();

      //Designer Classes Function
      Global.SetScale(this);
    }

    /// <summary>
    /// Builds and scales the controls, registers display descriptions for the five masonry enums,
    /// fills the brick type combo and, when a material is given, replays the combo chain from its
    /// stored values. Finally it shows or hides the confined masonry button.
    /// </summary>
    public MaterialDIN_EN_1996_NA_DE_v2_EditControl(MaterialDIN_EN_1996_NA_DE_v2 selectedType, Norm usedNorm)
      : base(selectedType, usedNorm)
    {
      // never anchor directly in constructor as time of MINEA.ini reading and norm creation are uncertain!
      // also norm's DesignMode properties might not yet be linked!
      InitializeComponent();

      //Designer Classes Function
      Global.SetScale(this);

      //Anpassung der gezeigten Daten durch EnumDesc-Klasse
      Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.MaterialType_v2));
      Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.StoneType_v2));
      Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.MortarType_v2));
      Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.StoneType2_v2));
      Global.InitEnumDesc(typeof(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2));

      #region Combo die Steinarten einstellen
      // Brick types are added in matComb order, so a combo index is also an index into matComb;
      // every handler that walks the nested tables relies on this order.
      foreach (Masonry_DefinitionsDIN_EN_v2.AllowedMaterialTypes_v2 matComb
        in Masonry_DefinitionsDIN_EN_v2.matComb)
      {
        comboBoxBrickType.Properties.Items.Add(Global.E2d(matComb.mat));
      }
      // With no material the lower combos stay empty and nothing is selected or written back.
      if (this.curType != null)
      {
        // The stored choices are captured first because selecting the brick type below runs the
        // chain. That resets the lower combos and sets StoneTypeVal, StoneType2Val, MortarTypeVal
        // and StoneFormVal to none, StoneStrength to -1 and BulkDensClass to 0 in the material.
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 matVal =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal;
        Masonry_DefinitionsDIN_EN_v2.StoneType_v2 stone =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal;
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal;
        Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 stone2 =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val;
        Masonry_DefinitionsDIN_EN_v2.StoneForm_v2 stoneForm =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal;
        int stoneStrength =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength;
        double BulkDensClass =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass;
        // The numeric properties are captured as well, since every handler in the chain ends in
        // SetPropertyVals, which overwrites them with table values.
        double nuval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
        double TeAusKoef = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
        double mfval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
        double sfval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
        double fkval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
        double fvkval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
        double rhsteinval = Convert.ToDouble(
          this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]);

        // Selecting the brick type first starts the chain, which fills the stone type and stone
        // form lists that the following lines select from.
        comboBoxBrickType.SelectedItem = Global.E2d(matVal);
        // A stored brick type of none is shown as no selection by forcing index -1.
        if (matVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none)
        {
          comboBoxBrickType.SelectedIndex = -1;
        }
        // The brick type handler is run directly so the lower combos are cleared and refilled for
        // the stored brick type even if the assignment above raised no change event.
        comboBoxBrickType_SelectedIndexChanged(null, null);
        // The remaining combos are set parent before child: each selection that changes the index
        // runs that combo's handler, which fills the next combo, so a child set before its parent
        // would find an empty list.
        comboBoxStoneType.SelectedItem = Global.E2d(stone);
        comboBoxStoneType2.SelectedItem = Global.E2d(stone2);
        // Strength items are the ints from sfkList, bulk density items are doubles and mortar
        // items are raw MortarType_v2 values, so these three are selected by value without
        // Global.E2d, unlike the combos holding EnumDesc items.
        comboBoxStoneStrength.SelectedItem = stoneStrength;
        comboBoxEditBulkDensityClass.SelectedItem = BulkDensClass;
        comboBoxMortar.SelectedItem = mortar;
        comboBoxEditStoneForm.SelectedItem = Global.E2d(stoneForm);
        //Check
        this.curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nuval;
        // Together with the write just above, these lines put back the values captured before the
        // chain, so the stored numbers survive the table lookups that SetPropertyVals ran on every
        // step.
        this.curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TeAusKoef;
        this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = mfval;
        this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = sfval;
        this.curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fkval;
        this.curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvkval;

      }
      #endregion
      #region Vorbereiten des Steins für Wandscheibener Mauerwerk
      // The confined masonry button appears only when a global norm exists and reports confined
      // masonry; with no norm it stays hidden.
      if (Global.norm != null &&
        Global.norm.IsConfinedMasonry())
      {
        this.simpleButtonConfinedMasonry.Visible = true;

      }
      else
      {
        this.simpleButtonConfinedMasonry.Visible = false;
      }
      #endregion
    }
    #endregion
    #region CurType Getter and Setter

    /// <summary>
    /// Getting returns the base value; setting a new material replays the same chain as the
    /// constructor so the combos and properties match it.
    /// </summary>
    public override MType CurType
    {
      get
      {
        return base.CurType;
      }
      set
      {
        // The locals default to 0 and are filled only from a non-null incoming material.
        double nuval = 0;
        double TeAusKoef = 0;
        double mfval = 0;
        double sfval = 0;
        double fkval = 0;
        double fvkval = 0;
        double rhsteinval = 0;
        // The numeric properties are read from the incoming material before base.CurType is set
        // and before any combo changes, because the chain below overwrites them through
        // SetPropertyVals.
        if (value != null)
        {
          nuval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
          TeAusKoef = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
          mfval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
          sfval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
          fkval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
          fvkval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
          rhsteinval = Convert.ToDouble(
            value[Text_NoTranslation.MaterialProperty_Rohdichte]);
        }
        base.CurType = value;
        // As in the constructor, the choices are captured before the first selection starts the
        // chain that resets them; the combos are then set top-down and the captured numbers
        // written back.
        if (this.curType != null)
        {
          Masonry_DefinitionsDIN_EN_v2.MaterialType_v2 matVal =
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal;
          Masonry_DefinitionsDIN_EN_v2.StoneType_v2 stone =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal;
          Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortar =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal;
          Masonry_DefinitionsDIN_EN_v2.StoneType2_v2 stone2 =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val;
          Masonry_DefinitionsDIN_EN_v2.StoneForm_v2 stoneForm =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal;
          int stoneStrength =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength;
          double BulkDensClass =
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass;
          comboBoxBrickType.SelectedItem = Global.E2d(matVal);
          if (matVal == Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none)
          {
            comboBoxBrickType.SelectedIndex = -1;
          }
          // Run directly so the lower combos match the new material's brick type even when the
          // assignment above leaves the index unchanged and raises no event, for example when the
          // old and new materials share a brick type.
          comboBoxBrickType_SelectedIndexChanged(null, null);
          comboBoxStoneType.SelectedItem = Global.E2d(stone);
          comboBoxStoneType2.SelectedItem = Global.E2d(stone2);
          comboBoxStoneStrength.SelectedItem = stoneStrength;
          comboBoxEditBulkDensityClass.SelectedItem = BulkDensClass;
          comboBoxMortar.SelectedItem = mortar;
          comboBoxEditStoneForm.SelectedItem = Global.E2d(stoneForm);
          //Check
          this.curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nuval;
          this.curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TeAusKoef;
          this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = mfval;
          this.curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = sfval;
          this.curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fkval;
          this.curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvkval;

        }
      }
    }
    #endregion
    #region Events
    #region MauerstoffCombo
    /// <summary>
    /// Top of the chain. A selected brick type empties all six lower combos, stores its enum in
    /// BrickTypeVal and refills the stone type and stone form lists. No selection sets every stored
    /// choice back to none, -1 or 0.
    /// </summary>
    private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxBrickType.SelectedIndex != -1)
          {
            // The matching matComb entry is found by combo index, which holds because the combo
            // was filled from matComb in order.
            Masonry_DefinitionsDIN_EN_v2.AllowedMaterialTypes_v2 matComb =
              Masonry_DefinitionsDIN_EN_v2.matComb[comboBoxBrickType.SelectedIndex];
            //Reset all
            comboBoxStoneType.Properties.Items.Clear();
            comboBoxStoneType.SelectedIndex = -1;
            // The handler is called directly after clearing so StoneTypeVal is reset and its own
            // lower combos are cleared without relying on the index change to raise an event; the
            // same pattern follows for each lower combo.
            comboBoxStoneType_SelectedIndexChanged(null, null);
            comboBoxStoneType2.Properties.Items.Clear();
            comboBoxStoneType2.SelectedIndex = -1;
            comboBoxStoneType2_SelectedIndexChanged(null, null);
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);
            comboBoxEditStoneForm.Properties.Items.Clear();
            comboBoxEditStoneForm.SelectedIndex = -1;
            comboBoxEditStoneForm_SelectedIndexChanged(null, null);

            //Setting the value for BrickType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal =
                            (Masonry_DefinitionsDIN_EN_v2.MaterialType_v2)
                            (((EnumDesc)comboBoxBrickType.SelectedItem).e);
            // Stone types are added in stoneComb order for this brick type, so their combo index
            // points into matComb[brick].stoneComb.
            foreach (Masonry_DefinitionsDIN_EN_v2.AllowedStoneType_v2 stoneComb in matComb.stoneComb)
            {
              comboBoxStoneType.Properties.Items.Add(Global.E2d(stoneComb.stone));
            }
            // For Porenbetonsteine the stone form list holds only Porenbetonplanstein and it is
            // selected at once, which runs the stone form handler and stores it; other brick types
            // get Hochloch, Hohlblock and Vollstein with no preselection.
            if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
              Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine)
            {
              //Automatisches Ergänzen des Planstein als Form für Porenbetonsteine
              comboBoxEditStoneForm.Properties.Items.Add(
                Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Porenbetonplanstein));
              comboBoxEditStoneForm.SelectedItem =
                Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Porenbetonplanstein);
            }
            else
            {
              comboBoxEditStoneForm.Properties.Items.Add(
                Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Hochloch));
              comboBoxEditStoneForm.Properties.Items.Add(
                Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Hohlblock));
              comboBoxEditStoneForm.Properties.Items.Add(
                Global.E2d(Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Vollstein));
            }
          }
          else
          {
            //Setting the value for BrickType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal =
                            Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.none;
            // With no brick type, each lower combo is cleared and its handler run, and the
            // matching field is also set explicitly to its empty value: none for the enums, -1 for
            // StoneStrength and 0 for BulkDensClass.
            comboBoxStoneType.Properties.Items.Clear();
            comboBoxStoneType.SelectedIndex = -1;
            comboBoxStoneType_SelectedIndexChanged(null, null);

            //Setting the value for StoneType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal =
                            Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
            comboBoxStoneType2.Properties.Items.Clear();
            comboBoxStoneType2.SelectedIndex = -1;
            comboBoxStoneType2_SelectedIndexChanged(null, null);

            //Setting the value for StoneType2
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val =
                            Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);

            //Setting the value for MortarType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal =
                            Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);

            //Setting the value for StoneStrength
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength = -1;
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);

            //Setting the value for RohDichte
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass = 0;
            comboBoxEditStoneForm.Properties.Items.Clear();
            comboBoxEditStoneForm.SelectedIndex = -1;
            comboBoxEditStoneForm_SelectedIndexChanged(null, null);

            //Setting the value for StoneForm
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal =
                            Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none;
          }

          // Recomputes once more after all resets and the new BrickTypeVal are in place; each
          // nested handler already recomputed on the way.
          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        // Any exception in the chain is shown in an error box; changes made before the failure
        // stay in the material and the combos.
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region StoneFestigkeitCombo
    /// <summary>
    /// The chosen stone strength decides which bulk density classes and mortar types are offered.
    /// Both combos are cleared and refilled from the lists for this strength, and the strength is
    /// stored as an int; with no selection StoneStrength becomes -1.
    /// </summary>
    private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxStoneStrength.SelectedIndex != -1)
          {
            // Needs brick, stone type and second stone type all selected; this holds in normal use
            // because strength items are only added once a second stone type is chosen.
            Masonry_DefinitionsDIN_EN_v2.AllowedStoneType2_v2 stone2 =
              Masonry_DefinitionsDIN_EN_v2.matComb[comboBoxBrickType.SelectedIndex].
              stoneComb[comboBoxStoneType.SelectedIndex].stone2Comb[comboBoxStoneType2.SelectedIndex];
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);

            // bulkDensList and mortarList are indexed by the strength combo index, so they run
            // parallel to sfkList: for the third strength offered, index 2 picks the third list of
            // each.
            foreach (double bdClass in stone2.bulkDensList[comboBoxStoneStrength.SelectedIndex])
            {

              comboBoxEditBulkDensityClass.Properties.Items.Add(
              bdClass);
            }
            foreach (Masonry_DefinitionsDIN_EN_v2.MortarType_v2 mortarType in
            stone2.mortarList[comboBoxStoneStrength.SelectedIndex])
            {
              comboBoxMortar.Properties.Items.Add(
                mortarType);
            }
            //Setting the value for StoneStrength
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength =
                            (int)comboBoxStoneStrength.SelectedItem;
          }
          else
          {
            // No strength: both dependent combos are emptied and their fields reset, then
            // StoneStrength is set to -1, which SetPropertyVals maps to no strength index.
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            //Setting the value for StoneStrength
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength = -1;
          }
          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region MörtelCombo
    /// <summary>
    /// Mortar items are raw MortarType_v2 values added by the strength handler, so the selected
    /// item is cast straight to the enum; no selection stores none.
    /// </summary>
    private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxMortar.SelectedIndex != -1)
          {
            //Setting the value for MortarType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal =
                            (Masonry_DefinitionsDIN_EN_v2.MortarType_v2)
                            comboBoxMortar.SelectedItem;
          }
          else
          {
            //Setting the value for MortarType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal =
                            Masonry_DefinitionsDIN_EN_v2.MortarType_v2.none;
          }
          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region Stirnfugen fehlen Check
    /// <summary>
    /// Stores the checkbox state in ButtJointMortared and recomputes the properties.
    /// </summary>
    private void jointMortared_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          //Setting the value for JointMortared
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).ButtJointMortared =
            jointMortared.Checked;
          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region Fugenanbindung
    /// <summary>
    /// Changes nothing in the material itself; it only recomputes the properties.
    /// </summary>
    private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region S2Combo
    /// <summary>
    /// The chosen second stone type decides the stone strengths offered. The mortar, strength and
    /// bulk density combos are cleared and reset, sfkList fills the strength combo and the enum
    /// goes into StoneType2Val. No selection stores none.
    /// </summary>
    private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxStoneType2.SelectedIndex != -1)
          {
            // Found by walking matComb with the brick, stone type and second stone type indices,
            // so both higher combos must have a selection.
            Masonry_DefinitionsDIN_EN_v2.AllowedStoneType2_v2 stone2 =
              Masonry_DefinitionsDIN_EN_v2.matComb[comboBoxBrickType.SelectedIndex].
              stoneComb[comboBoxStoneType.SelectedIndex].stone2Comb[comboBoxStoneType2.SelectedIndex];
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);


            // Strengths are added as plain ints in sfkList order; that order is the index the
            // strength handler later uses in bulkDensList and mortarList.
            foreach (int sfk in stone2.sfkList)
            {
              comboBoxStoneStrength.Properties.Items.Add(
              sfk);
            }

            //Setting the value for StoneType2
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val =
                            (Masonry_DefinitionsDIN_EN_v2.StoneType2_v2)
                            (((EnumDesc)comboBoxStoneType2.SelectedItem).e);
          }
          else
          {
            // The same resets as above, without refilling, before StoneType2Val becomes none.
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);

            //Setting the value for StoneType2
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val =
                            Masonry_DefinitionsDIN_EN_v2.StoneType2_v2.none;

          }

          SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(
          ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
        MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion
    #region Properties
    /// <summary>
    /// Recomputes every derived masonry value from the material's stored choices and writes the
    /// results into its properties by name, then refreshes the property tree. It reads only the
    /// material, not the combos, so it gives the same result wherever in the chain it runs; unset
    /// choices map to index -1 or fall through to 0.
    /// </summary>
    private void SetPropertyVals()
    {
      MaterialDIN_EN_1996_NA_DE_v2 materialDIN_EN_1996_NA_DE_v2 =
      (MaterialDIN_EN_1996_NA_DE_v2)(this.curType);

      //EModul, fmwk, fvko
      double EMod = 0; double fkwk = 0; double fmwk = 0; double fvko = 0;
      double TeAusKoef = 0; double EndKrieWert = 0; double nuval = 0;
      double rhsteinval = 0; double fstwk = 0;

      // Maps the mortar to the index used by the mortar tables: II 0, IIa 1, III 2, IIIa 3, LM21
      // 4, LM36 5, DM 6; none or any other value stays -1.
      int MortarIndex = -1;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.II)
        MortarIndex = 0;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIa)
        MortarIndex = 1;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.III)
        MortarIndex = 2;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.IIIa)
        MortarIndex = 3;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM21)
        MortarIndex = 4;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.LM36)
        MortarIndex = 5;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM)
        MortarIndex = 6;

      // Maps the stone strength class to a table index in ascending order, for example 12 gives 5
      // and 60 gives 11; the -1 stored for no strength, or any unlisted value, stays -1.
      int SFKIndex = -1;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 2)
        SFKIndex = 0;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 4)
        SFKIndex = 1;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 6)
        SFKIndex = 2;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 8)
        SFKIndex = 3;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 10)
        SFKIndex = 4;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 12)
        SFKIndex = 5;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 16)
        SFKIndex = 6;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 20)
        SFKIndex = 7;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 28)
        SFKIndex = 8;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 36)
        SFKIndex = 9;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 48)
        SFKIndex = 10;
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneStrength == 60)
        SFKIndex = 11;

      // These are separate ifs rather than else-if, but at most one can match a single enum value;
      // the index runs from Mauerziegel 0 to Porenbetonsteine 4, with -1 for none.
      int MaterialTypeIndex = -1;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel)
        MaterialTypeIndex = 0;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine)
        MaterialTypeIndex = 1;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Leichtbetonsteine)
        MaterialTypeIndex = 2;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Betonsteine)
        MaterialTypeIndex = 3;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine)
        MaterialTypeIndex = 4;

      // Stone strength comes from the strength index, mortar strength and fvko from the mortar
      // index, and the modulus factor from the material index. The masonry strength fkwk is looked
      // up from the four enum choices together with the two strengths just found.
      fstwk = DIN_EN_1996_1_1_NA_DE_Tables_v2.GetFstValue(SFKIndex);
      fmwk = DIN_EN_1996_1_1_NA_DE_Tables_v2.GetFmValue(MortarIndex);
      fvko = DIN_EN_1996_1_1_NA_DE_Tables_v2.GetFvk0Value(MortarIndex);
      EMod = DIN_EN_1996_1_1_NA_DE_Tables_v2.GetEModFactor(MaterialTypeIndex);
      fkwk = DIN_EN_1996_1_1_NA_DE_Tables_v2.GetFkValue(
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal,
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal,
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal,
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneType2Val,
        fstwk, fmwk);
      // The modulus is the factor times fkwk; for example a factor of 1000 with fkwk 5 gives 5000.
      EMod = EMod * fkwk;

      double KlasseRhoValue =
      DIN_EN_1996_1_1_NA_DE_Tables_v2.GetBulkDens(
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal,
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal,
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass);

      // A NaN from the tables becomes 0 for EMod, fkwk, fmwk, fstwk and KlasseRhoValue, so these
      // show 0 rather than NaN.
      if (double.IsNaN(EMod)) { EMod = 0; }
      if (double.IsNaN(fkwk)) { fkwk = 0; }
      if (double.IsNaN(fmwk)) { fmwk = 0; }
      if (double.IsNaN(fstwk)) { fstwk = 0; }
      if (double.IsNaN(KlasseRhoValue)) { KlasseRhoValue = 0; }

      // The density value is the table value times 100, so a table value of 2.0 gives 200.
      rhsteinval = KlasseRhoValue * 100;

      //Querkontraktionszahl
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel ||
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine)
      {
        // nuval depends only on the brick type: 0.1 here, 0.2 for Leichtbetonsteine and
        // Betonsteine, 0.25 for Porenbetonsteine, and 0 for none.
        nuval = 0.1;
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Leichtbetonsteine ||
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Betonsteine)
      {
        nuval = 0.2;
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine)
      {
        nuval = 0.25;
      }

      // TeAusKoef depends on the brick type alone, while EndKrieWert also depends on the mortar;
      // any mortar not matched in a branch leaves EndKrieWert at 0, and brick type none leaves
      // both at 0.
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Mauerziegel)
      {
        TeAusKoef = 6e-6;

        // Mauerziegel: EndKrieWert is 1 with a normal mortar, 2 with an LM mortar, and 0 if
        // neither test holds.
        if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal))
        {
          EndKrieWert = 1;
        }
        else if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isLmMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal))
        {
          EndKrieWert = 2;
        }
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
         Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Kalksandsteine)
      {
        TeAusKoef = 8e-6;

        // Kalksandsteine: 1.5 with a normal mortar or DM, otherwise 0.
        if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal) ||
          ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
          Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM)
        {
          EndKrieWert = 1.5;
        }
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Betonsteine)
      {
        TeAusKoef = 10e-6;

        // Betonsteine: 1 with a normal mortar, otherwise 0.
        if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal))
        {
          EndKrieWert = 1;
        }
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Leichtbetonsteine)
      {
        TeAusKoef = 10e-6;

        // Leichtbetonsteine: 2 with either a normal or an LM mortar, otherwise 0.
        if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal))
        {
          EndKrieWert = 2;
        }
        else if (DIN_EN_1996_1_1_NA_DE_Tables_v2.isLmMortar(((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal))
        {
          EndKrieWert = 2;
        }
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BrickTypeVal ==
        Masonry_DefinitionsDIN_EN_v2.MaterialType_v2.Porenbetonsteine)
      {
        TeAusKoef = 8e-6;

        // Porenbetonsteine: 0.5 only with DM.
        if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).MortarTypeVal ==
          Masonry_DefinitionsDIN_EN_v2.MortarType_v2.DM)
        {
          EndKrieWert = 0.5;
        }
      }

      //Element EIN
      bool ElemMasonry = false;
      // Element masonry is on only for the stone type Planelemente. The flag is stored in the
      // material and later shows or hides the element height, element length and Ueberbindemass
      // properties.
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal ==
       Masonry_DefinitionsDIN_EN_v2.StoneType_v2.Planelemente)
      {
        ElemMasonry = true;
      }
      ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).ElementMasonry = ElemMasonry;
      // The calculated stone tensile strength is a fraction of fstwk chosen by stone form: 0.02,
      // 0.026 or 0.032 times fstwk, for example 0.032 × 10 = 0.32 for Vollstein. No stone form
      // leaves it at 0.
      double fbtcal = 0;
      if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal ==
       Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Hohlblock)
      {
        fbtcal = 0.02 * fstwk;
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal ==
       Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Hochloch)
      {
        fbtcal = 0.026 * fstwk;
      }
      else if (((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal ==
       Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Vollstein)
      {
        fbtcal = 0.032 * fstwk;
      }

      else if (((MaterialDIN_EN_1996_NA_DE_v2)
        (this.curType)).StoneFormVal ==
        Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.Porenbetonplanstein)
      {
        // For Porenbetonplanstein the fraction shrinks as fstwk grows: with fstwk 25 the root term
        // is 1, giving 0.0656 × 25 / 1.7 ≈ 0.965.
        fbtcal = 0.0656 *
          (fstwk / (0.7 + Math.Pow((fstwk / 25), 0.5)));
      }

      // The concrete and steel update calls receive the material with its ConcreteType and
      // SteelType on every recompute, before the loop below writes the masonry values.
      ConcreteDIN_EN_NA_DE.UpdateProps(
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)),
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).ConcreteType);
      SteelDIN_EN.UpdateProps(
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)),
        ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).SteelType);

      // Each computed value goes to the property whose Name equals its text constant. Properties
      // with other names keep their values, and the three element dimension properties only have
      // their visibility changed.
      foreach (MTypeProperty property in materialDIN_EN_1996_NA_DE_v2.Properties)
      {
        //Ausgabe für Elastizitätsmodul
        if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name)
        {
          property.Value = EMod;
        }
        //Ausgabe für Temperaturausdehnungskoeffizient
        else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name)
        {
          property.Value = TeAusKoef;
        }
        //Ausgabe für Mauerwerksdruckfestigkeit
        else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == property.Name)
        {
          property.Value = fkwk;
        }
        //Ausgabe für Mauerwerkshaftscherfestigkeit
        else if (Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == property.Name)
        {
          property.Value = fvko;
        }
        //Ausgabe für Mörteldruckfestigkeit
        else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == property.Name)
        {
          property.Value = fmwk;
        }
        //Ausgabe für Steindruckfestigkeit
        else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == property.Name)
        {
          property.Value = fstwk;
        }
        //Ausgabe für Querkontraktionszahl
        else if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name)
        {
          property.Value = nuval;
        }
        //Ausgabe für Endkriechwert
        else if (Text_NoTranslation.MaterialProperty_Endkriechwert == property.Name)
        {
          property.Value = EndKrieWert;
        }
        //Ausgabe für Rohdichte
        else if (Text_NoTranslation.MaterialProperty_Rohdichte == property.Name)
        {
          property.Value = rhsteinval;
        }
        //Ausgabe für rechnerische Steinzugfestigkeit
        else if (Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit == property.Name)
        {
          property.Value = fbtcal;
        }
        //Ausgabe für Mauerwerksabmaße
        else if (Text_NoTranslation.MaterialProperty_Elementhoehe == property.Name)
        {
          if (ElemMasonry)
          {
            property.Visible = true;
          }
          else
          {
            property.Visible = false;
          }
        }
        else if (Text_NoTranslation.MaterialProperty_Elementlaenge == property.Name)
        {
          if (ElemMasonry)
          {
            property.Visible = true;
          }
          else
          {
            property.Visible = false;
          }
        }
        else if (Text_NoTranslation.MaterialProperty_Ueberbindemass == property.Name)
        {
          if (ElemMasonry)
          {
            property.Visible = true;
          }
          else
          {
            property.Visible = false;
          }
        }
      }
      // Refreshed so the new values and visibility show in the tree.
      propertyTree.RefreshDataSource();
    }
    #endregion
    #region S1Combo
    /// <summary>
    /// The chosen stone type goes into StoneTypeVal and fills the second stone type list, after the
    /// second stone type, mortar, strength and bulk density combos are cleared and reset; no
    /// selection stores none and does the same resets. Exceptions here are swallowed without a
    /// message.
    /// </summary>
    private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxStoneType.SelectedIndex != -1)
          {
            // Found from the brick and stone type combo indices, so a brick type must be selected.
            Masonry_DefinitionsDIN_EN_v2.AllowedStoneType_v2 stoneComb =
              Masonry_DefinitionsDIN_EN_v2.matComb[comboBoxBrickType.SelectedIndex].stoneComb[comboBoxStoneType.SelectedIndex];
            //Reseting the comboboxes
            comboBoxStoneType2.Properties.Items.Clear();
            comboBoxStoneType2.SelectedIndex = -1;
            comboBoxStoneType2_SelectedIndexChanged(null, null);
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);
            //Setting the value for StoneType
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal =
                            (Masonry_DefinitionsDIN_EN_v2.StoneType_v2)
                            (((EnumDesc)comboBoxStoneType.SelectedItem).e);
            // Second stone types are added in stone2Comb order, which is the index later used to
            // reach sfkList.
            foreach (Masonry_DefinitionsDIN_EN_v2.AllowedStoneType2_v2 stone2comb in stoneComb.stone2Comb)
            {
              comboBoxStoneType2.Properties.Items.Add(
               Global.E2d(stone2comb.stone2));
            }
          }
          else
          {
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneTypeVal =
            Masonry_DefinitionsDIN_EN_v2.StoneType_v2.none;
            comboBoxStoneType2.Properties.Items.Clear();
            comboBoxStoneType2.SelectedIndex = -1;
            comboBoxStoneType2_SelectedIndexChanged(null, null);
            comboBoxMortar.Properties.Items.Clear();
            comboBoxMortar.SelectedIndex = -1;
            comboBoxMortar_SelectedIndexChanged(null, null);
            comboBoxStoneStrength.Properties.Items.Clear();
            comboBoxStoneStrength.SelectedIndex = -1;
            comboBoxStoneStrength_SelectedIndexChanged(null, null);
            comboBoxEditBulkDensityClass.Properties.Items.Clear();
            comboBoxEditBulkDensityClass.SelectedIndex = -1;
            comboBoxEditBulkDensityClass_SelectedIndexChanged(null, null);
          }
          SetPropertyVals();
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
    #region Rohdichteklasse Combo
    /// <summary>
    /// Stores the chosen class as a double in BulkDensClass, or 0 with no selection, then
    /// recomputes; it leaves the other combos alone and swallows exceptions silently.
    /// </summary>
    private void comboBoxEditBulkDensityClass_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxEditBulkDensityClass.SelectedIndex != -1)
          {
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass =
                            (double)(comboBoxEditBulkDensityClass.SelectedItem);
          }
          else
          {
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).BulkDensClass = 0;
          }
          SetPropertyVals();
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
    #region Steinform Combo
    /// <summary>
    /// Stores the chosen stone form or none and recomputes; exceptions are swallowed silently.
    /// </summary>
    private void comboBoxEditStoneForm_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.curType != null)
        {
          if (comboBoxEditStoneForm.SelectedIndex != -1)
          {
            //Setting the value for StoneForm
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal =
                           (Masonry_DefinitionsDIN_EN_v2.StoneForm_v2)
                            (((EnumDesc)comboBoxEditStoneForm.SelectedItem).e);
          }
          else
          {
            //Setting the value for StoneForm
            ((MaterialDIN_EN_1996_NA_DE_v2)(this.curType)).StoneFormVal =
                           (Masonry_DefinitionsDIN_EN_v2.StoneForm_v2.none);


          }
          SetPropertyVals();
        }
      }
      catch (Exception)
      {


      }
    }
    #endregion
    #region Confined Masonry Button
    /// <summary>
    /// Opens the confined masonry dialog for the current material and refreshes the property values afterwards.
    /// </summary>
    protected override void simpleButtonConfinedMasonry_Click(object sender, EventArgs e)
    {
      // Shows the confined masonry dialog modally for the material and recomputes once it closes;
      // any exception from the dialog or the recompute is dropped without a message.
      try
      {
        MaterialDIN_EN_1996_NA_DE_v2 mtype = this.curType as MaterialDIN_EN_1996_NA_DE_v2;
        ConfinedMasonry_EditForm cfmdg = new ConfinedMasonry_EditForm(mtype);
        cfmdg.ShowDialog();
        SetPropertyVals();
      }
      catch (Exception)
      {


      }
    }
    #endregion
    #endregion
    #region InitializeComponent
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases the designer container when disposing, then lets the base control dispose its own
      // parts.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDIN_EN_1996_NA_DE_v2_EditControl));
      this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxStoneType2 = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxStoneType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlBulkDensClass = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditBulkDensityClass = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlStoneForm = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditStoneForm = new DevExpress.XtraEditors.ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
      this.propertyGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBulkDensityClass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStoneForm.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      // 
      // labelControl3
      // 
      resources.ApplyResources(this.labelControl3, "labelControl3");
      // 
      // labelControl4
      // 
      resources.ApplyResources(this.labelControl4, "labelControl4");
      // 
      // mortar
      // 
      resources.ApplyResources(this.mortar, "mortar");
      // 
      // brickType
      // 
      resources.ApplyResources(this.brickType, "brickType");
      // 
      // jointMortared
      // 
      resources.ApplyResources(this.jointMortared, "jointMortared");
      this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
      // 
      // comboBoxStoneStrength
      // 
      resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
      this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
      // 
      // checkElementMasonry
      // 
      resources.ApplyResources(this.checkElementMasonry, "checkElementMasonry");
      this.checkElementMasonry.Properties.Appearance.Options.UseTextOptions = true;
      this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      // 
      // simpleButtonConfinedMasonry
      // 
      resources.ApplyResources(this.simpleButtonConfinedMasonry, "simpleButtonConfinedMasonry");
      // 
      // labelmm
      // 
      resources.ApplyResources(this.labelmm, "labelmm");
      // 
      // labelWidth
      // 
      resources.ApplyResources(this.labelWidth, "labelWidth");
      // 
      // masonryWidth
      // 
      resources.ApplyResources(this.masonryWidth, "masonryWidth");
      this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
      this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      // 
      // panelControlPropertyTree
      // 
      resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
      // 
      // typeName
      // 
      resources.ApplyResources(this.typeName, "typeName");
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      // 
      // propertyGroup
      // 
      this.propertyGroup.Controls.Add(this.labelControlStoneForm);
      this.propertyGroup.Controls.Add(this.comboBoxEditStoneForm);
      this.propertyGroup.Controls.Add(this.labelControlBulkDensClass);
      this.propertyGroup.Controls.Add(this.comboBoxEditBulkDensityClass);
      this.propertyGroup.Controls.Add(this.labelControl7);
      this.propertyGroup.Controls.Add(this.comboBoxStoneType);
      this.propertyGroup.Controls.Add(this.labelControl6);
      this.propertyGroup.Controls.Add(this.comboBoxStoneType2);
      this.propertyGroup.Controls.Add(this.comboBoxMortar);
      this.propertyGroup.Controls.Add(this.comboBoxBrickType);
      resources.ApplyResources(this.propertyGroup, "propertyGroup");
      this.propertyGroup.Controls.SetChildIndex(this.simpleButtonConfinedMasonry, 0);
      this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrickType, 0);
      this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
      this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
      this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
      this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
      this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType2, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl7, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxEditBulkDensityClass, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControlBulkDensClass, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxEditStoneForm, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControlStoneForm, 0);
      // 
      // comboBoxBrickType
      // 
      resources.ApplyResources(this.comboBoxBrickType, "comboBoxBrickType");
      this.comboBoxBrickType.Name = "comboBoxBrickType";
      this.comboBoxBrickType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrickType.Properties.Buttons"))))});
      this.comboBoxBrickType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxBrickType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrickType_SelectedIndexChanged);
      // 
      // comboBoxMortar
      // 
      resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
      this.comboBoxMortar.Name = "comboBoxMortar";
      this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
      this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
      // 
      // labelControl6
      // 
      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";
      // 
      // comboBoxStoneType2
      // 
      resources.ApplyResources(this.comboBoxStoneType2, "comboBoxStoneType2");
      this.comboBoxStoneType2.Name = "comboBoxStoneType2";
      this.comboBoxStoneType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType2.Properties.Buttons"))))});
      this.comboBoxStoneType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxStoneType2.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType2_SelectedIndexChanged);
      // 
      // labelControl7
      // 
      resources.ApplyResources(this.labelControl7, "labelControl7");
      this.labelControl7.Name = "labelControl7";
      // 
      // comboBoxStoneType
      // 
      resources.ApplyResources(this.comboBoxStoneType, "comboBoxStoneType");
      this.comboBoxStoneType.Name = "comboBoxStoneType";
      this.comboBoxStoneType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType.Properties.Buttons"))))});
      this.comboBoxStoneType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxStoneType.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType_SelectedIndexChanged);
      // 
      // labelControlBulkDensClass
      // 
      resources.ApplyResources(this.labelControlBulkDensClass, "labelControlBulkDensClass");
      this.labelControlBulkDensClass.Name = "labelControlBulkDensClass";
      // 
      // comboBoxEditBulkDensityClass
      // 
      resources.ApplyResources(this.comboBoxEditBulkDensityClass, "comboBoxEditBulkDensityClass");
      this.comboBoxEditBulkDensityClass.Name = "comboBoxEditBulkDensityClass";
      this.comboBoxEditBulkDensityClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditBulkDensityClass.Properties.Buttons"))))});
      this.comboBoxEditBulkDensityClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditBulkDensityClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBulkDensityClass_SelectedIndexChanged);
      // 
      // labelControlStoneForm
      // 
      resources.ApplyResources(this.labelControlStoneForm, "labelControlStoneForm");
      this.labelControlStoneForm.Name = "labelControlStoneForm";
      // 
      // comboBoxEditStoneForm
      // 
      resources.ApplyResources(this.comboBoxEditStoneForm, "comboBoxEditStoneForm");
      this.comboBoxEditStoneForm.Name = "comboBoxEditStoneForm";
      this.comboBoxEditStoneForm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditStoneForm.Properties.Buttons"))))});
      this.comboBoxEditStoneForm.Properties.ShowToolTipForTrimmedText = DevExpress.Utils.DefaultBoolean.True;
      this.comboBoxEditStoneForm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditStoneForm.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStoneForm_SelectedIndexChanged);
      // 
      // MaterialDIN_EN_1996_NA_DE_v2_EditControl
      // 
      this.Name = "MaterialDIN_EN_1996_NA_DE_v2_EditControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
      this.propertyGroup.ResumeLayout(false);
      this.propertyGroup.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBulkDensityClass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStoneForm.Properties)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Combo boxes and labels this control adds to the base control's editors; InitializeComponent
    /// creates them, places them in propertyGroup and wires each combo to its handler.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
    protected DevExpress.XtraEditors.LabelControl labelControl6;
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;
    protected DevExpress.XtraEditors.LabelControl labelControl7;
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;
    protected DevExpress.XtraEditors.LabelControl labelControlBulkDensClass;
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBulkDensityClass;
    protected DevExpress.XtraEditors.LabelControl labelControlStoneForm;
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStoneForm;
    #endregion
  }
}
