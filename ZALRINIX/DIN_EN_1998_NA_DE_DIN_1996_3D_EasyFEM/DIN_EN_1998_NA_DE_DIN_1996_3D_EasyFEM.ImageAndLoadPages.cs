/*
 * Builds the DIN A4 report sections for graphical earthquake results, loads, load cases and stress
 * resultants, and sets up the tree of report settings that chooses which of these pages are
 * generated. Setting ids encode a path as backslash-separated segments, for example a root id,
 * then Comb, Floor and Wall parts. The Fill* methods build these ids, and
 * CreateEqResultImagesPages splits them again to decide how much to render. Each Fill* method also
 * stores a generator delegate in the shared genSubDict under the same id, so a later lookup by id
 * finds the method that renders that node. Every Create* method builds one or more CustomReport
 * subclasses, fills them from the building and appends them to the DIN A4 report. Errors are
 * caught inside each method, so a failure only drops the pages that method had not yet added.
 */
using System;
using reportGeneration;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.XtraReports.UI;
using WandBemessung;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;
using ErrorHandling;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Resources;
using MINEA.Tools;
using nsWindLoading;

namespace ZALRINIX {
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics {
        /// <summary>
        /// Adds one child setting per floor under rgs and registers createMethod for each child's
        /// id in genSubDict. For example, with rgs.id "X" and three floors it creates the ids
        /// "X\Floor0", "X\Floor1" and "X\Floor2". The empty catch means a failure on one floor
        /// keeps the floors already added and skips the rest.
        /// </summary>
        private void FillReportFloors(ReportGenerationSetting rgs, Building building, GenerateSubreport createMethod) {
            try {
                for (int i = 0; i < building.floors.Count; i++) {
                    ReportGenerationSetting floorReportSetting = new ReportGenerationSetting();
                    // The caption uses the 1-based floor number, while the id below uses the
                    // 0-based index, so "Floor0" is shown as floor 1.
                    floorReportSetting.shortDescription = string.Format(ZALRINIX.Properties.CommonText.Stockwerk, i + 1);
                    floorReportSetting.longDescription = string.Format(ZALRINIX.Properties.CommonText.Stockwerk, i + 1);
                    // The verbatim string keeps the single backslash that
                    // CreateEqResultImagesPages later uses as its split character.
                    floorReportSetting.id = rgs.id + string.Format(@"\Floor{0}", i);
                    floorReportSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    floorReportSetting.commonEdit = "PageBreak";
                    rgs.settings.Add(floorReportSetting);
                    // Both links are set: the child is in the parent's settings list and points
                    // back to its parent.
                    floorReportSetting.parent = rgs;
                    // The id is the key that later selects createMethod for this floor node, so
                    // ids must be unique across the whole settings tree.
                    genSubDict.Add(floorReportSetting.id, createMethod);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Fits the two-argument generator signature. With no root parent and no header flag, the
        /// id depth of rgs alone decides which pages are produced.
        /// </summary>
        public void CreateEqResultImagesPage(CustomReport cr, ReportGenerationSetting rgs) {
            CreateEqResultImagesPages(cr, rgs, null);
        }

        /// <summary>
        /// Top-level entry for the graphical evidence chapter. It creates a transient root setting
        /// and renders every combination for every floor beneath one page header.
        /// </summary>
        public void CreateImageResultPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                //Oberkapitel Nachweise Grafisch
                XRControl parent1 = null;
                ReportGenerationSetting parentRgs = null;
                parentRgs = new ReportGenerationSetting();
                parentRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr;
                parentRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr;
                // A single segment with no backslash makes CreateEqResultImagesPages take its
                // branch that covers all combinations.
                parentRgs.id = "EqImageResults";
                parentRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                // The returned header control is kept in parent1, but nothing here reads it after
                // the call.
                parent1 = CreateEqResultImagesPages(cr, parentRgs, null, true);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Reads the depth of rgs.id to choose the scope. One segment renders every combination in
        /// the range for the current SRSS mode, two add one combination, three add one floor of it,
        /// and four add one wall. All pages share the parent and subParent header controls through
        /// ref arguments. The method returns the page header so callers can nest further sections
        /// under it. It returns null for an empty id or when an exception is caught.
        /// </summary>
        public XRControl CreateEqResultImagesPages(CustomReport cr, ReportGenerationSetting rgs, XRLabel rootParent, bool createHeader = false) {
            try {
                // Splitting on the backslash with RemoveEmptyEntries turns
                // "EqImageResults\Comb27\Floor1" into three segments, and doubled or trailing
                // separators produce no empty parts.
                string[] idStrings = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (idStrings.Length == 0) return null;
                XRControl parent = null;
                XRControl subParent = null;
                // A supplied root parent stops CreateEqResultImagesPage from creating its own page
                // header, so the pages nest under the caller's chapter.
                if (rootParent != null) parent = rootParent;
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;

                if (idStrings.Length == 1) {
                    int iFrom = 0, iTo =0;
                    // srssComb picks an inclusive index range in buildingForces. Mode 1 gives
                    // indices 26 to 29, which is four combinations, each rendered for every floor.
                    // Any mode other than 0, 1 or 2 leaves both bounds at 0, so only index 0 is
                    // rendered.
                    if (building.srssComb == 0) { iFrom = 18; iTo = 25; }
                    else if (building.srssComb == 1) { iFrom = 26; iTo = 29; }
                    else if (building.srssComb == 2) { iFrom = 30; iTo = 33; }
                    for (int i = iFrom; i <= iTo; i++) {
                        // The floor count comes from pm.preparedBuilding, while the combination
                        // captions come from building.me.buildingForces.
                        for (int j = 0; j < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).pm.preparedBuilding.floors.Count; j++) {
                            CreateEqResultImagesPage(rgs, cr, j, -1, i, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr,
                                string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, building.me.buildingForces[i].desc), ref parent, ref subParent);
                        }
                        // Clearing subParent makes the next combination open its own chapter
                        // header. The floors of one combination all share a single header.
                        subParent = null;
                    }
                }
                else if (idStrings.Length == 2) {
                    //EqComb...
                    int lc = -1;
                    try {
                        // Removing "Comb" from the second segment leaves the index, so "Comb27"
                        // gives 27. If the text does not parse, the exception is swallowed and lc
                        // stays -1.
                        lc = Convert.ToInt32(idStrings[1].Replace("Comb", ""));
                    }
                    catch (Exception ex) {
                    }
                    // With only a combination given, pages are produced for every floor of that
                    // combination.
                    for (int j = 0; j < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).pm.preparedBuilding.floors.Count; j++) {
                        CreateEqResultImagesPage(rgs, cr, j, -1, lc, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr,
                            string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, building.me.buildingForces[lc].desc), ref parent, ref subParent);
                    }
                }
                else if (idStrings.Length == 3) {
                    //EqComb...Floor...
                    int lc = -1;
                    try {
                        lc = Convert.ToInt32(idStrings[1].Replace("Comb", ""));
                    }
                    catch (Exception ex) {
                    }
                    int j = -1;
                    try {
                        // Same pattern for the third segment: "Floor2" gives floor index 2, and a
                        // parse failure leaves -1.
                        j = Convert.ToInt32(idStrings[2].Replace("Floor", ""));
                    }
                    catch (Exception ex) {
                    }
                    // A wall index of -1 is passed when no wall segment exists, so the whole floor
                    // is filled.
                    CreateEqResultImagesPage(rgs, cr, j, -1, lc, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr,
                        string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, building.me.buildingForces[lc].desc), ref parent, ref subParent);
                }
                else if (idStrings.Length == 4) {
                    //EqComb...Floor...Wall...
                    int lc = -1;
                    try {
                        lc = Convert.ToInt32(idStrings[1].Replace("Comb", ""));
                    }
                    catch (Exception ex) {
                    }
                    int j = -1;
                    try {
                        j = Convert.ToInt32(idStrings[2].Replace("Floor", ""));
                    }
                    catch (Exception ex) {
                    }
                    int wall = -1;
                    try {
                        // The fourth segment narrows the page to one wall, so "Wall3" gives 3, and
                        // a failure leaves -1.
                        wall = Convert.ToInt32(idStrings[3].Replace("Wall", ""));
                    }
                    catch (Exception ex) {
                    }
                    CreateEqResultImagesPage(rgs, cr, j, wall, lc, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr,
                        string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, building.me.buildingForces[lc].desc), ref parent, ref subParent);
                }

