/*
 * Shows a norm's results and report settings in two tabs of one dialog and starts report preview,
 * batch PDF output and export for that norm. The constructor asks the Norm for a result control
 * and a report settings control, docks each into its tab (or a text label when the norm returns
 * null) and sizes the form from the larger of the two. The Report button runs ReportThread on a
 * worker thread while the UI keeps pumping messages, then opens a print preview whose printing
 * system gets a fresh ExportToPDFCommandHandler. Closing that preview goes through
 * outputPreviewFormEx_FormClosing into the handler's save question, which can veto the close.
 * Shown, FormClosed and tab changes are passed on to every BaseResultControl on the results tab.
 */
using System;
using System.Runtime.InteropServices;
using NLog;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for ResultReportForm.
    /// </summary>
    public partial class ResultReportForm : XtraForm
    {
        #region Variables

        /// <summary>
        /// Source of the result control, report control, report document, batch output and export;
        /// set once in the constructor and used by every button handler.
        /// </summary>
        private Norm norm;
        /// <summary>
        /// Report built by ReportThread; the previous one is disposed before each rebuild, and it
        /// is left null when generation fails, which the Report click handler checks before opening
        /// a preview.
        /// </summary>
        private CustomReport customOutput;
        private Building building;
        private Options options;
        /// <summary>
        /// Settings control shown on the settings tab, kept so ReloadReportSettings can refresh it;
        /// stays null when the norm supplies none.
        /// </summary>
        private ReportContentControl repcc;
        /// <summary>
        /// Set when the norm supplies no result control; the Shown handler then opens the settings
        /// tab instead of the empty results tab.
        /// </summary>
        private bool noResults;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageResults;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageReportSettings;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReport;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReportLoop;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExport;

        /// <summary>
        /// reports changes of the report settings content
        /// </summary>
        public bool NeedSave
        {
            // True only when the settings tab holds a control at index 0 whose exact runtime type
            // is ReportContentControl and whose needSave flag is set; a placeholder label, an
            // empty tab or a derived control type all give false.
            get
            {
                // wenn es Einstellmöglichkeiten gibt ( == ein Control auf der TabPage)
                return (0 < xtraTabPageReportSettings.Controls.Count) &&
                    // und dieses Control das richtige Format (ReportContentControl) hat
                    xtraTabPageReportSettings.Controls[0].GetType() == typeof(ReportContentControl) &&
                    // merkt sich dieses, ob sich zwischenzeitlich etwas geändert hatte
                    ((ReportContentControl)xtraTabPageReportSettings.Controls[0]).needSave;
            }
        }
        /// <summary>
        /// Caption given to the print preview window.
        /// </summary>
        private string titleText = "";
        /// <summary>
        /// Path of the project data file; while it stays empty, the export handler leaves the
        /// norm's export directory and prefix as they are.
        /// </summary>
        private string dataFile = "";

        #endregion
        
        #region Constructor
        /// <summary>
        /// Constructs the result form
        /// </summary>
	    public ResultReportForm(Building building,Options options,Norm norm,string titleText,string dataFile)
		{
			// Must run first, because the tab pages and buttons used below are created there.
			InitializeComponent();
            Global.SetScale(this);            

            // Any exception during setup is swallowed, so the form still opens with whatever was
            // added before the failure.
            try
            {
                this.norm = norm;
                this.building = building;
                this.options = options;
                this.titleText = titleText;
                this.dataFile = dataFile;

                // Largest content size over both tabs; the form size set below works out to
                // maxWidth + 50 by maxHeight + 116, e.g. an 800 x 600 control gives 1473 - 633 +
                // 10 = 850 and 930 - 239 + 25 = 716. Both stay 0 when only labels are shown.
                int maxWidth = 0;
                int maxHeight = 0;

                // A null return means the norm has no result view, which switches the form into
                // the noResults path.
                XtraUserControl resultControl = norm.giveResultControl(building, options,-1,new List<int>(),new List<int>(),false);
                if(resultControl == null)
                {
                    LabelControl label = new LabelControl();
                    label.Text = Properties.Text_MINEA_Basics.ResultReportFormInfoMsg_No_Result_Control;
                    xtraTabPageResults.Controls.Add(label);
                    noResults = true;
                }
                else
                {
                    maxWidth = resultControl.Width;
                    maxHeight = resultControl.Height;
                    xtraTabPageResults.Controls.Add(resultControl);
                    resultControl.Dock = DockStyle.Fill;
                }

                // Null here means the norm offers no report settings; repcc then stays null and
                // ReloadReportSettings skips the control refresh.
                ReportContentControl reportSettingsControl = norm.giveReportControl(building, options);
                if(reportSettingsControl == null)
                {
                    LabelControl label = new LabelControl();
                    label.Text = Properties.Text_MINEA_Basics.ResultReportFormInfoMsg_No_Report_Control;
                    xtraTabPageReportSettings.Controls.Add(label);
                }
                else
                {
                    // Width and height are taken independently, so a wide result control and a
                    // tall settings control together give a form both wide and tall.
                    if(reportSettingsControl.Width > maxWidth)
                    {
                        maxWidth = reportSettingsControl.Width;
                    }
                    if(reportSettingsControl.Height > maxHeight)
                    {
                        maxHeight = reportSettingsControl.Height;
                    }

                    xtraTabPageReportSettings.Controls.Add(reportSettingsControl);                 
                    reportSettingsControl.Dock = DockStyle.Fill;

                    // Kept so the settings can be reloaded into this same control later.
                    repcc = reportSettingsControl;
                }

                //	Width			  =  width  + border of ResultReportForm + margin of inner container / 14
                this.Width = 1473 - (1433 - maxWidth) + 10;
                //	Ergebnisbereich + margin bottom                                     statisches Panel  - Platzhalter
                this.Height = 930 - (839 - maxHeight) + 25;

                // The export button is enabled only when the norm reports canImport.
                if (norm.canImport)
                {
                    simpleButtonExport.Enabled = true;
                }else
                {
                    simpleButtonExport.Enabled = false;
                }

                // In education mode the settings tab and the Report and Export buttons are hidden
                // and the caption changes; the batch button and OK stay visible.
                if (Global.isEducation)
                {
                    this.xtraTabPageReportSettings.PageVisible = false;
                    this.simpleButtonExport.Visible = false;
                    this.simpleButtonReport.Visible = false;
                    this.Text = Properties.Text_Common.Caption_Ergebnisse;
                }

            }catch(Exception)
            {
            }
        }
		#endregion;

        #region Methods

        /// <summary>
        /// creates report for separate thread
        /// </summary>
        private void ReportThread()
        {
            // Runs on a worker thread; calls that must happen on the form's thread (the collect
            // and the message box) are sent through Invoke, which blocks this thread until the
            // form's thread has run them.
            try
            {
                // The previous report is disposed before a new one is built, so only one report's
                // resources are held at a time.
                if (customOutput != null)
                {
                    customOutput.Dispose();
                }
                customOutput = norm.generateCustomReport(building, options);

                // remove old image file
                // if this has been locked by a hanged process
                try
                {
                    File.Delete(Basics.UserPath + "\\tmp.png");
                }
                catch (Exception)
                {
                }

                // Demo builds overlay a gray text watermark at font size 50 drawn in front of the
                // content (ShowBehind false).
                if (Global.IsDemo)
                {
                    customOutput.Watermark.Text = "Demolizenz";
                    customOutput.Watermark.ForeColor = System.Drawing.Color.Gray;
                    customOutput.Watermark.Font = new Font(customOutput.Watermark.Font.Name, 50);
                    customOutput.Watermark.ShowBehind = false;
                }
                // Page rendering happens inside the try, so memory and GDI+ failures during page
                // creation reach the handlers below.
                customOutput.CreateDocument();
            }
            catch (ExternalException)
            {
                // ExternalException (the type GDI+ failures raise) and OutOfMemoryException both
                // show the too-little-memory-for-images message; any other exception shows its own
                // message. Whenever customOutput was set it ends null, which tells the click
                // handler to skip the preview.
                if (customOutput != null)
                {
                    customOutput.Dispose();
                    customOutput = null;
                    // Runs a full garbage collection on the form's thread after the failed report
                    // has been released.
                    Invoke(new Collect(GC.Collect));
                }
                Invoke(new Message(XtraMessageBox.Show),
                    Properties.Text_MINEA_Basics.ResultReportFormErrMsg_Zu_wenig_Speicher_fuer_Bilder,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
            }
            catch (OutOfMemoryException)
            {
                // try to free resources
                if (customOutput != null)
                {
                    customOutput.Dispose();
                    customOutput = null;
                    Invoke(new Collect(GC.Collect));
                }
                // display error message
                Invoke(new Message(XtraMessageBox.Show),
                    Properties.Text_MINEA_Basics.ResultReportFormErrMsg_Zu_wenig_Speicher_fuer_Bilder,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
            }
            catch (Exception e)
            {
                // try to free resources
                if (customOutput != null)
                {
                    customOutput.Dispose();
                    customOutput = null;
                    Invoke(new Collect(GC.Collect));
                }
                // display error message
                Invoke(new Message(XtraMessageBox.Show),
                    e.Message,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler);
            }
        }

        /// <summary>
        /// saves report on close
        /// </summary>
        private void outputPreviewFormEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close started by the user asks about saving; other close reasons pass
            // straight through.
            if (CloseReason.UserClosing == e.CloseReason)
            {
                // ask if to save report
                bool args = true;
                object[] commandArgs = new object[] { args };
                // The flag travels in an array so the command handler can write false into element
                // 0 to refuse the close; if it stays true the preview closes.
                customOutput.PrintingSystem.ExecCommand(PrintingSystemCommand.AskDocumentSaveOnClosing, commandArgs);
                args = (bool)commandArgs[0];

                // cancel event if wanted
                if (!args)
                {
                    // Cancelling keeps the preview open, e.g. after the user picked Cancel in the
                    // save question.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// creates a filename companiable string from project data
        /// </summary>
        private string getFilenameSuggestion()
        {
            // builds result from project data
            StringBuilder result = new StringBuilder();
            // Each part is used only when non-empty and free of characters invalid in file names,
            // otherwise a fixed resource text replaces it; e.g. job number "123" and name "North"
            // give "123_North", while a name containing ':' is replaced by the customer
            // placeholder.
            if ((building.customer.jobnr != String.Empty) &&
                (-1 == building.customer.jobnr.IndexOfAny(Path.GetInvalidFileNameChars())))
            {
                result.Append(building.customer.jobnr);
            }
            else
            {
                result.Append(Properties.Text_Common.FileNamePart_Auftrag);
            }
            result.Append("_");
            if ((building.customer.name != String.Empty) &&
                (-1 == building.customer.name.IndexOfAny(Path.GetInvalidFileNameChars())))
            {
                result.Append(building.customer.name);
            }
            else
            {
                result.Append(Properties.Text_Common.FileNamePart_Kunde);
            }
            return result.ToString();
        }

        /// <summary>
        /// applys report settings
        /// </summary>
        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally; settings are not read
            // or saved here.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// creates the report in a separate thread and shows it in the preview
        /// </summary>
        private void simpleButtonReport_Click(object sender, EventArgs e)
        {
            // The wait form is shown modeless, and the thread is joined in 50 ms steps with
            // DoEvents in between so the wait form and this form keep repainting while the report
            // renders.
            ReportWaitForm waitForm = new ReportWaitForm();
            waitForm.Show(this);
            System.Threading.Thread thread = new System.Threading.Thread(ReportThread);
            thread.Start();
            while (!thread.Join(50))
            {
                Application.DoEvents();
            }
            waitForm.Close();
            // Null means ReportThread failed and has already shown its error message.
            if (customOutput == null)
            {
                return;
            }
            // A new handler per preview, seeded with the project-based file name; it takes over
            // Export File and the save-on-close question for this report.
            customOutput.PrintingSystem.AddCommandHandler(new ExportToPDFCommandHandler(getFilenameSuggestion()));
            DevExpress.XtraPrinting.Preview.PrintPreviewFormEx preview = new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx();
            preview.PrintingSystem = customOutput.PrintingSystem;
            preview.Text = titleText;
            // This hook is what ties closing the preview to the handler's save question.
            preview.FormClosing += new FormClosingEventHandler(outputPreviewFormEx_FormClosing);
            preview.ShowDialog(this);
            // The preview is disposed after its modal run; customOutput is kept and is disposed by
            // ReportThread on the next click.
            preview.Dispose();
        }

        /// <summary>
        /// creates the report without preview and saves it as pdf
        /// </summary>
        private void simpleButtonReportLoop_Click(object sender, EventArgs e)
        {
            // Batch output goes straight to the chosen file through the norm, without
            // ReportThread, the wait form or a preview.
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = Properties.Text_Common.SaveFileDialogHeader_Speichern_als;
                sfd.Filter = Properties.Text_Common.FileDialogFilter_PDF;
                sfd.DefaultExt = "pdf";
                sfd.FileName = getFilenameSuggestion();
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    norm.generateCustomReportBatch(building, options, sfd.FileName);
                }
            }
        }

        /// <summary>
        /// load (default) report settings
        /// </summary>
        public void ReloadReportSettings()
        {
            // Any exception while reloading is swallowed.
            try
            {
                // wenn es etwas zu laden gibt
                if (norm != null)
                {
                    // Falls ein Bericht mehrer ReportContentControls verwendet werden sollte
                    // dann muss hier die Anzahl Control ermittelt und in einer For-Schleife durchiteriert werden
                    // der Bericht hat aber eine einheitliche struktur => diese Methode genügt
                    norm.FillReportAvailableSettings(building, options);
                }

                // After the norm has refilled its available settings, the shown control first
                // takes the user settings and then updates its editors, in that order.
                if (repcc != null)
                {
                    // aktuell angezeigtes repcc[n] controll upadaten
                    repcc.UpdateUserSettings();
                    repcc.UpdateControls();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With a data file such as "C:\p\house.dat", the export goes to directory "C:\p" with
        /// prefix "save_house"; exceptions are swallowed.
        /// </summary>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataFile != "")
                {
                    norm.ExportDirectory = Path.GetDirectoryName(dataFile);
                    norm.ExportPrefix = "save_" + Path.GetFileNameWithoutExtension(dataFile);
                }
                norm.StartExport(building);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Form-Events
        /// <summary>
        /// Check for user to see validation errors on manual results
        /// </summary>
        private void ResultReportForm_Shown(object sender, System.EventArgs e)
        {
            // Exceptions from tab switching or child notifications are swallowed so showing the
            // form never fails.
            try
            {
                // wenn es nichts zum anzeigen gibt,
                // dann auf den Berichtsreiter schalten
                if (noResults)
                {
                    xtraTabControlMain.SelectedTabPage = xtraTabPageReportSettings;
                }

                // Only BaseResultControl children are notified; the placeholder label is skipped.
                foreach (Control c in xtraTabPageResults.Controls)
                {
                    if (c is BaseResultControl)
                    {
                        ((BaseResultControl)c).FormShown();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Check for user to see validation errors on manual results
        /// </summary>
        private void ResultReportForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Mirrors the Shown handler, telling each BaseResultControl on the results tab that
            // the form has closed.
            try
            {
                foreach (Control c in xtraTabPageResults.Controls)
                {
                    if (c is BaseResultControl)
                    {
                        ((BaseResultControl)c).FormClosed();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region DevExpress.XtraTabControl

        /// <summary>
        /// Handles callback on page change in main tab control
        /// </summary>
        private void xtraTabControlMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The index passed is the new page's position, 0 for results and 1 for report settings
            // as added in InitializeComponent.
            try
            {
                foreach (Control c in xtraTabPageResults.Controls)
                {
                    if (c is BaseResultControl)
                    {
                        ((BaseResultControl)c).ParentTabChanged(this.xtraTabControlMain.TabPages.IndexOf(e.Page));
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultReportForm));
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageResults = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageReportSettings = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButtonReport = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReportLoop = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControlMain
            // 
            resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageResults;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageResults,
            this.xtraTabPageReportSettings});
            this.xtraTabControlMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlMain_SelectedPageChanged);
            // 
            // xtraTabPageResults
            // 
            resources.ApplyResources(this.xtraTabPageResults, "xtraTabPageResults");
            this.xtraTabPageResults.Name = "xtraTabPageResults";
            // 
            // xtraTabPageReportSettings
            // 
            this.xtraTabPageReportSettings.Name = "xtraTabPageReportSettings";
            resources.ApplyResources(this.xtraTabPageReportSettings, "xtraTabPageReportSettings");
            // 
            // simpleButtonReport
            // 
            resources.ApplyResources(this.simpleButtonReport, "simpleButtonReport");
            this.simpleButtonReport.Name = "simpleButtonReport";
            this.simpleButtonReport.Click += new System.EventHandler(this.simpleButtonReport_Click);
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonReportLoop
            // 
            resources.ApplyResources(this.simpleButtonReportLoop, "simpleButtonReportLoop");
            this.simpleButtonReportLoop.Name = "simpleButtonReportLoop";
            this.simpleButtonReportLoop.Click += new System.EventHandler(this.simpleButtonReportLoop_Click);
            // 
            // simpleButtonExport
            // 
            resources.ApplyResources(this.simpleButtonExport, "simpleButtonExport");
            this.simpleButtonExport.Name = "simpleButtonExport";
            this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
            // 
            // ResultReportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonExport);
            this.Controls.Add(this.simpleButtonReportLoop);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.simpleButtonReport);
            this.Controls.Add(this.xtraTabControlMain);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ResultReportForm.IconOptions.Icon")));
            this.Name = "ResultReportForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ResultReportForm_FormClosed);
            this.Shown += new System.EventHandler(this.ResultReportForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Klassen
        /// <summary>
        /// command handler for exporting the report to pdf and finishing export with opening pdf reader
        /// </summary>
        private class ExportToPDFCommandHandler : ICommandHandler
        {
            /// <summary>
            /// Becomes true after a successful PDF export and is not reset, so once this preview's
            /// report has been saved, closing it no longer asks.
            /// </summary>
            bool _reportSaved;
            /// <summary>
            /// Replaced by the chosen path after a save, so a later save dialog in the same preview
            /// starts from that file.
            /// </summary>
            private string _fileNameProposal;

            public ExportToPDFCommandHandler(string fileNameProposal)
            {
                _reportSaved = false;
                _fileNameProposal = fileNameProposal;
            }

            /// <summary>
            /// Only Export File and the save-on-close question are taken over; all other commands
            /// keep their default handling.
            /// </summary>
            public virtual bool CanHandleCommand(PrintingSystemCommand command, IPrintControl printControl)
            {
                return ((PrintingSystemCommand.ExportFile == command) ||
                    (PrintingSystemCommand.AskDocumentSaveOnClosing == command));
            }
            public virtual void HandleCommand(PrintingSystemCommand command, object[] args, IPrintControl printControl, ref bool handled)
            {
                if (!CanHandleCommand(command, printControl))
                {
                    return;
                }
                switch (command)
                {
                    case PrintingSystemCommand.ExportFile:
                        {
                            // Declared outside the try so the catch can dispose a dialog that was
                            // already created.
                            SaveFileDialog sfd = null;
                            try
                            {
                                // display save as dialog -> pdf
                                sfd = new SaveFileDialog();
                                sfd.Title = Properties.Text_Common.SaveFileDialogHeader_Speichern_als;
                                sfd.RestoreDirectory = false;
                                sfd.Filter = Properties.Text_Common.FileDialogFilter_PDF;
                                sfd.FilterIndex = 1;
                                sfd.DefaultExt = "pdf";
                                sfd.FileName = _fileNameProposal;

                                if (DialogResult.OK == sfd.ShowDialog())
                                {
                                    // save pdf
                                    _fileNameProposal = sfd.FileName;
                                    // Exports from the printing system of the control that issued
                                    // the command.
                                    printControl.PrintingSystem.ExportToPdf(_fileNameProposal);
                                    _reportSaved = (true);
                                }
                                sfd.Dispose();
                            }
                            catch (Exception exc)
                            {
                                if (sfd != null)
                                {
                                    sfd.Dispose();
                                }
                                // The error is only shown; handled is still set below, so no
                                // default export follows.
                                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                            // Marked handled even when the user cancelled, so the built-in export
                            // dialog never opens.
                            handled = true;
                        }break;
                    case PrintingSystemCommand.AskDocumentSaveOnClosing:
                        {
                            // The answer is returned through args, so without at least one element
                            // the command is left unhandled.
                            if ((null != args) &&
                                (0 < args.Length))
                            {
                                if (!_reportSaved)
                                {
                                    bool action = true;
                                    // Yes runs Export File through the printing system, which this
                                    // handler answers; if the user then cancels the save dialog,
                                    // _reportSaved stays false and the close is refused. No closes
                                    // without saving; Cancel or dismissing the box refuses the
                                    // close.
                                    switch(XtraMessageBox.Show(Properties.Text_MINEA_Basics.ReportPreviewQuestion_Bericht_speichern,
                                        Properties.Text_MINEA_Basics.ReportPreviewQuestHeader_Vorschau_schliessen,
                                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                                    {
                                        case DialogResult.Yes:
                                            printControl.PrintingSystem.ExecCommand(PrintingSystemCommand.ExportFile);
                                            if (!_reportSaved)
                                            {
                                                action = (false);
                                            }
                                            break;
                                        case DialogResult.No:
                                            break;
                                        default:
                                            action = (false);
                                            break;
                                    }
                                    if (!action)
                                    {
                                        // FormClosing reads this back from commandArgs and cancels
                                        // the close.
                                        args[0] = false;
                                    }
                                }
                                handled = true;
                            }
                        }break;
                }
            }
        }
        #endregion
        #region Variables
        /// <summary>
        /// Delegates used to pass GC.Collect and XtraMessageBox.Show(text, caption) to Invoke from
        /// the report thread.
        /// </summary>
        private delegate void Collect();
        private delegate DialogResult Message(string text, string caption);
        #endregion
    }
}
