/*
 * Lets the user pick one PageBreak value for a report part and stores it into the given
 * ReportGenerationSetting on Ok. Cancel closes the dialog and leaves the setting untouched.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Edits the page break of a report part (ReportGenerationSetting.pageBreak).
    /// </summary>
    public class CustomReport_PageBreakEdit : DevExpress.XtraEditors.XtraForm
    {
        private ReportGenerationSetting rgs;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPageBreak;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public CustomReport_PageBreakEdit(ReportGenerationSetting rgs)
        {
            InitializeComponent();
            Global.SetScale(this);
            this.rgs = rgs;
            // Every value of the enum becomes a list entry, so the current setting is among the
            // items and can be preselected.
            foreach (PageBreak pageBreak in Enum.GetValues(typeof(PageBreak)))
            {
                comboBoxEditPageBreak.Properties.Items.Add(pageBreak);
            }
            comboBoxEditPageBreak.SelectedItem = rgs.pageBreak;
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // With nothing selected the old page break stays, yet the dialog still closes with OK.
            if (comboBoxEditPageBreak.SelectedItem != null)
            {
                rgs.pageBreak = (PageBreak)comboBoxEditPageBreak.SelectedItem;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DisableTextEditor stops typing in the combo box, so SelectedItem can only be one of the
        /// listed PageBreak values or null.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxEditPageBreak = new DevExpress.XtraEditors.ComboBoxEdit();
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // comboBoxEditPageBreak
            // 
            comboBoxEditPageBreak.Location = new System.Drawing.Point(12, 12);
            comboBoxEditPageBreak.Name = "comboBoxEditPageBreak";
            comboBoxEditPageBreak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEditPageBreak.Size = new System.Drawing.Size(260, 20);
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Location = new System.Drawing.Point(116, 45);
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            simpleButtonOk.Text = "Ok";
            simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonCancel.Location = new System.Drawing.Point(197, 45);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.Text = "Abbrechen";
            // 
            // CustomReport_PageBreakEdit
            // 
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = simpleButtonCancel;
            ClientSize = new System.Drawing.Size(284, 80);
            Controls.Add(comboBoxEditPageBreak);
            Controls.Add(simpleButtonOk);
            Controls.Add(simpleButtonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomReport_PageBreakEdit";
            StartPosition = FormStartPosition.CenterParent;
            Text = ZALRINIX.Properties.ReportCaption.Seitenumbruch;
            ResumeLayout(false);
        }
    }
}
