/*
 * A fixed modal dialog that gathers calculation options in five input controls: a combination-mode
 * drop-down, two text entries and two check boxes. These inputs are public so the caller can read
 * them after the OK or Cancel button closes the dialog and sets its result. A help-cursor button
 * opens a separate window with descriptive text from the resources.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class DIN_EN_1998_NA_DE_3D_CalcOptionsForm : XtraForm
    {
        private IContainer components = (IContainer)null;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonCancel;
        private LabelControl labelControlnumberOfEigenmodes;
        private LabelControl labelControllcCombMode;
        public ComboBoxEdit comboBoxEditlcCombMode;
        public CheckEdit checkEditrandomTorsion;
        private LabelControl labelControlnumberOfControlFreq;
        public TextEdit textEditnumberOfControlFreq;
        public TextEdit textEditnumberOfEigenmodes;
        public CheckEdit checkEditexcentricityStatic;
        protected SimpleButton simpleButtonInfoSlab;

        public DIN_EN_1998_NA_DE_3D_CalcOptionsForm()
        {

            this.InitializeComponent();
            // Called after InitializeComponent, so every control already exists and has been added
            // to the form.
            Global.SetScale((System.Windows.Forms.Form)this);
        }



        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
            try
            {
                InfoForm ifx = new InfoForm(ZALRINIX.Properties.FileResource.CalcOptionsDesc);
                ifx.ShowDialog();

            }
            catch (Exception)
            {
                // Any failure while building or showing the info window is swallowed, and the
                // options dialog stays open.
                return;
            }
       }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_3D_CalcOptionsForm));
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditlcCombMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditrandomTorsion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditnumberOfControlFreq.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditnumberOfEigenmodes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexcentricityStatic.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources((object)this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            resources.ApplyResources((object)this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            resources.ApplyResources((object)this.labelControlnumberOfEigenmodes, "labelControlnumberOfEigenmodes");
            this.labelControlnumberOfEigenmodes.Name = "labelControlnumberOfEigenmodes";
            resources.ApplyResources((object)this.labelControllcCombMode, "labelControllcCombMode");
            this.labelControllcCombMode.Name = "labelControllcCombMode";
            resources.ApplyResources((object)this.comboBoxEditlcCombMode, "comboBoxEditlcCombMode");
            this.comboBoxEditlcCombMode.Name = "comboBoxEditlcCombMode";
            this.comboBoxEditlcCombMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditlcCombMode.Properties.Buttons")))) });
            this.comboBoxEditlcCombMode.Properties.Items.AddRange(new object[] { resources.GetString("comboBoxEditlcCombMode.Properties.Items") });
            this.comboBoxEditlcCombMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            resources.ApplyResources((object)this.checkEditrandomTorsion, "checkEditrandomTorsion");
            this.checkEditrandomTorsion.Name = "checkEditrandomTorsion";
            this.checkEditrandomTorsion.Properties.Caption = resources.GetString("checkEditrandomTorsion.Properties.Caption");
            this.checkEditrandomTorsion.Properties.DisplayValueChecked = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueChecked");
            this.checkEditrandomTorsion.Properties.DisplayValueGrayed = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueGrayed");
            this.checkEditrandomTorsion.Properties.DisplayValueUnchecked = resources.GetString("checkEditrandomTorsion.Properties.DisplayValueUnchecked");
            this.checkEditrandomTorsion.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditrandomTorsion.Properties.GlyphVerticalAlignment")));
            resources.ApplyResources((object)this.labelControlnumberOfControlFreq, "labelControlnumberOfControlFreq");
            this.labelControlnumberOfControlFreq.Name = "labelControlnumberOfControlFreq";
            resources.ApplyResources((object)this.textEditnumberOfControlFreq, "textEditnumberOfControlFreq");
            this.textEditnumberOfControlFreq.Name = "textEditnumberOfControlFreq";
            resources.ApplyResources((object)this.textEditnumberOfEigenmodes, "textEditnumberOfEigenmodes");
            this.textEditnumberOfEigenmodes.Name = "textEditnumberOfEigenmodes";
            resources.ApplyResources((object)this.checkEditexcentricityStatic, "checkEditexcentricityStatic");
            this.checkEditexcentricityStatic.Name = "checkEditexcentricityStatic";
            this.checkEditexcentricityStatic.Properties.Caption = resources.GetString("checkEditexcentricityStatic.Properties.Caption");
            this.checkEditexcentricityStatic.Properties.DisplayValueChecked = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueChecked");
            this.checkEditexcentricityStatic.Properties.DisplayValueGrayed = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueGrayed");
            this.checkEditexcentricityStatic.Properties.DisplayValueUnchecked = resources.GetString("checkEditexcentricityStatic.Properties.DisplayValueUnchecked");
            this.checkEditexcentricityStatic.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditexcentricityStatic.Properties.GlyphVerticalAlignment")));
            resources.ApplyResources((object)this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoSlab.ImageOptions.Image")));
            this.simpleButtonInfoSlab.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            resources.ApplyResources((object)this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButtonInfoSlab);
            this.Controls.Add((System.Windows.Forms.Control)this.checkEditexcentricityStatic);
            this.Controls.Add((System.Windows.Forms.Control)this.textEditnumberOfEigenmodes);
            this.Controls.Add((System.Windows.Forms.Control)this.textEditnumberOfControlFreq);
            this.Controls.Add((System.Windows.Forms.Control)this.labelControlnumberOfControlFreq);
            this.Controls.Add((System.Windows.Forms.Control)this.checkEditrandomTorsion);
            this.Controls.Add((System.Windows.Forms.Control)this.comboBoxEditlcCombMode);
            this.Controls.Add((System.Windows.Forms.Control)this.labelControllcCombMode);
            this.Controls.Add((System.Windows.Forms.Control)this.labelControlnumberOfEigenmodes);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButtonCancel);
            this.Controls.Add((System.Windows.Forms.Control)this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_3D_CalcOptionsForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIN_EN_1998_NA_DE_3D_CalcOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditlcCombMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditrandomTorsion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditnumberOfControlFreq.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditnumberOfEigenmodes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditexcentricityStatic.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
