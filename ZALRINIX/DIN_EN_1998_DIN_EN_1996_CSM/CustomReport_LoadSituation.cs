/*
 * Builds report sections that present the results of a CSM calculation: a load-situation page with
 * a floor-plan drawing, per-floor mass-point and eccentricity tables, modal-analysis tables, a
 * chart of gamma1 against Sd, the performance-point chart with its verdict, and a storey-mass
 * table. Each class derives from ReportDinA4, sets up its bands in the constructor, and is then
 * filled by a call to its fill method. That method appends headers, text, charts and TableReport
 * subreports in the order they are to appear. Every table follows the same steps: SetData, then
 * CreateTable, then AddSubreport. The data is read from csm.relevantResult, from the building's
 * floors and from each floor's CalcVals cast to CSM_SpecificFloor. Each fill method catches and
 * discards any exception, so a failure stops filling and leaves only the content appended before
 * it.
 */
using DevExpress.XtraPrinting;
using reportGeneration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using static ZALRINIX.DIN1998_DIN1996_CSM;

namespace ZALRINIX
{
    /// <summary>
    /// Auswertung / Bericht: Maßgebende Belastungssituation
    /// </summary>
    public class CustomReport_LoadSituation : ReportDinA4
    {
        #region "Designer"
        /// <summary>
        /// The InitializeComponent shown here never assigns this container, so it stays null and
        /// Dispose only calls the base.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only sets up the bands; FillData must be called afterwards to add any content.
        /// </summary>
        public CustomReport_LoadSituation()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Fills one page: an info table with the two load-application angles and the mass-point
        /// coordinates, then a plan of floor 0 drawn into a bitmap. The plan marks the mass point
        /// with a cross and shows a force arrow rotated by the result's angle. An exception
        /// anywhere stops the method; content already added stays in the report.
        /// </summary>
        public void FillData(Building b, CSM csm, DIN_1998_DIN_1996_CSM_globals Globals)
        {
            try
            {
                // Content appears in the order it is added, so the page header must come first.
                AddPageHeader(Properties.ReportCaption.MassgebendeBelastungssituation);

                string ausdruck = "";
                // RandomEx only switches the label of the mass-point row; the coordinates shown
                // are the same centroid either way.
                if (!Globals.RandomEx)
                {
                    ausdruck = Properties.ReportContent.Coord_MassPoint;
                }
                else
                {
                    ausdruck = Properties.ReportContent.Coord_MassPoint_Excentricities;
                }

                List<TableData> tableData = new List<TableData>();

                // Aufbringung der Erdbebenlasten
                tableData.Add(new InfoTableData(Properties.ReportContent.MainLoadApplication, csm.relevantResult.angle.ToString("f2")));
                // The orthogonal direction is the main angle plus 90 and is not wrapped, so 30.00
                // gives 120.00 and 300.00 gives 390.00.
                tableData.Add(new InfoTableData(Properties.ReportContent.OrthogonalLoadApplication, (csm.relevantResult.angle + 90.0).ToString("f2")));

                // Masswert Massenpunkt
                tableData.Add(new InfoTableData(ausdruck, string.Format(Properties.ReportContent.MassCenterFormat, csm.relevantResult.centroid.X, csm.relevantResult.centroid.Y)));

                // The style name without a header row suits this two-column label/value table.
                TableReport table = new TableReport();
                table.SetData(tableData, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.infoTableDefinition);
                table.CreateTable();
                AddSubreport(table);



                // Grundrisszeichnung
                DevExpress.XtraReports.UI.XRPictureBox pic = new DevExpress.XtraReports.UI.XRPictureBox();
                // ZoomImage scales the bitmap into the 1800 × 2400 box while keeping its aspect
                // ratio, so the drawing's pixel size only sets its resolution.
                AddXRControl(pic);
                pic.WidthF = 1800;
                pic.HeightF = 2400;
                pic.Sizing = ImageSizeMode.ZoomImage;

                // centroid gets the large cross and the arrow; centroidOrig gets a smaller cross
                // only when it differs from centroid.
                PointD mp_cs = csm.relevantResult.centroid;
                PointD mp_cs_orig = csm.relevantResult.centroidOrig;
                double angle = csm.relevantResult.angle;


                // erstmal eine ganz normale Zeichnung erstellen
                Bitmap tmp = new System.Drawing.Bitmap((int)Math.Ceiling(b.floors[0].maxX) + 60, (int)Math.Ceiling(b.floors[0].maxY) + 60);
                // The bitmap above is floor 0's maxX and maxY rounded up, plus 60, which leaves a
                // 30-unit margin on every side; for example, maxX 1234.2 gives a width of 1295.
                // One drawing unit is one pixel.
                Graphics graph = Graphics.FromImage(tmp);
                graph.Clear(Color.White);
                // This matrix flips Y so that world Y grows upward and shifts by 30 in X. With the
                // translation on the next line, it places the world origin 30 pixels in from the
                // left and bottom edges.
                Matrix orig = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, 30, -30);
                // Translate prepends, so points are shifted before the flip: pixelX = x + 30 and
                // pixelY = height − y − 30. With height 500, y = 0 lands on row 470 and y = 440 on
                // row 30.
                orig.Translate(0, -1 * tmp.Height);
                graph.Transform = orig;

                // Koordinaten zeichnen
                System.Drawing.Drawing2D.GraphicsState gs = graph.Save();
                // A clone is used so that orig stays unchanged for the floor and the arrow. The
                // shift of −15, −15 puts the coordinate symbol in the margin, below and to the
                // left of the world origin.
                Matrix neu = orig.Clone();
                neu.Translate(-15, -15);
                graph.Transform = neu;
                Basics.drawCoords(graph);
                // Restoring brings back the orig transform, so the floor and the crosses are drawn
                // in plain world coordinates.
                graph.Restore(gs);

                // A new Options instance supplies the wall colours that drawFloor uses for
                // building b.
                Options o = new Options();
                Basics.drawFloor(graph, o.wallColors, b);

                // Mit ein wenig Forcierung die Werte vom Massenpunkt anzeigen.
                float hoch = (Math.Max(tmp.Width, tmp.Height) / 60);
                // hoch above is computed in integer division before it becomes a float, and so is
                // this pen width. For a 1295 × 900 bitmap, hoch is 1295 / 60 = 21 and the pen
                // width is 1295 / 300 = 4. A bitmap under 300 on both sides gives width 0.
                Pen pen = new Pen(Color.Black, Math.Max(tmp.Width, tmp.Height) / 300);
                // The two diagonals form an X whose arms reach hoch in each axis from the
                // centroid, so it spans 2·hoch; with hoch 21 that is 42 pixels.
                graph.DrawLine(pen, (float)mp_cs.X - hoch, (float)mp_cs.Y - hoch, (float)mp_cs.X + hoch, (float)mp_cs.Y + hoch);
                graph.DrawLine(pen, (float)mp_cs.X - hoch, (float)mp_cs.Y + hoch, (float)mp_cs.X + hoch, (float)mp_cs.Y - hoch);

                // Jetzt das andere Kreuz zeichnen.
                if (mp_cs.X != mp_cs_orig.X || mp_cs.Y != mp_cs_orig.Y)
                {
                    // Here hoch is a float, so hoch / 2 keeps the fraction (21 gives 10.5). The
                    // test is exact, so any difference at all in X or Y draws this half-size
                    // cross.
                    graph.DrawLine(pen, (float)mp_cs_orig.X - hoch / 2, (float)mp_cs_orig.Y - hoch / 2, (float)mp_cs_orig.X + hoch / 2, (float)mp_cs_orig.Y + hoch / 2);
                    graph.DrawLine(pen, (float)mp_cs_orig.X - hoch / 2, (float)mp_cs_orig.Y + hoch / 2, (float)mp_cs_orig.X + hoch / 2, (float)mp_cs_orig.Y - hoch / 2);
                }

                // Das Kraftsymbol zeichnen
                gs = graph.Save();
                // The transform starts again from orig, not from the coordinate-symbol matrix.
                // Translate and Rotate both prepend, so the arrow is rotated about the centroid by
                // angle in degrees. Because Y is flipped, a positive angle turns it
                // counterclockwise on the page.
                neu = orig.Clone();
                neu.Translate((float)mp_cs.X, (float)mp_cs.Y);
                neu.Rotate((float)angle);
                graph.Transform = neu;

                // The triangle's tip sits at the centroid and its base lies 2.5·hoch back along
                // −X, with a half-width of 0.8·hoch. The arrow therefore points along the load
                // direction and ends at the mass point. With hoch 21, the head is 52.5 long and
                // 33.6 wide, and the shaft is 105.
                PointF[] list = new PointF[3];
                list[0] = new PointF(0, 0);
                list[1] = new PointF(-2.5f * hoch, +0.8f * hoch);
                list[2] = new PointF(-2.5f * hoch, -0.8f * hoch);

                graph.FillPolygon(Brushes.Black, list);
                graph.DrawLine(pen, 0f, 0f, -5f * hoch, 0f);
                // The pen and the Graphics are released before the bitmap is handed over. The
                // bitmap itself is not disposed, because the picture box keeps using it as its
                // Image.
                pen.Dispose();

                graph.Dispose();

                // das Bild in den Report einfügen
                pic.Image = tmp;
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
            // components is only disposed on an explicit Dispose call, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            Detail.HeightF = 50F;
            Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "18.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }


    /// <summary>
    /// Auswertung / Bericht: Modale Massenpunkt
    /// </summary>
    public class CustomReport_MassPoint_CSM : ReportDinA4
    {

        #region "Designer"
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the bands from resources; FillMassPointBlock adds the content.
        /// </summary>
        public CustomReport_MassPoint_CSM()
        {
            InitializeComponent();
        }
        #endregion


        /// <summary>
        /// kap_1_7
        /// 
        /// 7
        /// Kapitel 7
        /// Überschrift 2
        /// </summary>
        /// <param name="f"></param>
        public void FillMassPointBlock(Floor f, bool ausmitte)
        {
            // The first statement casts f.CalcVals to CSM_SpecificFloor. If CalcVals holds another
            // type, the cast throws before the chapter header, and nothing is added for this
            // floor.
            try
            {
                // Ergebnisse holen
                CSM_SpecificFloor csm = (CSM_SpecificFloor)f.CalcVals;


                AddChapterHeader(Properties.ReportCaption.CenterMassPoint_CenterStiffnessPoint);
                // The bookmark is set right after its chapter header, the same order used in the
                // other fill methods here.
                SetLastBookmark();

                // The table always has two rows, x first and then y, both built from the same
                // floor results.
                List<TableData> tableData = new List<TableData>();

                // Die Werte für x-Richtung hinzufügen
                tableData.Add(new MassPointData_CSM(csm, "x"));

                // Die Werte für y-Richtung hinzufügen
                tableData.Add(new MassPointData_CSM(csm, "y"));

                TableReport table = new TableReport();
                table.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.massPointDefinition);
                table.CreateTable();
                AddSubreport(table);



                // Ausmitten
                if (ausmitte)
                {
                    // The eccentricity block appears only when ausmitte is true. It reuses
                    // tableData and table with fresh instances, so the mass-point subreport
                    // already added is not affected.
                    AddChapterHeader(Properties.ReportCaption.Ausmitten);

                    tableData = new List<TableData>();
                    tableData.Add(new ExcentricitiesData_CSM(csm, "x"));
                    tableData.Add(new ExcentricitiesData_CSM(csm, "y"));

                    table = new TableReport();
                    table.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.excentricitiesDefinition);
                    table.CreateTable();
                    AddSubreport(table);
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MassPoint_CSM));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            Detail.StylePriority.UseFont = false;
            // 
            // CR_MassPoint_
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }


