/*
 * Two DevExpress edit controls let the user view and change design values: the wall control
 * handles an angle and four whole-number dimensions, and the joist control handles Lt, Lb, Bwo and
 * Bwu. Assigning a list through the CurWalls or CurJoists setter first gives every element a
 * design-data object. Then, for a single element only, it keeps a reference to that object in a
 * field and copies its values into the editors. From then on each editor's change handler parses
 * the editor content and writes it straight into the referenced object, so there is no separate
 * save step. Filling an editor fires its handler, so the reference has to be set before the
 * editors are filled.
 */
using System;
using static ZALRINIX.BuildingDINfe;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    // 3d
    public class DIN4149_DIN1053_100_3D_WallData_EditControl : DIN4149_comp_base_WallData_EditControl
    {
        /// <summary>
        /// Design data of the single wall last loaded into the fields; the edit handlers write
        /// typed values into this object.
        /// </summary>
        protected DIN4149_DIN1053_100_3D_WallData wallData;
        // Required designer variable.
        private IContainer components = null;
        /// <summary>
        /// Holds the angle, d1, d1s, d2 and d2s editors. It is shown only for
        /// MaterialWallConcreteArbitrary walls and enabled only when one wall is selected.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl groupControlWallDimensioning;
        /// <summary>
        /// Unlike the other editors this button is protected. Its Click handler opens a modal
        /// BemessungsForm.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
        /// <summary>
        /// Each text editor is tied to one field of wallData through its EditValueChanged handler:
        /// d2s to D2s, d1s to D1s, d2 to D2, d1 to D1 and the angle editor to Angle.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditd2sWall;
        private DevExpress.XtraEditors.LabelControl labelControld2sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd1sWall;
        private DevExpress.XtraEditors.LabelControl labelControld1sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd2Wall;
        private DevExpress.XtraEditors.LabelControl labelControld2Slab;
        private DevExpress.XtraEditors.TextEdit textEditd1Wall;
        private DevExpress.XtraEditors.LabelControl labelControld1Slab;
        private DevExpress.XtraEditors.LabelControl labelControlAngleSlab;
        private DevExpress.XtraEditors.TextEdit textEditAngleWall;

        public DIN4149_DIN1053_100_3D_WallData_EditControl() : base()
        {
            InitializeComponent();
            // SetScale runs after InitializeComponent, so every child control it may adjust
            // already exists.
            Global.SetScale(this);
        }

        /// <summary>
        /// Setting the walls also loads the dimension fields, but only when exactly one wall is
        /// given.
        /// </summary>
        public override List<Wall> CurWalls
        {
            get
            {
                return base.CurWalls;
            }
            set
            {
                // Walls without design data get a fresh 3D data object before the base setter
                // runs, so the cast further down cannot meet null.
                foreach (var i_wall in value)
                {
                    if (i_wall.NormVals == null)
                        i_wall.NormVals = new DIN4149_DIN1053_100_3D_WallData();
                }

                // From here on the setter reads curWalls, not value.
                base.CurWalls = value;

                // Multiple walls and an empty list both take the else branch and disable the
                // group, since one set of fields cannot show several walls.
                if (this.curWalls.Count == 1)
                {
                    // Visibility follows the material, but Enabled is set true either way, so a
                    // single wall of another material leaves the group enabled but hidden.
                    if (this.curWalls[0].Material is MaterialWallConcreteArbitrary)
                        this.groupControlWallDimensioning.Visible = true;
                    else
                        this.groupControlWallDimensioning.Visible = false;

                    this.groupControlWallDimensioning.Enabled = true;
                    // Any exception while reading or filling is swallowed, such as a NormVals of
                    // another type failing the cast. The fields and wallData then stay as they
                    // were at that point.
                    try
                    {
                        // This loop runs once, since curWalls holds exactly one wall here.
                        foreach (var c_wall in curWalls)
                        {
                            // wallData must be assigned before the Text assignments, because each
                            // one raises EditValueChanged and its handler writes the parsed value
                            // back into wallData.
                            wallData = (DIN4149_DIN1053_100_3D_WallData)c_wall.NormVals;

                            // ToString uses the current culture, the same culture the handler
                            // parses with, so the shown text reads back as a number.
                            this.textEditAngleWall.Text = wallData.Angle.ToString();

                            // Each assignment fires the matching handler, which parses the text
                            // back into the same field of wallData.
                            this.textEditd1Wall.Text =  wallData.D1.ToString();
                            this.textEditd1sWall.Text = wallData.D1s.ToString();
                            this.textEditd2Wall.Text =  wallData.D2.ToString();
                            this.textEditd2sWall.Text = wallData.D2s.ToString();
                        }

                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // wallData is left unchanged here.
                    this.groupControlWallDimensioning.Enabled = false;
                    this.groupControlWallDimensioning.Visible = false;
                }
            }
        }

        /// <summary>
        /// No data is passed to the dialog and nothing is read back from it.
        /// </summary>
        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so Dispose runs only after the user closes it.
            BemessungsForm newForm = new BemessungsForm();
            newForm.ShowDialog();
            newForm.Dispose();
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
            // base.Dispose runs in both cases so the base class can release its own resources.
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_DIN1053_100_3D_WallData_EditControl));
            this.groupControlWallDimensioning = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sWall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sWall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Wall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Slab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Wall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Slab = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleWall = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallDimensioning)).BeginInit();
            this.groupControlWallDimensioning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Wall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Wall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleWall.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinRegularExcMiddle
            // 
            this.spinRegularExcMiddle.Properties.Mask.EditMask = resources.GetString("spinRegularExcMiddle.Properties.Mask.EditMask");
            // 
            // checkedListBoxBracingWalls
            // 
            resources.ApplyResources(this.checkedListBoxBracingWalls, "checkedListBoxBracingWalls");
            // 
            // labelBracingWalls
            // 
            resources.ApplyResources(this.labelBracingWalls, "labelBracingWalls");
            // 
            // spinRegularExcentricity
            // 
            this.spinRegularExcentricity.Properties.Mask.EditMask = resources.GetString("spinRegularExcentricity.Properties.Mask.EditMask");
            // 
            // groupControlWallDimensioning
            // 
            this.groupControlWallDimensioning.Controls.Add(this.simpleButtonInfoSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd2sWall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld2sSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd1sWall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld1sSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd2Wall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld2Slab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd1Wall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld1Slab);
            this.groupControlWallDimensioning.Controls.Add(this.labelControlAngleSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditAngleWall);
            resources.ApplyResources(this.groupControlWallDimensioning, "groupControlWallDimensioning");
            this.groupControlWallDimensioning.Name = "groupControlWallDimensioning";
            // 
            // simpleButtonInfoSlab
            // 
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.Image = ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // textEditd2sWall
            // 
            resources.ApplyResources(this.textEditd2sWall, "textEditd2sWall");
            this.textEditd2sWall.Name = "textEditd2sWall";
            this.textEditd2sWall.EditValueChanged += new System.EventHandler(this.textEditd2sWall_EditValueChanged);
            // 
            // labelControld2sSlab
            // 
            resources.ApplyResources(this.labelControld2sSlab, "labelControld2sSlab");
            this.labelControld2sSlab.Name = "labelControld2sSlab";
            // 
            // textEditd1sWall
            // 
            resources.ApplyResources(this.textEditd1sWall, "textEditd1sWall");
            this.textEditd1sWall.Name = "textEditd1sWall";
            this.textEditd1sWall.EditValueChanged += new System.EventHandler(this.textEditd1sWall_EditValueChanged);
            // 
            // labelControld1sSlab
            // 
            resources.ApplyResources(this.labelControld1sSlab, "labelControld1sSlab");
            this.labelControld1sSlab.Name = "labelControld1sSlab";
            // 
            // textEditd2Wall
            // 
            resources.ApplyResources(this.textEditd2Wall, "textEditd2Wall");
            this.textEditd2Wall.Name = "textEditd2Wall";
            this.textEditd2Wall.EditValueChanged += new System.EventHandler(this.textEditd2Wall_EditValueChanged);
            // 
            // labelControld2Slab
            // 
            resources.ApplyResources(this.labelControld2Slab, "labelControld2Slab");
            this.labelControld2Slab.Name = "labelControld2Slab";
            // 
            // textEditd1Wall
            // 
            resources.ApplyResources(this.textEditd1Wall, "textEditd1Wall");
            this.textEditd1Wall.Name = "textEditd1Wall";
            this.textEditd1Wall.EditValueChanged += new System.EventHandler(this.textEditd1Wall_EditValueChanged);
            // 
            // labelControld1Slab
            // 
            resources.ApplyResources(this.labelControld1Slab, "labelControld1Slab");
            this.labelControld1Slab.Name = "labelControld1Slab";
            // 
            // labelControlAngleSlab
            // 
            resources.ApplyResources(this.labelControlAngleSlab, "labelControlAngleSlab");
            this.labelControlAngleSlab.Name = "labelControlAngleSlab";
            // 
            // textEditAngleWall
            // 
            resources.ApplyResources(this.textEditAngleWall, "textEditAngleWall");
            this.textEditAngleWall.Name = "textEditAngleWall";
            this.textEditAngleWall.EditValueChanged += new System.EventHandler(this.textEditAngleWall_EditValueChanged);
            // 
            // DIN4149_DIN1053_100_3D_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupControlWallDimensioning);
            this.Name = "DIN4149_DIN1053_100_3D_WallData_EditControl";
            this.Controls.SetChildIndex(this.simpleButtonInfoExc, 0);
            this.Controls.SetChildIndex(this.labelRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelRegExc_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelBracingWalls, 0);
            this.Controls.SetChildIndex(this.checkedListBoxBracingWalls, 0);
            this.Controls.SetChildIndex(this.labelRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.labelRegExcMid_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.groupControlWallDimensioning, 0);
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallDimensioning)).EndInit();
            this.groupControlWallDimensioning.ResumeLayout(false);
            this.groupControlWallDimensioning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Wall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Wall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleWall.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The angle is parsed as a double with the current culture, so the decimal separator
        /// follows the user's regional settings.
        /// </summary>
        private void textEditAngleWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // wallData stays null until a single wall has been loaded, so edits before that
                // are ignored.
                if (wallData != null)
                    wallData.Angle = Convert.ToDouble(this.textEditAngleWall.Text);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The d1s, d2 and d2s handlers below follow this same pattern, each for its own field.
        /// </summary>
        private void textEditd1Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty text, a fraction such as "2.5", or a value
                // outside the int range. The catch then leaves D1 at its previous value while the
                // field still shows the typed text.
                if (wallData != null)
                    wallData.D1 = Convert.ToInt32(this.textEditd1Wall.Text);
            }
            catch (Exception) { }
        }

        private void textEditd1sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                    wallData.D1s = Convert.ToInt32(this.textEditd1sWall.Text);
            }
            catch (Exception) { }
        }

        private void textEditd2Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Negative whole numbers such as "-3" parse and are stored, since no range is
                // checked here.
                if (wallData != null)
                    wallData.D2 = Convert.ToInt32(this.textEditd2Wall.Text);
            }
            catch (Exception) { }
        }

        private void textEditd2sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // For example, "40" sets D2s to 40, while "40.0" fails integer parsing in any
                // culture, so D2s keeps its old value.
                if (wallData != null)
                    wallData.D2s = Convert.ToInt32(this.textEditd2sWall.Text);
            }
            catch (Exception) { }
        }
    }
}

