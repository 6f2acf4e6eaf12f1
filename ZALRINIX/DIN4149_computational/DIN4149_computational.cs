/*
 * Runs a computational earthquake evidence, with an optional wind evidence, for a
 * single-floor-plan masonry building, and builds the report chapters that present its results.
 * doCalc writes input files, runs an external surcharge program on a worker thread while the UI
 * keeps pumping messages, reads the unit loads back, computes per-floor and per-wall values, and
 * only then sets ComputationalEvidenceDone. FillReportAvailableSettings reads that flag to
 * register a tree of report settings whose ids are backslash-joined paths, each mapped in
 * genSubDict to one of the Create*Pages methods. At render time each of those methods splits the
 * id and dispatches on the number of path segments and their names. The Fill* helpers then build
 * subreports and chain bookmarks under the chapter header returned by the first page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Xml.Serialization;
using reportGeneration;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Adds the computational evidence, its report tree and its debug comparison on top of
    /// DIN4149_comp_base. Report ids, the strings matched in the Create*Pages switches and the
    /// order of the evidence descriptions must stay in step for pages to render.
    /// </summary>
    public class DIN4149_computational : DIN4149_comp_base
    {
        /// <summary>
        /// Built at the end of doCalc in a fixed order: simple evidence text if that evidence was
        /// completed, then the main text, then the wind text if wind is given. giveResultControl
        /// reads entries by position, so this order must not change.
        /// </summary>
        protected List<string> _evidDescr;
        /// <summary>
        /// Backing field for ComputationalEvidenceDone; doCalc clears it before calculating and
        /// sets it only after every floor has been processed.
        /// </summary>
        protected bool _computationalEvidenceDone;

        /// <summary>
        /// Registers the report chapters that can be chosen for output. Each chapter is a
        /// ReportGenerationSetting with an id path; the same id is the key in genSubDict that picks
        /// the rendering method later. Any exception thrown while registering ends the method
        /// silently, so the tree can be left partly built.
        /// </summary>
        public override void FillReportAvailableSettings(Building b, Options options)
        {
            // The base entries are registered first, so the computational chapters follow them in
            // availableReportSettings.
            base.FillReportAvailableSettings(b, options);
            try
            {
                ReportGenerationSetting rgs;
                ReportGenerationSetting rgs2;
                ReportGenerationSetting parent;

                // Read once here to decide which wind nodes exist; the Create*Pages methods read
                // cr.building.WindGiven again at render time to decide which pages a root render
                // produces.
                bool windGiven = b.WindGiven;

                // Without finished computational results only the base entries are offered, so
                // none of the ids below exist in genSubDict.
                if (this.ComputationalEvidenceDone) // Results available
                {
                    #region Lastdatei-Erstellung
                    // Gesamte Lastdatei-Erstellung
                    parent = new ReportGenerationSetting();
                    // Root of the loads chapter, added at the top level of the settings list and
                    // started on a new page.
                    parent.shortDescription = Properties.ReportCaption.Lasten;
                    parent.longDescription = Properties.ReportCaption.Lasten;
                    // Root ids have one segment; CreateLoadsPages sees t.Length 1 for this id and
                    // renders every loads page under one header.
                    parent.id = "LoadsRoot";
                    parent.commonEdit = "PageBreak";
                    parent.pageBreak = PageBreak.BeforeBand;
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    // Root and children share CreateLoadsPages; it tells them apart only by
                    // segment count and by the second segment.
                    this.genSubDict.Add(parent.id, new Norm.GenerateSubreport(this.CreateLoadsPages));

                    // Eigenlasten
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.vertikale_Lasten;
                    rgs.longDescription = Properties.ReportCaption.vertikale_Lasten;
                    // Becomes "LoadsRoot\SlabLoads", which splits into two segments; the name
                    // "SlabLoads" must match the case label in CreateLoadsPages.
                    rgs.id = parent.id + "\\" + "SlabLoads";
                    rgs.commonEdit = "PageBreak";
                    // Children of the loads root use no forced break, unlike the children of the
                    // load distribution chapter below.
                    rgs.pageBreak = PageBreak.None;
                    // The child keeps a link back to its parent in addition to being listed in
                    // parent.settings.
                    rgs.parent = parent;
                  
                    parent.settings.Add(rgs);
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadsPages));

                    // Windlasten
                    if (windGiven)
                    {
                        // Wind-load child, only offered when wind data is given; its second
                        // segment is matched as "DIN1053_100_FloorForcesWind" in CreateLoadsPages.
                        rgs = new ReportGenerationSetting();
                        rgs.longDescription = Properties.ReportCaption.Windlasten;
                        rgs.shortDescription = Properties.ReportCaption.Windlasten;
                        rgs.id = parent.id + "\\" + "DIN1053_100_FloorForcesWind";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.None;
                        parent.settings.Add(rgs);
                        rgs.parent = parent;
                        this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadsPages));
                    }
                    #endregion

                    #region Lastfallkombination
                    // Gesamte Lastfallkombination-Erstellung
                    parent = new ReportGenerationSetting();
                    parent.shortDescription = Properties.ReportCaption.Lastfallkombinationen;
                    parent.longDescription = Properties.ReportCaption.Lastfallkombinationen;
                    // Root of the load case combination chapter; the permanent and the rare tables
                    // are its two children.
                    parent.id = "LoadCasesRoot";
                    parent.commonEdit = "PageBreak";
                    parent.pageBreak = PageBreak.BeforeBand;
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    this.genSubDict.Add(parent.id, new Norm.GenerateSubreport(this.CreateLoadCasesPages));

                    // Permanent Load Cases
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
                    rgs.longDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
                    // "LoadCasesRoot\LoadCases" renders only the permanent combinations through
                    // FillLoadCasesPage without a chapter header.
                    rgs.id = parent.id + "\\" + "LoadCases";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.None;
                    rgs.parent = parent;
                    parent.settings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadCasesPages));

                    // Rare Load Cases
                    rgs2 = new ReportGenerationSetting();
                    rgs2.shortDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
                    rgs2.longDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
                    // "LoadCasesRoot\LoadCasesRare" routes to FillLoadCasesPageRare with a null
                    // parent, so that page takes this setting's page break.
                    rgs2.id = parent.id + "\\" + "LoadCasesRare";
                    rgs2.commonEdit = "PageBreak";
                    rgs2.pageBreak = PageBreak.None;
                    rgs2.parent = parent;
                    parent.settings.Add(rgs2);
                    genSubDict.Add(rgs2.id, new Norm.GenerateSubreport(this.CreateLoadCasesPages));
                    #endregion

                    #region Lastverteilung EQ
                    // Gesamte Lastverteilung EQ-Erstellung
                    parent = new ReportGenerationSetting();
                    parent.shortDescription = Properties.ReportCaption.Lastverteilung_EQ;
                    parent.longDescription = Properties.ReportCaption.Lastverteilung_EQ;
                    // Root of the earthquake load distribution chapter; its five children are all
                    // rendered by CreateLoadDistrEQPages and matched there by their second
                    // segment.
                    parent.id = "LoadDistrEQ";
                    parent.pageBreak = PageBreak.BeforeBand;
                    parent.commonEdit = "PageBreak";
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    this.genSubDict.Add(parent.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));

                    // Eigengewicht mit Auflasten pro Stockwerk
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.ReportCaption.Stockwerksmassen;
                    rgs.shortDescription = Properties.ReportCaption.Stockwerksmassen;
                    // The child id names "DIN1053_100_FloorMasses", "DIN1053_100_ModalAnalysis",
                    // "DIN1053_100_FloorForces", "DIN1053_100_MassPoint" and "wallStiffness" are
                    // repeated as string case labels; renaming one here without the switch leaves
                    // that page empty.
                    rgs.id = parent.id + "\\" + "DIN1053_100_FloorMasses";
                    // Each distribution child starts on a new page when rendered on its own.
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));

                    // Modalanalyse
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.ReportCaption.Modalanalyse;
                    rgs.shortDescription = Properties.ReportCaption.Modalanalyse;
                    rgs.id = parent.id + "\\" + "DIN1053_100_ModalAnalysis";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));

                    // Stockwerkskraefte
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.ReportCaption.Stockwerkskraefte;
                    rgs.shortDescription = Properties.ReportCaption.Stockwerkskraefte;
                    rgs.id = parent.id + "\\" + "DIN1053_100_FloorForces";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));

                    // Ausmitten
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.ReportCaption.Ausmitten;
                    rgs.shortDescription = Properties.ReportCaption.Ausmitten;
                    rgs.id = parent.id + "\\" + "DIN1053_100_MassPoint";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));

                    // Wandkennwerte
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.ReportCaption.Wandkennwerte;
                    rgs.shortDescription = Properties.ReportCaption.Wandkennwerte;
                    // Unlike its siblings this id has no "DIN1053_100_" prefix; it is matched as
                    // "wallStiffness" in CreateLoadDistrEQPages.
                    rgs.id = parent.id + "\\" + "wallStiffness";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    this.genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateLoadDistrEQPages));
                    #endregion

                    #region Lasteinzugsflaechen
                    // Lasteinzugsflaechen
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Lasteinzugsflaechen;
                    rgs.longDescription = Properties.ReportCaption.Lasteinzugsflaechen;
                    // A top-level leaf without children; FillLoadAreas receives this setting
                    // directly.
                    rgs.id = "LoadAreas";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.FillLoadAreas));
                    #endregion

                    #region Schnittgroessen
                    // Gesamte Schnittgroessen-Erstellung
                    parent = new ReportGenerationSetting();
                    parent.shortDescription = Properties.ReportCaption.Schnittgroessen;
                    parent.longDescription = Properties.ReportCaption.Schnittgroessen;
                    // Root of the stress resultants chapter; vertical, earthquake and optional
                    // wind children each get one sub-entry per floor.
                    parent.id = "StressResultants";
                    parent.pageBreak = PageBreak.BeforeBand;
                    parent.commonEdit = "PageBreak";
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    genSubDict.Add(parent.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));

                    // Schnittgroessen infolge vertikaler Last
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Lastfall_vertikal;
                    rgs.longDescription = Properties.ReportCaption.Lastfall_vertikal;
                    // "StressResultants\StaticResultants" splits into two segments, which
                    // FillStaticResultants treats as all floors.
                    rgs.id = parent.id + "\\" + "StaticResultants";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = parent;
                    parent.settings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));
                    // Adds "…\StaticResultants\Floor0" and further, giving three segments, which
                    // FillStaticResultants treats as one floor.
                    this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(this.CreateStressResultantsPages));

                    // Schnittgroessen infolge Erdbebenlast 
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Lastfall_EQ;
                    rgs.longDescription = Properties.ReportCaption.Lastfall_EQ;
                    // Earthquake resultants; its id is also the prefix of the force distribution
                    // id below, which CreateStressResultantsPages separates by checking the third
                    // segment.
                    rgs.id = parent.id + "\\" + "EqResultants";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = parent;
                    parent.settings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));
                    this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(this.CreateStressResultantsPages));

                    // Schnittgroessen infolge Windlast
                    if (windGiven)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = Properties.ReportCaption.Lastfall_Wind;
                        rgs.longDescription = Properties.ReportCaption.Lastfall_Wind;
                        // Wind resultant entries exist only when wind is given; a root render also
                        // skips the wind pages when the building has no wind.
                        rgs.id = parent.id + "\\" + "WindResultants";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        rgs.commonEdit = "PageBreak";
                        rgs.parent = parent;
                        parent.settings.Add(rgs);
                        genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));
                        this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(this.CreateStressResultantsPages));
                    }

                    // Lastverteilung fuer Erdbebenlast
                    rgs = new ReportGenerationSetting();
                    rgs.longDescription = Properties.Text_DIN4149_comp.rgs_DIN1053_100_ForceDistr_longDescr;
                    rgs.shortDescription = Properties.Text_DIN4149_comp.rgs_DIN1053_100_ForceDistr_shortDescr;
                    // The id has three segments,
                    // "StressResultants\EqResultants\DIN1053_100_ForceDistr", although the setting
                    // hangs directly under the root in the tree. CreateStressResultantsPages
                    // routes it to FillForceDistr because of the third segment, and the floor
                    // entries added below give four segments.
                    rgs.id = parent.id + "\\" + "EqResultants" + "\\" + "DIN1053_100_ForceDistr";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.parent = parent;
                    parent.settings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateStressResultantsPages));
                    this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(this.CreateStressResultantsPages));

                    #endregion

                    #region Schlankheitsgrad
                    // Schlankheitsgrad
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.Text_DIN4149_comp.rgs_EffLength_shortDescr;
                    rgs.longDescription = Properties.Text_DIN4149_comp.rgs_EffLength_longDescr;
                    // Top-level leaf for the effective length chapter, rendered by
                    // CreateEffLengthPage.
                    rgs.id = "EffLength";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(this.CreateEffLengthPage));
                    #endregion

                    #region Bemessung
                    // Gesamte Bemessung
                    parent = new ReportGenerationSetting();
                    parent.shortDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
                    parent.longDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
                    // Root of the design stress resultants chapter; CreateMinMaxPages renders the
                    // earthquake and the wind combinations from it.
                    parent.id = "MinMax";
                    parent.commonEdit = "PageBreak";
                    parent.pageBreak = PageBreak.BeforeBand;
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    this.genSubDict.Add(parent.id, new Norm.GenerateSubreport(CreateMinMaxPages));

                    // EQ
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Kombination_EQ;
                    rgs.longDescription = Properties.ReportCaption.Kombination_EQ;
                    // "MinMax\EQ" renders all floors of the earthquake combination; its floor
                    // entries "MinMax\EQ\FloorN" render one floor.
                    rgs.id = parent.id + "\\" + "EQ";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    rgs.commonEdit = "PageBreak";
                    rgs.parent = parent;
                    parent.settings.Add(rgs);
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(CreateMinMaxPages));
                    this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(CreateMinMaxPages));

                    // WIND
                    if (windGiven)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = Properties.ReportCaption.Kombination_Wind;
                        rgs.longDescription = Properties.ReportCaption.Kombination_Wind;
                        // Only offered with wind; "MinMax\Wind" renders the wind combination
                        // tables.
                        rgs.id = parent.id + "\\" + "Wind";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        rgs.commonEdit = "PageBreak";
                        rgs.parent = parent;
                        parent.settings.Add(rgs);
                        genSubDict.Add(rgs.id, new Norm.GenerateSubreport(CreateMinMaxPages));
                        this.FillReportFloors(rgs, b, new Norm.GenerateSubreport(CreateMinMaxPages));
                    }

                    #endregion

                    #region Nachweise
                    // Gesamte Nachweis-Erstellung
                    parent = new ReportGenerationSetting();
                    parent.shortDescription = Properties.ReportCaption.Nachweise;
                    parent.longDescription = Properties.ReportCaption.Nachweise;
                    // Root of the evidence chapter; CreateEvidencePages renders the earthquake
                    // evidence and, with wind, the wind evidence from it.
                    parent.id = "Evidence";
                    parent.commonEdit = "PageBreak";
                    parent.pageBreak = PageBreak.BeforeBand;
                    ((ExtendedBuildingData)Basics.extendedBuildingData).availableReportSettings.Add(parent);
                    this.genSubDict.Add(parent.id, new Norm.GenerateSubreport(CreateEvidencePages));

                    // EQ
                    rgs = new ReportGenerationSetting();
                    rgs.shortDescription = Properties.ReportCaption.Nachweis_EQ;
                    rgs.longDescription = Properties.ReportCaption.Nachweis_EQ;
                    // "Evidence\EQ" and its floor entries route to FillEQEvidPage, which reads the
                    // floor from the third segment.
                    rgs.id = parent.id + "\\" + "EQ";
                    rgs.commonEdit = "PageBreak";
                    rgs.pageBreak = PageBreak.BeforeBand;
                    parent.settings.Add(rgs);
                    rgs.parent = parent;
                    genSubDict.Add(rgs.id, new Norm.GenerateSubreport(CreateEvidencePages));
                    FillReportFloors(rgs, b, new Norm.GenerateSubreport(CreateEvidencePages));

                    // Wind
                    if (windGiven)
                    {
                        rgs = new ReportGenerationSetting();
                        rgs.shortDescription = Properties.ReportCaption.Nachweis_Wind;
                        rgs.longDescription = Properties.ReportCaption.Nachweis_Wind;
                        rgs.id = parent.id + "\\" + "Wind";
                        rgs.commonEdit = "PageBreak";
                        rgs.pageBreak = PageBreak.BeforeBand;
                        parent.settings.Add(rgs);
                        rgs.parent = parent;
                        genSubDict.Add(rgs.id, new Norm.GenerateSubreport(CreateEvidencePages));
                        FillReportFloors(rgs, b, new Norm.GenerateSubreport(CreateEvidencePages));
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
            }
        }

        #region Methods of creating Reports

        /// <summary>
        /// Builds the earthquake data subreport from the report passed in and appends it with the
        /// setting's page break.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CustomReport_EqData_comp_DIN1053_1_2D eqDataReport = new CustomReport_EqData_comp_DIN1053_1_2D(cr);

            eqDataReport.FillEqDataNew(false, false);

            ((ReportDinA4)cr).AddSubreport(eqDataReport, rgs.pageBreak);
        }

        /// <summary>
        /// Adds one child per floor under rgs and binds each to createMethod. For a building with
        /// three floors the ids end in "\Floor0", "\Floor1" and "\Floor2", while the captions are
        /// numbered 1 to 3. The zero-based index in the id is what the Fill methods parse back by
        /// removing "Floor" and converting the rest.
        /// </summary>
        private void FillReportFloors(ReportGenerationSetting rgs, Building building, Norm.GenerateSubreport createMethod)
        {
            for (int i = 0; i < building.floors.Count; i++)
            {
                ReportGenerationSetting rgs2 = new ReportGenerationSetting();
                rgs2.shortDescription = String.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_shortDescr, (i + 1));
                rgs2.longDescription = String.Format(Properties.Text_DIN4149_comp_common.rgs_Floor_n_longDescr, (i + 1));
                // The suffix keeps the zero-based index, so "Floor2" later selects
                // building.floors[2].
                rgs2.id = rgs.id + String.Format("\\Floor{0}", i);
                rgs2.pageBreak = PageBreak.BeforeBand;
                rgs2.commonEdit = "PageBreak";
                rgs.settings.Add(rgs2);
                rgs2.parent = rgs;
                // Every floor entry reuses the parent's method; the extra segment is what switches
                // that method into single-floor mode.
                this.genSubDict.Add(rgs2.id, createMethod);
            }
        }

        /// <summary>
        /// Renders load case combination pages for a setting id: one segment renders both tables
        /// under one header, two segments render only the table named by the second segment. Other
        /// segment counts produce nothing, and any exception is dropped.
        /// </summary>
        private void CreateLoadCasesPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id made only of backslashes splits into no entries, because empty entries are
                // removed.
                if (t.Length == 0)
                {
                    return;
                }
                switch (t.Length)
                {
                    case 1: // Root 
                        // The permanent table carries the chapter header, and its returned header
                        // becomes the bookmark parent of the rare table.
                        XRControl parent = this.FillLoadCasesPage(cr, rgs, true);
                        this.FillLoadCasesPageRare(cr, rgs, parent);
                        break;
                    case 2: // Legen Lastfallkombinationtabellen an.
                        // An unknown second segment falls through without adding a page.
                        switch (t[1])
                        {
                            case "LoadCases":
                                this.FillLoadCasesPage(cr, rgs, false);
                                break;
                            case "LoadCasesRare":
                                this.FillLoadCasesPageRare(cr, rgs, null);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the permanent load case tables and appends them with the setting's page break.
        /// With isHeader set, the page first gets the chapter header, which is returned so later
        /// pages can hang their bookmarks under it. The result is null without a header or when
        /// anything fails.
        /// </summary>
        private XRControl FillLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
        {
            try
            {
                XRControl chapterHeader = null;
                CustomReport_LoadCases page = new CustomReport_LoadCases();

                if (isHeader)
                {
                    chapterHeader = page.AddPageHeader(Properties.ReportCaption.Lastfallkombinationen);
                    // The header is bookmarked first and then set as bookmark parent, so later
                    // bookmarks of this page are placed below it.
                    page.SetLastBookmark();

                    page.SetBookmarkParent(chapterHeader);
                }

                page.FillLoadCaseTables(cr.building);

                ((reportGeneration.ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);

                return chapterHeader;
            }
            catch (Exception)
            {
                // A null result makes FillLoadCasesPageRare treat its page as standalone and give
                // it the setting's page break.
                return null;
            }
        }

        /// <summary>
        /// Builds the rare load case tables. A non-null parent means the page continues a root
        /// render: it hangs under that header and is appended without the setting's page break. A
        /// null parent means a standalone render with the setting's break.
        /// </summary>
        private void FillLoadCasesPageRare(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_LoadCases page = new CustomReport_LoadCases();
                page.SetBookmarkParent(parent);
                page.FillLoadCaseRareTables(cr.building);

                if (parent == null)
                    ((reportGeneration.ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((reportGeneration.ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the loads pages: the root renders slab loads with the chapter header and, when
        /// the building has wind, the wind floor forces under that header. Two segments render only
        /// the named child. Exceptions are swallowed, so a failing page is simply missing.
        /// </summary>
        private void CreateLoadsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                {
                    return;
                }
                bool windGiven = cr.building.WindGiven;
                switch (t.Length)
                {
                    case 1: // Root 
                        // The wind page needs the header returned here as bookmark parent; if the
                        // slab page failed it receives null and is rendered as standalone.
                        XRControl parent = this.FillSlabLoads(cr, rgs, true);
                        if (windGiven)
                        {
                            this.FillFloorForcesWind(cr, rgs, parent);
                        }
                        break;
                    case 2: // Eigenlasten, Wind
                        switch (t[1])
                        {
                            case "SlabLoads":
                                // isHeader defaults to false, so a child render adds no chapter
                                // header.
                                this.FillSlabLoads(cr, rgs);
                                break;
                            case "DIN1053_100_FloorForcesWind":
                                this.FillFloorForcesWind(cr, rgs, null);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the slab load subreport for cr.building. The page is cast to ReportDinA4 to add
        /// the optional chapter header, which is returned for the following pages.
        /// </summary>
        private XRControl FillSlabLoads(CustomReport cr, ReportGenerationSetting rgs, bool isHeader = false)
        {
            try
            {
                CustomReport_SlabLoads page = new CustomReport_SlabLoads();
                XRControl chapterHeader = null;

                if (isHeader)
                {
                    chapterHeader = ((ReportDinA4)page).AddPageHeader(Properties.ReportCaption.Lasten);
                    ((ReportDinA4)page).SetLastBookmark();
                    ((ReportDinA4)page).SetBookmarkParent(chapterHeader);
                }

                page.FillSlabLoad(cr.building);

                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);

                return chapterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the wind floor force page; the building must be a BuildingDINcomp, otherwise the
        /// cast throws and the page is silently skipped.
        /// </summary>
        private void FillFloorForcesWind(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_FloorForcesWind page = new CustomReport_FloorForcesWind();
                page.SetBookmarkParent(parent);

                page.FillFloorForcesWind((BuildingDINcomp)cr.building);

                if (parent == null)
                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        } 

        /// <summary>
        /// Renders the earthquake load distribution chapter. The root renders floor masses with the
        /// chapter header, then modal analysis, floor forces, mass point and wall stiffness in this
        /// fixed order, all under that header. A two-segment id renders only the named page with a
        /// null parent, so it gets the setting's page break.
        /// </summary>
        private void CreateLoadDistrEQPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                {
                    return;
                }
                switch (t.Length)
                {
                    case 1: // Root 
                        // Every later page of the root render depends on this header; if this page
                        // fails, the others still render, only without a bookmark parent.
                        XRControl parent = this.FillFloorMasses(cr, rgs, true);
                        this.FillModalAnalysis(cr, rgs, parent);
                        this.FillFloorForces(cr, rgs, parent);
                        this.FillMassPoint(cr, rgs, parent);
                        this.FillWallStiffness(cr, rgs, parent);
                        break;
                    case 2: // Legen Lastverteilungstabellen an.
                        switch (t[1])
                        {
                            case "DIN1053_100_FloorMasses":
                                this.FillFloorMasses(cr, rgs, false);
                                break;
                            case "DIN1053_100_ModalAnalysis":
                                this.FillModalAnalysis(cr, rgs, null);
                                break;
                            case "DIN1053_100_FloorForces":
                                this.FillFloorForces(cr, rgs, null);
                                break;
                            case "DIN1053_100_MassPoint":
                                this.FillMassPoint(cr, rgs, null);
                                break;
                            case "wallStiffness":
                                this.FillWallStiffness(cr, rgs, null);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the storey mass table from the building and the static dinParams, optionally with
        /// the chapter header, which is returned for the following pages.
        /// </summary>
        private XRControl FillFloorMasses(CustomReport cr, ReportGenerationSetting rgs, bool isHeader)
        {
            try
            {
                XRControl chapterHeader = null;
                CustomReport_StoreyMasses_DIN1053_1_2D page = new CustomReport_StoreyMasses_DIN1053_1_2D();

                if (isHeader)
                {
                    chapterHeader = page.AddPageHeader(Properties.ReportCaption.Lastverteilung_EQ);
                    page.SetLastBookmark();

                    page.SetBookmarkParent(chapterHeader);
                }
                page.FillStoreyMasses((BuildingDINcomp)cr.building, DIN4149_computational.dinParams);

                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);

                return chapterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the modal analysis page from the building and the norm globals; parent decides
        /// between continuing a root render and a standalone page.
        /// </summary>
        private void FillModalAnalysis(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_ModalAnalysis_DIN1053_1_2D page = new CustomReport_ModalAnalysis_DIN1053_1_2D();
                page.SetBookmarkParent(parent);

                page.FillModalAnalysis((BuildingDINcomp)cr.building, base.Globals);

                if (parent == null)
                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the earthquake floor force page in the same parent-dependent way as the modal
        /// analysis page.
        /// </summary>
        private void FillFloorForces(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_FloorForces_DIN1053_1_2D page = new CustomReport_FloorForces_DIN1053_1_2D();
                page.SetBookmarkParent(parent);

                page.FillFloorForces((BuildingDINcomp)cr.building, base.Globals);

                if (parent == null)
                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the mass point page for floor 0 only, which fits the single-floor-plan mode of
        /// this norm; a building without floors throws and the page is skipped.
        /// </summary>
        protected void FillMassPoint(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_MassPoint_DIN1053_1_2D page = new CustomReport_MassPoint_DIN1053_1_2D();
                page.SetBookmarkParent(parent);

                page.FillMassPointBlock(cr.building.floors[0]);

                if (parent == null)
                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the wall stiffness page for floor 0 with the current options, attached to parent
        /// or standalone with the setting's page break.
        /// </summary>
        private void FillWallStiffness(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                CustomReport_WallStiffness_DIN1053_1_2D page = new CustomReport_WallStiffness_DIN1053_1_2D();
                page.SetBookmarkParent(parent);

                page.FillWallStiffness(cr.building.floors[0], cr.options);

                if (parent == null)
                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                else
                    ((ReportDinA4)cr).AddSubreport(page);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the stress resultants chapter. The root renders vertical, earthquake and (with
        /// wind) wind resultants for all floors under one header. Ids with two to five segments
        /// dispatch on the second segment and pass the whole segment array on, so the Fill methods
        /// can read floor and wall parts. For example "StressResultants\EqResultants\Floor2" splits
        /// into three segments and renders floor 2 of the earthquake resultants.
        /// </summary>
        private void CreateStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                {
                    return;
                }
                bool windGiven = cr.building.WindGiven;
                switch (t.Length)
                {
                    case 1: // Root, wird nicht angebracht

                        // The vertical resultants carry the page header; the earthquake and wind
                        // resultants are chained under the header it returns.
                        XRControl parent = this.FillStaticResultants(cr, rgs, true, t);
                        this.FillEqResultants(cr, rgs, parent, t);
                        if (windGiven)
                        {
                            this.FillWindResultants(cr, rgs, parent, t);
                        }
                        break;
                    case 2: // Legen Ausgangsdaten tabellen an.
                    case 3:
                    case 4:
                    case 5:
                        switch (t[1])
                        {
                            case "StaticResultants":
                                this.FillStaticResultants(cr, rgs, false, t);
                                break;
                            case "EqResultants":
                                // Ids under "EqResultants" whose third segment is
                                // "DIN1053_100_ForceDistr" are the force distribution entries;
                                // every other EqResultants id, including "…\EqResultants\FloorN",
                                // goes to FillEqResultants.
                                if (t.Length > 2 && t[2] == "DIN1053_100_ForceDistr")
                                    this.FillForceDistr(cr, null, t);
                                else
                                    this.FillEqResultants(cr, rgs, null, t);
                                break;
                            case "WindResultants":
                                this.FillWindResultants(cr, rgs, null, t);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the vertical-load resultant pages. One or two segments render every floor, three
        /// render the floor named by opt[2]; other lengths add nothing. In a root render (isHeader)
        /// the first floor also adds the page header, which is returned; otherwise the result is
        /// null.
        /// </summary>
        private XRControl FillStaticResultants(CustomReport cr, ReportGenerationSetting rgs, bool isHeader, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return null;
                }
                XRControl chapterHeader = null;
                XRControl floorChapterHeader = null;
                int floorIndex = -1;

                CustomReport_ForceDistr page = null;

                switch (opt.Length)
                {
                    // A root id (one segment) and a "StressResultants\StaticResultants" id (two
                    // segments) both render all floors.
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                        foreach (Floor floor in cr.building.floors)
                        {
                            // The floor's position in the list decides which page carries the
                            // headers and which takes the setting's page break.
                            floorIndex = cr.building.floors.IndexOf(floor);

                            page = new CustomReport_ForceDistr();

                            // Only the first floor of a root render opens the chapter with a page
                            // header.
                            if (floorIndex == 0 && isHeader)
                            {
                                chapterHeader = page.AddPageHeader(Properties.ReportCaption.Schnittgroessen);
                                page.SetLastBookmark();
                            }
                            page.SetBookmarkParent(chapterHeader);

                            // The first floor adds the chapter header for the vertical load case;
                            // the variable keeps it across iterations, so every later floor
                            // bookmarks under it.
                            if (floorIndex == 0)
                            {
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Lastfall_vertikal);
                                page.SetLastBookmark(chapterHeader);
                            }
                            page.SetBookmarkParent(floorChapterHeader);

                            page.FillForceDistribution((BuildingDINcomp)cr.building, floor, -1, cr.options);

                            // Only the first page takes the setting's page break; the later floor
                            // pages are appended directly after it.
                            if (floorIndex == 0)
                            {
                                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            // "Floor2" becomes 2. A segment that does not convert leaves
                            // floorIndex at -1, and the caption then shows floorIndex + 1.
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_ForceDistr();
                        // The caption combines chapter, load case and the floor suffix formatted
                        // with the one-based floor number.
                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Schnittgroessen + " " + Properties.ReportCaption.Lastfall_vertikal + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));

                        page.SetLastBookmark(chapterHeader);

                        page.FillForceDistribution((BuildingDINcomp)cr.building, cr.building.floors[floorIndex], -1, cr.options);

                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                        break;

                }
                return chapterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the wind resultant pages, all floors or the one named by opt[2]. A non-null
        /// parent marks a root render: the first page is then forced onto a new page instead of
        /// taking this setting's break.
        /// </summary>
        private void FillWindResultants(CustomReport cr, ReportGenerationSetting rgs, XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return;
                }
                XRControl floorChapterHeader = null;
                int floorIndex = -1;
                CustomReport_StressResultants_Wind_DIN1053_1_2D page = null;

                switch (opt.Length)
                {
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);
                            page = new CustomReport_StressResultants_Wind_DIN1053_1_2D();

                            // The bookmark parent is set to the chapter header first; after the
                            // first floor has added its load case header, later bookmarks go below
                            // that header.
                            page.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Lastfall_Wind);
                                page.SetLastBookmark();
                            }
                            page.SetBookmarkParent(floorChapterHeader);

                            page.FillWindResultants(cr.building, floor, -1, cr.options);

                            if (floorIndex == 0)
                            {
                                // Standalone renders use the setting's page break, root renders
                                // always start the wind block on a new page.
                                if (parent == null)
                                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                else
                                    ((ReportDinA4)cr).AddSubreport(page, PageBreak.BeforeBand);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_StressResultants_Wind_DIN1053_1_2D();
                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Schnittgroessen + " " + Properties.ReportCaption.Lastfall_Wind + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));

                        // In single-floor mode the floor header is bookmarked under parent, which
                        // is null when called from CreateStressResultantsPages.
                        page.SetLastBookmark(parent);

                        page.FillWindResultants(cr.building, cr.building.floors[floorIndex], -1, cr.options);

                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                        break;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the load area (surcharge) page from the building and the element size of the
        /// norm's globals and appends it with the setting's page break.
        /// </summary>
        private void FillLoadAreas(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadAreas page = new CustomReport_LoadAreas();
                page.FillSurchargePage((BuildingDINcomp)cr.building, cr.norm.Globals.ElemSize);
                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the earthquake resultant pages for all floors or one floor, in the same way as
        /// FillWindResultants, but also passes the static dinParams to the page.
        /// </summary>
        private void FillEqResultants(CustomReport cr, ReportGenerationSetting rgs, XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return;
                }
                XRControl floorChapterHeader = null;
                int floorIndex = -1;

                CustomReport_StressResultants_EQ_DIN1053_1_2D page = null;

                switch (opt.Length)
                {
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);

                            page = new CustomReport_StressResultants_EQ_DIN1053_1_2D();

                            page.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Lastfall_EQ);
                                page.SetLastBookmark();
                            }
                            page.SetBookmarkParent(floorChapterHeader);

                            page.FillEQResultants(cr.building, floor, -1, cr.options, DIN4149_computational.dinParams);

                            // A root render forces a new page for the first earthquake page, so it
                            // does not run on after the vertical resultants.
                            if (floorIndex == 0)
                            {
                                if (parent == null)
                                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                else
                                    ((ReportDinA4)cr).AddSubreport(page, PageBreak.BeforeBand);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            // The floor index comes from opt[2], e.g. "Floor0" gives 0; a segment
                            // that does not convert keeps -1.
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_StressResultants_EQ_DIN1053_1_2D();
                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Schnittgroessen + " " + Properties.ReportCaption.Lastfall_EQ + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));

                        page.SetLastBookmark(parent);

                        page.FillEQResultants(cr.building, cr.building.floors[floorIndex], -1, cr.options, DIN4149_computational.dinParams);

                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                        break;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds force distribution pages. The ids carry one more segment than the other
        /// resultants, so one to three segments render every floor, four render the floor in
        /// opt[3], and five render one wall, whose index comes from opt[4] with "Wall" removed.
        /// Every page is appended without a page break.
        /// </summary>
        private void FillForceDistr(CustomReport cr, XRControl bookmarkParent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return;
                }
                int floorIndex = -1;
                CustomReport_ForceDistr page = null;

                switch (opt.Length)
                {
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                    // "StressResultants\EqResultants\DIN1053_100_ForceDistr" has three segments
                    // and still means all floors.
                    case 3:
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);
                            page = new CustomReport_ForceDistr();
                            page.SetBookmarkParent(bookmarkParent);
                            page.FillForceDistribution((BuildingDINcomp)cr.building, floor, -1, cr.options);
                            ((ReportDinA4)cr).AddSubreport(page);
                        }
                        break;
                    case 4: // only report for specific floor
                        try
                        {
                            // For "…\DIN1053_100_ForceDistr\Floor1" the fourth segment gives floor
                            // index 1.
                            floorIndex = Convert.ToInt32(opt[3].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_ForceDistr();
                        page.SetBookmarkParent(bookmarkParent);
                        // -1 as wall index is the same value the other force distribution calls
                        // pass when no wall is selected.
                        page.FillForceDistribution((BuildingDINcomp)cr.building, cr.building.floors[floorIndex], -1, cr.options);
                        ((ReportDinA4)cr).AddSubreport(page);
                        break;
                    case 5: // only report for specific floor and wall
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[3].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        int wallIndex = -1;
                        try
                        {
                            // "Wall3" gives 3; a segment that does not convert leaves -1, so the
                            // call looks the same as the floor-only case.
                            wallIndex = Convert.ToInt32(opt[4].Replace("Wall", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_ForceDistr();
                        page.SetBookmarkParent(bookmarkParent);
                        page.FillForceDistribution((BuildingDINcomp)cr.building, cr.building.floors[floorIndex], wallIndex, cr.options);
                        ((ReportDinA4)cr).AddSubreport(page);
                        break;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the design stress resultant (min/max) tables. The root renders the earthquake
        /// combination for every floor and, with wind, the wind combination, under one page header.
        /// Two segments render the named combination for all floors, three segments one floor.
        /// Exceptions end the method without a message.
        /// </summary>
        private void CreateMinMaxPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                {
                    return;
                }
                bool windGiven = cr.building.WindGiven;
                int floorIndex = -1;
                XRControl chapterHeader = null;
                XRControl floorChapterHeader = null;

                switch (t.Length)
                {
                    // The root render opens the chapter header on the first earthquake page and
                    // keeps it in chapterHeader for the wind block.
                    case 1: // Root
                        // EREDBEBEN
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);

                            CustomReport_MinMax page = new CustomReport_MinMax();
                            if (floorIndex == 0)
                            {
                                chapterHeader = page.AddPageHeader(Properties.ReportCaption.Bemessungsschnittgroessen);
                                page.SetLastBookmark();
                                page.SetBookmarkParent(chapterHeader);

                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_EQ);
                                // The combination header is bookmarked under the page header, and
                                // every later floor bookmarks under the combination header.
                                page.SetLastBookmark(chapterHeader);
                            }
                            page.SetBookmarkParent(floorChapterHeader);

                            // The last argument selects the table variant: false here for the
                            // earthquake combination, true in the wind loops.
                            page.FillMinMaxTable(cr.building, floor, -1, cr.options, false);
                            if (floorIndex == 0)
                            {
                                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }

                        }
                        // WIND
                        if (windGiven)
                        {
                            // The wind block reuses chapterHeader from the earthquake loop, so
                            // both combination headers sit under the same page header.
                            foreach (Floor floor in cr.building.floors)
                            {
                                floorIndex = cr.building.floors.IndexOf(floor);

                                CustomReport_MinMax page = new CustomReport_MinMax();

                                if (floorIndex == 0)
                                {
                                    floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_Wind);
                                    page.SetLastBookmark(chapterHeader);
                                }
                                page.SetBookmarkParent(floorChapterHeader);

                                page.FillMinMaxTable(cr.building, floor, -1, cr.options, true);
                                // The first wind page always starts a new page, independent of the
                                // setting's page break.
                                if (floorIndex == 0)
                                {
                                    ((ReportDinA4)cr).AddSubreport(page, PageBreak.BeforeBand);
                                }
                                else
                                {
                                    ((ReportDinA4)cr).AddSubreport(page);
                                }

                            }
                        }
                        break;
                    // In this case chapterHeader is still null, since no page header is created
                    // for a single combination.
                    case 2: // EQ, Wind
                        switch (t[1])
                        {
                            case "EQ":

                                foreach (Floor floor in cr.building.floors)
                                {
                                    floorIndex = cr.building.floors.IndexOf(floor);

                                    CustomReport_MinMax page = new CustomReport_MinMax();
                                    if (floorIndex == 0)
                                    {
                                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_EQ);
                                        page.SetLastBookmark(chapterHeader);
                                    }
                                    page.SetBookmarkParent(floorChapterHeader);

                                    page.FillMinMaxTable(cr.building, floor, -1, cr.options, false);
                                    if (floorIndex == 0)
                                    {
                                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        ((ReportDinA4)cr).AddSubreport(page);
                                    }
                                }
                                break;

                            case "Wind":
                                foreach (Floor floor in cr.building.floors)
                                {
                                    floorIndex = cr.building.floors.IndexOf(floor);

                                    CustomReport_MinMax page = new CustomReport_MinMax();
                                    if (floorIndex == 0)
                                    {
                                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_Wind);
                                        page.SetLastBookmark(chapterHeader);
                                    }
                                    page.SetBookmarkParent(floorChapterHeader);

                                    page.FillMinMaxTable(cr.building, floor, -1, cr.options, true);
                                    if (floorIndex == 0)
                                    {
                                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        ((ReportDinA4)cr).AddSubreport(page);
                                    }
                                }
                                break;
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            // For "MinMax\EQ\Floor3" the third segment gives floor index 3; a
                            // segment that does not convert leaves -1.
                            floorIndex = Convert.ToInt32(t[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }

                        switch (t[1])
                        {
                            case "EQ":
                                CustomReport_MinMax page = new CustomReport_MinMax();
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_EQ + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                                page.SetLastBookmark(chapterHeader);
                                page.FillMinMaxTable(cr.building, cr.building.floors[floorIndex], -1, cr.options, false);

                                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                break;

                            case "Wind":
                                // page was declared in the "EQ" section; C# scopes a variable
                                // declared in a switch section to the whole switch block, so it is
                                // only assigned again here.
                                page = new CustomReport_MinMax();
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_Wind + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                                page.SetLastBookmark(chapterHeader);
                                page.FillMinMaxTable(cr.building, cr.building.floors[floorIndex], -1, cr.options, true);

                                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the evidence chapter: the root renders the earthquake evidence with the page
        /// header and then, with wind, the wind evidence under it. Ids with two to four segments
        /// dispatch on "EQ" or "Wind" and pass the segments on, so a third segment selects one
        /// floor.
        /// </summary>
        private void CreateEvidencePages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] t = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (t.Length == 0)
                {
                    return;
                }
                bool windGiven = cr.building.WindGiven;
                switch (t.Length)
                {
                    case 1: // Root
                        // The header returned by the earthquake evidence is the bookmark parent of
                        // the wind evidence; if the earthquake pages fail the wind pages get null.
                        XRControl parent = this.FillEQEvidPage(cr, rgs, t, true);
                        if (windGiven)
                        {
                            this.FillWindEvidPage(cr, rgs, parent, t);
                        }
                        break;
                    case 2: // EQ, wind
                    case 3:
                    case 4:
                        switch (t[1])
                        {
                            case "EQ":
                                this.FillEQEvidPage(cr, rgs, t, false);
                                break;
                            case "Wind":
                                this.FillWindEvidPage(cr, rgs, null, t);
                                break;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the earthquake evidence pages for all floors or the floor in opt[2]. This norm
        /// object is passed to FillEvidenceEQ. In a root render the first floor adds the page
        /// header, which is returned; each floor also gets its own section header bookmarked under
        /// the combination header.
        /// </summary>
        private XRControl FillEQEvidPage(CustomReport cr, ReportGenerationSetting rgs, string[] opt, bool isHeader)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return null;
                }
                XRControl chapterHeader = null;
                XRControl floorChapterHeader = null;
                int floorIndex = -1;

                CustomReport_Evidence_EQ_DIN4149_comp page = null;

                switch (opt.Length)
                {
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);

                            page = new CustomReport_Evidence_EQ_DIN4149_comp();

                            if (floorIndex == 0 && isHeader)
                            {
                                chapterHeader = page.AddPageHeader(Properties.ReportCaption.Nachweise);
                                page.SetLastBookmark();
                            }
                            page.SetBookmarkParent(chapterHeader);

                            if (floorIndex == 0)
                            {
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_EQ);
                                page.SetLastBookmark();
                            }
                            // Every floor page starts with a section header holding the one-based
                            // floor number, so floor 0 is shown as floor 1.
                            page.AddSectionHeader(String.Format(Properties.CommonText.Stockwerk, floorIndex + 1));
                            page.SetLastBookmark(floorChapterHeader);

                            page.FillEvidenceEQ(cr.building, floor, -1, cr.options, this);

                            if (floorIndex == 0)
                            {
                                ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_Evidence_EQ_DIN4149_comp();
                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_EQ + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                        page.SetLastBookmark(chapterHeader);

                        // The single-floor path adds only the combination header with the floor
                        // suffix, without a section header.
                        page.FillEvidenceEQ(cr.building, cr.building.floors[floorIndex], -1, cr.options, this);

                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                        break;

                }
                return chapterHeader;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the wind evidence pages in the same way as FillEQEvidPage, but receives the
        /// chapter header as parent instead of creating it, and forces a new page for the first
        /// floor in a root render.
        /// </summary>
        private void FillWindEvidPage(CustomReport cr, ReportGenerationSetting rgs, XRControl parent, string[] opt)
        {
            try
            {
                if (opt.Length == 0)
                {
                    return;
                }
                XRControl floorChapterHeader = null;
                int floorIndex = -1;

                CustomReport_Evidence_Wind_DIN4149_comp page = null;

                switch (opt.Length)
                {
                    case 1: // no more options, create reports for all floors
                    case 2: // no more options, create reports for all floors
                        foreach (Floor floor in cr.building.floors)
                        {
                            floorIndex = cr.building.floors.IndexOf(floor);

                            page = new CustomReport_Evidence_Wind_DIN4149_comp();

                            page.SetBookmarkParent(parent);
                            if (floorIndex == 0)
                            {
                                floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_Wind);
                                page.SetLastBookmark();
                            }
                            page.AddSectionHeader(String.Format(Properties.CommonText.Stockwerk, floorIndex + 1));
                            page.SetLastBookmark(floorChapterHeader);

                            page.FillEvidenceWind(cr.building, floor, -1, cr.options, this);

                            if (floorIndex == 0)
                            {
                                if (parent == null)
                                    ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                                else
                                    ((ReportDinA4)cr).AddSubreport(page, PageBreak.BeforeBand);
                            }
                            else
                            {
                                ((ReportDinA4)cr).AddSubreport(page);
                            }
                        }
                        break;
                    case 3: // only report for specific floor
                        try
                        {
                            floorIndex = Convert.ToInt32(opt[2].Replace("Floor", ""));
                        }
                        catch (Exception)
                        {

                        }
                        page = new CustomReport_Evidence_Wind_DIN4149_comp();
                        floorChapterHeader = page.AddChapterHeader(Properties.ReportCaption.Kombination_Wind + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                        page.SetLastBookmark(parent);

                        page.FillEvidenceWind(cr.building, cr.building.floors[floorIndex], -1, cr.options, this);

                        ((ReportDinA4)cr).AddSubreport(page, rgs.pageBreak);
                        break;

                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Interactive calculation: dialogs and messages may be shown.
        /// </summary>
        public override bool doCalc(Building b, Options opts)
        {
            return doCalc(b, opts, false);
        }

        /// <summary>
        /// Batch calculation: runs silently and treats the simple evidence as confirmed.
        /// </summary>
        public override bool doBatchCalc(Building b, Options opts)
        {
            return doCalc(b, opts, true);
        }

        /// <summary>
        /// Runs the full computational evidence. It resets flags, checks the supporting walls,
        /// collects the used masonry types and, unless silent, runs the simple evidence first.
        /// After confirmation it writes the external program's input files, runs it, reads unit
        /// loads, and computes floor values, ground acceleration, floor forces and per-wall forces
        /// and evidence. It returns true once the results and descriptions are set up, and false on
        /// every abort or exception.
        /// </summary>
        public virtual bool doCalc(Building b, Options opts, bool silent)
        {
            BuildingDINcomp building = (BuildingDINcomp)b;

            // The log form is created before the first check, so the early returns below may leave
            // it undisposed.
            LogForm outForm = new LogForm(Properties.Text_DIN4149_comp.calcOutputForm_Caption);

            // The calculation refuses to run as a 64-bit process on a Windows NT platform and
            // returns false, telling the user only in interactive mode.
            if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                if (!silent)
                {
                    XtraMessageBox.Show(Properties.CommonText.Not_64bit_compatible, Properties.CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return false;
            }

            ResetSupportingWalls(building);

            // Both flags are cleared before any later return, so an aborted run leaves no results
            // and FillReportAvailableSettings offers no computational chapters.
            this.ComputationalEvidenceDone = false;
            this._resultsAvailable = false;

            // The base check on supporting walls can stop the run; the log form is disposed before
            // returning false.
            if (DialogResult.No == base.CheckSupporting(building, false, true, silent))
            {
                if (outForm != null) outForm.Dispose();
                return false;
            }

            // The list is rebuilt from scratch because positions in it become the masonry numbers
            // written to the walls file and to the masonry types file; stale entries would shift
            // that numbering.
            Basics.usedMasonryTypes.Clear();

            try
            {
                foreach (Floor f in building.floors)
                {
                    f.findMaxValues();

                    // In single-floor-plan mode only floor 0's walls register their masonry types,
                    // since only floor 0 is written to the input files.
                    if (!_singleFloorPlan || b.floors.IndexOf(f) == 0)
                    {
                        foreach (Wall w in f.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                    }
                }

                DialogResult evidResult = DialogResult.None;
                if (!silent)
                {
                    // The simple evidence may decline to continue (false) or return a dialog
                    // result; only Yes leads to the calculation below.
                    if (!base.DoSimpleEvidence(building, ref simpleEvidenceCompleted, ref evidResult))
                    {
                        if (outForm != null) outForm.Dispose();
                        return false;
                    }
                }
                else
                {
                    // Silent runs skip the simple evidence and go straight to the calculation.
                    evidResult = DialogResult.Yes;
                }

                // Berechnung durchfuehren
                if (DialogResult.Yes == evidResult)
                {
                    // The log form is shown and the message queue pumped once so the first lines
                    // become visible before the long steps start.
                    outForm.Message(Properties.Text_DIN4149_comp.CalcMsg_Starte_Berechnung);
                    outForm.Message("");
                    outForm.Show();
                    Application.DoEvents();

                    // The four input files are written before the external program starts; a
                    // failure in the norm parameter or masonry writer rethrows and ends the run
                    // through the outer catch.
                    if (this._singleFloorPlan)
                    {
                        WriteNormParams(building);
                        SingleFPMode_WriteWalls(building);
                        SingleFPMode_WriteSlabs(building);
                        WriteMasonryTypes(building);

                        // The delegate runs callFortran on a thread-pool thread via BeginInvoke,
                        // while the UI thread pumps messages every 100 ms so the log form stays
                        // responsive. The out argument given to BeginInvoke is not filled; the
                        // value comes from EndInvoke.
                        doExternalProg call = new doExternalProg(callFortran);
                        bool fortranSucceeded;
                        IAsyncResult result = call.BeginInvoke(SurchargeProgram, compEvidPath, outForm, out fortranSucceeded, null, null);
                        while (!result.IsCompleted)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }

                        // EndInvoke delivers fortranSucceeded and rethrows any exception raised
                        // inside callFortran.
                        call.EndInvoke(out fortranSucceeded, result);

                        // On failure the progress bar stops and, in interactive mode, the message
                        // depends on whether the log form is still visible; a log form the user
                        // has already closed is disposed in silent mode.
                        if (!fortranSucceeded)
                        {
                            outForm.marqueeProgressBarControl1.Properties.Stopped = true;
                            if (!silent)
                            {
                                if (outForm.Visible)
                                {
                                    XtraMessageBox.Show(
                                        Properties.Text_DIN4149_comp.EvidenceErrMsg_Berechnung_Auflasten,
                                        Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                else
                                {
                                    XtraMessageBox.Show(
                                        Properties.Text_DIN4149_comp_common.EvidenceMsg_Nachweis_abgebrochen,
                                        Properties.Text_DIN4149_comp_common.EvidenceMsgHeader_Nachweis_abgebrochen,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }
                            else if (!outForm.Visible)
                            {
                                outForm.Dispose();
                            }

                            return false;
                        }
                        // Floor 0 and its walls get new calculation objects before the unit loads
                        // are read, so the loaded values land in these objects; missing norm data
                        // is created as well.
                        building.floors[0].CalcVals = new DINCompSpecifics_Floor();
                        foreach (Wall wall in building.floors[0].walls)
                        {
                            wall.CalcVals = new DINCompSpecifics_Wall();
                            if (wall.NormVals == null) wall.NormVals = new BuildingDINcomp_base.DINcomp_base_WallData();
                        }
                        SingleFPMode_ReadUnitLoads(building);
                        SFP_CopyFirstFloor(building);
                    }

                    // Total building height from the floor heights divided by 100; two floors of
                    // 280 and 300 give 5.8.
                    double sumHeights = 0;
                    for (int i = 0; i < building.floors.Count; i++)
                    {
                        sumHeights += building.floors[i].Height / 100.0;
                    }

                    // Two matrix slots per floor, filled by FillStiffnessMatrices and then passed
                    // to CalcGroundAccel to get the two periods.
                    double[,][,] floorPeriodMatrix = new double[building.floors.Count, 2][,];

                    // Starts true on every run, so a value from an earlier run does not carry
                    // over.
                    building.TorsionCondFulfilled = true;

                    // first perform calculations that don't depend on direction of force
                    foreach (Floor f in building.floors)
                    {
                        outForm.Message("");
                        outForm.Message(String.Format(" Floor {0}", building.floors.IndexOf(f) + 1));
                        outForm.Message("");
                        // calculate floor midpoints
                        outForm.Message(" Calculating stiffness values and excentricities.......");

                        CalcMidpoints(building, f, sumHeights);
                        // CalcMidpoints runs first so that f.CalcVals already holds the stiffness
                        // midpoint and centroid read below.
                        DINCompSpecifics_Floor selfval = (DINCompSpecifics_Floor)f.CalcVals;

                        // Bounding box of the slab outline. The maxima start at 0, so an outline
                        // lying entirely at negative coordinates yields 0 as its maximum.
                        double maxX = 0;
                        double maxY = 0;
                        double minX = double.MaxValue;
                        double minY = double.MaxValue;
                        foreach (PointF point in f.slab.edgePolygon)
                        {
                            if (point.X > maxX) maxX = point.X;
                            if (point.Y > maxY) maxY = point.Y;
                            if (point.X < minX) minX = point.X;
                            if (point.Y < minY) minY = point.Y;
                        }
                        // Outline extents scaled down by 100; an outline from x = 0 to x = 1200
                        // gives distX = 12.
                        double distX = (maxX - minX) / 100.0;
                        double distY = (maxY - minY) / 100.0;

                        // calculate floor excentricities
                        selfval.RealExcentricityX = Math.Abs(selfval.StiffnessMidpointX - selfval.CentroidX);
                        selfval.RealExcentricityY = Math.Abs(selfval.StiffnessMidpointY - selfval.CentroidY);
                        // Random eccentricity is 5 % of the extent in the same axis, e.g. 0.05 ×
                        // 12 = 0.6.
                        selfval.RandomExcentricityX = 0.05 * distX;
                        selfval.RandomExcentricityY = 0.05 * distY;

                        outForm.Message(" Calculating torsion stiffness and flexibility matrix.......");
                        // calculate flexibility matrix
                        CalcFlexibilityMatrix(f);

                        // Calculate negative and positive excentricities
                        outForm.Message(" Calculating max/min excentricities.......");
                        // The extents are passed on so the extra eccentricities are computed with
                        // the same slab dimensions as the random eccentricities.
                        CalcExtraExcentricities(building, f, distX, distY);

                        outForm.Message(" Prepraring matrices for oscillation periods.......");
                        // calculate matrix for oscillation periods calculation
                        FillStiffnessMatrices(building, f, floorPeriodMatrix);

                        outForm.Message(" Calculating floor mass.......");
                        CalcEquFloorMass(building, f);
                    }

                    outForm.Message("");
                    outForm.Message(" Calculating ground acceleration.......");

                    // second perform calculations that DO depend on direction of force
                    double periodDir1 = 0;
                    double periodDir2 = 0;
                    // Ground acceleration returns the two periods by reference; on failure the log
                    // form is re-enabled if it still exists and the run ends with
                    // ComputationalEvidenceDone still false.
                    if (!CalcGroundAccel(building, floorPeriodMatrix, ref periodDir1, ref periodDir2, outForm, silent))
                    {
                        if (!outForm.IsDisposed && !outForm.Disposing)
                            outForm.Enable();
                        return false;
                    }

                    outForm.Message(" Distributing ground force among floors.......");

                    // calculate forces for each floor separately
                    CalcFloorForces(building, periodDir1, periodDir2);

                    // Scale factor for the wall surcharges; it stays 1.0 unless single-floor-plan
                    // mode computes it from the unit loads.
                    double filledPart = 1.0;

                    if (this._singleFloorPlan)
                    {
                        // calculate surcharge on wall
                        double devaSum = 0.0;
                        foreach (Wall w in building.floors[0].walls)
                        {
                            // Wall unit loads count per length (length scaled down by 100),
                            // support unit loads count once each.
                            devaSum += ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad * w.Length / 100.0;
                        }
                        foreach (Support s in building.floors[0].supports)
                        {
                            devaSum += s.UnitLoad;
                        }
                        // The net slab area is the outline area minus every opening.
                        double slabArea = building.floors[0].slab.edgePolygon.Area();
                        foreach (Polygon poly in building.floors[0].slab.openings)
                        {
                            slabArea -= poly.Area();
                        }

                        // Net area scaled down by 10000 divided by the unit load sum. A net area
                        // of 1,000,000 and a sum of 50 give 100 / 50 = 2.0. With a sum of 0 the
                        // double division yields infinity or NaN.
                        filledPart = slabArea / 10000.0 / devaSum;
                    }

                    // go through all floors from top to bottom and distribute
                    for (int floorIndex = building.floors.Count - 1; floorIndex >= 0; floorIndex--)
                    {
                        Floor f = building.floors[floorIndex];
                        outForm.Message("");
                        outForm.Message(String.Format(" Floor {0}", floorIndex + 1));
                        outForm.Message("");

                        // Displacements, weight sums and surcharges are computed for the floor
                        // before its walls are processed, since the wall calculations below run on
                        // that floor state.
                        CalcGlobalDisplVectors(building, f, floorIndex, this);

                        // calculate weight sums per building end and norm force sums per building end
                        PrepareWeightSums(building, f, floorIndex);

                        outForm.Message(" Distributing loads among walls and calculating evidence.......");
                        // distribute masses of all floorplans to determine surcharges on load -bearing walls
                        CalcSupportSurcharges(building, f, filledPart);

                        // perform calculations of each individual wall
                        foreach (Wall w in f.walls)
                        {
                            // Berechnung Normalkraft einer Waende
                            CalcWallNormalForces(building, f, floorIndex, w, filledPart);

                            // Berechung Querkraefte und deren Nachweise
                            if (w.IsSupporting)
                            {
                                double totalQuerkraft = 0;
                                CalcWallShearForces(building, f, floorIndex, w, ref totalQuerkraft);

                                // The masonry evidence runs only for common masonry material; the
                                // wind evidence runs for every supporting wall whatever its
                                // material.
                                if (w.Material is MaterialCommonMasonry)
                                    CalcEvidence(building, f, totalQuerkraft, w);

                                CalcWindEvidences_PartialSafetyFactorsConcept(building, f, floorIndex, w);
                            }
                        }
                    }

                    base.SaveCSTest(building);

                    outForm.Enable();
                    outForm.Close();

                    // Set only after every floor and wall has been processed, so reports only
                    // offer computational chapters for a completed run.
                    this.ComputationalEvidenceDone = true;
                }

                // The intermediate files are removed whenever this point is reached, also if the
                // user declined the calculation; File.Delete raises no error for a file that does
                // not exist.
                File.Delete(JacobiTmpFile);
                File.Delete(K_MatrixFile);
                File.Delete(massesFile);
                File.Delete(JacobiOutFile);
                File.Delete(EigenformFile);
                File.Delete(periFile);

                // Evidence descriptions in the fixed order simple, main, wind; giveResultControl
                // relies on this order.
                this._evidDescr = new List<string>(3);
                if (this.simpleEvidenceCompleted)
                {
                    _evidDescr.Add(ZALRINIX.Properties.NormDesc.DIN4149_DIN1053_100_2D_EvDescSE);
                }
                if (this.ComputationalEvidenceDone)
                {
                    _evidDescr.Add(ZALRINIX.Properties.NormDesc.DIN4149_DIN1053_100_2D_EvDescMain);
                    if (b.WindGiven)
                    {
                        _evidDescr.Add(ZALRINIX.Properties.NormDesc.DIN4149_DIN1053_100_2D_EvDescWind);
                    }
                }

                // Results count as available as soon as this point is reached, even when only the
                // simple evidence was done.
                this._resultsAvailable = true;
                if (outForm != null) outForm.Dispose();
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from any step are reported as a message in the log form and end the
                // run with false.
                if (outForm != null) outForm.Message(e.Message);
                return false; 
            }
        }

        /// <summary>
        /// Writes the rated load case values of the first wall of floor 0 as text, one block per
        /// load case, numbered from 0. Any error, including missing walls, is swallowed and nothing
        /// is written.
        /// </summary>
        private void SaveLoadcase(BuildingDINcomp building, string filename)
        {
            try
            {

                string output = "";
                Wall w = building.floors[0].walls[0];

                foreach (LoadCase lc in ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.LoadCases)
                {
                    output += "Loadcase " + ((DINCompSpecifics_Wall)w.CalcVals).LoadCases.LoadCases.IndexOf(lc) + "\r\n";
                    // The f2 formats use the current culture, so the decimal separator depends on
                    // the user settings.
                    output += String.Format("rated vals: mf {0:f2} mh {1:f2} mm {2:f2} nf {3:f2} nh {4:f2} nm {5:f2} sf {6:f2} sh {7:f2} sm {8:f2}\r\n", lc.RatedVals.MomentumFoot, lc.RatedVals.MomentumHead, lc.RatedVals.MomentumMiddle, lc.RatedVals.NormalForceFoot, lc.RatedVals.NormalForceHead, lc.RatedVals.NormalForceMiddle, lc.RatedVals.ShearForceFoot, lc.RatedVals.ShearForceHead, lc.RatedVals.ShearForceMiddle);

                    output += "\r\n";
                }
                File.WriteAllText(filename, output);
            }
            catch (Exception)
            { 

            }
        }

        /// <summary>
        /// Serialises the calculation values of every floor 0 wall as XML into results, in wall
        /// order; every wall's CalcVals must be a DINCompSpecifics_Wall or the cast throws.
        /// </summary>
        public override void getTextResults(Building b, ref string results)
        {
            XmlSerializer formatter = new XmlSerializer(typeof(List<DINCompSpecifics_Wall>));
            List<DINCompSpecifics_Wall> walls = new List<DINCompSpecifics_Wall>(b.floors[0].walls.Count);

            foreach (Wall w in b.floors[0].walls)
            {
                walls.Add((DINCompSpecifics_Wall)w.CalcVals);
            }


            StringWriter output = new StringWriter();
            formatter.Serialize(output, walls);

            results = output.ToString();
        }

        /// <summary>
        /// Compares two result files line by line and rates the share of differing lines in steps
        /// of 20 %. Identical text returns Identical before any counting. Lines are compared by
        /// position, and every extra line of the longer file counts as differing.
        /// </summary>
        public override CompareResult batchCompare(string file1, string file2)
        {
            string text1 = string.Empty;
            string text2 = string.Empty;

            using (StreamReader sr = new StreamReader(file1))
            {
                text1 = sr.ReadToEnd();
            }

            using (StreamReader sr = new StreamReader(file2))
            {
                text2 = sr.ReadToEnd();
            }

            if (text1 == text2) return CompareResult.Identical;


            int lineNum = 0;
            int lineNumNonEmpty = 0;
            int nonEqualsLineCount = 0;

            string buffer1 = string.Empty;
            string buffer2 = string.Empty;

            StringReader sr1 = new StringReader(text1);
            StringReader sr2 = new StringReader(text2);

            // Each line of the first file is paired with the line at the same position in the
            // second; a missing second line is null and so counts as differing.
            while ((buffer1 = sr1.ReadLine()) != null)
            {
                buffer2 = sr2.ReadLine();
                lineNum++;
                // After both loops this counter equals the line count of the second file, so the
                // divisor below is the line count of the longer file. It is never 0, because two
                // empty texts already returned Identical and any non-empty text has at least one
                // line.
                if (buffer2 != null) lineNumNonEmpty++;
                if (buffer1 != buffer2) nonEqualsLineCount++;
            }

            while ((buffer2 = sr2.ReadLine()) != null)
            {
                // additional lines of the second file count as differing
                lineNumNonEmpty++;
                nonEqualsLineCount++;
            }

            // Integer division truncates: 5 differing lines of 12 give 500 / 12 = 41, which falls
            // into the 60 % bucket.
            int percentage = nonEqualsLineCount * 100 / Math.Max(lineNum, lineNumNonEmpty);

            if (percentage <= 20) return CompareResult.Different20;
            if (percentage <= 40) return CompareResult.Different40;
            if (percentage <= 60) return CompareResult.Different60;
            if (percentage <= 80) return CompareResult.Different80;

            return CompareResult.Different100;
        }

        #region File IO

        /// <summary>
        /// Input and output files of the external surcharge program, all below the user path; the
        /// writers overwrite them on each run and SingleFPMode_ReadUnitLoads reads UnitLoadsFile
        /// afterwards.
        /// </summary>
        protected readonly string WallFile = Basics.UserPath + "\\din_na\\input\\walls.txt";
        protected readonly string SlabFile = Basics.UserPath + "\\din_na\\input\\slabdata.txt";
        protected readonly string MasonryFile = Basics.UserPath + "\\din_na\\input\\masonrytypes.txt";
        protected readonly string NormParamsFile = Basics.UserPath + "\\din_na\\input\\code.txt";
        protected readonly string UnitLoadsFile = Basics.UserPath + "\\din_na\\massdata\\einheitslasten.txt";
        protected readonly string SurchargeProgram = Basics.UserPath + "\\din_na\\Massenverteilung.exe";

        /// <summary>
        /// Writes the norm parameters for the external program, one value per line, in invariant
        /// culture so decimals use a dot. The culture is restored in every case; an error is shown
        /// and rethrown so doCalc stops.
        /// </summary>
        protected void WriteNormParams(BuildingDINcomp b)
        {
            CultureInfo curCult = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                using (StreamWriter sw = new StreamWriter(this.NormParamsFile, false))
                {
                    sw.WriteLine(base.NormClassName);

                    // Building types
                    // i.e., regular uniform, regular torsion flexible and other
                    sw.WriteLine(0);
                    // The constant 0 written just before is the building type; the static
                    // orthogonal factor follows it.
                    sw.WriteLine(DIN4149_computational.dinParams.orthogonalFactor);

                    // The earthquake factor is looked up by the building's zone index.
                    sw.WriteLine(DIN4149_computational.dinParams.eqFactors[b.EQZone]);

                    // The last entry matching both subsoil and bedrock class wins; with no match
                    // the default UGClass values are written.
                    DIN4149_computational.UGClass curUGClassParams = new DIN4149_computational.UGClass();
                    foreach (DIN4149_computational.UGClass curUGClass in DIN4149_computational.dinParams.ugParameters)
                    {
                        if (b.SubSoilClass == curUGClass.SubSoilClass && b.BedrockClass == curUGClass.BedrockClass)
                        {
                            curUGClassParams = curUGClass;
                        }
                    }

                    sw.WriteLine(curUGClassParams.S);
                    sw.WriteLine(curUGClassParams.Tb);
                    sw.WriteLine(curUGClassParams.Tc);
                    sw.WriteLine(curUGClassParams.Td);

                    // UseType is one-based; UseType 1 reads the first entry of useTypeParams.
                    sw.WriteLine(String.Format("{0}, {1}", DIN4149_computational.dinParams.useTypeParams[b.UseType - 1].value1,
                        DIN4149_computational.dinParams.useTypeParams[b.UseType - 1].value2));
                    // A significance category above 0 takes both values from the table (category 1
                    // is the first entry); otherwise the user's significance factor is written
                    // together with 1.0.
                    if (b.SignificanceCategory > 0)
                    {
                        sw.WriteLine(String.Format("{0}, {1}", DIN4149_computational.dinParams.signiLantatraFactors[b.SignificanceCategory - 1].value1,
                            DIN4149_computational.dinParams.signiLantatraFactors[b.SignificanceCategory - 1].value2));
                    }
                    else
                    {
                        sw.WriteLine(String.Format("{0}, {1}", b.SignificanceFactor, 1.0));
                    }

                    // The non-structural elements value is cast to int and used one-based like
                    // UseType.
                    sw.WriteLine(DIN4149_computational.dinParams.nonStrElemsParams[(int)b.NonstrElements - 1]);
                }
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = curCult;
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = curCult;
            }
        }

        /// <summary>
        /// Writes the wall input file for single-floor-plan mode: a header of fixed options,
        /// damping and floor count, then one block per floor from top to bottom. Every block
        /// repeats floor 0's height, walls and supports. Errors are shown but not rethrown, and the
        /// culture is always restored.
        /// </summary>
        protected void SingleFPMode_WriteWalls(BuildingDINcomp building)
        {
            CultureInfo curCult = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                using (StreamWriter sw = new StreamWriter(this.WallFile, false))
                {
                    sw.WriteLine("0");  // integer, Kondensierung bzw. Modalanalyse (vorerst nicht implementiert)
                    sw.WriteLine("0");  // integer, Iterationsverfahren( 0=Jacobi, 1=Gauss-Seidel )
                    sw.WriteLine("0");  // integer, 0=nicht Massenkondensierung, 1=Massenkondensierung
                    sw.WriteLine("0");  // integer, Abbruchkritierium (0=Höhenverhältnis 10, 1=Höhenverhältnis 25)
                    sw.WriteLine("1");  // integer, Modale Periode (1=Empirisch, 2=Rayleigh)
                    // Viscous damping is written multiplied by 100, as a percentage.
                    sw.WriteLine(building.ViscousDamping * 100f);  // Daempfungsmaß in Prozent
                    // The floor count and ",1" share one line, e.g. "3,1" for three floors.
                    sw.Write(building.floors.Count);  // Anzahl der Stockwerke
                    sw.WriteLine(",1");

                    // Write "walls" from top to bottom
                    for (int i = building.floors.Count - 1; i >= 0; i--)
                    {
                        // Floor 0 is written for every index i, so each block holds the same plan
                        // and height.
                        sw.WriteLine(building.floors[0].Height); // Stockwerkshöhe

                        int supportingWalls = 0;
                        foreach (Wall w in building.floors[0].walls)
                        {
                            if (w.IsSupporting) supportingWalls++;
                        }

                        // One line with the total wall count, the supporting wall count and the
                        // support count, e.g. "12,8,2".
                        sw.WriteLine(String.Format("{0},{1},{2}", building.floors[0].walls.Count, supportingWalls, building.floors[0].supports.Count));   // Anzahl aller Wände und tragenden Wände

                        // write supporting walls
                        foreach (Wall w in building.floors[0].walls)
                        {
                            // The coordinates are rounded in place on the wall objects, so the
                            // model keeps the one-decimal values after the file is written.
                            w.X1 = Math.Round(w.X1, 1);
                            w.Y1 = Math.Round(w.Y1, 1);
                            w.X2 = Math.Round(w.X2, 1);
                            w.Y2 = Math.Round(w.Y2, 1);

                            sw.Write(w.X1 + ",");
                            sw.Write(w.Y1 + ",");
                            sw.Write(w.X2 + ",");
                            sw.Write(w.Y2 + ",");

                            Basics.MasonryCounter tmpWt = new Basics.MasonryCounter(w.MaterialType);
                            // The masonry number is the type's position in Basics.usedMasonryTypes
                            // plus one, matching the "#001", "#002" numbering of
                            // WriteMasonryTypes.
                            sw.Write(Basics.usedMasonryTypes.IndexOf(tmpWt) + 1);
                            // Convert.ToInt32 of a bool gives 1 for a supporting wall and 0
                            // otherwise.
                            sw.Write("," + Convert.ToInt32(w.IsSupporting).ToString()); // WallType
                            sw.WriteLine();
                        }

                        foreach (Support s in building.floors[0].supports)
                        {
                            s.X = Math.Round(s.X, 1);
                            s.Y = Math.Round(s.Y, 1);

                            sw.Write(s.X + ",");
                            sw.Write(s.Y + ",");
                            // Each support line ends with its area divided by 100.
                            sw.WriteLine(s.Area / 100.0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = curCult;
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = curCult;
            }
        }

        /// <summary>
        /// Writes the slab input file in single-floor-plan mode, one block per floor from top to
        /// bottom. Only the top block uses the top floor's self weight, live load and combination
        /// coefficient; all blocks use floor 0's outline and openings. Errors are shown without
        /// being rethrown.
        /// </summary>
        protected void SingleFPMode_WriteSlabs(BuildingDINcomp building)
        {
            CultureInfo curCult = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                using (StreamWriter sw = new StreamWriter(this.SlabFile, false))
                {
                    for (int i = building.floors.Count - 1; i >= 0; i--)
                    {
                        if (i == building.floors.Count - 1)
                        {
                            sw.WriteLine(String.Format("{0},{1:f2},{2:f1}", building.floors[building.floors.Count - 1].slab.SelfWeight, building.floors[building.floors.Count - 1].slab.LiveLoad, building.floors[building.floors.Count - 1].slab.CombinationCoefficient));
                        }
                        else
                        {
                            sw.WriteLine(String.Format("{0},{1:f2},{2:f1}", building.floors[0].slab.SelfWeight, building.floors[0].slab.LiveLoad, building.floors[0].slab.CombinationCoefficient));
                        }

                        // Polygons are written closed: the point count is raised by one and the
                        // first point is repeated at the end, so a four-corner outline writes 5
                        // and then five points.
                        sw.WriteLine(building.floors[0].slab.edgePolygon.Count + 1);
                        foreach (PointF p in building.floors[0].slab.edgePolygon)
                        {
                            sw.WriteLine(String.Format("{0:f1},{1:f1}", p.X, p.Y));
                        }
                        sw.WriteLine(String.Format("{0:f1},{1:f1}", building.floors[0].slab.edgePolygon[0].X, building.floors[0].slab.edgePolygon[0].Y));
                        // The number of openings precedes the openings, each written closed in the
                        // same way as the outline.
                        sw.WriteLine(building.floors[0].slab.openings.Count);
                        foreach (Polygon poly in building.floors[0].slab.openings)
                        {
                            sw.WriteLine(poly.Count + 1);
                            foreach (PointF p in poly)
                            {
                                sw.WriteLine(String.Format("{0:f1},{1:f1}", p.X, p.Y));
                            }
                            sw.WriteLine(String.Format("{0:f1},{1:f1}", poly[0].X, poly[0].Y));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = curCult;
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = curCult;
            }
        }

        /// <summary>
        /// Writes one block per used masonry type, numbered "#001", "#002" and so on in list order.
        /// It finds the material by Id (the last match wins) and writes name, strength, width,
        /// density and fixed values. A type without a wall material raises an ApplicationException,
        /// which is shown and rethrown like any other error.
        /// </summary>
        protected void WriteMasonryTypes(BuildingDINcomp building)
        {
            CultureInfo curCult = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                using (StreamWriter sw = new StreamWriter(this.MasonryFile, false))
                {
                    foreach (Basics.MasonryCounter wtc in Basics.usedMasonryTypes)
                    {
                        sw.WriteLine("#{0:d3}", Basics.usedMasonryTypes.IndexOf(wtc) + 1);
                        MaterialWall curWall = null;
                        foreach (Material t in Basics.matLists.materials)
                        {
                            // The loop continues after a match, so of several materials with the
                            // same Id the last one is used.
                            if (t.Id == wtc.masonryType)
                            {
                                curWall = t as MaterialWall;
                            }
                        }

                        if (curWall != null)
                        {
                            sw.WriteLine(curWall.InternalMaterialName);
                            sw.WriteLine("dummy");                                                                      // dummy erforderlich wegen Festsetzung der Endung im DLL-Programm
                            // Only common masonry has a stone strength; other wall materials write
                            // 0 on that line.
                            if (curWall is MaterialCommonMasonry)
                            {
                                sw.WriteLine(((MaterialCommonMasonry)curWall).Stonestrength);                               // Steinfestigkeit
                            }
                            else
                            {
                                sw.WriteLine(0);
                            }
                            sw.WriteLine(1.0);                                                                          // dummy,Bemessungswert der Wandfestigkeit, wird im File "walldin.dll" abgeobt * phi
                            sw.WriteLine(curWall.Width);                                                                // Wandquerschnitt
                            // The density property is read through the indexer, converted to
                            // double and divided by 100, e.g. 1400 is written as 14.
                            sw.WriteLine(Convert.ToDouble(curWall[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 100.0);      // kN/m³, erste Nachkommastelle, ist in DIN4149 hinterlegt, bisher User-Eingabe, wird hier im File "walldin.dll"*10 gerechnet
                            sw.WriteLine(1.0);                                                                          // dummy (ausschließlich) Verminderung des Eigengewichtes im DLL-File
                            sw.WriteLine(1.0); // Verminderung des gesamten Eigengewichtes
                        }
                        else
                        {
                            Thread.CurrentThread.CurrentCulture = curCult;
                            throw new System.ApplicationException(Properties.Text_DIN4149_comp.EvidenceExceptionMsg_Wandtyp_nicht_gefunden);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Thread.CurrentThread.CurrentCulture = curCult;
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = curCult;
            }
        }

        /// <summary>
        /// Reads the unit loads back: one line per floor-0 wall, then one per support, in the order
        /// they were written. Too few lines raise an error, which is shown as a message and passed
        /// on to the caller.
        /// </summary>
        protected void SingleFPMode_ReadUnitLoads(Building building)
        {
            try
            {
                using (StreamReader sr = new StreamReader(this.UnitLoadsFile))
                {
                    string curDeva = null;

                    // unit surcharges of walls
                    foreach (Wall w in building.floors[0].walls)
                    {
                        // Each line is trimmed and parsed with invariant format, so "12.5" reads
                        // the same in every UI culture; a line that is not a number throws a
                        // FormatException, which is handled like too few lines.
                        curDeva = sr.ReadLine();
                        if (curDeva == null)
                        {
                            throw new EndOfStreamException(Properties.Text_Common.ErrorMsg_Fehler_Einlesen_Datei + this.UnitLoadsFile);
                        }

                        ((DINCompSpecifics_Wall)w.CalcVals).UnitLoad = Convert.ToDouble(curDeva.Trim(), NumberFormatInfo.InvariantInfo);
                    }

                    // unit surcharges of supports (columns)
                    foreach (Support s in building.floors[0].supports)
                    {
                        curDeva = sr.ReadLine();
                        if (curDeva == null)
                        {
                            throw new EndOfStreamException(Properties.Text_Common.ErrorMsg_Fehler_Einlesen_Datei + this.UnitLoadsFile);
                        }

                        s.UnitLoad = Convert.ToDouble(curDeva.Trim(), NumberFormatInfo.InvariantInfo);
                    }
                }
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
        #endregion
        #region Methode zum graphischen Zeichnen des Massenpunktes

        /// <summary>
        /// Draws the floor's stiffness midpoint as a blue cross with "S" and its centroid as a red
        /// cross with "M". Both are scaled by 100 into drawing coordinates, and a NaN stiffness
        /// midpoint is placed at -500. Every exception is swallowed, so a floor without calculation
        /// values draws nothing.
        /// </summary>
        public override void DrawStiffnessPoint(Building b, int floor, Graphics g, System.Drawing.Drawing2D.GraphicsState gs, float xscale, float yscale)
        {
            try
            {
                DINCompSpecifics_Floor calcVals = (DINCompSpecifics_Floor)b.floors[floor].CalcVals;

                Pen p1 = new Pen(Color.Blue);
                Pen p2 = new Pen(Color.Red);
                Font font = new Font("Arial", 30);

                float x1 = (float)calcVals.StiffnessMidpointX * 100.0f;
                float y1 = (float)calcVals.StiffnessMidpointY * 100.0f;

                // A NaN midpoint, e.g. when no stiffness values exist, is moved to -500 so drawing
                // can go on; the centroid has no such replacement.
                if (float.IsNaN(x1)) x1 = -500;
                if (float.IsNaN(y1)) y1 = -500;

                float x2 = (float)calcVals.CentroidX * 100.0f;
                float y2 = (float)calcVals.CentroidY * 100.0f;

                // The graphics state is restored and saved again, so each marker starts from the
                // caller's transform.
                g.Restore(gs);
                gs = g.Save();

                // 1. draw stiffness midpoint
                System.Drawing.Drawing2D.Matrix m1 = g.Transform.Clone();
                m1.Scale(xscale, yscale);
                m1.Translate(x1, y1);
                m1.Scale(1.0f / xscale, 1.0f / yscale);
                g.Transform = m1;

                g.DrawLine(p1, -4, -4, 4, 4);
                g.DrawLine(p1, -4, 4, 4, -4);

                // The matrix mirrors the y axis for the letter and shifts it by half the font
                // height to the left and by one font height along y.
                System.Drawing.Drawing2D.Matrix m2 = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, font.Height / -2f, +font.Height);
                System.Drawing.Drawing2D.Matrix m3 = g.Transform.Clone();
                m3.Multiply(m2);
                g.Transform = m3;

                g.DrawString("S", font, new SolidBrush(Color.Blue), 0, 0, StringFormat.GenericTypographic);

                // 2. draw mass midpoint
                g.Restore(gs);

                m1 = g.Transform.Clone();
                m1.Scale(xscale, yscale);
                m1.Translate(x2, y2);
                m1.Scale(1.0f / xscale, 1.0f / yscale);
                g.Transform = m1;

                g.DrawLine(p2, -4, -4, 4, 4);
                g.DrawLine(p2, -4, 4, 4, -4);
                m3 = g.Transform.Clone();
                // The "M" label is shifted by -4 along y instead of one font height, so the two
                // labels do not land in the same place relative to their crosses.
                m2 = new System.Drawing.Drawing2D.Matrix(1, 0, 0, -1, font.Height / -2f, -4);
                m3.Multiply(m2);
                g.Transform = m3;

                g.DrawString("M", font, new SolidBrush(Color.Red), 0, 0, StringFormat.GenericTypographic);
                // Release GDI+ objects
                font.Dispose();
                p1.Dispose();
                p2.Dispose();

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Object / Init-Floor

        /// <summary>
        /// Sets up the norm data through InitNorm as soon as the object is created.
        /// </summary>
        public DIN4149_computational()
        {
            this.InitNorm();
        }

        public override string Description
        {
            get { return "DIN 4149 - DIN 1053-100 (2D)"; }
        }

        /// <summary>
        /// gibt die verwendeten Normen zur Berechnung
        /// zurueck.
        /// </summary>
        /// <see cref="Norm.UsedNorms"/>
        public override List<KeyValuePair<string, string>> UsedNorms
        {
            // Norm entries whose name is empty are left out, so the list has between zero and
            // three entries.
            get
            {
                List<KeyValuePair<string, string>> usedNorms = new List<KeyValuePair<string, string>>();
                if (Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm1 != "") { usedNorms.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm1, Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm1Val)); }
                if (Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm2 != "") { usedNorms.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm2, Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm2Val)); }
                if (Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm3 != "") { usedNorms.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm3, Properties.NormDesc.DIN4149_DIN1053_100_2D_Norm3Val)); }
                return usedNorms;
            }
        }

        /// <summary>
        /// indicates, whether the norm only supports single floor mode.
        /// </summary>
        /// <value>
        /// On <c>true</c> the norm only supports single floor mode.
        /// </value>
        public override bool singleFloorPlanOnly
        {
            // This norm always runs in single-floor-plan mode.
            get { return true; }
        }

        /// <summary>
        /// indicates, whether the norm (computational) is a spectrum based norm,
        /// i.e. the shape of the spectrum can be changed, depending
        /// on building data.
        /// </summary>
        /// <value>
        /// On <c>true</c> the norm - computational - is a spectrum based norm.
        /// </value>
        public override bool CanCustomSpectrum
        {
            get { return true; }
        }

        public override String[] EvidenceDescription
        {
            // _evidDescr is only assigned near the end of doCalc, so this property relies on a
            // calculation having reached that point.
            get { return _evidDescr.ToArray(); }
        }

        /// <summary>
        /// Creates the norm-specific building type and initialises it through InitBuilding.
        /// </summary>
        public override Building GiveInitBuilding()
        {
            // This is done at the special building class for this norm:
            BuildingDINcomp b = new BuildingDINcomp();
            this.InitBuilding(b);
            return b;
        }

        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            // The dialog gets the current floor count and the single-floor-plan flag.
            FloorNumberDialog dlg = new FloorNumberDialog(b.floors.Count, _singleFloorPlan);

            return dlg;
        }

        /// <summary>
        /// is true, when computational evidence was done
        /// </summary>
        public bool ComputationalEvidenceDone
        {
            get { return _computationalEvidenceDone; }
            set { _computationalEvidenceDone = value; }
        }

        public override NormWallData_EditControl_Base GiveNormWallDataControl() { return new DIN4149_comp_base_WallData_EditControl(); }

        /// <summary>
        /// With computational results the result control shows the main and, with wind, the wind
        /// evidence descriptions; otherwise the base control is used. When the simple evidence was
        /// also completed, _evidDescr holds [simple, main, wind], so the offset 1 picks index 1 for
        /// earthquake and index 2 for wind.
        /// </summary>
        public override XtraUserControl giveResultControl(Building b, Options options, int floor, List<int> wall, List<int> sup, bool isWall)
        {
            if (this.ComputationalEvidenceDone)
            {
                int descrOffset = 0;
                if (this.simpleEvidenceCompleted)
                {
                    descrOffset++;
                }

                string eqDescr = this.EvidenceDescription[descrOffset];
                // Leading dashes and spaces are removed, so "- text" becomes "text".
                eqDescr = eqDescr.TrimStart(new char[] { '-', ' ' });

                string windDescr = string.Empty;
                if (b.WindGiven)
                {
                    windDescr = this.EvidenceDescription[1 + descrOffset];
                    windDescr = windDescr.TrimStart(new char[] { '-', ' ' });
                }

                return new EvidenceResultControl(this, b, options, eqDescr, windDescr, ((Norm.NormGlobals)base.Globals).ElemSize, base.Globals.UseTorsionFactor);
            }

            return base.giveResultControl(b, options, floor, wall, sup, isWall);
        }


        #endregion

        #region Debug

        /// <summary>
        /// Debug comparison run. It temporarily replaces the second-to-last simple evidence
        /// condition with this class's wallArea, runs the base debug mode, and then restores the
        /// DIN4149 condition with a warning comment. After that it recomputes every supporting
        /// floor 0 wall's foot shear force with a delta factor and writes both values to a
        /// tab-separated file.
        /// </summary>
        public override void StartDebugMode(Building b)
        {
            this.ComputationalEvidenceDone = false;
            this._resultsAvailable = false;

            // set new condition, that doesn't adhere to norm
            seConditions[seConditions.Count - 2].CondMethod = new conditionMethod(wallArea);

            // do standard stuff
            base.StartDebugMode(b);

            // set original condition, so evaluation stands alone
            seConditions[seConditions.Count - 2].CondMethod = new conditionMethod(SEConditionsDIN4149.wallArea);
            seConditions[seConditions.Count - 2].UserComment = "WARNUNG: NICHT nach aktuell geltender Norm!";

            // The horizontal forces of all floors are summed per direction to one load per axis.
            double dirX, dirY;
            dirX = dirY = 0.0;
            for (int i = 0; i < b.floors.Count; i++)
            {
                dirX += ((DINCompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightX;
                dirY += ((DINCompSpecifics_Floor)b.floors[i].CalcVals).ForceByHeightY;
            }

            // A new floor value object is built from floor 0's values; the load vectors and
            // displacements below are assigned to it, not to floor 0's own object.
            DINCompSpecifics_Floor calcFloor = new DINCompSpecifics_Floor((DINCompSpecifics_Floor)b.floors[0].CalcVals);
            double power;

            // Torsion moment from twice the random eccentricity. With dirX = 100 and a random
            // eccentricity of 0.6 it is 120, made -120 when the stiffness midpoint lies at or
            // above the centroid in y; the "_tsp" variant takes the opposite sign.
            power = dirX * (2.0 * calcFloor.RandomExcentricityY);
            if ((calcFloor.StiffnessMidpointY - calcFloor.CentroidY) >= 0) power *= -1.0;
            double[] _load_eqx_afsp = new double[] { dirX, 0.0, power };

            power = dirX * (2.0 * calcFloor.RandomExcentricityY);
            if ((calcFloor.StiffnessMidpointY - calcFloor.CentroidY) < 0) power *= -1.0;
            double[] _load_eqx_tsp = new double[] { dirX, 0.0, power };

            power = dirY * (2.0 * calcFloor.RandomExcentricityX);
            if ((calcFloor.StiffnessMidpointX - calcFloor.CentroidX) < 0) power *= -1.0;
            double[] _load_eqy_afsp = new double[] { 0.0, dirY, power };

            power = dirY * (2.0 * calcFloor.RandomExcentricityX);
            if ((calcFloor.StiffnessMidpointX - calcFloor.CentroidX) >= 0) power *= -1.0;
            double[] _load_eqy_tsp = new double[] { 0.0, dirY, power };

            // Reason for this mess: Original code
            // Auslenkungsverfahren differenziert nach Zugseite und Druckseite
            // wird deaktiviert, bis geklärt ist ob dies notwendig ist.

            _load_eqx_afsp[2] *= -1.0;
            // All four torsion terms are negated, so the "away" and "to" variants keep opposite
            // signs but both flip.
            _load_eqx_tsp[2] *= -1.0;
            _load_eqy_afsp[2] *= -1.0;
            _load_eqy_tsp[2] *= -1.0;

            // The above loads where aligned according to their position relative
            // to the stiffness centroid. If a torsional-force above is negative, its
            // torsional factor is positive, hence the modification at the end.

            calcFloor._load_eqx_afsp = _load_eqx_afsp;
            calcFloor._load_eqx_tsp = _load_eqx_tsp;
            calcFloor._load_eqy_afsp = _load_eqy_afsp;
            calcFloor._load_eqy_tsp = _load_eqy_tsp;

            // Each displacement vector is the flexibility matrix times one load vector [force x,
            // force y, torsion].
            calcFloor.GlobalDispl_eqX_awayFromStiffPoint = base.MultMatVect(calcFloor.FlexibilityMatrix, _load_eqx_afsp);
            calcFloor.GlobalDispl_eqX_toStiffPoint = base.MultMatVect(calcFloor.FlexibilityMatrix, _load_eqx_tsp);
            calcFloor.GlobalDispl_eqY_awayFromStiffPoint = base.MultMatVect(calcFloor.FlexibilityMatrix, _load_eqy_afsp);
            calcFloor.GlobalDispl_eqY_toStiffPoint = base.MultMatVect(calcFloor.FlexibilityMatrix, _load_eqy_tsp);

            // Darstellungsmaße auf dem Grundriss: Rechteck, Breite Bx x Dicke Dx0
            double minX = double.MaxValue;
            // Bounding box of the supporting walls' centroids; the maxima start at 0 like the slab
            // bounding box in doCalc.
            double minY = double.MaxValue;
            double maxX = 0;
            double maxY = 0;

            foreach (Wall w in b.floors[0].walls)
            {
                if (w.IsSupporting)
                {
                    DINCompSpecifics_Wall wSelfVals0 = (DINCompSpecifics_Wall)w.CalcVals;

                    // bbox of tragenden building
                    if (wSelfVals0.CentroidX < minX) minX = wSelfVals0.CentroidX;
                    if (wSelfVals0.CentroidX > maxX) maxX = wSelfVals0.CentroidX;
                    if (wSelfVals0.CentroidY < minY) minY = wSelfVals0.CentroidY;
                    if (wSelfVals0.CentroidY > maxY) maxY = wSelfVals0.CentroidY;
                }
            }

            // Bx is the centroid extent in y, Dx0 the extent in x; they are the divisors of the
            // delta factors below.
            double Bx, Dx0;
            Bx = maxY - minY;
            Dx0 = maxX - minX;

            // The file is recreated with a header row; the rows below are appended to it per
            // supporting wall.
            using (StreamWriter sw = new StreamWriter(Basics.UserPath + "\\din_na\\ec8_delta_test.txt", false))
            {
                sw.Write("Wand");
                sw.Write("\t\t");
                sw.Write("Querkraft DIN [kN]");
                sw.Write("\t\t");
                sw.Write("Querkraft EC8 [kN]");
                sw.Write("\t\t");
                sw.Write("delta (EC8)");
                sw.Write("\t\t");
                sw.Write("Verhältnis");
                sw.WriteLine();
            }

            foreach (Wall w in b.floors[0].walls)
            {
                DINCompSpecifics_Wall calcWall = new DINCompSpecifics_Wall((DINCompSpecifics_Wall)w.CalcVals);

                if (w.IsSupporting)
                {
                    // The wall direction angle is its normal angle minus 90°.
                    double angle = w.NormalAngle - (Math.PI / 2.0);

                    // The distance in y from the floor centroid drives deltaX and the distance in
                    // x drives deltaY. Tx = 3 with Bx = 10 gives deltaX = 1 + 1.2 × 3 / 10 = 1.36.
                    double Tx = Math.Abs(calcWall.CentroidY - calcFloor.CentroidY);
                    double Ty = Math.Abs(calcWall.CentroidX - calcFloor.CentroidX);
                    double deltaX = 1.0 + 1.2 * Tx / Bx;
                    double deltaY = 1.0 + 1.2 * Ty / Dx0;

                    // Each result is the wall-direction share of one displacement vector plus the
                    // rotation times the wall's distance term, taken as an absolute value.
                    double res1 = Math.Abs(Math.Cos(angle) * calcFloor.GlobalDispl_eqX_awayFromStiffPoint[0] + Math.Sin(angle) * calcFloor.GlobalDispl_eqX_awayFromStiffPoint[1] + calcWall.ZeroDistance_FCentr * calcFloor.GlobalDispl_eqX_awayFromStiffPoint[2]);
                    double res2 = Math.Abs(Math.Cos(angle) * calcFloor.GlobalDispl_eqX_toStiffPoint[0] + Math.Sin(angle) * calcFloor.GlobalDispl_eqX_toStiffPoint[1] + calcWall.ZeroDistance_FCentr * calcFloor.GlobalDispl_eqX_toStiffPoint[2]);
                    double res3 = Math.Abs(Math.Cos(angle) * calcFloor.GlobalDispl_eqY_awayFromStiffPoint[0] + Math.Sin(angle) * calcFloor.GlobalDispl_eqY_awayFromStiffPoint[1] + calcWall.ZeroDistance_FCentr * calcFloor.GlobalDispl_eqY_awayFromStiffPoint[2]);
                    double res4 = Math.Abs(Math.Cos(angle) * calcFloor.GlobalDispl_eqY_toStiffPoint[0] + Math.Sin(angle) * calcFloor.GlobalDispl_eqY_toStiffPoint[1] + calcWall.ZeroDistance_FCentr * calcFloor.GlobalDispl_eqY_toStiffPoint[2]);
                    // The decisive value is the largest of the four results, each weighted with
                    // the delta factor of its direction.
                    double max = Math.Max(Math.Max(Math.Max(deltaX * res1, deltaX * res2), deltaY * res3), deltaY * res4);
                    double deltaFactor = 0;
                    string deltaChar = string.Empty;

                    // && binds tighter than ||, so X is chosen when either X result exceeds both Y
                    // results; otherwise Y is reported.
                    if (deltaX * res1 > deltaY * res3 && deltaX * res1 > deltaY * res4 || deltaX * res2 > deltaY * res3 && deltaX * res2 > deltaY * res4)
                    {
                        deltaFactor = deltaX;
                        deltaChar = " (X)";
                    }
                    else
                    {
                        deltaFactor = deltaY;
                        deltaChar = " (Y)";
                    }

                    // The comparison shear force is the decisive value times the wall's bending
                    // stiffness, stored only in the local copy calcWall.
                    calcWall.ShearForceFoot = max * calcWall.BendingStiffness_;

                    using (StreamWriter sw = new StreamWriter(Basics.UserPath + "\\din_na\\ec8_delta_test.txt", true))
                    {
                        sw.Write(w.NameText);
                        sw.Write("\t\t");
                        sw.Write(((DINCompSpecifics_Wall)w.CalcVals).ShearForceFoot);
                        sw.Write("\t\t");
                        sw.Write(calcWall.ShearForceFoot);
                        sw.Write("\t\t");
                        sw.Write(deltaFactor);
                        sw.Write(deltaChar);
                        sw.Write("\t\t");
                        // The last column is the stored shear force divided by the new value; 1
                        // means both agree.
                        sw.Write(((DINCompSpecifics_Wall)w.CalcVals).ShearForceFoot / calcWall.ShearForceFoot);
                        sw.WriteLine();
                    }
                }
            }

            // The flags are set so the debug results can be viewed like a normal calculation.
            this.ComputationalEvidenceDone = true;
            this._resultsAvailable = true;
        }

        #endregion Debug

        #region Sonderfall Interner DIN-Rechner am Gebaeude

        /// <summary>
        /// This is a count for one area type: area per category (1-3)
        /// </summary>
        /// <param name="table">index by statical calculation type: G1, G2 or G6</param>
        /// <param name="floors">total floor count</param>
        /// <param name="stoneStrength">floor's stonestrength</param>
        /// <returns>the factor to be multiplied with area</returns>
        protected static class AreaRatioMinValues
        {
            /// <summary>
            /// Minimum wall-area ratios indexed [floor count − 1, table, column]. The three columns
            /// hold the values at stone strength 4, 6 and 12, and NaN marks combinations without a
            /// value.
            /// </summary>
            private static double[, ,] values = new double[, ,]
                {
                    // 1 floor
                    { 
                        { 0.02, 0.02, 0.02 }, 
                        { 0.03, 0.025, 0.02 }
                    },
                    // 2 floors
                    {
                        { 0.035, 0.03, 0.02 },
                        { 0.055, 0.045, 0.03 }
                    },
                    // 3 floors
                    {
                        { 0.065, 0.04, 0.03 },
                        { 0.080, 0.065, 0.05 }
                    },
                    // 4 floors
                    {
                        { double.NaN, 0.05, 0.04 },
                        { double.NaN, double.NaN, double.NaN }
                    }
                };

            /// <summary>
            /// Returns the ratio for a floor count of 1 to 4, interpolating linearly in stone
            /// strength between the table columns. Strengths below 4 and floor counts outside 1–4
            /// give NaN, and 12 or more returns the last column. For table 0 and two floors,
            /// strength 5 gives 0.035 + (−0.005 / 2) × 1 = 0.0325, and strength 8 gives 0.03 +
            /// (−0.01 / 6) × 2 ≈ 0.0267.
            /// </summary>
            public static double getValue(int table, int floors, int stoneStrength)
            {
                floors--;

                if (floors < 0 || floors > 3)
                {
                    return double.NaN;
                }

                // to the left of 4
                if (stoneStrength < 4)
                {
                    return double.NaN;
                }

                // between 4 and 6
                if (stoneStrength < 6)
                {
                    double minVal = values[floors, table, 0];
                    double midVal = values[floors, table, 1];
                    // The range 4 to 6 spans 2 strength steps, so half the column difference is
                    // added per step.
                    return minVal + ((midVal - minVal) / 2.0) * (stoneStrength - 4);
                }

                // between 6 and 12
                if (stoneStrength < 12)
                {
                    double midVal = values[floors, table, 1];
                    double maxVal = values[floors, table, 2];
                    // The range 6 to 12 spans 6 steps, so a sixth of the column difference is
                    // added per step.
                    return midVal + ((maxVal - midVal) / 6.0) * (stoneStrength - 6);
                }

                // greater then 12
                return values[floors, table, 2];
            }
        }

        /// <summary>
        /// Simplified wall-area condition used by the debug run. It computes q from zone factor,
        /// subsoil factor and significance factor, and sums the wall cross-sections of supporting
        /// floor 0 walls per axis. It then picks a table row by comparing q with scaled limits,
        /// interpolates the required area ratios and compares. The result carries Passed plus a
        /// ReportOutputIndex from 0 to 6 with its matching value array. A warning box is shown on
        /// every call.
        /// </summary>
        public static ConditionResult wallArea(Building b)
        {
            try
            {
                BuildingDIN_base b2 = (BuildingDIN_base)b;

                ConditionResult result = new ConditionResult(true);

                double g = 0;
                // The last matching subsoil entry supplies the factor; with no match it stays 0
                // and q becomes 0.
                foreach (DIN4149_computational.UGClass item in DIN4149_computational.dinParams.ugParameters)
                {
                    if (b2.BedrockClass == item.BedrockClass && b2.SubSoilClass == item.SubSoilClass)
                    {
                        g = item.S;
                    }
                }

                decimal q;
                if (b2.SignificanceCategory > 0)
                {
                    // q is computed in decimal so the comparisons with the rounded decimal limits
                    // below are exact.
                    q = (decimal)DIN4149_computational.dinParams.eqFactors[b2.EQZone] * (decimal)g * (decimal)DIN4149_computational.dinParams.signiLantatraFactors[b2.SignificanceCategory - 1].value1;
                }
                else
                {
                    q = (decimal)DIN4149_computational.dinParams.eqFactors[b2.EQZone] * (decimal)g * (decimal)b2.SignificanceFactor;
                }

                double totalSlabArea, deltXSum, deltYSum, limitXSum, limitYSum;
                // The slab area is the outline area alone; openings are not subtracted here,
                // unlike in doCalc.
                totalSlabArea = ((Building)b2).floors[0].slab.edgePolygon.Area();
                deltXSum = deltYSum = limitXSum = limitYSum = 0.0;

                List<int> stoneStrengths = new List<int>();
                List<double> deltaXs = new List<double>();
                List<double> deltaYs = new List<double>();
                int totalMinStoneStrength = int.MaxValue;
                double averageDiffLength = 0;
                double averageDiffWidth = 0;
                int NLengthSum = 0;
                int NWidthSum = 0;
                int NLengthMoreSum = 0;
                int NWidthMoreSum = 0;

                foreach (Wall item in ((Building)b2).floors[0].walls)
                {
                    if (item.IsSupporting)
                    {
                        double length = 0.0;
                        double width = 0.0;
                        double len = 0.0;
                        // The cross-section (length × width / 10) is split between the axes by the
                        // share of each coordinate extent. A wall from (0,0) to (300,400) with
                        // width 24 has length 500 and cross-section 1200, giving about 514.3 for x
                        // and 685.7 for y. A wall with both extents 0 divides 0 by 0 and yields
                        // NaN.
                        double diffLength = Math.Abs(item.X2 - item.X1);
                        double diffWidth = Math.Abs(item.Y2 - item.Y1);
                        double diff = diffLength + diffWidth;
                        len = Math.Sqrt(Math.Pow(diffLength, 2) + Math.Pow(diffWidth, 2)) * item.Width / 10;
                        length = diffLength / diff * len;
                        width = diffWidth / diff * len;
                        deltXSum += length;
                        deltYSum += width;

                        // Walls with an extent of at least 199 along an axis also count toward the
                        // long-wall sum of that axis; the counters keep their crossed names.
                        if (diffLength >= 199)
                        {
                            limitXSum += length;
                            NWidthSum++;
                        }

                        if (diffWidth >= 199)
                        {
                            limitYSum += width;
                            NLengthSum++;
                        }

                        totalMinStoneStrength = Math.Min(totalMinStoneStrength, item.StoneStrength);

                        // stoneStrengths acts as the key list for the parallel deltaXs and deltaYs
                        // lists, one sum per stone strength.
                        int quantity = stoneStrengths.IndexOf(item.StoneStrength);
                        if (quantity >= 0)
                        {
                            deltaXs[quantity] += length;
                            deltaYs[quantity] += width;
                        }
                        else
                        {
                            stoneStrengths.Add(item.StoneStrength);
                            deltaXs.Add(length);
                            deltaYs.Add(width);
                        }
                        // Only walls with a non-zero extent along an axis take part in that axis's
                        // average extent.
                        if (diffLength > 0)
                        {
                            averageDiffLength += diffLength;
                            NLengthMoreSum++;
                        }
                        if (diffWidth > 0)
                        {
                            averageDiffWidth += diffWidth;
                            NWidthMoreSum++;
                        }
                    }
                }

                if (NLengthMoreSum > 0)
                {
                    averageDiffLength /= NLengthMoreSum;
                }
                else
                {
                    averageDiffLength = 0.0;
                }

                if (NWidthMoreSum > 0)
                {
                    averageDiffWidth /= NWidthMoreSum;
                }
                else
                {
                    averageDiffWidth = 0.0;
                }

                // Base limits per axis; each is raised below when most walls along the axis are
                // long.
                decimal limsLength = 9.81M;
                decimal limsWidth = 9.81M;

                // new decimal(7, 0, 0, false, 1) is 0.7. With an average extent of 600 the factor
                // is 1 + (6 − 2) / 4 = 2, so the limit doubles to 19.62; an average of 400 gives
                // 1.5, and an average below 200 gives a factor below 1.
                if (((decimal)NWidthSum) >= new decimal(7, 0, 0, false, 1) * NLengthMoreSum)
                {
                    decimal limitFactorX = 1 + ((((decimal)averageDiffLength / 100) - 2) / 4);

                    if (limitFactorX > 2)
                    {
                        limitFactorX = 2;
                    }

                    limsLength = limsLength * limitFactorX;
                }

                if (((decimal)NLengthSum) >= new decimal(7, 0, 0, false, 1) * NWidthMoreSum)
                {
                    decimal limitFactorY = 1 + ((((decimal)averageDiffWidth / 100) - 2) / 4);

                    if (limitFactorY > 2)
                    {
                        limitFactorY = 2;
                    }
                    limsWidth = limsWidth * limitFactorY;
                }

                // Each stone strength's share of the axis total; a total of 0 yields NaN.
                List<double> deltaXRatios = new List<double>();
                List<double> deltaYRatios = new List<double>();
                for (int i = 0; i < stoneStrengths.Count; i++)
                {
                    deltaXRatios.Add(deltaXs[i] / deltXSum);
                    deltaYRatios.Add(deltaYs[i] / deltYSum);
                }

                double PdhXSum = 0;
                double PdhYSum = 0;

                // Only stone strengths of 4 and above count toward the sums used in the
                // stone-strength-2 check.
                for (int i = 0; i < stoneStrengths.Count; i++)
                {
                    if (stoneStrengths[i] >= 4)
                    {
                        PdhXSum += deltaXs[i];
                        PdhYSum += deltaYs[i];
                    }
                }

                #region DEBUG
                // The warning box appears on every evaluation, also in batch runs.
                XtraMessageBox.Show("WARNUNG: Rechnung erfolgt NICHT nach aktuell geltender Norm!", "DEBUG-Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                #endregion

                int deltaXCheckTableIndex = -1;
                int deltaYCheckTableIndex = -1;
                decimal deltaXSetter = 0;
                decimal deltaYSetter = 0;

                // q selects table 0 up to Math.Round(0.09 × limit, 1) and table 1 up to
                // Math.Round(0.12 × limit, 1); above that the index stays -1. With the base limit
                // 9.81 the bounds are 0.9 and 1.2, so q = 1.0 picks table 1. Math.Round on decimal
                // rounds midpoints to even.
                if (q <= Math.Round(0.09M * limsLength, 1))
                {
                    deltaXCheckTableIndex = 0;
                    deltaXSetter = 0.09M;
                }
                else if (q <= Math.Round(0.12M * limsLength, 1))
                {
                    deltaXCheckTableIndex = 1;
                    deltaXSetter = 0.12M;
                }

                if (q <= Math.Round(0.09M * limsWidth, 1))
                {
                    deltaYCheckTableIndex = 0;
                    deltaYSetter = 0.09M;
                }
                else if (q <= Math.Round(0.12M * limsWidth, 1))
                {
                    deltaYCheckTableIndex = 1;
                    deltaYSetter = 0.12M;
                }

                // The area check is only done when q falls into a table for both axes; otherwise
                // the result is the out-of-range output with index 4.
                if
                (
                    deltaXCheckTableIndex >= 0 && deltaXCheckTableIndex <= 1
                    && deltaYCheckTableIndex >= 0 && deltaYCheckTableIndex <= 1
                )
                {
                    double FX = 0;
                    double FY = 0;

                    string xQualificationText = string.Empty;
                    string yQualificationText = string.Empty;

                    string condQ = string.Empty;
                    string condXQ = string.Empty;
                    string condYQ = string.Empty;
                    
                    bool passed = true;

                    // With stone strength 2 present the ratios are taken at strength 4, and the
                    // walls of strength 4 or more must supply at least half of the required area
                    // in both axes.
                    if (stoneStrengths.Contains(2))
                    {
                        // If S1 (stonestrength 2) yet used, it must have >50% of total area,
                        // else an other formula applies
                        FX = AreaRatioMinValues.getValue(deltaXCheckTableIndex, b2.floors.Count, 4);
                        FY = AreaRatioMinValues.getValue(deltaYCheckTableIndex, b2.floors.Count, 4);

                        if (
                            ((PdhXSum / (FX * totalSlabArea)) >= 0.5)
                            && ((PdhYSum / (FY * totalSlabArea)) >= 0.5)
                            )
                        {
                            result.ReportOutputExtension = "Nach DIN 4149, 11.6(10) wurde die Steinfestigkeitsklasse 4 zur Bestimmung der erforderlichen Wandflächen verwendet.\n";
                        }
                        else
                        {
                            passed = false;
                            result.Passed = false;
                            // A failed half-area check gives output index 6, and passed stays
                            // false, so the regular comparisons below are skipped.
                            result.ReportOutputIndex = 6;

                            // The comparison signs report which axis met the half-area rule: Y
                            // only, X only, or neither.
                            if ((PdhYSum / (FY * totalSlabArea)) >= 0.5)
                            {
                                condXQ = "<";
                                condYQ = "≥";
                            }
                            else if ((PdhXSum / (FX * totalSlabArea)) >= 0.5)
                            {
                                condXQ = "≥";
                                condYQ = "<";
                            }
                            else
                            {
                                condXQ = "<";
                                condYQ = "<";
                            }

                            result.ReportOutputValues = new object[]
                            {
                                String.Format("{0}",b2.floors.Count),
                                String.Format("{0:f2}",totalSlabArea / 10000.0),
                                String.Format("{0:f2}",deltXSum / 10000.0),
                                String.Format("{0:f2}",deltYSum / 10000.0),
                                String.Format("{0:f2}",PdhXSum / 10000.0),
                                String.Format("{0:f2}",PdhYSum / 10000.0),
                                String.Format("{0:f2}",q),
                                String.Format("{0:f2}",deltaXSetter),
                                String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                String.Format("{0:p1}",FX),
                                String.Format("{0:f2}",FX * totalSlabArea / 10000.0),
                                String.Format("{0:f2}",FX * totalSlabArea * 0.5 / 10000.0),
                                condXQ,
                                String.Format("{0:f2}",deltaYSetter),
                                String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1)),
                                String.Format("{0:p1}",FY),
                                String.Format("{0:f2}",FY * totalSlabArea / 10000.0),
                                String.Format("{0:f2}",FY * totalSlabArea * 0.5 / 10000.0), 
                                condYQ
                            };
                        }
                    }
                    else
                    {
                        // weight the minimum area ratios by the share of each stone strength
                        for (int i = 0; i < stoneStrengths.Count; i++)
                        {
                            // Required ratios are weighted by the share of each stone strength.
                            // Since NaN propagates through the sum, a single strength below 4
                            // makes FX or FY NaN.
                            FX += deltaXRatios[i] * AreaRatioMinValues.getValue(deltaXCheckTableIndex, b2.floors.Count, stoneStrengths[i]);
                            FY += deltaYRatios[i] * AreaRatioMinValues.getValue(deltaYCheckTableIndex, b2.floors.Count, stoneStrengths[i]);
                        }
                    }

                    if (passed)
                    {
                        // evaluate x
                        if (deltXSum >= FX * totalSlabArea)
                        {
                            // Comparisons with NaN are false, so a NaN ratio also ends here in the
                            // "<" branch and fails the condition.
                            xQualificationText = "≥";
                        }
                        else
                        {
                            result.Passed = false;
                            xQualificationText = "<";
                        }

                        // evaluate y
                        if (deltYSum >= FY * totalSlabArea)
                        {
                            yQualificationText = "≥";
                        }
                        else
                        {
                            result.Passed = false;
                            yQualificationText = "<";
                        }

                        // Above the lower bound the long walls alone must cover half of the
                        // required area in that axis.
                        if (q > Math.Round(0.09M * limsLength, 1))
                        {
                            if ((FX * totalSlabArea) / 2.0f <= limitXSum)
                            {
                                condXQ = "≥";
                            }
                            else
                            {
                                result.Passed = false;
                                condXQ = "<";
                            }
                        }

                        if (q > Math.Round(0.09M * limsWidth, 1))
                        {
                            if ((FY * totalSlabArea) / 2.0f <= limitYSum)
                            {
                                condYQ = "≥";
                            }
                            else
                            {
                                result.Passed = false;
                                condYQ = "<";
                            }
                        }

                        // Out of range Pruefung
                        if (double.IsNaN(FX) || double.IsNaN(FY))
                        {
                            // A NaN ratio gives output index 5, which lists only the inputs and
                            // table values.
                            result.ReportOutputIndex = 5;
                            result.ReportOutputValues = new object[]
                            {
                                String.Format("{0}",b2.floors.Count),
                                String.Format("{0:f2}",totalSlabArea / 10000.0),
                                String.Format("{0:f2}",deltXSum / 10000.0),
                                String.Format("{0:f2}",deltYSum / 10000.0),
                                String.Format("{0:f2}",q),
                                String.Format("{0:f2}",deltaXSetter),
                                String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                String.Format("{0:f2}",deltaYSetter),
                                String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1))
                            };
                        }
                        else
                        {
                            // not out of range
                            if (q <= Math.Round(0.09M * limsLength, 1) && q <= Math.Round(0.09M * limsWidth, 1)
                                )
                            {
                                // Output index 0 when q stays below the lower bound in both axes,
                                // 1 when only X exceeds it, 2 when only Y exceeds it, and 3 when
                                // both do; the array shapes differ and must match the report text
                                // for each index.
                                result.ReportOutputIndex = 0;
                                result.ReportOutputValues = new object[]
                                {
                                    String.Format("{0}",b2.floors.Count),
                                    String.Format("{0:f2}",totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",deltXSum / 10000.0),
                                    String.Format("{0:f2}",deltYSum / 10000.0),
                                    String.Format("{0:f2}",q),
                                    String.Format("{0:f2}",deltaXSetter),
                                    String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                    String.Format("{0:p1}",FX),
                                    String.Format("{0:f2}",FX * totalSlabArea / 10000.0),
                                    xQualificationText,
                                    String.Format("{0:f2}",deltaYSetter),
                                    String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1)),
                                    String.Format("{0:p1}",FY),
                                    String.Format("{0:f2}",FY * totalSlabArea / 10000.0),
                                    yQualificationText
                                };
                            }
                            else if (q > Math.Round(0.09M * limsLength, 1) &&
                                q <= Math.Round(0.09M * limsWidth, 1))
                            {
                                result.ReportOutputIndex = 1;
                                result.ReportOutputValues = new object[]
                                {
                                    String.Format("{0}",b2.floors.Count),
                                    String.Format("{0:f2}",totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",deltXSum / 10000.0),
                                    String.Format("{0:f2}",deltYSum / 10000.0),
                                    String.Format("{0:f2}",q),
                                    String.Format("{0:f2}",deltaXSetter),
                                    String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                    String.Format("{0:p1}",FX),
                                    String.Format("{0:f2}",FX * totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",FX * totalSlabArea * 0.5 / 10000.0),
                                    xQualificationText,
                                    String.Format("{0:f2}",limitXSum / 10000.0),
                                    condXQ,
                                    String.Format("{0:f2}",deltaYSetter),
                                    String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1)),
                                    String.Format("{0:p1}",FY),
                                    String.Format("{0:f2}",FY * totalSlabArea / 10000.0),
                                    yQualificationText
                                };
                            }
                            else if (q <= Math.Round(0.09M * limsLength, 1) && q >
                                Math.Round(0.09M * limsWidth, 1)
                                )
                            {
                                result.ReportOutputIndex = 2;
                                result.ReportOutputValues = new object[]
                                {
                                    String.Format("{0}",b2.floors.Count),
                                    String.Format("{0:f2}",totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",deltXSum / 10000.0),
                                    String.Format("{0:f2}",deltYSum / 10000.0),
                                    String.Format("{0:f2}",q),
                                    String.Format("{0:f2}",deltaXSetter),
                                    String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                    String.Format("{0:p1}",FX),
                                    String.Format("{0:f2}",FX * totalSlabArea / 10000.0),
                                    xQualificationText,
                                    String.Format("{0:f2}",deltaYSetter),
                                    String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1)),
                                    String.Format("{0:p1}",FY),
                                    String.Format("{0:f2}",FY * totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",FY * totalSlabArea * 0.5 / 10000.0),
                                    yQualificationText,
                                    String.Format("{0:f2}",limitYSum / 10000.0),
                                    condYQ
                                };
                            }
                            else
                            {
                                result.ReportOutputIndex = 3;
                                result.ReportOutputValues = new object[]
                                {
                                    String.Format("{0}",b2.floors.Count),
                                    String.Format("{0:f2}",totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",deltXSum / 10000.0),
                                    String.Format("{0:f2}",deltYSum / 10000.0),
                                    String.Format("{0:f2}",q),
                                    String.Format("{0:f2}",deltaXSetter),
                                    String.Format("{0:f1}",Math.Round(deltaXSetter * limsLength, 1)),
                                    String.Format("{0:p1}",FX),
                                    String.Format("{0:f2}",FX * totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",FX * totalSlabArea * 0.5 / 10000.0),
                                    xQualificationText,
                                    String.Format("{0:f2}",limitXSum / 10000.0),
                                    condXQ,
                                    String.Format("{0:f2}",deltaYSetter),
                                    String.Format("{0:f1}",Math.Round(deltaYSetter * limsWidth, 1)),
                                    String.Format("{0:p1}",FY),
                                    String.Format("{0:f2}",FY * totalSlabArea / 10000.0),
                                    String.Format("{0:f2}",FY * totalSlabArea * 0.5 / 10000.0),
                                    yQualificationText,
                                    String.Format("{0:f2}",limitYSum / 10000.0),
                                    condYQ
                                };
                            }
                        }
                    }
                }
                else
                {
                    // q above the upper bound in at least one axis fails the condition; the slots
                    // for each axis say "≤" with its bound, or ">" with the 0.12 bound.
                    result.Passed = false;
                    result.ReportOutputIndex = 4;
                    result.ReportOutputValues = new object[]
									{
										String.Format("{0}",b2.floors.Count),
										String.Format("{0:f2}",totalSlabArea / 10000.0),
										String.Format("{0:f2}",deltXSum / 10000.0),
										String.Format("{0:f2}",deltYSum / 10000.0),
										String.Format("{0:f2}",q),
										null,
										null,
										null,
										null,
										null,
										null
									};
                    // An axis that found a table shows its own setter and rounded bound; an axis
                    // without one shows 0.12 and the bound it exceeded.
                    if (deltaXCheckTableIndex != -1)
                    {
                        ((object[])result.ReportOutputValues)[5] = "≤";
                        ((object[])result.ReportOutputValues)[6] = String.Format("{0:f2}", deltaXSetter);
                        ((object[])result.ReportOutputValues)[7] = String.Format("{0:f1}",
                                    Math.Round(deltaXSetter * limsLength, 1));
                    }
                    else
                    {
                        ((object[])result.ReportOutputValues)[5] = ">";
                        ((object[])result.ReportOutputValues)[6] = String.Format("{0:f2}", 0.12);
                        ((object[])result.ReportOutputValues)[7] = String.Format("{0:f1}",
                            Math.Round((0.12M) * limsLength, 1));
                    }

                    if (deltaYCheckTableIndex != -1)
                    {
                        ((object[])result.ReportOutputValues)[8] = "≤";
                        ((object[])result.ReportOutputValues)[9] = String.Format("{0:f2}", deltaYSetter);
                        ((object[])result.ReportOutputValues)[10] =
                            String.Format("{0:f1}", Math.Round(deltaYSetter * limsWidth, 1));
                    }
                    else
                    {
                        ((object[])result.ReportOutputValues)[8] = ">";
                        ((object[])result.ReportOutputValues)[9] = String.Format("{0:f2}", 0.12);
                        ((object[])result.ReportOutputValues)[10] = String.Format("{0:f1}",
                            Math.Round((0.12M) * limsWidth, 1));
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                // Any exception is shown to the user and reported as the failed condition result.
                XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

        #endregion
    }
}
