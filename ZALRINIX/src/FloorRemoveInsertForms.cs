/*
 * Two modal floor dialogs whose results the caller reads through properties once the dialog
 * closes. FloorRemoveForm fills a multi-select list with one entry per floor and preselects the
 * topmost delCount floors. It accepts OK only when exactly delCount floors are selected, and it
 * enables the roof check box only while the top floor is among them. FloorInsertForm fills three
 * combo boxes and turns their indexes into the insert position and the 0-based floor and slab
 * numbers, with -1 for none.
 */
using System;

namespace ZALRINIX
{
	/// <summary>
	/// Summary description for FloorRemoveForm.
	/// </summary>
	public class FloorRemoveForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton ok;
		private DevExpress.XtraEditors.LabelControl labelRemoveFloors;
		private DevExpress.XtraEditors.ListBoxControl listBoxFloors;
		private DevExpress.XtraEditors.CheckEdit checkKeepRoofMat;
		private DevExpress.XtraEditors.LabelControl labelCount;
		/// <summary>
		/// Required selection size; ok_Click keeps the dialog open until the count of selected
		/// floors equals it.
		/// </summary>
		private int delCount;

		public FloorRemoveForm()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public FloorRemoveForm(int floorCount, int delCount)
		{
			InitializeComponent();
			Global.SetScale(this);

			// The designer adds eight resource items; they are replaced by one entry per floor,
			// numbered from 1.
			listBoxFloors.Items.Clear();
			for (int i = 1; i <= floorCount; i++)
				listBoxFloors.Items.Add(string.Format(Properties.Text_Common.FormatString_Floor_with_number, i));

			labelCount.Text = string.Format(Properties.Text_MINEA_Main.FloorRemoveForm_Format_delCount, delCount);
			this.delCount = delCount;

			// Deselects all, then selects the last delCount entries, e.g. floorCount 5 and
			// delCount 2 select indexes 3 and 4.
			for (int i = 0; i < floorCount; i++)
				listBoxFloors.SetSelected(i, false);
			for (int i = floorCount - 1; i >= floorCount - delCount; i--)
				listBoxFloors.SetSelected(i, true);

			// Dachlast ist nicht verfuegbar, solange nicht das letzte Stockwerk geloescht wird!
			checkKeepRoofMat.Enabled = listBoxFloors.SelectedIndices.Contains(listBoxFloors.ItemCount - 1);
		}

		public DevExpress.XtraEditors.BaseListBoxControl.SelectedIndexCollection FloorNrs
		{
			get { return listBoxFloors.SelectedIndices; }
		}

		public bool KeepRoofMat
		{
			// Keep roof: wenn letztes Stockwerk NICHT geloescht wird, dann ist die Einstellung egal,
			// sonst ist sie so, wie der Benutzer es beim Loeschen des letzten Stockwerks einstellt
			get { return !listBoxFloors.SelectedIndices.Contains(listBoxFloors.ItemCount - 1) || checkKeepRoofMat.Checked; }
		}

		/// <summary>
		/// Repeats the constructor's rule on every selection change, so the check box is only
		/// usable while the top floor is selected.
		/// </summary>
		private void listBoxFloors_SelectedIndexChanged(object sender, EventArgs e)
		{
			checkKeepRoofMat.Enabled = listBoxFloors.SelectedIndices.Contains(listBoxFloors.ItemCount - 1);
		}