                // This is the header passed in, the first page header created by a call below, or
                // null if none was made.
                return parent;
            }
            catch (Exception ex) {
                // Any exception thrown while building pages ends here. Subreports that were
                // already appended stay in the report.
                return null;
            }
        }

        /// <summary>
        /// Builds one image subreport for a floor, an optional wall and a combination. It creates
        /// the page header and chapter header on first use and hands them back through the ref
        /// parameters. Later calls then put their bookmarks under the same headers instead of
        /// repeating them.
        /// </summary>
        private void CreateEqResultImagesPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, string parentCapt, string subParentCap, ref XRControl parent, ref XRControl subParent) {
            try {
                bool newheader = false;
                CustomReport_EqResultImage_DIN_EN_3D cr1 = new CustomReport_EqResultImage_DIN_EN_3D();
                // A page header is only created when none exists yet and a caption is given. An
                // empty parentCapt leaves parent null, and the chapter header then has no bookmark
                // parent.
                if (parent == null && parentCapt != "") {
                    parent = cr1.AddPageHeader(parentCapt);
                    // Marks the header just added as the bookmark target, so the SetBookmarkParent
                    // calls that follow attach to it.
                    cr1.SetLastBookmark();
                    newheader = true;
                }
                // The order matters. The chapter header must be nested under the page header
                // before subParent is set as the parent for the image bookmarks.
                cr1.SetBookmarkParent(parent);
                // Created once per run of calls that share subParent. In the all-combinations
                // branch that is once per combination.
                if (subParent == null) {
                        subParent = cr1.AddChapterHeader(subParentCap);
                        cr1.SetLastBookmark();
                        newheader = true;
                }
                cr1.SetBookmarkParent(subParent);

                // The wall value -1 and the floor index are passed through unchanged, so
                // FillEqResultImages decides what they select.
                cr1.FillEqResultImages((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, floor, wall, lc);

                // The page break from rgs applies only when this subreport opened a new header.
                // Pages that continue an existing header use the default AddSubreport overload.
                if (newheader) {
                    ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
                }
                else {
                    ((ReportDinA4)cr).AddSubreport(cr1);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds the tabular evidence results. The as-cast gives FillResultTable null instead of
        /// throwing when the building has another type.
        /// </summary>
        private void CreateEvidenceResultPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_EvidenceResult_DIN_EN_3D cr1 = new CustomReport_EvidenceResult_DIN_EN_3D();
                cr1.FillResultTable(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, cr.options);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds the constructive detailing page. FillData takes no building, so its content does
        /// not depend on cr.
        /// </summary>
        private void CreateKonstruktiveDurchbildungPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_KonstruktiveDurchbildung cr1 = new CustomReport_KonstruktiveDurchbildung();
                cr1.FillData();
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds the wind evidence table. The building is passed without a cast, unlike the
        /// earthquake version.
        /// </summary>
        private void CreateEvidenceWindResultPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_EvidenceResultWind_DIN_EN_3D cr1 = new CustomReport_EvidenceResultWind_DIN_EN_3D();
                cr1.FillResultTable(cr.building, cr.options);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Overrides the base page for earthquake input data. The two false flags are passed
        /// straight to FillEqDataNew.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_EqData_DIN_EN cr1 = new CustomReport_EqData_DIN_EN(cr);
                cr1.FillEqDataNew(false, false);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Builds the loads chapter. The first subreport carries the page header and the configured
        /// page break, and the wind floor forces follow it.
        /// </summary>
        public void CreateLoadPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_Loads_DIN_EN_3D cr1 = new CustomReport_Loads_DIN_EN_3D(cr);
                // The header is added to the first subreport only. The optional wind subreport
                // reuses it as its bookmark parent.
                XRControl parent = cr1.AddPageHeader(ZALRINIX.Properties.ReportCaption.Lasten);
                cr1.SetLastBookmark();
                cr1.SetBookmarkParent(parent);
                cr1.FillLoads((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);

                // Wind floor forces follow straight after on the same page flow with
                // PageBreak.None, nested under the loads header.
                if (WindActivated) {
                    cr1 = new CustomReport_Loads_DIN_EN_3D(cr);
                    cr1.SetBookmarkParent(parent);
                    cr1.FillFloorForcesWind((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                    ((ReportDinA4)cr).AddSubreport(cr1, DevExpress.XtraReports.UI.PageBreak.None);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Builds the load combination chapter. The header subreport is always appended, even when
        /// earthquakes are off and it holds no tables, so the chapter heading and bookmark always
        /// exist.
        /// </summary>
        public void CreateLoadCasesPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_LoadCases_DIN_EN_3D cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                XRControl parent = cr1.AddPageHeader(ZALRINIX.Properties.ReportCaption.Lastfallkombinationen);
                cr1.SetLastBookmark();
                cr1.SetBookmarkParent(parent);
                // Earthquake load case tables are only filled when EqActivated. Otherwise this
                // subreport holds just the header.
                if (EqActivated) {
                    cr1.FillLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                }
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);

                // When wind is active, the wind tables and then the characteristic tables are
                // appended in that order. Each is in its own subreport under the same header, with
                // no page break.
                if (WindActivated) {
                    cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                    cr1.SetBookmarkParent(parent);
                    cr1.FillWindLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                    ((ReportDinA4)cr).AddSubreport(cr1, DevExpress.XtraReports.UI.PageBreak.None);
                    cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                    cr1.SetBookmarkParent(parent);
                    cr1.FillCharLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                    ((ReportDinA4)cr).AddSubreport(cr1, DevExpress.XtraReports.UI.PageBreak.None);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds the earthquake load case tables alone, with no header and no activation check.
        /// </summary>
        public void CreateLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_LoadCases_DIN_EN_3D cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                cr1.FillLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds only the wind load case tables, with no header and no WindActivated check.
        /// </summary>
        public void CreateWindLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_LoadCases_DIN_EN_3D cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                cr1.FillWindLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds only the characteristic load case tables as one subreport.
        /// </summary>
        public void CreateCharLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_LoadCases_DIN_EN_3D cr1 = new CustomReport_LoadCases_DIN_EN_3D(cr);
                cr1.FillCharLoadCaseTables((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds the load tables without the chapter header that CreateLoadPages creates.
        /// </summary>
        public void CreateLoadsPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_Loads_DIN_EN_3D cr1 = new CustomReport_Loads_DIN_EN_3D(cr);
                cr1.FillLoads((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds only the wind floor forces, using the page break from rgs.
        /// </summary>
        public void CreateWindLoadsPage(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                CustomReport_Loads_DIN_EN_3D cr1 = new CustomReport_Loads_DIN_EN_3D(cr);
                cr1.FillFloorForcesWind((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                ((ReportDinA4)cr).AddSubreport(cr1, rgs.pageBreak);
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds one page-breaking floor child per floor under rgs, and with withWall also one child
        /// per wall under each floor. Every node is registered with the same generator subrep. For
        /// example, "R" gives ids like "R\Floor1\Wall0".
        /// </summary>
        private void FillLoadCaseAllgWall(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, GenerateSubreport subrep, bool withWall = false) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    // Backslash segments of the form FloorN match the parsing in
                    // CreateEqResultImagesPages, where the third segment is the floor.
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    floorRgs.commonEdit = "PageBreak";
                    floorRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    genSubDict.Add(floorRgs.id, subrep);
                    // Without withWall the tree stops at floor level, and each floor node renders
                    // the whole floor.
                    if (withWall) {
                        // The number of children comes from the floor's walls list, and captions
                        // number them from 1.
                        for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].walls.Count; j++) {
                            ReportGenerationSetting wallRgs = null;
                            wallRgs = new ReportGenerationSetting();
                            wallRgs.longDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            wallRgs.shortDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            wallRgs.id = floorRgs.id + "\\Wall" + j.ToString();
                            wallRgs.commonEdit = "PageBreak";
                            wallRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            floorRgs.settings.Add(wallRgs);
                            wallRgs.parent = floorRgs;
                            genSubDict.Add(wallRgs.id, subrep);
                        }
                    }
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Same tree as FillLoadCaseAllgWall, but the child id segment is "Sup" instead of "Wall".
        /// The child count and captions still come from the floor's walls list and the Wand text.
        /// </summary>
        private void FillLoadCaseAllgSupport(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, GenerateSubreport subrep, bool withWall = false) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    floorRgs.commonEdit = "PageBreak";
                    floorRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    genSubDict.Add(floorRgs.id, subrep);
                    if (withWall) {
                        for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].walls.Count; j++) {
                            ReportGenerationSetting supRgs = null;
                            supRgs = new ReportGenerationSetting();
                            supRgs.longDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            supRgs.shortDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            // The "Sup" prefix is only part of the key. The child's position in
                            // the settings tree does not depend on it.
                            supRgs.id = floorRgs.id + "\\Sup" + j.ToString();
                            supRgs.commonEdit = "PageBreak";
                            supRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            floorRgs.settings.Add(supRgs);
                            supRgs.parent = floorRgs;
                            genSubDict.Add(supRgs.id, subrep);
                        }
                    }
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Same floor and child tree again, with child ids ending in "Joist" plus the index taken
        /// from the walls count.
        /// </summary>
        private void FillLoadCaseAllgJoist(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, GenerateSubreport subrep, bool withWall = false) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    floorRgs.commonEdit = "PageBreak";
                    floorRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    genSubDict.Add(floorRgs.id, subrep);
                    if (withWall) {
                        for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].walls.Count; j++) {
                            ReportGenerationSetting joistRgs = null;
                            joistRgs = new ReportGenerationSetting();
                            joistRgs.longDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            joistRgs.shortDescription = string.Format(ZALRINIX.Properties.CommonText.Wand, j + 1);
                            joistRgs.id = floorRgs.id + "\\Joist" + j.ToString();
                            joistRgs.commonEdit = "PageBreak";
                            joistRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            floorRgs.settings.Add(joistRgs);
                            joistRgs.parent = floorRgs;
                            genSubDict.Add(joistRgs.id, subrep);
                        }
                    }
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Adds one floor child per floor that renders through the two-argument
        /// CreateWallForcePages. Unlike the Allg variants, these children set no page break or
        /// commonEdit, so their pageBreak keeps its default.
        /// </summary>
        private void FillLoadCaseWall(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    // The method group becomes the generator stored for this floor's id.
                    genSubDict.Add(floorRgs.id, CreateWallForcePages);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Floor children for support forces, registered with CreateSupportForcePages under the
        /// same kind of Floor ids.
        /// </summary>
        private void FillLoadCaseSup(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    genSubDict.Add(floorRgs.id, CreateSupportForcePages);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Floor children for joist forces, registered with CreateJoistForcePages.
        /// </summary>
        private void FillLoadCaseJoist(ReportGenerationSetting rgs, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building) {
            try {
                for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; i++) {
                    ReportGenerationSetting floorRgs = null;
                    floorRgs = new ReportGenerationSetting();
                    floorRgs.longDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_longDescr, i + 1);
                    floorRgs.shortDescription = string.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.rgs_Floor_n_shortDescr, i + 1);
                    floorRgs.id = rgs.id + "\\Floor" + i.ToString();
                    rgs.settings.Add(floorRgs);
                    floorRgs.parent = rgs;
                    genSubDict.Add(floorRgs.id, CreateJoistForcePages);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Builds the wall stress resultant chapter. The linear load case section comes first and
        /// creates the page header. When earthquakes are active, the modal, SRSS, SRSS combination
        /// and earthquake combination sections follow under that header. Each section uses a
        /// transient setting with a single-segment id.
        /// </summary>
        public void CreateWallStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                XRControl parent = null;
                ReportGenerationSetting lcRgs = null;
                lcRgs = new ReportGenerationSetting();
                lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                lcRgs.id = "LinearLoadCase";
                // Only the first section takes the caller's page break. The sections after it
                // always start with BeforeBand.
                lcRgs.pageBreak = rgs.pageBreak;
                // The header flag is true only here. The returned control becomes the root parent
                // for every later section, so they nest under one bookmark.
                parent = CreateWallForcePages(cr, lcRgs, null, true);
                // Without earthquake analysis, only the linear load case section is produced.
                if (EqActivated) {
                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                    lcRgs.id = "ModalResult";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    // Passing parent with false nests this section under the linear load case
                    // header instead of opening a new page header.
                    CreateWallForcePages(cr, lcRgs, parent, false);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                    lcRgs.id = "SRSS";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    // The SRSS sections use their own generator. Only the id and captions differ
                    // between this call and the next one.
                    CreateWallSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                    lcRgs.id = "SRSSComb";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateWallSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                    lcRgs.id = "EqComb";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateWallForcePages(cr, lcRgs, parent, false);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Same sequence as the wall chapter for supports. The ids end in "Sup", which keeps them
        /// apart from the wall section ids.
        /// </summary>
        public void CreateSupportStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                XRControl parent = null;
                ReportGenerationSetting lcRgs = null;
                lcRgs = new ReportGenerationSetting();
                lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                // The id suffix is the only difference between these settings and the wall ones.
                lcRgs.id = "LinearLoadCaseSup";
                lcRgs.pageBreak = rgs.pageBreak;
                parent = CreateSupportForcePages(cr, lcRgs, null, true);
                if (EqActivated) {
                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                    lcRgs.id = "ModalResultSup";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateSupportForcePages(cr, lcRgs, parent, false);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                    lcRgs.id = "SRSSSup";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateSupportSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                    lcRgs.id = "SRSSCombSup";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateSupportSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                    lcRgs.id = "EqCombSup";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateSupportForcePages(cr, lcRgs, parent, false);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Same sequence again for joists, with ids ending in "Joist" and the joist force and SRSS
        /// generators.
        /// </summary>
        public void CreateJoistStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs) {
            try {
                XRControl parent = null;
                ReportGenerationSetting lcRgs = null;
                lcRgs = new ReportGenerationSetting();
                lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                lcRgs.id = "LinearLoadCaseJoist";
                lcRgs.pageBreak = rgs.pageBreak;
                parent = CreateJoistForcePages(cr, lcRgs, null, true);
                if (EqActivated) {
                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                    lcRgs.id = "ModalResultJoist";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateJoistForcePages(cr, lcRgs, parent, false);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                    lcRgs.id = "SRSSJoist";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateJoistSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                    lcRgs.id = "SRSSCombJoist";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateJoistSrssPages(cr, lcRgs, parent);

                    lcRgs = new ReportGenerationSetting();
                    lcRgs.longDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                    lcRgs.shortDescription = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                    lcRgs.id = "EqCombJoist";
                    lcRgs.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    CreateJoistForcePages(cr, lcRgs, parent, false);
                }
            }
            catch (Exception ex) {
            }
        }

        /// <summary>
        /// Two-argument overload that matches the generator signature used in genSubDict. It
        /// renders with no root parent and without creating a section header.
        /// </summary>
        public void CreateWallForcePages(CustomReport cr, ReportGenerationSetting rgs) {
            CreateWallForcePages(cr, rgs, null, false);
        }
    }
}
