/*
 * Exports a computed building model from a dialog, in one of two ways. The native export writes
 * the building, mesh, results, evidence and material files under a chosen folder and prefix, then
 * copies two result databases next to them. The workbook export writes an "_infoCad.xls" file with
 * sheets for nodes, materials, elements, supports, couplings, cross-sections, design objects,
 * loads and, when present, wall forces. Each export runs on its own worker thread, started by a
 * click handler that disables the form, shows a wait form and pumps messages until the worker
 * ends. Workers report through Message and ClearMsg, which marshal onto the UI thread. Material
 * and profile ids are assigned first, and the element, profile and design-object sheets then refer
 * back to them.
 */
using System;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using System.Threading;
using System.Windows.Forms;

using CarlosAg.ExcelXmlWriter;
using System.IO;
using System.Drawing;

using ZALRINIX.Properties;

namespace ZALRINIX
{
	public partial class ExportForm_DIN4149_3D : DevExpress.XtraEditors.XtraForm
	{
		#region Interface

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControlExportNote;
		/// <summary>
		/// Progress log. Worker threads fill it only through Message, never directly.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl listBoxControlExportLog;
		private DevExpress.XtraEditors.LabelControl labelControlExportLog;
		private DevExpress.XtraEditors.TextEdit textEditExportPrefix;
		private DevExpress.XtraEditors.LabelControl labelControlExportPrefix;
		private DevExpress.XtraEditors.LabelControl labelControlExportPath;
		/// <summary>
		/// Read-only in the designer, so the constructor and the folder dialog are the only places
		/// that change the path.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEditExportPath;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExportPath;
		private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		/// <summary>
		/// The model being exported. Both workers read it without locking while the form stays
		/// disabled.
		/// </summary>
		private BuildingDINfe building;
		private DIN4149_fe norm;
		/// <summary>
		/// Kept only so the click handler can poll IsAlive. A new thread is created for every
		/// click.
		/// </summary>
		private Thread exportThread;

		/// <summary>
		/// The constructor shows it when Global.IsDebug is set. Otherwise its visibility comes from
		/// the form resources.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton simpleButtonInfoCad;
		/// <summary>
		/// Separate from exportThread. Both workers still share Message and the same list box.
		/// </summary>
		private Thread infocadThread;
		/// <summary>
		/// Public result flag. The native export sets it to false when it starts and back to true
		/// only after its last copy. The workbook export never changes it.
		/// </summary>
		public bool exportOk = true;
		#endregion

		#region Constructor
		/// <summary>
		/// Takes the path and prefix from the norm settings. Export is disabled without linear
		/// forces, because the result data would be empty.
		/// </summary>
		public ExportForm_DIN4149_3D(BuildingDINfe building, DIN4149_fe norm)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			// Called after InitializeComponent, so every designer control already exists when it
			// runs.
			Global.SetScale(this);
			// Any exception below is swallowed, and the controls not yet filled keep their
			// designer state. For example, a null norm stops at the ExportDirectory read and
			// leaves both text boxes as designed.
			try
			{
				this.building = building;
				this.norm = norm;
				exportOk = true;

				//file path and prefix
				textEditExportPath.Text = norm.ExportDirectory;
				// The prefix stays editable. Neither the path nor the prefix is written back to
				// norm by this form.
				textEditExportPrefix.Text = norm.ExportPrefix;

				//show infoCad export button in debug mode only
				if (Global.IsDebug)
					simpleButtonInfoCad.Visible = true;

				//disable export button if no linear forces available...
				if (building.me == null ||
					building.me.linearForces == null ||
					building.me.linearForces.Count == 0)
				{
					// Only the native export button is disabled. The workbook button stays usable,
					// and its worker checks the same three conditions itself before writing the
					// result sheets.
					simpleButtonExport.Enabled = false;
				}

			}
			catch (Exception ex) { }
		}
		#endregion

