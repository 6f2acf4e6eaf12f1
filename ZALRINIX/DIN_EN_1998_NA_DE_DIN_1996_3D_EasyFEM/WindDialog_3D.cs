/*
 * Shows two editable tables of per-floor wind load values, one positive and one negative, and
 * writes each accepted cell edit straight back into the lists given to the constructor. Row i of a
 * table stands for index i in four parallel lists, held in columns 1 to 4: force X, force Y and
 * the two load-point values. When _sfp is set, columns 3 and 4 of every row follow the first row:
 * only the first row can be edited there, the other rows are greyed, and an edit is copied down. A
 * check box enables the negative table and mirrors its state into UseNegWindLoad, which is exposed
 * with the lists through the public properties.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class WindDialog_3D : XtraForm
    {
        /// <summary>
        /// Per-row values of the positive table; index i belongs to the row labelled i + 1. Cell
        /// edits overwrite entries in place, so the list objects passed in by the caller change
        /// directly.
        /// </summary>
        protected List<double> _forcesX;
        protected List<double> _forcesY;
        protected List<double> _torsFactsX;
        protected List<double> _torsFactsY;
        /// <summary>
        /// Same layout for the negative table, edited through windLoadTreeNeg.
        /// </summary>
        protected List<double> _forcesXNeg;
        protected List<double> _forcesYNeg;
        protected List<double> _torsFactsXNeg;
        protected List<double> _torsFactsYNeg;
        /// <summary>
        /// When true, columns 3 and 4 of both tables are driven by the first row only.
        /// </summary>
        protected bool _sfp;
        /// <summary>
        /// Mirrors the check box; set in the constructor and by its change handler.
        /// </summary>
        protected bool _useNegWindLoad;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cancel;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraTreeList.TreeList windLoadTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colFloorNr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colForceY;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit reposForceEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTorsFactX;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTorsFactY;
        /// <summary>
        /// Table for the negative values; treeListColumn1 to treeListColumn5 match colFloorNr to
        /// colTorsFactY in order. treeListColumn6 closes the positive table and treeListColumn7 the
        /// negative one as grey columns that cannot be focused.
        /// </summary>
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

        /// <summary>
        /// Stores the list references without copying them, then fills both tables. If the four
        /// lists of either table differ in length, the count checks set DialogResult to Abort, but
        /// construction carries on afterwards.
        /// </summary>
        public WindDialog_3D(List<double> forcesX, List<double> forcesY, List<double> torsFactsX, List<double> torsFactsY, bool sfp, bool useNegWindLoad, List<double> forcesXNeg, List<double> forcesYNeg, List<double> torsFactsXNeg, List<double> torsFactsYNeg)
        {
            InitializeComponent();
            Global.SetScale(this);

            _forcesX = forcesX;
            _forcesY = forcesY;
            _torsFactsX = torsFactsX;
            _torsFactsY = torsFactsY;
            _forcesXNeg = forcesXNeg;
            _forcesYNeg = forcesYNeg;
            _torsFactsXNeg = torsFactsXNeg;
            _torsFactsYNeg = torsFactsYNeg;
            _sfp = sfp;
            _useNegWindLoad = useNegWindLoad;
            if (forcesX.Count != forcesY.Count || torsFactsX.Count != torsFactsY.Count || forcesX.Count != torsFactsX.Count)
                DialogResult = DialogResult.Abort;
            if (forcesXNeg.Count != forcesYNeg.Count || torsFactsXNeg.Count != torsFactsYNeg.Count || forcesXNeg.Count != torsFactsXNeg.Count)
                DialogResult = DialogResult.Abort;

            // BeginUnboundLoad and EndUnboundLoad batch the appends. Each node gets the row label
            // first, so index 0 lands as "1", forcesX[0], forcesY[0], torsFactsX[0], torsFactsY[0]
            // in column indexes 0 to 4, and column 5 gets no value.
            windLoadTree.BeginUnboundLoad();
            for(int i = 0; i < forcesX.Count; i++)
            {
                windLoadTree.AppendNode(new object[] { String.Format("{0}", i + 1), forcesX[i], forcesY[i], torsFactsX[i], torsFactsY[i] }, null);
            }
            windLoadTree.EndUnboundLoad();
            // Focus goes to the first row in the Fx column so typing starts there.
            windLoadTree.Select();
            windLoadTree.SetFocusedNode(windLoadTree.Nodes.FirstNode);
            windLoadTree.ForceInitialize();
            windLoadTree.FocusedColumn = colForceX;

			windLoadTreeNeg.BeginUnboundLoad();
            for(int i = 0; i < forcesXNeg.Count; i++)
            {
                windLoadTreeNeg.AppendNode(new object[] { String.Format("{0}", i + 1), forcesXNeg[i], forcesYNeg[i], torsFactsXNeg[i], torsFactsYNeg[i] }, null);
            }
            windLoadTreeNeg.EndUnboundLoad();
			
			// The check box starts unchecked, so assigning false raises no CheckedChanged. The
			// direct call therefore makes the negative table's enabled state match _useNegWindLoad
			// in both cases.
			checkEditUseNegativeWindLoad.Checked = _useNegWindLoad;
			checkEditUseNegativeWindLoad_CheckedChanged(null, null);
        }

        /// <summary>
        /// Setters swap the list that the edit handlers write into. A replacement needs one entry
        /// per table row, since the handlers index it by node position.
        /// </summary>
        public List<double> ForcesX
        {
            set
            {
                _forcesX = value;
            }
            get
            {
                return _forcesX;
            }
        }
        public List<double> ForcesY
        {
            set
            {
                _forcesY = value;
            }
            get
            {
                return _forcesY;
            }
        }
        public List<double> TorsFactsX
        {
            set
            {
                _torsFactsX = value;
            }
            get
            {
                return _torsFactsX;
            }
        }
        public List<double> TorsFactsY
        {
            set
            {
                _torsFactsY = value;
            }
            get
            {
                return _torsFactsY;
            }
        }

        /// <summary>
        /// Negative-table counterparts of the properties above, used by
        /// windLoadTreeNeg_CellValueChanged.
        /// </summary>
        public List<double> ForcesXNeg
        {
            set
            {
                _forcesXNeg = value;
            }
            get
            {
                return _forcesXNeg;
            }
        }
        public List<double> ForcesYNeg
        {
            set
            {
                _forcesYNeg = value;
            }
            get
            {
                return _forcesYNeg;
            }
        }
        public List<double> TorsFactsXNeg
        {
            set
            {
                _torsFactsXNeg = value;
            }
            get
            {
                return _torsFactsXNeg;
            }
        }
        public List<double> TorsFactsYNeg
        {
            set
            {
                _torsFactsYNeg = value;
            }
            get
            {
                return _torsFactsYNeg;
            }
        }
		
		/// <summary>
		/// Kept current by the check box handler; the setter changes only the field, not the check
		/// box or the table's enabled state.
		/// </summary>
		public bool UseNegWindLoad
		{
			set
			{
				_useNegWindLoad = value;
			}
			get
			{
				return _useNegWindLoad;
			}
		}

        /// <summary>
        /// Maps the edited column's AbsoluteIndex, which the column order in InitializeComponent
        /// fixes, to the matching list and stores the converted value at the node's position.
        /// Example: editing Fy in the third row writes _forcesY[2]. Columns 0 and 5 cannot be
        /// edited, so no case handles them.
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
                        _torsFactsX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        // With _sfp set, user edits in this column come only from the first row
                        // (see windLoadTree_ShowingEditor). The value is copied into rows 1 onward
                        // in both the list and the grid, so all rows stay equal.
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _torsFactsX[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(3, _torsFactsX[i]);
                            }
                        }
                        break;
                    case 4:
                        _torsFactsY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _torsFactsY[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(4, _torsFactsY[i]);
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
        /// Greys columns 3 and 4 of every row except the first when _sfp is set, marking them as
        /// copies of the first row.
        /// </summary>
        private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp && e.Node != windLoadTree.Nodes.FirstNode)
            {
                if (e.Column == colTorsFactX || e.Column == colTorsFactY)
                {
                    e.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Cancels the editor on those same greyed cells, so with _sfp the first row is the only
        /// source for the copied columns.
        /// </summary>
        private void windLoadTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_sfp && windLoadTree.FocusedNode != windLoadTree.Nodes.FirstNode)
            {
                if (windLoadTree.FocusedColumn == colTorsFactX || windLoadTree.FocusedColumn == colTorsFactY)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same mapping and copy-down as windLoadTree_CellValueChanged, applied to the negative
        /// lists and table.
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
                        _torsFactsXNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                _torsFactsXNeg[i] = Convert.ToDouble(e.Value);
                                windLoadTreeNeg.Nodes[i].SetValue(3, _torsFactsXNeg[i]);
                            }
                        }
                        break;
                    case 4:
                        _torsFactsYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                _torsFactsYNeg[i] = Convert.ToDouble(e.Value);
                                windLoadTreeNeg.Nodes[i].SetValue(4, _torsFactsYNeg[i]);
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
        /// Greys the negative table's load-point columns on rows after the first, as for the
        /// positive table.
        /// </summary>
        private void windLoadTreeNeg_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp && e.Node != windLoadTreeNeg.Nodes.FirstNode)
            {
                if (e.Column == treeListColumn4 || e.Column == treeListColumn5)
                {
                    e.Appearance.ForeColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// Blocks editing of the cells greyed by windLoadTreeNeg_NodeCellStyle.
        /// </summary>
        private void windLoadTreeNeg_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_sfp && windLoadTreeNeg.FocusedNode != windLoadTreeNeg.Nodes.FirstNode)
            {
                if (windLoadTreeNeg.FocusedColumn == treeListColumn4 || windLoadTreeNeg.FocusedColumn == treeListColumn5)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Enables or disables the negative table and records the state. The constructor calls it
        /// with null arguments, which works because the body never reads sender or e.
        /// </summary>
        private void checkEditUseNegativeWindLoad_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (checkEditUseNegativeWindLoad.Checked)
                {
                    windLoadTreeNeg.Enabled = true;
					_useNegWindLoad = checkEditUseNegativeWindLoad.Checked;
                }
                else
                {
                    windLoadTreeNeg.Enabled = false;
					_useNegWindLoad = checkEditUseNegativeWindLoad.Checked;
                }
            }
            catch (Exception)
            {
            }
        }
		
		private void reposForceEdit_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var editor = sender as TextEdit;
                if (Convert.ToDouble(editor.Text) < 0.0)
                {
                    editor.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    editor.ErrorText = "";
                }
            }
            catch(Exception)
            {
            }
        }
		
		/// <summary>
		/// Same non-negative rule for the editor used by the negative table.
		/// </summary>
		private void repositoryItemTextEdit1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                var editor = sender as TextEdit;
                if (Convert.ToDouble(editor.Text) < 0.0)
                {
                    editor.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    editor.ErrorText = "";
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Copies the active editor's error text, set by reposForceEdit_Validating, into the tree's
        /// validation arguments. If no editor is active, the resulting exception is swallowed.
        /// </summary>
        private void windLoadTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                e.ErrorText = windLoadTree.ActiveEditor.ErrorText;
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Same hand-over for the negative table and repositoryItemTextEdit1.
        /// </summary>
        private void windLoadTreeNeg_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                e.ErrorText = windLoadTreeNeg.ActiveEditor.ErrorText;
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The order in each Columns.AddRange fixes the AbsoluteIndex values
        /// that the cell handlers switch on. Both text editors take their mask settings from the
        /// resources and are wired to the non-negative check. The ok and cancel buttons close the
        /// form through their DialogResult values.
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
            resources.ApplyResources(this.windLoadTree, "windLoadTree");
            this.windLoadTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colFloorNr,
            this.colForceX,
            this.colForceY,
            this.colTorsFactX,
            this.colTorsFactY,
            this.treeListColumn6});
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
            this.colFloorNr.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // colForceX
            // 
            resources.ApplyResources(this.colForceX, "colForceX");
            this.colForceX.AppearanceCell.Options.UseTextOptions = true;
            this.colForceX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.colForceY, "colForceY");
            this.colForceY.AppearanceCell.Options.UseTextOptions = true;
            this.colForceY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.colTorsFactX, "colTorsFactX");
            this.colTorsFactX.AppearanceCell.Options.UseTextOptions = true;
            this.colTorsFactX.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.colTorsFactY, "colTorsFactY");
            this.colTorsFactY.AppearanceCell.Options.UseTextOptions = true;
            this.colTorsFactY.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.treeListColumn6, "treeListColumn6");
            this.treeListColumn6.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.treeListColumn6.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowFocus = false;
            this.treeListColumn6.OptionsColumn.AllowMove = false;
            this.treeListColumn6.OptionsColumn.AllowSize = false;
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            // 
            // windLoadTreeNeg
            // 
            resources.ApplyResources(this.windLoadTreeNeg, "windLoadTreeNeg");
            this.windLoadTreeNeg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn7});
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
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.treeListColumn5, "treeListColumn5");
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            resources.ApplyResources(this.treeListColumn7, "treeListColumn7");
            this.treeListColumn7.AppearanceCell.BackColor = System.Drawing.Color.DarkGray;
            this.treeListColumn7.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowEdit = false;
            this.treeListColumn7.OptionsColumn.AllowFocus = false;
            this.treeListColumn7.OptionsColumn.AllowMove = false;
            this.treeListColumn7.OptionsColumn.AllowSize = false;
            this.treeListColumn7.OptionsColumn.AllowSort = false;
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
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WindDialog_3D.IconOptions.Icon")));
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
    }
}
