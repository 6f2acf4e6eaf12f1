using DevExpress.XtraReports.UI;

namespace ZALRINIX {
  partial class OptimizationMovePointsHelpForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptimizationMovePointsHelpForm));
      this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
      this.pictureEditDesc = new DevExpress.XtraEditors.PictureEdit();
      this.memoEditDesc = new DevExpress.XtraEditors.MemoEdit();
      this.labelControlPictureDesc = new DevExpress.XtraEditors.LabelControl();
      this.labelControlMemoDesc = new DevExpress.XtraEditors.LabelControl();
      this.pictureEditDesc.Properties.BeginInit();
      this.memoEditDesc.Properties.BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonOk
      // 
      resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
      this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.simpleButtonOk.Name = "simpleButtonOk";
      // 
      // pictureEditDesc
      // 
      resources.ApplyResources(this.pictureEditDesc, "pictureEditDesc");
      this.pictureEditDesc.Name = "pictureEditDesc";
      this.pictureEditDesc.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
      // 
      // memoEditDesc
      // 
      resources.ApplyResources(this.memoEditDesc, "memoEditDesc");
      this.memoEditDesc.Name = "memoEditDesc";
      // 
      // labelControlPictureDesc
      // 
      resources.ApplyResources(this.labelControlPictureDesc, "labelControlPictureDesc");
      this.labelControlPictureDesc.Name = "labelControlPictureDesc";
      // 
      // labelControlMemoDesc
      // 
      resources.ApplyResources(this.labelControlMemoDesc, "labelControlMemoDesc");
      this.labelControlMemoDesc.Name = "labelControlMemoDesc";
      // 
      // OptimizationMovePointsHelpForm
      // 
      this.AcceptButton = this.simpleButtonOk;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelControlMemoDesc);
      this.Controls.Add(this.labelControlPictureDesc);
      this.Controls.Add(this.memoEditDesc);
      this.Controls.Add(this.pictureEditDesc);
      this.Controls.Add(this.simpleButtonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OptimizationMovePointsHelpForm.IconOptions.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OptimizationMovePointsHelpForm";
      this.pictureEditDesc.Properties.EndInit();
      this.memoEditDesc.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
    private DevExpress.XtraEditors.PictureEdit pictureEditDesc;
    private DevExpress.XtraEditors.MemoEdit memoEditDesc;
    private DevExpress.XtraEditors.LabelControl labelControlPictureDesc;
    private DevExpress.XtraEditors.LabelControl labelControlMemoDesc;
  }
}
