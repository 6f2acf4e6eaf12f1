/*
 * Specialises the eigenform viewer and builds a report dialog on top of it. EigenformViewer swaps
 * in an EigenformControl in InitControl, forwards Init to both its base and that control, and
 * lists one combobox entry per eigenmode of the building. CameraPositionForm_DIN4149_3D reads the
 * eigenform index from the report setting's id, initialises the viewer without animation, and
 * finds or prepares four report options. When shown, it restores the camera and the editors from
 * those options, and OK writes them back. On closing, after OK or Cancel alike, it stops the
 * viewer's animation and disposes its control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace ZALRINIX
{
    /// <summary>
    /// building, baseEigenformControl1, panelControlMain and comboBoxEditEigenform are inherited
    /// from BaseEigenformViewer.
    /// </summary>
    public class EigenformViewer : BaseEigenformViewer
    {
        protected MeshResults mr;
        private IContainer components = null;

        public EigenformViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces baseEigenformControl1 with an EigenformControl that fills the main panel. The
        /// cast in Init depends on this type; if that cast fails, the exception is swallowed and
        /// the control stays uninitialised.
        /// </summary>
        protected override void InitControl()
        {
            try
            {
                baseEigenformControl1 = new EigenformControl();
                panelControlMain.Controls.Add(baseEigenformControl1);
                baseEigenformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes all internal variables 
        /// </summary>
        /// <param name="building"></param>
        /// <param name="wallColors">The column array</param>
        /// <param name="norm"></param>
        /// <param name="gm"></param>
        /// <param name="mr"></param>
        public void Init(BuildingDINfe building, int[] wallColors, DIN4149_fe norm, GenerateMesh gm, MeshResults mr)
        {
            try
            {
                // mr is stored first, then the base Init runs with the norm, and only then does
                // the control receive the building, colours, results and mesh. The control's Init
                // also loads the deformation data.
                this.mr = mr;
                Init(building, wallColors, norm, gm);
                ((EigenformControl) baseEigenformControl1).Init(building, wallColors, mr, gm);
            }
            catch (Exception)
            {
            }
        }

        protected override void InitEigenformCombobox()
        {
            try
            {
                // Clearing first stops repeated calls from appending duplicates. Entries are
                // labelled from 1, while their position is the zero-based mode index: with
                // numberOfEigenmodes 3, indexes 0 to 2 carry labels 1 to 3.
                comboBoxEditEigenform.Properties.Items.Clear();
                for (var i = 0; i < ((BuildingDINfe) building).numberOfEigenmodes; ++i)
                    comboBoxEditEigenform.Properties.Items.Add(
                        string.Format(Text_DIN4149_fe.FormatStr_n_Eigenform, i + 1));
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}

// DIN 4149 FE (DIN4149_DIN1053_100_3D) version of DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM's CameraPositionForm: the same dialog on a BuildingDINfe with this module's viewer;
// its resources are those of CameraPositionForm (the same .resx embedded under this name).
namespace ZALRINIX
{
    public partial class CameraPositionForm_DIN4149_3D : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Settings entry this dialog edits; the four RepGenOption fields point into its options
        /// list (new ones join it on OK), and the editors are written into them only on OK.
        /// </summary>
        private ReportGenerationSetting rgs;
        /// <summary>
        /// The constructor matches each option by both description and typ:
        /// "cpi"/"CameraPositionInfo" holds the serialized camera, "cpiDesc"/"String" the caption,
        /// "cpiHeight"/"Int" the height, and "cpiRotate"/"Bool" the rotation flag.
        /// </summary>
        private RepGenOption rgo;
        private RepGenOption rgoDesc;
        private RepGenOption rgoHeight;
        private RepGenOption rgoRotate;
        /// <summary>
        /// Zero-based eigenform index, shown as index + 1 in the title. It starts from rgs.id and
        /// is replaced in Shown by the stored camera's value when that string parses.
        /// </summary>
        private int eigenform;
        private string data = "";
        public CameraPositionForm_DIN4149_3D()
        {
            InitializeComponent();
            // set DPI-dependent scale
            Global.SetScale(this);
        }

        public CameraPositionForm_DIN4149_3D(ReportGenerationSetting rgs, BuildingDINfe building,
            Options options)
        {
            InitializeComponent();
            // set DPI-dependent scale
            Global.SetScale(this);
            try
            {
                // The id is split at backslashes, and the second segment is parsed after "Lc" is
                // removed, so "a\Lc2" gives 2. A single segment makes sa[1] throw, which sets
                // eigenform to -1; an empty id leaves it at 0.
                string[] sa = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (sa.Length > 0)
                {
                    int lc = -1;
                    try
                    {
                        lc = Convert.ToInt32(sa[1].Replace("Lc", ""));
                    } catch (Exception) { }
                    eigenform = lc;
                }
                this.rgs = rgs;

                List<string> lcLines = new List<string>();
                for (int e = 0; e < building.numberOfEigenmodes; e++)
                {
                    lcLines.Add(string.Format(Properties.Text_DIN4149_fe.CamPosForm_ListItem_nte_Eigenform, e + 1));
                }

                // The norm argument is null here. The viewer receives the building's own mesh and
                // results, and animation is switched off for this dialog.
                eigenformViewer1.Init(building, options.wallColors, null, building.gm, building.mr);
                eigenformViewer1.NoAnimation();

                bool bBuild = false;
                // Only the first option matching both keys is used; any later duplicates are
                // ignored.
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpi" && option.typ == "CameraPositionInfo")
                    {
                        data = option.value;
                        bBuild = true;
                        rgo = option;
                        break;
                    }
                }
                // New options are added to rgs.options only on OK, so Cancel leaves the list as
                // it was.
                if (bBuild == false)
                {
                    // A missing camera option defaults to an empty value, which Shown treats as
                    // having no stored camera, so it calls Fit.
                    RepGenOption r = new RepGenOption();
                    r.description = "cpi";
                    r.typ = "CameraPositionInfo";
                    r.value = "";
                    rgo = r;
                }
                
                bBuild = false;
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpiDesc" && option.typ == "String")
                    {
                        bBuild = true;
                        rgoDesc = option;
                        break;
                    }
                }
                if (bBuild == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiDesc";
                    r.typ = "String";
                    r.value = "";
                    rgoDesc = r;
                }

                bBuild = false;
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpiHeight" && option.typ == "Int")
                    {
                        bBuild = true;
                        rgoHeight = option;
                        break;
                    }
                }
                if (bBuild == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiHeight";
                    r.typ = "Int";
                    // A missing height defaults to "0", which Shown does not copy into the editor.
                    r.value = "0";
                    rgoHeight = r;
                }

                bBuild = false;
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpiRotate" && option.typ == "Bool")
                    {
                        bBuild = true;
                        rgoRotate = option;
                        break;
                    }
                }
                if (bBuild == false)
                {
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiRotate";
                    r.typ = "Bool";
                    r.value = "false";
                    rgoRotate = r;
                }
            }
            catch (Exception)
            {
            }
        }

        private void CameraPositionForm_Shown(object sender, EventArgs e)
        {
            try
            {
                eigenformViewer1.SetActive();
                // A stored camera that parses sets both the view and the eigenform. A string that
                // fails to parse is replaced by the current camera with the id's eigenform,
                // without Fit. Only an empty value also fits the view.
                if (rgo.value != "")
                {
                    CameraPositionInfo cpi = null;
                    if (CameraPositionInfo.StringToXml(rgo.value, out cpi) == true)
                    {
                        eigenformViewer1.SetCPI(cpi);
                        eigenform = cpi.eigenform;
                    }
                    else
                    {
                        cpi = eigenformViewer1.GetCPI();
                        cpi.eigenform = eigenform;
                        eigenformViewer1.SetCPI(cpi);
                    }
                }
                else
                {
                    CameraPositionInfo cpi = eigenformViewer1.GetCPI();
                    cpi.eigenform = eigenform;
                    eigenformViewer1.SetCPI(cpi);
                    eigenformViewer1.Fit();
                }
                // The title receives the one-based number, so eigenform index 2 is shown as 3.
                this.Text = this.Text + " (" + string.Format(Properties.Text_DIN4149_fe.CamPosForm_ListItem_nte_Eigenform, eigenform + 1) + ")";
                if (rgoDesc.value != "")
                {
                    textEditDesc.Text = rgoDesc.value;
                }
                if (rgoHeight.value != "")
                {
                    int i = 0;
                    try
                    {
                        i = Convert.ToInt32(rgoHeight.value);
                    }
                    catch (Exception) { }
                    // Only a positive height replaces the editor's text; 0, negative and
                    // unparsable values leave the text from the designer resources.
                    if (i > 0)
                    {
                        textEditHeight.Text = i.ToString();
                    }
                }
                if (rgoRotate.value != "")
                {
                    bool rotate = false;
                    try
                    {
                        // Convert.ToBoolean accepts "True" and "False" in any case, which covers
                        // what the OK path writes; any other text leaves the box unchecked.
                        rotate = Convert.ToBoolean(rgoRotate.value);
                    }
                    catch (Exception) { }
                    checkEditRotate.Checked = rotate;
                }
                // The PageBreak value is used directly as the combobox index and is read back the
                // same way on OK, so the five items must follow the enum's numeric order.
                comboBoxEditPageBreak.SelectedIndex = (int)rgs.pageBreak;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Caption, height, rotation, camera and page break are all written here, so Cancel
        /// leaves the settings as they were.
        /// </summary>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // These handlers are called directly rather than through editor events. Running
                // them before the list update means newly created options are added already
                // filled.
                textEditDesc_TextChanged(sender, e);
                textEditHeight_EditValueChanged(sender, e);
                checkEditRotate_EditValueChanged(sender, e);
                // An option found in the constructor is already in rgs.options and is not added
                // again. New options are appended in the order camera, caption, height, rotation.
                foreach (RepGenOption r in new RepGenOption[] { rgo, rgoDesc, rgoHeight, rgoRotate })
                    if (!rgs.options.Contains(r)) rgs.options.Add(r);
                CameraPositionInfo cpi = eigenformViewer1.GetCPI();
                // rgo.value is passed as out, so the serialized current camera replaces the
                // previous string, including one that failed to parse in Shown.
                CameraPositionInfo.XmlToString(cpi, out rgo.value);
                rgs.pageBreak = (DevExpress.XtraReports.UI.PageBreak)(comboBoxEditPageBreak.SelectedIndex);
            }
            catch (Exception) { }
        }

        private void textEditDesc_TextChanged(object sender, EventArgs e)
        {
            try
            {
                rgoDesc.value = textEditDesc.Text;
            }
            catch (Exception) { }
        }

        private void textEditHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                try
                {
                    // Text that is not an integer is stored as "0": "12a" gives "0", while "250"
                    // gives "250".
                    i = Convert.ToInt32(textEditHeight.Text);
                }
                catch (Exception) { }
                rgoHeight.value = i.ToString();
            }
            catch (Exception) { }
        }

        private void checkEditRotate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                rgoRotate.value = checkEditRotate.Checked.ToString();
            }
            catch (Exception) { }
        }

        private void CameraPositionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Animation is stopped before the viewer's control is disposed.
                eigenformViewer1.StopAnimation();
                eigenformViewer1.baseEigenformControl1.Dispose();
            }
            catch (Exception) { }
        }
    }
}

namespace ZALRINIX
{
    partial class CameraPositionForm_DIN4149_3D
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
        /// Resources are looked up by this type's name. Only OK's Click, Shown and FormClosed get
        /// handlers here. AcceptButton and CancelButton map Enter and Esc to OK and Cancel, which
        /// close the dialog through their DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraPositionForm_DIN4149_3D));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlDesc = new DevExpress.XtraEditors.LabelControl();
            this.textEditDesc = new DevExpress.XtraEditors.TextEdit();
            this.labelControlReportHeight = new DevExpress.XtraEditors.LabelControl();
            this.textEditHeight = new DevExpress.XtraEditors.TextEdit();
            this.checkEditRotate = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlReportOptions = new DevExpress.XtraEditors.GroupControl();
            this.labelControlPageBreak = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPageBreak = new DevExpress.XtraEditors.ComboBoxEdit();
            this.eigenformViewer1 = new EigenformViewer();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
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
            // labelControlReportHeight
            // 
            resources.ApplyResources(this.labelControlReportHeight, "labelControlReportHeight");
            this.labelControlReportHeight.Name = "labelControlReportHeight";
            // 
            // textEditHeight
            // 
            resources.ApplyResources(this.textEditHeight, "textEditHeight");
            this.textEditHeight.Name = "textEditHeight";
            // 
            // checkEditRotate
            // 
            this.checkEditRotate.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.checkEditRotate, "checkEditRotate");
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = resources.GetString("checkEditRotate.Properties.Caption");
            // 
            // groupControlReportOptions
            // 
            resources.ApplyResources(this.groupControlReportOptions, "groupControlReportOptions");
            this.groupControlReportOptions.Controls.Add(this.labelControlPageBreak);
            this.groupControlReportOptions.Controls.Add(this.comboBoxEditPageBreak);
            this.groupControlReportOptions.Controls.Add(this.labelControlDesc);
            this.groupControlReportOptions.Controls.Add(this.checkEditRotate);
            this.groupControlReportOptions.Controls.Add(this.textEditDesc);
            this.groupControlReportOptions.Controls.Add(this.textEditHeight);
            this.groupControlReportOptions.Controls.Add(this.labelControlReportHeight);
            this.groupControlReportOptions.Name = "groupControlReportOptions";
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
            this.comboBoxEditPageBreak.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // eigenformViewer1
            // 
            resources.ApplyResources(this.eigenformViewer1, "eigenformViewer1");
            this.eigenformViewer1.Name = "eigenformViewer1";
            // 
            // CameraPositionForm
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.eigenformViewer1);
            this.Controls.Add(this.groupControlReportOptions);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CameraPositionForm.IconOptions.Icon")));
            this.Name = "CameraPositionForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CameraPositionForm_FormClosed);
            this.Shown += new System.EventHandler(this.CameraPositionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditDesc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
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
        private DevExpress.XtraEditors.LabelControl labelControlReportHeight;
        private DevExpress.XtraEditors.TextEdit textEditHeight;
        private DevExpress.XtraEditors.CheckEdit checkEditRotate;
        private DevExpress.XtraEditors.GroupControl groupControlReportOptions;
        /// <summary>
        /// This is the EigenformViewer defined above; its InitControl supplies the EigenformControl
        /// the dialog draws in.
        /// </summary>
        private EigenformViewer eigenformViewer1;
        private DevExpress.XtraEditors.LabelControl labelControlPageBreak;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPageBreak;
    }
}
