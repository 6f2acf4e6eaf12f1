/*
 * Settings dialog for the global options of a DIN EN 1998 NA DE norm object, built on the shared
 * NormGlobalsDlg form. The constructor that takes a norm fills a radio group with the two
 * effective-length methods and pins the masonry type to clayblock through a one-item combo box. It
 * also hides base controls that this dialog does not show. Both editors write straight into the
 * norm's Globals from their change handlers, so that shared state changes while the dialog is
 * open. Pressing OK runs this class's handler, which saves the globals under the 2020 globals type
 * and sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using ZALRINIX;

namespace ZALRINIX
{
	public class DIN_EN_1998_NA_DE_2020_konstr_globalsDlg : NormGlobalsDlg
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelEffectiveLengthMethod;
		private DevExpress.XtraEditors.RadioGroup radioGroupEffectiveLengthMethod;
		/// <summary>
		/// Read by every handler; it is assigned before the constructor sets any editor value,
		/// because setting those values raises the handlers that dereference it.
		/// </summary>
		private DIN_EN_1998_NA_DE_basics _norm;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMasonryType;
		protected DevExpress.XtraEditors.LabelControl labelControlMasonryType;

		public DIN_EN_1998_NA_DE_2020_konstr_globalsDlg()
		{
            InitializeComponent();
            Global.SetScale(this);
        }

		/// <summary>
		/// Only this constructor wires the norm; the parameterless one leaves _norm null, so the
		/// handlers would throw if it were used.
		/// </summary>
		public DIN_EN_1998_NA_DE_2020_konstr_globalsDlg(DIN_EN_1998_NA_DE_basics norm) : base(norm)
		{
            InitializeComponent();
            Global.SetScale(this);
            _norm = norm;

			// Each item's value is the enum member itself, which lets the handler read EditValue
			// back with a direct cast; the items must exist before EditValue is set below so the
			// stored method shows as selected.
			radioGroupEffectiveLengthMethod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_EN_1996_1_1, Properties.Text_DIN_EN_1998_NA_DE_basics.EffectiveLength_Method_DIN));
			radioGroupEffectiveLengthMethod.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.DIN_EN_1996_1_1_NCI, Properties.Text_DIN_EN_1998_NA_DE_basics.EffectiveLength_Method_DIN_NCI));
			radioGroupEffectiveLengthMethod.EditValue = _norm.Globals.EffectiveLengthMethod;

			// Forces clayblock masonry before the combo box is set up, overwriting whatever
			// masonry type was stored.
			_norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.ClayblockMasonry;

			// Drops the second designer item so only the first choice remains selectable.
			if (comboBoxEditMasonryType.Properties.Items.Count > 1)
			{
				comboBoxEditMasonryType.Properties.Items.RemoveAt(1);
				// Selecting index 0 here raises SelectedIndexChanged, which writes clayblock
				// masonry back to the globals.
				comboBoxEditMasonryType.SelectedIndex = 0;
			}
			// The index of the masonry type as the SelectedIndexChanged handler maps them.
			comboBoxEditMasonryType.SelectedIndex = _norm.Globals.masonryType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.GermanCalcSheet ? 1 : 0;

			// Swaps the base OK handler for this one so the 2020 globals type is the one saved.
			ok.Click -= new EventHandler(base.ok_Click);
			ok.Click += new System.EventHandler(this.ok_Click);

			//assign visibillity
			checkCalcLoadAreas.Visible = false;	
            checkWriteMquick.Visible = false;
            groupControlMassDist.Visible = false;
        }

		protected void ok_Click(object sender, System.EventArgs e)
		{
			// Globals already hold the user's edits from the change handlers, so this call
			// persists them; setting DialogResult then closes the dialog when it is shown modally.
			_norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals));
			DialogResult = DialogResult.OK;
		}

        private void radioGroupCalcMethod_EditValueChanged(object sender, EventArgs e)
		{
			// EditValue holds the enum value given to each radio item above, so this cast stays
			// valid only while items are added with that enum.
			_norm.Globals.EffectiveLengthMethod = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method)radioGroupEffectiveLengthMethod.EditValue;
		}

		private void comboBoxEditMasonryType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indices outside 0 and 1, such as -1 when nothing is selected, fall back to clayblock
			// masonry.
			if (comboBoxEditMasonryType.SelectedIndex == 0)
			{
				_norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.ClayblockMasonry;
			}
			else if (comboBoxEditMasonryType.SelectedIndex == 1)
            {
				_norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.GermanCalcSheet;
			}
			else
            {
				// set default
				_norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.ClayblockMasonry;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only a disposing call releases the designer container; base.Dispose runs on both
			// paths, so the inherited form cleanup always happens.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_2020_konstr_globalsDlg));
			this.labelEffectiveLengthMethod = new DevExpress.XtraEditors.LabelControl();
			this.radioGroupEffectiveLengthMethod = new DevExpress.XtraEditors.RadioGroup();
			this.comboBoxEditMasonryType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlMasonryType = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
			this.groupControlMassDist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupEffectiveLengthMethod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// cancel
			// 
			resources.ApplyResources(this.cancel, "cancel");
			this.cancel.ImageOptions.ImageKey = resources.GetString("cancel.ImageOptions.ImageKey");
			// 
			// ok
			// 
			resources.ApplyResources(this.ok, "ok");
			this.ok.ImageOptions.ImageKey = resources.GetString("ok.ImageOptions.ImageKey");
			// 
			// checkCalcLoadAreas
			// 
			resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
			this.checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
			this.checkCalcLoadAreas.Properties.DisplayValueChecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueChecked");
			this.checkCalcLoadAreas.Properties.DisplayValueGrayed = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueGrayed");
			this.checkCalcLoadAreas.Properties.DisplayValueUnchecked = resources.GetString("checkCalcLoadAreas.Properties.DisplayValueUnchecked");
			this.checkCalcLoadAreas.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkCalcLoadAreas.Properties.GlyphVerticalAlignment")));
			// 
			// spinElementSize
			// 
			resources.ApplyResources(this.spinElementSize, "spinElementSize");
			this.spinElementSize.Properties.MaskSettings.Set("mask", "N00");
			// 
			// labelControl1
			// 
			resources.ApplyResources(this.labelControl1, "labelControl1");
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			// 
			// checkWriteMquick
			// 
			resources.ApplyResources(this.checkWriteMquick, "checkWriteMquick");
			this.checkWriteMquick.Properties.Caption = resources.GetString("checkWriteMquick.Properties.Caption");
			this.checkWriteMquick.Properties.DisplayValueChecked = resources.GetString("checkWriteMquick.Properties.DisplayValueChecked");
			this.checkWriteMquick.Properties.DisplayValueGrayed = resources.GetString("checkWriteMquick.Properties.DisplayValueGrayed");
			this.checkWriteMquick.Properties.DisplayValueUnchecked = resources.GetString("checkWriteMquick.Properties.DisplayValueUnchecked");
			this.checkWriteMquick.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkWriteMquick.Properties.GlyphVerticalAlignment")));
			// 
			// infoButtonElSize
			// 
			resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
			this.infoButtonElSize.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("infoButtonElSize.ImageOptions.Image")));
			this.infoButtonElSize.ImageOptions.ImageKey = resources.GetString("infoButtonElSize.ImageOptions.ImageKey");
			this.infoButtonElSize.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			// 
			// groupControlMassDist
			// 
			resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
			// 
			// labelEffectiveLengthMethod
			// 
			resources.ApplyResources(this.labelEffectiveLengthMethod, "labelEffectiveLengthMethod");
			this.labelEffectiveLengthMethod.Name = "labelEffectiveLengthMethod";
			// 
			// radioGroupEffectiveLengthMethod
			// 
			resources.ApplyResources(this.radioGroupEffectiveLengthMethod, "radioGroupEffectiveLengthMethod");
			this.radioGroupEffectiveLengthMethod.Name = "radioGroupEffectiveLengthMethod";
			this.radioGroupEffectiveLengthMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.radioGroupEffectiveLengthMethod.Properties.Appearance.Options.UseBackColor = true;
			this.radioGroupEffectiveLengthMethod.Properties.Appearance.Options.UseTextOptions = true;
			this.radioGroupEffectiveLengthMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.radioGroupEffectiveLengthMethod.EditValueChanged += new System.EventHandler(this.radioGroupCalcMethod_EditValueChanged);
			// 
			// comboBoxEditMasonryType
			// 
			resources.ApplyResources(this.comboBoxEditMasonryType, "comboBoxEditMasonryType");
			this.comboBoxEditMasonryType.Name = "comboBoxEditMasonryType";
			this.comboBoxEditMasonryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditMasonryType.Properties.Buttons"))))});
			this.comboBoxEditMasonryType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditMasonryType.Properties.Items"),
            resources.GetString("comboBoxEditMasonryType.Properties.Items1")});
			this.comboBoxEditMasonryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBoxEditMasonryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMasonryType_SelectedIndexChanged);
			// 
			// labelControlMasonryType
			// 
			resources.ApplyResources(this.labelControlMasonryType, "labelControlMasonryType");
			this.labelControlMasonryType.Name = "labelControlMasonryType";
			// 
			// DIN_EN_1998_NA_DE_2020_konstr_globalsDlg
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.comboBoxEditMasonryType);
			this.Controls.Add(this.labelControlMasonryType);
			this.Controls.Add(this.radioGroupEffectiveLengthMethod);
			this.Controls.Add(this.labelEffectiveLengthMethod);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DIN_EN_1998_NA_DE_2020_konstr_globalsDlg.IconOptions.Icon")));
			this.Name = "DIN_EN_1998_NA_DE_2020_konstr_globalsDlg";
			this.Controls.SetChildIndex(this.groupControlMassDist, 0);
			this.Controls.SetChildIndex(this.ok, 0);
			this.Controls.SetChildIndex(this.cancel, 0);
			this.Controls.SetChildIndex(this.labelEffectiveLengthMethod, 0);
			this.Controls.SetChildIndex(this.radioGroupEffectiveLengthMethod, 0);
			this.Controls.SetChildIndex(this.labelControlMasonryType, 0);
			this.Controls.SetChildIndex(this.comboBoxEditMasonryType, 0);
			((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
			this.groupControlMassDist.ResumeLayout(false);
			this.groupControlMassDist.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroupEffectiveLengthMethod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMasonryType.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
