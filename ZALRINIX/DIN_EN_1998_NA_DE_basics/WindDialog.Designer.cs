namespace ZALRINIX
{
	partial class WindDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindDialog));
			this.cancel = new DevExpress.XtraEditors.SimpleButton();
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.windLoadTree = new DevExpress.XtraTreeList.TreeList();
			this.colFloorNr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colForceX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.reposForceEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colForceY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPoAX = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPoAY = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.labelControlNegative = new DevExpress.XtraEditors.LabelControl();
			this.labelControlPositive = new DevExpress.XtraEditors.LabelControl();
			this.checkEditUseNegativeWindLoad = new DevExpress.XtraEditors.CheckEdit();
			this.windLoadTreeNeg = new DevExpress.XtraTreeList.TreeList();
			this.colFloorNrNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colForceXNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.colForceYNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPoAXNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colPoAYNeg = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.labelControlNegativeY = new DevExpress.XtraEditors.LabelControl();
			this.labelControlPositiveY = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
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
			resources.ApplyResources(this.windLoadTree, "windLoadTree");
			this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colPoAX,
            this.colPoAY,
            this.treeListColumn1});
			this.windLoadTree.Name = "windLoadTree";
			this.windLoadTree.OptionsBehavior.AutoPopulateColumns = false;
			this.windLoadTree.OptionsBehavior.AutoSelectAllInEditor = false;
			this.windLoadTree.OptionsBehavior.ResizeNodes = false;
			this.windLoadTree.OptionsMenu.EnableColumnMenu = false;
			this.windLoadTree.OptionsMenu.EnableFooterMenu = false;
			this.windLoadTree.OptionsNavigation.AutoFocusNewNode = true;
			this.windLoadTree.OptionsNavigation.AutoMoveRowFocus = true;
			this.windLoadTree.OptionsNavigation.EnterMovesNextColumn = true;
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
			this.colFloorNr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			// 
			// colForceX
			// 
			resources.ApplyResources(this.colForceX, "colForceX");
			this.colForceX.AppearanceCell.Options.UseTextOptions = true;
			this.colForceX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
			this.reposForceEdit.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.reposForceEdit.Appearance.Options.UseTextOptions = true;
			this.reposForceEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.reposForceEdit.AppearanceDisabled.Options.UseTextOptions = true;
			this.reposForceEdit.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.reposForceEdit.AppearanceFocused.Options.UseTextOptions = true;
			this.reposForceEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.reposForceEdit.AppearanceReadOnly.Options.UseTextOptions = true;
			this.reposForceEdit.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
			resources.ApplyResources(this.colForceY, "colForceY");
			this.colForceY.AppearanceCell.Options.UseTextOptions = true;
			this.colForceY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colForceY.ColumnEdit = this.reposForceEdit;
			this.colForceY.FieldName = "Fy [kN]";
			this.colForceY.Name = "colForceY";
			this.colForceY.OptionsColumn.AllowMove = false;
			this.colForceY.OptionsColumn.AllowSize = false;
			this.colForceY.OptionsColumn.AllowSort = false;
			this.colForceY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// colPoAX
			// 
			resources.ApplyResources(this.colPoAX, "colPoAX");
			this.colPoAX.AppearanceCell.Options.UseTextOptions = true;
			this.colPoAX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPoAX.ColumnEdit = this.reposForceEdit;
			this.colPoAX.FieldName = "Lastangriffsp. x [cm]";
			this.colPoAX.Name = "colPoAX";
			this.colPoAX.OptionsColumn.AllowMove = false;
			this.colPoAX.OptionsColumn.AllowSize = false;
			this.colPoAX.OptionsColumn.AllowSort = false;
			this.colPoAX.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// colPoAY
			// 
			resources.ApplyResources(this.colPoAY, "colPoAY");
			this.colPoAY.AppearanceCell.Options.UseTextOptions = true;
			this.colPoAY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPoAY.ColumnEdit = this.reposForceEdit;
			this.colPoAY.FieldName = "Lastangriffsp. Y [cm]";
			this.colPoAY.Name = "colPoAY";
			this.colPoAY.OptionsColumn.AllowMove = false;
			this.colPoAY.OptionsColumn.AllowSize = false;
			this.colPoAY.OptionsColumn.AllowSort = false;
			this.colPoAY.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// treeListColumn1
			// 
			resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
			this.treeListColumn1.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
			this.treeListColumn1.AppearanceCell.Options.UseBackColor = true;
			this.treeListColumn1.Name = "treeListColumn1";
			this.treeListColumn1.OptionsColumn.AllowEdit = false;
			this.treeListColumn1.OptionsColumn.AllowFocus = false;
			this.treeListColumn1.OptionsColumn.AllowMove = false;
			this.treeListColumn1.OptionsColumn.AllowSize = false;
			this.treeListColumn1.OptionsColumn.AllowSort = false;
			// 
			// labelControlNegative
			// 
			resources.ApplyResources(this.labelControlNegative, "labelControlNegative");
			this.labelControlNegative.Name = "labelControlNegative";
			// 
			// labelControlPositive
			// 
			resources.ApplyResources(this.labelControlPositive, "labelControlPositive");
			this.labelControlPositive.Name = "labelControlPositive";
			// 
			// checkEditUseNegativeWindLoad
			// 
			resources.ApplyResources(this.checkEditUseNegativeWindLoad, "checkEditUseNegativeWindLoad");
			this.checkEditUseNegativeWindLoad.Name = "checkEditUseNegativeWindLoad";
			this.checkEditUseNegativeWindLoad.Properties.Caption = resources.GetString("checkEditUseNegativeWindLoad.Properties.Caption");
			this.checkEditUseNegativeWindLoad.Properties.DisplayValueChecked = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueChecked");
			this.checkEditUseNegativeWindLoad.Properties.DisplayValueGrayed = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueGrayed");
			this.checkEditUseNegativeWindLoad.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseNegativeWindLoad.Properties.DisplayValueUnchecked");
			this.checkEditUseNegativeWindLoad.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseNegativeWindLoad.Properties.GlyphVerticalAlignment")));
			this.checkEditUseNegativeWindLoad.CheckedChanged += new System.EventHandler(this.checkEditUseNegativeWindLoad_CheckedChanged);
			// 
			// windLoadTreeNeg
			// 
			resources.ApplyResources(this.windLoadTreeNeg, "windLoadTreeNeg");
			this.windLoadTreeNeg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNrNeg,
            this.colForceXNeg,
            this.colForceYNeg,
            this.colPoAXNeg,
            this.colPoAYNeg,
            this.treeListColumn2});
			this.windLoadTreeNeg.Name = "windLoadTreeNeg";
			this.windLoadTreeNeg.OptionsBehavior.AutoPopulateColumns = false;
			this.windLoadTreeNeg.OptionsBehavior.AutoSelectAllInEditor = false;
			this.windLoadTreeNeg.OptionsBehavior.ResizeNodes = false;
			this.windLoadTreeNeg.OptionsMenu.EnableColumnMenu = false;
			this.windLoadTreeNeg.OptionsMenu.EnableFooterMenu = false;
			this.windLoadTreeNeg.OptionsNavigation.AutoFocusNewNode = true;
			this.windLoadTreeNeg.OptionsNavigation.AutoMoveRowFocus = true;
			this.windLoadTreeNeg.OptionsNavigation.EnterMovesNextColumn = true;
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
			// colFloorNrNeg
			// 
			resources.ApplyResources(this.colFloorNrNeg, "colFloorNrNeg");
			this.colFloorNrNeg.FieldName = "Stockwerk";
			this.colFloorNrNeg.Name = "colFloorNrNeg";
			this.colFloorNrNeg.OptionsColumn.AllowEdit = false;
			this.colFloorNrNeg.OptionsColumn.AllowFocus = false;
			this.colFloorNrNeg.OptionsColumn.AllowMove = false;
			this.colFloorNrNeg.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.colFloorNrNeg.OptionsColumn.AllowSize = false;
			this.colFloorNrNeg.OptionsColumn.AllowSort = false;
			this.colFloorNrNeg.OptionsColumn.ReadOnly = true;
			this.colFloorNrNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Object;
			// 
			// colForceXNeg
			// 
			resources.ApplyResources(this.colForceXNeg, "colForceXNeg");
			this.colForceXNeg.AppearanceCell.Options.UseTextOptions = true;
			this.colForceXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colForceXNeg.ColumnEdit = this.repositoryItemTextEdit1;
			this.colForceXNeg.FieldName = "Fx [kN]";
			this.colForceXNeg.Name = "colForceXNeg";
			this.colForceXNeg.OptionsColumn.AllowMove = false;
			this.colForceXNeg.OptionsColumn.AllowSize = false;
			this.colForceXNeg.OptionsColumn.AllowSort = false;
			this.colForceXNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemTextEdit1.AppearanceDisabled.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemTextEdit1.AppearanceFocused.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.repositoryItemTextEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
			this.repositoryItemTextEdit1.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
			this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
			this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
			this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
			this.repositoryItemTextEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTextEdit1_Validating);
			// 
			// colForceYNeg
			// 
			resources.ApplyResources(this.colForceYNeg, "colForceYNeg");
			this.colForceYNeg.AppearanceCell.Options.UseTextOptions = true;
			this.colForceYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colForceYNeg.ColumnEdit = this.repositoryItemTextEdit1;
			this.colForceYNeg.FieldName = "Fy [kN]";
			this.colForceYNeg.Name = "colForceYNeg";
			this.colForceYNeg.OptionsColumn.AllowMove = false;
			this.colForceYNeg.OptionsColumn.AllowSize = false;
			this.colForceYNeg.OptionsColumn.AllowSort = false;
			this.colForceYNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// colPoAXNeg
			// 
			resources.ApplyResources(this.colPoAXNeg, "colPoAXNeg");
			this.colPoAXNeg.AppearanceCell.Options.UseTextOptions = true;
			this.colPoAXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPoAXNeg.ColumnEdit = this.repositoryItemTextEdit1;
			this.colPoAXNeg.FieldName = "Lastangriffsp. x [cm]";
			this.colPoAXNeg.Name = "colPoAXNeg";
			this.colPoAXNeg.OptionsColumn.AllowMove = false;
			this.colPoAXNeg.OptionsColumn.AllowSize = false;
			this.colPoAXNeg.OptionsColumn.AllowSort = false;
			this.colPoAXNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// colPoAYNeg
			// 
			resources.ApplyResources(this.colPoAYNeg, "colPoAYNeg");
			this.colPoAYNeg.AppearanceCell.Options.UseTextOptions = true;
			this.colPoAYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.colPoAYNeg.ColumnEdit = this.repositoryItemTextEdit1;
			this.colPoAYNeg.FieldName = "Lastangriffsp. Y [cm]";
			this.colPoAYNeg.Name = "colPoAYNeg";
			this.colPoAYNeg.OptionsColumn.AllowMove = false;
			this.colPoAYNeg.OptionsColumn.AllowSize = false;
			this.colPoAYNeg.OptionsColumn.AllowSort = false;
			this.colPoAYNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Decimal;
			// 
			// treeListColumn2
			// 
			resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
			this.treeListColumn2.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
			this.treeListColumn2.AppearanceCell.Options.UseBackColor = true;
			this.treeListColumn2.Name = "treeListColumn2";
			this.treeListColumn2.OptionsColumn.AllowEdit = false;
			this.treeListColumn2.OptionsColumn.AllowFocus = false;
			this.treeListColumn2.OptionsColumn.AllowMove = false;
			this.treeListColumn2.OptionsColumn.AllowSize = false;
			this.treeListColumn2.OptionsColumn.AllowSort = false;
			// 
			// labelControlNegativeY
			// 
			resources.ApplyResources(this.labelControlNegativeY, "labelControlNegativeY");
			this.labelControlNegativeY.Name = "labelControlNegativeY";
			// 
			// labelControlPositiveY
			// 
			resources.ApplyResources(this.labelControlPositiveY, "labelControlPositiveY");
			this.labelControlPositiveY.Name = "labelControlPositiveY";
			// 
			// WindDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControlPositiveY);
			this.Controls.Add(this.labelControlNegativeY);
			this.Controls.Add(this.windLoadTreeNeg);
			this.Controls.Add(this.labelControlNegative);
			this.Controls.Add(this.labelControlPositive);
			this.Controls.Add(this.checkEditUseNegativeWindLoad);
			this.Controls.Add(this.windLoadTree);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WindDialog.IconOptions.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WindDialog";
			((System.ComponentModel.ISupportInitialize)(this.windLoadTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.reposForceEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseNegativeWindLoad.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.windLoadTreeNeg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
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
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAX;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAY;
		private DevExpress.XtraEditors.LabelControl labelControlNegative;
		private DevExpress.XtraEditors.LabelControl labelControlPositive;
		private DevExpress.XtraEditors.CheckEdit checkEditUseNegativeWindLoad;
		private DevExpress.XtraTreeList.TreeList windLoadTreeNeg;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNrNeg;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colForceXNeg;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colForceYNeg;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAXNeg;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAYNeg;
		private DevExpress.XtraEditors.LabelControl labelControlNegativeY;
		private DevExpress.XtraEditors.LabelControl labelControlPositiveY;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
	}
}
