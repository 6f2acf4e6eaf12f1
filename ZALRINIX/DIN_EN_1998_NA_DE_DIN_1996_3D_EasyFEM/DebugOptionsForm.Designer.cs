namespace ZALRINIX
{
    partial class DebugOptionsForm_DIN_EN_3D
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.CheckEdit checkEditAlternative_h2l;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControlMassDIagReplaceValue;
        public DevExpress.XtraEditors.SpinEdit spinEditMassDiagReplaceValue;
        public DevExpress.XtraEditors.CheckEdit checkEditWithRotation;
        private DevExpress.XtraEditors.LabelControl labelControlMeshMode;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMeshMode;
        public DevExpress.XtraEditors.CheckEdit checkEditlockRotation;
        private DevExpress.XtraEditors.GroupControl groupControlVerification;
        private DevExpress.XtraEditors.GroupControl groupControlEasyFEM;
        public DevExpress.XtraEditors.CheckEdit checkEditUseHashInCalcPath;
        public DevExpress.XtraEditors.CheckEdit checkEditUseLargeTableReport;
        private DevExpress.XtraEditors.GroupControl groupControlExtendedSettings;
        public DevExpress.XtraEditors.SpinEdit spinEditICXDesignObjectSections;
        private DevExpress.XtraEditors.LabelControl labelControlICXDesignObjectSections;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugOptionsForm_DIN_EN_3D));
            this.checkEditAlternative_h2l = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMassDIagReplaceValue = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMassDiagReplaceValue = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditWithRotation = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlMeshMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditMeshMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditlockRotation = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlVerification = new DevExpress.XtraEditors.GroupControl();
            this.groupControlEasyFEM = new DevExpress.XtraEditors.GroupControl();
            this.checkEditUseLargeTableReport = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditUseHashInCalcPath = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlExtendedSettings = new DevExpress.XtraEditors.GroupControl();
            this.spinEditICXDesignObjectSections = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlICXDesignObjectSections = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlternative_h2l.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMassDiagReplaceValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMeshMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditlockRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).BeginInit();
            this.groupControlVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEasyFEM)).BeginInit();
            this.groupControlEasyFEM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseLargeTableReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseHashInCalcPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtendedSettings)).BeginInit();
            this.groupControlExtendedSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditICXDesignObjectSections.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditAlternative_h2l
            // 
            resources.ApplyResources(this.checkEditAlternative_h2l, "checkEditAlternative_h2l");
            this.checkEditAlternative_h2l.Name = "checkEditAlternative_h2l";
            this.checkEditAlternative_h2l.Properties.Caption = resources.GetString("checkEditAlternative_h2l.Properties.Caption");
            this.checkEditAlternative_h2l.Properties.DisplayValueChecked = resources.GetString("checkEditAlternative_h2l.Properties.DisplayValueChecked");
            this.checkEditAlternative_h2l.Properties.DisplayValueGrayed = resources.GetString("checkEditAlternative_h2l.Properties.DisplayValueGrayed");
            this.checkEditAlternative_h2l.Properties.DisplayValueUnchecked = resources.GetString("checkEditAlternative_h2l.Properties.DisplayValueUnchecked");
            this.checkEditAlternative_h2l.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditAlternative_h2l.Properties.GlyphVerticalAlignment")));
            this.checkEditAlternative_h2l.CheckedChanged += new System.EventHandler(this.checkEditAlternative_h2l_CheckedChanged);
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // labelControlMassDIagReplaceValue
            // 
            resources.ApplyResources(this.labelControlMassDIagReplaceValue, "labelControlMassDIagReplaceValue");
            this.labelControlMassDIagReplaceValue.Name = "labelControlMassDIagReplaceValue";
            // 
            // spinEditMassDiagReplaceValue
            // 
            resources.ApplyResources(this.spinEditMassDiagReplaceValue, "spinEditMassDiagReplaceValue");
            this.spinEditMassDiagReplaceValue.Name = "spinEditMassDiagReplaceValue";
            this.spinEditMassDiagReplaceValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditMassDiagReplaceValue.Properties.Buttons"))))});
            this.spinEditMassDiagReplaceValue.EditValueChanged += new System.EventHandler(this.spinEditMassDiagReplaceValue_EditValueChanged);
            // 
            // checkEditWithRotation
            // 
            resources.ApplyResources(this.checkEditWithRotation, "checkEditWithRotation");
            this.checkEditWithRotation.Name = "checkEditWithRotation";
            this.checkEditWithRotation.Properties.Caption = resources.GetString("checkEditWithRotation.Properties.Caption");
            this.checkEditWithRotation.Properties.DisplayValueChecked = resources.GetString("checkEditWithRotation.Properties.DisplayValueChecked");
            this.checkEditWithRotation.Properties.DisplayValueGrayed = resources.GetString("checkEditWithRotation.Properties.DisplayValueGrayed");
            this.checkEditWithRotation.Properties.DisplayValueUnchecked = resources.GetString("checkEditWithRotation.Properties.DisplayValueUnchecked");
            this.checkEditWithRotation.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditWithRotation.Properties.GlyphVerticalAlignment")));
            this.checkEditWithRotation.CheckedChanged += new System.EventHandler(this.checkEditWithRotation_CheckedChanged);
            // 
            // labelControlMeshMode
            // 
            resources.ApplyResources(this.labelControlMeshMode, "labelControlMeshMode");
            this.labelControlMeshMode.Name = "labelControlMeshMode";
            // 
            // comboBoxEditMeshMode
            // 
            resources.ApplyResources(this.comboBoxEditMeshMode, "comboBoxEditMeshMode");
            this.comboBoxEditMeshMode.Name = "comboBoxEditMeshMode";
            this.comboBoxEditMeshMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMeshMode.Properties.Buttons"))))});
            this.comboBoxEditMeshMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditMeshMode.Properties.Items"),
            resources.GetString("comboBoxEditMeshMode.Properties.Items1"),
            resources.GetString("comboBoxEditMeshMode.Properties.Items2")});
            this.comboBoxEditMeshMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMeshMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMeshMode_SelectedIndexChanged);
            // 
            // checkEditlockRotation
            // 
            resources.ApplyResources(this.checkEditlockRotation, "checkEditlockRotation");
            this.checkEditlockRotation.Name = "checkEditlockRotation";
            this.checkEditlockRotation.Properties.Caption = resources.GetString("checkEditlockRotation.Properties.Caption");
            this.checkEditlockRotation.Properties.DisplayValueChecked = resources.GetString("checkEditlockRotation.Properties.DisplayValueChecked");
            this.checkEditlockRotation.Properties.DisplayValueGrayed = resources.GetString("checkEditlockRotation.Properties.DisplayValueGrayed");
            this.checkEditlockRotation.Properties.DisplayValueUnchecked = resources.GetString("checkEditlockRotation.Properties.DisplayValueUnchecked");
            this.checkEditlockRotation.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditlockRotation.Properties.GlyphVerticalAlignment")));
            this.checkEditlockRotation.CheckedChanged += new System.EventHandler(this.checkEditlockRotation_CheckedChanged);
            // 
            // groupControlVerification
            // 
            resources.ApplyResources(this.groupControlVerification, "groupControlVerification");
            this.groupControlVerification.Controls.Add(this.checkEditAlternative_h2l);
            this.groupControlVerification.Name = "groupControlVerification";
            // 
            // groupControlEasyFEM
            // 
            resources.ApplyResources(this.groupControlEasyFEM, "groupControlEasyFEM");
            this.groupControlEasyFEM.Controls.Add(this.labelControlMeshMode);
            this.groupControlEasyFEM.Controls.Add(this.comboBoxEditMeshMode);
            this.groupControlEasyFEM.Controls.Add(this.checkEditlockRotation);
            this.groupControlEasyFEM.Controls.Add(this.checkEditWithRotation);
            this.groupControlEasyFEM.Controls.Add(this.spinEditMassDiagReplaceValue);
            this.groupControlEasyFEM.Controls.Add(this.labelControlMassDIagReplaceValue);
            this.groupControlEasyFEM.Name = "groupControlEasyFEM";
            // 
            // checkEditUseLargeTableReport
            // 
            resources.ApplyResources(this.checkEditUseLargeTableReport, "checkEditUseLargeTableReport");
            this.checkEditUseLargeTableReport.Name = "checkEditUseLargeTableReport";
            this.checkEditUseLargeTableReport.Properties.Caption = resources.GetString("checkEditUseLargeTableReport.Properties.Caption");
            this.checkEditUseLargeTableReport.Properties.DisplayValueChecked = resources.GetString("checkEditUseLargeTableReport.Properties.DisplayValueChecked");
            this.checkEditUseLargeTableReport.Properties.DisplayValueGrayed = resources.GetString("checkEditUseLargeTableReport.Properties.DisplayValueGrayed");
            this.checkEditUseLargeTableReport.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseLargeTableReport.Properties.DisplayValueUnchecked");
            this.checkEditUseLargeTableReport.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseLargeTableReport.Properties.GlyphVerticalAlignment")));
            this.checkEditUseLargeTableReport.CheckedChanged += new System.EventHandler(this.checkEditUseLargeTableReport_CheckedChanged);
            // 
            // checkEditUseHashInCalcPath
            // 
            resources.ApplyResources(this.checkEditUseHashInCalcPath, "checkEditUseHashInCalcPath");
            this.checkEditUseHashInCalcPath.Name = "checkEditUseHashInCalcPath";
            this.checkEditUseHashInCalcPath.Properties.Caption = resources.GetString("checkEditUseHashInCalcPath.Properties.Caption");
            this.checkEditUseHashInCalcPath.Properties.DisplayValueChecked = resources.GetString("checkEditUseHashInCalcPath.Properties.DisplayValueChecked");
            this.checkEditUseHashInCalcPath.Properties.DisplayValueGrayed = resources.GetString("checkEditUseHashInCalcPath.Properties.DisplayValueGrayed");
            this.checkEditUseHashInCalcPath.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseHashInCalcPath.Properties.DisplayValueUnchecked");
            this.checkEditUseHashInCalcPath.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseHashInCalcPath.Properties.GlyphVerticalAlignment")));
            this.checkEditUseHashInCalcPath.CheckedChanged += new System.EventHandler(this.checkEditUseHashInCalcPath_CheckedChanged);
            // 
            // groupControlExtendedSettings
            // 
            resources.ApplyResources(this.groupControlExtendedSettings, "groupControlExtendedSettings");
            this.groupControlExtendedSettings.Controls.Add(this.spinEditICXDesignObjectSections);
            this.groupControlExtendedSettings.Controls.Add(this.labelControlICXDesignObjectSections);
            this.groupControlExtendedSettings.Controls.Add(this.checkEditUseLargeTableReport);
            this.groupControlExtendedSettings.Controls.Add(this.checkEditUseHashInCalcPath);
            this.groupControlExtendedSettings.Name = "groupControlExtendedSettings";
            // 
            // spinEditICXDesignObjectSections
            // 
            resources.ApplyResources(this.spinEditICXDesignObjectSections, "spinEditICXDesignObjectSections");
            this.spinEditICXDesignObjectSections.Name = "spinEditICXDesignObjectSections";
            this.spinEditICXDesignObjectSections.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditICXDesignObjectSections.Properties.Buttons"))))});
            this.spinEditICXDesignObjectSections.Properties.IsFloatValue = false;
            this.spinEditICXDesignObjectSections.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditICXDesignObjectSections.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditICXDesignObjectSections.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.spinEditICXDesignObjectSections.EditValueChanged += new System.EventHandler(this.spinEditICXDesignObjectSections_EditValueChanged);
            // 
            // labelControlICXDesignObjectSections
            // 
            resources.ApplyResources(this.labelControlICXDesignObjectSections, "labelControlICXDesignObjectSections");
            this.labelControlICXDesignObjectSections.Name = "labelControlICXDesignObjectSections";
            // 
            // DebugOptionsForm
            // 
            this.AcceptButton = this.simpleButtonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlExtendedSettings);
            this.Controls.Add(this.groupControlEasyFEM);
            this.Controls.Add(this.groupControlVerification);
            this.Controls.Add(this.simpleButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DebugOptionsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugOptionsForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrawingOptionsForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlternative_h2l.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMassDiagReplaceValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWithRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMeshMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditlockRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).EndInit();
            this.groupControlVerification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEasyFEM)).EndInit();
            this.groupControlEasyFEM.ResumeLayout(false);
            this.groupControlEasyFEM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseLargeTableReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseHashInCalcPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlExtendedSettings)).EndInit();
            this.groupControlExtendedSettings.ResumeLayout(false);
            this.groupControlExtendedSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditICXDesignObjectSections.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
