/*
 * Keeps a timestamped log in a list box that any thread can append to, with an OK button and a
 * marquee progress bar. Message moves itself onto the UI thread when needed, adds one entry per
 * input line and keeps the newest entry selected. Disable shows the progress bar and locks OK, and
 * Enable reverses both, so the form can be closed with OK once Enable has run.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class LogForm : DevExpress.XtraEditors.XtraForm
    {
        private System.Windows.Forms.ListBox listBox1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button buttonOk;
        public DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

        public LogForm()
        {
            InitializeComponent();
            // Scaling is applied once the designer-created controls exist.
            Global.SetScale(this);
        }

        /// <summary>
        /// Konstruktor mit Überschrift als Parameter
        /// </summary>
        /// <param name="caption">Fenstertitel</param>
        public LogForm(string caption)
        {
            InitializeComponent();
            Global.SetScale(this);
            Text = caption;
        }

        /// <summary>
        /// Callable from any thread. Off the UI thread it re-enters itself through Invoke, which
        /// blocks until the UI thread has added the lines. Any exception is caught and discarded,
        /// so logging never raises an error in the caller.
        /// </summary>
        public void Message(string msg)
        {
            try
            {
                if (listBox1.InvokeRequired)
                {
                    MsgHandler handler = new MsgHandler(Message);
                    Invoke(handler, new object[] { msg });
                }
                else
                {
                    // A message "a\r\nb" becomes two entries, "a" and "b": splitting on '\n'
                    // leaves a trailing '\r', which TrimEnd removes along with other trailing
                    // blanks.
                    string[] temp = msg.Split('\n');
                    for (int j=0; j<temp.GetLength(0); j++)
                    {
                        temp[j] = temp[j].TrimEnd();
                        // Each line gets its own timestamp from the moment it is added.
                        listBox1.Items.Add("[" + DateTime.Now.ToString() + "] " + temp[j]);
                        // Selecting the newest item scrolls the list so the latest line stays in
                        // view.
                        listBox1.SelectedIndex = listBox1.Items.Count - 1;
                    }
                }
            }
            catch(System.Exception)
            {
            }
        }
        private delegate void MsgHandler(string msg);

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        public void Enable()
        {
            buttonOk.Enabled = true;
            this.marqueeProgressBarControl1.Visible = false;
        }

        public void Disable()
        {
            // Used while work is running: OK cannot close the form and the marquee shows activity.
            buttonOk.Enabled = false;
            this.marqueeProgressBarControl1.Visible = true;
        }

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

        #region Vom Designer generierter Code
        /// Der Designer unterstützt diese for die Designerunterstützung
        /// notwendige Methode - ändern Sie nicht den Inhalt
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogForm));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            resources.ApplyResources(this.listBox1, "listBox1");
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Name = "listBox1";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // marqueeProgressBarControl1
            // 
            resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            // 
            // LogForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.listBox1);
            this.Name = "LogForm";
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
