/*
 * Shows an info dialog with one read-only picture scaled in zoom mode and an OK button, also
 * triggered by Enter, that returns DialogResult.OK; image, layout and icon come from resources.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
	public class VerhaltensbeiwertInfoForm : XtraForm
	{
        private IContainer components;
        private SimpleButton simpleButtonOk;
        private PictureEdit pictureEditInfo;

        public VerhaltensbeiwertInfoForm()
		{
            this.InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VerhaltensbeiwertInfoForm));
            this.simpleButtonOk = new SimpleButton();
            this.pictureEditInfo = new PictureEdit();
            ((ISupportInitialize)this.pictureEditInfo.Properties).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            resources.ApplyResources(this.pictureEditInfo, "pictureEditInfo");
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditInfo.Properties.ReadOnly = true;
            this.pictureEditInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInfo.Properties.ShowMenu = false;
            this.pictureEditInfo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureEditInfo);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = (Icon)resources.GetObject("VerhaltensbeiwertInfoForm.IconOptions.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerhaltensbeiwertInfoForm";
            ((ISupportInitialize)this.pictureEditInfo.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
