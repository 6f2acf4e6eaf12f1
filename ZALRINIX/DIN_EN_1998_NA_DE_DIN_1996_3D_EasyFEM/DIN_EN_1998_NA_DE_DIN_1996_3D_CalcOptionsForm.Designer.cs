namespace ZALRINIX
{
    partial class DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlnumberOfEigenmodes = new DevExpress.XtraEditors.LabelControl();
            this.labelControllcCombMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditlcCombMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditrandomTorsion = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlnumberOfControlFreq = new DevExpress.XtraEditors.LabelControl();
            this.checkEditexcentricityStatic = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlEigenvalue = new DevExpress.XtraEditors.GroupControl();
            this.spinEditNrOfControlfreq = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditNrOfEigenmodes = new DevExpress.XtraEditors.SpinEdit();
            this.groupControlVerification = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditlcCombMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditrandomTorsion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexcentricityStatic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEigenvalue)).BeginInit();
            this.groupControlEigenvalue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNrOfControlfreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNrOfEigenmodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).BeginInit();
            this.groupControlVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlnumberOfEigenmodes
            // 
            resources.ApplyResources(this.labelControlnumberOfEigenmodes, "labelControlnumberOfEigenmodes");
            this.labelControlnumberOfEigenmodes.Name = "labelControlnumberOfEigenmodes";
            // 
            // labelControllcCombMode
            // 
            resources.ApplyResources(this.labelControllcCombMode, "labelControllcCombMode");
            this.labelControllcCombMode.Name = "labelControllcCombMode";
            // 
            // comboBoxEditlcCombMode
            // 
            resources.ApplyResources(this.comboBoxEditlcCombMode, "comboBoxEditlcCombMode");
            this.comboBoxEditlcCombMode.Name = "comboBoxEditlcCombMode";
            this.comboBoxEditlcCombMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditlcCombMode.Properties.Buttons"))))});
            this.comboBoxEditlcCombMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditlcCombMode.Properties.Items")});
            this.comboBoxEditlcCombMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // checkEditrandomTorsion
            // 
            resources.ApplyResources(this.checkEditrandomTorsion, "checkEditrandomTorsion");
            this.checkEditrandomTorsion.Name = "checkEditrandomTorsion";
            this.checkEditrandomTorsion.Properties.Caption = resources.GetString("checkEditrandomTorsion.Properties.Caption");
            this.checkEditrandomTorsion.Properties.DisplayValueChecked = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueChecked");
            this.checkEditrandomTorsion.Properties.DisplayValueGrayed = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueGrayed");
            this.checkEditrandomTorsion.Properties.DisplayValueUnchecked = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueUnchecked");
            this.checkEditrandomTorsion.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditrandomTorsion.Properties.GlyphVerticalAlignment")));
            // 
            // labelControlnumberOfControlFreq
            // 
            resources.ApplyResources(this.labelControlnumberOfControlFreq, "labelControlnumberOfControlFreq");
            this.labelControlnumberOfControlFreq.Name = "labelControlnumberOfControlFreq";
            // 
            // checkEditexcentricityStatic
            // 
            resources.ApplyResources(this.checkEditexcentricityStatic, "checkEditexcentricityStatic");
            this.checkEditexcentricityStatic.Name = "checkEditexcentricityStatic";
            this.checkEditexcentricityStatic.Properties.Caption = resources.GetString("checkEditexcentricityStatic.Properties.Caption");
            this.checkEditexcentricityStatic.Properties.DisplayValueChecked = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueChecked");
            this.checkEditexcentricityStatic.Properties.DisplayValueGrayed = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueGrayed");
            this.checkEditexcentricityStatic.Properties.DisplayValueUnchecked = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueUnchecked");
            this.checkEditexcentricityStatic.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditexcentricityStatic.Properties.GlyphVerticalAlignment")));
            // 
            // simpleButtonInfoSlab
            // 
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoSlab.ImageOptions.Image")));
            this.simpleButtonInfoSlab.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // groupControlEigenvalue
            // 
            resources.ApplyResources(this.groupControlEigenvalue, "groupControlEigenvalue");
            this.groupControlEigenvalue.Controls.Add(this.spinEditNrOfControlfreq);
            this.groupControlEigenvalue.Controls.Add(this.spinEditNrOfEigenmodes);
            this.groupControlEigenvalue.Controls.Add(this.labelControlnumberOfEigenmodes);
            this.groupControlEigenvalue.Controls.Add(this.labelControlnumberOfControlFreq);
            this.groupControlEigenvalue.Name = "groupControlEigenvalue";
            // 
            // spinEditNrOfControlfreq
            // 
            resources.ApplyResources(this.spinEditNrOfControlfreq, "spinEditNrOfControlfreq");
            this.spinEditNrOfControlfreq.Name = "spinEditNrOfControlfreq";
            this.spinEditNrOfControlfreq.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditNrOfControlfreq.Properties.Buttons"))))});
            this.spinEditNrOfControlfreq.Properties.IsFloatValue = false;
            this.spinEditNrOfControlfreq.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditNrOfControlfreq.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditNrOfControlfreq.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNrOfControlfreq.EditValueChanged += new System.EventHandler(this.spinEditNrOfControlfreq_EditValueChanged);
            // 
            // spinEditNrOfEigenmodes
            // 
            resources.ApplyResources(this.spinEditNrOfEigenmodes, "spinEditNrOfEigenmodes");
            this.spinEditNrOfEigenmodes.Name = "spinEditNrOfEigenmodes";
            this.spinEditNrOfEigenmodes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditNrOfEigenmodes.Properties.Buttons"))))});
            this.spinEditNrOfEigenmodes.Properties.IsFloatValue = false;
            this.spinEditNrOfEigenmodes.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditNrOfEigenmodes.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.spinEditNrOfEigenmodes.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNrOfEigenmodes.EditValueChanged += new System.EventHandler(this.spinEditNrOfEigenmodes_EditValueChanged);
            // 
            // groupControlVerification
            // 
            resources.ApplyResources(this.groupControlVerification, "groupControlVerification");
            this.groupControlVerification.Controls.Add(this.labelControllcCombMode);
            this.groupControlVerification.Controls.Add(this.comboBoxEditlcCombMode);
            this.groupControlVerification.Controls.Add(this.checkEditrandomTorsion);
            this.groupControlVerification.Controls.Add(this.checkEditexcentricityStatic);
            this.groupControlVerification.Name = "groupControlVerification";
            // 
            // DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControlVerification);
            this.Controls.Add(this.groupControlEigenvalue);
            this.Controls.Add(this.simpleButtonInfoSlab);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIN_EN_1998_NA_DE_DIN_1996_3D_CalcOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditlcCombMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditrandomTorsion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexcentricityStatic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlEigenvalue)).EndInit();
            this.groupControlEigenvalue.ResumeLayout(false);
            this.groupControlEigenvalue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNrOfControlfreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNrOfEigenmodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).EndInit();
            this.groupControlVerification.ResumeLayout(false);
            this.groupControlVerification.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlnumberOfEigenmodes;
        private DevExpress.XtraEditors.LabelControl labelControllcCombMode;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditlcCombMode;
        public DevExpress.XtraEditors.CheckEdit checkEditrandomTorsion;
        private DevExpress.XtraEditors.LabelControl labelControlnumberOfControlFreq;
        public DevExpress.XtraEditors.CheckEdit checkEditexcentricityStatic;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
        private DevExpress.XtraEditors.GroupControl groupControlEigenvalue;
        private DevExpress.XtraEditors.GroupControl groupControlVerification;
        public DevExpress.XtraEditors.SpinEdit spinEditNrOfControlfreq;
        public DevExpress.XtraEditors.SpinEdit spinEditNrOfEigenmodes;
    }
}