namespace ZALRINIX 
{
	/// <summary>
	/// Edits Lt, Lb, Bwo and Bwu of the single selected joist directly in its NormVals (BuildingDINfe
	/// joist data); the same control as DIN_EN_1998_NA_DE_3D_JoistData_EditControl, with its .resx.
	/// </summary>
	public class DIN4149_DIN1053_100_3D_JoistData_EditControl : NormJoistData_EditControl_Base
	{
		/// <summary>
		/// This is the design data of the joist last loaded. While it is null, each handler's write
		/// throws and the catch drops the edit.
		/// </summary>
		protected BuildingDINfe.DIN4149_DIN1053_100_3D_JoistData joistData;
		/// <summary>
		/// The Lt and Lb editors hold floating values. Bwo and Bwu have IsFloatValue off and a mask
		/// from resources, so they hold whole numbers.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit spinEditLt;
		private DevExpress.XtraEditors.LabelControl labelControlLt;
		private DevExpress.XtraEditors.LabelControl labelControlBwo;
		private DevExpress.XtraEditors.SpinEdit spinEditBwo;
		private DevExpress.XtraEditors.LabelControl labelControlLb;
		private DevExpress.XtraEditors.SpinEdit spinEditLb;
		private DevExpress.XtraEditors.LabelControl labelControlBwu;
		private DevExpress.XtraEditors.SpinEdit spinEditBwu;
		/// <summary>
		/// This group is enabled only while exactly one joist has been loaded without error.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl groupControlParams;

