/*
 * Lets the user set the 3D camera view of one eigenmode for a report entry, along with a caption,
 * image height, rotation and page break. The constructor reads the mode number from the setting's
 * id, sets up the viewer, and finds or creates four options in rgs.options: "cpi", "cpiDesc",
 * "cpiHeight" and "cpiRotate". Shown restores the stored camera and fills the editors from those
 * options. OK copies the editors and the viewer's camera back and adds any new options to the
 * list. FormClosed stops the viewer and disposes its inner control. Every handler swallows
 * exceptions, so a failing step leaves fields as they were.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class CameraPositionForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Settings entry this dialog edits; the four RepGenOption fields point into its options
        /// list (new ones join it on OK), and the editors are written into them only on OK.
        /// </summary>
        private ReportGenerationSetting rgs;
        /// <summary>
        /// Holds the "cpi" option, whose value is the camera serialized to a string; a newly made
        /// one starts empty, which makes Shown fit the default view.
        /// </summary>
        private RepGenOption rgo;
        private RepGenOption rgoDesc;
        private RepGenOption rgoHeight;
        private RepGenOption rgoRotate;
        /// <summary>
        /// Zero-based mode index, used for the viewer and the title (shown as index + 1); the
        /// constructor sets it from the id, and Shown replaces it with the mode stored in a
        /// parsable camera string; stays -1 when the id can't be parsed.
        /// </summary>
        private int eigenform;
        private string data = "";
        /// <summary>
        /// Only builds and scales the controls; rgs and the option fields stay null.
        /// </summary>
        public CameraPositionForm()
        {
            InitializeComponent();
            // set DPI-dependent scale
            Global.SetScale(this);
        }

        public CameraPositionForm(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, DIN_EN_EvidenceBase ev,
            Options options)
        {
            InitializeComponent();
            // set DPI-dependent scale
            Global.SetScale(this);
            try
            {
                // For an id like "X\Lc3" the parts are "X" and "Lc3"; removing "Lc" leaves "3", so
                // eigenform is 3; with only one part, sa[1] throws, the inner catch swallows it
                // and eigenform becomes -1.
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
                    lcLines.Add(string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CamPosForm_ListItem_nte_Eigenform, e + 1));
                }

                // The viewer is put into a still state by NoAnimation so the user positions a
                // static mode shape.
                eigenformViewer1.Init(building, options.wallColors, null, building.gm, ev);
                eigenformViewer1.NoAnimation();

                bool bBuild = false;
                // Takes the first option matching both description and typ; later duplicates are
                // ignored, and the same search is repeated below for the other three options.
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
                    // "0" means no height is set; Shown only puts values above zero into the
                    // editor.
                    RepGenOption r = new RepGenOption();
                    r.description = "cpiHeight";
                    r.typ = "Int";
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
                // An empty string gives the default camera with the id's mode and a Fit; a
                // parsable string restores camera and mode; an unparsable one keeps the viewer's
                // camera, sets the id's mode, and does not fit.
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
                this.Text = this.Text + " (" + string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CamPosForm_ListItem_nte_Eigenform, eigenform + 1) + ")";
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
                    // A value of zero, a negative value or unparsable text leaves the height
                    // editor blank.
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
                        rotate = Convert.ToBoolean(rgoRotate.value);
                    }
                    catch (Exception) { }
                    // Unparsable text yields false, since the parse failure is swallowed before
                    // this assignment.
                    checkEditRotate.Checked = rotate;
                }
                // The combo index is used directly as the PageBreak value, so the combo's items
                // must stay in the enum's order.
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
                // These handlers copy the editors into the option objects before anything is
                // saved; non-numeric height text is stored as "0".
                textEditDesc_TextChanged(sender, e);
                textEditHeight_EditValueChanged(sender, e);
                checkEditRotate_EditValueChanged(sender, e);
                // Contains skips options that were found in the list, so each option appears only
                // once however often OK is pressed.
                foreach (RepGenOption r in new RepGenOption[] { rgo, rgoDesc, rgoHeight, rgoRotate })
                    if (!rgs.options.Contains(r)) rgs.options.Add(r);
                CameraPositionInfo cpi = eigenformViewer1.GetCPI();
                // rgo is the same object that sits in rgs.options, so writing its value here also
                // updates the list entry.
                CameraPositionInfo.XmlToString(cpi, out rgo.value);
                // Inverse of the cast in Shown; index 2 becomes the enum member with value 2.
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
                    i = Convert.ToInt32(textEditHeight.Text);
                }
                catch (Exception) { }
                // "120" is stored as "120"; "abc" or an empty box is stored as "0".
                rgoHeight.value = i.ToString();
            }
            catch (Exception) { }
        }

        private void checkEditRotate_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores "True" or "False"; Convert.ToBoolean in Shown reads either back.
                rgoRotate.value = checkEditRotate.Checked.ToString();
            }
            catch (Exception) { }
        }

        private void CameraPositionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                eigenformViewer1.StopAnimation();
                // The viewer's animation is stopped before its inner control is disposed.
                eigenformViewer1.baseEigenformControl1.Dispose();
            }
            catch (Exception) { }
        }
    }
}
