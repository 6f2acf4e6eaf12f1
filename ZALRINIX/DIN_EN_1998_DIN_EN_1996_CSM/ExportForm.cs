/*
 * Shows a dialog that writes CSM seismic results to text files in a folder the user picks. The
 * constructor stores the building and the CSM object taken from the norm, and Init fills the two
 * selection lists from csm.massPointList: the outer list gives the reference points, the inner
 * lists give the earthquake angles. The export button reads both selected indexes to pick one
 * CSM.CSMResult. It then writes, for each checked option, the CSM file, the N2 file or the
 * per-wall capacity and damping files, asking before overwriting. The path button only fills the
 * path text box that the export reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    /// <summary>
    /// Form for the export of results.
    /// </summary>
    public partial class ExportForm : XtraForm
    {
        //This is the building geometry with it's attributes.
        private BuildingDIN1998_DIN1996_CSM building;
        //This are normative information.
        private DIN1998_DIN1996_CSM norm;
        //This are the CSM results.
        private CSM csm;

        /// <summary>
        /// Contructur of the export form.
        /// </summary>
        /// <param name="building">Building geometry with it's attributes.</param>
        /// <param name="norm">Normative information holding the CSM results.</param>
        public ExportForm(BuildingDIN1998_DIN1996_CSM building, DIN1998_DIN1996_CSM norm)
        {
            InitializeComponent();
            try
            {
                this.building = building;
                this.norm = norm;
                // If norm is null this throws before Init runs, and the catch leaves the form open
                // with empty selection lists.
                this.csm = norm.csm;
                Init();
            }
            catch (Exception)
            {
            }
        }

        //Init the selection controls.
        private void Init()
        {
            try
            {
                // Unchecking and hiding the N2 option when Global.use_CSM_N2 is off means the
                // export can never write CSM_N2.txt in that mode.
                if (!Global.use_CSM_N2)
                {
                    checkEditN2Results.Checked = false;
                    checkEditN2Results.Visible = false;
                }

                comboBoxEditEqAngle.Properties.Items.Clear();
                // The angle entries come only from the first reference point's list, in list
                // order, so a combo index is used directly as a position in whichever inner list
                // is selected later. An empty massPointList throws here, and the catch leaves both
                // combos empty.
                foreach (var item in csm.massPointList[0])
                {
                    // Formats with two decimals in the current culture, e.g. an angle of 45
                    // becomes "45.00°" (or "45,00°" with a comma culture).
                    comboBoxEditEqAngle.Properties.Items.Add(item.angle.ToString("f2")+ "°");
                }
                comboBoxEditRefPoint.Properties.Items.Clear();
                foreach (List<CSM.CSMResult> item in csm.massPointList)
                {
                    // Each reference point is named by the desc of the first result in its inner
                    // list.
                    comboBoxEditRefPoint.Properties.Items.Add(item[0].desc);
                }

                // Preselecting the first entry gives the export valid indexes without any user
                // choice; with no entries the index stays -1 and the export returns silently.
                if (comboBoxEditEqAngle.Properties.Items.Count > 0)
                {
                    comboBoxEditEqAngle.SelectedIndex = 0;
                }
                if (comboBoxEditRefPoint.Properties.Items.Count > 0)
                {
                    comboBoxEditRefPoint.SelectedIndex = 0;
                }

                checkEditN2Results.Enabled = true;
            }
            catch (Exception)
            {
            }
        }

        //Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not when
            // the finalizer calls this with false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Creates export content and starts file dialog.
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or mistyped path fails this check, so nothing is written unless the
                // folder already exists.
                if (!Directory.Exists(textEditPath.Text))
                {
                    XtraMessageBox.Show("Pfad existiert nicht!", "Fehler");
                    return;
                }
                // At least one of the three result types must be chosen, otherwise there would be
                // nothing to export.
                if (!checkEditCsmResult.Checked && !checkEditN2Results.Checked && !checkEditSingleWallCap.Checked)
                {
                    XtraMessageBox.Show("Es wurden keine Ergebnisse ausgew\u00E4hlt!", "Fehler");
                    return;
                }

                int angleRow = this.comboBoxEditEqAngle.SelectedIndex;
                int refRow = this.comboBoxEditRefPoint.SelectedIndex;
                // SelectedIndex is -1 when a combo has no selection; the method then ends without
                // a message and without the completion notice.
                if (angleRow < 0) return;
                if (refRow < 0) return;
                // This one result feeds both the CSM and the N2 file; the wall export does not use
                // it.
                CSM.CSMResult res = csm.massPointList[refRow][angleRow];
                if (checkEditCsmResult.Checked)
                {
                    bool write = true;
                    // Files are named by appending a backslash and a fixed name to the chosen
                    // folder, so an existing CSM.txt there triggers a Yes/No prompt and No skips
                    // all three CSM files.
                    if (File.Exists(textEditPath.Text + "\\CSM.txt"))
                    {
                        if (XtraMessageBox.Show("CSM Daten existieren bereits - überschreiben?", "Daten überschreiben?", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            write = false;
                        }
                    }
                    if (write)
                    {
                        TextWriter sw = new StreamWriter(textEditPath.Text + "\\CSM.txt");
                        sw.WriteLine(string.Format("Bezugspunkt x [cm]: {0}", res.centroid.X));
                        sw.WriteLine(string.Format("Bezugspunkt y [cm]: {0}", res.centroid.Y));
                        sw.WriteLine(string.Format("Erdbebenrichtung [°]: {0}", res.angle));
                        sw.WriteLine(string.Format("Performance Point S_d [cm]: {0}", res.perfPoint.X));
                        sw.WriteLine(string.Format("Performance Point S_a [m/s²]: {0}", res.perfPoint.Y));
                        sw.WriteLine();
                        string header = "";
                        // One phi column per floor, e.g. with 3 floors the header gets "phi_1 [-]
                        // | phi_2 [-] | phi_3 [-] | ".
                        for (int i = 0; i < building.floors.Count; i++)
                        {
                            header += "phi_" + (i + 1).ToString() + " [-] | ";
                        }
                        sw.WriteLine("Versch. [cm] | Kraft [kN] | Geb. Dämpf. [%] | freq [Hz] | " + header + "gamma1 [-] | m1_eff [t] | Sd [cm] | Sa [m/s²]");
                        // count runs on across all sections of all inner lists, so it serves as a
                        // flat index into res.buildingDamp; that list needs at least as many
                        // entries as there are sections in total.
                        int count = 0;
                        foreach (List<CSM.CSMResultSet> mos in res.moveSectionList)
                        {
                            foreach (CSM.CSMResultSet sec in mos)
                            {

                                string phi = "";
                                foreach (double item in sec.phiList)
                                {
                                    phi += string.Format("{0} ", item);
                                }
                                // Data columns are separated by single spaces, not the " | " of
                                // the header, and the phi text already ends in a space, so the phi
                                // values take up one column per floor.
                                sw.WriteLine("{0} {1} {2} {3} {4} {5} {6} {7} {8}", sec.move, sec.force, res.buildingDamp[count].Values[0], sec.freq, phi, sec.gamma1, sec.m1eff, sec.Sd, sec.Sa);
                                count++;
                            }
                        }
                        sw.Close();
                        //export spectra if not spring spetctrum
                        if (building.SpectrumType != SpectType.Spring)
                        {
                            sw = new StreamWriter(textEditPath.Text + "\\CSM_dampSpec.txt");
                            sw.WriteLine("Spektralversch. [cm] | Spektralbeschl. [m/s²]");
                            foreach (SeriesPoint item in res.dampSpec)
                            {
                                sw.WriteLine("{0} {1}", item.NumericalArgument, item.Values[0]);
                            }
                            sw.Close();
                        }
                        //export original spectrum anyways
                        sw = new StreamWriter(textEditPath.Text + "\\CSM_Spec.txt");
                        sw.WriteLine("Spektralversch. [cm] | Spektralbeschl. [m/s²]");
                        foreach (SeriesPoint item in res.transSpec)
                        {
                            sw.WriteLine("{0} {1}", item.NumericalArgument, item.Values[0]);
                        }
                        sw.Close();
                    }
                }
                if (checkEditN2Results.Checked)
                {
                    bool write = true;
                    if (File.Exists(textEditPath.Text + "\\CSM_N2.txt"))
                    {
                        if (XtraMessageBox.Show("CSM N2 Daten existieren bereits - überschreiben?", "Daten überschreiben?", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            write = false;
                        }
                    }
                    if (write)
                    {
                        TextWriter sw = new StreamWriter(textEditPath.Text + "\\CSM_N2.txt");
                        sw.WriteLine(string.Format("Bezugspunkt x [cm]: {0}", res.centroid.X));
                        sw.WriteLine(string.Format("Bezugspunkt y [cm]: {0}", res.centroid.Y));
                        sw.WriteLine(string.Format("Erdbebenrichtung [°]: {0}", res.angle));
                        // Same header values as the CSM file except that the performance point
                        // comes from perfPoint_n2.
                        sw.WriteLine(string.Format("Performance Point S_d [cm]: {0}", res.perfPoint_n2.X));
                        sw.WriteLine(string.Format("Performance Point S_a [m/s²]: {0}", res.perfPoint_n2.Y));
                        sw.WriteLine();
                        string header = "";
                        for (int i = 0; i < building.floors.Count; i++)
                        {
                            header += "phi_" + (i + 1).ToString() + " [-] | ";
                        }
                        // The N2 table has no building damping column, so its rows carry one fewer
                        // value than the CSM rows.
                        sw.WriteLine("d_EG [cm] | F_b [kN] | f [Hz] | " + header + "gamma1 [-] | m1_eff [t] | Sd [cm] | Sa [m/s²]");
                        int count = 0;
                        foreach (List<CSM.CSMResultSet> mos in res.moveSectionList)
                        {
                            foreach (CSM.CSMResultSet sec in mos)
                            {

                                string phi = "";
                                foreach (double item in sec.phiList)
                                {
                                    phi += string.Format("{0} ", item);
                                }
                                sw.WriteLine("{0} {1} {2} {3} {4} {5} {6} {7}", sec.move, sec.force, sec.freq, phi, sec.gamma1, sec.m1eff, sec.Sd, sec.Sa);
                                count++;
                            }
                        }
                        sw.Close();
                    }
                }
                if (checkEditSingleWallCap.Checked)
                {
                    bool write = true;
                    // Only wall_w1_cap.txt is checked for an earlier export; the other wall files,
                    // named from each wall's NameText, are written without any prompt.
                    if (File.Exists(textEditPath.Text + "\\wall_w1_cap.txt"))
                    {
                        if (XtraMessageBox.Show("Wand Daten existieren bereits - überschreiben?", "Daten überschreiben?", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            write = false;
                        }
                    }
                    if (write)
                    {
                        // Only walls of the first floor in building.floors are exported, each to
                        // its own _cap and _damp file.
                        foreach (Wall wall in building.floors[0].walls)
                        {
                            CSM_SpecificWall wc = wall.CalcVals as CSM_SpecificWall;
                            TextWriter sw = new StreamWriter(textEditPath.Text + "\\wall_" + wall.NameText + "_cap.txt");
                            sw.WriteLine("Versch. Wandr. [cm] | Schubkraft [kN]");
                            // For these material types the capacity curve is written as three
                            // points: the origin, then d1 and d2 (each divided by 10 for the cm
                            // column) both at Vmax, forming a flat plateau.
                            if (wall.Material is MaterialDIN_EN_1996_NA_DE_Approx_NEW ||
                            wall.Material is MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW ||
                            wall.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW ||
                            wall.Material is MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA ||
                            wall.Material is MaterialCommonMasonryDIN_EN_CSM)
                            {
                                sw.WriteLine(string.Format("{0} {1}", 0, 0));
                                sw.WriteLine(string.Format("{0} {1}", ((CSM_SpecificWall)wall.CalcVals).d1 / 10, ((CSM_SpecificWall)wall.CalcVals).Vmax));
                                sw.WriteLine(string.Format("{0} {1}", ((CSM_SpecificWall)wall.CalcVals).d2 / 10, ((CSM_SpecificWall)wall.CalcVals).Vmax));
                            }
                            else
                            if (wall.Material is MaterialCommonMasonryDIN_EN_CSM_ext || wall.Material is MaterialLicencedMasonryDIN_EN_CSM || wall.Material is MaterialDIN_EN_1996_NA_DE_v2_CSM)
                            {
                                // These material types carry a full capacity curve, whose points
                                // are written unchanged with no division by 10.
                                foreach (PointD item in ((CSM_SpecificWall)wall.CalcVals).CapCurve.Points)
                                {
                                    sw.WriteLine(string.Format("{0} {1}", item.X, item.Y));
                                }
                            }
                            else
                            {
                                // Any other material gets the same three-point shape as above but
                                // at the force Vf instead of Vmax.
                                sw.WriteLine(string.Format("{0} {1}", 0, 0));
                                sw.WriteLine(string.Format("{0} {1}", ((CSM_SpecificWall)wall.CalcVals).d1 / 10, ((CSM_SpecificWall)wall.CalcVals).Vf));
                                sw.WriteLine(string.Format("{0} {1}", ((CSM_SpecificWall)wall.CalcVals).d2 / 10, ((CSM_SpecificWall)wall.CalcVals).Vf));
                            }
                            sw.Close();
                            // The damping curve is written for every wall no matter which capacity
                            // branch was taken.
                            sw = new StreamWriter(textEditPath.Text + "\\wall_" + wall.NameText + "_damp.txt");
                            sw.WriteLine("Versch. Wandr. [cm] | Dämpfung [%]");
                            foreach (PointD item in wc.DmpCurve.Points)
                            {
                                sw.WriteLine(string.Format("{0} {1}", item.X, item.Y));
                            }
                            sw.Close();
                        }
                    }

                }
                // This message appears even when every overwrite prompt was declined. Any
                // exception before this point skips it and shows an error message instead.
                XtraMessageBox.Show("Export beendet.", "Fertig");
            }
            catch (Exception ex)
            {
                // Files finished before the exception stay in the folder; only the completion
                // message is replaced by this error.
                XtraMessageBox.Show("Export fehlgeschlagen: " + ex.Message, "Fehler");
            }
        }

        private void simpleButtonPath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // Cancelling the dialog leaves the current path text unchanged.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textEditPath.Text = fbd.SelectedPath;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
