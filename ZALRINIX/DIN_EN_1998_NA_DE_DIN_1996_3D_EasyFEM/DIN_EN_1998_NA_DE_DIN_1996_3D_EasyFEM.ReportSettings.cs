/*
 * Builds the tree of report sections that can be offered for a building under the earthquake and
 * wind checks, and maps each section id to the method that generates its pages. After the base
 * class fills its entries, the method registers edit and verify handlers for the eigenform and
 * deformation image sections and counts walls, supports and joists over all floors. Only once the
 * computational evidence has been done does it append top-level ReportGenerationSetting nodes to
 * Basics.extendedBuildingData.availableReportSettings, with children nested through each node's
 * settings list and parent field. Each node id is also a genSubDict key, and a child id is its
 * parent's id plus a backslash segment. Which branches appear depends on EqActivated,
 * WindActivated, the element counts, srssComb and a few other flags, and any exception ends the
 * build silently.
 */
using EasyFEM;
using System;
using System.Linq;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {
        #region overrides

        /// <summary>
        /// Reads EqActivated, WindActivated, ComputationalEvidenceDone, the building's floors and
        /// the building's result data. From the srssComb test onward, b is cast to
        /// Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, so those values must already be in place
        /// when this runs.
        /// </summary>
        public override void FillReportAvailableSettings(Building b, Options options)
        {
            // The whole body sits in one try block whose catch is empty. An exception at any step
            // ends the method quietly. Nodes and dictionary entries added before that step stay in
            // place, so the tree can be left partly built. A failed cast of b or a buildingForces
            // index the collection cannot serve are examples of such a step.
            try
            {
                // The base entries come first, so the sections below are appended after them in
                // availableReportSettings. They also go into the same editSubDict, verifySubDict
                // and genSubDict, so an id used by both the base class and this method would be
                // added to those dictionaries twice.
                base.FillReportAvailableSettings(b, options);

                // Edit and verify handlers are keyed by the root id "Eigenform" only. The per-mode
                // children created later carry useRootForVerifyEdit instead of getting entries of
                // their own. These pairs are registered even when ComputationalEvidenceDone is
                // false and the matching sections are never created.
                editSubDict.Add("Eigenform", EditCameraPositionInfo);
                verifySubDict.Add("Eigenform", VerifyCameraPositionInfo);

                // The VerformImage section itself is added near the end of the evidence branch,
                // with no further condition once that branch runs.
                editSubDict.Add("VerformImage", EditVerformCameraPositionInfo);
                verifySubDict.Add("VerformImage", VerifyVerformCameraPositionInfo);

                // The three variables hold the node currently being built at each tree level:
                // repGenSetting is the top-level section, repGenSetting2 its current child, and
                // repGenSetting3 a grandchild. They are reassigned section by section. Each child
                // id is built from whatever node the parent variable holds at that moment, so a
                // parent must be reassigned before its children are created.
                ReportGenerationSetting repGenSetting = null, repGenSetting2 = null, repGenSetting3 = null;
                // These totals over all floors decide which stress-resultant sections exist:
                // walls, supports and joists each get a section only when their total is above
                // zero.
                int numberSup = 0, numberJoist = 0, numberWall = 0;

                // Example: two floors holding 4 and 3 walls give numberWall = 7, so the wall
                // section is built. If no floor has a support, numberSup stays 0 and the support
                // section is skipped. With an empty floors list all three totals stay 0.
                foreach (var floor in b.floors)
                {
                    numberSup += floor.supports.Count;
                    numberJoist += floor.joists.Count;
                    numberWall += floor.walls.Count;
                }

                // True only in a wind-only run, with wind on and earthquake off. Eq on gives false
                // whatever wind is; Eq off and wind on gives true; both off gives false. When
                // true, the frequency, eigenform and evidence graphic sections are left out. With
                // both loadings off they are still added.
                var useNoEqActivated = !EqActivated && WindActivated;

                // Without computed evidence, nothing is added beyond the base entries and the two
                // handler pairs. The sections below read result data such as buildingForces
                // entries and numberOfEigenmodes.
                if (ComputationalEvidenceDone == true)
                {
                    // Each section follows the same steps: set the long and short captions, a
                    // unique id, commonEdit "PageBreak" and a page break; insert the node into the
                    // tree; then add a genSubDict entry from the id to the generator that draws
                    // its pages. Top-level nodes go into availableReportSettings and have no
                    // parent set.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_FloorMass_longDescr;
                    repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_FloorMass_shortDescr;
                    repGenSetting.id = "FloorMass";
                    repGenSetting.commonEdit = "PageBreak";
                    // BeforeBand is the DevExpress XtraReports value for a break placed before the
                    // band.
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;


                    // Adding to availableReportSettings makes FloorMass a top-level entry.
                    // Top-level entries sit in that list in the order of these Add calls:
                    // FloorMass, RootLoads, LoadCases, then the optional stress-resultant sections
                    // and so on.
                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    // The id is the key to the page generator, so the same id string must not be
                    // registered twice anywhere in the tree, base-class ids included.
                    genSubDict.Add(repGenSetting.id, CreateFloorMassPage);

                    // RootLoads has its own generator, CreateLoadPages. It always gets a child for
                    // vertical loads, and a child for wind loads when wind is on.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.ReportCaption.Lasten;
                    repGenSetting.shortDescription = Properties.ReportCaption.Lasten;
                    repGenSetting.id = "RootLoads";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    // The variable still holds the RootLoads node through the children below, and
                    // their ids are built from it.
                    genSubDict.Add(repGenSetting.id, CreateLoadPages);

                    repGenSetting2 = new ReportGenerationSetting();
                    repGenSetting2.longDescription = Properties.ReportCaption.vertikale_Lasten;
                    repGenSetting2.shortDescription = Properties.ReportCaption.vertikale_Lasten;
                    // In C# the literal "\\" is one backslash, so this id reads RootLoads\Loads.
                    // Each nested id repeats the full path of its parent, so two siblings stay
                    // distinct as long as their last segments differ.
                    repGenSetting2.id = repGenSetting.id + "\\Loads";
                    repGenSetting2.commonEdit = "PageBreak";
                    repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                    // Children are linked both ways: the parent field points up, and the parent's
                    // settings list holds the child.
                    repGenSetting2.parent = repGenSetting;

                    repGenSetting.settings.Add(repGenSetting2);
                    genSubDict.Add(repGenSetting2.id, CreateLoadsPage);

                    // The wind load page exists only when wind loading is switched on. Its id is
                    // RootLoads\WindLoads and its generator is CreateWindLoadsPage.
                    if (WindActivated == true)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.ReportCaption.Windlasten;
                        repGenSetting2.shortDescription = Properties.ReportCaption.Windlasten;
                        repGenSetting2.id = repGenSetting.id + "\\WindLoads";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateWindLoadsPage);
                    }


                    // LoadCases groups the combination pages. It gets one child for earthquake
                    // combinations and two for wind combinations, each present only with its
                    // loading on. With neither loading on, LoadCases has no children but keeps its
                    // own generator.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.ReportCaption.Lastfallkombinationen;
                    repGenSetting.shortDescription = Properties.ReportCaption.Lastfallkombinationen;
                    repGenSetting.id = "LoadCases";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    genSubDict.Add(repGenSetting.id, CreateLoadCasesPages);

                    // The earthquake child uses CreateLoadCasesPage, a different generator from
                    // the parent's CreateLoadCasesPages.
                    if (EqActivated == true)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.ReportCaption.Lastfallkombinationen_EQ;
                        repGenSetting2.shortDescription = Properties.ReportCaption.Lastfallkombinationen_EQ;
                        repGenSetting2.id = repGenSetting.id + "\\LcEQ";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateLoadCasesPage);
                    }

                    if (WindActivated == true)
                    {
                        // With wind on, two children follow in this order: LcWind, drawn by
                        // CreateWindLoadCasesPage, and LcChar, drawn by CreateCharLoadCasesPage.
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
                        repGenSetting2.shortDescription = Properties.ReportCaption.Lastfallkombinationen_staendig;
                        repGenSetting2.id = repGenSetting.id + "\\LcWind";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateWindLoadCasesPage);

                        // The variable is reused for the second wind child after the first has
                        // been attached and registered, so the first one is still reachable
                        // through LoadCases.settings.
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
                        repGenSetting2.shortDescription = Properties.ReportCaption.Lastfallkombinationen_selten;
                        repGenSetting2.id = repGenSetting.id + "\\LcChar";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateCharLoadCasesPage);
                    }
                    // combStart and combEnd form an inclusive range of buildingForces indexes. The
                    // EqComb loops, the EqResults loop and the EvidenceGraphic loop all reuse it.
                    // srssComb 0 gives 18..25 (8 entries), 1 gives 26..29 (4 entries), and 2 gives
                    // 30..33 (4 entries). Any other value leaves both at 0, so those loops then
                    // run exactly once, for index 0.
                    int combStart = 0, combEnd = 0;
                    // This is the first cast of b in the method. If b is not a
                    // Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, an InvalidCastException ends
                    // the method here. At that point FloorMass, RootLoads and LoadCases with their
                    // children are already in the tree.
                    if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).srssComb == 0)
                    {
                        // Both bounds are inclusive, so the loops using them run combEnd -
                        // combStart + 1 times, here 25 - 18 + 1 = 8.
                        combStart = 18;
                        combEnd = 25;
                    }
                    else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).srssComb == 1)
                    {
                        combStart = 26;
                        combEnd = 29;
                    }
                    else if (((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).srssComb == 2)
                    {
                        combStart = 30;
                        combEnd = 33;
                    }



                    // The wall section is built only when some floor has walls. It always holds
                    // the linear load cases. With earthquake on, it also holds the modal results,
                    // the SRSS results, the SRSS combinations and the earthquake combinations, in
                    // that order.
                    if (numberWall > 0)
                    {
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.longDescription = Properties.ReportCaption.Schnittgroessen;
                        repGenSetting.shortDescription = Properties.ReportCaption.Schnittgroessen;
                        repGenSetting.id = "StressResultants";
                        repGenSetting.commonEdit = "PageBreak";
                        repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                        genSubDict.Add(repGenSetting.id, CreateWallStressResultantsPages);

                        // The linear load case group is the first child of StressResultants and is
                        // present whenever the section is.
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                        // The id is StressResultants\LinearLoadCase. The group is mapped to
                        // CreateWallForcePages, the same generator as each load case below it.
                        repGenSetting2.id = repGenSetting.id + "\\LinearLoadCase";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateWallForcePages);

                        // There is one child per linear load case: 8 plus one per floor. With 3
                        // floors, i runs from 0 to 10, giving 11 children with ids
                        // StressResultants\LinearLoadCase\Lc0 to \Lc10. All three linear loops
                        // pass true to GetLongLoadcaseName and GetLoadcaseName, while the modal
                        // loops pass false.
                        for (int i = 0; i < 8 + b.floors.Count; i++)
                        {
                            repGenSetting3 = new ReportGenerationSetting();
                            repGenSetting3.longDescription = GetLongLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.shortDescription = GetLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.id = repGenSetting2.id + "\\Lc" + i.ToString();
                            repGenSetting3.commonEdit = "PageBreak";
                            repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            // The child is attached to its parent, and its parent field set,
                            // before FillLoadCaseWall runs, so that call receives a node that is
                            // already in the tree.
                            repGenSetting2.settings.Add(repGenSetting3);
                            repGenSetting3.parent = repGenSetting2;
                            FillLoadCaseWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            genSubDict.Add(repGenSetting3.id, CreateWallForcePages);
                        }
                        // The remaining wall subsections read modal and combination results and
                        // appear only with earthquake on.
                        if (EqActivated == true)
                        {
                            // ModalResult is mapped to CreateWallForcePages, like the linear
                            // group, and its children use the same generator and fill method.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\ModalResult";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateWallForcePages);
                            // The loop tests numberOfEigenmodes * 2 + 4 candidate indexes. With 5
                            // eigenmodes that is 14, so i runs from 0 to 13. An index whose long
                            // name contains "---" gets no node, so the Lc numbers of the kept
                            // children can have gaps, for example Lc0, Lc1, Lc3. With 0 eigenmodes
                            // the loop still tests 4 indexes.
                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes * 2 + 4; i++)
                            {
                                // GetLongLoadcaseName is called once here for the test and once
                                // more for the caption, so it runs twice for each kept index.
                                if (!GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).Contains("---"))
                                {
                                    repGenSetting3 = new ReportGenerationSetting();
                                    repGenSetting3.longDescription = GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.shortDescription = GetLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.id = repGenSetting2.id + "\\Lc" + i.ToString();
                                    repGenSetting3.commonEdit = "PageBreak";
                                    repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                    repGenSetting2.settings.Add(repGenSetting3);
                                    repGenSetting3.parent = repGenSetting2;
                                    FillLoadCaseWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    genSubDict.Add(repGenSetting3.id, CreateWallForcePages);
                                }
                            }
                            // SRSS lists the first two buildingForces entries, indexes 0 and 1.
                            // Each caption is taken from the entry's desc, and the ids are
                            // StressResultants\SRSS\Comb0 and \Comb1.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSS";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateWallSrssPage);
                            // A fixed count of 2 is used, so buildingForces must hold index 1
                            // whenever earthquake is on and walls exist.
                            for (int i = 0; i < 2; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\Comb" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateWallSrssPage);
                            }
                            // SRSSComb covers buildingForces indexes 2 through 9. Together with
                            // SRSS this reads indexes 0 to 9, and the EqComb loop below reads up
                            // to combEnd, for example 25 for srssComb 0. buildingForces must serve
                            // all of these indexes.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSSComb";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateWallSrssPage);

                            // i starts at 2, right after the two SRSS entries. The ids keep the
                            // buildingForces index, so they run from Comb2 to Comb9 rather than
                            // from Comb0 to Comb7.
                            for (int i = 2; i < 10; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\Comb" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateWallSrssPage);
                            }
                            // EqComb lists the earthquake combinations chosen by srssComb. For
                            // srssComb 1 these are buildingForces 26 to 29, with ids
                            // StressResultants\EqComb\Lc26 to \Lc29. The group and its children
                            // are filled with FillLoadCaseWall and drawn by CreateWallForcePages,
                            // like the linear load cases.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\EqComb";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateWallForcePages);

                            // The loop bound uses <=, matching the inclusive combEnd. With
                            // srssComb 2 it visits 30, 31, 32 and 33.
                            for (int i = combStart; i <= combEnd; i++)
                            {
                                // No commonEdit or pageBreak is assigned to these children, so
                                // they keep the values a new ReportGenerationSetting starts with.
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\Lc" + i.ToString();
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                genSubDict.Add(repGenSetting3.id, CreateWallForcePages);
                            }
                        }
                    }




                    // The support section repeats the wall layout. Each id segment carries a Sup
                    // suffix, the generators are the CreateSupport… methods, and nodes are filled
                    // by FillLoadCaseSup and FillLoadCaseAllgSupport. Example id:
                    // StressResultantsSupports\LinearLoadCaseSup\LcSup0.
                    if (numberSup > 0)
                    {
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.longDescription = Properties.ReportCaption.Schnittgroessen_Stuetzen;
                        repGenSetting.shortDescription = Properties.ReportCaption.Schnittgroessen_Stuetzen;
                        repGenSetting.id = "StressResultantsSupports";
                        repGenSetting.commonEdit = "PageBreak";
                        repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                        genSubDict.Add(repGenSetting.id, CreateSupportStressResultantsPages);

                        // As for walls, the linear group is present whenever the support section
                        // is. Its children depend only on the floor count.
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                        repGenSetting2.id = repGenSetting.id + "\\LinearLoadCaseSup";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateSupportForcePages);

                        // The count matches the wall loop: 8 plus the number of floors, so 2
                        // floors give LcSup0 to LcSup9.
                        for (int i = 0; i < 8 + b.floors.Count; i++)
                        {
                            repGenSetting3 = new ReportGenerationSetting();
                            repGenSetting3.longDescription = GetLongLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.shortDescription = GetLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.id = repGenSetting2.id + "\\LcSup" + i.ToString();
                            repGenSetting3.commonEdit = "PageBreak";
                            repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.settings.Add(repGenSetting3);
                            repGenSetting3.parent = repGenSetting2;
                            FillLoadCaseSup(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            genSubDict.Add(repGenSetting3.id, CreateSupportForcePages);
                        }

                        // The modal, SRSS, SRSS combination and earthquake combination subsections
                        // for supports appear only with earthquake on, just as for walls.
                        if (EqActivated == true)
                        {
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\ModalResultSup";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateSupportForcePages);
                            // Same filtering as the wall modal loop. Candidates whose long name
                            // contains "---" are dropped, and the kept ids keep their original
                            // index, for example LcSup0, LcSup2.
                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes * 2 + 4; i++)
                            {
                                if (!GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).Contains("---"))
                                {
                                    repGenSetting3 = new ReportGenerationSetting();
                                    repGenSetting3.longDescription = GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.shortDescription = GetLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.id = repGenSetting2.id + "\\LcSup" + i.ToString();
                                    repGenSetting3.commonEdit = "PageBreak";
                                    repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                    repGenSetting2.settings.Add(repGenSetting3);
                                    repGenSetting3.parent = repGenSetting2;
                                    FillLoadCaseSup(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    genSubDict.Add(repGenSetting3.id, CreateSupportForcePages);
                                }
                            }
                            // SRSSSup and SRSSCombSup read buildingForces 0..1 and 2..9, the same
                            // indexes the wall section reads, so both sections show captions from
                            // the same entries.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSSSup";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateSupportSrssPage);

                            // Ids here are StressResultantsSupports\SRSSSup\CombSup0 and
                            // \CombSup1.
                            for (int i = 0; i < 2; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\CombSup" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgSupport(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateSupportSrssPage);
                            }
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSSCombSup";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateSupportSrssPage);

                            // Continues at index 2, so the ids run from CombSup2 to CombSup9.
                            for (int i = 2; i < 10; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\CombSup" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgSupport(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateSupportSrssPage);
                            }
                            // EqCombSup holds the srssComb-selected combinations for supports. Its
                            // children are drawn by CreateSupportForcePages and filled by
                            // FillLoadCaseSup.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\EqCombSup";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateSupportForcePages);

                            // This is the same inclusive range as the wall EqComb loop. Ids end in
                            // LcSup plus the buildingForces index, for example
                            // StressResultantsSupports\EqCombSup\LcSup18 for srssComb 0.
                            for (int i = combStart; i <= combEnd; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\LcSup" + i.ToString();
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseSup(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                genSubDict.Add(repGenSetting3.id, CreateSupportForcePages);
                            }
                        }
                    }

                    // Joists follow the same layout. Id segments carry a Joist suffix, the
                    // generators are the CreateJoist… methods, and nodes are filled by
                    // FillLoadCaseJoist and FillLoadCaseAllgJoist. StressResultantsJoists is also
                    // put on the exclude list at the end of the evidence branch.
                    if (numberJoist > 0)
                    {
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.longDescription = Properties.ReportCaption.Schnittgroessen_Unterzuege;
                        repGenSetting.shortDescription = Properties.ReportCaption.Schnittgroessen_Unterzuege;
                        repGenSetting.id = "StressResultantsJoists";
                        repGenSetting.commonEdit = "PageBreak";
                        repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                        genSubDict.Add(repGenSetting.id, CreateJoistStressResultantsPages);

                        // The linear group id here is StressResultantsJoists\LinearLoadCaseJoist.
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_LinearLoadCase_shortDescr;
                        repGenSetting2.id = repGenSetting.id + "\\LinearLoadCaseJoist";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateJoistForcePages);

                        // The count matches the other linear loops. With 4 floors, i runs from 0
                        // to 11, giving LcJoist0 to LcJoist11.
                        for (int i = 0; i < 8 + b.floors.Count; i++)
                        {
                            repGenSetting3 = new ReportGenerationSetting();
                            repGenSetting3.longDescription = GetLongLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.shortDescription = GetLoadcaseName(i, true, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            repGenSetting3.id = repGenSetting2.id + "\\LcJoist" + i.ToString();
                            repGenSetting3.commonEdit = "PageBreak";
                            repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.settings.Add(repGenSetting3);
                            repGenSetting3.parent = repGenSetting2;
                            FillLoadCaseJoist(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                            genSubDict.Add(repGenSetting3.id, CreateJoistForcePages);
                        }

                        // Earthquake-only subsections for joists, in the same order as for walls
                        // and supports.
                        if (EqActivated == true)
                        {
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_ModalResult_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\ModalResultJoist";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateJoistForcePages);
                            // Same filtering on "---" as the other modal loops, with gaps left in
                            // the kept LcJoist numbers.
                            for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes * 2 + 4; i++)
                            {
                                if (!GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).Contains("---"))
                                {
                                    repGenSetting3 = new ReportGenerationSetting();
                                    repGenSetting3.longDescription = GetLongLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.shortDescription = GetLoadcaseName(i, false, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    repGenSetting3.id = repGenSetting2.id + "\\LcJoist" + i.ToString();
                                    repGenSetting3.commonEdit = "PageBreak";
                                    repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                    repGenSetting2.settings.Add(repGenSetting3);
                                    repGenSetting3.parent = repGenSetting2;
                                    FillLoadCaseJoist(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                    genSubDict.Add(repGenSetting3.id, CreateJoistForcePages);
                                }
                            }
                            // SRSSJoist again reads buildingForces 0 and 1, with ids CombJoist0
                            // and CombJoist1.
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSS_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSSJoist";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateJoistSrssPage);

                            // Two fixed entries, as in the wall and support SRSS groups.
                            for (int i = 0; i < 2; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\CombJoist" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgJoist(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateJoistSrssPage);
                            }
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_SRSSComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\SRSSCombJoist";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateJoistSrssPage);

                            // Indexes 2 to 9 give ids CombJoist2 to CombJoist9.
                            for (int i = 2; i < 10; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\CombJoist" + i.ToString();
                                repGenSetting3.commonEdit = "PageBreak";
                                repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseAllgJoist(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWallSrssPage, false);
                                genSubDict.Add(repGenSetting3.id, CreateJoistSrssPage);
                            }
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_longDescr;
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqComb_shortDescr;
                            repGenSetting2.id = repGenSetting.id + "\\EqCombJoist";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateJoistForcePages);

                            // The srssComb-selected range gives ids such as
                            // StressResultantsJoists\EqCombJoist\LcJoist30 for srssComb 2.
                            for (int i = combStart; i <= combEnd; i++)
                            {
                                repGenSetting3 = new ReportGenerationSetting();
                                repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                                repGenSetting3.id = repGenSetting2.id + "\\LcJoist" + i.ToString();
                                repGenSetting2.settings.Add(repGenSetting3);
                                repGenSetting3.parent = repGenSetting2;
                                FillLoadCaseJoist(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b);
                                genSubDict.Add(repGenSetting3.id, CreateJoistForcePages);
                            }
                        }
                    }


                    // Frequency and eigenform sections are skipped only in a wind-only run. With
                    // earthquake on, or with both loadings off, they are added.
                    if (useNoEqActivated == false)
                    {
                        // Freq is a single top-level node with no children, drawn by
                        // CreateFreqPage.
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Freq_longDescr;
                        repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Freq_shortDescr;
                        repGenSetting.id = "Freq";
                        repGenSetting.commonEdit = "PageBreak";
                        repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                        genSubDict.Add(repGenSetting.id, CreateFreqPage);

                        // Eigenform sets addAllChildren and leaves commonEdit and pageBreak
                        // unassigned. The root gets no genSubDict entry; only its children are
                        // mapped, each to CreateEigenformImagePage.
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.addAllChildren = true;
                        repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Eigenform_longDescr;
                        repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_Eigenform_shortDescr;
                        repGenSetting.id = "Eigenform";

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);

                        // There is one child per eigenmode. Ids start at Eigenform\Lc0, while
                        // captions count from 1 through i + 1: with 3 modes the ids are Lc0 to Lc2
                        // and the captions show 1 to 3. With 0 eigenmodes the root has no
                        // children.
                        for (int i = 0; i < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).numberOfEigenmodes; i++)
                        {
                            repGenSetting2 = new ReportGenerationSetting();
                            // Each mode child carries useRootForVerifyEdit. The edit and verify
                            // handlers exist only under the root id Eigenform, registered at the
                            // start of the method.
                            repGenSetting2.useRootForVerifyEdit = true;
                            repGenSetting2.longDescription = string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CamPosForm_ListItem_nte_Eigenform, i + 1);
                            repGenSetting2.shortDescription = string.Format(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CamPosForm_ListItem_nte_Eigenform, i + 1);
                            repGenSetting2.id = repGenSetting.id + "\\Lc" + i.ToString();
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;
                            repGenSetting.settings.Add(repGenSetting2);

                            genSubDict.Add(repGenSetting2.id, CreateEigenformImagePage);
                        }
                    }


                    // DimensioningSlab is added whenever the evidence is done. Its children depend
                    // on the loadings: DimensioningSlabMax and DimensioningSlabMaxEq with
                    // earthquake, and DimensioningSlabMaxWind with wind. The root and every child
                    // map to CreateDimensioningSlabPages, and DimensioningSlab is also on the
                    // exclude list.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlab_longDescr;
                    repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlab_shortDescr;
                    repGenSetting.id = "DimensioningSlab";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    genSubDict.Add(repGenSetting.id, CreateDimensioningSlabPages);

                    // The two earthquake children are created in this order, Max then MaxEq, and
                    // each is attached and registered before FillDimensioningSlab receives it.
                    if (EqActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMax_shortDescr;
                        repGenSetting2.id = repGenSetting.id + "\\DimensioningSlabMax";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateDimensioningSlabPages);

                        // FillDimensioningSlab gets the attached child, the cast building and the
                        // same generator the child was registered with.
                        FillDimensioningSlab(repGenSetting2, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateDimensioningSlabPages);

                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxEq_shortDescr;
                        repGenSetting2.id = repGenSetting.id + "\\DimensioningSlabMaxEq";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateDimensioningSlabPages);

                        FillDimensioningSlab(repGenSetting2, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateDimensioningSlabPages);
                    }
                    // The wind child is added after any earthquake children, so with both loadings
                    // on the root holds Max, MaxEq and MaxWind in that order.
                    if (WindActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_DimensioningSlabMaxWind_shortDescr;
                        repGenSetting2.id = repGenSetting.id + "\\DimensioningSlabMaxWind";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateDimensioningSlabPages);

                        FillDimensioningSlab(repGenSetting2, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateDimensioningSlabPages);
                    }

                    // MinMax gets an EQ child and a Wind child under the same loading conditions.
                    // The root and both children use CreateMinMaxPages.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.shortDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
                    repGenSetting.longDescription = Properties.ReportCaption.Bemessungsschnittgroessen;
                    repGenSetting.id = "MinMax";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    genSubDict.Add(repGenSetting.id, CreateMinMaxPages);

                    // The id is MinMax\EQ. Here commonEdit is set after pageBreak, with the same
                    // values as elsewhere.
                    if (EqActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.shortDescription = Properties.ReportCaption.Kombination_EQ;
                        repGenSetting2.longDescription = Properties.ReportCaption.Kombination_EQ;
                        repGenSetting2.id = repGenSetting.id + "\\EQ";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.parent = repGenSetting;
                        repGenSetting.settings.Add(repGenSetting2);

                        genSubDict.Add(repGenSetting2.id, CreateMinMaxPages);
                        // FillReportFloors receives the plain Building b, not the cast one,
                        // together with the child and CreateMinMaxPages.
                        FillReportFloors(repGenSetting2, b, CreateMinMaxPages);
                    }
                    if (WindActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.shortDescription = Properties.ReportCaption.Kombination_Wind;
                        repGenSetting2.longDescription = Properties.ReportCaption.Kombination_Wind;
                        repGenSetting2.id = repGenSetting.id + "\\Wind";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.parent = repGenSetting;
                        repGenSetting.settings.Add(repGenSetting2);

                        genSubDict.Add(repGenSetting2.id, CreateMinMaxPages);
                        FillReportFloors(repGenSetting2, b, CreateMinMaxPages);
                    }

                    // Evidence groups the result pages. EqResults and the optional effective
                    // length page appear with earthquake on, and WindResults with wind on.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.ReportCaption.Nachweise;
                    repGenSetting.shortDescription = Properties.ReportCaption.Nachweise;
                    repGenSetting.id = "Evidence";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    genSubDict.Add(repGenSetting.id, CreateResultPages);

                    // Everything under Evidence that reads srssComb combinations or the reduced
                    // length check sits inside this earthquake test.
                    if (EqActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqResults_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EqResults_shortDescr;
                        // Unlike most children, this id has no parent prefix. The node is
                        // EqResults and its children are EqResults\Comb18 and so on for srssComb
                        // 0, so the id must not match any other id in the tree.
                        repGenSetting2.id = "EqResults";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateEqResultPage);

                        // There is one child per srssComb-selected combination, each filled
                        // through FillLoadCaseAllgWall with CreateEqResultPage and false, and
                        // mapped to CreateEqResultPage.
                        for (int i = combStart; i <= combEnd; i++)
                        {
                            repGenSetting3 = new ReportGenerationSetting();
                            repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                            repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                            repGenSetting3.id = repGenSetting2.id + "\\Comb" + i.ToString();
                            repGenSetting3.commonEdit = "PageBreak";
                            repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.settings.Add(repGenSetting3);
                            repGenSetting3.parent = repGenSetting;
                            FillLoadCaseAllgWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateEqResultPage, false);

                            genSubDict.Add(repGenSetting3.id, CreateEqResultPage);
                        }
                        // The effective length page is offered only when earthquake is on and
                        // Global.useReducedLengthCheck is set. Its short and long captions come
                        // from two differently named resources.
                        if (Global.useReducedLengthCheck)
                        {
                            repGenSetting2 = new ReportGenerationSetting();
                            repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EffectiveLength_shortDescr;
                            repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EffLength_longDescr;
                            repGenSetting2.id = repGenSetting.id + "\\EffectiveLength";
                            repGenSetting2.commonEdit = "PageBreak";
                            repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting2.parent = repGenSetting;

                            repGenSetting.settings.Add(repGenSetting2);
                            genSubDict.Add(repGenSetting2.id, CreateEffectiveLengthPage);
                        }
                    }
                    // WindResults has no loop of its own. The node itself is passed to
                    // FillLoadCaseAllgWall with CreateWindResultPage. Like EqResults, its id
                    // stands without a parent prefix.
                    if (WindActivated)
                    {
                        repGenSetting2 = new ReportGenerationSetting();
                        repGenSetting2.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_WindResults_longDescr;
                        repGenSetting2.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_WindResults_shortDescr;
                        repGenSetting2.id = "WindResults";
                        repGenSetting2.commonEdit = "PageBreak";
                        repGenSetting2.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        repGenSetting2.parent = repGenSetting;

                        repGenSetting.settings.Add(repGenSetting2);
                        genSubDict.Add(repGenSetting2.id, CreateWindResultPage);

                        // As in the EqResults loop, the last argument is false, whereas the
                        // EvidenceGraphic loop passes true.
                        FillLoadCaseAllgWall(repGenSetting2, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateWindResultPage, false);
                    }



                    // VerformImage is added whenever the evidence is done, which matches the edit
                    // and verify handlers registered at the start. Its id is also on the exclude
                    // list.
                    repGenSetting = new ReportGenerationSetting();
                    repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_VerformImage_longDescr;
                    repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_VerformImage_shortDescr;
                    repGenSetting.id = "VerformImage";
                    repGenSetting.commonEdit = "PageBreak";
                    repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                    Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                    genSubDict.Add(repGenSetting.id, CreateVerformImagePage);

                    // EvidenceGraphic follows the same wind-only rule as the frequency section.
                    // Its children are the srssComb-selected combinations, with ids such as
                    // EvidenceGraphic\Comb18.
                    if (useNoEqActivated == false)
                    {
                        repGenSetting = new ReportGenerationSetting();
                        repGenSetting.longDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_longDescr;
                        repGenSetting.shortDescription = Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.rgs_EvidenceGraphic_shortDescr;
                        repGenSetting.id = "EvidenceGraphic";
                        repGenSetting.commonEdit = "PageBreak";
                        repGenSetting.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;

                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting);
                        genSubDict.Add(repGenSetting.id, CreateImageResultPages);

                        // Each child is passed to FillLoadCaseAllgWall with
                        // CreateEqResultImagesPage and true, and is mapped to the same image
                        // generator. The root node is mapped to CreateImageResultPages.
                        for (int i = combStart; i <= combEnd; i++)
                        {
                            repGenSetting3 = new ReportGenerationSetting();
                            repGenSetting3.longDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                            repGenSetting3.shortDescription = ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b).me.buildingForces[i].desc;
                            repGenSetting3.id = repGenSetting.id + "\\Comb" + i.ToString();
                            repGenSetting3.commonEdit = "PageBreak";
                            repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                            repGenSetting.settings.Add(repGenSetting3);
                            repGenSetting3.parent = repGenSetting;
                            FillLoadCaseAllgWall(repGenSetting3, (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b, CreateEqResultImagesPage, true);

                            genSubDict.Add(repGenSetting3.id, CreateEqResultImagesPage);

                        }
                    }

                    // The summary sections are top-level entries without children. The variable
                    // for the third level is reused to build them.
                    if (EqActivated)
                    {
                        repGenSetting3 = new ReportGenerationSetting();
                        repGenSetting3.shortDescription = Properties.ReportCaption.Zusammenfassung_EQ;
                        repGenSetting3.longDescription = Properties.ReportCaption.Zusammenfassung_EQ;
                        repGenSetting3.id = "EvidenceResult";
                        repGenSetting3.commonEdit = "PageBreak";
                        repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting3);
                        genSubDict.Add(repGenSetting3.id, CreateEvidenceResultPage);
                    }

                    // This test reads windActivated, an identifier distinct from the WindActivated
                    // used elsewhere in this method.
                    if (windActivated)
                    {
                        repGenSetting3 = new ReportGenerationSetting();
                        repGenSetting3.shortDescription = Properties.ReportCaption.Zusammenfassung_Wind;
                        repGenSetting3.longDescription = Properties.ReportCaption.Zusammenfassung_Wind;
                        repGenSetting3.id = "EvidenceResultWind";
                        repGenSetting3.commonEdit = "PageBreak";
                        repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting3);
                        genSubDict.Add(repGenSetting3.id, CreateEvidenceWindResultPage);
                    }

                    // KonstruktiveDurchbildung appears only when UsesPendulumSupport is true. Its
                    // id is on the exclude list as well.
                    if (UsesPendulumSupport)
                    {
                        repGenSetting3 = new ReportGenerationSetting();
                        repGenSetting3.shortDescription = Properties.ReportCaption.KonstruktiveDurchbildung;
                        repGenSetting3.longDescription = Properties.ReportCaption.KonstruktiveDurchbildung;
                        repGenSetting3.id = "KonstruktiveDurchbildung";
                        repGenSetting3.commonEdit = "PageBreak";
                        repGenSetting3.pageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
                        Basics.extendedBuildingData.availableReportSettings.Add(repGenSetting3);
                        genSubDict.Add(repGenSetting3.id, CreateKonstruktiveDurchbildungPage);
                    }


                    // These ids are added to excludeReportGenerationSettingsIds each time the
                    // evidence branch runs to this point. EvidenceGraphic, DimensioningSlab,
                    // VerformImage, KonstruktiveDurchbildung and StressResultantsJoists are
                    // created in this method; SimpleEvidenceDIN and EigenformImage are not. If an
                    // exception ends the method earlier, none of them is added.
                    excludeReportGenerationSettingsIds.Add("SimpleEvidenceDIN");
                    excludeReportGenerationSettingsIds.Add("EvidenceGraphic");
                    excludeReportGenerationSettingsIds.Add("DimensioningSlab");
                    excludeReportGenerationSettingsIds.Add("EigenformImage");
                    excludeReportGenerationSettingsIds.Add("VerformImage");
                    excludeReportGenerationSettingsIds.Add("KonstruktiveDurchbildung");
                    excludeReportGenerationSettingsIds.Add("StressResultantsJoists");

                }
            }
            catch (Exception)
            {

            }
        }


        #endregion
    }

}