		private void ok_Click(object sender, System.EventArgs e)
		{
			// On a wrong count a warning is shown and DialogResult stays unset, so the dialog
			// remains open; this ok button has no DialogResult of its own.
			if (listBoxFloors.SelectedIndices.Count != delCount)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(string.Format(Properties.Text_MINEA_Main.FloorRemoveForm_ErrMsg_falsche_Anzahl, delCount), Properties.Text_MINEA_Main.FloorRemoveForm_ErrMsgHeader_falsche_Anzahl, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorRemoveForm));
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.labelRemoveFloors = new DevExpress.XtraEditors.LabelControl();
			this.listBoxFloors = new DevExpress.XtraEditors.ListBoxControl();
			this.checkKeepRoofMat = new DevExpress.XtraEditors.CheckEdit();
			this.labelCount = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.listBoxFloors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkKeepRoofMat.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ok
			// 
			resources.ApplyResources(this.ok, "ok");
			this.ok.Name = "ok";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// labelRemoveFloors
			// 
			this.labelRemoveFloors.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelRemoveFloors, "labelRemoveFloors");
			this.labelRemoveFloors.Name = "labelRemoveFloors";
			// 
			// listBoxFloors
			// 
			this.listBoxFloors.Items.AddRange(new object[] {
														resources.GetString("listBoxFloors.Items"),
														resources.GetString("listBoxFloors.Items1"),
														resources.GetString("listBoxFloors.Items2"),
														resources.GetString("listBoxFloors.Items3"),
														resources.GetString("listBoxFloors.Items4"),
														resources.GetString("listBoxFloors.Items5"),
														resources.GetString("listBoxFloors.Items6"),
														resources.GetString("listBoxFloors.Items7")});
			resources.ApplyResources(this.listBoxFloors, "listBoxFloors");
			this.listBoxFloors.Name = "listBoxFloors";
			this.listBoxFloors.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.listBoxFloors.SelectedIndexChanged += new System.EventHandler(this.listBoxFloors_SelectedIndexChanged);
			// 
			// checkKeepRoofMat
			// 
			resources.ApplyResources(this.checkKeepRoofMat, "checkKeepRoofMat");
			this.checkKeepRoofMat.Name = "checkKeepRoofMat";
			this.checkKeepRoofMat.Properties.Appearance.Options.UseTextOptions = true;
			this.checkKeepRoofMat.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.checkKeepRoofMat.Properties.Caption = resources.GetString("checkKeepRoofMat.Properties.Caption");
			// 
			// labelCount
			// 
			this.labelCount.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelCount, "labelCount");
			this.labelCount.Name = "labelCount";
			// 
			// FloorRemoveForm
			// 
			this.AcceptButton = this.ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.labelCount);
			this.Controls.Add(this.checkKeepRoofMat);
			this.Controls.Add(this.listBoxFloors);
			this.Controls.Add(this.labelRemoveFloors);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloorRemoveForm";
			((System.ComponentModel.ISupportInitialize)(this.listBoxFloors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkKeepRoofMat.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Summary description for FloorInsertForm.
	/// </summary>
	public class FloorInsertForm : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton ok;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxFloorNr;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxSlabNr;
		private DevExpress.XtraEditors.LabelControl labelFloorNr;
		private DevExpress.XtraEditors.LabelControl labelSlabNr;
		private DevExpress.XtraEditors.LabelControl labelInsertFloor;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxInsertFloor;
		private DevExpress.XtraEditors.LabelControl labelCaption;

		public FloorInsertForm()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public FloorInsertForm(int floorCount)
		{
			InitializeComponent();
			Global.SetScale(this);

			// Each combo box starts with a fixed first entry, so entry k > 0 stands for floor k.
			// The getters map it to the 0-based index k-1.
			comboBoxInsertFloor.Properties.Items.Add(Properties.Text_MINEA_Main.FloorInsertComboBoxInsertFloor_Entry_Grund);
			comboBoxSlabNr.Properties.Items.Add(Properties.Text_MINEA_Main.FloorSelectionComboBoxSlabNr_Entry_keins);
			comboBoxFloorNr.Properties.Items.Add(Properties.Text_MINEA_Main.FloorSelectionComboBoxSlabNr_Entry_keins);
			for (int i = 1; i <= floorCount; i++)
			{
				comboBoxSlabNr.Properties.Items.Add(i);
				comboBoxFloorNr.Properties.Items.Add(i);
				comboBoxInsertFloor.Properties.Items.Add(i);
			}
			// Drops the last number from the slab list, so only slabs 1 to floorCount-1 are
			// offered, e.g. floorCount 3 gives none, 1, 2.
			comboBoxSlabNr.Properties.Items.RemoveAt(comboBoxSlabNr.Properties.Items.Count - 1);
			// Preselects slab 1 when it exists. With floorCount 1 the list holds only "none" after
			// the removal, so "none" is preselected.
			if (floorCount >= 2)
				comboBoxSlabNr.SelectedIndex = 1;
			else
				comboBoxSlabNr.SelectedIndex = 0;
			// Preselects floor 1, which assumes floorCount is at least 1. The insert position is
			// the last entry, index floorCount.
			comboBoxFloorNr.SelectedIndex = 1;
			comboBoxInsertFloor.SelectedIndex = floorCount;
		}

		// Ergebnis: -1 ohne Auswahl, sonst:
		// Einfuegepunkt: eingefuegtes Stockw. bekommt i-ten Index; z.B.: 0 = im Erdgeschoss, n = im n-ten OG
		public int InsertFloorAt {
			// Index 0 is a real insert position here and is returned unchanged; only an empty
			// selection gives -1.
			get { return (comboBoxInsertFloor.SelectedIndex >= 0) ? comboBoxInsertFloor.SelectedIndex : -1; }
		}

		// Ergebnis: -1 bei keinem oder ohne Auswahl,
		//           sonst 0-basierter Index
		public int FloorNr {
			// Index 0 is the "none" entry and, like no selection, yields -1; index k yields k-1.
			get { return (comboBoxFloorNr.SelectedIndex > 0) ? comboBoxFloorNr.SelectedIndex-1 : -1; }
		}

		// Ergebnis: -1 bei keinem oder ohne Auswahl,
		//           sonst 0-basierter Index
		public int SlabNr {
			// Same mapping as FloorNr, over the shortened slab list.
			get { return (comboBoxSlabNr.SelectedIndex > 0) ? comboBoxSlabNr.SelectedIndex-1 : -1; }
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorInsertForm));
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxFloorNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxSlabNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelFloorNr = new DevExpress.XtraEditors.LabelControl();
			this.labelSlabNr = new DevExpress.XtraEditors.LabelControl();
			this.labelInsertFloor = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxInsertFloor = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelCaption = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFloorNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSlabNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxInsertFloor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ok
			// 
			resources.ApplyResources(this.ok, "ok");
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Name = "ok";
			// 
			// comboBoxFloorNr
			// 
			resources.ApplyResources(this.comboBoxFloorNr, "comboBoxFloorNr");
			this.comboBoxFloorNr.Name = "comboBoxFloorNr";
			this.comboBoxFloorNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxFloorNr.Properties.Buttons"))))});
			// 
			// comboBoxSlabNr
			// 
			resources.ApplyResources(this.comboBoxSlabNr, "comboBoxSlabNr");
			this.comboBoxSlabNr.Name = "comboBoxSlabNr";
			this.comboBoxSlabNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxSlabNr.Properties.Buttons"))))});
			// 
			// labelFloorNr
			// 
			this.labelFloorNr.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelFloorNr, "labelFloorNr");
			this.labelFloorNr.Name = "labelFloorNr";
			// 
			// labelSlabNr
			// 
			this.labelSlabNr.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelSlabNr, "labelSlabNr");
			this.labelSlabNr.Name = "labelSlabNr";
			// 
			// labelInsertFloor
			// 
			this.labelInsertFloor.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelInsertFloor, "labelInsertFloor");
			this.labelInsertFloor.Name = "labelInsertFloor";
			// 
			// comboBoxInsertFloor
			// 
			resources.ApplyResources(this.comboBoxInsertFloor, "comboBoxInsertFloor");
			this.comboBoxInsertFloor.Name = "comboBoxInsertFloor";
			this.comboBoxInsertFloor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																													new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxInsertFloor.Properties.Buttons"))))});
			// 
			// labelCaption
			// 
			this.labelCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.labelCaption, "labelCaption");
			this.labelCaption.Name = "labelCaption";
			// 
			// FloorInsertForm
			// 
			this.AcceptButton = this.ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.labelCaption);
			this.Controls.Add(this.labelInsertFloor);
			this.Controls.Add(this.comboBoxInsertFloor);
			this.Controls.Add(this.labelSlabNr);
			this.Controls.Add(this.labelFloorNr);
			this.Controls.Add(this.comboBoxSlabNr);
			this.Controls.Add(this.comboBoxFloorNr);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloorInsertForm";
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFloorNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSlabNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxInsertFloor.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
