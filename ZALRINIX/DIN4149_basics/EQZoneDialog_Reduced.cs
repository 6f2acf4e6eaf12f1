/*
 * Lets the user choose the seismic input for a DIN 4149 calculation: either the norm spectrum,
 * built from earthquake zone, bedrock class, subsoil class, damping, behaviour factors and an
 * expanded-plateau option, or a user-defined table of period and acceleration points. Each editor
 * handler copies its control value into a field and calls UpdateSpect4149, which asks
 * NormSpectDIN_4149 for the elastic spectrum and the X and Y design spectra and redraws
 * chartNormSpectrum. The custom spectrum is held three times, in customSpectrum, in the chart
 * series "Spectrum" and in the tree list rows, and every edit updates all three at the same
 * position. The caller reads the chosen values through the public properties after ok_Click has
 * returned DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using System.Windows.Forms;

using ZenmeRia;


namespace ZALRINIX
{
    public partial class EQZoneDialog_Reduced : DevExpress.XtraEditors.XtraForm
    {
        // class variables
        private bool expandedPlateau4149;
        /// <summary>
        /// Bedrock class letter; '\0' means no class is chosen, which blocks OK for the norm
        /// spectrum and leaves the chart empty.
        /// </summary>
        private char bedrock4149;
        /// <summary>
        /// Subsoil class letter; only letters listed in NormSpectDIN_4149.subsoils for the current
        /// bedrock are valid, otherwise it is '\0'.
        /// </summary>
        private char subsoil4149;
        /// <summary>
        /// Index of the selected item in the zone combo box, passed as is to NormSpectDIN_4149.
        /// </summary>
        private int eqZone; // EQ-Zone for DIN4149 spectrum

        /// <summary>
        /// True while InitData writes field values into the controls, so the change handlers do not
        /// read half-set controls back into the fields or redraw the chart.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Category number shown in Roman numerals on both tabs through
        /// DIN4149_base.signiLantatra2Roman and passed to the spectrum functions.
        /// </summary>
        private int signiLantatra; // Bedeutungskategorie
        /// <summary>
        /// Only assigned here, so getElasticSpect always receives false from this dialog.
        /// </summary>
        private bool isCSM = false;
        /// <summary>
        /// User spectrum with unscaled accelerations; the chart copy of each point holds the value
        /// multiplied by gammaI.
        /// </summary>
        private List<SeriesPoint> customSpectrum;   // user defined spectrum
        /// <summary>
        /// Chooses which input ok_Click checks and whether CustomSpectrum returns null; set by the
        /// tab change handler.
        /// </summary>
        private bool isNormSpectrum;

        /// <summary>
        /// Behaviour factor for the X design spectrum; 1 until a constructor or the spin edit sets
        /// it.
        /// </summary>
        private double q_x4149 = 1;
        private double q_y4149 = 1;
        /// <summary>
        /// Damping as a fraction, for example 0.05; UpdateSpect4149 multiplies it by 100 to pass
        /// 5.0 to getElasticSpect.
        /// </summary>
        private float damp4149 = 0.05f;

        /// <summary>
        /// Factor that scales custom spectrum values for display and is passed to the spectrum
        /// functions; also shown on both tabs.
        /// </summary>
        private double gammaI = 1;

        /// <summary>
        /// Short form: sets only category, factor and damping, so zone, classes and q factors keep
        /// their field defaults and the custom spectrum tab is hidden and cannot be chosen.
        /// </summary>
        public EQZoneDialog_Reduced(int sLantatra, double sFactor, float vDamp)
        {
            try
            {
                InitializeComponent();

                Global.SetScale(this);
                signiLantatra = sLantatra;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                gammaI = sFactor;
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);

                // Written while loading is false, so the damping handler may already fire here;
                // the field is set on the next line either way.
                spinEditDamp4149.EditValue = vDamp;
                damp4149 = vDamp;

                customSpectrum = new List<SeriesPoint>();
                isNormSpectrum = true;
                // True in the radio group stands for the norm spectrum, which its handler maps to
                // tabPageNormSpectrum.
                radioGroupSpecType.EditValue = true;
                tabPageCustomSpectrum.PageVisible = false;
                radioGroupSpecType.Properties.Items[1].Enabled = false;

                // The tree list gets the clear, copy and paste menu; the chart's menu is bound in
                // InitializeComponent.
                barManager.SetPopupContextMenu(treeListSpectrum, popupMenu);

                InitData();
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Full form used to edit existing settings: each flag hides the matching editors, and a
        /// non-null customSpectrum list opens the dialog in custom spectrum mode with those points
        /// loaded.
        /// </summary>
        public EQZoneDialog_Reduced(int sLantatra, double sFactor, float vDamp, int eqz, char subs, char bedr, string sta, string distr, string town, string bound, double factor_q_x, double factor_q_y, bool showFactors_q, bool showViscDamp, bool showExpandPlateau, bool spectrumExpandPlateau, bool canCustomSpectrum, List<DevExpress.XtraCharts.SeriesPoint> customSpectrum)
        {
            try
            {
                InitializeComponent();

                Global.SetScale(this);

                if (!showViscDamp)
                {
                    labelDamp4149.Visible = false;
                    spinEditDamp4149.Visible = false;
                }

                if (!showFactors_q)
                {
                    this.labelQx4149.Visible = this.labelQy4149.Visible = false;
                    this.spinEditQx4149.Visible = this.spinEditQy4149.Visible = false;

                    // The design spectra depend only on the q factors, so their curves are hidden
                    // together with the q editors.
                    chartNormSpectrum.Series["Design Spectrum X"].Visible = false;
                    chartNormSpectrum.Series["Design Spectrum Y"].Visible = false;
                }

                if (!showExpandPlateau)
                {
                    checkEditExpandedPlateau4149.Visible = false;
                }

                signiLantatra = sLantatra;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                gammaI = sFactor;
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);

                this.eqZone = eqz;
                this.q_x4149 = factor_q_x;
                this.q_y4149 = factor_q_y;
                this.bedrock4149 = bedr;
                this.subsoil4149 = subs;
                this.damp4149 = vDamp;
                this.expandedPlateau4149 = spectrumExpandPlateau;

                // The parameter shadows the field, so the field is named through this. The
                // incoming points are copied into new SeriesPoint objects, so edits in the dialog
                // do not change the caller's list.
                this.customSpectrum = new List<SeriesPoint>();
                if (customSpectrum == null)
                {
                    isNormSpectrum = true;
                    radioGroupSpecType.EditValue = true;
                }
                else
                {
                    isNormSpectrum = false;

                    foreach (SeriesPoint point in customSpectrum)
                    {
                        // Keeps only the argument and the first value of each point.
                        this.customSpectrum.Add(new SeriesPoint(point.NumericalArgument, new double[] { point.Values[0] }));
                    }

                    foreach (SeriesPoint point in this.customSpectrum)
                    {
                        treeListSpectrum.AppendNode(new object[] { point.NumericalArgument, point.Values[0] }, null);
                        // The tree row keeps the raw value while the chart shows it scaled: with
                        // gammaI 1.2 a value of 2.0 is plotted as 2.4.
                        chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(point.NumericalArgument, new double[] { point.Values[0] * gammaI }));
                    }
                    // False selects the custom spectrum tab through
                    // radioGroupSpecType_EditValueChanged.
                    radioGroupSpecType.EditValue = false;
                }

                barManager.SetPopupContextMenu(treeListSpectrum, popupMenu);

                // canCustomSpectrum both hides the tab and disables the second radio item, so the
                // user cannot reach custom mode by either path.
                tabPageCustomSpectrum.PageVisible = canCustomSpectrum;
                radioGroupSpecType.Properties.Items[1].Enabled = canCustomSpectrum;

                // Translate legend
                chartNormSpectrum.Series["Spectrum"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Elastisches_Antwortspektrum;
                chartNormSpectrum.Series["Design Spectrum X"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Bemessungsspektrum_X;
                chartNormSpectrum.Series["Design Spectrum Y"].LegendText = Properties.Text_DIN4149_common.GraphHeader_Bemessungsspektrum_Y;

                InitData();
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Pushes the field values into the controls and then rebuilds the bedrock and subsoil
        /// lists, dropping a stored class letter that the tables do not contain.
        /// </summary>
        private void InitData()
        {
            try
            {
                loading = true;
                // Set while loading is true, so comboBoxEditEqZone4149_SelectedIndexChanged does
                // not write the index back or redraw.
                comboBoxEditEqZone4149.SelectedIndex = eqZone;
                spinEditDamp4149.EditValue = damp4149;
                spinEditQx4149.EditValue = q_x4149;
                spinEditQy4149.EditValue = q_y4149;
                checkEditExpandedPlateau4149.Checked = expandedPlateau4149;
                loading = false;
                // loading is already false here, so setting the bedrock index below fires its
                // handler as well as the explicit call.
                comboBoxEditBedRock4149.Properties.Items.Clear();
                foreach (char c in NormSpectDIN_4149.bedrocks)
                    comboBoxEditBedRock4149.Properties.Items.Add(c);

                int bedrockIndex = -1;
                // A bedrock letter that is not in the table is reset to '\0' and leaves the
                // bedrock combo box unselected with index -1.
                if (!NormSpectDIN_4149.bedrocks.Contains(bedrock4149))
                {
                    bedrock4149 = '\0';
                }
                else
                {
                    bedrockIndex = NormSpectDIN_4149.bedrocks.IndexOf(bedrock4149);
                }

                int subsoilIndex = -1;
                if (bedrockIndex > -1)
                {
                    // The subsoil letter is checked against the list for the chosen bedrock; with
                    // no bedrock there is no valid list and the index stays -1.
                    if (!NormSpectDIN_4149.subsoils[bedrockIndex].Contains(subsoil4149))
                    {
                        subsoil4149 = '\0';
                        subsoilIndex = -1;
                    }
                    else
                    {
                        // subsoilIndex must be computed before the bedrock handler runs, because
                        // that handler clears subsoil4149 and refills the subsoil items.
                        subsoilIndex = NormSpectDIN_4149.subsoils[bedrockIndex].IndexOf(subsoil4149);
                    }
                }
                else
                {
                    subsoilIndex = -1;
                }
                comboBoxEditBedRock4149.SelectedIndex = bedrockIndex;
                // Called directly with null arguments so the subsoil list is refilled and the
                // chart redrawn even when the index did not change and no event fired.
                comboBoxEditBedRock4149_SelectedIndexChanged(null, null);
                comboBoxEditSubSoil4149.SelectedIndex = subsoilIndex;
                // Reads the subsoil letter back from the table at subsoilIndex, which restores the
                // value cleared by the bedrock handler and then draws the chart.
                comboBoxEditSubSoil4149_SelectedIndexChanged(null, null);
            }
            catch(System.Exception)
            {
            }
        }

        public int EqZone
        {
            get { return eqZone; }
        }
        public char Bedrock4149
        {
            get { return bedrock4149; }
        }
        public char Subsoil4149
        {
            get { return subsoil4149; }
        }

        /// <summary>
        /// The getter returns the field; the setter writes the control, and the field only follows
        /// through spinEditDamp4149_EditValueChanged, which also redraws the chart.
        /// </summary>
        public float ViscDamp4149
        {
            get { return damp4149; }
            set { spinEditDamp4149.EditValue = value; }
        }
        /// <summary>
        /// Same pattern as ViscDamp4149: the field changes only when the spin edit handler runs
        /// with loading false.
        /// </summary>
        public double Factor_q_x4149
        {
            get { return q_x4149; }
            set { spinEditQx4149.EditValue = value; }
        }
        public double Factor_q_y4149
        {
            get { return q_y4149; }
            set { spinEditQy4149.EditValue = value; }
        }
        /// <summary>
        /// The setter goes through the check box and its CheckedChanged handler.
        /// </summary>
        public bool Spectrum_ExpandedPlateau4149
        {
            get { return expandedPlateau4149; }
            set { checkEditExpandedPlateau4149.Checked = value; }
        }

        /// <summary>
        /// Subsoil letter, a hyphen, then bedrock letter: subsoil 'B' with bedrock 'S' gives "B-S".
        /// An unset class puts the '\0' character into the string.
        /// </summary>
        public string Underground
        {
            get { return $"{this.Subsoil4149}-{this.Bedrock4149}"; }
        }

        /// <summary>
        /// Refreshes the category and factor labels on both tabs but does not redraw the norm
        /// spectrum.
        /// </summary>
        public int SigniLantatra
        {
            set
            {
                signiLantatra = value;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
            }
        }
        /// <summary>
        /// Updates gammaI and the labels only; points already in chartSpectrum keep the scaling of
        /// the old factor.
        /// </summary>
        public double SigniFactor
        {
            set
            {
                gammaI = value;
                signiLantatraLabel.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniLantatraCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungskategorie, DIN4149_base.signiLantatra2Roman(signiLantatra));
                labelSigniFactor.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
                labelSigniFactorCustomSpec.Text = string.Format(Properties.Text_DIN4149_common.EQZoneDlg_Info_Bedeutungsbeiwert, gammaI);
            }
        }

        /// <summary>
        /// Null signals that the norm spectrum was chosen, the same convention the full constructor
        /// uses for its customSpectrum argument.
        /// </summary>
        public List<SeriesPoint> CustomSpectrum
        {
            get
            {
                if (isNormSpectrum)
                {
                    return null;
                }
                else
                {
                    return customSpectrum;
                }
            }
        }

        /// <summary>
        /// Rebuilds the point of the edited row from both columns, since either cell may have
        /// changed, and swaps it into the list and the chart at the same position.
        /// </summary>
        private void treeListSpectrum_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // The node index equals the list and chart index because rows, list entries and
                // chart points are always appended and removed together.
                int index = treeListSpectrum.Nodes.IndexOf(e.Node);

                SeriesPoint point = new SeriesPoint(Convert.ToDouble(e.Node.GetValue(0)), new double[] { Convert.ToDouble(e.Node.GetValue(1)) });
                customSpectrum.RemoveAt(index);
                chartSpectrum.Series["Spectrum"].Points.RemoveAt(index);

                customSpectrum.Insert(index, point);
                // The chart copy is scaled by gammaI while the list keeps the raw value from the
                // cells.
                chartSpectrum.Series["Spectrum"].Points.Insert(index, new SeriesPoint(point.NumericalArgument, new double[] { point.Values[0] * gammaI }));
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Removes the focused row's point from the list and the chart by the row index before the
        /// tree node is deleted, so the index is still valid.
        /// </summary>
        private void buttonDelPoint_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (treeListSpectrum.FocusedNode != null)
                {
                    int index = treeListSpectrum.Nodes.IndexOf(treeListSpectrum.FocusedNode);
                    customSpectrum.RemoveAt(index);
                    chartSpectrum.Series["Spectrum"].Points.RemoveAt(index);
                    treeListSpectrum.DeleteSelectedNodes();
                }
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Appends a point at period 0 and value 0 to all three stores; the user edits it
        /// afterwards in the tree list.
        /// </summary>
        private void buttonAddPoint_Click(object sender, System.EventArgs e)
        {
            try
            {
                SeriesPoint point = new SeriesPoint(0.0, new double[] { 0.0 });
                customSpectrum.Add(point);
                chartSpectrum.Series["Spectrum"].Points.Add(point);
                treeListSpectrum.AppendNode(new object[] { 0.0, 0.0 }, null);
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Appends one point for each clipboard line that holds at least two tab-separated tokens;
        /// other lines are skipped, so "0.1\t2.5\n0.2\t3.0" adds two points.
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
                        string[] tokens = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (tokens.Length >= 2)
                        {
                            SeriesPoint point = new SeriesPoint(Convert.ToDouble(tokens[0]), new double[] { Convert.ToDouble(tokens[1]) });
                            customSpectrum.Add(point);
                            chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(point.NumericalArgument, new double[] { point.Values[0] * gammaI }));
                            treeListSpectrum.AppendNode(new object[] { point.NumericalArgument, point.Values[0] }, null);
                        }
                    }
                }
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes the raw, unscaled points as period, tab, value per line, the same layout
        /// popupPaste_ItemClick reads.
        /// </summary>
        private void popupCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (SeriesPoint point in customSpectrum)
                {
                    sb.AppendFormat("{0}\t{1}", point.NumericalArgument, point.Values[0]);
                    sb.AppendLine();
                }

                Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Clears the list, the chart and the tree together so their indices stay aligned.
        /// </summary>
        private void popupClearAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                customSpectrum.Clear();
                chartSpectrum.Series["Spectrum"].Points.Clear();
                treeListSpectrum.ClearNodes();
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Selecting the tab raises SelectedPageChanged, which sets isNormSpectrum, so the radio
        /// group drives the mode only through the tab control.
        /// </summary>
        private void radioGroupSpecType_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                tabControlEQData.SelectedTabPage = (bool)radioGroupSpecType.EditValue ? tabPageNormSpectrum : tabPageCustomSpectrum;
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// The tab page alone decides isNormSpectrum, so switching tabs directly also switches the
        /// mode.
        /// </summary>
        private void tabControlEQData_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                if (e.Page == tabPageNormSpectrum)
                {
                    isNormSpectrum = true;
                }
                else if (e.Page == tabPageCustomSpectrum)
                {
                    isNormSpectrum = false;
                }
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Validates only the active mode and sets DialogResult to close the dialog; on failure it
        /// shows a message and the dialog stays open.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (isNormSpectrum)
                {
                    StringBuilder sb = new StringBuilder();
                    bool ok = true;

                    // Both checks run before showing the message, so a missing bedrock and subsoil
                    // class are reported together.
                    if (bedrock4149 == '\0')
                    {
                        sb.AppendLine(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Untergrundklasse_fehlt);
                        ok = false;
                    }
                    if (subsoil4149 == '\0')
                    {
                        sb.AppendLine(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Baugrundklasse_fehlt);
                        ok = false;
                    }

                    if (ok)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        XtraMessageBox.Show(sb.ToString(), Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    bool ok = true;
                    // Periods must rise strictly: 0.1, 0.2, 0.2 fails because 0.2 is not greater
                    // than 0.2. A list with zero or one point passes because the loop does not
                    // run.
                    for (int i = 1; i < customSpectrum.Count; i++)
                    {
                        ok &= customSpectrum[i].NumericalArgument > customSpectrum[i - 1].NumericalArgument;
                    }

                    if (ok)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        XtraMessageBox.Show(Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Zeitwerte_sortieren, Properties.Text_DIN4149_basics.EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (System.Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the X design spectrum from the chart; the points exist only after UpdateSpect4149
        /// has run with both classes set.
        /// </summary>
        private void barButtonItemCopyNormSpect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (SeriesPoint point in chartNormSpectrum.Series["Design Spectrum X"].Points)
                {
                    sb.AppendFormat("{0}\t{1}", point.NumericalArgument, point.Values[0]);
                    sb.AppendLine();
                }

                Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
            }
            catch(System.Exception)
            {
            }
        }

        private void barButtonItemCopyNormSpectY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (SeriesPoint point in chartNormSpectrum.Series["Design Spectrum Y"].Points)
                {
                    sb.AppendFormat("{0}\t{1}", point.NumericalArgument, point.Values[0]);
                    sb.AppendLine();
                }

                Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Refills the subsoil choices for the new bedrock and resets subsoil4149 to '\0', so the
        /// user must pick a subsoil again before the chart shows a spectrum.
        /// </summary>
        private void comboBoxEditBedRock4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                if (comboBoxEditBedRock4149.SelectedIndex > -1)
                {
                    comboBoxEditSubSoil4149.Properties.Items.Clear();
                    // The bedrock index selects the row of NormSpectDIN_4149.subsoils, in the same
                    // order the bedrock items were added in InitData.
                    foreach (char c in NormSpectDIN_4149.subsoils[comboBoxEditBedRock4149.SelectedIndex])
                        comboBoxEditSubSoil4149.Properties.Items.Add(c);
                    comboBoxEditSubSoil4149.SelectedIndex = -1;
                    subsoil4149 = '\0';
                    bedrock4149 = NormSpectDIN_4149.bedrocks[comboBoxEditBedRock4149.SelectedIndex];
                }
                else
                {
                    comboBoxEditSubSoil4149.Properties.Items.Clear();
                    comboBoxEditSubSoil4149.SelectedIndex = -1;
                    subsoil4149 = '\0';
                    bedrock4149 = '\0';
                }
                UpdateSpect4149();
            }
        }

        private void comboBoxEditSubSoil4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    if (comboBoxEditSubSoil4149.SelectedIndex > -1)
                    {
                        // Indexes the subsoil table by both combo indexes, which matches how the
                        // subsoil items were filled for that bedrock.
                        subsoil4149 = NormSpectDIN_4149.subsoils[comboBoxEditBedRock4149.SelectedIndex][comboBoxEditSubSoil4149.SelectedIndex];
                    }
                    else
                    {
                        subsoil4149 = '\0';
                    }
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }

        private void comboBoxEditEqZone4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    eqZone = comboBoxEditEqZone4149.SelectedIndex;
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }
        private void spinEditQx4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    q_x4149 = Convert.ToDouble(spinEditQx4149.EditValue);
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }
        private void spinEditQy4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    q_y4149 = Convert.ToDouble(spinEditQy4149.EditValue);
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }

        private void spinEditDamp4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    // The value is a fraction; the spin edit shows it as a percentage and limits
                    // it to 1.
                    this.damp4149 = Convert.ToSingle(spinEditDamp4149.EditValue);
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }

        private void checkEditExpandedPlateau4149_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.expandedPlateau4149 = checkEditExpandedPlateau4149.Checked;
                    UpdateSpect4149();
                }
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// gather user input entries and calls creation of spectral values and update chart
        /// </summary>
        private void UpdateSpect4149()
        {
            try
            {
                // The spectrum functions need both classes; with either one unset the chart is
                // cleared instead.
                if (Bedrock4149 != '\0' && Subsoil4149 != '\0')
                {
                    List<SeriesPoint> points = new List<SeriesPoint>();
                    List<SeriesPoint> pointsDesignX = new List<SeriesPoint>();
                    List<SeriesPoint> pointsDesignY = new List<SeriesPoint>();

                    // Damping is passed in percent, so 0.05 becomes 5.0.
                    points = NormSpectDIN_4149.getElasticSpect(EqZone, Subsoil4149, Bedrock4149, ViscDamp4149 * 100.0, signiLantatra, gammaI, expandedPlateau4149, isCSM);
                    // X and Y design spectra differ only by their behaviour factor.
                    pointsDesignX = NormSpectDIN_4149.getDesignSpect(EqZone, Subsoil4149, Bedrock4149, signiLantatra, gammaI, this.q_x4149, expandedPlateau4149);
                    pointsDesignY = NormSpectDIN_4149.getDesignSpect(EqZone, Subsoil4149, Bedrock4149, signiLantatra, gammaI, this.q_y4149, expandedPlateau4149);

                    // BeginInit and EndInit bracket the clearing and refilling so the chart
                    // updates once rather than after each change.
                    chartNormSpectrum.BeginInit();
                    chartNormSpectrum.Series["Spectrum"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum X"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum Y"].Points.Clear();

                    chartNormSpectrum.Series["Spectrum"].Points.AddRange(points.ToArray());
                    chartNormSpectrum.Series["Design Spectrum X"].Points.AddRange(pointsDesignX.ToArray());
                    chartNormSpectrum.Series["Design Spectrum Y"].Points.AddRange(pointsDesignY.ToArray());

                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.Auto = false;
                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SideMarginsEnabled = false;
                    ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SetInternalMinMaxValues(0.0, 4.1);
                    chartNormSpectrum.EndInit();
                }
                else
                {
                    chartNormSpectrum.BeginInit();
                    chartNormSpectrum.Series["Spectrum"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum X"].Points.Clear();
                    chartNormSpectrum.Series["Design Spectrum Y"].Points.Clear();
                    chartNormSpectrum.EndInit();
                }
            }
            catch(System.Exception)
            {
            }
        }
    }
}