    /// <summary>
    /// Auswertung / Bericht: Modaler Hoch und Schwingperiodenanteil
    /// 
    /// CR_RohwergebnisseModaleAnalyse_
    /// </summary>
    public class CustomReport_ModalAnalysis_CSM : ReportDinA4
    {
        #region "Designer"
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only calls the base.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the bands; FillData adds all the tables.
        /// </summary>
        public CustomReport_ModalAnalysis_CSM()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// akt_kap_1_5
        /// 
        /// Überschrift 2
        /// </summary>
        public void FillData(Building b, CSM csm)
        {
            // Builds four tables (capacity curve, single-mass oscillator, modal analysis,
            // normalized coordinates) from relevantResult, then adds them with their captions. A
            // fifth table with five target-displacement rows follows them.
            try
            {
                List<TableData> tableData = new List<TableData>();

                List<TableData> tableData2 = new List<TableData>();
                List<TableData> tableData3 = new List<TableData>();
                List<TableData> tableData4 = new List<TableData>();

                CSM.CSMResult rerg = csm.relevantResult;


                // This default set stands in when the first movement list has fewer than two
                // entries; the modal-analysis row is then filled from its default values.
                // Otherwise the entry at index 1 of the first list is used.
                CSM.CSMResultSet res = new CSM.CSMResultSet();
                if ((rerg.moveSectionList.Count > 0) && (rerg.moveSectionList[0].Count > 1))
                {
                    res = rerg.moveSectionList[0][1];
                }



                tableData.Add(new CsmCapCurveData(rerg.dy, rerg.dmax, rerg.fmax));

                // Only m1stern and det_stern are passed; the four remaining values of the
                // oscillator row are passed as 0.
                tableData2.Add(new CsmEinmassenschwingerData(rerg.m1stern, rerg.det_stern, 0, 0, 0, 0));

                // The period is the reciprocal of freq; for example, freq 2.5 gives 0.4.
                tableData3.Add(new CsmModalAnalysisData(1 / res.freq, res.freq, res.m1ems, res.gamma1));

                // The same guard as above. Each phi value becomes one row numbered from 1, so
                // three values give rows 1, 2 and 3. With no usable entry, the table has no rows.
                if ((rerg.moveSectionList.Count > 0) && (rerg.moveSectionList[0].Count > 1))
                {
                    CSM.CSMResultSet res_taldaren = rerg.moveSectionList[0][1];

                    for (int i = 0; i < res_taldaren.phiList.Count; i++)
                    {
                        tableData4.Add(new CsmNormCoordData(i + 1, res_taldaren.phiList[i]));
                    }
                }



                // 2.5.1 Kapzitätskurve
                AddTableCaption(Properties.ReportContent.Values_bilCapCurve);
                // Each table gets its caption and then a bookmark before the subreport, which
                // keeps them in reading order.
                SetLastBookmark();

                TableReport table = new TableReport();
                table.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmCapCurveDefinition);
                table.CreateTable();
                AddSubreport(table);



                // 2.5.2 Einmassenschwinger
                AddTableCaption(Properties.ReportContent.Values_HarmonicOscillator);
                SetLastBookmark();

                table = new TableReport();
                table.SetData(tableData2, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmEinmassenschwingerDefinition);
                table.CreateTable();
                AddSubreport(table);




                // 2.5.3 Modale Analyse
                AddChapterHeader(Properties.ReportContent.ResultModalAnalysis);

                AddTableCaption(Properties.ReportCaption.Modalanalyse);
                SetLastBookmark();

                table = new TableReport();
                table.SetData(tableData3, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmModalAnalysisDefinition);
                table.CreateTable();
                AddSubreport(table);


                // 2.5.4 Normalisierte Koordinaten
                AddTableCaption(Properties.ReportContent.NormalizedCoordinatesLoadDistribution);
                SetLastBookmark();

                table = new TableReport();
                table.SetData(tableData4, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmNormCoordDefinition);
                table.CreateTable();
                AddSubreport(table);




                // Ableitung 
                double alpha = ((DIN1998_DIN1996_CSM)Global.norm).Globals.Alpha;

                // 2.5.5 Gesamtberechnung
                List<TableData> ergListe = new List<TableData>();

                // n*2
                ergListe.Add(new CsmResultOverviewData(Properties.ReportContent.Zielverschiebung_n2,
                    0, 0, 0, 0,
                    rerg.dt_EG_n2, rerg.dmax
                    ));

                // Michel

                ergListe.Add(new CsmResultOverviewData(string.Format(Properties.ReportContent.Zielverschiebung_Michel, alpha),
                    0, 0, rerg.dt_stern_michel, 0,
                    rerg.dt_EG_Michel, rerg.dmax
                    ));

                // Graziotti FD
                ergListe.Add(new CsmResultOverviewData(Properties.ReportContent.Zielverschiebung_Graziotti_VorwiegendBiegung,
                    0, 0, rerg.dt_cor_FD, 0,
                    rerg.dt_EG_FD, rerg.dmax
                    ));

                // Graziotti IM
                ergListe.Add(new CsmResultOverviewData(Properties.ReportContent.Zielverschiebung_Graziotti_BiegungUndSchub,
                    0, 0, rerg.dt_cor_IM, 0,
                    rerg.dt_EG_IM, rerg.dmax
                    ));

                // Graziotti SD
                ergListe.Add(new CsmResultOverviewData(Properties.ReportContent.Zielverschiebung_Graziotti_VorwiegendSchub,
                    0, 0, rerg.dt_cor_SD, 0,
                    rerg.dt_EG_SD, rerg.dmax
                    ));

                // The five overview rows above each compare one target displacement with dmax. The
                // Michel label is formatted with alpha, which comes from Global.norm cast to
                // DIN1998_DIN1996_CSM. If that cast throws, only this last table is lost; the four
                // added earlier remain.
                table = new TableReport();
                table.SetData(ergListe, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmResultOverviewDefinition);
                table.CreateTable();
                AddSubreport(table);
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 50F;
            Detail.StylePriority.UseFont = false;
            // 
            // CR_RohergebnisseGrundwerte_
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }


