/*
 * A modal lookup dialog that searches a wind and snow database by municipality name or postal
 * code, optionally limited to the state picked in a combo box. Showing the form, editing the
 * search text and changing the state each rerun Init. Init fills the shared list res and binds at
 * most ten wrapped rows to the tree list. Focusing a row copies the entry at the same index in res
 * into selection, which callers read through Selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using WindSnowDBJson;

namespace ZALRINIX
{
	public class WindZoneDialog_2020 : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Null when the last search found nothing or the focused node's Id falls outside res.
		/// </summary>
		private WindSnowDBJson.EntryGemeinden selection;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControlBundesland;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBundesland;
		private DevExpress.XtraEditors.TextEdit textEditSearch;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;
		private DevExpress.XtraEditors.LabelControl labelControlSearch;
		private DevExpress.XtraTreeList.TreeList treeListWindData;
		private DevExpress.XtraEditors.LabelControl labelControlNote;

        public WindZoneDialog_2020()
		{
			InitializeComponent();
			try
			{
				// If this throws, the form still opens, and later searches use the same windDb
				// instance.
				this.windDb.Init(Global.st2, Global.st);
			}
			catch (Exception)
			{
				
			}
		}

		//*** Getter ***//
		public WindSnowDBJson.EntryGemeinden Selection
		{
			get { return this.selection; }
		}


		//*** Private Methods ***//
		private void Init()
		{
			try
			{
				// Combo index 0 and "no selection" (-1) both become an empty state filter; any
				// other index passes the item text.
				string bundesland = comboBoxEditBundesland.SelectedIndex > 0 ? comboBoxEditBundesland.SelectedItem.ToString() : "";
				if (comboBoxEditBundesland.SelectedIndex <= 0)
				{
					bundesland = "";
				}

				this.res = null;
				// Only exactly empty text takes this path. Whitespace-only text trims to "",
				// splits to nothing, and searches with pc = gem = "".
				if (this.textEditSearch.Text == "")
				{
					this.res = this.windDb.QueryFirst(bundesland);
				}
				else
				{
					string s = this.textEditSearch.Text.Trim();
					// For "10115 Berlin Mitte", pc = "10115" and gem = "Berlin Mitte". For
					// "Berlin" or "10115" alone, pc and gem both stay the whole string.
					string[] pc_and_gemeinde = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

					string pc = s;
					string gem = s;
					if (pc_and_gemeinde.Length > 1 && isDigits(pc_and_gemeinde[0]))
					{
						pc = pc_and_gemeinde[0];
						gem = pc_and_gemeinde[1];
						for (int i = 2; i < pc_and_gemeinde.Length; i++)
						{
							gem += " " + pc_and_gemeinde[i];
						}
					}

					List<EntryGemeinden> g_results = this.windDb.QueryGemeinde(bundesland, gem);
					List<EntryGemeinden> p_results = this.windDb.QueryPlz(bundesland, pc);


					this.res = new List<EntryGemeinden>();
					// With a single term, postal-code hits come first and name hits follow
					// unfiltered, so the same entry can appear twice.
					if (pc == gem)
					{
						this.res.AddRange(p_results);
						this.res.AddRange(g_results);
					}
					else
					{
						this.res.AddRange(p_results);
						List<EntryGemeinden> gs = new List<EntryGemeinden>();
						foreach (EntryGemeinden g in g_results)
						{
							bool alreadyExists = false;
							foreach (EntryGemeinden p in p_results)
							{
								if (p.Gemeinde == g.Gemeinde && p.PLZ == g.PLZ)
								{
									alreadyExists = true;
								}
							}
							// A name hit is kept only if it is not a postal hit with equal
							// Gemeinde and PLZ, and its PLZ contains pc. For example, pc "101"
							// keeps PLZ "10115".
							if (!alreadyExists && g.PLZ.Contains(pc))
							{
								gs.Add(g);
							}
						}
						this.res.AddRange(gs);
					}
				}

				List<DbEntry> db_results = new List<DbEntry>();
				foreach (EntryGemeinden entry in this.res)
				{
					db_results.Add(new DbEntry(entry));
				}

				bool tooMuchResults = false;
				if (db_results.Count > 10)
				{
					tooMuchResults = true;
					// res.Count equals db_results.Count here, because each entry was wrapped once.
					// res keeps every match, so for the shown rows node order still matches res
					// indexes.
					db_results.RemoveRange(10, this.res.Count - 10);
				}

				if (tooMuchResults)
				{
					this.labelControlNote.Visible = true;
				}
				else
				{
					this.labelControlNote.Visible = false;
				}

				this.treeListWindData.DataSource = db_results;
				this.treeListWindData.RefreshDataSource();



				if (db_results.Count > 0)
				{
					// Focusing the first row lets treeListWindData_FocusedNodeChanged set
					// selection from res[0].
					this.treeListWindData.FocusedNode = this.treeListWindData.Nodes[0];
				}
				else
				{
					this.selection = null;
				}
			}
			catch (Exception)
			{

			}
        }

		/// <summary>
		/// XOR with '0' maps '0'..'9' to 0..9, and every other char to a value above 9. For
		/// example, ':' gives 10 and 'A' gives 0x71.
		/// </summary>
		private bool isDigits(string s)
		{
			if (s == null || s == "")
				return false;

			for (int i = 0; i < s.Length; i++)
			{
				if ((s[i] ^ '0') > 9)
					return false;
			}
			return true;
		}


		//*** Eventhandler ***//
		private void WindZoneDialog_2020_Shown(object sender, EventArgs e)
		{
			try
			{
				this.Init();
			}
			catch (Exception)
			{

			}
        }

        private void textEditSearch_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.Init();
            }
            catch (Exception)
            {

            }
        }

        private void comboBoxEditBundesland_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Init();
            }
            catch (Exception)
            {

            }
        }

        private void treeListWindData_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // The node Id serves as the index into res, so rows must keep the order of the
                // bound list.
                int selected = this.treeListWindData.FocusedNode.Id;
                if (selected >= 0 && this.res != null && this.res.Count > 0 && selected < this.res.Count)
                {
                    this.selection = this.res[selected];
                }
                else
                {
                    this.selection = null;
                }
            }
            catch (Exception)
            {

            }
        }

        private void treeListWindData_ColumnChanged(object sender, ColumnChangedEventArgs e)
        {
            try
            {
                // Replaces the caption taken from the property name with a German label that
                // includes the unit.
                if (e.Column.FieldName == "HueNN")
                {
                    e.Column.Caption = "Höhe über NN [m]";
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generierter Code
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindZoneDialog_2020));
			this.labelControlBundesland = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditBundesland = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlSearch = new DevExpress.XtraEditors.LabelControl();
			this.treeListWindData = new DevExpress.XtraTreeList.TreeList();
			this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBundesland.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindData)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlBundesland
			// 
			resources.ApplyResources(this.labelControlBundesland, "labelControlBundesland");
			this.labelControlBundesland.Name = "labelControlBundesland";
			// 
			// comboBoxEditBundesland
			// 
			resources.ApplyResources(this.comboBoxEditBundesland, "comboBoxEditBundesland");
			this.comboBoxEditBundesland.Name = "comboBoxEditBundesland";
			this.comboBoxEditBundesland.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditBundesland.Properties.Buttons"))))});
			this.comboBoxEditBundesland.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditBundesland.Properties.Items"),
            resources.GetString("comboBoxEditBundesland.Properties.Items1"),
            resources.GetString("comboBoxEditBundesland.Properties.Items2"),
            resources.GetString("comboBoxEditBundesland.Properties.Items3"),
            resources.GetString("comboBoxEditBundesland.Properties.Items4"),
            resources.GetString("comboBoxEditBundesland.Properties.Items5"),
            resources.GetString("comboBoxEditBundesland.Properties.Items6"),
            resources.GetString("comboBoxEditBundesland.Properties.Items7"),
            resources.GetString("comboBoxEditBundesland.Properties.Items8"),
            resources.GetString("comboBoxEditBundesland.Properties.Items9"),
            resources.GetString("comboBoxEditBundesland.Properties.Items10"),
            resources.GetString("comboBoxEditBundesland.Properties.Items11"),
            resources.GetString("comboBoxEditBundesland.Properties.Items12"),
            resources.GetString("comboBoxEditBundesland.Properties.Items13"),
            resources.GetString("comboBoxEditBundesland.Properties.Items14"),
            resources.GetString("comboBoxEditBundesland.Properties.Items15"),
            resources.GetString("comboBoxEditBundesland.Properties.Items16")});
			this.comboBoxEditBundesland.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditBundesland.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBundesland_SelectedIndexChanged);
			// 
			// textEditSearch
			// 
			resources.ApplyResources(this.textEditSearch, "textEditSearch");
			this.textEditSearch.Name = "textEditSearch";
			this.textEditSearch.EditValueChanged += new System.EventHandler(this.textEditSearch_EditValueChanged);
			// 
			// simpleButtonCancel
			// 
			resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.ImageOptions.Image")));
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			// 
			// simpleButtonAccept
			// 
			resources.ApplyResources(this.simpleButtonAccept, "simpleButtonAccept");
			this.simpleButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.ImageOptions.Image")));
			this.simpleButtonAccept.Name = "simpleButtonAccept";
			// 
			// labelControlSearch
			// 
			resources.ApplyResources(this.labelControlSearch, "labelControlSearch");
			this.labelControlSearch.Name = "labelControlSearch";
			// 
			// treeListWindData
			// 
			resources.ApplyResources(this.treeListWindData, "treeListWindData");
			this.treeListWindData.Name = "treeListWindData";
			this.treeListWindData.OptionsBehavior.Editable = false;
			this.treeListWindData.OptionsBehavior.ReadOnly = true;
			this.treeListWindData.OptionsCustomization.AllowBandMoving = false;
			this.treeListWindData.OptionsCustomization.AllowColumnMoving = false;
			this.treeListWindData.OptionsCustomization.AllowColumnResizing = false;
			this.treeListWindData.OptionsCustomization.AllowFilter = false;
			this.treeListWindData.OptionsCustomization.AllowSort = false;
			this.treeListWindData.OptionsFilter.AllowFilterEditor = false;
			this.treeListWindData.OptionsView.ShowButtons = false;
			this.treeListWindData.OptionsView.ShowHierarchyIndentationLines = DevExpress.Utils.DefaultBoolean.True;
			this.treeListWindData.OptionsView.ShowIndicator = false;
			this.treeListWindData.OptionsView.ShowRoot = false;
			this.treeListWindData.ColumnChanged += new DevExpress.XtraTreeList.ColumnChangedEventHandler(this.treeListWindData_ColumnChanged);
			this.treeListWindData.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListWindData_FocusedNodeChanged);
			// 
			// labelControlNote
			// 
			resources.ApplyResources(this.labelControlNote, "labelControlNote");
			this.labelControlNote.Appearance.BackColor = System.Drawing.Color.White;
			this.labelControlNote.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControlNote.Appearance.Font")));
			this.labelControlNote.Appearance.Options.UseBackColor = true;
			this.labelControlNote.Appearance.Options.UseFont = true;
			this.labelControlNote.Name = "labelControlNote";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControlNote);
			this.Controls.Add(this.treeListWindData);
			this.Controls.Add(this.labelControlSearch);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonAccept);
			this.Controls.Add(this.textEditSearch);
			this.Controls.Add(this.comboBoxEditBundesland);
			this.Controls.Add(this.labelControlBundesland);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("WindZoneDialog_2020.IconOptions.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WindZoneDialog_2020";
			this.Shown += new System.EventHandler(this.WindZoneDialog_2020_Shown);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBundesland.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListWindData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Shared by Init, which refills it, and the focus handler, which indexes into it.
        /// </summary>
        private List<EntryGemeinden> res = new List<EntryGemeinden>();
        private WindDb windDb = new WindDb();

        /// <summary>
        /// Read-only row wrapper. Its public properties become the tree list columns, with the
        /// numeric zone and height shown as strings.
        /// </summary>
        private class DbEntry
        {
            private EntryGemeinden entry;

            public DbEntry(EntryGemeinden entry)
            {
                this.entry = entry;
            }

            public string Gemeinde
            {
                get { return this.entry.Gemeinde; }
            }
            public string Bundesland
            {
                get { return this.entry.Bundesland; }
            }
            public string PLZ
            {
                get { return this.entry.PLZ; }
            }
            public string Windzone
            {
                get { return this.entry.WZ.ToString(); }
            }
            public string Schneezone
            {
                get { return this.entry.SLZ; }
            }
            public string HueNN
            {
                get { return this.entry.HueNN.ToString(); }
            }
        }
    }
}
