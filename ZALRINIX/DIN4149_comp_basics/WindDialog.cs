/*
 * Shows per-floor wind loads in two editable tables, one filled from the plain lists and one from
 * the "Neg" lists, and writes edits straight back into those lists. The constructor keeps the
 * caller's list references and adds one row per list index. Each table's CellValueChanged handler
 * uses the edited row's position as the list index, so row order and list order must stay the
 * same. When _sfp is set, only the first row's two point columns can be edited, and their value is
 * copied to every other row. The checkbox enables the second table, and the caller reads results
 * back through the properties.
 */
namespace ZALRINIX {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    public class WindDialog : XtraForm {
        /// <summary>
        /// The first table's four value columns, indexed by floor. The constructor stores the
        /// caller's list objects, so edits change those lists in place.
        /// </summary>
        protected List<double> _forcesX;
        protected List<double> _forcesY;
        protected List<double> _poAX;
        protected List<double> _poAY;
        /// <summary>
        /// The second table's four value columns, with the same layout and sharing as the first
        /// table's lists.
        /// </summary>
        protected List<double> _forcesXNeg;
        protected List<double> _forcesYNeg;
        protected List<double> _poAXNeg;
        protected List<double> _poAYNeg;
        /// <summary>
        /// Mirrors the checkbox. It is updated only by checkEditUseNegativeWindLoad_CheckedChanged
        /// and returned by UseNegWindLoad.
        /// </summary>
        protected bool _useNegWindLoad;
        /// <summary>
        /// When true, both tables allow editing of the PoA columns in the first row only. Every
        /// later row copies that row's value.
        /// </summary>
        protected bool _sfp;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private SimpleButton ok;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposForceEdit;
        private TreeList windLoadTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceY;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAY;
        private LabelControl labelControlNegative;
        private LabelControl labelControlPositive;
        private CheckEdit checkEditUseNegativeWindLoad;
        private DevExpress.XtraTreeList.TreeList windLoadTreeNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNrNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceXNeg;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceYNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAXNeg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPoAYNeg;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private LabelControl labelControlPositiveY;
        private LabelControl labelControlNegativeY;

        /// <summary>
        /// The four lists in each group must have equal counts, because row i is built from element
        /// i of all four.
        /// </summary>
        public WindDialog(List<double> forcesX,
                                   List<double> forcesY,
                                   List<double> poAX,
                                   List<double> poAY,
                                   bool useNegWindLoad,
                                   List<double> forcesXNeg,
                                   List<double> forcesYNeg,
                                   List<double> poAXNeg,
                                   List<double> poAYNeg,
                                   bool sfp) {
            // Must run first, because the trees, columns and checkbox used below are created here.
            InitializeComponent();
            Global.SetScale(this);
            // Only references are stored. The CellValueChanged handlers later write into these
            // same list objects, which the caller still holds.
            _forcesX = forcesX;
            _forcesY = forcesY;
            _poAX = poAX;
            _poAY = poAY;
            _forcesXNeg = forcesXNeg;
            _forcesYNeg = forcesYNeg;
            _poAXNeg = poAXNeg;
            _poAYNeg = poAYNeg;
            _useNegWindLoad = useNegWindLoad;
            _sfp = sfp;

            Debug.Assert(forcesX.Count == forcesY.Count);
            Debug.Assert(poAX.Count == poAY.Count);
            Debug.Assert(forcesX.Count == poAX.Count);

            // In release builds the asserts do nothing, so a count mismatch is only signalled by
            // setting DialogResult to Abort. Construction continues after that.
            if (forcesX.Count != forcesY.Count || poAX.Count != poAY.Count || forcesX.Count != poAX.Count)
                DialogResult = System.Windows.Forms.DialogResult.Abort;

            Debug.Assert(forcesXNeg.Count == forcesYNeg.Count);
            Debug.Assert(poAXNeg.Count == poAYNeg.Count);
            Debug.Assert(forcesXNeg.Count == poAXNeg.Count);

            if (forcesXNeg.Count != forcesYNeg.Count || poAXNeg.Count != poAYNeg.Count || forcesXNeg.Count != poAXNeg.Count)
                DialogResult = System.Windows.Forms.DialogResult.Abort;

            // Each list index becomes one root node, in list order. This keeps Nodes.IndexOf(node)
            // equal to the list index used by the CellValueChanged handlers. The first cell is the
            // 1-based floor number as text, for example index 0 gives "1".
            windLoadTree.BeginUnboundLoad();
            for (int i = 0; i < forcesX.Count; i++) {
                windLoadTree.AppendNode(new object[] { string.Format("{0}", i+1), forcesX[i], forcesY[i], poAX[i], poAY[i] }, null);
            }
            windLoadTree.EndUnboundLoad();
            windLoadTreeNeg.BeginUnboundLoad();
            for (int i = 0; i < forcesXNeg.Count; i++) {
                windLoadTreeNeg.AppendNode(new object[] { string.Format("{0}", i+1), forcesXNeg[i], forcesYNeg[i], poAXNeg[i], poAYNeg[i] }, null);
            }
            windLoadTreeNeg.EndUnboundLoad();

            //Select the first editable cell.
            windLoadTreeNeg.SetFocusedNode(windLoadTreeNeg.Nodes.FirstNode);
            // Initialises the tree before focus is applied. The focused column is set to the first
            // value column because the floor column is not focusable.
            windLoadTreeNeg.ForceInitialize();
            windLoadTreeNeg.FocusedColumn = colForceXNeg;

            //Select the first editable cell.
            windLoadTree.Select();
            windLoadTree.SetFocusedNode(windLoadTree.Nodes.FirstNode);
            windLoadTree.ForceInitialize();
            windLoadTree.FocusedColumn = colForceX;

            // Setting the opposite value first guarantees that the second assignment is a real
            // change. That change raises CheckedChanged, which sets _useNegWindLoad and
            // windLoadTreeNeg.Enabled even when useNegWindLoad equals the checkbox's starting
            // state.
            checkEditUseNegativeWindLoad.Checked = !useNegWindLoad;
            checkEditUseNegativeWindLoad.Checked = useNegWindLoad;
        }

