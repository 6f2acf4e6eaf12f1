/*
 * Shows a settings dialog for the DIN_EN_1998_NA_DE_basics norm, working on a settings object
 * `glob` built from the norm's current `Globals`. The constructor fills each control from `glob`.
 * Each control's change handler then writes its new value straight back into `glob`. `ok_Click`
 * passes `glob` to `Globals.Update`, saves the settings and returns OK. Nothing reaches the norm's
 * `Globals` except through that OK path.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
    {   
    /// <summary>
    /// Extends `NormGlobalsDlg`. It reuses the inherited `ok`, `cancel`, `checkCalcLoadAreas`,
    /// `checkWriteMquick`, `spinElementSize` and `groupControlMassDist` controls and adds the
    /// gamma, method and masonry settings.
    /// </summary>
    public class DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020 : NormGlobalsDlg
        {
            /// <summary>
            /// The settings object that every handler edits. It is handed to `_norm.Globals.Update`
            /// only when OK is clicked.
            /// </summary>
            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals glob;
            /// <summary>
            /// Only the norm constructor sets `_norm` and `glob`. All handlers and `ok_Click`
            /// dereference `glob`, so they depend on that constructor having run.
            /// </summary>
            DIN_EN_1998_NA_DE_basics _norm;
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
            protected DevExpress.XtraEditors.PanelControl panelControl1;
            protected DevExpress.XtraEditors.RadioGroup radioGroupResistenceMethod;
            protected DevExpress.XtraEditors.LabelControl labelControlResistenceMethod;
            protected DevExpress.XtraEditors.LabelControl labelControlMasonryType;
            private ComboBoxEdit comboBoxEditMasonryType;
            protected CheckEdit checkEditAnnexK;
            private ComboBoxEdit comboBoxEditEinspanngradCalcType;
            private LabelControl labelControlEinspanngradCalcType;
            protected SimpleButton simpleButtonEinspanngradCalcType;
        /// <summary>
        /// Builds and scales the controls only. `_norm` and `glob` stay null, and no values are
        /// loaded.
        /// </summary>
        public DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020()
			{  
             
                InitializeComponent();
                Global.SetScale(this);
            }

        /// <summary>
        /// `InitializeComponent` must run first, because the lines below fill controls it creates.
        /// The handlers it attaches are already live during filling, so the assignments below can
        /// raise them and write the same values back into `glob`.
        /// </summary>
        public DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020(DIN_EN_1998_NA_DE_basics norm) : base(norm)
			{
                
                InitializeComponent();
                Global.SetScale(this);
                _norm = norm;
                glob = new DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals(_norm.Globals);
                                
                // Each item's value is the enum member itself. The radio group's `EditValue`
                // therefore is a `DIN_EN_Calc_Method`, which
                // `radioGroupCalcMethod_EditValueChanged` casts directly.
                radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.Annex_DE, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_Annex_DE));
            radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_06, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_06));
                radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method.DIN_EN_delta_12, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_CalcMethod_DIN_EN_delta_12));
                radioGroupCalcMethod.Properties.Items.Add(new RadioGroupItem());

                spin_EQ_gamma_C.EditValue = glob.Gamma_C_EQ;
                spin_EQ_gamma_M.EditValue = glob.Gamma_M_EQ;
                spin_EQ_gamma_S.EditValue = glob.Gamma_S_EQ;
                spin_Wind_gamma_C.EditValue = glob.Gamma_C_Wind;
                spin_Wind_gamma_M.EditValue = glob.Gamma_M_Wind;
                spin_Wind_gamma_S.EditValue = glob.Gamma_S_Wind;

                checkEditUseTorsionFactor.Checked = glob.UseTorsionFactor;

                radioGroupCalcMethod.EditValue = glob.CalcMethod;

                // The check box can show only two states. Any stored method other than `Annex_K`
                // is therefore normalised to `Annex_DIN_EN_6` in `glob`. That normalised value is
                // saved if the user clicks OK.
                if (glob.ResistenceMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Annex_K)
                    {
                        checkEditAnnexK.Checked = true;
                    }
                else
                    {
                        checkEditAnnexK.Checked = false;
                        glob.ResistenceMethod = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Annex_DIN_EN_6;                        
                    }

                checkEditCombinedLoad.Checked = glob.CombinedLoad;
                glob.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
                if (comboBoxEditMasonryType.Properties.Items.Count > 1)
                    {
                        comboBoxEditMasonryType.Properties.Items.RemoveAt(1);
                        comboBoxEditMasonryType.SelectedIndex = 0;
                    }

                comboBoxEditMasonryType.SelectedIndex = (int)glob.masonryType;
                // Selects by casting the enum to an index. This mirrors the handler's mapping,
                // where 0 is `Manual` and 1 is `Automatic`, and assumes those members have values
                // 0 and 1.
                comboBoxEditEinspanngradCalcType.SelectedIndex = (int)glob.einspanngradCalcType;

                // Replaces the inherited OK handler so that only this class's `ok_Click` runs on
                // OK. Removing works with a fresh delegate because delegates compare equal when
                // their target and method match.
                this.ok.Click -= new System.EventHandler(base.ok_Click);
                this.ok.Click += new System.EventHandler(this.ok_Click);

                // These two inherited options are hidden in this dialog.
                this.checkCalcLoadAreas.Visible = false;
                this.checkWriteMquick.Visible = false;
            }

        /// <summary>
        /// Update comes before save, so the saved settings include the edits. Setting
        /// `DialogResult` closes the dialog when it is shown modally and reports OK to the caller.
        /// </summary>
        protected void ok_Click(object sender, EventArgs e)
            {                
                _norm.Globals.Update(glob);

                _norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals));

                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            
        private void checkEditUseTorsionFactor_CheckedChanged(object sender, EventArgs e)
            {
                glob.UseTorsionFactor= checkEditUseTorsionFactor.Checked;
            }

        /// <summary>
        /// The null check skips the cast when the group has no value. Any exception from the cast
        /// is swallowed, which leaves `CalcMethod` unchanged.
        /// </summary>
        private void radioGroupCalcMethod_EditValueChanged(object sender, EventArgs e)
            {
            try
                {
                    if (radioGroupCalcMethod.EditValue != null)
                    {
                        glob.CalcMethod = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Calc_Method)radioGroupCalcMethod.EditValue;
                    }    
                }
            catch (Exception)
                {

                }

                   
            }

        /// <summary>
        /// Each of the six gamma spin edits writes only its own field: concrete, masonry or steel,
        /// for earthquake or wind.
        /// </summary>
        private void spin_EQ_gamma_M_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_M_EQ = Convert.ToDouble(spin_EQ_gamma_M.Value);
            }

        private void spin_Wind_gamma_M_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_M_Wind = Convert.ToDouble(spin_Wind_gamma_M.Value);
            }

        private void spin_EQ_gamma_C_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_C_EQ = Convert.ToDouble(spin_EQ_gamma_C.Value);
            }

        private void spin_Wind_gamma_C_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_C_Wind = Convert.ToDouble(spin_Wind_gamma_C.Value);
            }

        private void spin_EQ_gamma_S_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_S_EQ = Convert.ToDouble(spin_EQ_gamma_S.Value);
            }

        private void spin_Wind_gamma_S_EditValueChanged(object sender, EventArgs e)
            {
                glob.Gamma_S_Wind = Convert.ToDouble(spin_Wind_gamma_S.Value);
            }

        private void buttonInfoGamma_Click(object sender, EventArgs e)
            {
                XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsg, Properties.Text_DIN_EN_1998_NA_DE_basics.GlobalsDlg_GammaInfoMsgHeader, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        private void checkEditCombinedLoad_CheckedChanged(object sender, EventArgs e)
            {
                glob.CombinedLoad = checkEditCombinedLoad.Checked;
            }

        /// <summary>
        /// Index 1 maps to `Confined`. Index 0 and any other index, such as -1 when nothing is
        /// selected, map to `Unreinforced`.
        /// </summary>
        private void comboBoxEditMasonryType_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (comboBoxEditMasonryType.SelectedIndex == 0)
                    {
                            glob.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
                            return;
                    }
                else if (comboBoxEditMasonryType.SelectedIndex == 1)
                    {
                            glob.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Confined;
                            return;
                    }
                else
                    {
                            glob.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.Unreinforced;
                            return;
                    }
            }

        /// <summary>
        /// Checked selects `Annex_K`. Unchecked selects `Annex_DIN_EN_6`, the same two-way mapping
        /// the constructor uses.
        /// </summary>
        private void checkEditAnnexK_CheckedChanged(object sender, EventArgs e)
            {
                try
                    {
                        if (checkEditAnnexK.Checked)
                            {
                                glob.ResistenceMethod = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Annex_K;
                            }
                        else
                            {
                                glob.ResistenceMethod = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.Annex_DIN_EN_6;
                            }                        
                    }
                catch (Exception)
                    {
                        
                    }
            }

        /// <summary>
        /// Index 1 is `Automatic`. Index 0, -1 and any other index fall back to `Manual`.
        /// </summary>
        private void comboBoxEditEinspanngradCalcType_SelectedIndexChanged(object sender, EventArgs e)
            {
            try
                {
                    if (comboBoxEditEinspanngradCalcType.SelectedIndex == 0)
                    {
                        glob.einspanngradCalcType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Manual;
                    }
                    else if (comboBoxEditEinspanngradCalcType.SelectedIndex == 1)
                    {
                        glob.einspanngradCalcType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Automatic;
                    }
                    else
                        glob.einspanngradCalcType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Manual;


                }
            catch (Exception)
                {
                    
                }
            }

        /// <summary>
        /// Opens a separate info window modally. Any exception while showing it is swallowed.
        /// </summary>
        private void simpleButtonEinspanngradCalcType_Click(object sender, EventArgs e)
            {
            try
                {
                    EinspanngradInfoForm f = new EinspanngradInfoForm();
                    f.ShowDialog();
                }
            catch (Exception)
                {
                    
                }
            }

        /// <summary>
        /// Disposes the components container if one exists, then lets the base class release its
        /// own resources.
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
        /// Builds all controls from the form's resources and attaches the change handlers. `new
        /// decimal(new int[] {1, 0, 0, 65536})` is 1 with scale 1, so each spin step is 0.1.
        /// `radioGroupResistenceMethod` gets no items or handler here. `SetChildIndex(…, 0)` moves
        /// each control to the front in turn, so the last one moved ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020));
            this.checkEditUseTorsionFactor = new DevExpress.XtraEditors.CheckEdit();
            this.labelCalcMethod = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupCalcMethod = new DevExpress.XtraEditors.RadioGroup();
            this.buttonInfoGamma = new DevExpress.XtraEditors.SimpleButton();
            this.spin_Wind_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            this.spin_Wind_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            this.spin_Wind_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            this.labelConcreteS_Caption = new DevExpress.XtraEditors.LabelControl();
            this.labelConcreteC_Caption = new DevExpress.XtraEditors.LabelControl();
            this.labelMasonryCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelLCWind = new DevExpress.XtraEditors.LabelControl();
            this.labelLCEQ = new DevExpress.XtraEditors.LabelControl();
            this.labelGammaCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroupResistenceMethod = new DevExpress.XtraEditors.RadioGroup();
            this.labelControlResistenceMethod = new DevExpress.XtraEditors.LabelControl();
            this.checkEditCombinedLoad = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlMasonryType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMasonryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditAnnexK = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditEinspanngradCalcType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlEinspanngradCalcType = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonEinspanngradCalcType = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupCalcMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupResistenceMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCombinedLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnnexK.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEinspanngradCalcType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.ImageOptions.ImageKey = resources.GetString("cancel.ImageOptions.ImageKey");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.ImageOptions.ImageKey = resources.GetString("ok.ImageOptions.ImageKey");
            // 
            // checkCalcLoadAreas
            // 
            resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
            this.checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
            this.checkCalcLoadAreas.Properties.DisplayValueChecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueChecked");
            this.checkCalcLoadAreas.Properties.DisplayValueGrayed = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueGrayed");
            this.checkCalcLoadAreas.Properties.DisplayValueUnchecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueUnchecked");
            this.checkCalcLoadAreas.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkCalcLoadAreas.Properties.GlyphVerticalAlignment")));
            // 
            // spinElementSize
            // 
            resources.ApplyResources(this.spinElementSize, "spinElementSize");
            this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            this.spinElementSize.Properties.MaskSettings.Set("mask", "N00");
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
            this.checkWriteMquick.Properties.DisplayValueChecked = resources.GetString("checkWriteMquick.Properties.DisplayValueChecked");
            this.checkWriteMquick.Properties.DisplayValueGrayed = resources.GetString("checkWriteMquick.Properties.DisplayValueGrayed");
            this.checkWriteMquick.Properties.DisplayValueUnchecked = resources.GetString("checkWriteMquick.Properties.DisplayValueUnchecked");
            this.checkWriteMquick.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkWriteMquick.Properties.GlyphVerticalAlignment")));
            // 
            // infoButtonElSize
            // 
            resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
            this.infoButtonElSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("infoButtonElSize.ImageOptions.Image")));
            this.infoButtonElSize.ImageOptions.ImageKey = resources.GetString("infoButtonElSize.ImageOptions.ImageKey");
            this.infoButtonElSize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            // 
            // groupControlMassDist
            // 
            resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
            // 
            // checkEditUseTorsionFactor
            // 
            resources.ApplyResources(this.checkEditUseTorsionFactor, "checkEditUseTorsionFactor");
            this.checkEditUseTorsionFactor.Name = "checkEditUseTorsionFactor";
            this.checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.Caption = resources.GetString("checkEditUseTorsionFactor.Properties.Caption");
            this.checkEditUseTorsionFactor.Properties.DisplayValueChecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueChecked");
            this.checkEditUseTorsionFactor.Properties.DisplayValueGrayed = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueGrayed");
            this.checkEditUseTorsionFactor.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseTorsionFactor.Properties.DisplayValueUnchecked");
            this.checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseTorsionFactor.Properties.GlyphVerticalAlignment")));
            this.checkEditUseTorsionFactor.CheckedChanged += new System.EventHandler(this.checkEditUseTorsionFactor_CheckedChanged);
            // 
            // labelCalcMethod
            // 
            resources.ApplyResources(this.labelCalcMethod, "labelCalcMethod");
            this.labelCalcMethod.Name = "labelCalcMethod";
            // 
            // radioGroupCalcMethod
            // 
            resources.ApplyResources(this.radioGroupCalcMethod, "radioGroupCalcMethod");
            this.radioGroupCalcMethod.Name = "radioGroupCalcMethod";
            this.radioGroupCalcMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupCalcMethod.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupCalcMethod.Properties.Appearance.Options.UseTextOptions = true;
            this.radioGroupCalcMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radioGroupCalcMethod.EditValueChanged += new System.EventHandler(this.radioGroupCalcMethod_EditValueChanged);
            // 
            // buttonInfoGamma
            // 
            resources.ApplyResources(this.buttonInfoGamma, "buttonInfoGamma");
            this.buttonInfoGamma.Cursor = System.Windows.Forms.Cursors.Help;
            this.buttonInfoGamma.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonInfoGamma.ImageOptions.Image")));
            this.buttonInfoGamma.ImageOptions.ImageKey = resources.GetString("buttonInfoGamma.ImageOptions.ImageKey");
            this.buttonInfoGamma.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.buttonInfoGamma.Name = "buttonInfoGamma";
            this.buttonInfoGamma.Click += new System.EventHandler(this.buttonInfoGamma_Click);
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
            // labelConcreteS_Caption
            // 
            resources.ApplyResources(this.labelConcreteS_Caption, "labelConcreteS_Caption");
            this.labelConcreteS_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteS_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteS_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelConcreteS_Caption.Name = "labelConcreteS_Caption";
            // 
            // labelConcreteC_Caption
            // 
            resources.ApplyResources(this.labelConcreteC_Caption, "labelConcreteC_Caption");
            this.labelConcreteC_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteC_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteC_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelConcreteC_Caption.Name = "labelConcreteC_Caption";
            // 
            // labelMasonryCaption
            // 
            resources.ApplyResources(this.labelMasonryCaption, "labelMasonryCaption");
            this.labelMasonryCaption.Appearance.Options.UseTextOptions = true;
            this.labelMasonryCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelMasonryCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelMasonryCaption.Name = "labelMasonryCaption";
            // 
            // labelLCWind
            // 
            resources.ApplyResources(this.labelLCWind, "labelLCWind");
            this.labelLCWind.Name = "labelLCWind";
            // 
            // labelLCEQ
            // 
            resources.ApplyResources(this.labelLCEQ, "labelLCEQ");
            this.labelLCEQ.Name = "labelLCEQ";
            // 
            // labelGammaCaption
            // 
            resources.ApplyResources(this.labelGammaCaption, "labelGammaCaption");
            this.labelGammaCaption.Name = "labelGammaCaption";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.labelLCEQ);
            this.panelControl1.Controls.Add(this.buttonInfoGamma);
            this.panelControl1.Controls.Add(this.labelLCWind);
            this.panelControl1.Controls.Add(this.spin_Wind_gamma_S);
            this.panelControl1.Controls.Add(this.labelMasonryCaption);
            this.panelControl1.Controls.Add(this.spin_EQ_gamma_S);
            this.panelControl1.Controls.Add(this.labelConcreteC_Caption);
            this.panelControl1.Controls.Add(this.spin_Wind_gamma_C);
            this.panelControl1.Controls.Add(this.labelConcreteS_Caption);
            this.panelControl1.Controls.Add(this.spin_EQ_gamma_C);
            this.panelControl1.Controls.Add(this.spin_Wind_gamma_M);
            this.panelControl1.Controls.Add(this.spin_EQ_gamma_M);
            this.panelControl1.Name = "panelControl1";
            // 
            // radioGroupResistenceMethod
            // 
            resources.ApplyResources(this.radioGroupResistenceMethod, "radioGroupResistenceMethod");
            this.radioGroupResistenceMethod.Name = "radioGroupResistenceMethod";
            this.radioGroupResistenceMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupResistenceMethod.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupResistenceMethod.Properties.Appearance.Options.UseTextOptions = true;
            this.radioGroupResistenceMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // 
            // labelControlResistenceMethod
            // 
            resources.ApplyResources(this.labelControlResistenceMethod, "labelControlResistenceMethod");
            this.labelControlResistenceMethod.Name = "labelControlResistenceMethod";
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
            this.checkEditCombinedLoad.Properties.DisplayValueChecked = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueChecked");
            this.checkEditCombinedLoad.Properties.DisplayValueGrayed = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueGrayed");
            this.checkEditCombinedLoad.Properties.DisplayValueUnchecked = resources.GetString("checkEditCombinedLoad.Properties.DisplayValueUnchecked");
            this.checkEditCombinedLoad.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditCombinedLoad.Properties.GlyphVerticalAlignment")));
            this.checkEditCombinedLoad.CheckedChanged += new System.EventHandler(this.checkEditCombinedLoad_CheckedChanged);
            // 
            // labelControlMasonryType
            // 
            resources.ApplyResources(this.labelControlMasonryType, "labelControlMasonryType");
            this.labelControlMasonryType.Name = "labelControlMasonryType";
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
            this.comboBoxEditMasonryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditMasonryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMasonryType_SelectedIndexChanged);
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
            this.checkEditAnnexK.Properties.DisplayValueChecked = resources.GetString("checkEditAnnexK.Properties.DisplayValueChecked");
            this.checkEditAnnexK.Properties.DisplayValueGrayed = resources.GetString("checkEditAnnexK.Properties.DisplayValueGrayed");
            this.checkEditAnnexK.Properties.DisplayValueUnchecked = resources.GetString("checkEditAnnexK.Properties.DisplayValueUnchecked");
            this.checkEditAnnexK.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditAnnexK.Properties.GlyphVerticalAlignment")));
            this.checkEditAnnexK.CheckedChanged += new System.EventHandler(this.checkEditAnnexK_CheckedChanged);
            // 
            // comboBoxEditEinspanngradCalcType
            // 
            resources.ApplyResources(this.comboBoxEditEinspanngradCalcType, "comboBoxEditEinspanngradCalcType");
            this.comboBoxEditEinspanngradCalcType.Name = "comboBoxEditEinspanngradCalcType";
            this.comboBoxEditEinspanngradCalcType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditEinspanngradCalcType.Properties.Buttons"))))});
            this.comboBoxEditEinspanngradCalcType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditEinspanngradCalcType.Properties.Items"),
            resources.GetString("comboBoxEditEinspanngradCalcType.Properties.Items1")});
            this.comboBoxEditEinspanngradCalcType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditEinspanngradCalcType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEinspanngradCalcType_SelectedIndexChanged);
            // 
            // labelControlEinspanngradCalcType
            // 
            resources.ApplyResources(this.labelControlEinspanngradCalcType, "labelControlEinspanngradCalcType");
            this.labelControlEinspanngradCalcType.Name = "labelControlEinspanngradCalcType";
            // 
            // simpleButtonEinspanngradCalcType
            // 
            resources.ApplyResources(this.simpleButtonEinspanngradCalcType, "simpleButtonEinspanngradCalcType");
            this.simpleButtonEinspanngradCalcType.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonEinspanngradCalcType.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonEinspanngradCalcType.ImageOptions.Image")));
            this.simpleButtonEinspanngradCalcType.ImageOptions.ImageKey = resources.GetString("simpleButtonEinspanngradCalcType.ImageOptions.ImageKey");
            this.simpleButtonEinspanngradCalcType.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonEinspanngradCalcType.Name = "simpleButtonEinspanngradCalcType";
            this.simpleButtonEinspanngradCalcType.Click += new System.EventHandler(this.simpleButtonEinspanngradCalcType_Click);
            // 
            // DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.simpleButtonEinspanngradCalcType);
            this.Controls.Add(this.labelControlEinspanngradCalcType);
            this.Controls.Add(this.comboBoxEditEinspanngradCalcType);
            this.Controls.Add(this.checkEditAnnexK);
            this.Controls.Add(this.comboBoxEditMasonryType);
            this.Controls.Add(this.labelControlMasonryType);
            this.Controls.Add(this.checkEditCombinedLoad);
            this.Controls.Add(this.radioGroupResistenceMethod);
            this.Controls.Add(this.labelControlResistenceMethod);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelGammaCaption);
            this.Controls.Add(this.labelCalcMethod);
            this.Controls.Add(this.checkEditUseTorsionFactor);
            this.Controls.Add(this.radioGroupCalcMethod);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020.IconOptions.Icon")));
            this.Name = "DIN_EN_1998_NA_DE_basics_globalsDlgAdv_2020";
            this.Controls.SetChildIndex(this.groupControlMassDist, 0);
            this.Controls.SetChildIndex(this.radioGroupCalcMethod, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.checkEditUseTorsionFactor, 0);
            this.Controls.SetChildIndex(this.labelCalcMethod, 0);
            this.Controls.SetChildIndex(this.labelGammaCaption, 0);
            this.Controls.SetChildIndex(this.panelControl1, 0);
            this.Controls.SetChildIndex(this.labelControlResistenceMethod, 0);
            this.Controls.SetChildIndex(this.radioGroupResistenceMethod, 0);
            this.Controls.SetChildIndex(this.checkEditCombinedLoad, 0);
            this.Controls.SetChildIndex(this.labelControlMasonryType, 0);
            this.Controls.SetChildIndex(this.comboBoxEditMasonryType, 0);
            this.Controls.SetChildIndex(this.checkEditAnnexK, 0);
            this.Controls.SetChildIndex(this.comboBoxEditEinspanngradCalcType, 0);
            this.Controls.SetChildIndex(this.labelControlEinspanngradCalcType, 0);
            this.Controls.SetChildIndex(this.simpleButtonEinspanngradCalcType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupCalcMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupResistenceMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCombinedLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAnnexK.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEinspanngradCalcType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
