/*
 * Plain data records for points, lines, triangles, quads and polygons, each with a color and,
 * except points, a transparency flag. It also defines GL_Text, a text item that carries its own
 * immediate-mode drawing routine.
 */
using System;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using SharpFont;

namespace Drawing3DGL
{
    [Serializable]
    public class GL_Point
    {
        public Vector3 V1;
        public Color Color;
        public int Size;
    }

    [Serializable]
    public class GL_Line
    {
        public Vector3 V1;
        public Vector3 V2;
        public Color Color;
        public bool Transparent;
    }

    [Serializable]
    public class GL_Triangle
    {
        public Vector3 V1;
        public Vector3 V2;
        public Vector3 V3;
        public Color Color;
        public bool Transparent;
    }

    [Serializable]
    public class GL_Quad
    {
        public Vector3 V1;
        public Vector3 V2;
        public Vector3 V3;
        public Vector3 V4;
        public Color Color;
        public bool Transparent;
    }

    [Serializable]
    public class GL_Polygon
    {
        public Vector3[] Points;
        public Color Color;
        public bool Transparent;
    }

    public class GL_Text
    {
        public string text;
        public Vector3 position;
        public GL_Font font;
        public float height;
        public float width;
        public Quaternion rotation;
        public bool drawBothSides; 
        public TextVerticalPosition vPos;
        public TextHorizontalPosition hPos;

        /// <summary>
        /// Draws inside a pushed matrix, so the caller's modelview is left unchanged; when scale is
        /// true, all the offsets below are in multiples of height.
        /// </summary>
        public void GL_DrawText(bool scale = true)
        {
            GL.PushMatrix();
            GL.Translate(position);
            
            if (scale)
                GL.Scale(height, height, height);

            Vector3 axis;
            float angle;
            rotation.ToAxisAngle(out axis, out angle);
            // ToAxisAngle gives radians, while GL.Rotate takes degrees.
            angle = angle / (float)Math.PI * 180f;
            GL.Rotate(angle, axis);
            
            Vector3 textPos = Vector3.Zero;

            // Right and Top add no offset. Left moves the text back a full width and Center moves
            // it half a width; Bottom drops it by one line and Center by half a line.
            switch (hPos)
            {
                case TextHorizontalPosition.Left:
                    textPos.X -= width;
                    break;
                case TextHorizontalPosition.Center:
                textPos.X -= width * 0.5f;
                    break;
                default: break;
            }
            switch (vPos)
            {
                case TextVerticalPosition.Bottom:
                    textPos.Y -= 1f;
                    break;
                case TextVerticalPosition.Center:
                    textPos.Y -= 0.5f;
                    break;
                default: break;
            }
            GL.Translate(textPos);
            font.GL_DrawString(text);
            // After the first pass, moving one width along X and turning 180° about Y places a
            // mirrored second copy over the same span, readable from behind.
            GL.Translate(width, 0f, 0f);
            GL.Rotate(180d, Vector3d.UnitY);
            font.GL_DrawString(text);
            
            GL.PopMatrix();
        }
    }

}