        /// <summary>
        /// The list properties hand out and accept references only. Assigning a new list does not
        /// rebuild the trees, and later edits go into whichever list the field holds at that
        /// moment.
        /// </summary>
        public List<double> ForcesX {
            get { return _forcesX; }
            set { _forcesX = value; }
        }

        public List<double> ForcesY
        {
            get { return _forcesY; }
            set { _forcesY = value; }
        }

        public List<double> PoAX
        {
            get { return _poAX; }
            set { _poAX = value; }
        }

        public List<double> PoAY
        {
            get { return _poAY; }
            set { _poAY = value; }
        }

        public List<double> ForcesXNeg
        {
            get { return _forcesXNeg; }
            set { _forcesXNeg = value; }
        }

        public List<double> ForcesYNeg
        {
            get { return _forcesYNeg; }
            set { _forcesYNeg = value; }
        }

        public List<double> PoAXNeg
        {
            get { return _poAXNeg; }
            set { _poAXNeg = value; }
        }

        public List<double> PoAYNeg
        {
            get { return _poAYNeg; }
            set { _poAYNeg = value; }
        }

        public bool UseNegWindLoad
        {
            get { return _useNegWindLoad; }
            set { _useNegWindLoad = value; }
        }

        /// <summary>
        /// Column AbsoluteIndex 1 to 4 maps to Fx, Fy, PoA x and PoA y, following the column order
        /// set in InitializeComponent. Index 0 is the read-only floor column, so no case handles
        /// it.
        /// </summary>
        private void windLoadTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        _forcesX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;
                    case 2:
                        _forcesY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;
                    case 3:
                        _poAX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        // Copies the new value to every row from index 1 on, both in the list and
                        // in the visible cell. For example, with three floors, entering 250 in row
                        // 0 gives _poAX = [250, 250, 250].
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _poAX[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(3, _poAX[i]);
                            }
                        }
                        break;
                    case 4:
                        _poAY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _poAY[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(4, _poAY[i]);
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // A failed conversion or list index is reported in a message box instead of
                // propagating out of the event.
                XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With _sfp, greys out the PoA cells of every row after the first. This signals that those
        /// cells follow row 0.
        /// </summary>
        private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp)
            {
                if (e.Node != windLoadTree.Nodes.FirstNode)
                {
                    if (e.Column == colPoAX || e.Column == colPoAY)
                    {
                        e.Appearance.ForeColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Works together with the grey styling above: it cancels opening the editor on PoA cells
        /// outside the first row. This means the propagation in CellValueChanged is only started
        /// from row 0.
        /// </summary>
        private void windLoadTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_sfp)
            {
                if (windLoadTree.FocusedNode != windLoadTree.Nodes.FirstNode)
                {
                    if (windLoadTree.FocusedColumn == colPoAX || windLoadTree.FocusedColumn == colPoAY)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the second table does not clear its lists. Their values stay as they were and
        /// are still returned by the properties.
        /// </summary>
        private void checkEditUseNegativeWindLoad_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _useNegWindLoad = checkEditUseNegativeWindLoad.Checked;
                windLoadTreeNeg.Enabled = checkEditUseNegativeWindLoad.Checked;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same mapping and row-0 propagation as windLoadTree_CellValueChanged, but applied to the
        /// "Neg" lists and windLoadTreeNeg.
        /// </summary>
        private void windLoadTreeNeg_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        _forcesXNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;
                    case 2:
                        _forcesYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;
                    case 3:
                        _poAXNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                _poAXNeg[i] = Convert.ToDouble(e.Value);
                                windLoadTreeNeg.Nodes[i].SetValue(3, _poAXNeg[i]);
                            }
                        }
                        break;
                    case 4:
                        _poAYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                _poAYNeg[i] = Convert.ToDouble(e.Value);
                                windLoadTreeNeg.Nodes[i].SetValue(4, _poAYNeg[i]);
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The second table's equivalent of windLoadTree_NodeCellStyle, using its own PoA columns.
        /// </summary>
        private void windLoadTreeNeg_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp)
            {
                if (e.Node != windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (e.Column == colPoAXNeg || e.Column == colPoAYNeg)
                    {
                        e.Appearance.ForeColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// The second table's equivalent of windLoadTree_ShowingEditor. It blocks editing of PoA
        /// cells in rows after the first while _sfp is set.
        /// </summary>
        private void windLoadTreeNeg_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_sfp)
            {
                if (windLoadTreeNeg.FocusedNode != windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (windLoadTreeNeg.FocusedColumn == colPoAXNeg || windLoadTreeNeg.FocusedColumn == colPoAYNeg)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Shared editor for all four value columns of the first table. It rejects values below
        /// zero by setting ErrorText and cancelling. Zero itself passes, so "0" is accepted and
        /// "-1" is not.
        /// </summary>
        private void reposForceEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextEdit edit = sender as TextEdit;
                if (Convert.ToDouble(edit.Text) < 0)
                {
                    edit.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    edit.ErrorText = "";
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same rule as reposForceEdit_Validating, applied to the editor used by the second table's
        /// value columns.
        /// </summary>
        private void repositoryItemTextEdit1_Validating(object sender, CancelEventArgs e) {
            try {
                TextEdit edit = sender as TextEdit;
                if (Convert.ToDouble(edit.Text) < 0) {
                    edit.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                } else {
                    edit.ErrorText = "";
                }
            }
            catch (Exception) {

            }
        }

        /// <summary>
        /// Reads the ErrorText that the editor's Validating handler left on the active editor and
        /// passes it on to the tree's validation arguments.
        /// </summary>
        private void windLoadTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // If the editor content is invalid, show an error message. 
                e.ErrorText = windLoadTree.ActiveEditor.ErrorText;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The second table's counterpart, forwarding the ErrorText set by
        /// repositoryItemTextEdit1_Validating.
        /// </summary>
        private void windLoadTreeNeg_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // If the editor content is invalid, show an error message. 
                e.ErrorText = windLoadTreeNeg.ActiveEditor.ErrorText;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Releases the designer's component container only on explicit disposal, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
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
            this.labelControlPositiveY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNegativeY = new DevExpress.XtraEditors.LabelControl();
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
            this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colPoAX,
            this.colPoAY,
            this.treeListColumn1});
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
            // colPoAX
            // 
            this.colPoAX.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPoAX, "colPoAX");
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
            this.colPoAY.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPoAY, "colPoAY");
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
            this.treeListColumn1.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeListColumn1.AppearanceCell.BackColor")));
            this.treeListColumn1.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowFocus = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowSize = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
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
            this.checkEditUseNegativeWindLoad.CheckedChanged += new System.EventHandler(this.checkEditUseNegativeWindLoad_CheckedChanged);
            // 
            // windLoadTreeNeg
            // 
            this.windLoadTreeNeg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNrNeg,
            this.colForceXNeg,
            this.colForceYNeg,
            this.colPoAXNeg,
            this.colPoAYNeg,
            this.treeListColumn2});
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
            this.colFloorNrNeg.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colForceXNeg
            // 
            this.colForceXNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colForceXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colForceXNeg, "colForceXNeg");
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
            // colForceYNeg
            // 
            this.colForceYNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colForceYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colForceYNeg, "colForceYNeg");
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
            this.colPoAXNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAXNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPoAXNeg, "colPoAXNeg");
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
            this.colPoAYNeg.AppearanceCell.Options.UseTextOptions = true;
            this.colPoAYNeg.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.colPoAYNeg, "colPoAYNeg");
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
            this.treeListColumn2.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("treeListColumn2.AppearanceCell.BackColor")));
            this.treeListColumn2.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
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
            // WindDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlNegativeY);
            this.Controls.Add(this.labelControlPositiveY);
            this.Controls.Add(this.windLoadTreeNeg);
            this.Controls.Add(this.labelControlNegative);
            this.Controls.Add(this.labelControlPositive);
            this.Controls.Add(this.checkEditUseNegativeWindLoad);
            this.Controls.Add(this.windLoadTree);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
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
    }
}
