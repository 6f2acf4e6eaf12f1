/*
 * Displays a given text read-only in a window sized by the caller, with an Ok button that closes
 * it with OK.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Shows a description text (plain or RTF) read-only, with an Ok button.
    /// </summary>
    public class InfoForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private RichTextBox richTextBoxInfo;

        /// <summary>
        /// Without a size the text area is 600 by 400.
        /// </summary>
        public InfoForm(string text) : this(text, 600, 400)
        {
        }

        public InfoForm(string text, int width, int height)
        {
            InitializeComponent();
            Global.SetScale(this);
            // The extra 40 in height leaves room below the text area for the 30-high Ok button
            // docked at the bottom.
            ClientSize = new System.Drawing.Size(width, height + 40);
            // Only text beginning with {\rtf is loaded as RTF; anything else, e.g. "Hinweis", is
            // shown as plain text.
            if (text != null && text.StartsWith(@"{\rtf"))
                richTextBoxInfo.Rtf = text;
            else
                richTextBoxInfo.Text = text;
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
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            richTextBoxInfo = new RichTextBox();
            SuspendLayout();
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Dock = DockStyle.Bottom;
            simpleButtonOk.DialogResult = DialogResult.OK;
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(75, 30);
            simpleButtonOk.Text = "Ok";
            // 
            // richTextBoxInfo
            // 
            richTextBoxInfo.Dock = DockStyle.Fill;
            richTextBoxInfo.Name = "richTextBoxInfo";
            richTextBoxInfo.ReadOnly = true;
            // 
            // InfoForm
            // 
            AcceptButton = simpleButtonOk;
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(richTextBoxInfo);
            Controls.Add(simpleButtonOk);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InfoForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Info";
            ResumeLayout(false);
        }
    }
}
