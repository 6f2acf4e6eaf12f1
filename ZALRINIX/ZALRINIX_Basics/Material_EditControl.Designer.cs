namespace ZALRINIX
{
    partial class Material_EditControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit reposDoubleEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit reposIntEdit;
        public DevExpress.XtraTreeList.TreeList propertyTree;
        protected DevExpress.XtraEditors.PanelControl panelControlPropertyTree;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Material_EditControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.propertyTree = new DevExpress.XtraTreeList.TreeList();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposDoubleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.reposIntEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.panelControlPropertyTree = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposIntEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            this.panelControlPropertyTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            // 
            // propertyTree
            // 
            this.propertyTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colName,
            this.colValue});
            resources.ApplyResources(this.propertyTree, "propertyTree");
            this.propertyTree.Name = "propertyTree";
            this.propertyTree.OptionsNavigation.AutoFocusNewNode = true;
            this.propertyTree.OptionsNavigation.AutoMoveRowFocus = true;
            this.propertyTree.OptionsBehavior.AutoPopulateColumns = false;
            this.propertyTree.OptionsBehavior.AutoSelectAllInEditor = false;
            this.propertyTree.OptionsBehavior.EnableFiltering = true;
            this.propertyTree.OptionsNavigation.EnterMovesNextColumn = true;
            this.propertyTree.OptionsBehavior.ResizeNodes = false;
            this.propertyTree.OptionsMenu.EnableColumnMenu = false;
            this.propertyTree.OptionsMenu.EnableFooterMenu = false;
            this.propertyTree.OptionsView.ShowButtons = false;
            this.propertyTree.OptionsView.ShowIndicator = false;
            this.propertyTree.OptionsView.ShowRoot = false;
            this.propertyTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposDoubleEdit,
            this.reposIntEdit});
            this.propertyTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.propertyTree_CustomNodeCellEdit);
            this.propertyTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.propertyTree_NodeCellStyle);
            this.propertyTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.propertyTree_BeforeFocusNode);
            this.propertyTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.propertyTree_ShowingEditor);
            this.propertyTree.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.propertyTree_FilterNode);
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Caption";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.OptionsColumn.AllowMove = false;
            this.colName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colValue
            // 
            resources.ApplyResources(this.colValue, "colValue");
            this.colValue.FieldName = "Value";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowMove = false;
            this.colValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colValue.OptionsColumn.AllowSort = false;
            this.colValue.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // reposDoubleEdit
            // 
            resources.ApplyResources(this.reposDoubleEdit, "reposDoubleEdit");
            this.reposDoubleEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposDoubleEdit.Buttons"))), resources.GetString("reposDoubleEdit.Buttons1"), ((int)(resources.GetObject("reposDoubleEdit.Buttons2"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons3"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons4"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("reposDoubleEdit.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("reposDoubleEdit.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("reposDoubleEdit.Buttons8"), resources.GetObject("reposDoubleEdit.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reposDoubleEdit.Buttons10"))), ((bool)(resources.GetObject("reposDoubleEdit.Buttons11"))))});
            this.reposDoubleEdit.DisplayFormat.FormatString = "f2";
            this.reposDoubleEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.reposDoubleEdit.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.reposDoubleEdit.Name = "reposDoubleEdit";
            // 
            // reposIntEdit
            // 
            resources.ApplyResources(this.reposIntEdit, "reposIntEdit");
            this.reposIntEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposIntEdit.Buttons"))), resources.GetString("reposIntEdit.Buttons1"), ((int)(resources.GetObject("reposIntEdit.Buttons2"))), ((bool)(resources.GetObject("reposIntEdit.Buttons3"))), ((bool)(resources.GetObject("reposIntEdit.Buttons4"))), ((bool)(resources.GetObject("reposIntEdit.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("reposIntEdit.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("reposIntEdit.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("reposIntEdit.Buttons8"), resources.GetObject("reposIntEdit.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reposIntEdit.Buttons10"))), ((bool)(resources.GetObject("reposIntEdit.Buttons11"))))});
            this.reposIntEdit.IsFloatValue = false;
            this.reposIntEdit.Mask.EditMask = resources.GetString("reposIntEdit.Mask.EditMask");
            this.reposIntEdit.Name = "reposIntEdit";
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            this.panelControlPropertyTree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlPropertyTree.Controls.Add(this.propertyTree);
            this.panelControlPropertyTree.Name = "panelControlPropertyTree";
            // 
            // Material_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlPropertyTree);
            this.Name = "Material_EditControl";
            this.Controls.SetChildIndex(this.propertyGroup, 0);
            this.Controls.SetChildIndex(this.panelControlPropertyTree, 0);
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposDoubleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposIntEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            this.panelControlPropertyTree.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
