/*
 * Fixed-size info dialog without minimize or maximize buttons. It shows a label and a read-only,
 * borderless, zoomed picture, all laid out from the form's resources. The OK button is also the
 * accept button and closes the dialog with DialogResult.OK.
 */
using System.ComponentModel;
using System.Windows.Forms;

using ZALRINIX.Properties;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
	public class AuflagertiefeInfoForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;

		private SimpleButton simpleButtonOk;
		private LabelControl labelControlInfo;
		private PictureEdit pictureEditInfo;

		public AuflagertiefeInfoForm()
		{
            InitializeComponent();
		}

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.AuflagertiefeInfoForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.ImageOptions.ImageKey = resources.GetString("simpleButtonOk.ImageOptions.ImageKey");
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // labelControlInfo
            // 
            resources.ApplyResources(this.labelControlInfo, "labelControlInfo");
            this.labelControlInfo.Name = "labelControlInfo";
            // 
            // pictureEditInfo
            // 
            resources.ApplyResources(this.pictureEditInfo, "pictureEditInfo");
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditInfo.Properties.ReadOnly = true;
            this.pictureEditInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInfo.Properties.ShowMenu = false;
            this.pictureEditInfo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // AuflagertiefeInfoForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureEditInfo);
            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AuflagertiefeInfoForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuflagertiefeInfoForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditInfo.Properties)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
