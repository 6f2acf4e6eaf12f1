/*
 * Runs the EasyFEM calculation chain on a dialog and logs each step. The chain goes through the
 * floor check, meshing, the FE solve, result reading and the evidence steps, in that order. Each
 * heavy step runs on a worker thread while the UI thread keeps pumping messages, so log lines from
 * workers can reach the list box. The building object receives the mesh preparation, mesh and
 * evidence objects as the chain reaches them. Those set by earlier steps stay on the building when
 * a later step fails. The OK button is enabled only when RunCalculation returns true.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// The EasyFEM calculation of the 3D module: floor check, mesh, FE solve (EasyFEMCalc), result
    /// reading and evidences, each step logged. Closes with OK only when every step succeeded;
    /// otherwise the log and the status line say where it stopped.
    /// </summary>
    public class CalcForm_DIN_EN_3D : XtraForm
    {
        private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b;
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM _norm;
        private ListBoxControl listBoxControlLog;
        private LabelControl labelControlStatus;
        private SimpleButton simpleButtonOk;
        private SimpleButton simpleButtonCancel;
        /// <summary>
        /// Makes sure the calculation starts only the first time the form is shown.
        /// </summary>
        private bool started = false;

        private delegate void MsgHandler(string msg);

        public CalcForm_DIN_EN_3D(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
        {
            this.b = b;
            this._norm = norm;
            listBoxControlLog = new ListBoxControl { Dock = DockStyle.Fill };
            labelControlStatus = new LabelControl { Dock = DockStyle.Top, Text = "" };
            simpleButtonOk = new SimpleButton { Text = "OK", Enabled = false, DialogResult = DialogResult.OK };
            simpleButtonCancel = new SimpleButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(simpleButtonCancel);
            buttons.Controls.Add(simpleButtonOk);
            Controls.Add(listBoxControlLog);
            Controls.Add(labelControlStatus);
            Controls.Add(buttons);
            Text = "EasyFEM";
            Width = 640;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            Global.SetScale(this);
            // RunCalculation runs on the UI thread from the Shown handler, so the dialog is
            // visible before the long steps begin.
            Shown += (s, e) => { if (!started) { started = true; simpleButtonOk.Enabled = RunCalculation(); } };
        }

        /// <summary>
        /// Log sink for the worker classes; calls from worker threads are marshalled to the UI thread.
        /// </summary>
        public void Message(string msg)
        {
            try
            {
                // A worker-thread call is forwarded with Invoke once the handle exists; before
                // that, the message is added directly on the calling thread.
                if (listBoxControlLog.InvokeRequired && listBoxControlLog.IsHandleCreated)
                {
                    this.Invoke(new MsgHandler(Message), new object[] { msg });
                    return;
                }
                // Each line of a multi-line message becomes its own timestamped entry, and
                // selecting the last entry keeps it in view.
                foreach (string m in msg.Split('\n'))
                {
                    listBoxControlLog.Items.Add("[" + DateTime.Now.ToString() + "] " + m.TrimEnd());
                    listBoxControlLog.SelectedIndex = listBoxControlLog.Items.Count - 1;
                }
            }
            catch (Exception)
            {
            }
        }

        public string Status { get { return labelControlStatus.Text; } }

        /// <summary>
        /// Writes the status both to the label, which Status reads back, and to the log.
        /// </summary>
        private void SetStatus(string text)
        {
            labelControlStatus.Text = text;
            Message(text);
        }

        /// <summary>
        /// Copies both cultures to the worker so it formats and parses numbers like the UI thread.
        /// The DoEvents loop keeps the window responsive, and it lets the worker's blocking Invoke
        /// calls from Message be handled instead of waiting forever.
        /// </summary>
        private static void RunThread(ThreadStart start)
        {
            Thread t = new Thread(start);
            t.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            t.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            t.Start();
            while (t.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs every step; true when the evidences are done.
        /// </summary>
        public bool RunCalculation()
        {
            try
            {
                string calcPath = _norm.Globals.calcPath;

                SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Pruefung_Laeuft);
                PrepareMesh_v2 pm = new PrepareMesh_v2(b, Message);
                pm.maxWallSize = (float)b.maxWallLength;
                pm.netWidth = (float)b.netWidth;
                pm.calcMode = b.calcMode;
                pm.masonrySlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)b.slabCouplingModeMasonry;
                pm.masonryWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)b.wallCouplingModeMasonry;
                pm.concreteSlabCouplingMode = (EqGeometriesBasics.SlabCouplingMode)b.slabCouplingModeConcrete;
                pm.concreteWallCouplingMode = (EqGeometriesBasics.WallCouplingMode)b.wallCouplingModeConcrete;
                // Data must be loaded before CheckFloors runs. An Error result stops the chain,
                // while a Problem result only changes the status and goes on.
                pm.LoadData();
                RunThread(pm.CheckFloors);
                if (pm.wallLengthCheck == PrepareMesh_v2.CheckState.Error)
                {
                    SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Pruefung_Fehler);
                    return false;
                }
                SetStatus(pm.wallLengthCheck == PrepareMesh_v2.CheckState.Ok ? Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Pruefung_OK : Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Pruefung_Problem);
                b.pm = pm;

                SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Vernetzung_Laeuft);
                GenerateMesh_v2 gm = new GenerateMesh_v2();
                gm.MeshInit(pm, Message, false, "");
                gm.distLimit = _norm.Globals.distLimit;
                // UseType is 1-based here; a value of 0 or one past the table raises an exception,
                // which ends the run with false.
                gm.PhiRoof = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactorsTopFloor[b.UseType - 1];
                gm.PhiSlab = DIN_EN_1998_NA_DE_basics.ec8nadeParams.useTypeFactors[b.UseType - 1];
                RunThread(gm.MeshBuilding);
                if (gm.meshState != GenerateMesh_v2.MeshState.Ok)
                {
                    SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Vernetzung_Fehler);
                    return false;
                }
                SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Vernetzung_OK);
                b.gm = gm;

                SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_lineare_FE_Laeuft);
                EasyFEMCalc_gallebex femCalc = new EasyFEMCalc_gallebex();
                femCalc.SetOptions(b.numberOfEigenmodes, b.numberOfControlFreq, b.excentricityStatic, b.randomTorsion);
                femCalc.pm = pm;
                femCalc.gm = gm;
                femCalc.calcPath = calcPath;
                femCalc.withRotation = b.WithRotation;
                femCalc.rotationLocking = b.LockRotation;
                femCalc.massDiagReplaceValue = b.MassDiagReplaceValue;
                femCalc.Message = Message;
                // The supports to skip are set before DoCalc so the solve can take them into
                // account.
                if (_norm.Globals.SkipStaticSupports)
                    femCalc.CalcSupportsToSkip();
                RunThread(femCalc.DoCalc);
                if (femCalc.calcStatus != EasyFEMCalc.CalcState.Ok)
                {
                    SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_FE_Fehler);
                    return false;
                }
                SetStatus(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_FE_OK);

                Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Einlesen_Start);
                femCalc.InitReadResults();
                // b.me is assigned before reading, so it holds this evidence object even when
                // reading fails.
                b.me = new DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(femCalc, calcPath, _norm, b, b.excentricityStatic, Message);
                DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = b.me;
                Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Einlesen_statisch);
                bool read = me.ReadLinear();
                if (read)
                {
                    Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Einlesen_dynamisch);
                    // The && stops early: dynamic results are read only after the linear ones
                    // succeed, and eigenfrequencies only after the dynamic ones.
                    read = me.ReadDynamic() && me.ReadEigenfrequencies();
                }
                if (!read)
                {
                    Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Einlesen_fehlgeschlagen);
                    return false;
                }
                Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Einlesen_erfolgreich);

                Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Nachweis_Start);
                // The evidence steps run in this fixed order and their results are not checked;
                // only an exception stops the chain here.
                me.SaveWallIntegrateResults(calcPath);
                me.SaveSupportResults(calcPath);
                me.CalcSRSS();
                me.CheckForCalcVals();
                me.DoEvidence();
                me.CreateWindComb();
                me.CalcWindComb();
                me.DoWindEvidence();
                me.GetLinearDimensioningResults_optimized();
                me.CalcDimensioningSRSS_optimized();
                me.CalcDimensioning_optimized();
                me.CalcDimensioningWind_optimized();
                me.CalcDimensioningTotalMax();
                Message(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Msg_Nachweis_beendet);
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from a step is logged by its message only and makes the whole run
                // return false.
                Message(ex.Message);
                return false;
            }
        }
    }
}
