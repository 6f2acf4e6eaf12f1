/*
 * A fixed-size modal dialog that collects meshing options through four drop-down lists, filled
 * from the form's resources, and one check box. After ShowDialog returns, the caller reads the
 * public editor fields. OK returns DialogResult.OK, while Cancel closes with Cancel through its
 * designer-set DialogResult and the form's CancelButton. Each constructor builds and scales the
 * controls and then preselects default entries.
 */
using System;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class MeshFE_options : DevExpress.XtraEditors.XtraForm
    {
        // Required designer variable.
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlmaxWallLength;
        private DevExpress.XtraEditors.LabelControl labelControlnetWidth;
        private DevExpress.XtraEditors.LabelControl labelControlwallCouplingMode;
        private DevExpress.XtraEditors.LabelControl labelControlslabCouplingMode;
        /// <summary>
        /// These editors are public so the caller can read their selections once the dialog has
        /// closed.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditmaxWallLength;
        public DevExpress.XtraEditors.CheckEdit checkEditmovePoints;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditnetWidth;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditwallCouplingMode;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditslabCouplingMode;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;

        public MeshFE_options()
        {
            InitializeComponent();
            Global.SetScale(this);

            // This must run after InitializeComponent fills Items. Index 1 selects the second
            // entry, which works because maxWallLength has nine items and netWidth has five.
            comboBoxEditmaxWallLength.SelectedIndex = 1;
            comboBoxEditnetWidth.SelectedIndex = 1;
            comboBoxEditwallCouplingMode.SelectedIndex = 0;
            comboBoxEditslabCouplingMode.SelectedIndex = 0;
        }

        public MeshFE_options(string caption)
        {
            InitializeComponent();
            Global.SetScale(this);

            // The caption replaces the title that ApplyResources set from "$this" during
            // InitializeComponent.
            this.Text = caption;

            comboBoxEditmaxWallLength.SelectedIndex = 1;
            comboBoxEditnetWidth.SelectedIndex = 1;
            comboBoxEditwallCouplingMode.SelectedIndex = 0;
            comboBoxEditslabCouplingMode.SelectedIndex = 0;
        }

        private void simpleButtonOk_Click(object sender, System.EventArgs e)
        {
            // On a modal form, assigning DialogResult closes the form and makes ShowDialog return
            // OK.
            DialogResult = DialogResult.OK;
        }


        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
            // Any exception from creating or showing the info window is discarded, so the options
            // dialog stays open and unchanged.
            try
            {
                InfoForm f_inf = new InfoForm(FileResource.MeshOptionsDesc, 600, 200);
                f_inf.ShowDialog();
            }
            catch (System.Exception) { };
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeshFE_options));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlmaxWallLength = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditmaxWallLength = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditmovePoints = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlnetWidth = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditnetWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlwallCouplingMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditwallCouplingMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlslabCouplingMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditslabCouplingMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditmaxWallLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditmovePoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditnetWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingMode.Properties)).BeginInit();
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
            // checkEditmovePoints
            // 
            resources.ApplyResources(this.checkEditmovePoints, "checkEditmovePoints");
            this.checkEditmovePoints.Name = "checkEditmovePoints";
            this.checkEditmovePoints.Properties.Caption = resources.GetString("checkEditmovePoints.Properties.Caption");
            // 
            // labelControlnetWidth
            // 
            resources.ApplyResources(this.labelControlnetWidth, "labelControlnetWidth");
            this.labelControlnetWidth.Name = "labelControlnetWidth";
            // 
            // comboBoxEditnetWidth
            // 
            resources.ApplyResources(this.comboBoxEditnetWidth, "comboBoxEditnetWidth");
            this.comboBoxEditnetWidth.Name = "comboBoxEditnetWidth";
            this.comboBoxEditnetWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditnetWidth.Properties.Buttons"))))});
            this.comboBoxEditnetWidth.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditnetWidth.Properties.Items"),
            resources.GetString("comboBoxEditnetWidth.Properties.Items1"),
            resources.GetString("comboBoxEditnetWidth.Properties.Items2"),
            resources.GetString("comboBoxEditnetWidth.Properties.Items3"),
            resources.GetString("comboBoxEditnetWidth.Properties.Items4")});
            this.comboBoxEditnetWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.simpleButtonInfoSlab.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // MeshFE_options
            // 
            this.AcceptButton = this.simpleButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.simpleButtonInfoSlab);
            this.Controls.Add(this.comboBoxEditslabCouplingMode);
            this.Controls.Add(this.labelControlslabCouplingMode);
            this.Controls.Add(this.comboBoxEditwallCouplingMode);
            this.Controls.Add(this.labelControlwallCouplingMode);
            this.Controls.Add(this.comboBoxEditmaxWallLength);
            this.Controls.Add(this.labelControlmaxWallLength);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.Controls.Add(this.comboBoxEditnetWidth);
            this.Controls.Add(this.labelControlnetWidth);
            this.Controls.Add(this.checkEditmovePoints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MeshFE_options";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditmaxWallLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditmovePoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditnetWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditwallCouplingMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditslabCouplingMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
