/*
 * Keeps a checklist of evidence items for a building and decides whether the building passes it.
 * SimpleEvidence_v2 holds a flat itemList of SeItem entries, and its list properties build fresh
 * filtered views of that list (user inputs, simple or assist questions, calculations, report table
 * rows) on each read, mostly skipping inactive entries. DoCalc runs each active calculation
 * entry's delegate with the building, the entry and the owning evidence object; EvidenceStatus is
 * then true only when every active question holds a true conditionResult. SeItem carries one
 * entry's value, its dialog and report text templates with their format arguments, its table
 * placement and its visibility flags. LocalizedDescriptionAttribute looks descriptions up in
 * resources, and simpleFloorNumberDialog asks for a whole floor count from 1 to 8 plus a confirmed
 * identical-floors choice.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace ZALRINIX
{
    /// <summary>
    /// The key is resolved once, when the attribute instance is constructed, using the culture
    /// current at that moment; later culture changes do not alter an existing instance's
    /// description.
    /// </summary>
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Shared by every instance, and public and writable, so replacing it changes the lookups
        /// made for attributes constructed afterwards.
        /// </summary>
        public static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(EnumTranslation_DIN_EN_v2));

        private static string Localize(string key)
        {
            return resourceManager.GetString(key, System.Globalization.CultureInfo.CurrentCulture);
        }

        public LocalizedDescriptionAttribute(string key)
            : base(Localize(key))
        {
        }
    }


    public class SimpleEvidence_v2
    {
        /// <summary>
        /// Handed unchanged to every calculation delegate in DoCalc; if it was never assigned, the
        /// delegates receive null.
        /// </summary>
        public Building b;

        /// <summary>
        /// Unlike SimpleList, both accessors include inactive entries. The getter is true when no
        /// Simple question has a false result, so an empty list yields true; the setter writes the
        /// same value into every Simple question.
        /// </summary>
        public bool AllSimpleChecked
        {
            get
            {
                bool val = true;
                foreach (SeItem item in itemList)
                {
                    if (item.mainCategory == SeMainCategory.Question &&
                        item.subCategory == SeSubCategory.Simple &&
                        !item.conditionResult)
                    {
                        val = false;
                        break;
                    }
                }
                return val;
            }
            set
            {
                foreach (SeItem item in itemList)
                {
                    if (item.mainCategory == SeMainCategory.Question &&
                        item.subCategory == SeSubCategory.Simple)
                    {
                        item.conditionResult = value;
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as AllSimpleChecked, applied to Assist questions and also covering inactive
        /// entries.
        /// </summary>
        public bool AllAssistChecked
        {
            get
            {
                bool val = true;
                foreach (SeItem item in itemList)
                {
                    if (item.mainCategory == SeMainCategory.Question &&
                        item.subCategory == SeSubCategory.Assist &&
                        !item.conditionResult)
                    {
                        val = false;
                        break;
                    }
                }
                return val;
            }
            set
            {
                foreach (SeItem item in itemList)
                {
                    if (item.mainCategory == SeMainCategory.Question &&
                        item.subCategory == SeSubCategory.Assist)
                    {
                        item.conditionResult = value;
                    }
                }
            }
        }

        /// <summary>
        /// Each read builds a new list, so adding or removing entries here leaves itemList
        /// unchanged, while edits to the returned entries do reach the originals.
        /// </summary>
        public List<SeItem> UserInputList
        {
            get
            {
                List<SeItem> tmp = new List<SeItem>();
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.mainCategory == SeMainCategory.UserInput)
                        {
                            tmp.Add(item);
                        }
                    }
                }
                return tmp;
            }
        }

        public List<SeItem> SimpleList
        {
            get
            {
                List<SeItem> tmp = new List<SeItem>();
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.mainCategory == SeMainCategory.Question &&
                            item.subCategory == SeSubCategory.Simple)
                        {
                            tmp.Add(item);
                        }
                    }
                }
                return tmp;
            }
        }

        public List<SeItem> AssistList
        {
            get
            {
                List<SeItem> tmp = new List<SeItem>();
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.mainCategory == SeMainCategory.Question &&
                            item.subCategory == SeSubCategory.Assist)
                        {
                            tmp.Add(item);
                        }
                    }
                }
                return tmp;
            }
        }

        public List<SeItem> CalcList
        {
            get
            {
                List<SeItem> tmp = new List<SeItem>();
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.mainCategory == SeMainCategory.Question &&
                            item.subCategory == SeSubCategory.Calculation)
                        {
                            tmp.Add(item);
                        }
                    }
                }
                return tmp;
            }
        }

        /// <summary>
        /// Same as CalcList but also drops entries whose guiVisible flag is false, so calculations
        /// hidden from the GUI still run and still count.
        /// </summary>
        public List<SeItem> CalcListGUI
        {
            get
            {
                List<SeItem> tmp = new List<SeItem>();
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.guiVisible &&
                            item.mainCategory == SeMainCategory.Question &&
                            item.subCategory == SeSubCategory.Calculation)
                        {
                            tmp.Add(item);
                        }
                    }
                }
                return tmp;
            }
        }
        /// <summary>
        /// Selects by table index and report visibility regardless of category, keeping itemList
        /// order; an unused index returns an empty list.
        /// </summary>
        public List<SeItem> GetTableList(int tableIndex)
        {
            List<SeItem> tmp = new List<SeItem>();
            foreach (SeItem item in itemList)
            {
                if (!item.inactive)
                {
                    if (item.tableIndex == tableIndex && item.reportVisible)
                    {
                        tmp.Add(item);
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// Its order is the order of every derived view and of calculation runs in DoCalc. That
        /// matters if a delegate reads another entry through GetById.
        /// </summary>
        public List<SeItem> itemList = new List<SeItem>();

        public void DoCalc()
        {
            try
            {
                foreach (SeItem item in itemList)
                {
                    if (!item.inactive)
                    {
                        if (item.mainCategory == SeMainCategory.Question &&
                            item.subCategory == SeSubCategory.Calculation)
                        {
                            // The result is reset before the delegate runs, so a calculation entry
                            // without a delegate stays false and makes EvidenceStatus false.
                            item.conditionResult = false;
                            if (item.ItemCalcMethod != null)
                            {
                                // Cleared so the delegate fills ReportFormatValues afresh rather
                                // than adding to values from an earlier run.
                                item.ReportFormatValues.Clear();
                                // If any delegate throws, the empty catch ends the whole loop;
                                // entries after it are not reset and keep their previous results.
                                item.ItemCalcMethod(this.b, item, this);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Checks active questions of every subcategory, Simple, Assist and Calculation alike, and
        /// is true when there are none. Example: an active Simple question that is true, an
        /// inactive Assist question that is false and an active Calculation that is false give
        /// false, because of the calculation.
        /// </summary>
        public bool EvidenceStatus
        {
            get
            {
                try
                {
                    bool tmp = true;
                    foreach (SeItem item in itemList)
                    {
                        if (!item.inactive)
                        {
                            if (item.mainCategory == SeMainCategory.Question && !item.conditionResult)
                            {
                                tmp = false;
                                break;
                            }
                        }
                    }
                    return tmp;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Linear search over all entries, inactive ones included; with duplicate ids the first
        /// match wins, and an unknown id gives null.
        /// </summary>
        public SeItem GetById(string id)
        {
            try
            {
                foreach (SeItem item in itemList)
                {
                    if (item.id == id)
                    {
                        return item;
                    }
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class SeItem
    {
        // GUI Stuff
        public SeMainCategory mainCategory = SeMainCategory.Question;
        public SeSubCategory subCategory;
        /// <summary>
        /// Invoked only by DoCalc, and only for active calculation questions, with the building,
        /// this entry and the owning evidence object; it is expected to set conditionResult and
        /// fill the report values.
        /// </summary>
        public seItemCalcMethod ItemCalcMethod;
        public Form helpForm;

        public string id = "";

        public int intValue;
        public double doubleValue;

        public bool conditionResult;

        // Dropdown
        public Type enumType;
        /// <summary>
        /// Stays -1 until a constructor or the Value setter supplies an index; Value returns it as
        /// stored.
        /// </summary>
        public int dropDownIndex = -1;

        public string dialogText = "";

        // Report
        public string reportText = "";
        /// <summary>
        /// Arguments for the report string chosen by ReportFormatStringIndex; FormattedReportText
        /// formats them into that string and appends the result to the report text.
        /// </summary>
        public List<object> ReportFormatValues = new List<object>();
        public List<string> ReportFormatStrings = new List<string>();
        /// <summary>
        /// Selects one entry of ReportFormatStrings; a negative or too large index makes
        /// FormattedReportText append nothing.
        /// </summary>
        public int ReportFormatStringIndex = 0;

        // Dialog Variable Strings
        public List<object> DialogTextFormatValues = new List<object>();

        public string normCategory = "";

        // Dialog and report
        public List<object> ReportTextFormatValues = new List<object>();

        public bool guiVisible = true;
        public bool reportVisible = true;
        /// <summary>
        /// Excluded from the filtered lists, DoCalc and EvidenceStatus, but still seen by
        /// AllSimpleChecked, AllAssistChecked and GetById.
        /// </summary>
        public bool inactive = false;

        // The tables
        public List<List<List<object>>> data = new List<List<List<object>>>();
        /// <summary>
        /// Table number matched by GetTableList.
        /// </summary>
        public int tableIndex = 0;

        // ReportTable descriptions
        public List<List<reportGeneration.ColDesc>> para = new List<List<reportGeneration.ColDesc>>();

        public object advancedStatusObject = null;

        public SeItem()
        {

        }

        public SeItem(
            string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.tableIndex = tableIndex;
        }

        /// <summary>
        /// The treeListText parameter is stored as dialogText, which TreeListText formats for
        /// display.
        /// </summary>
        public SeItem(string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            string treeListText,
            string reportText,
            string normCategory,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.dialogText = treeListText;
            this.reportText = reportText;
            this.normCategory = normCategory;

            this.tableIndex = tableIndex;
        }

        public SeItem(
            string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            string treeListText,
            string reportText,
            string normCategory,
            seItemCalcMethod itemCalcMethod,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.dialogText = treeListText;
            this.reportText = reportText;
            this.normCategory = normCategory;

            this.ItemCalcMethod = itemCalcMethod;
            this.tableIndex = tableIndex;
        }

        public SeItem(string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            string treeListText,
            string reportText,
            string normCategory,
            Type enumType,
            int dropDownIndex,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.dialogText = treeListText;
            this.reportText = reportText;
            this.normCategory = normCategory;

            this.enumType = enumType;
            this.dropDownIndex = dropDownIndex;
            this.tableIndex = tableIndex;
        }

        public SeItem(string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            string treeListText,
            string reportText,
            string normCategory,
            int intValue,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.dialogText = treeListText;
            this.reportText = reportText;
            this.normCategory = normCategory;

            this.intValue = intValue;
            this.tableIndex = tableIndex;
        }

        public SeItem(string id,
            SeMainCategory mainCategory,
            SeSubCategory subCategory,
            string treeListText,
            string reportText,
            string normCategory,
            double doubleValue,
            int tableIndex)
        {
            this.id = id;
            this.mainCategory = mainCategory;
            this.subCategory = subCategory;
            this.dialogText = treeListText;
            this.reportText = reportText;
            this.normCategory = normCategory;

            this.doubleValue = doubleValue;
            this.tableIndex = tableIndex;
        }

        /// <summary>
        /// Example: dialogText "{0} floors" with DialogTextFormatValues [3] gives "\n3 floors\n".
        /// If formatting throws, for instance when a placeholder has no argument, the raw
        /// dialogText is returned without the surrounding newlines.
        /// </summary>
        public String TreeListText
        {
            get
            {
                try
                {
                    if (this.DialogTextFormatValues.Count > 0)
                    {
                        return "\n" + String.Format(this.dialogText, this.DialogTextFormatValues.ToArray()) + "\n";
                    }
                    else
                    {
                        return "\n" + this.dialogText + "\n";
                    }
                }
                catch (Exception)
                {
                    return this.dialogText;
                }
            }
        }

        /// <summary>
        /// Formats reportText only when arguments exist; a template with braces but no arguments is
        /// returned literally, and a format failure also returns the raw template.
        /// </summary>
        public String ReportText
        {
            get
            {
                try
                {
                    if (this.ReportTextFormatValues.Count > 0)
                    {
                        return String.Format(this.reportText, this.ReportTextFormatValues.ToArray());
                    }
                    else
                    {
                        return this.reportText;
                    }
                }
                catch (Exception)
                {
                    return this.reportText;
                }
            }
        }


        /// <summary>
        /// The getter returns a bool for questions and an int or double for user inputs by
        /// subcategory; any other combination returns null. The setter swallows conversion errors,
        /// so a value of the wrong type, such as a string for a question, is silently ignored.
        /// Convert rounds doubles when setting an int, so 2.6 becomes 3.
        /// </summary>
        public Object Value
        {
            get
            {
                if (this.mainCategory == SeMainCategory.Question)
                {
                    return this.conditionResult;
                }
                else if (this.mainCategory == SeMainCategory.UserInput)
                {
                    if (this.subCategory == SeSubCategory.Dropdown)
                    {
                        return this.dropDownIndex;
                    }
                    else if (this.subCategory == SeSubCategory.Int)
                    {
                        return this.intValue;
                    }
                    else if (this.subCategory == SeSubCategory.Double)
                    {
                        return this.doubleValue;
                    }
                }
                return null;
            }
            set
            {
                try
                {
                    if (this.mainCategory == SeMainCategory.Question)
                    {
                        this.conditionResult = (bool)value;
                    }
                    else if (this.mainCategory == SeMainCategory.UserInput)
                    {
                        if (this.subCategory == SeSubCategory.Dropdown)
                        {
                            this.dropDownIndex = Convert.ToInt32(value);
                        }
                        else if (this.subCategory == SeSubCategory.Int)
                        {
                            this.intValue = Convert.ToInt32(value);
                        }
                        else if (this.subCategory == SeSubCategory.Double)
                        {
                            this.doubleValue = Convert.ToDouble(value);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds the formatted report text, then appends the selected report format string.
        /// Example: reportText "Wall {0}: " with ["A"], ReportFormatStrings ["ok", "{0} cm too
        /// thin"], index 1 and ReportFormatValues [3] give "Wall A: 3 cm too thin".
        /// </summary>
        public String FormattedReportText
        {
            get
            {
                String retVal = this.reportText;
                try
                {
                    if (this.ReportTextFormatValues.Count > 0)
                    {
                        retVal = String.Format(this.reportText, this.ReportTextFormatValues.ToArray());
                    }
                    // The bounds check keeps an unset or stale index from reaching the list
                    // indexer; if the second format throws, the catch returns the text built so
                    // far.
                    if (this.ReportFormatStrings.Count > 0 && this.ReportFormatStringIndex < this.ReportFormatStrings.Count && this.ReportFormatStringIndex >= 0)
                    {
                        retVal += String.Format(this.ReportFormatStrings[this.ReportFormatStringIndex], this.ReportFormatValues.ToArray());
                    }
                    return retVal;
                }
                catch (Exception)
                {
                    return retVal;
                }
            }
        }
    }

    /// <summary>
    /// Summary description for simpleFloorNumberDialog.
    /// </summary>
    public class simpleFloorNumberDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public simpleFloorNumberDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(simpleFloorNumberDialog));
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.numberOfFloors = new DevExpress.XtraEditors.SpinEdit();
            this.floorsIdentical = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // cancel
            //
            this.cancel.CausesValidation = false;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            //
            // ok
            //
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            //
            // numberOfFloors
            //
            resources.ApplyResources(this.numberOfFloors, "numberOfFloors");
            this.numberOfFloors.Name = "numberOfFloors";
            this.numberOfFloors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numberOfFloors.Properties.IsFloatValue = false;
            this.numberOfFloors.Properties.Mask.EditMask = resources.GetString("numberOfFloors.Properties.Mask.EditMask");
            this.numberOfFloors.Properties.MaxValue = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numberOfFloors.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            //
            // floorsIdentical
            //
            resources.ApplyResources(this.floorsIdentical, "floorsIdentical");
            this.floorsIdentical.Name = "floorsIdentical";
            this.floorsIdentical.Properties.Caption = resources.GetString("floorsIdentical.Properties.Caption");
            this.floorsIdentical.CheckedChanged += new System.EventHandler(this.floorsIdentical_CheckedChanged);
            //
            // simpleFloorNumberDialog
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.floorsIdentical);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numberOfFloors);
            this.Name = "simpleFloorNumberDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numberOfFloors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.floorsIdentical.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The spin editor is limited to whole numbers from 1 to 8 in InitializeComponent.
        /// Convert.ToInt32 turns a null EditValue into 0.
        /// </summary>
        public int NumberOfFloors
        {
            get
            {
                return Convert.ToInt32(numberOfFloors.EditValue);
            }
            set
            {
                numberOfFloors.EditValue =value;
            }
        }

        public Boolean SingleFloorPlan
        {
            get
            {
                return floorsIdentical.Checked;
            }
            set
            {
                floorsIdentical.Checked = value;
            }
        }

        /// <summary>
        /// Protected rather than private, so derived dialogs can reach the controls.
        /// </summary>
        protected SimpleButton cancel;
        protected SimpleButton ok;
        protected System.Windows.Forms.Label label6;
        protected SpinEdit numberOfFloors;
        protected CheckEdit floorsIdentical;

        /// <summary>
        /// Only switching the box on asks for confirmation; any answer but Yes unchecks it again.
        /// Resetting to false does not prompt a second time, because the handler acts only when the
        /// box is checked.
        /// </summary>
        private void floorsIdentical_CheckedChanged(object sender, EventArgs e)
        {
            if (this.floorsIdentical.Checked)
            {
                if (System.Windows.Forms.DialogResult.Yes != DevExpress.XtraEditors.XtraMessageBox.Show(Text_MINEA_Basics.simpleFloorNumberDlgQuestion_SFP_Modus_aktivieren, Text_Common.MsgBoxHeader_Sind_Sie_sicher, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
                {
                    this.floorsIdentical.Checked = false;
                }
            }
        }
    }
}
