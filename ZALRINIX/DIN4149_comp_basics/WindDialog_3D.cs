using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using ZALRINIX.Properties;
using DIN_4149_Basics;

namespace ZALRINIX
{
    /// <summary>
    /// Dialog zur Eingabe der horizontalen Windlasten.
    /// </summary>
    public partial class WindDialog_3D : XtraForm
    {
        protected List<double> _forcesX;                // FE: Global X-Components of the forces for each level
        protected List<double> _forcesY;                // FE: Global Y-Components of the forces for each level

        protected List<double> _torsFactsX;             // FE: Offests in global X-Direction to consider wind torsion
        protected List<double> _torsFactsY;             // FE: Offests in global Y-Direction to consider wind torsion

        protected List<double> _forcesXNeg;     // NE: Global X-Components of the forces for each level
        protected List<double> _forcesYNeg;     // NE: Global Y-Components of the forces for each level

        protected List<double> _torsFactsXNeg;  // NE: Offests in global X-Direction to consider wind torsion
        protected List<double> _torsFactsYNeg;  // NE: Offests in global Y-Direction to consider wind torsion

        /// <summary>
        /// When true, the load points of the first storey apply to all storeys in both trees.
        /// </summary>
        protected bool _sfp;                            // Schlaffe Platte Anpralldecke

        /// <summary>
        /// This mirrors the checkbox and is read back through UseNegWindLoad after the dialog
        /// closes.
        /// </summary>
        protected bool _useNegWindLoad;                 // Flag indicates if 'negative' wind load will be used

        
        #region Öffentliche Properties.

        /// <summary>
        /// Liste der horizontalen X-Windlasten bezogen auf das FE-Netz.
        /// </summary>
        public List<double> ForcesX
        {
            get { return _forcesX; }
            set { _forcesX = value; }
        }

        /// <summary>
        /// Liste der horizontalen Y-Windlasten bezogen auf das FE-Netz.
        /// </summary>
        public List<double> ForcesY
        {
            get { return _forcesY; }
            set { _forcesY = value; }
        }

        /// <summary>
        /// Liste der Lastangriffspunkte in X-Richtung.
        /// </summary>
        public List<double> TorsFactsX
        {
            get { return _torsFactsX; }
            set { _torsFactsX = value; }
        }

        /// <summary>
        /// Liste der Lastangriffspunkte in Y-Richtung.
        /// </summary>
        public List<double> TorsFactsY
        {
            get { return _torsFactsY; }
            set { _torsFactsY = value; }
        }

        /// <summary>
        /// Liste der horizontalen X-Windlasten der negativen Windzahl.
        /// </summary>
        public List<double> ForcesXNeg
        {
            get { return _forcesXNeg; }
            set { _forcesXNeg = value; }
        }

        /// <summary>
        /// Liste der horizontalen Y-Windlasten der negativen Windzahl.
        /// </summary>
        public List<double> ForcesYNeg
        {
            get { return _forcesYNeg; }
            set { _forcesYNeg = value; }
        }

        /// <summary>
        /// Liste der Lastangriffspunkte in X-Richtung der negativen Windzahl.
        /// </summary>
        public List<double> TorsFactsXNeg
        {
            get { return _torsFactsXNeg; }
            set { _torsFactsXNeg = value; }
        }

        /// <summary>
        /// Liste der Lastangriffspunkte in Y-Richtung der negativen Windzahl.
        /// </summary>
        public List<double> TorsFactsYNeg
        {
            get { return _torsFactsYNeg; }
            set { _torsFactsYNeg = value; }
        }

        /// <summary>
        /// Flag for using negative wind load.
        /// </summary>
        public bool UseNegWindLoad
        {
            get { return _useNegWindLoad; }
            set { _useNegWindLoad = value; }
        }
        #endregion

