namespace ZALRINIX
{
    partial class DebugForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
            this.textEditParaPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControlParaPath = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonParaPath = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOutputFolder = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlOutputFolder = new DevExpress.XtraEditors.LabelControl();
            this.textEditOutputFolder = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditParaPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOutputFolder.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditParaPath
            // 
            resources.ApplyResources(this.textEditParaPath, "textEditParaPath");
            this.textEditParaPath.Name = "textEditParaPath";
            // 
            // labelControlParaPath
            // 
            resources.ApplyResources(this.labelControlParaPath, "labelControlParaPath");
            this.labelControlParaPath.Name = "labelControlParaPath";
            // 
            // simpleButtonParaPath
            // 
            resources.ApplyResources(this.simpleButtonParaPath, "simpleButtonParaPath");
            this.simpleButtonParaPath.Name = "simpleButtonParaPath";
            this.simpleButtonParaPath.Click += new System.EventHandler(this.simpleButtonParaPath_Click);
            // 
            // simpleButtonOutputFolder
            // 
            resources.ApplyResources(this.simpleButtonOutputFolder, "simpleButtonOutputFolder");
            this.simpleButtonOutputFolder.Name = "simpleButtonOutputFolder";
            this.simpleButtonOutputFolder.Click += new System.EventHandler(this.simpleButtonOutputFolder_Click);
            // 
            // labelControlOutputFolder
            // 
            resources.ApplyResources(this.labelControlOutputFolder, "labelControlOutputFolder");
            this.labelControlOutputFolder.Name = "labelControlOutputFolder";
            // 
            // textEditOutputFolder
            // 
            resources.ApplyResources(this.textEditOutputFolder, "textEditOutputFolder");
            this.textEditOutputFolder.Name = "textEditOutputFolder";
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // simpleButtonStart
            // 
            resources.ApplyResources(this.simpleButtonStart, "simpleButtonStart");
            this.simpleButtonStart.Name = "simpleButtonStart";
            this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
            // 
            // DebugForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonStart);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.simpleButtonOutputFolder);
            this.Controls.Add(this.labelControlOutputFolder);
            this.Controls.Add(this.textEditOutputFolder);
            this.Controls.Add(this.simpleButtonParaPath);
            this.Controls.Add(this.labelControlParaPath);
            this.Controls.Add(this.textEditParaPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DebugForm.IconOptions.Icon")));
            this.Name = "DebugForm";
            ((System.ComponentModel.ISupportInitialize)(this.textEditParaPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOutputFolder.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditParaPath;
        private DevExpress.XtraEditors.LabelControl labelControlParaPath;
        private DevExpress.XtraEditors.SimpleButton simpleButtonParaPath;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOutputFolder;
        private DevExpress.XtraEditors.LabelControl labelControlOutputFolder;
        private DevExpress.XtraEditors.TextEdit textEditOutputFolder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
    }
}
