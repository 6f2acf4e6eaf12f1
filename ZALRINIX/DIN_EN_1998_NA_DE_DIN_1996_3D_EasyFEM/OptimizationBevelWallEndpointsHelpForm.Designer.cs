using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Hilfefenster zur Optimierung der Wandendpunkte
    /// </summary>
    public class OptimizationBevelWallEndpointsHelpForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControlMemoDesc;
        private DevExpress.XtraEditors.LabelControl labelControlPictureDesc;
        private DevExpress.XtraEditors.MemoEdit memoEditDesc;
        private DevExpress.XtraEditors.PictureEdit pictureEditDescLengthChange;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageChangeLength;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageNoLengthChange;
        private DevExpress.XtraEditors.PictureEdit pictureEditDescNoLengthChange;

        //Construktoren
        public OptimizationBevelWallEndpointsHelpForm()
        {
            InitializeComponent();
            Global.SetScale((DevExpress.XtraEditors.XtraForm)this);

            try
            {
                pictureEditDescLengthChange.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                pictureEditDescNoLengthChange.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                
            }
            catch (Exception) { }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows-generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptimizationBevelWallEndpointsHelpForm));
            this.labelControlMemoDesc = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPictureDesc = new DevExpress.XtraEditors.LabelControl();
            this.memoEditDesc = new DevExpress.XtraEditors.MemoEdit();
            this.pictureEditDescLengthChange = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageChangeLength = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageNoLengthChange = new DevExpress.XtraTab.XtraTabPage();
            this.pictureEditDescNoLengthChange = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDescLengthChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.xtraTabPageChangeLength.SuspendLayout();
            this.xtraTabPageNoLengthChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDescNoLengthChange.Properties)).BeginInit();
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
            this.xtraTabPageChangeLength.Controls.Add(this.pictureEditDescLengthChange);
            this.xtraTabPageChangeLength.Name = "xtraTabPageChangeLength";
            resources.ApplyResources(this.xtraTabPageChangeLength, "xtraTabPageChangeLength");
            // 
            // xtraTabPageNoLengthChange
            // 
            this.xtraTabPageNoLengthChange.Controls.Add(this.pictureEditDescNoLengthChange);
            this.xtraTabPageNoLengthChange.Name = "xtraTabPageNoLengthChange";
            resources.ApplyResources(this.xtraTabPageNoLengthChange, "xtraTabPageNoLengthChange");
            // 
            // pictureEditDescNoLengthChange
            // 
            resources.ApplyResources(this.pictureEditDescNoLengthChange, "pictureEditDescNoLengthChange");
            this.pictureEditDescNoLengthChange.Name = "pictureEditDescNoLengthChange";
            // 
            // OptimizationBevelWallEndpointsHelpForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlMain);
            this.Controls.Add(this.labelControlMemoDesc);
            this.Controls.Add(this.labelControlPictureDesc);
            this.Controls.Add(this.memoEditDesc);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OptimizationBevelWallEndpointsHelpForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptimizationBevelWallEndpointsHelpForm";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDescLengthChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.xtraTabPageChangeLength.ResumeLayout(false);
            this.xtraTabPageNoLengthChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditDescNoLengthChange.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