        /// <summary>
        /// Dialog zur Eingabe der horizontalen Windlasten.
        /// </summary>
        /// <param name="forcesX">Liste der horizontalen X-Windlasten bezogen auf das FE-Netz.</param>
        /// <param name="forcesY">Liste der horizontalen Y-Windlasten bezogen auf das FE-Netz.</param>
        /// <param name="torsFactsX">Liste der Lastangriffspunkte in X-Richtung.</param>
        /// <param name="torsFactsY">Liste der Lastangriffspunkte in Y-Richtung.</param>
        /// <param name="sfp">Schlaffe Platte Anpralldecke</param>
        /// <param name="forcesXNeg">Liste der horizontalen X-Windlasten negativer Winzahl.</param>
        /// <param name="forcesYNeg">Liste der horizontalen Y-Windlasten negativer Winzahl.</param>
        /// <param name="torsFactsXNeg">Liste der Lastangriffspunkte in X-Richtung negativer Winzahl.</param>
        /// <param name="torsFactsYNeg">Liste der Lastangriffspunkte in Y-Richtung negativer Winzahl.</param>        
        /// <param name="useNegWindLoad">Flag for using negative load.</param>        
        public WindDialog_3D(List<double> forcesX, List<double> forcesY, 
                             List<double> torsFactsX, List<double> torsFactsY,
                             bool sfp, bool useNegWindLoad,
                             List<double> forcesXNeg, List<double> forcesYNeg,
                             List<double> torsFactsXNeg, List<double> torsFactsYNeg)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Only the references are stored. Edits made in the dialog therefore write directly
            // into the caller's lists.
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

            // All four lists of one set must have the same count, one entry per storey. If they
            // differ, the result is set to Abort.
            if (forcesX.Count != forcesY.Count || torsFactsX.Count != torsFactsY.Count || forcesX.Count != torsFactsX.Count)
            {
                DialogResult = DialogResult.Abort;
            }

            if (forcesXNeg.Count != forcesYNeg.Count || torsFactsXNeg.Count != torsFactsYNeg.Count || forcesXNeg.Count != torsFactsXNeg.Count)
            {
                DialogResult = DialogResult.Abort;
            }

            #region Positive Windzahl
            windLoadTree.BeginUnboundLoad();
            for (int i = 0; i < forcesX.Count; i++)
            {
                // The first cell is the 1-based storey number shown as text. The other four values
                // fill columns 1 to 4 in list order.
                windLoadTree.AppendNode(new object[] { String.Format("{0}", (i + 1)), forcesX[i], forcesY[i], torsFactsX[i], torsFactsY[i] }, null);
            }
            windLoadTree.EndUnboundLoad();

            // The first storey's Fx cell is focused so that input starts there. ForceInitialize
            // runs before FocusedColumn is set so that the column can take focus.
            windLoadTree.Select();
            windLoadTree.SetFocusedNode(windLoadTree.Nodes.FirstNode);
            windLoadTree.ForceInitialize();
            windLoadTree.FocusedColumn = colForceX;
            #endregion

            #region Negative Windzahl
            windLoadTreeNeg.BeginUnboundLoad();
            for (int i = 0; i < forcesXNeg.Count; i++)
            {
                windLoadTreeNeg.AppendNode(new object[] { String.Format("{0}", (i + 1)), forcesXNeg[i], forcesYNeg[i], torsFactsXNeg[i], torsFactsYNeg[i] }, null);
            }
            windLoadTreeNeg.EndUnboundLoad();
            #endregion

            checkEditUseNegativeWindLoad.Checked = _useNegWindLoad;
            // CheckedChanged fires only when the value actually changes. This direct call makes
            // sure the enabled state of the negative tree always matches the flag, including when
            // the flag is false.
            checkEditUseNegativeWindLoad_CheckedChanged(null, null);

        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte positive Windzahl
        /// </summary>
        private void windLoadTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                TreeListNode node = e.Node;

