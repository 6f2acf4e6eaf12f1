/*
 * Builds the report sections that show internal forces for walls and supports, using the path in
 * rgs.id split at backslashes. After the section prefix is removed, the first path segment picks
 * the result family: linear load cases, modal results or earthquake combinations. The number of
 * remaining segments picks the scope. One segment means every case for every floor, two means one
 * case for every floor, and three means one case for one floor. Every page call shares rootPage,
 * rootTable and previousTable by ref, so one call builds on what the last one left. The method
 * returns the root page, or null if anything throws.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using EasyFEM;
using EasyFEMSharp;
using ZALRINIX.Properties;
using System;
using System.Linq;
using static ZALRINIX.DIN_EN_1998_basics;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {

        /// <summary>
        /// Convenience overload: with a null root parent, rootPage starts as null and isPageHeader
        /// stays false, so the label comes only from the id path.
        /// </summary>
        public void CreateSupportForcePages(CustomReport cr, ReportGenerationSetting rgs) { CreateSupportForcePages(cr, rgs, null); }

        /// <summary>
        /// Convenience overload that passes null as the root parent.
        /// </summary>
        public void CreateJoistForcePages(CustomReport cr, ReportGenerationSetting rgs) { CreateJoistForcePages(cr, rgs, null); }

        /// <summary>
        /// Turns the wall path in rgs.id into one CreateWallForcePage call per load case and floor
        /// in scope. If rootParent is given, pages go under it; otherwise rootPage starts as null.
        /// The returned control is whatever rootPage holds after all calls. If parsing or any page
        /// call throws, the result is null.
        /// </summary>
        public XRControl CreateWallForcePages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent, bool isPageHeader = false)
        {
            try
            {
                // idSplit keeps the leading section segment and is used only for the label.
                // idSplitNoPrefix drops it and drives the scope. For example,
                // "StressResultants\LinearLoadCase\Lc3\Floor1" gives four and three segments
                // respectively. Empty entries are removed, so doubled or trailing backslashes do
                // not add segments.
                var idSplit = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                var idSplitNoPrefix = rgs.id.Replace("StressResultants\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                // An id that is empty, or holds only the prefix, has nothing to report.
                if (idSplitNoPrefix.Length == 0)
                    return null;

                // A first segment that matches none of the three names keeps the default 0 and is
                // handled as linear load cases.
                int caseType = 0; //0 = LC, 1 = MR, 2 = EQ

                if (idSplitNoPrefix[0] == "LinearLoadCase")
                    caseType = 0;
                else if (idSplitNoPrefix[0] == "ModalResult")
                    caseType = 1;
                else if (idSplitNoPrefix[0] == "EqComb")
                    caseType = 2;

                // lcDesc is the long description passed to the page. loadcase holds the short name
                // and is passed on only in the single-floor branch.
                string lcDesc = "";
                string loadcase = "";
                // These three are passed by ref to every page call, so the rest of the report
                // continues from the page and table state left by the previous call.
                XRControl rootPage = null;
                XRControl rootTable = null;
                XRControl previousTable = null;

                if (rootParent != null)
                    rootPage = rootParent;

                // The label is passed only in the "all cases" branch. The single-case branches
                // pass an empty label instead.
                string label = "";

                if (isPageHeader)
                    label = ReportCaption.Schnittgroessen;

                // With no header flag but a deeper path, the label becomes the caption, a
                // backslash, and the category text for the family named in idSplit[1]. An unknown
                // family leaves just the caption and the backslash.
                if (label == "" && idSplit.Length > 1)
                {
                    isPageHeader = true;

                    label = ReportCaption.Schnittgroessen + "\\";
                    if (idSplit[1] == "LinearLoadCase")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle;
                    else if (idSplit[1] == "ModalResult")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse;
                    else if (idSplit[1] == "EqComb")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb;
                }

                //Alle
                if (idSplitNoPrefix.Length == 1)
                {
                    // Linear indices run from 0 to 7 + floors.Count. For example, with 3 floors j
                    // takes the values 0 to 10. This bound uses cr.building.floors, while the
                    // inner loop uses the prepared building's floors.
                    if (caseType == 0)
                    {
                        for (int j = 0; j < 8 + cr.building.floors.Count; j++)
                        {
                            lcDesc = GetLongLoadcaseName(j, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            loadcase = GetLoadcaseName(j, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                            // A long name containing "---" marks an index with no usable case, so
                            // it gets no pages.
                            if (!lcDesc.Contains("---"))
                            {
                                // Indices 4 to 7 are skipped when wind is off. This check only
                                // runs for names that passed the "---" test.
                                if (!windActivated && (j >= 4 && j <= 7))
                                    continue;

                                // One page call per prepared floor, all sharing the same label,
                                // category text and case description.
                                for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                    CreateWallForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                                // Clearing previousTable after the last floor of a case means the
                                // next case's first page call receives null instead of this case's
                                // last table.
                                previousTable = null;
                            }
                        }

                        // Debug builds add one more pass with case type 3 and index -1, labelled
                        // "STAT", after all regular linear cases.
                        if (Global.IsDebug)
                        {
                            lcDesc = "STAT";
                            loadcase = "STAT";

                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                CreateWallForcePage(rgs, cr, i, -1, -1, 3, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                            previousTable = null;
                        }
                    }
                    else if (caseType == 1)
                    {
                        // The modal index count is twice the number of eigenmodes plus four. For
                        // example, 5 eigenmodes give j from 0 to 13. Names containing "---" are
                        // skipped as in the linear branch, but no wind filter applies here.
                        for (int j = 0; j < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).numberOfEigenmodes * 2 + 4; j++)
                        {
                            lcDesc = GetLongLoadcaseName(j, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            loadcase = GetLoadcaseName(j, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                            if (!lcDesc.Contains("---"))
                            {
                                for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                    CreateWallForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                                previousTable = null;
                            }
                        }
                    }
                    else if (caseType == 2)
                    {
                        // srssComb selects an inclusive range of buildingForces indices. A value
                        // of 0 gives 18 to 25 (eight combinations), 1 gives 26 to 29, and 2 gives
                        // 30 to 33. Any other value leaves start and stop at 0, so the loop runs
                        // exactly once with j = 0.
                        int start = 0;
                        int stop = 0;

                        if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 0)
                        {
                            start = 18;
                            stop = 25;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 1)
                        {
                            start = 26;
                            stop = 29;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 2)
                        {
                            start = 30;
                            stop = 33;
                        }

                        for (int j = start; j <= stop; j++)
                        {
                            // The page gets the combination's desc wrapped in the localized format
                            // string. loadcase keeps the bare desc.
                            lcDesc = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[j].desc);
                            loadcase = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[j].desc;

                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                CreateWallForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                            previousTable = null;
                        }
                    }
                }
                else if (idSplitNoPrefix.Length == 2)
                {
                    // The second segment has "Lc" removed and is parsed, so "Lc7" gives 7. Text
                    // that does not parse is swallowed and leaves -1, which is then passed on as
                    // the case index.
                    int index = -1;

                    try { index = Convert.ToInt32(idSplitNoPrefix[1].Replace("Lc", "")); } catch (Exception) { }

                    // A single case needs no previousTable reset, because no further case follows
                    // in this call.
                    if (caseType == 0)
                    {
                        lcDesc = GetLongLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        loadcase = GetLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        // The label is empty here, unlike in the "all cases" branch.
                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateWallForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 1)
                    {
                        lcDesc = GetLongLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        loadcase = GetLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateWallForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 2)
                    {
                        // For combinations, the parsed index goes straight into buildingForces
                        // with no range check before the lookup.
                        lcDesc = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc);
                        loadcase = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc;

                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateWallForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                }
                else if (idSplitNoPrefix.Length == 3)
                {
                    // Both segments are parsed the same way: "Lc3" and "Floor2" give index 3 and
                    // floor 2. Either one falls back to -1 if parsing fails.
                    int index = -1;
                    try { index = Convert.ToInt32(idSplitNoPrefix[1].Replace("Lc", "")); } catch (Exception) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(idSplitNoPrefix[2].Replace("Floor", "")); } catch (Exception) { }

                    if (caseType == 0)
                    {
                        // Only one page is made, for the given floor. The short load case name is
                        // passed where the other branches pass the long description.
                        loadcase = GetLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        CreateWallForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 1)
                    {
                        loadcase = GetLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        CreateWallForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 2)
                    {
                        // For combinations, the formatted "combination" text is the description
                        // passed to the single page.
                        loadcase = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc);

                        CreateWallForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                }

                // This is rootParent if one was given. Otherwise it is whatever the page calls
                // stored through the ref, and it stays null if none of them set it.
                return rootPage;

            }
            catch (Exception)
            {

                return null;
            }

        }

        /// <summary>
        /// Support counterpart of CreateWallForcePages. It parses the path the same way, but uses
        /// the "StressResultantsSupports" prefix, segment names ending in "Sup", and index segments
        /// prefixed "LcSup". It sends every page to CreateSupportForcePage. The return value and
        /// the null-on-exception rule match the wall version.
        /// </summary>
        public XRControl CreateSupportForcePages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent, bool isPageHeader = false)
        {
            try
            {
                var idSplit = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                // For example, "StressResultantsSupports\EqCombSup\LcSup20" leaves the two
                // segments "EqCombSup" and "LcSup20".
                var idSplitNoPrefix = rgs.id.Replace("StressResultantsSupports\\", "").Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (idSplitNoPrefix.Length == 0)
                    return null;

                // Unrecognised family names fall back to 0, the linear load cases, as in the wall
                // method.
                int caseType = 0; //0 = LC, 1 = MR, 2 = EQ

                if (idSplitNoPrefix[0] == "LinearLoadCaseSup")
                    caseType = 0;
                else if (idSplitNoPrefix[0] == "ModalResultSup")
                    caseType = 1;
                else if (idSplitNoPrefix[0] == "EqCombSup")
                    caseType = 2;

                string lcDesc = "";
                string loadcase = "";
                XRControl rootPage = null;
                XRControl rootTable = null;
                XRControl previousTable = null;

                // With rootParent supplied, every support page is added under the caller's
                // control. Without it, the first page call can set rootPage through the ref.
                if (rootParent != null)
                    rootPage = rootParent;

                string label = "";

                if (isPageHeader)
                    label = ReportCaption.Schnittgroessen_Stuetzen;

                // The label uses the support caption but reuses the wall category texts for the
                // three families.
                if (label == "" && idSplit.Length > 1)
                {
                    isPageHeader = true;

                    label = ReportCaption.Schnittgroessen_Stuetzen + "\\";
                    if (idSplit[1] == "LinearLoadCaseSup")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle;
                    else if (idSplit[1] == "ModalResultSup")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse;
                    else if (idSplit[1] == "EqCombSup")
                        label += Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb;
                }

                //Alle
                if (idSplitNoPrefix.Length == 1)
                {
                    if (caseType == 0)
                    {
                        // Same index range as for walls: 8 plus the building's floor count. Names
                        // containing "---" are skipped, and indices 4 to 7 are skipped when wind
                        // is off.
                        for (int j = 0; j < 8 + cr.building.floors.Count; j++)
                        {
                            lcDesc = GetLongLoadcaseName(j, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            loadcase = GetLoadcaseName(j, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                            if (!lcDesc.Contains("---"))
                            {
                                if (!windActivated && (j >= 4 && j <= 7))
                                    continue;

                                for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                    CreateSupportForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                                // Resetting previousTable starts the next load case without a link
                                // to this case's last table.
                                previousTable = null;
                            }
                        }

                        // The debug-only extra pass uses case type 3 and index -1 for support
                        // pages as well.
                        if (Global.IsDebug)
                        {
                            lcDesc = "STAT";
                            loadcase = "STAT";

                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                CreateSupportForcePage(rgs, cr, i, -1, -1, 3, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                            previousTable = null;
                        }
                    }
                    else if (caseType == 1)
                    {
                        // Modal indices run up to twice the eigenmode count plus three. Only "---"
                        // names are filtered here.
                        for (int j = 0; j < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).numberOfEigenmodes * 2 + 4; j++)
                        {
                            lcDesc = GetLongLoadcaseName(j, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                            loadcase = GetLoadcaseName(j, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                            if (!lcDesc.Contains("---"))
                            {
                                for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                    CreateSupportForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                                previousTable = null;
                            }
                        }
                    }
                    else if (caseType == 2)
                    {
                        int start = 0;
                        int stop = 0;

                        // Same srssComb ranges as for walls: 18 to 25, 26 to 29, or 30 to 33. Any
                        // other value runs index 0 once.
                        if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 0)
                        {
                            start = 18;
                            stop = 25;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 1)
                        {
                            start = 26;
                            stop = 29;
                        }
                        else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).srssComb == 2)
                        {
                            start = 30;
                            stop = 33;
                        }

                        for (int j = start; j <= stop; j++)
                        {
                            lcDesc = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[j].desc);
                            loadcase = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[j].desc;

                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                                CreateSupportForcePage(rgs, cr, i, -1, j, caseType, label, Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, lcDesc, ref rootPage, ref rootTable, ref previousTable);

                            // Cleared after each combination, for the same reason as in the other
                            // loops.
                            previousTable = null;
                        }
                    }
                }
                else if (idSplitNoPrefix.Length == 2)
                {
                    int index = -1;

                    // "LcSup12" becomes "12" and parses to 12. A failed parse leaves -1 and is not
                    // reported.
                    try { index = Convert.ToInt32(idSplitNoPrefix[1].Replace("LcSup", "")); } catch (Exception) { }

                    if (caseType == 0)
                    {
                        lcDesc = GetLongLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        loadcase = GetLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateSupportForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 1)
                    {
                        lcDesc = GetLongLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);
                        loadcase = GetLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateSupportForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 2)
                    {
                        // The parsed index selects the combination directly from buildingForces.
                        lcDesc = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc);
                        loadcase = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc;

                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).gm.pm.preparedBuilding.floors.Count; i++)
                            CreateSupportForcePage(rgs, cr, i, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, lcDesc, ref rootPage, ref rootTable, ref previousTable);
                    }
                }
                else if (idSplitNoPrefix.Length == 3)
                {
                    int index = -1;
                    // Three segments give one case on one floor. "LcSup" and "Floor" are stripped
                    // before parsing, and a failed parse leaves -1.
                    try { index = Convert.ToInt32(idSplitNoPrefix[1].Replace("LcSup", "")); } catch (Exception) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(idSplitNoPrefix[2].Replace("Floor", "")); } catch (Exception) { }

                    if (caseType == 0)
                    {
                        // As for walls, the single-floor page gets the short case name rather than
                        // the long description.
                        loadcase = GetLoadcaseName(index, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        CreateSupportForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatischeLastfaelle, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 1)
                    {
                        loadcase = GetLoadcaseName(index, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building);

                        CreateSupportForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_ModaleErgebnisse, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                    else if (caseType == 2)
                    {
                        // The formatted combination text becomes the description for the single
                        // support page.
                        loadcase = string.Format(Text_DIN_EN_3D.FormatString_Kombination_x, ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building).me.buildingForces[index].desc);

                        CreateSupportForcePage(rgs, cr, floor, -1, index, caseType, "", Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_WallForcePages_Label_StatKomb, loadcase, ref rootPage, ref rootTable, ref previousTable);
                    }
                }

                // This is the caller's parent, or the page stored by the ref calls, or null if
                // none of them set it.
                return rootPage;

            }
            catch (Exception)
            {

                // Any failure anywhere in the method results in a null return, with no partial
                // support section.
                return null;
            }

        }
    }
}
