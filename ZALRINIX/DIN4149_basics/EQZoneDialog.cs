/*
 * A dialog for choosing seismic input in one of two ways. The first is a place picked through four
 * cascading lookups (state, district, township, boundary), plus a zone, bedrock and subsoil
 * classes, damping and factor_q values, from which elastic and design spectra are drawn. The
 * second is a hand-edited custom spectrum table. Each place handler refills the next level's list
 * and the zone and bedrock candidates through the table adapters; every change to a spectrum input
 * ends in drawSpectrum. The radio group picks a tab, the tab sets isNormSpectrum, and that flag
 * decides both how OK validates and whether CustomSpectrum returns a list. The caller reads the
 * results through the public properties once the dialog has closed with OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Nodes;

namespace ZALRINIX
{
    public partial class EQZoneDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Passed through to the spectrum calculations and shown, converted by signiLantatra2Roman,
        /// on the labels of both tabs.
        /// </summary>
        private int signiLantatra;
        /// <summary>
        /// Also scales the custom spectrum for display only. The stored list keeps raw values while
        /// chartSpectrum shows each value times this factor: 2.0 with a factor of 1.2 is plotted as
        /// 2.4.
        /// </summary>
        private double signiFactor;

        /// <summary>
        /// Kept index-aligned with the top-level nodes of treeListSpectrum and the points of the
        /// "Spectrum" series of chartSpectrum. Every edit, add, delete, paste and clear changes all
        /// three at the same position.
        /// </summary>
        private List<SeriesPoint> customSpectrum;
        /// <summary>
        /// True while the norm tab is selected. It chooses the checks in ok_Click and makes
        /// CustomSpectrum return null.
        /// </summary>
        private bool isNormSpectrum;

        /// <summary>
        /// Opens the dialog with no place or soil chosen and with the custom spectrum tab hidden,
        /// so only the norm spectrum can be returned.
        /// </summary>
        public EQZoneDialog(int sLantatra, double sFactor, float vDamp)
        {
            try
            {
                this.InitializeComponent();

                Global.SetScale(this);

                signiLantatra = sLantatra;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));

                signiFactor = sFactor;
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);

                viscousDamping.EditValue = vDamp;

                customSpectrum = new List<SeriesPoint>();
                isNormSpectrum = true;
                // Setting true selects the norm tab through radioGroupSpecType_EditValueChanged.
                radioGroupSpecType.EditValue = true;
                tabPageCustomSpectrum.PageVisible = false;
                // Item 1 is the custom spectrum choice; disabling it keeps the user on the norm
                // tab.
                radioGroupSpecType.Properties.Items[1].Enabled = false;

                // The popup gives the table its clear, copy and paste commands.
                barManager.SetPopupContextMenu(treeListSpectrum, popupMenu);

                // InitData must run before the lookups are used, because they start with empty
                // lists.
                InitData();
                InitEducation();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Restores an earlier selection. Empty place strings, '\0' soil classes and a null
        /// customSpectrum mean "not set", and eqz 0 counts as unset only when sta is also empty.
        /// </summary>
        public EQZoneDialog(int sLantatra, double sFactor, float vDamp, int eqz, char subs, char bedr, string sta, string distr, string town, string bound,
                             double factor_q_x, double factor_q_y, bool showFactors_q, bool showViscDamp, bool showExpandPlateau, bool spectrumExpandPlateau,
                             bool canCustomSpectrum, List<SeriesPoint> customSpectrum)
        {
            try
            {
                this.InitializeComponent();

                Global.SetScale(this);

                // Set before the data load, so hidden controls never flash.
                if (!showViscDamp)
                {
                    label8.Visible = false;
                    viscousDamping.Visible = false;
                }

                if (!showFactors_q)
                {
                    labelFactor_q_x.Visible = labelFactor_q_y.Visible = false;
                    spinFactor_q_x.Visible = spinFactor_q_y.Visible = false;
                    // Only the design curves are hidden; the elastic "Spectrum" series stays
                    // visible.
                    chartNormSpectrum.Series["Design Spectrum X"].Visible = false;
                    chartNormSpectrum.Series["Design Spectrum Y"].Visible = false;
                }

                if (!showExpandPlateau)
                {
                    checkExpandedPlateau.Visible = false;
                }

                signiLantatra = sLantatra;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));

                signiFactor = sFactor;
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);

                viscousDamping.EditValue = vDamp;

                spinFactor_q_x.EditValue = factor_q_x;
                spinFactor_q_y.EditValue = factor_q_y;
                checkExpandedPlateau.Checked = spectrumExpandPlateau;

                // The caller's list is copied point by point into fresh SeriesPoints, so edits in
                // the dialog never change the caller's list or its points.
                this.customSpectrum = new List<SeriesPoint>();
                if (null == customSpectrum)
                {
                    isNormSpectrum = true;
                    radioGroupSpecType.EditValue = true;
                }
                else
                {
                    // A given custom spectrum opens the dialog on the custom tab.
                    isNormSpectrum = false;

                    foreach (SeriesPoint sp in customSpectrum)
                        this.customSpectrum.Add(new SeriesPoint(sp.NumericalArgument, sp.Values[0]));


                    foreach (SeriesPoint sp in this.customSpectrum)
                    {
                        // The table shows the raw value, while the chart point is scaled by
                        // signiFactor, as every other custom edit does.
                        treeListSpectrum.AppendNode(new object[] { sp.NumericalArgument, sp.Values[0] }, null);
                        chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(sp.NumericalArgument, sp.Values[0] * signiFactor));
                    }

                    // Selects the custom tab through the radio handler, which leaves
                    // isNormSpectrum false.
                    radioGroupSpecType.EditValue = false;
                }

                barManager.SetPopupContextMenu(treeListSpectrum, popupMenu);
                
                // A hidden tab with a disabled radio item means the restored custom spectrum is
                // shown only if canCustomSpectrum is true.
                tabPageCustomSpectrum.PageVisible = canCustomSpectrum;
                radioGroupSpecType.Properties.Items[1].Enabled = canCustomSpectrum;

                // Serienlegenden übersetzen
                chartNormSpectrum.Series["Spectrum"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Elastisches_Antwortspektrum;
                chartNormSpectrum.Series["Design Spectrum X"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Bemessungsspektrum_X;
                chartNormSpectrum.Series["Design Spectrum Y"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Bemessungsspektrum_Y;
                
                // The lists must be filled before the saved place is applied, because the lookups
                // can only select values that are in their data sources.
                InitData();
                InitEducation();

                // The levels must be set top-down. Each EditValueChanged handler loads the list
                // for the next level and nulls every lower level, so setting district before state
                // would be wiped out, and a child value would not yet exist in its list.
                if (sta != string.Empty)
                {
                    state.EditValue = sta;
                    if (distr != string.Empty)
                    {
                        district.EditValue = distr;
                        if (town != string.Empty)
                        {
                            township.EditValue = town;
                            if (bound != string.Empty)
                            {
                                boundary.EditValue = bound;
                            }
                        }
                    }
                }

                // The zone is applied after the place cascade, because each place handler can pick
                // or clear the zone itself. Here eqz 0 with no state restores "no zone"; eqz 0
                // with a state restores zone 0.
                if (eqz == 0 && string.Empty == sta)
                    eqZone.EditValue = null;
                else
                    eqZone.EditValue = eqz;
                // '\0' is the value the Subsoil and Bedrock properties return when nothing is
                // chosen, so it is treated as "leave empty".
                if (subs != '\0')
                    subSoil.EditValue = subs;
                if (bedr != '\0')
                    bedrock.EditValue = bedr;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applied after the data and the caller's visibility choices, so it can hide controls
        /// those steps left visible.
        /// </summary>
        private void InitEducation() // Lehrmodus-spezifische Eigenschaften
        {
            try
            {
                if (Global.isEducation)
                {
                    labelControlEduNote.Text = Properties.Text_DIN4149_basics.EQZoneDlg_Education_note;
                    labelControlEduNote.Visible = true;
                    groupSpecType.Visible = false;
                    // Moving the tabs up into the space of the hidden group is what lets the form
                    // shrink. The form loses 70 pixels plus the group's height, and the tab
                    // control loses 50.
                    tabControlEQData.Top = groupSpecType.Top;

                    // Dämpfung und Wechsel zw. tabED und tabUser ausblenden:
                    label8.Visible = false;
                    viscousDamping.Visible = false;
                    checkExpandedPlateau.Visible = false;
                    labelFactor_q_x.Visible = false;
                    spinFactor_q_x.Visible = false;
                    labelFactor_q_y.Visible = false;
                    spinFactor_q_y.Visible = false;

                    signiLantatraLabel.Visible = false;
                    labelSigniFactor.Visible = false;

                    // Dialog vertikal Schrumpfen
                    tabControlEQData.Height -= 50;
                    this.Height -= 70 + groupSpecType.Height;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads every known zone and every state. Bedrock and subsoil start with all permitted
        /// classes and are narrowed later by the place and soil handlers. delPlace_Click repeats
        /// these steps to return to this starting state.
        /// </summary>
        private void InitData()
        {
            eqZoneTableAdapter.FillDistinct(eqZoneDataSet.EQZone);
            stateTableAdapter.FillDistinct(stateDataSet.EQZone);
            // Each class is stored as a one-character string in the GUK column, which is both the
            // display and the value member of the bedrock lookup.
            for (int i = 0; i < DIN4149_base.permittedBedrockClasses.Count; i++)
                bedrockDataSet.EQZone.AddEQZoneRow(DIN4149_base.permittedBedrockClasses[i].ToString());
            subSoil.Properties.Items.AddRange(DIN4149_base.permittedSubSoilClasses);
        }

        #region Properties

        /// <summary>
        /// Returns 0 when no zone is chosen, because Convert.ToInt32 maps null to 0; callers cannot
        /// tell that apart from zone 0.
        /// </summary>
        public int EQZone
        {
            get { return Convert.ToInt32(eqZone.EditValue); }
        }

        /// <summary>
        /// Convert.ToChar maps null to '\0'. Unlike Bedrock, any conversion error propagates to the
        /// caller.
        /// </summary>
        public char Subsoil
        {
            get { return Convert.ToChar(subSoil.EditValue); }
        }

        /// <summary>
        /// Bedrock values are the GUK strings. A null value gives '\0', and a string that is not
        /// exactly one character throws, which is caught here and also gives '\0'.
        /// </summary>
        public char Bedrock
        {
            get
            {
                try { return Convert.ToChar(bedrock.EditValue); }
                catch (Exception) { return '\0'; }
            }
        }

        /// <summary>
        /// Joins the two classes with a hyphen: subsoil 'C' and bedrock 'T' give "C-T". An unset
        /// class appears as '\0' in the string.
        /// </summary>
        public string Underground
        {
            get { return string.Format("{0}-{1}", this.Subsoil, this.Bedrock); }
        }

        /// <summary>
        /// Each place property returns an empty string when nothing is chosen, the same convention
        /// the restoring constructor reads back.
        /// </summary>
        public string State
        {
            get
            {
                if (state.EditValue != null)
                    return state.EditValue.ToString();
                return string.Empty;
            }
        }

        public string District
        {
            get
            {
                if (district.EditValue != null)
                    return district.EditValue.ToString();
                return string.Empty;
            }
        }

        public string Township
        {
            get
            {
                if (township.EditValue != null)
                    return township.EditValue.ToString();
                return string.Empty;
            }
        }

        public string Boundary
        {
            get
            {
                if (boundary.EditValue != null)
                    return boundary.EditValue.ToString();
                return string.Empty;
            }
        }

        /// <summary>
        /// Both setters refresh all four labels, so setting SigniLantatra or SigniFactor alone still
        /// shows both values. The curves are not redrawn.
        /// </summary>
        public int SigniLantatra
        {
            set
            {
                signiLantatra = value;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
            }
        }

        public double SigniFactor
        {
            set
            {
                signiFactor = value;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, signiFactor);
            }
        }

        /// <summary>
        /// The spin editor shows this as a percentage with one decimal ("p1") and is capped at 1,
        /// so 0.05 appears as 5.0 %.
        /// </summary>
        public float ViscDamp
        {
            get { return Convert.ToSingle(viscousDamping.EditValue); }
            set { viscousDamping.EditValue = value; }
        }

        public double Factor_q_x
        {
            // Read through the spin's decimal Value. drawSpectrum draws nothing unless both
            // factors are above zero.
            get { return (double)spinFactor_q_x.Value; }
            set { spinFactor_q_x.EditValue = value; }
        }

        public double Factor_q_y
        {
            get { return (double)spinFactor_q_y.Value; }
            set { spinFactor_q_y.EditValue = value; }
        }

        /// <summary>
        /// Passed to every spectrum calculation in drawSpectrum, so toggling it redraws all three
        /// curves.
        /// </summary>
        public bool Spectrum_ExpandedPlateau
        {
            get { return checkExpandedPlateau.Checked; }
            set { checkExpandedPlateau.Checked = value; }
        }

        /// <summary>
        /// Returns the dialog's own list, not a copy, holding the unscaled values as typed in the
        /// table.
        /// </summary>
        public List<SeriesPoint> CustomSpectrum
        {
            get
            {
                if (isNormSpectrum)
                    return null;

                return customSpectrum;
            }
        }

        #endregion Properties

        #region EventS

        /// <summary>
        /// Selecting a state throws away the township and boundary lists and loads the districts of
        /// that state. It then narrows the zone and bedrock candidates to that state and resets the
        /// three lower lookups. A null value, as set by delPlace_Click, does nothing.
        /// </summary>
        private void state_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (state.EditValue != null)
                {
                    townshipDataSet.Clear();
                    boundaryDataSet.Clear();
                    districtTableAdapter.FillDistinct(districtDataSet.EQZone, state.EditValue.ToString());

                    // Exactly one candidate is selected automatically, which fires
                    // eqZone_EditValueChanged and redraws. No candidate clears the zone. Two or
                    // more leave the current value for the user to change.
                    eqZoneTableAdapter.FillByState(eqZoneDataSet.EQZone, state.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else if (0 == (eqZoneDataSet.EQZone.Count))
                        eqZone.EditValue = null;

                    bedrockTableAdapter.FillByState(bedrockDataSet.EQZone, state.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else if (0 == (bedrockDataSet.EQZone.Count))
                        bedrock.EditValue = null;

                    // Nulling the lower levels fires their handlers, which return at once on null,
                    // so no lists are reloaded here.
                    district.EditValue = null;
                    township.EditValue = null;
                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads state.EditValue, so a state must already be set; this holds because the district
        /// list is only filled by the state handler.
        /// </summary>
        private void district_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (district.EditValue != null)
                {
                    boundaryDataSet.Clear();
                    // The district list is refilled with state and district as keys, and the zone
                    // and bedrock candidates narrow in the same way as in the state handler.
                    townshipTableAdapter.FillDistinct(townshipDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());

                    eqZoneTableAdapter.FillByDistrict(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else if (0 == (eqZoneDataSet.EQZone.Count))
                        eqZone.EditValue = null;

                    bedrockTableAdapter.FillByDistrict(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else if (0 == (bedrockDataSet.EQZone.Count))
                        bedrock.EditValue = null;

                    township.EditValue = null;
                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like the district handler one level down: it loads boundaries, narrows zone and
        /// bedrock, and resets only the boundary.
        /// </summary>
        private void township_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (township.EditValue != null)
                {
                    boundaryTableAdapter.FillDistinct(boundaryDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());

                    eqZoneTableAdapter.FillByTownship(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else if (0 == (eqZoneDataSet.EQZone.Count))
                        eqZone.EditValue = null;

                    bedrockTableAdapter.FillByTownship(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(), township.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else if (0 == (bedrockDataSet.EQZone.Count))
                        bedrock.EditValue = null;

                    boundary.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// As the last level, it only narrows zone and bedrock and resets nothing below.
        /// </summary>
        private void boundary_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (boundary.EditValue != null)
                {
                    eqZoneTableAdapter.FillByBoundary(eqZoneDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(),
                                                      township.EditValue.ToString(), boundary.EditValue.ToString());
                    if (1 == eqZoneDataSet.EQZone.Count)
                        eqZone.ItemIndex = 0;
                    else if (0 == (eqZoneDataSet.EQZone.Count))
                        eqZone.EditValue = null;

                    bedrockTableAdapter.FillByBoundary(bedrockDataSet.EQZone, state.EditValue.ToString(), district.EditValue.ToString(),
                                                       township.EditValue.ToString(), boundary.EditValue.ToString());
                    if (1 == bedrockDataSet.EQZone.Count)
                        bedrock.ItemIndex = 0;
                    else if (0 == (bedrockDataSet.EQZone.Count))
                        bedrock.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonPlaceInfo_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(Properties.Text_DIN4149_basics.EQZoneDlg_InfoMsg_Ortsauswahl, 
                                Properties.Text_DIN4149_basics.EQZoneDlg_InfoMsgHeader_Ortsauswahl, 
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Limits the subsoil list to the classes that ugParameters pairs with the chosen bedrock,
        /// each listed once. If the pairs are (A,R), (B,R) and (A,T), choosing R leaves A and B.
        /// </summary>
        private void bedrock_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (bedrock.EditValue != null)
                {
                    // ameliorate potential subSoil list to fit actually selected bedrock
                    subSoil.Properties.Items.Clear();
                    for (int i = 0; i < DIN4149_base.dinParams.ugParameters.Length; i++)
                    {
                        if (DIN4149_base.dinParams.ugParameters[i].BedrockClass == bedrock.EditValue.ToString()[0]
                            && (!subSoil.Properties.Items.Contains(DIN4149_base.dinParams.ugParameters[i].SubSoilClass)))
                        {
                            subSoil.Properties.Items.Add(DIN4149_base.dinParams.ugParameters[i].SubSoilClass);
                        }
                    }
                }
                // Redraws even when the bedrock was cleared; drawSpectrum itself skips drawing
                // while an input is missing.
                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With no state chosen, the bedrock list is rebuilt from ugParameters to hold just the
        /// bedrock classes paired with the chosen subsoil. With a state, the bedrock list comes
        /// from the database and is left alone.
        /// </summary>
        private void subSoil_EditValueChanged(object sender, EventArgs e)
        {
            bool addEqZone = false;
            try
            {
                if (subSoil.EditValue != null)
                {
                    if (state.EditValue == null)
                    {
                        bedrockDataSet.Clear();
                        for (int i = 0; i < DIN4149_base.dinParams.ugParameters.Length; i++)
                        {
                            if (DIN4149_base.dinParams.ugParameters[i].SubSoilClass == subSoil.EditValue.ToString()[0])
                            {
                                // A pair is added only if no existing row starts with its bedrock
                                // class, so each bedrock class appears once; the flag restarts as
                                // true for every matching pair.
                                addEqZone = true;
                                foreach (bedrockDataSet.EQZoneRow row in bedrockDataSet.EQZone.Rows)
                                    addEqZone &= !(row.GUK[0] == DIN4149_base.dinParams.ugParameters[i].BedrockClass);
                                if (addEqZone)
                                    bedrockDataSet.EQZone.AddEQZoneRow(DIN4149_base.dinParams.ugParameters[i].BedrockClass.ToString());
                            }
                        }
                    }
                }

                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows at most one hint label. A null zone shows eqNullText only when the candidate list
        /// is empty. Zone 0 shows eq0text, zones 2 and 3 show eq23text, and any other zone shows
        /// none.
        /// </summary>
        private void eqZone_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (eqZone.EditValue == null)
                {
                    eq0text.Hide();
                    eq23text.Hide();
                    if (0 == eqZoneDataSet.EQZone.Count)
                        eqNullText.Show();
                    else
                        eqNullText.Hide();
                }
                else
                {
                    int eqz = Convert.ToInt32(eqZone.EditValue);
                    switch (eqz)
                    {
                        case 0:
                            eq0text.Show();
                            eq23text.Hide();
                            eqNullText.Hide();
                            break;
                        case 2:
                        case 3:
                            eq0text.Hide();
                            eq23text.Show();
                            eqNullText.Hide();
                            break;
                        default:  //1
                            eq0text.Hide();
                            eq23text.Hide();
                            eqNullText.Hide();
                            break;
                    }
                }

                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hides the "no data" hint as soon as a fill gives the zone lookup rows again.
        /// </summary>
        private void eqZone_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            try
            {
                if (eqZoneDataSet.EQZone.Count > 0)
                    eqNullText.Hide();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void viscousDamping_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also wired to spinFactor_q_y in the designer, so either factor redraws all curves.
        /// </summary>
        private void spinFactor_q_x_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void checkExpandedPlateau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                drawSpectrum();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Returns the dialog to the state left by InitData: full bedrock and subsoil lists, all
        /// zones and states, and empty lower place lists. It then clears every selection and
        /// empties the norm chart.
        /// </summary>
        private void delPlace_Click(object sender, EventArgs e)
        {
            try
            {
                bedrockDataSet.Clear();
                subSoil.Properties.Items.Clear();
                for (int i = 0; i < DIN4149_base.permittedBedrockClasses.Count; i++)
                    bedrockDataSet.EQZone.AddEQZoneRow(DIN4149_base.permittedBedrockClasses[i].ToString());
                subSoil.Properties.Items.AddRange(DIN4149_base.permittedSubSoilClasses);

				eqZoneTableAdapter.FillDistinct(eqZoneDataSet.EQZone);
				stateTableAdapter.FillDistinct(stateDataSet.EQZone);
				districtDataSet.Clear();
				townshipDataSet.Clear();
				boundaryDataSet.Clear();

                // The lists are refilled before the values are nulled, so the handlers fired by
                // these assignments see full lists. Their null checks keep them from reloading
                // anything.
                eqZone.EditValue = null;
                bedrock.EditValue = null;
                subSoil.EditValue = null;
                state.EditValue = null;
                district.EditValue = null;
                township.EditValue = null;
                boundary.EditValue = null;

                // Cleared by hand because drawSpectrum leaves the chart untouched while inputs are
                // missing.
                chartNormSpectrum.Series["Spectrum"].Points.Clear();
                chartNormSpectrum.Series["Design Spectrum X"].Points.Clear();
                chartNormSpectrum.Series["Design Spectrum Y"].Points.Clear();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion EventS

        #region Norm Spectrum

        /// <summary>
        /// Computes the elastic spectrum from zone, subsoil, bedrock, damping, signiLantatra,
        /// signiFactor and the plateau flag. It also computes two design spectra from the same
        /// inputs, with factor_q_x and factor_q_y in place of damping. All three are replotted.
        /// </summary>
        private void drawSpectrum()
        {
            try
            {
                // don't Draw designspectrum if things don't match.
                if (eqZone.EditValue != null && subSoil.EditValue != null && bedrock.EditValue != null &&
                    viscousDamping.EditValue != null && Convert.ToDouble(spinFactor_q_x.Value) > 0 && Convert.ToDouble(spinFactor_q_y.Value) > 0)
                {
                    // BeginInit and EndInit wrap the update so the chart redraws once, not after
                    // every point.
                    chartNormSpectrum.BeginInit();

                    // Only the first character of each class string is passed, which matches the
                    // one-character GUK values.
                    List<SeriesPoint> elasticSpectrum = ElasticSpectrum.giveSpectrum(Convert.ToInt32(eqZone.EditValue), subSoil.EditValue.ToString()[0], bedrock.EditValue.ToString()[0],
                        Convert.ToDouble(viscousDamping.EditValue), signiLantatra, signiFactor, checkExpandedPlateau.Checked);

                    List<SeriesPoint> designSpectrum_X = ElasticSpectrum.giveDesignSpectrum(Convert.ToInt32(eqZone.EditValue), subSoil.EditValue.ToString()[0], bedrock.EditValue.ToString()[0], signiLantatra, signiFactor,
                        Convert.ToDouble(spinFactor_q_x.Value), checkExpandedPlateau.Checked);

                    List<SeriesPoint> designSpectrum_Y = ElasticSpectrum.giveDesignSpectrum(Convert.ToInt32(eqZone.EditValue), subSoil.EditValue.ToString()[0], bedrock.EditValue.ToString()[0], signiLantatra, signiFactor,
                        Convert.ToDouble(spinFactor_q_y.Value), checkExpandedPlateau.Checked);

                    // Old points are removed before the new ones are added, so curves from earlier
                    // inputs do not remain.
                    chartNormSpectrum.Series["Spectrum"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum X"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum Y"].Points.Clear();

                    foreach (SeriesPoint sp in elasticSpectrum)
                        chartNormSpectrum.Series["Spectrum"].Points.Add(sp);

                    foreach (SeriesPoint sp in designSpectrum_X)
                        chartNormSpectrum.Series["Design Spectrum X"].Points.Add(sp);

                    foreach (SeriesPoint sp in designSpectrum_Y)
                        chartNormSpectrum.Series["Design Spectrum Y"].Points.Add(sp);

                    // set T axis limit to 4 s
                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.Auto = false;
                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SideMarginsEnabled = false;
                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SetInternalMinMaxValues(0, 4.1);

                    chartNormSpectrum.EndInit();
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion Norm Spectrum

        #region Custom Spectrum

        /// <summary>
        /// Finds the edited row's position among the top-level nodes; the table shows no root, so
        /// every row is top level. The list entry and chart point at that position are replaced
        /// with a new point from both cells. Entering T 0.5 and value 3.0 with signiFactor 1.2
        /// stores (0.5, 3.0) and plots (0.5, 3.6).
        /// </summary>
        private void treeListSpectrum_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                int i = treeListSpectrum.Nodes.IndexOf(e.Node);
                SeriesPoint sp = new SeriesPoint(Convert.ToDouble(e.Node.GetValue(0)), Convert.ToDouble(e.Node.GetValue(1)));

                // Removing and inserting at the same index keeps the list, table and chart
                // aligned.
                customSpectrum.RemoveAt(i);
                chartSpectrum.Series["Spectrum"].Points.RemoveAt(i);

                customSpectrum.Insert(i, sp);
                chartSpectrum.Series["Spectrum"].Points.Insert(i, new SeriesPoint(sp.NumericalArgument, sp.Values[0] * signiFactor));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the focused row's index for the list and chart, and DeleteSelectedNodes for the
        /// table.
        /// </summary>
        private void buttonDelPoint_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeListSpectrum.FocusedNode != null)
                {
                    int i = treeListSpectrum.Nodes.IndexOf(treeListSpectrum.FocusedNode);
                    customSpectrum.RemoveAt(i);
                    chartSpectrum.Series["Spectrum"].Points.RemoveAt(i);

                    treeListSpectrum.DeleteSelectedNodes();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends a (0, 0) row to all three views. The list and the chart hold the same
        /// SeriesPoint, and scaling is skipped because zero times signiFactor is still zero.
        /// </summary>
        private void buttonAddPoint_Click(object sender, EventArgs e)
        {
            try
            {
                SeriesPoint sp = new SeriesPoint(0.0, new double[1] {0.0});
                customSpectrum.Add(sp);
                chartSpectrum.Series["Spectrum"].Points.Add(sp);

                treeListSpectrum.AppendNode(new object[] { 0.0, 0.0 }, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads clipboard text as one point per line, with period and value split by tabs. Lines
        /// with fewer than two fields are skipped and extra fields ignored. "0.1\t2.5\r\n0.5\t3.0"
        /// adds (0.1, 2.5) and (0.5, 3.0).
        /// </summary>
        private void popupPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (Clipboard.ContainsText())
                {
                    string[] lines = Clipboard.GetText().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in lines)
                    {
                        string[] vals = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (2 <= vals.Length)
                        {

                            // Parsing uses the current culture. A line that fails to parse ends
                            // the paste, while rows added before it remain.
                            SeriesPoint sp = new SeriesPoint(Convert.ToDouble(vals[0]), Convert.ToDouble(vals[1]));
                            customSpectrum.Add(sp);
                            chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(sp.NumericalArgument, sp.Values[0] * signiFactor));

                            treeListSpectrum.AppendNode(new object[] { sp.NumericalArgument, sp.Values[0] }, null);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the unscaled list in the same tab and line format that paste reads, so copying
        /// and pasting back gives the same points.
        /// </summary>
        private void popupCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                foreach (SeriesPoint sp in customSpectrum)
                {
                    text.AppendFormat("{0}\t{1}", sp.NumericalArgument, sp.Values[0]);
                    text.AppendLine();
                }

                Clipboard.SetText(text.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties all three views together to keep their indices aligned.
        /// </summary>
        private void popupClearAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                customSpectrum.Clear();
                chartSpectrum.Series["Spectrum"].Points.Clear();
                treeListSpectrum.ClearNodes();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The radio value is a bool: true selects the norm tab and false the custom tab. The tab
        /// change then sets isNormSpectrum.
        /// </summary>
        private void radioGroupSpecType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                tabControlEQData.SelectedTabPage = ((bool)radioGroupSpecType.EditValue) ? tabPageNormSpectrum : tabPageCustomSpectrum;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The user can also switch by clicking a tab. Any other page leaves the flag as it was.
        /// </summary>
        private void tabControlEQData_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (e.Page == tabPageNormSpectrum)
                    isNormSpectrum = true;
                else if (e.Page == tabPageCustomSpectrum)
                    isNormSpectrum = false;
            }
            catch (Exception)
            {
            }
        }

        #endregion Custom Spectrum

        /// <summary>
        /// Setting DialogResult to OK closes the dialog; on any failed check it stays open.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (isNormSpectrum)
                {
                    // Every missing input adds its own line, so one message lists all of them.
                    StringBuilder msg = new StringBuilder();
                    bool toBeReturned = true;

                    if (eqZone.EditValue == null)
                    {
                        msg.AppendLine(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_EQZone_fehlt);
                        toBeReturned = false;
                    }
                    if (bedrock.EditValue == null)
                    {
                        msg.AppendLine(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Untergrundklasse_fehlt);
                        toBeReturned = false;
                    }
                    if (subSoil.EditValue == null)
                    {
                        msg.AppendLine(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Baugrundklasse_fehlt);
                        toBeReturned = false;
                    }

                    if (toBeReturned)
                        DialogResult = DialogResult.OK;
                    else
                        XtraMessageBox.Show(msg.ToString(), Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Periods must rise strictly. T values 0.1, 0.5, 0.5 fail because of the
                    // repeat. An empty or one-point list passes.
                    bool isSorted = true;
                    for (int i = 1; i < customSpectrum.Count; i++)
                        isSorted &= (customSpectrum[i].NumericalArgument > customSpectrum[i - 1].NumericalArgument);

                    if (isSorted)
                        DialogResult = DialogResult.OK;
                    else
                        XtraMessageBox.Show(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Zeitwerte_sortieren,
                            Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the design spectrum X points exactly as plotted, one tab-separated pair per line.
        /// The text is empty if nothing has been drawn yet.
        /// </summary>
        private void barButtonItemCopyNormSpect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                foreach (SeriesPoint sp in chartNormSpectrum.Series["Design Spectrum X"].Points)
                {
                    text.AppendFormat("{0}\t{1}", sp.NumericalArgument, sp.Values[0]);
                    text.AppendLine();
                }

                Clipboard.SetText(text.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same as the X copy, for the Y design spectrum.
        /// </summary>
        private void barButtonItemCopyNormSpectY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder text = new StringBuilder();
                foreach (SeriesPoint sp in chartNormSpectrum.Series["Design Spectrum Y"].Points)
                {
                    text.AppendFormat("{0}\t{1}", sp.NumericalArgument, sp.Values[0]);
                    text.AppendLine();
                }

                Clipboard.SetText(text.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception)
            {
            }
        }
    }
}
