/*
 * Builds the result sections of a generated report by creating subreports and attaching them to a
 * CustomReport, each driven by a ReportGenerationSetting whose id is a backslash-separated path.
 * The number of path segments picks the scope: the root alone expands to every combination and
 * floor, while further segments of the form CombN, FloorN and WallN narrow the output to one
 * combination, floor or wall. Header controls are threaded through the helpers by ref, so a page,
 * chapter or section header is created only the first time it is needed, and later subreports hang
 * their bookmarks beneath it. A subreport that opened a new page or chapter header is added with
 * the setting's page break; the rest are appended with the default. Each method catches every
 * exception, so a failure ends that step silently, and methods that return a control return null.
 */
using reportGeneration;
using DevExpress.XtraReports.UI;
using System;
using DevExpress.XtraCharts;
using DevExpress.Pdf;
using DevExpress.XtraReports.Native;
using DevExpress.Pdf.Drawing;
using Basics;

namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        /// <summary>
        /// Adds one child setting per floor of the given building under rgs and registers
        /// createMethod in genSubDict under each child's id, so each floor's subreport can be
        /// generated from its own setting. For rgs.id "WindResults" and three floors, the children
        /// get the ids WindResults\Floor0, WindResults\Floor1 and WindResults\Floor2, which
        /// CreateWindResultPages parses back to floor indices 0, 1 and 2.
        /// </summary>
        private void FillReportFloors(ReportGenerationSetting rgs, Building building, Norm.GenerateSubreport createMethod)
        {
            try
            {
                for (int i = 0; i < building.floors.Count; i++)
                {
                    ReportGenerationSetting rgsFloor = new ReportGenerationSetting();
                    // The caption is formatted with i + 1 while the id keeps the zero-based i, so
                    // floor index 2 shows as 3 in the caption but as Floor2 in the id.
                    rgsFloor.shortDescription = String.Format(Properties.CommonText.Stockwerk, i + 1);
                    rgsFloor.longDescription = String.Format(Properties.CommonText.Stockwerk, i + 1);
                    // The id must stay in the form parent id, backslash, "Floor" and digits,
                    // because the page creators split ids on backslashes and strip the Floor
                    // prefix to recover the index.
                    rgsFloor.id = rgs.id + String.Format(@"\Floor{0}", i);
                    rgsFloor.pageBreak = PageBreak.BeforeBand;
                    rgsFloor.commonEdit = "PageBreak";
                    rgs.settings.Add(rgsFloor);
                    // The child is linked both ways: it is added to the parent's settings list and
                    // points back to rgs through parent.
                    rgsFloor.parent = rgs;

                    genSubDict.Add(rgsFloor.id, createMethod);
                }
            }
            catch (Exception)
            {
            }
        }

        #region Results

        /// <summary>
        /// Create ResultPages for all results
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateResultPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                XRControl parent = null;
                ReportGenerationSetting rgsBkM = null;
                // The earthquake section gets a single-segment id, so CreateEqResultPages takes
                // its all-combinations branch and returns the page header it created, which then
                // serves as the bookmark root for the following sections.
                rgsBkM = new ReportGenerationSetting();
                rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_EqResults_longDescr;//DIN4149
                rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_EqResults_shortDescr;//DIN4149
                rgsBkM.id = "EqResults";
                // Only this first section inherits the caller's page break; the effective-length
                // and wind sections below always break before their band.
                rgsBkM.pageBreak = rgs.pageBreak;
                parent = CreateEqResultPages(cr, rgsBkM, null, true);

                #region Effektive Knicklängen
                // Mirrors CreateEffectiveLengthPage with the earthquake page header as parent: the
                // effective-length tables get their own section header, and their bookmarks sit
                // beneath that header.
                CustomReport_EffectiveLength crEff = new CustomReport_EffectiveLength();
                crEff.SetBookmarkParent(parent);
                XRControl subParent = crEff.AddSectionHeader(Properties.ReportCaption.Knicklaengen);
                crEff.SetLastBookmark();

                crEff.SetBookmarkParent(subParent);
                crEff.FillEffLength(cr.building, -1, cr.options);

                // Unlike CreateEffectiveLengthPage, which uses the setting's page break, this
                // block always breaks before the band.
                cr.AddSubreport(crEff, PageBreak.BeforeBand);
                #endregion

                rgsBkM = new ReportGenerationSetting();
                rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_WindResults_longDescr;//DIN4149
                rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_WindResults_shortDescr;//DIN4149
                // WindResults has one segment, so a wind page is built for every floor.
                rgsBkM.id = "WindResults";
                rgsBkM.pageBreak = PageBreak.BeforeBand;
                // The earthquake page header is passed on as the wind root parent, cast to XRLabel
                // because CreateWindResultPages takes its root in that type.
                CreateWindResultPages(cr, rgsBkM, (XRLabel)parent);
            }
            catch (Exception)
            {
            }
        }

        #region Results standard

        /// <summary>
        /// Create a single ResultPage for given data in combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateEqResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // A null root parent makes the first generated page create its own page header.
            CreateEqResultPages(cr, rgs, null, false);
        }

        /// <summary>
        /// Parses rgs.id to decide which earthquake result pages to build and returns the top-level
        /// header, either rootParent or the page header created by the first page, so callers can
        /// place later sections under it.
        /// </summary>
        public XRControl CreateEqResultPages(CustomReport cr, ReportGenerationSetting rgs, XRControl rootParent, bool isPageHeader = false)
        {
            try
            {
                // Splitting EqResults\Comb27\Floor1 gives three segments; empty entries from
                // doubled or trailing backslashes are dropped, and an id with no segments builds
                // nothing and returns null.
                var splittedRgsId = rgs.id.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (splittedRgsId.Length == 0) return null;
                XRControl parent = null;
                XRControl subParent = null;
                XRControl subSubParent = null;
                // A supplied root parent suppresses a new page header, because CreateEqResultPage
                // only adds one while parent is null.
                if (rootParent != null)
                {
                    parent = rootParent;
                }

                // bdinfe supplies the combination descriptions used in the section captions.
                BuildingDINfe bdinfe = cr.building as BuildingDINfe;


                #region results for all combinations of all floors
                // With only the root segment the combination range comes from srssComb: 0 selects
                // buildingForces indices 18 to 25, 1 selects 26 to 29 and 2 selects 30 to 33; any
                // other value leaves both bounds at 0, so only index 0 is processed.
                if (splittedRgsId.Length == 1)
                {
                    int startComb = 0;
                    int endComb = 0;
                    if (((BuildingDINfe)cr.building).srssComb == 0)
                    {
                        startComb = 18;
                        endComb = 25;
                    }
                    else if (((BuildingDINfe)cr.building).srssComb == 1)
                    {
                        startComb = 26;
                        endComb = 29;
                    }
                    else if (((BuildingDINfe)cr.building).srssComb == 2)
                    {
                        startComb = 30;
                        endComb = 33;
                    }
                    // The loop is combination-major: for srssComb 1 and three prepared floors it
                    // makes 4 × 3 = 12 subreports, with all floors of combination 26 before those
                    // of 27.
                    for (int k = startComb; k <= endComb; k++)
                    {
                        for (int i = 0; i < ((BuildingDINfe)cr.building).pm.preparedBuilding.floors.Count; i++)
                        {
                            // parent and subParent stay set after the first call, so the page and
                            // chapter headers exist once, and only the subreport that created them
                            // carries rgs.pageBreak.
                            CreateEqResultPage(rgs, cr, i, -1, k, Properties.ReportCaption.Nachweise, Properties.Text_DIN4149_fe.CR_EqResultPage_Label_ErdbebennachweiseNumerisch,
                                String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[k].desc), ref parent, ref subParent, ref subSubParent);
                        }
                        // Clearing the section header makes the next combination's first floor
                        // open a new section captioned with that combination's description, while
                        // its later floors reuse it. A new section alone does not trigger a page
                        // break.
                        subSubParent = null;
                    }
                }
                /// create result for every floor of each combination
                else if (splittedRgsId.Length == 2)
                {
                    int lc = -1;
                    // Stripping "Comb" from Comb27 and converting gives 27; text that does not
                    // convert leaves lc at -1.
                    try { lc = Convert.ToInt32(splittedRgsId[1].Replace("Comb", "")); }
                    catch (Exception) { }
                    for (int i = 0; i < ((BuildingDINfe)cr.building).pm.preparedBuilding.floors.Count; i++)
                    {
                        CreateEqResultPage(rgs, cr, i, -1, lc, Properties.ReportCaption.Nachweise, Properties.Text_DIN4149_fe.CR_EqResultPage_Label_ErdbebennachweiseNumerisch,
                            String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[lc].desc), ref parent, ref subParent, ref subSubParent);
                    }
                }
                else if (splittedRgsId.Length == 3)
                {
                    int lc = -1;
                    try { lc = Convert.ToInt32(splittedRgsId[1].Replace("Comb", "")); }
                    catch (Exception) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(splittedRgsId[2].Replace("Floor", "")); }
                    catch (Exception) { }
                    CreateEqResultPage(rgs, cr, floor, -1, lc, Properties.ReportCaption.Nachweise, Properties.Text_DIN4149_fe.CR_EqResultPage_Label_ErdbebennachweiseNumerisch,
                            String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[lc].desc), ref parent, ref subParent, ref subSubParent);
                }
                #endregion
                // Ids with four or more segments match no branch and simply return rootParent.
                return parent;
            }
            catch (Exception)
            { return null; }
        }

        /// <summary>
        /// Create ResultPage for single combination and fills the result tables
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        private void CreateEqResultPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, string parentCapt, string subParentCap, string subSubParentCap,
           ref XRControl parent, ref XRControl subParent, ref XRControl subSubParent)
        {
            try
            {
                // newSubreport records whether this call opened a page or chapter header; only
                // then is the setting's page break applied, so pages that continue an existing
                // chapter follow on without a break.
                bool newSubreport = false;
                CustomReport_Results crResults = new CustomReport_Results(cr);
                // With no parent and an empty parentCapt, no page header is made and
                // SetBookmarkParent receives null.
                if (parent == null && parentCapt != "")
                {
                    parent = crResults.AddPageHeader(parentCapt);
                    // Each header is followed by SetLastBookmark before the bookmark parent moves
                    // down to it; every page creator in this class keeps this order.
                    crResults.SetLastBookmark();
                    newSubreport = true;
                }
                crResults.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = crResults.AddChapterHeader(subParentCap);
                    crResults.SetLastBookmark();
                    newSubreport = true;
                }

                crResults.SetBookmarkParent(subParent);
                if (subSubParent == null)
                {
                    subSubParent = crResults.AddSectionHeader(subSubParentCap);
                    crResults.SetLastBookmark();
                }

                // Tables are placed under the innermost header, so their bookmarks nest page,
                // chapter, section.
                crResults.SetBookmarkParent(subSubParent);
                // Every caller in this class passes -1 as wall.
                crResults.FillResultTables((BuildingDINfe)cr.building, floor, wall, lc, cr.options, this);
                if (newSubreport)
                {
                    cr.AddSubreport(crResults, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(crResults);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Create a single ResultPage for given data in combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateWindResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // A null root parent leaves the wind pages without a page header, since
            // CreateWinResultPage is always given an empty page caption.
            CreateWindResultPages(cr, rgs, null);
        }

        /// <summary>
        /// Create ResultPages for wind results for all floors
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        /// <param name="rootParent"></param>
        public void CreateWindResultPages(CustomReport cr, ReportGenerationSetting rgs, XRLabel rootParent)
        {
            try
            {
                // Wind ids have at most two levels: the root alone builds one page per floor, a
                // second FloorN segment picks a single floor, and deeper ids produce nothing.
                var splittedRgsId = rgs.id.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (splittedRgsId.Length == 0) return;
                

                XRControl parent = null;
                XRControl subParent = null;
                // When given, rootParent becomes the bookmark parent of the wind chapter header.
                if (rootParent != null)
                {
                    parent = rootParent;
                }

                BuildingDINfe bdinfe = cr.building as BuildingDINfe;


                if (splittedRgsId.Length == 1)
                {
                    for (int i = 0; i < ((BuildingDINfe)cr.building).pm.preparedBuilding.floors.Count; i++)
                    {
                        // The chapter header is created on the first floor only, so just that
                        // first subreport carries rgs.pageBreak.
                        CreateWinResultPage(rgs, cr, i, -1, "", Properties.Text_DIN4149_fe.CR_WindResultPage_Label_NachweisStaendigVoruebergehend,
                            ref parent, ref subParent);
                    }
                }
                else if (splittedRgsId.Length == 2)
                {
                    int floor = -1;
                    // For WindResults\Floor2 the stripped text converts to 2; text that does not
                    // convert leaves floor at -1.
                    try { floor = Convert.ToInt32(splittedRgsId[1].Replace("Floor", "")); }
                    catch (Exception) { }
                    CreateWinResultPage(rgs, cr, floor, -1, "", Properties.Text_DIN4149_fe.CR_WindResultPage_Label_NachweisStaendigVoruebergehend,
                            ref parent, ref subParent);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// create a wind result page for a single combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        /// <param name="parent"></param>
        /// <param name="subParent"></param>
        private void CreateWinResultPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, string parentCapt, string subParentCap,  ref XRControl parent, ref XRControl subParent)
        {
            try
            {
                // Same header logic as CreateEqResultPage but with only page and chapter levels;
                // since callers in this class pass an empty page caption, newSubreport is set only
                // by the call that creates the chapter header.
                bool newSubreport = false;
                CustomReport_WindResults crWindResults = new CustomReport_WindResults();
                if (parent == null && parentCapt != "")
                {
                    parent = crWindResults.AddPageHeader(parentCapt);
                    crWindResults.SetLastBookmark();
                    newSubreport = true;
                }
                crWindResults.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = crWindResults.AddChapterHeader(subParentCap);
                    crWindResults.SetLastBookmark();
                    newSubreport = true;
                }

                crWindResults.SetBookmarkParent(subParent);

                // Unlike the earthquake tables, no combination index is passed.
                crWindResults.FillResultTables((BuildingDINfe)(cr.building), floor, wall, cr.options, this);
                if (newSubreport)
                {
                    cr.AddSubreport(crWindResults, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(crWindResults);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a page for effective lenghts
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // Delegates with no parent header, so the section header is placed without a bookmark
            // parent.
            CreateEffectiveLengthPage(cr, rgs, null);
        }

        /// <summary>
        /// Creates a page for effective lenghts
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="parent"></param>
        private void CreateEffectiveLengthPage(CustomReport cr, ReportGenerationSetting rgs, XRControl parent)
        {
            try
            {
                // Builds the effective-length table under its own section header and adds it with
                // the setting's page break.
                CustomReport_EffectiveLength crEff = new CustomReport_EffectiveLength();
                crEff.SetBookmarkParent(parent);
                XRControl subParent = crEff.AddSectionHeader(Properties.ReportCaption.Knicklaengen);
                crEff.SetLastBookmark();

                crEff.SetBookmarkParent(subParent);
                crEff.FillEffLength(cr.building, -1, cr.options);

                cr.AddSubreport(crEff, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region ResultImages

        /// <summary>
        /// Kreiert eine Seite in der Liste der Reports, auf der alle Ergebnisse in Form eines Bildes dargestellt werden
        /// </summary>
        /// <param name="cr">Liste an Reports</param>
        public void CreateEqResultImagesPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // Entry point with no root parent, so the first image page creates its own page
            // header.
            CreateEqResultImagesPages(cr, rgs, null);
        }
        /// <summary>
        /// creates all EqResultImagePages
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateImageResultPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                XRControl parent = null;
                ReportGenerationSetting rgsBkM = null;
                // EqImageResults has one segment, so images are produced for every combination in
                // the srssComb range and every floor, the first subreport using
                // PageBreak.BeforeBand.
                rgsBkM = new ReportGenerationSetting();
                rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr;
                rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_EqImageResults_shortDescr;
                rgsBkM.id = "EqImageResults";
                rgsBkM.pageBreak = PageBreak.BeforeBand;
                parent = CreateEqResultImagesPages(cr, rgsBkM, null, true);

               
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// creates the ResultImages for the id
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        /// <param name="rootParent">use a given Xrcontrol as root parent</param>
        /// <param name="createHeader"></param>
        /// <returns></returns>
        public XRControl CreateEqResultImagesPages(CustomReport cr, ReportGenerationSetting rgs, XRLabel rootParent, bool createHeader = false)
        {
            try
            {
                // Image ids go one level deeper than the result-table ids: a fourth WallN segment
                // picks one wall, so EqImageResults\Comb26\Floor1\Wall3 selects combination 26,
                // floor 1 and wall 3.
                var splittedRgsId = rgs.id.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (splittedRgsId.Length == 0) return null;
            
                XRControl parent = null;
                XRControl subParent = null;
                if (rootParent != null)
                {
                    parent = rootParent;
                }
                BuildingDINfe bdinfe = cr.building as BuildingDINfe;
                #region results for all combinations of all floors
                // Uses the same srssComb ranges as CreateEqResultPages: 18 to 25, 26 to 29 or 30
                // to 33, and only index 0 for other values.
                if (splittedRgsId.Length == 1)
                {
                    int startComb = 0;
                    int endComb = 0;
                    if (((BuildingDINfe)cr.building).srssComb == 0)
                    {
                        startComb = 18;
                        endComb = 25;
                    }
                    else if (((BuildingDINfe)cr.building).srssComb == 1)
                    {
                        startComb = 26;
                        endComb = 29;
                    }
                    else if (((BuildingDINfe)cr.building).srssComb == 2)
                    {
                        startComb = 30;
                        endComb = 33;
                    }
                    for (int k = startComb; k <= endComb; k++)
                    {
                        for (int i = 0; i < ((BuildingDINfe)cr.building).pm.preparedBuilding.floors.Count; i++)
                        {
                            // Here the combination description is the chapter caption and the page
                            // header carries the image-results description, so there is one page
                            // header and one chapter per combination.
                            CreateEqResultImagesPage(rgs, cr, i, -1, k,
                                Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr,
                                String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[k].desc),
                                ref parent, ref subParent);
                        }
                        // Resetting subParent makes the next combination open a new chapter. Since
                        // opening a chapter sets newSubreport, the first image subreport of each
                        // combination is added with rgs.pageBreak, unlike the earthquake tables,
                        // whose new sections add no break.
                        subParent = null;
                    }
                }
                /// create result for every floor of each combination
                else if (splittedRgsId.Length == 2)
                {
                    // A second segment such as Comb30 selects one combination and builds images
                    // for all of its floors.
                    int lc = -1;
                    try { lc = Convert.ToInt32(splittedRgsId[1].Replace("Comb", "")); }
                    catch (Exception) { }
                    for (int i = 0; i < ((BuildingDINfe)cr.building).pm.preparedBuilding.floors.Count; i++)
                    {
                        CreateEqResultImagesPage(rgs, cr, i, -1, lc,
                           Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr,
                            String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[lc].desc),
                            ref parent, ref subParent);
                    }
                }
                else if (splittedRgsId.Length == 3)
                {
                    // Three segments select one combination and one floor, with -1 for the wall.
                    int lc = -1;
                    try { lc = Convert.ToInt32(splittedRgsId[1].Replace("Comb", "")); }
                    catch (Exception) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(splittedRgsId[2].Replace("Floor", "")); }
                    catch (Exception) { }
                    CreateEqResultImagesPage(rgs, cr, floor, -1, lc,
                        Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr,
                        String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[lc].desc),
                        ref parent, ref subParent);
                }
                else if (splittedRgsId.Length == 4)
                {
                    int lc = -1;
                    try { lc = Convert.ToInt32(splittedRgsId[1].Replace("Comb", "")); }
                    catch (Exception) { }
                    int floor = -1;
                    try { floor = Convert.ToInt32(splittedRgsId[2].Replace("Floor", "")); }
                    catch (Exception) { }
                    int wall = -1;
                    try { wall = Convert.ToInt32(splittedRgsId[3].Replace("Wall", "")); }
                    catch (Exception) { }
                    // This is the only branch that passes a parsed wall; all others pass -1.
                    CreateEqResultImagesPage(rgs, cr, floor, wall, lc,
                        Properties.Text_DIN4149_fe.rgs_EqImageResults_longDescr,
                        String.Format(Properties.Text_DIN4149_fe.FormatString_Kombination_x, bdinfe.me.buildingForces[lc].desc),
                        ref parent, ref subParent);
                }
                #endregion

                // Returns rootParent or the page header made by the first image page; it is null
                // when neither exists.
                return parent;
            }
            catch (Exception)
            { return null; }
        }

        /// <summary>
        /// Kreiert eine einzelne Seite in der Liste der Reports, auf der Ergebnisse in Form eines Bildes dargestellt werden
        /// </summary>
        /// <param name="cr">Liste an Reports</param>
        private void CreateEqResultImagesPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int wall, int lc, string parentCapt, string subParentCap,
                                                ref XRControl parent, ref XRControl subParent)
        {
            try
            {
                // Same two-level header logic as CreateWinResultPage, here with a non-empty page
                // caption, so the first call on a null parent creates the page header.
                bool newSubreport = false;
                CustomReport_EqResultImage crImage = new CustomReport_EqResultImage();
                if (parent == null && parentCapt != "")
                {
                    parent = crImage.AddPageHeader(parentCapt);
                    crImage.SetLastBookmark();
                    newSubreport = true;
                }
                crImage.SetBookmarkParent(parent);
                if (subParent == null)
                {
                    subParent = crImage.AddChapterHeader(subParentCap);
                    crImage.SetLastBookmark();
                    newSubreport = true;
                }

                crImage.SetBookmarkParent(subParent);

                // The image subreport receives floor, wall and combination but not cr.options.
                crImage.FillEqResultImages((BuildingDINfe)cr.building, floor, wall, lc);
                if (newSubreport)
                {
                    cr.AddSubreport(crImage, rgs.pageBreak);
                }
                else
                {
                    cr.AddSubreport(crImage);
                }
            }
            catch (Exception)
            {
            }
        }



        #endregion

        #region Evidence Results

        /// <summary>
        /// Create a single ResultPage for given data in combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        private void CreateEvidenceResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // The earthquake evidence page is one subreport with no headers or bookmark
                // parent, added with the setting's page break; the as conversion passes null when
                // cr.building is not a BuildingDINfe.
                CustomReport_FailResults crFResults = new CustomReport_FailResults();//BuildingDINfe
                crFResults.FillResultTables(cr.building as BuildingDINfe, cr.options);
                cr.AddSubreport(crFResults, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Create a single ResultPage for given data in combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        private void CreateEvidenceWindResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // Same single-subreport pattern as CreateEvidenceResultPage, here for wind failure
                // results.
                CustomReport_WindFailResults crFResults = new CustomReport_WindFailResults();
                crFResults.FillResultTables(cr.building as BuildingDINfe, cr.options);
                cr.AddSubreport(crFResults, rgs.pageBreak);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #endregion

        #region Dimensioning Slab

        /// <summary>
        /// Create DimensioningSlabPages for all id's
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateDimensioningSlabPages(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                // The second segment names one of three slab tables, DimensioningSlabMax,
                // DimensioningSlabMaxEq or DimensioningSlabMaxWind, and an optional third segment
                // picks GZT, Robust or Riss; the root alone builds the three GZT pages, and four
                // or more segments fall back to the single-page overload.
                var splittedRgsId = rgs.id.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                if (splittedRgsId.Length == 0) return;
                XRControl parent = null;

                if (splittedRgsId.Length == 1)
                {
                    ReportGenerationSetting rgsBkM = null;
                    rgsBkM = new ReportGenerationSetting();
                    rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                    rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                    rgsBkM.id = "DimensioningSlabMaxGZT";
                    rgsBkM.pageBreak = rgs.pageBreak;
                    // The first page takes the caller's page break and is asked to create the
                    // header; the control it returns becomes the parent of the Eq and Wind pages,
                    // which each break before their band.
                    parent = CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr, rgsBkM, null, true);

                    rgsBkM = null;
                    rgsBkM = new ReportGenerationSetting();
                    rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                    rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                    rgsBkM.id = "DimensioningSlabMaxEqGZT";
                    rgsBkM.pageBreak = PageBreak.BeforeBand;
                    CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr, rgsBkM, parent, false);

                    rgsBkM = null;
                    rgsBkM = new ReportGenerationSetting();
                    rgsBkM.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                    rgsBkM.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                    rgsBkM.id = "DimensioningSlabMaxWindGZT";
                    rgsBkM.pageBreak = PageBreak.BeforeBand;
                    CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr, rgsBkM, parent, false);
                }
                else if (splittedRgsId.Length == 2)
                {
                    // At depth two parent is still null and false is passed, so each page stands
                    // alone; a second segment matching none of the three names adds nothing.
                    if (splittedRgsId[1] == "DimensioningSlabMax")
                    {
                        ReportGenerationSetting rgsBkM2 = null;
                        rgsBkM2 = new ReportGenerationSetting();
                        rgsBkM2.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                        rgsBkM2.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                        rgsBkM2.id = "DimensioningSlabMaxGZT";
                        rgsBkM2.pageBreak = rgs.pageBreak;
                        CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr, rgsBkM2, parent, false);
                    }
                    else if (splittedRgsId[1] == "DimensioningSlabMaxEq")
                    {
                        ReportGenerationSetting rgsBkM3 = null;
                        rgsBkM3 = new ReportGenerationSetting();
                        rgsBkM3.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                        rgsBkM3.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                        rgsBkM3.id = "DimensioningSlabMaxEqGZT";
                        rgsBkM3.pageBreak = rgs.pageBreak;
                        CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr, rgsBkM3, parent, false);
                    }
                    else if (splittedRgsId[1] == "DimensioningSlabMaxWind")
                    {
                        ReportGenerationSetting rgsBkM5 = null;
                        rgsBkM5 = new ReportGenerationSetting();
                        rgsBkM5.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                        rgsBkM5.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                        rgsBkM5.id = "DimensioningSlabMaxWindGZT";
                        rgsBkM5.pageBreak = rgs.pageBreak;
                        CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr, rgsBkM5, parent, false);
                    }
                }
                else if (splittedRgsId.Length == 3)
                {
                    if (splittedRgsId[1] == "DimensioningSlabMax")
                    {
                        ReportGenerationSetting rgsBkM4 = null;
                        // The third segment changes only the setting's id suffix and descriptions,
                        // while the caption stays that of the table named by the second segment;
                        // any other third segment adds nothing.
                        if (splittedRgsId[2] == "GZT")
                        {
                            rgsBkM4 = new ReportGenerationSetting();
                            rgsBkM4.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                            rgsBkM4.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                            rgsBkM4.id = "DimensioningSlabMaxGZT";
                            rgsBkM4.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr, rgsBkM4, parent, false);
                        }
                        else if (splittedRgsId[2] == "Robust")
                        {
                            rgsBkM4 = null;
                            rgsBkM4 = new ReportGenerationSetting();
                            rgsBkM4.longDescription = Properties.Text_DIN4149_fe.rgs_Robust_longDescr;
                            rgsBkM4.shortDescription = Properties.Text_DIN4149_fe.rgs_Robust_shortDescr;
                            rgsBkM4.id = "DimensioningSlabMaxRobust";
                            rgsBkM4.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr, rgsBkM4, parent, false);
                        }
                        else if (splittedRgsId[2] == "Riss")
                        {
                            rgsBkM4 = null;
                            rgsBkM4 = new ReportGenerationSetting();
                            rgsBkM4.longDescription = Properties.Text_DIN4149_fe.rgs_Riss_longDescr;
                            rgsBkM4.shortDescription = Properties.Text_DIN4149_fe.rgs_Riss_shortDescr;
                            rgsBkM4.id = "DimensioningSlabMaxRiss";
                            rgsBkM4.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMax_longDescr, rgsBkM4, parent, false);
                        }
                    }
                    else if (splittedRgsId[1] == "DimensioningSlabMaxEq")
                    {
                        ReportGenerationSetting rgsBkM8 = null;
                        if (splittedRgsId[2] == "GZT")
                        {
                            rgsBkM8 = new ReportGenerationSetting();
                            rgsBkM8.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                            rgsBkM8.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                            rgsBkM8.id = "DimensioningSlabMaxEqGZT";
                            rgsBkM8.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr, rgsBkM8, parent, false);
                        }
                        else if (splittedRgsId[2] == "Robust")
                        {
                            rgsBkM8 = null;
                            rgsBkM8 = new ReportGenerationSetting();
                            rgsBkM8.longDescription = Properties.Text_DIN4149_fe.rgs_Robust_longDescr;
                            rgsBkM8.shortDescription = Properties.Text_DIN4149_fe.rgs_Robust_shortDescr;
                            // An id ending in DimensioningSlabMaxEq\Robust builds one page with
                            // the id DimensioningSlabMaxEqRobust and the Eq table caption.
                            rgsBkM8.id = "DimensioningSlabMaxEqRobust";
                            rgsBkM8.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr, rgsBkM8, parent, false);
                        }
                        else if (splittedRgsId[2] == "Riss")
                        {
                            rgsBkM8 = null;
                            rgsBkM8 = new ReportGenerationSetting();
                            rgsBkM8.longDescription = Properties.Text_DIN4149_fe.rgs_Riss_longDescr;
                            rgsBkM8.shortDescription = Properties.Text_DIN4149_fe.rgs_Riss_shortDescr;
                            rgsBkM8.id = "DimensioningSlabMaxEqRiss";
                            rgsBkM8.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxEq_longDescr, rgsBkM8, parent, false);
                        }
                    }
                    else if (splittedRgsId[1] == "DimensioningSlabMaxWind")
                    {
                        ReportGenerationSetting rgsBkM12 = null;
                        if (splittedRgsId[2] == "GZT")
                        {
                            rgsBkM12 = new ReportGenerationSetting();
                            rgsBkM12.longDescription = Properties.Text_DIN4149_fe.rgs_GZT_longDescr;
                            rgsBkM12.shortDescription = Properties.Text_DIN4149_fe.rgs_GZT_shortDescr;
                            rgsBkM12.id = "DimensioningSlabMaxWindGZT";
                            rgsBkM12.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr, rgsBkM12, parent, false);
                        }
                        else if (splittedRgsId[2] == "Robust")
                        {
                            rgsBkM12 = null;
                            rgsBkM12 = new ReportGenerationSetting();
                            rgsBkM12.longDescription = Properties.Text_DIN4149_fe.rgs_Robust_longDescr;
                            rgsBkM12.shortDescription = Properties.Text_DIN4149_fe.rgs_Robust_shortDescr;
                            rgsBkM12.id = "DimensioningSlabMaxWindRobust";
                            rgsBkM12.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr, rgsBkM12, parent, false);
                        }
                        else if (splittedRgsId[2] == "Riss")
                        {
                            rgsBkM12 = null;
                            rgsBkM12 = new ReportGenerationSetting();
                            rgsBkM12.longDescription = Properties.Text_DIN4149_fe.rgs_Riss_longDescr;
                            rgsBkM12.shortDescription = Properties.Text_DIN4149_fe.rgs_Riss_shortDescr;
                            rgsBkM12.id = "DimensioningSlabMaxWindRiss";
                            rgsBkM12.pageBreak = rgs.pageBreak;
                            CreateDimensioningSlabResultPage(cr, Properties.Text_DIN4149_fe.rgs_DimensioningSlabMaxWind_longDescr, rgsBkM12, parent, false);
                        }
                    }
                }
                else
                {
                    // Ids with four or more segments are passed through unchanged.
                    CreateDimensioningSlabResultPage(cr, rgs);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Create dimensioningSlabPage for a single combination
        /// </summary>
        /// <param name="cr"></param>
        /// <param name="rgs"></param>
        public void CreateDimensioningSlabResultPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            // Delegates with an empty caption, no parent and false for the header flag.
            CreateDimensioningSlabResultPage(cr, "", rgs, null, false);
        }

        #endregion
    }
}
