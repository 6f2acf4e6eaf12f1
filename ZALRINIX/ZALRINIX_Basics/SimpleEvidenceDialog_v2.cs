/*
 * Runs a three-page wizard over one SimpleEvidence_v2 object: building inputs, simple conditions,
 * then conditions with help. Each page's tree list is bound to one of the object's lists, and the
 * "all met" checkboxes mirror AllSimpleChecked and AllAssistChecked in both directions. The
 * loading flag is set around every programmatic checkbox update so the CheckedChanged handlers
 * skip writing the value back. The tab headers are hidden, so only the Next and Back buttons move
 * between pages, and the report button is enabled only on the last page.
 */
using DevExpress.XtraEditors.Repository;
using System;

namespace ZALRINIX
{
    public partial class SimpleEvidenceDialog_v2 : DevExpress.XtraEditors.XtraForm
    {

        #region Variables

        Building b;
        SimpleEvidence_v2 se;
        /// <summary>
        /// True only while code sets a checkbox, so its CheckedChanged handler knows the change did
        /// not come from the user.
        /// </summary>
        bool loading;

        #endregion

        #region forms logic


        /// <summary>
        /// Calls only InitializeComponent, so the tree lists get no data source and se stays null.
        /// </summary>
        public SimpleEvidenceDialog_v2()
        {
            InitializeComponent();
        }

        public SimpleEvidenceDialog_v2(Building b,SimpleEvidence_v2 se,string caption)
        {
            InitializeComponent();
            try
            {
                this.b = b;
                this.se = se;
                this.Text = caption;
                // Init needs se already assigned, because it reads its lists and flags.
                Init();
            }
            catch (Exception ex)
            {
            }
        }
        #endregion


        #region internal events

        void Init()
        {
            try
            {
                treeListUserInput.DataSource = se.UserInputList;
                treeListSimpleQuestions.DataSource = se.SimpleList;
                treeListAssistQuestions.DataSource = se.AssistList;
                // With the headers hidden, the Next and Back handlers below are the only way to
                // change pages.
                xtraTabControlSimpleEvidence.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                simpleButtonPrint.Enabled = false;

                // Without the flag, these assignments would fire the CheckedChanged handlers and
                // write the checkbox state back into se.
                loading = true;
                checkEditCheckAllSimple.Checked = se.AllSimpleChecked;
                checkEditCheckAllAssist.Checked = se.AllAssistChecked;
                loading = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// CustomNodeCellEdit
        /// </summary>
        private void treeList_CustomNodeCellEdit(object sender, DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "Value")//wann soll welcher editor angezeigt werden
                {
                    // Uses the node Id as the index into the bound List<SeItem>, so rows must
                    // appear in list order. If the data source is not that list type, the cast
                    // yields null, the exception is caught, and the cell keeps the column's
                    // default editor.
                    SeItem c = ((sender as DevExpress.XtraTreeList.TreeList).DataSource as System.Collections.Generic.List<SeItem>)[e.Node.Id];
                    // Questions get a checkbox. User inputs with the Dropdown subcategory get an
                    // image combo filled from the item's enumType. Every other case leaves
                    // e.RepositoryItem unset, so the column's own editor applies.
                    if (c.mainCategory == SeMainCategory.Question)
                    {
                        // A new editor is created on each call.
                        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit editor = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                        e.RepositoryItem = editor;
                    }
                    else if(c.mainCategory== SeMainCategory.UserInput)
                    {
                        if (c.subCategory == SeSubCategory.Dropdown)
                        {
                            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox editor = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
                            e.RepositoryItem = editor;
                            editor.AddEnum(c.enumType, true);
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// CheckedChanged
        /// </summary>
        private void checkEditCheckAllSimple_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    // Pushes the user's choice into se, then reloads the list so the rows show the
                    // values se now reports.
                    se.AllSimpleChecked = checkEditCheckAllSimple.Checked;
                    treeListSimpleQuestions.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// CellValueChanged
        /// </summary>
        private void treeListSimpleQuestions_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // After a single cell edit, AllSimpleChecked is read back, so the checkbox follows
                // the rows. The flag stops that update from overwriting the rows again.
                loading = true;
                checkEditCheckAllSimple.Checked = se.AllSimpleChecked;
                loading = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void treeListAssistQuestions_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // Mirrors the simple-question handler for the assisted list and its checkbox.
                loading = true;
                checkEditCheckAllAssist.Checked = se.AllAssistChecked;
                loading = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// CheckedChanged
        /// </summary>
        private void checkEditCheckAllGuided_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    se.AllAssistChecked = checkEditCheckAllAssist.Checked;
                    treeListAssistQuestions.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
            }
        }


        private void simpleButtonUserInputNext_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControlSimpleEvidence.SelectedTabPage = xtraTabPageSimpleQuestions;
                simpleButtonPrint.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonSimpleBack_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControlSimpleEvidence.SelectedTabPage = xtraTabPageUserInput;
                simpleButtonPrint.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonSimpleNext_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControlSimpleEvidence.SelectedTabPage = xtraTabPageAssistQuestions;
                // The report button is enabled only when the assisted page is reached. Every Back
                // or earlier Next turns it off again.
                simpleButtonPrint.Enabled = true;
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonAssistBack_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControlSimpleEvidence.SelectedTabPage = xtraTabPageSimpleQuestions;
                simpleButtonPrint.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonCalcBack_Click(object sender, EventArgs e)
        {
            try
            {
                xtraTabControlSimpleEvidence.SelectedTabPage = xtraTabPageAssistQuestions;
                simpleButtonPrint.Enabled = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, so clicking it closes a modal
        /// dialog even though this handler is empty.
        /// </summary>
        private void simpleButtonAbort_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer sets DialogResult to No, so a modal caller receives No when this button is
        /// clicked.
        /// </summary>
        private void simpleButtonPrint_Click(object sender, EventArgs e)
        {

        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Uses the focused node's Id as the index into AssistList. If no node is focused,
                // the exception is caught and nothing changes.
                SeItem se1 = se.AssistList[treeListAssistQuestions.FocusedNode.Id];
                if (se1.helpForm != null)
                {
                    // Only Yes marks the condition met. Any other result, including closing the
                    // help form, sets it to false.
                    if (se1.helpForm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        se1.conditionResult = true;
                        treeListAssistQuestions.RefreshDataSource();
                    }
                    else
                    {
                        se1.conditionResult = false;
                        treeListAssistQuestions.RefreshDataSource();
                    }
                    // The assisted checkbox is brought in line with the changed item without
                    // writing back into se.
                    loading = true;
                    checkEditCheckAllAssist.Checked = se.AllAssistChecked;
                    loading = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
