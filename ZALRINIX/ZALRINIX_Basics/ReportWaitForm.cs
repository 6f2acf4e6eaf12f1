/*
 * Shows a small always-on-top wait dialog with a marquee bar, a caption label, a page-count label
 * and a Cancel button. Its layout and default texts come from the form's resources. Cancel only
 * sets the public cancel flag and nothing in this class reads it or closes the form, so the code
 * that shows the form has to check the flag and close it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class ReportWaitForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays false until Cancel is clicked and is never reset here, so one form instance
        /// reports a cancel only once.
        /// </summary>
        public bool cancel;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControlCaption;
        /// <summary>
        /// Public so outside code can write the created-pages text while the dialog is showing.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl labelControlCreatedPages;
        public DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        /// <summary>
        /// Costructor
        /// </summary>
        public ReportWaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="labelText">Label text</param>
        public ReportWaitForm(string labelText)
        {
            InitializeComponent();
            // Must run after InitializeComponent, which sets the resource default caption that
            // this line replaces.
            labelControlCaption.Text = labelText;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="labelText">Label text</param>
        /// <param name="caption">Form caption</param>
        public ReportWaitForm(string labelText, string caption)
        {
            InitializeComponent();
            labelControlCaption.Text = labelText;
            // Replaces the window title that was applied from resources.
            Text = caption;
        }

        #endregion

        #region Eventhandling
        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                cancel = true;
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Frees the designer container only on an explicit Dispose and not from the finalizer
        /// path.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportWaitForm));
            marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            labelControlCaption = new DevExpress.XtraEditors.LabelControl();
            labelControlCreatedPages = new DevExpress.XtraEditors.LabelControl();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControl1.Properties).BeginInit();
            SuspendLayout();
            // 
            // MarqueeProgressBar1
            // 
            resources.ApplyResources(marqueeProgressBarControl1, "marqueeProgressBarControl1");
            marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            // 
            // labelControlCaption
            // 
            resources.ApplyResources(labelControlCaption, "labelControlCaption");
            labelControlCaption.Name = "labelControlCaption";
            // 
            // labelControlCreatedPages
            // 
            resources.ApplyResources(labelControlCreatedPages, "labelControlCreatedPages");
            labelControlCreatedPages.Name = "labelControlCreatedPages";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(simpleButtonCancel, "simpleButtonCancel");
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // ReportWaitForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(simpleButtonCancel);
            this.Controls.Add(labelControlCreatedPages);
            this.Controls.Add(labelControlCaption);
            this.Controls.Add(marqueeProgressBarControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportWaitForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)marqueeProgressBarControl1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
