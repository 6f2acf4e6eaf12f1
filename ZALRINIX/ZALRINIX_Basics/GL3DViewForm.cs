/*
 * A dialog that shows a building in the 3D control glViewControl1 and turns each side-panel check
 * box, the floor list and the reset button into property changes or calls on that control. The
 * constructor stores the building, colors and mesh generator and runs Init, which hands them to
 * the control and copies the control's current settings into the editors. The loading flag is
 * raised during that copy so the change handlers do not write the same values straight back. The
 * GL context is activated and the camera fitted only once the form is shown, and the control is
 * disposed when the form closes.
 */
using System;
using System.Windows.Forms;
using Drawing3DGL;
using DevExpress.XtraEditors;
namespace ZALRINIX
{
    public partial class GL3DViewForm : DevExpress.XtraEditors.XtraForm
    {
        Building building;
        int[] colors;
        /// <summary>
        /// True only while Init fills the editors; every change handler checks it and does nothing
        /// while it is set.
        /// </summary>
        bool loading = false;
        GenerateMesh gm;

        public GL3DViewForm(Building building, int[] colors, GenerateMesh gm)
            : base()
        {
            InitializeComponent();

            try
            {
                Global.SetScale(this);
                
                this.building = building;
                this.colors = colors;
                this.gm = gm;
                // Runs after the fields are set, because Init passes building, colors and gm to
                // the control and reads building.floors.
                Init();
            }
            catch (Exception) { }
        }

        private void Init()
        {
            try
            {
                loading = true;
                // The control is initialised first so the editors below mirror its real state
                // rather than the designer defaults.
                glViewControl1.Init(building, colors, gm);

                // Only AxisVisibility.Always counts as checked; any other value shows the box
                // unchecked.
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
                checkEditShowWalls.Checked = glViewControl1.ShowWall;

                // Item 0 stands for all floors and item n for floor n, so a building with three
                // floors gives four items with indexes 0 to 3.
                comboBoxEditFloors.Properties.Items.Clear();
                comboBoxEditFloors.Properties.Items.Add("Alle");
                for (int i = 0; i < building.floors.Count; i++)
                {
                    comboBoxEditFloors.Properties.Items.Add(String.Format("Stockwerk {0}", (i + 1)));
                }

                // loading is still true here, so glViewControl1.Floor keeps its designer value 0
                // and is not set from the list.
                comboBoxEditFloors.SelectedIndex = 0;
                loading = false;

                // loading is now false, so where these lines change a box's value its handler runs
                // and the view hides the axis and grid.
                checkEditShowAxis.Checked = false;
                checkEditShowGrid.Checked = false;
            }
            catch (Exception) { loading = false; }
        }

        private void GL3DViewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                glViewControl1.Dispose();
            }
            catch (Exception) { }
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
                // The index passes straight through, so 0 selects all floors and n selects floor
                // n.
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
                // The context is made active only once the form is visible; Fit then frames the
                // model in the view.
                glViewControl1.IsActiveGLContext = true;
                glViewControl1.Fit();
            }
            catch (Exception) { }
        }

        private void simpleButtonResetCamera_Click(object sender, EventArgs e)
        {
            try
            {
                // Fits the camera to the model again, the same call made when the form is first
                // shown.
                glViewControl1.Fit();
            }
            catch (Exception) { }
        }
    }
}
