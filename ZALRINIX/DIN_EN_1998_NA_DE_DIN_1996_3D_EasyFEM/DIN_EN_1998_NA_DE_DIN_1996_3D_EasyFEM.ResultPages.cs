/*
 * Adds report sections for this norm to a CustomReport by building typed subreports (min/max
 * design-force tables, seismic and wind evidence, effective lengths, deformation images, joist
 * debug data) and appending each with AddSubreport. Callers pick the scope through rgs.id: it is
 * split on backslashes, and the number of segments chooses between everything, one combination or
 * type, or one floor. Bookmark headers are passed by ref between the page builders, so the first
 * call creates a page, chapter or section header and later calls hang their bookmarks beneath it.
 * Where a header is created, that subreport gets a page break. Camera-position dialogs and checks,
 * optimization registration and norm metadata complete the file; most methods swallow every
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using Tools;
using EasyFEMSharp;

using reportGeneration;

using Drawing3DGL;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {
        /// <summary>
        /// The base constructor runs before the body, so InitNorm sees a fully initialised base
        /// class.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM() : base()
        {
            InitNorm();
        }


        #region norm spezific functions

        /// <summary>
        /// Builds the design-force tables. The segment count of rgs.id sets the scope: one segment
        /// gives all floors, EQ first and then Wind; two gives all floors of the type named in the
        /// second segment; three gives one floor, whose index comes from the third segment. For
        /// example "X\Wind\Floor2" gives floorIndex 2 and a caption numbered 3. Any exception ends
        /// the method quietly, and the subreports already added stay in cr.
        /// </summary>
        private void CreateMinMaxPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // RemoveEmptyEntries drops empty pieces, so a leading, trailing or doubled
                // backslash does not change the segment count; an empty id gives zero segments and
                // nothing is added.
                string[] template = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (template.Length == 0)
                    return;

                XRControl rootParent = null;
                XRControl parent = null;

                int floorIndex = -1;

                CustomReport_MinMax_DIN_EN_3D report = null;

                // The as cast yields null for another building type, and that null is passed on to
                // the table builders unchanged.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bld = cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;

                switch (template.Length)
                {
                    case 1:
                        #region all floors with all comb
                        foreach (Floor floor in cr.building.floors)
                        {
                            // IndexOf returns the first matching entry, so the index equals the
                            // loop position only while each floor object appears once in the list.
                            floorIndex = cr.building.floors.IndexOf(floor); //Wenn man die Zwischendecken mitrechnet, gehen die Stockwerke durch.

                            /// floor index in calc-data must be equal floor index in building
                            /// counting problem with hidden floors in seismic evidence

                            report = new CustomReport_MinMax_DIN_EN_3D();

                            // Only the first floor creates the page header. rootParent keeps it so
                            // that both the EQ chapter and the later Wind chapter can be
                            // bookmarked under it.
                            if (floorIndex == 0)
                            {
                                rootParent = report.AddPageHeader(Properties.ReportCaption.Bemessungsschnittgroessen);

                                report.SetLastBookmark();
                                report.SetBookmarkParent(rootParent);

                                if (EqActivated)
                                {
                                    // The EQ chapter header is created once, on floor 0, and
                                    // parent keeps it as the bookmark parent for every later
                                    // floor.
                                    parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_EQ);
                                    report.SetLastBookmark(rootParent);
                                }
                            }

                            if (EqActivated)
                            {
                                report.SetBookmarkParent(parent);
                                report.CreateEqTable(bld, floorIndex, -1, cr.options);

                                // Only the first floor's subreport carries rgs.pageBreak; the
                                // tables of later floors follow on without a forced break.
                                if (floorIndex == 0)
                                    cr.AddSubreport(report, rgs.pageBreak);
                                else
                                    cr.AddSubreport(report);
                            }
                            else
                            {
                                // With EQ off, the floor-0 report, which holds only the page
                                // header, is still added so the header appears. No other floor
                                // adds anything in this loop.
                                if (floorIndex == 0)
                                    cr.AddSubreport(report, rgs.pageBreak);
                            }
                        }

                        if (WindActivated)
                        {
                            // The Wind pass rebuilds parent: on floor 0 it becomes the Wind
                            // chapter header under rootParent, and the remaining floors reuse it.
                            foreach (Floor floor in cr.building.floors)
                            {
                                floorIndex = cr.building.floors.IndexOf(floor);

                                report = new CustomReport_MinMax_DIN_EN_3D();

                                if (floorIndex == 0)
                                {
                                    parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_Wind);
                                    report.SetLastBookmark(rootParent);
                                }

                                report.SetBookmarkParent(parent);
                                report.CreateWindTable(bld, floorIndex, -1, cr.options);

                                // After EQ tables, the Wind chapter is forced onto a new page with
                                // BeforeBand. Without EQ, the header-only report from the first
                                // loop already carried rgs.pageBreak, so the Wind reports are
                                // appended plainly.
                                if (EqActivated)
                                {
                                    if (floorIndex == 0)
                                        cr.AddSubreport(report, PageBreak.BeforeBand);
                                    else
                                        cr.AddSubreport(report);
                                }
                                else
                                {
                                    cr.AddSubreport(report);
                                }
                            }
                        }

                        break;
                    #endregion
                    case 2:
                        #region EQ oder Wind, all floors
                        // The comparison is exact and case-sensitive; a second segment other than
                        // "EQ" or "Wind" adds nothing.
                        switch (template[1])
                        {
                            case "EQ":
                                #region EQ, all floors
                                foreach (Floor floor in cr.building.floors)
                                {
                                    floorIndex = cr.building.floors.IndexOf(floor);

                                    report = new CustomReport_MinMax_DIN_EN_3D();

                                    if (floorIndex == 0)
                                    {
                                        parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_EQ);
                                        // rootParent is still null in this branch, so the chapter
                                        // bookmark is set without a page-header root.
                                        report.SetLastBookmark(rootParent);
                                    }

                                    report.SetBookmarkParent(parent);
                                    report.CreateEqTable(bld, floorIndex, -1, cr.options);

                                    if (floorIndex == 0)
                                        cr.AddSubreport(report, rgs.pageBreak);
                                    else
                                        cr.AddSubreport(report);
                                }
                                #endregion
                                break;
                            case "Wind":
                                #region Wind, all floors
                                foreach (Floor floor in cr.building.floors)
                                {
                                    floorIndex = cr.building.floors.IndexOf(floor);

                                    report = new CustomReport_MinMax_DIN_EN_3D();

                                    if (floorIndex == 0)
                                    {
                                        parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_Wind);
                                        report.SetLastBookmark(rootParent);
                                    }

                                    report.SetBookmarkParent(parent);
                                    report.CreateWindTable(bld, floorIndex, -1, cr.options);

                                    if (floorIndex == 0)
                                        cr.AddSubreport(report, rgs.pageBreak);
                                    else
                                        cr.AddSubreport(report);
                                }
                                #endregion
                                break;
                        }
                        #endregion
                        break;
                    case 3:
                        #region EQ oder Wind, one floors
                        // "Floor3" becomes "3" and then 3. If parsing fails, floorIndex stays -1,
                        // that value goes to the table builder, and the caption shows floor number
                        // 0.
                        try { floorIndex = Convert.ToInt32(template[2].Replace("Floor", "")); }
                        catch (Exception exc) { }

                        switch (template[1])
                        {
                            case "EQ":
                                #region EQ, one floors
                                report = new CustomReport_MinMax_DIN_EN_3D();

                                parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_EQ + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                                report.SetLastBookmark(rootParent);

                                report.CreateEqTable(bld, floorIndex, -1, cr.options);

                                cr.AddSubreport(report, rgs.pageBreak);
                                #endregion
                                break;
                            case "Wind":
                                #region Wind, one floors
                                report = new CustomReport_MinMax_DIN_EN_3D();

                                parent = report.AddChapterHeader(Properties.ReportCaption.Kombination_Wind + String.Format(Properties.CommonText.Stockwerk_Anhang, floorIndex + 1));
                                report.SetLastBookmark(rootParent);

                                report.CreateWindTable(bld, floorIndex, -1, cr.options);

                                cr.AddSubreport(report, rgs.pageBreak);
                                #endregion
                                break;
                        }
                        #endregion
                        break;
                }
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Builds the complete results part. The EQ evidence comes first, using id "EqResults" (one
        /// segment, so every SRSS combination and floor), followed by the effective-length table
        /// under the returned page header. Wind evidence comes next with id "WindResults", always
        /// starting on a new page.
        /// </summary>
        public void CreateResultPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                XRControl rootParent = null;

                ReportGenerationSetting rgsChapter = null;

                if (EqActivated)
                {
                    #region EQ einlesen

                    rgsChapter = new ReportGenerationSetting();
                    rgsChapter.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqResults_longDescr;
                    rgsChapter.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqResults_shortDescr;
                    rgsChapter.id = "EqResults";
                    rgsChapter.pageBreak = rgs.pageBreak;

                    // The returned control is the page header that CreateEqResultPages created or
                    // reused. It becomes the bookmark root for the effective-length table and for
                    // the wind chapter.
                    rootParent = CreateEqResultPages(cr, rgsChapter, null, true);

                    CustomReport_EffectiveLength_DIN_EN_3D sub = new CustomReport_EffectiveLength_DIN_EN_3D();

                    sub.SetBookmarkParent(rootParent);
                    sub.FillEffectiveLengthTable(cr.building, cr.options, cr.norm.Globals as DIN_EN_1998_NA_DE_globals);

                    // BeforeBand puts the effective-length table on its own page, whatever
                    // rgs.pageBreak says.
                    cr.AddSubreport(sub, PageBreak.BeforeBand);

                    #endregion
                }

                if (WindActivated)
                {
                    #region Wind einlesen                    

                    rgsChapter = new ReportGenerationSetting();
                    rgsChapter.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_WindResults_longDescr;
                    rgsChapter.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_WindResults_shortDescr;
                    rgsChapter.id = "WindResults";
                    rgsChapter.pageBreak = PageBreak.BeforeBand;

                    // Without EQ, no results page header exists yet, so a break and the header are
                    // added to cr directly. With EQ on, rootParent already holds the header
                    // returned above.
                    if (!EqActivated)
                    {
                        cr.AddPageBreak();
                        rootParent = cr.AddPageHeader(Properties.ReportCaption.Nachweise);
                        cr.SetLastBookmark();
                    }

                    // The explicit cast accepts null but throws InvalidCastException for any
                    // control other than XRLabel; the outer catch would then end the method.
                    CreateWindResultPages(cr, rgsChapter, (XRLabel)rootParent);
                    #endregion
                }
            }
            catch (Exception exc) { }
        }

        public void CreateEqResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // Starts without a root header, so the first evidence page creates its own page
            // header.
            CreateEqResultPages(cr, rgs, null);
        }

        /// <summary>
        /// Builds seismic evidence pages. With one segment in rgs.id, the building's srssComb picks
        /// the range of combination indices: 0 gives 18 to 25 (eight combinations), 1 gives 26 to
        /// 29, 2 gives 30 to 33, and any other value leaves both bounds at 0, so only combination 0
        /// is shown. Two segments select one combination ("Comb5" gives 5) for all floors, and
        /// three add one floor. Returns the page header so callers can nest further sections;
        /// returns null on an empty id or on any exception.
        /// </summary>
        public XRControl CreateEqResultPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent, bool isPageHeader = false)
        {
            try
            {
                string[] template = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (template.Length == 0)
                    return null;

                XRControl parent = null;
                XRControl subParent = null;

                XRControl rootParentChapter = null;
                if (rootParent != null)
                    rootParentChapter = rootParent;

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bld = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;

                switch (template.Length)
                {
                    case 1:
                        int firstSrssComb = 0;
                        int lastSrssComb = 0;

                        if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 0)
                        {
                            firstSrssComb = 18;
                            lastSrssComb = 25;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 1)
                        {
                            firstSrssComb = 26;
                            lastSrssComb = 29;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 2)
                        {
                            firstSrssComb = 30;
                            lastSrssComb = 33;
                        }

                        for (int i = firstSrssComb; i <= lastSrssComb; i++)
                        {
                            // The loop bound is taken from pm.preparedBuilding.floors while the
                            // floor is read from cr.building.floors. The second list therefore
                            // needs at least as many entries, in the same order.
                            for (int f = 0; f < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).pm.preparedBuilding.floors.Count; f++)
                            {
                                Floor floor = cr.building.floors[f];

                                // The ref arguments shift one level: rootParentChapter acts as the
                                // page header, parent as the chapter and subParent as the section.
                                // The callee writes back each header it creates.
                                CreateEqResultPage(rgs, cr, floor, -1, i, Properties.ReportCaption.Nachweise, Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_EqResultPage_Label_ErdbebennachweiseNumerisch, String.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bld.me.buildingForces[i].desc), ref rootParentChapter, ref parent, ref subParent);
                            }

                            // Clearing the section header makes the next combination open its own
                            // section, captioned with its description, while the page and chapter
                            // headers are kept.
                            subParent = null;
                        }
                        break;
                    case 2:
                        int lcIndex = -1;

                        try { lcIndex = Convert.ToInt32(template[1].Replace("Comb", "")); }
                        catch (Exception exc) { }

                        for (int f = 0; f < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).pm.preparedBuilding.floors.Count; f++)
                        {
                            Floor floor = cr.building.floors[f];

                            // seismic evidence for all floors, one lc
                            CreateEqResultPage(rgs, cr, floor, -1, lcIndex, Properties.ReportCaption.Nachweise, Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_EqResultPage_Label_ErdbebennachweiseNumerisch, String.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bld.me.buildingForces[lcIndex].desc), ref rootParentChapter, ref parent, ref subParent);
                        }
                        break;
                    case 3:
                        int lcIndex1 = -1;

                        try { lcIndex1 = Convert.ToInt32(template[1].Replace("Comb", "")); }
                        catch (Exception exc) { }

                        int fIndex1 = -1;

                        try { fIndex1 = Convert.ToInt32(template[2].Replace("Floor", "")); }
                        catch (Exception exc) { }

                        // fIndex1 stays -1 when the third segment does not parse; that value is
                        // used directly as the list index.
                        Floor floor1 = cr.building.floors[fIndex1];

                        CreateEqResultPage(rgs, cr, floor1, -1, lcIndex1, Properties.ReportCaption.Nachweise, Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_EqResultPage_Label_ErdbebennachweiseNumerisch, String.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bld.me.buildingForces[lcIndex1].desc), ref rootParentChapter, ref parent, ref subParent);
                        break;
                }

                return rootParentChapter;
            }
            catch (Exception exc) { return null; }
        }

        /// <summary>
        /// Adds one seismic evidence subreport for one floor and combination under three header
        /// levels: page, chapter and section. A level whose ref is null is created here and written
        /// back to the caller, so later calls reuse it. An empty parentCapt skips the page level
        /// entirely. A page break is requested only when a page or chapter header was created; a
        /// new section header alone does not trigger one.
        /// </summary>
        private void CreateEqResultPage(ReportGenerationSetting rgs, CustomReport cr, Floor floor, int wall, int lc, string parentCapt, string subParentCap, string subSubParentCap, ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                bool isPageBreak = false;

                CustomReport_Evidence_EQ_DIN_EN_3D sub = new CustomReport_Evidence_EQ_DIN_EN_3D(cr);

                if (parent == null && parentCapt != "")
                {
                    parent = sub.AddPageHeader(parentCapt);

                    sub.SetLastBookmark();

                    isPageBreak = true;
                }

                // parent may still be null at this point, when parentCapt is empty and the caller
                // gave no root.
                sub.SetBookmarkParent(parent);

                if (subParent == null)
                {
                    subParent = sub.AddChapterHeader(subParentCap);

                    sub.SetLastBookmark();

                    isPageBreak = true;
                }

                sub.SetBookmarkParent(subParent);

                if (subSubParent == null)
                {
                    subSubParent = sub.AddSectionHeader(subSubParentCap);

                    sub.SetLastBookmark();
                }

                sub.SetBookmarkParent(subSubParent);

                sub.FillEvidenceEQ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, floor, wall, lc, cr.options, this);

                if (isPageBreak)
                    cr.AddSubreport(sub, rgs.pageBreak);
                else
                    cr.AddSubreport(sub);
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Starts without a root header. Because the wind builders never create a page header, the
        /// chapter becomes the top bookmark.
        /// </summary>
        public void CreateWindResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateWindResultPages(cr, rgs, null);
        }

        /// <summary>
        /// Builds wind evidence pages. One segment in rgs.id covers every floor counted in
        /// pm.preparedBuilding; two segments pick one floor ("Floor2" gives 2, and a failed parse
        /// leaves -1). Any other segment count adds nothing. rootParent, when given, becomes the
        /// bookmark parent of the wind chapter.
        /// </summary>
        public void CreateWindResultPages(CustomReport cr, ReportGenerationSetting rgs, XRLabel rootParent)
        {
            try
            {
                string[] template = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (template.Length == 0)
                    return;

                XRControl parent = null;
                XRControl subParent = null;
                
                if (rootParent != null)
                    parent = rootParent;

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bld = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;

                if (template.Length == 1)
                {
                    for (int f = 0; f < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).pm.preparedBuilding.floors.Count; f++)
                    {
                        Floor floor = cr.building.floors[f];
                        // parentCapt is passed as "", so no page header is made here. The chapter
                        // header is created on the first floor and reused for the rest through
                        // subParent.
                        CreateWinResultPage(rgs, cr, floor, -1, "", Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WindResultPage_Label_NachweisStaendigVoruebergehend, ref parent, ref subParent);
                    }
                }
                else if (template.Length == 2)
                {
                        int floorIndex = -1;

                        try { floorIndex = Convert.ToInt32(template[1].Replace("Floor", "")); }
                        catch (Exception exc) { }

                        Floor floor1 = cr.building.floors[floorIndex];

                        CreateWinResultPage(rgs, cr, floor1, -1, "", Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WindResultPage_Label_NachweisStaendigVoruebergehend, ref parent, ref subParent);
                }
            }
            catch (Exception exc) { }
        }

        /// <summary>
        /// Adds one wind evidence subreport for a floor under two header levels, page and chapter,
        /// with the same create-if-null and write-back rule as the seismic version. Since both
        /// callers pass an empty parentCapt, a page break occurs only when the chapter header is
        /// created, which is the first call of a run.
        /// </summary>
        private void CreateWinResultPage(ReportGenerationSetting rgs, CustomReport cr, Floor floor, int wall, string parentCapt, string subParentCap, ref XRControl parent, ref XRControl subParent)
        {
            try
            {
                bool isPageBreak = false;

                CustomReport_Evidence_Wind_DIN_EN_3D sub = new CustomReport_Evidence_Wind_DIN_EN_3D();

                if (parent == null && parentCapt != "")
                {
                    parent = sub.AddPageHeader(parentCapt);

                    sub.SetLastBookmark();

                    isPageBreak = true;
                }

                    sub.SetBookmarkParent(parent);

                if (subParent == null)
                {
                    subParent = sub.AddChapterHeader(subParentCap);

                    sub.SetLastBookmark();

                    isPageBreak = true;
                }

                sub.SetBookmarkParent(subParent);

                sub.FillEvidenceWind((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building, floor, wall, cr.options, this);

                if (isPageBreak)
                    cr.AddSubreport(sub, rgs.pageBreak);
                else
                    cr.AddSubreport(sub);
            }
            catch (Exception exc) { }
        }

        #endregion

        #region dialoge

        /// <summary>
        /// FillImage reads its settings from rgs, and the image subreport is appended with the
        /// configured page break; failures are swallowed.
        /// </summary>
        private void CreateVerformImagePage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpiDesc" && option.typ == "String")
                    {
                    }
                }

                CustomReport_VerformImage sub = new CustomReport_VerformImage(cr);

                sub.FillImage(rgs);

                cr.AddSubreport(sub, rgs.pageBreak);
            }
            catch (Exception exc) {}
        }
        #endregion

        #region Abfragen
        /// <summary>
        /// Shows the camera dialog modally and returns true only for OK. Any exception, including a
        /// failed cast of b, returns false.
        /// </summary>
        private bool EditCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            try
            {
                CameraPositionForm dlg = new CameraPositionForm(rgs, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me, opt);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
                return false;
            }
            catch (Exception exc) { return false; }
        }

        /// <summary>
        /// Accepts the setting when rgs.id has at most one segment. Otherwise the second segment
        /// gives a mode index ("Lc3" gives 3), which must be below numberOfEigenmodes: with 4
        /// modes, "X\Lc3" passes and "X\Lc4" fails. A failed parse leaves -1, which passes.
        /// </summary>
        private bool VerifyCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            try
            {
                /// Check lc !!!!!
                string[] template = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (template.Length > 1)
                {
                    int lcIndex = -1;

                    try { lcIndex = Convert.ToInt32(template[1].Replace("Lc", "")); }
                    catch (Exception exc) { }

                    if (lcIndex >= ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes)
                        return false;
                }
                return true;
            }
            catch (Exception exc) { return false; }
        }

        /// <summary>
        /// The dialog receives rgs itself; the result is true only when the user confirms with OK.
        /// </summary>
        private bool EditVerformCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            try
            {
                VerformCameraPositionForm dlg = new VerformCameraPositionForm(rgs, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, opt);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
                return false;
            }
            catch (Exception exc) { return false; }
        }

        /// <summary>
        /// Looks for the first option with description "cpi" and typ "VerformCameraPositionInfo".
        /// It fails when that option is missing, its value is empty, the text cannot be parsed, or
        /// the stored eigenform index is not below numberOfEigenmodes. For example, eigenform 3
        /// with 3 modes fails.
        /// </summary>
        private bool VerifyVerformCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            try
            {
                //Laden der Informationen in einem String und Umwandlung in eine lesebare Struktur 
                string xmlString = "";
                bool foundOption = false;
                foreach (RepGenOption option in rgs.options)
                {
                    if (option.description == "cpi" && option.typ == "VerformCameraPositionInfo")
                    {
                        xmlString = option.value;
                        foundOption = true;
                        break;
                    }
                }
                if (!foundOption)
                    return false;
                        
                if (xmlString == "")
                    return false;

                VerformCameraPositionInfo vcpi = null;
                if (!VerformCameraPositionInfo.StringToXml(xmlString, ref vcpi))
                    return false;
                        

                //Prüfen des Eigenformindex
                if (vcpi.eigenform >= ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes)
                    return false;
                    
                return true;
            }
            catch (Exception exc) { return false; }
        }

        /// <summary>
        /// The as cast passes null for another building type; any exception in filling or adding is
        /// swallowed.
        /// </summary>
        private void CreateJoistDebug(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_JoistDebug sub = new CustomReport_JoistDebug();

                sub.FillData(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM);

                cr.AddSubreport(sub, rgs.pageBreak);
            }
            catch (Exception exc) { }
        }
        #endregion Abfragen

        /// <summary>
        /// Registers the available optimizations by display name, after the base entries. Each
        /// instance is created only to read its Name; the dictionary stores the Type.
        /// Dictionary.Add throws on a duplicate key, and the catch then silently skips every entry
        /// after it.
        /// </summary>
        public override void FillOptimizationList(ref Dictionary<string, Type> optimizationList)
        {
            try
            {
                base.FillOptimizationList(ref optimizationList);

                #region generic
                DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMovePoints movePoints = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMovePoints();
                optimizationList.Add(movePoints.Name, typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMovePoints));

                DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls bevalWalls = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls();
                optimizationList.Add(bevalWalls.Name, typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls));

                //floor.wall.p1 und floor.wall.p2 auf geringe Entfernung positionieren
                DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationWallEndpoints wallEndpoints = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationWallEndpoints();
                optimizationList.Add(wallEndpoints.Name, typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationWallEndpoints));

                // The bevel-wall-endpoint optimization is offered only when Global.IsDebug is set.
                if (Global.IsDebug)
                {
                    DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints bevelWallEndpoints = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints();
                    optimizationList.Add(bevelWallEndpoints.Name, typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints));
                }

                DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMergeWalls mergeWalls = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMergeWalls();
                optimizationList.Add(mergeWalls.Name, typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationMergeWalls));                
                #endregion
            }
            catch (Exception exc) { }
        }

        #region Norm

        public override string Description
        {
            get { return "DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (3D) [x64]"; }
        }

        /// <summary>
        /// Lists up to four norm name/value pairs from resources and skips any entry whose name is
        /// empty.
        /// </summary>
        public override List<KeyValuePair<string, string>> UsedNorms
        {
            get
            {
                List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

                if (Properties.NormDesc.DIN1998_3D_Norm1 != "")
                    list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm1, Properties.NormDesc.DIN1998_3D_Norm1Val));

                if (Properties.NormDesc.DIN1998_3D_Norm2 != "")
                    list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm2, Properties.NormDesc.DIN1998_3D_Norm2Val));

                if (Properties.NormDesc.DIN1998_3D_Norm3 != "")
                    list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm3, Properties.NormDesc.DIN1998_3D_Norm3Val));

                if (Properties.NormDesc.DIN1998_3D_Norm4 != "")
                    list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm4, Properties.NormDesc.DIN1998_3D_Norm4Val));

                return list;
            }
        }

        /// <summary>
        /// Same list as UsedNorms, plus one extra pair when the building's spectrum type is Define.
        /// b must be a BuildingDIN_EN_1998_NA_DE_base: otherwise the as cast gives null and the
        /// member access throws, and this method has no catch.
        /// </summary>
        public override List<KeyValuePair<string, string>> UsedNorms_ext(Building b)
        {
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();

            if (Properties.NormDesc.DIN1998_3D_Norm1 != "")
                list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm1, Properties.NormDesc.DIN1998_3D_Norm1Val));

            if (Properties.NormDesc.DIN1998_3D_Norm2 != "")
                list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm2, Properties.NormDesc.DIN1998_3D_Norm2Val));

            if (Properties.NormDesc.DIN1998_3D_Norm3 != "")
                list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm3, Properties.NormDesc.DIN1998_3D_Norm3Val));

            if (Properties.NormDesc.DIN1998_3D_Norm4 != "")
                list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN1998_3D_Norm4, Properties.NormDesc.DIN1998_3D_Norm4Val));

            if (((BuildingDIN_EN_1998_base)(b as BuildingDIN_EN_1998_NA_DE_base)).SpectrumType == SpectType.Define)
                list.Add(new KeyValuePair<string, string>(Properties.NormDesc.DIN4149_SE_Norm1, Properties.NormDesc.DIN4149_SE_Norm1Val));

            return list;
        }

        public override bool canImport
        {
            get { return true; }
        }

        public override bool resultAfterChange
        {
            //Aktualisierung der Nachweise wird nicht unterstützt
            get { return false; }
        }

        public override bool canOptimize
        {
            get { return true; }
        }

        public override bool hasWallExtraPoints
        {
            get { return true; }
        }

        public override bool singleFloorPlanOnly
        {
            get { return false; }
        }

        public override bool showIsSupporting
        {
            get { return false; }
        }

        /// <summary>
        /// Exposes _evidDescr as an array.
        /// </summary>
        public override string[] EvidenceDescription
        {
            get { return _evidDescr.ToArray(); }
        }

        #endregion
    }
}
