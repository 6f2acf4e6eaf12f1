/*
 * Edits a masonry material whose values come from approval data. Cascading combo boxes let the
 * user pick a group, then an approval, then stone strength, width, mortar and density class, and
 * each selection handler writes its choice into the shared material held in curType. Choosing a
 * group fills the approval list. Choosing an approval refills the four dependent lists and resets
 * them, and their own handlers then zero the stored choices. SetPropertyVals looks up Emod, Fk,
 * Fvk0, Fxk2 and the approval-wide values by the selected combo positions, writes them into the
 * material's property list and refreshes the tree. Loading a material runs the same chain in
 * dependency order and restores each stored value after the handler that cleared it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZALRINIX
{
  /// <summary>
  /// Editor for masonry with a building-authority approval. Every list below the approval group is
  /// filled from the approval data of the current selection, so each choice narrows the next:
  /// group, then approval, then stone strength, width, mortar and density class.
  /// </summary>
  public class MaterialLicencedMasonry1053_1_EditControl : MaterialCommonMasonry_EditControl
  {
    #region Designer Fields

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds approval names as strings. Its selected text is the name passed, together with the
    /// group, to the data lookups.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
    /// <summary>
    /// Holds Masonry_Definitions.MortarGroup values, so the selected item casts straight back to
    /// the enum. Its index is the mortar position given to GetFkValue and GetFvk0Value.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
    /// <summary>
    /// Holds widths as ints. A cleared selection converts to 0, the value that means no width.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
    protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
    protected DevExpress.XtraEditors.SimpleButton buttonLicence;
    protected DevExpress.XtraEditors.LabelControl labelControl6;
    /// <summary>
    /// Its selected class is turned into a bulk density by GetBulkDensity before it is stored in
    /// the material.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
    /// <summary>
    /// Shows the approval's short name from GetShortName. It is emptied when no approval is
    /// selected.
    /// </summary>
    protected DevExpress.XtraEditors.LabelControl labelLicenseName;
    /// <summary>
    /// Hidden and forced on when the approval always uses the reduced factor. Otherwise it is shown
    /// and set to off on each approval change.
    /// </summary>
    protected DevExpress.XtraEditors.CheckEdit checkReducedAmountOfOffset;
    protected DevExpress.XtraEditors.LabelControl labelLicGroup;
    /// <summary>
    /// Holds group names. An approval can only be picked after a group, because the approval list
    /// is filled from this choice.
    /// </summary>
    protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;

    #endregion

    #region Constructor & Destructor

    /// <summary>
    /// Builds the controls only. No group list is loaded and no material is shown, unlike the
    /// constructor that takes a material.
    /// </summary>
    public MaterialLicencedMasonry1053_1_EditControl() : base()
    {
      InitializeComponent();
      Global.SetScale(this);
    }

    /// <summary>
    /// Loads the group list and then shows the values of the passed material. The selection steps
    /// repeat the CurType setter and must stay in step with it.
    /// </summary>
    public MaterialLicencedMasonry1053_1_EditControl(MaterialLicencedMasonry1053_1 selectedType, Norm usedNorm) : base(selectedType, usedNorm)
    {
      // InitializeComponent wires the selection handlers, so each selection made further down in
      // this constructor runs them.
      InitializeComponent();
      Global.SetScale(this);

      // Stone strengths are added only once an approval is chosen, because the permitted values
      // depend on it.
      comboBoxStoneStrength.Properties.Items.Clear();

      // Adding items selects none, so no handler runs while the group list is filled. Entries keep
      // the order the data returns them in.
      foreach (string licenceGroup in LicencedMasonry_Data.GetLicenceGroupNames(1))
      {
        this.comboBoxLicenceGroup.Properties.Items.Add(licenceGroup);
      }

      // Set selected items
      if (curType != null)
      {
        // All stored values are read before any combo is touched. Selecting the group or approval
        // fires their SelectedIndexChanged handlers, which clear the dependent selections and
        // write 0, none or an empty name back into the material. Without this snapshot the stored
        // choices would be lost.
        string selectedLicenseName = ((MaterialLicencedMasonry1053_1)this.curType).LicenseName;
        int selectedWidth = ((MaterialLicencedMasonry1053_1)this.curType).Width;
        int selectedStrength = ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength;
        // The density is held in the property indexer rather than a typed member, so it is read
        // and converted like any other property value.
        double selectedDensity = Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
        Masonry_Definitions.MortarGroup selectedMortar = ((MaterialLicencedMasonry1053_1)this.curType).MortarVal;
        bool reducedOffsetInteraction = ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
        // The group has to be selected first, because its handler fills the approval list. The
        // approval selection in turn fills the strength, width, mortar and density lists.
        comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup;
        ((MaterialLicencedMasonry1053_1)this.curType).LicenseName = selectedLicenseName;
        // The name was overwritten by the group handler, so it is written back from the snapshot
        // before it is selected.
        this.comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).LicenseName;
        ((MaterialLicencedMasonry1053_1)this.curType).Width = selectedWidth;
        // A width of 0 stands for no choice. The selection is cleared instead of looking for a 0
        // item.
        if (((MaterialLicencedMasonry1053_1)this.curType).Width > 0)
          this.comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).Width;
        else
        {
          // Clearing fires the width handler, which stores 0 again. The width is already 0, so
          // nothing is lost.
          this.comboBoxWidth.SelectedIndex = -1;
          this.comboBoxWidth.SelectedItem = null;
        }
        ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength = selectedStrength;
        // The strength items are ints, so the stored int is selected directly, with no formatting
        // as for the density class.
        if (((MaterialLicencedMasonry1053_1)this.curType).Stonestrength > 0)
          this.comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength;
        else
        {
          // A stored strength of 0 leaves the strength list without a selection. SetPropertyVals
          // then yields 0 for Emod, Fk, Fxk2 and the stone tensile strength.
          this.comboBoxStoneStrength.SelectedIndex = -1;
          this.comboBoxStoneStrength.SelectedItem = null;
        }
        // The density is written back because the approval handler clears the density class, and
        // that sets the stored density to 0.
        curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = selectedDensity;
        // The material stores the bulk density, while the combo holds classes as "f2" strings. The
        // class is looked up and formatted the same way as in the list so the string matches an
        // item. For example, a class stored as 1.2 must be shown as "1.20".
        if (Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0.0)
          this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup, 
            ((MaterialLicencedMasonry1053_1)this.curType).LicenseName, 1, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
        else
        {
          // Reached when no density was stored. The density handler then writes 0d, which matches
          // the stored value.
          this.comboBoxBulkDensitiyClass.SelectedItem = null;
          this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
        }
        ((MaterialLicencedMasonry1053_1)this.curType).MortarVal = selectedMortar;
        // Setting the mortar fires its handler, which calls SetPropertyVals. The derived values
        // are therefore recomputed once all choices are restored.
        this.comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).MortarVal;
        ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = reducedOffsetInteraction;
        // If the flag differs from the box, CheckedChanged fires and stores it once more. This
        // runs after the approval handler, so the stored flag replaces the value that handler set.
        this.checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
      }
    }

    /// <summary>
    ///  Setzt die Eigenschaften des übergebenen Masonry-Typs und zeigt die entsprechenden Informationen im Editor an
    /// </summary>
    public override MType CurType
    {
      set
      {
        // Same restore sequence as the constructor. The snapshot must come before the group
        // selection for the same reason.
        base.CurType = value;

        // Set selected items
        if (curType != null)
        {
          // value must be a MaterialLicencedMasonry1053_1 or null. Any other MType throws
          // InvalidCastException at this cast, and the setter has no catch.
          string selectedLicenseName = ((MaterialLicencedMasonry1053_1)this.curType).LicenseName;
          int selectedWidth = ((MaterialLicencedMasonry1053_1)this.curType).Width;
          int selectedStrength = ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength;
          double selectedDensity = Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
          Masonry_Definitions.MortarGroup selectedMortar = ((MaterialLicencedMasonry1053_1)this.curType).MortarVal;
          bool reducedOffsetInteraction = ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
          // The group list is not refilled here. The setter relies on the items loaded by the
          // constructor that takes a material.
          comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup;
          ((MaterialLicencedMasonry1053_1)this.curType).LicenseName = selectedLicenseName;
          this.comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).LicenseName;
          ((MaterialLicencedMasonry1053_1)this.curType).Width = selectedWidth;
          if (((MaterialLicencedMasonry1053_1)this.curType).Width > 0)
            this.comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).Width;
          else
          {
            this.comboBoxWidth.SelectedIndex = -1;
            this.comboBoxWidth.SelectedItem = null;
          }
          ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength = selectedStrength;
          if(((MaterialLicencedMasonry1053_1)this.curType).Stonestrength > 0)
            this.comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength;
          else
          {
            this.comboBoxStoneStrength.SelectedIndex = -1;
            this.comboBoxStoneStrength.SelectedItem = null;
          }
          // Without this write the density would stay at the 0 left by the approval handler's
          // reset of the density class.
          curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = selectedDensity;
          if (Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0.0)
            this.comboBoxBulkDensitiyClass.SelectedItem =
              LicencedMasonry_Data.GetBulkDensityClass(
                ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup,
                ((MaterialLicencedMasonry1053_1)this.curType).LicenseName, 1,
                Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])
                ).ToString("f2");
          else
          {
            this.comboBoxBulkDensitiyClass.SelectedItem = null;
            this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
          }
          ((MaterialLicencedMasonry1053_1)this.curType).MortarVal = selectedMortar;
          // The earlier width and strength handlers also ran SetPropertyVals, but the mortar was
          // still none then, so Emod, Fk and Fvk0 were 0 until this selection.
          this.comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry1053_1)this.curType).MortarVal;
          ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = reducedOffsetInteraction;
          this.checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced;
        }
      }
      // Returns the base value unchanged. Only setting needs the restore sequence.
      get => base.CurType;
    }

    /// <summary>
    /// Disposes the components container only on an explicit dispose, then passes the call on to
    /// the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// A change of group invalidates the approval. Clearing the approval selection fires its
    /// handler, which resets every dependent choice and the derived values.
    /// </summary>
    private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Any exception, for example from a data lookup, is shown in an error box and not rethrown,
      // so the approval list may stay partly filled.
      try
      {
        if (curType != null)
        {
          comboBoxLicenseNr.SelectedItem = null;
          comboBoxLicenseNr.SelectedIndex = -1;

          // The items are cleared after the selection is reset, so the handler sees an empty
          // selection and not a stale item.
          comboBoxLicenseNr.Properties.Items.Clear();

          // -1 means the group selection was cleared. The approval list then stays empty.
          if (comboBoxLicenceGroup.SelectedIndex != -1)
          {
            // The group is stored in the material before the approval list is filled, because the
            // approval handler and both buttons read it from there.
            string licenceGroup = comboBoxLicenceGroup.SelectedItem.ToString();
            ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup = licenceGroup;

            foreach (string liceneName in LicencedMasonry_Data.GetLicenceNames(licenceGroup, 1))
            {            
              this.comboBoxLicenseNr.Properties.Items.Add(liceneName);            
            }
          }
          else
          {
            ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup = string.Empty;
          }
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// A change of approval resets all dependent choices, because their permitted values belong to
    /// the approval.
    /// </summary>
    private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          // Each reset fires that combo's handler. Width and strength get Convert.ToInt32(null),
          // which is 0, the mortar becomes none and the density 0. The model is therefore cleared
          // before the lists are refilled.
          comboBoxStoneStrength.SelectedItem = null;
          comboBoxStoneStrength.SelectedIndex = -1;
          comboBoxWidth.SelectedItem = null;
          comboBoxWidth.SelectedIndex = -1;
          comboBoxMortar.SelectedItem = null;
          comboBoxMortar.SelectedIndex = -1;
          comboBoxBulkDensitiyClass.SelectedItem = null;
          comboBoxBulkDensitiyClass.SelectedIndex = -1;

          comboBoxStoneStrength.Properties.Items.Clear();
          comboBoxWidth.Properties.Items.Clear();
          comboBoxMortar.Properties.Items.Clear();
          comboBoxBulkDensitiyClass.Properties.Items.Clear();

          // Reads the group from the material rather than from the group combo. The group handler
          // has already stored it.
          if (comboBoxLicenseNr.SelectedIndex != -1)
          {
            string licenceGroup = ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup;

            // The name comes from the combo and is stored before the lookups. The density handler
            // later reads the name from this combo again.
            string licenceName = comboBoxLicenseNr.SelectedItem.ToString();
            ((MaterialLicencedMasonry1053_1)this.curType).LicenseName = licenceName;

            // The list keeps the order the data returns, so item position 0 here is position 0 in
            // the strength table that GetFkValue and GetFx2Value receive.
            foreach (int strength in LicencedMasonry_Data.GetPermittedStoneStrengths(licenceGroup, licenceName, 1))
            {
              this.comboBoxStoneStrength.Properties.Items.Add(strength);
            }

            foreach (int width in LicencedMasonry_Data.GetPermittedWidths(licenceGroup, licenceName, 1))
            {
              this.comboBoxWidth.Properties.Items.Add(width);
            }

            // The mortar order must match the data as well, since SetPropertyVals passes the
            // mortar index to GetFkValue and GetFvk0Value.
            foreach (Masonry_Definitions.MortarGroup mortar in LicencedMasonry_Data.GetPermittedMortars(licenceGroup, licenceName, 1))
            {
              this.comboBoxMortar.Properties.Items.Add(mortar);
            }

            foreach (double densityClass in LicencedMasonry_Data.GetPermittedBulkDensityClasses(licenceGroup, licenceName, 1))
            {
              // Classes are stored as "f2" strings. The density handler and the restore code
              // depend on this exact format.
              this.comboBoxBulkDensitiyClass.Properties.Items.Add(densityClass.ToString("f2"));
            }

            // Both buttons act only while an approval is selected. They are disabled again when it
            // is cleared.
            this.buttonShortInfo.Enabled = true;
            this.buttonLicence.Enabled = true;
            // With only the approval chosen, the SetPropertyVals call after this branch sets Muk,
            // alphat and phiEnd from the approval and leaves Emod, Fk, Fvk0, Fxk2 and the stone
            // tensile strength at 0.
            this.labelLicenseName.Text = LicencedMasonry_Data.GetShortName(licenceGroup, licenceName, 1);

            // Faktor immer "reduziert" entsprechend Liste oder durch Option steuerbar
            if (LicencedMasonry_Data.GetFvkFactorAlways(licenceGroup, licenceName, 1))
            {
              // Setting Checked fires CheckedChanged, which stores true. The box is hidden so the
              // user cannot turn it off.
              this.checkReducedAmountOfOffset.Checked = true;
              this.checkReducedAmountOfOffset.Visible = false;
            }
            else
            {
              // Each approval change stores false here, even if the previous approval had the flag
              // on.
              this.checkReducedAmountOfOffset.Checked = false;
              this.checkReducedAmountOfOffset.Visible = true;
            }
          }
          else
          {
            ((MaterialLicencedMasonry1053_1)this.curType).LicenseName = string.Empty;
            this.buttonShortInfo.Enabled = false;
            this.buttonLicence.Enabled = false;
            this.labelLicenseName.Text = string.Empty;
            // With no approval the box is shown again and reset.
            this.checkReducedAmountOfOffset.Visible = true;
            this.checkReducedAmountOfOffset.Checked = false;
          }

          // Recomputes the derived values from the new, still empty, dependent choices.
          this.SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Shows the summary text of the selected approval. Nothing happens while no approval is
    /// selected.
    /// </summary>
    private void buttonShortInfo_Click(object sender, EventArgs e)
    {
      try
      {
        // Besides the disabled button, this index check keeps the lookup away from an empty
        // selection.
        if (comboBoxLicenseNr.SelectedIndex != -1)
        {
          // The group comes from the material and the name from the combo. Both were set by the
          // selection handlers.
          string groupName = ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup;
          string licenseName = this.comboBoxLicenseNr.SelectedItem.ToString();
          XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(groupName, licenseName, 1),
          ZALRINIX.Properties.Text_Common.MsgHeader_Kurzinformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Opens the approval document from the "Zulassungen" folder beside the executable. Start hands
    /// the file to the shell, so the program registered for its type opens it.
    /// </summary>
    private void buttonLicence_Click(object sender, EventArgs e)
    {
      // Created before the try so the catch block can close it.
      Process p = new Process();
      try
      {
        if (comboBoxLicenseNr.SelectedIndex != -1)
        {
          string groupName = ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup;
          string licenseName = this.comboBoxLicenseNr.SelectedItem.ToString();
          // The file name comes from the approval data and is joined to the startup folder with a
          // backslash. The file has to exist at that path.
          p.StartInfo.FileName = Application.StartupPath + @"\Zulassungen\" + LicencedMasonry_Data.GetFileName(groupName, licenseName, 1);

          p.Start();
        }
      }
      catch (Exception ex)
      {
        // Frees the process object if the file is missing or cannot be opened.
        if (p != null)
          p.Close();
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Stores the width as an int, or 0 when cleared. SetPropertyVals reads no width, so the call
    /// only recomputes the other values and refreshes the tree.
    /// </summary>
    private void comboBoxWidth_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          ((MaterialLicencedMasonry1053_1)this.curType).Width = Convert.ToInt32(comboBoxWidth.SelectedItem);
          this.SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The strength feeds Emod, Fk, Fxk2 and the stone tensile strength. Clearing it stores 0 and
    /// sets all four to 0.
    /// </summary>
    private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          ((MaterialLicencedMasonry1053_1)this.curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
          this.SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          // The class string is parsed back with the current culture, the same culture that
          // formatted it with "f2". The stored value is the bulk density that belongs to the
          // class.
          if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
            curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = LicencedMasonry_Data.GetBulkDensity(
              ((MaterialLicencedMasonry1053_1)this.curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString(), 1, Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString()));
          else
            curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0d;
          // Only the tree is refreshed. The density enters none of the values that SetPropertyVals
          // derives.
          propertyTree.RefreshDataSource();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The mortar feeds Emod, Fk and Fvk0, so those are recomputed after each change.
    /// </summary>
    private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          // A cleared mortar is stored as none, which sets Emod, Fk and Fvk0 to 0.
          if (comboBoxMortar.SelectedIndex != -1)
            ((MaterialLicencedMasonry1053_1)this.curType).MortarVal = (Masonry_Definitions.MortarGroup)this.comboBoxMortar.SelectedItem;
          else
            ((MaterialLicencedMasonry1053_1)this.curType).MortarVal = Masonry_Definitions.MortarGroup.none;
          this.SetPropertyVals();
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// The flag is only stored. No derived value shown here depends on it.
    /// </summary>
    private void checkReducedAmountOfOffset_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (curType != null)
        {
          ((MaterialLicencedMasonry1053_1)this.curType).AmountOfOffsetReduced = this.checkReducedAmountOfOffset.Checked;
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show(ex.Message,
          ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion

    #region Helper Functions

    /// <summary>
    /// Writes the derived values into the material properties. Any value whose inputs are
    /// incomplete becomes 0. The data lookups use the selected combo indices, not the selected
    /// values, so the lists must keep the order in which the data returns them.
    /// </summary>
    void SetPropertyVals()
    {
      // The approval name, mortar and strength are checked on the material as well as on the
      // combos. A stored empty name, none or 0 therefore yields 0 even while a combo still shows
      // an item.
      MaterialLicencedMasonry1053_1 masonry = (MaterialLicencedMasonry1053_1)curType;
      // Every value starts at 0, so a branch that finds its inputs incomplete leaves 0. Emod is
      // the approval's factor times the Fk value for the selected strength and mortar positions.
      // For example, a factor of 1000 and an Fk of 5 give 5000.
      double _Emod = 0, _Fk = 0, _Fvk0 = 0, _Fxk2 = 0, _Muk = 0, _alphat = 0, _phiEnd = 0;

      //Emod
      if ((masonry.LicenseName == string.Empty) ||
         (masonry.MortarVal == Masonry_Definitions.MortarGroup.none) ||
         (masonry.Stonestrength == 0))
        _Emod = 0;
      else if ((comboBoxLicenseNr.SelectedIndex != -1) &&
               (comboBoxStoneStrength.SelectedIndex != -1) &&
               (comboBoxMortar.SelectedIndex != -1))
        _Emod = LicencedMasonry_Data.GetEModFactor(
                    comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 1) *
                LicencedMasonry_Data.GetFkValue(
                    comboBoxLicenceGroup.SelectedItem.ToString(),
                    comboBoxLicenseNr.SelectedItem.ToString(), 1,
                    comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex
                );
      else _Emod = 0;

      //Fk & Fvk0
      if (masonry.MortarVal == Masonry_Definitions.MortarGroup.none)
      {
        // Without a mortar both values are 0, whatever the strength.
        _Fk = 0;
        _Fvk0 = 0;
      }
      else if ((comboBoxStoneStrength.SelectedIndex != -1) && (comboBoxMortar.SelectedIndex != -1))
      {
        // Fvk0 depends only on the mortar, so it is taken even when the strength is 0.
        if (masonry.Stonestrength == 0)
          _Fk = 0;
        else
          _Fk = LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(),
          comboBoxLicenseNr.SelectedItem.ToString(), 1, comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);

        // Fvk0 is looked up by mortar position alone, so with mortar index 1 it takes the second
        // mortar entry of the approval.
        _Fvk0 = LicencedMasonry_Data.GetFvk0Value(
                comboBoxLicenceGroup.SelectedItem.ToString(),
                comboBoxLicenseNr.SelectedItem.ToString(), 1, comboBoxMortar.SelectedIndex);
      }
      else
      {
        // Reached when the strength combo or the mortar combo has no selection.
        _Fk = 0;
        _Fvk0 = 0;
      }

      //Fxk2
      if (masonry.Stonestrength == 0)
        _Fxk2 = 0;
      else if (comboBoxStoneStrength.SelectedIndex != -1)
        _Fxk2 = LicencedMasonry_Data.GetFx2Value(
                    comboBoxLicenceGroup.SelectedItem.ToString(),
                    comboBoxLicenseNr.SelectedItem.ToString(), 1, comboBoxStoneStrength.SelectedIndex);
      else _Fxk2 = 0;

      //Muk & alphat & phiEnd
      if (comboBoxLicenseNr.SelectedIndex != -1)
      {
        // These values depend only on the approval and stay 0 until one is chosen.
        _Muk = LicencedMasonry_Data.GetMueValue(comboBoxLicenceGroup.SelectedItem.ToString(),
               comboBoxLicenseNr.SelectedItem.ToString(), 1);

        // The group combo is read here without a check. It has a selection whenever an approval
        // does, because the approval list is only filled after a group is chosen and is emptied
        // when the group changes.
        _alphat = LicencedMasonry_Data.GetAlphaTValue(comboBoxLicenceGroup.SelectedItem.ToString(),
                  comboBoxLicenseNr.SelectedItem.ToString(), 1);

        _phiEnd = LicencedMasonry_Data.GetFinalCreepValue(comboBoxLicenceGroup.SelectedItem.ToString(),
                 comboBoxLicenseNr.SelectedItem.ToString(), 1);
      }

      // Setzen der Werte zu den einzelnen Eigenschaften
      foreach (MTypeProperty prop in masonry.Properties)
      {
        // Each property is matched by its name constant. Properties not named here, such as the
        // bulk density, keep their values.
        if (Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
          prop.Value = _Emod;
        else if (Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
          prop.Value = _Muk;
        else if (Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
          prop.Value = _alphat;
        else if (Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung == prop.Name)
          prop.Value = _Fk;
        else if (Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == prop.Name)
          prop.Value = _Fvk0;
        else if (Properties.Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung == prop.Name)
          prop.Value = _Fxk2;
        else if (Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == prop.Name)
        {
          if (comboBoxLicenseNr.SelectedIndex != -1)
          {
            // The stone tensile strength is the approval's factor times the stored stone strength.
            // For example, a factor of 0.03 and a strength of 12 give 0.36.
            prop.Value = LicencedMasonry_Data.GetStoneGripFactor(comboBoxLicenceGroup.SelectedItem.ToString(),
                comboBoxLicenseNr.SelectedItem.ToString(), 1) * masonry.Stonestrength;
          }
          else
            prop.Value = 0d;
        }
        else if (Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == prop.Name)
          prop.Value = _phiEnd;
      }

      // The tree is refreshed once, after all properties are set.
      this.propertyTree.RefreshDataSource();
    }

    #endregion

    #region Designer Code

    /// <summary>
    /// Creates the controls added by this class, applies the resources to the inherited ones and
    /// wires the handlers. No handler runs before this method has returned. BeginInit and EndInit
    /// bracket the changes. Each SetChildIndex to 0 brings a control to the front, so the last call
    /// leaves labelLicGroup frontmost in propertyGroup. comboBoxStoneStrength is the only inherited
    /// control that gets a handler here.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialLicencedMasonry1053_1_EditControl));
      this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxWidth = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
      this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
      this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
      this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
      this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
      ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
      this.propertyGroup.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();
      this.SuspendLayout();

      resources.ApplyResources(this.labelControl1, "labelControl1");
      resources.ApplyResources(this.labelControl3, "labelControl3");
      resources.ApplyResources(this.labelControl4, "labelControl4");
      resources.ApplyResources(this.mortar, "mortar");
      resources.ApplyResources(this.brickType, "brickType");
      resources.ApplyResources(this.jointMortared, "jointMortared");
      resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
      this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
      resources.ApplyResources(this.labelmm, "labelmm");
      resources.ApplyResources(this.labelWidth, "labelWidth");
      resources.ApplyResources(this.masonryWidth, "masonryWidth");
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
      resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
      resources.ApplyResources(this.labelControl2, "labelControl2");

      this.propertyGroup.Controls.Add(this.labelLicGroup);
      this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
      this.propertyGroup.Controls.Add(this.checkReducedAmountOfOffset);
      this.propertyGroup.Controls.Add(this.labelControl6);
      this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
      this.propertyGroup.Controls.Add(this.buttonLicence);
      this.propertyGroup.Controls.Add(this.buttonShortInfo);
      this.propertyGroup.Controls.Add(this.comboBoxMortar);
      this.propertyGroup.Controls.Add(this.comboBoxWidth);
      this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
      this.propertyGroup.Controls.Add(this.labelLicenseName);
      resources.ApplyResources(this.propertyGroup, "propertyGroup");
      this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
      this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
      this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
      this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
      this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
      this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxWidth, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
      this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
      this.propertyGroup.Controls.SetChildIndex(this.buttonLicence, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
      this.propertyGroup.Controls.SetChildIndex(this.checkReducedAmountOfOffset, 0);
      this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenceGroup, 0);
      this.propertyGroup.Controls.SetChildIndex(this.labelLicGroup, 0);

      resources.ApplyResources(this.comboBoxLicenseNr, "comboBoxLicenseNr");
      this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
      this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenseNr.Properties.Buttons"))))});
      this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);

      resources.ApplyResources(this.comboBoxWidth, "comboBoxWidth");
      this.comboBoxWidth.Name = "comboBoxWidth";
      this.comboBoxWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxWidth.Properties.Buttons"))))});
      this.comboBoxWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxWidth_SelectedIndexChanged);

      resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
      this.comboBoxMortar.Name = "comboBoxMortar";
      this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
      this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);

      resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
      this.buttonShortInfo.Name = "buttonShortInfo";
      this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);

      resources.ApplyResources(this.buttonLicence, "buttonLicence");
      this.buttonLicence.Name = "buttonLicence";
      this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);

      resources.ApplyResources(this.labelControl6, "labelControl6");
      this.labelControl6.Name = "labelControl6";

      resources.ApplyResources(this.comboBoxBulkDensitiyClass, "comboBoxBulkDensitiyClass");
      this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
      this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons"))))});
      this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
      this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatString = "f1";
      this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);

      resources.ApplyResources(this.labelLicenseName, "labelLicenseName");
      this.labelLicenseName.Name = "labelLicenseName";

      resources.ApplyResources(this.checkReducedAmountOfOffset, "checkReducedAmountOfOffset");
      this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
      this.checkReducedAmountOfOffset.Properties.Caption = resources.GetString("checkReducedAmountOfOffset.Properties.Caption");
      this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);

      resources.ApplyResources(this.labelLicGroup, "labelLicGroup");
      this.labelLicGroup.Name = "labelLicGroup";

      resources.ApplyResources(this.comboBoxLicenceGroup, "comboBoxLicenceGroup");
      this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
      this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenceGroup.Properties.Buttons"))))});
      this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
      this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
      this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);

      this.Name = "MaterialLicencedMasonry1053_1_EditControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
      this.propertyGroup.ResumeLayout(false);
      this.propertyGroup.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
