using System;

namespace ZALRINIX
{
    public class DIN4149_3D_CalcOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlnumberOfEigenmodes;
        private DevExpress.XtraEditors.LabelControl labelControllcCombMode;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditlcCombMode;
        public DevExpress.XtraEditors.CheckEdit checkEditrandomTorsion;
        private DevExpress.XtraEditors.LabelControl labelControlnumberOfControlFreq;
        public DevExpress.XtraEditors.TextEdit textEditnumberOfControlFreq;
        public DevExpress.XtraEditors.TextEdit textEditnumberOfEigenmodes;

        public DIN4149_3D_CalcOptionsForm()
        {
            this.InitializeComponent();
            Global.SetScale(this);
        }

        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
            try
            {
                ZALRINIX.InfoForm frm = new InfoForm(global::ZALRINIX.Properties.FileResource.CalcOptionsDesc);
                frm.ShowDialog();
            }
            catch (Exception )
            {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_3D_CalcOptionsForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlnumberOfEigenmodes = new DevExpress.XtraEditors.LabelControl();
            this.labelControllcCombMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditlcCombMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditrandomTorsion = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlnumberOfControlFreq = new DevExpress.XtraEditors.LabelControl();
            this.textEditnumberOfControlFreq = new DevExpress.XtraEditors.TextEdit();
            this.textEditnumberOfEigenmodes = new DevExpress.XtraEditors.TextEdit();
            this.checkEditexcentricityStatic = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditlcCombMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditrandomTorsion.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditnumberOfControlFreq.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditnumberOfEigenmodes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditexcentricityStatic.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlnumberOfEigenmodes
            // 
            resources.ApplyResources(this.labelControlnumberOfEigenmodes, "labelControlnumberOfEigenmodes");
            this.labelControlnumberOfEigenmodes.Name = "labelControlnumberOfEigenmodes";
            // 
            // labelControllcCombMode
            // 
            resources.ApplyResources(this.labelControllcCombMode, "labelControllcCombMode");
            this.labelControllcCombMode.Name = "labelControllcCombMode";
            // 
            // comboBoxEditlcCombMode
            // 
            resources.ApplyResources(this.comboBoxEditlcCombMode, "comboBoxEditlcCombMode");
            this.comboBoxEditlcCombMode.Name = "comboBoxEditlcCombMode";
            this.comboBoxEditlcCombMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditlcCombMode.Properties.Buttons"))))});
            this.comboBoxEditlcCombMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditlcCombMode.Properties.Items")});
            this.comboBoxEditlcCombMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // checkEditrandomTorsion
            // 
            resources.ApplyResources(this.checkEditrandomTorsion, "checkEditrandomTorsion");
            this.checkEditrandomTorsion.Name = "checkEditrandomTorsion";
            this.checkEditrandomTorsion.Properties.Caption = resources.GetString("checkEditrandomTorsion.Properties.Caption");
            // 
            // labelControlnumberOfControlFreq
            // 
            resources.ApplyResources(this.labelControlnumberOfControlFreq, "labelControlnumberOfControlFreq");
            this.labelControlnumberOfControlFreq.Name = "labelControlnumberOfControlFreq";
            // 
            // textEditnumberOfControlFreq
            // 
            resources.ApplyResources(this.textEditnumberOfControlFreq, "textEditnumberOfControlFreq");
            this.textEditnumberOfControlFreq.Name = "textEditnumberOfControlFreq";
            // 
            // textEditnumberOfEigenmodes
            // 
            resources.ApplyResources(this.textEditnumberOfEigenmodes, "textEditnumberOfEigenmodes");
            this.textEditnumberOfEigenmodes.Name = "textEditnumberOfEigenmodes";
            // 
            // checkEditexcentricityStatic
            // 
            resources.ApplyResources(this.checkEditexcentricityStatic, "checkEditexcentricityStatic");
            this.checkEditexcentricityStatic.Name = "checkEditexcentricityStatic";
            this.checkEditexcentricityStatic.Properties.Caption = resources.GetString("checkEditexcentricityStatic.Properties.Caption");
            // 
            // simpleButtonInfoSlab
            // 
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // DIN4149_3D_CalcOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonInfoSlab);
            this.Controls.Add(this.checkEditexcentricityStatic);
            this.Controls.Add(this.textEditnumberOfEigenmodes);
            this.Controls.Add(this.textEditnumberOfControlFreq);
            this.Controls.Add(this.labelControlnumberOfControlFreq);
            this.Controls.Add(this.checkEditrandomTorsion);
            this.Controls.Add(this.comboBoxEditlcCombMode);
            this.Controls.Add(this.labelControllcCombMode);
            this.Controls.Add(this.labelControlnumberOfEigenmodes);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIN4149_3D_CalcOptionsForm";
            ((System.ComponentModel.ISupportInitialize)this.comboBoxEditlcCombMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditrandomTorsion.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditnumberOfControlFreq.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.textEditnumberOfEigenmodes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.checkEditexcentricityStatic.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public DevExpress.XtraEditors.CheckEdit checkEditexcentricityStatic;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
    }
}
