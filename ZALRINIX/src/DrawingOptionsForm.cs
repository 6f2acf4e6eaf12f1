/*
 * Shows a small window of check boxes that mirrors the main form's drawing option flags and writes
 * each change straight back. The constructor only builds the controls and sets the owner, so Init
 * must be called to copy the current flags in and to choose which boxes show and how tall the
 * window is. Each box's handler sets one flag on the main form and repaints it at once. When the
 * user closes the window or clicks Close, it is hidden rather than closed, and the main form's
 * visibility flag is cleared, so the same instance can be shown again.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
	/// <summary>
	/// Summary description for DrawingOptionsForm.
	/// </summary>
	public class DrawingOptionsForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Owning main form; it holds every drawing flag the boxes read and write, and it is
		/// repainted after each change.
		/// </summary>
		private MainForm mf;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.CheckEdit checkEditDrawFloor;
		private DevExpress.XtraEditors.CheckEdit checkEditWallPoints;
		private DevExpress.XtraEditors.CheckEdit checkEditOpeningPoints;
		private DevExpress.XtraEditors.CheckEdit checkEditEdgepolyPoints;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		private DevExpress.XtraEditors.CheckEdit checkEditWallAxis;
		private DevExpress.XtraEditors.CheckEdit checkEditJoistAxis;
		private DevExpress.XtraEditors.CheckEdit checkEditJoistPoints;

		public DrawingOptionsForm(MainForm mf)
		{
			InitializeComponent();
			Global.SetScale(this);
			try
			{
				Owner = mf;
				this.mf = mf;
			}
			catch (Exception) {}
		}

		public void Init()
		{
			try
			{
				// Setting Checked here may raise the CheckedChanged handlers, which write back the
				// value just read and refresh the main form.
				checkEditDrawFloor.Checked = mf.OptionDrawFloor;
				checkEditEdgepolyPoints.Checked = mf.OptionDrawEdgePolyPoint;
				checkEditOpeningPoints.Checked = mf.OptionDrawOpeningPoint;
				checkEditWallPoints.Checked = mf.OptionDrawWallPoint;
				checkEditWallAxis.Checked = mf.OptionDrawWallAxis;
				checkEditJoistPoints.Checked = mf.OptionDrawJoistPoint;
				checkEditJoistAxis.Checked = mf.OptionDrawJoistAxis;

				// The two joist boxes take 40 pixels, so the window is 279 high with them and 239
				// high without them.
				if (mf.showJoistControls())
				{
					checkEditJoistAxis.Visible = true;
					checkEditJoistPoints.Visible = true;
					Height = 279;
				}
				else
				{
					checkEditJoistAxis.Visible = false;
					checkEditJoistPoints.Visible = false;
					Height = 239;
				}
				if (Global.isEducation)
				{
					checkEditDrawFloor.Visible = false;
					// Sets the height to 279 minus the floor box's height, replacing whichever
					// height was chosen above.
					Height = 279 - checkEditDrawFloor.Height;
				}
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Like each handler below, this copies one box into its flag and refreshes the main form;
		/// any exception is swallowed.
		/// </summary>
		private void checkEditDrawFloor_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawFloor = checkEditDrawFloor.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void checkEditWallPoints_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawWallPoint = checkEditWallPoints.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void checkEditOpeningPoints_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawOpeningPoint = checkEditOpeningPoints.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void checkEditEdgepolyPoints_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawEdgePolyPoint = checkEditEdgepolyPoints.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			Hide();
			// Tells the main form the window is now hidden.
			mf.DrawingOptionstVisible = false;
		}

		private void checkEditWallAxis_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawWallAxis = checkEditWallAxis.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void checkEditJoistPoints_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawJoistPoint = checkEditJoistPoints.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void checkEditJoistAxis_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				mf.OptionDrawJoistAxis = checkEditJoistAxis.Checked;
				mf.Refresh();
			}
			catch (Exception) {}
		}

		private void DrawingOptionsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Only closes started by the user are cancelled; for other close reasons the form
				// is allowed to close.
				if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
				{
					e.Cancel = true;
					Hide();
					mf.DrawingOptionstVisible = false;
				}
			}
			catch (Exception) {}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawingOptionsForm));
			this.checkEditDrawFloor = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditWallPoints = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditOpeningPoints = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditEdgepolyPoints = new DevExpress.XtraEditors.CheckEdit();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.checkEditWallAxis = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditJoistAxis = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditJoistPoints = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDrawFloor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallPoints.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditOpeningPoints.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEdgepolyPoints.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditJoistAxis.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditJoistPoints.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// checkEditDrawFloor
			// 
			resources.ApplyResources(this.checkEditDrawFloor, "checkEditDrawFloor");
			this.checkEditDrawFloor.Name = "checkEditDrawFloor";
			this.checkEditDrawFloor.Properties.Caption = resources.GetString("checkEditDrawFloor.Properties.Caption");
			this.checkEditDrawFloor.CheckedChanged += new System.EventHandler(this.checkEditDrawFloor_CheckedChanged);
			// 
			// checkEditWallPoints
			// 
			resources.ApplyResources(this.checkEditWallPoints, "checkEditWallPoints");
			this.checkEditWallPoints.Name = "checkEditWallPoints";
			this.checkEditWallPoints.Properties.Caption = resources.GetString("checkEditWallPoints.Properties.Caption");
			this.checkEditWallPoints.CheckedChanged += new System.EventHandler(this.checkEditWallPoints_CheckedChanged);
			// 
			// checkEditOpeningPoints
			// 
			resources.ApplyResources(this.checkEditOpeningPoints, "checkEditOpeningPoints");
			this.checkEditOpeningPoints.Name = "checkEditOpeningPoints";
			this.checkEditOpeningPoints.Properties.Caption = resources.GetString("checkEditOpeningPoints.Properties.Caption");
			this.checkEditOpeningPoints.CheckedChanged += new System.EventHandler(this.checkEditOpeningPoints_CheckedChanged);
			// 
			// checkEditEdgepolyPoints
			// 
			resources.ApplyResources(this.checkEditEdgepolyPoints, "checkEditEdgepolyPoints");
			this.checkEditEdgepolyPoints.Name = "checkEditEdgepolyPoints";
			this.checkEditEdgepolyPoints.Properties.Caption = resources.GetString("checkEditEdgepolyPoints.Properties.Caption");
			this.checkEditEdgepolyPoints.CheckedChanged += new System.EventHandler(this.checkEditEdgepolyPoints_CheckedChanged);
			// 
			// simpleButtonClose
			// 
			resources.ApplyResources(this.simpleButtonClose, "simpleButtonClose");
			this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			// 
			// checkEditWallAxis
			// 
			resources.ApplyResources(this.checkEditWallAxis, "checkEditWallAxis");
			this.checkEditWallAxis.Name = "checkEditWallAxis";
			this.checkEditWallAxis.Properties.Caption = resources.GetString("checkEditWallAxis.Properties.Caption");
			this.checkEditWallAxis.CheckedChanged += new System.EventHandler(this.checkEditWallAxis_CheckedChanged);
			// 
			// checkEditJoistAxis
			// 
			resources.ApplyResources(this.checkEditJoistAxis, "checkEditJoistAxis");
			this.checkEditJoistAxis.Name = "checkEditJoistAxis";
			this.checkEditJoistAxis.Properties.Caption = resources.GetString("checkEditJoistAxis.Properties.Caption");
			this.checkEditJoistAxis.CheckedChanged += new System.EventHandler(this.checkEditJoistAxis_CheckedChanged);
			// 
			// checkEditJoistPoints
			// 
			resources.ApplyResources(this.checkEditJoistPoints, "checkEditJoistPoints");
			this.checkEditJoistPoints.Name = "checkEditJoistPoints";
			this.checkEditJoistPoints.Properties.Caption = resources.GetString("checkEditJoistPoints.Properties.Caption");
			this.checkEditJoistPoints.CheckedChanged += new System.EventHandler(this.checkEditJoistPoints_CheckedChanged);
			// 
			// DrawingOptionsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkEditJoistAxis);
			this.Controls.Add(this.checkEditJoistPoints);
			this.Controls.Add(this.checkEditWallAxis);
			this.Controls.Add(this.simpleButtonClose);
			this.Controls.Add(this.checkEditEdgepolyPoints);
			this.Controls.Add(this.checkEditOpeningPoints);
			this.Controls.Add(this.checkEditWallPoints);
			this.Controls.Add(this.checkEditDrawFloor);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DrawingOptionsForm";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DrawingOptionsForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.checkEditDrawFloor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallPoints.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditOpeningPoints.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditEdgepolyPoints.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditWallAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditJoistAxis.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditJoistPoints.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
