/*
 * Lists every message from Global.licenseInfos in a read-only dialog; the OK button returns
 * DialogResult.OK and is the AcceptButton, so Enter also closes it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class LicenseMessageForm : DevExpress.XtraEditors.XtraForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlMessages;


        /// <summary>
        /// Konstruktor
        /// </summary>
        public LicenseMessageForm()
        {
            InitializeComponent();
            // Init needs the list box that InitializeComponent creates, so it must run second.
            Init();
        }

        /// <summary>
        /// Fills the list once, in the order Global.licenseInfos yields its entries; an exception
        /// stops filling and leaves the entries added so far.
        /// </summary>
        private void Init()
        {
            try
            {
                listBoxControlMessages.Items.Clear();
                foreach (string s in Global.licenseInfos)
                    listBoxControlMessages.Items.Add(s);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseMessageForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlMessages = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left);
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonOk.ImageOptions.Image")));
            this.simpleButtonOk.Location = new System.Drawing.Point(12, 422);
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOk.TabIndex = 0;
            this.simpleButtonOk.Text = "OK";
            // 
            // listBoxControlMessages
            // 
            this.listBoxControlMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxControlMessages.Location = new System.Drawing.Point(12, 12);
            this.listBoxControlMessages.Name = "listBoxControlMessages";
            this.listBoxControlMessages.Size = new System.Drawing.Size(1244, 404);
            this.listBoxControlMessages.TabIndex = 1;
            // 
            // LicenseMessageForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1268, 457);
            this.Controls.Add(this.listBoxControlMessages);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("LicenseMessageForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseMessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lizenzsystem Nachrichten";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlMessages)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
