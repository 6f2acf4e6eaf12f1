namespace ZALRINIX
{
    partial class slendernessDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(slendernessDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.yes = new DevExpress.XtraEditors.SimpleButton();
            this.no = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFailNote = new DevExpress.XtraEditors.LabelControl();
            this.treeListWallData = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnBLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnbracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnorigBracingCount = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_ef = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnt_Ef_hk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNote2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // yes
            // 
            resources.ApplyResources(this.yes, "yes");
            this.yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yes.ImageOptions.ImageKey = resources.GetString("yes.ImageOptions.ImageKey");
            this.yes.Name = "yes";
            // 
            // no
            // 
            resources.ApplyResources(this.no, "no");
            this.no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.no.ImageOptions.ImageKey = resources.GetString("no.ImageOptions.ImageKey");
            this.no.Name = "no";
            // 
            // labelControlFailNote
            // 
            resources.ApplyResources(this.labelControlFailNote, "labelControlFailNote");
            this.labelControlFailNote.Name = "labelControlFailNote";
            // 
            // treeListWallData
            // 
            resources.ApplyResources(this.treeListWallData, "treeListWallData");
            this.treeListWallData.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnName,
            this.treeListColumnLength,
            this.treeListColumnBLength,
            this.treeListColumnbracingCount,
            this.treeListColumnorigBracingCount,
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
            // treeListColumnBLength
            // 
            resources.ApplyResources(this.treeListColumnBLength, "treeListColumnBLength");
            this.treeListColumnBLength.FieldName = "BLength";
            this.treeListColumnBLength.Format.FormatString = "f2";
            this.treeListColumnBLength.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumnBLength.ImageOptions.ImageKey = resources.GetString("treeListColumnBLength.ImageOptions.ImageKey");
            this.treeListColumnBLength.Name = "treeListColumnBLength";
            this.treeListColumnBLength.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnbracingCount
            // 
            resources.ApplyResources(this.treeListColumnbracingCount, "treeListColumnbracingCount");
            this.treeListColumnbracingCount.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumnbracingCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumnbracingCount.FieldName = "BracingCount";
            this.treeListColumnbracingCount.ImageOptions.ImageKey = resources.GetString("treeListColumnbracingCount.ImageOptions.ImageKey");
            this.treeListColumnbracingCount.Name = "treeListColumnbracingCount";
            this.treeListColumnbracingCount.OptionsColumn.AllowSort = false;
            // 
            // treeListColumnorigBracingCount
            // 
            resources.ApplyResources(this.treeListColumnorigBracingCount, "treeListColumnorigBracingCount");
            this.treeListColumnorigBracingCount.FieldName = "OrigBracingCount";
            this.treeListColumnorigBracingCount.ImageOptions.ImageKey = resources.GetString("treeListColumnorigBracingCount.ImageOptions.ImageKey");
            this.treeListColumnorigBracingCount.Name = "treeListColumnorigBracingCount";
            this.treeListColumnorigBracingCount.OptionsColumn.AllowSort = false;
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
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Name = "labelControlNote";
            // 
            // labelControlNote2
            // 
            resources.ApplyResources(this.labelControlNote2, "labelControlNote2");
            this.labelControlNote2.Name = "labelControlNote2";
            // 
            // slendernessDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlNote2);
            this.Controls.Add(this.labelControlFailNote);
            this.Controls.Add(this.treeListWallData);
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.no);
            this.Controls.Add(this.yes);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("slendernessDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "slendernessDialog";
            ((System.ComponentModel.ISupportInitialize)(this.treeListWallData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SimpleButton yes;
        private DevExpress.XtraEditors.SimpleButton no;
        private DevExpress.XtraEditors.LabelControl labelControlFailNote;
        private DevExpress.XtraTreeList.TreeList treeListWallData;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnBLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnbracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnorigBracingCount;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_ef;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnt_Ef_hk;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraEditors.LabelControl labelControlNote2;
    }
}
