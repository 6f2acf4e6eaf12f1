/*
 * Builds coordinate axes as colored lines from minus to plus AxisLength: red along Z, green along
 * X and, unless Lock2D, blue along Y. The lines are compiled into one display list with a line
 * width of 2 and a depth test that always passes.
 */
using OpenTK;
using System.Drawing;
using OpenTK.Graphics.OpenGL;

namespace Drawing3DGL
{
    public class Axis : DrawObject
    {
        public float AxisLength
        { get; set; }

        public bool Lock2D
        { get; set; }

        protected uint lineWidth = 2;
        /// <summary>
        /// A XYZ axis
        /// </summary>
        /// <param name="axisLength">Size of each axis</param>
        public Axis(float axisLength, bool showAxis, bool lock2D)
        {
            AxisLength = axisLength;
            Visible = showAxis;
            Lock2D = lock2D;

            // The lines are added later through the DrawFunction delegate instead of being created
            // here.
            DrawFunction = new draw_function(CreateObject);            
        }

        private void CreateObject(DrawObject dro)
        {
            AddLine(Vector3.UnitZ * -AxisLength, Vector3.UnitZ * AxisLength, Color.Red);
            AddLine(Vector3.UnitX * -AxisLength, Vector3.UnitX * AxisLength, Color.Green);
            // With Lock2D set, only the X and Z lines exist, for example for a flat view.
            if (!Lock2D)
            {
                AddLine(Vector3.UnitY * -AxisLength, Vector3.UnitY * AxisLength, Color.Blue);
            }
        }

        protected override void GL_GenerateDisplayLists()
        {
            Matrix4 objectMatrix = GetModelMatrix();

            firstDisplayList = GL.GenLists(1);
            fullOpaqueDisplayListID = firstDisplayList;            
            // One list serves as both the opaque and the transparent list ID.
            transparentPartsDisplayListID = firstDisplayList;

            GL.NewList(fullOpaqueDisplayListID, ListMode.Compile);

            GL.MultMatrix(ref objectMatrix);

            GL.PushAttrib(AttribMask.DepthBufferBit | AttribMask.LineBit);
            GL.LineWidth(lineWidth);
            // Always passing the depth test draws the axes over other geometry. PushAttrib and
            // PopAttrib keep this setting and the line width from reaching later drawing.
            GL.DepthFunc(DepthFunction.Always);

            GL.PushMatrix();
            GL_AddLinesToDisplayList(SelectPrimitives.All);
            GL.PopMatrix();

            GL.PopAttrib();

            GL.EndList();
        }
    }
}
