/*
 * Hosts a 3D render control and mirrors its display state in checkboxes, three result combos, a
 * scale spin edit and a painted colour legend. Construction builds the editors, then InitControl
 * creates the render control. Derived viewers later call Init, which copies the control's state
 * into the editors under the loading flag. After that, each editor handler writes its value back
 * to the render control. The eigenform and force-type handlers also re-read the legend range and
 * colour blend and repaint the legend panel, and GetCPI and SetCPI save and restore a whole view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Drawing3DGL;

namespace ZALRINIX
{
    /// <summary>
    /// Base viewer panel that wraps the 3D render control and keeps its option checkboxes, result
    /// combos and colour legend in step with it. Derived viewers supply the result-type handling
    /// and call Init once data is ready.
    /// </summary>
    public class BaseVerformViewer_v2 : UserControl
    {
        /// <summary>
        /// Set while Init copies the render control's state into the editors, so the CheckedChanged
        /// handlers do not write the same values back to the control.
        /// </summary>
        protected bool loading;

        /// <summary>
        /// Set only by Init; this class itself only stores these four values, which derived viewers
        /// can read.
        /// </summary>
        protected Building building;
        protected Norm norm;

        protected int[] wallColors;
        protected GenerateMesh_v2 gm;
        #region Fields
        /// <summary>
        /// Created in InitControl, not in InitializeComponent, and placed in panelControlMain, so
        /// it is disposed along with that panel's child controls.
        /// </summary>
        public BaseVerformControl_2 baseVerformControl1;        // OpenGL 3D Render Control
        /// <summary>
        /// Legend range and colour blend, refreshed from the render control whenever the result
        /// selection changes. drawScale also re-reads min and max.
        /// </summary>
        protected double min;
        protected double max;
        protected System.Drawing.Drawing2D.ColorBlend cb;
        private IContainer components;
        private LabelControl labelControlUnit;
        private LabelControl labelControlResultType;
        private LabelControl labelControlForceType;
        private LabelControl labelControlScale;
        private CheckEdit checkEditViewFormed;
        private CheckEdit checkEditViewDeformed;
        private CheckEdit checkEditRotate;
        private CheckEdit checkEditWireframe;
        private CheckEdit checkEditViewSupports;
        private CheckEdit checkEditViewWalls;
        private CheckEdit checkEditViewSlab;
        private CheckEdit checkEditGrid;
        private CheckEdit checkEditAxis;
        protected PanelControl panelControlMain;
        protected ComboBoxEdit comboBoxEditResultType;
        protected ComboBoxEdit comboBoxEditForceType;
        protected ComboBoxEdit comboBoxEigenform;
        protected Panel panelScale;
        protected LabelControl labelControlLoadcaseType;
        protected SimpleButton simpleButtonScale;
        protected SpinEdit spinEditScale;
        private CheckEdit checkEditTransparency;
        private SimpleButton simpleButtonResetCamera;
        private CheckEdit checkEditViewJoists;

        #endregion

        #region Constructors definition
        public BaseVerformViewer_v2()
        {
            // InitControl adds the render control to panelControlMain, which InitializeComponent
            // creates, so this order is required.
            this.InitializeComponent();
            this.InitControl();
        }
        #endregion Constructors definition

        /// <summary>
        /// Transparency is switched on here, before Init copies it into checkEditTransparency, so
        /// the checkbox starts ticked.
        /// </summary>
        protected virtual void InitControl()
        {
            // An exception while creating or placing the render control is swallowed here, so the
            // viewer still constructs.
            try
            {
                this.baseVerformControl1 = new BaseVerformControl_2();
                this.panelControlMain.Controls.Add(this.baseVerformControl1);
                // Fill docking makes the render control take the whole main panel and follow its
                // resizes.
                this.baseVerformControl1.Dock = DockStyle.Fill;
                this.baseVerformControl1.Transparency = true;
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Copies the render control's current settings into the editors, then reads the legend
        /// range. Call it after the building data is handed over, so the control reports values for
        /// that model.
        /// </summary>
        protected virtual void Init(Building build, int[] wallColors, Norm norm, GenerateMesh_v2 gm)
        {
            // All steps share one try, so a throw part-way leaves the later editors and the legend
            // with their previous values.
            try
            {
                // Stored before any editor is touched, so handlers fired during Init can already
                // see the new model.
                this.building = build;
                this.norm = norm;

                this.wallColors = wallColors;
                this.gm = gm;

                this.loading = true;

                // Every editor assignment below raises its change event. The loading flag keeps
                // those events from feeding back into the render control.
                this.checkEditGrid.Checked = this.baseVerformControl1.ShowGrid;

                // Only Always ticks the box; every other AxisVisibility value leaves it cleared.
                if (this.baseVerformControl1.ShowAxis == AxisVisibility.Always)
                {
                    this.checkEditAxis.Checked = true;
                }
                else
                {
                    this.checkEditAxis.Checked = false;
                }


                this.checkEditViewSlab.Checked = this.baseVerformControl1.ShowSlabs;
                this.checkEditViewSupports.Checked = this.baseVerformControl1.ShowSupports;
                this.checkEditViewJoists.Checked = this.baseVerformControl1.ShowJoists;
                this.checkEditViewWalls.Checked = this.baseVerformControl1.ShowWalls;

                this.checkEditWireframe.Checked = this.baseVerformControl1.Wireframe;
                this.checkEditRotate.Checked = this.baseVerformControl1.Rotate;
                this.checkEditViewDeformed.Checked = this.baseVerformControl1.Deformed;
                this.checkEditViewFormed.Checked = this.baseVerformControl1.Formed;


                // The control's float scale is shown in the spin edit but not applied back,
                // because the scale button handler is skipped while loading.
                this.spinEditScale.Value = (decimal)this.baseVerformControl1.ScaleView;
                this.checkEditTransparency.Checked = this.baseVerformControl1.Transparency;

                // Order matters. The result type is applied, and the virtual handler is called
                // explicitly, before the eigenform and force type indices are set. Those two combo
                // handlers ignore the loading flag, so they push their index into the render
                // control even during Init.
                this.comboBoxEditResultType.SelectedIndex = this.baseVerformControl1.ResultType;
                // Setting SelectedIndex raises the change event only when the index actually
                // differs, so the explicit call makes the derived handler run even when the combo
                // already held that index.
                this.comboBoxEditResultType_SelectedIndexChanged(null, null);
                // This handler may put the mode's FactMax into the spin edit, but its call to
                // simpleButtonScale_Click does nothing while loading, so ScaleView is not changed
                // here.
                this.comboBoxEigenform.SelectedIndex = this.baseVerformControl1.Eigenform;
                this.comboBoxEditForceType.SelectedIndex = this.baseVerformControl1.ForceType;

                // Cleared before the legend is read, so later editor changes reach the render
                // control again.
                this.loading = false;

                // Read after the combos are set, so the legend matches the selected result, mode
                // and component.
                this.max = this.baseVerformControl1.ScaleMax;
                this.min = this.baseVerformControl1.ScaleMin;
                this.cb = this.baseVerformControl1.ScaleColor;
                this.panelScale.Invalidate();
            }
            catch (Exception)
            {
                // Without this reset a failed Init would leave loading set and every checkbox
                // handler would stop updating the render control.
                this.loading = false;
            }

        }


        private void checkEditViewSlab_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Outside Init the tick state goes straight to the render control. The same
                // guard-and-assign pattern is used by each checkbox handler below.
                if (!this.loading)
                {
                    this.baseVerformControl1.ShowSlabs = this.checkEditViewSlab.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditViewWalls_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.ShowWalls = this.checkEditViewWalls.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditViewSupports_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.ShowSupports = this.checkEditViewSupports.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.Wireframe = this.checkEditWireframe.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    // NoAnimation and StopAnimation clear this checkbox, which reaches the render
                    // control through this handler once loading is false.
                    this.baseVerformControl1.Rotate = this.checkEditRotate.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditViewDeformed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.Deformed = this.checkEditViewDeformed.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditViewFormed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.Formed = this.checkEditViewFormed.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The scale is only applied here or when set in code. Changing the spin value alone does
        /// not rescale the view.
        /// </summary>
        protected void simpleButtonScale_Click(object sender, EventArgs e)
        {
            // Also called with null arguments from the eigenform handler, so the loading check
            // here is what keeps Init from rescaling the view.
            try
            {
                if (!this.loading)
                {
                    // Decimal to float conversion; the value is applied as shown, with no range
                    // check here.
                    this.baseVerformControl1.ScaleView = (float)this.spinEditScale.Value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty by default. Derived viewers override it to react to a new result type; Init calls
        /// it directly with null arguments.
        /// </summary>
        protected virtual void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A negative index means nothing is selected, and that is ignored. When the mode's FactMax
        /// is above 1, it becomes the new scale, truncated to an integer (for example 37.8 gives
        /// 37). A FactMax of 1 or less leaves the user's scale as it is.
        /// </summary>
        private void comboBoxEigenform_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEigenform.SelectedIndex;
                if (index > -1)
                {
                    // FactMax is read after Eigenform is set, so it belongs to the newly selected
                    // mode.
                    this.baseVerformControl1.Eigenform = index;
                    if (this.baseVerformControl1.FactMax > 1)
                    {
                        // The cast drops the fraction before the value goes into the decimal spin
                        // edit.
                        this.spinEditScale.Value = (int)this.baseVerformControl1.FactMax;
                        // Goes through the button path, so the new scale is applied only when not
                        // loading.
                        this.simpleButtonScale_Click(null, null);
                    }
                    // Re-read after the mode and possibly the scale change, since both come from
                    // the render control.
                    this.max = this.baseVerformControl1.ScaleMax;
                    this.min = this.baseVerformControl1.ScaleMin;
                    this.cb = this.baseVerformControl1.ScaleColor;
                    this.panelScale.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pushes the component to the render control and refreshes the legend. Indices 0-2 and 6
        /// are shown in [mm] and 3-5 in [mrad]. Any other index leaves the previous unit text
        /// unchanged.
        /// </summary>
        private void comboBoxEditForceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = this.comboBoxEditForceType.SelectedIndex;
                if (index > -1)
                {
                    // The combo has seven entries, so valid indices here run from 0 to 6.
                    this.baseVerformControl1.ForceType = index;
                    this.max = this.baseVerformControl1.ScaleMax;
                    this.min = this.baseVerformControl1.ScaleMin;
                    this.cb = this.baseVerformControl1.ScaleColor;
                    this.panelScale.Invalidate();
                    // && binds tighter than ||, so this reads (0 to 2) or 6. Example: index 6
                    // gives [mm], index 4 fails this test and gives [mrad] below.
                    if (index >= 0 && index <= 2 || index == 6 )
                    {
                        this.labelControlUnit.Text = "[mm]";
                    }
                    else if (index >= 3 && index <= 5)
                    {
                        this.labelControlUnit.Text = "[mrad]";
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public VerformCameraPositionInfo GetCPI()
        {
            // Not wrapped in a try, so any exception from the render control reaches the caller.
            return this.baseVerformControl1.GetCPI();
        }

        /// <summary>
        /// Restores a saved view. Because loading is false here, each checkbox setter also fires
        /// its handler and updates the render control. The scale is written directly, since the
        /// spin edit does not apply itself, and after the combos, whose handlers set the mode's
        /// factor as the scale.
        /// </summary>
        public void SetCPI(VerformCameraPositionInfo value)
        {
            try
            {
                // The camera is restored first; the editor assignments below then fire their
                // handlers and push the same settings again.
                this.baseVerformControl1.SetCPI(value);

                // Grid, wireframe and transparency come from the camera part of the saved object,
                // the other flags from its own fields.
                this.checkEditGrid.Checked = value.camera.ShowGrid;
                this.checkEditViewDeformed.Checked = value.deformed;
                this.checkEditViewFormed.Checked = value.formed;
                this.checkEditViewSlab.Checked = value.showSlab;
                this.checkEditViewSupports.Checked = value.showSupport;
                this.checkEditViewWalls.Checked = value.showWall;
                this.checkEditWireframe.Checked = value.camera.WireFrame;
                // Set in the same order as Init: result type, then eigenform, then force type.
                this.comboBoxEditResultType.SelectedIndex = value.resultType;
                this.comboBoxEigenform.SelectedIndex = value.eigenform;
                this.comboBoxEditForceType.SelectedIndex = value.forceType;
                // Written after the combos, so the saved scale replaces any FactMax value the
                // eigenform handler just put in the spin edit.
                this.spinEditScale.Value = (decimal)value.scaleExtern;
                this.baseVerformControl1.ScaleView = (float)value.scaleExtern;
                // Rotation, axis and joists are not part of this restore; their checkboxes keep
                // their current state.
                this.checkEditTransparency.Checked = value.camera.Transparency;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike StopAnimation, this also disables the checkbox, so rotation cannot be switched
        /// back on.
        /// </summary>
        public void NoAnimation()
        {
            try
            {
                // Clearing Checked first fires the handler, which turns rotation off in the render
                // control before the box is disabled.
                this.checkEditRotate.Checked = false;
                this.checkEditRotate.Enabled = false;
            }
            catch (Exception)
            {
            }
        }

        public void StopAnimation()
        {
            try
            {
                this.checkEditRotate.Checked = false;
            }
            catch (Exception)
            {
            }
        }

        public virtual void SetActive()
        {
            try
            {
                // Virtual so derived viewers can do more when their GL context is switched on or
                // off.
                this.baseVerformControl1.IsActiveGLContext = true;
            }
            catch (Exception)
            {
            }
        }

        public virtual void SetInactive()
        {
            try
            {
                this.baseVerformControl1.IsActiveGLContext = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws a 25 px gradient bar with nine labelled ticks from max (top) to min (bottom).
        /// Example: a panel height of 400 and text height of 18 give step = (400 - 18) / 8 = 47.75.
        /// With max 10 and min 2, stepValue = 1, so the labels read 10, 9, 8, 7, 6, 5, 4, 3, 2.
        /// </summary>
        private void drawScale(Graphics g)
        {
            try
            {
                // A new font is created on every paint and disposed at the end.
                Font font = new Font("Arial", 12F);
                // The min label's measured height is used as the text height for every label and
                // tick offset below.
                SizeF size = g.MeasureString(this.min.ToString("f2"), font);
                System.Drawing.Drawing2D.LinearGradientBrush brush = null;

                // The gradient runs from half a text height below the top to half a text height
                // above the bottom, so the ends of the bar line up with the centres of the max and
                // min labels.
                brush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, (int)(size.Height / 2)), new Point(0, (int)(panelScale.Height - (size.Height / 2))), Color.White, Color.White);
                brush.InterpolationColors = this.cb;

                // The bar spans x 0 to 25. Its top edge is at h/2 and its bottom edge at Height -
                // h/2 - 1, where h is the measured text height.
                g.FillRectangle(brush, 0, (size.Height) / 2, 25f, panelScale.Height - (size.Height) - 1);
                // Re-read here, so the labels use the render control's current range even if the
                // fields were not refreshed.
                this.max = this.baseVerformControl1.ScaleMax;
                this.min = this.baseVerformControl1.ScaleMin;
                // Each label's top is placed at k*step, and its tick is drawn at half a text
                // height plus k*step, which puts the tick at the label's vertical centre.
                float step = (this.panelScale.Height - size.Height) / 8;
                // Eight equal intervals give the nine labels from max down to min.
                double stepValue = (this.max - this.min) / 8;
                // Labels start at x 40, to the right of the 10 px ticks drawn from x 25 to 35.
                g.DrawString(this.max.ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0));
                g.DrawString((this.max - 1 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (1 * step)));
                g.DrawString((this.max - 2 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (2 * step)));
                g.DrawString((this.max - 3 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (3 * step)));
                // Height - h equals 8*step, so the min label sits in the ninth slot. With the
                // example sizes that is 400 - 18 = 382 = 8 × 47.75.
                g.DrawString(this.min.ToString("f2"), font, Brushes.Black, new PointF(40 + 0, this.panelScale.Height - size.Height));
                // The middle label is the exact midpoint (max+min)/2, centred on Height/2 rather
                // than placed at 4*step. Its tick is drawn at Height/2 as well.
                g.DrawString(((max - min) / 2 + min).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, this.panelScale.Height / 2f - (1 * size.Height / 2)));
                // The label for 4*stepValue is the midpoint drawn above, so the sequence continues
                // at 5.
                g.DrawString((this.max - 5 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (5 * step)));
                g.DrawString((this.max - 6 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (6 * step)));
                g.DrawString((this.max - 7 * stepValue).ToString("f2"), font, Brushes.Black, new PointF(40 + 0, 0 + (7 * step)));


                g.DrawLine(Pens.Black, 25, size.Height / 2, 25 + 10, size.Height / 2);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 1 * step, 25 + 10, size.Height / 2 + 1 * step);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 2 * step, 25 + 10, size.Height / 2 + 2 * step);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 3 * step, 25 + 10, size.Height / 2 + 3 * step);

                g.DrawLine(Pens.Black, 25, size.Height / 2 + 5 * step, 25 + 10, size.Height / 2 + 5 * step);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 6 * step, 25 + 10, size.Height / 2 + 6 * step);
                g.DrawLine(Pens.Black, 25, size.Height / 2 + 7 * step, 25 + 10, size.Height / 2 + 7 * step);

                // Placed one pixel above h/2 + 8*step, on the bar's bottom edge. With the example
                // sizes that is 400 - 1 - 9 = 390.
                g.DrawLine(Pens.Black, 25, panelScale.Height - 1 - size.Height / 2, 25 + 10, panelScale.Height - 1 - size.Height / 2);

                // Height/2 equals h/2 + 4*step: with the example sizes, 9 + 4 × 47.75 = 200. This
                // tick therefore lines up with the evenly spaced ones.
                g.DrawLine(Pens.Black, 25, panelScale.Height / 2, 25 + 10, panelScale.Height / 2);



                font.Dispose();
                brush.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Before Init has supplied a colour blend there is nothing to draw, so the legend stays
        /// blank.
        /// </summary>
        private void panelScale_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // cb stays null until Init or a combo handler reads it, so painting before then
                // draws nothing but the white background.
                if (this.cb == null)
                {
                    return;
                }
                this.drawScale(e.Graphics);
            }
            catch (Exception)
            {
            }
        }

        public Bitmap Screenshot()
        {
            // Not wrapped in a try; the bitmap comes straight from the render control.
            return this.baseVerformControl1.Screenshot();
     
        }

        /// <summary>
        /// Renders the legend panel into a bitmap and returns a separate copy of it. Returns null
        /// if rendering fails.
        /// </summary>
        public Bitmap ScaleScreenshot()
        {
            try
            {
                // The bitmap matches the panel's current size, so the legend layout is the same as
                // on screen.
                Bitmap bmp = new System.Drawing.Bitmap(panelScale.Width, panelScale.Height);
                // DrawToBitmap makes the panel paint itself through panelScale_Paint, so the image
                // shows the legend as drawScale draws it.
                this.panelScale.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                return new System.Drawing.Bitmap(bmp);
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region Properties
        /// <summary>
        /// Combines the three combo texts with backslashes, for example "A\B\C" when the combos
        /// show A, B and C.
        /// </summary>
        public string SelectionType
        {
            // Uses each combo's displayed text, not its index, so the result depends on the item
            // strings loaded from resources.
            get { return this.comboBoxEditResultType.Text + @"\" + this.comboBoxEigenform.Text + @"\" + this.comboBoxEditForceType.Text; }

        }
        #endregion Properties

        private void checkEditGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.ShowGrid = this.checkEditGrid.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The checkbox maps only to Visible or Hidden, and Init ticks it only for Visible.
        /// </summary>
        private void checkEditAxis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    // Ticked sets Always and cleared sets Never, the two values Init compares
                    // against.
                    if (this.checkEditAxis.Checked)
                    {
                        this.baseVerformControl1.ShowAxis = AxisVisibility.Always;
                    }
                    else
                    {
                        this.baseVerformControl1.ShowAxis = AxisVisibility.Never;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.Transparency = this.checkEditTransparency.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        private void simpleButtonResetCamera_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls the render control directly, so an override of the virtual Fit does not
                // run when this button is clicked.
                this.baseVerformControl1.Fit();
            }
            catch (Exception)
            {
            }
        }

        public virtual void Fit()
        {
            try
            {
                // Virtual so derived viewers can change what fitting the view does.
                this.baseVerformControl1.Fit();
            }
            catch (Exception)
            {
            }
        }

        private void checkEditViewJoists_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.loading)
                {
                    this.baseVerformControl1.ShowJoists = this.checkEditViewJoists.Checked;
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when non-null; base.Dispose then releases the child
            // controls, including panelControlMain and the render control it holds.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every editor, applies layout and text from the resources, and wires each
        /// handler. BeginInit and EndInit, with SuspendLayout and ResumeLayout, bracket the setup
        /// so the editors take their properties in one batch. The result type combo gets three
        /// items and the force type combo seven; the eigenform combo gets no items here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseVerformViewer_v2));
            this.panelScale = new Panel();
            this.labelControlUnit = new LabelControl();
            this.comboBoxEditResultType = new ComboBoxEdit();
            this.labelControlResultType = new LabelControl();
            this.comboBoxEditForceType = new ComboBoxEdit();
            this.labelControlForceType = new LabelControl();
            this.comboBoxEigenform = new ComboBoxEdit();
            this.labelControlLoadcaseType = new LabelControl();
            this.simpleButtonScale = new SimpleButton();
            this.spinEditScale = new SpinEdit();
            this.labelControlScale = new LabelControl();
            this.checkEditViewFormed = new CheckEdit();
            this.checkEditViewDeformed = new CheckEdit();
            this.checkEditRotate = new CheckEdit();
            this.checkEditWireframe = new CheckEdit();
            this.checkEditViewSupports = new CheckEdit();
            this.checkEditViewWalls = new CheckEdit();
            this.checkEditViewSlab = new CheckEdit();
            this.checkEditGrid = new CheckEdit();
            this.checkEditAxis = new CheckEdit();
            this.panelControlMain = new PanelControl();
            this.checkEditTransparency = new CheckEdit();
            this.simpleButtonResetCamera = new SimpleButton();
            this.checkEditViewJoists = new CheckEdit();
            ((ISupportInitialize)(this.comboBoxEditResultType.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditForceType.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEigenform.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditScale.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewFormed.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewDeformed.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditRotate.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditWireframe.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewSupports.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewWalls.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewSlab.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditGrid.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditAxis.Properties)).BeginInit();
            ((ISupportInitialize)(this.panelControlMain)).BeginInit();
            ((ISupportInitialize)(this.checkEditTransparency.Properties)).BeginInit();
            ((ISupportInitialize)(this.checkEditViewJoists.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelScale
            // 
            resources.ApplyResources(this.panelScale, "panelScale");
            this.panelScale.BackColor = Color.White;
            this.panelScale.Name = "panelScale";
            this.panelScale.Paint += new PaintEventHandler(this.panelScale_Paint);
            // 
            // labelControlUnit
            // 
            resources.ApplyResources(this.labelControlUnit, "labelControlUnit");
            this.labelControlUnit.Name = "labelControlUnit";
            // 
            // comboBoxEditResultType
            // 
            resources.ApplyResources(this.comboBoxEditResultType, "comboBoxEditResultType");
            this.comboBoxEditResultType.Name = "comboBoxEditResultType";
            this.comboBoxEditResultType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("comboBoxEditResultType.Properties.Buttons"))});
            this.comboBoxEditResultType.Properties.Items.AddRange(new object[] {
                resources.GetString("comboBoxEditResultType.Properties.Items"),
                resources.GetString("comboBoxEditResultType.Properties.Items1"),
                resources.GetString("comboBoxEditResultType.Properties.Items2")});
            this.comboBoxEditResultType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEditResultType.SelectedIndexChanged += new EventHandler(this.comboBoxEditResultType_SelectedIndexChanged);
            // 
            // labelControlResultType
            // 
            resources.ApplyResources(this.labelControlResultType, "labelControlResultType");
            this.labelControlResultType.Name = "labelControlResultType";
            // 
            // comboBoxEditForceType
            // 
            resources.ApplyResources(this.comboBoxEditForceType, "comboBoxEditForceType");
            this.comboBoxEditForceType.Name = "comboBoxEditForceType";
            this.comboBoxEditForceType.Properties.AllowFocused = false;
            this.comboBoxEditForceType.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("comboBoxEditForceType.Properties.Buttons"))});
            this.comboBoxEditForceType.Properties.Items.AddRange(new object[] {
                resources.GetString("comboBoxEditForceType.Properties.Items"),
                resources.GetString("comboBoxEditForceType.Properties.Items1"),
                resources.GetString("comboBoxEditForceType.Properties.Items2"),
                resources.GetString("comboBoxEditForceType.Properties.Items3"),
                resources.GetString("comboBoxEditForceType.Properties.Items4"),
                resources.GetString("comboBoxEditForceType.Properties.Items5"),
                resources.GetString("comboBoxEditForceType.Properties.Items6")});
            this.comboBoxEditForceType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEditForceType.SelectedIndexChanged += new EventHandler(this.comboBoxEditForceType_SelectedIndexChanged);
            // 
            // labelControlForceType
            // 
            resources.ApplyResources(this.labelControlForceType, "labelControlForceType");
            this.labelControlForceType.Appearance.ForeColor = Color.Black;
            this.labelControlForceType.Appearance.Options.UseForeColor = true;
            this.labelControlForceType.Name = "labelControlForceType";
            // 
            // comboBoxEigenform
            // 
            resources.ApplyResources(this.comboBoxEigenform, "comboBoxEigenform");
            this.comboBoxEigenform.Name = "comboBoxEigenform";
            this.comboBoxEigenform.Properties.AllowFocused = false;
            this.comboBoxEigenform.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("comboBoxEigenform.Properties.Buttons"))});
            this.comboBoxEigenform.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEigenform.SelectedIndexChanged += new EventHandler(this.comboBoxEigenform_SelectedIndexChanged);
            // 
            // labelControlLoadcaseType
            // 
            resources.ApplyResources(this.labelControlLoadcaseType, "labelControlLoadcaseType");
            this.labelControlLoadcaseType.Appearance.ForeColor = Color.Black;
            this.labelControlLoadcaseType.Appearance.Options.UseForeColor = true;
            this.labelControlLoadcaseType.Name = "labelControlLoadcaseType";
            // 
            // simpleButtonScale
            // 
            resources.ApplyResources(this.simpleButtonScale, "simpleButtonScale");
            this.simpleButtonScale.Name = "simpleButtonScale";
            this.simpleButtonScale.Click += new EventHandler(this.simpleButtonScale_Click);
            // 
            // spinEditScale
            // 
            resources.ApplyResources(this.spinEditScale, "spinEditScale");
            this.spinEditScale.Name = "spinEditScale";
            this.spinEditScale.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            // 
            // labelControlScale
            // 
            resources.ApplyResources(this.labelControlScale, "labelControlScale");
            this.labelControlScale.Name = "labelControlScale";
            // 
            // checkEditViewFormed
            // 
            resources.ApplyResources(this.checkEditViewFormed, "checkEditViewFormed");
            this.checkEditViewFormed.Name = "checkEditViewFormed";
            this.checkEditViewFormed.Properties.Caption = resources.GetString("checkEditViewFormed.Properties.Caption");
            this.checkEditViewFormed.CheckedChanged += new EventHandler(this.checkEditViewFormed_CheckedChanged);
            // 
            // checkEditViewDeformed
            // 
            resources.ApplyResources(this.checkEditViewDeformed, "checkEditViewDeformed");
            this.checkEditViewDeformed.Name = "checkEditViewDeformed";
            this.checkEditViewDeformed.Properties.Caption = resources.GetString("checkEditViewDeformed.Properties.Caption");
            this.checkEditViewDeformed.CheckedChanged += new EventHandler(this.checkEditViewDeformed_CheckedChanged);
            // 
            // checkEditRotate
            // 
            resources.ApplyResources(this.checkEditRotate, "checkEditRotate");
            this.checkEditRotate.Name = "checkEditRotate";
            this.checkEditRotate.Properties.Caption = resources.GetString("checkEditRotate.Properties.Caption");
            this.checkEditRotate.CheckedChanged += new EventHandler(this.checkEditRotate_CheckedChanged);
            // 
            // checkEditWireframe
            // 
            resources.ApplyResources(this.checkEditWireframe, "checkEditWireframe");
            this.checkEditWireframe.Name = "checkEditWireframe";
            this.checkEditWireframe.Properties.Caption = resources.GetString("checkEditWireframe.Properties.Caption");
            this.checkEditWireframe.CheckedChanged += new EventHandler(this.checkEditWireframe_CheckedChanged);
            // 
            // checkEditViewSupports
            // 
            resources.ApplyResources(this.checkEditViewSupports, "checkEditViewSupports");
            this.checkEditViewSupports.Name = "checkEditViewSupports";
            this.checkEditViewSupports.Properties.Caption = resources.GetString("checkEditViewSupports.Properties.Caption");
            this.checkEditViewSupports.CheckedChanged += new EventHandler(this.checkEditViewSupports_CheckedChanged);
            // 
            // checkEditViewWalls
            // 
            resources.ApplyResources(this.checkEditViewWalls, "checkEditViewWalls");
            this.checkEditViewWalls.Name = "checkEditViewWalls";
            this.checkEditViewWalls.Properties.Caption = resources.GetString("checkEditViewWalls.Properties.Caption");
            this.checkEditViewWalls.CheckedChanged += new EventHandler(this.checkEditViewWalls_CheckedChanged);
            // 
            // checkEditViewSlab
            // 
            resources.ApplyResources(this.checkEditViewSlab, "checkEditViewSlab");
            this.checkEditViewSlab.Name = "checkEditViewSlab";
            this.checkEditViewSlab.Properties.Caption = resources.GetString("checkEditViewSlab.Properties.Caption");
            this.checkEditViewSlab.CheckedChanged += new EventHandler(this.checkEditViewSlab_CheckedChanged);
            // 
            // checkEditGrid
            // 
            resources.ApplyResources(this.checkEditGrid, "checkEditGrid");
            this.checkEditGrid.Name = "checkEditGrid";
            this.checkEditGrid.Properties.Caption = resources.GetString("checkEditGrid.Properties.Caption");
            this.checkEditGrid.CheckedChanged += new EventHandler(this.checkEditGrid_CheckedChanged);
            // 
            // checkEditAxis
            // 
            resources.ApplyResources(this.checkEditAxis, "checkEditAxis");
            this.checkEditAxis.Name = "checkEditAxis";
            this.checkEditAxis.Properties.Caption = resources.GetString("checkEditAxis.Properties.Caption");
            this.checkEditAxis.CheckedChanged += new EventHandler(this.checkEditAxis_CheckedChanged);
            // 
            // panelControlMain
            // 
            resources.ApplyResources(this.panelControlMain, "panelControlMain");
            this.panelControlMain.Appearance.BackColor = SystemColors.Control;
            this.panelControlMain.Appearance.Options.UseBackColor = true;
            this.panelControlMain.BorderStyle = BorderStyles.NoBorder;
            this.panelControlMain.Name = "panelControlMain";
            // 
            // checkEditTransparency
            // 
            resources.ApplyResources(this.checkEditTransparency, "checkEditTransparency");
            this.checkEditTransparency.Name = "checkEditTransparency";
            this.checkEditTransparency.Properties.Caption = resources.GetString("checkEditTransparency.Properties.Caption");
            this.checkEditTransparency.CheckedChanged += new EventHandler(this.checkEditTransparency_CheckedChanged);
            // 
            // simpleButtonResetCamera
            // 
            resources.ApplyResources(this.simpleButtonResetCamera, "simpleButtonResetCamera");
            this.simpleButtonResetCamera.Name = "simpleButtonResetCamera";
            this.simpleButtonResetCamera.Click += new EventHandler(this.simpleButtonResetCamera_Click);
            // 
            // checkEditViewJoists
            // 
            resources.ApplyResources(this.checkEditViewJoists, "checkEditViewJoists");
            this.checkEditViewJoists.Name = "checkEditViewJoists";
            this.checkEditViewJoists.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEditViewJoists.CheckedChanged += new EventHandler(this.checkEditViewJoists_CheckedChanged);
            // 
            // BaseVerformViewer_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkEditViewJoists);
            this.Controls.Add(this.simpleButtonResetCamera);
            this.Controls.Add(this.checkEditTransparency);
            this.Controls.Add(this.panelControlMain);
            this.Controls.Add(this.checkEditAxis);
            this.Controls.Add(this.checkEditGrid);
            this.Controls.Add(this.comboBoxEditResultType);
            this.Controls.Add(this.labelControlResultType);
            this.Controls.Add(this.comboBoxEditForceType);
            this.Controls.Add(this.labelControlForceType);
            this.Controls.Add(this.comboBoxEigenform);
            this.Controls.Add(this.labelControlLoadcaseType);
            this.Controls.Add(this.simpleButtonScale);
            this.Controls.Add(this.spinEditScale);
            this.Controls.Add(this.labelControlScale);
            this.Controls.Add(this.checkEditViewFormed);
            this.Controls.Add(this.checkEditViewDeformed);
            this.Controls.Add(this.checkEditRotate);
            this.Controls.Add(this.checkEditWireframe);
            this.Controls.Add(this.checkEditViewSupports);
            this.Controls.Add(this.checkEditViewWalls);
            this.Controls.Add(this.checkEditViewSlab);
            this.Controls.Add(this.labelControlUnit);
            this.Controls.Add(this.panelScale);
            this.Name = "BaseVerformViewer_v2";
            ((ISupportInitialize)(this.comboBoxEditResultType.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditForceType.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEigenform.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditScale.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewFormed.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewDeformed.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditRotate.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditWireframe.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewSupports.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewWalls.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewSlab.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditGrid.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditAxis.Properties)).EndInit();
            ((ISupportInitialize)(this.panelControlMain)).EndInit();
            ((ISupportInitialize)(this.checkEditTransparency.Properties)).EndInit();
            ((ISupportInitialize)(this.checkEditViewJoists.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
