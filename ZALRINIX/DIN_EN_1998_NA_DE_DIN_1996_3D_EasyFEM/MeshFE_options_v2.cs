/*
 * A fixed-size modal dialog for mesh options with six drop-down lists: a maximum wall length list
 * and coupling-mode lists grouped for masonry, concrete and masonry-concrete. Their entries come
 * from the form's resources, and typing is disabled, so only listed values can be picked. The
 * lists are public, so other code can read the selections. OK and Enter set DialogResult.OK;
 * Cancel and Esc return Cancel through the Cancel button's DialogResult.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	public class MeshFE_options_v2 : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;

		private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.LabelControl labelControlmaxWallLength;
		private DevExpress.XtraEditors.LabelControl labelControlwallCouplingMode;
		private DevExpress.XtraEditors.LabelControl labelControlslabCouplingMode;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditmaxWallLength;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditwallCouplingMode;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditslabCouplingMode;
		protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
		private DevExpress.XtraEditors.GroupControl groupControlMasonry;
		private DevExpress.XtraEditors.GroupControl groupControlConcrete;
		private DevExpress.XtraEditors.LabelControl labelControlwallCouplingModeConcrete;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditwallCouplingModeConcrete;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditslabCouplingModeConcrete;
		private DevExpress.XtraEditors.LabelControl labelControlslabCouplingModeConcrete;
		private DevExpress.XtraEditors.GroupControl groupControlMasonryConcrete;
		private DevExpress.XtraEditors.LabelControl labelControlwallCouplingModeMasonryConcrete;
		public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditwallCouplingModeMasonryConcrete;

		//Construktoren
		public MeshFE_options_v2()
		{
			InitializeComponent();
			Global.SetScale((DevExpress.XtraEditors.XtraForm)this);
			// Must run after InitializeComponent, which fills the lists; before that they are
			// empty. The wall length list starts on its second of nine entries, and every other
			// list starts on its first.
			comboBoxEditmaxWallLength.SelectedIndex = 1;
			comboBoxEditwallCouplingMode.SelectedIndex = 0;
			comboBoxEditslabCouplingMode.SelectedIndex = 0;
			comboBoxEditwallCouplingModeMasonryConcrete.SelectedIndex = 0;
			comboBoxEditwallCouplingModeConcrete.SelectedIndex = 0;
			comboBoxEditslabCouplingModeConcrete.SelectedIndex = 0;
		}

		/// <summary>
		/// Same setup as the parameterless constructor, but the given caption replaces the resource
		/// title.
		/// </summary>
		public MeshFE_options_v2(string caption)
		{
			InitializeComponent();
			Global.SetScale((DevExpress.XtraEditors.XtraForm)this);

			//Dialogtitel
			this.Text = caption;

			comboBoxEditmaxWallLength.SelectedIndex = 1;
			comboBoxEditwallCouplingMode.SelectedIndex = 0;
			comboBoxEditslabCouplingMode.SelectedIndex = 0;
			comboBoxEditwallCouplingModeMasonryConcrete.SelectedIndex = 0;
			comboBoxEditwallCouplingModeConcrete.SelectedIndex = 0;
			comboBoxEditslabCouplingModeConcrete.SelectedIndex = 0;
		}

		#region Event Handler

		private void simpleButtonOk_Click(object sender, System.EventArgs e)
		{
			// The OK button has no DialogResult of its own, so this handler sets it, which closes
			// the modal form.
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		private void simpleButtonInfoSlab_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The empty catch swallows any failure while showing the info text, so the dialog
				// stays usable.
				XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_EN_3D.InfoText_NetParams, CommonText.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception) { }
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Windows-generierter Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshFE_options_v2));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlmaxWallLength = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditmaxWallLength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlwallCouplingMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditwallCouplingMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlslabCouplingMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditslabCouplingMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlMasonry = new DevExpress.XtraEditors.GroupControl();
            this.groupControlConcrete = new DevExpress.XtraEditors.GroupControl();
            this.labelControlwallCouplingModeConcrete = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditwallCouplingModeConcrete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditslabCouplingModeConcrete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlslabCouplingModeConcrete = new DevExpress.XtraEditors.LabelControl();
            this.groupControlMasonryConcrete = new DevExpress.XtraEditors.GroupControl();
            this.labelControlwallCouplingModeMasonryConcrete = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditwallCouplingModeMasonryConcrete = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditmaxWallLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasonry)).BeginInit();
            this.groupControlMasonry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConcrete)).BeginInit();
            this.groupControlConcrete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingModeConcrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingModeConcrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasonryConcrete)).BeginInit();
            this.groupControlMasonryConcrete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingModeMasonryConcrete.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlmaxWallLength
            // 
            resources.ApplyResources(this.labelControlmaxWallLength, "labelControlmaxWallLength");
            this.labelControlmaxWallLength.Name = "labelControlmaxWallLength";
            // 
            // comboBoxEditmaxWallLength
            // 
            resources.ApplyResources(this.comboBoxEditmaxWallLength, "comboBoxEditmaxWallLength");
            this.comboBoxEditmaxWallLength.Name = "comboBoxEditmaxWallLength";
            this.comboBoxEditmaxWallLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditmaxWallLength.Properties.Buttons"))))});
            this.comboBoxEditmaxWallLength.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items1"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items2"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items3"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items4"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items5"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items6"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items7"),
            resources.GetString("comboBoxEditmaxWallLength.Properties.Items8")});
            this.comboBoxEditmaxWallLength.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControlwallCouplingMode
            // 
            resources.ApplyResources(this.labelControlwallCouplingMode, "labelControlwallCouplingMode");
            this.labelControlwallCouplingMode.Name = "labelControlwallCouplingMode";
            // 
            // comboBoxEditwallCouplingMode
            // 
            resources.ApplyResources(this.comboBoxEditwallCouplingMode, "comboBoxEditwallCouplingMode");
            this.comboBoxEditwallCouplingMode.Name = "comboBoxEditwallCouplingMode";
            this.comboBoxEditwallCouplingMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditwallCouplingMode.Properties.Buttons"))))});
            this.comboBoxEditwallCouplingMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditwallCouplingMode.Properties.Items"),
            resources.GetString("comboBoxEditwallCouplingMode.Properties.Items1"),
            resources.GetString("comboBoxEditwallCouplingMode.Properties.Items2")});
            this.comboBoxEditwallCouplingMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControlslabCouplingMode
            // 
            resources.ApplyResources(this.labelControlslabCouplingMode, "labelControlslabCouplingMode");
            this.labelControlslabCouplingMode.Name = "labelControlslabCouplingMode";
            // 
            // comboBoxEditslabCouplingMode
            // 
            resources.ApplyResources(this.comboBoxEditslabCouplingMode, "comboBoxEditslabCouplingMode");
            this.comboBoxEditslabCouplingMode.Name = "comboBoxEditslabCouplingMode";
            this.comboBoxEditslabCouplingMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditslabCouplingMode.Properties.Buttons"))))});
            this.comboBoxEditslabCouplingMode.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditslabCouplingMode.Properties.Items"),
            resources.GetString("comboBoxEditslabCouplingMode.Properties.Items1")});
            this.comboBoxEditslabCouplingMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // simpleButtonInfoSlab
            // 
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoSlab.ImageOptions.Image")));
            this.simpleButtonInfoSlab.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // groupControlMasonry
            // 
            resources.ApplyResources(this.groupControlMasonry, "groupControlMasonry");
            this.groupControlMasonry.Controls.Add(this.labelControlwallCouplingMode);
            this.groupControlMasonry.Controls.Add(this.comboBoxEditwallCouplingMode);
            this.groupControlMasonry.Controls.Add(this.comboBoxEditslabCouplingMode);
            this.groupControlMasonry.Controls.Add(this.labelControlslabCouplingMode);
            this.groupControlMasonry.Name = "groupControlMasonry";
            // 
            // groupControlConcrete
            // 
            resources.ApplyResources(this.groupControlConcrete, "groupControlConcrete");
            this.groupControlConcrete.Controls.Add(this.labelControlwallCouplingModeConcrete);
            this.groupControlConcrete.Controls.Add(this.comboBoxEditwallCouplingModeConcrete);
            this.groupControlConcrete.Controls.Add(this.comboBoxEditslabCouplingModeConcrete);
            this.groupControlConcrete.Controls.Add(this.labelControlslabCouplingModeConcrete);
            this.groupControlConcrete.Name = "groupControlConcrete";
            // 
            // labelControlwallCouplingModeConcrete
            // 
            resources.ApplyResources(this.labelControlwallCouplingModeConcrete, "labelControlwallCouplingModeConcrete");
            this.labelControlwallCouplingModeConcrete.Name = "labelControlwallCouplingModeConcrete";
            // 
            // comboBoxEditwallCouplingModeConcrete
            // 
            resources.ApplyResources(this.comboBoxEditwallCouplingModeConcrete, "comboBoxEditwallCouplingModeConcrete");
            this.comboBoxEditwallCouplingModeConcrete.Name = "comboBoxEditwallCouplingModeConcrete";
            this.comboBoxEditwallCouplingModeConcrete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditwallCouplingModeConcrete.Properties.Buttons"))))});
            this.comboBoxEditwallCouplingModeConcrete.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditwallCouplingModeConcrete.Properties.Items"),
            resources.GetString("comboBoxEditwallCouplingModeConcrete.Properties.Items1"),
            resources.GetString("comboBoxEditwallCouplingModeConcrete.Properties.Items2")});
            this.comboBoxEditwallCouplingModeConcrete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // comboBoxEditslabCouplingModeConcrete
            // 
            resources.ApplyResources(this.comboBoxEditslabCouplingModeConcrete, "comboBoxEditslabCouplingModeConcrete");
            this.comboBoxEditslabCouplingModeConcrete.Name = "comboBoxEditslabCouplingModeConcrete";
            this.comboBoxEditslabCouplingModeConcrete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditslabCouplingModeConcrete.Properties.Buttons"))))});
            this.comboBoxEditslabCouplingModeConcrete.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditslabCouplingModeConcrete.Properties.Items"),
            resources.GetString("comboBoxEditslabCouplingModeConcrete.Properties.Items1")});
            this.comboBoxEditslabCouplingModeConcrete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControlslabCouplingModeConcrete
            // 
            resources.ApplyResources(this.labelControlslabCouplingModeConcrete, "labelControlslabCouplingModeConcrete");
            this.labelControlslabCouplingModeConcrete.Name = "labelControlslabCouplingModeConcrete";
            // 
            // groupControlMasonryConcrete
            // 
            resources.ApplyResources(this.groupControlMasonryConcrete, "groupControlMasonryConcrete");
            this.groupControlMasonryConcrete.Controls.Add(this.labelControlwallCouplingModeMasonryConcrete);
            this.groupControlMasonryConcrete.Controls.Add(this.comboBoxEditwallCouplingModeMasonryConcrete);
            this.groupControlMasonryConcrete.Name = "groupControlMasonryConcrete";
            // 
            // labelControlwallCouplingModeMasonryConcrete
            // 
            resources.ApplyResources(this.labelControlwallCouplingModeMasonryConcrete, "labelControlwallCouplingModeMasonryConcrete");
            this.labelControlwallCouplingModeMasonryConcrete.Name = "labelControlwallCouplingModeMasonryConcrete";
            // 
            // comboBoxEditwallCouplingModeMasonryConcrete
            // 
            resources.ApplyResources(this.comboBoxEditwallCouplingModeMasonryConcrete, "comboBoxEditwallCouplingModeMasonryConcrete");
            this.comboBoxEditwallCouplingModeMasonryConcrete.Name = "comboBoxEditwallCouplingModeMasonryConcrete";
            this.comboBoxEditwallCouplingModeMasonryConcrete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditwallCouplingModeMasonryConcrete.Properties.Buttons"))))});
            this.comboBoxEditwallCouplingModeMasonryConcrete.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditwallCouplingModeMasonryConcrete.Properties.Items"),
            resources.GetString("comboBoxEditwallCouplingModeMasonryConcrete.Properties.Items1"),
            resources.GetString("comboBoxEditwallCouplingModeMasonryConcrete.Properties.Items2")});
            this.comboBoxEditwallCouplingModeMasonryConcrete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // MeshFE_options_v2
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.groupControlMasonryConcrete);
            this.Controls.Add(this.groupControlConcrete);
            this.Controls.Add(this.groupControlMasonry);
            this.Controls.Add(this.simpleButtonInfoSlab);
            this.Controls.Add(this.comboBoxEditmaxWallLength);
            this.Controls.Add(this.labelControlmaxWallLength);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MeshFE_options_v2.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeshFE_options_v2";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditmaxWallLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasonry)).EndInit();
            this.groupControlMasonry.ResumeLayout(false);
            this.groupControlMasonry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlConcrete)).EndInit();
            this.groupControlConcrete.ResumeLayout(false);
            this.groupControlConcrete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingModeConcrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingModeConcrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasonryConcrete)).EndInit();
            this.groupControlMasonryConcrete.ResumeLayout(false);
            this.groupControlMasonryConcrete.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingModeMasonryConcrete.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
