/*
 * Binds one norm variant's global calculation settings to a dialog and writes each edit straight
 * into the norm's Globals object. The constructor builds the controls, loads Globals into them,
 * and then forces some values: masonry type is set to clay, the resistance method to eurocode_6
 * unless annex_k, and the distance limit outside debug builds. The change handlers fire both on
 * user edits and on the constructor's own assignments, so Globals already holds the new values
 * before OK. ok_Click then saves them through the norm using this variant's nested globals type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using ZALRINIX.Dlg;

using ZALRINIX;
using static ZALRINIX.DIN_EN_1998_NA_DE_basics;

namespace ZALRINIX
{
  /// <summary>
  /// DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg.
  /// </summary>
  public class DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg : NormGlobalsDlg
  {
    /// <summary>
    /// The norm whose Globals every control reads and writes. Each change handler writes into
    /// Globals at once, not only when OK is pressed.
    /// </summary>
    private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM _norm;

    #region constructor
    /// <summary>
    /// Erstellt ein DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg.
    /// </summary>
    public DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
      : base(norm)
    {
      // This must run first. It creates every control used below and hooks their change handlers,
      // which is why the later value assignments trigger those handlers.
      InitializeComponent();

      // Change Manipulation for Localisation, Dialogs with DevExpress
      Global.SetScale(this);

      // If an exception is thrown here, the remaining steps of the block are skipped and the
      // dialog opens with only the controls set up to that point.
      try
      {
        // _norm must be set before any control value is assigned below, because each handler
        // hooked in InitializeComponent dereferences it.
        _norm = norm;

        // Setting EditValue fires the EditValueChanged handlers, which write the same values back
        // into Globals.
        spin_EQ_gamma_C.EditValue = _norm.Globals.Gamma_C_EQ;
        spin_EQ_gamma_M.EditValue = _norm.Globals.Gamma_M_EQ;
        spin_EQ_gamma_S.EditValue = _norm.Globals.Gamma_S_EQ;
        spin_Wind_gamma_C.EditValue = _norm.Globals.Gamma_C_Wind;
        spin_Wind_gamma_M.EditValue = _norm.Globals.Gamma_M_Wind;
        spin_Wind_gamma_S.EditValue = _norm.Globals.Gamma_S_Wind;

        checkEditCombinedLoad.Checked = _norm.Globals.CombinedLoad;

        // Diese im Basis-GlobalsDlg definierten Objekte sollen für diese Normvariante nicht angezeigt werden.
        // Wenn sie ausgeblendet werden, dann müssen sie in der DetailsDlg auch ausgeblendet werden,
        // da dort die Werte aus der zentralen Klasse geholt werden.
        // Änderungen im GlobalsDlg sollten deshalb immer in beiden Dlgs synchron aktualisiert werden.
        checkCalcLoadAreas.Visible = false;
        // Hidden here because DetailsDlg takes these values from the central class. Both dialogs
        // must hide the same controls.
        checkWriteMquick.Visible = false;

        // Variablen für die Statik-Berechnung
        textEditcalcPath.Text = _norm.Globals.calcPath;
        checkEditdeleteBeforeCalc.Checked = _norm.Globals.deleteBeforeCalc;
        checkEditdeleteAfterCalc.Checked = _norm.Globals.deleteAfterCalc;
        // Globals stores the limit as a double, while the spin works in decimal. A value outside
        // 0.01 to 1 is not accepted by the spin.
        spinEditDistLimit.Value = System.Convert.ToDecimal(_norm.Globals.distLimit);
        checkEditWallDimensioningConstantTheta.Checked = _norm.Globals.constantTheta;
        checkEditSkipStaticSupports.Checked = _norm.Globals.SkipStaticSupports;
        // The masonry type is forced to clay and calcium silicate block before the combo box is
        // filled, so a stored type is never shown or kept here.
        _norm.Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.clay_and_calc_silicone_block;

        // Only the first masonry entry stays in the list. Selecting index 0 right after the
        // removal keeps the selection inside the shortened list.
        if (comboBoxEditMasonryType.Properties.Items.Count > 1)
        {
          comboBoxEditMasonryType.Properties.Items.RemoveAt(1);
          // This fires SelectedIndexChanged if the index changes, which writes clay into
          // masonryType again and matches the value forced just above.
          comboBoxEditMasonryType.SelectedIndex = 0;
        }
        // The combo index is taken directly from the enum value. This works only while index 0 and
        // clay_and_calc_silicone_block line up, as comboBoxEditMasonryType_SelectedIndexChanged
        // assumes.
        comboBoxEditMasonryType.SelectedIndex = System.Convert.ToInt32(_norm.Globals.masonryType);

        // The base OK handler is unhooked so that only this class's ok_Click runs on OK. This
        // saves with the globals type of this norm variant.
        ok.Click -= new EventHandler(base.ok_Click);
        // Removal takes effect only if the base subscribed base.ok_Click on this same object.
        // Otherwise both handlers would run on OK.
        ok.Click += new EventHandler(this.ok_Click);

        // Any stored method other than annex_k is normalised to eurocode_6, so Globals always
        // matches the checkbox.
        if (_norm.Globals.ResistenceMethod == DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.annex_k)
          checkEditAnnexK.Checked = true;
        else
        {
          // A Checked assignment that does not change the state may not raise CheckedChanged, so
          // the next line writes eurocode_6 explicitly instead of relying on the handler.
          checkEditAnnexK.Checked = false;
          _norm.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.eurocode_6;
        }

        // The distance limit can be edited only in debug builds. Otherwise it is reset to 0.01 on
        // every opening, which is the spin's minimum (range 0.01 to 1, step 0.01).
        if (Global.IsDebug == true)
        {
          labelControlDistLimit.Visible = true;
          spinEditDistLimit.Visible = true;
        }
        else
        {
          // The spin was already loaded from the stored value earlier, so after this line the
          // hidden spin still shows that value while Globals holds 0.01.
          _norm.Globals.distLimit = 1e-2;
          labelControlDistLimit.Visible = false;
          spinEditDistLimit.Visible = false;
        }
      }
      catch (Exception ex)
      {
      }
    }
    #endregion
    /// <summary>
    /// ok_Click.
    /// </summary>
    protected void ok_Click(System.Object sender, System.EventArgs e)
    {
      // Saves with the nested globals type of this norm, not the base type, so the settings
      // specific to this variant are stored as well.
      _norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_globals));

      // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
      // caller.
      DialogResult = DialogResult.OK;
    }

    #region event handler
    /// <summary>
    /// simpleButtoncalcTemp_Click.
    /// </summary>
    private void simpleButtoncalcTemp_Click(object sender, EventArgs e)
    {
      // If the folder dialog is cancelled, the path and the text box stay unchanged. The text box
      // is read-only, so this button is the only way to set the path.
      FolderBrowserDialog myFolderDlg = new FolderBrowserDialog();
      // ShowDialog blocks until the folder dialog is closed. Any result other than OK leaves
      // everything as it was.
      if (myFolderDlg.ShowDialog() == DialogResult.OK)
      {
        // Globals is written first. The text box has no change handler, so setting its Text only
        // updates the display.
        _norm.Globals.calcPath = myFolderDlg.SelectedPath;
        textEditcalcPath.Text = myFolderDlg.SelectedPath;
      }
    }

    /// <summary>
    /// checkEditdeleteBeforeCalc_CheckedChanged.
    /// </summary>
    private void checkEditdeleteBeforeCalc_CheckedChanged(object sender, EventArgs e)
    {
      // This runs for user clicks and for the constructor's Checked assignment, so the stored
      // value is written back to itself on load.
      _norm.Globals.deleteBeforeCalc = checkEditdeleteBeforeCalc.Checked;
    }

    /// <summary>
    /// checkEditdeleteAfterCalc_CheckedChanged.
    /// </summary>
    private void checkEditdeleteAfterCalc_CheckedChanged(object sender, EventArgs e)
    {
      _norm.Globals.deleteAfterCalc = checkEditdeleteAfterCalc.Checked;
    }

    /// <summary>
    /// spinEditDistLimit_EditValueChanged.
    /// </summary>
    private void spinEditDistLimit_EditValueChanged(object sender, EventArgs e)
    {
      try
      {
        // The decimal spin value is converted to the double that Globals holds. For example, 0.05m
        // becomes 0.05.
        _norm.Globals.distLimit = System.Convert.ToDouble(spinEditDistLimit.Value);
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_EQ_gamma_M_EditValueChanged(object sender, EventArgs e)
    {
      // Each of the six gamma handlers maps one spin to one Globals field, with separate C, M and
      // S factors for the EQ and the Wind column. The decimal spin value is converted to double,
      // for example 1.5m to 1.5.
      _norm.Globals.Gamma_M_EQ = Convert.ToDouble(spin_EQ_gamma_M.Value);
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_Wind_gamma_M_EditValueChanged(object sender, EventArgs e)
    {
      _norm.Globals.Gamma_M_Wind = Convert.ToDouble(spin_Wind_gamma_M.Value);
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_EQ_gamma_C_EditValueChanged(object sender, EventArgs e)
    {
      _norm.Globals.Gamma_C_EQ = Convert.ToDouble(spin_EQ_gamma_C.Value);
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_Wind_gamma_C_EditValueChanged(object sender, EventArgs e)
    {
      _norm.Globals.Gamma_C_Wind = Convert.ToDouble(spin_Wind_gamma_C.Value);
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_EQ_gamma_S_EditValueChanged(object sender, EventArgs e)
    {
      _norm.Globals.Gamma_S_EQ = Convert.ToDouble(spin_EQ_gamma_S.Value);
    }

    /// <summary>
    /// Eventhandler for changed spins
    /// </summary>
    private void spin_Wind_gamma_S_EditValueChanged(object sender, EventArgs e)
    {
      _norm.Globals.Gamma_S_Wind = Convert.ToDouble(spin_Wind_gamma_S.Value);
    }

    /// <summary>
    /// Eventhandler for the gamma info-button
    /// </summary>
    private void buttonInfoGamma_Click(object sender, EventArgs e)
    {
      // The message and caption text come from the resource class shared by the DIN_EN_1998_NA_DE
      // dialogs.
      XtraMessageBox.Show(global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsg, global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// checkEditCombinedLoad_CheckedChanged.
    /// </summary>
    private void checkEditCombinedLoad_CheckedChanged(System.Object sender, EventArgs e)
    {
      _norm.Globals.CombinedLoad = checkEditCombinedLoad.Checked;
    }

    /// <summary>
    /// Copies the check state into constantTheta on every change, including the one caused by
    /// loading in the constructor.
    /// </summary>
    private void checkEditWallDimensioningConstantTheta_CheckedChanged(object sender, EventArgs e)
    {
      _norm.Globals.constantTheta = checkEditWallDimensioningConstantTheta.Checked;
    }

    /// <summary>
    /// This is raised by the user and also by the constructor's SelectedIndex assignments whenever
    /// they change the index.
    /// </summary>
    private void comboBoxEditMasonryType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Index 1 maps to concrete_block and any other index, including -1 for no selection, falls
      // back to clay. This keeps masonryType always set to a valid type.
      if (this.comboBoxEditMasonryType.SelectedIndex == 0)
        _norm.Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.clay_and_calc_silicone_block;
      else if (this.comboBoxEditMasonryType.SelectedIndex == 1)
        _norm.Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.concrete_block;
      else
        _norm.Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.clay_and_calc_silicone_block;
    }

    /// <summary>
    /// Keeps ResistenceMethod matching the checkbox after every change, whether the user or the
    /// constructor's Checked assignment causes it.
    /// </summary>
    private void checkEditAnnexK_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecked always means eurocode_6, so the method is never left unset.
      if (checkEditAnnexK.Checked)
        _norm.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.annex_k;
      else
        _norm.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.eurocode_6;
    }

    private void checkEditSkipStaticSupports_CheckedChanged(object sender, EventArgs e)
    {
      _norm.Globals.SkipStaticSupports = checkEditSkipStaticSupports.Checked;
    }

    /// <summary>
    /// Only shows an information box; it changes no setting.
    /// </summary>
    private void simpleButtonInfoSkipStaticSupports_Click(object sender, EventArgs e)
    {
      XtraMessageBox.Show(global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_SkipStaticSupportsMsg, global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_SkipStaticSupportsHeader, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    #endregion

    #region private designer code
    /// <summary>
    /// These controls are created in InitializeComponent. The protected ones are reachable from
    /// derived dialogs, the private ones only from this class.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEditcalcPath;
    private DevExpress.XtraEditors.LabelControl labelControlcalcPath;
    private DevExpress.XtraEditors.SimpleButton simpleButtoncalcTemp;
    private DevExpress.XtraEditors.CheckEdit checkEditdeleteBeforeCalc;
    private DevExpress.XtraEditors.CheckEdit checkEditdeleteAfterCalc;
    private DevExpress.XtraEditors.LabelControl labelControlWarning;
    private DevExpress.XtraEditors.LabelControl labelControlDistLimit;
    private DevExpress.XtraEditors.SpinEdit spinEditDistLimit;
    protected DevExpress.XtraEditors.CheckEdit checkEditCombinedLoad;
    protected DevExpress.XtraEditors.LabelControl labelLCEQ;
    protected DevExpress.XtraEditors.SimpleButton buttonInfoGamma;
    protected DevExpress.XtraEditors.LabelControl labelLCWind;
    protected DevExpress.XtraEditors.SpinEdit spin_Wind_gamma_S;
    protected DevExpress.XtraEditors.LabelControl labelMasonryCaption;
    protected DevExpress.XtraEditors.SpinEdit spin_EQ_gamma_S;
    protected DevExpress.XtraEditors.LabelControl labelConcreteC_Caption;
    protected DevExpress.XtraEditors.SpinEdit spin_Wind_gamma_C;
    protected DevExpress.XtraEditors.LabelControl labelConcreteS_Caption;
    protected DevExpress.XtraEditors.SpinEdit spin_EQ_gamma_C;
    protected DevExpress.XtraEditors.SpinEdit spin_Wind_gamma_M;
    protected DevExpress.XtraEditors.SpinEdit spin_EQ_gamma_M;
    private LabelControl labelControlWallDimensioning;
    private CheckEdit checkEditWallDimensioningConstantTheta;
    private ComboBoxEdit comboBoxEditMasonryType;
    protected LabelControl labelControlMasonryType;
    protected CheckEdit checkEditAnnexK;
    private GroupControl groupControlNormalForce;
    private CheckEdit checkEditSkipStaticSupports;
    private GroupControl groupControlGeneralSettings;
    private GroupControl groupControlGamma;
    private GroupControl groupControlExtendedSettings;
    protected SimpleButton simpleButtonInfoSkipStaticSupports;

    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// This frees the component container when disposing managed resources, then lets the base
    /// dispose the controls and the form.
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
    /// Creates the controls, applies the localized texts, positions and images from the resource
    /// file, and hooks the change handlers. It also reapplies resources to inherited controls such
    /// as ok, cancel and groupControlMassDist. BeginInit/EndInit and SuspendLayout/ResumeLayout
    /// bracket the setup so layout runs once at the end. By the decimal constructor's scale in the
    /// fourth int, the gamma spins step by 0.1. The masonry combo gets two items and allows no
    /// typed text, so only list entries can be chosen. The controls are grouped into four
    /// GroupControls.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg));
      this.textEditcalcPath = new DevExpress.XtraEditors.TextEdit();
      this.labelControlcalcPath = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtoncalcTemp = new DevExpress.XtraEditors.SimpleButton();
      this.checkEditdeleteBeforeCalc = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditdeleteAfterCalc = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlWarning = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDistLimit = new DevExpress.XtraEditors.LabelControl();
      this.spinEditDistLimit = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditCombinedLoad = new DevExpress.XtraEditors.CheckEdit();
      this.labelLCEQ = new DevExpress.XtraEditors.LabelControl();
      this.buttonInfoGamma = new DevExpress.XtraEditors.SimpleButton();
      this.labelLCWind = new DevExpress.XtraEditors.LabelControl();
      this.spin_Wind_gamma_S = new DevExpress.XtraEditors.SpinEdit();
      this.labelMasonryCaption = new DevExpress.XtraEditors.LabelControl();
      this.spin_EQ_gamma_S = new DevExpress.XtraEditors.SpinEdit();
      this.labelConcreteC_Caption = new DevExpress.XtraEditors.LabelControl();
      this.spin_Wind_gamma_C = new DevExpress.XtraEditors.SpinEdit();
      this.labelConcreteS_Caption = new DevExpress.XtraEditors.LabelControl();
      this.spin_EQ_gamma_C = new DevExpress.XtraEditors.SpinEdit();
      this.spin_Wind_gamma_M = new DevExpress.XtraEditors.SpinEdit();
      this.spin_EQ_gamma_M = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlWallDimensioning = new DevExpress.XtraEditors.LabelControl();
      this.checkEditWallDimensioningConstantTheta = new DevExpress.XtraEditors.CheckEdit();
      this.comboBoxEditMasonryType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlMasonryType = new DevExpress.XtraEditors.LabelControl();
      this.checkEditAnnexK = new DevExpress.XtraEditors.CheckEdit();
      this.groupControlNormalForce = new DevExpress.XtraEditors.GroupControl();
      this.checkEditSkipStaticSupports = new DevExpress.XtraEditors.CheckEdit();
      this.groupControlGeneralSettings = new DevExpress.XtraEditors.GroupControl();
      this.groupControlGamma = new DevExpress.XtraEditors.GroupControl();
      this.groupControlExtendedSettings = new DevExpress.XtraEditors.GroupControl();
      this.simpleButtonInfoSkipStaticSupports = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
      this.groupControlMassDist.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditcalcPath.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteBeforeCalc.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteAfterCalc.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDistLimit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCombinedLoad.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditWallDimensioningConstantTheta.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAnnexK.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlNormalForce)).BeginInit();
      this.groupControlNormalForce.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipStaticSupports.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneralSettings)).BeginInit();
      this.groupControlGeneralSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlGamma)).BeginInit();
      this.groupControlGamma.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlExtendedSettings)).BeginInit();
      this.groupControlExtendedSettings.SuspendLayout();
      this.SuspendLayout();
      // 
      // cancel
      // 
      resources.ApplyResources(this.cancel, "cancel");
      // 
      // ok
      // 
      resources.ApplyResources(this.ok, "ok");
      // 
      // checkCalcLoadAreas
      // 
      resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
      this.checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
      // 
      // spinElementSize
      // 
      resources.ApplyResources(this.spinElementSize, "spinElementSize");
      this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      // 
      // checkWriteMquick
      // 
      resources.ApplyResources(this.checkWriteMquick, "checkWriteMquick");
      this.checkWriteMquick.Properties.Caption = resources.GetString("checkWriteMquick.Properties.Caption");
      // 
      // infoButtonElSize
      // 
      this.infoButtonElSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("infoButtonElSize.ImageOptions.Image")));
      this.infoButtonElSize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
      // 
      // groupControlMassDist
      // 
      resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
      // 
      // textEditcalcPath
      // 
      resources.ApplyResources(this.textEditcalcPath, "textEditcalcPath");
      this.textEditcalcPath.Name = "textEditcalcPath";
      this.textEditcalcPath.Properties.ReadOnly = true;
      // 
      // labelControlcalcPath
      // 
      resources.ApplyResources(this.labelControlcalcPath, "labelControlcalcPath");
      this.labelControlcalcPath.Name = "labelControlcalcPath";
      // 
      // simpleButtoncalcTemp
      // 
      resources.ApplyResources(this.simpleButtoncalcTemp, "simpleButtoncalcTemp");
      this.simpleButtoncalcTemp.Name = "simpleButtoncalcTemp";
      this.simpleButtoncalcTemp.Click += new System.EventHandler(this.simpleButtoncalcTemp_Click);
      // 
      // checkEditdeleteBeforeCalc
      // 
      resources.ApplyResources(this.checkEditdeleteBeforeCalc, "checkEditdeleteBeforeCalc");
      this.checkEditdeleteBeforeCalc.Name = "checkEditdeleteBeforeCalc";
      this.checkEditdeleteBeforeCalc.Properties.Caption = resources.GetString("checkEditdeleteBeforeCalc.Properties.Caption");
      this.checkEditdeleteBeforeCalc.CheckedChanged += new System.EventHandler(this.checkEditdeleteBeforeCalc_CheckedChanged);
      // 
      // checkEditdeleteAfterCalc
      // 
      resources.ApplyResources(this.checkEditdeleteAfterCalc, "checkEditdeleteAfterCalc");
      this.checkEditdeleteAfterCalc.Name = "checkEditdeleteAfterCalc";
      this.checkEditdeleteAfterCalc.Properties.Caption = resources.GetString("checkEditdeleteAfterCalc.Properties.Caption");
      this.checkEditdeleteAfterCalc.CheckedChanged += new System.EventHandler(this.checkEditdeleteAfterCalc_CheckedChanged);
      // 
      // labelControlWarning
      // 
      resources.ApplyResources(this.labelControlWarning, "labelControlWarning");
      this.labelControlWarning.Name = "labelControlWarning";
      // 
      // labelControlDistLimit
      // 
      resources.ApplyResources(this.labelControlDistLimit, "labelControlDistLimit");
      this.labelControlDistLimit.Name = "labelControlDistLimit";
      // 
      // spinEditDistLimit
      // 
      resources.ApplyResources(this.spinEditDistLimit, "spinEditDistLimit");
      this.spinEditDistLimit.Name = "spinEditDistLimit";
      this.spinEditDistLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditDistLimit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.spinEditDistLimit.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spinEditDistLimit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.spinEditDistLimit.EditValueChanged += new System.EventHandler(this.spinEditDistLimit_EditValueChanged);
      // 
      // checkEditCombinedLoad
      // 
      resources.ApplyResources(this.checkEditCombinedLoad, "checkEditCombinedLoad");
      this.checkEditCombinedLoad.Name = "checkEditCombinedLoad";
      this.checkEditCombinedLoad.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditCombinedLoad.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditCombinedLoad.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.checkEditCombinedLoad.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditCombinedLoad.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.checkEditCombinedLoad.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditCombinedLoad.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.checkEditCombinedLoad.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditCombinedLoad.Properties.Caption = resources.GetString("checkEditCombinedLoad.Properties.Caption");
      this.checkEditCombinedLoad.CheckedChanged += new System.EventHandler(this.checkEditCombinedLoad_CheckedChanged);
      // 
      // labelLCEQ
      // 
      resources.ApplyResources(this.labelLCEQ, "labelLCEQ");
      this.labelLCEQ.Name = "labelLCEQ";
      // 
      // buttonInfoGamma
      // 
      this.buttonInfoGamma.Cursor = System.Windows.Forms.Cursors.Help;
      this.buttonInfoGamma.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonInfoGamma.ImageOptions.Image")));
      this.buttonInfoGamma.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      resources.ApplyResources(this.buttonInfoGamma, "buttonInfoGamma");
      this.buttonInfoGamma.Name = "buttonInfoGamma";
      this.buttonInfoGamma.Click += new System.EventHandler(this.buttonInfoGamma_Click);
      // 
      // labelLCWind
      // 
      resources.ApplyResources(this.labelLCWind, "labelLCWind");
      this.labelLCWind.Name = "labelLCWind";
      // 
      // spin_Wind_gamma_S
      // 
      resources.ApplyResources(this.spin_Wind_gamma_S, "spin_Wind_gamma_S");
      this.spin_Wind_gamma_S.Name = "spin_Wind_gamma_S";
      this.spin_Wind_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_Wind_gamma_S.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_Wind_gamma_S.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_S_EditValueChanged);
      // 
      // labelMasonryCaption
      // 
      this.labelMasonryCaption.Appearance.Options.UseTextOptions = true;
      this.labelMasonryCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelMasonryCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelMasonryCaption, "labelMasonryCaption");
      this.labelMasonryCaption.Name = "labelMasonryCaption";
      // 
      // spin_EQ_gamma_S
      // 
      resources.ApplyResources(this.spin_EQ_gamma_S, "spin_EQ_gamma_S");
      this.spin_EQ_gamma_S.Name = "spin_EQ_gamma_S";
      this.spin_EQ_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_EQ_gamma_S.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_EQ_gamma_S.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_S_EditValueChanged);
      // 
      // labelConcreteC_Caption
      // 
      this.labelConcreteC_Caption.Appearance.Options.UseTextOptions = true;
      this.labelConcreteC_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelConcreteC_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelConcreteC_Caption, "labelConcreteC_Caption");
      this.labelConcreteC_Caption.Name = "labelConcreteC_Caption";
      // 
      // spin_Wind_gamma_C
      // 
      resources.ApplyResources(this.spin_Wind_gamma_C, "spin_Wind_gamma_C");
      this.spin_Wind_gamma_C.Name = "spin_Wind_gamma_C";
      this.spin_Wind_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_Wind_gamma_C.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_Wind_gamma_C.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_C_EditValueChanged);
      // 
      // labelConcreteS_Caption
      // 
      this.labelConcreteS_Caption.Appearance.Options.UseTextOptions = true;
      this.labelConcreteS_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelConcreteS_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelConcreteS_Caption, "labelConcreteS_Caption");
      this.labelConcreteS_Caption.Name = "labelConcreteS_Caption";
      // 
      // spin_EQ_gamma_C
      // 
      resources.ApplyResources(this.spin_EQ_gamma_C, "spin_EQ_gamma_C");
      this.spin_EQ_gamma_C.Name = "spin_EQ_gamma_C";
      this.spin_EQ_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_EQ_gamma_C.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_EQ_gamma_C.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_C_EditValueChanged);
      // 
      // spin_Wind_gamma_M
      // 
      resources.ApplyResources(this.spin_Wind_gamma_M, "spin_Wind_gamma_M");
      this.spin_Wind_gamma_M.Name = "spin_Wind_gamma_M";
      this.spin_Wind_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_Wind_gamma_M.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_Wind_gamma_M.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_M_EditValueChanged);
      // 
      // spin_EQ_gamma_M
      // 
      resources.ApplyResources(this.spin_EQ_gamma_M, "spin_EQ_gamma_M");
      this.spin_EQ_gamma_M.Name = "spin_EQ_gamma_M";
      this.spin_EQ_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spin_EQ_gamma_M.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.spin_EQ_gamma_M.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_M_EditValueChanged);
      // 
      // labelControlWallDimensioning
      // 
      resources.ApplyResources(this.labelControlWallDimensioning, "labelControlWallDimensioning");
      this.labelControlWallDimensioning.Name = "labelControlWallDimensioning";
      // 
      // checkEditWallDimensioningConstantTheta
      // 
      resources.ApplyResources(this.checkEditWallDimensioningConstantTheta, "checkEditWallDimensioningConstantTheta");
      this.checkEditWallDimensioningConstantTheta.Name = "checkEditWallDimensioningConstantTheta";
      this.checkEditWallDimensioningConstantTheta.Properties.Caption = resources.GetString("checkEditWallDimensioningConstantTheta.Properties.Caption");
      this.checkEditWallDimensioningConstantTheta.CheckedChanged += new System.EventHandler(this.checkEditWallDimensioningConstantTheta_CheckedChanged);
      // 
      // comboBoxEditMasonryType
      // 
      resources.ApplyResources(this.comboBoxEditMasonryType, "comboBoxEditMasonryType");
      this.comboBoxEditMasonryType.Name = "comboBoxEditMasonryType";
      this.comboBoxEditMasonryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMasonryType.Properties.Buttons"))))});
      this.comboBoxEditMasonryType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditMasonryType.Properties.Items"),
            resources.GetString("comboBoxEditMasonryType.Properties.Items1")});
      this.comboBoxEditMasonryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEditMasonryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMasonryType_SelectedIndexChanged);
      // 
      // labelControlMasonryType
      // 
      resources.ApplyResources(this.labelControlMasonryType, "labelControlMasonryType");
      this.labelControlMasonryType.Name = "labelControlMasonryType";
      // 
      // checkEditAnnexK
      // 
      resources.ApplyResources(this.checkEditAnnexK, "checkEditAnnexK");
      this.checkEditAnnexK.Name = "checkEditAnnexK";
      this.checkEditAnnexK.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditAnnexK.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditAnnexK.Properties.AppearanceDisabled.Options.UseTextOptions = true;
      this.checkEditAnnexK.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditAnnexK.Properties.AppearanceFocused.Options.UseTextOptions = true;
      this.checkEditAnnexK.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditAnnexK.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
      this.checkEditAnnexK.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditAnnexK.Properties.Caption = resources.GetString("checkEditAnnexK.Properties.Caption");
      this.checkEditAnnexK.CheckedChanged += new System.EventHandler(this.checkEditAnnexK_CheckedChanged);
      // 
      // groupControlNormalForce
      // 
      this.groupControlNormalForce.Controls.Add(this.checkEditAnnexK);
      this.groupControlNormalForce.Controls.Add(this.checkEditCombinedLoad);
      resources.ApplyResources(this.groupControlNormalForce, "groupControlNormalForce");
      this.groupControlNormalForce.Name = "groupControlNormalForce";
      // 
      // checkEditSkipStaticSupports
      // 
      resources.ApplyResources(this.checkEditSkipStaticSupports, "checkEditSkipStaticSupports");
      this.checkEditSkipStaticSupports.Name = "checkEditSkipStaticSupports";
      this.checkEditSkipStaticSupports.Properties.Caption = resources.GetString("checkEditSkipStaticSupports.Properties.Caption");
      this.checkEditSkipStaticSupports.CheckedChanged += new System.EventHandler(this.checkEditSkipStaticSupports_CheckedChanged);
      // 
      // groupControlGeneralSettings
      // 
      this.groupControlGeneralSettings.Controls.Add(this.labelControlWarning);
      this.groupControlGeneralSettings.Controls.Add(this.labelControlcalcPath);
      this.groupControlGeneralSettings.Controls.Add(this.textEditcalcPath);
      this.groupControlGeneralSettings.Controls.Add(this.checkEditdeleteBeforeCalc);
      this.groupControlGeneralSettings.Controls.Add(this.simpleButtoncalcTemp);
      this.groupControlGeneralSettings.Controls.Add(this.labelControlDistLimit);
      this.groupControlGeneralSettings.Controls.Add(this.spinEditDistLimit);
      this.groupControlGeneralSettings.Controls.Add(this.checkEditdeleteAfterCalc);
      resources.ApplyResources(this.groupControlGeneralSettings, "groupControlGeneralSettings");
      this.groupControlGeneralSettings.Name = "groupControlGeneralSettings";
      // 
      // groupControlGamma
      // 
      this.groupControlGamma.Controls.Add(this.buttonInfoGamma);
      this.groupControlGamma.Controls.Add(this.labelLCEQ);
      this.groupControlGamma.Controls.Add(this.spin_Wind_gamma_S);
      this.groupControlGamma.Controls.Add(this.labelLCWind);
      this.groupControlGamma.Controls.Add(this.spin_EQ_gamma_S);
      this.groupControlGamma.Controls.Add(this.labelMasonryCaption);
      this.groupControlGamma.Controls.Add(this.spin_Wind_gamma_C);
      this.groupControlGamma.Controls.Add(this.labelConcreteC_Caption);
      this.groupControlGamma.Controls.Add(this.spin_EQ_gamma_C);
      this.groupControlGamma.Controls.Add(this.labelConcreteS_Caption);
      this.groupControlGamma.Controls.Add(this.spin_Wind_gamma_M);
      this.groupControlGamma.Controls.Add(this.spin_EQ_gamma_M);
      resources.ApplyResources(this.groupControlGamma, "groupControlGamma");
      this.groupControlGamma.Name = "groupControlGamma";
      // 
      // groupControlExtendedSettings
      // 
      this.groupControlExtendedSettings.Controls.Add(this.simpleButtonInfoSkipStaticSupports);
      this.groupControlExtendedSettings.Controls.Add(this.labelControlWallDimensioning);
      this.groupControlExtendedSettings.Controls.Add(this.checkEditWallDimensioningConstantTheta);
      this.groupControlExtendedSettings.Controls.Add(this.checkEditSkipStaticSupports);
      this.groupControlExtendedSettings.Controls.Add(this.labelControlMasonryType);
      this.groupControlExtendedSettings.Controls.Add(this.comboBoxEditMasonryType);
      resources.ApplyResources(this.groupControlExtendedSettings, "groupControlExtendedSettings");
      this.groupControlExtendedSettings.Name = "groupControlExtendedSettings";
      // 
      // simpleButtonInfoSkipStaticSupports
      // 
      this.simpleButtonInfoSkipStaticSupports.Cursor = System.Windows.Forms.Cursors.Help;
      this.simpleButtonInfoSkipStaticSupports.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoSkipStaticSupports.ImageOptions.Image")));
      this.simpleButtonInfoSkipStaticSupports.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      resources.ApplyResources(this.simpleButtonInfoSkipStaticSupports, "simpleButtonInfoSkipStaticSupports");
      this.simpleButtonInfoSkipStaticSupports.Name = "simpleButtonInfoSkipStaticSupports";
      this.simpleButtonInfoSkipStaticSupports.Click += new System.EventHandler(this.simpleButtonInfoSkipStaticSupports_Click);
      // 
      // DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.groupControlExtendedSettings);
      this.Controls.Add(this.groupControlGamma);
      this.Controls.Add(this.groupControlGeneralSettings);
      this.Controls.Add(this.groupControlNormalForce);
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg.IconOptions.Icon")));
      this.Name = "DIN_EN_1998_NA_DE_DIN_1996_3D_globalsDlg";
      this.Controls.SetChildIndex(this.groupControlNormalForce, 0);
      this.Controls.SetChildIndex(this.groupControlGeneralSettings, 0);
      this.Controls.SetChildIndex(this.groupControlMassDist, 0);
      this.Controls.SetChildIndex(this.ok, 0);
      this.Controls.SetChildIndex(this.cancel, 0);
      this.Controls.SetChildIndex(this.groupControlGamma, 0);
      this.Controls.SetChildIndex(this.groupControlExtendedSettings, 0);
      ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
      this.groupControlMassDist.ResumeLayout(false);
      this.groupControlMassDist.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditcalcPath.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteBeforeCalc.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteAfterCalc.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDistLimit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCombinedLoad.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditWallDimensioningConstantTheta.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditAnnexK.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlNormalForce)).EndInit();
      this.groupControlNormalForce.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSkipStaticSupports.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlGeneralSettings)).EndInit();
      this.groupControlGeneralSettings.ResumeLayout(false);
      this.groupControlGeneralSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlGamma)).EndInit();
      this.groupControlGamma.ResumeLayout(false);
      this.groupControlGamma.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlExtendedSettings)).EndInit();
      this.groupControlExtendedSettings.ResumeLayout(false);
      this.groupControlExtendedSettings.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
