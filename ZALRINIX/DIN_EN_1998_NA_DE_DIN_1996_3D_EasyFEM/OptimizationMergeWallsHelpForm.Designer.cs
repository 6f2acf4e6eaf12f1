using DevExpress.XtraReports.UI;

namespace ZALRINIX {
  partial class OptimizationMergeWallsHelpForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptimizationMergeWallsHelpForm));
      this.labelControlMemoDesc = new DevExpress.XtraEditors.LabelControl();
      this.labelControlPictureDesc = new DevExpress.XtraEditors.LabelControl();
      this.memoEditDesc = new DevExpress.XtraEditors.MemoEdit();
      this.pictureEditDescLengthChange = new DevExpress.XtraEditors.PictureEdit();
      this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
      this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPageChangeLength = new DevExpress.XtraTab.XtraTabPage();
      this.xtraTabPageNoLengthChange = new DevExpress.XtraTab.XtraTabPage();
      this.pictureEditDescNoLengthChange = new DevExpress.XtraEditors.PictureEdit();
      this.memoEditDesc.Properties.BeginInit();
      this.pictureEditDescLengthChange.Properties.BeginInit();
      this.xtraTabControlMain.BeginInit();
      this.xtraTabControlMain.SuspendLayout();
      this.xtraTabPageChangeLength.SuspendLayout();
      this.xtraTabPageNoLengthChange.SuspendLayout();
      this.pictureEditDescNoLengthChange.Properties.BeginInit();
      this.SuspendLayout();
      // 
      // labelControlMemoDesc
      // 
      resources.ApplyResources(this.labelControlMemoDesc, "labelControlMemoDesc");
      this.labelControlMemoDesc.Name = "labelControlMemoDesc";
      // 
      // labelControlPictureDesc
      // 
      resources.ApplyResources(this.labelControlPictureDesc, "labelControlPictureDesc");
      this.labelControlPictureDesc.Name = "labelControlPictureDesc";
      // 
      // memoEditDesc
      // 
      resources.ApplyResources(this.memoEditDesc, "memoEditDesc");
      this.memoEditDesc.Name = "memoEditDesc";
      // 
      // pictureEditDescLengthChange
      // 
      resources.ApplyResources(this.pictureEditDescLengthChange, "pictureEditDescLengthChange");
      this.pictureEditDescLengthChange.Name = "pictureEditDescLengthChange";
      // 
      // simpleButtonOk
      // 
      resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
      this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.simpleButtonOk.Name = "simpleButtonOk";
      // 
      // xtraTabControlMain
      // 
      resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
      this.xtraTabControlMain.Name = "xtraTabControlMain";
      this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageChangeLength;
      this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageChangeLength,
            this.xtraTabPageNoLengthChange});
      // 
      // xtraTabPageChangeLength
      // 
      resources.ApplyResources(this.xtraTabPageChangeLength, "xtraTabPageChangeLength");
      this.xtraTabPageChangeLength.Controls.Add(this.pictureEditDescLengthChange);
      this.xtraTabPageChangeLength.Name = "xtraTabPageChangeLength";
      // 
      // xtraTabPageNoLengthChange
      // 
      resources.ApplyResources(this.xtraTabPageNoLengthChange, "xtraTabPageNoLengthChange");
      this.xtraTabPageNoLengthChange.Controls.Add(this.pictureEditDescNoLengthChange);
      this.xtraTabPageNoLengthChange.Name = "xtraTabPageNoLengthChange";
      // 
      // pictureEditDescNoLengthChange
      // 
      resources.ApplyResources(this.pictureEditDescNoLengthChange, "pictureEditDescNoLengthChange");
      this.pictureEditDescNoLengthChange.Name = "pictureEditDescNoLengthChange";
      // 
      // OptimizationMergeWallsHelpForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.xtraTabControlMain);
      this.Controls.Add(this.labelControlMemoDesc);
      this.Controls.Add(this.labelControlPictureDesc);
      this.Controls.Add(this.memoEditDesc);
      this.Controls.Add(this.simpleButtonOk);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OptimizationMergeWallsHelpForm.IconOptions.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "OptimizationMergeWallsHelpForm";
      this.memoEditDesc.Properties.EndInit();
      this.pictureEditDescLengthChange.Properties.EndInit();
      this.xtraTabControlMain.EndInit();
      this.xtraTabControlMain.ResumeLayout(false);
      this.xtraTabPageChangeLength.ResumeLayout(false);
      this.xtraTabPageNoLengthChange.ResumeLayout(false);
      this.pictureEditDescNoLengthChange.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlMemoDesc;
    private DevExpress.XtraEditors.LabelControl labelControlPictureDesc;
    private DevExpress.XtraEditors.MemoEdit memoEditDesc;
    private DevExpress.XtraEditors.PictureEdit pictureEditDescLengthChange;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
    private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageChangeLength;
    private DevExpress.XtraTab.XtraTabPage xtraTabPageNoLengthChange;
    private DevExpress.XtraEditors.PictureEdit pictureEditDescNoLengthChange;
  }
}
