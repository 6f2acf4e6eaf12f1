/*
 * Hosts a 3D deformation view (BaseVerformControl) docked in the main panel, mirrors its display
 * settings in check boxes, combos and a spin editor, and paints a color legend for it in
 * panelScale. Init copies the view's current settings into the editors while loading is set, so
 * the check-box handlers do not write them straight back. After that, each handler forwards its
 * editor's value to the view. Choosing an eigenform or force type re-reads min, max and the color
 * blend from the view and invalidates panelScale, whose Paint handler draws the legend. GetCPI and
 * SetCPI read and restore the view's saved state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using System.Diagnostics;
using Drawing3DGL;

namespace ZALRINIX
{
	public partial class BaseVerformViewer : UserControl
	{
		/// <summary>
		/// While true, the check-box and scale-button handlers do nothing; the eigenform and
		/// force-type combo handlers do not test it and still run.
		/// </summary>
		protected bool loading;
		/// <summary>
		/// Set together by Init.
		/// </summary>
		protected Building building;
		protected Norm norm;
		protected int[] wallColors;
		protected GenerateMesh gm;
		/// <summary>
		/// Created by InitControl; every handler and pass-through method works through it.
		/// </summary>
		public BaseVerformControl baseVerformControl1;

		#region Skala
		/// <summary>
		/// Legend range and color blend, copied from the view by Init and the combo handlers;
		/// drawScale re-reads min and max but uses cb as stored.
		/// </summary>
		protected double min;
		protected double max;
		protected System.Drawing.Drawing2D.ColorBlend cb;
		#endregion

		/// <summary>
		/// InitializeComponent must run first because InitControl adds to panelControlMain, which
		/// it creates; a derived override of InitControl runs here before the derived constructor
		/// body.
		/// </summary>
		public BaseVerformViewer()
		{
			InitializeComponent();
			InitControl();
		}

		/// <summary>
		/// If creation fails, the exception only goes to debug output and baseVerformControl1 stays
		/// null.
		/// </summary>
		protected virtual void InitControl()
		{
			try
			{
				baseVerformControl1 = new BaseVerformControl();
				panelControlMain.Controls.Add(baseVerformControl1);
				baseVerformControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Copies the view's state into the editors, then loads the legend values. Setting loading
		/// first keeps the check-box handlers from pushing the same values back into the view.
		/// </summary>
		protected virtual void Init(Building build, int[] wallColors, Norm norm, GenerateMesh gm)
		{
			try
			{
				this.building = build;
				this.norm = norm;
				this.wallColors = wallColors;
				this.gm = gm;

				loading = true;
				checkEditGrid.Checked = baseVerformControl1.ShowGrid;
				// Only AxisVisibility.Always checks the box; any other value leaves it unchecked.
				if (baseVerformControl1.ShowAxis == AxisVisibility.Always) { checkEditAxis.Checked = true; }
				else { checkEditAxis.Checked = false; }
				checkEditViewSlab.Checked = baseVerformControl1.ShowSlabs;
				checkEditViewSupports.Checked = baseVerformControl1.ShowSupports;
				checkEditViewWalls.Checked = baseVerformControl1.ShowWalls;
				checkEditWireframe.Checked = baseVerformControl1.Wireframe;
				checkEditRotate.Checked = baseVerformControl1.Rotate;
				checkEditViewDeformed.Checked = baseVerformControl1.Deformed;
				checkEditViewFormed.Checked = baseVerformControl1.Formed;
				spinEditScale.Value = (decimal)baseVerformControl1.ScaleView;
				checkEditTransparency.Checked = baseVerformControl1.Transparency;

				comboBoxEditResultType.SelectedIndex = baseVerformControl1.ResultType;
				// Called directly before the eigenform index is set, so whatever it does to that
				// list is in place first; it runs while loading is still true.
				comboBoxEditResultType_SelectedIndexChanged(null, null);
				// This handler ignores loading, so it writes the index back into the view. When
				// FactMax is above 1 it also puts that factor into the spin editor, but the scale
				// button handler it calls skips while loading.
				comboBoxEigenform.SelectedIndex = baseVerformControl1.Eigenform;
				comboBoxEditForceType.SelectedIndex = (int)baseVerformControl1.ForceType;

				loading = false;

				max = baseVerformControl1.ScaleMax;
				min = baseVerformControl1.ScaleMin;
				cb = baseVerformControl1.ScaleColor;
				panelScale.Invalidate();
			}
			catch (Exception ex)
			{
				// Cleared here too so that one failure does not leave the handlers muted.
				loading = false;
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Each check-box handler follows this pattern: it does nothing while loading, otherwise it
		/// copies the box state into the matching view property; errors go to debug output only.
		/// </summary>
		private void checkEditViewSlab_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.ShowSlabs = checkEditViewSlab.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditViewWalls_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.ShowWalls = checkEditViewWalls.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditViewSupports_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.ShowSupports = checkEditViewSupports.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.Wireframe = checkEditWireframe.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.Rotate = checkEditRotate.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditViewDeformed_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.Deformed = checkEditViewDeformed.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditViewFormed_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.Formed = checkEditViewFormed.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Besides SetCPI, this is the only path by which the spin value reaches the view; the
		/// decimal is narrowed to float.
		/// </summary>
		protected void simpleButtonScale_Click(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.ScaleView = (float)spinEditScale.Value;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Empty hook; Init calls it with null sender and e, so an override must not rely on them.
		/// </summary>
		protected virtual void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Index -1 means nothing is selected and changes nothing. When FactMax is above 1 it is
		/// truncated and applied as the scale, e.g. 37.8 becomes 37; a factor of 1 or less leaves
		/// the scale as it was. The legend is then refreshed.
		/// </summary>
		private void comboBoxEigenform_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int index = comboBoxEigenform.SelectedIndex;

				if (index > -1)
				{
					baseVerformControl1.Eigenform = index;
					if (baseVerformControl1.FactMax > 1)
					{
						spinEditScale.Value = (int)baseVerformControl1.FactMax;
						simpleButtonScale_Click(null, null);
					}
					max = baseVerformControl1.ScaleMax;
					min = baseVerformControl1.ScaleMin;
					cb = baseVerformControl1.ScaleColor;
					panelScale.Invalidate();
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void comboBoxEditForceType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				int index = comboBoxEditForceType.SelectedIndex;

				if (index > -1)
				{
					baseVerformControl1.ForceType = index;
					max = baseVerformControl1.ScaleMax;
					min = baseVerformControl1.ScaleMin;
					cb = baseVerformControl1.ScaleColor;
					panelScale.Invalidate();
					// Indices follow the item order: 0–2 and 6 are displacements shown in mm, 3–5
					// are rotations shown in mrad; any other index keeps the current unit text.
					if ((index >= 0 && index <= 2) || index == 6) { labelControlUnit.Text = "[mm]"; }
					else if (index >= 3 && index <= 5) { labelControlUnit.Text = "[mrad]"; }
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		public VerformCameraPositionInfo GetCPI()
		{
			return baseVerformControl1.GetCPI();
		}

		/// <summary>
		/// The view receives the whole state first and the editors follow. Because loading is not
		/// set, each changed box writes its value back into the view. Rotation and axis visibility
		/// are not restored here.
		/// </summary>
		public void SetCPI(VerformCameraPositionInfo value)
		{
			try
			{
				baseVerformControl1.SetCPI(value);
				checkEditGrid.Checked = value.camera.ShowGrid;
				checkEditViewDeformed.Checked = value.deformed;
				checkEditViewFormed.Checked = value.formed;
				checkEditViewSlab.Checked = value.showSlab;
				checkEditViewSupports.Checked = value.showSupport;
				checkEditViewWalls.Checked = value.showWall;
				checkEditWireframe.Checked = value.camera.WireFrame;

				comboBoxEditResultType.SelectedIndex = value.resultType;
				comboBoxEigenform.SelectedIndex = value.eigenform;
				comboBoxEditForceType.SelectedIndex = (int)value.forceType;

				spinEditScale.Value = (decimal)value.scaleExtern;
				// The spin edit has no change handler and only the button applies it, so the scale
				// is pushed here directly, after the combos, whose handlers set the mode's factor
				// as the scale.
				baseVerformControl1.ScaleView = (float)value.scaleExtern;
				checkEditTransparency.Checked = value.camera.Transparency;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Unchecking stops rotation through the handler, and disabling keeps the user from turning
		/// it on again; StopAnimation leaves the box enabled.
		/// </summary>
		public void NoAnimation()
		{
			try
			{
				checkEditRotate.Checked = false;
				checkEditRotate.Enabled = false;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		public void StopAnimation()
		{
			try
			{
				checkEditRotate.Checked = false;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		public virtual void SetActive()
		{
			try
			{
				baseVerformControl1.IsActiveGLContext = true;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		public virtual void SetInactive()
		{
			try
			{
				baseVerformControl1.IsActiveGLContext = false;
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Draws a 25 px gradient bar from cb, ticks from x 25 to 35 and labels at x 40, spanning
		/// eight equal intervals from max at the top to min at the bottom.
		/// </summary>
		private void drawScale(Graphics g)
		{
			try
			{
				Font f = new Font("Arial", 12);
				SizeF s = g.MeasureString(min.ToString("f2"), f);

				System.Drawing.Drawing2D.LinearGradientBrush lgb = null;
				// Both white end colors are replaced by InterpolationColors on the next line; the
				// bar is inset by half a text height at each end so the top and bottom labels stay
				// centered on their ticks.
				lgb = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, (int)(s.Height / 2)), new Point(0, (int)(panelScale.Height - (s.Height / 2))), Color.White, Color.White);
				lgb.InterpolationColors = cb;
				g.FillRectangle(lgb, 0, s.Height / 2, 25, (float)(panelScale.Height - s.Height - 1));

				// Nachberechnung Min/Max
				max = baseVerformControl1.ScaleMax;
				min = baseVerformControl1.ScaleMin;

				// Example: with a panel height of 494 and a text height of 19, dh is 475 / 8 =
				// 59.375.
				float dh = (panelScale.Height - s.Height) / 8;

				// Example: max 10 and min -6 give dist 2, so the labels read 10.00, 8.00, 6.00,
				// 4.00, 2.00, 0.00, -2.00, -4.00, -6.00 from top to bottom.
				double dist = (max - min) / 8;

				// Each label's top sits at k·dh and its tick at half a text height lower, which
				// centers the text on the tick.
				g.DrawString(max.ToString("f2"), f, Brushes.Black, new PointF(40, 0)); // Max
				g.DrawString((max - 1 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (1 * dh)));
				g.DrawString((max - 2 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (2 * dh)));
				g.DrawString((max - 3 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (3 * dh)));
				g.DrawString(min.ToString("f2"), f, Brushes.Black, new PointF(40, (float)(panelScale.Height - s.Height))); // min
				// The middle position H/2 − s.Height/2 equals 4·dh, so this label fills the fifth
				// slot that the numbered calls skip.
				g.DrawString(((max - min) / 2 + min).ToString("f2"), f, Brushes.Black, new PointF(40, (panelScale.Height / 2f) - (0.5f * s.Height))); // Mitte

				g.DrawString((max - 5 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (5 * dh)));
				g.DrawString((max - 6 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (6 * dh)));
				g.DrawString((max - 7 * dist).ToString("f2"), f, Brushes.Black, new PointF(40, 0 + (7 * dh)));

				g.DrawLine(Pens.Black, 25, s.Height / 2, 35, s.Height / 2);
				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 1 * dh, 35, (s.Height / 2) + 1 * dh);
				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 2 * dh, 35, (s.Height / 2) + 2 * dh);
				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 3 * dh, 35, (s.Height / 2) + 3 * dh);

				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 5 * dh, 35, (s.Height / 2) + 5 * dh);
				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 6 * dh, 35, (s.Height / 2) + 6 * dh);
				g.DrawLine(Pens.Black, 25, (s.Height / 2) + 7 * dh, 35, (s.Height / 2) + 7 * dh);

				// Lines up with the bottom edge of the bar: s.Height/2 + (H − s.Height − 1).
				g.DrawLine(Pens.Black, 25, panelScale.Height - 1 - (s.Height / 2), 35, panelScale.Height - 1 - (s.Height / 2));
				g.DrawLine(Pens.Black, 25, panelScale.Height / 2, 35, panelScale.Height / 2);

				f.Dispose();
				lgb.Dispose();
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Nothing is drawn until cb has been set by Init or a combo handler.
		/// </summary>
		private void panelScale_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				if (cb == null)
					return;
				drawScale(e.Graphics);
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		public Bitmap Screenshot()
		{
			return baseVerformControl1.Screenshot();
		}

		/// <summary>
		/// DrawToBitmap renders the panel through its Paint handler, so the image includes the
		/// legend; the method returns a copy, or null on failure.
		/// </summary>
		public Bitmap ScaleScreenshot()
		{
			try
			{
				Bitmap drawing = new Bitmap(panelScale.Width, panelScale.Height);
				panelScale.DrawToBitmap(drawing, new Rectangle(0, 0, drawing.Width, drawing.Height));
				return new Bitmap(drawing);
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Joins the three combo texts with backslashes, e.g. "Dynamisch\" + eigenform text +
		/// "\Verformungsbetrag".
		/// </summary>
		public string SelectionType => comboBoxEditResultType.Text + "\\" + comboBoxEigenform.Text + "\\" + comboBoxEditForceType.Text;

		#region CheckEdits
		private void checkEditGrid_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.ShowGrid = checkEditGrid.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditAxis_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					// Checked maps to Always and unchecked to Never; these are the only two values
					// this control sets.
					if (checkEditAxis.Checked) { baseVerformControl1.ShowAxis = AxisVisibility.Always; }
					else { baseVerformControl1.ShowAxis = AxisVisibility.Never; }
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (!loading)
				{
					baseVerformControl1.Transparency = checkEditTransparency.Checked;
				}
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}

		/// <summary>
		/// Does the same as the public Fit.
		/// </summary>
		private void simpleButtonResetCamera_Click(object sender, EventArgs e)
		{
			try
			{
				baseVerformControl1.Fit();
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}
		#endregion

		public virtual void Fit()
		{
			try
			{
				baseVerformControl1.Fit();
			}
			catch (Exception ex)
			{
				Debug.Write(ex.Message);
			}
		}
	}
}
