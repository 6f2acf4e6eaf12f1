/*
 * Progress window with a read-only text box and a cycling marquee bar, whose fields are public for
 * callers to fill. Every close path reports Cancel: the button, Escape, or the title bar.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public class OutputDialog : XtraForm
    {
        #region "Component definitions"
        public DevExpress.XtraEditors.MemoEdit stdOutput;
        public DevExpress.XtraEditors.SimpleButton cancel;
        public DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
        #endregion
        public OutputDialog()
        {
            InitializeComponent();
            Global.SetScale(this);
            DoubleBuffered = true;
        }
        private void cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OutputDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Cancel is forced even when a DialogResult was set earlier. Any exception from
                // the assignment is swallowed so closing still goes on.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception) { }
        }
        #region "Automatisch generierter Code"
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputDialog));
            this.stdOutput = new DevExpress.XtraEditors.MemoEdit();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.stdOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // stdOutput
            // 
            resources.ApplyResources(this.stdOutput, "stdOutput");
            this.stdOutput.Name = "stdOutput";
            this.stdOutput.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("stdOutput.Properties.Appearance.Font")));
            this.stdOutput.Properties.Appearance.Options.UseFont = true;
            this.stdOutput.Properties.ReadOnly = true;
            // 
            // cancel
            // 
            this.cancel.Appearance.Options.UseTextOptions = true;
            this.cancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            // 
            // OutputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.stdOutput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.stdOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
