/*
 * Provides the simplified-rules DIN 4149 variant: a building that reads an older binary project
 * layout or passes the stream to its base loader, a report page of earthquake data, a legend
 * report, and the norm class that ties these together. The norm class creates BuildingDINconstr
 * instances, opens the reduced earthquake-zone dialog for them, and in doCalc runs a
 * single-floor-plan check chain that ends in the simple evidence dialog. CreateEqDataPage and
 * CreateHelpPage each fill one report and append it to the caller's CustomReport. doCalc shares
 * state through the static Basics material lists, which it briefly extends and then restores, and
 * through the first floor's slab material, which it sets for the run and clears on every exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraCharts;

using ZALRINIX.Properties;

namespace ZALRINIX
    {
    #region BUILDING CLASS FUER DIN4149 vereinfachte Regeln
    /// <summary>
    /// Building for the simplified rules. It adds a reader for the older version-1 layout and
    /// plausibility answers that allow single-floor-plan mode only.
    /// </summary>
    public class BuildingDINconstr : BuildingDIN_base
        {
        /// <summary>
        /// The string given to the base is the same text as the name of the norm class
        /// DIN4149_konstruktive_Regeln further down.
        /// </summary>
        public BuildingDINconstr()
            : base("DIN4149_konstruktive_Regeln")
            {
            }
        /// <summary>
        /// Reads the version number and norm name first. If they mark the older version-1 layout,
        /// the whole building is read here field by field. Otherwise the stream is rewound and the
        /// base loader reads it from the start. Returns true on success. On any exception it shows
        /// the message and returns false.
        /// </summary>
        public override bool Load(FileStream inStream)
            {
            int count = 0;
            int countPts = 0;
            // Only version 1 is read by this method. Any other value goes to base.Load.
            int version = 0;				// Wir laden nur Version 1
            string normName = String.Empty;		// Namen der laut File verwendeten Norm

            // Konfiguration des Binärstreams
            BinaryReader reader = new BinaryReader(inStream, Encoding.Unicode);

            // Exceptions from the header reads also land in the catch, so a file too short to hold
            // the header returns false without base.Load being tried.
            try
                {
                version = reader.ReadInt32();		// Richtige Version?
                normName = reader.ReadString();		// Name der Norm verifizieren -> alte *.bd *.xml Datei

                // Both checks must pass. A version-1 header that carries a different norm name is
                // still passed to the base loader.
                if ((version == 1) && (normName == _normName))
                    {
                    // Kundendaten auslesen
                    customer = new Customer();
                    customer.name = reader.ReadString();
                    customer.street = reader.ReadString();
                    customer.city = reader.ReadString();
                    customer.jobnr = reader.ReadString();
                    count = reader.ReadInt32();
                    // A count of 0 gives an empty notes array. A negative count throws when the
                    // array is created, which ends in the catch and returns false.
                    customer.notes = new string[count];
                    for (int i = 0; i < count; i++)
                        {
                        customer.notes[i] = reader.ReadString();
                        }

                    // EQ-Zone, Bedeutungskategorie, Bedeutungsbeiwert, viskose Dämmpfung
                    State = reader.ReadString();
                    District = reader.ReadString();
                    Township = reader.ReadString();
                    Boundary = reader.ReadString();
                    EQZone = reader.ReadInt32();
                    SubSoilClass = reader.ReadChar();
                    BedrockClass = reader.ReadChar();
                    SignificanceCategory = reader.ReadInt32();
                    // Two Int32 values and one Single are read and dropped. They must still be
                    // consumed so that the floor data that follows starts at the right byte.
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadSingle();

                    // Floor-Daten auslesen
                    count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                        {
                        Floor floor = new Floor();
                        floor.Height = reader.ReadDouble();
                        floor.MaxWallName = reader.ReadInt32();
                        // MaxWallName is both the stored wall count and the loop bound, so walls
                        // are read in order and numbered 1 to MaxWallName through Wall(j + 1).
                        for (int j = 0; j < floor.MaxWallName; j++)
                            {
                            Wall wall = new Wall(j + 1);
                            wall.X1 = reader.ReadDouble();
                            wall.X2 = reader.ReadDouble();
                            wall.Y1 = reader.ReadDouble();
                            wall.Y2 = reader.ReadDouble();
                            wall.Width = reader.ReadInt32();
                            wall.MaterialType = reader.ReadInt32();
                            wall.MasonryType = reader.ReadInt32();
                            wall.StoneStrength = reader.ReadInt32();
                            // calcLine runs once all four coordinates are set, because it depends
                            // on the complete wall.
                            wall.calcLine();

                            // max X und Y (Raumdiagonale) berechnen
                            floor.maxX = Math.Max(floor.maxX, Math.Max(wall.X1, wall.X2));
                            floor.maxY = Math.Max(floor.maxY, Math.Max(wall.Y1, wall.Y2));

                            floor.walls.Add(wall);
                            }
                        floor.slab.SelfWeight = reader.ReadDouble();
                        floor.slab.LiveLoad = reader.ReadDouble();

                        // Slab values follow the walls in the stream, in this order: self weight,
                        // live load, combination coefficient, braced flag.
                        floor.slab.CombinationCoefficient = reader.ReadDouble();
                        floor.slab.IsBraced = reader.ReadBoolean();

                        countPts = reader.ReadInt32();
                        // Slab outline points are stored as Single pairs, and they can enlarge the
                        // extent found from the walls.
                        for (int j = 0; j < countPts; j++)
                            {
                            PointF pt = new PointF();
                            pt.X = reader.ReadSingle();
                            pt.Y = reader.ReadSingle();

                            // max X und Y für die Decken finden
                            floor.maxX = Math.Max(floor.maxX, pt.X);
                            floor.maxY = Math.Max(floor.maxY, pt.Y);

                            floor.slab.edgePolygon.Add(pt);
                            }

                        floors.Add(floor);
                        }

                    // The building loaded here is complete. The message tells the user that an
                    // older file was opened, and the method returns true.
                    XtraMessageBox.Show(Text_DIN4149_common.InfoMsg_alte_bd_Version, Text_DIN4149_common.InfoMsgHeader_alte_bd_Version, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return true;
                    }
                else
                    {
                    // The header bytes have already been consumed, so the stream is rewound for
                    // base.Load to read its own header from byte 0.
                    inStream.Seek(0, System.IO.SeekOrigin.Begin);

                    bool retValue = base.Load(inStream);
                    if (retValue)
                        {
                        // After a successful base load, the first floor's slab openings are
                        // emptied. This assumes base.Load has produced at least one floor.
                        floors[0].slab.openings.Clear();
                        return true;
                        }

                    // BinaryReader.Close also closes the stream underneath, so inStream cannot be
                    // used after a failed base load.
                    if (reader != null) reader.Close();

                    return retValue;
                    }
                }
            catch (Exception ex)
                {
                // Any read error, including an end of stream, closes the reader together with its
                // stream, shows the message and reports failure.
                if (reader != null) reader.Close();
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
                }
            }
        /// <summary>
        /// s is always cleared and then filled only by the base check, which is called with true.
        /// The result starts at CheckPassed and is combined with the base state through maxStatus.
        /// </summary>
        public override PlausibilityState SingleFPMode_isPlausible(ref string s)
            {
            PlausibilityState ret = PlausibilityState.CheckPassed;
            s = "";

            // EQ-Zone
            ret = maxStatus(ret, SingleFPMode_isPlausible(ref s, true));

            return ret;
            }
        /// <summary>
        /// Multi-floor-plan mode is never allowed for this norm. The message is set and SevereFlaw
        /// is returned every time.
        /// </summary>
        public override PlausibilityState MultiFPMode_isPlausible(ref string s)
            {
            s = Text_DIN4149_konstruktiv.PlausibilityMsg_MFP_nicht_moeglich;
            return PlausibilityState.SevereFlaw;
            }
        }
    #endregion

    #region REPORT KLASSE
    /// <summary>
    /// Earthquake-data report page for the simplified rules. It shows the zone or a custom-spectrum
    /// note, significance, damping and floor heights, and adds a table of ground parameters when
    /// the norm spectrum is in use.
    /// </summary>
    public class CustomReport_EqData_konstr : CustomReport_EqData
        {
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
            {
            // components is only disposed when it was created and this is a real dispose rather
            // than a finalizer call.
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            }
        #endregion

        public CustomReport_EqData_konstr()
            : base()
            {
            InitializeComponent();
            }
        /// <summary>
        /// Takes the parent report so that FillEqDataNew can read cr.building and cr.norm through
        /// the base class.
        /// </summary>
        public CustomReport_EqData_konstr(CustomReport cr) : base(cr)
            {
            InitializeComponent();
            }
        /// <summary>
        /// Both parameters are accepted to match the override and are not read here. Any exception
        /// while building the page ends it with the error's message.
        /// </summary>
        public override void FillEqDataNew(bool useBothQ = false, bool isCsmReport = false)
            {
            try
                {
                AddPageHeader(ReportCaption.Erdbebendaten);
                SetLastBookmark();          // der letzte PageHeader ist ab jetzt das Bookmark

                // The cast requires cr.building to be a BuildingDINconstr. Anything else throws,
                // and the catch puts the error's message on the page.
                BuildingDINconstr b = (BuildingDINconstr)cr.building;

                List<reportGeneration.TableData> list = new List<reportGeneration.TableData>();
                // Erdbebenzone
                if (cr.norm.CanCustomSpectrum && (b.CustomSpectrum != null))
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Erdbebenzone, Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                    }
                else
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Erdbebenzone, b.EQZone));
                    }

                // Bedeutungskategorie und Bedeutungsbeiwert
                if (b.SignificanceCategory > 0)
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungskategorie, CustomReport_EqData.signiLantatra2Roman(b.SignificanceCategory)));
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, b.SignificanceFactor));
                    }
                else
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Bedeutungsbeiwert, b.SignificanceFactor));
                    }

                // viskose Dämpfung
                if (cr.norm.CanCustomSpectrum && (b.CustomSpectrum != null))
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Viskose_Daempfung, Text_DIN4149_common.CR_EqData_PropertyVal_freies_Spektrum));
                    }
                else
                    {
                    // The "p" format multiplies by 100 and appends a percent sign in the current
                    // culture, so 0.05 prints as 5 percent with two decimals.
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Viskose_Daempfung, string.Format("{0:p}", b.ViscousDamping)));
                    }

                // Anzahl der Stockwerke
                list.Add(new SpectInfoData(Text_MINEA_Basics.CR_EqData_PropertyLabel_FloorCount, cr.building.floors.Count));

                // Höhe der Stockwerke
                if (cr.building.SingleFloorPlan)
                    {
                    list.Add(new SpectInfoData(Text_DIN4149_common.CR_EqData_PropertyLabel_Hoehe_Stockwerke, string.Format("{0:f1} cm", cr.building.floors[0].Height)));
                    }
                else
                    {
                    foreach (Floor f in b.floors)
                        {
                        // IndexOf(f) + 1 gives 1-based row numbers, so the first floor is labelled
                        // 1.
                        list.Add(new SpectInfoData(string.Format(Text_DIN4149_common.CR_EqData_PropertyLabel_Hoehe_Stockwerk_n, b.floors.IndexOf(f) + 1), string.Format("{0:f1} cm", f.Height)));
                        }
                    }

                reportGeneration.TableReport tb = new reportGeneration.TableReport();
                tb.SetData(list, "tableStyleGrayWhiteBorder", TableDefinition.spectInfoDefinition);

                // Tabelle erstellen: Neue Section, um Header bei Seitenumbrüchen wiederholen zu können
                tb.CreateTable();
                AddSubreport(tb);

                // Auszug aus dem Antwortspektrum als Tabelle ausgeben
                if (!cr.norm.CanCustomSpectrum || (b.CustomSpectrum == null))
                    {
                    // Werte für den Untergrund lt. Norm
                    double S = 0, Tb = 0, Tc = 0, Td = 0;
                    // Looks up S, Tb, Tc and Td for the building's subsoil and bedrock classes. If
                    // several entries match, the last one wins. If none match, all four values
                    // stay 0 and are printed as 0.
                    foreach (DIN4149_base.UGClass ug in DIN4149_base.dinParams.ugParameters)
                        {
                        if ((ug.SubSoilClass == b.SubSoilClass) && (ug.BedrockClass == b.BedrockClass))
                            {
                            S = ug.S;
                            Tb = ug.Tb;
                            Tc = ug.Tc;
                            Td = ug.Td;
                            }
                        }

                    // TABELLE --------------------------------------------------------------------------
                    AddTableCaption(Text_DIN4149_common.CR_EqData_TableCaption_Antwortspektrum);

                    // Datenquelle setzen
                    List<reportGeneration.TableData> tableData = new List<reportGeneration.TableData>();
                    // The ground-parameter table holds exactly one row, built from the building's
                    // underground, the values found above and the zone.
                    tableData.Add(new HorSpectInfo(b.Underground, S, Tb, Tc, Td, b.EQZone));

                    // Tabelle zusammenbauen
                    reportGeneration.TableReport tb2 = new reportGeneration.TableReport();
                    tb2.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.horSpectInfoDefinition_ag);

                    tb2.CreateTable();
                    AddSubreport(tb2);
                    }
                }
            catch (Exception ex)
                {
                AddText(ex.Message);
                }
            }
        /// <summary>
        /// Builds the elastic spectrum points from the building's zone, soil classes, damping,
        /// significance and plateau setting. Any exception from giveSpectrum gives an empty list
        /// instead.
        /// </summary>
        private List<SeriesPoint> createSpectrum(BuildingDINconstr building)
            {
            try
                {
                return ElasticSpectrum.giveSpectrum(building.EQZone, building.SubSoilClass, building.BedrockClass, building.ViscousDamping,
                        building.SignificanceCategory, building.SignificanceFactor, building.Spectrum_expandedPlateau);
                }
            catch (Exception)
                {
                }
            return new List<SeriesPoint>();
            }
        }
    #endregion

    #region Report für die Legende
    /// <summary>
    /// Legend report that lists symbols and their definitions in three tables: geometry,
    /// earthquake, and reinforced concrete with masonry.
    /// </summary>
    public class CustomReport_Help_konstr : reportGeneration.ReportDinA4
        {
        private IContainer components;

        public CustomReport_Help_konstr()
            {
            InitializeComponent();
            }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Help_konstr));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            }
        #endregion

        /// <summary>
        /// Builds three captioned legend tables in a fixed order: ten general and geometry symbols,
        /// six earthquake symbols, then nine reinforced-concrete and masonry symbols shown under
        /// the masonry caption. An exception stops the filling quietly and keeps whatever was
        /// already added.
        /// </summary>
        public void FillHelpTable()
            {
            try
                {
                AddPageHeader(LegendText.Legende_Header);
                SetLastBookmark();          // der letzte PageHeader ist ab jetzt das Bookmark

                string abkuerzung, definition;
                HelpData hd;

                // Each HelpData pairs a symbol with its text, and the rows appear in the order
                // they are added.
                List<reportGeneration.TableData> list = new List<reportGeneration.TableData>();
                abkuerzung = LegendText.Geometrie_Ag_val;
                definition = LegendText.Geometrie_Ag_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_A_val;
                definition = LegendText.Geometrie_A_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Allgemein_b_val;
                definition = LegendText.Allgemein_b_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_h_val;
                definition = LegendText.Geometrie_h_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_l_val;
                definition = LegendText.Geometrie_l_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_lw_val;
                definition = LegendText.Geometrie_lw_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_t_val;
                definition = LegendText.Geometrie_t_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_XiYi_val;
                definition = LegendText.Geometrie_XiYi_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_xsys_val;
                definition = LegendText.Geometrie_xsys_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Geometrie_alpha_val;
                definition = LegendText.Geometrie_alpha_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                // Tabelle Ueberschrift
                string strCaption = LegendText.Allgemein_Header;
                AddTableCaption(strCaption);

                // Tabelle
                reportGeneration.TableReport tb = new reportGeneration.TableReport();

                // Tabelle zusammenbauen
                tb.SetData(list, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);

                // Tabelle erstellen: Neue Section, um Header bei Seitenumbrüchen wiederholen zu können
                tb.CreateTable();
                AddSubreport(tb);

                // A new list is created for each table, because the previous list is still held by
                // the table that was just built.
                list = new List<reportGeneration.TableData>();
                abkuerzung = LegendText.Erdbeben_a_val;
                definition = LegendText.Erdbeben_a_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Erdbeben_qxqy_val;
                definition = LegendText.Erdbeben_qxqy_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Erdbeben_Sd_val;
                definition = LegendText.Erdbeben_Sd_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Erdbeben_S_val_4149;
                definition = LegendText.Erdbeben_S_desc_4149;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Erdbeben_gamma_val;
                definition = LegendText.Erdbeben_gamma_desc_4149;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Erdbeben_lambda_val;
                definition = LegendText.Erdbeben_lambda_desc_4149;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                // Tabelle Ueberschrift
                strCaption = LegendText.Erdbeben_Header;
                AddTableCaption(strCaption);

                // Tabelle
                tb = new reportGeneration.TableReport();

                // Tabelle zusammenbauen
                tb.SetData(list, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);

                tb.CreateTable();
                AddSubreport(tb);

                // The reinforced-concrete symbols share this third table with the masonry symbols
                // and come before them.
                list = new List<reportGeneration.TableData>();
                abkuerzung = LegendText.Stahlbeton_alphat_val;
                definition = LegendText.Stahlbeton_alphat_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Stahlbeton_mi_val;
                definition = LegendText.Stahlbeton_mi_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Stahlbeton_rho_val;
                definition = LegendText.Stahlbeton_rho_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_a_val;
                definition = LegendText.Mauerwerk_a_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_Em_val;
                definition = LegendText.Mauerwerk_Em_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_fk_val;
                definition = LegendText.Mauerwerk_fk_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_fvk0_val;
                definition = LegendText.Mauerwerk_fvk0_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_fvk_val;
                definition = LegendText.Mauerwerk_fvk_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                abkuerzung = LegendText.Mauerwerk_SFK_val;
                definition = LegendText.Mauerwerk_SFK_desc;
                hd = new HelpData(abkuerzung, definition);
                list.Add(hd);

                // Tabelle Ueberschrift
                strCaption = LegendText.Mauerwerk_Header;
                AddTableCaption(strCaption);

                // Tabelle
                tb = new reportGeneration.TableReport();

                // Tabelle zusammenbauen
                tb.SetData(list, "tableStyleGrayWhiteBorderNoHeaderLegend", TableDefinition.helpDefinition);

                tb.CreateTable();
                AddSubreport(tb);
                }
            catch (Exception)
                {
                }
            }
        }
    #endregion

    #region NORM KLASSE für DIN4149 vereinfachte Regeln
    /// <summary>
    /// Norm definition for the simplified DIN 4149 rules. It is limited to single floor plans and
    /// simple evidence, offers simple masonry and supports as materials, and produces the building,
    /// dialogs and report pages for this variant.
    /// </summary>
    public class DIN4149_konstruktive_Regeln : DIN4149_base
        {
        public DIN4149_konstruktive_Regeln()
            : base()
            {
            InitNorm();
            }
        public override string Description
            {
            get
                {
                return Text_DIN4149_konstruktiv.DIN4149VereinfachterNachweis;
                }
            }
        /// <summary>
        /// Up to four norm entries are returned, each as a name and value pair. An entry whose name
        /// resource is empty is left out, so the list can be empty.
        /// </summary>
        public override List<KeyValuePair<string, string>> UsedNorms
            {
            get
                {
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

                if (ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm1 != "")
                    {
                    values.Add(new KeyValuePair<string, string>(ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm1, ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm1Val));
                    }
                if (ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm2 != "")
                    {
                    values.Add(new KeyValuePair<string, string>(ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm2, ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm2Val));
                    }
                if (ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm3 != "")
                    {
                    values.Add(new KeyValuePair<string, string>(ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm3, ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm3Val));
                    }
                if (ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm4 != "")
                    {
                    values.Add(new KeyValuePair<string, string>(ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm4, ZALRINIX.Properties.NormDesc.DIN4149_SE_Norm4Val));
                    }
                return values;
                }
            }
        /// <summary>
        /// true restricts this norm to a single floor plan. doCalc returns false at once in any
        /// other mode.
        /// </summary>
        public override bool singleFloorPlanOnly
            {
            get
                {
                return true;
                }
            }
        public override bool simpleEvidenceOnly
            {
            get
                {
                return true;
                }
            }
        public override string[] EvidenceDescription
            {
            get
                {
                return new string[] { ZALRINIX.Properties.NormDesc.DIN4149_SE_EvDescMain };
                }
            }
        protected override void InitNorm()
            {
            base.InitNorm();
            }
        public override Building GiveInitBuilding()
            {
            BuildingDINconstr b = new BuildingDINconstr();
            InitBuilding(b);
            return b;
            }
        /// <summary>
        /// The cast requires a BuildingDINconstr, and any other building type throws. The
        /// building's current settings are passed into the reduced earthquake-zone dialog.
        /// </summary>
        public override Form GiveEQForm(Building b)
            {
            BuildingDINconstr c = (BuildingDINconstr)b;

            return new EQZoneDialog_Reduced(c.SignificanceCategory, c.SignificanceFactor, 0.05f, c.EQZone, c.SubSoilClass, c.BedrockClass, c.State, c.District, c.Township, c.Boundary, c.Factor_q_x, c.Factor_q_y, false, false, true, c.Spectrum_expandedPlateau, false, c.CustomSpectrum);
            }
        /// <summary>
        /// This norm offers no live-load dialog and returns null.
        /// </summary>
        public override DoubleInputForm GiveLiveLoadDlg(double liveLoad)
            {
            return null;
            }
        /// <summary>
        /// This norm offers no combination-coefficient dialog and returns null.
        /// </summary>
        public override DoubleInputForm GiveCombCoeffDlg(double combCoeff)
            {
            return null;
            }
        public override void ShowSupremeFloorInfo()
            {
            }
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
            {
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
            }
        /// <summary>
        /// Only simple masonry and supports can be chosen as materials under this norm.
        /// </summary>
        public override List<Type> getUsableMaterialTypes()
            {
            return new List<Type>(new Type[] { typeof(MaterialSimpleMasonry), typeof(MaterialSupport) });
            }
        /// <summary>
        /// Compares exact types. MaterialWall maps to MaterialSimpleMasonry and MaterialSupport
        /// maps to itself. Any other type, including a subclass of either, throws
        /// ApplicationException.
        /// </summary>
        public override Type getStandardMaterialType(Type baseType)
            {
            if (typeof(MaterialWall) == baseType)
                {
                return typeof(MaterialSimpleMasonry);
                }
            if (typeof(MaterialSupport) == baseType)
                {
                return typeof(MaterialSupport);
                }
            throw new ApplicationException(Text_Common.NormExcptnMsg_Basistyp_nicht_verfuegbar);
            }
        public override PointDistanceDialog GetPointDistanceDialog(BuildingDIN_base b)
            {
            return new PointDistanceDialog(b);
            }

        #region GiveResults
        public override bool canSettings
            {
            get
                {
                return false;
                }
            }
        /// <summary>
        /// Works only in single-floor-plan mode. It checks supporting walls, matches masonry values
        /// against the database, asks about supporting walls of stone strength 2, and then shows
        /// the simple evidence dialog. Results are marked available only when that dialog ends with
        /// No. Every other path returns false with results unavailable.
        /// </summary>
        public override bool doCalc(Building b, Options opts)
            {
            BuildingDINconstr building = (BuildingDINconstr)b;

            if (_singleFloorPlan)
                {
                _resultsAvailable = false;
                // Results are cleared before the checks, so an early return leaves
                // _resultsAvailable false.
                ResetSupportingWalls(building);

                // A temporary slab material is set only for the duration of the calculation. Each
                // return path and the finally block set it back to null.
                building.floors[0].slab.Material = new MaterialSlab(-1, "Temp", 0, 5, 0f, false, 0f, 0f, 0f, 0f, 0f, 0f);

                // Check, ob nur Materialien aus der DB verwendet werden
                bool allDbMaterials = true;
                bool allDbMaterialsFoundInCSM_TR = true;
                bool csmTrDBmodified = false;
                // For each used material type, the last material in the list whose Id matches is
                // kept. If no used type is found, or if none are used at all, both flags stay
                // true.
                foreach (Basics.MaterialCounter mc in Basics.usedMaterialTypes)
                    {
                    // Das in der Schleife momentan verwendete Material
                    MaterialCSM_SE currentCSM_SE = null;
                    foreach (Material cmat in Basics.matLists.materials)
                        {
                        if (cmat.Id == mc.materialType)
                            {
                            currentCSM_SE = cmat as MaterialCSM_SE;
                            }
                        }

                    // prüfen, ob es ein Material der MaterialCSM_SE ist
                    if (currentCSM_SE != null)
                        {
                        // prüfen, ob es ein Material aus CSM_TR ist -> Wert MatTypeDB ist 1
                        allDbMaterialsFoundInCSM_TR &= currentCSM_SE.MatTypeDB != 1;
                        }
                    else
                        {
                        // A used type that is not a CSM_SE material turns off the database range
                        // test below.
                        allDbMaterials = false;
                        }
                    }

                // A temporary CSM_SE entry and its counter are appended so that they are present
                // while the evidence dialog is built. They are removed right after it.
                if (allDbMaterialsFoundInCSM_TR)
                    {
                    // Komponente zur DB hinzufügen
                    int mID = Basics.GiveNextMatId(false);		// CSM_TR -> false
                    Basics.matLists.materials.Add(new MaterialCSM_SE(mID, "Temp", 0, 1, 0, 0));
                    Basics.usedMaterialTypes.Add(new Basics.MaterialCounter(mID));
                    csmTrDBmodified = true;
                    }

                SimpleEvidenceDialog ssdlg = new SimpleEvidenceDialog(building, seConditions, Text_DIN4149_common.SEDlg_Title_VereinfachterNachweisNachDIN4149);

                if (csmTrDBmodified)
                    {
                    // Removal by last index assumes that nothing else was appended to either list
                    // between the add and this point.
                    Basics.usedMaterialTypes.RemoveAt(Basics.usedMaterialTypes.Count - 1);
                    Basics.matLists.materials.RemoveAt(Basics.matLists.materials.Count - 1);
                    }

                try
                    {
                    DialogResult res;

                    res = CheckSupporting(building, true);
                    // No or Abort from the supporting-wall check cancels the run.
                    if ((System.Windows.Forms.DialogResult.No == res) || (System.Windows.Forms.DialogResult.Abort == res))
                        {
                        if (ssdlg != null) ssdlg.Dispose();
                        building.floors[0].slab.Material = null;
                        return false;
                        }

                    // Range Check für die Werte
                    string errDesc = "";
                    // The range test runs only when every used material is a CSM_SE material. Its
                    // findings are shown as a question, and only Yes continues.
                    if (allDbMaterials && (!MasonryDBTest(building, out errDesc)))
                        {
                        if (XtraMessageBox.Show(errDesc, Text_DIN4149_common.CalcErrorMsgHeader_Datenbankabgleich, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                            if (ssdlg != null) ssdlg.Dispose();
                            building.floors[0].slab.Material = null;
                            return false;
                            }
                        }

                    // The first floor's maximum values are recalculated before the wall scan and
                    // the evidence dialog.
                    building.floors[0].findMaxValues();

                    DialogResult dr = DialogResult.None;

                    bool asymmetricSFK2 = false;
                    StringBuilder asymmetricSFK2desc = new StringBuilder();
                    // Gathers the names of supporting walls with StoneStrength 2, joined with ",
                    // ". For example, two such walls named A and B give "A, B".
                    foreach (Wall w in building.floors[0].walls)
                        {
                        if (w.IsSupporting && w.StoneStrength == 2)
                            {
                            asymmetricSFK2 = true;

                            if (asymmetricSFK2desc.Length != 0)
                                {
                                asymmetricSFK2desc.AppendFormat(", {0}", w.NameText);
                                }
                            else
                                {
                                asymmetricSFK2desc.AppendFormat("{0}", w.NameText);
                                }
                            }
                        }
                    if (asymmetricSFK2)
                        {
                        dr = XtraMessageBox.Show(string.Format(Text_DIN4149_konstruktiv.Question_SE_SFK2_no_calc, asymmetricSFK2desc.ToString()),
                                                 Text_DIN4149_common.QuestHeader_SE_SFK2, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                    else
                        {
                        // Abfrage überspringen
                        dr = DialogResult.Yes;
                        }

                    if (DialogResult.Yes != dr)
                        {
                        if (ssdlg != null) ssdlg.Dispose();
                        building.floors[0].slab.Material = null;
                        return false;
                        }

                    foreach (Condition c in seConditions)
                        {
                        // User comments from an earlier run are cleared before the dialog is
                        // shown, so every run starts without them.
                        c.UserComment = string.Empty;
                        }

                    dr = ssdlg.ShowDialog();
                    // evidenceCompleted is copied from the dialog whatever result the dialog
                    // returns.
                    simpleEvidenceCompleted = ssdlg.evidenceCompleted;
                    // Only the No result goes on to mark results available. Any other result
                    // returns false.
                    if (DialogResult.No != dr)
                        {
                        ssdlg.Dispose();
                        building.floors[0].slab.Material = null;
                        return false;
                        }
                    else
                        {
                        ssdlg.Dispose();
                        }

                    if (ssdlg != null) ssdlg.Dispose();

                    building.floors[0].slab.Material = null;
                    _resultsAvailable = true;

                    return true;
                    }
                finally
                    {
                    // Runs on every exit, including exceptions, so the dialog is disposed and the
                    // temporary slab material is removed.
                    if (ssdlg != null) ssdlg.Dispose();
                    building.floors[0].slab.Material = null;
                    }
                }
            else
                {
                // Outside single-floor-plan mode nothing is calculated.
                return false;
                }
            }
        #endregion


        // Report zusammenbauen
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
            {
            // The earthquake-data page reads the building and norm through cr, so cr must hold a
            // BuildingDINconstr.
            CustomReport_EqData_konstr cr_eq = new CustomReport_EqData_konstr(cr);
            cr_eq.FillEqDataNew();
            cr.AddSubreport(cr_eq, rgs.pageBreak);
            }
        /// <summary>
        /// Any exception while building the legend is caught, and in that case no legend page is
        /// added.
        /// </summary>
        public override void CreateHelpPage(CustomReport cr, ReportGenerationSetting rgs)
            {
            try
                {
                CustomReport_Help_konstr h = new CustomReport_Help_konstr();
                h.FillHelpTable();
                cr.AddSubreport(h, rgs.pageBreak);
                }
            catch (Exception)
                {
                }
            }
        }
    #endregion
    }