		private System.ComponentModel.IContainer components = null;

		public DIN4149_DIN1053_100_3D_JoistData_EditControl()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public override System.Collections.Generic.List<Joist> CurJoists 
		{
			get
			{
				return base.CurJoists;
			}
			set 
			{
				// Every joist gets a NormVals object before the base setter runs, so the cast
				// below never sees null and a beam without values starts from the defaults.
				foreach (Joist actJoist in value)
				{ if (actJoist.NormVals == null)  actJoist.NormVals = new BuildingDINfe.DIN4149_DIN1053_100_3D_JoistData(); }
				// The branch below reads curJoists rather than value.
				base.CurJoists = value;
				// Editing is allowed for exactly one joist; with none or several selected the
				// group is disabled, and joistData keeps whatever joist was shown last.
				if (this.curJoists.Count == 1)
				{
					this.groupControlParams.Enabled = true;
					try
					{
						// This loop runs once, as the list has exactly one entry here.
						foreach (Joist actJoist in curJoists)
						{
							// Setting EditValue raises the EditValueChanged handlers, which write
							// back into joistData, so joistData must be assigned before any editor
							// is filled.
							this.joistData = (BuildingDINfe.DIN4149_DIN1053_100_3D_JoistData)actJoist.NormVals;
							// A failing cast above, or a failing assignment here, jumps to the
							// catch below with some editors already filled.
							spinEditLt.EditValue = joistData.Lt;
							spinEditLb.EditValue = joistData.Lb;
							spinEditBwo.EditValue = joistData.Bwo;
							spinEditBwu.EditValue = joistData.Bwu;
						}
					}
					catch (System.Exception)
					{
						// Clearing joistData after a failure makes later editor changes hit null
						// and be dropped, so a partly loaded joist is not written to. The wall
						// control instead keeps its reference.
						this.joistData = null;
						this.groupControlParams.Enabled = false;
					}
				}
				else
				{
					this.groupControlParams.Enabled = false;
				}
			}
		}

