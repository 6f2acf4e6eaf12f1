/*
 * Shows an eigenform in 3D: a BaseEigenformControl docked into panelControlMain does the drawing,
 * and the editors on the right push their settings into it. Derived viewers call Init with the
 * model data. Init fills the eigenform list through the InitEigenformCombobox hook, then copies
 * the control's current settings into the editors. The shared loading flag keeps the change
 * handlers from writing back during that copy. Hosts can also stop or disable animation, save and
 * restore camera and view state, take screenshots and refit the view, and most methods swallow
 * every exception.
 */
using Drawing3DGL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class BaseEigenformViewer : UserControl
    {
        /// <summary>
        /// Set only while Init fills the editors from the control; while it is true, every editor
        /// handler returns without touching the control, so the copy does not echo back.
        /// </summary>
        protected bool loading = false;

        /// <summary>
        /// Model inputs handed over by Init and kept for derived viewers; this class only assigns
        /// them.
        /// </summary>
        protected Building building = null;
        protected Norm norm;
        protected int[] wallColors = null;
        protected GenerateMesh gm = null;

        /// <summary>
        /// Created in InitControl; every editor handler and public method works through this one
        /// drawing control.
        /// </summary>
        public BaseEigenformControl baseEigenformControl1;

        public BaseEigenformViewer()
        {
            InitializeComponent();

            // InitControl is virtual and runs from this constructor, so an override executes
            // before the derived constructor body has run.
            InitControl();
        }
        protected virtual void InitControl()
        {
            try
            {
                // Docked to fill the panel, which is anchored on all four sides, so the drawing
                // resizes with the viewer.
                this.baseEigenformControl1 = new BaseEigenformControl();
                panelControlMain.Controls.Add(this.baseEigenformControl1);
                baseEigenformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Stores the model references, lets a derived class fill the eigenform list, then mirrors
        /// the control's current settings into the editors.
        /// </summary>
        protected virtual void Init(Building build, int[] wallColors, Norm norm, GenerateMesh gm)
        {
            try
            {
                building = build;
                this.norm = norm;
                this.wallColors = wallColors;
                this.gm = gm;

                // Called while loading is still false; the list is filled before the index below
                // is taken from baseEigenformControl1.Eigenform.
                InitEigenformCombobox();

                loading = true;

                checkEditGrid.Checked = baseEigenformControl1.ShowGrid;

                // Only AxisVisibility.Always counts as checked; any other value leaves the box
                // clear, and the box handler maps back to Always or Never only.
                if (baseEigenformControl1.ShowAxis == AxisVisibility.Always)
                    checkEditAxis.Checked = true;
                else checkEditAxis.Checked = false;

                checkEditViewSlab.Checked = baseEigenformControl1.ShowSlabs;
                checkEditViewSupports.Checked = baseEigenformControl1.ShowSupports;
                checkEditViewWalls.Checked = baseEigenformControl1.ShowWalls;

                checkEditWireframe.Checked = baseEigenformControl1.Wireframe;

                checkEditRotate.Checked = baseEigenformControl1.Rotate;
                checkEditAnimate.Checked = baseEigenformControl1.Animate;

                // The float scale is cast to decimal for display; the spinner has no change
                // handler, so this only shows the value.
                spinEditScale.Value = (decimal)baseEigenformControl1.ScaleView;

                comboBoxEditEigenform.SelectedIndex = baseEigenformControl1.Eigenform;

                checkEditTransparency.Checked = baseEigenformControl1.Transparency;

                checkEditViewDeformed.Checked = baseEigenformControl1.Deformed;
                checkEditViewFormed.Checked = baseEigenformControl1.Formed;

                // Also cleared in the catch, so a failure part way through leaves the handlers
                // working.
                loading = false;
            }
            catch (Exception ex)
            { loading = false; }
        }
        /// <summary>
        /// Empty hook for derived viewers to fill comboBoxEditEigenform; it runs inside Init before
        /// the selected index is restored.
        /// </summary>
        protected virtual void InitEigenformCombobox()
        { }

        /// <summary>
        /// Each CheckedChanged handler below forwards its box state to the matching control
        /// property unless loading is set; errors are ignored.
        /// </summary>
        private void checkEditViewSlab_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.ShowSlabs = checkEditViewSlab.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditViewWalls_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.ShowWalls = checkEditViewWalls.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditViewSupports_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.ShowSupports = checkEditViewSupports.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Wireframe = checkEditWireframe.Checked;
                }
            }
            catch (Exception ex)
            { }
        }

        private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Rotate = checkEditRotate.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditViewDeformed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Deformed = checkEditViewDeformed.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditViewFormed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Formed = checkEditViewFormed.Checked;
                }
            }
            catch (Exception ex)
            { }
        }

        private void checkEditGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.ShowGrid = checkEditGrid.Checked;
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Maps the box onto the two AxisVisibility values Always and Never.
        /// </summary>
        private void checkEditAxis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    if (checkEditAxis.Checked)
                        baseEigenformControl1.ShowAxis = AxisVisibility.Always;
                    else baseEigenformControl1.ShowAxis = AxisVisibility.Never;
                }
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Scale is applied only on click, cast from the spinner's decimal to float; typing in the
        /// spinner alone changes nothing.
        /// </summary>
        private void simpleButtonScale_Click(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.ScaleView = (float)spinEditScale.Value;
                }
            }
            catch (Exception ex)
            { }
        }

        private void checkEditAnimate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Animate = checkEditAnimate.Checked;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Clearing both boxes raises their CheckedChanged handlers, which switch Animate and
        /// Rotate off in the control unless loading is set.
        /// </summary>
        public virtual void StopAnimation()
        {
            try
            {
                checkEditAnimate.Checked = false;
                checkEditRotate.Checked = false;
            }
            catch (Exception ex)
            { }
        }
        public virtual void SetActive()
        {
            try
            {
                baseEigenformControl1.IsActiveGLContext = true;
            }
            catch (Exception ex)
            { }
        }
        public virtual void SetInactive()
        {
            try
            {
                baseEigenformControl1.IsActiveGLContext = false;
            }
            catch (Exception ex)
            { }
        }
        /// <summary>
        /// Unchecks first so the handlers still stop animation and rotation, then disables both
        /// boxes and the eigenform list so they cannot be turned back on from the panel.
        /// </summary>
        public void NoAnimation()
        {
            try
            {
                checkEditAnimate.Checked = false;
                checkEditRotate.Checked = false;

                checkEditRotate.Enabled = false;
                checkEditAnimate.Enabled = false;
                comboBoxEditEigenform.Enabled = false;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// No try block here or in Screenshot, so errors from the control reach the caller.
        /// </summary>
        public CameraPositionInfo GetCPI()
        {
            return baseEigenformControl1.GetCPI();
        }
        /// <summary>
        /// Hands the stored state to the control, then mirrors it into the editors; loading is not
        /// set, so each changed box also writes its value back through its handler.
        /// </summary>
        public void SetCPI(CameraPositionInfo value)
        {
            try
            {
                baseEigenformControl1.SetCPI(value);

                checkEditGrid.Checked = value.camera.ShowGrid;

                checkEditViewDeformed.Checked = value.deformed;
                checkEditViewFormed.Checked = value.formed;
                checkEditViewSlab.Checked = value.showSlab;
                checkEditViewSupports.Checked = value.showSupport;
                checkEditViewWalls.Checked = value.showWall;

                checkEditWireframe.Checked = value.camera.WireFrame;

                // The spinner has no change handler, so the scale is pushed to the control
                // explicitly after being shown.
                spinEditScale.Value = (decimal)value.scaleExtern;
                baseEigenformControl1.ScaleView = (float)value.scaleExtern;
                // Raises the eigenform handler when the index changes, which also unchecks the
                // animation box.
                comboBoxEditEigenform.SelectedIndex = value.eigenform;

                checkEditTransparency.Checked = value.camera.Transparency;
            }
            catch (Exception ex)
            { }
        }
        public Bitmap Screenshot()
        {
            return baseEigenformControl1.Screenshot();
        }

        /// <summary>
        /// Animation is switched off first, through the animate box handler, before the control
        /// gets the new eigenform index.
        /// </summary>
        private void comboBoxEditEigenform_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    checkEditAnimate.Checked = false;

                    baseEigenformControl1.Eigenform = comboBoxEditEigenform.SelectedIndex;
                }
            }
            catch (Exception ex)
            { }
        }
        private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    baseEigenformControl1.Transparency = checkEditTransparency.Checked;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Calls the control directly, so an override of Fit below does not change this button.
        /// </summary>
        private void simpleButtonResetCamera_Click(object sender, EventArgs e)
        {
            try
            {
                baseEigenformControl1.Fit();
            }
            catch (Exception ex)
            { }
        }

        public virtual void Fit()
        {
            try
            {
                baseEigenformControl1.Fit();
            }
            catch (Exception ex)
            { }
        }
    }
}
