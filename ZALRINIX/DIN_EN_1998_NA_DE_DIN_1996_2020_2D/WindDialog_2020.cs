/*
 * Collects wind-load input for a building, either as manual per-storey forces and load-application
 * points in two grids (one positive set and one optional negative set), or as zone parameters:
 * wind zone, snow zone, height, cf and roof factor. The constructor stores the caller's lists and
 * settings, fills both grids and sets each control, and those assignments raise the change
 * handlers that copy control values back into the fields. Grid edits write straight into the same
 * list objects the caller passed in, indexed by row position, and the caller reads everything back
 * through the properties once the dialog closes. The mode combo decides which of the two input
 * sets is enabled.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZALRINIX_Basics;
using DevExpress.XtraEditors.DXErrorProvider;
using DIN_EN_1998_NA_DE_DIN_1996_2020_2D.Generation.WindLoad;
using Bemessung_Stahlbeton;
using ZALRINIX_Basics.Dialogs;
using ZALRINIX.DialogHelper;

namespace ZALRINIX
{
    public partial class WindDialog_2020 : DevExpress.XtraEditors.XtraForm
    {
        #region class objects
        protected BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D build;
        /// <summary>
        /// The four positive and four negative lists are the caller's own objects, not copies, so a
        /// cell edit is visible to the caller even without reading the properties.
        /// </summary>
        protected List<double> _forcesX, _forcesY, _poAX, _poAY, _forcesXNeg, _forcesYNeg, _poAXNeg, _poAYNeg;
        /// <summary>
        /// When _sfp is true, the point-of-application columns are editable only on the first row.
        /// Any value entered there is copied to every later row.
        /// </summary>
        protected bool _useNegWindLoad, _sfp;
        /// <summary>
        /// _WindMode follows comboBoxEditMode: 0 enables the manual tab and 1 enables the wind-zone
        /// group. The zone fields are combo indices, not zone numbers.
        /// </summary>
        protected int _WindMode, _windzoneIndex, _snowzoneIndex, _hueNN, _windzoneLandIndex;
        protected double _cf, _roofFactor;
        #endregion

        #region constructor
        public WindDialog_2020(BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D build, List<double> forcesX, List<double> forcesY, List<double> poAX, List<double> poAY, bool useNegWindLoad, List<double> forcesXNeg, List<double> forcesYNeg, List<double> poAXNeg, List<double> poAYNeg, bool sfp, int windMode, int windIndex, int snowIndex, int windLandIndex, int hueNN, double cf, double roofFactor)
        {
            // Controls must exist before anything below touches the trees or editors.
            InitializeComponent();

            Global.SetScale(this);
            // assign values
            this.build = build;
            this._forcesX = forcesX;
            this._forcesY = forcesY;
            this._poAX = poAX;
            this._poAY = poAY;
            this._forcesXNeg = forcesXNeg;
            this._forcesYNeg = forcesYNeg;
            this._poAXNeg = poAXNeg;
            this._poAYNeg = poAYNeg;
            this._useNegWindLoad = useNegWindLoad;
            this._sfp = sfp;
            this._WindMode = windMode;
            this._windzoneIndex = windIndex;
            this._snowzoneIndex = snowIndex;
            this._windzoneLandIndex = windLandIndex;
            this._hueNN = hueNN;
            this._cf = cf;
            this._roofFactor = roofFactor;

            // Each set of four lists must have equal counts, one entry per storey. A mismatch only
            // marks the result as Abort. The rows are still filled below, using the smallest count
            // of the four lists as the row count.
            if (forcesX.Count != forcesY.Count || poAX.Count != poAY.Count || forcesX.Count != poAX.Count)
            {
                // Abort is only stored here. Closing with OK or Cancel later replaces it.
                DialogResult = DialogResult.Abort;
            }

            if (forcesXNeg.Count != forcesYNeg.Count || poAXNeg.Count != poAYNeg.Count || forcesXNeg.Count != poAXNeg.Count)
            {
                DialogResult = DialogResult.Abort;
            }

            windLoadTree.BeginUnboundLoad();
            // The row count is the smallest of the four counts, so a longer list keeps its extra
            // entries unshown. Example: counts 3, 3, 2, 3 give two rows. Row i lines up with list
            // index i, which the CellValueChanged handlers rely on.
            for (int i = 0; i < Math.Min(Math.Min(forcesX.Count, forcesY.Count), Math.Min(poAX.Count, poAY.Count)); i++)
                windLoadTree.AppendNode(new object[] { $"{i + 1}", forcesX[i], forcesY[i], poAX[i], poAY[i] }, null);

            // Unbound loading is bracketed so the tree updates once after all rows are appended.
            windLoadTree.EndUnboundLoad();

            windLoadTreeNeg.BeginUnboundLoad();
            for (int i = 0; i < Math.Min(Math.Min(forcesXNeg.Count, forcesYNeg.Count), Math.Min(poAXNeg.Count, poAYNeg.Count)); i++)
                windLoadTreeNeg.AppendNode(new object[] { $"{i + 1}", forcesXNeg[i], forcesYNeg[i], poAXNeg[i], poAYNeg[i] }, null);

            windLoadTreeNeg.EndUnboundLoad();

            // The negative tree is set up before the positive one so that the positive tree, which
            // calls Select, ends up holding keyboard focus with its first force cell active.
            this.windLoadTreeNeg.SetFocusedNode(this.windLoadTreeNeg.Nodes.FirstNode);
            this.windLoadTreeNeg.ForceInitialize();
            this.windLoadTreeNeg.FocusedColumn = this.colForceXNeg;

            this.windLoadTree.Select();
            this.windLoadTree.SetFocusedNode(this.windLoadTree.Nodes.FirstNode);
            this.windLoadTree.ForceInitialize();
            this.windLoadTree.FocusedColumn = this.colForceX;

            // CheckedChanged fires only on a change. Setting the opposite value first guarantees
            // the handler runs with the final value, so _useNegWindLoad and the negative tree's
            // Enabled state always match the argument.
            this.checkEditUseNegativeWindLoad.Checked = (!useNegWindLoad);
            this.checkEditUseNegativeWindLoad.Checked = useNegWindLoad;

            // Each assignment raises the matching SelectedIndexChanged or EditValueChanged
            // handler, which rewrites the field from the control.
            comboBoxEditWindzone.SelectedIndex = windIndex;
            comboBoxEditSnowzone.SelectedIndex = snowIndex;
            comboBoxEditWindzoneLand.SelectedIndex = windLandIndex;
            comboBoxEditMode.SelectedIndex = windMode;

            spinEditHueNN.EditValue = hueNN;
            spinEditCf.EditValue = cf;
            spinEditRoofFactor.EditValue = roofFactor;
            // Called directly because SelectedIndexChanged does not fire if windMode equals the
            // combo's current index. Without this call, the tab and group enabled states could be
            // left at their designer defaults.
            this.comboBoxEditMode_SelectedIndexChanged(null, null);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The properties hand out and accept list references. Setting one swaps the object the
        /// grid handlers write into, but the rows already shown stay as they are.
        /// </summary>
        public List<double> ForcesX
        {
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

        public int WindMode
        {
            get { return _WindMode; }
            set { _WindMode = value; }
        }

        public int WindzoneIndex
        {
            get { return _windzoneIndex; }
            set { _windzoneIndex = value; }
        }

        public int SnowzoneIndex
        {
            get { return _snowzoneIndex; }
            set { _snowzoneIndex = value; }
        }

        public int WindzoneLandIndex
        {
            get { return _windzoneLandIndex; }
            set { _windzoneLandIndex = value; }
        }

        public int HueNN
        {
            get { return _hueNN; }
            set { _hueNN = value; }
        }

        public double Cf
        {
            get { return _cf; }
            set { _cf = value; }
        }

        public double RoofFactor
        {
            get { return _roofFactor; }
            set { _roofFactor = value; }
        }
        #endregion

        #region Positive Lasten
        /// <summary>
        /// The column AbsoluteIndex picks the list: 1 is Fx, 2 is Fy, 3 is the x point of
        /// application, and 4 is the y point. Column 0 (floor number) and column 5 are not
        /// editable, so they never arrive here.
        /// </summary>
        private void windLoadTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                switch (e.Column.AbsoluteIndex)
                {
                    case 1:
                        // The node's position in the tree is used as the list index, which is
                        // valid because rows were appended in list order.
                        _forcesX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;

                    case 2:
                        _forcesY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        break;

                    case 3:
                        _poAX[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        // With _sfp, the value is copied into rows 1 onward of both the list and
                        // the tree. Example: entering 250 in row 0 of a four-row tree sets
                        // _poAX[1..3] to 250 and shows it in those rows.
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                this._poAX[i] = Convert.ToDouble(e.Value);
                                this.windLoadTree.Nodes[i].SetValue(e.Column.AbsoluteIndex, this._poAX[i]);
                            }
                        }
                        break;

                    case 4:
                        _poAY[windLoadTree.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTree.Nodes.Count; i++)
                            {
                                this._poAY[i] = Convert.ToDouble(e.Value);
                                this.windLoadTree.Nodes[i].SetValue(e.Column.AbsoluteIndex, this._poAY[i]);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed conversion or an index outside the list, is
                // reported in a message box and the remaining rows are left unchanged.
                XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Greys the point-of-application text on every row except the first when _sfp is set,
        /// which marks the cells that ShowingEditor will refuse to edit.
        /// </summary>
        private void windLoadTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (this._sfp == true)
            {
                if (e.Node != this.windLoadTree.Nodes.FirstNode)
                {
                    if (e.Column == colPoAX || e.Column == colPoAY)
                    {
                        e.Appearance.ForeColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Cancelling here stops an editor from opening, so with _sfp only the first row's point of
        /// application can be typed in. CellValueChanged then copies it downward.
        /// </summary>
        private void windLoadTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (this._sfp == true)
            {
                if (this.windLoadTree.FocusedNode != this.windLoadTree.Nodes.FirstNode)
                {
                    if (this.windLoadTree.FocusedColumn == colPoAX || this.windLoadTree.FocusedColumn == colPoAY)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        #region Negative Lasten
        /// <summary>
        /// The flag is reported back through UseNegWindLoad. The negative grid is only disabled, so
        /// its lists keep their values when the box is cleared.
        /// </summary>
        private void checkEditUseNegativeWindLoad_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _useNegWindLoad = checkEditUseNegativeWindLoad.Checked;
                windLoadTreeNeg.Enabled = checkEditUseNegativeWindLoad.Checked;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same column mapping and _sfp propagation as the positive tree, applied to the four
        /// negative lists.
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
                                this._poAXNeg[i] = Convert.ToDouble(e.Value);
                                this.windLoadTreeNeg.Nodes[i].SetValue(e.Column.AbsoluteIndex, this._poAXNeg[i]);
                            }
                        }
                        break;

                    case 4:
                        _poAYNeg[windLoadTreeNeg.Nodes.IndexOf(e.Node)] = Convert.ToDouble(e.Value);
                        if (_sfp)
                        {
                            for (int i = 1; i < windLoadTreeNeg.Nodes.Count; i++)
                            {
                                this._poAYNeg[i] = Convert.ToDouble(e.Value);
                                this.windLoadTreeNeg.Nodes[i].SetValue(e.Column.AbsoluteIndex, this._poAYNeg[i]);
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
        /// Greys the locked point-of-application cells of the negative tree, matching
        /// windLoadTreeNeg_ShowingEditor.
        /// </summary>
        private void windLoadTreeNeg_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (this._sfp == true)
            {
                if (e.Node != this.windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (e.Column == colPoAXNeg || e.Column == colPoAYNeg)
                    {
                        e.Appearance.ForeColor = Color.LightGray;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks editing of the negative tree's point-of-application cells below the first row
        /// while _sfp is set.
        /// </summary>
        private void windLoadTreeNeg_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (this._sfp == true)
            {
                if (this.windLoadTreeNeg.FocusedNode != this.windLoadTreeNeg.Nodes.FirstNode)
                {
                    if (this.windLoadTreeNeg.FocusedColumn == colPoAXNeg || this.windLoadTreeNeg.FocusedColumn == colPoAYNeg)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        // validating
        private void reposForceEdit_Validating(object sender, CancelEventArgs e)
        {
            // Shared by all four editable columns of the positive tree. A negative number sets an
            // error text and cancels, so the editor stays open; zero is accepted. If the text
            // cannot be converted, the exception is swallowed and the edit is not cancelled here.
            try
            {
                TextEdit te = sender as TextEdit;
                if (Convert.ToDouble(te.Text) < 0.0)
                {
                    te.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    te.ErrorText = "";
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same rule as reposForceEdit_Validating, for the editor used by the negative tree.
        /// </summary>
        private void repositoryItemTextEdit1_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                TextEdit te = sender as TextEdit;
                if (Convert.ToDouble(te.Text) < 0.0)
                {
                    te.ErrorText = "Nur positive Werte erlaubt.";
                    e.Cancel = true;
                }
                else
                {
                    te.ErrorText = "";
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the active editor's error text into the tree's validation arguments so the tree
        /// shows the message set by the editor's Validating handler. If no editor is active, the
        /// exception is ignored.
        /// </summary>
        private void windLoadTree_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                e.ErrorText = windLoadTree.ActiveEditor.ErrorText;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as windLoadTree_ValidatingEditor, for the negative tree.
        /// </summary>
        private void windLoadTreeNeg_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            try
            {
                e.ErrorText = windLoadTreeNeg.ActiveEditor.ErrorText;
            }
            catch (Exception) { }
        }

        #region Werte für Windlasterzeugung laut DIN EN 1991-1-4 + NA
        /// <summary>
        /// Opens the zone picker and transfers its selection only when it returns OK with a
        /// non-null Selection. Each assignment below raises the combo or spin handler, which
        /// updates the matching field.
        /// </summary>
        private void simpleButtonWindzone_Click(object sender, EventArgs e)
        {
            try
            {
                WindZoneDialog_2020 dialog = new WindZoneDialog_2020();
                if (dialog.ShowDialog() == DialogResult.OK && dialog.Selection != null)
                {
                    // WZ is one-based while the combo index is zero-based. Example: WZ 3 becomes
                    // index 2.
                    this.comboBoxEditWindzone.SelectedIndex = dialog.Selection.WZ - 1;
                    this.spinEditHueNN.EditValue = dialog.Selection.HueNN;
                    // The snow-load string maps to the seven combo entries in order from "1" to
                    // ">3a". Example: "2a" gives index 3. Any other string falls back to index 0.
                    if (dialog.Selection.SLZ == "1")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 0;
                    }
                    else if (dialog.Selection.SLZ == "1a")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 1;
                    }
                    else if (dialog.Selection.SLZ == "2")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 2;
                    }
                    else if (dialog.Selection.SLZ == "2a")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 3;
                    }
                    else if (dialog.Selection.SLZ == "3")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 4;
                    }
                    else if (dialog.Selection.SLZ == "3a")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 5;
                    }
                    else if (dialog.Selection.SLZ == ">3a")
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 6;
                    }
                    else
                    {
                        this.comboBoxEditSnowzone.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception) { }
        }

        private void comboBoxEditWindzone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.WindzoneIndex = this.comboBoxEditWindzone.SelectedIndex;
            }
            catch (Exception) { }
        }

        private void comboBoxEditSnowzone_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.SnowzoneIndex = this.comboBoxEditSnowzone.SelectedIndex;
            }
            catch (Exception) { }
            }

        /// <summary>
        /// Only indices 0 and 1 switch the enabled states. Any other value, such as -1 with nothing
        /// selected, leaves them as they were while still storing the index in WindMode.
        /// </summary>
        private void comboBoxEditMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.WindMode = this.comboBoxEditMode.SelectedIndex;
                if(this.WindMode==0)
                {
                    this.xtraTabPageManual.PageEnabled = true;
                    this.groupControlWindZone.Enabled = false;
                }else if (this.WindMode == 1)
                {
                    this.xtraTabPageManual.PageEnabled = false;
                    this.groupControlWindZone.Enabled = true;
                }
        }
            catch (Exception) { }
    }

    private void spinEditHueNN_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The editor is set to integer values, and Convert.ToInt32 rounds any fractional
                // value it receives to the nearest integer.
                this.HueNN = Convert.ToInt32(this.spinEditHueNN.EditValue);
            }
            catch (Exception){ }
        }

        private void comboBoxEditWindzoneLand_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.WindzoneLandIndex = this.comboBoxEditWindzoneLand.SelectedIndex;
            }
            catch (Exception) { }
        }

        private void spinEditCf_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // spinEditCf is read-only in the designer, so this runs mainly when the
                // constructor assigns cf.
                this.Cf = Convert.ToDouble(this.spinEditCf.EditValue);
            }
            catch (Exception){ }
        }
        #endregion

        /// <summary>
        /// The button's DialogResult closes the form. By this point every field has already been
        /// updated by the change handlers.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
        }

        // Klick auf Hilfe Button
        private void simpleButtonWindInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The info form is shown modally and is independent of the dialog's values. Any
                // exception while opening it is ignored.
                WindzoneInfoForm frm = new WindzoneInfoForm();
                frm.ShowDialog();
            }
            catch (Exception)
            { }
        }

        private void spinEditRoofFactor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is stored before the range check. If it is negative, resetting the
                // editor to 0 raises this handler again, and that second run stores 0.
                this.RoofFactor = Convert.ToDouble(this.spinEditRoofFactor.EditValue);
                if (this.RoofFactor < 0)
                    this.spinEditRoofFactor.EditValue = 0;
            }
            catch (Exception)
            { }
        }
    }
}
