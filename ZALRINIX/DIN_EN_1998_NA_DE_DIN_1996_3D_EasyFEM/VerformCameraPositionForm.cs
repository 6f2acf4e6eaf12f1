/*
 * Sets up the deformation view and its caption and layout for one report entry. The constructor
 * loads the building into the embedded viewer and looks up five options in rgs.options, matching
 * each by description and type string and making a new one for any that is missing. Shown copies
 * the stored values into the viewer camera and the editors. The OK click reads the editors back,
 * adds new options to the list, serializes the camera and stores the page-break choice. On close,
 * the viewer's inner control is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using DIN_EN_1998_NA_DE_DIN_1996_3D;

namespace ZALRINIX
{
    /// <summary>
    /// Form zur Auswahl der CameraPosition 
    /// </summary>
    public partial class VerformCameraPositionForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's settings object; OK changes its options list and pageBreak directly, so the
        /// caller sees the changes once the dialog returns.
        /// </summary>
        ReportGenerationSetting rgs;
        /// <summary>
        /// Holds the camera as a serialized string in value; an empty value means no camera has
        /// been stored yet.
        /// </summary>
        RepGenOption rgo;
        RepGenOption rgoDesc;
        /// <summary>
        /// Holds an integer as a string; "0" means unset, because Shown only fills the editor for
        /// values above 0.
        /// </summary>
        RepGenOption rgoPicHeight;
        RepGenOption rgoLegendWidth;
        /// <summary>
        /// Holds "True" or "False" as written by bool.ToString; Convert.ToBoolean accepts either
        /// case when reading it back.
        /// </summary>
        RepGenOption rgoLegendRight;
        string data = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public VerformCameraPositionForm()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="rgs">ReportGenerationSetting</param>
        /// <param name="building">Gebäude</param>
        /// <param name="options">Optionen</param>
        public VerformCameraPositionForm(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building,
            Options options)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Exceptions here are caught and dropped; any option field not yet assigned stays
            // null, and Shown or OK then throws on it inside its own catch block, skipping its
            // remaining steps.
            try
            {
                this.rgs = rgs;
                List<string> eigenformStrings = new List<string>();
                for (int i = 0; i < building.numberOfEigenmodes; i++)
                {
                    eigenformStrings.Add(string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatStr_n_Eigenform, i + 1));
                }

                verformViewer1.Init(building, options.wallColors, null, building.gm, building.me);

                verformViewer1.NoAnimation();
                verformViewer1.SetActive();

                //----------------------------------------------------------------------------
                bool found = false;
                // Both the description and the type must match, and the first match wins; an entry
                // named "cpi" with another type is not reused, and a new one is made instead.
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpi" && r.typ == "VerformCameraPositionInfo")
                    {
                        data = r.value;
                        found = true;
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
                // Same lookup for the caption text, keyed by "cpiDesc" with type "String".
                foreach (RepGenOption r in rgs.options)
                {
                    if (r.description == "cpiDesc" && r.typ == "String")
                    {
                        found = true;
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
                // Same lookup for the picture height, keyed by "cpiPicHeight" with type "Int".
                foreach (RepGenOption r in rgs.options)
                {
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
                    // Default "0" leaves the height editor empty when the form is shown.
                    r.value = "0";
                    rgoPicHeight = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                // Same lookup for the legend width, keyed by "cpiLegendWidth" with type "Int".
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
                    r.value = "0";
                    rgoLegendWidth = r;
                }
                //----------------------------------------------------------------------------
                found = false;
                // Same lookup for the legend side, keyed by "cpiLegendRight" with type "Bool".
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
                    // Default "false" makes Shown clear the check box.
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
            try
            {
                // A stored camera is restored only if StringToXml returns true; if parsing fails,
                // the view stays as Init left it, and Fit is not called either.
                if (rgo.value != "")
                {
                    VerformCameraPositionInfo cpi = null;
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
                    // An empty stored caption leaves the editor with whatever text the designer
                    // resources gave it.
                    textEditDesc.Text = rgoDesc.value;
                }
                //----------------------------------------------------------------------------
                if (rgoPicHeight.value != "")
                {
                    // Example: "250" shows 250; "abc" fails to convert and stays 0; "-5" converts
                    // but is not above 0; in both of those cases the editor is left as it was.
                    int u = 0;
                    try
                    {
                        u = Convert.ToInt32(rgoPicHeight.value);
                    }
                    catch (Exception exc)
                    {

                    }
                    if (u > 0)
                    {
                        textEditPicHeight.Text = u.ToString();
                    }
                }
                //----------------------------------------------------------------------------
                if (rgoLegendWidth.value != "")
                {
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
                    // A value that is not a boolean, such as "yes", leaves b false, so the box is
                    // cleared instead of left as it was.
                    bool b = false;
                    try
                    {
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
                // The editor values are copied into the options before the list step below, so
                // each new option is added with its final value.
                textEditPicHeight_EditValueChanged(sender, e);
                textEditLegendHeight_EditValueChanged(sender, e);
                checkEditLegendRight_EditValueChanged(sender, e);
                // Options that came from the list are already in it, so Contains skips them and
                // only the ones made in the constructor are appended.
                foreach (RepGenOption r in new RepGenOption[] { rgo, rgoDesc, rgoPicHeight, rgoLegendWidth, rgoLegendRight })
                    if (!rgs.options.Contains(r)) rgs.options.Add(r);
                // Serializes the current viewer camera into rgo.value through the ref argument;
                // this is the only place the camera option is written.
                VerformCameraPositionInfo.XmlToString(verformViewer1.GetCPI(), ref rgo.value);
                // The combo index is cast straight to PageBreak, and Shown does the reverse cast,
                // so the order of the combo's resource items must match the order of the PageBreak
                // values.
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

        /// <summary>
        /// None of the three value handlers below is attached to an editor event in the designer;
        /// each runs only from the OK click.
        /// </summary>
        private void textEditPicHeight_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int u = 0;
                try
                {
                    // Empty text, text such as "12cm", or a number too large for an int throws
                    // here and leaves u at 0, so the option is stored as "0", which Shown treats
                    // as unset.
                    u = Convert.ToInt32(textEditPicHeight.Text);
                }
                catch (Exception exc)
                {

                }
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
                // Writes "True" or "False", which Shown parses back with Convert.ToBoolean.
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
                // Only the viewer's inner control is disposed here, and any exception from it is
                // ignored so the form still closes.
                verformViewer1.baseVerformControl1.Dispose();
            }
            catch (Exception exc)
            {

            }
        }
    }
}
