using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX {
    public partial class EffectiveThicknessDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.LabelControl labelControlQuestion;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.LabelControl calcIndicator;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraTreeList.TreeList treeListWallData;
        private TreeListColumn treeListColumnName;
        private TreeListColumn treeListColumnThickness;
        private TreeListColumn treeListColumnLength;
        private List<wallDataThickness> data = new List<wallDataThickness>();
        private TreeListColumn treeListColumnt_ef;
        private TreeListColumn treeListColumnt_Ef_hk;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.EffectiveThicknessDialog));
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.calcIndicator = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnThickness = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
            this.SuspendLayout();
            // 
            // yes
            // 
            resources.ApplyResources(this.yes, "yes");
            this.yes.DialogResult = DialogResult.Yes;
            this.yes.ImageOptions.ImageKey = resources.GetString("yes.ImageOptions.ImageKey");
            this.yes.Name = "yes";
            // 
            // labelControlQuestion
            // 
            resources.ApplyResources(this.labelControlQuestion, "labelControlQuestion");
            this.labelControlQuestion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlQuestion.Appearance.Font")));
            this.labelControlQuestion.Appearance.Options.UseFont = true;
            this.labelControlQuestion.Appearance.Options.UseTextOptions = true;
            this.labelControlQuestion.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlQuestion.Name = "labelControlQuestion";
            // 
            // no
            // 
            resources.ApplyResources(this.no, "no");
            this.no.DialogResult = DialogResult.No;
            this.no.ImageOptions.ImageKey = resources.GetString("no.ImageOptions.ImageKey");
            this.no.Name = "no";
            // 
            // calcIndicator
            // 
            resources.ApplyResources(this.calcIndicator, "calcIndicator");
            this.calcIndicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("calcIndicator.Appearance.Font")));
            this.calcIndicator.Appearance.Options.UseFont = true;
            this.calcIndicator.Name = "calcIndicator";
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
            this.labelControlNote.Appearance.Options.UseFont = true;
            this.labelControlNote.Name = "labelControlNote";
            // 
            // treeListWallData
            // 
            resources.ApplyResources(this.treeListWallData, "treeListWallData");
            this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { this.treeListColumnName,
            this.treeListColumnThickness,
            this.treeListColumnLength,
            this.treeListColumnt_ef,
            this.treeListColumnt_Ef_hk});
            this.treeListWallData.EmptyTreeHtmlTemplate.Styles = resources.GetString("treeListWallData.EmptyTreeHtmlTemplate.Styles");
            this.treeListWallData.EmptyTreeHtmlTemplate.Template = resources.GetString("treeListWallData.EmptyTreeHtmlTemplate.Template");
            this.treeListWallData.MinWidth = 23;
            this.treeListWallData.Name = "treeListWallData";
            this.treeListWallData.NodeHtmlTemplate.Styles = resources.GetString("treeListWallData.NodeHtmlTemplate.Styles");
            this.treeListWallData.NodeHtmlTemplate.Template = resources.GetString("treeListWallData.NodeHtmlTemplate.Template");
            this.treeListWallData.OptionsBehavior.Editable = false;
            this.treeListWallData.OptionsMenu.EnableColumnMenu = false;
            this.treeListWallData.OptionsMenu.EnableFooterMenu = false;
            this.treeListWallData.OptionsView.ShowIndicator = false;
            this.treeListWallData.OptionsView.ShowRoot = false;
            this.treeListWallData.TreeLevelWidth = 21;
            // 
            // treeListColumnName
            // 
            resources.ApplyResources(this.treeListColumnName, "treeListColumnName");
            this.treeListColumnName.FieldName = "WallName";
            this.treeListColumnName.ImageOptions.ImageKey = resources.GetString("treeListColumnName.ImageOptions.ImageKey");
            this.treeListColumnName.Name = "treeListColumnName";
            this.treeListColumnName.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnThickness
            // 
            resources.ApplyResources(this.treeListColumnThickness, "treeListColumnThickness");
            this.treeListColumnThickness.FieldName = "Thickness";
            this.treeListColumnThickness.ImageOptions.ImageKey = resources.GetString("treeListColumnThickness.ImageOptions.ImageKey");
            this.treeListColumnThickness.Name = "treeListColumnThickness";
            this.treeListColumnThickness.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnLength
            // 
            resources.ApplyResources(this.treeListColumnLength, "treeListColumnLength");
            this.treeListColumnLength.FieldName = "H_k";
            this.treeListColumnLength.Format.FormatString = "f2";
            this.treeListColumnLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnLength.ImageOptions.ImageKey = resources.GetString("treeListColumnLength.ImageOptions.ImageKey");
            this.treeListColumnLength.Name = "treeListColumnLength";
            this.treeListColumnLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_ef
            // 
            resources.ApplyResources(this.treeListColumnt_ef, "treeListColumnt_ef");
            this.treeListColumnt_ef.FieldName = "T_ef";
            this.treeListColumnt_ef.ImageOptions.ImageKey = resources.GetString("treeListColumnt_ef.ImageOptions.ImageKey");
            this.treeListColumnt_ef.Name = "treeListColumnt_ef";
            this.treeListColumnt_ef.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnt_Ef_hk
            // 
            resources.ApplyResources(this.treeListColumnt_Ef_hk, "treeListColumnt_Ef_hk");
            this.treeListColumnt_Ef_hk.FieldName = "Hk_tef";
            this.treeListColumnt_Ef_hk.Format.FormatString = "f2";
            this.treeListColumnt_Ef_hk.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnt_Ef_hk.ImageOptions.ImageKey = resources.GetString("treeListColumnt_Ef_hk.ImageOptions.ImageKey");
            this.treeListColumnt_Ef_hk.Name = "treeListColumnt_Ef_hk";
            this.treeListColumnt_Ef_hk.OptionsColumn.AllowSort = false;
            // 
            // EffectiveThicknessDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.treeListWallData);
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.calcIndicator);
            this.Controls.Add(this.no);
            this.Controls.Add(this.labelControlQuestion);
            this.Controls.Add(this.yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("EffectiveThicknessDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EffectiveThicknessDialog";
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
