/*
 * Runs an unattended structural calculation of a 3D masonry building. It clears earlier results
 * and checks the supporting walls, then prepares and generates a finite-element mesh on two worker
 * threads in turn while the calling thread keeps a log window responsive. A successful run leaves
 * the prepared model in pm and the mesh in gm on the building; an error in either stage returns
 * false without storing that stage. A private routine writes per-floor envelopes of wall forces
 * from the earthquake and wind load-case results in me to text files. Two nested optimizations
 * follow: one snaps all plan coordinates of each floor onto a square grid of configurable net
 * width and logs each change, and one holds the settings and dialog for slanting walls.
 */
using System;
using System.Collections.Generic;
using EasyFEMCalc;
using static ZALRINIX.EqGeometriesBasics;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Globalization;
using System.Threading;
using EasyFEMSharp;
using DIN_EN_1998_NA_DE_basics;
using DIN_EN_1996_basics;
using EasyFEMCalc.Icons;
using Tools;

namespace ZALRINIX
{
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics
    {

        #region Public methods
        /// <summary>
        /// Führt eine automatische (ohne Benutzerinteraktion) Berechnung des Gebäudes durch.
        /// 
        /// Die Methode erhält im ersten Parameter eine Instanz eines Gebäudes nach dem DIN EN Standard. Zudem können zur Steuerung der Berechnung im zweiten Parameter
        /// Optionen aktiviert bzw. deaktiviert werden.
        /// </summary>
        /// <param name="b">Das zu berechnende Gebäude</param>
        /// <param name="opts">Die Optionen zur Auswahl von bestimmten Lasten bzw. Berechnungen.</param>
        /// <returns></returns>
        public override bool doBatchCalc(Building b, Options opts)
        {
            // The thread's culture is saved here and put back in the finally block, so anything
            // during the run that changes it does not leak to the caller.
            CultureInfo oc = Thread.CurrentThread.CurrentCulture;
            Debug = false;

            // Both completion flags are reset before any early return, so a refused or failed run
            // never leaves results marked as done.
            resetCalculationDone();
            ComputationalEvidenceDone = false;

            // If the permission check fails, the method returns before the log form exists and
            // before the try block, so the finally block does not run.
            if (!PermissionCheck(true)) return false;

            // This is a direct cast, so a building of any other type throws InvalidCastException
            // here rather than returning false.
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)b;

            deleteBeforeCalc();

            // Every batch run fixes the effective-length method and masonry type in Globals,
            // whatever was chosen there before.
            Globals.EffectiveLengthMethod = DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.Kr_times_H;
            Globals.masonryType = DIN_EN_1998_NA_DE_globals.MasonryType.NV_20pzMW_15TH;

            // The log form is shown topmost and centred. Its Message callback is handed to both
            // mesh stages, and the finally block closes it on every exit after this point.
            logForm = new LogForm(Properties.Text_DIN_EN_3D.calcLogForm_Caption);
            logForm.StartPosition = FormStartPosition.CenterScreen;
            logForm.TopMost = true;
            logForm.Show();

            try
            {
                // The result, mesh and prepared-model objects are cleared and detached, so a run
                // that fails later leaves none of them on the building. The forced collection
                // afterwards releases their memory before the new mesh is built.
                if (building.me != null)
                {
                    building.me.Clear();
                    building.me = null;
                }

                if (building.gm != null)
                {
                    building.gm.Clear();
                    building.gm = null;
                }

                if (building.pm != null)
                {
                    building.pm.Clear();
                    building.pm = null;
                }
                System.GC.Collect();

                // The supporting-wall check runs on freshly reset flags; a No answer ends the run
                // with false, and the log form is still closed.
                ResetSupportingWalls(building);
                if (CheckSupporting(building, false, true, true) == DialogResult.No) return false;

                // The set of used masonry types is rebuilt from scratch. findMaxValues runs for
                // every floor, but with a single floor plan only the walls of the floor at index 0
                // add their material types.
                Basics.usedMasonryTypes.Clear();
                foreach(Floor floor in building.floors)
                {
                    floor.findMaxValues();
                    // bei EFP room muessen die Wände nur einmal eingetragen werden
                    if (_singleFloorPlan && b.floors.IndexOf(floor) != 0) continue;
                    foreach (Wall wall in floor.walls)
                    {
                        Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, wall.MaterialType, 0);
                    }
                }

                // The first floor is copied after the material types were collected and before the
                // per-wall data below is set, so the copied walls also receive fresh calculation
                // values.
                if (b.SingleFloorPlan) SFP_CopyFirstFloor(building);

                foreach (Floor floor in building.floors)
                {
                    foreach (Wall wall in floor.walls)
                    {
                        // CalcVals is replaced on every wall so no earlier evidence values
                        // survive. Existing NormVals are kept and only missing ones are created.
                        wall.CalcVals = new DIN_EN_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (wall.NormVals == null) wall.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                    }
                }

                // building_3d refers to the same object as building; both names are used below for
                // the mesh stages.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building_3d = b as Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM;
                PrepareMesh_v2 prepareMesh = null;
                GenerateMesh_v2 generateMesh = null;
                Thread mesh1Thread = null;
                Thread mesh2Thread = null;
                // The prepare stage takes its wall-size limit, net width and four coupling modes
                // (slab and wall, for masonry and concrete) from the building; all are set before
                // LoadData is called.
                prepareMesh = new PrepareMesh_v2(building_3d, logForm.Message);
                prepareMesh.maxWallSize = (float)building_3d.maxWallLength;
                prepareMesh.netWidth = (float)building_3d.netWidth;
                prepareMesh.masonrySlabCouplingMode = (SlabCouplingMode)building_3d.slabCouplingModeMasonry;
                prepareMesh.masonryWallCouplingMode = (WallCouplingMode)building_3d.wallCouplingModeMasonry;
                prepareMesh.concreteSlabCouplingMode = (SlabCouplingMode)building_3d.slabCouplingModeConcrete;
                prepareMesh.concreteWallCouplingMode = (WallCouplingMode)building_3d.wallCouplingModeConcrete;

                // LoadData runs on the calling thread; only CheckFloors runs on the worker, which
                // copies the caller's culture and UI culture so number formatting and texts match.
                prepareMesh.LoadData();
                mesh1Thread = new Thread(prepareMesh.CheckFloors);
                mesh1Thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                mesh1Thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                mesh1Thread.Start();
                // Polling with DoEvents and 10 ms sleeps lets the log form repaint and take
                // messages while the worker runs; execution continues only after CheckFloors has
                // returned.
                while (mesh1Thread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                mesh1Thread = null;

                // Error means the wall-length check or the floor checks failed. The run stops here
                // and reports failure, and pm is not stored.
                if (prepareMesh.wallLengthCheck == PrepareMesh_v2.CheckState.Error)
                {
                    return false;
                }


                // pm is assigned before meshing starts, so a later mesh error still leaves the
                // prepared model on the building.
                building_3d.pm = prepareMesh;
                generateMesh = new GenerateMesh_v2();
                // The mesh generator is initialised from the prepared model with the log callback;
                // the distance limit from Globals is set afterwards.
                generateMesh.MeshInit(prepareMesh, logForm.Message, false, "");
                generateMesh.distLimit = Globals.distLimit;
                // Mitwirkungsfaktoren
                double PhiRoof = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactorsTopFloor[building_3d.UseType - 1];
                // UseType is 1-based: UseType 1 selects element 0 of both tables. The top-floor
                // table gives the roof factor and the other table the slab factor.
                double PhiSlab = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactors[building_3d.UseType - 1];

                generateMesh.PhiRoof = PhiRoof;
                generateMesh.PhiSlab = PhiSlab;

                // The mesh is built on a second worker thread with the same culture copying and
                // polling loop as the floor check.
                mesh2Thread = new Thread(generateMesh.MeshBuilding);
                mesh2Thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                mesh2Thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                mesh2Thread.Start();
                while (mesh2Thread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                mesh2Thread = null;

                // On a mesh error gm is not stored and the run returns false, while pm stays set.
                if (generateMesh.meshState == GenerateMesh_v2.MeshState.Error)
                {
                    return false;
                }

                building_3d.gm = generateMesh;

                // Reaching this point means neither stage reported Error, and both pm and gm are
                // set on the building.
                return true;
            }
            finally
            {
                // This runs on every exit after the try was entered, including the early false
                // returns, and restores the culture before closing the log form.
                Thread.CurrentThread.CurrentCulture = oc;

                logForm.Close();
            }
        }

        public override void getTextResults(Building b, ref string results)
		{
		}

		public override CompareResult batchCompare(string file1, string file2)
		{
			try
			{

				return CompareResult.Identical;
			}
			catch (Exception)
			{
				return CompareResult.Identical;
			}
		}
        #endregion

        #region Private methods
        /// <summary>
        /// Writes per-floor text tables of wall force envelopes, using the earthquake and wind load
        /// cases in me. Each set is written twice, once selected by normal force and once by
        /// moment, as a maximum file and a minimum file in Globals.calcPath. An exception anywhere
        /// ends the method without a report, and files already written stay.
        /// </summary>
        private void SaveDebugInfos(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                string path = Globals.calcPath;

                for (int iFloor = 0; iFloor < building.floors.Count; iFloor++)
                {
                    int startLC = 0, endLC = 0;
                    // The earthquake load-case range depends on srssComb: 0 gives cases 18 to 25,
                    // 1 gives 26 to 29 and 2 gives 30 to 33, all inclusive. Any other value leaves
                    // both bounds at 0, so only case 0 is read.
                    if (building.srssComb == 0) { startLC = 18; endLC = 25; }
                    else if (building.srssComb == 1) { startLC = 26; endLC = 29; }
                    else if (building.srssComb == 2) { startLC = 30; endLC = 33; }

                    int startWall = 0;
                    // The wall count comes from the prepared building. The same index addresses
                    // the building's own walls and the force arrays, so these lists must line up.
                    int endWall = building.pm.preparedBuilding.floors[iFloor].nrwalls;

                    string buildingMaxN = "";
                    string buildingMinN = "";

                    for (int iWall = startWall; iWall < endWall; iWall++)
                    {
                        Wall wall = building.floors[iFloor].walls[iWall];

                        // Maxima start at negative infinity and minima at positive infinity, so
                        // the first finite value always replaces them. A value stays infinite,
                        // with its case index at -1 in the wind passes, only if no case compares
                        // larger or smaller, for example when all values are NaN.
                        double globalMaxN_Max = Double.NegativeInfinity;
                        double globalMaxQ_Max = Double.NegativeInfinity;
                        double globalMaxM_Max = Double.NegativeInfinity;
                        double globalMaxN_Bottom = Double.NegativeInfinity;
                        double globalMaxQ_Bottom = Double.NegativeInfinity;
                        double globalMaxM_Bottom = Double.NegativeInfinity;

                        double globalMinN_Max = Double.PositiveInfinity;
                        double globalMinQ_Max = Double.PositiveInfinity;
                        double globalMinM_Max = Double.PositiveInfinity;
                        double globalMinN_Bottom = Double.PositiveInfinity;
                        double globalMinQ_Bottom = Double.PositiveInfinity;
                        double globalMinM_Bottom = Double.PositiveInfinity;

                        // For each load case the top and bottom ends are compared separately by
                        // normal force. Q and M are taken from the same case as the winning F, so
                        // each triple belongs to one load case; strict comparisons mean ties keep
                        // the earlier case.
                        for (int iLC = startLC; iLC <= endLC; iLC++)
                        {

                            // Berechne die Eq-Lastfall Max-Werte
                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top > globalMaxN_Max)
                            {
                                globalMaxN_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMaxQ_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMaxM_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                            }

                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom > globalMaxN_Bottom)
                            {
                                globalMaxN_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMaxQ_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMaxM_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                            }

                            // Berechne die Eq-Lastfall Min-Werte
                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top < globalMinN_Max)
                            {
                                globalMinN_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMinQ_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMinM_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                            }

                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom < globalMinN_Bottom)
                            {
                                globalMinN_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMinQ_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMinM_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                            }

                        }

