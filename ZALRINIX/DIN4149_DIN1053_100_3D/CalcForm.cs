/*
 * Runs a building's seismic and wind calculation as a chain of worker objects: PrepareMesh checks
 * the walls, GenerateMesh meshes them from that check, CalcFeMesh writes solver input and runs a
 * static and then a modal finite-element pass on the mesh, MeshResults reads the solver output,
 * and MeshEvidence combines everything into the code checks and dimensioning. Every worker logs
 * through Message. The stage handlers share the form's fields for these workers and their threads,
 * and the abort and closing handlers use those thread fields to find a running stage. Closing the
 * dialog returns OK only when the norm object reports current results.
 */
namespace ZALRINIX
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Threading;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DIN4149_basics;

	/// <summary>
	/// Wizard dialog with four tab pages (check, mesh, FE, results). Each stage runs on a worker
	/// thread while the UI thread spins with DoEvents until it ends, and a stage's page is enabled
	/// only after the previous stage's OK button. Results are stored on the building (pm, gm, mr,
	/// me) only when their stage succeeds.
	/// </summary>
	public class CalcForm : XtraForm
    {
        /// <summary>
        /// The building passed in by the caller. The check, mesh and FE stages read their settings
        /// from it, and the check handler clears its pm, gm, mr and me before they are filled
        /// again.
        /// </summary>
        BuildingDINfe b;
        /// <summary>
        /// Check-stage worker. The mesh stage, MeshEvidence and the mesh viewer read it from this
        /// field, not from b.pm.
        /// </summary>
        PrepareMesh pm;
        /// <summary>
        /// Mesh-stage worker. The FE stage, MeshResults, the mesh viewer and both stop paths (abort
        /// button and form closing) use it.
        /// </summary>
        GenerateMesh gm;
        /// <summary>
        /// FE worker, created anew on each FE start. It runs both solver passes and is later handed
        /// to MeshResults.
        /// </summary>
        CalcFeMesh cfm;
        MeshResults mr;
        MeshEvidence me;
        /// <summary>
        /// Norm object supplying distLimit and calcPath, plus the calculation flags that decide the
        /// dialog result.
        /// </summary>
        DIN4149_fe _norm;
        /// <summary>
        /// Each thread field is non-null only while its poll loop runs. The abort and closing
        /// handlers test for null to see whether a stage is running. The closing handler stops only
        /// the mesh, check and FE threads.
        /// </summary>
        Thread meshThread;
        Thread checkThread;
        Thread feThread;
        Thread resultThread;
        Thread evidenceThread;

        /// <summary>
        /// Set once in the constructor from Global.IsDebug.
        /// </summary>
        bool debug;
        /// <summary>
        /// Written on the evidence thread and read on the UI thread after its poll loop ends, hence
        /// volatile. It is reset to false before each evidence run and set to true only by the
        /// catch in EvidenceThread.
        /// </summary>
        volatile bool evidenceFailed;

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageCheck;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageMesh;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageFe;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonCheckOk;
        private SimpleButton simpleButtonStartCheck;
        private ListBoxControl listBoxControlLog;
        private SimpleButton simpleButtonMeshOk;
        private SimpleButton simpleButtonAbortMesh;
        private SimpleButton simpleButtonStartMesh;
        private SimpleButton simpleButtonFeOk;
        private SimpleButton simpleButtonAbortFe;
        private SimpleButton simpleButtonStartFe;
        private CheckEdit checkEditAutomatic;
        private LabelControl labelControlStatusCheck;
        private LabelControl labelControlMeshStatus;
        private LabelControl labelControlFeStatus;
        public MarqueeProgressBarControl marqueeProgressBarControl1;
        private SimpleButton simpleButtonShowMesh;
        private SimpleButton simpleButtonExport;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageResults;
        private SimpleButton simpleButtonStartResults;
        private SimpleButton simpleButtonResultOk;

        /// <summary>
        /// Signature of Message, used to marshal a call onto the UI thread through Invoke.
        /// </summary>
        private delegate void MsgHandler(string msg);

        /// <summary>
        /// Log sink handed to every worker class, so it is called from worker threads. Multi-line
        /// messages become one timestamped entry per line, and the list always scrolls to the
        /// newest entry.
        /// </summary>
        public void Message(string msg)
        {
            // Exceptions raised while adding entries are caught here, so they do not reach the
            // worker thread that logged.
            try
            {
                // Calls from worker threads are marshalled to the UI thread with a blocking
                // Invoke. The worker waits until the entry has been added.
                if(listBoxControlLog.InvokeRequired)
                {
                    // The delegate targets this same method. The marshalled call therefore runs on
                    // the UI thread, where InvokeRequired is false, and adds the entries there.
                    MsgHandler d = new MsgHandler(Message);
                    this.Invoke(d, new object[] { msg });
                    return;
                }

                // A message ending in '\n' splits into an extra empty piece. For "done\n" the
                // pieces are "done" and "", so two entries are added, the second showing only the
                // timestamp.
                string[] msgs = msg.Split('\n');

                for(int i = 0; i < msgs.GetLength(0); i++)
                {
                    // TrimEnd removes a trailing '\r' left over from "\r\n" line breaks, as well
                    // as other trailing whitespace.
                    msgs[i] = msgs[i].TrimEnd();
                    // DateTime.Now.ToString formats with the current culture of the UI thread,
                    // since this line only runs there.
                    listBoxControlLog.Items.Add("[" + DateTime.Now.ToString() + "] " + msgs[i]);
                    listBoxControlLog.SelectedIndex = listBoxControlLog.Items.Count - 1;
                }
            }
            catch( Exception exc )
            {
            }
        }

        /// <summary>
        /// Takes the building to calculate and the norm object whose globals and calculation flags
        /// the stages use.
        /// </summary>
        public CalcForm(BuildingDINfe b, DIN4149_fe norm)
        {
            InitializeComponent();
            // Called after InitializeComponent, so every control already exists when it runs.
            Global.SetScale(this);
            try
            {
                this.b = b;
                this._norm = norm;
                // The export button stays hidden unless debug mode is on. Debug mode also makes
                // EvidenceThread write its result spreadsheets.
                debug = Global.IsDebug;

                if(debug == true)
                    simpleButtonExport.Visible = true;
            }
            catch( Exception exc)
            {
            }
        }

        /// <summary>
        /// Stage one. It builds a fresh PrepareMesh from the building, runs its CheckFloors on a
        /// worker, and stores it on the building only if the check ends with OK or a warning.
        /// </summary>
        private void simpleButtonStartCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears every earlier stage result on the building first, so an aborted or failed
                // run cannot leave results from the previous model behind.
                b.pm = null;
                b.gm = null;
                b.mr = null;
                b.me = null;
                // Runs once the four references are dropped, so the old results can be reclaimed
                // before a new PrepareMesh is built.
                GC.Collect();
                // Start stays disabled after a normal run and is re-enabled only in the catch
                // below. Cancel returns once the run ends, whether it succeeds or fails.
                simpleButtonStartCheck.Enabled = false;
                simpleButtonCancel.Enabled = false;
                if(checkEditAutomatic.Checked == true)
                    Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Header_automaticMode;

                listBoxControlLog.Items.Clear();
                // Message is passed as the log sink, so CheckFloors output reaches the shared log
                // list.
                pm = new PrepareMesh(b, new PrepareMesh.MsgHandler(Message));
                // The float casts narrow the building's double values. The other options are fixed
                // for every run and are not read from the building.
                pm.maxWallSize = (float)b.maxWallLength;
                pm.netWidth = (float)b.netWidth;
                pm.movePoints = false;
                pm.simpleWalls = false;
                pm.slabBeam = false;
                pm.useAutoElemNr = true;
                pm.useAutoHeightElemNr = true;
                pm.generateTopDownRow = true;
                pm.useFixedBottomTopRowHeight = true;
                // Maps the wall and slab coupling modes to a mesh method. Wall mode 2 with slab
                // mode 1, for example, gives Rigid_flatFirst. Any pair not listed, such as wall
                // mode 1 with slab mode 2, leaves couplingMethod at whatever PrepareMesh set by
                // default.
                if(b.wallCouplingMode == 0 && b.slabCouplingMode == 0)
                    pm.couplingMethod = 0; // PrepareMesh: keine Kopplung
                else if(b.wallCouplingMode == 1 && b.slabCouplingMode == 1)
                    pm.couplingMethod = 1; // PrepareMesh: schalenorientierte Kopplung
                else if(b.wallCouplingMode == 1 && b.slabCouplingMode == 0)
                    pm.couplingMethod = 2; // PrepareMesh: wandorientierte Kopplung
                else if(b.wallCouplingMode == 0 && b.slabCouplingMode == 1)
                    pm.couplingMethod = 3; // PrepareMesh: deckenorientierte Kopplung
                else if(b.wallCouplingMode == 2 && b.slabCouplingMode == 0)
                    pm.couplingMethod = 4; // PrepareMesh: Semi-automatisch (Wand starr)
                else if(b.wallCouplingMode == 2 && b.slabCouplingMode == 1)
                    pm.couplingMethod = 5; // PrepareMesh: Vollintegrierte Kopplung

                // LoadData runs synchronously on the UI thread before the check thread starts, so
                // every option set above must already be in place.
                pm.LoadData();

                // The marquee shows while the worker runs and is hidden again after the poll loop
                // or in the catch.
                marqueeProgressBarControl1.Visible = true;
                // Workers copy both cultures from the UI thread so that number formatting and
                // localized messages match it, including decimal separators in solver files.
                checkThread = new Thread(new ThreadStart(pm.CheckFloors));
                checkThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                checkThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                labelControlStatusCheck.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Pruefung_Laeuft;
                checkThread.Start();
                // Polling loop. The UI keeps painting and handling clicks, such as the abort
                // buttons, while this handler waits. Reentrant clicks are prevented only by the
                // buttons disabled above.
                while( checkThread.IsAlive )
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Clearing the field tells the closing handler that no check is running any more.
                checkThread = null;
                marqueeProgressBarControl1.Visible = false;
                // A warning is handled like OK, so the mesh can still be built. Only an error
                // blocks the next stage.
                if(pm.wallLengthCheck == PrepareMesh.CheckState.Ok)
                {
                    // b.pm is set only in the OK and warning branches. After an error it keeps the
                    // null set at the start of this handler.
                    b.pm = pm;
                    labelControlStatusCheck.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Pruefung_OK;
                    simpleButtonCheckOk.Enabled = true;
                    if(checkEditAutomatic.Checked == true)
                    {
                        // In automatic mode the next stage is entered by calling its handlers
                        // directly. This makes the call stack nest one level deeper per stage.
                        simpleButtonCheckOk_Click(null, null);
                        // This call nests the whole rest of the automatic chain inside this
                        // handler. The lines after the if run only once mesh, FE and results have
                        // returned.
                        simpleButtonStartMesh_Click(null, null);
                    }
                }
                else if(pm.wallLengthCheck == PrepareMesh.CheckState.Warning)
                {
                    b.pm = pm;
                    labelControlStatusCheck.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Pruefung_Problem;
                    simpleButtonCheckOk.Enabled = true;
                    if(checkEditAutomatic.Checked == true)
                    {
                        simpleButtonCheckOk_Click(null, null);
                        simpleButtonStartMesh_Click(null, null);
                    }
                }
                else if(pm.wallLengthCheck == PrepareMesh.CheckState.Error)
                {
                    // On an error the OK button stays disabled, so the mesh page cannot be opened
                    // from this run.
                    labelControlStatusCheck.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Pruefung_Fehler;
                    simpleButtonCheckOk.Enabled = false;
                }
                // Start stays disabled here. After a finished check, whatever its state, the check
                // cannot be started again from this page.
                simpleButtonCancel.Enabled = true;
            }
            catch( Exception exc )
            {
                // An exception ends the stage as failed and re-enables Start so the check can be
                // repeated. b.pm stays null.
                Message(exc.Message);
                marqueeProgressBarControl1.Visible = false;
                labelControlStatusCheck.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Pruefung_Fehler;
                simpleButtonStartCheck.Enabled = true;
                simpleButtonCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Stage two. It meshes the checked building on a worker with GenerateMesh.MeshBuilding,
        /// using the roof and slab factors of the building's use type.
        /// </summary>
        private void simpleButtonStartMesh_Click(object sender, EventArgs e)
        {
            try
            {
                simpleButtonStartMesh.Enabled = false;
                simpleButtonCancel.Enabled = false;
                // The mesh view is disabled while gm is being replaced and rebuilt.
                simpleButtonShowMesh.Enabled = false;
                listBoxControlLog.Items.Clear();
                marqueeProgressBarControl1.Visible = true;

                // A new GenerateMesh is made on each start, so an earlier mesh is not reused.
                gm = new GenerateMesh();
                // Needs pm from a completed check. If meshing starts before the check has run, pm
                // is null and the catch below reports the failure.
                gm.MeshInit(pm, new GenerateMesh.MsgHandler(Message), false, "");
                gm.distLimit = _norm.Globals.distLimit;

                // UseType is 1-based. A UseType of 1 reads entry 0 of useTypeParams, and 0 or a
                // value past the end throws.
                double phiRoof = DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value1;
                double phiSlab = DIN4149_base.dinParams.useTypeParams[b.UseType - 1].value2;

                // Both factors must be set before the thread starts, because MeshBuilding runs on
                // the worker as soon as Start is called.
                gm.PhiRoof = phiRoof;
                gm.PhiSlab = phiSlab;
                meshThread = new Thread(new ThreadStart(gm.MeshBuilding));
                meshThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                meshThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                labelControlMeshStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Vernetzung_Laeuft;
                meshThread.Start();
                // Abort is enabled only once the thread exists. It is disabled again after the
                // loop or in the catch.
                simpleButtonAbortMesh.Enabled = true;
                while( meshThread.IsAlive )
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Clearing the field makes a later abort click or form closing see no running
                // mesh.
                meshThread = null;

                marqueeProgressBarControl1.Visible = false;
                if(gm.meshState == GenerateMesh.MeshState.Ok)
                {
                    labelControlMeshStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Vernetzung_OK;
                    simpleButtonMeshOk.Enabled = true;
                    // Export is enabled only after a successful mesh. It is visible only in debug
                    // mode.
                    simpleButtonExport.Enabled = true;
                    if(checkEditAutomatic.Checked == true)
                    {
                        // In automatic mode the FE stage runs inside this call, before b.gm is set
                        // below. b.gm is therefore assigned only after the whole remaining chain
                        // returns.
                        simpleButtonMeshOk_Click(null, null);
                        simpleButtonStartFe_Click(null, null);
                    }
                    // In manual mode this runs right after the status update, so b.gm is set
                    // before the user presses OK.
                    b.gm = gm;
                }
                else if(gm.meshState == GenerateMesh.MeshState.Error)
                {
                    // On an error b.gm is not assigned here, and Start stays disabled.
                    labelControlMeshStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Vernetzung_Fehler;
                    simpleButtonMeshOk.Enabled = false;
                }

                // The mesh view is enabled again even after an error, so a partial mesh can still
                // be inspected.
                simpleButtonShowMesh.Enabled = true;
                simpleButtonCancel.Enabled = true;
                simpleButtonAbortMesh.Enabled = false;
            }
            catch(Exception exc)
            {
                // An exception, for example from the use-type lookup or a null pm, marks the stage
                // failed and re-enables Start.
                Message(exc.Message);
                marqueeProgressBarControl1.Visible = false;
                labelControlMeshStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Vernetzung_Fehler;
                simpleButtonMeshOk.Enabled = false;
                simpleButtonAbortMesh.Enabled = false;
                simpleButtonStartMesh.Enabled = true;
                simpleButtonCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the wizard from the check page to the mesh page and disables the check page, so
        /// the check cannot be rerun from here.
        /// </summary>
        private void simpleButtonCheckOk_Click(object sender, EventArgs e)
        {
            this.xtraTabPageCheck.PageEnabled = false;
            xtraTabPageMesh.PageEnabled = true;
            xtraTabControlMain.SelectedTabPage = xtraTabPageMesh;
            listBoxControlLog.Items.Clear();
            // Refresh paints the form at once, before control returns to the message loop.
            this.Refresh();
        }

        /// <summary>
        /// Runs from inside the DoEvents call of the mesh stage's poll loop. When it returns, that
        /// loop sees the thread has ended and reads gm.meshState.
        /// </summary>
        private void simpleButtonAbortMesh_Click(object sender, EventArgs e)
        {
            try
            {
                if(meshThread != null)
                {
                    // The mesh worker is asked to stop before the thread is aborted. The
                    // one-second sleep below gives it time to post final log lines before the log
                    // is cleared.
                    gm.Abort();
                    // Thread.Abort raises a ThreadAbortException inside MeshBuilding, which ends
                    // the worker.
                    meshThread.Abort();
                    simpleButtonAbortMesh.Enabled = false;
                    labelControlMeshStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_Vernetzung_Fehler;
                    simpleButtonMeshOk.Enabled = false;
                    marqueeProgressBarControl1.Visible = false;
                    System.Threading.Thread.Sleep(1000);
                    listBoxControlLog.Items.Clear();
                    // The log is cleared first, so after an abort it shows only the cancellation
                    // note.
                    Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Abbruch_Benutzer);
                }
            }
            catch( Exception exc)
            {
            }
        }

        /// <summary>
        /// Runs for every way the dialog closes, including a DialogResult set by the buttons. It
        /// stops running workers and then sets the final DialogResult.
        /// </summary>
        private void CalcForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if(meshThread != null)
                {
                    // Same order as the abort button: the worker is asked to stop, then its thread
                    // is aborted.
                    gm.Abort();
                    meshThread.Abort();
                    meshThread = null;
                }
                if(checkThread != null)
                {
                    // The check worker has no stop call here, so only its thread is aborted.
                    checkThread.Abort();
                    checkThread = null;
                }
                if(feThread != null)
                {
                    // The FE thread may be running either the static or the modal pass, because
                    // both use this field.
                    cfm.abort();
                    feThread.Abort();
                    feThread = null;
                }
                // The dialog returns OK only if valid results exist and no recalculation is
                // pending. Otherwise the calculation flags are reset so that stale results are not
                // treated as current.
                if(_norm.resultsAvailable == true && _norm.newCalculationNeeded == false)
                    DialogResult = DialogResult.OK;
                else
                {
                    // Both the calculation state and the evidence flag are cleared, so stale
                    // results are not taken as current.
                    _norm.resetCalculationDone();
                    _norm.ComputationalEvidenceDone = false;
                    DialogResult = DialogResult.Cancel;
                }
                    
            }
            catch( Exception exc)
            {
            }
        }

        /// <summary>
        /// Uses the same OK-or-cancel rule as CalcForm_FormClosing. Setting DialogResult closes the
        /// modal dialog, which raises that closing handler, and it applies the rule again.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            if(_norm.resultsAvailable == true && _norm.newCalculationNeeded == false)
                DialogResult = DialogResult.OK;
            else
            {
                _norm.resetCalculationDone();
                _norm.ComputationalEvidenceDone = false;
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Moves the wizard from the mesh page to the FE page and disables the mesh page.
        /// </summary>
        private void simpleButtonMeshOk_Click(object sender, EventArgs e)
        {
            xtraTabPageMesh.PageEnabled = false;
            xtraTabPageFe.PageEnabled = true;
            xtraTabControlMain.SelectedTabPage = xtraTabPageFe;
            listBoxControlLog.Items.Clear();
        }

        /// <summary>
        /// Stage three. It runs two solver passes through one CalcFeMesh: a static linear pass and
        /// then, if that succeeds, a modal pass. Before each pass CreateBBInputFile writes that
        /// pass's input file.
        /// </summary>
        private void simpleButtonStartFe_Click(object sender, EventArgs e)
        {
            try
            {
                simpleButtonStartFe.Enabled = false;
                simpleButtonCancel.Enabled = false;
                listBoxControlLog.Items.Clear();
                marqueeProgressBarControl1.Visible = true;

                //Berechnen
                string mainWorkPath = Application.StartupPath + @"\files";
                
                cfm = new CalcFeMesh(gm, new CalcFeMesh.MsgHandler(Message));
                cfm.startpath = mainWorkPath;
                cfm.bubpath = "\\bubwin\\bin\\bubrec.exe";
                cfm.calcpath = _norm.Globals.calcPath;

                // The thread is created before the input file is written, but it starts only after
                // CreateBBInputFile has returned.
                feThread = new Thread(new ThreadStart(cfm.do_fe));
                feThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                feThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_lineare_FE_Laeuft;

                // Horizontal wind force per floor with its torsion factor applied, for each
                // direction and its negative. Example: WindForceX 10 with WindTorsionFactorX 1.2
                // gives 12.
                double[] FxHor = new double[b.floors.Count];
                double[] FyHor = new double[b.floors.Count];
                double[] FxHorNeg = new double[b.floors.Count];
                double[] FyHorNeg = new double[b.floors.Count];
                // The arrays are indexed like b.floors, so entry i holds floor i. With no floors
                // all four arrays are empty.
                for (int i = 0; i < b.floors.Count; i++)
                {
                    FxHor[i] = b.floors[i].WindForceX * b.floors[i].WindTorsionFactorX;
                    FyHor[i] = b.floors[i].WindForceY * b.floors[i].WindTorsionFactorY;
                    FxHorNeg[i] = b.floors[i].WindForceXNeg * b.floors[i].WindTorsionFactorXNeg;
                    FyHorNeg[i] = b.floors[i].WindForceYNeg * b.floors[i].WindTorsionFactorYNeg;
                }
                // Only the modal pass uses this flag. The static pass passes false.
                bool usePlateau = false;
                // The plateau option is used for a custom spectrum only when the norm allows
                // custom spectra. Otherwise it depends on the expanded-plateau flag.
                if (_norm.CanCustomSpectrum && b.CustomSpectrum != null)
                    usePlateau = true;
                else if (b.Spectrum_expandedPlateau)
                    usePlateau = true;

                // First pass, static linear run only. The seismic arguments are zero and the mode
                // counts and factors are fixed, so the result does not depend on the user's modal
                // settings.
                cfm.CreateBBInputFile(false, 0, 0, 0, 0, 0, 0, 0, FxHor, FyHor, FxHorNeg, FyHorNeg, 12, 8, 1, 1, 1.5, 1.5, 1.0, false, b.UseNegativeWindLoads);

                // do_fe runs the static pass on the input file written just above.
                feThread.Start();
                // Abort is enabled only once the thread exists, so the abort handler finds a
                // non-null feThread.
                simpleButtonAbortFe.Enabled = true;
                while( feThread.IsAlive )
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                // Clearing the field between the passes makes a close or abort in that gap see no
                // running FE thread.
                feThread = null;
                
                // The modal run starts only after the static run succeeds. If it never runs,
                // feEigenState keeps whatever value cfm started with, and the combined check below
                // fails because feState is not OK.
                if(cfm.feState == CalcFeMesh.FeState.Ok)
                {
                    // Modalanalyse
                    labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_dynamische_FE_Laeuft;
                    // These spectrum values are used only by the modal pass.
                    double S = 0, Tb = 0, Tc = 0, Td = 0;
                    // The last matching subsoil and bedrock entry wins. If no entry matches, S,
                    // Tb, Tc and Td stay 0.
                    foreach (DIN4149_base.UGClass ug in DIN4149_base.dinParams.ugParameters)
                    {
                        if ((ug.SubSoilClass == b.SubSoilClass) && (ug.BedrockClass == b.BedrockClass))
                        {
                            S = ug.S;
                            Tb = ug.Tb;
                            Tc = ug.Tc;
                            Td = ug.Td;
                        }
                    }

                    // The modal pass reads its mode and control-frequency counts from the
                    // building, unlike the fixed 12 and 8 of the static pass.
                    int numberOfEigenmodes = b.numberOfEigenmodes;
                    int numberOfControlFreq = b.numberOfControlFreq;
                    // lcCombMode is stored 0-based but passed 1-based.
                    int lcCombMode = b.lcCombMode + 1;

                    // A positive significance category selects the table factor, 1-based, so
                    // category 1 uses entry 0. A category of 0 or less uses the building's own
                    // SignificanceFactor.
                    if (b.SignificanceCategory > 0)
                    {
                        // EQZone indexes eqFactors directly, 0-based, while the category is
                        // shifted by one. For example, category 2 reads
                        // signiLantatraFactors[1].value1.
                        cfm.CreateBBInputFile(true, (DIN4149_base.dinParams.eqFactors[b.EQZone]), S, Tb, Tc, Td, b.ViscousDamping, DIN4149_base.dinParams.signiLantatraFactors[b.SignificanceCategory - 1].value1, FxHor, FyHor, FxHorNeg, FyHorNeg, numberOfEigenmodes, numberOfControlFreq, lcCombMode, 1, b.Factor_q_x, b.Factor_q_y, 1.0, usePlateau, b.UseNegativeWindLoads);
                    }
                    else
                    {
                        cfm.CreateBBInputFile(true, (DIN4149_base.dinParams.eqFactors[b.EQZone]), S, Tb, Tc, Td, b.ViscousDamping, b.SignificanceFactor, FxHor, FyHor, FxHorNeg, FyHorNeg, numberOfEigenmodes, numberOfControlFreq, lcCombMode, 1, b.Factor_q_x, b.Factor_q_y, 1.0, usePlateau, b.UseNegativeWindLoads);
                    }
                    // The modal pass reuses feThread, so abort and form closing also reach this
                    // second run.
                    feThread = new Thread(new ThreadStart(cfm.do_fe_eigen));
                    feThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                    feThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    // do_fe_eigen runs the modal pass on the input file just rewritten.
                    feThread.Start();
                    simpleButtonAbortFe.Enabled = true;
                    while (feThread.IsAlive)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    feThread = null;
                }
                marqueeProgressBarControl1.Visible = false;
                // Both passes must report OK. Otherwise the FE stage ends as failed, even when the
                // static pass succeeded.
                if(cfm.feState == CalcFeMesh.FeState.Ok && cfm.feEigenState == CalcFeMesh.FeState.Ok)
                {
                    labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_FE_OK;
                    simpleButtonFeOk.Enabled = true;
                    if(checkEditAutomatic.Checked == true)
                    {
                        // Continues the automatic chain into the results stage inside this call.
                        simpleButtonFeOk_Click(null, null);
                        simpleButtonStartResults_Click(null, null);
                    }
                }
                else
                {
                    labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_FE_Fehler;
                    simpleButtonFeOk.Enabled = false;
                }

                // Start FE stays disabled after a normal run and is re-enabled only in the catch.
                simpleButtonAbortFe.Enabled = false;
                simpleButtonCancel.Enabled = true;
            }
            catch( Exception exc )
            {
                // An exception in either pass, or while writing an input file, marks the stage
                // failed and re-enables Start FE.
                Message(exc.Message);
                marqueeProgressBarControl1.Visible = false;
                labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_FE_Fehler;
                simpleButtonFeOk.Enabled = false;
                simpleButtonAbortFe.Enabled = false;
                simpleButtonStartFe.Enabled = true;
                simpleButtonCancel.Enabled = true;
            }
        }

        /// <summary>
        /// Like the mesh abort, it runs inside the FE poll loop's DoEvents and stops whichever pass
        /// is running.
        /// </summary>
        private void simpleButtonAbortFe_Click(object sender, EventArgs e)
        {
            try
            {
                if(feThread != null)
                {
                    // The FE worker is asked to stop before its thread is aborted.
                    cfm.abort();
                    feThread.Abort();
                    simpleButtonAbortFe.Enabled = false;
                    labelControlFeStatus.Text = ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Status_FE_Fehler;
                    simpleButtonFeOk.Enabled = false;
                    marqueeProgressBarControl1.Visible = false;
                    System.Threading.Thread.Sleep(1000);
                    listBoxControlLog.Items.Clear();
                    Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Abbruch_Benutzer);
                }
            }
            catch( Exception exc)
            {
            }
        }

        /// <summary>
        /// Moves the wizard from the FE page to the results page and disables the FE page.
        /// </summary>
        private void simpleButtonFeOk_Click(object sender, EventArgs e)
        {
            xtraTabPageFe.PageEnabled = false;
            xtraTabPageResults.PageEnabled = true;
            xtraTabControlMain.SelectedTabPage = xtraTabPageResults;
            listBoxControlLog.Items.Clear();
            this.Refresh();
        }

        /// <summary>
        /// The evidence sequence must keep this order. Static and dynamic results are read, modal
        /// results are combined by SRSS, and the seismic checks run before the wind combinations
        /// are built and checked. The dimensioning steps then follow the same order, and the total
        /// maximum comes last. Any exception stops the remaining steps and is reported in the log.
        /// </summary>
        private void EvidenceThread()
        {
            try
            {
                Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Einlesen_statisch);
                // The file names come from b.mr, which the results handler sets before starting
                // this thread.
                me.GetLinearResults(b.mr.StaticFileName);
                Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Einlesen_dynamisch);
                me.GetDynamicResults(b.mr.DynamicFileName);
                // The SRSS combination needs both the static and the dynamic results read by the
                // two calls above.
                me.CalcSRSS();
                me.DoEvidence();
                me.CreateWindComb();
                me.CalcWindComb();
                me.DoWindEvidence();

                // The dimensioning steps read the results again and rebuild them in the same order
                // as the evidence steps above.
                me.GetLinearDimensioningResults_optimized();
                me.CalcDimensioningSRSS_optimized();
                me.CalcDimensioning_optimized();
                me.CalcDimensioningWind_optimized();
                me.CalcDimensioningTotalMax();

                if (debug)
                {
                    //File with all results
                    me.SaveBBResults(_norm.Globals.calcPath + "\\BBResults.xls", b.numberOfEigenmodes * 2 + 4);
                    me.SaveEvidenceResult(_norm.Globals.calcPath + "\\Results.xls");
                    me.SaveWindTorsionEffect(_norm.Globals.calcPath + "\\WindTorsion.xls");
                    // The random-torsion sheet is written only when the building's randomTorsion
                    // flag is set.
                    if (b.randomTorsion == true)
                        me.SaveRandomTorsionEffect(_norm.Globals.calcPath + "\\RandomTorsion.xls");
                }
            }
            catch(Exception exc)
            {
                // This flag is the only signal of failure the UI thread reads. It is set before
                // logging, because Message blocks on Invoke.
                evidenceFailed = true;
                Message(exc.Message);
            }
        }

        /// <summary>
        /// Stage four. It reads the solver output on one worker and then, if both result sets were
        /// read, runs EvidenceThread on a second worker.
        /// </summary>
        private void simpleButtonStartResults_Click(object sender, EventArgs e)
        {
            try
            {
                simpleButtonStartResults.Enabled = false;
                simpleButtonCancel.Enabled = false;
                listBoxControlLog.Items.Clear();
                // The marquee stays visible through both workers and is hidden after the evidence
                // run or a failed read.
                marqueeProgressBarControl1.Visible = true;

                Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Einlesen_Start);
                // The static and dynamic file names are given both to the constructor and to the
                // properties below. EvidenceThread reads them through b.mr.
                mr = new MeshResults(new MeshResults.MsgHandler(Message), gm, cfm, _norm.Globals.calcPath + @"\fe.bbe", _norm.Globals.calcPath + @"\fe_eigen.bbe", _norm.Globals.calcPath + @"\fe_eigen.asp");
                // The eigenmode count must match the count the modal pass was written with.
                mr.nrEigenmodes = b.numberOfEigenmodes;
                mr.StaticFileName = _norm.Globals.calcPath + @"\fe.bbe";
                mr.DynamicFileName = _norm.Globals.calcPath + @"\fe_eigen.bbe";
                // ReadResults sets linearResult and dynamicResult, and these decide whether the
                // evidence stage runs.
                resultThread = new Thread(new ThreadStart(mr.ReadResults));
                resultThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                resultThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                resultThread.Start();
                while( resultThread.IsAlive )
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                resultThread = null;

                // The evidence check starts only if both static and dynamic results were read.
                if(mr.linearResult == MeshResults.ResultState.Ok && mr.dynamicResult == MeshResults.ResultState.Ok)
                {
                    Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Einlesen_erfolgreich);
                    // b.mr must be set before EvidenceThread starts, because the thread reads the
                    // file names from b.mr.
                    b.mr = mr;
                    // MeshEvidence receives the check stage's pm field, the norm, the building and
                    // its static eccentricity. It logs through Message like the other workers.
                    me = new MeshEvidence(mr, pm, _norm, b, b.excentricityStatic, new DIN4149_1053_EvidenceBase.MsgHandler(Message));
                    me.Torsion = b.randomTorsion;
                    // The torsion flag and SrssComb are set before EvidenceThread starts, because
                    // its steps run on the worker.
                    me.SrssComb = 0;

                    Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Nachweis_Start);
                    // Reset before each run, so a failure in an earlier run does not block this
                    // one.
                    evidenceFailed = false;
                    evidenceThread = new Thread(new ThreadStart(EvidenceThread));
                    evidenceThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                    evidenceThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                    evidenceThread.Start();
                    while(evidenceThread.IsAlive)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    evidenceThread = null;
                    // The calculation is marked done only if the evidence thread ran to the end
                    // without an exception.
                    if(!evidenceFailed)
                    {
                        // Only this path marks the norm's calculation as done. That makes Cancel
                        // and form closing return OK afterwards, unless a new calculation is
                        // needed.
                        _norm.setCalculationDone();
                        Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Nachweis_beendet);
                        // b.me is assigned only after the whole evidence sequence has succeeded.
                        b.me = me;
                        simpleButtonResultOk.Enabled = true;
                        if(checkEditAutomatic.Checked == true)
                            simpleButtonResultOk_Click(null, null);
                    }
                }
                else
                    Message(ZALRINIX.Properties.Text_DIN4149_fe.CalcForm_Msg_Einlesen_fehlgeschlagen);

                // Reached after a successful evidence run, a failed evidence run and a failed read
                // alike. Start Results stays disabled on every path here.
                marqueeProgressBarControl1.Visible = false;
                simpleButtonCancel.Enabled = true;
            }
            catch(Exception exc)
            {
            }
        }

        /// <summary>
        /// Setting DialogResult closes the dialog. CalcForm_FormClosing then sets the final result
        /// from the norm's flags, so the dialog returns OK only if those flags agree.
        /// </summary>
        private void simpleButtonResultOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void simpleButtonWallResult_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the mesh viewer for the first prepared floor only.
        /// </summary>
        private void simpleButtonShowMesh_Click(object sender, EventArgs e)
        {
            // Shows only the first prepared floor. This needs a completed check and a mesh.
            MeshPaintForm mpf = new MeshPaintForm(pm.preparedBuilding.floors[0], gm);
            // The viewer is modal, so this dialog waits until it is closed.
            mpf.ShowDialog();

        }

        /// <summary>
        /// Opens the export dialog for the building and norm. Its button is visible only in debug
        /// mode and enabled only after a successful mesh.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the export dialog is caught and not logged.
                ExportForm_DIN4149_3D ef = new ExportForm_DIN4149_3D(b, _norm);
                ef.ShowDialog();
            }
            catch( Exception exc)
            {
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and applies layout and text from the form's resources. The mesh, FE
        /// and results pages start with PageEnabled false, so at first only the check page can be
        /// used.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcForm));
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageCheck = new DevExpress.XtraTab.XtraTabPage();
            this.checkEditAutomatic = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlStatusCheck = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCheckOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartCheck = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageMesh = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonShowMesh = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMeshStatus = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonMeshOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAbortMesh = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartMesh = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageFe = new DevExpress.XtraTab.XtraTabPage();
            this.labelControlFeStatus = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonFeOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAbortFe = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartFe = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPageResults = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonResultOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonStartResults = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlLog = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.xtraTabPageCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutomatic.Properties)).BeginInit();
            this.xtraTabPageMesh.SuspendLayout();
            this.xtraTabPageFe.SuspendLayout();
            this.xtraTabPageResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControlMain
            // 
            resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageCheck;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageCheck,
            this.xtraTabPageMesh,
            this.xtraTabPageFe,
            this.xtraTabPageResults});
            // 
            // xtraTabPageCheck
            // 
            this.xtraTabPageCheck.Controls.Add(this.checkEditAutomatic);
            this.xtraTabPageCheck.Controls.Add(this.labelControlStatusCheck);
            this.xtraTabPageCheck.Controls.Add(this.simpleButtonCheckOk);
            this.xtraTabPageCheck.Controls.Add(this.simpleButtonStartCheck);
            this.xtraTabPageCheck.Name = "xtraTabPageCheck";
            resources.ApplyResources(this.xtraTabPageCheck, "xtraTabPageCheck");
            // 
            // checkEditAutomatic
            // 
            resources.ApplyResources(this.checkEditAutomatic, "checkEditAutomatic");
            this.checkEditAutomatic.Name = "checkEditAutomatic";
            this.checkEditAutomatic.Properties.Caption = resources.GetString("checkEditAutomatic.Properties.Caption");
            // 
            // labelControlStatusCheck
            // 
            this.labelControlStatusCheck.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlStatusCheck.Appearance.Font")));
            resources.ApplyResources(this.labelControlStatusCheck, "labelControlStatusCheck");
            this.labelControlStatusCheck.Name = "labelControlStatusCheck";
            // 
            // simpleButtonCheckOk
            // 
            resources.ApplyResources(this.simpleButtonCheckOk, "simpleButtonCheckOk");
            this.simpleButtonCheckOk.Name = "simpleButtonCheckOk";
            this.simpleButtonCheckOk.Click += new System.EventHandler(this.simpleButtonCheckOk_Click);
            // 
            // simpleButtonStartCheck
            // 
            resources.ApplyResources(this.simpleButtonStartCheck, "simpleButtonStartCheck");
            this.simpleButtonStartCheck.Name = "simpleButtonStartCheck";
            this.simpleButtonStartCheck.Click += new System.EventHandler(this.simpleButtonStartCheck_Click);
            // 
            // xtraTabPageMesh
            // 
            this.xtraTabPageMesh.Controls.Add(this.simpleButtonExport);
            this.xtraTabPageMesh.Controls.Add(this.simpleButtonShowMesh);
            this.xtraTabPageMesh.Controls.Add(this.labelControlMeshStatus);
            this.xtraTabPageMesh.Controls.Add(this.simpleButtonMeshOk);
            this.xtraTabPageMesh.Controls.Add(this.simpleButtonAbortMesh);
            this.xtraTabPageMesh.Controls.Add(this.simpleButtonStartMesh);
            this.xtraTabPageMesh.Name = "xtraTabPageMesh";
            this.xtraTabPageMesh.PageEnabled = false;
            resources.ApplyResources(this.xtraTabPageMesh, "xtraTabPageMesh");
            // 
            // simpleButtonExport
            // 
            resources.ApplyResources(this.simpleButtonExport, "simpleButtonExport");
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            // 
            // simpleButtonShowMesh
            // 
            resources.ApplyResources(this.simpleButtonShowMesh, "simpleButtonShowMesh");
            this.simpleButtonShowMesh.Name = "simpleButtonShowMesh";
            this.simpleButtonShowMesh.Click += new System.EventHandler(this.simpleButtonShowMesh_Click);
            // 
            // labelControlMeshStatus
            // 
            this.labelControlMeshStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlMeshStatus.Appearance.Font")));
            resources.ApplyResources(this.labelControlMeshStatus, "labelControlMeshStatus");
            this.labelControlMeshStatus.Name = "labelControlMeshStatus";
            // 
            // simpleButtonMeshOk
            // 
            resources.ApplyResources(this.simpleButtonMeshOk, "simpleButtonMeshOk");
            this.simpleButtonMeshOk.Name = "simpleButtonMeshOk";
            this.simpleButtonMeshOk.Click += new System.EventHandler(this.simpleButtonMeshOk_Click);
            // 
            // simpleButtonAbortMesh
            // 
            resources.ApplyResources(this.simpleButtonAbortMesh, "simpleButtonAbortMesh");
            this.simpleButtonAbortMesh.Name = "simpleButtonAbortMesh";
            this.simpleButtonAbortMesh.Click += new System.EventHandler(this.simpleButtonAbortMesh_Click);
            // 
            // simpleButtonStartMesh
            // 
            resources.ApplyResources(this.simpleButtonStartMesh, "simpleButtonStartMesh");
            this.simpleButtonStartMesh.Name = "simpleButtonStartMesh";
            this.simpleButtonStartMesh.Click += new System.EventHandler(this.simpleButtonStartMesh_Click);
            // 
            // xtraTabPageFe
            // 
            this.xtraTabPageFe.Controls.Add(this.labelControlFeStatus);
            this.xtraTabPageFe.Controls.Add(this.simpleButtonFeOk);
            this.xtraTabPageFe.Controls.Add(this.simpleButtonAbortFe);
            this.xtraTabPageFe.Controls.Add(this.simpleButtonStartFe);
            this.xtraTabPageFe.Name = "xtraTabPageFe";
            this.xtraTabPageFe.PageEnabled = false;
            resources.ApplyResources(this.xtraTabPageFe, "xtraTabPageFe");
            // 
            // labelControlFeStatus
            // 
            this.labelControlFeStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlFeStatus.Appearance.Font")));
            resources.ApplyResources(this.labelControlFeStatus, "labelControlFeStatus");
            this.labelControlFeStatus.Name = "labelControlFeStatus";
            // 
            // simpleButtonFeOk
            // 
            resources.ApplyResources(this.simpleButtonFeOk, "simpleButtonFeOk");
            this.simpleButtonFeOk.Name = "simpleButtonFeOk";
            this.simpleButtonFeOk.Click += new System.EventHandler(this.simpleButtonFeOk_Click);
            // 
            // simpleButtonAbortFe
            // 
            resources.ApplyResources(this.simpleButtonAbortFe, "simpleButtonAbortFe");
            this.simpleButtonAbortFe.Name = "simpleButtonAbortFe";
            this.simpleButtonAbortFe.Click += new System.EventHandler(this.simpleButtonAbortFe_Click);
            // 
            // simpleButtonStartFe
            // 
            resources.ApplyResources(this.simpleButtonStartFe, "simpleButtonStartFe");
            this.simpleButtonStartFe.Name = "simpleButtonStartFe";
            this.simpleButtonStartFe.Click += new System.EventHandler(this.simpleButtonStartFe_Click);
            // 
            // xtraTabPageResults
            // 
            this.xtraTabPageResults.Controls.Add(this.simpleButtonResultOk);
            this.xtraTabPageResults.Controls.Add(this.simpleButtonStartResults);
            this.xtraTabPageResults.Name = "xtraTabPageResults";
            this.xtraTabPageResults.PageEnabled = false;
            resources.ApplyResources(this.xtraTabPageResults, "xtraTabPageResults");
            // 
            // simpleButtonResultOk
            // 
            resources.ApplyResources(this.simpleButtonResultOk, "simpleButtonResultOk");
            this.simpleButtonResultOk.Name = "simpleButtonResultOk";
            this.simpleButtonResultOk.Click += new System.EventHandler(this.simpleButtonResultOk_Click);
            // 
            // simpleButtonStartResults
            // 
            resources.ApplyResources(this.simpleButtonStartResults, "simpleButtonStartResults");
            this.simpleButtonStartResults.Name = "simpleButtonStartResults";
            this.simpleButtonStartResults.Click += new System.EventHandler(this.simpleButtonStartResults_Click);
            // 
            // listBoxControlLog
            // 
            resources.ApplyResources(this.listBoxControlLog, "listBoxControlLog");
            this.listBoxControlLog.Name = "listBoxControlLog";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // marqueeProgressBarControl1
            // 
            resources.ApplyResources(this.marqueeProgressBarControl1, "marqueeProgressBarControl1");
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            // 
            // CalcForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.listBoxControlLog);
            this.Controls.Add(this.xtraTabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalcForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.xtraTabPageCheck.ResumeLayout(false);
            this.xtraTabPageCheck.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutomatic.Properties)).EndInit();
            this.xtraTabPageMesh.ResumeLayout(false);
            this.xtraTabPageMesh.PerformLayout();
            this.xtraTabPageFe.ResumeLayout(false);
            this.xtraTabPageFe.PerformLayout();
            this.xtraTabPageResults.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