		private void spinEditLt_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Values that fail to convert are dropped, and the joist keeps its previous value.
				joistData.Lt = System.Convert.ToDouble(this.spinEditLt.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditLb_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// This uses the same conversion as Lt, storing the result into Lb.
				joistData.Lb = System.Convert.ToDouble(this.spinEditLb.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditBwo_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Bwo is a whole number, and the editor has IsFloatValue off, so ToInt32 rounds
				// only a value typed past the mask.
				joistData.Bwo = System.Convert.ToInt32(this.spinEditBwo.EditValue);
			}
			catch (System.Exception) { }
		}

		private void spinEditBwu_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Convert.ToInt32 rounds half to even, so 12.5 would become 12 and 13.5 would
				// become 14.
				joistData.Bwu = System.Convert.ToInt32(this.spinEditBwu.EditValue);
			}
			catch (System.Exception) { }
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases components. On the finalizer path disposing
			// is false and only the base call runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_DIN1053_100_3D_JoistData_EditControl));
			this.spinEditLt = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlLt = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBwo = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBwo = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlLb = new DevExpress.XtraEditors.LabelControl();
			this.spinEditLb = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBwu = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBwu = new DevExpress.XtraEditors.SpinEdit();
			this.groupControlParams = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLt.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLb.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwu.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParams)).BeginInit();
			this.groupControlParams.SuspendLayout();
			this.SuspendLayout();
			// 
			// spinEditLt
			// 
			resources.ApplyResources(this.spinEditLt, "spinEditLt");
			this.spinEditLt.Name = "spinEditLt";
			this.spinEditLt.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditLt.EditValueChanged += new System.EventHandler(this.spinEditLt_EditValueChanged);
			// 
			// labelControlLt
			// 
			resources.ApplyResources(this.labelControlLt, "labelControlLt");
			this.labelControlLt.Name = "labelControlLt";
			// 
			// labelControlBwo
			// 
			resources.ApplyResources(this.labelControlBwo, "labelControlBwo");
			this.labelControlBwo.Name = "labelControlBwo";
			// 
			// spinEditBwo
			// 
			resources.ApplyResources(this.spinEditBwo, "spinEditBwo");
			this.spinEditBwo.Name = "spinEditBwo";
			this.spinEditBwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBwo.Properties.IsFloatValue = false;
			this.spinEditBwo.Properties.Mask.EditMask = resources.GetString("spinEditBwo.Properties.Mask.EditMask");
			this.spinEditBwo.EditValueChanged += new System.EventHandler(this.spinEditBwo_EditValueChanged);
			// 
			// labelControlLb
			// 
			resources.ApplyResources(this.labelControlLb, "labelControlLb");
			this.labelControlLb.Name = "labelControlLb";
			// 
			// spinEditLb
			// 
			resources.ApplyResources(this.spinEditLb, "spinEditLb");
			this.spinEditLb.Name = "spinEditLb";
			this.spinEditLb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditLb.EditValueChanged += new System.EventHandler(this.spinEditLb_EditValueChanged);
			// 
			// labelControlBwu
			// 
			resources.ApplyResources(this.labelControlBwu, "labelControlBwu");
			this.labelControlBwu.Name = "labelControlBwu";
			// 
			// spinEditBwu
			// 
			resources.ApplyResources(this.spinEditBwu, "spinEditBwu");
			this.spinEditBwu.Name = "spinEditBwu";
			this.spinEditBwu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinEditBwu.Properties.IsFloatValue = false;
			this.spinEditBwu.Properties.Mask.EditMask = resources.GetString("spinEditBwu.Properties.Mask.EditMask");
			this.spinEditBwu.EditValueChanged += new System.EventHandler(this.spinEditBwu_EditValueChanged);
			// 
			// groupControlParams
			// 
			this.groupControlParams.Controls.Add(this.labelControlLt);
			this.groupControlParams.Controls.Add(this.labelControlBwu);
			this.groupControlParams.Controls.Add(this.spinEditLt);
			this.groupControlParams.Controls.Add(this.spinEditBwu);
			this.groupControlParams.Controls.Add(this.spinEditBwo);
			this.groupControlParams.Controls.Add(this.labelControlLb);
			this.groupControlParams.Controls.Add(this.labelControlBwo);
			this.groupControlParams.Controls.Add(this.spinEditLb);
			resources.ApplyResources(this.groupControlParams, "groupControlParams");
			this.groupControlParams.Name = "groupControlParams";
			// 
			// DIN4149_DIN1053_1_3D_JoistData_EditControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupControlParams);
			this.Name = "DIN4149_DIN1053_1_3D_JoistData_EditControl";
			((System.ComponentModel.ISupportInitialize)(this.spinEditLt.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLb.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBwu.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParams)).EndInit();
			this.groupControlParams.ResumeLayout(false);
			this.groupControlParams.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
