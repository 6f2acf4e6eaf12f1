namespace ZALRINIX
{
    partial class OnlineLicenseForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLicenseForm));
            this.labelControlCustomerNr = new DevExpress.XtraEditors.LabelControl();
            this.textEditCustomerNr = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditSerial = new DevExpress.XtraEditors.TextEdit();
            this.labelControlSerial = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAction = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonGo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditLog = new DevExpress.XtraEditors.MemoEdit();
            this.labelControlLog = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomerNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLog.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlCustomerNr
            // 
            this.labelControlCustomerNr.Location = new System.Drawing.Point(12, 12);
            this.labelControlCustomerNr.Name = "labelControlCustomerNr";
            this.labelControlCustomerNr.Size = new System.Drawing.Size(74, 13);
            this.labelControlCustomerNr.TabIndex = 0;
            this.labelControlCustomerNr.Text = "Kundennummer";
            // 
            // textEditCustomerNr
            // 
            this.textEditCustomerNr.Location = new System.Drawing.Point(12, 31);
            this.textEditCustomerNr.Name = "textEditCustomerNr";
            this.textEditCustomerNr.Size = new System.Drawing.Size(280, 20);
            this.textEditCustomerNr.TabIndex = 1;
            this.textEditCustomerNr.EditValueChanged += new System.EventHandler(this.textEditCustomerNr_EditValueChanged);
            // 
            // comboBoxEditAction
            // 
            this.comboBoxEditAction.EditValue = "Koppeln";
            this.comboBoxEditAction.Location = new System.Drawing.Point(298, 31);
            this.comboBoxEditAction.Name = "comboBoxEditAction";
            this.comboBoxEditAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAction.Properties.Items.AddRange(new object[] {
            "Koppeln",
            "Erneuern",
            "Entkoppeln"});
            this.comboBoxEditAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditAction.Size = new System.Drawing.Size(136, 20);
            this.comboBoxEditAction.TabIndex = 2;
            this.comboBoxEditAction.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAction_SelectedIndexChanged);
            // 
            // textEditSerial
            // 
            this.textEditSerial.Location = new System.Drawing.Point(12, 76);
            this.textEditSerial.Name = "textEditSerial";
            this.textEditSerial.Size = new System.Drawing.Size(280, 20);
            this.textEditSerial.TabIndex = 4;
            this.textEditSerial.EditValueChanged += new System.EventHandler(this.textEditSerial_EditValueChanged);
            // 
            // labelControlSerial
            // 
            this.labelControlSerial.Location = new System.Drawing.Point(12, 57);
            this.labelControlSerial.Name = "labelControlSerial";
            this.labelControlSerial.Size = new System.Drawing.Size(71, 13);
            this.labelControlSerial.TabIndex = 3;
            this.labelControlSerial.Text = "Lizenzschlüssel";
            // 
            // labelControlAction
            // 
            this.labelControlAction.Location = new System.Drawing.Point(298, 12);
            this.labelControlAction.Name = "labelControlAction";
            this.labelControlAction.Size = new System.Drawing.Size(30, 13);
            this.labelControlAction.TabIndex = 5;
            this.labelControlAction.Text = "Aktion";
            // 
            // simpleButtonGo
            // 
            this.simpleButtonGo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonGo.ImageOptions.Image")));
            this.simpleButtonGo.Location = new System.Drawing.Point(298, 73);
            this.simpleButtonGo.Name = "simpleButtonGo";
            this.simpleButtonGo.Size = new System.Drawing.Size(136, 23);
            this.simpleButtonGo.TabIndex = 6;
            this.simpleButtonGo.Text = "Ausführen";
            this.simpleButtonGo.Click += new System.EventHandler(this.simpleButtonGo_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonClose.ImageOptions.Image")));
            this.simpleButtonClose.Location = new System.Drawing.Point(299, 322);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(136, 23);
            this.simpleButtonClose.TabIndex = 7;
            this.simpleButtonClose.Text = "Schließen";
            // 
            // memoEditLog
            // 
            this.memoEditLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEditLog.Location = new System.Drawing.Point(12, 121);
            this.memoEditLog.Name = "memoEditLog";
            this.memoEditLog.Size = new System.Drawing.Size(423, 195);
            this.memoEditLog.TabIndex = 8;
            // 
            // labelControlLog
            // 
            this.labelControlLog.Location = new System.Drawing.Point(12, 102);
            this.labelControlLog.Name = "labelControlLog";
            this.labelControlLog.Size = new System.Drawing.Size(17, 13);
            this.labelControlLog.TabIndex = 9;
            this.labelControlLog.Text = "Log";
            // 
            // OnlineLicenseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(447, 357);
            this.Controls.Add(this.labelControlLog);
            this.Controls.Add(this.memoEditLog);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonGo);
            this.Controls.Add(this.labelControlAction);
            this.Controls.Add(this.textEditSerial);
            this.Controls.Add(this.labelControlSerial);
            this.Controls.Add(this.comboBoxEditAction);
            this.Controls.Add(this.textEditCustomerNr);
            this.Controls.Add(this.labelControlCustomerNr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("OnlineLicenseForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLicenseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Online-Lizenz";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnlineLicenseForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.textEditCustomerNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLog.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControlCustomerNr;
        private DevExpress.XtraEditors.TextEdit textEditCustomerNr;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAction;
        private DevExpress.XtraEditors.TextEdit textEditSerial;
        private DevExpress.XtraEditors.LabelControl labelControlSerial;
        private DevExpress.XtraEditors.LabelControl labelControlAction;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.MemoEdit memoEditLog;
        private DevExpress.XtraEditors.LabelControl labelControlLog;
    }
}
