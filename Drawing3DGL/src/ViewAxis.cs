using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Drawing3DGL
{
    public class ViewAxis : DrawObject
    {
        float borderSize = 0.2f;
        /// <summary>
        /// The Y and Z labels are swapped here, so the label drawn at the Z axis end reads "Y", and
        /// the reverse.
        /// </summary>
        string ZText = "Y";
        string YText = "Z";
        string XText = "X";
        Brush TextBrush = Brushes.Black;
        float textHeight = 1f;
        List<GL_Text> sprites = new List<GL_Text>();
        int widthInPixel { get; set; }
        int heightInPixel { get; set; }
        Point viewportPosition { get; set; }
        public float TextSize { get { return textHeight; } set { textHeight = value; } }
        public int WidthInPixel { get { return widthInPixel; } set { widthInPixel = value; } }
        public int HeightInPixel { get { return heightInPixel; } set { heightInPixel = value; } }
        public Point ViewportPosition { get { return viewportPosition; } set { viewportPosition = value; } }
        private bool lock2D;
        Camera camera;
        float lineWidth;
        public float LineWidth
        {
            get { return lineWidth; }
            set
            {
                lineWidth = value;
                // This, is to put the Y label in just the right place based upon the
                // choice of line width.  This isn't 1/2 the line width.
                if (lineWidth == 0)
                    TextDist = 0.01f;
                else
                    TextDist = lineWidth * 0.5f;
            }
        }
        public Camera Camera { private get { return camera; } set { camera = value; } }
        public bool Lock2D { get { return lock2D; } set { lock2D = value; } }

        public ViewAxis()
        { }

        public ViewAxis(Camera camera,
                        GL_FontLibrary fontLibrary,
                        int widthInPixel, int heightInPixel,
                        bool showAxis,
                        bool lock2D,
                        float lineWidth,
                        Point position,
                        float relativeTextSize = 0.16f,
                        bool zalrinixHack = false)
            : base()
        {
            try
            {
                WidthInPixel = widthInPixel;
                HeightInPixel = heightInPixel;
                // Worked example: the default 0.16 at 100 px gives fontSize 16 and textHeight 1.2
                // * 32 / 68, about 0.565.
                int fontSize = (int)(relativeTextSize * heightInPixel);
                // A denominator of zero or less (fontSize of at least half the height) gives
                // infinite or negative sizes.
                textHeight = (1f + borderSize) * 2f * fontSize / (HeightInPixel - (2 * fontSize));
                Visible = showAxis;
                Lock2D = lock2D;
                Camera = camera;
                LineWidth = lineWidth;
                ViewportPosition = position;
                // Make the axis gun show up in a smaller font.
                AxisFont = fontLibrary.GL_GetFontRef(fontSize, null);

                // Set the drawFunction to CreateObject
                DrawFunction = CreateObject;
                // The property takes the constructor argument; it can also be changed later.
                ZalrinixHack = zalrinixHack;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~ViewAxis()
        {
        }
        public bool ZalrinixHack { get; set; }
        float TextDist;
        GL_Font AxisFont;
        new void CreateObject(DrawObject dro)
        {
            Vector3 X = Vector3.UnitX;
            Vector3 Y = Vector3.UnitY;
            Vector3 Z = Vector3.UnitZ;

            // Flipping Z reverses the handedness of the drawn axes, and the label position follows
            // it.
            if (ZalrinixHack)
                Z = -Z;
            // sanity check to see if we want a line (width = 0) or a tube
            if (LineWidth == 0f)
            {
                // faster lines along X, Y, Z
                AddLine(Vector3.Zero, Z, Color.Red);
                AddLine(Vector3.Zero, X, Color.Green);
                // In 2D mode no third axis is drawn, but its label sprite is still added below.
                if (!Lock2D)
                    AddLine(Vector3.Zero, Y, Color.Blue);
            }
            else
            {
                // slower tubes
                float tubeSize = 0.5f * LineWidth;
                // Draw your Z
                AddTube(Vector3.Zero, Z * 0.75f, tubeSize, 4,
                    Color.Red, DrawMode.Fill, Color.Black);
                // The tube covers 75% of the unit length and the arrowhead the remaining 25%, so
                // each axis ends at 1.
                AddArrowHead(Z * 0.75f, Z, 0.25f, tubeSize * 2f, 4, Color.Red,
                    DrawMode.Fill, Color.Black);
                // Draw your X
                AddTube(Vector3.Zero, X * 0.75f, tubeSize, 4,
                    Color.Green, DrawMode.Fill, Color.Black);
                AddArrowHead(X * 0.75f, X, 0.25f, tubeSize * 2f, 4, Color.Green,
                    DrawMode.Fill, Color.Black);
                if (!Lock2D)
                {
                    // Draw your Y
                    AddTube(Vector3.Zero, Y * 0.75f, tubeSize, 4,
                        Color.Blue, DrawMode.Fill, Color.Black);
                    AddArrowHead(Y * 0.75f, Y, 0.25f, tubeSize * 2f, 4, Color.Blue,
                        DrawMode.Fill, Color.Blue);
                }
            }
            // Draw the text at the end points
            AddTextSprite(ZText, Color.Black, AxisFont,
                Color.Transparent,
                Z * (1f + TextSize * 0.5f),
                TextSize);
            AddTextSprite(XText, Color.Black, AxisFont,
                Color.Transparent,
                X * (1f + TextSize * 0.5f),
                TextSize);
            AddTextSprite(YText, Color.Black, AxisFont,
                Color.Transparent,
                Y * (1f + TextSize * 0.5f),
                TextSize);
        }
        /// <summary>
        /// Gets matrix to orient Axis Gun to main camera direction
        /// Main camera rotated about world origin, so axis should too
        /// </summary>

        Matrix4 GetRotationMatrix()
        {
            try
            {
                // This accommodates depth perception,
                // i.e. you're not looking at the axis gun from directly
                // in front of it, maintaining a constant distance between
                // your eyes and the axis gun across the screen.
                float fovDist = (float)((1f + borderSize + TextSize) / Math.Sin(Camera.FoV * 0.5f));
                DualQuaternion md = new DualQuaternion(Quaternion.Identity, -fovDist * Vector3.UnitZ);
                Quaternion cameraRotation = Camera.GetRotation();
                DualQuaternion cameraOrientation = new DualQuaternion(cameraRotation, Vector3.Zero);
                // Rotation is applied after the translation, so the gun rotates in place at
                // fovDist in front of the eye.
                DualQuaternion mdd = cameraOrientation * md;
                Matrix4 m = DualQuaternion.ToMatrix(mdd);
                return m;
            }
            catch (Exception)
            {
                // Any failure, such as a null Camera, leaves the gun unrotated instead of throwing
                // out of the draw.
                return Matrix4.Identity;
            }
        }

        /// <summary>
        /// overriding this does two things
        //  1) sets up the 2D drawing space as an orthogonal 2D projection
        // this is only for drawing the origin thingie for rotation, panning, etc.
        //  2) draws the display list and the text
        /// </summary>
        internal override void GL_DrawTransparentParts()
        {
            // Both passes draw the full gun, so it is drawn again in the transparent pass.
            GL_DrawFullOpaque();
        }
        internal override void GL_DrawFullOpaque()
        {   // only draw the axis gun if it's visible...
            if (!Visible)
                return;
            // Quit if the unthinkable happens
            if (Camera == null)
                return;
            float width = WidthInPixel;
            float height = HeightInPixel;
            // These define an inset window in the main window. If this is off, it's off.
            int offsetXInPixel;
            int offsetYInPixel;
            {
                offsetXInPixel = ViewportPosition.X;
                offsetYInPixel = ViewportPosition.Y;
            }
            // ==================================================
            // Set up a Perspective() axis gun using main camera FOV
            // Replaces axis gun with own complete projection with appropriate
            // field of view.

            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            // The projection uses the inset's own aspect, not the main window's, so the gun is not
            // stretched.
            Matrix4 proj = Matrix4.CreatePerspectiveFieldOfView(Camera.FoV, width / height,
                Camera.ZNear, Camera.ZFar);
            GL.LoadMatrix(ref proj);
            // Hack -- no transparency in the axis gun.
            GL.Disable(EnableCap.Blend);
            // Restore to the modelView matrix for axis gun placement.

            GL.MatrixMode(MatrixMode.Modelview);
            // ==================================================
            // Save previous drawing area and restore it on exit.
            int[] viewport = new int[4];
            // The viewport is saved before it is changed and restored after the gun is drawn.
            GL.GetInteger(GetPName.Viewport, viewport);
            GL.PushMatrix();
            GL.Viewport(offsetXInPixel, offsetYInPixel, (int)width, (int)height);
            // ----------------------------------------------------
            // Replaced GL.LoadIdentity with matrix to track Camera Eye position.
            Matrix4 m = GetRotationMatrix();
            GL.LoadMatrix(ref m);
            GL.CallList(fullOpaqueDisplayListID);
            // Text   ....................
            GL.DepthMask(false);
            GL.PushAttrib(AttribMask.PolygonBit | AttribMask.EnableBit | AttribMask.ColorBufferBit);
            GL.FrontFace(FrontFaceDirection.Ccw);
            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.Blend);
            GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);
            GL.Color4(Color.FromArgb(255, Color.Transparent));
            GL.Enable(EnableCap.Texture2D);
            foreach (GL_Text t in sprites)
                GL_DrawSprite(t);
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.PopAttrib();
            GL.DepthMask(true);
            GL.PopMatrix();

            // ...................
            // Restore main OpenGL drawing area and original matrix
            GL.Viewport
                (
                    viewport[0], viewport[1],
                    viewport[2], viewport[3]
                );
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            //==================================================

            GL.Enable(EnableCap.Blend);
        }
        void GL_DrawSprite(GL_Text sprite)
        {
            GL.PushMatrix();
            GL.Translate(sprite.position);
            // The below is because we're doing this within a gun sight
            Matrix4 m;
            GL.GetFloat(GetPName.ModelviewMatrix, out m);
            Vector3 axis;
            float angle;
            sprite.rotation.ToAxisAngle(out axis, out angle);
            // unless it has been done in the conversion to quaternion...
            angle = angle / (float)Math.PI * 180f;
            GL.Rotate(angle, axis);
            // Between this Matrix, these three steps make sure that the sprite faces
            // the camera view perpendiculary, does not rotate the sprite with the relative
            // rotation of the gun sight, and sets the scaling to be consistent.
            Matrix4 m2;
            GL.GetFloat(GetPName.ModelviewMatrix, out m2);
            // Removing rotation keeps the translation and makes the label face the screen
            // regardless of the gun's orientation.
            m2 = m2.ClearRotation();
            GL.LoadMatrix(ref m2);
            // TextSize is used here, not sprite.height. Both hold the same value when a sprite is
            // added through CreateObject.
            GL.Scale(TextSize, TextSize, TextSize);
            // Writes text slightly left-handed...
            sprite.font.GL_DrawStringCentered(sprite.text);
            GL.PopMatrix();
        }
        public void AddTextSprite(string text,
                                    Color textColor,
                                    GL_Font font,
                                    Color backgroundColor,
                                    Vector3 position,
                                    float height)
        {
            GL_Text sprite = new GL_Text();
            sprite.text = text;
            // The position is stored as a new vector, so the sprite is not tied to the caller's
            // value.
            sprite.position = new Vector3(position.X, position.Y, position.Z);
            sprite.font = font;
            sprite.height = height;
            sprite.drawBothSides = true;
            // The width is in font units and is computed once when the sprite is added.
            sprite.width = font.getNormalizedWidth(text);
            sprites.Add(sprite);
        }
    }
}
