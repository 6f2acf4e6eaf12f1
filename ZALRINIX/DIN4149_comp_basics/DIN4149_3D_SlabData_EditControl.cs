/*
 * Lets the user edit an angle and four integer values (D1, D1s, D2, D2s) for a floor's slab and
 * for the roof, shown in two DevExpress groups. ValuesChanged uses the inherited building and
 * CurFloor to pick the data objects, stores them in slabData and roofData, fills the text boxes
 * and shows or hides each group. Each text box's EditValueChanged handler then parses its text and
 * writes it into whichever object is bound. The handlers do nothing until ValuesChanged has set
 * those fields. Both info buttons open the same modal form.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALRINIX
{
	public class DIN4149_3D_SlabData_EditControl : NormSlabData_EditControl_Base
	{

		/// <summary>
		/// Object edited by the slab group. It is null while that group is hidden, and every slab
		/// handler checks for null before writing.
		/// </summary>
		protected	BuildingDINcomp_base.DIN4149_3D_SlabData slabData;
		/// <summary>
		/// Object edited by the roof group, with the same null rule as slabData.
		/// </summary>
		protected BuildingDINcomp_base.DIN4149_3D_SlabData roofData;

		/// <summary>
		/// Controls are created before Global.SetScale is called with this control.
		/// </summary>
		public DIN4149_3D_SlabData_EditControl()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		

		/// <summary>
		/// Example with four floors (indices 0 to 3). With CurFloor 1 and a single floor plan,
		/// roofData is floor 3 and slabData is floor 1, so both groups show. Without a single floor
		/// plan only the slab group shows. With CurFloor 3 only the roof group shows in either
		/// mode.
		/// </summary>
		public override void ValuesChanged()
		{
			// Any exception is swallowed here, for example a CurFloor outside the list or a
			// NormVals of another type failing a cast. The panel then keeps whatever was filled in
			// before the failure.
			try
			{
				// The current floor always gets slab data before any cast below, so a null
				// NormVals is never read as a blank panel.
				if (building.floors[CurFloor].slab.NormVals == null) building.floors[CurFloor].slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();

				if (building.SingleFloorPlan)
				{
					// With a single floor plan the roof values live on the last floor, so that
					// floor gets slab data too, whichever floor is current.
					if (building.floors[building.floors.Count-1].slab.NormVals == null) building.floors[building.floors.Count - 1].slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
					roofData = (BuildingDINcomp_base.DIN4149_3D_SlabData)building.floors[building.floors.Count - 1].slab.NormVals;

					// When the current floor is the last floor its object is already the roof data,
					// so the slab group is hidden rather than showing the same object twice.
					if (CurFloor != building.floors.Count - 1)
					{
						slabData = (BuildingDINcomp_base.DIN4149_3D_SlabData)building.floors[CurFloor].slab.NormVals;
					}
					else
					{
						// Both fields survive between calls, so each branch sets the unused one to
						// null. Otherwise edits would keep going to an object from a previously
						// shown floor.
						slabData = null;
					}
				}
				else
				{
					// Otherwise the top floor edits only its roof and every lower floor edits only
					// its slab; exactly one group is shown.
					if (CurFloor == building.floors.Count - 1)
					{
						roofData = (BuildingDINcomp_base.DIN4149_3D_SlabData)building.floors[CurFloor].slab.NormVals;
						slabData = null;
					}
					else
					{
						slabData = (BuildingDINcomp_base.DIN4149_3D_SlabData)building.floors[CurFloor].slab.NormVals;
						roofData = null;
					}
				}

				


				// Filling the text boxes fires the EditValueChanged handlers, which write the
				// parsed text straight back into the same object.
				if (slabData == null)
				{
					groupControlSlab.Visible = false;
				}
				else
				{
					groupControlSlab.Visible = true;
					// ToString uses the current culture, as Convert does in the handlers, so a
					// value written here parses back unchanged.
					textEditAngleSlab.Text = slabData.Angle.ToString();
					textEditd1Slab.Text = slabData.D1.ToString();
					textEditd1sSlab.Text = slabData.D1s.ToString();
					textEditd2Slab.Text = slabData.D2.ToString();
					textEditd2sSlab.Text = slabData.D2s.ToString();
				}

				if (roofData == null)
				{
					groupControlRoof.Visible = false;
				}
				else
				{
					groupControlRoof.Visible = true;
					textEditAngleRoof.Text = roofData.Angle.ToString();
					textEditd1Roof.Text = roofData.D1.ToString();
					textEditd1sRoof.Text = roofData.D1s.ToString();
					textEditd2Roof.Text = roofData.D2.ToString();
					textEditd2sRoof.Text = roofData.D2s.ToString();
				}
			}
			catch (Exception)
			{
			}
		}

		private void textEditAngle_EditValueChanged(object sender, EventArgs e)
		{
			// Null means the slab group is hidden for this floor, so edits have no target.
			if (slabData != null)
			{
				try
				{
					// Convert uses the current culture, so the decimal separator follows the
					// user's locale; empty or non-numeric text keeps the previous value.
					slabData.Angle = Convert.ToDouble(textEditAngleSlab.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Parses the roof angle the same way the slab angle handler does, using the current
		/// culture.
		/// </summary>
		private void textEditAngleRoof_EditValueChanged(object sender, EventArgs e)
		{
			if (roofData != null)
			{
				try
				{
					roofData.Angle = Convert.ToDouble(textEditAngleRoof.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd1Slab_EditValueChanged(object sender, EventArgs e)
		{
			if (slabData != null)
			{
				try
				{
					// D1, D1s, D2 and D2s are integers: text like 2.5 or one beyond the Int32
					// range throws and the stored value stays unchanged.
					slabData.D1 = Convert.ToInt32(textEditd1Slab.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd1sSlab_EditValueChanged(object sender, EventArgs e)
		{
			if (slabData != null)
			{
				try
				{
					slabData.D1s = Convert.ToInt32(textEditd1sSlab.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd2Slab_EditValueChanged(object sender, EventArgs e)
		{
			if (slabData != null)
			{
				try
				{
					slabData.D2 = Convert.ToInt32(textEditd2Slab.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd2sSlab_EditValueChanged(object sender, EventArgs e)
		{
			if (slabData != null)
			{
				try
				{
					slabData.D2s = Convert.ToInt32(textEditd2sSlab.Text);
				}
				catch (Exception)
				{
				}
			}
		}


		/// <summary>
		/// The roof integer handlers mirror the slab ones: text that is not an integer leaves the
		/// stored value as it was.
		/// </summary>
		private void textEditd1Roof_EditValueChanged(object sender, EventArgs e)
		{
			if (roofData != null)
			{
				try
				{
					roofData.D1 = Convert.ToInt32(textEditd1Roof.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd1sRoof_EditValueChanged(object sender, EventArgs e)
		{
			if (roofData != null)
			{
				try
				{
					roofData.D1s = Convert.ToInt32(textEditd1sRoof.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd2Roof_EditValueChanged(object sender, EventArgs e)
		{
			if (roofData != null)
			{
				try
				{
					roofData.D2 = Convert.ToInt32(textEditd2Roof.Text);
				}
				catch (Exception)
				{
				}
			}
		}

		private void textEditd2sRoof_EditValueChanged(object sender, EventArgs e)
		{
			if (roofData != null)
			{
				try
				{
					roofData.D2s = Convert.ToInt32(textEditd2sRoof.Text);
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// Both info buttons open the same modal dialog; it is disposed explicitly because a form
		/// shown with ShowDialog is not disposed on close.
		/// </summary>
		private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
		{
			BemessungsForm f = new BemessungsForm();
			f.ShowDialog();
			f.Dispose();
		}

		/// <summary>
		/// Same dialog as the slab info button.
		/// </summary>
		private void simpleButtonInfoRoof_Click(object sender, EventArgs e)
		{
			BemessungsForm f = new BemessungsForm();
			f.ShowDialog();
			f.Dispose();
		}

		

		/// <summary>
		/// Container for designer components that need disposal. The Dispose override handles it
		/// staying null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, no managed objects are touched, and only the base class
			// runs its cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DIN4149_3D_SlabData_EditControl));
            this.labelControlAngleSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleSlab = new DevExpress.XtraEditors.TextEdit();
            this.groupControlSlab = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sSlab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sSlab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Slab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Slab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Slab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Slab = new DevExpress.XtraEditors.LabelControl();
            this.groupControlRoof = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoRoof = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sRoof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sRoof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Roof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Roof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Roof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Roof = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleRoof = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSlab)).BeginInit();
            this.groupControlSlab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Slab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Slab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRoof)).BeginInit();
            this.groupControlRoof.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Roof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Roof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleRoof.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlAngleSlab
            // 
            resources.ApplyResources(this.labelControlAngleSlab, "labelControlAngleSlab");
            this.labelControlAngleSlab.Name = "labelControlAngleSlab";
            // 
            // textEditAngleSlab
            // 
            resources.ApplyResources(this.textEditAngleSlab, "textEditAngleSlab");
            this.textEditAngleSlab.Name = "textEditAngleSlab";
            this.textEditAngleSlab.EditValueChanged += new System.EventHandler(this.textEditAngle_EditValueChanged);
            // 
            // groupControlSlab
            // 
            this.groupControlSlab.Controls.Add(this.simpleButtonInfoSlab);
            this.groupControlSlab.Controls.Add(this.textEditd2sSlab);
            this.groupControlSlab.Controls.Add(this.labelControld2sSlab);
            this.groupControlSlab.Controls.Add(this.textEditd1sSlab);
            this.groupControlSlab.Controls.Add(this.labelControld1sSlab);
            this.groupControlSlab.Controls.Add(this.textEditd2Slab);
            this.groupControlSlab.Controls.Add(this.labelControld2Slab);
            this.groupControlSlab.Controls.Add(this.textEditd1Slab);
            this.groupControlSlab.Controls.Add(this.labelControld1Slab);
            this.groupControlSlab.Controls.Add(this.labelControlAngleSlab);
            this.groupControlSlab.Controls.Add(this.textEditAngleSlab);
            resources.ApplyResources(this.groupControlSlab, "groupControlSlab");
            this.groupControlSlab.Name = "groupControlSlab";
            // 
            // simpleButtonInfoSlab
            // 
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // textEditd2sSlab
            // 
            resources.ApplyResources(this.textEditd2sSlab, "textEditd2sSlab");
            this.textEditd2sSlab.Name = "textEditd2sSlab";
            this.textEditd2sSlab.EditValueChanged += new System.EventHandler(this.textEditd2sSlab_EditValueChanged);
            // 
            // labelControld2sSlab
            // 
            resources.ApplyResources(this.labelControld2sSlab, "labelControld2sSlab");
            this.labelControld2sSlab.Name = "labelControld2sSlab";
            // 
            // textEditd1sSlab
            // 
            resources.ApplyResources(this.textEditd1sSlab, "textEditd1sSlab");
            this.textEditd1sSlab.Name = "textEditd1sSlab";
            this.textEditd1sSlab.EditValueChanged += new System.EventHandler(this.textEditd1sSlab_EditValueChanged);
            // 
            // labelControld1sSlab
            // 
            resources.ApplyResources(this.labelControld1sSlab, "labelControld1sSlab");
            this.labelControld1sSlab.Name = "labelControld1sSlab";
            // 
            // textEditd2Slab
            // 
            resources.ApplyResources(this.textEditd2Slab, "textEditd2Slab");
            this.textEditd2Slab.Name = "textEditd2Slab";
            this.textEditd2Slab.EditValueChanged += new System.EventHandler(this.textEditd2Slab_EditValueChanged);
            // 
            // labelControld2Slab
            // 
            resources.ApplyResources(this.labelControld2Slab, "labelControld2Slab");
            this.labelControld2Slab.Name = "labelControld2Slab";
            // 
            // textEditd1Slab
            // 
            resources.ApplyResources(this.textEditd1Slab, "textEditd1Slab");
            this.textEditd1Slab.Name = "textEditd1Slab";
            this.textEditd1Slab.EditValueChanged += new System.EventHandler(this.textEditd1Slab_EditValueChanged);
            // 
            // labelControld1Slab
            // 
            resources.ApplyResources(this.labelControld1Slab, "labelControld1Slab");
            this.labelControld1Slab.Name = "labelControld1Slab";
            // 
            // groupControlRoof
            // 
            this.groupControlRoof.Controls.Add(this.simpleButtonInfoRoof);
            this.groupControlRoof.Controls.Add(this.textEditd2sRoof);
            this.groupControlRoof.Controls.Add(this.labelControld2sRoof);
            this.groupControlRoof.Controls.Add(this.textEditd1sRoof);
            this.groupControlRoof.Controls.Add(this.labelControld1sRoof);
            this.groupControlRoof.Controls.Add(this.textEditd2Roof);
            this.groupControlRoof.Controls.Add(this.labelControld2Roof);
            this.groupControlRoof.Controls.Add(this.textEditd1Roof);
            this.groupControlRoof.Controls.Add(this.labelControld1Roof);
            this.groupControlRoof.Controls.Add(this.labelControlAngleRoof);
            this.groupControlRoof.Controls.Add(this.textEditAngleRoof);
            resources.ApplyResources(this.groupControlRoof, "groupControlRoof");
            this.groupControlRoof.Name = "groupControlRoof";
            // 
            // simpleButtonInfoRoof
            // 
            this.simpleButtonInfoRoof.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoRoof.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoRoof.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInfoRoof, "simpleButtonInfoRoof");
            this.simpleButtonInfoRoof.Name = "simpleButtonInfoRoof";
            this.simpleButtonInfoRoof.Click += new System.EventHandler(this.simpleButtonInfoRoof_Click);
            // 
            // textEditd2sRoof
            // 
            resources.ApplyResources(this.textEditd2sRoof, "textEditd2sRoof");
            this.textEditd2sRoof.Name = "textEditd2sRoof";
            this.textEditd2sRoof.EditValueChanged += new System.EventHandler(this.textEditd2sRoof_EditValueChanged);
            // 
            // labelControld2sRoof
            // 
            resources.ApplyResources(this.labelControld2sRoof, "labelControld2sRoof");
            this.labelControld2sRoof.Name = "labelControld2sRoof";
            // 
            // textEditd1sRoof
            // 
            resources.ApplyResources(this.textEditd1sRoof, "textEditd1sRoof");
            this.textEditd1sRoof.Name = "textEditd1sRoof";
            this.textEditd1sRoof.EditValueChanged += new System.EventHandler(this.textEditd1sRoof_EditValueChanged);
            // 
            // labelControld1sRoof
            // 
            resources.ApplyResources(this.labelControld1sRoof, "labelControld1sRoof");
            this.labelControld1sRoof.Name = "labelControld1sRoof";
            // 
            // textEditd2Roof
            // 
            resources.ApplyResources(this.textEditd2Roof, "textEditd2Roof");
            this.textEditd2Roof.Name = "textEditd2Roof";
            this.textEditd2Roof.EditValueChanged += new System.EventHandler(this.textEditd2Roof_EditValueChanged);
            // 
            // labelControld2Roof
            // 
            resources.ApplyResources(this.labelControld2Roof, "labelControld2Roof");
            this.labelControld2Roof.Name = "labelControld2Roof";
            // 
            // textEditd1Roof
            // 
            resources.ApplyResources(this.textEditd1Roof, "textEditd1Roof");
            this.textEditd1Roof.Name = "textEditd1Roof";
            this.textEditd1Roof.EditValueChanged += new System.EventHandler(this.textEditd1Roof_EditValueChanged);
            // 
            // labelControld1Roof
            // 
            resources.ApplyResources(this.labelControld1Roof, "labelControld1Roof");
            this.labelControld1Roof.Name = "labelControld1Roof";
            // 
            // labelControlAngleRoof
            // 
            resources.ApplyResources(this.labelControlAngleRoof, "labelControlAngleRoof");
            this.labelControlAngleRoof.Name = "labelControlAngleRoof";
            // 
            // textEditAngleRoof
            // 
            resources.ApplyResources(this.textEditAngleRoof, "textEditAngleRoof");
            this.textEditAngleRoof.Name = "textEditAngleRoof";
            this.textEditAngleRoof.EditValueChanged += new System.EventHandler(this.textEditAngleRoof_EditValueChanged);
            // 
            // DIN4149_3D_SlabData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupControlRoof);
            this.Controls.Add(this.groupControlSlab);
            this.Name = "DIN4149_3D_SlabData_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSlab)).EndInit();
            this.groupControlSlab.ResumeLayout(false);
            this.groupControlSlab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Slab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Slab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRoof)).EndInit();
            this.groupControlRoof.ResumeLayout(false);
            this.groupControlRoof.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Roof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Roof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleRoof.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// The two info buttons below are protected rather than private, so derived controls can
		/// reach them. All other controls are private.
		/// </summary>
		private LabelControl labelControlAngleSlab;
		private TextEdit textEditAngleSlab;
		private GroupControl groupControlSlab;
		private GroupControl groupControlRoof;
		private LabelControl labelControlAngleRoof;
		private TextEdit textEditAngleRoof;
		private TextEdit textEditd2sSlab;
		private LabelControl labelControld2sSlab;
		private TextEdit textEditd1sSlab;
		private LabelControl labelControld1sSlab;
		private TextEdit textEditd2Slab;
		private LabelControl labelControld2Slab;
		private TextEdit textEditd1Slab;
		private LabelControl labelControld1Slab;
		protected SimpleButton simpleButtonInfoSlab;
		protected SimpleButton simpleButtonInfoRoof;
		private TextEdit textEditd2sRoof;
		private LabelControl labelControld2sRoof;
		private TextEdit textEditd1sRoof;
		private LabelControl labelControld1sRoof;
		private TextEdit textEditd2Roof;
		private LabelControl labelControld2Roof;
		private TextEdit textEditd1Roof;
		private LabelControl labelControld1Roof;
	}
}
