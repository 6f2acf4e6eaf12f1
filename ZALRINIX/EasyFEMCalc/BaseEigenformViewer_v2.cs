/*
 * Hosts a BaseEigenformControl_v2 inside panelControlMain and keeps a set of check boxes, a scale
 * spin edit, an eigenform combo and two buttons in step with that control's display settings. The
 * constructor runs the designer setup and then InitControl, which creates and docks the 3D
 * control. A caller then runs Init with the model data, which copies the control's current
 * settings into the editors. The loading flag is shared by all handlers: while it is set, no
 * editor change is written back to the control. Otherwise each handler forwards one editor value
 * to the matching control property, and the public methods expose camera state, screenshots,
 * fitting and GL context activation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using OpenTK.Graphics.OpenGL;
using Drawing3DGL;
using System.Drawing.Imaging;
using ZALRINIX;

namespace ZALRINIX
{
    public partial class BaseEigenformViewer_v2 : UserControl
    {
        /// <summary>
        /// While true, every change handler leaves baseEigenformControl1 untouched, so Init can
        /// copy the control's settings into the editors without each assignment writing the same
        /// value straight back. It defaults to false, so an editor change made outside Init is
        /// forwarded at once.
        /// </summary>
        protected bool loading;

        protected Building building;
        protected Norm norm;
        protected int[] wallColors;
        protected GenerateMesh_v2 gm;
        /// <summary>
        /// Created in InitControl during construction; every other member reads it, so none of them
        /// can work if that creation failed.
        /// </summary>
        public BaseEigenformControl_v2 baseEigenformControl1;
        
        public BaseEigenformViewer_v2()
        {
            InitializeComponent();
            InitControl();
        }
        #region InitizalizeComponents

        /// <summary>
        /// Runs from the constructor after InitializeComponent, because panelControlMain must exist
        /// before the 3D control can be added to it and docked to fill it. Transparency is switched
        /// on here, and Init later copies that value into checkEditTransparency.
        /// </summary>
        protected virtual void InitControl()
        {
            try
            {
                baseEigenformControl1 = new BaseEigenformControl_v2();
                panelControlMain.Controls.Add(baseEigenformControl1);
                baseEigenformControl1.Dock = DockStyle.Fill;
                baseEigenformControl1.Transparency = true;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Must run after construction, since it reads baseEigenformControl1 to seed the editors.
        /// The combo is filled before loading is raised, so the stored Eigenform index has items to
        /// select. The axis box is checked only for AxisVisibility.Always; any other value shows as
        /// unchecked.
        /// </summary>
        protected virtual void Init(Building build, int[] wallColors, Norm norm, GenerateMesh_v2 gm)
        {
            try
            {
                this.building = build;
                this.norm = norm;
                this.wallColors = wallColors;
                this.gm = gm;
                InitEigenformCombobox();
                loading = true;
                checkEditGrid.Checked = baseEigenformControl1.ShowGrid;
                if (baseEigenformControl1.ShowAxis == AxisVisibility.Always) checkEditAxis.Checked = true;
                else checkEditAxis.Checked = false;
                checkEditViewSlab.Checked = baseEigenformControl1.ShowSlabs;
                checkEditViewSupports.Checked = baseEigenformControl1.ShowSupports;
                checkEditViewJoists.Checked = baseEigenformControl1.ShowJoists;
                checkEditViewWalls.Checked = baseEigenformControl1.ShowWalls;
                checkEditWireframe.Checked = baseEigenformControl1.Wireframe;
                checkEditRotate.Checked = baseEigenformControl1.Rotate;
                checkEditAnimate.Checked = baseEigenformControl1.Animate;
                spinEditScale.Value = (decimal)baseEigenformControl1.ScaleView;
                // An index outside the combo's item list throws. It is caught here so the rest of
                // the copy still runs and loading is cleared.
                try
                {
                    comboBoxEditEigenform.SelectedIndex = baseEigenformControl1.Eigenform;
                }
                catch (Exception)
                {
                }
                checkEditTransparency.Checked = baseEigenformControl1.Transparency;
                checkEditViewDeformed.Checked = baseEigenformControl1.Deformed;
                checkEditViewFormed.Checked = baseEigenformControl1.Formed;
                loading = false;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Empty in this class; a subclass fills comboBoxEditEigenform here. It runs before loading
        /// is set, so any SelectedIndexChanged raised while the combo is filled is passed on to the
        /// 3D control.
        /// </summary>
        protected virtual void InitEigenformCombobox()
        {
            
        }
        #endregion
        #region Events

        #region Control Panel
        private void checkEditViewSlab_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ShowSlabs = checkEditViewSlab.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditViewWalls_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ShowWalls = checkEditViewWalls.Checked;
            }
            
            catch (Exception ex)
            {
            }
        }

        private void checkEditViewSupports_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ShowSupports = checkEditViewSupports.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Wireframe = checkEditWireframe.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Rotate = checkEditRotate.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditViewDeformed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Deformed = checkEditViewDeformed.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditViewFormed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Formed = checkEditViewFormed.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ShowGrid = checkEditGrid.Checked;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The check box has only two states, so it maps to AxisVisibility.Always or Never; no
        /// other visibility value can be set from here.
        /// </summary>
        private void checkEditAxis_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading)
                {
                    if (checkEditAxis.Checked) baseEigenformControl1.ShowAxis = AxisVisibility.Always;
                    else baseEigenformControl1.ShowAxis = AxisVisibility.Never;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// spinEditScale has no change handler, so a new scale reaches the 3D control only when
        /// this button is clicked; the decimal value is narrowed to float.
        /// </summary>
        private void simpleButtonScale_Click(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ScaleView = (float)spinEditScale.Value;
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditAnimate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Animate = checkEditAnimate.Checked;
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
        #endregion
        #region Functions
        /// <summary>
        /// Unchecking raises the two CheckedChanged handlers, which turn Animate and Rotate off on
        /// the 3D control unless loading is set; a box that is already unchecked raises nothing.
        /// </summary>
        public virtual void StopAnimation()
        {
            try
            {
                checkEditAnimate.Checked = false;
                checkEditRotate.Checked = false;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Marks the hosted control's GL context as active; SetInactive clears the same flag.
        /// </summary>
        public virtual void SetActive()
        {
            try
            {
                baseEigenformControl1.IsActiveGLContext = true;
            }
            catch (Exception)
            {
            }
        }

        public virtual void SetInactive()
        {
            try
            {
                baseEigenformControl1.IsActiveGLContext = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Does what StopAnimation does, and also disables both animation boxes and the eigenform
        /// combo, so the user can no longer restart the animation or switch eigenform.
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
            {
            }
        }

        /// <summary>
        /// Not wrapped in try, so any exception from the hosted control reaches the caller;
        /// Screenshot works the same way.
        /// </summary>
        public CameraPositionInfo GetCPI()
        {
            return baseEigenformControl1.GetCPI();
        }

        /// <summary>
        /// Applies the camera to the hosted control first and then sets the editors. loading is not
        /// raised, so each editor that actually changes also pushes its value through its handler.
        /// Scale is written to the control directly because the spin edit has no handler. Changing
        /// SelectedIndex unchecks Animate through the combo handler, and an out-of-range eigenform
        /// throws before the transparency line runs.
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
                spinEditScale.Value = (decimal)value.scaleExtern;
                baseEigenformControl1.ScaleView = (float)value.scaleExtern;
                comboBoxEditEigenform.SelectedIndex = value.eigenform;
                checkEditTransparency.Checked = value.camera.Transparency;
            }
            catch (Exception ex)
            {
            }
        }

        public Bitmap Screenshot()
        {
            return baseEigenformControl1.Screenshot();
        }
        #endregion

        /// <summary>
        /// Animation is unchecked before the index is passed on. The Animate handler therefore
        /// switches animation off before the control receives the new eigenform.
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
            {
            }
        }

        private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.Transparency = checkEditTransparency.Checked;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Calls the hosted control's Fit, the same call that the public Fit method makes.
        /// </summary>
        private void simpleButtonResetCamera_Click(object sender, EventArgs e)
        {
            try
            {
                baseEigenformControl1.Fit();
            }
            catch (Exception ex)
            {
            }
        }

        public virtual void Fit()
        {
            try
            {
                baseEigenformControl1.Fit();
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditViewJoists_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!loading) baseEigenformControl1.ShowJoists = checkEditViewJoists.Checked;
            }
            catch (Exception ex)
            {
            }
        }
    }
}
