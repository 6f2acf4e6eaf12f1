/*
 * Edits the global settings of a DIN_EN_1998_NA_DE_basics norm object in place. The constructor
 * builds the controls, fills them from _norm.Globals and takes over the OK button from the base
 * dialog. Each control's change handler then writes its value straight back into Globals. Because
 * of this, the object changes while the user edits, before OK or Cancel is pressed. The OK handler
 * persists the globals type and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using NormDlgUtils;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for DIN_EN_1998_NA_DE_basics_globalsDlgAdv.
    /// </summary>
    public class DIN_EN_1998_NA_DE_basics_globalsDlgAdv : NormGlobalsDlg
    {
        /// <summary>
        /// Assigned only by the constructor that takes a norm. Every handler below reads and writes
        /// its Globals.
        /// </summary>
        private DIN_EN_1998_NA_DE_basics _norm = null;
        private System.ComponentModel.IContainer components = null;
        protected CheckEdit checkEditUseTorsionFactor;
        private LabelControl labelCalcMethod;
        protected SimpleButton buttonInfoGamma;
        protected SpinEdit spin_Wind_gamma_S;
        protected SpinEdit spin_EQ_gamma_S;
        protected SpinEdit spin_Wind_gamma_C;
        protected SpinEdit spin_EQ_gamma_C;
        protected SpinEdit spin_EQ_gamma_M;
        protected SpinEdit spin_Wind_gamma_M;
        protected LabelControl labelConcreteS_Caption;
        protected LabelControl labelConcreteC_Caption;
        protected LabelControl labelMasonryCaption;
        protected LabelControl labelLCWind;
        protected LabelControl labelLCEQ;
        protected LabelControl labelGammaCaption;
        protected CheckEdit checkEditCombinedLoad;
        protected RadioGroup radioGroupCalcMethod;
        protected PanelControl panelControl1;
        protected RadioGroup radioGroupResistenceMethod;
        protected LabelControl labelControlResistenceMethod;
        protected LabelControl labelControlMasonryType;
        private ComboBoxEdit comboBoxEditMasonryType;

        public DIN_EN_1998_NA_DE_basics_globalsDlgAdv()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so every control exists when scaling is applied.
            Global.SetScale(this);
        }

        public DIN_EN_1998_NA_DE_basics_globalsDlgAdv(DIN_EN_1998_NA_DE_basics norm) : base(norm)
        {
            InitializeComponent();

            Global.SetScale(this);

            _norm = norm;

            // Each item's value is an enum member, so radioGroupCalcMethod.EditValue holds that
            // enum, which the EditValueChanged handler casts back.
            radioGroupCalcMethod.Properties.Items.Add(
                new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Annex_DE, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_Annex_DE));
            radioGroupCalcMethod.Properties.Items.Add(
                new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_06, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_06));
            radioGroupCalcMethod.Properties.Items.Add(
                new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_12, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_12));
            radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem());

            // The change handlers are already wired in InitializeComponent, so each assignment
            // here fires its handler, which writes the same value back into Globals.
            spin_EQ_gamma_C.EditValue = _norm.Globals.Gamma_C_EQ;
            spin_EQ_gamma_M.EditValue = _norm.Globals.Gamma_M_EQ;
            spin_EQ_gamma_S.EditValue = _norm.Globals.Gamma_S_EQ;

            spin_Wind_gamma_C.EditValue = _norm.Globals.Gamma_C_Wind;
            spin_Wind_gamma_M.EditValue = _norm.Globals.Gamma_M_Wind;
            spin_Wind_gamma_S.EditValue = _norm.Globals.Gamma_S_Wind;

            checkEditUseTorsionFactor.Checked = _norm.Globals.UseTorsionFactor;

            radioGroupCalcMethod.EditValue = _norm.Globals.CalcMethod;

            checkEditCombinedLoad.Checked = _norm.Globals.CombinedLoad;

            // The masonry type is reset to Unreinforced on every opening, whatever value was
            // stored before.
            _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
            // The combo gets two items from resources. Removing index 1 leaves only the first, so
            // the Confined branch of the selection handler cannot be reached from this dialog.
            if (comboBoxEditMasonryType.Properties.Items.Count > 1)
            {
                comboBoxEditMasonryType.Properties.Items.RemoveAt(1);
                comboBoxEditMasonryType.SelectedIndex = 0;
            }           
            // Casts the enum to a list index. With one item left, only index 0 is a valid
            // selection.
            comboBoxEditMasonryType.SelectedIndex = (int)_norm.Globals.masonryType;

            // Detaching the base handler first means only this class's ok_Click runs on OK.
            // Attaching without detaching would run both.
            ok.Click -= base.ok_Click;
            ok.Click += ok_Click;

            // Hides two options that the base dialog shows but this norm does not use.
            checkCalcLoadAreas.Visible = false;
            checkWriteMquick.Visible = false;
        }

        protected void ok_Click(object sender, EventArgs e)
        {
            // Persists the settings by passing the nested globals type. Setting DialogResult then
            // closes the modal dialog.
            _norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals));

            DialogResult = DialogResult.OK;
        }

        private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.UseTorsionFactor = checkEditUseTorsionFactor.Checked;
        }

        /// <summary>
        /// A null EditValue is skipped. A value that is not the enum makes the cast throw; the
        /// exception is swallowed and CalcMethod keeps its previous value.
        /// </summary>
        private void radioGroupCalcMethod_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (radioGroupCalcMethod.EditValue != null)
                    _norm.Globals.CalcMethod = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method)radioGroupCalcMethod.EditValue;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// SpinEdit.Value is decimal and Globals stores double, hence the conversion. The five
        /// handlers below follow the same pattern, one per factor and load case.
        /// </summary>
        private void spin_EQ_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_M_EQ = Convert.ToDouble(spin_EQ_gamma_M.Value);
        }

        private void spin_Wind_gamma_M_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_M_Wind = Convert.ToDouble(spin_Wind_gamma_M.Value);
        }

        private void spin_EQ_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_EQ = Convert.ToDouble(spin_EQ_gamma_C.Value);
        }

        private void spin_Wind_gamma_C_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_C_Wind = Convert.ToDouble(spin_Wind_gamma_C.Value);
        }

        private void spin_EQ_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_EQ = Convert.ToDouble(spin_EQ_gamma_S.Value);
        }

        private void spin_Wind_gamma_S_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.Gamma_S_Wind = Convert.ToDouble(spin_Wind_gamma_S.Value);
        }

        /// <summary>
        /// Only displays explanatory text taken from resource strings and changes no settings.
        /// </summary>
        private void buttonInfoGamma_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsg,
                                ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsgHeader,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void checkEditCombinedLoad_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.CombinedLoad = checkEditCombinedLoad.Checked;
        }

        /// <summary>
        /// Index 0 maps to Unreinforced and index 1 to Confined. Any other index, including -1 when
        /// nothing is selected, falls back to Unreinforced.
        /// </summary>
        private void comboBoxEditMasonryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEditMasonryType.SelectedIndex == 0)
                _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
            else if (comboBoxEditMasonryType.SelectedIndex == 1)
                _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Confined;
            else
                _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call; only then are the managed components
            // released. The base class is disposed in both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Also restyles controls inherited from the base dialog (ok, cancel, checkCalcLoadAreas,
        /// spinElementSize and others) from this class's resources. The BeginInit and SuspendLayout
        /// calls at the start pair with the EndInit and ResumeLayout calls at the end. Event
        /// handlers are attached here, which is why the constructor must call this before loading
        /// any values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_basics_globalsDlgAdv));
            checkEditUseTorsionFactor = new DevExpress.XtraEditors.CheckEdit();
            labelCalcMethod = new DevExpress.XtraEditors.LabelControl();
            radioGroupCalcMethod = new DevExpress.XtraEditors.RadioGroup();
            buttonInfoGamma = new DevExpress.XtraEditors.SimpleButton();
            spin_Wind_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            spin_EQ_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            spin_Wind_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            spin_EQ_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            spin_EQ_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            spin_Wind_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            labelConcreteS_Caption = new DevExpress.XtraEditors.LabelControl();
            labelConcreteC_Caption = new DevExpress.XtraEditors.LabelControl();
            labelMasonryCaption = new DevExpress.XtraEditors.LabelControl();
            labelLCWind = new DevExpress.XtraEditors.LabelControl();
            labelLCEQ = new DevExpress.XtraEditors.LabelControl();
            labelGammaCaption = new DevExpress.XtraEditors.LabelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            radioGroupResistenceMethod = new DevExpress.XtraEditors.RadioGroup();
            labelControlResistenceMethod = new DevExpress.XtraEditors.LabelControl();
            checkEditCombinedLoad = new DevExpress.XtraEditors.CheckEdit();
            labelControlMasonryType = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditMasonryType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)checkCalcLoadAreas.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinElementSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkWriteMquick.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMassDist).BeginInit();
            groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUseTorsionFactor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)radioGroupCalcMethod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_S.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_S.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_C.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_C.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_M.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_M.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroupResistenceMethod.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCombinedLoad.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditMasonryType.Properties).BeginInit();
            SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(cancel, "cancel");
            cancel.ImageOptions.ImageKey = resources.GetString("cancel.ImageOptions.ImageKey");
            // 
            // ok
            // 
            resources.ApplyResources(ok, "ok");
            ok.ImageOptions.ImageKey = resources.GetString("ok.ImageOptions.ImageKey");
            // 
            // checkCalcLoadAreas
            // 
            resources.ApplyResources(checkCalcLoadAreas, "checkCalcLoadAreas");
            // 
            // checkCalcLoadAreas.Properties
            // 
            checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
            checkCalcLoadAreas.Properties.DisplayValueChecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueChecked");
            checkCalcLoadAreas.Properties.DisplayValueGrayed = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueGrayed");
            checkCalcLoadAreas.Properties.DisplayValueUnchecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueUnchecked");
            checkCalcLoadAreas.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkCalcLoadAreas.Properties.GlyphVerticalAlignment")));
            // 
            // spinElementSize
            // 
            resources.ApplyResources(spinElementSize, "spinElementSize");
            spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            spinElementSize.Properties.MaskSettings.Set("mask", "N00");
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            // 
            // labelControl2
            // 
            resources.ApplyResources(labelControl2, "labelControl2");
            // 
            // checkWriteMquick
            // 
            resources.ApplyResources(checkWriteMquick, "checkWriteMquick");
            // 
            // checkWriteMquick.Properties
            // 
            checkWriteMquick.Properties.Caption = resources.GetString("checkWriteMquick.Properties.Caption");
            checkWriteMquick.Properties.DisplayValueChecked = resources.GetString("checkWriteMquick.Properties.DisplayValueChecked");
            checkWriteMquick.Properties.DisplayValueGrayed = resources.GetString("checkWriteMquick.Properties.DisplayValueGrayed");
            checkWriteMquick.Properties.DisplayValueUnchecked = resources.GetString("checkWriteMquick.Properties.DisplayValueUnchecked");
            checkWriteMquick.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkWriteMquick.Properties.GlyphVerticalAlignment")));
            // 
            // infoButtonElSize
            // 
            resources.ApplyResources(infoButtonElSize, "infoButtonElSize");
            infoButtonElSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("infoButtonElSize.ImageOptions.Image")));
            infoButtonElSize.ImageOptions.ImageKey = resources.GetString("infoButtonElSize.ImageOptions.ImageKey");
            infoButtonElSize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            // 
            // groupControlMassDist
            // 
            resources.ApplyResources(groupControlMassDist, "groupControlMassDist");
            // 
            // checkEditUseTorsionFactor
            // 
            resources.ApplyResources(checkEditUseTorsionFactor, "checkEditUseTorsionFactor");
            checkEditUseTorsionFactor.Name = "checkEditUseTorsionFactor";
            checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
            checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
            checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditUseTorsionFactor.Properties.Caption = resources.GetString("checkEditUseTorsionFactor.Properties.Caption");
            checkEditUseTorsionFactor.Properties.DisplayValueChecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueChecked");
            checkEditUseTorsionFactor.Properties.DisplayValueGrayed = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueGrayed");
            checkEditUseTorsionFactor.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueUnchecked");
            checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment")));
            checkEditUseTorsionFactor.CheckedChanged += checkEditUseTorsionFactor_CheckedChanged;
            // 
            // labelCalcMethod
            // 
            resources.ApplyResources(labelCalcMethod, "labelCalcMethod");
            labelCalcMethod.Name = "labelCalcMethod";
            // 
            // radioGroupCalcMethod
            // 
            resources.ApplyResources(radioGroupCalcMethod, "radioGroupCalcMethod");
            radioGroupCalcMethod.Name = "radioGroupCalcMethod";
            radioGroupCalcMethod.Properties.Appearance.BackColor = Color.Transparent;
            radioGroupCalcMethod.Properties.Appearance.Options.UseBackColor = true;
            radioGroupCalcMethod.Properties.Appearance.Options.UseTextOptions = true;
            radioGroupCalcMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            radioGroupCalcMethod.EditValueChanged += radioGroupCalcMethod_EditValueChanged;
            // 
            // buttonInfoGamma
            // 
            resources.ApplyResources(buttonInfoGamma, "buttonInfoGamma");
            buttonInfoGamma.Cursor = Cursors.Help;
            buttonInfoGamma.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonInfoGamma.ImageOptions.Image")));
            buttonInfoGamma.ImageOptions.ImageKey = resources.GetString("buttonInfoGamma.ImageOptions.ImageKey");
            buttonInfoGamma.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            buttonInfoGamma.Name = "buttonInfoGamma";
            buttonInfoGamma.Click += buttonInfoGamma_Click;
            // 
            // spin_Wind_gamma_S
            // 
            resources.ApplyResources(spin_Wind_gamma_S, "spin_Wind_gamma_S");
            spin_Wind_gamma_S.Name = "spin_Wind_gamma_S";
            spin_Wind_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_Wind_gamma_S.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_Wind_gamma_S.EditValueChanged += spin_Wind_gamma_S_EditValueChanged;
            // 
            // spin_EQ_gamma_S
            // 
            resources.ApplyResources(spin_EQ_gamma_S, "spin_EQ_gamma_S");
            spin_EQ_gamma_S.Name = "spin_EQ_gamma_S";
            spin_EQ_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_EQ_gamma_S.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_EQ_gamma_S.EditValueChanged += spin_EQ_gamma_S_EditValueChanged;
            // 
            // spin_Wind_gamma_C
            // 
            resources.ApplyResources(spin_Wind_gamma_C, "spin_Wind_gamma_C");
            spin_Wind_gamma_C.Name = "spin_Wind_gamma_C";
            spin_Wind_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_Wind_gamma_C.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_Wind_gamma_C.EditValueChanged += spin_Wind_gamma_C_EditValueChanged;
            // 
            // spin_EQ_gamma_C
            // 
            resources.ApplyResources(spin_EQ_gamma_C, "spin_EQ_gamma_C");
            spin_EQ_gamma_C.Name = "spin_EQ_gamma_C";
            spin_EQ_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_EQ_gamma_C.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_EQ_gamma_C.EditValueChanged += spin_EQ_gamma_C_EditValueChanged;
            // 
            // spin_EQ_gamma_M
            // 
            resources.ApplyResources(spin_EQ_gamma_M, "spin_EQ_gamma_M");
            spin_EQ_gamma_M.Name = "spin_EQ_gamma_M";
            spin_EQ_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_EQ_gamma_M.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_EQ_gamma_M.EditValueChanged += spin_EQ_gamma_M_EditValueChanged;
            // 
            // spin_Wind_gamma_M
            // 
            resources.ApplyResources(spin_Wind_gamma_M, "spin_Wind_gamma_M");
            spin_Wind_gamma_M.Name = "spin_Wind_gamma_M";
            spin_Wind_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            spin_Wind_gamma_M.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            spin_Wind_gamma_M.EditValueChanged += spin_Wind_gamma_M_EditValueChanged;
            // 
            // labelConcreteS_Caption
            // 
            resources.ApplyResources(labelConcreteS_Caption, "labelConcreteS_Caption");
            labelConcreteS_Caption.Appearance.Options.UseTextOptions = true;
            labelConcreteS_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelConcreteS_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelConcreteS_Caption.Name = "labelConcreteS_Caption";
            // 
            // labelConcreteC_Caption
            // 
            resources.ApplyResources(labelConcreteC_Caption, "labelConcreteC_Caption");
            labelConcreteC_Caption.Appearance.Options.UseTextOptions = true;
            labelConcreteC_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelConcreteC_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelConcreteC_Caption.Name = "labelConcreteC_Caption";
            // 
            // labelMasonryCaption
            // 
            resources.ApplyResources(labelMasonryCaption, "labelMasonryCaption");
            labelMasonryCaption.Appearance.Options.UseTextOptions = true;
            labelMasonryCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelMasonryCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            labelMasonryCaption.Name = "labelMasonryCaption";
            // 
            // labelLCWind
            // 
            resources.ApplyResources(labelLCWind, "labelLCWind");
            labelLCWind.Name = "labelLCWind";
            // 
            // labelLCEQ
            // 
            resources.ApplyResources(labelLCEQ, "labelLCEQ");
            labelLCEQ.Name = "labelLCEQ";
            // 
            // labelGammaCaption
            // 
            resources.ApplyResources(labelGammaCaption, "labelGammaCaption");
            labelGammaCaption.Name = "labelGammaCaption";
            // 
            // panelControl1
            // 
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Controls.Add(labelLCEQ);
            panelControl1.Controls.Add(buttonInfoGamma);
            panelControl1.Controls.Add(labelLCWind);
            panelControl1.Controls.Add(spin_Wind_gamma_S);
            panelControl1.Controls.Add(labelMasonryCaption);
            panelControl1.Controls.Add(spin_EQ_gamma_S);
            panelControl1.Controls.Add(labelConcreteC_Caption);
            panelControl1.Controls.Add(spin_Wind_gamma_C);
            panelControl1.Controls.Add(labelConcreteS_Caption);
            panelControl1.Controls.Add(spin_EQ_gamma_C);
            panelControl1.Controls.Add(spin_Wind_gamma_M);
            panelControl1.Controls.Add(spin_EQ_gamma_M);
            panelControl1.Name = "panelControl1";
            // 
            // radioGroupResistenceMethod
            // 
            resources.ApplyResources(radioGroupResistenceMethod, "radioGroupResistenceMethod");
            radioGroupResistenceMethod.Name = "radioGroupResistenceMethod";
            radioGroupResistenceMethod.Properties.Appearance.BackColor = Color.Transparent;
            radioGroupResistenceMethod.Properties.Appearance.Options.UseBackColor = true;
            radioGroupResistenceMethod.Properties.Appearance.Options.UseTextOptions = true;
            radioGroupResistenceMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // 
            // labelControlResistenceMethod
            // 
            resources.ApplyResources(labelControlResistenceMethod, "labelControlResistenceMethod");
            labelControlResistenceMethod.Name = "labelControlResistenceMethod";
            // 
            // checkEditCombinedLoad
            // 
            resources.ApplyResources(checkEditCombinedLoad, "checkEditCombinedLoad");
            checkEditCombinedLoad.Name = "checkEditCombinedLoad";
            checkEditCombinedLoad.Properties.Appearance.Options.UseTextOptions = true;
            checkEditCombinedLoad.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditCombinedLoad.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            checkEditCombinedLoad.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditCombinedLoad.Properties.AppearanceFocused.Options.UseTextOptions = true;
            checkEditCombinedLoad.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditCombinedLoad.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            checkEditCombinedLoad.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkEditCombinedLoad.Properties.Caption = resources.GetString("checkEditCombinedLoad.Properties.Caption");
            checkEditCombinedLoad.Properties.DisplayValueChecked = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueChecked");
            checkEditCombinedLoad.Properties.DisplayValueGrayed = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueGrayed");
            checkEditCombinedLoad.Properties.DisplayValueUnchecked = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueUnchecked");
            checkEditCombinedLoad.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditCombinedLoad.Properties.GlyphVerticalAlignment")));
            checkEditCombinedLoad.CheckedChanged += checkEditCombinedLoad_CheckedChanged;
            // 
            // labelControlMasonryType
            // 
            resources.ApplyResources(labelControlMasonryType, "labelControlMasonryType");
            labelControlMasonryType.Name = "labelControlMasonryType";
            // 
            // comboBoxEditMasonryType
            // 
            resources.ApplyResources(comboBoxEditMasonryType, "comboBoxEditMasonryType");
            comboBoxEditMasonryType.Name = "comboBoxEditMasonryType";
            comboBoxEditMasonryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMasonryType.Properties.Buttons")))) });
            comboBoxEditMasonryType.Properties.Items.AddRange(new object[] { resources.GetString("comboBoxEditMasonryType.Properties.Items"), resources.GetString("comboBoxEditMasonryType.Properties.Items1") });
            comboBoxEditMasonryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEditMasonryType.SelectedIndexChanged += comboBoxEditMasonryType_SelectedIndexChanged;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(comboBoxEditMasonryType);
            Controls.Add(labelControlMasonryType);
            Controls.Add(checkEditCombinedLoad);
            Controls.Add(radioGroupResistenceMethod);
            Controls.Add(labelControlResistenceMethod);
            Controls.Add(panelControl1);
            Controls.Add(labelGammaCaption);
            Controls.Add(labelCalcMethod);
            Controls.Add(checkEditUseTorsionFactor);
            Controls.Add(radioGroupCalcMethod);
            IconOptions.Icon = (Icon)resources.GetObject("DIN_EN_1998_NA_DE_basics_globalsDlgAdv.IconOptions.Icon");
            Name = "DIN_EN_1998_NA_DE_basics_globalsDlgAdv";
            Controls.SetChildIndex(groupControlMassDist, 0);
            Controls.SetChildIndex(radioGroupCalcMethod, 0);
            Controls.SetChildIndex(ok, 0);
            Controls.SetChildIndex(cancel, 0);
            Controls.SetChildIndex(checkEditUseTorsionFactor, 0);
            Controls.SetChildIndex(labelCalcMethod, 0);
            Controls.SetChildIndex(labelGammaCaption, 0);
            Controls.SetChildIndex(panelControl1, 0);
            Controls.SetChildIndex(labelControlResistenceMethod, 0);
            Controls.SetChildIndex(radioGroupResistenceMethod, 0);
            Controls.SetChildIndex(checkEditCombinedLoad, 0);
            Controls.SetChildIndex(labelControlMasonryType, 0);
            Controls.SetChildIndex(comboBoxEditMasonryType, 0);
            ((System.ComponentModel.ISupportInitialize)checkCalcLoadAreas.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinElementSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkWriteMquick.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMassDist).EndInit();
            groupControlMassDist.ResumeLayout(false);
            groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUseTorsionFactor.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)radioGroupCalcMethod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_S.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_S.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_C.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_C.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_EQ_gamma_M.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spin_Wind_gamma_M.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)radioGroupResistenceMethod.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditCombinedLoad.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditMasonryType.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
