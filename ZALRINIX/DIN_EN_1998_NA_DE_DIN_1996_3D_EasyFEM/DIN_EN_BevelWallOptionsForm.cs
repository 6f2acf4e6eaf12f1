/*
 * Edits a bevel-wall optimization object through a modal dialog, with two integer distances in
 * spin editors and three flags in check boxes. The constructor loads every value from the object,
 * and the OK button's Click handler writes all five back into the same instance. The caller
 * therefore reads the result from the object it passed in. Cancel only closes with
 * DialogResult.Cancel and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class DIN_EN_BevelWallOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls optimization;
        
        /// <summary>
        /// InitializeComponent must run first, because the controls assigned below are created
        /// there.
        /// </summary>
        public DIN_EN_BevelWallOptionsForm(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls optimization)
        {
            this.InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.optimization = optimization;

                // If a conversion or assignment throws, the exception is dropped and every later
                // control keeps its designer default; for example, a failure on MaxDist leaves all
                // three check boxes unset.
                this.spinEditMaxDist.Value = (decimal)optimization.MaxDist;
                this.spinEditMaxPointDist.Value = (decimal)optimization.MaxPointDist;
                this.checkEditBevelWall.Checked = optimization.BevelWall;
                this.checkEditNormalWall.Checked = optimization.NormalWall;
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
                // Runs before the form closes with DialogResult.OK; a cast that throws stops the
                // remaining writes, leaving the object partly updated.
                this.optimization.MaxDist = (int)this.spinEditMaxDist.Value;
                this.optimization.MaxPointDist = (int)this.spinEditMaxPointDist.Value;
                this.optimization.BevelWall = this.checkEditBevelWall.Checked;
                this.optimization.NormalWall = this.checkEditNormalWall.Checked;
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_BevelWallOptionsForm));
            this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMaxPointDist = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMaxPointDist = new DevExpress.XtraEditors.LabelControl();
            this.checkEditBevelWall = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNormalWall = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBevelWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNormalWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMaxDist
            // 
            resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
            this.labelControlMaxDist.Name = "labelControlMaxDist";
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
            // spinEditMaxDist
            // 
            resources.ApplyResources(this.spinEditMaxDist, "spinEditMaxDist");
            this.spinEditMaxDist.Name = "spinEditMaxDist";
            this.spinEditMaxDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxDist.Properties.IsFloatValue = false;
            this.spinEditMaxDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxDist.Properties.Mask.EditMask");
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
            // checkEditBevelWall
            // 
            resources.ApplyResources(this.checkEditBevelWall, "checkEditBevelWall");
            this.checkEditBevelWall.Name = "checkEditBevelWall";
            this.checkEditBevelWall.Properties.Caption = resources.GetString("checkEditBevelWall.Properties.Caption");
            this.checkEditBevelWall.Properties.DisplayValueChecked = resources.GetString("checkEditBevelWall.Properties.DisplayValueChecked");
            this.checkEditBevelWall.Properties.DisplayValueGrayed = resources.GetString("checkEditBevelWall.Properties.DisplayValueGrayed");
            this.checkEditBevelWall.Properties.DisplayValueUnchecked = resources.GetString("checkEditBevelWall.Properties.DisplayValueUnchecked");
            this.checkEditBevelWall.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditBevelWall.Properties.GlyphVerticalAlignment")));
            // 
            // checkEditNormalWall
            // 
            resources.ApplyResources(this.checkEditNormalWall, "checkEditNormalWall");
            this.checkEditNormalWall.Name = "checkEditNormalWall";
            this.checkEditNormalWall.Properties.Caption = resources.GetString("checkEditNormalWall.Properties.Caption");
            this.checkEditNormalWall.Properties.DisplayValueChecked = resources.GetString("checkEditNormalWall.Properties.DisplayValueChecked");
            this.checkEditNormalWall.Properties.DisplayValueGrayed = resources.GetString("checkEditNormalWall.Properties.DisplayValueGrayed");
            this.checkEditNormalWall.Properties.DisplayValueUnchecked = resources.GetString("checkEditNormalWall.Properties.DisplayValueUnchecked");
            this.checkEditNormalWall.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditNormalWall.Properties.GlyphVerticalAlignment")));
            // 
            // checkEditWallLengthChange
            // 
            resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
            this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
            this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
            this.checkEditWallLengthChange.Properties.DisplayValueChecked = resources.GetString("checkEditWallLengthChange.Properties.DisplayValueChecked");
            this.checkEditWallLengthChange.Properties.DisplayValueGrayed = resources.GetString("checkEditWallLengthChange.Properties.DisplayValueGrayed");
            this.checkEditWallLengthChange.Properties.DisplayValueUnchecked = resources.GetString("checkEditWallLengthChange.Properties.DisplayValueUnchecked");
            this.checkEditWallLengthChange.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditWallLengthChange.Properties.GlyphVerticalAlignment")));
            // 
            // DIN_EN_BevelWallOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditWallLengthChange);
            this.Controls.Add(this.checkEditNormalWall);
            this.Controls.Add(this.checkEditBevelWall);
            this.Controls.Add(this.labelControlMaxPointDist);
            this.Controls.Add(this.spinEditMaxPointDist);
            this.Controls.Add(this.spinEditMaxDist);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.labelControlMaxDist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_BevelWallOptionsForm.IconOptions.Icon")));
            this.Name = "DIN_EN_BevelWallOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBevelWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNormalWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
        private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
        private DevExpress.XtraEditors.CheckEdit checkEditBevelWall;
        private DevExpress.XtraEditors.CheckEdit checkEditNormalWall;
        private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
    }
}
