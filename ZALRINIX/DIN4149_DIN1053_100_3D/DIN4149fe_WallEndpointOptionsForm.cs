/*
 * Modal options dialog for the wall-endpoint optimization, holding two integer distances and a
 * wall-length flag of DIN4149_fe.OptimizationWallEndpoints. The constructor loads MaxDist,
 * MaxPointDist and WallLengthChange into the editors, and the OK button's click handler copies
 * them back into the same object before the dialog closes with DialogResult.OK. Cancel closes with
 * DialogResult.Cancel and writes nothing, so a caller can keep or drop the edits. Exceptions in
 * either copy step are caught and ignored, which can leave the editors or the object partly
 * updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for DIN4149fe_WallEndpointOptionsForm.
    /// </summary>
    public class DIN4149fe_WallEndpointOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's object, edited in place when OK is clicked.
        /// </summary>
        private DIN4149_fe.OptimizationWallEndpoints optimization;

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
        private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
        private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The editors are set in order, so if one assignment throws, the editors after it keep the
        /// values from InitializeComponent.
        /// </summary>
        public DIN4149fe_WallEndpointOptionsForm(DIN4149_fe.OptimizationWallEndpoints optimization)
        {
            InitializeComponent();

            Global.SetScale(this);

            try
            {
                this.optimization = optimization;

                this.spinEditMaxDist.Value = (decimal)optimization.MaxDist;

                this.spinEditMaxPointDist.Value = (decimal)optimization.MaxPointDist;

                this.checkEditWallLengthChange.Checked = optimization.WallLengthChange;
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both distances are truncated to int, e.g. a value of 25.6 gives 25.
                optimization.MaxDist = (int)this.spinEditMaxDist.Value;

                optimization.MaxPointDist = (int)this.spinEditMaxPointDist.Value;

                optimization.WallLengthChange = this.checkEditWallLengthChange.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149fe_WallEndpointOptionsForm));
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
            // DIN4149fe_WallEndpointOptionsForm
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
            this.Name = "DIN4149fe_WallEndpointOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
