namespace ZALRINIX
{
    partial class DampingInfoForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DampingInfoForm));
            this.memoEditInfo = new DevExpress.XtraEditors.MemoEdit();
            this.pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditInfo
            // 
            resources.ApplyResources(this.memoEditInfo, "memoEditInfo");
            this.memoEditInfo.Name = "memoEditInfo";
            this.memoEditInfo.Properties.ReadOnly = true;
            // 
            // pictureEditInfo
            // 
            resources.ApplyResources(this.pictureEditInfo, "pictureEditInfo");
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // DampingInfoForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.pictureEditInfo);
            this.Controls.Add(this.memoEditInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DampingInfoForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DampingInfoForm";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit memoEditInfo;
        private DevExpress.XtraEditors.PictureEdit pictureEditInfo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
    }
}
