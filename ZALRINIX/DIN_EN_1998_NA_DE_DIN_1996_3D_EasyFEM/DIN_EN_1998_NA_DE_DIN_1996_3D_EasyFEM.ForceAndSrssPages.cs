/*
 * Builds report subreports with stress resultants of joists, walls and supports, and the matching
 * SRSS and earthquake-direction combination pages. The public entry points split rgs.id, a
 * backslash-separated path, strip a fixed prefix and branch on how many segments remain: one
 * segment expands every load case, mode or combination over every floor, two segments pick one
 * index over every floor, and three pick one index and one floor. Each page goes through a private
 * helper that creates a fresh subreport, adds page, chapter and section headers only where still
 * missing, fills the table and appends it to cr. The three header controls travel through ref
 * parameters, so later pages nest under headers made earlier, and callers set subSubParent back to
 * null to open a new section. Exceptions are caught and discarded at both levels.
 */
using System.Linq;
using System;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using reportGeneration;
using Tools;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {

        /// <summary>
        /// Anlegen der Seiten in Abhängig der ausgewählten Reportsettings (Unterzüge)
        /// </summary>
        public DevExpress.XtraReports.UI.XRControl CreateJoistForcePages(CustomReport cr, ReportGenerationSetting rgs, DevExpress.XtraReports.UI.XRControl rootParent, bool isPageHeader = false)
        {
            // Everything runs inside a try whose catch discards the exception and falls through to
            // return null, so a malformed id or missing building data yields null instead of an
            // error.
            try
            {
                // sA keeps every segment of the full id, including the leading group segment, and
                // is read only to choose the page header caption. Example:
                // "StressResultantsJoists\LinearLoadCaseJoist" gives sA =
                // ["StressResultantsJoists", "LinearLoadCaseJoist"].
                string[] sA = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // s is the id without the "StressResultantsJoists\" prefix. Its first segment
                // names the result kind, and any further segments pick a load case and a floor;
                // for the example above s = ["LinearLoadCaseJoist"]. String.Replace removes every
                // occurrence of the prefix, not only a leading one.
                string[] s = rgs.id.Replace("StressResultantsJoists\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // An id made only of separators, or one that is empty after the prefix is removed,
                // produces no pages and returns null.
                if (s.Length == 0)
                    return null;

                // resType is passed on to FillForceTable: 0 for static load cases, 1 for modal
                // results, 2 for action combinations. An unrecognised first segment keeps 0 and is
                // handled like static load cases.
                int resType = 0;
                if (s[0] == "LinearLoadCaseJoist")
                    resType = 0;
                else if (s[0] == "ModalResultJoist")
                    resType = 1;
                else if (s[0] == "EqCombJoist")
                    resType = 2;

                // ltdec holds the long caption used for section headers when whole load cases are
                // expanded. lsdec holds the short name, which becomes the section caption only in
                // the three-segment case.
                string ltdec = "";
                string lsdec = "";

                // These are the page, chapter and section header controls. They start null, are
                // set by the first CreateJoistForcePage call that needs each one, and are reused
                // by later calls through ref.
                XRControl parent = null;
                XRControl subParent = null;
                XRControl subSubParent = null;

                // With a caller-supplied root, no new page header is made, because the helper adds
                // one only while parent is null.
                if (rootParent != null)
                    parent = rootParent;

                // parStr becomes the page header caption. It stays empty unless one of the two
                // branches below sets it, and an empty caption suppresses the page header in the
                // helper.
                string parStr = "";
                if (isPageHeader)
                    parStr = ZALRINIX.Properties.ReportCaption.Schnittgroessen_Unterzuege;

                // If no header was requested but the id has at least two segments, the caption is
                // built as the joist heading, a backslash and the label of the result kind named
                // by sA[1]. An unknown kind leaves only the heading and the trailing backslash.
                if (parStr == "" && sA.Length > 1)
                {
                    isPageHeader = true;
                    parStr = ZALRINIX.Properties.ReportCaption.Schnittgroessen_Unterzuege + "\\";
                    if (sA[1] == "LinearLoadCaseJoist")
                        parStr += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle;
                    else if (sA[1] == "ModalResultJoist")
                        parStr += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse;
                    else if (sA[1] == "EqCombJoist")
                        parStr += ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb;
                }

                // One segment means every load case, mode or combination of the chosen kind, each
                // across every floor.
                if (s.Length == 1)
                {
                    if (resType == 0)
                    {
                        // The index range is 8 fixed indices plus one per floor of cr.building;
                        // for example, 3 floors give i = 0..10. Names come from
                        // GetLongLoadcaseName and GetLoadcaseName with true as second argument.
                        for (int i = 0; i < 8 + cr.building.floors.Count; i++)
                        { // Grundlasten
                            ltdec = GetLongLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            lsdec = GetLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            // An index whose long name contains "---" produces no pages and no
                            // section.
                            if (ltdec.Contains("---"))
                                continue;
                            // Indices 4 to 7 are reported only when windActivated is set; the
                            // other indices always pass this test. With 3 floors and wind off,
                            // indices 0–3 and 8–10 remain before the "---" filter.
                            if (windActivated || (i < 4 || i > 7))
                            {
                                // The floor count comes from gm.pm.preparedBuilding, a different
                                // collection from the cr.building.floors used for the index range
                                // above. Each floor gets its own subreport, and all of them nest
                                // under this load case's section header.
                                for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                                    CreateJoistForcePage(rgs, cr, j, -1, i, resType, parStr, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, ltdec, ref parent, ref subParent, ref subSubParent);

                                // Clearing the section header makes the next load case open a new
                                // section with its own caption, while the page and chapter headers
                                // stay shared.
                                subSubParent = null;
                            }
                        }

                        // In debug mode an extra block of per-floor pages follows, with load case
                        // index -1, result type 3 and the literal caption "STAT".
                        if (Global.IsDebug)
                        {
                            ltdec = "STAT";
                            lsdec = "STAT";
                            for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                                CreateJoistForcePage(rgs, cr, j, -1, -1, 3, parStr, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, ltdec, ref parent, ref subParent, ref subSubParent);

                            subSubParent = null;
                        }

                    }

                    else if (resType == 1)
                    {
                        // Modal results use 2 * numberOfEigenmodes + 4 indices; for example, 5
                        // eigenmodes give i = 0..13. The name lookups get false as second argument
                        // here.
                        for (int i = 0; i < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).numberOfEigenmodes * 2 + 4; i++)
                        { //Eigenmoden
                            ltdec = GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            lsdec = GetLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            if (ltdec.Contains("---"))
                                continue;
                            for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                                CreateJoistForcePage(rgs, cr, j, -1, i, resType, parStr, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, ltdec, ref parent, ref subParent, ref subSubParent);

                            subSubParent = null;
                        }
                    }
                    else if (resType == 2)
                    {
                        // The combination indices into me.buildingForces depend on srssComb: 0
                        // selects 18..25 (eight entries), 1 selects 26..29 and 2 selects 30..33.
                        // Any other value leaves beg = end = 0, so only entry 0 is reported. The
                        // loop bound below is inclusive.
                        int beg = 0;
                        int end = 0;
                        if ((cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).srssComb == 0)
                        {
                            beg = 18;
                            end = 25;
                        }
                        else if ((cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).srssComb == 1)
                        {
                            beg = 26;
                            end = 29;
                        }
                        else if ((cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).srssComb == 2)
                        {
                            beg = 30;
                            end = 33;
                        }
                        for (int i = beg; i <= end; i++)
                        { //Einwirkungs-Kombinationen
                            // The section caption wraps the combination description in
                            // FormatString_Kombination_x, while lsdec keeps the bare description.
                            ltdec = string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).me.buildingForces[i].desc);
                            lsdec = (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).me.buildingForces[i].desc;
                            for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                                CreateJoistForcePage(rgs, cr, j, -1, i, resType, parStr, ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, ltdec, ref parent, ref subParent, ref subSubParent);

                            subSubParent = null;
                        }
                    }
                }

                else if (s.Length == 2)
                {
                    // With two segments, s[1] is "LcJoist" followed by an index. If the remainder
                    // is not an integer, the conversion exception is discarded and lcInd stays -1.
                    int lcInd = -1;
                    try { lcInd = Convert.ToInt32(s[1].Replace("LcJoist", "")); } catch (Exception e) { }
                    if (resType == 0)
                    { //Grundlasten
                        ltdec = GetLongLoadcaseName(lcInd, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        lsdec = GetLoadcaseName(lcInd, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        // parentCapt is "" here, so a page header exists only if rootParent was
                        // given. subSubParent is never cleared, so all floors share one section
                        // captioned with the long name.
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateJoistForcePage(rgs, cr, j, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, ltdec, ref parent, ref subParent, ref subSubParent);
                    }
                    else if (resType == 1)
                    { //Eigenmoden
                        ltdec = GetLongLoadcaseName(lcInd, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        lsdec = GetLoadcaseName(lcInd, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateJoistForcePage(rgs, cr, j, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, ltdec, ref parent, ref subParent, ref subSubParent);
                    }
                    else if (resType == 2)
                    { //Einwirkungs-Kombinationen
                        // The parsed index goes straight into buildingForces here, without the
                        // srssComb range used in the one-segment case.
                        ltdec = string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).me.buildingForces[lcInd].desc);
                        lsdec = (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).me.buildingForces[lcInd].desc;
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateJoistForcePage(rgs, cr, j, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, ltdec, ref parent, ref subParent, ref subSubParent);
                    }
                }
                else if (s.Length == 3)
                {
                    // Three segments add s[2] = "Floor" plus an index. A floor that fails to parse
                    // stays -1 and is passed on unchanged.
                    int lcInd = -1;
                    try { lcInd = Convert.ToInt32(s[1].Replace("LcJoist", "")); } catch (Exception e) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(s[2].Replace("Floor", "")); } catch (Exception e) { }

                    //Grundlasten
                    if (resType == 0)
                    {
                        // Only one page is made, and its section caption is the short load case
                        // name instead of the long one used in the branches above.
                        lsdec = GetLoadcaseName(lcInd, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        CreateJoistForcePage(rgs, cr, floor, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lsdec, ref parent, ref subParent, ref subSubParent);
                    }
                    //Eigenmoden
                    else if (resType == 1)
                    {
                        lsdec = GetLoadcaseName(lcInd, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        CreateJoistForcePage(rgs, cr, floor, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, lsdec, ref parent, ref subParent, ref subSubParent);
                    }
                    //Einwirkungs-Kombinationen
                    else if (resType == 2)
                    {
                        // For combinations the formatted "Kombination" caption is stored in lsdec,
                        // so this section header carries the formatted text, not the bare
                        // description.
                        lsdec = string.Format(ZALRINIX.Properties.Text_DIN_EN_3D.FormatString_Kombination_x, (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).me.buildingForces[lcInd].desc);
                        CreateJoistForcePage(rgs, cr, floor, -1, lcInd, resType, "", ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, lsdec, ref parent, ref subParent, ref subSubParent);
                    }
                }
                // The result is rootParent if one was given, otherwise the page header created by
                // the first page when parStr was non-empty, or null if no page header was created.
                return parent;
            }
            catch (Exception e) { }
            // Reached only after an exception was caught above.
            return null;
        }

        /// <summary>
        /// Erstellen der Seiten mit Schnittgrößen der Vertiklalen elemente 
        /// </summary>
        private void CreateWallForcePage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, int resType, string parentCapt, string subParentCap, string subSubParentCap, ref DevExpress.XtraReports.UI.XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            // newParent records whether this call created a page or chapter header. Only then is
            // the subreport added with rgs.pageBreak, so opening a new section alone uses the
            // plain AddSubreport overload.
            try
            {
                bool newParent = false;

                // Each call builds its own subreport bound to cr. Headers are added to this
                // subreport, and the controls returned are stored through the ref parameters so
                // later calls reuse them.
                CustomReport_WallForce_DIN_EN_3D forcesReport = new CustomReport_WallForce_DIN_EN_3D(cr);
                // A page header is added only when none exists yet and a caption is given. With an
                // empty caption, parent stays as passed in, possibly null.
                if (parent == null && parentCapt != "")
                {
                    parent = forcesReport.AddPageHeader(parentCapt);
                    // Every header is followed by SetLastBookmark before SetBookmarkParent moves
                    // to it, and all three levels keep that order.
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                // SetBookmarkParent is called even when parent was passed in or is still null, so
                // the chapter level is always attached to whatever page header reference is
                // current.
                forcesReport.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    // A missing chapter header is created with subParentCap and also counts as a
                    // new parent for the page-break decision.
                    subParent = forcesReport.AddChapterHeader(subParentCap);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(subParent);
                // The section header is rebuilt whenever the caller has cleared subSubParent. It
                // does not set newParent.
                if (subSubParent == null)
                {
                    subSubParent = forcesReport.AddSectionHeader(subSubParentCap);
                    forcesReport.SetLastBookmark();
                }
                forcesReport.SetBookmarkParent(subSubParent);
                // floor, wall, lc and resType go unchanged to FillForceTable together with
                // cr.options.
                forcesReport.FillForceTable(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, floor, wall, lc, resType, cr.options);
                if (newParent)
                    cr.AddSubreport(forcesReport, rgs.pageBreak);
                else
                    cr.AddSubreport(forcesReport);
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Follows the same header, fill and add sequence as CreateWallForcePage, using a
        /// CustomReport_SupportForce subreport, with support in the place of wall.
        /// </summary>
        private void CreateSupportForcePage(ReportGenerationSetting rgs, CustomReport cr, int floor, int support, int lc, int resType, string parentCapt, string subParentCap, string subSubParentCap, ref DevExpress.XtraReports.UI.XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                bool newParent = false;

                CustomReport_SupportForce forcesReport = new CustomReport_SupportForce(cr);
                if (parent == null && parentCapt != "")
                {
                    parent = forcesReport.AddPageHeader(parentCapt);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = forcesReport.AddChapterHeader(subParentCap);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = forcesReport.AddSectionHeader(subSubParentCap);
                    forcesReport.SetLastBookmark();
                }
                forcesReport.SetBookmarkParent(subSubParent);
                forcesReport.FillForceTable(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, floor, support, lc, resType, cr.options);
                if (newParent)
                    cr.AddSubreport(forcesReport, rgs.pageBreak);
                else
                    cr.AddSubreport(forcesReport);
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Follows the same sequence for joists with CustomReport_JoistForce. CreateJoistForcePages
        /// passes -1 as wall in every call, and resType 3 reaches this method only from its debug
        /// block.
        /// </summary>
        private void CreateJoistForcePage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, int resType, string parentCapt, string subParentCap, string subSubParentCap, ref DevExpress.XtraReports.UI.XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                bool newParent = false;

                CustomReport_JoistForce forcesReport = new CustomReport_JoistForce(cr);
                // CreateJoistForcePages passes a non-empty parStr only in its one-segment branch,
                // so only pages from that branch can create a joist page header here.
                if (parent == null && parentCapt != "")
                {
                    parent = forcesReport.AddPageHeader(parentCapt);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = forcesReport.AddChapterHeader(subParentCap);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = forcesReport.AddSectionHeader(subSubParentCap);
                    forcesReport.SetLastBookmark();
                }
                forcesReport.SetBookmarkParent(subSubParent);
                forcesReport.FillForceTable(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, floor, wall, lc, resType, cr.options);
                if (newParent)
                    cr.AddSubreport(forcesReport, rgs.pageBreak);
                else
                    cr.AddSubreport(forcesReport);
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Entry point without a root header. Since CreateWallSrssPages always passes an empty page
        /// caption, these pages get no page header at all.
        /// </summary>
        public void CreateWallSrssPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateWallSrssPages(cr, rgs, null);
        }
        /// <summary>
        /// Entry point without a root header; as for walls, the support SRSS pages then get no page
        /// header.
        /// </summary>
        public void CreateSupportSrssPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateSupportSrssPages(cr, rgs, null);
        }
        /// <summary>
        /// Entry point without a root header; as for walls, the joist SRSS pages then get no page
        /// header.
        /// </summary>
        public void CreateJoistSrssPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            CreateJoistSrssPages(cr, rgs, null);
        }
        /// <summary>
        /// Reads rgs.id like CreateJoistForcePages but strips "StressResultants\" and produces SRSS
        /// pages for walls. It returns nothing, and it always passes an empty page caption, so the
        /// only page-level header is rootParent.
        /// </summary>
        public void CreateWallSrssPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent)
        {
            // Any exception, including one from an out-of-range index, is discarded and stops page
            // creation at that point.
            try
            {
                string[] sA = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // Example: "StressResultants\SRSS\Comb1\Floor2" gives s = ["SRSS", "Comb1",
                // "Floor2"].
                string[] s = rgs.id.Replace("StressResultants\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 0)
                    return;

                XRControl parent = null;
                XRControl subParent = null;
                XRControl subSubParent = null;

                if (rootParent != null)
                    parent = rootParent;

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bu = (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM);

                if (s.Length == 1)
                {
                    bool topSRSS = true;
                    string cap = "";
                    // Only the exact segment "SRSS" selects the SRSS tables. Any other first
                    // segment is treated as a combination of earthquake directions, with the
                    // matching chapter caption.
                    if (s[0] == "SRSS")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }


                    // The upper bound is exclusive here. SRSS covers buildingForces 0 and 1, and
                    // direction combinations cover 2..9 (eight entries).
                    int beg = 0;
                    int end = 0;
                    if (topSRSS)
                    {
                        beg = 0;
                        end = 2;
                    }
                    else
                    {
                        beg = 2;
                        end = 10;
                    }

                    for (int i = beg; i < end; i++)
                    {
                        // In this branch the section caption is the bare description, without
                        // FormatString_Kombination_x.
                        var parCapt = bu.me.buildingForces[i].desc;
                        // topSRSS is passed as the srss argument, wall is -1, and the empty page
                        // caption keeps parent as it came in.
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateWallSrssPage(rgs, cr, j, -1, i, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);

                        // Clearing the section header gives each combination its own section under
                        // the one shared chapter.
                        subSubParent = null;
                    }
                }
                else if (s.Length == 2)
                {
                    // With two segments, s[1] is "Comb" followed by an index into buildingForces.
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSS")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int lcInd = -1;
                    // A non-numeric remainder leaves lcInd at -1.
                    try { lcInd = Convert.ToInt32(s[1].Replace("Comb", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    // subSubParent is not cleared here, so every floor of this combination shares
                    // one section.
                    for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                        CreateWallSrssPage(rgs, cr, j, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
                else if (s.Length == 3)
                {
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSS")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    // With three segments, s[1] gives the combination and s[2] the floor; both
                    // stay -1 if parsing fails.
                    int lcInd = -1;
                    try { lcInd = Convert.ToInt32(s[1].Replace("Comb", "")); } catch (Exception e) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(s[2].Replace("Floor", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    // Exactly one page is requested, for the parsed floor.
                    CreateWallSrssPage(rgs, cr, floor, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Works like CreateWallSrssPages for supports. It strips "StressResultantsSupports\",
        /// recognises "SRSSSup" as the SRSS keyword and expects "CombSup" before an index.
        /// </summary>
        public void CreateSupportSrssPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent)
        {
            try
            {
                string[] sA = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                string[] s = rgs.id.Replace("StressResultantsSupports\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 0)
                    return;

                XRControl parent = null;
                XRControl subParent = null;
                XRControl subSubParent = null;

                if (rootParent != null)
                    parent = rootParent;

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bu = (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM);

                if (s.Length == 1)
                {
                    bool topSRSS = true;
                    string cap = "";
                    // Only the exact "SRSSSup" selects SRSS; any other first segment gives the
                    // earthquake-direction combinations.
                    if (s[0] == "SRSSSup")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }


                    // Same end-exclusive ranges as for walls: 0..1 for SRSS, 2..9 otherwise.
                    int beg = 0;
                    int end = 0;
                    if (topSRSS)
                    {
                        beg = 0;
                        end = 2;
                    }
                    else
                    {
                        beg = 2;
                        end = 10;
                    }

                    for (int i = beg; i < end; i++)
                    {
                        var parCapt = bu.me.buildingForces[i].desc;
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateSupportSrssPage(rgs, cr, j, -1, i, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);

                        // Clearing the section header starts a new section for the next
                        // combination.
                        subSubParent = null;
                    }
                }
                else if (s.Length == 2)
                {
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSSSup")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int lcInd = -1;
                    // The index follows "CombSup"; a non-numeric remainder leaves -1.
                    try { lcInd = Convert.ToInt32(s[1].Replace("CombSup", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                        CreateSupportSrssPage(rgs, cr, j, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
                else if (s.Length == 3)
                {
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSSSup")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int lcInd = -1;
                    try { lcInd = Convert.ToInt32(s[1].Replace("CombSup", "")); } catch (Exception e) { }
                    int floor = -1;
                    // The floor follows "Floor"; a non-numeric remainder leaves -1.
                    try { floor = Convert.ToInt32(s[2].Replace("Floor", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    CreateSupportSrssPage(rgs, cr, floor, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Works like CreateWallSrssPages for joists, using "SRSSJoist" and "CombJoist". It strips
        /// the same "StressResultantsJoists\" prefix as CreateJoistForcePages, so the first
        /// remaining segment decides which kind of page the id describes.
        /// </summary>
        public void CreateJoistSrssPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent)
        {
            try
            {
                string[] sA = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                string[] s = rgs.id.Replace("StressResultantsJoists\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length == 0)
                    return;

                XRControl parent = null;
                XRControl subParent = null;
                XRControl subSubParent = null;

                if (rootParent != null)
                    parent = rootParent;

                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM bu = (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM);

                if (s.Length == 1)
                {
                    bool topSRSS = true;
                    string cap = "";
                    // Only the exact "SRSSJoist" selects SRSS; any other first segment gives the
                    // earthquake-direction combinations.
                    if (s[0] == "SRSSJoist")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }


                    // Same end-exclusive ranges as for walls: 0..1 for SRSS, 2..9 otherwise.
                    int beg = 0;
                    int end = 0;
                    if (topSRSS)
                    {
                        beg = 0;
                        end = 2;
                    }
                    else
                    {
                        beg = 2;
                        end = 10;
                    }

                    for (int i = beg; i < end; i++)
                    {
                        var parCapt = bu.me.buildingForces[i].desc;
                        for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                            CreateJoistSrssPage(rgs, cr, j, -1, i, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);

                        subSubParent = null;
                    }
                }
                else if (s.Length == 2)
                {
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSSJoist")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int lcInd = -1;
                    // The index follows "CombJoist"; a non-numeric remainder leaves -1.
                    try { lcInd = Convert.ToInt32(s[1].Replace("CombJoist", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    for (int j = 0; j < (cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM).gm.pm.preparedBuilding.floors.Count; j++)
                        CreateJoistSrssPage(rgs, cr, j, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
                else if (s.Length == 3)
                {
                    bool topSRSS = true;
                    string cap = "";
                    if (s[0] == "SRSSJoist")
                    {
                        topSRSS = true;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_SRSS;
                    }
                    else
                    {
                        topSRSS = false;
                        cap = ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_SRSSPage_Label_KombinationErdbebenrichtungen;
                    }

                    int lcInd = -1;
                    try { lcInd = Convert.ToInt32(s[1].Replace("CombJoist", "")); } catch (Exception e) { }
                    int floor = -1;
                    // The floor follows "Floor"; a non-numeric remainder leaves -1.
                    try { floor = Convert.ToInt32(s[2].Replace("Floor", "")); } catch (Exception e) { }
                    string parCapt = string.Format(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, bu.me.buildingForces[lcInd].desc);
                    CreateJoistSrssPage(rgs, cr, floor, -1, lcInd, topSRSS, "", cap, parCapt, ref parent, ref subParent, ref subSubParent);
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Uses the same header sequence as the force pages, with a CustomReport_Wall_SRSS
        /// subreport. Instead of a result type it passes srss to FillSrssTables: true for the SRSS
        /// tables, false for earthquake-direction combinations.
        /// </summary>
        private void CreateWallSrssPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, bool srss, string parentCapt, string subParentCap, string subSubParentCap, ref DevExpress.XtraReports.UI.XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                bool newParent = false;

                CustomReport_Wall_SRSS forcesReport = new CustomReport_Wall_SRSS(cr);
                // CreateWallSrssPages always passes "" as parentCapt, so from there this branch
                // never runs and parent stays rootParent or null.
                if (parent == null && parentCapt != "")
                {
                    parent = forcesReport.AddPageHeader(parentCapt);
                    forcesReport.SetLastBookmark();
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = forcesReport.AddChapterHeader(subParentCap);
                    forcesReport.SetLastBookmark();
                    // Coming from CreateWallSrssPages, creating the chapter header is the only way
                    // newParent turns true. The first page of each such call therefore gets the
                    // page-break overload, and later pages do not.
                    newParent = true;
                }
                forcesReport.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = forcesReport.AddSectionHeader(subSubParentCap);
                    forcesReport.SetLastBookmark();
                }
                forcesReport.SetBookmarkParent(subSubParent);
                // lc is the buildingForces index chosen by the caller, and wall is -1 from every
                // caller shown.
                forcesReport.FillSrssTables(cr.building as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, floor, wall, lc, srss, cr.options);
                if (newParent)
                    cr.AddSubreport(forcesReport, rgs.pageBreak);
                else
                    cr.AddSubreport(forcesReport);
            }
            catch (Exception e) { }
        }
    }
}
