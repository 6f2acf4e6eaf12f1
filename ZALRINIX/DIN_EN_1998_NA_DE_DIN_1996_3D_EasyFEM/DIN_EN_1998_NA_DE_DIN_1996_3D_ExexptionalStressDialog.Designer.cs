namespace ZALRINIX
{
    partial class DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditexeptionalStress = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexeptionalStress.Properties)).BeginInit();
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
            // checkEditexeptionalStress
            // 
            resources.ApplyResources(this.checkEditexeptionalStress, "checkEditexeptionalStress");
            this.checkEditexeptionalStress.Name = "checkEditexeptionalStress";
            this.checkEditexeptionalStress.Properties.Caption = resources.GetString("checkEditexeptionalStress.Properties.Caption");
            this.checkEditexeptionalStress.Properties.DisplayValueChecked = resources.GetString("checkEditexeptionalStress.Properties.DisplayValueChecked");
            this.checkEditexeptionalStress.Properties.DisplayValueGrayed = resources.GetString("checkEditexeptionalStress.Properties.DisplayValueGrayed");
            this.checkEditexeptionalStress.Properties.DisplayValueUnchecked = resources.GetString("checkEditexeptionalStress.Properties.DisplayValueUnchecked");
            this.checkEditexeptionalStress.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditexeptionalStress.Properties.GlyphVerticalAlignment")));
            // 
            // DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.checkEditexeptionalStress);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIN_EN_1998_NA_DE_DIN_1996_3D_ExexptionalStressDialog";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexeptionalStress.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.CheckEdit checkEditexeptionalStress;
    }
}
