/*
 * Lets the DIN 4149 / DIN 1053-100 3D norm class build slab dimensioning report pages, check and
 * edit camera settings for report entries, start a debug calculation, and move building parameters
 * between the building model and its dialogs. Report settings are identified by
 * backslash-separated ids, which are split and matched against fixed segment names. Slab pages are
 * built through a public entry point that repeatedly calls a private helper, passing bookmark
 * header nodes by ref so that consecutive subreports share their page, chapter and floor headers.
 * Dialog support follows one pattern per dialog: a Give…Form method fills a form from the
 * BuildingDINfe, Give…FormVals summarizes the form for display, and UpdateBuilding…Vals writes it
 * back. GiveBuildingVal answers the building tree entries that InitNorm adds.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using DevExpress.XtraReports.UI;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>
	/// Basisklasse für DIN 4149 - 3D
	/// </summary>
	public partial class DIN4149_fe : DIN4149_comp_base
	{
        #region Report Functions

        /// <summary>
        /// @~german Erzeugt Bemessungsberichsseiten der Decken
        /// @~english creates forcesEq report pages of the slab
        /// </summary>
        /// <param name="cr">@~german Report @~english Report</param>
        /// <param name="chapterHeader">@~german Kapitelheader (Prüfungsgruppen) @~english chapter header</param>
        /// <param name="rgs2">@~german Id Einstellungen für die Berichtsseite @~english settings (id) for the report page</param>
        /// <param name="rootParent">@~german Elternelement für das Unterkapitel (oder null) @~english Parent element for the subchapter (or null)</param>
        /// <since>4.11.0</since>

        public DevExpress.XtraReports.UI.XRControl CreateDimensioningSlabResultPage(CustomReport cr, string chapterHeader, ReportGenerationSetting rgs2, DevExpress.XtraReports.UI.XRControl rootParent, bool isHeader = false)
        {
            // Turns a report-setting id into slab dimensioning subreports appended to cr. A
            // one-segment id covers every floor with four reinforcement directions each and nests
            // bookmarks under shared headers. A four-segment id selects load set, result kind and
            // a single floor, and adds four subreports with flat bookmark texts. It returns the
            // page-level bookmark parent; an empty id or any exception yields null, and other
            // segment counts return rootParent unchanged.
            try
            {
                // RemoveEmptyEntries drops leading or doubled backslashes, so
                // "\\DimensioningSlabMaxGZT" still splits into one segment.
                String[] idSplit = rgs2.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (idSplit.Length == 0) return null; // root object not allowed

                // These defaults stay in force when an id matches none of the names below: result
                // type 0, load set 0 and load case 0.
                string resDesc = "";
                int resType = 0;
                int forceList = 0;
                int lc = 0;
                DevExpress.XtraReports.UI.XRControl currParent = null;
                DevExpress.XtraReports.UI.XRControl currSubParent = null;
                DevExpress.XtraReports.UI.XRControl currSubSubParent = null;
                DevExpress.XtraReports.UI.XRControl currSubSubSubParent = null;


                // A supplied rootParent counts as an existing page header, so the helper creates
                // no page header and hangs the chapter beneath rootParent.
                if (rootParent != null)
                {
                    currParent = rootParent;
                }

                BuildingDINfe b = (BuildingDINfe)cr.building;

                // The segment name encodes two choices. forceList picks the load set (0 plain
                // maxima, 1 earthquake, 2 wind) and resType the result kind (0 GZT, 1 Robust, 2
                // Riss). Example: "DimensioningSlabMaxWindRiss" gives forceList 2, resType 2 and
                // lc 3.
                if (idSplit.Length == 1)
                {
                    if (idSplit[0] == "DimensioningSlabMaxGZT")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resType = 0;
                        forceList = 0;
                        lc = 4;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxRobust")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resType = 1;
                        forceList = 0;
                        lc = 4;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxRiss")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resType = 2;
                        forceList = 0;
                        lc = 4;
                    }

                    // Earthquake ids take the load case from the building's srssComb rather than a
                    // constant, so its value at report time decides which combination is shown.
                    if (idSplit[0] == "DimensioningSlabMaxEqGZT")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resType = 0;
                        forceList = 1;
                        lc = ((BuildingDINfe)cr.building).srssComb;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxEqRobust")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resType = 1;
                        forceList = 1;
                        lc = ((BuildingDINfe)cr.building).srssComb;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxEqRiss")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resType = 2;
                        forceList = 1;
                        lc = ((BuildingDINfe)cr.building).srssComb;
                    }

                    if (idSplit[0] == "DimensioningSlabMaxWindGZT")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resType = 0;
                        forceList = 2;
                        lc = 3;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxWindRobust")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resType = 1;
                        forceList = 2;
                        lc = 3;
                    }
                    else if (idSplit[0] == "DimensioningSlabMaxWindRiss")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resType = 2;
                        forceList = 2;
                        lc = 3;
                    }

                    // With 3 floors this produces 3 × 4 = 12 subreports. Through the ref parents,
                    // the first call creates the page and chapter headers and every later call
                    // reuses them.
                    for (int level = 0; level < cr.building.floors.Count; level++)
                    {
                        // The loop index doubles as the direction code passed on: 0 and 1 are the
                        // first reinforcement direction bottom and top, 2 and 3 the second
                        // direction.
                        for (int direction1 = 0; direction1 < 4; direction1++)
                        {
                            string directionText = "";
                            if (direction1 == 0)
                                directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten;
                            else if (direction1 == 1)
                                directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben;
                            else if (direction1 == 2)
                                directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten;
                            else if (direction1 == 3)
                                directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben;

                            // Captions run from outer to inner: the long description for the page,
                            // chapterHeader for the chapter, and the one-based floor number for
                            // the section. The innermost caption is empty, so no fourth level is
                            // created.
                            CreateDimensioningSlabResultPage(rgs2, cr, level, lc, direction1, forceList, resType, directionText, Text_DIN4149_fe.rgs_DimensioningSlab_longDescr, chapterHeader, string.Format(CommonText.Stockwerk, level + 1), "", ref currParent, ref currSubParent, ref currSubSubParent, ref currSubSubSubParent);
                        }
                        // Resetting the floor-level parents makes each floor get its own caption
                        // node while still sharing the chapter above it. The floor caption is
                        // stored in subSubParent, so it is created anew for every floor.
                        currSubSubParent = null;
                        currSubSubSubParent = null;
                    }
                }
                else if (idSplit.Length == 4)
                {
                    // Four-segment ids have the form first\loadSet\resultKind\FloorN, and the
                    // first segment is not examined. Example:
                    // "X\DimensioningSlabMaxEq\Robust\Floor2" gives forceList 1, lc srssComb,
                    // resType 1 and floor index 2, which is shown as floor 3.
                    string reportName = "";

                    if (idSplit[1] == "DimensioningSlabMax")
                    {
                        reportName = Text_DIN4149_fe.CR_DimensioningSlabResultPage_maxRes_Maximum;
                        forceList = 0;
                        lc = 4;
                    }
                    else if (idSplit[1] == "DimensioningSlabMaxEq")
                    {
                        reportName = Text_DIN4149_fe.CR_DimensioningSlabResultPage_maxRes_MaximumLfErdbeben;
                        forceList = 1;
                        lc = ((BuildingDINfe)cr.building).srssComb;
                    }
                    else if (idSplit[1] == "DimensioningSlabMaxWind")
                    {
                        reportName = Text_DIN4149_fe.CR_DimensioningSlabResultPage_maxRes_MaximumLfStVor;
                        forceList = 2;
                        lc = 3;
                    }

                    if (idSplit[2] == "GZT")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_GZT;
                        resType = 0;
                    }
                    else if (idSplit[2] == "Robust")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Robust;
                        resType = 1;
                    }
                    else if (idSplit[2] == "Riss")
                    {
                        resDesc = Text_DIN4149_fe.CR_DimensioningSlabResultPage_resDesc_Riss;
                        resType = 2;
                    }


                    // If the segment does not parse once "Floor" is removed, the value stays -1.
                    // That -1 is passed on as the floor index and appears as floor 0 in the
                    // bookmark text.
                    int levelInt = -1;
                    try
                    {
                        levelInt = Convert.ToInt32(idSplit[3].Replace("Floor", ""));

                    }
                    catch (Exception)
                    {

                    }

                    // Each direction gets its own subreport with no shared header nodes. Every one
                    // is added with the setting's page-break flag, so none of these subreports
                    // skips the break.
                    for (int direction1 = 0; direction1 < 4; direction1++)
                    {
                        string directionText = "";
                        if (direction1 == 0)
                            directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungUnten;
                        else if (direction1 == 1)
                            directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_1BewehrungsrichtungOben;
                        else if (direction1 == 2)
                            directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungUnten;
                        else if (direction1 == 3)
                            directionText = Text_DIN4149_fe.CR_DimensioningSlabResultPage_direction_2BewehrungsrichtungOben;
                        CustomReport_DimensioningResult_DIN4149_3D crBem = new CustomReport_DimensioningResult_DIN4149_3D(cr);
                        // The bookmark text combines the one-based floor, the result kind text and
                        // the direction text into one flat entry.
                        crBem.FillSlabResult(levelInt, lc, direction1, forceList, resType, string.Format(Text_DIN4149_fe.CR_DimensioningSlabResultPage_Bookmark_Stockwerk_n_X1_X2, levelInt + 1, resDesc, directionText));

                        cr.AddSubreport(crBem, rgs2.pageBreak);
                    }


                }
                // Holds rootParent or, on the one-segment path, the page header created by the
                // first helper call, so a caller can pass it back as rootParent for the next
                // chapter.
                return currParent;
            }
            catch (Exception)
            {
                return null;
            }
        }


        private void CreateDimensioningSlabResultPage(ReportGenerationSetting rgs, CustomReport cr, int floor, int lc, int direction,
                                                  int resList, int resType, string directionText, string parentCapt,
            string subParentCap, string subSubParentCap, string subSubSubParentCap,
            ref DevExpress.XtraReports.UI.XRControl parent, ref DevExpress.XtraReports.UI.XRControl subParent,
            ref DevExpress.XtraReports.UI.XRControl subSubParent, ref DevExpress.XtraReports.UI.XRControl subSubSubParent)
        {
            // Builds one subreport for a floor and direction. Header levels that are still null in
            // the ref parents are created first and stored back, so later calls share them. Each
            // header becomes the bookmark parent of whatever follows it. If an exception occurs it
            // is swallowed: that subreport is not added, while any parents already assigned stay
            // set.
            try
            {
                bool bRootParentUssed = false;

                CustomReport_DimensioningResult_DIN4149_3D crBem = new CustomReport_DimensioningResult_DIN4149_3D(cr);
                // An empty parentCapt skips the page level, so the chapter header gets whatever
                // parent holds, possibly null, as its bookmark parent.
                if (parent == null && parentCapt != "")
                {
                    parent = crBem.AddPageHeader(parentCapt);
                    crBem.SetLastBookmark();
                    bRootParentUssed = true;
                }
                crBem.SetBookmarkParent(parent);

                // Unlike the other levels, the chapter header is created whenever subParent is
                // null, even when its caption is empty.
                if (subParent == null)
                {
                    subParent = crBem.AddChapterHeader(subParentCap);
                    crBem.SetLastBookmark();
                    bRootParentUssed = true;
                }
                crBem.SetBookmarkParent(subParent);

                if (subSubParent == null && subSubParentCap != "")
                {
                    subSubParent = crBem.AddSectionHeader(subSubParentCap);
                    crBem.SetLastBookmark();
                }
                crBem.SetBookmarkParent(subSubParent);

                if (subSubSubParent == null && subSubSubParentCap != "")
                {
                    subSubSubParent = crBem.AddCaption(subSubSubParentCap);
                    crBem.SetLastBookmark();
                }
                // The deepest existing level becomes the parent of the result's bookmarks. With
                // neither section nor caption present, the parent set just above is kept.
                if (subSubSubParent != null)
                    crBem.SetBookmarkParent(subSubSubParent);
                else if (subSubParent != null)
                    crBem.SetBookmarkParent(subSubParent);


                // Filled only after the bookmark parent is settled, so the result's own bookmarks
                // nest under the deepest header.
                crBem.FillSlabResult(floor, lc, direction, resList, resType, directionText);

                // bRootParentUssed is true only when this call created the page or chapter header.
                // In the floor loop that is just the very first subreport, so the page break falls
                // before the chapter and not between floors or directions.
                if (bRootParentUssed)
                    cr.AddSubreport(crBem, rgs.pageBreak);
                else
                    cr.AddSubreport(crBem);
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Camera Position Info
        private bool EditCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            // Opens the camera position dialog modally for this setting and building and returns
            // true only when the dialog closes with OK. Cancelling, or any exception such as a
            // building that is not a BuildingDINfe, gives false.
            try
            {

                CameraPositionForm_DIN4149_3D cpForm = new CameraPositionForm_DIN4149_3D(rgs, (BuildingDINfe)b, opt);
                if (cpForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool VerifyCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            // Accepts a setting when its second id segment, "LcN", names a mode the building has.
            // Example with numberOfEigenmodes 3: "…\Lc2" passes and "…\Lc3" fails, because indices
            // start at 0. A one-segment id passes, as does an unparsable segment, which stays at
            // -1; an exception gives false.
            try
            {
                String[] idSplit = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (idSplit.Length > 1)
                {
                    int paramv = -1;
                    try
                    {
                        paramv = Convert.ToInt32(idSplit[1].Replace("Lc", ""));

                    }
                    catch (Exception)
                    {

                    }
                    if (paramv >= ((BuildingDINfe)b).numberOfEigenmodes)
                        return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        #region Verform Camera Position Info
        private bool EditVerformCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            // Works like the camera dialog above, using the deformation-view form; only OK returns
            // true.
            try
            {

                VerformCameraPositionForm_DIN4149_3D cpForm = new VerformCameraPositionForm_DIN4149_3D(rgs, (BuildingDINfe)b, opt);
                if (cpForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool VerifyVerformCameraPositionInfo(Building b, Options opt, ReportGenerationSetting rgs)
        {
            // Uses the first option whose description is "cpi" and whose type is
            // "VerformCameraPositionInfo"; its value holds the stored view settings as a string.
            // The setting is rejected when that option is missing or empty, when StringToXml
            // fails, or when the eigenform index reaches numberOfEigenmodes. Example: with 4
            // modes, eigenform 3 passes and 4 fails.
            try
            {
                string compData = "";
                bool bFound = false;
                foreach (RepGenOption rgo in rgs.options)
                {
                    if (rgo.description == "cpi" && rgo.typ == "VerformCameraPositionInfo")
                    {
                        compData = rgo.value;
                        bFound = true;
                        break;
                    }
                }
                if (bFound == false)
                    return false;
                if (compData == "")
                    return false;
                VerformCameraPositionInfo vcpInfo = null;
                if (!VerformCameraPositionInfo.StringToXml(compData, ref vcpInfo))
                    return false;
                if (vcpInfo.eigenform >= ((BuildingDINfe)b).numberOfEigenmodes)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Messages
        private void TestMessage(string msg)
        {
            // Forwards the text to the test log window held in testLogForm.
            testLogForm.Message(msg);
        }
        #endregion

        #region Norm Base Functions

        /// <summary>
        /// Startet den Debug-Modus für Berechnungen.
        /// </summary>
        /// <param name="b">Zu berechnendes Gebäude</param>
        public override void StartDebugMode(Building b)
        {
            // Prepares the building and opens the debug calculation dialog. calcPath must be set
            // and must contain no dot; either failure shows a German error box and returns before
            // the building is touched.
            try
            {
                if (Globals.calcPath == "")
                {
                    XtraMessageBox.Show("Pfad für die temporären Berechnungsdateien wurde noch nicht gesetzt", "Fehler");
                    return;
                }
                if (Globals.calcPath.Contains("."))
                {
                    XtraMessageBox.Show("Pfad für die temporären Berechnungsdateien enthält '.'", "Fehler");
                    return;
                }

                // For a single floor plan, SFP_CopyFirstFloor runs before the walls are prepared,
                // so the loop below sees the floors as they stand after that call.
                if (b.SingleFloorPlan)
                {
                    SFP_CopyFirstFloor((BuildingDINfe)b);
                }
                foreach (Floor fl in b.floors)
                {
                    foreach (Wall w in fl.walls)
                    {
                        // CalcVals is replaced on every run, which discards earlier results.
                        // NormVals is created only when missing, so existing wall input is kept.
                        w.CalcVals = new DIN4149_1053_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (w.NormVals == null)
                            w.NormVals = new BuildingDINfe.DIN4149_DIN1053_100_3D_WallData();

                    }
                }
                DebugForm debugForm = new DebugForm(b);
                // Only a confirmed debug run marks the evidence as done and sets Debug before the
                // result report opens with default Options and empty strings.
                if (debugForm.ShowDialog() == DialogResult.OK)
                {
                    ComputationalEvidenceDone = true;
                    Debug = true;
                    ResultReportForm resForm = new ResultReportForm(b, new Options(), this, "", "");
                    resForm.ShowDialog();
                    resForm.Dispose();
                }
                debugForm.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Füllt die Liste der verfügbaren Optimierungen.
        /// </summary>
        /// <param name="optimizationList">Namen und Typen der Optimierung</param>
        public override void FillOptimizationList(ref Dictionary<string, Type> optimizationList)
        {
            // Base optimizations come first and these follow, each keyed by the Name of a
            // throwaway instance. Dictionary.Add throws on a name already present; the catch then
            // ends the fill, so later entries are not added. OptimizationBevelWallEndpoints is
            // offered only when Global.IsDebug is set.
            try { 
            base.FillOptimizationList(ref optimizationList);
            OptimizationMovePoints optMovePoints = new OptimizationMovePoints();
            optimizationList.Add(optMovePoints.Name, typeof(OptimizationMovePoints));
            OptimizationBevelWalls optBevelWalls = new OptimizationBevelWalls();
            optimizationList.Add(optBevelWalls.Name, typeof(OptimizationBevelWalls));
            OptimizationWallEndpoints optWallEndpoints = new OptimizationWallEndpoints();
            optimizationList.Add(optWallEndpoints.Name, typeof(OptimizationWallEndpoints));
            if (Global.IsDebug)
            {
                OptimizationBevelWallEndpoints optBevelWallEndpoints = new OptimizationBevelWallEndpoints();
                optimizationList.Add(optBevelWallEndpoints.Name, typeof(OptimizationBevelWallEndpoints));
            }

                OptimizationMergeWalls optMergeWalls = new OptimizationMergeWalls();
            optimizationList.Add(optMergeWalls.Name, typeof(OptimizationMergeWalls));
                }
            catch (Exception)
            {
              }
        }


        /// <summary>
        /// Initialisierungsfunktion für ein Norm-Objekt, erzeugt die benötigten Eingabedaten.
        /// </summary>
        public DIN4149_fe()
        {
            // Runs InitNorm so that every new instance has its tree entries added and its global
            // settings loaded.
            InitNorm();
        }

		/// <summary>
		/// @~german Kurze Beschreibung der Norm
		/// @~english short description of the norm
		/// </summary>
		public override string Description
		{
			get { return "DIN 4149 - DIN 1053-100 (3D)"; }
		}

		/// <summary>
		/// @~german Verwendete Rechenvorschrifen
		/// @~english Used norms
		/// </summary>
		public override List<KeyValuePair<string, string>> UsedNorms
		{
			get 
			{
				// A new list is built on each read. A norm is listed only if its name in NormDesc
				// is non-empty, paired with its value, in order 1 to 4, so the list holds zero to
				// four pairs.
				List<KeyValuePair<string, string>> l_UsedNorms = new List<KeyValuePair<string, string>>();
				if (NormDesc.DIN4149_DIN1053_100_3D_Norm1 != "")
					l_UsedNorms.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_100_3D_Norm1, NormDesc.DIN4149_DIN1053_100_3D_Norm1Val));
				if (NormDesc.DIN4149_DIN1053_100_3D_Norm2 != "")
					l_UsedNorms.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_100_3D_Norm2, NormDesc.DIN4149_DIN1053_100_3D_Norm2Val));
				if (NormDesc.DIN4149_DIN1053_100_3D_Norm3 != "")
					l_UsedNorms.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_100_3D_Norm3, NormDesc.DIN4149_DIN1053_100_3D_Norm3Val));
				if (NormDesc.DIN4149_DIN1053_100_3D_Norm4 != "")
					l_UsedNorms.Add(new KeyValuePair<string, string>(NormDesc.DIN4149_DIN1053_100_3D_Norm4, NormDesc.DIN4149_DIN1053_100_3D_Norm4Val));
				return l_UsedNorms;
				}
		}

		/// <summary>
		/// @~german Werden Dateien importiert?
		/// @~english Is importing files possible?
		/// </summary>
		public override bool canImport
		{
			get { return true; }
		}

		/// <summary>
		/// @~german Wird das Ergebnis nach einer Änderung der Ansicht neu ausgegeben?
		/// @~english Is the result display automatically updated on a view change?
		/// </summary>
		public override bool resultAfterChange
		{
			get { return false; }
		}


		/// <summary>
		/// @~german Kann ein Optimierungsassistent durchlaufen werden?
		/// @~english Is the optimization wizard possible?
		/// </summary>
		public override bool canOptimize
		{
			get { return true; }
		}

		/// <summary>
		/// @~german Wird ein Einfeldbau angenommen?
		/// @~english Is the building unifloor?
		/// </summary>
		public override bool singleFloorPlanOnly
		{
			get { return false; }
		}

        /// <summary>
        /// @~german Wird die Option für tragende Wände angezeigt?
        /// @~english Is the option for supporting walls shown?
        /// </summary>
        public override bool showIsSupporting { get { return false; } }


        /// <summary>
        /// @~german Liste der Bezeichnungen der Evidenzposten dieser Norm.
        /// @~english List of evidence names.
        /// </summary>
        public override string[] EvidenceDescription
        {
            // ToArray returns a new array on each read, so a caller changing it does not alter
            // _evidDescr.
            get { return _evidDescr.ToArray(); }
        }

        #endregion

        #region Helpers

        // +++++++++++++++++++++++++++++++++++++++++++++++++++++++
        // Function for the BuildingModel to choose the new standard parameters
        // and object references.
        // +++++++++++++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// @~german Erzeugt Gebäudeeingabedaten.
        /// @~english Generates the building parameters.
        /// </summary>
        protected override void InitNorm()
        {   // <<< Norm-Klasse Methode
            try
            {


                // Base entries are set up first. The eight entries added after them carry the
                // captions that GiveBuildingVal matches to return building values.
                base.InitNorm();
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_Elementlaenge, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.text));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_WandZuWandKopplung, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.text));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_WandZuDeckeKopplung, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.text));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_AnzahlDerEigenfrequenzen, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.numerical));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_AnzahlDerKontrollfrequenzen, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.numerical));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_Ueberlagerungsregel, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.numerical));

                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_ZufaelligeTorsionseffekte, DevExpress.Utils.HorzAlignment.Center, false, TreeListEntry.entryType.numerical));
                buildingTreeElems.Add(new TreeListEntry(Text_DIN4149_fe.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten, DevExpress.Utils.HorzAlignment.Center,
                false, TreeListEntry.entryType.numerical));

                // Global settings are enabled before the file under the user path is loaded as
                // DIN4149_fe_globals. An exception in any step shows a fatal-error box and skips
                // the steps after it.
                _globalsEnabled = true;
                globalSettingsFile = Basics.UserPath + @"\DIN4149_fe.ini.xml";
                loadGlobalSettings(typeof(DIN4149_fe_globals));

				_showResultContextMenu = false;
				_showResultMenuItem = false;

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Erzeugt ein initialisiertes  Gebäude-Modell der Norm-Ebene.
        /// </summary>
        /// <returns>Initiales Gebäudemodell</returns>
        public override Building GiveInitBuilding()
        {
            // The building is created as BuildingDINfe, the type every cast in this class expects;
            // a building of another type makes those casts throw.
            BuildingDINfe b = new BuildingDINfe();
            InitBuilding(b);
            return b;
        }


        /// <summary>
        /// Verändert sämtliche Gebäudedaten auf initiale Standardwerte.
        /// </summary>
        /// <param name="b">Gebäudemodell</param>
        protected override void InitBuilding(Building b)
        {
            // Base defaults are applied first, so the norm's _singleFloorPlan flag is the value
            // SingleFloorPlan ends up with.
            base.InitBuilding(b);
            b.SingleFloorPlan = _singleFloorPlan;
        }

        /// <summary>
        /// Erzeugt einen spezifischen simpleFloorNumberDialog.
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Dialog</returns>
        public override simpleFloorNumberDialog GiveFloorNumberDlg(Building b)
        {
            // Gives the dialog the current floor count and the norm's single-floor flag.
            return new FloorNumberDialog(b.floors.Count, _singleFloorPlan);
        }

        /// <summary>
        /// Erzegut einen spezifischen Windeingabe-Dialog mit den entsprechenden Eingabefeldern.
        /// </summary>
        /// <param name="b">Gebäude der Norm</param>
        /// <returns>Einen Dialog der Windeingabe</returns>
        public override Form GiveWindForm(Building b)
        {
            // In a 64-bit process the wind dialog is not offered: a message is shown and null is
            // returned, so callers must expect a null form.
            if (Environment.Is64BitProcess)
            {
                XtraMessageBox.Show(CommonText.Not_64bit_compatible, CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Eight parallel lists, one entry per floor in floor order, so index i in each list
            // belongs to b.floors[i].
            List<double> wfx = new List<double>();
            List<double> wfy = new List<double>();
            List<double> wtfx = new List<double>();
            List<double> wtfy = new List<double>();
            List<double> wfxneg = new List<double>();
            List<double> wfyneg = new List<double>();
            List<double> wtfxneg = new List<double>();
            List<double> wtfyneg = new List<double>();

            foreach (Floor fl in b.floors)
            {
                wfx.Add(fl.WindForceX);
                wfy.Add(fl.WindForceY);
                wtfx.Add(fl.WindTorsionFactorX);
                wtfy.Add(fl.WindTorsionFactorY);
                wfxneg.Add(fl.WindForceXNeg);
                wfyneg.Add(fl.WindForceYNeg);
                wtfxneg.Add(fl.WindTorsionFactorXNeg);
                wtfyneg.Add(fl.WindTorsionFactorYNeg);
            }
            return new WindDialog_3D(wfx, wfy, wtfx, wtfy, _singleFloorPlan, b.UseNegativeWindLoads, wfxneg, wfyneg, wtfxneg, wtfyneg);
        }

        /// <summary>
        /// Gibt Wind formdaten aus
        /// </summary>
        /// <param name="dlg">Der Form</param>
        /// <returns>Beschreibung, ob Windlasten aktiviert sind</returns>
        public override object[] GiveWindFormVals(Form dlg)
        {
            // Reduces the dialog to one tree value. Wind counts as activated when any floor has a
            // non-zero X or Y force; negative forces count only with UseNegWindLoad on. Torsion
            // factors are not checked, so all forces at zero with a torsion factor of 0.1 still
            // reads as deactivated.
            WindDialog_3D windFormDIN = dlg as WindDialog_3D;
            if (windFormDIN != null)
            {
                bool bMod = false;
                for (int x = 0; x < windFormDIN.ForcesX.Count; x++)
                {
                    bMod |= windFormDIN.ForcesX[x] != 0.0;
                    bMod |= windFormDIN.ForcesY[x] != 0.0;
                    if (windFormDIN.UseNegWindLoad)
                    {
                        bMod |= windFormDIN.ForcesXNeg[x] != 0.0;
                        bMod |= windFormDIN.ForcesYNeg[x] != 0.0;
                    }
                }
                if (bMod)
                    return new object[] { Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_aktiviert };
                else
                    return new object[] { Text_DIN4149_comp_common.BuildingTreeValue_Windlasten_deaktiviert };
            }
            // Any form other than the wind dialog gives an empty array.
            return new object[] { };
        }

		/// <summary>
		/// @~german Anheften der Eingabedaten aus dem Eingabeformular.
		/// @~english Setting the building parameters with the input form.
		/// </summary>
		/// <param name="dlg">@~german Formular, mit dem die Daten eingegeben wurden. @~english input form</param>
		/// <param name="b">@~german Gebäude, an das die Daten angeheftet werden. @~english related building</param>
		public override void UpdateBuildingWindVals(Form dlg, Building b)
		{

			// Copies the dialog values back by floor index, so each list must hold at least
			// b.floors.Count entries. A form of another type leaves the building unchanged.
			WindDialog_3D windFormDIN = dlg as WindDialog_3D;
			if (windFormDIN != null)
			{
				b.UseNegativeWindLoads = windFormDIN.UseNegWindLoad;
				for (int idx = 0; idx < b.floors.Count; idx++)
				{
					b.floors[idx].WindForceX = (double)windFormDIN.ForcesX[idx];
					b.floors[idx].WindForceY = (double)windFormDIN.ForcesY[idx];
					b.floors[idx].WindTorsionFactorX = (double)windFormDIN.TorsFactsX[idx];
					b.floors[idx].WindTorsionFactorY = (double)windFormDIN.TorsFactsY[idx];

					b.floors[idx].WindForceXNeg = windFormDIN.ForcesXNeg[idx];
					b.floors[idx].WindForceYNeg = windFormDIN.ForcesYNeg[idx];
					b.floors[idx].WindTorsionFactorXNeg = windFormDIN.TorsFactsXNeg[idx];
					b.floors[idx].WindTorsionFactorYNeg = windFormDIN.TorsFactsYNeg[idx];
				}
			}
		}

        /// <summary>
        /// Erzegut einen spezifischen Dialog für benutzerdefinierte Gebäudeparameter.
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Den Dialog</returns>
        public override Form GiveGridParamsForm(Building b)
        {
            // Prefills the mesh dialog from the building, with the coupling modes set as combo
            // indexes. An exception is swallowed, so the dialog may come back only partly filled.
            MeshFE_options dlg = new MeshFE_options();

            try
            {
                dlg.comboBoxEditmaxWallLength.Text = ((BuildingDINfe)b).maxWallLength + "";
                dlg.comboBoxEditslabCouplingMode.SelectedIndex = ((BuildingDINfe)b).slabCouplingMode;
                dlg.comboBoxEditwallCouplingMode.SelectedIndex = ((BuildingDINfe)b).wallCouplingMode;
            }
            catch (Exception)
            {

            }
            return dlg;
        }

		/// <summary>
		/// @~german Auslesen der Daten aus dem Formular.
		/// @~english Reading the grid paramters from the form.
		/// </summary>
		/// <param name="dlg">@~german Das Formular.@~english THE form.</param>
		/// <returns/>
		public override object[] GiveGridParamsFormVals(Form dlg)
		{
			try
			{
				// Returns the element length as an int, followed by the wall and then the slab
				// coupling text. A length that is not an integer makes Convert throw, and the
				// result is an empty array.
				MeshFE_options meshdlg = dlg as MeshFE_options;
				if (meshdlg != null)
				{
					return new object[] { Convert.ToInt32(meshdlg.comboBoxEditmaxWallLength.Text),
                        meshdlg.comboBoxEditwallCouplingMode.Text,
                        meshdlg.comboBoxEditslabCouplingMode.Text
                    };
                }
                return new object[] { };
            }
            catch (Exception)
            {
                return new object[] { };
            }
        }

        /// <summary>
        /// Anheften der Eingabedaten aus einem De.
        /// </summary>
        /// <param name="dlg">Formular, mit dem die Daten eingegeben wurden</param>
        /// <param name="b">Gebäude, an das die Daten angeheftet werden</param>
        public override void UpdateBuildingGridParamsVals(Form dlg, Building b)
        {
            try
            {
                // The length is converted first, so non-numeric text throws before any field is
                // written and the building stays unchanged. The coupling modes are stored as combo
                // indexes, not as texts.
                MeshFE_options meshdlg = dlg as MeshFE_options;
                if (meshdlg != null)
                {
                    ((BuildingDINfe)b).maxWallLength = Convert.ToInt32(meshdlg.comboBoxEditmaxWallLength.Text);
                    ((BuildingDINfe)b).wallCouplingMode = meshdlg.comboBoxEditwallCouplingMode.SelectedIndex;
                    ((BuildingDINfe)b).slabCouplingMode = meshdlg.comboBoxEditslabCouplingMode.SelectedIndex;

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Erzeugt einen spezifischen Dialog für benutzerdefinierte Gebäudeparameter.
        /// </summary>
        /// <param name="b">Gebäude</param>
        /// <returns>Den Dialog</returns>
        public override Form GiveCalcParamsForm(Building b)
        {
            // Prefills the calculation dialog from five building fields: counts become text, the
            // combination rule a combo index, and the two flags check states.
            DIN4149_3D_CalcOptionsForm dlg = new DIN4149_3D_CalcOptionsForm();

            try
            {
                dlg.comboBoxEditlcCombMode.SelectedIndex = ((BuildingDINfe)b).lcCombMode;
                dlg.textEditnumberOfEigenmodes.Text = ((BuildingDINfe)b).numberOfEigenmodes + "";
                dlg.checkEditrandomTorsion.Checked = ((BuildingDINfe)b).randomTorsion;
                dlg.textEditnumberOfControlFreq.Text = ((BuildingDINfe)b).numberOfControlFreq + "";
                dlg.checkEditexcentricityStatic.Checked = ((BuildingDINfe)b).excentricityStatic;
            }
            catch (Exception)
            {

            }
            return dlg;
        }

        /// <summary>
        /// Auslesen der Daten aus dem Formular.
        /// </summary>
        /// <param name="dlg">Das Formular.</param>
        /// <returns>Variable Anzahl von Eigenschaften und deren Werte.</returns>
        public override object[] GiveCalcParamsFormVals(Form dlg)
        {
            try
            {
                // The counts are returned as raw text, without parsing. The two flags use OnOff
                // and YesNo wording, matching what GiveBuildingVal returns for them.
                DIN4149_3D_CalcOptionsForm calcdlg = dlg as DIN4149_3D_CalcOptionsForm;
                if (calcdlg != null)
                {
                    return new object[]{ calcdlg.textEditnumberOfEigenmodes.Text,
                            calcdlg.textEditnumberOfControlFreq.Text,
                            calcdlg.comboBoxEditlcCombMode.Text,
                            bool2str(calcdlg.checkEditrandomTorsion.Checked, DIN4149_comp_base.BoolType.OnOff),
                            bool2str(calcdlg.checkEditexcentricityStatic.Checked, DIN4149_comp_base.BoolType.YesNo)};
                }
                return new object[] { };
            }
            catch (Exception)
            {
                return new object[] { };
            }
        }

        /// <summary>
        /// Anheften der Eingabedaten aus einem De.
        /// </summary>
        /// <param name="dlg">Formular, mit dem die Daten eingegeben wurden</param>
        /// <param name="b">Gebäude, an das die Daten angeheftet werden</param>
        public override void UpdateBuildingCalcParamsVals(Form dlg, Building b)
        {
            try
            {
                // Fields are written in order. A non-integer eigenmode count throws after
                // randomTorsion is already stored, leaving the combination rule, control
                // frequencies and eccentricity flag unchanged. A bad control frequency count
                // leaves only the eccentricity flag unchanged.
                DIN4149_3D_CalcOptionsForm calcdlg = dlg as DIN4149_3D_CalcOptionsForm;
                if (calcdlg != null)
                {
                    ((BuildingDINfe)b).randomTorsion = calcdlg.checkEditrandomTorsion.Checked;
                    ((BuildingDINfe)b).numberOfEigenmodes = Convert.ToInt32(calcdlg.textEditnumberOfEigenmodes.Text);
                    ((BuildingDINfe)b).lcCombMode = calcdlg.comboBoxEditlcCombMode.SelectedIndex;
                    ((BuildingDINfe)b).numberOfControlFreq = Convert.ToInt32(calcdlg.textEditnumberOfControlFreq.Text);
                    ((BuildingDINfe)b).excentricityStatic = calcdlg.checkEditexcentricityStatic.Checked;
                }

            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Gibt den Wert eines Eintrags im Gebäudebaum zurück.
        /// </summary>
        /// <param name="descr">Bezeichnung des Eintrags</param>
        /// <param name="b">Gebäude</param>
        public override object GiveBuildingVal(String descr, Building b)
        {
            // Maps each tree caption added in InitNorm to its building value; captions not matched
            // here go to the base class.
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_Elementlaenge)
            {
                return ((BuildingDINfe)b).maxWallLength;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_WandZuWandKopplung)
            {
                // The stored mode is an index. A temporary dialog turns it into the combo's
                // display text and is then disposed, so the tree shows the same wording as the
                // dialog.
                MeshFE_options dlg = new MeshFE_options();
                dlg.comboBoxEditwallCouplingMode.SelectedIndex = ((BuildingDINfe)b).wallCouplingMode;
                String txt = dlg.comboBoxEditwallCouplingMode.Text;
                dlg.Dispose();
                return txt;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_WandZuDeckeKopplung)
            {
                MeshFE_options dlg = new MeshFE_options();
                dlg.comboBoxEditslabCouplingMode.SelectedIndex = ((BuildingDINfe)b).slabCouplingMode;
                String txt = dlg.comboBoxEditslabCouplingMode.Text;
                dlg.Dispose();
                return txt;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_ZufaelligeTorsionseffekte)
            {
                return bool2str(((BuildingDINfe)b).randomTorsion, DIN4149_comp_base.BoolType.OnOff);
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_AnzahlDerEigenfrequenzen)
            {
                return ((BuildingDINfe)b).numberOfEigenmodes;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_Ueberlagerungsregel)
            {
                // Converts the combination rule index to its display text the same way, through a
                // temporary calculation dialog.
                DIN4149_3D_CalcOptionsForm dlg = new DIN4149_3D_CalcOptionsForm();
                dlg.comboBoxEditlcCombMode.SelectedIndex = ((BuildingDINfe)b).lcCombMode;
                String txt = dlg.comboBoxEditlcCombMode.Text;
                dlg.Dispose();
                return txt;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_AnzahlDerKontrollfrequenzen)
            {
                return ((BuildingDINfe)b).numberOfControlFreq;
            }
            if (descr == Text_DIN4149_fe.BuildingTreeEntry_ExzentrizitaetenAusVertikallasten)
            {
                return bool2str(((BuildingDINfe)b).excentricityStatic, DIN4149_comp_base.BoolType.YesNo);
            }
            return base.GiveBuildingVal(descr, b);
        }
        #endregion
    }
}
