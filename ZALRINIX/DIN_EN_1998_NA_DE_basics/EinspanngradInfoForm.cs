/*
 * Shows an info dialog with two labels, a read-only picture scaled in zoom mode and an OK button
 * that Enter also triggers and that returns DialogResult.OK; texts, image, layout and icon come
 * from the form's resources.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
	public class EinspanngradInfoForm : XtraForm
	{
        private IContainer components;
        private SimpleButton simpleButtonOk;
        private LabelControl labelControlInfo;
        private PictureEdit pictureEditInfo;
        private LabelControl labelControlInfo2;

        public EinspanngradInfoForm()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EinspanngradInfoForm));
            this.simpleButtonOk = new SimpleButton();
            this.labelControlInfo = new LabelControl();
            this.labelControlInfo2 = new LabelControl();
            this.pictureEditInfo = new PictureEdit();
            ((ISupportInitialize)this.pictureEditInfo.Properties).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            resources.ApplyResources(this.labelControlInfo, "labelControlInfo");
            this.labelControlInfo.Name = "labelControlInfo";
            resources.ApplyResources(this.labelControlInfo2, "labelControlInfo2");
            this.labelControlInfo2.Name = "labelControlInfo2";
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
            this.Controls.Add(this.labelControlInfo2);
            this.Controls.Add(this.pictureEditInfo);
            this.Controls.Add(this.labelControlInfo);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = (Icon)resources.GetObject("EinspanngradInfoForm.IconOptions.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EinspanngradInfoForm";
            ((ISupportInitialize)this.pictureEditInfo.Properties).EndInit();
            this.ResumeLayout(false);
        }
	}
}
