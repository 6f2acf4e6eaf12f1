/*
 * Dialog that collects seismic input for one of three spectrum types, draws the resulting response
 * spectra and hands the chosen values back through its properties. The constructor stores every
 * passed value in fields, picks the page through the spectrum-type combo and then calls InitData.
 * InitData validates the soil classes and fills the combos. It then either places a map marker
 * from stored coordinates or computes the spectrum from a stored SapR alone. On the first page,
 * every location input (town search, map search, typed coordinates or a direct SapR) ends in
 * UpdateMarker or the SapR editor, which call UpdateS, UpdateTbcd and UpdateSpect in that order.
 * The DIN 4149 page has its own set of fields, redrawn by UpdateSpect4149, and the custom page
 * keeps customSpectrum, the tree list and the chart in step by index; the shared loading flag
 * stops editor handlers from recomputing while code fills the editors, and ok_Click checks the
 * active page before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Map;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using ZenmeRia;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class EQZoneDialog_2020 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Search results handed to TownSelectForm; the same list instance is passed on every
        /// opening of that form.
        /// </summary>
        private List<LocationInformation> resultList = new List<LocationInformation>();
        /// <summary>
        /// Interpolates SapR values from grid nodes around a coordinate; UpdateMarker queries it
        /// for each new location.
        /// </summary>
        private EqZoneMap eqMap = new EqZoneMap(true);

        /// <summary>
        /// Picks the value column that UpdateMarker reads: 0 for Val475a, 1 for Val975a, 2 for
        /// Val2475a. Any other value leaves the node pin texts empty and SapR untaken from the map.
        /// </summary>
        private int periodIndex;
        /// <summary>
        /// Spectral value from the map, the SapR editor or the caller; UpdateS chooses the S column
        /// by its range, and the spectrum functions and ok_Click scale with it.
        /// </summary>
        private double sapR;
        /// <summary>
        /// Spectrum parameters for the first page, copied from NormSpectDIN_EN_2020.ugData[ugIndex]
        /// by UpdateS and UpdateTbcd; all four fall back to 0 while ugIndex is -1.
        /// </summary>
        private double S, Tb, Tc, Td;

        /// <summary>
        /// Coordinates kept as text; an empty string in either one means no location, which
        /// UpdateMarker and InitData both test for.
        /// </summary>
        private string longVal = "", latVal="";
        /// <summary>
        /// Flattened index into NormSpectDIN_EN_2020.ugData built by CalcUgIndex from bedrock and
        /// subsoil; -1 means no complete soil class, and every reader checks for that before
        /// indexing.
        /// </summary>
        private int ugIndex = -1;
        /// <summary>
        /// Chosen soil classes for the first page; '\0' marks an unset value and makes ok_Click
        /// refuse to close.
        /// </summary>
        private char bedrock, subsoil;
        /// <summary>
        /// Guard raised while code fills editors, so their change handlers neither store
        /// intermediate values nor redraw; the constructor and InitData set it around such blocks.
        /// </summary>
        private bool loading;
        private bool expandedPlateau;
        /// <summary>
        /// Category number shown in the labels and passed to the DIN 4149 spectrum calls;
        /// DIN_EN_1998_basics.signiLantatra2Roman formats it for display.
        /// </summary>
        private int signiLantatra;
        /// <summary>
        /// Unscaled custom points in the same order as the tree nodes and the chart points; the
        /// chart holds the same periods with values multiplied by gammaI.
        /// </summary>
        private List<SeriesPoint> customSpectrum;
        /// <summary>
        /// Address texts shown in read-only editors; the text-edit handlers copy them back whenever
        /// those editors change outside loading.
        /// </summary>
        private string town="", street="";
        /// <summary>
        /// Result of the reachability test in the constructor; passed to the search forms and read
        /// in the Shown handler to show the no-map message.
        /// </summary>
        private bool internet;
        /// <summary>
        /// checkForceEq enables the question in ok_Click; forceEq holds the answer and keeps its
        /// previous value when the question is not asked.
        /// </summary>
        private bool checkForceEq;
        private bool forceEq;

        /// <summary>
        /// First-page values: gammaI scales all spectra and the custom chart, q_x and q_y feed the
        /// two design spectra, and damp is the editor's fraction (0.05 for 5 %) that UpdateSpect
        /// multiplies by 100.
        /// </summary>
        double gammaI = 1.0;
        double q_x = 1.0;
        double q_y = 1.0;
        float damp = 0.05f;

        /// <summary>
        /// Active spectrum type, kept in step with the type combo's index by a plain cast in
        /// comboBoxEditSpectType_SelectedIndexChanged.
        /// </summary>
        private SpectType spectType;

        /// <summary>
        /// Separate values for the DIN 4149 page, read only by UpdateSpect4149 and returned through
        /// the 4149 properties; eqZone is the zone combo's selected index.
        /// </summary>
        double q_x4149 = 1.0;
        double q_y4149 = 1.0;
        float damp4149 = 0.05f;
        bool expandedPlateau4149;
        char bedrock4149, subsoil4149;
        int eqZone = 0;

        /// <summary>
        /// When set, the constructor hides the behaviour factors and design spectra and shows
        /// damping and Tc, and both elastic spectrum functions receive it as their last argument.
        /// </summary>
        private bool isCSM;

        /// <summary>
        /// Stores the caller's values for all three pages and prepares the editors. Order matters:
        /// the tile handler is hooked before any map request, the type combo is set under loading
        /// before the custom points are copied, and InitData runs only after bedrock, subsoil,
        /// coordinates and SapR are in their fields, since it reads them all. Then two addresses
        /// are probed in turn, the second only if the first fails, to set internet. The whole body
        /// sits in one try with an empty catch, so an exception in any step skips the remaining
        /// steps without a message.
        /// </summary>
        public EQZoneDialog_2020(SpectType spectType, int sLantatra, double sFactor, float vDamp, char bedrock, char subsoil, string longVal, string latVal,
            string town, string street, double sapr,
            double factor_q_x, double factor_q_y, bool showFactors_q, bool showViscDamp, bool showExpandPlateau, bool spectrumExpandPlateau, bool canCustomSpectrum,
        List<SeriesPoint> customSpectrum, int eqZone, float vDamp4149, char bedrock4149, char subsoil4149,
        double factor_q_x4149, double factor_q_y4149, bool showExpandPlateau4149, double Tc_custom,
            bool onlyOneQ = false, bool checkForceEq = false, bool isCSM = false)
        {
            try
            {
                InitializeComponent();
                Global.SetScale(this);
                // Tab headers are hidden; the visible page is chosen only through
                // comboBoxEditSpectType.
                this.tabControlEQData.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

                // Registers the tile request handler before the map loads its first tiles.
                InitMapControl();

                // Gültigkeit von UI-Elementen je nach Norm einstellen
                if (!showViscDamp)
                {
                    // Hides damping on both pages; the isCSM block further down shows it again.
                    this.labeldampDingEn.Visible = false;
                    this.viscousDamping.Visible = false;

                    this.labelDamp4149.Visible = false;
                    this.spinEditDamp4149.Visible = false;
                }

                if (!showFactors_q)
                {
                    this.labelFactor_q_x.Visible = this.labelFactor_q_y.Visible = this.spinFactor_q_x.Visible = this.spinFactor_q_y.Visible = false;
                    // Series are looked up by name, so these strings must match the names set on
                    // the chart series.
                    this.chartNormSpectrum.Series["Design Spectrum X"].Visible = false;
                    this.chartNormSpectrum.Series["Design Spectrum Y"].Visible = false;

                    this.labelQx4149.Visible = this.labelQy4149.Visible = this.spinEditQx4149.Visible = this.spinEditQy4149.Visible = false;
                }

                if (!showExpandPlateau)
                {
                    this.checkExpandedPlateau.Visible = false;
                    this.checkEditExpandedPlateau4149.Visible = false;
                }

                // Overwritten two steps later by the type combo handler, which derives spectType
                // from the combo's index.
                this.spectType = spectType;
                this.signiLantatra = sLantatra;
                this.labelSigniLantatraCustomSpec.Text = signiLantatraLabel.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungskategorie, DIN_EN_1998_basics.signiLantatra2Roman(this.signiLantatra));
                this.gammaI = sFactor;
                this.labelSigniFactor.Text = this.labelSigniFactorCustomSpec.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungsbeiwert, this.gammaI);

                
                // loading is still false here, so setting the editor runs
                // viscousDamping_EditValueChanged; the next line stores damp directly as well.
                this.viscousDamping.EditValue = vDamp;
                this.damp = vDamp;
                this.q_x = factor_q_x;
                this.q_y = factor_q_y;
                this.expandedPlateau = spectrumExpandPlateau;
                // Only the custom Tc editor is filled; it stays hidden unless isCSM.
                this.spinEditTc.EditValue = Tc_custom;

                // Variablen für DIN4149 setzen
                this.eqZone = eqZone;
                this.q_x4149 = factor_q_x4149;
                this.q_y4149 = factor_q_y4149;
                this.bedrock4149 = bedrock4149;
                this.subsoil4149 = subsoil4149;
                this.damp4149 = vDamp4149;
                this.expandedPlateau4149 = showExpandPlateau4149;

                this.isCSM = isCSM;

                // Reiter an Daten aus den Parametern setzen
                loading = true;
                // Selecting the type combo switches the page and sets spectType; the explicit call
                // repeats that in case setting the index raised no change event.
                this.comboBoxEditSpectType.SelectedIndex = (int)spectType;
                this.comboBoxEditSpectType_SelectedIndexChanged(null, null);
                loading = false;

                // Each point is copied into a new SeriesPoint, so edits in the dialog leave the
                // caller's list untouched; null gives an empty list.
                this.customSpectrum = new List<SeriesPoint>();
                if (customSpectrum != null)
                {
                    foreach (SeriesPoint p in customSpectrum)
                        this.customSpectrum.Add(new SeriesPoint(p.NumericalArgument, p.Values[0]));
                }

                // Tree rows get the unscaled values and the chart the values times gammaI, e.g.
                // 2.0 with gammaI 1.2 plots as 2.4.
                foreach (SeriesPoint p in this.customSpectrum)
                {
                    this.treeListSpectrum.AppendNode(new object[] { p.NumericalArgument, p.Values[0] }, null);
                    this.chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(p.NumericalArgument, p.Values[0] * this.gammaI));
                }
                // The clear/copy/paste popup belongs to the tree list only.
                barManager.SetPopupContextMenu(this.treeListSpectrum, popupMenu);

                // Without custom spectra allowed, the type combo is disabled and the page stays as
                // chosen above.
                if (canCustomSpectrum)
                    comboBoxEditSpectType.Enabled = true;
                else
                    comboBoxEditSpectType.Enabled = false;

                // Lokalisierung
                this.chartNormSpectrum.Series["Spectrum"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Elastisches_Antwortspektrum;
                this.chartNormSpectrum.Series["Design Spectrum X"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum_X;
                this.chartNormSpectrum.Series["Design Spectrum Y"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum_Y;

                this.spect4149.Series["Spectrum"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Elastisches_Antwortspektrum;
                this.spect4149.Series["Design Spectrum X"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum_X;
                this.spect4149.Series["Design Spectrum Y"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum_Y;

                // Soil classes and location are stored before InitData, which validates them and
                // may reset bedrock or subsoil to '\0'.
                this.bedrock = bedrock;
                this.subsoil = subsoil;
                this.longVal = longVal;
                this.latVal = latVal;
                this.street = street;
                this.town = town;
                // Goes through the plain setter, which only stores the value.
                this.SapR = sapr;

                // The global norm is cast with as, giving null for another norm type; it is read
                // only in the condition that follows.
                DIN_EN_1998_NA_DE_basics norm = global::ZALRINIX.Global.norm as DIN_EN_1998_NA_DE_basics;

                // 0 -> R-Alpha deaktivieren
                if (this.SapR == 0 && ugIndex == 0 && norm.WindActivated)
                    ugIndex = -1;

                // Fills every editor and computes the first-page spectrum from the values stored
                // above.
                InitData();
                    
                // nicht mehr benötigt -> next-Methode verwendet Tc für normgerechte Spektren deaktiviert
                this.labelControlTc.Visible = false;
                // The Tc editor is hidden by default; the isCSM block below shows it again.
                this.spinEditTc.Visible = false; 
                
                // Verhaltensbeiwerte anpassen
                if (onlyOneQ)
                {
                    // With a single behaviour factor only the X editors, X series and X copy item
                    // remain, relabelled for the single q; q_y keeps whatever value was passed.
                    spinFactor_q_y.Visible = false;
                    labelFactor_q_y.Visible = false;
                    this.labelQy4149.Visible = false;
                    this.spinEditQy4149.Visible = false;
                    this.labelFactor_q_x.Text = "Verhaltensbeiwert q:";
                    this.labelQx4149.Text = "Verhaltensbeiwert q:";

                    this.chartNormSpectrum.Series["Design Spectrum Y"].Visible = false;
                    this.chartNormSpectrum.Series["Design Spectrum X"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum;

                    this.spect4149.Series["Design Spectrum Y"].Visible = false;
                    this.spect4149.Series["Design Spectrum X"].LegendText = global::ZALRINIX.Properties.Text_DIN_EN_1998_common.GraphHeader_Bemessungsspektrum;

                    this.barButtonItemCopyNormSpectX.Caption = "Werte kopieren";
                    this.barButtonItemCopyNormSpectY.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }

                // Runs after the onlyOneQ block, so in CSM mode the q editors and design series
                // are hidden regardless of that option, while damping and Tc are shown even when
                // showViscDamp was false.
                if (this.isCSM)
                {
                    // Norm DIN EN 1998 NA
                    spinFactor_q_x.Visible = false;
                    spinFactor_q_y.Visible = false;
                    labelFactor_q_x.Visible = false;
                    labelFactor_q_y.Visible = false;

                    chartNormSpectrum.Series["Design Spectrum X"].Visible = false;
                    chartNormSpectrum.Series["Design Spectrum Y"].Visible = false;
                    chartNormSpectrum.Series["Spectrum"].Visible = true;

                    labeldampDingEn.Visible = true;
                    viscousDamping.Visible = true;

                    // Norm DIN 4149
                    this.labelQx4149.Visible = this.labelQy4149.Visible = this.spinEditQx4149.Visible = this.spinEditQy4149.Visible = false;
                    this.spect4149.Series["Design Spectrum X"].Visible = false;
                    this.spect4149.Series["Design Spectrum Y"].Visible = false;
                    this.spect4149.Series["Spectrum"].Visible = true;

                    labelDamp4149.Visible = true;
                    spinEditDamp4149.Visible = true;

                    labelControlTc.Visible = true;
                    spinEditTc.Visible = true;

                    // Hides the behaviour-factor info button, which has no editor to refer to in
                    // this mode.
                    simpleButton1.Visible = false;
                }

                // Internet-Tests
                if (CheckInternet(500, "https://shop.company-a.example"))
                    this.internet = true;
                else if (CheckInternet(500, "https://www.company-b.example"))
                    this.internet = true;


                // Check, ob für Antwortspektrum das Bedeutungsbeiwert < 1 ist und nicht SpektrumsTyp Benutzerdefiniert o. Antragsteller-Definiert ist.
                this.checkForceEq = checkForceEq;
             }
            catch (Exception) { }
        }

        /// <summary>
        /// Overload without a custom Tc that forwards everything with Tc_custom 0.0. Its
        /// checkForceEq default is true, whereas the main constructor defaults it to false.
        /// </summary>
        public EQZoneDialog_2020(SpectType spectType, int sLantatra, double sFactor, float vDamp, char bedrock, char subsoil, string longVal, string latVal,
            string town, string street, double sapr,
            double factor_q_x, double factor_q_y, bool showFactors_q, bool showViscDamp, bool showExpandPlateau, bool spectrumExpandPlateau, bool canCustomSpectrum,
            List<SeriesPoint> customSpectrum, int eqZone, float vDamp4149, char bedrock4149, char subsoil4149,
            double factor_q_x4149, double factor_q_y4149, bool showExpandPlateau4149,
            bool onlyOneQ = false, bool checkForceEq = true, bool isCSM = false) : this(spectType, sLantatra, sFactor, vDamp, bedrock, subsoil, longVal, latVal,
            town, street, sapr,
            factor_q_x, factor_q_y, showFactors_q, showViscDamp, showExpandPlateau, spectrumExpandPlateau, canCustomSpectrum,
            customSpectrum, eqZone, vDamp4149, bedrock4149, subsoil4149,
            factor_q_x4149, factor_q_y4149, showExpandPlateau4149,
            0.0, onlyOneQ, checkForceEq, isCSM)
        { }

        /// <summary>
        /// Probes a URL with a plain GET and reports whether a success response came back within
        /// timeout milliseconds. It first changes ServicePointManager settings, which hold for
        /// every later request in the process, and forces TLS 1.2. An error status, a timeout, a
        /// name lookup failure or a malformed URL raise an exception in Create or GetResponse and
        /// give false.
        /// </summary>
        private bool CheckInternet(int timeout, string url)
        {
            try
            {
                System.Net.ServicePointManager.Expect100Continue = true;
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                var request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.KeepAlive = false;
                request.Timeout = timeout;

                // The response is only opened and disposed; reaching this line means a success
                // status was returned.
                using (var response = (System.Net.HttpWebResponse)request.GetResponse())
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Hooks Provider_WebRequest onto each image layer's data provider, so every tile request
        /// carries the headers set there; layers of other types are skipped.
        /// </summary>
        private void InitMapControl()
        {
            try
            {
                foreach (LayerBase l in this.mapControlMain.Layers)
                {
                    if (l is ImageLayer)
                        (l as ImageLayer).DataProvider.WebRequest += Provider_WebRequest;
                }
            }
            catch(Exception) { }
        }
        /// <summary>
        /// Initialisiert die Eingabefelder mit vorhandenen Daten 
        /// (wird innerhalb des Konstruktors aufgerufen)
        /// </summary>
        private void InitData()
        {
            try
            {
                // Editors are filled under loading, so their handlers neither overwrite the fields
                // with intermediate values nor redraw from an incomplete state.
                this.loading = true;
                this.viscousDamping.EditValue = this.damp;
                this.spinFactor_q_x.EditValue = this.q_x;
                this.spinFactor_q_y.EditValue = this.q_y;
                this.checkExpandedPlateau.Checked = this.expandedPlateau;
                this.spinEditSapR.EditValue = this.sapR;
                this.textEditTown.Text = this.town;
                this.textEditStreet.Text = this.street;

                this.comboBoxEditEqZone4149.SelectedIndex = this.eqZone;
                this.spinEditDamp4149.EditValue = this.damp4149;
                this.spinEditQx4149.EditValue = this.q_x4149;
                this.spinEditQy4149.EditValue = this.q_y4149;
                this.checkEditExpandedPlateau4149.Checked = this.expandedPlateau4149;
                // loading drops before the soil combos are set, so assigning their SelectedIndex
                // can run the handlers; the explicit call after each assignment makes sure each
                // handler runs at least once.
                this.loading = false;

                // Bedrock lists are refilled from the norm tables, so a combo index equals the
                // position in bedrocks.
                this.comboBoxEditBedRock.Properties.Items.Clear();
                foreach (char c in NormSpectDIN_EN_2020.bedrocks)
                {
                    this.comboBoxEditBedRock.Properties.Items.Add(c);
                }

                this.comboBoxEditBedRock4149.Properties.Items.Clear();
                foreach (char c in NormSpectDIN_4149.bedrocks)
                {
                    this.comboBoxEditBedRock4149.Properties.Items.Add(c);
                }

                // A bedrock missing from the table is cleared to '\0'; a known one gives its
                // position, e.g. the second entry gives index 1.
                int bedrockIndex = -1;
                // gesetzt, aber nicht korrekt -> löschen
                if (!NormSpectDIN_EN_2020.bedrocks.Contains(this.bedrock))
                {
                    this.bedrock = '\0';
                }
                // gesetzt und korrekt ?!
                else
                {
                    bedrockIndex = NormSpectDIN_EN_2020.bedrocks.IndexOf(this.bedrock);
                }
               
                int subSoilIndex = -1;

                // A subsoil counts only if it is in the chosen bedrock's list in subsoils;
                // otherwise it is cleared, and with no bedrock the subsoil index is -1 whatever
                // was passed.
                if (bedrockIndex > -1)
                {
                    // gesetzt, aber nicht korrekt -> löschen
                    if (!NormSpectDIN_EN_2020.subsoils[bedrockIndex].Contains(this.subsoil))
                    {
                        this.subsoil = '\0';
                        subSoilIndex = -1;
                    }
                    // gesetzt und korrekt ?!
                    else
                    {
                        subSoilIndex = NormSpectDIN_EN_2020.subsoils[bedrockIndex].IndexOf(this.subsoil);
                    }
                }
                else
                {
                    subSoilIndex = -1;
                }

                // Bedrock must come first: its handler refills the subsoil items and clears
                // subsoil and ugIndex, and only then can the subsoil index pick an item and
                // restore subsoil and ugIndex through CalcUgIndex.
                this.comboBoxEditBedRock.SelectedIndex = bedrockIndex;
                this.comboBoxEditBedRock_SelectedIndexChanged(null, null);
                this.comboBoxEditSubSoil.SelectedIndex = subSoilIndex;
                this.comboBoxEditSubSoil_SelectedIndexChanged(null, null);

                // Stored coordinates win. UpdateMarker(true) redraws pins and the spectrum without
                // messages and keeps the stored SapR, but it sets the bedrock combo from the
                // soil-class map. Without coordinates but with SapR above 0, the spectrum comes
                // from SapR alone and the map shows the default region. With neither, no spectrum
                // is drawn here.
                if (this.longVal != "" && this.latVal != "")
                {
                    UpdateMarker(true);

                }
                // Webapplikation hat nur R-Alpha geschickt
                else if (this.sapR > 0)
                {
                    UpdateS();
                    UpdateTbcd();
                    UpdateSpect();
                    ClearMarker();
                }

                // Same validation for the DIN 4149 classes, against the NormSpectDIN_4149 tables.
                int bedrockIndex4149 = -1;
                // gesetzt, aber nicht korrekt -> löschen
                if (!NormSpectDIN_4149.bedrocks.Contains(this.bedrock4149))
                {
                    this.bedrock4149 = '\0';
                }
                // gesetzt und korrekt -> Werte ?!
                else
                {
                    bedrockIndex4149 = NormSpectDIN_4149.bedrocks.IndexOf(this.bedrock4149);
                }

                int subWarSoilIndex4149 = -1;

                if (bedrockIndex4149 > -1)
                {
                    // gesetzt, aber nicht korrekt -> löschen
                    if (!NormSpectDIN_4149.subsoils[bedrockIndex4149].Contains(this.subsoil4149))
                    {
                        this.subsoil4149 = '\0';
                        subWarSoilIndex4149 = -1;
                    }
                    // gesetzt und korrekt -> Werte ?!
                    else
                    {
                        subWarSoilIndex4149 = NormSpectDIN_4149.subsoils[bedrockIndex4149].IndexOf(this.subsoil4149);
                    }
                }
                else
                {
                    subWarSoilIndex4149 = -1;
                }

                // Same order as above; the subsoil handler ends in UpdateSpect4149, which draws
                // the 4149 chart only when both classes are set.
                this.comboBoxEditBedRock4149.SelectedIndex = bedrockIndex4149;
                this.comboBoxEditBedRock4149_SelectedIndexChanged(null, null);
                this.comboBoxEditSubSoil4149.SelectedIndex = subWarSoilIndex4149;
                this.comboBoxEditSubSoil4149_SelectedIndexChanged(null, null);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Write-only: updates the category and both label pairs, but recomputes no spectrum until
        /// another change triggers it.
        /// </summary>
        public int SigniLantatra
        {
            set
            {
                this.signiLantatra = value;
                this.signiLantatraLabel.Text = this.labelSigniLantatraCustomSpec.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungskategorie, DIN_EN_1998_basics.signiLantatra2Roman(signiLantatra));
                this.labelSigniFactor.Text = this.labelSigniFactorCustomSpec.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungsbeiwert, this.gammaI);
            }
        }

        /// <summary>
        /// Write-only; the new gammaI enters later spectrum updates, while points already in the
        /// custom chart keep the old scaling until they are entered again.
        /// </summary>
        public double SigniFactor
        {
            set
            {
                this.gammaI = value;
                this.signiLantatraLabel.Text = this.labelSigniLantatraCustomSpec.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungskategorie, DIN_EN_1998_basics.signiLantatra2Roman(signiLantatra));
                this.labelSigniFactor.Text = this.labelSigniFactorCustomSpec.Text = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_Info_Bedeutungsbeiwert, this.gammaI);
            }
        }
        /// <summary>
        /// gets or sets the viscous Damping, viscDamp in [%]
        /// </summary>
        public float ViscDamp
        {
            // The setter writes the editor, and damp follows only through
            // viscousDamping_EditValueChanged, which also redraws; while loading is set the field
            // stays unchanged. The getter returns the editor's number, which UpdateSpect
            // multiplies by 100.
            get { return this.damp; }
            set { this.viscousDamping.EditValue = value; }
        }

        /// <summary>
        /// The setter goes through the editor like ViscDamp; the spin edit limits the value to
        /// 1..1000.
        /// </summary>
        public double Factor_q_x
        {
            get { return this.q_x; }
            set { this.spinFactor_q_x.EditValue = value; }
        }

        public double Factor_q_y
        {
            get { return this.q_y; }
            set { this.spinFactor_q_y.EditValue = value; }
        }

        /// <summary>
        /// The setter ticks the checkbox; expandedPlateau follows through
        /// checkExpandedPlateau_CheckedChanged.
        /// </summary>
        public bool Spectrum_ExpandedPlateau
        {
            get { return this.expandedPlateau; }
            set { this.checkExpandedPlateau.Checked = value; }
        }

        /// <summary>
        /// Plain field access; unlike the path through spinEditSapR_EditValueChanged, setting it
        /// here recomputes nothing.
        /// </summary>
        public double SapR
        {
            get
            {
                return this.sapR;
            }
            set
            {
                this.sapR = value;
            }
        }

        /// <summary>
        /// -1 while no complete bedrock/subsoil pair is chosen.
        /// </summary>
        public int UgIndex
        {
            get
            {
                return this.ugIndex;
            }
        }

        /// <summary>
        /// Name of the ugData row for ugIndex, or an empty string when ugIndex lies outside
        /// 0..Count-1.
        /// </summary>
        public string UgData
        {
            get
            {
                if (this.ugIndex < 0 || this.ugIndex >= NormSpectDIN_EN_2020.ugData.Count)
                    return "";

                return NormSpectDIN_EN_2020.ugData[this.ugIndex].name;
            }
        }

        public char Bedrock
        {
            get { return this.bedrock; }
        }

        public char Subsoil
        {
            get { return this.subsoil; }
        }

        public string LongVal
        {
            get
            {
                return this.longVal;
            }
            set
            {
                this.longVal = value;
            }
        }

        public string LatVal
        {
            get
            {
                return this.latVal;
            }
            set
            {
                this.latVal = value;
            }
        }

        public string Town
        {
            get
            {
                return this.town;
            }
            set
            {
                this.town = value;
            }
        }

        public string Street
        {
            get
            {
                return this.street;
            }
            set
            {
                this.street = value;
            }
        }

        /// <summary>
        /// Returns the dialog's own list rather than a copy, holding the unscaled values.
        /// </summary>
        public List<SeriesPoint> CustomSpectrum
        {
            // null unless the custom page is chosen: the modules read null as "norm spectrum" (as EQZoneDialog_Reduced.CustomSpectrum).
            get { return this.spectType == SpectType.Custom ? customSpectrum : null; }
        }

        /// <summary>
        /// Tc_CSM in [s] - nicht benötigt - Antwortspektrum wird über next berechnet
        /// </summary>
        public double Tc_CSM
        {
            // Reads the decimal Value of the Tc editor even when that editor is hidden.
            get { return (double)spinEditTc.Value; }
            set { spinEditTc.EditValue = value; }
        }

        /// <summary>
        /// Set only in ok_Click; false unless the question there was answered with yes.
        /// </summary>
        public bool ForceEq
        {
            get { return forceEq; }
        }

        public SpectType SpectrumType
        {
            get { return this.spectType; }
        }

        /// <summary>
        /// Index of the zone combo on the DIN 4149 page.
        /// </summary>
        public int EqZone
        {
            get { return this.eqZone; }
        }

        public char Bedrock4149
        {
            get { return this.bedrock4149; }
        }

        public char Subsoil4149
        {
            get { return this.subsoil4149; }
        }

        /// <summary>
        /// gets or sets the viscous Damping, viscDamp in [%]
        /// </summary>
        public float ViscDamp4149
        {
            // Same editor-driven setter as ViscDamp, for the DIN 4149 page.
            get { return this.damp4149; }
            set { this.spinEditDamp4149.EditValue = value; }
        }

        public double Factor_q_x4149
        {
            get { return this.q_x4149; }
            set { this.spinEditQx4149.EditValue = value; }
        }

        public double Factor_q_y4149
        {
            get { return this.q_y4149; }
            set { this.spinEditQy4149.EditValue = value; }
        }

        public bool Spectrum_ExpandedPlateau4149
        {
            get { return this.expandedPlateau4149; }
            set { this.checkEditExpandedPlateau4149.Checked = value; }
        }

        #region Eventhandling
        /// <summary>
        /// Each first-page editor handler here follows one pattern: skip while loading, copy the
        /// editor value into its field, redraw with UpdateSpect. Unlike most handlers in this
        /// class, conversion errors are shown in a message box instead of being swallowed.
        /// </summary>
        private void viscousDamping_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.damp = Convert.ToSingle(viscousDamping.EditValue);
                    UpdateSpect();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, global::ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void spinFactor_q_x_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.q_x = Convert.ToDouble(spinFactor_q_x.EditValue);
                    UpdateSpect();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, global::ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void spinFactor_q_y_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.q_y = Convert.ToDouble(spinFactor_q_y.EditValue);
                    UpdateSpect();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, global::ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void checkExpandedPlateau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.expandedPlateau = this.checkExpandedPlateau.Checked;
                    UpdateSpect();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, global::ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Change Custom Spectrum
        /// - in Treeview Node -> Value ändern -> Update Spectrum
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeListSpectrum_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            try
            {
                // The node's position among root nodes doubles as the index into customSpectrum
                // and the chart points, which holds only while all three are changed together.
                int index = this.treeListSpectrum.Nodes.IndexOf(e.Node);
                // Both cells are read back, so an edit in either column rebuilds the whole point;
                // the chart copy is scaled by gammaI, the list copy is not.
                SeriesPoint nP = new SeriesPoint(Convert.ToDouble(e.Node.GetValue(0)), Convert.ToDouble(e.Node.GetValue(1)));

                // Removing and inserting at the same index keeps the order, e.g. editing row 2
                // replaces element 2 in both collections.
                this.customSpectrum.RemoveAt(index);
                this.chartSpectrum.Series["Spectrum"].Points.RemoveAt(index);

                this.customSpectrum.Insert(index, nP);
                this.chartSpectrum.Series["Spectrum"].Points.Insert(index, new SeriesPoint(nP.NumericalArgument, nP.Values[0] * this.gammaI));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Custom Spectrum: Delete Point (Treelist)
        /// </summary>
        private void buttonDelPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a focused row nothing is removed.
                if (this.treeListSpectrum.FocusedNode != null)
                {
                    // The index is taken before the node is deleted, so list, chart and tree lose
                    // the same position.
                    int index = this.treeListSpectrum.Nodes.IndexOf(this.treeListSpectrum.FocusedNode);
                    this.customSpectrum.RemoveAt(index);
                    this.chartSpectrum.Series["Spectrum"].Points.RemoveAt(index);

                    this.treeListSpectrum.DeleteSelectedNodes();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Custom Spectrum: Add Point (Treelist)
        /// </summary>
        private void buttonAddPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero point looks the same scaled or unscaled, so one instance can go into both
                // list and chart. It is appended at the end whatever its period, and ok_Click
                // rejects the list until the periods rise strictly.
                SeriesPoint p = new SeriesPoint(0, 0);
                this.customSpectrum.Add(p);
                this.chartSpectrum.Series["Spectrum"].Points.Add(p);

                this.treeListSpectrum.AppendNode(new object[] { 0.0, 0.0 }, null);
            }
            catch (Exception) { }
        }
        private void popupPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (Clipboard.ContainsText())
                {
                    string[] s = Clipboard.GetText().Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s1 in s)
                    {
                        string[] s2 = s1.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        // Zwei Werte: NumericalArgument, Values[0]
                        if (s2.Length >= 2)
                        {
                            SeriesPoint p = new SeriesPoint(Convert.ToDouble(s2[0]), Convert.ToDouble(s2[1]));
                            this.customSpectrum.Add(p);
                            this.chartSpectrum.Series["Spectrum"].Points.Add(new SeriesPoint(p.NumericalArgument, p.Values[0] * this.gammaI));
                            this.treeListSpectrum.AppendNode(new object[] { p.NumericalArgument, p.Values[0] }, null);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the unscaled points as period-tab-value lines in the current culture, the format
        /// popupPaste reads back. An empty list makes Clipboard.SetText throw on the empty string;
        /// the catch swallows it and the clipboard keeps its old content.
        /// </summary>
        private void popupCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder m_stringBuilder = new StringBuilder();
                foreach (SeriesPoint p in this.customSpectrum)
                {
                    m_stringBuilder.AppendFormat("{0}\t{1}", p.NumericalArgument, p.Values[0]);
                    m_stringBuilder.AppendLine();
                }

                Clipboard.SetText(m_stringBuilder.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears all three collections together so their indexes stay aligned.
        /// </summary>
        private void popupClearAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                this.customSpectrum.Clear();
                this.chartSpectrum.Series["Spectrum"].Points.Clear();
                this.treeListSpectrum.ClearNodes();
            }
            catch (Exception) { }
        }
        private void tabControlEQData_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Validates the page given by spectType and sets DialogResult to OK only when its checks
        /// pass; a failed check leaves the dialog open with a message, and any other spectType
        /// value does nothing.
        /// </summary>
        private void ok_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.spectType == SpectType.DIN_EN_1998_NA_DE)
                {
                    // Pflichtfeld-Prüfung
                    StringBuilder sb = new StringBuilder();
                    bool pruefung = true;
                    double ag = 0;
                    double ahb = 0;

                    // ahb = gammaI · SapR / 2.5 · S, with S chosen by the same SapR ranges as in
                    // UpdateS. Example: gammaI 1.0, SapR 1.0 and an S_06 of 1.2 give Ca 0.4 and
                    // ahb 0.48. With ugIndex -1 ahb stays 0.
                    if (this.ugIndex != -1)
                    {
                        // Berechnung von ahb
                        UndergroundData ugD = NormSpectDIN_EN_2020.ugData[this.ugIndex];
                        if (SapR <= 1)
                        {
                            ag = ugD.S_06;
                        }
                        else if (1 < SapR && SapR <= 2)
                        {
                            ag = ugD.S_10;
                        }
                        else if (SapR > 2)
                        {
                            ag = ugD.S_20;
                        }

                        double Ca = SapR / 2.5;
                        ahb = gammaI * Ca * ag;
                    }
                    
                    // Both soil classes are required; each missing one adds its own line to the
                    // message.
                    if (this.bedrock == '\0')
                    {
                        sb.AppendLine(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Untergrundklasse_fehlt);
                        pruefung = false;
                    }
                    if (this.subsoil == '\0')
                    {
                        sb.AppendLine(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Baugrundklasse_fehlt);
                        pruefung = false;
                    }

                    if (!pruefung)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(sb.ToString(), ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Abfrage, ob eine normgerechte Eingabe des Antwortspektrum bei geringem ahb erwünscht ist?
                    if (this.checkForceEq && this.SapR > 0 && ahb <= 0.5)
                    {
                        // Asked only when enabled, SapR is above 0 and ahb is at most 0.5, so the
                        // 0.48 example asks and 0.6 would not; the answer goes to forceEq and the
                        // dialog closes either way.
                        if (XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.ForceEqCalculation_Question, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.ForceEqCalculation_Header, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.forceEq = true;
                        }
                        else
                        {
                            this.forceEq = false;
                        }

                    }


                    if (pruefung == true)
                        this.DialogResult = DialogResult.OK;
                }
                else if (this.spectType == SpectType.DIN_EN_1998_DE)
                {
                    // Pflichtfeld-Prüfung
                    StringBuilder sb = new StringBuilder();
                    bool pruefung = true;

                    // The DIN 4149 page only requires both of its soil classes.
                    if (this.bedrock4149 == '\0')
                    {
                        sb.AppendLine(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Untergrundklasse_fehlt);
                        pruefung = false;
                    }
                    if (this.subsoil4149 == '\0')
                    {
                        sb.AppendLine(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Baugrundklasse_fehlt);
                        pruefung = false;
                    }

                    if (!pruefung)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(sb.ToString(), ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Header_Fehlende_Eingabe, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (pruefung == true)
                        this.DialogResult = DialogResult.OK;
                }

                else if (this.spectType == SpectType.Custom)
                {
                    // Periods must rise strictly: 0.1, 0.2, 0.3 passes while 0.1, 0.2, 0.2 fails.
                    // An empty or one-point list passes, since the loop body never runs.
                    bool sortiert = true;
                    for (int i = 1; i < this.customSpectrum.Count; i++)
                        sortiert &= (this.customSpectrum[i].NumericalArgument > this.customSpectrum[i - 1].NumericalArgument);

                    if (sortiert)
                        this.DialogResult = DialogResult.OK;
                    else
                        DevExpress.XtraEditors.XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Zeitwerte_sortieren, ZALRINIX.Properties.Text_DIN_EN_1998_common.EQZoneDlg_ErrMsg_Header_Zeitwerte_sortieren, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, global::ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets fixed referer and user-agent headers on every tile request of the image layer.
        /// </summary>
        private void Provider_WebRequest(object sender, MapWebRequestEventArgs e)
        {
            e.Referer = "http://www.company-b.example";
            e.UserAgent = "eqmapgermany";
        }

        /// <summary>
        /// Clears the address editors and resets both info labels to their empty texts; clearing
        /// the editors also clears town and street through their change handlers.
        /// </summary>
        private void ResetAcc()
        {
            try
            {
                this.textEditStreet.Text = "";
                this.textEditTown.Text = "";

                this.labelControlCoordinates.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Coord_Info_Empty;
                this.labelControlUndergroundInfo.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Underground_Info_Empty;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Redraws the location pins for longVal/latVal and recomputes the first-page spectrum.
        /// With silent set, input errors show no message and SapR is not taken from the map, so a
        /// stored SapR survives; otherwise the interpolated value goes into spinEditSapR, whose
        /// handler stores SapR and redraws. The bedrock combo is set from the soil-class map in
        /// both modes.
        /// </summary>
        private void UpdateMarker(bool silent)
        {
            try
            {
                // Pushpin werden in Layer 2 = LayerVectors2 abgelegt 
                VectorItemsLayer vectors2 = this.mapControlMain.Layers[2] as VectorItemsLayer;
                // Layer 2 is the third layer added in InitializeComponent, the vector items layer;
                // all its pins are removed before new ones are drawn.
                vectors2.Data.Items.Clear();

                // Keine Koordinaten eingeben
                if (this.longVal == "" || this.latVal == "")
                {
                    if (!silent)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Koordinaten nicht vollständig eingegeben", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.labelControlCoordinates.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Coord_Info_Empty;
                    this.labelControlUndergroundInfo.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Underground_Info_Empty;
                    return;
                }

                // GeoPoint takes latitude first, so the arguments are in the reverse of the parse
                // order.
                double lon = EqZoneMap.ParseStringToCoord(this.longVal);
                double lat = EqZoneMap.ParseStringToCoord(this.latVal);
                CoordPoint mappedLocation = new GeoPoint(lat, lon);

                MapPushpin pin = new MapPushpin();
                pin.Location = mappedLocation;
                pin.TextColor = Color.Red;
                pin.CanMove = false;
                vectors2.Data.Items.Add(pin);

                // Interpolation needs grid nodes around the point; with none the method resets the
                // labels and stops before the soil-class lookup.
                List<EqData> nodesData = this.eqMap.FindInterpolationNodesWithoutExceptions(lon, lat);

                if (nodesData != null && nodesData.Count > 0)
                {
                    EqData data = this.eqMap.InterpolateWithoutException(nodesData, lon, lat);

                    for (int i = 0; i < nodesData.Count; i++)
                    {
                        mappedLocation = new GeoPoint(nodesData[i].Lat, nodesData[i].Lon);
                        MapPushpin pin1 = new MapPushpin();
                        pin1.Location = mappedLocation;
                        pin1.TextColor = Color.Black;
                        pin1.CanMove = false;

                        // Node pins show the value from the column chosen by periodIndex.
                        if (this.periodIndex == 0)
                            pin1.Text = string.Format("SaP,R=\n{0:f2}", nodesData[i].Val475a);
                        else if (this.periodIndex == 1)
                            pin1.Text = string.Format("SaP,R=\n{0:f2}", nodesData[i].Val975a);
                        else if (this.periodIndex == 2)
                            pin1.Text = string.Format("SaP,R=\n{0:f2}", nodesData[i].Val2475a);

                        vectors2.Data.Items.Add(pin1);
                    }

                    if (!silent)
                    {
                        // Writing the editor runs spinEditSapR_EditValueChanged, which stores SapR
                        // and redraws; the main pin's text below then shows that value.
                        if (this.periodIndex == 0)
                            this.spinEditSapR.Value = Convert.ToDecimal(data.Val475a);
                        else if (this.periodIndex == 1)
                            this.spinEditSapR.Value = Convert.ToDecimal(data.Val975a);
                        else if (this.periodIndex == 2)
                            this.spinEditSapR.Value = Convert.ToDecimal(data.Val2475a);
                    }
                    
                    // The main pin shows the SapR in effect, which in silent mode is the stored
                    // value rather than the interpolated one.
                    pin.Text = string.Format("SaP,R=\n{0:f2}", this.SapR);
                }
                else
                {
                    if (!silent)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ungültige Koordinaten für Interpolation", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.labelControlCoordinates.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Coord_Info_Empty;
                    this.labelControlUndergroundInfo.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Underground_Info_Empty;
                    return;
                }

                // Fits the view to the pins with a padding factor of 0.4.
                this.mapControlMain.ZoomToFit(vectors2.Data.Items, 0.4);

                // The label shows the coordinate strings as stored, not the parsed numbers.
                this.labelControlCoordinates.Text = string.Format(global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Coord_Info, latVal, longVal);

                // UG-Klasse berechnen

                UgClassMap ugMap = new UgClassMap(true);
                // FindUgClass fills nodes with the grid points it used and returns the class
                // found, or null.
                List<UgData> nodes = new List<UgData>();
                UgData res = ugMap.FindUgClass(lon, lat, ref nodes);

                foreach (UgData d in nodes)
                {
                    mappedLocation = new GeoPoint(d.Lat, d.Lon);
                    MapPushpin pin1 = new MapPushpin();
                    pin1.Location = mappedLocation;
                    pin1.TextColor = Color.Blue;
                    pin1.CanMove = false;
                    pin1.Text = d.UgClass.ToString();

                    vectors2.Data.Items.Add(pin1);
                }

                if (res != null)
                {
                    this.labelControlUndergroundInfo.Text = string.Format(global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Underground_Info, res.Lat, res.Lon, res.UgClass);
                    // A class missing from the bedrock table gives index -1. A changed index runs
                    // comboBoxEditBedRock_SelectedIndexChanged, which refills the subsoil list and
                    // clears subsoil and ugIndex, so the subsoil has to be picked again.
                    this.comboBoxEditBedRock.SelectedIndex = NormSpectDIN_EN_2020.bedrocks.IndexOf(res.UgClass);
                }
                else
                {
                    this.labelControlUndergroundInfo.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_basics.EQZoneDialog_Underground_Info_not_found;
                    this.comboBoxEditBedRock.SelectedIndex = -1;
                }

                // Order matters: S and Tb/Tc/Td must be current before UpdateSpect reads them.
                UpdateS();
                UpdateTbcd();
                UpdateSpect();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes all pins and zooms to a fixed box spanning latitudes 47 to 55 and longitudes 6
        /// to 14.
        /// </summary>
        private void ClearMarker()
        {
            try
            {
                (this.mapControlMain.Layers[2] as VectorItemsLayer).Data.Items.Clear();
                CoordPoint c1 = new GeoPoint(55, 6);
                CoordPoint c2 = new GeoPoint(47, 14);
                this.mapControlMain.ZoomToRegion(c1, c2, 0);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Berechnet Parameter "S" aus Daten der Eliste
        /// </summary>
        private void UpdateS()
        {
            try
            {
                double S = SapR;

                double ag = 0;

                // Without a soil class S becomes 0, and UpdateSpect then draws with S 0.
                if (this.ugIndex < 0)
                {
                    this.S = 0;
                    return;
                }

                UndergroundData ugD = NormSpectDIN_EN_2020.ugData[this.ugIndex];
               
                // Column by SapR range: up to 1 uses S_06, above 1 up to 2 uses S_10, above 2 uses
                // S_20; e.g. SapR 1.5 picks S_10. A NaN SapR matches no branch and gives 0.
                if (SapR <= 1)
                {
                    ag = ugD.S_06;
                }
                else if (1 < SapR && SapR <= 2)
                {
                    ag = ugD.S_10;
                }
                else if (SapR > 2)
                {
                    ag = ugD.S_20;
                }

                this.S = ag;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the corner periods of the soil-class row, or zeros without a class; they depend
        /// only on ugIndex, so the SapR handler does not call this.
        /// </summary>
        private void UpdateTbcd()
        {
            try
            {
                if (this.ugIndex < 0)
                {
                    this.Tb = 0;
                    this.Tc = 0;
                    this.Td = 0;
                    return;
                }

                UndergroundData ugD = NormSpectDIN_EN_2020.ugData[this.ugIndex];


                this.Tb = ugD.Tb;
                this.Tc = ugD.Tc;
                this.Td = ugD.Td;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Updates Spektrum anhand S, Tb, Tc, Td (aus Eliste)
        /// </summary>
        private void UpdateSpect()
        {
            try
            {
                // Elastisches Antwortspektrum
                List<SeriesPoint> sP = new List<SeriesPoint>();

                // Bemessungsspektrum für horizontale Komponente
                List<SeriesPoint> sP2 = new List<SeriesPoint>();
                List<SeriesPoint> sP3 = new List<SeriesPoint>();

                // The elastic spectrum gets damping in percent (0.05 becomes 5) and isCSM; the two
                // design spectra differ only in the behaviour factor passed.
                double beta = 4.0;
                sP = NormSpectDIN_EN_2020.getElasticSpect(S, Tb, Tc, Td, beta, SapR, gammaI, this.damp * 100d, this.expandedPlateau, this.isCSM);
                sP2 = NormSpectDIN_EN_2020.getDesignSpect(S, Tb, Tc, Td, beta, SapR, gammaI, this.q_x, this.expandedPlateau);
                sP3 = NormSpectDIN_EN_2020.getDesignSpect(S, Tb, Tc, Td, beta, SapR, gammaI, this.q_y, this.expandedPlateau);

                // The redraw is batched between BeginInit and EndInit, and the X axis is fixed to
                // 0..4.1 instead of following the data.
                chartNormSpectrum.BeginInit();
                chartNormSpectrum.Series["Spectrum"].Points.Clear();
                chartNormSpectrum.Series["Design Spectrum X"].Points.Clear();
                chartNormSpectrum.Series["Design Spectrum Y"].Points.Clear();

                chartNormSpectrum.Series["Spectrum"].Points.AddRange(sP.ToArray());
                chartNormSpectrum.Series["Design Spectrum X"].Points.AddRange(sP2.ToArray());
                chartNormSpectrum.Series["Design Spectrum Y"].Points.AddRange(sP3.ToArray());

                ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.Auto = false;
                ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SideMarginsEnabled = false;
                ((XYDiagram)chartNormSpectrum.Diagram).AxisX.Range.SetInternalMinMaxValues(0, 4.1);
                chartNormSpectrum.EndInit();
             }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Updates Spektrum nach DIN 4149 anhand Erdbebenzone und Untergrund
        /// </summary>
        private void UpdateSpect4149()
        {
            try
            {
                // The 4149 spectrum needs both soil classes; with either missing, all three series
                // are emptied.
                if (this.Bedrock4149 != '\0' && this.Subsoil4149 != '\0')
                {
                    // Elastisches Antwortspektrum    
                    List<SeriesPoint> sP4149 = new List<SeriesPoint>();

                    // Bemessungsspektrum für horizontale Komponente
                    List<SeriesPoint> sP5 = new List<SeriesPoint>();
                    List<SeriesPoint> sP6 = new List<SeriesPoint>();

                    // ViscDamp4149 is turned into percent as on the first page; zone, category and
                    // gammaI go into all three calls.
                    sP4149 = NormSpectDIN_4149.getElasticSpect(this.EqZone, this.Subsoil4149, this.Bedrock4149, this.ViscDamp4149 * 100d, this.signiLantatra, this.gammaI, expandedPlateau4149, this.isCSM);
                    sP5 = NormSpectDIN_4149.getDesignSpect(this.EqZone, this.Subsoil4149, this.Bedrock4149, this.signiLantatra, this.gammaI, this.q_x4149, expandedPlateau4149);
                    sP6 = NormSpectDIN_4149.getDesignSpect(this.EqZone, this.Subsoil4149, this.Bedrock4149, this.signiLantatra, this.gammaI, this.q_y4149, expandedPlateau4149);

                    spect4149.BeginInit();
                    spect4149.Series["Spectrum"].Points.Clear();
                    spect4149.Series["Design Spectrum X"].Points.Clear();
                    spect4149.Series["Design Spectrum Y"].Points.Clear();

                    spect4149.Series["Spectrum"].Points.AddRange(sP4149.ToArray());
                    spect4149.Series["Design Spectrum X"].Points.AddRange(sP5.ToArray());
                    spect4149.Series["Design Spectrum Y"].Points.AddRange(sP6.ToArray());

                    ((XYDiagram)spect4149.Diagram).AxisX.Range.Auto = false;
                    ((XYDiagram)spect4149.Diagram).AxisX.Range.SideMarginsEnabled = false;
                    ((XYDiagram)spect4149.Diagram).AxisX.Range.SetInternalMinMaxValues(0, 4.1);
                    spect4149.EndInit();
                }
                else
                {
                    spect4149.BeginInit();
                    this.spect4149.Series["Spectrum"].Points.Clear();
                    this.spect4149.Series["Design Spectrum X"].Points.Clear();
                    this.spect4149.Series["Design Spectrum Y"].Points.Clear();
                    spect4149.EndInit();
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Opens the town search and, on a selection, stores its coordinates with seven decimals in
        /// invariant culture, fills the address editors and redraws with messages. OK without a
        /// selection only clears the address editors and labels; the coordinates and pins stay.
        /// </summary>
        private void simpleButtonGetCoords_Click(object sender, EventArgs e)
        {
            try
            {
                TownSelectForm f1 = new TownSelectForm(this.resultList, this.internet);

                if (f1.ShowDialog() == DialogResult.OK)
                {
                    if (f1.selection != null)
                    {
                        this.latVal = f1.selection.Location.Latitude.ToString("f7", System.Globalization.CultureInfo.InvariantCulture);
                        this.longVal = f1.selection.Location.Longitude.ToString("f7", System.Globalization.CultureInfo.InvariantCulture);

                        OsmAddress address = f1.selection.Address as OsmAddress;

                        // Town is preferred, then City; with both empty the editor shows only the
                        // postcode.
                        string city = "";
                        if (address.Town != "")
                            city = address.Town;
                        else if (address.City != "")
                            city = address.City;

                        // Writing the read-only editors still raises their change handlers, which
                        // copy the text into town and street.
                        this.textEditTown.Text = address.Postcode + " " + city;
                        this.textEditStreet.Text = address.Road + " " + address.HouseNumber;

                        UpdateMarker(false);
                    }
                    else
                        ResetAcc();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes everything from the stored coordinates with error messages shown.
        /// </summary>
        private void simpleButtonCalcSpect_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateMarker(false);
            }
            catch (Exception) { }
        }

        private void EQZoneDialog_2020_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the text only outside loading; InitData fills the editor under loading, when the
        /// field already holds the value.
        /// </summary>
        private void textEditTown_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                    this.town = this.textEditTown.Text;
            }
            catch (Exception) { }
        }

        private void textEditStreet_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                    this.street = this.textEditStreet.Text;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Updates S and the chart for a new SapR; Tb, Tc and Td depend only on ugIndex and are
        /// left as they are.
        /// </summary>
        private void spinEditSapR_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    SapR = Convert.ToDouble(spinEditSapR.Value);
                    UpdateS();
                    UpdateSpect();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Takes coordinates from the interactive map search, clears the old address and redraws
        /// with messages.
        /// </summary>
        private void simpleButtonInteractiveSearch_Click(object sender, EventArgs e)
        {
            try
            {
                InteractiveCoodinatesSearch b = new InteractiveCoodinatesSearch(internet);

                if (b.ShowDialog() == DialogResult.OK)
                {
                    longVal = b.longStr;
                    latVal = b.latStr;

                    ResetAcc();
                    UpdateMarker(false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same as the interactive search, with coordinates typed into a form.
        /// </summary>
        private void simpleButtonInputCoordinates_Click(object sender, EventArgs e)
        {
            try
            {
                CoordinatesSelectForm b = new CoordinatesSelectForm();

                if (b.ShowDialog() == DialogResult.OK)
                {
                    longVal = b.longStr;
                    latVal = b.latStr;

                    ResetAcc();
                    UpdateMarker(false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Switches to SapR-only input: coordinates and address are cleared and the map returns to
        /// the default box. Resetting the bedrock combo, if it changes the index, also clears
        /// subsoil and ugIndex. The new value then goes through spinEditSapR and its handler, so S
        /// stays 0 until soil classes are picked again.
        /// </summary>
        private void simpleButtonInputSapr_Click(object sender, EventArgs e)
        {
            try
            {
                SaprSelectForm b = new SaprSelectForm(sapR);

                if (b.ShowDialog() == DialogResult.OK)
                {
                    longVal = "";
                    latVal = "";

                    ResetAcc();
                    ClearMarker();

                    comboBoxEditBedRock.SelectedIndex = -1;
                    spinEditSapR.EditValue = b.sapr;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the X design spectrum as "period&lt;TAB&gt;value" lines. This menu is also
        /// attached to the DIN 4149 chart, and the values come from the chart on the shown page.
        /// </summary>
        private void barButtonItemCopyNormSpect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder m_stringBuilder = new StringBuilder();
                // Only the DIN 4149 page has its own chart; the first page and the custom page
                // both copy from chartNormSpectrum.
                ChartControl chart = this.tabControlEQData.SelectedTabPage == this.tabPageDin4149 ? this.spect4149 : this.chartNormSpectrum;
                foreach (SeriesPoint p in chart.Series["Design Spectrum X"].Points)
                {
                    m_stringBuilder.AppendFormat("{0}\t{1}", p.NumericalArgument, p.Values[0]);
                    m_stringBuilder.AppendLine();
                }

                Clipboard.SetText(m_stringBuilder.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception) { }
        }

        private void barButtonItemCopyNormSpectY_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                StringBuilder m_stringBuilder = new StringBuilder();
                // Same chart choice as the X variant; only the series name differs.
                ChartControl chart = this.tabControlEQData.SelectedTabPage == this.tabPageDin4149 ? this.spect4149 : this.chartNormSpectrum;
                foreach (SeriesPoint p in chart.Series["Design Spectrum Y"].Points)
                {
                    m_stringBuilder.AppendFormat("{0}\t{1}", p.NumericalArgument, p.Values[0]);
                    m_stringBuilder.AppendLine();
                }

                Clipboard.SetText(m_stringBuilder.ToString(), TextDataFormat.UnicodeText);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs after layout, so the map page has its final size for centring. Without internet a
        /// 30-point label is added over the map page and brought to the front; the map control
        /// itself stays.
        /// </summary>
        private void EQZoneDialog_2020_Shown(object sender, EventArgs e)
        {
            try
            {
                if (!internet)
                {
                    LabelControl msg = new LabelControl();
                    this.xtraTabPageMap.Controls.Add(msg);

                    msg.AutoSizeMode = LabelAutoSizeMode.Vertical;
                    msg.Width = 500;
                    msg.Font = new Font(msg.Font.FontFamily, 30.0f);
                    msg.Text = global::ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.NoInternet_MsgMap;

                    // Centred from the page size: on a 700-wide page the 500-wide label starts at
                    // x 100.
                    msg.Location = new Point(this.xtraTabPageMap.Width / 2 - msg.Width / 2, this.xtraTabPageMap.Height / 2 - msg.Height / 2);
                    msg.BringToFront();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows a fixed info text from the resources.
        /// </summary>
        private void simpleButtonEqInfo_Click(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(global::ZALRINIX.Properties.CommonText.EQ_Info_2020, global::ZALRINIX.Properties.CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception) { }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                VerhaltensbeiwertInfoForm DE2021 = new VerhaltensbeiwertInfoForm();
                DE2021.ShowDialog();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Turns the bedrock/subsoil pair into a row of ugData, which must list rows bedrock by
        /// bedrock with each bedrock's subsoils in table order. The index is the sum of subsoil
        /// counts of all earlier bedrocks plus the subsoil's position. Example with counts 3, 3 and
        /// 2: the third bedrock's second subsoil gives 3 + 3 + 1 = 7. A missing or unknown class
        /// gives -1.
        /// </summary>
        private int CalcUgIndex()
        {
            try
            {
                int bedrockIndex = -1;

                if (NormSpectDIN_EN_2020.bedrocks.Contains(this.bedrock))
                {
                    bedrockIndex = NormSpectDIN_EN_2020.bedrocks.IndexOf(this.bedrock);
                }

                int subSoilIndex = -1;

                if (bedrockIndex > -1 && NormSpectDIN_EN_2020.subsoils[bedrockIndex].Contains(this.subsoil))
                {
                    subSoilIndex = NormSpectDIN_EN_2020.subsoils[bedrockIndex].IndexOf(this.subsoil);
                }

                if (bedrockIndex > -1 && subSoilIndex > -1)
                {
                    int numb = 0;
                    for (int i = 0; i < bedrockIndex; i++)
                        numb += NormSpectDIN_EN_2020.subsoils[i].Count;

                    numb += subSoilIndex;
                    return numb;
                }
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Changing the bedrock refills the subsoil list from that bedrock's entry and always drops
        /// the subsoil choice and ugIndex, so a complete soil class needs a subsoil pick
        /// afterwards. Clearing the bedrock empties both. The three updates then zero or refresh
        /// the spectrum.
        /// </summary>
        private void comboBoxEditBedRock_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    if (this.comboBoxEditBedRock.SelectedIndex > -1)
                    {
                        this.comboBoxEditSubSoil.Properties.Items.Clear();
                        foreach (char c in NormSpectDIN_EN_2020.subsoils[this.comboBoxEditBedRock.SelectedIndex])
                        {
                            this.comboBoxEditSubSoil.Properties.Items.Add(c);
                        }

                        this.comboBoxEditSubSoil.SelectedIndex = -1;
                        this.ugIndex = -1;
                        this.subsoil = '\0';
                        this.bedrock = NormSpectDIN_EN_2020.bedrocks[this.comboBoxEditBedRock.SelectedIndex];
                    }
                    else
                    {
                        this.comboBoxEditSubSoil.Properties.Items.Clear();
                        this.comboBoxEditSubSoil.SelectedIndex = -1;
                        this.ugIndex = -1;
                        this.subsoil = '\0';
                        this.bedrock = '\0';
                    }

                    this.UpdateTbcd();
                    this.UpdateS();
                    this.UpdateSpect();
                }
            }
             catch (Exception) { }
        }

        /// <summary>
        /// A chosen subsoil is read through both combo indexes and yields a new ugIndex; a cleared
        /// selection leaves the fields as they are and only redraws.
        /// </summary>
        private void comboBoxEditSubSoil_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    if (this.comboBoxEditSubSoil.SelectedIndex > -1)
                    {
                        this.subsoil = NormSpectDIN_EN_2020.subsoils[this.comboBoxEditBedRock.SelectedIndex][this.comboBoxEditSubSoil.SelectedIndex];

                        this.ugIndex = this.CalcUgIndex();

                    }

                    this.UpdateTbcd();
                    this.UpdateS();
                    this.UpdateSpect();
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Maps the combo index to its page (0 first norm, 1 DIN 4149, 2 custom) and casts the same
        /// index to SpectType, so the enum values must follow that item order. It is not guarded by
        /// loading, so it also runs inside the constructor.
        /// </summary>
        private void comboBoxEditSpectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBoxEditSpectType.SelectedIndex == 0)
                    this.tabControlEQData.SelectedTabPage = this.tabPageNormSpectrum;
                else if (this.comboBoxEditSpectType.SelectedIndex == 1)
                    this.tabControlEQData.SelectedTabPage = this.tabPageDin4149;
                else if (this.comboBoxEditSpectType.SelectedIndex == 2)
                    this.tabControlEQData.SelectedTabPage = this.tabPageCustomSpectrum;

                this.spectType = (SpectType)this.comboBoxEditSpectType.SelectedIndex;
            }
            catch (Exception) { }
        }

        private void groupControlSpectParameter4149_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the first-page bedrock handler, against the DIN 4149 tables; it ends in
        /// UpdateSpect4149, which empties the chart while the subsoil is unset.
        /// </summary>
        private void comboBoxEditBedRock4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Aufruf über Funktion und Eventabfrage zum Start ausgeschaltet
            if (!loading)
            {

                if (this.comboBoxEditBedRock4149.SelectedIndex > -1)
                {
                    this.comboBoxEditSubSoil4149.Properties.Items.Clear();
                    foreach (char c in NormSpectDIN_4149.subsoils[this.comboBoxEditBedRock4149.SelectedIndex])
                    {
                        this.comboBoxEditSubSoil4149.Properties.Items.Add(c);
                    }

                    this.comboBoxEditSubSoil4149.SelectedIndex = -1;
                    this.subsoil4149 = '\0';
                    this.bedrock4149 = NormSpectDIN_4149.bedrocks[this.comboBoxEditBedRock4149.SelectedIndex];
                }
                else
                {
                    this.comboBoxEditSubSoil4149.Properties.Items.Clear();
                    this.comboBoxEditSubSoil4149.SelectedIndex = -1;
                    this.subsoil4149 = '\0';
                    this.bedrock4149 = '\0';
                }

                this.UpdateSpect4149();
            }
        }

        /// <summary>
        /// Unlike the first-page subsoil handler, a cleared selection also clears subsoil4149,
        /// which empties the 4149 chart.
        /// </summary>
        private void comboBoxEditSubSoil4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Aufruf über Funktion und Eventabfrage zum Start ausgeschaltet
            try
            {
                if (!loading)
                {
                    if (this.comboBoxEditSubSoil4149.SelectedIndex > -1)
                    {
                        this.subsoil4149 = NormSpectDIN_4149.subsoils[this.comboBoxEditBedRock4149.SelectedIndex][this.comboBoxEditSubSoil4149.SelectedIndex];
                    }
                    else
                    {
                        this.subsoil4149 = '\0';
                    }

                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The zone is the combo index itself, 0 to 3 for its four items.
        /// </summary>
        private void comboBoxEditEqZone4149_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.eqZone = this.comboBoxEditEqZone4149.SelectedIndex;
                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Each DIN 4149 editor handler stores its value outside loading and redraws only that
        /// page's chart; unlike the first-page handlers, conversion errors are swallowed.
        /// </summary>
        private void spinEditDamp4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.damp4149 = Convert.ToSingle(this.spinEditDamp4149.EditValue);
                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        private void checkEditExpandedPlateau4149_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.expandedPlateau4149 = this.checkEditExpandedPlateau4149.Checked;
                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        private void spinEditQx4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.q_x4149 = Convert.ToDouble(this.spinEditQx4149.EditValue);
                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        private void spinEditQy4149_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    this.q_y4149 = Convert.ToDouble(this.spinEditQy4149.EditValue);
                    this.UpdateSpect4149();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Swallows Ctrl+Tab, which would switch tab pages; with the headers hidden, the page must
        /// follow comboBoxEditSpectType only.
        /// </summary>
        private void tabControlEQData_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    if (e.KeyCode == Keys.Tab)
                    {
                        e.SuppressKeyPress = true;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
