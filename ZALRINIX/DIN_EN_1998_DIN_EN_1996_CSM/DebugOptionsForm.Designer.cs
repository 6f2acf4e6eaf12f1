namespace ZALRINIX
{
    partial class DebugOptionsForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugOptionsForm));
            this.checkEditAlternative_h2l = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlVerification = new DevExpress.XtraEditors.GroupControl();
            this.checkEditN2 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditDeformationCapacity = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDeformationCapacity = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlternative_h2l.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).BeginInit();
            this.groupControlVerification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditN2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDeformationCapacity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditAlternative_h2l
            // 
            resources.ApplyResources(this.checkEditAlternative_h2l, "checkEditAlternative_h2l");
            this.checkEditAlternative_h2l.Name = "checkEditAlternative_h2l";
            this.checkEditAlternative_h2l.Properties.Caption = resources.GetString("checkEditAlternative_h2l.Properties.Caption");
            this.checkEditAlternative_h2l.CheckedChanged += new System.EventHandler(this.checkEditAlternative_h2l_CheckedChanged);
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // groupControlVerification
            // 
            this.groupControlVerification.Controls.Add(this.checkEditAlternative_h2l);
            resources.ApplyResources(this.groupControlVerification, "groupControlVerification");
            this.groupControlVerification.Name = "groupControlVerification";
            // 
            // checkEditN2
            // 
            resources.ApplyResources(this.checkEditN2, "checkEditN2");
            this.checkEditN2.Name = "checkEditN2";
            this.checkEditN2.Properties.Caption = resources.GetString("checkEditN2.Properties.Caption");
            this.checkEditN2.CheckedChanged += new System.EventHandler(this.checkEditN2_CheckedChanged);
            // 
            // comboBoxEditDeformationCapacity
            // 
            resources.ApplyResources(this.comboBoxEditDeformationCapacity, "comboBoxEditDeformationCapacity");
            this.comboBoxEditDeformationCapacity.Name = "comboBoxEditDeformationCapacity";
            this.comboBoxEditDeformationCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEditDeformationCapacity.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1"),
            resources.GetString("comboBoxEdit1.Properties.Items2")});
            this.comboBoxEditDeformationCapacity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDeformationCapacity.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDeformationCapacity_SelectedIndexChanged);
            // 
            // labelControlDeformationCapacity
            // 
            resources.ApplyResources(this.labelControlDeformationCapacity, "labelControlDeformationCapacity");
            this.labelControlDeformationCapacity.Name = "labelControlDeformationCapacity";
            // 
            // DebugOptionsForm
            // 
            this.AcceptButton = this.simpleButtonClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlDeformationCapacity);
            this.Controls.Add(this.comboBoxEditDeformationCapacity);
            this.Controls.Add(this.checkEditN2);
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVerification)).EndInit();
            this.groupControlVerification.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditN2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDeformationCapacity.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditAlternative_h2l;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.GroupControl groupControlVerification;
        private DevExpress.XtraEditors.CheckEdit checkEditN2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDeformationCapacity;
        private DevExpress.XtraEditors.LabelControl labelControlDeformationCapacity;
    }
}
