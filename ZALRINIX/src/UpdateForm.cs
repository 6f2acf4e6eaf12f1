/*
 * Dialog showing the version text, an update-check option and an update status label. The option
 * is read from and saved to the MainForm's user settings. The status label is filled only once the
 * form is shown. Every step swallows its exceptions, so a failure leaves controls at their
 * designer values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for UpdateForm.
    /// </summary>
    public class UpdateForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlInfo;
        private DevExpress.XtraEditors.CheckEdit checkEditUpdateCheck;
        private DevExpress.XtraEditors.LabelControl labelControlUpdate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        MainForm mf;
        /// <summary>
        /// mf is kept so the checkbox handler can write to and save its settings.
        /// </summary>
        public UpdateForm(MainForm mf)
        {
            InitializeComponent();
            Global.SetScale(this);
            this.mf = mf;
            try
            {
                // Started before the version text is read; if any of these calls throws, the rest
                // are skipped silently.
                common.VersionControl.StartTask();
                // The CheckedChanged handler is already wired here, so if this assignment raises
                // it, the same value is written back and saved.
                this.checkEditUpdateCheck.Checked = mf.userSettings.checkForUpdates;
                this.labelControlInfo.Text = common.VersionControl.Version();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Every toggle is written into userSettings and saved immediately, without waiting for
        /// Close.
        /// </summary>
        private void checkEditUpdateCheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.mf.userSettings.checkForUpdates = this.checkEditUpdateCheck.Checked;
                this.mf.SaveUserSettings();
            }
            catch (Exception) { }
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on Shown rather than in the constructor, so the label is updated on a form that is
        /// already visible.
        /// </summary>
        private void UpdateForm_Shown(object sender, EventArgs e)
        {
            try
            {
                common.VersionControl.UpdateLabel(this, this.labelControlUpdate);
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.labelControlInfo = new DevExpress.XtraEditors.LabelControl();
            this.checkEditUpdateCheck = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlUpdate = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUpdateCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlInfo
            // 
            resources.ApplyResources(this.labelControlInfo, "labelControlInfo");
            this.labelControlInfo.Name = "labelControlInfo";
            // 
            // checkEditUpdateCheck
            // 
            resources.ApplyResources(this.checkEditUpdateCheck, "checkEditUpdateCheck");
            this.checkEditUpdateCheck.Name = "checkEditUpdateCheck";
            this.checkEditUpdateCheck.Properties.Caption = resources.GetString("checkEditUpdateCheck.Properties.Caption");
            this.checkEditUpdateCheck.CheckedChanged += new System.EventHandler(this.checkEditUpdateCheck_CheckedChanged);
            // 
            // labelControlUpdate
            // 
            resources.ApplyResources(this.labelControlUpdate, "labelControlUpdate");
            this.labelControlUpdate.Name = "labelControlUpdate";
            // 
            // simpleButtonClose
            // 
            resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // UpdateForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.labelControlUpdate);
            this.Controls.Add(this.checkEditUpdateCheck);
            this.Controls.Add(this.labelControlInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.Shown += new System.EventHandler(this.UpdateForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUpdateCheck.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