		/// <summary>
		/// Factor of a live-load case in the static combination (MeshEvidence.GetStaticComb): for
		/// live load 1 of a floor (slab) that slab's combination coefficient, for live load 2 of
		/// the roof the roof material's CombinationCoefficient2 (0 if the floor has no roof).
		/// </summary>
		private double GetLCFactor(int floor, bool slab)
		{
			// With slab set, the slab's CombinationCoefficient is used whatever the material type.
			// The floor index must be valid, so a building with no floors makes the caller's Count
			// - 1 (that is -1) throw and ends the workbook export.
			if (slab)
				return building.floors[floor].slab.CombinationCoefficient;
			// The as-cast gives null for any non-roof material instead of throwing, which is why
			// the conditional below can fall back to zero.
			MaterialSlab_roof roof = building.floors[floor].slab.Material as MaterialSlab_roof;
			return roof != null ? roof.CombinationCoefficient2 : 0.0;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container only on an explicit Dispose, not on the finalizer path,
		/// and then lets the base form release its handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Texts, sizes and positions come from the form's resource file, and code
		/// sets only the dialog results, event hookups and a few properties.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm_DIN4149_3D));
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
			this.simpleButtonInfoCad = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlExportLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditExportPrefix.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditExportPath.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlExportNote
			// 
			resources.ApplyResources(this.labelControlExportNote, "labelControlExportNote");
			this.labelControlExportNote.Name = "labelControlExportNote";
			// 
			// listBoxControlExportLog
			// 
			resources.ApplyResources(this.listBoxControlExportLog, "listBoxControlExportLog");
			this.listBoxControlExportLog.Name = "listBoxControlExportLog";
			// 
			// labelControlExportLog
			// 
			resources.ApplyResources(this.labelControlExportLog, "labelControlExportLog");
			this.labelControlExportLog.Name = "labelControlExportLog";
			// 
			// textEditExportPrefix
			// 
			resources.ApplyResources(this.textEditExportPrefix, "textEditExportPrefix");
			this.textEditExportPrefix.Name = "textEditExportPrefix";
			// 
			// labelControlExportPrefix
			// 
			resources.ApplyResources(this.labelControlExportPrefix, "labelControlExportPrefix");
			this.labelControlExportPrefix.Name = "labelControlExportPrefix";
			// 
			// labelControlExportPath
			// 
			resources.ApplyResources(this.labelControlExportPath, "labelControlExportPath");
			this.labelControlExportPath.Name = "labelControlExportPath";
			// 
			// textEditExportPath
			// 
			resources.ApplyResources(this.textEditExportPath, "textEditExportPath");
			this.textEditExportPath.Name = "textEditExportPath";
			this.textEditExportPath.Properties.ReadOnly = true;
			// 
			// simpleButtonExportPath
			// 
			resources.ApplyResources(this.simpleButtonExportPath, "simpleButtonExportPath");
			this.simpleButtonExportPath.Name = "simpleButtonExportPath";
			this.simpleButtonExportPath.Click += new System.EventHandler(this.simpleButtonExportPath_Click);
			// 
			// simpleButtonExport
			// 
			resources.ApplyResources(this.simpleButtonExport, "simpleButtonExport");
			this.simpleButtonExport.Name = "simpleButtonExport";
			this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
			// 
			// simpleButtonOk
			// 
			this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
			this.simpleButtonOk.Name = "simpleButtonOk";
			// 
			// simpleButtonInfoCad
			// 
			resources.ApplyResources(this.simpleButtonInfoCad, "simpleButtonInfoCad");
			this.simpleButtonInfoCad.Name = "simpleButtonInfoCad";
			this.simpleButtonInfoCad.Click += new System.EventHandler(this.simpleButtonInfoCad_Click);
			// 
			// ExportForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.simpleButtonInfoCad);
			this.Controls.Add(this.simpleButtonOk);
			this.Controls.Add(this.labelControlExportNote);
			this.Controls.Add(this.listBoxControlExportLog);
			this.Controls.Add(this.labelControlExportLog);
			this.Controls.Add(this.textEditExportPrefix);
			this.Controls.Add(this.labelControlExportPrefix);
			this.Controls.Add(this.labelControlExportPath);
			this.Controls.Add(this.textEditExportPath);
			this.Controls.Add(this.simpleButtonExportPath);
			this.Controls.Add(this.simpleButtonExport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ExportForm";
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlExportLog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditExportPrefix.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditExportPath.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region export directory

		/// <summary>
		/// The path box is read-only, so this handler is the only way the user can change the
		/// export folder.
		/// </summary>
		private void simpleButtonExportPath_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog starts without a preset folder. The current path text is not passed
				// to it.
				FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
				// Cancel or closing the dialog keeps the previous path. Only OK replaces it with
				// the chosen folder.
				if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					textEditExportPath.Text = fbd.SelectedPath;
				}
			}
			catch (Exception ex) { }
		}
		#endregion

		#region Messaging

		/// <summary>
		/// Has the same signature as Message, so Message can wrap itself in this delegate and pass
		/// itself to Invoke.
		/// </summary>
		public delegate void MsgHandler(string msg);

		/// <summary>
		/// Can be called from any thread. Off the UI thread it marshals itself through Invoke.
		/// Writes are dropped once the list box is disposing or disposed.
		/// </summary>
		private void Message(string msg)
		{
			// Every failure, including an Invoke into a form that is closing, is swallowed, so
			// logging can never end a worker.
			try
			{
				//kein Schreiben mehr, wenn Fenster disposed wird...
				if (this.listBoxControlExportLog.Disposing) return;
				// Together with the Disposing check, this stops writes once the dialog is being
				// torn down while a worker still runs.
				if (this.listBoxControlExportLog.IsDisposed) return;
				// InvokeRequired is true on the worker. Invoke blocks the worker until the UI
				// thread has added the line, so lines show up in the order they were sent.
				if (this.listBoxControlExportLog.InvokeRequired)
				{
					// The same method runs again on the UI thread. There InvokeRequired is false
					// and the else branch adds the item.
					MsgHandler h = new MsgHandler(Message);
					this.Invoke(h, new object[] { msg });
				}
				else
				{
					// Items keep adding up until ClearMsg runs. Nothing else trims the list.
					this.listBoxControlExportLog.Items.Add(msg);
				}
			}
			catch (Exception ex) { }
		}

		/// <summary>
		/// Same thread rules as Message: off the UI thread it re-invokes itself on the UI thread.
		/// </summary>
		private void ClearMsg()
		{
			// Same guard chain as Message. The checks must come before Invoke, because invoking on
			// a disposed control throws.
			try
			{
				//kein Schreiben mehr, wenn Fenster disposed wird...
				if (this.listBoxControlExportLog.Disposing) return;
				if (this.listBoxControlExportLog.IsDisposed) return;
				if (this.listBoxControlExportLog.InvokeRequired)
				{
					// MethodInvoker fits the parameterless signature, so no custom delegate is
					// needed here.
					this.Invoke(new MethodInvoker(ClearMsg));
				}
				else
				{
					// Only the native export calls ClearMsg. A workbook export therefore appends
					// to whatever lines the previous run left.
					this.listBoxControlExportLog.Items.Clear();
				}
			}
			catch (Exception ex) { }
		}

		#endregion

		#region extended Building Data

		/// <summary>
		/// Serializes the extended data with every concrete material type listed as a known
		/// subtype. A material class missing from this list makes Serialize fail. Any failure is
		/// rethrown as IOException.
		/// </summary>
		private void WriteExtBdData(FileStream outFile, ExtendedBuildingData xbd)
		{
			// Building the serializer or writing can fail. Both are caught below and reported the
			// same way.
			try
			{
				// A new XmlSerializer is built on every call from this type list. The extra types
				// let it write an instance of a derived material class wherever the data declares
				// a base type.
				System.Xml.Serialization.XmlSerializer xs =
					new System.Xml.Serialization.XmlSerializer(
					 	typeof(ExtendedBuildingData), new Type[] { 
							typeof(MaterialCSM_SE),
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
						});
				// Writes from the stream's current position, right after the building data,
				// without seeking or closing the stream.
				xs.Serialize(outFile, xbd);
			}
			catch (Exception ex)
			{
				// Wrapping the error in IOException lets the caller's IOException catch report a
				// failure in the building data and in the extended data with one message.
				throw new IOException(Properties.Text_DIN4149_fe.ExportErrException_Eigenschaftstypen_schreiben, ex);
			}
		}
		#endregion

		#region export process

		/// <summary>
		/// Runs on a worker thread. It saves each file in a fixed order and stops at the first
		/// failure. exportOk is true only after every file was written, so a partial export leaves
		/// it false.
		/// </summary>
		private void ExportThread()
		{
			// The outer catch swallows everything, so an unexpected exception ends the worker with
			// no message and exportOk still false.
			try
			{
				// Cleared before any check, so every early return or exception below leaves the
				// flag false.
				exportOk = false;
				// Removes the previous run's log lines so that the list shows only this attempt.
				ClearMsg();

				// An empty path is rejected before Directory.Exists, and the message explains why.
				if (textEditExportPath.Text == "" || !Directory.Exists(textEditExportPath.Text))
				{
					// This check and the prefix check run before any file is opened, so an invalid
					// folder or an empty prefix leaves the disk untouched.
					Message(Properties.Text_DIN4149_fe.ExportMsg_UngueltigesExportverzeichnis);
					return;
				}
				// An empty prefix would produce hidden-style names such as ".bdbd", so it is
				// rejected.
				if (textEditExportPrefix.Text == "")
				{
					Message(Properties.Text_DIN4149_fe.ExportMsg_DateiprefixNichtsGesetzt);
					return;
				}


				//write building...
				try
				{
					// FileMode.Create truncates an existing file. The user has already agreed to
					// overwrite it in the click handler.
					using (FileStream outFile = new FileStream(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdbd", FileMode.Create, FileAccess.Write))
					{
						// Save receives the open stream and the base file version. The stream
						// stays open so that the extended data can follow in the same file.
						building.Save(outFile, Building.baseFileVersion);
						// The extended data is appended to the same stream after the building, so
						// a reader must take both in this order.
						WriteExtBdData(outFile, Basics.extendedBuildingData);
					}
				}
				catch (IOException e)
				{
					// Only IOException is caught here. Any other exception from Save reaches the
					// outer catch and ends the worker without this message.
					Message(Properties.Text_DIN4149_fe.ExportMsg_GebaeudedatenKonntenNichtGespeichertWerden);
					return;
				}

				// Each success message is sent only after its file is written, so the log shows
				// exactly how far the export got.
				Message(Properties.Text_DIN4149_fe.ExportMsg_GebaeudedatenGespeichert);


				//write the mesh's...
				if (!PrepareMesh.SaveToFile(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdpm", building.pm))
				{
					// Each SaveToFile reports failure by returning false. The step logs its own
					// message and stops, and the files written earlier stay on disk.
					Message(Properties.Text_DIN4149_fe.ExportMsg_GebaeudegeometrieKonnteNichtGespeichertWerden);
					return;
				}
				// From here on every step follows the same pattern: save, log an error and return
				// on failure, otherwise log success.
				Message(Properties.Text_DIN4149_fe.ExportMsg_GebaeudegeometrieGespeichert);


				//generate mesh
				if (!GenerateMesh.SaveToFile(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdgm",
					building.gm))
				{
					// Stopping here skips the results, evidence and material files, so any older
					// versions of those keep their previous contents.
					Message(Properties.Text_DIN4149_fe.ExportMsg_NetzdatenKonntenNichtGespeichertWerden);
					return;
				}
				// The mesh generator data is now on disk next to the prepared mesh.
				Message(Properties.Text_DIN4149_fe.ExportMsg_NetzdatenGespeichert);

				//mesh results
				if (!MeshResults.SaveToFile(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdmr",
					building.mr))
				{
					// The results file comes before the evidence file, and the evidence file
					// before the material data read from inside the results.
					Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisseKonntenNichtGespeichertWerden);
					return;
				}
				Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisseGespeichert);

				//mesh evidence
				if (!MeshEvidence.SaveToFile(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdme",
					building.me))
				{
					// A null building.me reaches here only if the export button was enabled, which
					// the constructor prevents for a null me.
					Message(Properties.Text_DIN4149_fe.ExportMsg_NachweisergebnisseKonntenNichtGespeichertWerden);
					return;
				}
				Message(Properties.Text_DIN4149_fe.ExportMsg_NachweisergebnisseGespeichert);

				//mesh materials
				if (!CalcFeMesh.SaveToFile(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdcfm",
					building.mr.cfm))
				{
					// building.mr.cfm dereferences mr, so a null results object throws before the
					// call and ends the worker through the outer catch without a message.
					Message(Properties.Text_DIN4149_fe.ExportMsg_MaterialdatenKonntenNichtGespeichertWerden);
					return;
				}
				Message(Properties.Text_DIN4149_fe.ExportMsg_MaterialdatenGespeichert);

				//static results data base

				try
				{
					// The result databases are copied from the calculation folder, overwriting
					// existing target files.
					File.Copy(norm.Globals.calcPath + "\\fe.bbe",
						textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdbbe", true);
				}
				catch (Exception ex)
				{
					// Any exception from the copy is reported with this message and ends the
					// export, including a source database that does not exist in the calculation
					// folder.
					Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisdatenbankDerStatischenRechnungKonnteNichtKopiertWerden);
					return;
				}
				// The static database is now in place. The dynamic one follows under a different
				// extension.
				Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisdatenbankDerStatischenRechnungKopiert);

				//dynamic results data base

				try
				{
					// The eigen database goes to its own target name, so the two copies never
					// overwrite each other. The third argument allows overwriting an existing
					// target.
					File.Copy(norm.Globals.calcPath + "\\fe_eigen.bbe",
						textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdbbeeigen", true);
				}
				catch (Exception ex)
				{
					Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKonnteNichtKopiertWerden);
					return;
				}
				// Both databases are copied, so every file of the set now exists.
				Message(Properties.Text_DIN4149_fe.ExportMsg_ErgebnisdatenbankDerDynamischenRechnungKopiert);

				// Set only after the last copy, so a caller reading exportOk after the dialog
				// closes sees true only when the whole set was written.
				exportOk = true;

				// The final log line appears only on full success.
				Message(Properties.Text_DIN4149_fe.ExportMsg_Fertig);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Asks before overwriting only when the .bdbd file exists. The other files are overwritten
		/// without asking.
		/// </summary>
		private void simpleButtonExport_Click(object sender, EventArgs e)
		{
			//hole oder drohung...
			if (File.Exists(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + ".bdbd"))
			{
				// Answering No returns before any thread exists, so every existing file stays
				// untouched.
				if (DevExpress.XtraEditors.XtraMessageBox.Show(Text_DIN4149_fe.ExportQuestion_DateiUeberschreiben,
					Text_DIN4149_fe.ExportQuestHeader_DateiUeberschreiben, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
			}

			// Created before the try so that the finally block can always close and dispose it.
			WaitForm wf = new WaitForm(Text_Common.WaitForm_Text_Ergebnisse_exportieren);
			try
			{
				// The worker runs with this thread's culture, so localized messages and number
				// formatting match the UI.
				exportThread = new Thread(new ThreadStart(ExportThread));
				exportThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
				exportThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

				// The form is disabled and the UI thread pumps messages while polling. Message()
				// can then Invoke back to it without deadlock, and the wait form keeps painting.
				this.Enabled = false;
				// The worker starts before the wait form shows. A worker that ends at once only
				// makes the loop run zero times before finally.
				exportThread.Start();
				wf.Show();
				// The loop returns only when the worker ends. A worker that never ends keeps the
				// dialog disabled.
				while (exportThread.IsAlive == true)
				{
					// DoEvents runs the pending Invoke calls from Message. Without it the worker
					// would block on its first log line while this loop waits for it.
					Application.DoEvents();
					// The 5 ms sleep keeps the poll from spinning the CPU while it still pumps
					// messages often.
					Thread.Sleep(5);
				}
			}
			catch (Exception ex) { }
			finally
			{
				// Runs even if the thread could not be created or started, so the form never stays
				// disabled after an exception here.
				wf.Close();
				wf.Dispose();
				this.Enabled = true;
			}
		}

		#endregion

		#region infocad

		#region infocad filling support code

		#region materials

		/// <summary>
		/// One row of the Materialinfo sheet. a holds a thickness in m for surface materials and an
		/// area for bar materials. Ix, Iy and Iz stay 0 except for joists.
		/// </summary>
		class MatInfo
		{
			public int id = 0;
			public string name = "";
			public string matType = "";
			public string beton = "";
			public double a = 0;
			public double emod = 0;
			public double alphat = 0;
			public double ro = 0;
			public double q = 0;

			public double Ix = 0,
			Iy = 0,
			Iz = 0;
		}

		/// <summary>
		/// Last id handed out. Slab, roof, wall, support and joist registrations share it, so ids
		/// are unique across the sheet. Each id is raised right before its row is added to matList.
		/// </summary>
		int matId = 0;
		/// <summary>
		/// Maps a slab material Id to its export id. The four maps below do the same for their
		/// categories.
		/// </summary>
		Dictionary<int, int> slabMats = new Dictionary<int, int>();
		Dictionary<int, int> roofMats = new Dictionary<int, int>();
		Dictionary<int, int> wallMats = new Dictionary<int, int>();
		Dictionary<int, int> supMats = new Dictionary<int, int>();
		Dictionary<int, int> joistMats = new Dictionary<int, int>();

		/// <summary>
		/// Rows in registration order. The Materialinfo sheet and the profile-number offset both
		/// read it, so profile numbers depend on its final Count.
		/// </summary>
		List<ExportForm_DIN4149_3D.MatInfo> matList = new List<ExportForm_DIN4149_3D.MatInfo>();

		/// <summary>
		/// 1000 / 9.80665. The density divisor used for the "Gamma [kN/m³]" column.
		/// </summary>
		double bulkDensityFactor = 101.9367991845056;

		/// <summary>
		/// Returns the export material id for an element's material. A new id is assigned the first
		/// time a material Id is seen in its part category, and the MatInfo row is recorded. Each
		/// category has its own dictionary, so the same material used as slab and roof gets two
		/// ids. Elements of other categories get 1, and any exception gives 0.
		/// </summary>
		int GetMatId(GenerateMesh.Element ele)
		{
			// Any exception, such as a cast or a missing property, is caught below and gives 0.
			try
			{
				Material m = null;
				// The element's partOf alone picks which building part supplies the material.
				if (ele.partOf == GenerateMesh.PartOf.Slab)
				{

					// Slab elements read the material of their floor's slab in the unprepared
					// building, indexed by floorNr.
					m = building.floors[ele.floorNr].slab.Material;
					// A cache hit returns the stored id without touching matList, so repeated
					// calls for the same material are cheap.
					if (!slabMats.ContainsKey(m.Id))
					{
						// The id is raised before the row is filled. If a property read below
						// throws, that id is used up without a row.
						matId++;
						ExportForm_DIN4149_3D.MatInfo mi = new ExportForm_DIN4149_3D.MatInfo();
						mi.id = matId;
						mi.matType = "Fläche";
						mi.name = m.Name;
						// Thickness is divided by 10 and then by 100, which turns mm into m, e.g.
						// 200 mm -> 0.2.
						mi.a = ((MaterialSlab)m).Thickness / 10.0 / 100.0;
						// The indexer returns an object that is cast to double. A missing or
						// non-double property throws, and the catch returns 0.
						mi.emod = (double)m[Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
						mi.alphat = (double)m[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						mi.q = (double)m[Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						// Bulk density is divided by bulkDensityFactor (1000/9.80665). This
						// matches the "Gamma [kN/m³]" header, e.g. 1800 / 101.937 ≈ 17.66.
						mi.ro = (double)m[Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;

						// Only concrete slab materials get a grade name. For the rest beton keeps
						// its empty default.
						if (m is MaterialSlabConcrete)
							mi.beton = Concrete.ConcreteTypeNames[(int)((MaterialSlabConcrete)m).ConcreteType];

						matList.Add(mi);
						// The map entry is added last, so any later element with the same material
						// takes the else branch and gets this id.
						slabMats.Add(m.Id, matId);
						return matId;
					}
					else
					{
						// The cached id is returned as it is. Any later change to the material is
						// not picked up.
						return slabMats[m.Id];
					}
				}
				else if (ele.partOf == GenerateMesh.PartOf.Roof)
				{
					// Roof elements also read the floor's slab material, but are cached in
					// roofMats.
					m = building.floors[ele.floorNr].slab.Material;
					// Roofs use their own map, so a slab and a roof that share a material Id get
					// separate ids and rows.
					if (!roofMats.ContainsKey(m.Id))
					{
						matId++;
						ExportForm_DIN4149_3D.MatInfo mi = new ExportForm_DIN4149_3D.MatInfo();
						mi.id = matId;
						mi.matType = "Fläche";
						mi.name = m.Name;

						// Every roof material is read through its MaterialSlab thickness.
						mi.a = ((MaterialSlab)m).Thickness / 10.0 / 100.0;
						mi.emod = (double)m[Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
						mi.alphat = (double)m[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						mi.q = (double)m[Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						mi.ro = (double)m[Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;

						// Only concrete roof materials get a grade name. Other roof types leave
						// beton empty.
						if (m is MaterialRoofConcrete)
							mi.beton = Concrete.ConcreteTypeNames[(int)((MaterialRoofConcrete)m).ConcreteType];

						matList.Add(mi);
						roofMats.Add(m.Id, matId);
						return matId;
					}
					else
					{
						return roofMats[m.Id];
					}
				}
				else if (ele.partOf == GenerateMesh.PartOf.Wall)
				{
					// Walls are found by the element's floorNr and wallNr in the unprepared
					// building, so both indices must match that model's order.
					m = building.floors[ele.floorNr].walls[ele.wallNr].Material;
					if (!wallMats.ContainsKey(m.Id))
					{
						matId++;
						ExportForm_DIN4149_3D.MatInfo mi = new ExportForm_DIN4149_3D.MatInfo();
						mi.id = matId;
						mi.matType = "Fläche";
						mi.name = m.Name;
						// The wall width is converted the same way as a slab thickness, e.g. 240
						// becomes 0.24.
						mi.a = ((MaterialWall)m).Width / 10.0 / 100.0;
						mi.emod = (double)m[Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
						mi.alphat = (double)m[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						mi.q = (double)m[Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						mi.ro = (double)m[Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;

						if (m is MaterialWallConcrete)
							mi.beton = Concrete.ConcreteTypeNames[(int)((MaterialWallConcrete)m).ConcreteType];

						matList.Add(mi);
						wallMats.Add(m.Id, matId);
						return matId;
					}
					else
					{
						return wallMats[m.Id];
					}
				}
				else if (ele.partOf == GenerateMesh.PartOf.Support)
				{
					// Supports are indexed by supportNr. Their materials carry a cross-section
					// area instead of a thickness.
					m = building.floors[ele.floorNr].supports[ele.supportNr].Material;
					if (!supMats.ContainsKey(m.Id))
					{
						matId++;
						ExportForm_DIN4149_3D.MatInfo mi = new ExportForm_DIN4149_3D.MatInfo();
						mi.id = matId;
						mi.matType = "Stab";
						mi.name = m.Name;
						// Support area is divided by 1e6, which turns mm² into m², e.g. 90000 mm²
						// -> 0.09.
						mi.a = ((MaterialSupport)m).Area / 1000000.0;
						mi.emod = (double)m[Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
						mi.alphat = (double)m[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						mi.q = (double)m[Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						mi.ro = (double)m[Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;

						// Only concrete support materials get a grade name.
						if (m is MaterialSupportConcrete)
							mi.beton = Concrete.ConcreteTypeNames[(int)((MaterialSupportConcrete)m).ConcreteType];

						matList.Add(mi);
						supMats.Add(m.Id, matId);
						return matId;
					}
					else
					{
						return supMats[m.Id];
					}
				}
				else
					return 1;
			}
			catch (Exception ex)
			{
				// Real ids start at 1 because matId is raised before use. A 0 in a sheet therefore
				// marks an element whose material lookup failed.
				return 0;
			}
		}

		/// <summary>
		/// Registers every joist material once, across all floors, continuing the shared matId
		/// counter. Unlike the other materials it also records the moments of inertia. The
		/// cross-section area is taken from the property as it stands, without unit conversion.
		/// </summary>
		void FillJoistMats()
		{
			try
			{
				// The loops walk the unprepared building in floor and joist order. A material
				// shared by several joists gets one row.
				for (int i = 0; i < building.floors.Count; i++)
					for (int j = 0; j < building.floors[i].joists.Count; j++)
					{
						Material m = building.floors[i].joists[j].Material;
						if (!joistMats.ContainsKey(m.Id))
						{
							matId++;
							ExportForm_DIN4149_3D.MatInfo mi = new ExportForm_DIN4149_3D.MatInfo();
							mi.id = matId;
							mi.matType = "Stab";
							mi.name = m.Name;
							// Unlike supports, this area is not divided by 1e6. The value goes
							// into the sheet as the property holds it.
							mi.a = (double)m[Text_NoTranslation.MaterialProperty_Querschnittsflaeche];
							mi.emod = (double)m[Text_NoTranslation.MaterialProperty_Elastizitätsmodul];
							mi.alphat = (double)m[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
							mi.q = (double)m[Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
							mi.ro = (double)m[Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;

							if (m is MaterialJoistConcrete)
								mi.beton = Concrete.ConcreteTypeNames[(int)((MaterialJoistConcrete)m).ConcreteType];

							// Only joist rows carry moments of inertia. A failure here or above
							// leaves the loops through the outer catch, and every later joist
							// stays unregistered, so GetJoistMatId gives -1 for them.
							mi.Ix = (double)m[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_x];
							mi.Iy = (double)m[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_y];
							mi.Iz = (double)m[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_I_z];

							matList.Add(mi);
							// Registration happens at most once per material Id, so GetJoistMatId
							// can answer from this map alone.
							joistMats.Add(m.Id, matId);
						}
					}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Returns -1 for a material FillJoistMats has not registered.
		/// </summary>
		int GetJoistMatId(Material mat)
		{
			try
			{
				// A null mat throws on mat.Id, and the catch below turns that into -1 as well.
				if (joistMats.ContainsKey(mat.Id))
					return joistMats[mat.Id];
				return -1;
			}
			catch (Exception ex) { return -1; }
		}
		#endregion

		#region stabwerkselemente

		/// <summary>
		/// Writes each char through BinaryWriter's char overload, so bytes follow the writer's
		/// encoding. No length prefix is written, unlike Write(string).
		/// </summary>
		void WriteString(BinaryWriter bw, string s)
		{
			// A null string throws on s.Length. The catch then writes nothing, and the writer
			// position does not move.
			try
			{
				// With the BinaryWriter's default UTF-8 encoding, an ASCII character takes one
				// byte, so "CKnoten" adds 7 bytes.
				for (int i = 0; i < s.Length; i++)
					bw.Write(s[i]);
			}
			catch (Exception ex) { }
		}

		/// <summary>
		/// Writes a fixed-layout file header. blocks is written twice, and the fixed zero padding
		/// keeps the following block offsets.
		/// </summary>
		void InfoCadHeader(BinaryWriter bw, int blocks)
		{
			try
			{
				// The block tag is padded with spaces to 12 characters so that every block header
				// starts with the same width.
				WriteString(bw, "InfoGraph   ");//12 12
				bw.Write((int)1);
				bw.Write((int)1);
				// Every block header carries this same fixed 20-character string after its two
				// leading ints.
				WriteString(bw, "108631-01-1110:00:00");
				// Twenty zero bytes of padding follow the string.
				for (int i = 0; i < 20; i++)
					bw.Write((byte)0);
				bw.Write((int)(blocks));
				bw.Write((int)(blocks));
				// These three words are constants and are not derived from the building.
				bw.Write((uint)240012);
				bw.Write((uint)240012);
				bw.Write((uint)23330025);

				for (int i = 0; i < 432; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		/// <summary>
		/// Node block: a fixed header, then one record per node. Every record except the last
		/// carries the next node's number plus link bytes. The last record ends with fixed trailer
		/// bytes instead.
		/// </summary>
		void NodeBlock(BinaryWriter bw)
		{
			try
			{
				// Same tag width as the file header. The two ints after it are constants.
				WriteString(bw, "SYSTEM_AR   ");//12 12
				bw.Write(17);
				bw.Write(17);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)1);
				bw.Write((int)187);

				bw.Write((int)1);
				bw.Write((int)1);
				WriteString(bw, "    ");
				bw.Write((byte)9);
				WriteString(bw, "SYSTEM_AR");
				bw.Write((int)2);
				bw.Write((int)1);
				// The node count is written as its two high bytes followed by its two low bytes.
				// This keeps the layout the reader expects.
				byte[] a = BitConverter.GetBytes(building.gm.nodeList.Count);
				// GetBytes uses the machine's byte order, which is little-endian on the usual
				// platforms. For example, 70000 nodes (0x00011170) gives bytes 70 11 01 00, which
				// are written as 01 00 70 11.
				bw.Write(a[2]);
				bw.Write(a[3]);
				bw.Write(a[0]);
				bw.Write(a[1]);
				bw.Write((int)1);
				bw.Write((byte)255);
				bw.Write((byte)255);
				bw.Write((short)1);
				bw.Write((short)7);
				// The record type name follows the header. The per-node records come right after
				// it.
				WriteString(bw, "CKnoten");

				// An empty node list writes no records, and the header then carries a count of 0.
				for (int i = 0; i < building.gm.nodeList.Count; i++)
				{
					// Each record points to the next node's number through nodeList[i + 1]. The
					// last node has no successor, so it takes the else branch.
					if (i < building.gm.nodeList.Count - 1)
					{
						bw.Write(1);
						// Node numbers are exported 1-based.
						bw.Write(building.gm.nodeList[i].newNumber + 1);
						// Coordinates are written in model units with the writer overload of their
						// type. Unlike the workbook, they are not divided by 100 or sign-flipped.
						bw.Write(building.gm.nodeList[i].x);
						bw.Write(building.gm.nodeList[i].y);
						bw.Write(building.gm.nodeList[i].z);
						bw.Write(building.gm.nodeList[i + 1].newNumber + 1);
						bw.Write((byte)1);
						// The two link bytes close every record except the last.
						bw.Write((byte)128);
					}
					else
					{
						bw.Write(1);
						bw.Write(building.gm.nodeList[i].newNumber + 1);
						bw.Write(building.gm.nodeList[i].x);
						bw.Write(building.gm.nodeList[i].y);
						bw.Write(building.gm.nodeList[i].z);
						bw.Write((byte)0);
						bw.Write((byte)0);
						bw.Write((byte)174);
						bw.Write((byte)5);
						bw.Write((byte)0);
						bw.Write((byte)0);
					}
				}

				// The block closes with its tag repeated, without the space padding used at its
				// start.
				WriteString(bw, "SYSTEM_AR");//12 12
			}
			catch (Exception ex) { }
		}

		void LayerBlock(BinaryWriter bw)
		{
			try
			{
				// Same header pattern as the other blocks. The two ints after the tag are
				// constants specific to this block.
				WriteString(bw, "LAYERNAMEN  ");//12 12
				bw.Write(4);
				bw.Write(23);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)36);
				bw.Write(255);
				bw.Write(1);
				// The ints written before this line are constants. The layer entries follow right
				// after it.
				bw.Write(1);

				// Writes 255 layer names, padded so that the numbers 1-9, 10-99 and 100+ all give
				// entries of the same length.
				for (int i = 0; i < 255; i++)
				{
					// i runs from 0 to 254 while the printed number is i + 1, so the thresholds 9
					// and 99 switch at the numbers 10 and 100. For example, i = 9 gives five
					// spaces and "10:".
					if (i < 9)
						WriteString(bw, "      " + (i + 1).ToString() + ":                            ");
					else if (i < 99)
						WriteString(bw, "     " + (i + 1).ToString() + ":                            ");
					else
						WriteString(bw, "    " + (i + 1).ToString() + ":                            ");
				}

				// After the 255 entries come a fixed int and the tag twice, separated by runs of
				// zeros.
				WriteString(bw, "    ");
				bw.Write(1496);
				WriteString(bw, "LAYERNAMEN");
				// The zero runs have fixed lengths, like those in every other block.
				for (int i = 0; i < 118; i++)
					bw.Write((byte)0);
				WriteString(bw, "LAYERNAMEN");
				for (int i = 0; i < 342; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		void IniBlock(BinaryWriter bw)
		{
			try
			{
				// Same header pattern. Every value in this block is a constant.
				WriteString(bw, "INFOCAD.INI ");//12 12
				bw.Write(5);
				bw.Write(5);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)1);
				bw.Write((int)115);

				bw.Write((int)1);
				bw.Write((int)1);
				WriteString(bw, "0003");
				bw.Write((byte)255);
				bw.Write((byte)255);
				bw.Write((byte)255);
				bw.Write((byte)255);
				// The unsigned words that follow are written as fixed constants. Nothing here
				// depends on the building.
				bw.Write((int)8);
				bw.Write((uint)262160);
				bw.Write((uint)3539053052);
				bw.Write((uint)1062232653);
				bw.Write((uint)3539053052);
				bw.Write((uint)1064329805);
				bw.Write((int)0);
				bw.Write((int)0);
				bw.Write((uint)3539053052);
				bw.Write((uint)1063281229);
				bw.Write((uint)1);
				bw.Write((uint)1202590843);
				bw.Write((uint)1066695393);
				bw.Write((uint)2576980378);
				bw.Write((uint)1069128089);
				bw.Write((uint)2576980378);
				bw.Write((uint)1069128089);
				bw.Write((uint)3539053052);
				bw.Write((uint)1062232653);
				bw.Write((uint)3539053052);
				bw.Write((uint)1063281229);
				bw.Write((int)7);
				bw.Write((int)0);
				bw.Write((int)0);
				bw.Write((int)0);
				bw.Write((uint)327680);
				bw.Write((int)0);
				bw.Write((uint)67108864);
				bw.Write((byte)6);
				bw.Write((byte)0);
				bw.Write((byte)0);
				// The tag is repeated twice without padding, each followed by a zero run, as in
				// the layer block.
				WriteString(bw, "INFOCAD.INI");
				for (int i = 0; i < 117; i++)
					bw.Write((byte)0);
				WriteString(bw, "INFOCAD.INI");
				for (int i = 0; i < 190; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		void TeilsichtBlock(BinaryWriter bw)
		{
			try
			{
				// Holds no building data. Every field after the header is a constant.
				WriteString(bw, "TEILSICHTEN ");//12 12
				bw.Write(24);
				bw.Write(24);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)1);
				bw.Write((int)3);
				bw.Write((int)1);
				bw.Write((int)1);
				WriteString(bw, "    ");
				bw.Write((byte)1);
				bw.Write((byte)0);
				bw.Write((byte)0);
				bw.Write((byte)184);
				bw.Write((byte)7);
				bw.Write((byte)0);
				bw.Write((byte)0);
				// The readable name is written once, followed by the repeated tag and zero
				// padding.
				WriteString(bw, "Teilsichten");
				for (int i = 0; i < 117; i++)
					bw.Write((byte)0);
				WriteString(bw, "TEILSICHTEN");
				for (int i = 0; i < 302; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		void EmptySystemArBlock(BinaryWriter bw)
		{
			try
			{
				// Same tag as the node block, but nothing from the building is written.
				WriteString(bw, "SYSTEM_AR   ");
				bw.Write(2);
				bw.Write(2);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)1);
				bw.Write((int)24);
				bw.Write(1);
				bw.Write(1);
				WriteString(bw, "    ");
				bw.Write((byte)9);
				WriteString(bw, "SYSTEM_AR");
				bw.Write((int)2);
				bw.Write((int)1);
				// In the place where NodeBlock writes the node count, this block writes 0.
				bw.Write((int)0);
				bw.Write((byte)0);
				bw.Write((byte)0);
				bw.Write((int)1454);
				// The tag is closed twice with zero runs, like the other constant blocks.
				WriteString(bw, "SYSTEM_AR");
				for (int i = 0; i < 119; i++)
					bw.Write((byte)0);
				WriteString(bw, "SYSTEM_AR");
				for (int i = 0; i < 283; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		void EmptyQuGuidBlock(BinaryWriter bw)
		{
			try
			{
				// A block made only of constants. Nothing from the building is written.
				WriteString(bw, "QUGUID      ");
				bw.Write(3);
				bw.Write(3);
				WriteString(bw, "108631-01-1110:00:00");
				bw.Write((int)5);
				bw.Write((int)1);
				bw.Write((int)6);
				bw.Write(1);
				bw.Write(1);
				WriteString(bw, "    ");
				bw.Write(1);
				bw.Write((byte)0);
				bw.Write((byte)0);
				bw.Write(1054);
				// The mixed-case name precedes the zero padding and the upper-case closing tag.
				WriteString(bw, "QuGuid");
				for (int i = 0; i < 122; i++)
					bw.Write((byte)0);
				WriteString(bw, "QUGUID");
				for (int i = 0; i < 304; i++)
					bw.Write((byte)0);
			}
			catch (Exception ex) { }
		}

		/// <summary>
		/// The path argument is not used. The target file name is built from the text boxes
		/// instead.
		/// </summary>
		void CreateFemFile(string path)
		{
			try
			{
				// The writer object gets the target name and the building through Init.
				InfoCad it = new InfoCad();
				// The target is the export folder plus prefix and "_exp.fem". CreateFile runs only
				// when Init returns true, and a false result is not logged.
				if (it.Init(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + "_exp.fem", building))
				{
					it.CreateFile();
				}
			}
			catch (Exception ex) { }
		}
		#endregion

		/// <summary>
		/// Index of the first node matching the point within 0.01 in x and y, at the floor's
		/// absolute height. Returns -1 if none matches or on error. IndexOf makes each hit a second
		/// linear scan.
		/// </summary>
		int GetPointNumber(PointF p1, int floor)
		{
			// Any exception, such as an invalid floor index, gives -1 through the catch.
			try
			{
				// A linear scan over every node for each lookup.
				foreach (GenerateMesh.Node nit in building.gm.nodeList)
				{
					// The z test uses the prepared floor's abs_height, so only nodes on the
					// floor's top plane match. For example, point (300, 500) on a floor at 275
					// matches a node at (300.004, 499.998, 275).
					if (Math.Abs(nit.x - p1.X) < 1e-2 && Math.Abs(nit.y - p1.Y) < 1e-2 &&
							Math.Abs(nit.z - building.gm.pm.preparedBuilding.floors[floor].abs_height) < 1e-2)
					{
						// Returns the list position, not newNumber. The joist sheet adds 1 to this
						// position, while the other sheets add 1 to newNumber.
						return building.gm.nodeList.IndexOf(nit);
					}
				}
				// The caller adds 1, so "no match" shows up in the sheet as node 0.
				return -1;
			}
			catch (Exception ex) { return -1; }
		}

		#endregion

		#region thread

		/// <summary>
		/// Runs on a worker thread and writes the "_infoCad.xls" workbook. It reads the text boxes
		/// directly from this thread.
		/// </summary>
		void InfoCadThread()
		{
			// The outer catch swallows every failure, so a failed workbook export ends without a
			// message and without saving.
			try
			{
				// Same path and prefix checks as the native export. Neither check clears the log
				// first.
				if (textEditExportPath.Text == "" || !Directory.Exists(textEditExportPath.Text))
				{
					Message(Properties.Text_DIN4149_fe.ExportMsg_UngueltigesExportverzeichnis);
					return;
				}
				if (textEditExportPrefix.Text == "")
				{
					Message(Properties.Text_DIN4149_fe.ExportMsg_DateiprefixNichtsGesetzt);
					return;
				}

				// All material caches are reset so that ids start at 1 on every export. Otherwise
				// a repeated export would reuse stale ids and the Materialinfo sheet would miss
				// entries.
				matId = 0;
				// The list must be emptied together with the counter, or the rows from an earlier
				// run would stay in the Materialinfo sheet.
				matList.Clear();
				slabMats.Clear();
				roofMats.Clear();
				wallMats.Clear();
				supMats.Clear();
				joistMats.Clear();
				// nodePairs is part of the same reset, so wall-to-wall pairs from an earlier run
				// do not suppress rows now.
				nodePairs.Clear();

				// This fixed start message is not localized, unlike the native export's messages.
				Message("Starte InfoCad Export...");

				// construct a document

				CarlosAg.ExcelXmlWriter.Workbook my_book =
					 new CarlosAg.ExcelXmlWriter.Workbook();

				// The workbook's creation property is set to the local time of the export.
				my_book.Properties.Created = System.DateTime.Now;

				WorksheetStyle headerStyle1 =
					 my_book.Styles.Add("Header1");
				headerStyle1.Font.Bold = true;
				headerStyle1.Alignment.Horizontal =
					 StyleHorizontalAlignment.Center;

				Worksheet worksheet;
				WorksheetRow row = null;

				#region knoten

				// The Knoten sheet has no header row. Each row is a 1-based number followed by x,
				// y and z in m.
				worksheet = my_book.Worksheets.Add("Knoten");

				int tmpIntVal;
				double tmpDouble;

				// Exported coordinates are divided by 100, so model units are taken as cm and
				// written as m. The y and z signs are flipped for the target system, e.g. node
				// (250, 400, 275) becomes 2.5, -4, -2.75.
				foreach (GenerateMesh.Node n in building.gm.nodeList)
				{
					row = worksheet.Table.Rows.Add();
					tmpIntVal = n.newNumber + 1;
					// All cells are string cells formatted with the worker's culture, copied from
					// the UI thread. Under a German culture, 2.5 appears as "2,5".
					row.Cells.Add(new WorksheetCell(tmpIntVal.ToString(), DataType.String));
					tmpDouble = n.x / 100.0;
					row.Cells.Add(new WorksheetCell(tmpDouble.ToString(), DataType.String));
					tmpDouble = -n.y / 100.0;
					row.Cells.Add(new WorksheetCell(tmpDouble.ToString(), DataType.String));
					tmpDouble = -n.z / 100.0;
					row.Cells.Add(new WorksheetCell(tmpDouble.ToString(), DataType.String));
				}
				#endregion

				//materialen erfassen
				foreach (GenerateMesh.Element ele in building.gm.elementList)
				{
					// This first pass fills all caches in element order, so ids follow the order
					// in which materials are first met. Later calls only read the caches.
					GetMatId(ele);
				}
				// Joist materials are numbered after all element materials, so joist ids follow
				// the slab, roof, wall and support ids.
				FillJoistMats();

				int tmp;
				// A header row, then one row per matList entry in id order.
				worksheet = my_book.Worksheets.Add("Materialinfo");
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Id", DataType.String));
				row.Cells.Add(new WorksheetCell("Name", DataType.String));
				row.Cells.Add(new WorksheetCell("Typ", DataType.String));
				row.Cells.Add(new WorksheetCell("Beton", DataType.String));
				row.Cells.Add(new WorksheetCell("Dicke/Fläche", DataType.String));
				row.Cells.Add(new WorksheetCell("Emod [MN/m²]", DataType.String));
				row.Cells.Add(new WorksheetCell("Gamma [kN/m³]", DataType.String));
				row.Cells.Add(new WorksheetCell("Alpha t", DataType.String));
				row.Cells.Add(new WorksheetCell("Ix", DataType.String));
				row.Cells.Add(new WorksheetCell("Iy", DataType.String));
				row.Cells.Add(new WorksheetCell("Iz", DataType.String));
				// Rows are written from matList, not from the caches, so each registered material
				// appears exactly once.
				foreach (MatInfo mi in matList)
				{
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell(mi.id.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.name, DataType.String));
					row.Cells.Add(new WorksheetCell(mi.matType, DataType.String));
					row.Cells.Add(new WorksheetCell(mi.beton, DataType.String));
					// Thickness in m for surface rows, and the area as stored for bar rows.
					row.Cells.Add(new WorksheetCell(mi.a.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.emod.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.ro.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.alphat.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.Ix.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.Iy.ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell(mi.Iz.ToString(), DataType.String));
				}


				#region elemente
				//elemente - flächen
				worksheet = my_book.Worksheets.Add("Elemente (Fläche)");

				// Only quads and triangles go here. Line elements go to the next sheet, and any
				// other type is left out.
				foreach (GenerateMesh.Element ele in building.gm.elementList)
				{
					// Quads carry four nodes and four empty cells, and triangles three nodes and
					// five empties, so the material id always lands in the eleventh cell.
					if (ele.eleType == GenerateMesh.ElementType.Quad)
					{
						row = worksheet.Table.Rows.Add();
						tmp = ele.new_number + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("SH46", DataType.String));
						tmp = ele.newNode1 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode2 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode3 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode4 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						// Every material was registered in the first pass, so this is a cache read
						// returning the same id.
						tmp = GetMatId(ele);
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
					}
					else if (ele.eleType == GenerateMesh.ElementType.Triangle)
					{
						row = worksheet.Table.Rows.Add();
						tmp = ele.new_number + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("SH36", DataType.String));
						tmp = ele.newNode1 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode2 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode3 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						tmp = GetMatId(ele);
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
					}
				}

				//stabelemente (inkl. einfügen von den Extrapunkten...)
				worksheet = my_book.Worksheets.Add("Elemente (Stäbe)");
				// Line elements from the mesh. Joists follow on their own sheet with numbers after
				// the mesh elements.
				foreach (GenerateMesh.Element ele in building.gm.elementList)
				{
					if (ele.eleType == GenerateMesh.ElementType.Line)
					{
						row = worksheet.Table.Rows.Add();
						tmp = ele.new_number + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("RF", DataType.String));
						tmp = ele.newNode1 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						tmp = ele.newNode2 + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
						// The material comes from the support's cache because line elements are
						// supports in GetMatId. Other parts get 1 and failures get 0.
						tmp = GetMatId(ele);
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
					}
				}

				//unterzüge
				int eleNum = building.gm.elementList[building.gm.elementList.Count - 1].new_number;

				// Joist bars continue the element numbering: a last element at new_number 799
				// makes the first joist bar 801. An empty element list already threw when the last
				// element was read, so nothing gets saved.
				worksheet = my_book.Worksheets.Add("Unterzüge (Stäbe)");
				// The prepared building supplies the joist polylines for the node lookup. The
				// unprepared building supplies the materials.
				for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; ++i)
				{
					for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].joists.Count; ++j)
					{
						// A polyline with n points yields n-1 bar elements, one per segment.
						for (int k = 0; k < building.gm.pm.preparedBuilding.floors[i].joists[j].poly.Count - 1; ++k)
						{
							// The joist is taken from the unprepared building at the same floor
							// and joist index. This assumes both models keep the same order.
							ZALRINIX.Joist m = building.floors[i].joists[j];
							// Raised once per segment, so every bar gets a new number.
							eleNum++;
							row = worksheet.Table.Rows.Add();
							tmp = eleNum + 1;
							row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("RS", DataType.String));
							//größer mindestens 2 hat der Polygonzug...
							tmp = GetPointNumber(building.gm.pm.preparedBuilding.floors[i].joists[j].poly[k], i) + 1;
							// GetPointNumber returns a list position. A point with no node at the
							// floor height is written as 0.
							row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
							tmp = GetPointNumber(building.gm.pm.preparedBuilding.floors[i].joists[j].poly[k + 1], i) + 1;
							row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("0", DataType.String));
							// Requires FillJoistMats to have run, or every joist gets -1.
							tmp = GetJoistMatId(m.Material);

							// The joist's id comes from FillJoistMats, which ran before this
							// sheet.
							row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						}
					}
				}
				#endregion

				#region festhaltungen
				// The support sheet. Each row fixes one ground node.
				worksheet = my_book.Worksheets.Add("Festhaltungen");
				foreach (GenerateMesh.Node n in building.gm.nodeList)
				{
					// An exact compare with 0.0 selects ground nodes. A node at 0.001 gets no
					// support.
					if (n.z == 0.0)
					{
						row = worksheet.Table.Rows.Add();
						tmp = n.newNumber + 1;
						row.Cells.Add(new WorksheetCell(tmp.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						row.Cells.Add(new WorksheetCell("F", DataType.String));
						// Every supported node gets the same fixed values: three zeros, six F
						// entries and "L:x".
						row.Cells.Add(new WorksheetCell("L:x", DataType.String));
					}
				}
				#endregion

				//write the wall - slab couplings...
				if (building.gm.pm.coupleSlab)
				{
					// Written only when slab coupling is set in the prepared mesh.
					worksheet = my_book.Worksheets.Add("Kopplung Wand - Decke");
					for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; ++i)
					{
						// nrwalls of the prepared floor sets the wall indices that
						// WriteCouplingData matches against wallNode.wallNr.
						for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].nrwalls; ++j)
						{
							// row is passed by value, so the new rows the method adds never change
							// this local variable.
							WriteCouplingData(worksheet, row, i, j, building.gm);
						}
					}
				}

				//write the wall - wall couplings...
				if (building.gm.pm.coupleWall && building.gm.pm.couplingMethod < 4)
				{
					// With couplingMethod 4 or higher, no wall-to-wall sheet is written even when
					// coupleWall is set.
					worksheet = my_book.Worksheets.Add("Kopplung Wand - Wand");
					for (int i = 0; i < building.gm.pm.preparedBuilding.floors.Count; ++i)
					{
						for (int j = 0; j < building.gm.pm.preparedBuilding.floors[i].nrwalls; ++j)
						{
							WriteMiddleCouplingData(worksheet, row, i, j, building.gm);
						}
					}
				}

				#region querschnitte

				// Profiles are collected after all material ids exist, because profile numbers are
				// offset by matList.Count.
				FillProfileList();

				// Each profile gets a title row, four corner rows and one blank row.
				worksheet = my_book.Worksheets.Add("Querschnittspolygone");
				// Half of 1/40 m is added to each side of the profile outline. Line 1303 turns it
				// into centimetres for the design-object heights.
				tmpDouble = 0.5 / 40.0;
				foreach (ProfilePair prof in profileList)
				{
					// Profile ids continue after the material ids. ProfileNr uses the same offset
					// plus one, so both must stay in step.
					int profIndex = profileList.IndexOf(prof) + matList.Count;
					//Name x
					row = worksheet.Table.Rows.Add();
					// Length and width are divided by 100 and shown with two decimals in the
					// worker's culture. For example, index 5, 400 and 24 give "6- Quer l. 4.00m /
					// b. 0.24m".
					row.Cells.Add(new WorksheetCell((profIndex + 1).ToString() + "- Quer l. " + (prof.length / 100).ToString("f2") +
											"m / b. " + (prof.width / 100).ToString("f2") + "m", DataType.String));
					row = worksheet.Table.Rows.Add();
					// For a wall 400 long and 24 wide, the corners are at ±(0.12 + 0.0125) =
					// ±0.1325 across and ±(2.0 + 0.0125) = ±2.0125 along, in this order: lower
					// left, lower right, upper right, upper left.
					row.Cells.Add(new WorksheetCell((-prof.width / 2.0 / 100.0 - tmpDouble).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell((-prof.length / 2.0 / 100.0 - tmpDouble).ToString(), DataType.String));
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell((prof.width / 2.0 / 100.0 + tmpDouble).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell((-prof.length / 2.0 / 100.0 - tmpDouble).ToString(), DataType.String));
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell((prof.width / 2.0 / 100.0 + tmpDouble).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell((prof.length / 2.0 / 100.0 + tmpDouble).ToString(), DataType.String));
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell((-prof.width / 2.0 / 100.0 - tmpDouble).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell((prof.length / 2.0 / 100.0 + tmpDouble).ToString(), DataType.String));
					// A blank row separates one profile from the next.
					row = worksheet.Table.Rows.Add();

				}
				#endregion

				#region bemessungsobjekte
				// tmpDouble becomes 1.25 (cm) for the start and end heights below.
				tmpDouble *= 100.0;

				// One block per wall in the unprepared building: a title, a start point, an end
				// point, an angle, a profile number and a blank row.
				worksheet = my_book.Worksheets.Add("Bemessungsobjekte");
				foreach (Floor f in building.floors)
				{
					// IndexOf gives the first position of an item in its list. That position is
					// used for the 1-based label.
					int fNum = building.floors.IndexOf(f);
					foreach (Wall w in f.walls)
					{
						int wNum = f.walls.IndexOf(w);

						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Wand " + (wNum + 1).ToString() + " Stockwerk " + (fNum + 1).ToString(), DataType.String));
						row = worksheet.Table.Rows.Add();
						// Only the plan coordinates of the wall ends are used. Height comes from
						// the prepared floor below.
						Vector3D p1 = new Vector3D(w.X1s, w.Y1s, 0.0);
						Vector3D p2 = new Vector3D(w.X2s, w.Y2s, 0.0);
						// The design axis is placed at the wall's midpoint, p1 + (p2 - p1) / 2.
						Vector3D d = p1 + 0.5 * (p2 - p1);
						row.Cells.Add(new WorksheetCell("Start", DataType.String));
						// Start is at the bottom of the floor (abs_height - height), end at its
						// top. Both are shifted by 1.25 cm, negated and converted to m.
						row.Cells.Add(new WorksheetCell((d.X / 100.0).ToString() + " " + (-d.Y / 100.0).ToString() + " " + ((-(building.pm.preparedBuilding.floors[fNum].abs_height - building.pm.preparedBuilding.floors[fNum].height) - tmpDouble) / 100.0).ToString(), DataType.String));
						// For abs_height 550 and height 275, start z is (-275 - 1.25) / 100 =
						// -2.7625 and end z is -(550 - 1.25) / 100 = -5.4875. Both points sit 1.25
						// inside the floor's bottom and top.
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Ende", DataType.String));
						row.Cells.Add(new WorksheetCell((d.X / 100.0).ToString() + " " + (-d.Y / 100.0).ToString() + " " + (-(building.pm.preparedBuilding.floors[fNum].abs_height - tmpDouble) / 100.0).ToString(), DataType.String));
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Winkel", DataType.String));
						// Converts the normal angle from radians to degrees and turns it by -90,
						// e.g. π/2 -> 0.
						row.Cells.Add(new WorksheetCell((((w.NormalAngle) * 180.0 / Math.PI) - 90).ToString(), DataType.String));
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Querschnitt", DataType.String));
						// -1 when no profile matches, which cannot happen for walls that
						// FillProfileList saw.
						row.Cells.Add(new WorksheetCell((ProfileNr(w)).ToString(), DataType.String));
						// A blank row closes each design object.
						row = worksheet.Table.Rows.Add();
					}
				}
				#endregion

				#region lastfallbezeichnungen

				// Eight fixed cases numbered 1 to 8, then one checkerboard case per floor from 9
				// upward. Three floors add 9, 10 and 11.
				worksheet = my_book.Worksheets.Add("Lastfallbezeichnungen");
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("1", DataType.String));
				row.Cells.Add(new WorksheetCell("Eigengewicht", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("2", DataType.String));
				row.Cells.Add(new WorksheetCell("Zus. ständ. Lasten", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("3", DataType.String));
				row.Cells.Add(new WorksheetCell("Verkehr 1 (0)", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("4", DataType.String));
				row.Cells.Add(new WorksheetCell("Verkehr 2", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("5", DataType.String));
				row.Cells.Add(new WorksheetCell("Wind X", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("6", DataType.String));
				row.Cells.Add(new WorksheetCell("Wind Y", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("7", DataType.String));
				row.Cells.Add(new WorksheetCell("Wind -X", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("8", DataType.String));
				row.Cells.Add(new WorksheetCell("Wind -Y", DataType.String));

				for (int i = 0; i < building.floors.Count; i++)
				{
					row = worksheet.Table.Rows.Add();
					// The case number is i + 9, matching the per-floor blocks written at the end
					// of the Lasten sheet.
					row.Cells.Add(new WorksheetCell((i + 9).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell("Verkehr 1 SW " + (i + 1).ToString(), DataType.String));
				}
				#endregion

				#region lasten

				// Load blocks follow in the same order as the case names above.
				worksheet = my_book.Worksheets.Add("Lasten");

				//eigengewicht
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Eigengewicht", DataType.String));
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("EG", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("0", DataType.String));
				row.Cells.Add(new WorksheetCell("0", DataType.String));
				row.Cells.Add(new WorksheetCell("1", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("", DataType.String));
				// Two rows are added and the second one gets the next title, so a blank row
				// separates the cases.
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();

				//zus. ständ.
				row.Cells.Add(new WorksheetCell("Zus. ständ. Lasten", DataType.String));
				// Each elementCountInfo covers a contiguous element range, written as start+1 ..
				// end+1. Only slab and roof ranges receive surface loads.
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					// The default of 1.0 is replaced for every range that gets a row. Wall and
					// support ranges get no row.
					double tmpValue = 1.0; //KN
					if (eci.partOf == GenerateMesh.PartOf.Slab ||
						eci.partOf == GenerateMesh.PartOf.Roof)
					{
						row = worksheet.Table.Rows.Add();
						if (eci.partOf == GenerateMesh.PartOf.Roof)
						{
							// Roof ranges cast the slab material to MaterialSlab_roof. Any other
							// material throws here, and the whole workbook is then not saved.
							tmpValue = building.gm.build.floors[eci.floor].slab.Material.SelfWeight2;
							// Roofs add their own roof self weight on top of the slab material's
							// SelfWeight2.
							tmpValue += ((MaterialSlab_roof)building.gm.build.floors[eci.floor].slab.Material).RoofSelfWeight;
						}
						else if (eci.partOf == GenerateMesh.PartOf.Slab)
						{
							// With a single floor plan, every slab takes floor 0's material.
							if (building.gm.build.SingleFloorPlan)
								tmpValue = building.gm.build.floors[0].slab.Material.SelfWeight2;
							else
								tmpValue = building.gm.build.floors[eci.floor].slab.Material.SelfWeight2;
						}

						row.Cells.Add(new WorksheetCell("FGZ", DataType.String));
						// Ranges are written 1-based, matching the element numbers on the Elemente
						// sheets.
						row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
						// The same surface value goes into all three value columns.
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
					}
				}

				//verkehr 1
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();

				row.Cells.Add(new WorksheetCell("Verkehr 1 (0)", DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					// The lookup below still runs, so a floor index out of range still throws even
					// though the value is discarded.
					double tmpValue = 1.0; //KN
					if (eci.partOf == GenerateMesh.PartOf.Slab ||
						eci.partOf == GenerateMesh.PartOf.Roof)
					{
						row = worksheet.Table.Rows.Add();
						if (eci.partOf == GenerateMesh.PartOf.Roof)
							tmpValue = building.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
						else if (building.gm.build.SingleFloorPlan)
							tmpValue = building.gm.build.floors[0].slab.Material.LiveLoad1;
						else
							tmpValue = building.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
						// The value looked up above is overwritten, so the "Verkehr 1 (0)" case
						// always carries zero load.
						tmpValue = 0d;
						row.Cells.Add(new WorksheetCell("FGZ", DataType.String));
						row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
					}
				}

				//verkehr 2
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();

				row.Cells.Add(new WorksheetCell("Verkehr 2", DataType.String));
				// The factor for case 2 uses the top floor index.
				double tmpFactor = GetLCFactor(building.floors.Count - 1, false);
				// The title row of this case also carries "Faktor" and the roof factor in its
				// third and fourth cells.
				row.Cells.Add(new WorksheetCell("", DataType.String));
				row.Cells.Add(new WorksheetCell("Faktor", DataType.String));
				row.Cells.Add(new WorksheetCell(tmpFactor.ToString(), DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					double tmpValue = 1.0; //KN
					// Only roof ranges carry the second live load.
					if (eci.partOf == GenerateMesh.PartOf.Roof)
					{
						row = worksheet.Table.Rows.Add();
						if (eci.partOf == GenerateMesh.PartOf.Roof)
							tmpValue = building.gm.build.floors[eci.floor].slab.Material.LiveLoad2;

						row.Cells.Add(new WorksheetCell("FGZ", DataType.String));
						row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("", DataType.String));
						row.Cells.Add(new WorksheetCell("0", DataType.String));
					}
				}


				//wind lasten
				double[] vx = new double[building.floors.Count];
				// All four arrays have one entry per floor and are indexed by eci.floor.
				double[] vy = new double[building.floors.Count];
				double[] vxn = new double[building.floors.Count];
				double[] vyn = new double[building.floors.Count];
				// For example, WindForceX 40 with a factor of 1.1 gives 44 for that floor before
				// it is spread over the slab area.
				for (int i = 0; i < building.floors.Count; i++)
				{
					//2020-01-06: Wind in BD wird mit ts-Faktor multipliziert - diese Faktoren sind in der Ergebnisstruktur nicht verwendet
					vx[i] = building.floors[i].WindForceX * building.floors[i].WindTorsionFactorX;
					vy[i] = building.floors[i].WindForceY * building.floors[i].WindTorsionFactorY;
					vxn[i] = building.floors[i].WindForceXNeg * building.floors[i].WindTorsionFactorXNeg;
					vyn[i] = building.floors[i].WindForceYNeg * building.floors[i].WindTorsionFactorYNeg;
				}

				//Wind X
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Wind X", DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					double tmpValue = 10.0; //KN
					// Guards against a floor index beyond the per-floor wind arrays.
					if (vx.Length == vy.Length && vx.Length != 0 && eci.floor < vx.Length)
						if (eci.partOf == GenerateMesh.PartOf.Slab ||
							eci.partOf == GenerateMesh.PartOf.Roof)
						{
							// Each floor's slab and roof ranges get the same per-area value,
							// because the force is divided by the whole net slab area.
							row = worksheet.Table.Rows.Add();
							// Net slab area is the polygon minus all holes, divided by 10000 (cm²
							// -> m²). The floor force is spread evenly over it, e.g. 50 kN over
							// 200 m² gives 0.25.
							double s = building.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
							foreach (PrepareMesh._hole h in building.gm.pm.preparedBuilding.floors[eci.floor].holes)
								s -= h.poly.Area();
							// Holes are subtracted before conversion, so a floor of 200 m² with a
							// 20 m² hole spreads its force over 180 m².
							s = s / 10000.0;
							// A slab with zero net area divides by zero and writes infinity.
							tmpValue = vx[eci.floor] / s;
							row.Cells.Add(new WorksheetCell("FGX", DataType.String));
							row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("0", DataType.String));
						}
				}

				//Wind Y
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Wind Y", DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					double tmpValue = 10.0; //KN
					// The guard checks vy.Length here, but all four arrays share the floor count,
					// so every guard gives the same result.
					if (vx.Length == vy.Length && vx.Length != 0 && eci.floor < vy.Length)
						if (eci.partOf == GenerateMesh.PartOf.Slab ||
							eci.partOf == GenerateMesh.PartOf.Roof)
						{
							row = worksheet.Table.Rows.Add();
							double s = building.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
							foreach (PrepareMesh._hole h in building.gm.pm.preparedBuilding.floors[eci.floor].holes)
								s -= h.poly.Area();
							s = s / 10000.0;
							// The Y direction is negated to match the flipped y axis of the
							// exported coordinates.
							tmpValue = -vy[eci.floor] / s;
							// FGY rows carry the y-direction value. The x cases write FGX.
							row.Cells.Add(new WorksheetCell("FGY", DataType.String));
							row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("0", DataType.String));
						}
				}

				//Wind -X
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Wind -X", DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					double tmpValue = 10.0; //KN
					if (vx.Length == vy.Length && vx.Length != 0 && eci.floor < vxn.Length)
						if (eci.partOf == GenerateMesh.PartOf.Slab ||
							eci.partOf == GenerateMesh.PartOf.Roof)
						{
							row = worksheet.Table.Rows.Add();
							double s = building.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
							foreach (PrepareMesh._hole h in building.gm.pm.preparedBuilding.floors[eci.floor].holes)
								s -= h.poly.Area();
							s = s / 10000.0;
							// UseNegativeWindLoads picks the separately entered negative-direction
							// force for each floor.
							if (building.UseNegativeWindLoads)
							{ tmpValue = vxn[eci.floor] / s; }
							else
							{ tmpValue = vx[eci.floor] / s; }
							// The -X case reverses the sign of the chosen force. Without negative
							// wind loads enabled, it mirrors +X.
							tmpValue *= -1.0;
							// After the sign flip, +X forces of 44 over 180 m² give about -0.244
							// here.
							row.Cells.Add(new WorksheetCell("FGX", DataType.String));
							row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("0", DataType.String));
						}
				}

				//Wind -Y
				row = worksheet.Table.Rows.Add();
				row = worksheet.Table.Rows.Add();
				row.Cells.Add(new WorksheetCell("Wind -Y", DataType.String));
				foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
				{
					double tmpValue = 10.0; //KN
					if (vx.Length == vy.Length && vx.Length != 0 && eci.floor < vyn.Length)
						if (eci.partOf == GenerateMesh.PartOf.Slab ||
							eci.partOf == GenerateMesh.PartOf.Roof)
						{
							row = worksheet.Table.Rows.Add();
							double s = building.gm.pm.preparedBuilding.floors[eci.floor].slab.poly.Area();
							foreach (PrepareMesh._hole h in building.gm.pm.preparedBuilding.floors[eci.floor].holes)
								s -= h.poly.Area();
							s = s / 10000.0;
							// With negative loads off, vy 30 over 150 m² gives -0.2, which the
							// flip below turns into +0.2, the mirror of Wind Y's -0.2.
							if (building.UseNegativeWindLoads)
							{ tmpValue = -vyn[eci.floor] / s; }
							else
							{ tmpValue = -vy[eci.floor] / s; }
							// Because line 1616 already negates, -Y ends up as +vyn/s, the
							// opposite of line 1551's sign.
							tmpValue *= -1.0;
							row.Cells.Add(new WorksheetCell("FGY", DataType.String));
							row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell("0", DataType.String));
						}
				}

				//verkehr 1 schachbrettartig
				for (int i = 0; i < building.floors.Count; i++)
				{
					// The title row also carries "Faktor" and this floor's slab factor in its
					// fourth cell.
					row = worksheet.Table.Rows.Add();
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Verkehr 1 SW " + (i + 1).ToString(), DataType.String));
					row.Cells.Add(new WorksheetCell("", DataType.String));
					row.Cells.Add(new WorksheetCell("Faktor", DataType.String));
					tmpFactor = GetLCFactor(i, true);
					row.Cells.Add(new WorksheetCell(tmpFactor.ToString(), DataType.String));

					foreach (GenerateMesh.elementCountInfo eci in building.gm.elementCountInfoList)
					{
						double tmpValue = 1.0; //KN
						// Only ranges of floor i are loaded, so each checkerboard case loads
						// exactly one floor.
						if (eci.floor == i)
							if (eci.partOf == GenerateMesh.PartOf.Slab ||
								eci.partOf == GenerateMesh.PartOf.Roof)
							{
								row = worksheet.Table.Rows.Add();
								if (eci.partOf == GenerateMesh.PartOf.Roof)
									tmpValue = building.gm.build.floors[eci.floor].slab.Material.LiveLoad1;
								else if (building.gm.build.SingleFloorPlan)
									tmpValue = building.gm.build.floors[0].slab.Material.LiveLoad1;
								else
									tmpValue = building.gm.build.floors[eci.floor].slab.Material.LiveLoad1;

								// The value chosen above follows the same single-floor-plan rule
								// as the additional permanent loads.
								row.Cells.Add(new WorksheetCell("FGZ", DataType.String));
								row.Cells.Add(new WorksheetCell((eci.startElement + 1).ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell((eci.endElement + 1).ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell(tmpValue.ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell("0", DataType.String));
							}
					}
				}
				#endregion

				#region ergebnisse
				// The result sheets require computed linear forces. The index layout assumed below
				// is 0,1,3 static, 4..7 wind, 8+floor checkerboard, 18 combination.
				if (building.me != null &&
				building.me.linearForces != null &&
				building.me.linearForces.Count > 0)
				{
					// Holds the combination built by GetStaticComb further down.
					DIN4149_1053_EvidenceBase.BuildingForces bf;
					//static solution EG

					worksheet = my_book.Worksheets.Add("Ergebnisse EG");
					// Every result sheet has the same shape: a title, then normal force, shear and
					// moment sections.
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Eigengewicht", DataType.String));
					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					// Each floor has a label row, one row per wall (bottom value, empty cell, top
					// value) and a blank row.
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						// Loop bounds come from buildingForces, but the values come from
						// linearForces. Both must hold the same walls per floor.
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							// Values come from linearForces, while the loop bound comes from
							// buildingForces.
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[0].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Zsl
					worksheet = my_book.Worksheets.Add("Ergebnisse zus. st. lasten");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("zus. st. lasten", DataType.String));
					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						// The additional permanent loads read index 1 for both the bound and the
						// values.
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[1].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Verkehr 2
					worksheet = my_book.Worksheets.Add("Verkehr 2");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Verkehr 2", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						// Index 2 is skipped. The second live-load case reads index 3.
						for (int w = 0; w < building.me.buildingForces[3].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[3].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[3].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[3].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Verkehr 1 schachbrettartig
					for (int swb = 0; swb < building.floors.Count; swb++)
					{
						// One sheet per floor, reading index 8 + swb. With three floors the last
						// sheet reads index 10, so the arrays need at least 8 + floor count
						// entries.
						worksheet = my_book.Worksheets.Add("Verkehr 1 SW " + (swb + 1).ToString());
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Verkehr 1 SW " + (swb + 1).ToString(), DataType.String));

						//normal forces
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
						for (int f = 0; f < building.floors.Count; f++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
							for (int w = 0; w < building.me.buildingForces[8 + swb].floorForces[f].wallForces.Count; w++)
							{
								row = worksheet.Table.Rows.Add();
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].F_bottom.ToString(),
									DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].F_top.ToString(),
									DataType.String));
							}
							row = worksheet.Table.Rows.Add();
						}

						//shear forces
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
						for (int f = 0; f < building.floors.Count; f++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
							for (int w = 0; w < building.me.buildingForces[8 + swb].floorForces[f].wallForces.Count; w++)
							{
								row = worksheet.Table.Rows.Add();
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].Q_bottom.ToString(),
									DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].Q_top.ToString(),
									DataType.String));
							}
							row = worksheet.Table.Rows.Add();
						}

						//moment
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Moment", DataType.String));
						for (int f = 0; f < building.floors.Count; f++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
							for (int w = 0; w < building.me.buildingForces[8 + swb].floorForces[f].wallForces.Count; w++)
							{
								row = worksheet.Table.Rows.Add();
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].M_bottom.ToString(),
									DataType.String));
								row.Cells.Add(new WorksheetCell("", DataType.String));
								row.Cells.Add(new WorksheetCell(building.me.linearForces[8 + swb].floorForces[f].wallForces[w].M_top.ToString(),
									DataType.String));
							}
							row = worksheet.Table.Rows.Add();
						}
					}

					//static solution Wind X
					worksheet = my_book.Worksheets.Add("Wind X");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Wind X", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[4].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[4].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[4].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[4].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Wind Y
					worksheet = my_book.Worksheets.Add("Wind Y");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Wind Y", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[5].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[5].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[5].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[5].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Wind -X
					worksheet = my_book.Worksheets.Add("Wind -X");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Wind -X", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[6].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[6].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[6].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[6].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution Wind -Y
					worksheet = my_book.Worksheets.Add("Wind -Y");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Wind -Y", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[7].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[7].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[7].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.linearForces[7].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution constant kombination
					bf = building.me.GetStaticComb();
					// The combination sheet uses bf for every value.
					worksheet = my_book.Worksheets.Add("STAT comb");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("STAT comb", DataType.String));
					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < bf.floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < bf.floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						// This bound uses case 7's wall count while the values come from bf.
						for (int w = 0; w < building.me.buildingForces[7].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(bf.floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//srss x
					worksheet = my_book.Worksheets.Add("SRSS X");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("SRSS X", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						// The SRSS sheets read buildingForces[0] and [1] directly, not
						// linearForces.
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							// The EG sheet reads linearForces[0], while this sheet reads
							// buildingForces[0], so the same index shows values from two different
							// arrays.
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[0].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[0].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//srss y
					worksheet = my_book.Worksheets.Add("SRSS Y");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("SRSS Y", DataType.String));

					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							// SRSS Y reads buildingForces[1], the counterpart of the X sheet's
							// index 0.
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[1].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[1].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//static solution dyna comb
					worksheet = my_book.Worksheets.Add("STAT + 1.0x + 0.3y");
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("STAT + 1.0x + 0.3y", DataType.String));
					//normal forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Normalkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[18].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].F_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].F_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//shear forces
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Querkraft", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[18].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].Q_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].Q_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}

					//moment
					row = worksheet.Table.Rows.Add();
					row.Cells.Add(new WorksheetCell("Moment", DataType.String));
					for (int f = 0; f < building.floors.Count; f++)
					{
						row = worksheet.Table.Rows.Add();
						row.Cells.Add(new WorksheetCell("Stockwerk " + (f + 1).ToString(), DataType.String));
						for (int w = 0; w < building.me.buildingForces[18].floorForces[f].wallForces.Count; w++)
						{
							row = worksheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].M_bottom.ToString(),
								DataType.String));
							row.Cells.Add(new WorksheetCell("", DataType.String));
							row.Cells.Add(new WorksheetCell(building.me.buildingForces[18].floorForces[f].wallForces[w].M_top.ToString(),
								DataType.String));
						}
						row = worksheet.Table.Rows.Add();
					}
				}
				#endregion

				// The workbook is written only if every step above succeeded. Any exception skips
				// the save and ends the export without a message.
				my_book.Save(textEditExportPath.Text + "\\" + textEditExportPrefix.Text + "_infoCad.xls");

				// Reached only after Save has written the workbook.
				Message("Export beendet.");
			}
			catch (Exception ex)
			{
			}
		}

		#region slab/wall coupling

		/// <summary>
		/// Tolerance used when pairing wall nodes with slab or other wall nodes. It is compared per
		/// axis in model units, so a node up to 2 away in x, y and z still counts as the same
		/// location.
		/// </summary>
		double distLimit = 2;

		/// <summary>
		/// Returns the first slab or roof node lying within distLimit on each axis of the wall
		/// node, or -1 if none. The floor argument is not used in this overload.
		/// </summary>
		int FindSlabNode(GenerateMesh gm, GenerateMesh.Node wallNode, int floor)
		{
			// A full linear scan for each wall node. The first slab or roof node inside the box
			// wins.
			foreach (GenerateMesh.Node n in gm.nodeList)
			{
				if (Math.Abs(n.x - wallNode.x) < distLimit && Math.Abs(n.y - wallNode.y) < distLimit && Math.Abs(n.z - wallNode.z) < distLimit)
				{
					if (n.partOf == GenerateMesh.PartOf.Slab ||
						n.partOf == GenerateMesh.PartOf.Roof)
					{
						// Returns the 0-based number. Callers add 1 for export.
						return n.newNumber; //+1 in außerer Funktion erhöhen...
					}
				}
			}

			return -1;
		}

		//consider sloping slabs...
		int FindSlabNode(GenerateMesh gm, GenerateMesh.Node wallNode, int floor,
			List<Polygon> holes, List<Polygon> holesBelow)
		{
			// A node on the floor's top plane is tested against this floor's holes. Any other
			// node, such as one on the bottom plane, is tested against the holes of the floor
			// below.
			if (wallNode.z == gm.pm.preparedBuilding.floors[floor].abs_height)
			{

				// Coordinates are narrowed to float for the PointF test.
				PointF p = new PointF((float)wallNode.x, (float)wallNode.y);
				foreach (Polygon h in holes)
				{
					if (h.whereIs(p) == Polygon.Point2PolyRelation.inside)
					{
						// Only the inside relation excludes the node. A point on a hole border or
						// outside it goes on to the node search.
						return -1;
					}
				}
			}
			else
			{
				PointF p = new PointF((float)wallNode.x, (float)wallNode.y);
				foreach (Polygon h in holesBelow)
				{
					if (h.whereIs(p) == Polygon.Point2PolyRelation.inside)
					{
						return -1;
					}
				}
			}

			// Tolerance matching uses distLimit (2 model units) per axis. The first matching slab
			// or roof node wins, so node order decides between close candidates.
			foreach (GenerateMesh.Node n in gm.nodeList)
			{
				if (Math.Abs(n.x - wallNode.x) < distLimit && Math.Abs(n.y - wallNode.y) < distLimit && Math.Abs(n.z - wallNode.z) < distLimit)
				{
					if (n.partOf == GenerateMesh.PartOf.Slab ||
						n.partOf == GenerateMesh.PartOf.Roof)
					{
						return n.newNumber; //+1 in außerer Funktion erhöhen...
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Writes one "GS" coupling row per top or bottom node of the given wall that finds a slab
		/// node. Overlapping holes are merged first so that the inside test in FindSlabNode sees
		/// each opening as one polygon.
		/// </summary>
		void WriteCouplingData(Worksheet sheet, WorksheetRow row, int floor, int wall, GenerateMesh gm)
		{
			// Any exception ends this wall's coupling rows silently. The caller moves on to the
			// next wall.
			try
			{
				List<Polygon> holes = new List<Polygon>();
				List<Polygon> holesBelow = new List<Polygon>();
				// The holes are wrapped into a local list, so merging only replaces entries in
				// that list.
				foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[floor].holes) holes.Add(new Polygon(h.poly));
				//merge holes together if they are overlapping

				bool merged;
				// Repeats until a whole pass merges nothing. After a merge the indices shift, so
				// the inner loop breaks and the pass restarts. Without the restart, hj could point
				// past the changed list.
				do
				{
					// For example, with holes A, B and C where B touches C, the first pass puts BC
					// at B's index, leaving A and BC. The next pass merges nothing and the loop
					// ends.
					merged = false;
					for (int hi = 0; hi < holes.Count; hi++)
						for (int hj = hi + 1; hj < holes.Count; hj++)
						{
							// PolyHasBorder is checked first. Only a pair that passes it and also
							// merges is replaced.
							if (gm.pm.PolyHasBorder(holes[hi], holes[hj]))
							{

								Polygon bigP = null;
								if (gm.pm.MergePolygon(holes[hi], holes[hj], ref bigP))
								{
									// hj is removed before hi because hj > hi. Removing hi first
									// would shift hj down by one and remove the wrong polygon.
									holes.RemoveAt(hj);
									// After removing hi, the merged polygon is put in its place,
									// so the earlier order stays the same.
									holes.RemoveAt(hi);
									holes.Insert(hi, bigP);
									merged = true;
									// Leaves the inner loop only. The outer loop then continues
									// over the changed list before the do-while starts a fresh
									// pass.
									break;
								}
							}
						}
				} while (merged);

				// The ground floor has no floor below, so holesBelow stays empty there and bottom
				// nodes are never excluded by holes.
				if (floor > 0)
				{
					// The holes of the floor below are merged the same way, because bottom nodes
					// are tested against them.
					foreach (PrepareMesh._hole h in gm.pm.preparedBuilding.floors[floor - 1].holes) holesBelow.Add(new Polygon(h.poly));
					do
					{
						merged = false;
						for (int hj = 0; hj < holesBelow.Count; hj++)
							for (int hk = hj + 1; hk < holesBelow.Count; hk++)
							{
								if (gm.pm.PolyHasBorder(holesBelow[hj], holesBelow[hk]))
								{
									Polygon bigP = null;
									if (gm.pm.MergePolygon(holesBelow[hj], holesBelow[hk], ref bigP))
									{
										holesBelow.RemoveAt(hk);
										holesBelow.RemoveAt(hj);
										holesBelow.Insert(hj, bigP);
										merged = true;
										break;
									}
								}
							}
					} while (merged);
				}

				//find coordinates (only top and bottom, for the middle we have an extra function)
				foreach (GenerateMesh.Node wallNode in gm.nodeList)
				{
					// Only nodes lying exactly on the floor's top or bottom height count. Exact
					// double comparison relies on the mesh generator writing those heights
					// verbatim.
					if ((wallNode.wallNr == wall) &&
						(wallNode.floorNr == floor) &&
							(wallNode.partOf == GenerateMesh.PartOf.Wall) &&
							(wallNode.z == gm.pm.preparedBuilding.floors[floor].abs_height ||
							wallNode.z == gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height))
					{
						// Nodes at z == 0 sit on the foundation and get supports in
						// "Festhaltungen", not a slab coupling.
						if (wallNode.z != 0)
						{
							// Each node that qualifies costs a hole test and a full node scan.
							int slabNodeNr = FindSlabNode(gm, wallNode, floor, holes, holesBelow);
							// coupleSlab is checked again here, although the caller only calls
							// this method when it is set.
							if (slabNodeNr != -1 && gm.pm.coupleSlab)
							{
								row = sheet.Table.Rows.Add();
								// Both node numbers are written 1-based: the wall node first, then
								// "GS", then the slab node.
								row.Cells.Add(new WorksheetCell((wallNode.newNumber + 1).ToString(), DataType.String));
								row.Cells.Add(new WorksheetCell("GS", DataType.String));
								row.Cells.Add(new WorksheetCell((slabNodeNr + 1).ToString(), DataType.String));
							}
						}
					}
				}
			}
			catch (Exception ex) { }
		}
		#endregion

		#region wall/wall coupling

		/// <summary>
		/// Returns the first wall node of a different wall within distLimit on each axis, or -1.
		/// This is used to tie intersecting walls together along their height.
		/// </summary>
		int FindWallNode(GenerateMesh gm, GenerateMesh.Node wallNode, int wall)
		{
			// The first node in list order wins. floorNr is not compared, but the z tolerance
			// keeps matches close to the same height.
			foreach (GenerateMesh.Node n in gm.nodeList)
			{
				if (Math.Abs(n.x - wallNode.x) < distLimit && Math.Abs(n.y - wallNode.y) < distLimit && Math.Abs(n.z - wallNode.z) < distLimit)
				{
					// Nodes of the same wall are skipped, so a wall is never coupled to itself.
					if (n.partOf == GenerateMesh.PartOf.Wall && n.wallNr != wall)
					{
						return n.newNumber; //+1 in außerer Funktion erhöhen...
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// Shared across all WriteMiddleCouplingData calls of one export, so a pair found from
		/// either wall is written only once. It is cleared at the start of each export.
		/// </summary>
		List<int[]> nodePairs = new List<int[]>();
		/// <summary>
		/// Couples only nodes strictly between the floor's bottom and top heights. Top and bottom
		/// nodes are handled by the slab coupling.
		/// </summary>
		void WriteMiddleCouplingData(Worksheet sheet, WorksheetRow row, int floor, int wall, GenerateMesh gm)
		{
			// A full scan for each wall, and FindWallNode scans the list again for every node that
			// qualifies.
			foreach (GenerateMesh.Node wallNode in gm.nodeList)
			{
				if ((wallNode.wallNr == wall) &&
					(wallNode.floorNr == floor) &&
					(wallNode.partOf == GenerateMesh.PartOf.Wall) &&
					wallNode.z < gm.pm.preparedBuilding.floors[floor].abs_height &&
					wallNode.z > gm.pm.preparedBuilding.floors[floor].abs_height - gm.pm.preparedBuilding.floors[floor].height)
				{
					// The returned number is 0-based. The row adds 1 to both nodes.
					int wallNodeNr = FindWallNode(gm, wallNode, wall);
					if (wallNodeNr != -1)
					{
						// containsArray already checks both orders, so the second call repeats the
						// first check with the pair swapped.
						if (!containsArray(new int[] { wallNodeNr, wallNode.newNumber }) && !containsArray(new int[] { wallNode.newNumber, wallNodeNr }))
						{
							// The pair is stored before the row is written, so the other wall's
							// pass finds it and skips it. Node 12 of wall 0 paired with node 40 of
							// wall 3 gives one row, not two.
							nodePairs.Add(new int[] { wallNodeNr, wallNode.newNumber });

							row = sheet.Table.Rows.Add();
							row.Cells.Add(new WorksheetCell((wallNode.newNumber + 1).ToString(), DataType.String));
							row.Cells.Add(new WorksheetCell("GS", DataType.String));
							row.Cells.Add(new WorksheetCell((wallNodeNr + 1).ToString(), DataType.String));
						}
					}
				}
			}
		}

		/// <summary>
		/// True if the pair is already recorded in either order, so (a,b) and (b,a) count as
		/// duplicates.
		/// </summary>
		bool containsArray(int[] pair)
		{
			foreach (int[] i in nodePairs)
			{
				// A linear scan over all pairs recorded so far.
				if (i[0] == pair[0] && i[1] == pair[1]) return true;
				if (i[0] == pair[1] && i[1] == pair[0]) return true;
			}
			// An empty list returns false, so the first pair of each export is always written.
			return false;
		}
		#endregion

		/// <summary>
		/// Same pattern as the main export: the form is disabled, the messages are pumped and the
		/// worker is polled every 5 ms.
		/// </summary>
		private void simpleButtonInfoCad_Click(object sender, EventArgs e)
		{
			WaitForm wf = new WaitForm(Text_Common.WaitForm_Text_Ergebnisse_exportieren);
			try
			{
				// A separate thread field from the native export, though both share Message and
				// the log list.
				infocadThread = new Thread(new ThreadStart(InfoCadThread));
				infocadThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
				infocadThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

				this.Enabled = false;
				infocadThread.Start();
				wf.Show();
				// The same polling loop as the native export. A worker that never ends keeps the
				// dialog disabled.
				while (infocadThread.IsAlive == true)
				{
					Application.DoEvents();
					Thread.Sleep(5);
				}
			}
			catch (Exception ex) { }
			finally
			{
				wf.Close();
				wf.Dispose();
				// Runs in every case, so the form comes back even if the thread failed to start.
				this.Enabled = true;
			}
		}

		//querschnittspolys
		List<ProfilePair> profileList = new List<ProfilePair>();

		/// <summary>
		/// Besonders jetzt noch ein break = profile könnten noch an das Model übergeben werden
		/// und einfach hiermit verglichen werden...
		/// </summary>
		void FillProfileList()
		{
			// Any exception stops collecting, and the walls after it get no profile, so ProfileNr
			// returns -1 for them.
			try
			{
				// Walks the unprepared building in floor and wall order, so the first wall with a
				// given size decides that profile's position.
				foreach (Floor f in building.floors)
					foreach (Wall w in f.walls)
					{
						ProfilePair p = new ProfilePair();
						// Length is taken as it is. Width is Material.Width / 10, so 240 becomes
						// 24, and the sheet later divides both by 100.
						p.length = w.Length;
						p.width = w.Material.Width / 10.0;

						bool existsAlready = false;
						// Duplicates are decided by exact double equality, so walls that differ by
						// any fraction get separate profiles.
						foreach (ProfilePair p2 in profileList)
							if (p2.length == p.length && p2.width == p.width)
							{
								existsAlready = true;
								break;
							}
						if (!existsAlready)
							profileList.Add(p);
					}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// gibt die profilnummer zurck...
		/// </summary>
		int ProfileNr(Wall w)
		{
			try
			{
				// Uses the same equality test as FillProfileList. With 12 materials and the match
				// at index 2, it returns 15, the number in that profile's title row.
				foreach (ProfilePair p2 in profileList)
					if (p2.length == w.Length && p2.width == w.Material.Width / 10.0)
						return profileList.IndexOf(p2) + matList.Count + 1;
				return -1;
			}
			catch (Exception ex) { return -1; }
		}

		/// <summary>
		/// Cross-section size of one profile: width and length in the units set by FillProfileList.
		/// </summary>
		public class ProfilePair
		{
			public double width = 0;
			public double length = 0;
		}
		#endregion

		#endregion
	}
}
