/*
 * Shows an info dialog with a read-only, top-aligned picture that has scroll bars and an OK
 * button, all laid out from resources. Mouse-wheel events on the picture move its vertical scroll
 * bar by half the wheel delta.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class PlattenbreiteInfoForm : XtraForm
    {
        private DevExpress.XtraEditors.VScrollBar vScrollBar;
        private IContainer components;
        private SimpleButton simpleButtonOk;
        private PictureEdit pictureEditInfo;

        public PlattenbreiteInfoForm()
        {
            InitializeComponent();
        }

        private void pictureEditInfo_Properties_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Keeps the last VScrollBar found among the picture's child controls in the field;
                // if a later search finds none, the bar stored earlier is still used.
                foreach (Control ctrl in pictureEditInfo.Controls)
                {
                    if (ctrl is DevExpress.XtraEditors.VScrollBar)
                    {
                        this.vScrollBar = ctrl as DevExpress.XtraEditors.VScrollBar;
                    }
                }

                if (vScrollBar != null)
                {
                    // A wheel delta of 120 lowers the value by 60, scrolling up, while a negative
                    // delta scrolls down; any exception here is caught and ignored.
                    this.vScrollBar.Value = this.vScrollBar.Value - e.Delta / 2;
                }
            }
            catch (Exception) { }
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PlattenbreiteInfoForm));
            this.simpleButtonOk = new SimpleButton();
            this.pictureEditInfo = new PictureEdit();
            ((ISupportInitialize)this.pictureEditInfo.Properties).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            resources.ApplyResources(this.pictureEditInfo, "pictureEditInfo");
            this.pictureEditInfo.Name = "pictureEditInfo";
            this.pictureEditInfo.Properties.AllowScrollOnMouseWheel = DevExpress.Utils.DefaultBoolean.True;
            this.pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditInfo.Properties.PictureAlignment = ContentAlignment.TopCenter;
            this.pictureEditInfo.Properties.ReadOnly = true;
            this.pictureEditInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditInfo.Properties.ShowMenu = false;
            this.pictureEditInfo.Properties.ShowScrollBars = true;
            this.pictureEditInfo.Properties.MouseWheel += new MouseEventHandler(this.pictureEditInfo_Properties_MouseWheel);
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictureEditInfo);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = (Icon)resources.GetObject("PlattenbreiteInfoForm.IconOptions.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlattenbreiteInfoForm";
            ((ISupportInitialize)this.pictureEditInfo.Properties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
