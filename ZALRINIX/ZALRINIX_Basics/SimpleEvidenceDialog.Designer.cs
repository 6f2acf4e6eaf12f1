namespace ZALRINIX
{
    partial class SimpleEvidenceDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleEvidenceDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.evidenceTree = new DevExpress.XtraTreeList.TreeList();
            this.evidenceText = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposMultiLine = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.evidenceStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.evidenceComment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.reposYesNo = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.reposComment = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.simpleOnly = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.startCalc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.evidenceTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposMultiLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposYesNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposComment)).BeginInit();
            this.SuspendLayout();
            // 
            // evidenceTree
            // 
            this.evidenceTree.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("evidenceTree.Appearance.Row.Font")));
            this.evidenceTree.Appearance.Row.Options.UseFont = true;
            this.evidenceTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.evidenceText,
            this.evidenceStatus,
            this.evidenceComment});
            resources.ApplyResources(this.evidenceTree, "evidenceTree");
            this.evidenceTree.Name = "evidenceTree";
            this.evidenceTree.OptionsNavigation.AutoFocusNewNode = true;
            this.evidenceTree.OptionsBehavior.AutoPopulateColumns = false;
            this.evidenceTree.OptionsBehavior.ResizeNodes = false;
            this.evidenceTree.OptionsMenu.EnableColumnMenu = false;
            this.evidenceTree.OptionsMenu.EnableFooterMenu = false;
            this.evidenceTree.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.evidenceTree.OptionsView.ShowButtons = false;
            this.evidenceTree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.evidenceTree.OptionsView.ShowHorzLines = false;
            this.evidenceTree.OptionsView.ShowIndicator = false;
            this.evidenceTree.OptionsView.ShowRoot = false;
            this.evidenceTree.OptionsView.ShowVertLines = false;
            this.evidenceTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.reposYesNo,
            this.reposMultiLine,
            this.reposComment});
            this.evidenceTree.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.evidenceTree_CustomNodeCellEdit);
            this.evidenceTree.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.evidenceTree_NodeCellStyle);
            this.evidenceTree.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.evidenceTree_BeforeFocusNode);
            this.evidenceTree.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.evidenceTree_ShowingEditor);
            // 
            // evidenceText
            // 
            this.evidenceText.AppearanceCell.Options.UseTextOptions = true;
            this.evidenceText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.evidenceText, "evidenceText");
            this.evidenceText.ColumnEdit = this.reposMultiLine;
            this.evidenceText.FieldName = "Bedingung";
            this.evidenceText.Name = "evidenceText";
            this.evidenceText.OptionsColumn.AllowEdit = false;
            this.evidenceText.OptionsColumn.AllowFocus = false;
            this.evidenceText.OptionsColumn.AllowMove = false;
            this.evidenceText.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceText.OptionsColumn.AllowSort = false;
            this.evidenceText.OptionsColumn.ReadOnly = true;
            this.evidenceText.OptionsColumn.ShowInCustomizationForm = false;
            this.evidenceText.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // reposMultiLine
            // 
            this.reposMultiLine.AllowFocused = false;
            this.reposMultiLine.Name = "reposMultiLine";
            this.reposMultiLine.ReadOnly = true;
            // 
            // evidenceStatus
            // 
            this.evidenceStatus.AppearanceCell.Options.UseTextOptions = true;
            this.evidenceStatus.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.evidenceStatus, "evidenceStatus");
            this.evidenceStatus.FieldName = "Status";
            this.evidenceStatus.Name = "evidenceStatus";
            this.evidenceStatus.OptionsColumn.AllowMove = false;
            this.evidenceStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceStatus.OptionsColumn.AllowSort = false;
            this.evidenceStatus.OptionsColumn.ReadOnly = true;
            this.evidenceStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // evidenceComment
            // 
            resources.ApplyResources(this.evidenceComment, "evidenceComment");
            this.evidenceComment.FieldName = "eigener Kommentar für Bericht";
            this.evidenceComment.Name = "evidenceComment";
            this.evidenceComment.OptionsColumn.AllowMove = false;
            this.evidenceComment.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.evidenceComment.OptionsColumn.AllowSort = false;
            this.evidenceComment.OptionsColumn.ShowInCustomizationForm = false;
            this.evidenceComment.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // reposYesNo
            // 
            resources.ApplyResources(this.reposYesNo, "reposYesNo");
            this.reposYesNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposYesNo.Buttons"))), resources.GetString("reposYesNo.Buttons1"), ((int)(resources.GetObject("reposYesNo.Buttons2"))), ((bool)(resources.GetObject("reposYesNo.Buttons3"))), ((bool)(resources.GetObject("reposYesNo.Buttons4"))), ((bool)(resources.GetObject("reposYesNo.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("reposYesNo.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("reposYesNo.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("reposYesNo.Buttons8"), resources.GetString("reposYesNo.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reposYesNo.Buttons10"))), ((bool)(resources.GetObject("reposYesNo.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposYesNo.Buttons12"))), resources.GetString("reposYesNo.Buttons13"), ((int)(resources.GetObject("reposYesNo.Buttons14"))), ((bool)(resources.GetObject("reposYesNo.Buttons15"))), ((bool)(resources.GetObject("reposYesNo.Buttons16"))), ((bool)(resources.GetObject("reposYesNo.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("reposYesNo.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("reposYesNo.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("reposYesNo.Buttons20"), resources.GetString("reposYesNo.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("reposYesNo.Buttons22"))), ((bool)(resources.GetObject("reposYesNo.Buttons23"))))});
            this.reposYesNo.Name = "reposYesNo";
            this.reposYesNo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reposYesNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.reposYesNo_ButtonClick);
            // 
            // reposComment
            // 
            resources.ApplyResources(this.reposComment, "reposComment");
            this.reposComment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("reposComment.Buttons"))))});
            this.reposComment.Name = "reposComment";
            this.reposComment.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.reposComment_CloseUp);
            // 
            // simpleOnly
            // 
            resources.ApplyResources(this.simpleOnly, "simpleOnly");
            this.simpleOnly.Appearance.Options.UseTextOptions = true;
            this.simpleOnly.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleOnly.DialogResult = System.Windows.Forms.DialogResult.No;
            this.simpleOnly.Name = "simpleOnly";
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Appearance.Options.UseTextOptions = true;
            this.cancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // startCalc
            // 
            resources.ApplyResources(this.startCalc, "startCalc");
            this.startCalc.Appearance.Options.UseTextOptions = true;
            this.startCalc.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.startCalc.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.startCalc.Name = "startCalc";
            // 
            // SimpleEvidenceDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.startCalc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.simpleOnly);
            this.Controls.Add(this.evidenceTree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleEvidenceDialog";
            this.Shown += new System.EventHandler(this.SimpleEvidenceDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.evidenceTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposMultiLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposYesNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reposComment)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList evidenceTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceText;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit reposYesNo;
        private DevExpress.XtraEditors.SimpleButton simpleOnly;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit reposMultiLine;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn evidenceComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit reposComment;
        private DevExpress.XtraEditors.SimpleButton startCalc;
    }
}
