namespace ZALRINIX
{
    partial class WindDialog_3D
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindDialog_3D));
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.windLoadTree = new DevExpress.XtraTreeList.TreeList();
            this.colFloorNr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colForceX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposForceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colForceY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTorsFactX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTorsFactY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.windLoadTreeNeg = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkEditUseNegativeWindLoad = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlPositive = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNegative = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPositiveY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNegativeY = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Name = "ok";
            // 
            // windLoadTree
            // 
            this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colTorsFactX,
            this.colTorsFactY,
            this.treeListColumn6});
            resources.ApplyResources(this.windLoadTree, "windLoadTree");
            this.windLoadTree.Name = "windLoadTree";
            this.windLoadTree.OptionsNavigation.AutoFocusNewNode = true;
            this.windLoadTree.OptionsNavigation.AutoMoveRowFocus = true;
            this.windLoadTree.OptionsBehavior.AutoPopulateColumns = false;
            this.windLoadTree.OptionsBehavior.AutoSelectAllInEditor = false;
            this.windLoadTree.OptionsNavigation.EnterMovesNextColumn = true;
            this.windLoadTree.OptionsBehavior.ResizeNodes = false;
            this.windLoadTree.OptionsBehavior.UseTabKey = true;
            this.windLoadTree.OptionsMenu.EnableColumnMenu = false;
            this.windLoadTree.OptionsMenu.EnableFooterMenu = false;
            this.windLoadTree.OptionsSelection.InvertSelection = true;
            this.windLoadTree.OptionsView.ShowButtons = false;
            this.windLoadTree.OptionsView.ShowIndicator = false;
            this.windLoadTree.OptionsView.ShowRoot = false;
            this.windLoadTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposForceEdit});
            this.windLoadTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.windLoadTree_NodeCellStyle);
            this.windLoadTree.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.windLoadTree_ValidatingEditor);
            this.windLoadTree.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.windLoadTree_CellValueChanged);
            this.windLoadTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.windLoadTree_ShowingEditor);
            // 
            // colFloorNr
            // 
            resources.ApplyResources(this.colFloorNr, "colFloorNr");
            this.colFloorNr.FieldName = "Stockwerk";
            this.colFloorNr.Name = "colFloorNr";
            this.colFloorNr.OptionsColumn.AllowEdit = false;
            this.colFloorNr.OptionsColumn.AllowFocus = false;
            this.colFloorNr.OptionsColumn.AllowMove = false;
            this.colFloorNr.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colFloorNr.OptionsColumn.AllowSize = false;
            this.colFloorNr.OptionsColumn.AllowSort = false;
            this.colFloorNr.OptionsColumn.ReadOnly = true;
            this.colFloorNr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colForceX
            // 
            this.colForceX.AppearanceCell.Options.UseTextOptions = true;
            this.colForceX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colForceX, "colForceX");
            this.colForceX.ColumnEdit = this.reposForceEdit;
            this.colForceX.FieldName = "Fx [kN]";
            this.colForceX.Name = "colForceX";
            this.colForceX.OptionsColumn.AllowMove = false;
            this.colForceX.OptionsColumn.AllowSize = false;
            this.colForceX.OptionsColumn.AllowSort = false;
            this.colForceX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // reposForceEdit
            // 
            this.reposForceEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.reposForceEdit.Appearance.Options.UseTextOptions = true;
            this.reposForceEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceDisabled.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.reposForceEdit.AppearanceReadOnly.Options.UseTextOptions = true;
            this.reposForceEdit.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.reposForceEdit, "reposForceEdit");
            this.reposForceEdit.Mask.EditMask = resources.GetString("reposForceEdit.Mask.EditMask");
            this.reposForceEdit.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("reposForceEdit.Mask.MaskType")));
            this.reposForceEdit.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("reposForceEdit.Mask.UseMaskAsDisplayFormat")));
            this.reposForceEdit.Name = "reposForceEdit";
            this.reposForceEdit.ValidateOnEnterKey = true;
            this.reposForceEdit.Validating += new System.ComponentModel.CancelEventHandler(this.reposForceEdit_Validating);
            // 
            // colForceY
            // 
            this.colForceY.AppearanceCell.Options.UseTextOptions = true;
            this.colForceY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colForceY, "colForceY");
            this.colForceY.ColumnEdit = this.reposForceEdit;
            this.colForceY.FieldName = "Fy [kN]";
            this.colForceY.Name = "colForceY";
            this.colForceY.OptionsColumn.AllowMove = false;
            this.colForceY.OptionsColumn.AllowSize = false;
            this.colForceY.OptionsColumn.AllowSort = false;
            this.colForceY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colTorsFactX
            // 
            this.colTorsFactX.AppearanceCell.Options.UseTextOptions = true;
            this.colTorsFactX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colTorsFactX, "colTorsFactX");
            this.colTorsFactX.ColumnEdit = this.reposForceEdit;
            this.colTorsFactX.FieldName = "Lastangriffsp. x [cm]";
            this.colTorsFactX.Name = "colTorsFactX";
            this.colTorsFactX.OptionsColumn.AllowMove = false;
            this.colTorsFactX.OptionsColumn.AllowSize = false;
            this.colTorsFactX.OptionsColumn.AllowSort = false;
            this.colTorsFactX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // colTorsFactY
            // 
            this.colTorsFactY.AppearanceCell.Options.UseTextOptions = true;
            this.colTorsFactY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colTorsFactY, "colTorsFactY");
            this.colTorsFactY.ColumnEdit = this.reposForceEdit;
            this.colTorsFactY.FieldName = "Lastangriffsp. Y [cm]";
            this.colTorsFactY.Name = "colTorsFactY";
            this.colTorsFactY.OptionsColumn.AllowMove = false;
            this.colTorsFactY.OptionsColumn.AllowSize = false;
            this.colTorsFactY.OptionsColumn.AllowSort = false;
            this.colTorsFactY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeListColumn6.AppearanceCell.BackColor")));
            this.treeListColumn6.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowFocus = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.AllowSize = false;
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            // 
            // windLoadTreeNeg
            // 
            this.windLoadTreeNeg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn7});
            resources.ApplyResources(this.windLoadTreeNeg, "windLoadTreeNeg");
            this.windLoadTreeNeg.Name = "windLoadTreeNeg";
            this.windLoadTreeNeg.OptionsNavigation.AutoFocusNewNode = true;
            this.windLoadTreeNeg.OptionsNavigation.AutoMoveRowFocus = true;
            this.windLoadTreeNeg.OptionsBehavior.AutoPopulateColumns = false;
            this.windLoadTreeNeg.OptionsBehavior.AutoSelectAllInEditor = false;
            this.windLoadTreeNeg.OptionsNavigation.EnterMovesNextColumn = true;
            this.windLoadTreeNeg.OptionsBehavior.ResizeNodes = false;
            this.windLoadTreeNeg.OptionsBehavior.UseTabKey = true;
            this.windLoadTreeNeg.OptionsMenu.EnableColumnMenu = false;
            this.windLoadTreeNeg.OptionsMenu.EnableFooterMenu = false;
            this.windLoadTreeNeg.OptionsSelection.InvertSelection = true;
            this.windLoadTreeNeg.OptionsView.ShowButtons = false;
            this.windLoadTreeNeg.OptionsView.ShowIndicator = false;
            this.windLoadTreeNeg.OptionsView.ShowRoot = false;
            this.windLoadTreeNeg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.windLoadTreeNeg.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.windLoadTreeNeg_NodeCellStyle);
            this.windLoadTreeNeg.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.windLoadTreeNeg_ValidatingEditor);
            this.windLoadTreeNeg.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.windLoadTreeNeg_CellValueChanged);
            this.windLoadTreeNeg.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.windLoadTreeNeg_ShowingEditor);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Stockwerk";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowFocus = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn2.FieldName = "Fx [kN]";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.repositoryItemTextEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
            this.repositoryItemTextEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEdit1_Validating);
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn3.FieldName = "Fy [kN]";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowSize = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn4.FieldName = "Lastangriffsp. x [cm]";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowSize = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.ColumnEdit = this.repositoryItemTextEdit1;
            this.treeListColumn5.FieldName = "Lastangriffsp. Y [cm]";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowMove = false;
            this.treeListColumn5.OptionsColumn.AllowSize = false;
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowFocus = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.AllowSize = false;
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            // 
            // checkEditUseNegativeWindLoad
            // 
            resources.ApplyResources(this.checkEditUseNegativeWindLoad, "checkEditUseNegativeWindLoad");
            this.checkEditUseNegativeWindLoad.Name = "checkEditUseNegativeWindLoad";
            this.checkEditUseNegativeWindLoad.Properties.Caption = resources.GetString("checkEditUseNegativeWindLoad.Properties.Caption");
            this.checkEditUseNegativeWindLoad.CheckedChanged += new System.EventHandler(this.checkEditUseNegativeWindLoad_CheckedChanged);
            // 
            // labelControlPositive
            // 
            resources.ApplyResources(this.labelControlPositive, "labelControlPositive");
            this.labelControlPositive.Name = "labelControlPositive";
            // 
            // labelControlNegative
            // 
            resources.ApplyResources(this.labelControlNegative, "labelControlNegative");
            this.labelControlNegative.Name = "labelControlNegative";
            // 
            // labelControlPositiveY
            // 
            resources.ApplyResources(this.labelControlPositiveY, "labelControlPositiveY");
            this.labelControlPositiveY.Name = "labelControlPositiveY";
            // 
            // labelControlNegativeY
            // 
            resources.ApplyResources(this.labelControlNegativeY, "labelControlNegativeY");
            this.labelControlNegativeY.Name = "labelControlNegativeY";
            // 
            // WindDialog_3D
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlNegativeY);
            this.Controls.Add(this.labelControlPositiveY);
            this.Controls.Add(this.labelControlNegative);
            this.Controls.Add(this.labelControlPositive);
            this.Controls.Add(this.checkEditUseNegativeWindLoad);
            this.Controls.Add(this.windLoadTreeNeg);
            this.Controls.Add(this.windLoadTree);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindDialog_3D";
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraTreeList.TreeList windLoadTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposForceEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTorsFactX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTorsFactY;
        private DevExpress.XtraTreeList.TreeList windLoadTreeNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.CheckEdit checkEditUseNegativeWindLoad;
        private DevExpress.XtraEditors.LabelControl labelControlPositive;
        private DevExpress.XtraEditors.LabelControl labelControlNegative;
        private DevExpress.XtraEditors.LabelControl labelControlPositiveY;
        private DevExpress.XtraEditors.LabelControl labelControlNegativeY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
    }
}
