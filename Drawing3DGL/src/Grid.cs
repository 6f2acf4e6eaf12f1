/*
 * Builds a square grid of gray lines centred on the origin, lying in the ground plane of the
 * chosen axis system.
 */
using System.Drawing;
using OpenTK;

namespace Drawing3DGL
{
    public class Grid : DrawObject
    {
        AxisSystem axisSystem;
        public int GridCount { get; set; }
        public float GridDist { get; set; }
        public Grid(int gridCount, float gridDist, bool showGrid, AxisSystem axisSystem)
        {
            GridCount = gridCount;
            GridDist = gridDist;
            Visible = showGrid;
            this.axisSystem = axisSystem;
            // CreateObject is registered as the draw function and reads GridCount and GridDist at
            // each call, not at construction.
            DrawFunction = CreateObject;
        }
        private void CreateObject(DrawObject dro)
        {
            // d is the half extent: GridCount 5 and GridDist 2 give lines from -10 to 10, 11 per
            // direction.
            float d = GridCount * GridDist;
            // OpenGL axes put the grid on the XZ plane, RHS_Z_UP on the XY plane; any other axis
            // system adds no lines.
            if (axisSystem == AxisSystem.OpenGL)
            {
                for (int i = -GridCount; i <= GridCount; i++)
                {
                    AddLine(new Vector3(-d, 0, i * GridDist), new Vector3(d, 0, i * GridDist), Color.Gray);
                    AddLine(new Vector3(i * GridDist, 0, -d), new Vector3(i * GridDist, 0, d), Color.Gray);
                }
            }
            if (axisSystem == AxisSystem.RHS_Z_UP)
            {
                for (int i = -GridCount; i <= GridCount; i++)
                {
                    AddLine(new Vector3(-d, i * GridDist, 0), new Vector3(d, i * GridDist, 0), Color.Gray);
                    AddLine(new Vector3(i * GridDist, -d, 0), new Vector3(i * GridDist, d, 0), Color.Gray);
                }
            }
        }
    }
}
