/*
 * Handles choosing the norm (code module), creating, loading and saving building files, the
 * material lists, the settings files, the licence display and SAF import for the main window.
 * initNormTypes maps each module's Description to its type, and setNorm turns a Description into a
 * live norm and a fresh building through newBuilding. A building file holds the building's own
 * data followed by the material lists and the extended building data as XML documents;
 * writeBuildingFile and loadBuilding handle these parts in the same order. The code shares state
 * through norm, building, dataFile, needSave, fileLoadMode and Basics.matLists. Because the list
 * boxes are bound to the material lists, bindMatLists(false) detaches them before the lists are
 * refilled, and showBuilding binds them again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	// Norm types, building files, settings files and licence state of the main window.
	public partial class MainForm : XtraForm
	{
		#region NormTypes

		/// <summary>
		/// The code modules in the build, one line each; a module's Description is its key.
		/// </summary>
		private static readonly List<Type> builtNormTypes = new List<Type>
		{
			typeof(DIN4149_konstruktive_Regeln),
			typeof(DIN_EN_1998_NA_DE_DIN_1996_2D),
			typeof(DIN1998_DIN1996_CSM),
			typeof(DIN_EN_1998_NA_DE_konstruktiv),
			typeof(DIN4149_computational),
			typeof(DIN4149_DIN1053_1_2D),
			typeof(DIN4149_fe),
			typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM),
		};

		/// <summary>
		/// Creates each module once only to read its Description, which is both the combo entry and
		/// the key to its type; a repeated Description would give two combo entries but a single
		/// map entry.
		/// </summary>
		private void initNormTypes()
		{
			// Both are cleared first so that a second call does not duplicate entries.
			normTypes.Clear();
			comboBoxNorm.Properties.Items.Clear();
			foreach (Type t in builtNormTypes)
			{
				Norm n = (Norm)Activator.CreateInstance(t);
				normTypes[n.Description] = t;
				comboBoxNorm.Properties.Items.Add(n.Description);
			}
		}

		/// <summary>
		/// Makes desc the current norm with a new, empty building.
		/// </summary>
		private void setNorm(string desc)
		{
			// Global.norm must be set before ReadStdMatLists, which builds its file name from the
			// norm, and newBuilding must come last because it copies the standard lists just read
			// and asks this norm for the initial building.
			norm = (Norm)Activator.CreateInstance(normTypes[desc]);
			Global.norm = norm;
			norm.FillOptimizationList(ref optimizationList);
			ReadStdMatLists();
			// The check is only ever forced on, never off; newBuilding reads it right after, so
			// the new building takes the forced value.
			if (norm.singleFloorPlanOnly)
				singleFloorPlanCheck.Checked = true;
			xtraTabPagePartitionWalls.PageVisible = norm.hasPartitionWall;
			tabPageJoists.PageVisible = norm.hasJoist;
			// Import needs canImport and no disableImport; export needs only canImport.
			menuCalcItemImport.Enabled = norm.canImport && !norm.disableImport;
			menuCalcItemExport.Enabled = norm.canImport;
			menuCalcItemOptimize.Enabled = norm.canOptimize;
			menuCalcItemGlobals.Enabled = norm.canSettings;
			setNormControls();
			newBuilding();
		}

		/// <summary>
		/// Puts the norm's own data editors on the extended property pages.
		/// </summary>
		private void setNormControls()
		{
			setExtendedPage(xtraTabPageExtendedWallProperties, norm.GiveNormWallDataControl());
			setExtendedPage(xtraTabPageExtendedJoistProperties, norm.GiveNormJoistDataControl());
			setExtendedPage(xtraTabPageExtendedSlabProperties, norm.GiveNormSlabDataControl());
		}

		/// <summary>
		/// The old norm's control is always removed; the page stays hidden when the norm supplies
		/// no editor.
		/// </summary>
		private static void setExtendedPage(DevExpress.XtraTab.XtraTabPage page, Control c)
		{
			page.Controls.Clear();
			page.PageVisible = c != null;
			if (c == null)
				return;
			c.Dock = DockStyle.Fill;
			page.Controls.Add(c);
		}

		private void comboBoxNorm_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				string desc = comboBoxNorm.SelectedItem as string;
				// fileLoadMode is set while code changes the selection itself (loadBuilding, and
				// the revert below); without the guard the handler would call setNorm and replace
				// a building that was just loaded.
				if (desc == null || (norm != null && norm.Description == desc) || fileLoadMode)
					return;
				// The question is asked only when there are unsaved changes; any answer but Yes
				// puts the previous norm back in the combo.
				if (norm != null && needSave &&
					DialogResult.Yes != XtraMessageBox.Show(Text_MINEA_Main.MF_Question_Nachweis_aendern_sicher, Text_MINEA_Main.MF_QuestHeader_Nachweis_aendern_sicher, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				{
					fileLoadMode = true;
					comboBoxNorm.SelectedItem = norm.Description;
					fileLoadMode = false;
					return;
				}
				setNorm(desc);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Building

		/// <summary>
		/// Detaches the list boxes, refills the working material lists from the norm's standard
		/// lists and clears the report settings; showBuilding then binds the lists again. needSave
		/// is reset last, so a fresh building counts as unchanged.
		/// </summary>
		private void newBuilding()
		{
			building = norm.GiveInitBuilding();
			building.SingleFloorPlan = singleFloorPlanCheck.Checked;
			dataFile = null;
			bindMatLists(false);
			copyMatLists(Basics.matListsStd, Basics.matLists);
			Basics.extendedBuildingData.reportSettings.Clear();
			showBuilding();
			needSave = false;
		}

		/// <summary>
		/// Shows the current building: trees, lists, undo and title start afresh on floor 0.
		/// </summary>
		private void showBuilding()
		{
			Global.building = building;
			curFloor = 0;
			// One null layer per floor keeps backLayer's index in step with building.floors.
			backLayer = new List<BackgroundLayer>();
			foreach (Floor f in building.floors)
				backLayer.Add(null);
			fillBuildingTree();
			bindMatLists(true);
			Update_data();
			showFloor();
			ResetUndo();
			UpdateTitle();
			BestFit();
		}

		/// <summary>
		/// Fills the element trees and tool windows with the elements of curFloor.
		/// </summary>
		private void showFloor()
		{
			// curFloor must be a valid floor index; after showBuilding it is 0, so a building with
			// no floors fails here.
			Floor f = building.floors[curFloor];
			wallTree.ClearNodes();
			foreach (Wall w in f.walls)
				addWallToWallTree(w);
			joistTree.ClearNodes();
			foreach (Joist j in f.joists)
				addJoistToJoistTree(j);
			supportData.ClearNodes();
			foreach (Support s in f.supports)
				supportData.AppendNode(new object[] { string.Format(Text_Common.FormatString_Support_with_number, s.NameText), s.X, s.Y }, null);
			partitionWallTree.ClearNodes();
			foreach (PartitionWall w in f.partitionWalls)
				addPartitionWallToTree(w);
			slabData.ClearNodes();
			// Node 0 is always the edge polygon and node i+1 is opening i; with two openings there
			// are three nodes, and node 2 is opening 1.
			slabData.AppendNode(new object[] { Text_MINEA_Main.MF_SlabDataEntry_Randpolygon, null, null }, null);
			foreach (Polygon p in f.slab.openings)
				slabData.AppendNode(new object[] { Text_MINEA_Main.MF_SlabDataEntry_Oeffnung, null, null }, null);
			slabData.FocusedNode = null;
			updateAllTabTrees();
			bracedSlab.Checked = f.slab.IsBraced;
			wallDlg.wallList.DataSource = f.walls;
			joistDlg.joistList.DataSource = f.joists;
			supDlg.supportList.DataSource = f.supports;
			// The trees were just refilled with nothing selected, so there is nothing to delete
			// yet.
			deleteWall.Enabled = deleteJoist.Enabled = deleteSupport.Enabled = false;
			panelDraw.Invalidate();
		}

		private TreeListNode addWallToWallTree(Wall w)
		{
			// Each wall is a root row holding its name, with one child row for the start point and
			// one for the end point, each holding X and Y.
			TreeListNode root = wallTree.AppendNode(new object[] { string.Format(Text_Common.FormatString_Wall_with_number, w.NameText), null, null }, null);
			wallTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Startpunkt, w.X1, w.Y1 }, root);
			wallTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Endpunkt, w.X2, w.Y2 }, root);
			return root;
		}

		private TreeListNode addPartitionWallToTree(PartitionWall w)
		{
			TreeListNode root = partitionWallTree.AppendNode(new object[] { string.Format(Text_Common.FormatString_Wall_with_number, w.NameText), null, null }, null);
			partitionWallTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Startpunkt, w.X1, w.Y1 }, root);
			partitionWallTree.AppendNode(new object[] { Text_MINEA_Main.MF_WallTreeEntry_Endpunkt, w.X2, w.Y2 }, root);
			return root;
		}

		private void UpdateTitle()
		{
			// With titleText T, norm N and data file C:\x\a.bd, the title becomes "T - N - a.bd"
			// followed by titleSuffix; a missing part is left out with its separator.
			string file = string.IsNullOrEmpty(dataFile) ? "" : " - " + Path.GetFileName(dataFile);
			string desc = norm == null ? "" : " - " + norm.Description;
			Text = titleText + desc + file + titleSuffix;
		}

		/// <summary>
		/// Asks whether unsaved changes are to be saved; false when the user cancels.
		/// </summary>
		private bool askSave()
		{
			// Yes returns whatever saveBuilding returns, which is false if the file dialog is
			// cancelled or writing fails, so the caller stops; No returns true and Cancel returns
			// false.
			if (!needSave || building == null)
				return true;
			DialogResult r = XtraMessageBox.Show(Text_MINEA_Main.MF_Question_Aenderungen_speichern, Text_MINEA_Main.MsgBoxQuestionHeader_Sicher, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (r == DialogResult.Yes)
				return saveBuilding(false);
			return r == DialogResult.No;
		}

		/// <summary>
		/// Reports a failure only when a message was set; loadBuilding sets one on every failure
		/// path.
		/// </summary>
		private void loadBuilding(string filename)
		{
			bool success = true;
			string msg = "";
			loadBuilding(filename, false, ref success, ref msg);
			if (!success && msg != "")
				XtraMessageBox.Show(msg, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Reads a .bd file: the norm named in its header becomes the current norm, then the
		/// building, the material lists and the extended building data are read. In batch mode
		/// nothing is shown; success and msg tell the result.
		/// </summary>
		private void loadBuilding(string filename, bool batch, ref bool success, ref string msg)
		{
			Type t = null;
			string desc = null;
			// The name read from the file is compared with the short type name of each module, not
			// with its Description.
			string className = batchGetNormName(filename);
			foreach (KeyValuePair<string, Type> kv in normTypes)
				if (kv.Value.Name == className)
				{
					t = kv.Value;
					desc = kv.Key;
				}
			if (t == null)
			{
				success = false;
				msg = string.Format(Text_MINEA_Main.MF_ErrMsgFormat_Nachweistyp_nicht_unterstuetzt, className);
				return;
			}
			// fileLoadMode keeps comboBoxNorm_SelectedIndexChanged from reacting to the selection
			// set below; finally resets it on every path, including the early return inside the
			// try.
			fileLoadMode = true;
			try
			{
				// Switching norm runs newBuilding, so the previous building is replaced by an
				// empty one before the file is read.
				if (norm == null || norm.GetType() != t)
				{
					setNorm(desc);
					comboBoxNorm.SelectedItem = norm.Description;
				}
				Building b = norm.GiveInitBuilding();
				// Reading starts from the norm's initial building with its floors removed.
				b.floors.Clear();
				using (FileStream inFile = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					if (!b.Load(inFile))
					{
						success = false;
						msg = Text_MINEA_Main.MF_ErrMsg_Gebaeudedatei_laden;
						return;
					}
					// The working lists are reset to the norm's standard lists first, so a file
					// that ends after the building data gets the standard materials.
					bindMatLists(false);
					copyMatLists(Basics.matListsStd, Basics.matLists);
					// Each following part is read only while bytes remain, in the order
					// writeBuildingFile writes them.
					if (inFile.Position < inFile.Length)
						ReadBuildingMatLists(inFile);
					int changeCount = 0;
					if (inFile.Position < inFile.Length)
						ReadExtendedBuildingData(inFile, ref changeCount);
				}
				// The building field changes only after the whole stream has been read;
				// bindMaterials must run before showBuilding so that elements carry their
				// materials when shown.
				building = b;
				singleFloorPlanCheck.Checked = building.SingleFloorPlan;
				dataFile = filename;
				bindMaterials();
				showBuilding();
				needSave = false;
				success = true;
			}
			catch (Exception ex)
			{
				success = false;
				msg = ex.Message;
			}
			finally
			{
				fileLoadMode = false;
			}
		}

		/// <summary>
		/// Links the elements of the building with the materials of the lists by their ids.
		/// </summary>
		private void bindMaterials()
		{
			// An id with no match in its list leaves that element's Material null.
			foreach (Floor f in building.floors)
			{
				foreach (Wall w in f.walls)
					w.Material = (MaterialWall)Basics.matLists.materials.Find(m => m.Id == w.MaterialType);
				foreach (Joist j in f.joists)
					j.Material = (MaterialJoist)Basics.matLists.materialsJoist.Find(m => m.Id == j.MaterialType);
				foreach (Support s in f.supports)
					s.Material = (MaterialSupport)Basics.matLists.materialsSupport.Find(m => m.Id == s.MaterialType);
				// The top floor's slab takes its material from the roof list and all other floors
				// from the slab list; with three floors, floors[2] uses materialsRoof. The top
				// floor is found by reference.
				List<Material> slabMats = f == building.floors[building.floors.Count - 1] ? Basics.matLists.materialsRoof : Basics.matLists.materialsSlab;
				f.slab.Material = (MaterialSlab)slabMats.Find(m => m.Id == f.slab.MaterialType);
			}
		}

		/// <summary>
		/// Writes the building, then the material lists and the extended building data, to the
		/// data file; with saveAs or without a data file the user picks the file first.
		/// </summary>
		private bool saveBuilding(bool saveAs)
		{
			// Returns false when there is no building, saving is not allowed, the dialog is
			// cancelled or writing fails.
			if (building == null || !Global.AllowSave)
				return false;
			if (saveAs || string.IsNullOrEmpty(dataFile))
			{
				using (SaveFileDialog sfd = new SaveFileDialog())
				{
					sfd.Filter = Text_Common.FileDialogFilter_Gebaeudedateien;
					// The dialog opens on the current path, if there is one.
					sfd.FileName = dataFile ?? "";
					if (sfd.ShowDialog(this) != DialogResult.OK)
						return false;
					dataFile = sfd.FileName;
				}
			}
			try
			{
				writeBuildingFile(dataFile);
				needSave = false;
				UpdateTitle();
				return true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(Text_MINEA_Main.MF_ErrMsgPrefix_Speichern_fehlgeschlagen + ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// FileMode.Create empties an existing file; the three parts must stay in the order
		/// loadBuilding reads them.
		/// </summary>
		private void writeBuildingFile(string filename)
		{
			// The checkbox is the source of truth for SingleFloorPlan, so it is copied into the
			// building before saving.
			building.SingleFloorPlan = singleFloorPlanCheck.Checked;
			using (FileStream outFile = new FileStream(filename, FileMode.Create, FileAccess.Write))
			{
				building.Save(outFile, Building.baseFileVersion);
				WriteBuildingMatLists(outFile);
				WriteExtBdData(outFile, Basics.extendedBuildingData);
			}
		}

		#endregion

		#region Material lists

		private MaterialCollections ReadMatLists(FileStream inFile)
		{
			try
			{
				return (MaterialCollections)ReadXmlPart(inFile, typeof(MaterialCollections));
			}
			catch (Exception ex)
			{
				// Any read or parse error reaches the caller as an IOException with a fixed
				// message, with the original exception kept as its inner exception.
				throw new IOException(Text_MINEA_Main.FileIOReadMatsExcText_Eigenschaftstypen_lesen, ex);
			}
		}

		private ExtendedBuildingData ReadExtBdData(FileStream inFile, ref int changeCount)
		{
			try
			{
				// changeCount is always reported as 0 here.
				changeCount = 0;
				return (ExtendedBuildingData)ReadXmlPart(inFile, typeof(ExtendedBuildingData));
			}
			catch (Exception ex)
			{
				throw new IOException(Text_MINEA_Main.FileIOReadExtBdDataExcText_konnte_nicht_laden, ex);
			}
		}

		/// <summary>
		/// Reads one XML document of the given type from the stream's position. The documents
		/// follow each other in the file, so the part ends at the closing tag of its root element,
		/// and the stream is left just after it.
		/// </summary>
		private static object ReadXmlPart(FileStream inFile, Type type)
		{
			// All remaining bytes are read because the part's length is not stored; the end is
			// found by searching for the root's closing tag.
			long start = inFile.Position;
			byte[] rest = new byte[inFile.Length - start];
			int read = 0;
			while (read < rest.Length)
				read += inFile.Read(rest, read, rest.Length - read);
			// For ExtendedBuildingData the pattern is the 23 bytes of "</ExtendedBuildingData>";
			// if it starts at offset 100, end becomes 123, only bytes 0 to 122 are deserialized,
			// and the stream is left at start + 123.
			byte[] endTag = Encoding.UTF8.GetBytes("</" + type.Name + ">");
			int end = indexOf(rest, endTag);
			// When no closing tag is found, all of the rest is deserialized and the stream is left
			// at its end.
			end = end < 0 ? rest.Length : end + endTag.Length;
			inFile.Position = start + end;
			using (MemoryStream ms = new MemoryStream(rest, 0, end))
				return new XmlSerializer(type, Basics.AvailableMats).Deserialize(ms);
		}

		/// <summary>
		/// Simple byte search returning the first match; when the pattern is longer than the data
		/// the loop never runs and -1 is returned.
		/// </summary>
		private static int indexOf(byte[] data, byte[] pattern)
		{
			for (int i = 0; i <= data.Length - pattern.Length; i++)
			{
				int k = 0;
				while (k < pattern.Length && data[i + k] == pattern[k])
					k++;
				if (k == pattern.Length)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Reads the norm's standard materials (UserPath\{norm}_stdMats.xml) if the file exists.
		/// </summary>
		private void ReadStdMatLists()
		{
			// Without the file, empty collections are copied, so the standard lists end up empty;
			// read errors are not caught here and reach setNorm's caller.
			MaterialCollections std = new MaterialCollections();
			string file = string.Format(MaterialCollectionPerNorm, norm.NormClassName);
			if (File.Exists(file))
			{
				using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
					std = ReadMatLists(fs);
			}
			copyMatLists(std, Basics.matListsStd);
		}

		/// <summary>
		/// Errors are shown to the user and not passed on.
		/// </summary>
		private void WriteStdMatLists()
		{
			try
			{
				using (FileStream fs = new FileStream(string.Format(MaterialCollectionPerNorm, norm.NormClassName), FileMode.Create, FileAccess.Write))
					WriteMatLists(fs, Basics.matListsStd);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Replaces the contents of the lists of to with copies of those of from; the list objects
		/// stay, since the list boxes are bound to them.
		/// </summary>
		private static void copyMatLists(MaterialCollections from, MaterialCollections to)
		{
			copyMats(from.materials, to.materials);
			copyMats(from.materialsJoist, to.materialsJoist);
			copyMats(from.materialsSupport, to.materialsSupport);
			copyMats(from.materialsSlab, to.materialsSlab);
			copyMats(from.materialsRoof, to.materialsRoof);
		}

		private static void copyMats(List<Material> from, List<Material> to)
		{
			// Each material is copied through its own runtime type's constructor that takes a
			// material; a type without one makes Activator throw. The copies are made before the
			// Clear, so from and to may be the same list.
			List<Material> copies = from.ConvertAll(m => (Material)Activator.CreateInstance(m.GetType(), m));
			to.Clear();
			to.AddRange(copies);
		}

		/// <summary>
		/// Binds the material list boxes to the lists, or (bind false) detaches them before the
		/// lists are refilled.
		/// </summary>
		private void bindMatLists(bool bind)
		{
			bindList(listBoxMaterial, bind ? Basics.matLists.materials : null);
			bindList(listBoxPartitionMaterial, bind ? Basics.matLists.materials : null);
			bindList(listBoxJoistMaterial, bind ? Basics.matLists.materialsJoist : null);
			bindList(listBoxSupMaterial, bind ? Basics.matLists.materialsSupport : null);
			bindList(listBoxSlabMaterial, bind ? Basics.matLists.materialsSlab : null);
			bindList(listBoxRoofMaterial, bind ? Basics.matLists.materialsRoof : null);
		}

		/// <summary>
		/// internalUpdate is saved and restored rather than set to false, so a call made during an
		/// outer internal update keeps that state; handlers can use it to ignore selection changes
		/// made here.
		/// </summary>
		private void bindList(ListBoxControl box, List<Material> list)
		{
			bool iu = internalUpdate;
			internalUpdate = true;
			// The selection is removed before the source is detached.
			if (list == null)
				box.SelectedIndex = -1;
			else
				box.BindingContext = new BindingContext(); // the list has no change events: a new position keeper
			box.DataSource = list;
			if (list != null)
			{
				box.DisplayMember = "Name";
				box.ValueMember = "Id";
				// After binding, no material is preselected.
				box.SelectedIndex = -1;
			}
			internalUpdate = iu;
		}

		#endregion

		#region Settings files

		private void ReadIniFile()
		{
			try
			{
				// A missing or unreadable file falls back to default options with a warning;
				// WriteIniFile lets its errors through.
				using (FileStream fs = new FileStream(IniFile, FileMode.Open, FileAccess.Read))
					options = (Options)new XmlSerializer(typeof(Options)).Deserialize(fs);
			}
			catch (Exception)
			{
				options = new Options();
				XtraMessageBox.Show(Text_MINEA_Main.FileIOReadIniMsg_Standardwerte, Text_MINEA_Main.FileIOReadIniErrMsgHeader_Datei_fehlerhaft, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void WriteIniFile()
		{
			using (FileStream fs = new FileStream(IniFile, FileMode.Create, FileAccess.Write))
				new XmlSerializer(typeof(Options)).Serialize(fs, options);
		}

		private void ReadUserSettings()
		{
			UserSettings.LoadSettingsFile(ref userSettings);
		}

		/// <summary>
		/// Puts the user settings into the tool windows, grid and drawing options.
		/// </summary>
		private void ApplyUserSettings()
		{
			UserSettings s = userSettings;
			// A stored position of 0,0 counts as not set, and so does an empty size.
			if (s.wallWindowPosition != System.Drawing.Point.Empty)
				wallDlg.Location = s.wallWindowPosition;
			if (s.joistWindowPosition != System.Drawing.Point.Empty)
				joistDlg.Location = s.joistWindowPosition;
			if (s.supportWindowPosition != System.Drawing.Point.Empty)
				supDlg.Location = s.supportWindowPosition;
			if (!s.wallWindowSize.IsEmpty) wallDlg.Size = s.wallWindowSize;
			if (!s.joistWindowSize.IsEmpty) joistDlg.Size = s.joistWindowSize;
			if (!s.supportWindowSize.IsEmpty) supDlg.Size = s.supportWindowSize;
			WallListVisible = s.wallWindow;
			// The joist window is shown only when it was open and showJoistControls also allows
			// it.
			JoistListVisible = s.joistWindow && showJoistControls();
			SupportListVisible = s.supportWindow;
			mouseGrid.EditValue = s.gridSize;
			mouseGridActivator.Down = s.gridActivated;
			angleLengthEdit.EditValue = s.snapLength;
			snapAngle.EditValue = s.snapAngle;
			optionDrawFloor = s.optionDrawFloor;
			optionDrawWallPoint = s.optionDrawWallPoint;
			optionDrawOpeningPoint = s.optionDrawOpeningPoint;
			optionDrawEdgePolyPoint = s.optionDrawEdgePolyPoint;
			optionDrawWallAxis = s.optionDrawWallAxis;
			optionDrawJoistPoint = s.optionDrawJoistPoint;
			optionDrawJoistAxis = s.optionDrawJoistAxis;
			allFloorsWallCheck.Checked = s.wallCheck;
			allFloorsJoistCheck.Checked = s.joistCheck;
			allFloorsSupportCheck.Checked = s.supportCheck;
			allFloorsSlabCheck.Checked = s.slabCheck;
			panelDraw.Invalidate();
		}

		public void SaveUserSettings()
		{
			UserSettings s = userSettings;
			s.wallWindow = WallListVisible;
			s.wallWindowPosition = wallDlg.Location;
			s.wallWindowSize = wallDlg.Size;
			s.joistWindow = JoistListVisible;
			s.joistWindowPosition = joistDlg.Location;
			s.joistWindowSize = joistDlg.Size;
			s.supportWindow = SupportListVisible;
			s.supportWindowPosition = supDlg.Location;
			s.supportWindowSize = supDlg.Size;
			s.gridSize = gridSize;
			s.gridActivated = mouseGridActivator.Down;
			s.snapLength = snapAngleLength;
			s.snapAngle = mouseSnapAngle;
			s.optionDrawFloor = optionDrawFloor;
			s.optionDrawWallPoint = optionDrawWallPoint;
			s.optionDrawOpeningPoint = optionDrawOpeningPoint;
			s.optionDrawEdgePolyPoint = optionDrawEdgePolyPoint;
			s.optionDrawWallAxis = optionDrawWallAxis;
			s.optionDrawJoistPoint = optionDrawJoistPoint;
			s.optionDrawJoistAxis = optionDrawJoistAxis;
			s.wallCheck = allFloorsWallCheck.Checked;
			s.joistCheck = allFloorsJoistCheck.Checked;
			s.supportCheck = allFloorsSupportCheck.Checked;
			s.slabCheck = allFloorsSlabCheck.Checked;
			UserSettings.SaveSettingsFile(s);
		}

		public void ResetWindowPositions()
		{
			// Each dialog is placed 18 pixels inside the form's right edge and stacked above the
			// bottom by 280, 510 and 740 pixels; with Bottom 1000 and a wall dialog 200 high, its
			// top is 520.
			wallDlg.Location = new System.Drawing.Point(this.Right - wallDlg.Width - 18, this.Bottom - wallDlg.Height - 280);
			joistDlg.Location = new System.Drawing.Point(this.Right - joistDlg.Width - 18, this.Bottom - joistDlg.Height - 740);
			supDlg.Location = new System.Drawing.Point(this.Right - supDlg.Width - 18, this.Bottom - supDlg.Height - 510);
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// In single batch mode the form closes without asking; otherwise cancelling the save
			// question keeps it open.
			if (!Global.singleBatchMode && !askSave())
			{
				e.Cancel = true;
				return;
			}
			// Settings are saved only once the tool windows exist.
			if (wallDlg != null)
				SaveUserSettings();
		}

		#endregion

		#region Licence

		/// <summary>
		/// Shows the licence state: demo or expired in the title, the debug menu and saving. The
		/// calculation of a norm that is not activated is refused when it is started.
		/// </summary>
		private void UpdateFromLicense()
		{
			titleSuffix = "";
			// Demo takes precedence over expiry; only the date parts are compared, so an
			// ExpireDate of today still counts as valid and yesterday's shows the expired suffix.
			if (Global.IsDemo)
				titleSuffix = " - " + Text_MINEA_Main.MF_TitleSuffix_Demomodus;
			else if (Global.Expires && Global.ExpireDate.Date < DateTime.Today)
				titleSuffix = " - " + Text_MINEA_Main.MF_TitleSuffix_Abgelaufen;
			menuDebug.Visibility = Global.IsDebug ? BarItemVisibility.Always : BarItemVisibility.Never;
			menuDateiItemSave.Enabled = Global.AllowSave;
			menuDateiItemSaveAs.Enabled = Global.AllowSave;
			UpdateTitle();
		}

		private void InitEducation()
		{
			// These menus are hidden through Visibility, while setNorm changes only Enabled, so
			// they stay hidden whichever norm is chosen later.
			titleText = Text_MINEA_Main.MINEA_Education__Version;
			menuDebug.Visibility = BarItemVisibility.Never;
			menuCalcItemImport.Visibility = BarItemVisibility.Never;
			menuCalcItemExport.Visibility = BarItemVisibility.Never;
			menuCalcItemOptimize.Visibility = BarItemVisibility.Never;
			UpdateTitle();
		}

		#endregion

		#region SAF import

		/// <summary>
		/// Reads a SAF workbook into a new building of the current norm and shows it.
		/// </summary>
		private void BatchImport_SAFFile(string filename)
		{
			try
			{
				// The list boxes are detached first; bindMaterials and showBuilding bind the lists
				// again after a successful import.
				bindMatLists(false);
				Building b = SAFImport.FromSAF(filename, norm);
				if (b == null)
					return;
				building = b;
				singleFloorPlanCheck.Checked = building.SingleFloorPlan;
				// The imported building has no file yet, so the first save asks for a name, and
				// needSave marks it as unsaved.
				dataFile = null;
				bindMaterials();
				showBuilding();
				needSave = true;
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#endregion
	}
}
