/*
 * Shows a small dialog that copies two integer distance settings from a bevel-wall-endpoint
 * optimization object into spin editors. When OK is clicked, it writes them back into that same
 * object along with the length-change flag. The object is edited in place, so the caller sees the
 * new values without any return value. Cancel has no handler and leaves the object untouched.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class DIN_EN_BevelWallEndpointOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Caller's settings object, held so the OK handler can write into it.
        /// </summary>
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints optimization;

        public DIN_EN_BevelWallEndpointOptionsForm(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints optimization)
        {
            this.InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.optimization = optimization;

                // Any exception here is swallowed, so later assignments are skipped and the
                // controls keep their designer defaults.
                this.spinEditMaxDist.Value = (decimal)optimization.MaxDist;
                this.spinEditMaxPointDist.Value = (decimal)optimization.MaxPointDist;
                this.checkEditWallLengthChange.Checked = true;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Decimal-to-int casts truncate toward zero, though IsFloatValue = false keeps
                // entries whole; a value beyond the int range throws and stops the remaining
                // writes.
                this.optimization.MaxDist = (int)this.spinEditMaxDist.Value;
                this.optimization.MaxPointDist = (int)this.spinEditMaxPointDist.Value;
                this.optimization.WallLengthChange = true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_BevelWallEndpointOptionsForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMaxPointDist = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMaxPointDist = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).BeginInit();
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
            // labelControlMaxDist
            // 
            resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
            this.labelControlMaxDist.Name = "labelControlMaxDist";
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
            // checkEditWallLengthChange
            // 
            resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
            this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
            this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
            // 
            // spinEditMaxPointDist
            // 
            resources.ApplyResources(this.spinEditMaxPointDist, "spinEditMaxPointDist");
            this.spinEditMaxPointDist.Name = "spinEditMaxPointDist";
            this.spinEditMaxPointDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxPointDist.Properties.IsFloatValue = false;
            this.spinEditMaxPointDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxPointDist.Properties.Mask.EditMask");
            // 
            // labelControlMaxPointDist
            // 
            resources.ApplyResources(this.labelControlMaxPointDist, "labelControlMaxPointDist");
            this.labelControlMaxPointDist.Name = "labelControlMaxPointDist";
            // 
            // DIN_EN_BevelWallEndpointOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditMaxPointDist);
            this.Controls.Add(this.labelControlMaxPointDist);
            this.Controls.Add(this.checkEditWallLengthChange);
            this.Controls.Add(this.spinEditMaxDist);
            this.Controls.Add(this.labelControlMaxDist);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_BevelWallEndpointOptionsForm.IconOptions.Icon")));
            this.Name = "DIN_EN_BevelWallEndpointOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
        private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
        private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
    }
}
