/*
 * Shows buckling-length data for shear walls and closes with Yes or No. The building constructor
 * stores the building and norm and calls Init. Init collects the supporting walls of the first
 * floor into a list bound to the tree and shows a warning label if any wall has bLengthFailed set.
 * It also fills two notes: one on the chosen effective-length method, and one with the minimum
 * wall requirements for the site's ground acceleration. The list constructor hides the tree and
 * the warning and only lists wall names. Exceptions in the building path are swallowed, so the
 * dialog opens with whatever was filled before the error.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;



namespace ZALRINIX
{
    public partial class slendernessDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// These are the rows for the tree; each designer column's FieldName (WallName, H_k,
        /// BLength, BracingCount and the rest) is looked up on wallDataLength.
        /// </summary>
        List<wallDataLength> data = new List<wallDataLength>();
        Building building = null;
        Norm norm = null;

        /// <summary>
        /// The building and norm are stored before Init because Init reads both; if anything here
        /// throws, the empty catch still lets the form open with its designer defaults.
        /// </summary>
        public slendernessDialog(Building b, Norm n)
        {
            InitializeComponent();
            Global.SetScale(this);

            try
            {
                this.building = b;
                this.norm = n;
                this.Init();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The DIN 4149 form of the dialog (DIN4149_base.CheckSupporting): lists the walls that are
        /// too slender for their length and those too slender for their width; Yes goes on.
        /// </summary>
        public slendernessDialog(List<string> lengthSlender, List<string> widthSlender)
        {
            InitializeComponent();
            Global.SetScale(this);
            // This form has no wall rows, so the tree and the failed-length warning are hidden; an
            // empty name list yields an empty note.
            treeListWallData.Visible = false;
            labelControlFailNote.Visible = false;
            labelControlNote.Text = string.Join(Environment.NewLine, lengthSlender);
            labelControlNote2.Text = string.Join(Environment.NewLine, widthSlender);
        }

        private void Init()
        {
            try
            {
                bool failRef = false;
                // Clear stops a repeated Init from appending duplicate rows.
                data.Clear();
                foreach (Wall w in building.floors[0].walls)
                {
                    // Only supporting walls become rows, and only walls of floors[0] are ever
                    // listed.
                    if (w.IsSupporting)
                    {
                        wallDataLength d = new wallDataLength();
                        d.wallName = w.NameText;
                        // If CalcVals is not a DIN_EN_CompSpecifics_Wall, the cast gives null and
                        // this line throws, so the catch ends Init before the tree is bound.
                        d.h_k = (w.CalcVals as DIN_EN_CompSpecifics_Wall).h_k;
                        d.rho = (w.CalcVals as DIN_EN_CompSpecifics_Wall).rho;
                        d.bLength = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLength;
                        d.bLengthFailed = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed;
                        // A single failed wall is enough to make labelControlFailNote visible
                        // further down.
                        if ((w.CalcVals as DIN_EN_CompSpecifics_Wall).bLengthFailed)
                            failRef = true;
                        
                        d.bracingCount = (w.CalcVals as DIN_EN_CompSpecifics_Wall).bracingCount;
                        d.origBracingCount = (w.CalcVals as DIN_EN_CompSpecifics_Wall).origBracingCount;
                        // The effective thickness shown for each wall is the wall's own Width.
                        d.t_ef = w.Width;   

                        data.Add(d);
                    }
                }

                // Binding happens before the notes are written, so the rows still appear if a
                // later step throws.
                treeListWallData.DataSource = data;
                treeListWallData.RefreshDataSource();

                int Ag_zone = 0;
                // Method 0 and DIN_NCI each get their own explanation; any other value leaves
                // labelControlNote with its designer text.
                if ((int)(this.norm as DIN_EN_1998_NA_DE_basics).Globals.EffectiveLengthMethod == 0)
                {
                    labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1 5.5.1.2 und unter Annahme einer Auflagertiefe a von mindestens 2/3 der Wanddicke. Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }
                else if ((int)(this.norm as DIN_EN_1998_NA_DE_basics).Globals.EffectiveLengthMethod == (int)DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_NCI)
                {
                    labelControlNote.Text = "Die Bestimmung der Knicklänge erfolgt nach DIN EN 1996-1-1/NA NCI zu 5.5.1.2. Dabei werden folgende Auflagertiefen a vorausgesetzt: a ≥ 100 mm für t < 125 mm und a ≥ 2/3 t für t ≥ 125 mm. Wird die ausgesteifte Wand durch Schlitze und/oder Aussparungen geschwächt, so sollte nach DIN EN 1996-1-1 5.5.1.2(8) entweder die Restwanddicke oder ein nicht gehaltener Rand angenommen werden.";
                }

                if (failRef == true)
                    labelControlFailNote.Visible = true;
                else
                    labelControlFailNote.Visible = false;

                // Slenderness is both the h_ef/t_ef limit printed in the text and the out-of-scope
                // switch: 0 selects the out-of-range message.
                Ag_zone = (building as BuildingDIN_EN_1998_NA_DE_base).Slenderness;

                // Mindestwanddicke
                int slender_minThickness = (building as BuildingDIN_EN_1998_NA_DE_base).Thickness;

                string text = "Die Mindestanforderung an aussteifende Schubwände für eine standortspezifische Bodenbeschleunigung von {0:f2} m/s² beträgt: "
                            + "h_ef/t_ef ≤ {1} "
                            + "und t_ef ≥ {2} mm";

                // Only when the minimum thickness is exactly 150 mm does the text add that walls
                // from 115 mm may count if h_ef/t_ef ≤ 15.
                if (slender_minThickness == 150)
                    text += " (Wände der Wanddicke ≥ 115 mm dürfen zusätzlich berücksichtigt werden, wenn h_ef/t_ef ≤ 15 ist)";

                // This replaces the whole text, including the 150 mm remark; it uses only {0}, and
                // String.Format ignores the extra arguments.
                if (Ag_zone == 0)
                    text = "Die standortspezifische Bodenbeschleunigung von {0:f2} m/s² liegt gemäß DIN EN 1998-1/NA außerhalb des Anwendungsbereichs für Schubwände.";

                // Example: Ag 1.2, Slenderness 12 and Thickness 175 give "h_ef/t_ef ≤ 12 und t_ef
                // ≥ 175 mm", with Ag printed to two decimals.
                labelControlNote2.Text = String.Format(text,
                                                      (building as BuildingDIN_EN_1998_NA_DE_base).Ag,
                                                      Ag_zone,
                                                      slender_minThickness);
                 
            }
            catch (System.Exception)
            {
            }
        }
    
    }
}