    /// <summary>
    /// Charts gamma1 against Sd for the result sets of every movement list, leaving out the last
    /// set of each list.
    /// </summary>
    public class CustomReport_ModalerAnteilsfaktor : ReportDinA4
    {
        #region Designer

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only calls the base.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the bands; FillData adds the header and the chart.
        /// </summary>
        public CustomReport_ModalerAnteilsfaktor()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// kap_1_5
        /// </summary>
        public void FillData(Building b, CSM csm)
        {
            // Collects one point per result set, then adds a single chart with a single series.
            try
            {
                AddChapterHeader(Properties.ReportCaption.ModalerAnteilsfaktorDer1Eigenform);
                SetLastBookmark();

                List<DevExpress.XtraCharts.SeriesPoint> capCurve = new List<DevExpress.XtraCharts.SeriesPoint>();

                for (int movedir = 0; movedir < csm.relevantResult.moveSectionList.Count; movedir++)
                {
                    // The bound Count − 1 leaves out the last set of each list. A list with one
                    // entry adds nothing, and an empty list gives −1, so the loop does not run.
                    for (int cycle = 0; cycle < csm.relevantResult.moveSectionList[movedir].Count - 1; cycle++)
                    {
                        // Sd is the argument (X) and gamma1 the value (Y) of each point.
                        capCurve.Add(new DevExpress.XtraCharts.SeriesPoint(csm.relevantResult.moveSectionList[movedir][cycle].Sd, csm.relevantResult.moveSectionList[movedir][cycle].gamma1));
                    }
                }

                DevExpress.XtraReports.UI.XRControl chart = AddXYChart(1800, 1400, Properties.ReportContent.SpectralDisplacement, Properties.ReportContent.ModalerAnteilsfaktor, "", true);
                AddXYSeries(chart, capCurve, Properties.ReportContent.ModalerAnteilsfaktor_caption, 1, DevExpress.XtraCharts.DashStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.HeightF = 50F;
            Detail.StylePriority.UseFont = false;
            // 
            // CT_modalerAnteilsfaktor
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose call, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }





    /// <summary>
    /// Auswertung / Fußnote: Modaanalyse Gleichgewichtskurve
    /// </summary>
    public class CustomReport_PerfPoint : ReportDinA4
    {

        #region "Designer"
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the bands from resources; FillPerfPoint adds the content.
        /// </summary>
        public CustomReport_PerfPoint()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// CustomReport_displacementCapacityCurve
        /// 
        /// 2.2.1
        /// Kapitel 2.2
        /// Überschrift 3
        /// </summary>
        /// <param name="b"></param>
        /// <param name="csm"></param>
        public void FillPerfPoint(Building b, CSM csm, bool showVerticalLines)
        {
            // Draws the spectra and capacity curves in one chart, then reports whether a
            // performance point exists. If one exists, it adds the point, the period and a
            // displacement check that decides the success or failure text. A per-direction detail
            // table follows when more than one direction result exists.
            try
            {
                // Seitenüberschrift
                AddPageHeader(Properties.ReportCaption.NachweisGrenzzustandTragfaehigkeit);
                SetLastBookmark();

                // Die Kapazitätskurve nullter Ordnung
                List<DevExpress.XtraCharts.SeriesPoint> capCurve = new List<DevExpress.XtraCharts.SeriesPoint>();

                // Die Kapazitätskurven kleiner Ordnung
                List<DevExpress.XtraCharts.SeriesPoint> capCurve_ = new List<DevExpress.XtraCharts.SeriesPoint>();

                // Both lists are filled here: capCurve from the first movement list, and capCurve_
                // from the rest.
                FillCapCurve(csm, capCurve, capCurve_);

                AddChapterHeader(Properties.ReportContent.PerformancePoint);

                DevExpress.XtraReports.UI.XRControl xrChart1 = AddXYChart(1800, 1400,
                    Properties.ReportContent.SpectralDisplacement,
                    Properties.Text_CSM_basics.CSM_ResultControl_Spectrals_YAxis_Title, "", true);

                // The transSpec and dampSpec series are drawn first, so the capacity curves are
                // laid over them.
                AddXYSeries(xrChart1, csm.relevantResult.transSpec, Properties.Text_CSM_basics.CSM_ResultControl_CurveTitle_elastSpectLine, 1, DevExpress.XtraCharts.DashStyle.Solid);
                AddXYSeries(xrChart1, csm.relevantResult.dampSpec, Properties.ReportContent.GedaempftesSpektrum, 1, DevExpress.XtraCharts.DashStyle.Solid);

                DevExpress.XtraCharts.Series series1 = AddXYSeries(xrChart1, capCurve, Properties.ReportContent.CapCurveHarmonicOscillator, 1, DevExpress.XtraCharts.DashStyle.Solid);
                // The second capacity series has an empty legend name and a dotted line. The next
                // lines give it the first series' colour and set the X axis maximum to twice
                // maxBuildDisp; for example, 0.035 gives 0.07.
                DevExpress.XtraCharts.Series series2 = AddXYSeries(xrChart1, capCurve_, "", 1, DevExpress.XtraCharts.DashStyle.Dot);

                // obere Kapazitätskurve mit Primärwiderstandskurve gleich farbig machen. 
                SetSeriesColor(xrChart1, series1, series2);

                // Die maximale Wegkoordinate bestimmen und das Diagramm darauf skaliern
                SetMaxXValue(xrChart1, csm.relevantResult.maxBuildDisp * 2);

                // Hilfslinien eintragen
                if (showVerticalLines)
                {
                    // Each performance point's X value becomes an unlabelled solid vertical line.
                    foreach (DevExpress.XtraCharts.SeriesPoint point in csm.relevantResult.performancePoints)
                    {
                        AddConstantLineX(xrChart1, point.NumericalArgument, "", false, 1, DevExpress.XtraCharts.DashStyle.Solid);
                    }
                }

                // Ausgabe des Performancepoints
                if (csm.relevantResult.perfPoint.X == -1)
                {
                    // An X of −1 marks a result without a performance point. In that case only the
                    // caption and the failure text are written, with no table and no displacement
                    // check.
                    AddCaption(Properties.Text_CSM_basics.CR_PerfPoint_Text_no_perfpoint);
                    AddText(Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_failed);
                }
                else
                {
                    AddText(Properties.ReportContent.PerfPointExists);


                    List<TableData> tableData = new List<TableData>();
                    // The displacement and spectral values are shown with four decimals and the
                    // period with three.
                    tableData.Add(new InfoTableData(Properties.ReportContent.SpectralDisplacement, string.Format("{0:f4}", csm.relevantResult.perfPoint.X)));
                    tableData.Add(new InfoTableData(Properties.Text_CSM_basics.CSM_ResultControl_Spectrals_YAxis_Title, string.Format("{0:f4}", csm.relevantResult.perfPoint.Y)));
                    tableData.Add(new InfoTableData(Properties.ReportContent.Schwingperiode, string.Format("{0:f3}", csm.relevantResult.period)));

                    TableReport table = new TableReport();
                    table.SetData(tableData, "tableStyleGrayWhiteBorder", TableDefinition.infoTableDefinition);
                    table.CreateTable();
                    AddSubreport(table);

                    bool evidence_succeeded = true;
                    if (csm.relevantResult.perfPoint.X == -1)
                    {
                        evidence_succeeded = false;
                    }

                    // Maximaler Wert zu groß
                    if (csm.relevantResult.perfPoint.X > 0 && csm.relevantResult.d_EG * 1.5 > csm.relevantResult.dmax80)
                    {
                        // The check fails when 1.5·d_EG exceeds dmax80; for example, d_EG 0.02
                        // gives 0.03, which fails against a dmax80 of 0.025. The test only runs
                        // when perfPoint.X > 0, so an X of 0 passes it regardless.
                        evidence_succeeded = false;
                    }

                    string compare = "";
                    // The three comparisons are exact. If either value is NaN, none of them
                    // matches and the comparison word stays empty.
                    if (csm.relevantResult.d_EG * 1.5 < csm.relevantResult.dmax80)
                    {
                        compare = Properties.ReportContent.Kleiner;
                    }
                    else if (csm.relevantResult.d_EG * 1.5 == csm.relevantResult.dmax80)
                    {
                        compare = Properties.ReportContent.Gleich;
                    }
                    else if (csm.relevantResult.d_EG * 1.5 > csm.relevantResult.dmax80)
                    {
                        compare = Properties.ReportContent.Groeßer;
                    }

                    // The text receives d_EG, 1.5·d_EG and the comparison word against dmax80.
                    AddText(string.Format(
                        Properties.ReportContent.MaxDisplacement_GroundFloor_DispCapBuilding,
                        csm.relevantResult.d_EG, csm.relevantResult.d_EG * 1.5, compare
                        ));

                    if (evidence_succeeded)
                    {
                        AddText(Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_success);
                    }
                    else
                    {
                        AddText(Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_failed);
                    }
                }


                // Detailausgabe
                // Texte
                // Tabelle mit Details
                if (csm.perfPoint.Count > 1)
                {
                    // This uses csm.perfPoint, the list of per-direction results, not
                    // relevantResult.perfPoint; a single entry adds no detail table.
                    AddCaption(Properties.ReportCaption.Ergebnisse_Erdbebenrichtungen);

                    List<TableData> tableData = new List<TableData>();

                    foreach (var item in csm.perfPoint)
                    {
                        // Each direction gives one row with its reference point, angle,
                        // performance point and d_eg.
                        tableData.Add(new PerfPointInfo(item.RefPoint, item.RefPoint_x, item.RefPoint_y,
                            item.Angle, item.pp_x, item.pp_y, item.d_eg));
                    }

                    TableReport table = new TableReport();
                    table.SetData(tableData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.csmPerfPointDetailDefinition);
                    table.CreateTable();
                    AddSubreport(table);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Splits the movement lists into the two series. The first list goes into capCurve in
        /// full. capCurve_ begins with the last set of the first list, followed by every set of the
        /// later lists, so the dotted series starts where the solid one ends. For example, lists
        /// [A0, A1, A2] and [B0, B1] give capCurve A0, A1, A2 and capCurve_ A2, B0, B1.
        /// </summary>
        private void FillCapCurve(CSM csm, List<DevExpress.XtraCharts.SeriesPoint> capCurve, List<DevExpress.XtraCharts.SeriesPoint> capCurve_)
        {
            try
            {
                // Die Kapazitätskurve nullter Ordnung
                capCurve.Clear();
                // Die Kapazitätskurven kleiner Ordnung
                capCurve_.Clear();

                // Die Ergebnisse des relevanten Ergebnissets holen.
                // Und da nur den ersten Punkt nehmen.
                if (csm.relevantResult.moveSectionList.Count > 0 &&
                    csm.relevantResult.moveSectionList[0].Count > 0)
                {
                    // The last index is used: Count − 1 points to the end of the first list. The
                    // guard skips this step when either list count is zero.
                    CSM.CSMResultSet res =
                        csm.relevantResult.moveSectionList[0][csm.relevantResult.moveSectionList[0].Count - 1];
                    capCurve_.Add(new DevExpress.XtraCharts.SeriesPoint(res.Sd, res.Sa));
                }

                // Für die Diagramme die Ergebnisse anpassen
                foreach (List<CSM.CSMResultSet> list in csm.relevantResult.moveSectionList)
                {
                    // die gesamte Kapazitätskurve
                    if (csm.relevantResult.moveSectionList.IndexOf(list) == 0)
                    {
                        // IndexOf compares list references, so only the instance at position 0
                        // feeds the main curve.
                        foreach (CSM.CSMResultSet result in list)
                        {
                            capCurve.Add(new DevExpress.XtraCharts.SeriesPoint(result.Sd, result.Sa));

                        }
                    }
                    else
                    {
                        foreach (CSM.CSMResultSet result in list)
                        {
                            // Later lists are added one after another, all into the same dotted
                            // series.
                            capCurve_.Add(new DevExpress.XtraCharts.SeriesPoint(result.Sd, result.Sa));
                        }
                    }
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
            // components is only disposed on an explicit Dispose call, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_PerfPoint));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            Detail.StylePriority.UseFont = false;
            // 
            // CR_PerfPoint_
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }



    /// <summary>
    /// Auswertung / Bericht: Etagenmassen
    /// </summary>
    public class CustomReport_StoreyMasses_CSM : ReportDinA4
    {

        #region "Designer"
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up the bands from resources; FillStoreyMasses adds the table.
        /// </summary>
        public CustomReport_StoreyMasses_CSM()
        {
            InitializeComponent();
        }
        #endregion


        /// <summary>
        /// akt_kap_1_7
        /// 
        /// 7
        /// Kapitel 7
        /// Überschrift 2
        /// </summary>
        public void FillStoreyMasses(BuildingDIN1998_DIN1996_CSM building, DIN_EN_1998_NA_DE_basics.EC8NADEParameters ec8Params)
        {
            // Builds one storey-mass row per floor and then narrows the column set when no floor
            // uses a second live load. A cast or index error in any floor stops the method before
            // the table is added.
            try
            {
                AddChapterHeader(Properties.Text_DIN_EN_1998_DIN_EN_1996_2D.rgs_DIN_EN_1996_FloorMasses_longDescr);
                SetLastBookmark();


                // Gibt es in irgendeiner Etage Zweitlasten?
                bool secondliveLoad = false;
                // An OR over all floors: one floor with UseSecondLiveLoad turns on the second-load
                // columns for the whole table.
                for (int f = 0; f < building.floors.Count; f++)
                {
                    secondliveLoad |= building.floors[f].slab.Material.UseSecondLiveLoad;
                }


                List<TableData> listOfMasses = new List<TableData>();


                // Alle Etagen an Bord holen.
                for (int i = 0; i < building.floors.Count; i++)
                {
                    Floor floor = building.floors[i];
                    // The net area is the edge polygon's area minus every opening. It is divided
                    // by 10000 for the table; for example, 1,250,000 minus 50,000 gives 1,200,000,
                    // shown as 120.
                    double area = building.floors[i].slab.edgePolygon.Area();

                    // Öffnungen abziehen.
                    foreach (Polygon o in building.floors[i].slab.openings)
                    {
                        area = area - o.Area();
                    }

                    // Every floor but the last takes its factor from useTypeFactors, and the last
                    // from useTypeFactorsTopFloor. Both are indexed with UseType − 1, so UseType
                    // must be 1-based and within the array length.
                    double combinationFactor = 0;
                    // Nicht letzte Etage

                    if (building.floors.IndexOf(floor) < building.floors.Count - 1)
                    {
                        // IndexOf returns the first position of this floor instance, which equals
                        // i as long as no floor object appears twice in the list.
                        combinationFactor = ec8Params.useTypeFactors[building.UseType - 1];
                    }
                    else
                    {
                        // The last floor in the list (index Count − 1) takes this branch.
                        combinationFactor = ec8Params.useTypeFactorsTopFloor[building.UseType - 1];
                    }

                    // Gibt es Dachmaterial und sind 2. Lasten relevant?
                    if (secondliveLoad && building.floors[i].slab.Material is MaterialSlab_roof)
                    {
                        // Falls es Zweitlasten und Hauptlasten gibt, bei der 2. Last auch die Reduktion mit einrechnen.
                        listOfMasses.Add(new StoreyMassesData(
                            i + 1,
                            area / 10000,
                            floor.slab.SelfWeight,
                            floor.slab.Material.LiveLoad1,
                            floor.slab.Material.CombinationCoefficient1,
                            floor.slab.Material.LiveLoad2,
                            floor.slab.Material.CombinationCoefficient2,
                            ((CSM_SpecificFloor)building.floors[i].CalcVals).WallWeightSum / 1000,
                            combinationFactor,
                            ((CSM_SpecificFloor)building.floors[i].CalcVals).EquivalentMass
                            ));
                    }
                    else
                    {
                        // Gibt es keine e Zweitlasten, nur das normale Material beachten.
                        listOfMasses.Add(new StoreyMassesData(
                            i + 1,
                            area / 10000,
                            floor.slab.SelfWeight,
                            floor.slab.Material.LiveLoad1,
                            floor.slab.Material.CombinationCoefficient1,
                            0,
                            0,
                            ((CSM_SpecificFloor)building.floors[i].CalcVals).WallWeightSum / 1000,
                            combinationFactor,
                            ((CSM_SpecificFloor)building.floors[i].CalcVals).EquivalentMass
                            ));
                    }
                }

                // Definition der Tabellenspalten anpassen
                var colDescList = new List<ColDesc>();

                // New ColDesc objects go into a local list, so removing columns changes only this
                // list and not TableDefinition.storeyMassesDefinition itself.
                foreach (var item in TableDefinition.storeyMassesDefinition)
                {
                    colDescList.Add(new ColDesc(item));
                }

                // Tabellen anpassen
                if (!secondliveLoad)
                {
                    // Without second loads, the listed columns are removed and the remaining
                    // widths are updated; rows from the else branch carry 0 for those values.
                    TableDefinition.RemoveColDesc(ref colDescList, TableDefinition.storeyMassShortRemoveIds);
                    TableDefinition.UpdateCellWidth(ref colDescList, TableDefinition.storeyMassShortLength);
                }


                TableReport table = new TableReport();
                // The adjusted column list is passed instead of the shared definition.
                table.SetData(listOfMasses, "tableStyleGrayWhiteBorderUnitRow", colDescList);
                table.CreateTable();
                AddSubreport(table);



                // The footnote is added after the table so that it follows it.
                AddFootnote(Properties.ReportContent.CSM_EquivalentMass_Note);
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
            // components is only disposed on an explicit Dispose call, and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_StoreyMasses_CSM));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            Detail.StylePriority.UseFont = false;
            // 
            // CR_StoreyMasses_
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
