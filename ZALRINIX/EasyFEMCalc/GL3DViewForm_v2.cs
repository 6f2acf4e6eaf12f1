/*
 * Hosts a GLViewControl_v2 that renders a building and links each checkbox, the floor combo and
 * the camera button to one of that control's view properties. Init copies the control's current
 * settings into the editors under the loading flag, so the CheckedChanged and SelectedIndexChanged
 * handlers don't write those same values back. After that, each handler passes its editor's value
 * straight to the view. When the form is shown, the GL context is made active before the camera is
 * fitted, and closing the form disposes the view control.
 */
using DevExpress.XtraEditors;
using Drawing3DGL;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class GL3DViewForm_v2 : XtraForm
    {
        private Building building;
        private int[] colors;
        /// <summary>
        /// While true, every editor handler returns without touching the view; Init sets it around
        /// its own assignments to the editors.
        /// </summary>
        private bool loading;
        private GenerateMesh_v2 gm;
        /// <summary>
        /// The building, colors and mesh generator are passed unchanged to glViewControl1.Init
        /// through Init; building must not be null, since Init reads building.floors.Count.
        /// </summary>
        public GL3DViewForm_v2(Building building, int[] colors, GenerateMesh_v2 gm)
        {
            InitializeComponent();

            try
            {
                Global.SetScale(this);
                this.building = building;
                this.colors = colors;
                this.gm = gm;
                Init();
            }
            catch (Exception ex)
            {              
            }
        }
        private void Init()
        {
            try
            {
                // Set before the editors change, so the handlers they raise skip the view.
                loading = true;
                glViewControl1.Init(building, colors, gm);

                // The checkbox is checked only for AxisVisibility.Always; any other value leaves
                // it unchecked.
                if (glViewControl1.ShowAxis == AxisVisibility.Always)
                {
                    checkEditShowAxis.Checked = true;
                }
                else
                {
                    checkEditShowAxis.Checked = false;
                }

                checkEditShowGrid.Checked = glViewControl1.ShowGrid;
                checkEditRotate.Checked = glViewControl1.Rotate;
                checkEditTransparency.Checked = glViewControl1.Transparency;
                checkEditWireframe.Checked = glViewControl1.Wireframe;
                checkEditShowSlab.Checked = glViewControl1.ShowSlab;
                checkEditShowSupports.Checked = glViewControl1.ShowSupport;
                checkEditShowJoists.Checked = glViewControl1.ShowJoists;
                checkEditShowWalls.Checked = glViewControl1.ShowWall;

                // The first entry stands for all floors, and floor i is listed as i + 1. With 3
                // floors the items are indices 0 to 3, and these indices are what the combo
                // handler passes to Floor.
                comboBoxEditFloors.Properties.Items.Clear();
                comboBoxEditFloors.Properties.Items.Add("Alle");
                for (int i = 0; i < building.floors.Count; i++)
                {
                    comboBoxEditFloors.Properties.Items.Add(string.Format("Stockwerk {0}", i + 1));
                }
                // Selecting index 0 here raises SelectedIndexChanged while loading is still true,
                // so the view's Floor is not changed.
                comboBoxEditFloors.SelectedIndex = 0;

                loading = false;

                // These run after loading is cleared, so if either box was checked its handler now
                // sends false to the view, and the form opens with axis and grid hidden.
                checkEditShowAxis.Checked = false;
                checkEditShowGrid.Checked = false;
            }
            catch (Exception ex)
            {
                loading = false;
            }
        }
        private void GL3DViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Frees the view control's resources when the form closes.
                glViewControl1.Dispose();
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.ShowGrid = checkEditShowGrid.Checked;
            }
        }

        private void checkEditShowAxis_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                // The checkbox maps only to Always or Never.
                if (checkEditShowAxis.Checked)
                {
                    glViewControl1.ShowAxis = AxisVisibility.Always;
                }
                else
                {
                    glViewControl1.ShowAxis = AxisVisibility.Never;
                }
            }
        }

        private void comboBoxEditFloors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                // Index 0 selects all floors and index n selects floor n, because the combo's
                // items are built in floor order after the first entry.
                glViewControl1.Floor = comboBoxEditFloors.SelectedIndex;
            }
        }

        private void checkEditTransparency_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.Transparency = checkEditTransparency.Checked;
            }
        }

        private void checkEditRotate_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.Rotate = checkEditRotate.Checked;
            }
        }

        private void checkEditWireframe_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.Wireframe = checkEditWireframe.Checked;
            }
        }

        private void checkEditShowSlab_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.ShowSlab = checkEditShowSlab.Checked;
            }
        }

        private void checkEditShowWalls_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.ShowWall = checkEditShowWalls.Checked;
            }
        }

        private void checkEditShowSupports_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.ShowSupport = checkEditShowSupports.Checked;
            }
        }

        private void GL3DViewForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // The GL context is made active before Fit, so that Fit runs against this
                // control's context.
                glViewControl1.IsActiveGLContext = true;
                glViewControl1.Fit();
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonResetCamera_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same Fit as the first display, so the camera goes back to its starting
                // framing.
                glViewControl1.Fit();
            }
            catch (Exception ex)
            {
            }
        }

        private void checkEditShowJoists_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading)
            {
                glViewControl1.ShowJoists = checkEditShowJoists.Checked;
            }
        }
    }
}
