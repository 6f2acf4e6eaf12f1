/*
 * Shows a building's results in a VerformControl and lets the user set a camera position and
 * picture options for a report. VerformViewer keeps the mesh results and evidence and runs the
 * base Init before the control's Init. On each result-type change it refills the entry list,
 * passes the type to the control and takes over its scale values. The dialog wraps such a viewer:
 * its constructor initialises it and finds or creates five RepGenOption entries in the report
 * settings. Shown copies the stored values into the viewer and editors, OK copies editor values
 * and the current camera back, and closing disposes the viewer's inner control.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Hosts a VerformControl and sets the scale spinner from the control's FactMax after each
    /// load.
    /// </summary>
    public class VerformViewer : BaseVerformViewer
    {
        protected MeshResults mr;
        /// <summary>
        /// Read by the result-type handler for type 2, so Init must run before that type is picked.
        /// Until then me is null, and that handler's catch leaves the freshly cleared list empty.
        /// </summary>
        protected MeshEvidence me;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up only the components container. The viewer shows no data until Init is called.
        /// </summary>
        public VerformViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the concrete render control and adds it to panelControlMain docked to fill, so
        /// it resizes with that panel.
        /// </summary>
        protected override void InitControl()
        {
            try
            {
                // Init casts baseVerformControl1 to VerformControl, so this override must keep
                // creating that type.
                baseVerformControl1 = new VerformControl();
                panelControlMain.Controls.Add(baseVerformControl1);
                baseVerformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception)
            {
            }
        }

        public void Init(BuildingDINfe building, int[] wallColors, DIN4149_fe norm, GenerateMesh gm, MeshResults mr, MeshEvidence me)
        {
            try
            {
                // Stored before anything else because the result-type handler reads me. A later
                // call replaces both values.
                this.mr = mr;
                this.me = me;
                // The base Init runs first. The control's Init then loads the data and computes
                // FactMax, which is read right after.
                Init(building, wallColors, norm, gm);
                ((VerformControl)baseVerformControl1).Init(building, wallColors, mr, gm, me);
                // With FactMax at 1 or below, the spinner keeps its value. A finite FactMax above
                // 1 is a multiple of ten, so the int cast drops nothing.
                if (baseVerformControl1.FactMax > 1.0)
                {
                    spinEditScale.Value = (int)baseVerformControl1.FactMax;
                    // Runs the scale button's handler so that the new spinner value takes effect
                    // without a click.
                    simpleButtonScale_Click(null, null);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Refills comboBoxEigenform for the chosen result type: 0 lists eight load cases, 1 lists
        /// the x and y modes with separators, and 2 lists the combinations held in me. It then
        /// passes the type to the render control and updates the scale legend.
        /// </summary>
        protected override void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int type = comboBoxEditResultType.SelectedIndex;
                // SelectedIndex is -1 when nothing is selected, and the handler then changes
                // nothing.
                if (type > -1)
                {
                    // The cast needs building to be a BuildingDINfe, otherwise the catch skips the
                    // whole refresh. The value is read for every type but used only by type 1.
                    int anzEigenform = ((BuildingDINfe)building).numberOfEigenmodes;
                    // Cleared before refilling, so entries never pile up across type changes.
                    comboBoxEigenform.Properties.Items.Clear();
                    if (type == 0)//Dynamik
                    {
                        // Always eight load cases, whatever the building.
                        for (int i = 1; i < 9; i++)
                        {
                            // GetLoadcaseName gets a zero-based index, so the entries 1 to 8 pass
                            // 0 to 7.
                            comboBoxEigenform.Properties.Items.Add(DIN4149_1053_EvidenceBase.GetLoadcaseName(i - 1, true, 8));
                        }
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_loadcase;
                    }
                    else if (type == 1)//Eigenformen
                    {
                        // The list holds the x modes, two separators, the y modes and two more
                        // separators. Y mode k therefore sits at index anzEigenform + 1 + k.
                        for (int i = 0; i < anzEigenform; i++)
                        {
                            // Labels are one-based. With three modes the list reads 1 to 3 x, two
                            // separators, 1 to 3 y and two separators, ten entries in all.
                            comboBoxEigenform.Properties.Items.Add((i + 1) + ". Eigenform x");
                        }
                        comboBoxEigenform.Properties.Items.Add("--------");
                        comboBoxEigenform.Properties.Items.Add("--------");
                        for (int i = 0; i < anzEigenform; i++)
                        {
                            comboBoxEigenform.Properties.Items.Add((i + 1) + ". Eigenform y");
                        }
                        comboBoxEigenform.Properties.Items.Add("--------");
                        comboBoxEigenform.Properties.Items.Add("--------");
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_eigenform;
                    }
                    else if (type == 2)
                    {
                        // One entry per item in me.verformData, in list order.
                        foreach (DIN4149_1053_EvidenceBase.VerformData verformData in me.verformData)
                        {
                            comboBoxEigenform.Properties.Items.Add(verformData.desc);
                        }
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_comb;
                    }
                    // The first entry is selected before ResultType is set. With zero modes in
                    // type 1 the list holds only the four separators, so index 0 is a separator.
                    comboBoxEigenform.SelectedIndex = 0;
                    // Set after the list is refilled and its first entry selected. The legend
                    // values below are read afterwards so they match the new result.
                    baseVerformControl1.ResultType = type;
                    // The same scale sync as in Init, repeated because a new result type brings a
                    // new FactMax.
                    if (baseVerformControl1.FactMax > 1.0)
                    {
                        spinEditScale.Value = (int)baseVerformControl1.FactMax;
                        simpleButtonScale_Click(null, null);
                    }
                    max = baseVerformControl1.ScaleMax;
                    min = baseVerformControl1.ScaleMin;
                    cb = baseVerformControl1.ScaleColor;
                    // Invalidate makes panelScale repaint after max, min and cb have taken the
                    // control's new scale values.
                    panelScale.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then lets the base release its own controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt dieser Methode mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}

// DIN 4149 FE (DIN4149_DIN1053_100_3D) version of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM's VerformCameraPositionForm: the same dialog on a BuildingDINfe with this module's viewer;
// its resources are those of VerformCameraPositionForm (the same .resx embedded under this name).
namespace ZALRINIX
{
    /// <summary>
    /// Form zur Auswahl der CameraPosition 
    /// </summary>
    public partial class VerformCameraPositionForm_DIN4149_3D : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owned by the caller and held by reference. OK changes its options list and pageBreak in
        /// place.
        /// </summary>
        ReportGenerationSetting rgs;
        /// <summary>
        /// Holds the camera position as the text written by VerformCameraPositionInfo.XmlToString.
        /// The next four fields hold the caption, picture height, legend width and legend side.
        /// </summary>
        RepGenOption rgo;
        RepGenOption rgoDesc;
        RepGenOption rgoPicHeight;
        RepGenOption rgoLegendWidth;
        RepGenOption rgoLegendRight;
        string data = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VerformCameraPositionForm_DIN4149_3D()
        {
            // Used without report settings: rgs and every option field stay null, so the Shown and
            // OK handlers stop at their first access and leave everything unchanged.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="rgs">ReportGenerationSetting</param>
        /// <param name="building">Gebäude</param>
        /// <param name="options">Optionen</param>
        public VerformCameraPositionForm_DIN4149_3D(ReportGenerationSetting rgs, BuildingDINfe building,
            Options options)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Any exception here leaves the remaining option fields null. The later handlers then
            // fail inside their own empty catch blocks, so those settings silently stay unchanged.
            try
            {
                // Not copied, so a Cancel simply leaves this object untouched.
                this.rgs = rgs;
                List<string> eigenformStrings = new List<string>();
                for (int i = 0; i < building.numberOfEigenmodes; i++)
                {
                    eigenformStrings.Add(string.Format(Properties.Text_DIN4149_fe.FormatStr_n_Eigenform, i + 1));
                }

                // The viewer must be initialised before NoAnimation and SetActive, and before the
                // Shown handler applies a camera position to it.
                verformViewer1.Init(building, options.wallColors, null, building.gm, building.mr, building.me);

                verformViewer1.NoAnimation();
                verformViewer1.SetActive();

                //----------------------------------------------------------------------------
                bool found = false;
                // Each option is looked up by both description and type. An entry with the right
                // description but a different type is not matched, and a second entry is appended
                // beside it. Only the first match is used.
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpi" && r.typ == "VerformCameraPositionInfo")
                    {
                        data = r.value;
                        found = true;
                        // rgo refers to the entry inside the list, so the camera text written on
                        // OK reaches the settings without the entry being added again.
                        rgo = r;
                        break;
                    }
                }
                // A missing camera entry is made with an empty value, so the Shown handler fits
                // the view instead of restoring a camera; new entries join the list only on OK.
                if (found == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpi";
                    r.typ = "VerformCameraPositionInfo";
                    r.value = "";
                    rgo = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpiDesc" && r.typ == "String")
                    {
                        found = true;
                        // A found entry is reused as is, keeping any caption already stored in it.
                        rgoDesc = r;
                        break;
                    }
                }
                if (found == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiDesc";
                    r.typ = "String";
                    r.value = "";
                    rgoDesc = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                foreach (RepGenOption r in rgs.options)
                {
                    // Int entries hold their number as text. Shown parses it with Convert.ToInt32
                    // and OK writes it back as an int string.
                    if (r.description == "cpiPicHeight" && r.typ == "Int")
                    {
                        found = true;
                        rgoPicHeight = r;
                        break;
                    }
                }
                if (found == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiPicHeight";
                    r.typ = "Int";
                    // "0" marks an unset height. The Shown handler only shows positive values.
                    r.value = "0";
                    rgoPicHeight = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpiLegendWidth" && r.typ == "Int")
                    {
                        found = true;
                        rgoLegendWidth = r;
                        break;
                    }
                }
                if (found == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiLegendWidth";
                    r.typ = "Int";
                    // Uses the same "0" unset marker as the picture height.
                    r.value = "0";
                    rgoLegendWidth = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpiLegendRight" && r.typ == "Bool")
                    {
                        found = true;
                        rgoLegendRight = r;
                        break;
                    }
                }
                if (found == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiLegendRight";
                    r.typ = "Bool";
                    // Kept as the text form of a bool, because the Shown handler reads it back
                    // with Convert.ToBoolean.
                    r.value = "false";
                    rgoLegendRight = r;
                }
            }
            catch (Exception exc)
            {

            }
        }

        //-------------------------------------------------------------------------------

        private void CameraPositionForm_Shown(object sender, EventArgs e)
        {
            // Shown fires once the form is first displayed, after the constructor, so the viewer
            // is already initialised when a camera is applied.
            try
            {
                // An empty value means no camera position has been saved yet, so the view is
                // fitted to the building. A stored value that fails to parse leaves the viewer in
                // its state after Init, without a Fit.
                if (rgo.value != "")
                {
                    VerformCameraPositionInfo cpi = null;
                    // cpi is filled through the ref parameter, and it is applied only on a true
                    // result.
                    if (VerformCameraPositionInfo.StringToXml(rgo.value, ref cpi) == true)
                    {
                        verformViewer1.SetCPI(cpi);
                    }
                }
                else
                {
                    verformViewer1.Fit();
                }
                //----------------------------------------------------------------------------
                if (rgoDesc.value != "")
                {
                    // An empty caption leaves the editor at its designer text.
                    textEditDesc.Text = rgoDesc.value;
                }
                //----------------------------------------------------------------------------
                if (rgoPicHeight.value != "")
                {
                    // u stays 0 when Convert.ToInt32 throws, for example on "12.5" or on a number
                    // too large for an int.
                    int u = 0;
                    try
                    {
                        u = Convert.ToInt32(rgoPicHeight.value);
                    }
                    catch (Exception exc)
                    {

                    }
                    // Zero, negative or unparsable heights leave the editor at its designer text
                    // instead of showing the stored number.
                    if (u > 0)
                    {
                        textEditPicHeight.Text = u.ToString();
                    }
                }
                //----------------------------------------------------------------------------
                if (rgoLegendWidth.value != "")
                {
                    // The same parsing rule as for the picture height: "150" is shown, while "abc"
                    // leaves u at 0 and the editor unchanged.
                    int u = 0;
                    try
                    {
                        u = Convert.ToInt32(rgoLegendWidth.value);
                    }
                    catch (Exception exc)
                    {

                    }
                    if (u > 0)
                    {
                        textEditLegendWidth.Text = u.ToString();
                    }
                }
                //----------------------------------------------------------------------------
                if (rgoLegendRight.value != "")
                {
                    bool b = false;
                    try
                    {
                        // An unparsable value falls back to false and still unchecks the box.
                        b = Convert.ToBoolean(rgoLegendRight.value);
                    }
                    catch (Exception exc)
                    {

                    }
                    checkEditLegendRight.Checked = b;
                }
                //----------------------------------------------------------------------------
                comboBoxEditPageBreak.SelectedIndex = (int)this.rgs.pageBreak;
            }
            catch (Exception exc)
            {

            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Caption, picture height, legend width, legend side, camera position and page
                // break are all written here, so closing with Cancel keeps the report settings as
                // they were.
                textEditDesc_TextChanged(sender, e);
                // The handlers are called directly with the OK button's sender and args, and none
                // of them reads those arguments.
                textEditPicHeight_EditValueChanged(sender, e);
                textEditLegendHeight_EditValueChanged(sender, e);
                checkEditLegendRight_EditValueChanged(sender, e);
                // Entries found in the constructor are already in the list, so Contains stops them
                // from being added a second time.
                foreach (RepGenOption r in new RepGenOption[] { rgo, rgoDesc, rgoPicHeight, rgoLegendWidth, rgoLegendRight })
                    if (!rgs.options.Contains(r)) rgs.options.Add(r);
                // GetCPI reads the viewer's current camera, and XmlToString writes the text
                // straight into rgo.value through ref.
                VerformCameraPositionInfo.XmlToString(verformViewer1.GetCPI(), ref rgo.value);
                // The reverse of the mapping in Shown: the combo index becomes the PageBreak
                // value.
                rgs.pageBreak = (PageBreak)comboBoxEditPageBreak.SelectedIndex;
            }
            catch (Exception exc)
            {

            }
        }

        private void textEditDesc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Called on OK, so the option takes the editor text only then.
                rgoDesc.value = textEditDesc.Text;
            }
            catch (Exception exc)
            {

            }
        }

        private void VerformCameraPositionForm_Resize(object sender, EventArgs e)
        {

        }

        private void textEditPicHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int u = 0;
                try
                {
                    // Text that is not an integer is stored as "0", which the Shown handler treats
                    // as unset.
                    u = Convert.ToInt32(textEditPicHeight.Text);
                }
                catch (Exception exc)
                {

                }
                // Negative numbers are stored as typed, for example "-5", and Shown later ignores
                // them.
                rgoPicHeight.value = u.ToString();
            }
            catch (Exception exc)
            {

            }
        }

        private void textEditLegendHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int u = 0;
                try
                {
                    // The width editor is read here despite the handler's name. Text that is not
                    // an integer is stored as "0".
                    u = Convert.ToInt32(textEditLegendWidth.Text);
                }
                catch (Exception exc)
                {

                }
                // "120" is stored as "120", while "12px" becomes "0".
                rgoLegendWidth.value = u.ToString();
            }
            catch (Exception exc)
            {

            }
        }

        private void checkEditLegendRight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Stored as "True" or "False", which Convert.ToBoolean reads back regardless of
                // case.
                rgoLegendRight.value = checkEditLegendRight.Checked.ToString();
            }
            catch (Exception exc)
            {

            }
        }

        private void VerformCameraPositionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The inner render control is released when the dialog closes. The components
                // container does not include it.
                verformViewer1.baseVerformControl1.Dispose();
            }
            catch (Exception exc)
            {

            }
        }
    }
}

namespace ZALRINIX
{
    partial class VerformCameraPositionForm_DIN4149_3D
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

        /// <summary>
        /// Designer layout. OK and Cancel close the dialog through their DialogResult, and Enter
        /// and Esc trigger them through AcceptButton and CancelButton. Only Shown, FormClosed and
        /// Resize are wired here, and no edit handler is wired, so those run only from OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerformCameraPositionForm_DIN4149_3D));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            this.textEditDesc = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEditPicHeight = new DevExpress.XtraEditors.TextEdit();
            this.checkEditLegendRight = new DevExpress.XtraEditors.CheckEdit();
            this.textEditLegendWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLegendWidth = new DevExpress.XtraEditors.LabelControl();
            this.groupControlReportOptions = new DevExpress.XtraEditors.GroupControl();
            this.verformViewer1 = new VerformViewer();
            this.labelControlPageBreak = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPageBreak = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPicHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLegendRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReportOptions)).BeginInit();
            this.groupControlReportOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPageBreak.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlDesc
            // 
            resources.ApplyResources(this.labelControlDesc, "labelControlDesc");
            this.labelControlDesc.Name = "labelControlDesc";
            // 
            // textEditDesc
            // 
            resources.ApplyResources(this.textEditDesc, "textEditDesc");
            this.textEditDesc.Name = "textEditDesc";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // textEditPicHeight
            // 
            resources.ApplyResources(this.textEditPicHeight, "textEditPicHeight");
            this.textEditPicHeight.Name = "textEditPicHeight";
            // 
            // checkEditLegendRight
            // 
            resources.ApplyResources(this.checkEditLegendRight, "checkEditLegendRight");
            this.checkEditLegendRight.Name = "checkEditLegendRight";
            this.checkEditLegendRight.Properties.Caption = resources.GetString("checkEditLegendRight.Properties.Caption");
            // 
            // textEditLegendWidth
            // 
            resources.ApplyResources(this.textEditLegendWidth, "textEditLegendWidth");
            this.textEditLegendWidth.Name = "textEditLegendWidth";
            // 
            // labelControlLegendWidth
            // 
            resources.ApplyResources(this.labelControlLegendWidth, "labelControlLegendWidth");
            this.labelControlLegendWidth.Name = "labelControlLegendWidth";
            // 
            // groupControlReportOptions
            // 
            this.groupControlReportOptions.Controls.Add(this.labelControlPageBreak);
            this.groupControlReportOptions.Controls.Add(this.comboBoxEditPageBreak);
            this.groupControlReportOptions.Controls.Add(this.labelControlDesc);
            this.groupControlReportOptions.Controls.Add(this.checkEditLegendRight);
            this.groupControlReportOptions.Controls.Add(this.textEditLegendWidth);
            this.groupControlReportOptions.Controls.Add(this.textEditDesc);
            this.groupControlReportOptions.Controls.Add(this.labelControlLegendWidth);
            this.groupControlReportOptions.Controls.Add(this.labelControl1);
            this.groupControlReportOptions.Controls.Add(this.textEditPicHeight);
            resources.ApplyResources(this.groupControlReportOptions, "groupControlReportOptions");
            this.groupControlReportOptions.Name = "groupControlReportOptions";
            // 
            // verformViewer1
            // 
            resources.ApplyResources(this.verformViewer1, "verformViewer1");
            this.verformViewer1.Name = "verformViewer1";
            // 
            // labelControlPageBreak
            // 
            resources.ApplyResources(this.labelControlPageBreak, "labelControlPageBreak");
            this.labelControlPageBreak.Name = "labelControlPageBreak";
            // 
            // comboBoxEditPageBreak
            // 
            resources.ApplyResources(this.comboBoxEditPageBreak, "comboBoxEditPageBreak");
            this.comboBoxEditPageBreak.Name = "comboBoxEditPageBreak";
            this.comboBoxEditPageBreak.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditPageBreak.Properties.Buttons"))))});
            this.comboBoxEditPageBreak.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditPageBreak.Properties.Items"),
            resources.GetString("comboBoxEditPageBreak.Properties.Items1"),
            resources.GetString("comboBoxEditPageBreak.Properties.Items2"),
            resources.GetString("comboBoxEditPageBreak.Properties.Items3"),
            resources.GetString("comboBoxEditPageBreak.Properties.Items4")});
            this.comboBoxEditPageBreak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // VerformCameraPositionForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.verformViewer1);
            this.Controls.Add(this.groupControlReportOptions);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "VerformCameraPositionForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VerformCameraPositionForm_FormClosed);
            this.Shown += new System.EventHandler(this.CameraPositionForm_Shown);
            this.Resize += new System.EventHandler(this.VerformCameraPositionForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPicHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLegendRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLegendWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlReportOptions)).EndInit();
            this.groupControlReportOptions.ResumeLayout(false);
            this.groupControlReportOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPageBreak.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlDesc;
        private DevExpress.XtraEditors.TextEdit textEditDesc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEditPicHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditLegendRight;
        private DevExpress.XtraEditors.TextEdit textEditLegendWidth;
        private DevExpress.XtraEditors.LabelControl labelControlLegendWidth;
        private DevExpress.XtraEditors.GroupControl groupControlReportOptions;
        /// <summary>
        /// Its camera is restored in Shown, read on OK and its inner control disposed on
        /// FormClosed.
        /// </summary>
        private VerformViewer verformViewer1;
        private DevExpress.XtraEditors.LabelControl labelControlPageBreak;
        /// <summary>
        /// Has five fixed entries. HideTextEditor allows only list items, so SelectedIndex maps
        /// straight to a PageBreak value.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPageBreak;
    }
}
