/*
 * Builds the analysis sections of the report: each page method creates one or more CustomReport
 * subreports, fills them from the BuildingDINfe on the report, and appends them to the ReportDinA4
 * with a chosen page break. A ReportGenerationSetting id is a backslash path whose segment count
 * sets the scope: one segment covers a whole result type, a second "LcN" or "CombN" segment picks
 * one load case or combination, and a third "FloorN" segment picks one floor. Page, chapter and
 * section header controls are passed by ref through the page loops, so later pages reuse them as
 * bookmark parents and the bookmarks nest. GetLongLoadcaseName supplies load case captions, and
 * those containing dashes are skipped. Most methods catch and discard exceptions, so a failing
 * section is left out of the report.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using CarlosAg.ExcelXmlWriter;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using Drawing3DGL;
using ZALRINIX;
using DIN4149_basics;
using reportGeneration;
using System.Linq;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        #region loadcase name

        /// <summary>
        /// Maps a load case index to its long caption; linear selects the static numbering,
        /// otherwise the modal numbering sized by building.mr.nrEigenmodes. Captions made of dashes
        /// mark indices that callers skip via Contains("---").
        /// </summary>
        public static string GetLongLoadcaseName(int lc, bool linear, BuildingDINfe building)
        {
            string retVal = "";
            if (linear) // static
            {
                // Static indices 0 to 7 are fixed load cases; index 2 returns only dashes and is
                // skipped by CreateWallForcePages.
                if (lc == 0)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_Eigengewicht;
                }
                else if (lc == 1)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_ZusaetzlicheStaendigeLasten;
                }
                else if (lc == 2)
                {
                    retVal += " --------------------";
                }
                else if (lc == 3)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_Verkehrslasten2;
                }
                else if (lc == 4)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_WindInXRichtung;
                }
                else if (lc == 5)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_WindInYRichtung;
                }
                else if (lc == 6)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_WindInXRichtung_neg;
                }
                else if (lc == 7)
                {
                    retVal += Text_DIN4149_fe.rgs_LongLoadCaseNamePart_WindInYRichtung_neg;
                }
                else
                {
                    // Indices from 8 upward are one per floor, numbered from 1: lc 8 formats floor
                    // 1 and lc 10 formats floor 3.
                    retVal += string.Format(Text_DIN4149_fe.rgs_LongLoadCaseNamePart_Verkehrslasten1_Stockwerk, lc - 7);
                }
            }
            else // dynamic
            {
                // Modal indices form two blocks of nrEigenmodes + 2: X modes, then Y modes, and
                // each block ends in two dash entries. With nrEigenmodes 3, lc 0 to 2 are X modes
                // 1 to 3, lc 3 and 4 are dashes, lc 5 to 7 are Y modes 1 to 3, and lc 8 and 9 are
                // dashes, which is 10 = 3 * 2 + 4 entries in all.
                int eigenmodes = building.mr.nrEigenmodes + 2; // plus horizontal excitation in x and y direction
                if (lc < eigenmodes)
                {
                    // The last two slots of the X block hold dashes and get no mode caption.
                    if (lc == eigenmodes - 2)
                    {
                        retVal = (lc + 1) + " --------------------";
                    }
                    else if (lc == eigenmodes - 1)
                    {
                        retVal = (lc + 1) + " --------------------";
                    }
                    else
                    {
                        retVal = (lc + 1) + Text_DIN4149_fe.rgs_LongLoadCaseNamePart_EigenformX;
                    }
                }
                else if (lc == building.mr.nrEigenmodes * 2 + 4 - 2)
                {
                    retVal = (lc + 1 - eigenmodes) + " -------------------";
                }
                else if (lc == building.mr.nrEigenmodes * 2 + 4 - 1)
                {
                    retVal = (lc + 1 - eigenmodes) + " -------------------";
                }
                else
                {
                    // Y modes are numbered from 1 again by subtracting the X block size: with
                    // nrEigenmodes 3, lc 5 gives 5 + 1 - 5 = 1.
                    retVal = (lc + 1 - eigenmodes) + Text_DIN4149_fe.rgs_LongLoadCaseNamePart_EigenformY;
                }
            }

            return retVal;
        }

        #endregion

        #region multiple pages

        /// <summary>
        /// Adds one mode shape image page. It acts only on a two-segment id such as "X\Lc4"; ids
        /// with one, three or more segments add nothing.
        /// </summary>
        private void CreateEigenformImagePage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                string[] locationParts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (locationParts.Length == 0)
                {
                    return;
                }
                else if (locationParts.Length == 2)
                {
                    int loadCase = -1;
                    try
                    {
                        // The "Lc" prefix is stripped before parsing, so "Lc4" gives 4. A parse
                        // failure leaves -1 and that value is still passed to FillImage.
                        loadCase = Convert.ToInt32(locationParts[1].Replace("Lc", ""));
                    }
                    catch (Exception) { }
                    CustomReport_EigenformImage_DIN4149_3D subpage1 = new CustomReport_EigenformImage_DIN4149_3D(cr as CustomReport);
                    subpage1.FillImage(rgs, loadCase);

                    (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds a single deformation image subreport filled from rgs; any exception drops the page.
        /// </summary>
        private void CreateVerformImagePage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_VerformImage_DIN4149_3D subpage1 = new CustomReport_VerformImage_DIN4149_3D(cr as CustomReport);
                subpage1.FillImage(rgs);

                (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No try block here, so an exception from FillFrqTable or a cr that is not a ReportDinA4
        /// reaches the caller.
        /// </summary>
        public void CreateFreqPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CustomReport_Freq CR_Freq = new CustomReport_Freq(cr as CustomReport);
            CR_Freq.FillFrqTable();
            (cr as ReportDinA4).AddSubreport(CR_Freq, rgs.pageBreak);
        }

        /// <summary>
        /// Adds the floor mass table as one subreport; errors are discarded.
        /// </summary>
        public void CreateFloorMassPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_FloorSum CR_FloorSum = new CustomReport_FloorSum(cr as CustomReport);
                CR_FloorSum.FillFloorMassTable();
                (cr as ReportDinA4).AddSubreport(CR_FloorSum, rgs.pageBreak);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Adds two load tables that share one bookmark parent. The first opens the section with a
        /// page header and rgs.pageBreak, and the second follows on without a break.
        /// </summary>
        public void CreateLoadPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_Loads suppage1 = new CustomReport_Loads(cr as CustomReport);
                // The header control returned here becomes the bookmark parent of both subreports,
                // so the wind floor forces appear under the same entry.
                XRControl parent = suppage1.AddPageHeader(ReportCaption.Lasten);
                suppage1.SetLastBookmark();
                suppage1.SetBookmarkParent(parent);
                suppage1.FillLoads(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(suppage1, rgs.pageBreak);
                // A fresh subreport is needed for the wind floor forces; it only gets
                // SetBookmarkParent and adds no header of its own.
                suppage1 = new CustomReport_Loads(cr as CustomReport);
                suppage1.SetBookmarkParent(parent);
                suppage1.FillFloorForcesWind(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(suppage1, PageBreak.None);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the whole stress resultant chapter in a fixed order: linear load cases, modal
        /// results, SRSS, combined earthquake directions, then earthquake combinations. Each part
        /// gets its own single-segment setting id, so every call takes its "whole result type"
        /// branch.
        /// </summary>
        public void CreateStressResultantsPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                XRControl rootParent = null;
                ReportGenerationSetting subsetting = null;

                subsetting = new ReportGenerationSetting();
                subsetting.longDescription = Text_DIN4149_fe.rgs_LinearLoadCase_longDescr;
                subsetting.shortDescription = Text_DIN4149_fe.rgs_LinearLoadCase_shortDescr;
                subsetting.id = "LinearLoadCase";
                subsetting.pageBreak = rgs.pageBreak;
                // Only this first call passes isPageHeader true, so only it creates the page
                // header. The header control it returns becomes rootParent and nests every later
                // part under it.
                rootParent = CreateWallForcePages(cr, subsetting, null, true);


                // The later parts force PageBreak.BeforeBand so each result type starts on a new
                // page; only the first part uses the caller's page break.
                subsetting = new ReportGenerationSetting();
                subsetting.longDescription = Text_DIN4149_fe.rgs_ModalResult_longDescr;
                subsetting.shortDescription = Text_DIN4149_fe.rgs_ModalResult_shortDescr;
                subsetting.id = "ModalResult";
                subsetting.pageBreak = PageBreak.BeforeBand;
                CreateWallForcePages(cr, subsetting, rootParent);

                subsetting = new ReportGenerationSetting();
                subsetting.longDescription = Text_DIN4149_fe.rgs_SRSS_longDescr;
                subsetting.shortDescription = Text_DIN4149_fe.rgs_SRSS_shortDescr;
                subsetting.id = "SRSS";
                subsetting.pageBreak = PageBreak.BeforeBand;
                // Both SRSS parts go through CreateSrssPages, which tells them apart by the id
                // "SRSS"; any other id such as "SRSSComb" selects the earthquake direction
                // combinations.
                CreateSrssPages(cr, subsetting, rootParent);

                subsetting = new ReportGenerationSetting();
                subsetting.longDescription = Text_DIN4149_fe.rgs_SRSSComb_longDescr;
                subsetting.shortDescription = Text_DIN4149_fe.rgs_SRSSComb_shortDescr;
                subsetting.id = "SRSSComb";
                subsetting.pageBreak = PageBreak.BeforeBand;
                CreateSrssPages(cr, subsetting, rootParent);

                subsetting = new ReportGenerationSetting();
                subsetting.longDescription = Text_DIN4149_fe.rgs_EqComb_longDescr;
                subsetting.shortDescription = Text_DIN4149_fe.rgs_EqComb_shortDescr;
                subsetting.id = "EqComb";
                subsetting.pageBreak = PageBreak.BeforeBand;
                CreateWallForcePages(cr, subsetting, rootParent);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Runs the generator for every child setting of each available report setting whose id
        /// equals rgs.id. Generators are looked up in cr.norm.genSubDict by the child id.
        /// </summary>
        public void CreateAllSubpages(CustomReport cr, ReportGenerationSetting rgs)
        {
            foreach (ReportGenerationSetting setting in Basics.extendedBuildingData.availableReportSettings)
            {
                if (setting.id == rgs.id)
                {
                    foreach (ReportGenerationSetting subsetting in setting.settings)
                    {
                        // There is no try block, so an exception from the lookup or from a
                        // generator stops the remaining children and reaches the caller.
                        var generator = cr.norm.genSubDict[subsetting.id];
                        generator(cr, subsetting);
                    }
                }
            }
        }

        /// <summary>
        /// Adds three load case tables (general, wind, characteristic) under one shared header.
        /// Only the first takes rgs.pageBreak; the other two follow with PageBreak.None.
        /// </summary>
        public void CreateLoadCasesPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadCases_DIN4149_3D CRLoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                // The header is created once and its control is reused as bookmark parent for all
                // three subreports.
                XRControl parent = CRLoadCases.AddPageHeader(ReportCaption.Lastfallkombinationen);
                CRLoadCases.SetLastBookmark();
                CRLoadCases.SetBookmarkParent(parent);
                CRLoadCases.FillLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CRLoadCases, rgs.pageBreak);

                // Each table needs its own CustomReport_LoadCases_DIN4149_3D instance; the later
                // ones add no header and hang under the shared parent.
                CRLoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                CRLoadCases.SetBookmarkParent(parent);
                CRLoadCases.FillWindLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CRLoadCases, PageBreak.None);

                CRLoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                CRLoadCases.SetBookmarkParent(parent);
                CRLoadCases.FillCharLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CRLoadCases, PageBreak.None);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Single-table variant without a header or bookmark; errors drop the page.
        /// </summary>
        public void CreateLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadCases_DIN4149_3D CR_LoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                CR_LoadCases.FillLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CR_LoadCases, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        public void CreateWindLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadCases_DIN4149_3D CR_LoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                CR_LoadCases.FillWindLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CR_LoadCases, rgs.pageBreak);
            }
            catch (Exception) { }
        }

        public void CreateCharLoadCasesPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_LoadCases_DIN4149_3D CR_LoadCases = new CustomReport_LoadCases_DIN4149_3D(cr as CustomReport);
                CR_LoadCases.FillCharLoadCaseTables(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CR_LoadCases, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No try block, so a failure in FillLoads reaches the caller, unlike CreateWindLoadsPage.
        /// </summary>
        public void CreateLoadsPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CustomReport_Loads CR_Loads = new CustomReport_Loads(cr as CustomReport);
            CR_Loads.FillLoads(cr.building as BuildingDINfe);
            (cr as ReportDinA4).AddSubreport(CR_Loads, rgs.pageBreak);
        }

        /// <summary>
        /// Adds the wind floor forces alone, without a header; errors are discarded.
        /// </summary>
        public void CreateWindLoadsPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_Loads CR_Loads = new CustomReport_Loads(cr as CustomReport);
                CR_Loads.FillFloorForcesWind(cr.building as BuildingDINfe);
                (cr as ReportDinA4).AddSubreport(CR_Loads, rgs.pageBreak);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Entry point with no root parent and isPageHeader false. No page-level header is created,
        /// so the chapter headers become the top bookmarks.
        /// </summary>
        public void CreateWallForcePages(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateWallForcePages(cr, rgs, null);
        }

        /// <summary>
        /// Emits wall force pages for linear load cases (resType 0), modal results (1) or
        /// earthquake combinations (2), scoped by the number of id segments. It returns the
        /// page-level header control (rootParent, or the header made by the first page when
        /// isPageHeader is true), or null on an empty id or an exception.
        /// </summary>
        public XRControl CreateWallForcePages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent, bool isPageHeader = false)
        {
            try
            {
                // we are called from the settings menu and divide the problem
                string[] locationParts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id with only backslashes splits into nothing and produces no pages.
                if (locationParts.Length == 0)
                {
                    return null;
                }
                // A first segment that matches none of the three names leaves resType 0 and is
                // treated as linear load cases.
                int resType = 0;
                if (locationParts[0] == "LinearLoadCase")
                {
                    resType = 0;
                }
                else if (locationParts[0] == "ModalResult")
                {
                    resType = 1;
                }
                else if (locationParts[0] == "EqComb")
                {
                    resType = 2;
                }
                string loadCaseName = "";
                string loadCaseName1 = "";
                XRControl pageParent = null;
                XRControl chapterParent = null;
                XRControl sectionParent = null;

                // A given rootParent is reused as the page-level bookmark parent, so
                // CreateWallForcePage will not create another page header.
                if (rootParent != null)
                {
                    pageParent = rootParent;
                }
                string parentCaption = "";
                // An empty caption tells CreateWallForcePage not to create a page header; only the
                // single-segment branch passes this caption.
                if (isPageHeader == true)
                {
                    parentCaption = ReportCaption.Schnittgroessen;
                }

                if (locationParts.Length == 1)
                {
                    if (resType == 0)
                    {
                        // Static load cases are 8 fixed ones plus one per floor of cr.building.
                        // With 3 floors, lc runs 0 to 10, matching GetLongLoadcaseName's
                        // numbering.
                        for (int lc = 0; lc < 8 + cr.building.floors.Count; lc++)
                        {
                            loadCaseName = GetLongLoadcaseName(lc, true, cr.building as BuildingDINfe);
                            loadCaseName1 = GetLoadcaseName(lc, true, cr.building as BuildingDINfe);

                            // Dash placeholder cases get no pages and no section header.
                            if (loadCaseName.Contains("---") == false)
                            {
                                // Pages are emitted per floor of the prepared building model
                                // (gm.pm.preparedBuilding), which is a different list from
                                // cr.building.floors used for the load case count.
                                for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                                {
                                    CreateWallForcePage(rgs, cr, floor, -1, lc, resType, parentCaption, Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                                }
                                // Clearing the section parent makes the next load case open a new
                                // section header. The chapter parent is kept, so all load cases of
                                // this result type sit under one chapter.
                                sectionParent = null;
                            }
                        }
                    }
                    else if (resType == 1)
                    {
                        // Covers both eigenmode blocks: nrEigenmodes * 2 + 4 indices, the dash
                        // slots included and then skipped.
                        for (int lc = 0; lc < (cr.building as BuildingDINfe).mr.nrEigenmodes * 2 + 4; lc++)
                        {
                            loadCaseName = GetLongLoadcaseName(lc, false, cr.building as BuildingDINfe);
                            loadCaseName1 = GetLoadcaseName(lc, false, cr.building as BuildingDINfe);
                            if (loadCaseName.Contains("---") == false)
                            {
                                for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                                {
                                    CreateWallForcePage(rgs, cr, floor, -1, lc, resType, parentCaption, Text_DIN4149_fe.CR_WallForcePages_Label_ModaleErgebnisse, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                                }
                                sectionParent = null;
                            }
                        }
                    }
                    else if (resType == 2)
                    {
                        // Earthquake combinations are fixed index ranges in me.buildingForces
                        // chosen by srssComb, and both bounds are inclusive: 0 gives 18 to 25, 1
                        // gives 26 to 29, and 2 gives 30 to 33.
                        int startComb = 0;
                        int endComb = 0;
                        // For any other srssComb value both bounds stay 0, and the loop reports
                        // only buildingForces[0].
                        if ((cr.building as BuildingDINfe).srssComb == 0)
                        {
                            // quasi-permanent
                            startComb = 18;
                            endComb = 25;
                        }
                        else if ((cr.building as BuildingDINfe).srssComb == 1)
                        {
                            // frequent
                            startComb = 26;
                            endComb = 29;
                        }
                        else if ((cr.building as BuildingDINfe).srssComb == 2)
                        {
                            // characteristic
                            startComb = 30;
                            endComb = 33;
                        }
                        // Combination captions come from the stored force description and are not
                        // filtered for dashes.
                        for (int lc = startComb; lc <= endComb; lc++)
                        {
                            loadCaseName = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, (cr.building as BuildingDINfe).me.buildingForces[lc].desc);
                            loadCaseName1 = (cr.building as BuildingDINfe).me.buildingForces[lc].desc;
                            for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                            {
                                CreateWallForcePage(rgs, cr, floor, -1, lc, resType, parentCaption, Text_DIN4149_fe.CR_WallForcePages_Label_StatKomb, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                            }
                            sectionParent = null;
                        }
                    }
                }
                else if (locationParts.Length == 2)
                {
                    // Two segments select one load case across all floors, e.g. "ModalResult\Lc5".
                    // A parse failure leaves -1.
                    int loadCase = -1;
                    try
                    {
                        loadCase = Convert.ToInt32(locationParts[1].Replace("Lc", ""));
                    }
                    catch (Exception) { }
                    if (resType == 0)
                    {
                        // In this branch and the next the empty page caption means no page header
                        // is added, even if none exists yet.
                        loadCaseName = GetLongLoadcaseName(loadCase, true, cr.building as BuildingDINfe);
                        loadCaseName1 = GetLoadcaseName(loadCase, true, cr.building as BuildingDINfe);
                        for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                        {
                            CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                        }
                    }
                    else if (resType == 1)
                    {
                        loadCaseName = GetLongLoadcaseName(loadCase, false, cr.building as BuildingDINfe);
                        loadCaseName1 = GetLoadcaseName(loadCase, false, cr.building as BuildingDINfe);
                        for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                        {
                            CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_ModaleErgebnisse, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                        }
                    }
                    else if (resType == 2)
                    {
                        loadCaseName = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, (cr.building as BuildingDINfe).me.buildingForces[loadCase].desc);
                        loadCaseName1 = (cr.building as BuildingDINfe).me.buildingForces[loadCase].desc;
                        for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                        {
                            CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_StatKomb, loadCaseName, ref pageParent, ref chapterParent, ref sectionParent);
                        }
                    }
                }
                else if (locationParts.Length == 3)
                {
                    // Three segments select one load case on one floor, e.g.
                    // "LinearLoadCase\Lc3\Floor0". The floor number is used as a zero-based index
                    // into FillForceTable.
                    int loadCase = -1;
                    try
                    {
                        loadCase = Convert.ToInt32(locationParts[1].Replace("Lc", ""));
                    }
                    catch (Exception) { }

                    int floor = -1;
                    try
                    {
                        floor = Convert.ToInt32(locationParts[2].Replace("Floor", ""));
                    }
                    catch (Exception) { }
                    if (resType == 0)
                    {
                        // Here the section caption is the name from GetLoadcaseName and not the
                        // long caption.
                        loadCaseName1 = GetLoadcaseName(loadCase, true, cr.building as BuildingDINfe);
                        CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_StatischeLastfaelle, loadCaseName1, ref pageParent, ref chapterParent, ref sectionParent);
                    }
                    else if (resType == 1)
                    {
                        loadCaseName1 = GetLoadcaseName(loadCase, false, cr.building as BuildingDINfe);
                        CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_ModaleErgebnisse, loadCaseName1, ref pageParent, ref chapterParent, ref sectionParent);
                    }
                    else if (resType == 2)
                    {
                        loadCaseName1 = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, (cr.building as BuildingDINfe).me.buildingForces[loadCase].desc);
                        CreateWallForcePage(rgs, cr, floor, -1, loadCase, resType, "", Text_DIN4149_fe.CR_WallForcePages_Label_StatKomb, loadCaseName1, ref pageParent, ref chapterParent, ref sectionParent);
                    }
                }
                // The caller may pass this control as rootParent to later calls so that their
                // chapters nest under it.
                return pageParent;
            }
            catch (Exception) { }
            // Reached only after an exception; callers then get a null root parent.
            return null;
        }

        /// <summary>
        /// Adds one wall force table, creating page, chapter and section headers only where the ref
        /// holders are still null. Because the holders are ref, the first page of a loop fills them
        /// and later pages reuse them as bookmark parents.
        /// </summary>
        private void CreateWallForcePage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, int resType, string parentCapt, string subParentCap, string subSubParentCap, ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                // Set when a page or chapter header is created; a new section alone does not
                // count.
                bool newParent = false;
                CustomReport_WallForce subpage1 = new CustomReport_WallForce(cr as CustomReport);
                // A page header needs both a missing parent and a non-empty caption. Otherwise
                // parent may stay null and is still passed to SetBookmarkParent.
                if (parent == null && parentCapt != "")
                {
                    parent = subpage1.AddPageHeader(parentCapt);
                    subpage1.SetLastBookmark();
                    newParent = true;
                }
                subpage1.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = subpage1.AddChapterHeader(subParentCap);
                    subpage1.SetLastBookmark();
                    newParent = true;
                }
                subpage1.SetBookmarkParent(subParent);
                // The section header is created on the first floor of a load case. Later floors
                // attach to it until the caller clears subSubParent.
                if (subSubParent == null)
                {
                    subSubParent = subpage1.AddSectionHeader(subSubParentCap);
                    subpage1.SetLastBookmark();
                }
                subpage1.SetBookmarkParent(subSubParent);
                // wall is -1 from every caller in this part.
                subpage1.FillForceTable(cr.building as BuildingDINfe, floor, wall, lc, resType, cr.options);
                // Only a subreport that starts a new page or chapter uses the setting's page
                // break; the rest use the overload without one, so the floors of a chapter follow
                // each other.
                if (newParent == true)
                {
                    (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                }
                else
                {
                    (cr as ReportDinA4).AddSubreport(subpage1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Single-argument entry with no root parent; CreateSrssPages never passes a page caption,
        /// so no page header is created through this entry.
        /// </summary>
        public void CreateSrssPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateSrssPages(cr, rgs, null);
        }
        /// <summary>
        /// Emits SRSS pages or earthquake direction combination pages, scoped by id segment count
        /// like CreateWallForcePages. The first segment "SRSS" selects the SRSS tables and anything
        /// else selects the combinations.
        /// </summary>
        public void CreateSrssPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent)
        {
            try
            {
                // we are called from the settings menu and divide the problem
                string[] locationParts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id of only backslashes produces nothing.
                if (locationParts.Length == 0)
                {
                    return;
                }
                XRControl pageParent = null;
                XRControl chapterParent = null;
                XRControl sectionParent = null;

                // A given rootParent makes the chapter headers nest under that page header.
                if (rootParent != null)
                {
                    pageParent = rootParent;
                }
                BuildingDINfe building = cr.building as BuildingDINfe;
                if (locationParts.Length == 1)
                {
                    bool srss = true;
                    string captionPart = "";
                    if (locationParts[0] == "SRSS")
                    {
                        srss = true;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        srss = false;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int startParam = 0;
                    int endParam = 0;

                    // Both ranges index me.buildingForces with an exclusive end: SRSS covers
                    // entries 0 and 1, and the combinations cover entries 2 to 9.
                    if (srss == true)
                    {
                        startParam = 0;
                        endParam = 2;
                    }
                    else
                    {
                        startParam = 2;
                        endParam = 10;
                    }
                    // Every combination is emitted for every prepared floor, with one section
                    // header per combination.
                    for (int comb = startParam; comb < endParam; comb++)
                    {
                        string loadCasecomb = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, building.me.buildingForces[comb].desc);
                        for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                        {
                            CreateSrssPage(rgs, cr, floor, -1, comb, srss, "", captionPart, loadCasecomb, ref pageParent, ref chapterParent, ref sectionParent);
                        }
                        // Clearing the section parent starts a new section for the next
                        // combination while the chapter stays shared.
                        sectionParent = null;
                    }
                }
                else if (locationParts.Length == 2)
                {
                    bool srss = true;
                    string captionPart = "";
                    if (locationParts[0] == "SRSS")
                    {
                        srss = true;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        srss = false;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    // "CombN" gives the buildingForces index directly, e.g. "SRSS\Comb1" is entry
                    // 1; a parse failure leaves -1.
                    int comb = -1;
                    try
                    {
                        comb = Convert.ToInt32(locationParts[1].Replace("Comb", ""));
                    }
                    catch (Exception) { }
                    string loadCasecomb = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, building.me.buildingForces[comb].desc);
                    for (int floor = 0; floor < (cr.building as BuildingDINfe).gm.pm.preparedBuilding.floors.Count; floor++)
                    {
                        CreateSrssPage(rgs, cr, floor, -1, comb, srss, "", captionPart, loadCasecomb, ref pageParent, ref chapterParent, ref sectionParent);
                    }
                }
                else if (locationParts.Length == 3)
                {
                    bool srss = true;
                    string captionPart = "";
                    if (locationParts[0] == "SRSS")
                    {
                        srss = true;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        srss = false;
                        captionPart = Text_DIN4149_fe.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }
                    int comb = -1;
                    try
                    {
                        comb = Convert.ToInt32(locationParts[1].Replace("Comb", ""));
                    }
                    catch (Exception) { }

                    // "FloorN" is a zero-based floor index passed through to FillSrssTables.
                    int floor = -1;
                    try
                    {
                        floor = Convert.ToInt32(locationParts[2].Replace("Floor", ""));
                    }
                    catch (Exception) { }
                    // The section caption is the combination description; the floor is not added
                    // to it.
                    string loadCasecomb = string.Format(Text_DIN4149_fe.FormatString_Kombination_x, building.me.buildingForces[comb].desc);
                    CreateSrssPage(rgs, cr, floor, -1, comb, srss, "", captionPart, loadCasecomb, ref pageParent, ref chapterParent, ref sectionParent);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same header and page break logic as CreateWallForcePage, but fills SRSS tables; srss
        /// selects between SRSS and the direction combination tables.
        /// </summary>
        private void CreateSrssPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, bool srss, string parentCapt, string subParentCap, string subSubParentCap, ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                // True only when a page or chapter header is made; then the subreport uses the
                // setting's page break, and otherwise the overload without one.
                bool newParent = false;
                CustomReport_SRSS subpage1 = new CustomReport_SRSS(cr as CustomReport);
                if (parent == null && parentCapt != "")
                {
                    parent = subpage1.AddPageHeader(parentCapt);
                    subpage1.SetLastBookmark();
                    newParent = true;
                }
                subpage1.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = subpage1.AddChapterHeader(subParentCap);
                    subpage1.SetLastBookmark();
                    newParent = true;
                }
                subpage1.SetBookmarkParent(subParent);
                // The section header is created once per combination and reused by all floors
                // until the caller resets it.
                if (subSubParent == null)
                {
                    subSubParent = subpage1.AddSectionHeader(subSubParentCap);
                    subpage1.SetLastBookmark();
                }
                subpage1.SetBookmarkParent(subSubParent);
                subpage1.FillSrssTables(cr.building as BuildingDINfe, floor, wall, lc, srss, cr.options);
                if (newParent == true)
                {
                    (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                }
                else
                {
                    (cr as ReportDinA4).AddSubreport(subpage1);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Emits design force min/max tables per floor for earthquake (EQ) and wind combinations.
        /// The id scope is: one segment for both kinds over all floors, "X\EQ" or "X\Wind" for one
        /// kind over all floors, and a third "FloorN" segment for one floor.
        /// </summary>
        private void CreateMinMaxPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // An empty split produces nothing.
                string[] locationParts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (locationParts.Length == 0)
                {
                    return;
                }
                XRControl pageParent = null;
                XRControl chapterParent = null;
                // Holds the zero-based index of the current floor; the first floor (0) creates the
                // headers.
                int stocki = -1;
                
                CustomReport_MinMax_DIN4149_3D subpage1 = null;
                BuildingDINfe building = cr.building as BuildingDINfe;
                switch (locationParts.Length)
                {
                    case 1:
                        // The page header and EQ chapter are made only on floor 0; later floors
                        // attach to chapterParent from that pass. If there are no floors, nothing
                        // is added.
                        foreach (Floor floori in cr.building.floors)
                        {
                            // The index comes from IndexOf on cr.building.floors, so 0 means the
                            // first list entry.
                            stocki = cr.building.floors.IndexOf(floori);
                            
                            subpage1 = new CustomReport_MinMax_DIN4149_3D();
                            if (stocki == 0)
                            {
                                pageParent = subpage1.AddPageHeader(ReportCaption.Bemessungsschnittgroessen);
                                subpage1.SetLastBookmark();
                                subpage1.SetBookmarkParent(pageParent);
                                chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_EQ);
                                subpage1.SetLastBookmark(pageParent);
                            }
                            subpage1.SetBookmarkParent(chapterParent);
                            subpage1.CreateEqTable(building, stocki, -1, cr.options);
                            // Only the first floor's table takes rgs.pageBreak; the following
                            // floors continue without a break.
                            if (stocki == 0)
                            {
                                (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                            }
                            else
                            {
                                (cr as ReportDinA4).AddSubreport(subpage1);
                            }
                        }
                        // The wind tables follow the EQ tables in the same page header, under a
                        // new chapter opened on floor 0.
                        foreach (Floor floori in cr.building.floors)
                        {
                            stocki = cr.building.floors.IndexOf(floori);
                           
                            subpage1 = new CustomReport_MinMax_DIN4149_3D();
                            if (stocki == 0)
                            {
                                chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_Wind);
                                subpage1.SetLastBookmark(pageParent);
                            }
                            subpage1.SetBookmarkParent(chapterParent);
                            subpage1.CreateWindTable(building, stocki, -1, cr.options);
                            // The first wind table always starts a new band (BeforeBand), whatever
                            // rgs.pageBreak is.
                            if (stocki == 0)
                            {
                                (cr as ReportDinA4).AddSubreport(subpage1, PageBreak.BeforeBand);
                            }
                            else
                            {
                                (cr as ReportDinA4).AddSubreport(subpage1);
                            }
                        }
                        break;
                    // The second segment must be exactly "EQ" or "Wind"; any other value adds
                    // nothing.
                    case 2:
                        switch (locationParts[1])
                        {
                            case "EQ":
                                foreach (Floor floori in cr.building.floors)
                                {
                                    stocki = cr.building.floors.IndexOf(floori);
                                    
                                    subpage1 = new CustomReport_MinMax_DIN4149_3D();
                                    // In this branch pageParent is still null, so the chapter
                                    // bookmark is made without a page-level parent.
                                    if (stocki == 0)
                                    {
                                        chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_EQ);
                                        subpage1.SetLastBookmark(pageParent);
                                    }
                                    subpage1.SetBookmarkParent(chapterParent);
                                    subpage1.CreateEqTable(building, stocki, -1, cr.options);
                                    if (stocki == 0)
                                    {
                                        (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        (cr as ReportDinA4).AddSubreport(subpage1);
                                    }
                                }
                                break;
                            case "Wind":
                                foreach (Floor floori in cr.building.floors)
                                {
                                    stocki = cr.building.floors.IndexOf(floori);
                                    
                                    subpage1 = new CustomReport_MinMax_DIN4149_3D();
                                    if (stocki == 0)
                                    {
                                        chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_Wind);
                                        subpage1.SetLastBookmark(pageParent);
                                    }
                                    subpage1.SetBookmarkParent(chapterParent);
                                    subpage1.CreateWindTable(building, stocki, -1, cr.options);
                                    if (stocki == 0)
                                    {
                                        (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                                    }
                                    else
                                    {
                                        (cr as ReportDinA4).AddSubreport(subpage1);
                                    }
                                }
                                break;
                        }
                        break;
                    case 3:
                        try
                        {
                            // "FloorN" is zero-based; on a parse failure stocki stays -1.
                            stocki = Convert.ToInt32(locationParts[2].Replace("Floor", ""));
                        }
                        catch (Exception) { }
                        switch (locationParts[1])
                        {
                            case "EQ":
                                subpage1 = new CustomReport_MinMax_DIN4149_3D();
                                // The caption shows the floor counted from 1, so "Floor0" is shown
                                // with 1 via Stockwerk_Anhang.
                                chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_EQ + string.Format(CommonText.Stockwerk_Anhang, stocki + 1));
                                subpage1.SetLastBookmark(pageParent);
                                // This branch calls no SetBookmarkParent before filling the table;
                                // the single table is always added with rgs.pageBreak.
                                subpage1.CreateEqTable(building, stocki, -1, cr.options);
                                (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                                break;
                            case "Wind":
                                subpage1 = new CustomReport_MinMax_DIN4149_3D();
                                chapterParent = subpage1.AddChapterHeader(ReportCaption.Kombination_Wind + string.Format(CommonText.Stockwerk_Anhang, stocki + 1));
                                subpage1.SetLastBookmark(pageParent);
                                subpage1.CreateWindTable(building, stocki, -1, cr.options);
                                (cr as ReportDinA4).AddSubreport(subpage1, rgs.pageBreak);
                                break;
                        }
                        break;
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
