/*
 * Edits three options of a report text block, stored as strings in ReportGenerationSetting.options
 * and looked up by their description. The constructor reads them through GetOption, and Ok writes
 * them back through SetOption. The RTF text travels as Base64 of its UTF-8 bytes, so it is decoded
 * on load and encoded the same way on save.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Edits a text block of the report: its RTF text (option OwnText, Base64 of the UTF-8 RTF, as
    /// Norm.CreateTextPage reads it), its bookmark (OwnBookmark) and its fixed height (OwnHeight,
    /// 0 lets the text grow).
    /// </summary>
    public class CustomReport_TextEdit : DevExpress.XtraEditors.XtraForm
    {
        private ReportGenerationSetting rgs;
        private System.ComponentModel.IContainer components;
        private RichTextBox richTextBoxText;
        private DevExpress.XtraEditors.LabelControl labelControlBookmark;
        private DevExpress.XtraEditors.TextEdit textEditBookmark;
        private DevExpress.XtraEditors.LabelControl labelControlHeight;
        private DevExpress.XtraEditors.TextEdit textEditHeight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public CustomReport_TextEdit(ReportGenerationSetting rgs)
        {
            InitializeComponent();
            Global.SetScale(this);
            this.rgs = rgs;
            // An absent or empty OwnText leaves the editor empty instead of decoding an empty
            // string.
            string text = GetOption("OwnText");
            if (text != "")
            {
                richTextBoxText.Rtf = Encoding.UTF8.GetString(Convert.FromBase64String(text));
            }
            textEditBookmark.Text = GetOption("OwnBookmark");
            textEditHeight.Text = GetOption("OwnHeight");
        }

        /// <summary>
        /// Returns the value of the first option with that description, or "" when none exists, so
        /// a missing option reads like an empty one.
        /// </summary>
        private string GetOption(string description)
        {
            foreach (RepGenOption rgo in rgs.options)
            {
                if (rgo.description == description)
                {
                    return rgo.value;
                }
            }
            return "";
        }

        /// <summary>
        /// Updates the first option with that description; a new one is appended, with the given
        /// typ, only when none exists, so repeated saves add no duplicates.
        /// </summary>
        private void SetOption(string description, string typ, string value)
        {
            foreach (RepGenOption rgo in rgs.options)
            {
                if (rgo.description == description)
                {
                    rgo.value = value;
                    return;
                }
            }
            RepGenOption option = new RepGenOption();
            option.description = description;
            option.typ = typ;
            option.value = value;
            rgs.options.Add(option);
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                SetOption("OwnText", "string", Convert.ToBase64String(Encoding.UTF8.GetBytes(richTextBoxText.Rtf)));
                SetOption("OwnBookmark", "string", textEditBookmark.Text);
                // The height must parse as an int; an empty field throws, so 0 has to be typed to
                // let the text grow. Parsing and printing again normalizes the text, e.g. " 007"
                // is stored as "7".
                SetOption("OwnHeight", "int", Convert.ToInt32(textEditHeight.Text).ToString());
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On any failure the message is shown and the dialog stays open, because
                // DialogResult is set only after all three writes succeed.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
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
            richTextBoxText = new RichTextBox();
            labelControlBookmark = new DevExpress.XtraEditors.LabelControl();
            textEditBookmark = new DevExpress.XtraEditors.TextEdit();
            labelControlHeight = new DevExpress.XtraEditors.LabelControl();
            textEditHeight = new DevExpress.XtraEditors.TextEdit();
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // richTextBoxText
            // 
            richTextBoxText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richTextBoxText.Location = new System.Drawing.Point(12, 12);
            richTextBoxText.Name = "richTextBoxText";
            richTextBoxText.Size = new System.Drawing.Size(560, 300);
            // 
            // labelControlBookmark
            // 
            labelControlBookmark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControlBookmark.Location = new System.Drawing.Point(12, 325);
            labelControlBookmark.Name = "labelControlBookmark";
            labelControlBookmark.Text = "Lesezeichen";
            // 
            // textEditBookmark
            // 
            textEditBookmark.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textEditBookmark.Location = new System.Drawing.Point(120, 322);
            textEditBookmark.Name = "textEditBookmark";
            textEditBookmark.Size = new System.Drawing.Size(452, 20);
            // 
            // labelControlHeight
            // 
            labelControlHeight.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelControlHeight.Location = new System.Drawing.Point(12, 351);
            labelControlHeight.Name = "labelControlHeight";
            labelControlHeight.Text = "Höhe";
            // 
            // textEditHeight
            // 
            textEditHeight.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textEditHeight.Location = new System.Drawing.Point(120, 348);
            textEditHeight.Name = "textEditHeight";
            textEditHeight.Size = new System.Drawing.Size(100, 20);
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonOk.Location = new System.Drawing.Point(416, 380);
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            simpleButtonOk.Text = "Ok";
            simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonCancel.Location = new System.Drawing.Point(497, 380);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.Text = "Abbrechen";
            // 
            // CustomReport_TextEdit
            // 
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = simpleButtonCancel;
            ClientSize = new System.Drawing.Size(584, 415);
            Controls.Add(richTextBoxText);
            Controls.Add(labelControlBookmark);
            Controls.Add(textEditBookmark);
            Controls.Add(labelControlHeight);
            Controls.Add(textEditHeight);
            Controls.Add(simpleButtonOk);
            Controls.Add(simpleButtonCancel);
            Name = "CustomReport_TextEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = ZALRINIX.Properties.ReportCaption.Textfeld;
            ResumeLayout(false);
        }
    }
}