                // The column indices follow the order in Columns.AddRange. 0 is the storey label,
                // 1 is Fx, 2 is Fy, 3 is the load point x, 4 is the load point y, and 5 is a
                // filler column with no edits.
                switch (e.Column.AbsoluteIndex)
                {

                    case 1:
                        // Nodes are appended flat and in list order, so a node's position in
                        // windLoadTree.Nodes is its storey index in the lists.
                        _forcesX[windLoadTree.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        break;

                    case 2:
                        _forcesY[windLoadTree.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        break;

                    case 3:
                        _torsFactsX[windLoadTree.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            // With _sfp only the first storey can be edited, so the edited value
                            // is index 0. The loop starts at 1 and copies that value into every
                            // other storey, both in the list and in the displayed cell. For
                            // example, entering 250 for storey 1 of 4 sets storeys 2 to 4 to 250
                            // as well.
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                _torsFactsX[i] = Convert.ToDouble(e.Value);
                                windLoadTree.Nodes[i].SetValue(3, _torsFactsX[i]);
                            }
                        }

                        break;

                    case 4:
                        _torsFactsY[windLoadTree.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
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
                // Errors from converting or storing a cell value are shown to the user instead of
                // leaving the event handler.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte positive Windzahl
        /// </summary>
        private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // This greys the load point cells of storeys after the first to show that they follow
            // storey 1. Editing itself is blocked in ShowingEditor.
            if (_sfp)
            {
                if (e.Node != windLoadTree.Nodes.FirstNode)
                {
                    if (e.Column == colTorsFactX || e.Column == colTorsFactY)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte positive Windzahl
        /// </summary>
        private void windLoadTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            // This is the check that actually blocks editing of the load points of every storey
            // but the first when _sfp is set. NodeCellStyle only greys those cells out.
            if (_sfp)
            {
                if (windLoadTree.FocusedNode != windLoadTree.Nodes.FirstNode)
                {
                    if (windLoadTree.FocusedColumn == colTorsFactX || windLoadTree.FocusedColumn == colTorsFactY)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte negative Windzahl
        /// </summary>
        private void windLoadTreeNeg_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                TreeListNode node = e.Node;

                // The column indices follow the same layout as the positive tree, where 3 and 4
                // are the load point columns treeListColumn4 and treeListColumn5.
                switch (e.Column.AbsoluteIndex)
                {

                    case 1:
                        _forcesXNeg[windLoadTreeNeg.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        break;

                    case 2:
                        _forcesYNeg[windLoadTreeNeg.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        break;

                    case 3:
                        _torsFactsXNeg[windLoadTreeNeg.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            // This is the same copy from the first storey to all others as in the
                            // positive tree, applied to the negative wind coefficient lists.
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                _torsFactsXNeg[i] = Convert.ToDouble(e.Value);
                                windLoadTreeNeg.Nodes[i].SetValue(3, _torsFactsXNeg[i]);
                            }
                        }

                        break;

                    case 4:
                        _torsFactsYNeg[windLoadTreeNeg.Nodes.IndexOf(node)] = Convert.ToDouble(e.Value);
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
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte negative Windzahl
        /// </summary>
        private void windLoadTreeNeg_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (_sfp)
            {
                if (e.Node != windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (e.Column == treeListColumn4 || e.Column == treeListColumn5)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Windlasten und Lastangriffspktunkte negative Windzahl
        /// </summary>
        private void windLoadTreeNeg_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (_sfp)
            {
                if (windLoadTreeNeg.FocusedNode != windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (windLoadTreeNeg.FocusedColumn == treeListColumn4 || windLoadTreeNeg.FocusedColumn == treeListColumn5)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// UseNegWindload CheckBox.
        /// </summary>
        private void checkEditUseNegativeWindLoad_CheckedChanged(object sender, EventArgs e)
        {             
            try
            {
                if (checkEditUseNegativeWindLoad.Checked)
                {
                    windLoadTreeNeg.Enabled = true;
                    // The flag follows the checkbox in both branches. Only the enabled state of
                    // windLoadTreeNeg differs.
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

        /// <summary>
        /// Auf nicht negative Zahl prüfen, positives Windlast-Treeview
        /// </summary>
        private void reposForceEdit_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                TextEdit txtEdit = sender as TextEdit;
                // A negative value keeps the editor open through e.Cancel. The error text is set
                // here and passed on to the tree in ValidatingEditor.
                if (Convert.ToDouble(txtEdit.Text) < 0)
                {
                    txtEdit.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    // The error text is cleared so that an earlier message does not stay on a
                    // valid value.
                    txtEdit.ErrorText = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Auf nicht negative Zahl prüfen, negatives Windlast-Treeview
        /// </summary>
        private void repositoryItemTextEdit1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                TextEdit txtEdit = sender as TextEdit;
                // This applies the same non-negative rule as reposForceEdit_Validating, for the
                // editor of the negative tree.
                if (Convert.ToDouble(txtEdit.Text) < 0)
                {
                    txtEdit.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    txtEdit.ErrorText = "";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Postitives Windlast-Treeview
        /// </summary>
        private void windLoadTree_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // This copies the text set in the editor's Validating handler into the tree's
                // validation, so the tree shows that message.
                e.ErrorText = windLoadTree.ActiveEditor.ErrorText;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Negatives Windlast-Treeview
        /// </summary>
        private void windLoadTreeNeg_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                // This does the same as windLoadTree_ValidatingEditor, for the negative tree.
                e.ErrorText = windLoadTreeNeg.ActiveEditor.ErrorText;
            }
            catch (Exception)
            {
            }
        }
    }
}
