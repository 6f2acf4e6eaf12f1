/*
 * Modal dialog for choosing a floor number, an optional slab number and whether to keep the roof
 * material. The dialog has only an OK button and no control box. The caller reads FloorNr, SlabNr
 * and KeepRoofMat after it closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace ZALRINIX
{
	public class FloorSelectionForm : XtraForm
	{
		private System.ComponentModel.IContainer components;

		private SimpleButton ok;
		private ComboBoxEdit comboBoxFloorNr;
		private ComboBoxEdit comboBoxSlabNr;
		private DevExpress.XtraEditors.LabelControl labelFloorNr;
		private DevExpress.XtraEditors.LabelControl labelSlabNr;
		private CheckEdit checkRoofMat;

		/// <summary>
		/// This constructor leaves both combo boxes empty, so nothing is preselected and the roof
		/// option keeps its designer default.
		/// </summary>
		public FloorSelectionForm()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public FloorSelectionForm(int floorCount)
		{
			InitializeComponent();
			Global.SetScale(this);
			checkRoofMat.Checked = true;
			// The text entry always sits at index 0 of the slab list. SlabNr relies on this to
			// detect that no slab was chosen.
			comboBoxSlabNr.Properties.Items.Add(ZALRINIX.Properties.Text_MINEA_Main.FloorSelectionComboBoxSlabNr_Entry_keins);
            for (int nr=1; nr<=floorCount; nr++)
            {
                comboBoxSlabNr.Properties.Items.Add(nr);
                comboBoxFloorNr.Properties.Items.Add(nr);
            }
			// The last item is dropped so slab numbers stop one below the floor count. For
			// example, with floorCount 3 the slab list is the text entry, 1 and 2, and the floor
			// list is 1, 2 and 3.
			comboBoxSlabNr.Properties.Items.RemoveAt(comboBoxSlabNr.Properties.Items.Count - 1);
            if (floorCount >= 1)
            {
                // Floor 1 is preselected, and slab index 1 is the number 1, not the text entry.
                comboBoxFloorNr.SelectedIndex = 0;
                comboBoxSlabNr.SelectedIndex = 1;
            }
            else
                comboBoxSlabNr.SelectedIndex = 0;
        }

		public int FloorNr
		{
			get
			{
				return Convert.ToInt32(comboBoxFloorNr.SelectedItem);
			}
		}

		public int SlabNr
		{
			get
			{
				// Index 0 is the text entry, and returning -1 signals that no slab number was
				// selected.
				if (comboBoxSlabNr.SelectedIndex > 0)
					return Convert.ToInt32(comboBoxSlabNr.SelectedItem);
				else
					return -1;
            }
		}

		public bool KeepRoofMat
		{
			get
			{
				return checkRoofMat.Checked;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FloorSelectionForm));
			this.ok = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxFloorNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxSlabNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelFloorNr = new DevExpress.XtraEditors.LabelControl();
			this.labelSlabNr = new DevExpress.XtraEditors.LabelControl();
			this.checkRoofMat = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFloorNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSlabNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkRoofMat.Properties)).BeginInit();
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
			this.labelFloorNr.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.labelFloorNr, "labelFloorNr");
			this.labelFloorNr.Name = "labelFloorNr";
			// 
			// labelSlabNr
			// 
			this.labelSlabNr.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.labelSlabNr, "labelSlabNr");
			this.labelSlabNr.Name = "labelSlabNr";
			// 
			// checkRoofMat
			// 
			resources.ApplyResources(this.checkRoofMat, "checkRoofMat");
			this.checkRoofMat.Name = "checkRoofMat";
			this.checkRoofMat.Properties.Appearance.Options.UseTextOptions = true;
			this.checkRoofMat.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.checkRoofMat.Properties.Caption = resources.GetString("checkRoofMat.Properties.Caption");
			this.checkRoofMat.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("checkRoofMat.Properties.GlyphAlignment")));
			// 
			// FloorSelectionForm
			// 
			this.AcceptButton = this.ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.checkRoofMat);
			this.Controls.Add(this.labelSlabNr);
			this.Controls.Add(this.labelFloorNr);
			this.Controls.Add(this.comboBoxSlabNr);
			this.Controls.Add(this.comboBoxFloorNr);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FloorSelectionForm";
			((System.ComponentModel.ISupportInitialize)(this.comboBoxFloorNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxSlabNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkRoofMat.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