                        // Each wall gets one line: wall index, then bottom N, Q and M, then top N,
                        // Q and M, separated by spaces and formatted with the current culture.
                        buildingMaxN += string.Format("{0} {1} {2} {3} {4} {5} {6}\r\n", iWall, globalMaxN_Bottom, globalMaxQ_Bottom, globalMaxM_Bottom, globalMaxN_Max, globalMaxQ_Max, globalMaxM_Max);
                        buildingMinN += string.Format("{0} {1} {2} {3} {4} {5} {6}\r\n", iWall, globalMinN_Bottom, globalMinQ_Bottom, globalMinM_Bottom, globalMinN_Max, globalMinQ_Max, globalMinM_Max);
                    }
                    // The file name carries the floor index, so floor 2 gives
                    // eq_max_n_floor_2.txt; an existing file is overwritten.
                    File.WriteAllText(path + "\\eq_max_n_floor_" + iFloor.ToString() + ".txt", buildingMaxN);
                    File.WriteAllText(path + "\\eq_min_n_floor_" + iFloor.ToString() + ".txt", buildingMinN);

                    // M-Kraft
                    string buildingMaxM = "";
                    // The second pass repeats the same scan but selects each end's load case by
                    // its moment instead of its normal force.
                    string buildingMinM = "";

                    for (int iWall = startWall; iWall < endWall; iWall++)
                    {
                        Wall wall = building.floors[iFloor].walls[iWall];

                        double globalMaxN_Max = Double.NegativeInfinity;
                        double globalMaxQ_Max = Double.NegativeInfinity;
                        double globalMaxM_Max = Double.NegativeInfinity;
                        double globalMaxN_Bottom = Double.NegativeInfinity;
                        double globalMaxQ_Bottom = Double.NegativeInfinity;
                        double globalMaxM_Bottom = Double.NegativeInfinity;

                        double globalMinN_Max = Double.PositiveInfinity;
                        double globalMinQ_Max = Double.PositiveInfinity;
                        double globalMinM_Max = Double.PositiveInfinity;
                        double globalMinN_Bottom = Double.PositiveInfinity;
                        double globalMinQ_Bottom = Double.PositiveInfinity;
                        double globalMinM_Bottom = Double.PositiveInfinity;

                        for (int iLC = startLC; iLC <= endLC; iLC++)
                        {

                            // Berechne die Eq-Lastfall Max-Werte
                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top > globalMaxM_Max)
                            {
                                globalMaxN_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMaxQ_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMaxM_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                            }

                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom > globalMaxM_Bottom)
                            {
                                globalMaxN_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMaxQ_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMaxM_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                            }

                            // Berechne die Eq-Lastfall Min-Werte
                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top < globalMinM_Max)
                            {
                                globalMinN_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMinQ_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMinM_Max = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                            }

                            if (building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom < globalMinM_Bottom)
                            {
                                globalMinN_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMinQ_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMinM_Bottom = building.me.buildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                            }

                        }

                        buildingMaxM += string.Format("{0} {1} {2} {3} {4} {5} {6}\r\n", iWall, globalMaxN_Bottom, globalMaxQ_Bottom, globalMaxM_Bottom, globalMaxN_Max, globalMaxQ_Max, globalMaxM_Max);
                        buildingMinM += string.Format("{0} {1} {2} {3} {4} {5} {6}\r\n", iWall, globalMinN_Bottom, globalMinQ_Bottom, globalMinM_Bottom, globalMinN_Max, globalMinQ_Max, globalMinM_Max);

                    }

                    File.WriteAllText(path + "\\eq_max_m_floor_" + iFloor.ToString() + ".txt", buildingMaxM);
                    File.WriteAllText(path + "\\eq_min_m_floor_" + iFloor.ToString() + ".txt", buildingMinM);


                    // Winddruck
                    startLC = 0;
                    // Wind results are read at indices 0 to 191, since 12 * 4 * 4 = 192 and the
                    // loop bound below is exclusive.
                    endLC = 12 * 4 * 4;
                    string windMaxN = "";
                    string windMinN = "";

                    for (int iWall = startWall; iWall < endWall; iWall++)
                    {
                        Wall wall = building.floors[iFloor].walls[iWall];

                        double globalMaxN_Max = Double.NegativeInfinity;
                        double globalMaxQ_Max = Double.NegativeInfinity;
                        double globalMaxM_Max = Double.NegativeInfinity;
                        double globalMaxN_Bottom = Double.NegativeInfinity;
                        double globalMaxQ_Bottom = Double.NegativeInfinity;
                        double globalMaxM_Bottom = Double.NegativeInfinity;

                        double globalMinN_Max = Double.PositiveInfinity;
                        double globalMinQ_Max = Double.PositiveInfinity;
                        double globalMinM_Max = Double.PositiveInfinity;
                        double globalMinN_Bottom = Double.PositiveInfinity;
                        double globalMinQ_Bottom = Double.PositiveInfinity;
                        double globalMinM_Bottom = Double.PositiveInfinity;
                        // These record which wind load case won at each end. The ...LCMax
                        // variables hold the case for the top end and the ...LCMin variables the
                        // case for the bottom end.
                        int maxNLocFloorLCMax = -1;
                        int maxNLocFloorLCMin = -1;
                        int minNLocFloorLCMax = -1;
                        int minNLocFloorLCMin = -1;

                        // The scan reads windBuildingForces instead of buildingForces; otherwise
                        // it matches the earthquake pass, except that it also stores the winning
                        // case index.
                        for (int iLC = startLC; iLC < endLC; iLC++)
                        {

                            // Berechne die Wind-Lastfall Max-Werte
                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top > globalMaxN_Max)
                            {
                                globalMaxN_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMaxQ_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMaxM_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                                maxNLocFloorLCMax = iLC;
                            }

                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom > globalMaxN_Bottom)
                            {
                                globalMaxN_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMaxQ_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMaxM_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                                maxNLocFloorLCMin = iLC;
                            }

                            // Berechne die Wind-Lastfall Min-Werte
                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top < globalMinN_Max)
                            {
                                globalMinN_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMinQ_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMinM_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                                minNLocFloorLCMax = iLC;
                            }

                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom < globalMinN_Bottom)
                            {
                                globalMinN_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMinQ_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMinM_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                                minNLocFloorLCMin = iLC;
                            }

                        }

                        // The placeholder order puts the bottom case index {7} after the bottom
                        // triple and the top case index {8} at the end. For wall 3 a line reads "3
                        // N_b Q_b M_b 17 N_t Q_t M_t 42" when case 17 won at the bottom and case
                        // 42 at the top.
                        windMaxN += string.Format("{0} {1} {2} {3} {7} {4} {5} {6} {8}\r\n", iWall, globalMaxN_Bottom, globalMaxQ_Bottom, globalMaxM_Bottom, globalMaxN_Max, globalMaxQ_Max, globalMaxM_Max, maxNLocFloorLCMin, maxNLocFloorLCMax);
                        windMinN += string.Format("{0} {1} {2} {3} {7} {4} {5} {6} {8}\r\n", iWall, globalMinN_Bottom, globalMinQ_Bottom, globalMinM_Bottom, globalMinN_Max, globalMinQ_Max, globalMinM_Max, minNLocFloorLCMin, minNLocFloorLCMax);
                    }
                    File.WriteAllText(path + "\\wind_max_n_floor_" + iFloor.ToString() + ".txt", windMaxN);
                    File.WriteAllText(path + "\\wind_min_n_floor_" + iFloor.ToString() + ".txt", windMinN);

                    // M-Kraft
                    string windMaxM = "";
                    string windMinM = "";

                    // This pass works like the normal-force wind pass, but selects each end's load
                    // case by its moment; the stored case indices follow the same top and bottom
                    // convention.
                    for (int iWall = startWall; iWall < endWall; iWall++)
                    {
                        Wall wall = building.floors[iFloor].walls[iWall];

                        double globalMaxN_Max = Double.NegativeInfinity;
                        double globalMaxQ_Max = Double.NegativeInfinity;
                        double globalMaxM_Max = Double.NegativeInfinity;
                        double globalMaxN_Bottom = Double.NegativeInfinity;
                        double globalMaxQ_Bottom = Double.NegativeInfinity;
                        double globalMaxM_Bottom = Double.NegativeInfinity;

                        double globalMinN_Max = Double.PositiveInfinity;
                        double globalMinQ_Max = Double.PositiveInfinity;
                        double globalMinM_Max = Double.PositiveInfinity;
                        double globalMinN_Bottom = Double.PositiveInfinity;
                        double globalMinQ_Bottom = Double.PositiveInfinity;
                        double globalMinM_Bottom = Double.PositiveInfinity;
                        int maxMLocFloorLCMax = -1;
                        int maxMLocFloorLCMin = -1;
                        int minMLocFloorLCMax = -1;
                        int minMLocFloorLCMin = -1;

                        for (int iLC = startLC; iLC < endLC; iLC++)
                        {

                            // Berechne die Wind-Lastfall Max-Werte
                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top > globalMaxM_Max)
                            {
                                globalMaxN_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMaxQ_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMaxM_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                                maxMLocFloorLCMax = iLC;
                            }

                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom > globalMaxM_Bottom)
                            {
                                globalMaxN_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMaxQ_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMaxM_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                                maxMLocFloorLCMin = iLC;
                            }

                            // Berechne die Wind-Lastfall Min-Werte
                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top < globalMinM_Max)
                            {
                                globalMinN_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_top;
                                globalMinQ_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_top;
                                globalMinM_Max = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_top;
                                minMLocFloorLCMax = iLC;
                            }

                            if (building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom < globalMinM_Bottom)
                            {
                                globalMinN_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].F_bottom;
                                globalMinQ_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].Q_bottom;
                                globalMinM_Bottom = building.me.windBuildingForces[iLC].floorForces[iFloor].wallForces[iWall].M_bottom;
                                minMLocFloorLCMin = iLC;
                            }

                        }

                        windMaxM += string.Format("{0} {1} {2} {3} {7} {4} {5} {6} {8}\r\n", iWall, globalMaxN_Bottom, globalMaxQ_Bottom, globalMaxM_Bottom, globalMaxN_Max, globalMaxQ_Max, globalMaxM_Max, maxMLocFloorLCMin, maxMLocFloorLCMax);
                        windMinM += string.Format("{0} {1} {2} {3} {7} {4} {5} {6} {8}\r\n", iWall, globalMinN_Bottom, globalMinQ_Bottom, globalMinM_Bottom, globalMinN_Max, globalMinQ_Max, globalMinM_Max, minMLocFloorLCMin, minMLocFloorLCMax);
                    }
                    // The wind moment envelopes complete this floor's set of eight files.
                    File.WriteAllText(path + "\\wind_max_m_floor_" + iFloor.ToString() + ".txt", windMaxM);
                    File.WriteAllText(path + "\\wind_min_m_floor_" + iFloor.ToString() + ".txt", windMinM);
                }
            }
            catch (System.Exception)
            {
            }
        }

        #endregion
        #region Optimierungen

        /// <summary>
        /// Alle Punkte werden auf das Raster der Netzweite geschoben
        /// </summary>
        public class OptimizationMovePoints : SystemOptimizationBase
        {
            #region Properties
            /// <summary>
            /// This stays null when the constructor's cast fails or the parameterless constructor
            /// is used; DoOptimize then fails on it and returns false through its catch.
            /// </summary>
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM buildingFe;

            public override string Name
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptMovePoints_Name;
                }
            }
            public override string Description
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptMovePoints_Description;
                }
            }
            
            /// <summary>
            /// The grid spacing is in the same units as the plan coordinates and defaults to 10.
            /// ApplySettings overwrites it and SaveSettings writes it back.
            /// </summary>
            int netWidth = 10;
            /// <summary>
            /// die globale Netzweite
            /// </summary>
            public int NetWidth { get { return netWidth; } set { netWidth = value; } }
            #endregion

            /// <summary>
            /// Passes the building to the base and keeps a typed reference for DoOptimize.
            /// </summary>
            public OptimizationMovePoints(Building building)
                : base(building)
            {
                try
                {
                    // A failed cast is swallowed and buildingFe stays null.
                    buildingFe = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)building;
                }
                catch (System.Exception) { }
            }

            /// <summary>
            /// This constructor leaves buildingFe null.
            /// </summary>
            public OptimizationMovePoints()
            {
            }

            /// <summary>
            /// die Methode bewegt den Punkt p auf das Raster
            /// </summary>
            /// <param name="p"></param>
            void MovePoint(ref System.Drawing.PointF p, int floor, int nr, string name, OptimizeComponent component)
            {
                try
                {
                    // Snaps p in place to the nearest grid line in X and in Y. If either
                    // coordinate was off the grid, it logs a PointChange message with the old and
                    // new point, the floor, the element number, the name and the component.
                    System.Drawing.PointF oldp = new System.Drawing.PointF(p.X, p.Y);

                    // Rounding compares the remainder with half the net width. With netWidth 10, X
                    // = 27 gives offset 7 > 5 and becomes 30, while X = 23.7 gives offset 3.7 and
                    // becomes 20; an offset of exactly 5 rounds down. For negative X the remainder
                    // is negative, so -27 becomes -20.
                    float offset = p.X % netWidth;
                    bool textchange = false;

                    if (offset != 0) textchange = true;
                    // Half the net width uses integer division, so for odd widths it is truncated:
                    // netWidth 15 gives 7, and an offset of 7.2 already rounds up.
                    if (offset > netWidth / 2)
                        p.X = p.X - offset + netWidth;
                    else
                        p.X = p.X - offset;

                    offset = p.Y % netWidth;
                    if (offset != 0) textchange = true;
                    if (offset > netWidth / 2)
                        p.Y = p.Y - offset + netWidth;
                    else
                        p.Y = p.Y - offset;

                    // textchange is set from the remainders, so a point already on the grid
                    // produces no message even though it is rewritten.
                    if (textchange)
                        messageList.Add(new OptimizeMessage(OptimizeType.PointChange, component, floor, nr, name, oldp, p));
                }
                catch (System.Exception) { }
            }

            /// <summary>
            /// Applies the same rounding without logging; DoOptimize uses it to test where wall and
            /// joist ends would land before anything is changed.
            /// </summary>
            void MovePoint(ref System.Drawing.PointF p)
            {
                try
                {
                    float offset = p.X % netWidth;

                    if (offset > netWidth / 2)
                        p.X = p.X - offset + netWidth;
                    else
                        p.X = p.X - offset;

                    offset = p.Y % netWidth;
                    if (offset > netWidth / 2)
                        p.Y = p.Y - offset + netWidth;
                    else
                        p.Y = p.Y - offset;
                }
                catch (System.Exception) { }
            }

            /// <summary>
            /// Führt die Optimierung durch
            /// </summary>
            /// <returns>true, wenn eine Optimierung durchgeführt wurde.</returns>
            public override bool DoOptimize()
            {
                try
                {
                    // Works through each floor: it snaps wall and joist ends, supports, slab
                    // opening vertices and slab edge vertices, then recomputes the floor's
                    // extents. It returns true whenever no exception occurs, including when no
                    // point moved.
                    foreach (Floor f in buildingFe.floors)
                    {
                        // i and j are the positions of the floor and wall in their lists and are
                        // passed into the messages.
                        int i = buildingFe.floors.IndexOf(f);
                        foreach (Wall w in f.walls)
                        {
                            int j = f.walls.IndexOf(w);
                            // p1 and p2 are the points to move and write back. p1old and p2old are
                            // copies that are rounded only to test whether both ends would fall on
                            // the same grid point.
                            System.Drawing.PointF p1 = new System.Drawing.PointF((float)w.X1, (float)w.Y1);
                            System.Drawing.PointF p2 = new System.Drawing.PointF((float)w.X2, (float)w.Y2);
                            System.Drawing.PointF p1old = new System.Drawing.PointF((float)w.X1, (float)w.Y1);
                            System.Drawing.PointF p2old = new System.Drawing.PointF((float)w.X2, (float)w.Y2);
                            MovePoint(ref p1old);
                            MovePoint(ref p2old);
                            // wenn die beiden Punkte nach dem runden identisch sind, wird die Wand nicht bewegt!
                            // Ergibt wenn sonst eine Wand der Länge 0
                            if (p1old != p2old)
                            {
                                // Only the logging overload is called here, so messages are
                                // created once per wall end and only for ends that actually move.
                                MovePoint(ref p1, i, j, w.NameText, OptimizeComponent.Wall);
                                MovePoint(ref p2, i, j, w.NameText, OptimizeComponent.Wall);
                                // Coordinates are written back only after both ends are snapped,
                                // and calcLine then recomputes the wall's line data from the new
                                // ends.
                                w.X1 = p1.X;
                                w.Y1 = p1.Y;
                                w.X2 = p2.X;
                                w.Y2 = p2.Y;
                                w.calcLine();
                            }
                        }
                        // Joists follow the same rule as walls, including skipping those whose
                        // ends would coincide; their messages carry the Wall component.
                        foreach (Joist j in f.joists)
                        {
                            int k = f.joists.IndexOf(j);
                            System.Drawing.PointF p1 = new System.Drawing.PointF((float)j.X1, (float)j.Y1);
                            System.Drawing.PointF p2 = new System.Drawing.PointF((float)j.X2, (float)j.Y2);
                            System.Drawing.PointF p1old = new System.Drawing.PointF((float)j.X1, (float)j.Y1);
                            System.Drawing.PointF p2old = new System.Drawing.PointF((float)j.X2, (float)j.Y2);
                            MovePoint(ref p1old);
                            MovePoint(ref p2old);

                            // wenn die beiden Punkte nach dem runden identisch sind, wird die Wand nicht bewegt!
                            // Ergibt wenn sonst eine Wand der Länge 0
                            if (p1old != p2old)
                            {
                                MovePoint(ref p1, i, k, j.NameText, OptimizeComponent.Wall);
                                MovePoint(ref p2, i, k, j.NameText, OptimizeComponent.Wall);
                                j.X1 = p1.X;
                                j.Y1 = p1.Y;
                                j.X2 = p2.X;
                                j.Y2 = p2.Y;
                                j.calcLine();
                            }
                        }
                        // Supports are single points and are always snapped, with no length test.
                        foreach (Support s in f.supports)
                        {
                            int k = f.supports.IndexOf(s);
                            System.Drawing.PointF p = new System.Drawing.PointF((float)s.X, (float)s.Y);
                            MovePoint(ref p, i, k, s.NameText, OptimizeComponent.Support);
                            s.X = p.X;
                            s.Y = p.Y;
                        }
                        // Each opening polygon is treated as a List<PointF>. Because PointF is a
                        // struct, each snapped vertex must be assigned back into the list, or the
                        // change would be lost.
                        foreach (Polygon p in f.slab.openings)
                        {
                            int nr = f.slab.openings.IndexOf(p);
                            for (int i1 = 0; i1 < p.Count; i1++)
                            {
                                System.Drawing.PointF po = ((List<PointF>)p)[i1];
                                MovePoint(ref po, i, nr, "", OptimizeComponent.Opening);
                                ((List<PointF>)p)[i1] = po;
                            }
                        }
                        // Slab edge vertices are snapped the same way; their messages use -1 as
                        // the element number.
                        for (int i1 = 0; i1 < f.slab.edgePolygon.Count; i1++)
                        {
                            System.Drawing.PointF p = ((List<PointF>)f.slab.edgePolygon)[i1];
                            MovePoint(ref p, i, -1, "", OptimizeComponent.Slab);
                            ((List<PointF>)f.slab.edgePolygon)[i1] = p;
                        }

                        // Extents are recomputed only after every point of the floor has moved, so
                        // later readers see the snapped bounds.
                        f.findMaxValues();
                        f.findMinValues();
                    }

                    return true;
                }
                catch (System.Exception) { return false; }
            }

            /// <summary>
            /// True, wenn diese Methode Optionen anbietet.
            /// True ist nur dann möglich, wenn auch die Methode ShowSettings eine funktionierende Methode zum Aufrufen der Optionen 
            /// </summary>
            public override bool HasSettings { get { return true; } }

            /// <summary>
            /// Zeigt die Settings an und gibt true zurück, wenn die Settings verändert wurden.
            /// </summary>
            /// <returns>
            /// True, wenn die Settings verändert wurden.
            /// </returns>
            protected override bool ShowSettings()
            {
                try
                {
                    // The options form receives this instance. An OK result reports changed
                    // settings; any other result, or an exception, reports none.
                    DIN_EN_MovePointsOptionsForm dlg = new DIN_EN_MovePointsOptionsForm(this);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (System.Exception) { return false; }
            }
            /// <summary>
            /// Die Einstellungen in settings werden übernommen.
            /// </summary>
            protected override void ApplySettings()
            {
                try
                {
                    // A settings object of another type makes the cast throw, and the swallowed
                    // exception leaves netWidth unchanged.
                    netWidth = ((MovePointsSettings)settings).netWidth;
                }
                catch (System.Exception) { }
            }

            /// <summary>
            /// Die Settings werden im iniFile (.xml) abgespeichert
            /// </summary>
            public override void SaveSettings()
            {
                try
                {
                    ((MovePointsSettings)settings).netWidth = netWidth;
                    // netWidth is copied into the settings before they are serialised, using the
                    // type from getSettingsType, to the file named by iniFilename.
                    BaseOptimizeSettings.SaveSettingsFile(settings, getSettingsType(), base.iniFilename);
                }
                catch (System.Exception) { }
            }

            /// <summary>
            /// Returns a fresh settings object; getSettingsType names the same type, so saved files
            /// read back as MovePointsSettings.
            /// </summary>
            protected override BaseOptimizeSettings getSettings()
            {
                return new MovePointsSettings();
            }
            protected override Type getSettingsType()
            {
                return typeof(MovePointsSettings);
            }

            protected override string iniFile
            {
                get
                {
                    // This is the settings file name for the grid optimization.
                    return "DIN_EN_3D_movePoints.xml";
                }
            }
            public override void ShowHelp()
            {
                try
                {
                    // Shows the help form modally; any error is ignored.
                    OptimizationMovePointsHelpForm f = new OptimizationMovePointsHelpForm();
                    f.ShowDialog();
                }
                catch (System.Exception)
                { }
            }
        }
        /// <summary>
        /// Versucht die Wände schräg zu stellen. 
        /// </summary>
        public partial class OptimizationBevelWalls : SystemOptimizationBase
        {
            #region Properties

            /// <summary>
            /// Behaves as in the grid optimization: it stays null when the cast fails or the
            /// parameterless constructor is used.
            /// </summary>
            Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM buildingFe;
            /// <summary>
            /// Defaults to false and is exposed through WallLengthChange.
            /// </summary>
            bool wallLengthChange;

            /// <summary>
            /// Maximaler Abstand zweier Linienpunkte 
            /// </summary>
            public int MaxDist
            {
                get
                {
                    return maxDist;
                }
                set
                {
                    maxDist = value;
                }
            }
            /// <summary>
            /// die maximal zulässige horizontale Verschiebungsterm
            /// </summary>
            public int MaxPointDist
            {
                get { return maxPointDist; }
                set { maxPointDist = value; }
            }
            /// <summary>
            /// true, wenn Schragwände erzeugt werden könnnen
            /// </summary>
            public bool BevelWall
            {
                get { return bevelWall; }
                set { bevelWall = value; }
            }
            /// <summary>
            /// true, wenn normale Wände erzeugt werden können 
            /// </summary>
            public bool NormalWall
            {
                get { return normalWall; }
                set { normalWall = value; }
            }
            /// <summary>
            /// true, wenn die Wandlängen verändert werden dürfen.
            /// </summary>
            public bool WallLengthChange
            {
                get { return wallLengthChange; }
                set { wallLengthChange = value; }
            }

            public override string Name
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptBevelWalls_Name;
                }
            }
            public override string Description
            {
                get
                {
                    return Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.OptBevelWalls_Description;
                }
            }

            public override bool HasSettings { get { return true; } }

            /// <summary>
            /// Both limits default to 150 and are exposed through MaxDist and MaxPointDist.
            /// </summary>
            int maxDist = 150;
            int maxPointDist = 150;
            /// <summary>
            /// Both wall kinds default to allowed.
            /// </summary>
            bool bevelWall = true;
            bool normalWall = true;
            #endregion
            public OptimizationBevelWalls()
            {
            }
            /// <summary>
            /// Passes the building to the base and keeps a typed reference.
            /// </summary>
            public OptimizationBevelWalls(Building building)
                : base(building)
            {
                try
                {
                    // A failed cast is swallowed and buildingFe stays null.
                    buildingFe = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)building;
                }
                catch (System.Exception) { }
            }


            /// <summary>
            /// Zeigt die Settings an und gibt true zurück, wenn die Settings verändert wurden.
            /// </summary>
            /// <returns>
            /// True, wenn die Settings verändert wurden.
            /// </returns>
            protected override bool ShowSettings()
            {
                try
                {
                    // Follows the same pattern as the grid optimization: the form gets this
                    // instance, and only OK reports a change.
                    DIN_EN_BevelWallOptionsForm dlg = new DIN_EN_BevelWallOptionsForm(this);
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch (System.Exception) { return false; }
            }
        }
        #endregion
    }
}
