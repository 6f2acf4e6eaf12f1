/*
 * Edits the single net-width setting of a move-points optimization in a modal dialog. The
 * constructor shows the object's current NetWidth in a spin editor, and the OK button's Click
 * handler writes the edited value back into the same object. Cancel closes without writing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class DIN_EN_MovePointsOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMovePoints optimization;
        
        public DIN_EN_MovePointsOptionsForm(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMovePoints optimization)
        {
            this.InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.optimization = optimization;

                // An exception here is swallowed, leaving the spin editor at its designer default.
                this.spinEditNetWidth.Value = (decimal)optimization.NetWidth;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The decimal is truncated to int; a value beyond the int range would throw and be
                // swallowed, leaving NetWidth unchanged.
                this.optimization.NetWidth = (int)this.spinEditNetWidth.Value;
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_MovePointsOptionsForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            this.spinEditNetWidth = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNetWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlDesc
            // 
            resources.ApplyResources(this.labelControlDesc, "labelControlDesc");
            this.labelControlDesc.Name = "labelControlDesc";
            // 
            // spinEditNetWidth
            // 
            resources.ApplyResources(this.spinEditNetWidth, "spinEditNetWidth");
            this.spinEditNetWidth.Name = "spinEditNetWidth";
            this.spinEditNetWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNetWidth.Properties.IsFloatValue = false;
            this.spinEditNetWidth.Properties.Mask.EditMask = resources.GetString("spinEditNetWidth.Properties.Mask.EditMask");
            // 
            // DIN_EN_MovePointsOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditNetWidth);
            this.Controls.Add(this.labelControlDesc);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DIN_EN_MovePointsOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNetWidth.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlDesc;
        private DevExpress.XtraEditors.SpinEdit spinEditNetWidth;
    }
}
