/*
 * Runs a step-by-step simplified proof over a list of Condition objects and shows its progress as
 * rows in a tree. Each Condition holds either a check delegate that is run against the Building
 * or, when the delegate is null, a yes/no question the user answers in the dialog. When the form
 * is shown, showNextCondition runs the automatic checks in order until it reaches the next active
 * question. reposYesNo_ButtonClick records the answer and calls it again, so curCondition
 * (position in the full list) and curActiveCondition (index of the last condition row) advance
 * together. Once the list is used up it appends a pass or fail summary and enables simpleOnly, and
 * comments typed on a row are mapped back to their condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using ZALRINIX.Properties;


namespace ZALRINIX
{
    public class Condition
    {

        #region ------------------private------------------

        private string dialogDescription;
        private string reportDescription;
        /// <summary>
        /// The check run by doCondition; null makes this condition a question that is answered in
        /// the dialog.
        /// </summary>
        private conditionMethod condMethod;

        /// <summary>
        /// Result of the last check or answer. It stays null until doCondition runs or Status is
        /// set, and DialogOutput reads it directly, so it must be set first.
        /// </summary>
        private ConditionResult status;
        /// <summary>
        /// Format strings, one of which is chosen by the result's ReportOutputIndex and filled with
        /// its ReportOutputValues.
        /// </summary>
        private string[] reportOutput;
        private string userComment;
        private string numerator;
        private bool isActive;
        /// <summary>
        /// When true, either answer to the question passes, and the answer itself is kept in
        /// questionResult.
        /// </summary>
        private bool noFailQuestion;
        private bool questionResult;

        #endregion

        #region ------------------public------------------

        /// <summary>
        /// Creates an active, not yet evaluated condition with an empty comment; noFailQuestion is
        /// false, so a No answer fails it.
        /// </summary>
        public Condition(string dialogDescr, string reportDescr, conditionMethod usedMethod, string[] reportOutFormatStrings, string num)
        {
            this.dialogDescription  = dialogDescr;
            this.reportDescription = reportDescr;
            this.condMethod = usedMethod;
            this.reportOutput = reportOutFormatStrings;
            this.numerator = num;
            isActive = true;
            status = null;
            userComment = string.Empty;
            noFailQuestion = false;
            this.questionResult = false;
        }
        /// <summary>
        /// Same as the first constructor, but noFailQuestion is taken from the argument.
        /// </summary>
        public Condition(string dialogDescr, string reportDescr, conditionMethod usedMethod, string[] reportOutFormatStrings, string num, bool noFailQuestion)
        {
            this.dialogDescription = dialogDescr;
            this.reportDescription = reportDescr;
            this.condMethod = usedMethod;
            this.reportOutput = reportOutFormatStrings;
            this.numerator = num;
            this.noFailQuestion = noFailQuestion;
            isActive = true;
            status = null;
            this.userComment = string.Empty;
            this.questionResult = false;
        }

        /// <summary>
        /// Runs the check on the building, keeps the result in status and returns whether it
        /// passed; showNextCondition calls this only for conditions that are not questions.
        /// </summary>
        public bool doCondition(Building b)
        {
            status = condMethod(b);
            return (status.Passed);
        }
        public string DialogDescription
        {
            get { return dialogDescription; }
            set { dialogDescription = value; }
        }
        public string ReportDescription
        {
            get { return reportDescription; }
            set { reportDescription = value;}
        }

        public bool isQuestion
        {
            get { return (condMethod == null); }
        }

        public string DialogOutput
        {
            get
            {
                return status.DialogOutput;
            }
        }

        public string ReportOutput
        {
            get 
            {
                try
                {
                    // Formats only when the result's index lies inside reportOutput and values
                    // exist; for example, index 1 with two format strings picks the second and
                    // fills its placeholders.
                    if ((reportOutput != null) && (status.ReportOutputIndex >= 0) &&
                        (status.ReportOutputIndex < reportOutput.Length) &&
                        (status.ReportOutputValues != null))
                    {
                        return string.Format(reportOutput[status.ReportOutputIndex], status.ReportOutputValues);
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                catch (Exception)
                {
                    // A format string that refers to more values than were supplied throws
                    // FormatException, which also ends up as an empty string.
                    return string.Empty;
                }
            }
        }

        public ConditionResult Status
        {
            get { return status; }
            set { status = value; }
        }
        public string UserComment
        {
            get { return userComment; }
            set { userComment = value; }
        }
        public string Numerator
        {
            get { return numerator; }
            set { numerator = value; }
        }
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
        public bool NoFailQuestion
        {
            get { return noFailQuestion; }
            set { noFailQuestion = value; }
        }
        public bool QuestionResult
        {
            get { return questionResult; }
            set { questionResult = value; }
        }
        public conditionMethod CondMethod
        {
            get { return condMethod; }
            set { condMethod = value; }
        }

        #endregion
    }

    public partial class SimpleEvidenceDialog : DevExpress.XtraEditors.XtraForm
    {
        #region ------------------private------------------

        /// <summary>
        /// Values shown in the status column: teste is written while a check runs and is then
        /// replaced by OK or fehlgeschlagen, and NodeCellStyle colours only those last two.
        /// </summary>
        private enum Status
        {
            OK,
            teste,
            fehlgeschlagen
        };

        private Building building;
        /// <summary>
        /// Index into conditions of the condition being processed: -1 before the first call, and
        /// equal to conditions.Count once all of them are done.
        /// </summary>
        private int curCondition;
        /// <summary>
        /// Index of the last row appended for an active condition; any rows after it belong to the
        /// summary.
        /// </summary>
        private int curActiveCondition;

        private List<Condition> conditions;
        /// <summary>
        /// Only the active conditions, in list order, so that row k of the tree belongs to
        /// tmpConditions[k].
        /// </summary>
        private List<Condition> tmpConditions;

        #endregion

        #region ------------------public------------------

        public SimpleEvidenceDialog(Building b, List<Condition> conds, string titleText)
        {
            try
            {
                InitializeComponent();
                Global.SetScale(this);
                building = b;
                conditions = conds;
                tmpConditions = new List<Condition>();
                this.Text = titleText;
                curCondition = -1;
                curActiveCondition = -1;
                // startCalc stays enabled only if no used material type resolves to a
                // MaterialCSM_SE whose MatTypeDB is 1.
                startCalc.Enabled = true;

                foreach (Basics.MaterialCounter mc in Basics.usedMaterialTypes)
                {
                    Material tmp = null;
                    // The last material with a matching Id wins; if it is not a MaterialCSM_SE,
                    // tmp ends up null and that type is ignored.
                    foreach (var mat in Basics.matLists.materials)
                    {
                        if (mat.Id == mc.materialType)

                            tmp = mat as MaterialCSM_SE;
                    }
                    if (tmp != null)
                    {
                        startCalc.Enabled &= (((MaterialCSM_SE)tmp).MatTypeDB != 1);
                    }
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public bool evidenceCompleted
        {
            // True once showNextCondition has moved past the last condition.
            get { return (curCondition >= conditions.Count); }
        }

        public Rectangle curCellBounds
        {
            get
            {
                if ((evidenceTree.FocusedNode == null) || (evidenceTree.FocusedColumn == null))
                {
                    // With no focused cell, returns an empty rectangle at the centre of the form
                    // in screen coordinates.
                    return new Rectangle(this.Location.X + this.Width / 2, this.Location.Y + this.Height / 2, 0, 0);
                }
                else
                {
                    // Reads the focused cell's bounds from the tree's view info and converts them
                    // from tree client coordinates to screen coordinates.
                    Rectangle r = evidenceTree.ViewInfo.RowsInfo[evidenceTree.FocusedNode][evidenceTree.FocusedColumn].Bounds;
                    return evidenceTree.RectangleToScreen(r);
                }
            }
        }

        #endregion

        #region --------------private Methods--------------

        private void SimpleEvidenceDialog_Shown(object sender, EventArgs e)
        {
            try
            {
                // Rebuilt on every Shown so that its order matches the rows that showNextCondition
                // appends.
                tmpConditions.Clear();
                foreach (Condition cond in conditions)
                {
                    if (cond.IsActive)
                    {
                        tmpConditions.Add(cond);
                    }
                }
                showNextCondition();
            }
            catch (Exception)
            { }
        }

        public List<Condition> Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }

        private void showNextCondition()
        {
            try
            {
                // Steps past each condition that is not an active question. Active checks are run
                // here, and inactive entries of either kind get a passing status without a row.
                // The loop stops at the next active question or at the end of the list.
                while (((++curCondition < conditions.Count) && ((!conditions[curCondition].isQuestion) || (!conditions[curCondition].IsActive))))
                {
                    if (conditions[curCondition].IsActive)
                    {
                        curActiveCondition++;
                        evidenceTree.BeginUpdate();
                        // AutoFocusNewNode is set in the designer, so the appended row becomes
                        // FocusedNode and the SetValue calls below write to its status column.
                        evidenceTree.AppendNode(new object[] { conditions[curCondition].DialogDescription, Status.teste }, null);
                        evidenceTree.EndUpdate();

                        if (conditions[curCondition].doCondition(building))
                        {
                            evidenceTree.FocusedNode.SetValue(1, Status.OK);
                        }
                        else
                        {
                            evidenceTree.FocusedNode.SetValue(1, Status.fehlgeschlagen);
                        }
                    }
                    else
                    {
                        // Inactive conditions count as passed, so later code that reads Status on
                        // every condition finds a value.
                        conditions[curCondition].Status = new ConditionResult(true);
                    }
                }


                // Stopped at a question: append its row and focus the status column, where
                // CustomNodeCellEdit places the yes/no buttons.
                if (curCondition < conditions.Count)
                {
                    curActiveCondition++;
                    evidenceTree.BeginUpdate();
                    // The question row starts with Status.OK in its status column until an answer
                    // replaces or keeps it.
                    evidenceTree.AppendNode(new object[] { conditions[curCondition].DialogDescription, Status.OK }, null);
                    evidenceTree.EndUpdate();
                    evidenceTree.FocusedColumn = evidenceTree.Columns[1];

                }
                else                          // alle Bedingungen überprüft
                {
                    // The overall result is the AND of all active conditions; with no active
                    // conditions it stays true.
                    bool passed = true;
                    foreach (Condition cond in conditions)
                    {
                        if (cond.IsActive)
                        {
                            passed &= cond.Status.Passed;
                        }
                    }

                    evidenceTree.BeginUpdate();
                    // Blank separator row; the headline row after it lands at curActiveCondition +
                    // 2, which NodeCellStyle makes bold.
                    evidenceTree.AppendNode(new object[] { "", "" }, null);
                    if (passed)
                    {
                        evidenceTree.AppendNode(new object[] { Text_MINEA_Basics.SEDlg_Vereinfachter_Nachweis_erbracht, "" }, null);
                        evidenceTree.AppendNode(new object[] { Text_MINEA_Basics.SEDlg_Rechnerischer_nicht_noetig, string.Empty }, null);
                    }
                    else
                    {
                        evidenceTree.AppendNode(new object[] { Text_MINEA_Basics.SEDlg_Vereinfachter_Nachweis_nicht_erbracht, "" }, null);
                        foreach (Condition cond in conditions)
                        {
                            // Lists every condition with a non-empty dialog message, including
                            // inactive ones.
                            if (cond.Status.DialogOutput != string.Empty)
                            {
                                evidenceTree.AppendNode(new object[] { cond.Status.DialogOutput, "" }, null);
                            }
                        }
                        evidenceTree.AppendNode(new object[] { "", "" }, null);
                        evidenceTree.AppendNode(new object[] { Text_MINEA_Basics.SEDlg_Info_Zurueck_zu_MainForm, string.Empty }, null);
                    }
                    evidenceTree.EndUpdate();
                    simpleOnly.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void reposYesNo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Button tags come from the designer resources; a tag other than these two does
                // nothing.
                switch (e.Button.Tag.ToString())
                {
                    case "Ja":
                        // For a no-fail question both answers pass, and only QuestionResult and
                        // the displayed text differ.
                        if (conditions[curCondition].NoFailQuestion == true)
                        {
                            conditions[curCondition].Status = new ConditionResult(true);
                            conditions[curCondition].Status.ReportOutputValues = new object[] { string.Empty };
                            conditions[curCondition].QuestionResult = true;
                            evidenceTree.FocusedNode.SetValue(1, "Ja");
                            showNextCondition();
                        }
                        else
                        {
                            // A plain Yes passes with an empty report value and leaves the row's
                            // status cell showing OK.
                            conditions[curCondition].Status = new ConditionResult(true);
                            conditions[curCondition].Status.ReportOutputValues = new object[] { string.Empty };
                            showNextCondition();
                        }
                        break;
                    case "Nein":
                        if (conditions[curCondition].NoFailQuestion == true)
                        {
                            conditions[curCondition].QuestionResult = false;
                            conditions[curCondition].Status = new ConditionResult(true);
                            conditions[curCondition].Status.ReportOutputValues = new object[] { string.Empty };
                            evidenceTree.FocusedNode.SetValue(1, "Nein");
                            showNextCondition();
                        }
                        else
                        {

                            // A No fails the condition and supplies the infix text as the value
                            // for its report format string.
                            conditions[curCondition].Status = new ConditionResult(false);
                            conditions[curCondition].Status.ReportOutputValues = new object[] { Text_MINEA_Basics.SEDlg_ConditionReportText_Infix_nicht_ };
                            evidenceTree.FocusedNode.SetValue(1, Status.fehlgeschlagen);
                            showNextCondition();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void evidenceTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Rows after the last condition row, meaning the summary, cannot be focused.
            if (e.Node.Id > curActiveCondition)
                e.CanFocus = false;
        }

        // rows without a status are not editable
        private void evidenceTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (evidenceTree.FocusedNode.GetDisplayText(1) == string.Empty)
            {
                e.Cancel = true;
            }
        }


        private void evidenceTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (1 == e.Column.AbsoluteIndex)
            {
                // Only the row of the pending question gets the yes/no buttons, and only while
                // conditions remain.
                if ((evidenceTree.Nodes.IndexOf(e.Node) == curActiveCondition) && (curCondition < conditions.Count))
                {
                    if (conditions[curCondition].isQuestion == true)
                    {
                        e.RepositoryItem = reposYesNo;
                    }
                }
            }
            else
            {
                // In the comment column, every condition row except a no-fail question gets the
                // popup memo editor; summary rows keep the default editor.
                if ((2 == e.Column.AbsoluteIndex) && (e.Node.Id <= curActiveCondition))
                {
                    if ((tmpConditions[e.Node.Id].NoFailQuestion == false) && (tmpConditions[e.Node.Id].IsActive == true))
                    {
                        e.RepositoryItem = reposComment;
                    }
                }
            }

        }

        private void evidenceTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (1 == e.Column.AbsoluteIndex)
            {
                // String values such as Ja, Nein or empty summary cells are skipped, so only
                // Status values are coloured and teste keeps the default colour.
                if ((e.Node.GetValue(1).ToString() != string.Empty) &&
                    (e.Node.GetValue(1).GetType() == typeof(Status)))
                {
                    switch ((Status)Enum.Parse(typeof(Status), e.Node.GetValue(1).ToString()))
                    {
                        case Status.OK:
                            e.Appearance.ForeColor = Color.Green;
                            break;
                        case Status.fehlgeschlagen:
                            e.Appearance.ForeColor = Color.Red;
                            break;
                    }
                }
            }
            else
            {
                // Example: three active conditions fill rows 0 to 2, so curActiveCondition is 2,
                // row 3 is blank and row 4, the pass or fail headline, is bold. Before the summary
                // exists, no row matches.
                int nctl = evidenceTree.Nodes.IndexOf(e.Node);

                if (nctl == curActiveCondition + 2)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
        }
        //End of element user comment editor closing
        private void reposComment_CloseUp(object sender, CloseUpEventArgs e)
        {
            try
            {
                // The comment is stored only when the popup closes with its value accepted on a
                // condition row.
                if ((e.CloseMode != PopupCloseMode.Cancel) && (e.AcceptValue == true) && (evidenceTree.FocusedNode.Id <= curActiveCondition))
                {
                    if (e.Value != null)
                    {
                        // Row Id counts only active conditions; the loop turns it into an index in
                        // conditions by stepping over each inactive entry at or before it.
                        // Example: conditions A, B (inactive), C and row 1: at i = 1 the index
                        // becomes 2, so the comment goes to C.
                        int dataIndex = evidenceTree.FocusedNode.Id;
                        for (int i = 0; i < conditions.Count; i++)
                        {
                            if ((dataIndex >= i) && (conditions[i].IsActive == false))
                            {
                                dataIndex++;
                            }
                        }
                        conditions[dataIndex].UserComment = e.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }
}
