/*
 * Lets the user set a merge-walls optimization's maximum distance, direction and length-change
 * flag in a modal dialog. Values are read from the passed object when the form is built and
 * written back to it only in the OK button's Click handler. Cancel changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class DIN_EN_MergeWallsOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMergeWalls optimization;

        public DIN_EN_MergeWallsOptionsForm(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMergeWalls optimization)
        {
            this.InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.optimization = optimization;

                this.spinEditMaxDist.Value = (decimal)optimization.MaxDist;
                // Direction is stored as a combo index; the list holds two resource-defined
                // entries, so only 0 and 1 select an item. If this assignment throws, the check
                // box below keeps its default.
                this.comboBoxEditDirection.SelectedIndex = optimization.Direction;
                this.checkEditWallLengthChange.Checked = optimization.WallLengthChange;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when no entry is chosen, and that value is written unchanged
                // into Direction.
                this.optimization.Direction = this.comboBoxEditDirection.SelectedIndex;
                this.optimization.MaxDist = (int)this.spinEditMaxDist.Value;
                this.optimization.WallLengthChange = this.checkEditWallLengthChange.Checked;
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and loads their captions, positions and the two combo entries from
        /// the form's resources. BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the setup
        /// so the properties apply together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_MergeWallsOptionsForm));
            this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDirection = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditWallLengthChange
            // 
            resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
            this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
            this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
            // 
            // spinEditMaxDist
            // 
            resources.ApplyResources(this.spinEditMaxDist, "spinEditMaxDist");
            this.spinEditMaxDist.Name = "spinEditMaxDist";
            this.spinEditMaxDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxDist.Properties.IsFloatValue = false;
            this.spinEditMaxDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxDist.Properties.Mask.EditMask");
            // 
            // labelControlMaxDist
            // 
            resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
            this.labelControlMaxDist.Name = "labelControlMaxDist";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // labelControlDirection
            // 
            resources.ApplyResources(this.labelControlDirection, "labelControlDirection");
            this.labelControlDirection.Name = "labelControlDirection";
            // 
            // comboBoxEditDirection
            // 
            resources.ApplyResources(this.comboBoxEditDirection, "comboBoxEditDirection");
            this.comboBoxEditDirection.Name = "comboBoxEditDirection";
            this.comboBoxEditDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditDirection.Properties.Buttons"))))});
            this.comboBoxEditDirection.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditDirection.Properties.Items"),
            resources.GetString("comboBoxEditDirection.Properties.Items1")});
            this.comboBoxEditDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // DIN_EN_MergeWallsOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditDirection);
            this.Controls.Add(this.labelControlDirection);
            this.Controls.Add(this.checkEditWallLengthChange);
            this.Controls.Add(this.spinEditMaxDist);
            this.Controls.Add(this.labelControlMaxDist);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DIN_EN_MergeWallsOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirection.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
        private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.LabelControl labelControlDirection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirection;
    }
}
