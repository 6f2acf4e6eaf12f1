/*
 * Exports a computed building to a chosen folder under a chosen file-name prefix. The export
 * button starts a background thread. That thread writes the building and its extended data to a
 * .bdbd file, then geometry, mesh and evidence results to .bdpm, .bdgm and .bdme files. It then
 * copies load-case, spectrum and eigenvalue result files from the calculation folder. Each step is
 * reported through Message, which hands list updates to the UI thread, while the click handler
 * disables the form and pumps messages until the thread ends. exportOk is cleared when the thread
 * starts and set again only when the run reaches its end.
 */
using System;
using System.IO;
using DevExpress.XtraEditors;
using System.Xml.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
    public class ExportForm_DIN_EN_3D : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlExportNote;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlExportLog;
        private DevExpress.XtraEditors.LabelControl labelControlExportLog;
        private DevExpress.XtraEditors.TextEdit textEditExportPrefix;
        private DevExpress.XtraEditors.LabelControl labelControlExportPrefix;
        private DevExpress.XtraEditors.LabelControl labelControlExportPath;
        private DevExpress.XtraEditors.TextEdit textEditExportPath;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExportPath;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        /// <summary>
        /// Building whose data, geometry, mesh and evidence results are written out.
        /// </summary>
        private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;
        /// <summary>
        /// Supplies the default export folder and prefix and, through Globals.calcPath, the folder
        /// the result files are copied from.
        /// </summary>
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm;
        /// <summary>
        /// Worker running ExportThread; the click handler polls IsAlive to know when it has
        /// finished.
        /// </summary>
        Thread exportThread;
        /// <summary>
        /// Signature Message uses to re-invoke itself on the UI thread.
        /// </summary>
        public delegate void MsgHandler(string msg);
        /// <summary>
        /// Result of the last export, readable after the dialog closes; stays false when any step
        /// aborts the run.
        /// </summary>
        public bool exportOk = true;

        /// <summary>
        /// Prefills folder and prefix from the norm settings; any exception is swallowed, so a
        /// failure can leave the form partly set up.
        /// </summary>
        public ExportForm_DIN_EN_3D(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
            :base()
        {
            InitializeComponent();
            Global.SetScale(this);
            try
            {
                this.building = building;
                this.norm = norm;
                this.exportOk = true;
                textEditExportPath.Text = norm.ExportDirectory;
                textEditExportPrefix.Text = norm.ExportPrefix;
                // Without evidence results (no me object, or no linear forces) there is nothing
                // worth exporting, so the export button is disabled.
                if ((building.me == null) || (building.me.linearForces == null) || (building.me.linearForces.Count == 0))
                {
                    simpleButtonExport.Enabled = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The path box is read-only, so this folder dialog is how the user changes the export
        /// folder; cancelling leaves the old path.
        /// </summary>
        private void simpleButtonExportPath_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    textEditExportPath.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends a line to the export log and may be called from the worker thread.
        /// </summary>
        private void Message(string msg)
        {
            try
            {
                // The form can be closed while the worker still reports, so a disposing or
                // disposed list is skipped instead of invoked.
                if (this.listBoxControlExportLog.Disposing)
                {
                    return;
                }
                if (this.listBoxControlExportLog.IsDisposed)
                {
                    return;
                }
                // From the worker, Invoke runs this same method synchronously on the UI thread,
                // where it takes the else branch. The worker blocks until the click handler's
                // DoEvents loop processes the call.
                if (this.listBoxControlExportLog.InvokeRequired)
                {
                    MsgHandler msgHandler = new MsgHandler(this.Message);
                    this.Invoke(msgHandler, new object[] { msg });
                }
                else
                {
                    this.listBoxControlExportLog.Items.Add(msg);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empties the export log, using the same thread-marshalling pattern as Message.
        /// </summary>
        private void ClearMsg()
        {
            try
            {
                if (this.listBoxControlExportLog.Disposing)
                {
                    return;
                }
                if (this.listBoxControlExportLog.IsDisposed)
                {
                    return;
                }
                if (this.listBoxControlExportLog.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(this.ClearMsg));
                }
                else
                {
                    this.listBoxControlExportLog.Items.Clear();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Serializes the extended building data as XML into the already open stream, right after
        /// the binary building data.
        /// </summary>
        private void WriteExtBdData(FileStream outFile, ExtendedBuildingData xbd)
        {
            try
            {
                // Materials are held through base-typed members, so every concrete material class
                // must be listed as an extra type. An unlisted one makes Serialize throw.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ExtendedBuildingData), new Type[]{typeof(MaterialCSM_SE),
                        typeof(MaterialWall),
                        typeof(MaterialCommonMasonry),
                        typeof(MaterialSimpleMasonry),
                        typeof(MaterialSimpleMasonry_DIN_EN),
                        typeof(MaterialCommonMasonryEC6),
                        typeof(MaterialCommonMasonryDIN1053_13),
                        typeof(MaterialCommonMasonryDIN1053_1),
                        typeof(MaterialDIN1053_1),
                        typeof(MaterialDIN1053_100),
                        typeof(MaterialCSM_Approx),
                        typeof(MaterialCSM_ReinforcedMasonryApprox),
                        typeof(MaterialLicencedMasonry),
                        typeof(MaterialLicencedMasonry1053_1),
                        typeof(MaterialWallConcreteArbitrary),
                        typeof(MaterialWallConcrete),
                        typeof(MaterialJoist),
                        typeof(MaterialJoistArbitrary),
                        typeof(MaterialJoistConcrete),
                        typeof(MaterialSupport),
                        typeof(MaterialSupport_limited),
                        typeof(MaterialSupportCommonMasonry),
                        typeof(MaterialSupportDIN1053_100),
                        typeof(MaterialSupportDIN1053_1),
                        typeof(MaterialSupportLicencedMasonry),
                        typeof(MaterialSupportLicencedMasonry1053_1),
                        typeof(MaterialSupportStealArbitrary),
                        typeof(MaterialSupportSteal),
                        typeof(MaterialSupportConcreteArbitrary),
                        typeof(MaterialSupportConcrete),
                        typeof(MaterialSlab),
                        typeof(MaterialSlab_intermediate),
                        typeof(MaterialSlabConcreteArbitrary),
                        typeof(MaterialSlabConcrete),
                        typeof(MaterialSlab_roof),
                        typeof(MaterialRoofConcreteArbitrary),
                        typeof(MaterialRoofConcrete),
                        typeof(MaterialEduMasonry),
                        typeof(MaterialWallEduConcrete),
                        typeof(MaterialSupportEduConcrete),
                        typeof(MaterialSlabEduConcrete),
                        typeof(MaterialRoofEduConcrete),
                        typeof(MaterialCommonMasonryDIN_EN),
                        typeof(MaterialDIN_EN_1996_NA_DE),
                        typeof(MaterialDIN_EN_1996_NA_DE_v2),
                        typeof(MaterialCSM_ConcreteApprox),
                        typeof(MaterialWallConcreteDIN_EN_NA_DE),
                        typeof(MaterialSupportConcreteDIN_EN_NA_DE),
                        typeof(MaterialSlabConcreteDIN_EN_NA_DE),
                        typeof(MaterialRoofConcreteDIN_EN_NA_DE),
                        typeof(MaterialDIN_EN_1996_NA_DE_Approx_NEW),
                        typeof(MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW),
                        typeof(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW),
                        typeof(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA),
                        typeof(MaterialCommonMasonryDIN_EN_CSM),
                        typeof(MaterialLicencedMasonryDIN_EN),
                        typeof(MaterialCommonMasonryDIN_EN_CSM_ext),
                        typeof(MaterialSupportRigid),
                        typeof(MaterialSupportConcreteDIN_EN_NA_DERigid),
                        typeof(MaterialLicencedMasonryDIN_EN_CSM),
                        typeof(MaterialDIN_EN_1996_NA_DE_v2_CSM)
                });
                xmlSerializer.Serialize(outFile, xbd);
            }
            catch (Exception e)
            {
                // Any serializer failure becomes an IOException so ExportThread's IOException
                // handler logs it as a failed building-data save.
                throw new IOException(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportErrException_Eigenschaftstypen_schreiben, e);
            }
        }

        /// <summary>
        /// Runs on the worker thread and writes the export files in a fixed order. Most failures
        /// log a message and return early, leaving exportOk false.
        /// </summary>
        private void ExportThread()
        {
            try
            {
                this.exportOk = false;
                ClearMsg();
                // Both checks run before any file is created, so an invalid folder or empty prefix
                // writes nothing.
                if ((this.textEditExportPath.Text == "") || (!Directory.Exists(this.textEditExportPath.Text)))
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_UngueltigesExportverzeichnis);
                    return;
                }
                if (this.textEditExportPrefix.Text == "")
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_DateiprefixNichtsGesetzt);
                    return;
                }
                try
                {
                    // File name is folder, backslash, prefix and extension; e.g. folder C:\Out and
                    // prefix house give C:\Out\house.bdbd. FileMode.Create truncates an existing
                    // file.
                    using (FileStream outFile = new FileStream(this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + ".bdbd", FileMode.Create, FileAccess.Write))
                    {
                        // Building data and extended data share one stream, so the XML follows the
                        // building data in the same .bdbd file.
                        building.Save(outFile, Building.baseFileVersion);
                        WriteExtBdData(outFile, Basics.extendedBuildingData);
                    }
                }
                catch (IOException)
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_GebaeudedatenKonntenNichtGespeichertWerden);
                    return;
                }
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_GebaeudedatenGespeichert);

                if (!PrepareMesh_v2.SaveToFile(this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + ".bdpm", building.pm))
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_GebaeudegeometrieKonnteNichtGespeichertWerden);
                    return;
                }
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_GebaeudegeometrieGespeichert);

                if (!GenerateMesh_v2.SaveToFile(this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + ".bdgm", building.gm))
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_NetzdatenKonntenNichtGespeichertWerden);
                    return;
                }
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_NetzdatenGespeichert);

                // Unlike the earlier steps, a failed evidence save is only logged and the export
                // continues.
                if (!DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.SaveToFile(this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + ".bdme", building.me))
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_NachweisergebnisseKonntenNichtGespeichertWerden);
                }
                else
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_NachweisergebnisseGespeichert);
                }

                // Copies floors.Count + 8 load-case files numbered from 1; with 3 floors that is
                // lc1.bin to lc11.bin, saved as prefixlc1.bdbin to prefixlc11.bdbin. Existing
                // targets are overwritten.
                for (int i = 0; i < building.floors.Count + 8; i++)
                {
                    try
                    {
                        File.Copy(norm.Globals.calcPath + "\\lc" + (i + 1).ToString() + ".bin", this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + "lc" + (i + 1).ToString() + ".bdbin", true);
                    }
                    catch (Exception)
                    {
                        // The first missing or locked source file stops the whole export.
                        this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_ErgebnisdatenbankDerStatischenRechnungKonnteNichtKopiertWerden);
                        return;
                    }
                }
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_ErgebnisdatenbankDerStatischenRechnungKopiert);

                // Spectrum files are numbered from 0; with 4 eigenmodes spect0.bin to spect3.bin
                // are copied.
                for (int i = 0; i < building.numberOfEigenmodes; i++)
                {
                    try
                    {
                        File.Copy(norm.Globals.calcPath + "\\spect" + i.ToString() + ".bin", this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + "spect" + i.ToString() + ".bdbin", true);
                    }
                    catch (Exception)
                    {
                        this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_ErgebnisdatenbankDerStatischenRechnungKonnteNichtKopiertWerden);
                        return;
                    }
                }

                // Eigenvalue results are a single file copied last; reaching the end of this step
                // is what marks the export as successful.
                try
                {
                    File.Copy(this.norm.Globals.calcPath + "\\eigenvalues.bin", this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + "eigenvalues.bdbin", true);
                }
                catch (Exception)
                {
                    this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKonnteNichtKopiertWerden);
                    return;
                }
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKopiert);

                this.exportOk = true;
                this.Message(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportMsg_Fertig);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks before overwriting only when the .bdbd file exists; the other export files are
        /// replaced without asking.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            if (File.Exists(this.textEditExportPath.Text + "\\" + this.textEditExportPrefix.Text + ".bdbd") && (XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportQuestion_DateiUeberschreiben, Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.ExportQuestHeader_DateiUeberschreiben, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                return;
            }
            // Shown non-modally so this handler can keep pumping messages while the worker runs.
            WaitForm waitForm = new WaitForm(Properties.Text_Common.WaitForm_Text_Ergebnisse_exportieren);
            try
            {
                this.exportThread = new Thread(new ThreadStart(this.ExportThread));
                // The worker looks up localized log texts, so it gets the UI thread's cultures to
                // report in the same language.
                this.exportThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                this.exportThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                // Disabling the form blocks a second export or closing the dialog while the worker
                // runs.
                this.Enabled = false;
                this.exportThread.Start();
                waitForm.Show();
                // DoEvents keeps the wait form painted and serves the worker's Invoke calls;
                // without it Message would wait until the loop ended. The 5 ms sleep keeps the
                // loop from spinning at full CPU.
                while (this.exportThread.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs even if starting the thread fails, so the wait form is closed and the form
                // re-enabled in every case.
                waitForm.Close();
                waitForm.Dispose();
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the components container when it exists before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applying texts and positions from resources. It wires both button
        /// handlers, makes the path box read-only, and lets the Ok button close the dialog with
        /// DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm_DIN_EN_3D));
            this.labelControlExportNote = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControlExportLog = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControlExportLog = new DevExpress.XtraEditors.LabelControl();
            this.textEditExportPrefix = new DevExpress.XtraEditors.TextEdit();
            this.labelControlExportPrefix = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportPath = new DevExpress.XtraEditors.LabelControl();
            this.textEditExportPath = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonExportPath = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlExportLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExportPrefix.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExportPath.Properties)).BeginInit();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.labelControlExportNote, "labelControlExportNote");
            this.labelControlExportNote.Name = "labelControlExportNote";
            componentResourceManager.ApplyResources(this.listBoxControlExportLog, "listBoxControlExportLog");
            this.listBoxControlExportLog.Name = "listBoxControlExportLog";
            componentResourceManager.ApplyResources(this.labelControlExportLog, "labelControlExportLog");
            this.labelControlExportLog.Name = "labelControlExportLog";
            componentResourceManager.ApplyResources(this.textEditExportPrefix, "textEditExportPrefix");
            this.textEditExportPrefix.Name = "textEditExportPrefix";
            componentResourceManager.ApplyResources(this.labelControlExportPrefix, "labelControlExportPrefix");
            this.labelControlExportPrefix.Name = "labelControlExportPrefix";
            componentResourceManager.ApplyResources(this.labelControlExportPath, "labelControlExportPath");
            this.labelControlExportPath.Name = "labelControlExportPath";
            componentResourceManager.ApplyResources(this.textEditExportPath, "textEditExportPath");
            this.textEditExportPath.Name = "textEditExportPath";
            this.textEditExportPath.Properties.ReadOnly = true;
            componentResourceManager.ApplyResources(this.simpleButtonExportPath, "simpleButtonExportPath");
            this.simpleButtonExportPath.Name = "simpleButtonExportPath";
            this.simpleButtonExportPath.Click += new EventHandler(this.simpleButtonExportPath_Click);
            componentResourceManager.ApplyResources(this.simpleButtonExport, "simpleButtonExport");
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Click += new EventHandler(this.simpleButtonExport_Click);
            componentResourceManager.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.simpleButtonOk);
            base.Controls.Add(this.labelControlExportNote);
            base.Controls.Add(this.listBoxControlExportLog);
            base.Controls.Add(this.labelControlExportLog);
            base.Controls.Add(this.textEditExportPrefix);
            base.Controls.Add(this.labelControlExportPrefix);
            base.Controls.Add(this.labelControlExportPath);
            base.Controls.Add(this.textEditExportPath);
            base.Controls.Add(this.simpleButtonExportPath);
            base.Controls.Add(this.simpleButtonExport);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.IconOptions.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("ExportForm.IconOptions.Icon");
            base.MaximizeBox = false;
            base.Name = "ExportForm";
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlExportLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExportPrefix.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditExportPath.Properties)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
