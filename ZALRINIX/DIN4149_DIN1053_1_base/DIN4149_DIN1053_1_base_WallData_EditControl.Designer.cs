using DevExpress.XtraEditors;

namespace ZALRINIX
{
    partial class DIN4149_DIN1053_1_base_WallData_EditControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRegularExcFoot = new DevExpress.XtraEditors.LabelControl();
            this.spinRegularExcFoot = new DevExpress.XtraEditors.SpinEdit();
            this.labelRegExcFoot_mm = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcFoot.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonInfoExc
            // 
            this.simpleButtonInfoExc.Location = new System.Drawing.Point(102, 133);
            // 
            // spinRegularExcMiddle.Properties
            // 
            this.spinRegularExcMiddle.Properties.Mask.EditMask = "N00";
            // 
            // spinRegularExcentricity.Properties
            // 
            this.spinRegularExcentricity.Properties.Mask.EditMask = "N00";
            this.spinRegularExcentricity.Visible = false;
            // 
            // labelRegExc_mm
            // 
            this.labelRegExc_mm.Visible = false;
            // 
            // labelRegularExcentricity
            // 
            this.labelRegularExcentricity.Visible = false;
            // 
            // labelRegularExcFoot
            // 
            this.labelRegularExcFoot.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelRegularExcFoot.Location = new System.Drawing.Point(4, 88);
            this.labelRegularExcFoot.Name = "labelRegularExcFoot";
            this.labelRegularExcFoot.Size = new System.Drawing.Size(121, 26);
            this.labelRegularExcFoot.TabIndex = 20;
            this.labelRegularExcFoot.Text = "Planmäßige Ausmitte Wandfuß:";
            this.labelRegularExcFoot.Visible = false;
            // 
            // spinRegularExcFoot
            // 
            this.spinRegularExcFoot.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRegularExcFoot.Location = new System.Drawing.Point(131, 94);
            this.spinRegularExcFoot.Name = "spinRegularExcFoot";
            this.spinRegularExcFoot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRegularExcFoot.Properties.IsFloatValue = false;
            this.spinRegularExcFoot.Properties.Mask.EditMask = "N00";
            this.spinRegularExcFoot.Size = new System.Drawing.Size(81, 20);
            this.spinRegularExcFoot.TabIndex = 21;
            this.spinRegularExcFoot.Visible = false;
            this.spinRegularExcFoot.EditValueChanged += new System.EventHandler(this.spinRegularExcFoot_EditValueChanged);
            // 
            // labelRegExcFoot_mm
            // 
            this.labelRegExcFoot_mm.Location = new System.Drawing.Point(218, 97);
            this.labelRegExcFoot_mm.Name = "labelRegExcFoot_mm";
            this.labelRegExcFoot_mm.Size = new System.Drawing.Size(16, 13);
            this.labelRegExcFoot_mm.TabIndex = 22;
            this.labelRegExcFoot_mm.Text = "mm";
            this.labelRegExcFoot_mm.Visible = false;
            // 
            // DIN4149_DIN1053_1_base_WallData_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelRegExcFoot_mm);
            this.Controls.Add(this.spinRegularExcFoot);
            this.Controls.Add(this.labelRegularExcFoot);
            this.Name = "DIN4149_DIN1053_1_base_WallData_EditControl";
            this.Controls.SetChildIndex(this.labelRegularExcFoot, 0);
            this.Controls.SetChildIndex(this.spinRegularExcFoot, 0);
            this.Controls.SetChildIndex(this.labelRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelRegExc_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelBracingWalls, 0);
            this.Controls.SetChildIndex(this.checkedListBoxBracingWalls, 0);
            this.Controls.SetChildIndex(this.labelRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.labelRegExcMid_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.simpleButtonInfoExc, 0);
            this.Controls.SetChildIndex(this.labelRegExcFoot_mm, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcFoot.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LabelControl labelRegularExcFoot;
        private SpinEdit spinRegularExcFoot;
        private LabelControl labelRegExcFoot_mm;
    }
}
