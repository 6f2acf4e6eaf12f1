/*
 * Runs the finite-element earthquake and wind evidence for a 3D masonry building, either
 * interactively (doCalc) or without dialogs (doBatchCalc). Both paths follow the same steps: check
 * the calculation folder, clear its files and the building's old results, register the masonry
 * types in use, and reset the per-wall result objects. doCalc then runs the simple evidence and
 * may hand over to a CalcForm dialog. doBatchCalc instead runs mesh preparation, meshing, the
 * static and dynamic solver, result reading and evidence one after another. Each of those steps
 * runs on a worker thread that the UI thread polls, and each stores its object on the building
 * (pm, gm, mr, me).
 */
using Basics;
using Bemessung;
using DevExpress.XtraEditors;
using ZALRINIX;
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using reportGeneration;
using DevExpress.XtraReports.UI;
using System.Threading;

namespace ZALRINIX
{
    public partial class DIN4149_fe : ZALRINIX.DIN4149_comp_base
    {
        private LogForm logForm;
        private LogForm testLogForm;
        private List<String> _evidDescr;
        private bool _computationalEvidenceDone;
        private bool _debug = false;
        private bool importOk = false;
        private Thread ImportThread;

        /// <summary>
        /// Checks the calculation folder in a fixed order and returns false at the first failure.
        /// The order is: not empty, exists, contains no dot, has a "tmp" subfolder (created if
        /// missing), and a probe file can be created and deleted there. With silent true the same
        /// checks run without message boxes, which is how batch mode uses it. For example, a path
        /// such as "C:\calc.v2" exists but is still rejected by the dot check before any folder is
        /// created.
        /// </summary>
        private bool PermissionCheck(bool silent)
        {
            // Prüfe, ob der allgemeine Pfad passt
            // Prüfe, ob man das Programm ausfuehren und Dateien anlegen darf
            try
            {
                if(this.Globals.calcPath == "")
                {
                    if(!silent) DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN4149_fe.CalcErrorMsg_Pfad_nicht_gesetzt, Text_DIN4149_fe.CalcErrorMsgHeader_Fehler);
                    return false;
                }
                if(!System.IO.Directory.Exists(this.Globals.calcPath))
                {
                    if (!silent) DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN4149_fe.CalcErrorMsg_Pfad_existiert_nicht, Text_DIN4149_fe.CalcErrorMsgHeader_Fehler);
                    return false;
                }
                if (this.Globals.calcPath.Contains("."))
                {
                    if (!silent) DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN4149_fe.CalcErrorMsg_Pfad_enthaelt_dot, Text_DIN4149_fe.CalcErrorMsgHeader_Fehler);
                    return false;
                }
                if (!System.IO.Directory.Exists(this.Globals.calcPath + @"\tmp"))
                {
                    try
                    {
                        // Creating the folder here doubles as the first write test; if this fails,
                        // no probe file is tried.
                        System.IO.Directory.CreateDirectory(this.Globals.calcPath + @"\tmp");
                    }
                    catch (Exception) 
                    {
                        if (!silent) DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN4149_fe.CalcErrorMsg_Tmp_Ordner_anlegen, Text_DIN4149_fe.CalcErrorMsgHeader_Fehler);
                        return false;
                    }
                }
                string testDir = this.Globals.calcPath + @"\tmp";
                try
                {
                    // The probe file is closed before it is deleted, because the handle returned
                    // by File.Create would otherwise keep the file locked and Delete would fail.
                    System.IO.File.Create(testDir + @"\permissionTest.txt").Close();
                    System.IO.File.Delete(testDir + @"\permissionTest.txt");
                }
                catch (Exception)
                {
                    if (!silent) DevExpress.XtraEditors.XtraMessageBox.Show(String.Format(Text_DIN4149_fe.CalcErrorMsg_Schreibrechte_Pfad_X, testDir), Text_DIN4149_fe.CalcErrorMsgHeader_Fehler);
                    return false;
                }
                return true;
            }
            catch(Exception)
            {
                // Any unexpected exception from the checks above counts as "no permission" instead
                // of propagating to the caller.
                return false;
            }
        }

        /// <summary>
        /// Interactive calculation that returns false when the user or a check stops it. The simple
        /// evidence runs first, and its DialogResult decides whether the computational evidence
        /// follows in CalcForm. On success it fills _evidDescr with the descriptions of the
        /// evidences actually done.
        /// </summary>
        public override bool doCalc(Building b, Options opts)
        {
            // The current culture is captured so the finally block can restore it on every return
            // path, including early returns and exceptions.
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.Debug = false;
            // Both "done" flags are cleared first, so an aborted run never leaves results marked
            // as complete from an earlier run.
            this.resetCalculationDone();
            this.ComputationalEvidenceDone = false;
            // The external solver chain is only supported in a 32-bit process on Windows, so a 64-bit
            // Windows process stops here before any files are touched (as DIN4149_computational and DIN4149_DIN1053_1_2D).
            if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(CommonText.Not_64bit_compatible,
                                                           CommonText.Info,
                                                           MessageBoxButtons.OK,
                                                           MessageBoxIcon.Error);
                return false;
            }

            // PermissionCheck must pass before deleteBeforeCalc, because deleting enumerates
            // calcPath and would throw on a missing folder.
            if (!this.PermissionCheck(false)) return false;
            BuildingDINfe bin = (BuildingDINfe)b;
            this.deleteBeforeCalc();
            try
            {
                // These four fields hold the previous run's evidence, results, mesh and mesh
                // preparation (doBatchCalc stores them again). They are cleared and dropped so
                // stale results cannot mix with the new run. GC.Collect then reclaims the large
                // mesh data right away.
                if (bin.me != null) { bin.me.Clear(); bin.me = null; }
                if (bin.mr != null) { bin.mr.Clear(); bin.mr = null; }
                if (bin.gm != null) { bin.gm.Clear(); bin.gm = null; }
                if (bin.pm != null) { bin.pm.Clear(); bin.pm = null; }
                GC.Collect();
                this.ResetSupportingWalls(bin);
                // Only an explicit No from the supporting-wall check stops the run; any other
                // result continues.
                if (System.Windows.Forms.DialogResult.No == this.CheckSupporting(bin))
                {
                    return false;
                }
                // The used-type registry is rebuilt from scratch on every run, so types from walls
                // deleted since the last run drop out.
                Basics.usedMasonryTypes.Clear();

                foreach (Floor fl in bin.floors)
                {
                    fl.findMaxValues();
                    // With a single floor plan, only the walls of floor index 0 are registered,
                    // since the other floors are not read for their wall materials here.
                    if (!this._singleFloorPlan || b.floors.IndexOf(fl) == 0)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                    }
                }
                DialogResult res = DialogResult.None;
                // simpleEvidenceCompleted is passed by ref and set by the simple evidence. res
                // tells whether the computational evidence should follow. Only Yes triggers it;
                // any other value ends the run successfully with the simple evidence alone.
                if (!this.DoSimpleEvidence(bin, ref this.simpleEvidenceCompleted, ref res))
                {
                    return false;
                }
                if (DialogResult.Yes == res)
                {
                    if (b.SingleFloorPlan)
                        this.SFP_CopyFirstFloor(bin);
                    foreach (Floor fl in bin.floors)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            // Every wall gets a fresh result object, while NormVals is created
                            // only when missing, so per-wall input that is already there is kept.
                            w.CalcVals = new DIN4149_1053_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                            if (w.NormVals == null) w.NormVals = new BuildingDINfe.DIN4149_DIN1053_100_3D_WallData();
                        }
                    }
                    CalcForm cf = new CalcForm(b as BuildingDINfe, this);
                    // Cancelling or closing CalcForm without OK aborts the whole calculation; the
                    // form is disposed on both paths.
                    if (System.Windows.Forms.DialogResult.OK != cf.ShowDialog())
                    {
                        cf.Dispose();
                        return false;
                    }
                    this.ComputationalEvidenceDone = true;
                    cf.Dispose();
                }

                // The capacity of 3 matches the most descriptions that can be added: simple
                // evidence, main computational evidence and wind evidence.
                this._evidDescr = new System.Collections.Generic.List<string>(3);
                if (this.simpleEvidenceCompleted)
                    this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescSE);
                if (ComputationalEvidenceDone)
                {
                    this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescMain);
                    // The wind description is added only together with the computational evidence
                    // and only when wind loads are given.
                    if (b.WindGiven)
                    {
                        this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescWind);
                    }
                }
                return true;
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
            }
        }
        /// <summary>
        /// Forwards a message to the log window, doing nothing when no log window exists.
        /// </summary>
        private void EmptyMsg(string msg)
        {
            if (logForm != null) logForm.Message(msg);
        }
        private void deleteAfterCalc()
        {
            if (this.Globals.deleteAfterCalc)
            {
                foreach (string f in System.IO.Directory.GetFiles(this.Globals.calcPath))
                {
                    System.IO.File.Delete(f);
                }
            }
        }
        /// <summary>
        /// Deletes only the files directly in calcPath when the global option is set. GetFiles does
        /// not recurse, so the "tmp" subfolder from PermissionCheck and its contents survive.
        /// </summary>
        private void deleteBeforeCalc()
        {
            if (this.Globals.deleteBeforeCalc)
            {
                foreach (string f in System.IO.Directory.GetFiles(this.Globals.calcPath))
                {
                    System.IO.File.Delete(f);
                }
            }
        }
        /// <summary>
        /// Non-interactive variant of doCalc that runs the full FE chain directly, with a log
        /// window instead of CalcForm. Each stage runs on its own thread while this thread pumps
        /// messages. The run stops with false at the first stage that reports Error. The log window
        /// is closed in finally whatever the outcome.
        /// </summary>
        public override bool doBatchCalc(Building b, Options opts)
        {
            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            this.Debug = false;
            this.resetCalculationDone();
            this.ComputationalEvidenceDone = false;
            // Unlike doCalc, a 64-bit Windows process returns false here without showing a message
            // box, so batch runs are not blocked by a dialog.
            if (Environment.Is64BitProcess && Environment.OSVersion.Platform == PlatformID.Win32NT) return false;
            // Prüfe, ob der allgemeine Pfad passt
            // Prüfe, ob man das Programm ausfuehren und Dateien anlegen darf
            if (!this.PermissionCheck(true)) return false;

            BuildingDINfe bin = (BuildingDINfe)b;
            this.deleteBeforeCalc();

            // The log window is created before the try block, so the finally block can always
            // close it. Its Message method is the callback passed to every stage below.
            logForm = new LogForm(Text_DIN4149_fe.calcLogForm_Caption);

            logForm.StartPosition = FormStartPosition.CenterScreen;
            logForm.TopMost = true;
            logForm.Show();

            try
            {
                if (bin.me != null) { bin.me.Clear(); bin.me = null; }
                if (bin.mr != null) { bin.mr.Clear(); bin.mr = null; }
                if (bin.gm != null) { bin.gm.Clear(); bin.gm = null; }
                if (bin.pm != null) { bin.pm.Clear(); bin.pm = null; }
                GC.Collect();
                this.ResetSupportingWalls(bin);
                // The extra arguments run the supporting-wall check in its batch form; as in
                // doCalc, only No stops the run.
                if (System.Windows.Forms.DialogResult.No == this.CheckSupporting(bin, false, true, true))
                {
                    return false;
                }
                Basics.usedMasonryTypes.Clear();

                foreach (Floor fl in bin.floors)
                {
                    fl.findMaxValues();
                    if (!this._singleFloorPlan || b.floors.IndexOf(fl) == 0)
                    {
                        foreach (Wall w in fl.walls)
                        {
                            Basics.updateUsedTypes(Basics.UpdateUsedTypesMode.addMas, w.MaterialType, 0);
                        }
                    }
                }
                // Batch mode skips the simple-evidence dialog and always goes on to the
                // computational evidence, so the wall preparation from doCalc's Yes branch runs
                // unconditionally.
                if (b.SingleFloorPlan)
                    this.SFP_CopyFirstFloor(bin);
                foreach (Floor fl in bin.floors)
                {
                    foreach (Wall w in fl.walls)
                    {
                        w.CalcVals = new DIN4149_1053_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (w.NormVals == null) w.NormVals = new BuildingDINfe.DIN4149_DIN1053_100_3D_WallData();
                    }
                }

                //  --------------------------------------------- CalcForm mit doEvent Loop -------------------------

                //  den vorbereitenden Berechnungsteil aus CalForm zuerst: Mesh generieren
                BuildingDINfe bnd = b as BuildingDINfe;
                // These locals are assigned stage by stage; a stage that fails returns before the
                // later ones are created.
                PrepareMesh prepareMesh = null;
                GenerateMesh generateMesh = null;
                CalcFeMesh feCalc = null;
                MeshResults meshResults = null;
                MeshEvidence meshEvidence = null;
                Thread meshThread = null;
                Thread prepareThread = null;
                Thread calcThread = null;
                Thread meshResultThread = null;

                // Mesh settings come from the building's input (maximum wall length, net width,
                // movePoints), while the boolean switches below are fixed for this norm.
                prepareMesh = new PrepareMesh(bnd, this.logForm.Message);
                prepareMesh.maxWallSize = (float)bnd.maxWallLength;
                prepareMesh.netWidth = (float)bnd.netWidth;
                prepareMesh.movePoints = bnd.movePoints;
                prepareMesh.simpleWalls = false;
                prepareMesh.slabBeam = false;
                prepareMesh.useAutoElemNr = true;
                prepareMesh.useAutoHeightElemNr = true;
                prepareMesh.generateTopDownRow = true;
                prepareMesh.useFixedBottomTopRowHeight = true;
                // Maps the pair (wallCouplingMode, slabCouplingMode) to a single coupling method.
                // (0,0) gives 0, (1,1) gives 1, (1,0) gives 2, (0,1) gives 3, (2,0) gives 4 and
                // (2,1) gives 5. For example, wall mode 2 with slab mode 1 yields 5. Any other
                // pair, such as (2,2), leaves couplingMethod unchanged.
                if (bnd.wallCouplingMode == 0 && bnd.slabCouplingMode == 0)
                {
                    prepareMesh.couplingMethod = 0;
                }
                else if (bnd.wallCouplingMode == 1 && bnd.slabCouplingMode == 1)
                {
                    prepareMesh.couplingMethod = 1;
                }
                else if (bnd.wallCouplingMode == 1 && bnd.slabCouplingMode == 0)
                {
                    prepareMesh.couplingMethod = 2;
                }
                else if (bnd.wallCouplingMode == 0 && bnd.slabCouplingMode == 1)
                {
                    prepareMesh.couplingMethod = 3;
                }
                // neue Kopplung
                else if (bnd.wallCouplingMode == 2 && bnd.slabCouplingMode == 0)
                {
                    prepareMesh.couplingMethod = 4;
                }

                // neue Kopplung
                else if (bnd.wallCouplingMode == 2 && bnd.slabCouplingMode == 1)
                {
                    prepareMesh.couplingMethod = 5;
                }

                // LoadData runs on this thread and must finish before CheckFloors starts on the
                // worker thread.
                prepareMesh.LoadData();

                prepareThread = new Thread(new ThreadStart(prepareMesh.CheckFloors));
                // Worker threads receive this thread's culture and UI culture, so numbers they
                // format or parse use the same decimal separator as the rest of the calculation.
                prepareThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                prepareThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                prepareThread.Start();
                // This polling loop stands in for Join. The UI thread keeps processing messages
                // every 10 ms, so the log window can show messages from the worker and stays
                // responsive. A plain Join would block message processing while the worker is
                // running.
                while (prepareThread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                prepareThread = null;
                // Only a wall-length check in Error state aborts; other states continue to
                // meshing.
                if (prepareMesh.wallLengthCheck == PrepareMesh.CheckState.Error)
                {
                    return false;
                }
                // The preparation is stored on the building only after it passed the check.
                bnd.pm = prepareMesh;

                generateMesh = new GenerateMesh();
                generateMesh.MeshInit(prepareMesh, this.logForm.Message, false, "");
                generateMesh.distLimit = Globals.distLimit;

                // Phi-Werte ermitteln
                double PhiRoof = DIN4149_base.dinParams.useTypeParams[bnd.UseType - 1].value1;
                double PhiSlab = DIN4149_base.dinParams.useTypeParams[bnd.UseType - 1].value2;
                generateMesh.PhiRoof = PhiRoof;
                generateMesh.PhiSlab = PhiSlab;

                meshThread = new Thread(new ThreadStart(generateMesh.MeshBuilding));
                meshThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                meshThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                meshThread.Start();

                // main thread of this form must be alive to be able to process messages from CalcThread ist pausiert ("simuliert Thread.Wait")
                while (meshThread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                meshThread = null;
                // The mesh is stored on the building only when meshing did not end in Error.
                if (generateMesh.meshState == GenerateMesh.MeshState.Error)
                {
                    return false;
                }
                bnd.gm = generateMesh;

                //-------------------------------- statische Berechnung ---------------

                feCalc = new CalcFeMesh(generateMesh, this.logForm.Message);
                feCalc.silent = true;
                //  das Verzeichnis der Kalkulations-Executables:
                string fepath = Application.StartupPath + @"\files";

                feCalc.startpath = fepath;
                feCalc.bubpath = @"\bubwin\bin\bubrec.exe";
                feCalc.calcpath = this.Globals.calcPath;

                calcThread = new Thread(new ThreadStart(feCalc.do_fe));
                calcThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                calcThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // Each entry is one floor's wind force times its torsion factor, in each of the
                // four directions. For example, WindForceX 100 with WindTorsionFactorX 1.1 gives
                // v1 = 110 for that floor. The same arrays feed both the static and the dynamic
                // input file.
                double[] v1 = new double[b.floors.Count];
                double[] v2 = new double[b.floors.Count];
                double[] v3 = new double[b.floors.Count];
                double[] v4 = new double[b.floors.Count];
                for (int nrF = 0; nrF < b.floors.Count; nrF++)
                {
                    v1[nrF] = b.floors[nrF].WindForceX * b.floors[nrF].WindTorsionFactorX;
                    v2[nrF] = b.floors[nrF].WindForceY * b.floors[nrF].WindTorsionFactorY;
                    v3[nrF] = b.floors[nrF].WindForceXNeg * b.floors[nrF].WindTorsionFactorXNeg;
                    v4[nrF] = b.floors[nrF].WindForceYNeg * b.floors[nrF].WindTorsionFactorYNeg;
                }

                // custom becomes true when a custom spectrum is allowed and present, or when the
                // expanded plateau is selected. It is used only for the dynamic input file; the
                // static file always passes false.
                bool custom = false;
                if (this.CanCustomSpectrum && bin.CustomSpectrum != null)
                {
                    custom = true;
                }
                else if (bin.Spectrum_expandedPlateau)
                {
                    custom = true;
                }
                // Static input file: all seismic parameters are zero and the eigenmode,
                // control-frequency and combination counts are fixed values. Only the wind arrays
                // and the negative-wind switch carry building data here.
                feCalc.CreateBBInputFile(dynamic: false,
                                        ag: 0,
                                        S: 0,
                                        tb: 0,
                                        tc: 0,
                                        td: 0,
                                        daempf: 0,
                                        gammaI: 0,
                                        windX: v1,
                                        windY: v2,
                                        windXNeg: v3,
                                        windYNeg: v4,
                                        nrEf: 12,
                                        nrKf: 8,
                                        cqc: 1,
                                        komb: 1,
                                        bfq_x: 1.5,
                                        bfq_y: 1.5,
                                        bfq_z: 1.0,
                                        customSpectrum: false,
                                        useNegWindLoad: b.UseNegativeWindLoads);
                calcThread.Start();

                // main thread of this form must be alive to be able to process messages from CalcThread ist pausiert ("simuliert Thread.Wait")
                while (calcThread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                calcThread = null;
                // An Error from the static solver aborts the run before any dynamic input is
                // written.
                if (feCalc.feState == CalcFeMesh.FeState.Error)
                {
                    return false;
                }

                //-------------------------------- dynamische Berechnung ---------------

                if (feCalc.feState == CalcFeMesh.FeState.Ok)
                {
                    double S = 0;
                    double TB = 0;
                    double TC = 0;
                    double TD = 0;
                    // Looks up the spectrum parameters for the building's subsoil and bedrock
                    // class. If several entries match, the last one wins. If none match, S, TB, TC
                    // and TD stay 0 and are written as such.
                    foreach (DIN4149_base.UGClass ugc in DIN4149_base.dinParams.ugParameters)
                    {
                        if (ugc.SubSoilClass == bin.SubSoilClass && ugc.BedrockClass == bin.BedrockClass)
                        {
                            S = ugc.S;
                            TB = ugc.Tb;
                            TC = ugc.Tc;
                            TD = ugc.Td;

                        }
                    }

                    int nrEigenmodesMax = bin.numberOfEigenmodes;
                    int nrControlFreqMax = bin.numberOfControlFreq;
                    // The design mode index is stored zero-based, so index 0 is passed to the
                    // solver as 1.
                    int lcCombMode = bin.lcCombMode + 1; // MINEA-DesignMode = Enum Index + 1

                    // A positive SignificanceCategory takes the importance factor from the table,
                    // one-based: category 2 reads entry 1. Category 0 or below uses the factor the
                    // user entered directly. Both branches otherwise write identical dynamic
                    // input.
                    if (bin.SignificanceCategory > 0)
                    {
                        feCalc.CreateBBInputFile(dynamic: true,
                                                                ag: DIN4149_base.dinParams.eqFactors[bin.EQZone],
                                                                S: S,
                                                                tb: TB,
                                                                tc: TC,
                                                                td: TD,
                                                                daempf: bin.ViscousDamping,
                                                                gammaI: DIN4149_base.dinParams.signiLantatraFactors[bin.SignificanceCategory - 1].value1,
                                                                windX: v1,
                                                                windY: v2,
                                                                windXNeg: v3,
                                                                windYNeg: v4,
                                                                nrEf: nrEigenmodesMax,
                                                                nrKf: nrControlFreqMax,
                                                                cqc: lcCombMode,
                                                                komb: 1,
                                                                bfq_x: bin.Factor_q_x,
                                                                bfq_y: bin.Factor_q_y,
                                                                bfq_z: 1,
                                                                customSpectrum: custom,
                                                                useNegWindLoad: b.UseNegativeWindLoads);
                    }
                    else
                    {
                        feCalc.CreateBBInputFile(dynamic: true,
                                                                ag: DIN4149_base.dinParams.eqFactors[bin.EQZone],
                                                                S: S,
                                                                tb: TB,
                                                                tc: TC,
                                                                td: TD,
                                                                daempf: bin.ViscousDamping,
                                                                gammaI: bin.SignificanceFactor,
                                                                windX: v1,
                                                                windY: v2,
                                                                windXNeg: v3,
                                                                windYNeg: v4,
                                                                nrEf: nrEigenmodesMax,
                                                                nrKf: nrControlFreqMax,
                                                                cqc: lcCombMode,
                                                                komb: 1,
                                                                bfq_x: bin.Factor_q_x,
                                                                bfq_y: bin.Factor_q_y,
                                                                bfq_z: 1,
                                                                customSpectrum: custom,
                                                                useNegWindLoad: b.UseNegativeWindLoads);
                    }

                    calcThread = new Thread(new ThreadStart(feCalc.do_fe_eigen));

                    calcThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    calcThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    calcThread.Start();
                    while (calcThread.IsAlive)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    calcThread = null;

                    // Only an eigenvalue Error aborts; the static results are still read even when
                    // the dynamic run was skipped.
                    if (feCalc.feEigenState == CalcFeMesh.FeState.Error)
                    {
                        return false;
                    }
                }

                // The result reader gets the solver's static and dynamic output files and the
                // spectrum file from calcPath. These names must match what the solver wrote in the
                // stages above.
                meshResults = new MeshResults(this.logForm.Message, generateMesh, feCalc,
                                              Globals.calcPath + @"\fe.bbe",
                                              Globals.calcPath + @"\fe_eigen.bbe", 
                                              Globals.calcPath + @"\fe_eigen.asp");
                meshResults.nrEigenmodes = bin.numberOfEigenmodes;
                meshResults.StaticFileName = Globals.calcPath + @"\fe.bbe";
                meshResults.DynamicFileName = Globals.calcPath + @"\fe_eigen.bbe";
                meshResultThread = new Thread(new ThreadStart(meshResults.ReadResults));
                meshResultThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
                meshResultThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
                meshResultThread.Start();
                while (meshResultThread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                meshResultThread = null;

                // The results are stored on the building before their states are checked, so a
                // failed read still replaces the old results that were cleared at the start.
                bnd.mr = meshResults;

                // An Error in either the linear or the dynamic result aborts before any evidence
                // is computed.
                if (meshResults.linearResult == MeshResults.ResultState.Error || meshResults.dynamicResult == MeshResults.ResultState.Error)
                {
                    return false;
                }

                meshEvidence = new MeshEvidence(meshResults, prepareMesh, (ZALRINIX.DIN4149_comp_base)this, (BuildingDINcomp_base)bnd,
                                                bnd.excentricityStatic, new DIN4149_1053_EvidenceBase.MsgHandler(this.logForm.Message));
                // The evidence steps depend on each other and must run in this order. Static and
                // dynamic results are read first, then SRSS-combined and checked. Wind
                // combinations are built and checked next. The dimensioning results are then read,
                // combined, computed for earthquake and wind, and finally reduced to the overall
                // maximum.
                meshEvidence.Torsion = bnd.randomTorsion;
                meshEvidence.SrssComb = 0;
                meshEvidence.GetLinearResults(meshResults.StaticFileName);
                meshEvidence.GetDynamicResults(meshResults.DynamicFileName);
                meshEvidence.CalcSRSS();
                meshEvidence.DoEvidence();
                meshEvidence.CreateWindComb();
                meshEvidence.CalcWindComb();
                meshEvidence.DoWindEvidence();
                meshEvidence.GetLinearDimensioningResults_optimized();
                meshEvidence.CalcDimensioningSRSS_optimized();
                meshEvidence.CalcDimensioning_optimized();
                meshEvidence.CalcDimensioningWind_optimized();
                meshEvidence.CalcDimensioningTotalMax();
                // The calculation is marked done only after the whole evidence chain finished
                // without throwing.
                this.setCalculationDone();
                bnd.me = meshEvidence;
                //  --------------------------------------------- Ende CalcForm mit doEvent Loop -------------------------

                ComputationalEvidenceDone = true;

                // Unlike doCalc, the computational evidence is always done here. The main
                // description is therefore always added, and the simple one only if
                // simpleEvidenceCompleted is already set.
                this._evidDescr = new System.Collections.Generic.List<string>(3);
                if (this.simpleEvidenceCompleted)
                    this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescSE);
                if (ComputationalEvidenceDone)
                {
                    this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescMain);
                    if (b.WindGiven)
                    {
                        this._evidDescr.Add(NormDesc.DIN4149_DIN1053_100_3D_EvDescWind);
                    }
                }
                return true;
            }
            finally
            {
                // Restores the culture captured on entry and closes the log window on every path,
                // including the early returns after a failed stage.
                System.Threading.Thread.CurrentThread.CurrentCulture = ci;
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

        /// <summary>
        /// Adds the earthquake data page as a subreport, using the 2D computational report class.
        /// Its data is filled by FillEqDataNew, and a page break is inserted when the report
        /// settings ask for one.
        /// </summary>
        public override void CreateEqDataPage(CustomReport cr, ReportGenerationSetting rgs)
        {
            try
            {
                CustomReport_EqData_comp_DIN1053_1_2D cr_EqData_Fe = new CustomReport_EqData_comp_DIN1053_1_2D(cr);
                cr_EqData_Fe.FillEqDataNew(false, false);
                cr.AddSubreport(cr_EqData_Fe, rgs.pageBreak);
            }
            catch (System.Exception)
            {

            }
        }
    }
}
