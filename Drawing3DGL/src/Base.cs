/*
 * Shared enumerations for the drawing library's options: axis convention, coordinate frame, text
 * plane, rotation and anchoring, fill mode, shading, and when the axis indicator shows. It also
 * defines the draw_function delegate, which takes a DrawObject.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Drawing3DGL
{
    public enum AxisSystem
    {
        OpenGL,
        RHS_Z_UP
    };
    public enum Coordinates
    {
        Global,
        Camera
    };
    public enum TextPlane
    {
        PlaneXY,
        PlaneXZ,
        PlaneYZ
    };
    public enum TextRotation
    {
        None,
        Left90,
        Right90,
        Full180
    };
    public enum TextHorizontalPosition 
    {
        Left,
        Right,
        Center
    };
    public enum TextVerticalPosition 
    {
        Top,
        Bottom,
        Center
    };
    public enum DrawMode
    {
        Fill,
        WireFrame,
        Both
    };
    public enum ShadeModel
    {
        Smooth,
        Flat
    }

    public enum AxisVisibility
    {
        Always,
        // Only when rotating, panning, zooming
        OnlyWhenRotating,
        Never
    }

    public delegate void draw_function(DrawObject dro);
}
