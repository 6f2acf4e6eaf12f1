/*
 * Builds and draws a 2D help panel that lists control bindings as rows of name, mouse and keyboard
 * text read from an embedded resource. The constructor fetches a font and registers CreateObject
 * as the draw function. CreateObject reads numbered ControlNName/Mouse/Keyboard strings, measures
 * them, sizes the panel in line-height units, and adds one background quad and one text item per
 * cell. GL_GenerateDisplayLists then compiles the panel background, those quads and the text into
 * a single display list. GL_DrawFullOpaque replays that list under a temporary orthographic
 * projection, but only while Visible is true. overlayWidth and overlayHeight are computed in
 * CreateObject and read by both later methods, so CreateObject has to run before them.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using Math = System.Math;

namespace Drawing3DGL
{
    /// <summary>
    /// OverlayObject
    /// Displays a (2D) overlay on top of the current view.
    /// </summary>

    public class OverlayObject : DrawObject
    {
        /// <summary>
        /// Pixel size requested from the font library; GL_DrawFullOpaque also treats one overlay
        /// unit as this many pixels when it computes the scale.
        /// </summary>
        int FontSize { get; set; }
        /// <summary>
        /// Measured in the same normalized units as text widths and row heights, where one row is
        /// 1.0; the default is 0.2.
        /// </summary>
        float BackgroundBorderSize { get; set; }        // As a percentage of FontWidth
        /// <summary>
        /// Padding between a cell's edge and its text, in the same units; each cell is its column
        /// width plus twice this value.
        /// </summary>
        float TextBorderSize { get; set; }        // As a percentage of FontWidth
        /// <summary>
        /// Panel size in normalized units, set by CreateObject and used for the background quad and
        /// for the projection scale in GL_DrawFullOpaque.
        /// </summary>
        float overlayWidth;
        float overlayHeight;
        /// <summary>
        /// Window size in pixels as given to the constructor, used to keep the overlay's aspect
        /// ratio and pixel scale.
        /// </summary>
        internal float windowWidth;
        internal float windowHeight;
        internal GL_Font font;
        /// <summary>
        /// Translucent (alpha 155) fill for the whole panel; TextBackgroundColor is the darker,
        /// equally translucent fill behind each cell.
        /// </summary>
        Color BackgroundColor = Color.FromArgb(155, Color.LightGray);
        Color TextBackgroundColor = Color.FromArgb(155, Color.DarkGray);
        String _resourceFile;
        public string ResourceFile { get { return _resourceFile;} 
            set { _resourceFile = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public OverlayObject() 
        { }

        /// <summary>
        /// The overlay starts hidden, so nothing is drawn until Visible is set.
        /// </summary>
        public OverlayObject(GL_FontLibrary fontlib, float width, float height, string resourceFile = "Drawing3DGL.Resources.OpenTKBase") : base()
        {
            BackgroundBorderSize = 0.2f;
            TextBorderSize = 0.1f;
            windowWidth = width;
            windowHeight = height;
            Visible = false;
            FontSize = 20;
            // A 20-pixel font reference from the library, used both to measure the text and to
            // draw it.
            font = fontlib.GL_GetFontRef(FontSize, null);
            ResourceFile = resourceFile;

            // Set the drawFunction to CreateObject
            DrawFunction = CreateObject;
        }
        /// <summary>
        /// A limited object representing a line of text (and columns)
        /// for display through a resource file
        /// </summary>
        private class ControlDisplayLine
        {
            public string Name { get; set; }
            public string Mouse { get; set; }
            public string Keyboard { get; set; }
            public float WidthOverall { get; set; }
            public float WidthName { get; set; }
            public float WidthMouse { get; set; }
            public float WidthKeyboard { get; set; }
        }
        /// <summary>
        /// Adds sprites for help messages to the onscreen label
        /// </summary>
        private List<ControlDisplayLine> LinesOfText = new List<ControlDisplayLine>();
        /// <summary>
        /// Rebuilds LinesOfText from the resource set and emits the cell quads and texts. Any
        /// exception, including a missing assembly or resource, falls through to a single error
        /// message.
        /// </summary>
        private void CreateObject(DrawObject dro)
        {
            // First verify it's not null and that it's on the embedded resources database
            if (ResourceFile == null)
                return;
            try
            {
                // The resource file is of the form <MyProject>.<ResourceName>
                string[] rathers = ResourceFile.Split('.');
                // Only the part before the first dot becomes the assembly name, so
                // "Drawing3DGL.Resources.OpenTKBase" loads assembly "Drawing3DGL" and uses the
                // full string as the resource base name.
                String AssemblyName = rathers[0];

                // https://stackoverflow.com/a/4780906/1287364
                // http://tech.pro/tutorial/1286/csharp-tutorial-introduction-to-resource-files-and-localization
                System.Resources.ResourceManager manager = new System.Resources.ResourceManager(ResourceFile, System.Reflection.Assembly.Load(AssemblyName));
                // Requests the current UI culture, creating the set if needed and falling back to
                // parent cultures, so a missing localized string can still come from the neutral
                // resources.
                ResourceSet rs = manager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

                // Next, reflect the resource file to decide how many lines
                // of text there are to display... Use the {n}Name as the key.
                int n = 0;
                // Cleared first so that a repeated call does not append a second copy of every
                // row.
                LinesOfText.Clear();
                // Rows are numbered from 0 and read until the first missing ControlNName key, so a
                // gap in the numbering ends the list; the Mouse and Keyboard strings are read for
                // the same n.
                while (rs.GetString(String.Format("Control{0}Name", n)) != null)
                    {
                    ControlDisplayLine cdl = new ControlDisplayLine();
                    cdl.Name = rs.GetString(String.Format("Control{0}Name", n));
                    cdl.WidthName = font.getNormalizedWidth(cdl.Name);
                    cdl.Mouse = rs.GetString(String.Format("Control{0}Mouse", n));
                    cdl.WidthMouse = font.getNormalizedWidth(cdl.Mouse);
                    cdl.Keyboard = rs.GetString(String.Format("Control{0}Keyboard", n));
                    cdl.WidthKeyboard = font.getNormalizedWidth(cdl.Keyboard);
                    LinesOfText.Add(cdl);
                    n++;
                    }

                // Determine size of columns of message
                float widthName = 0f;
                float widthMouse = 0f;
                float widthKeyboard = 0f;
                n = 0;
                for (; n < LinesOfText.Count; n++)
                    {
                    // Each column is as wide as its widest entry, so all rows line up.
                    widthName = Math.Max(LinesOfText[n].WidthName, widthName);
                    widthMouse = Math.Max(LinesOfText[n].WidthMouse, widthMouse);
                    widthKeyboard = Math.Max(LinesOfText[n].WidthKeyboard, widthKeyboard);
                    }
                // Counts four gaps (left edge, two between columns, right edge) and two paddings
                // per column. For example, column widths 5, 3 and 4 with the defaults give 12 +
                // 0.8 + 0.6 = 13.4.
                overlayWidth = widthName + widthMouse + widthKeyboard
                               + 4f * BackgroundBorderSize + 6f * TextBorderSize;

                // One unit per row plus a gap above each row and one below the last; 3 rows give 3
                // + 4 × 0.2 = 3.8.
                overlayHeight = LinesOfText.Count;
                overlayHeight += (LinesOfText.Count + 1) * BackgroundBorderSize;

                // Draw the border and background.
                for (n = 0; n < LinesOfText.Count; n++)
                    {
                    // Rows stack downward from y = 0: with the default gap, row 0 spans 0.2 to 1.2
                    // and row 1 spans 1.4 to 2.4, and the quads use the negated values.
                    float y0 = (n + 1) * BackgroundBorderSize + n;
                    float y1 = y0 + 1f;
                    // The first cell starts one gap in from the panel's left edge, because the
                    // panel is centered on x = 0.
                    float x0 = -overlayWidth *0.5f + BackgroundBorderSize;
                    float x1 = x0 + widthName + 2 * TextBorderSize;
                    // All cells share depth 10, the same depth as the background quad in
                    // GL_GenerateDisplayLists.
                    float z = 10f;
                    // draw Name background and text
                    AddQuad(new Vector3(x0, -y1, z),
                            new Vector3(x1, -y1, z),
                            new Vector3(x1, -y0, z),
                            new Vector3(x0, -y0, z),
                            TextBackgroundColor,
                            DrawMode.Both, Color.Red);
                    // The name is anchored at its cell's left padding with Right, while the mouse
                    // and keyboard texts are anchored at their right padding with Left.
                    // GL_GenerateDisplayLists shifts only Left-positioned text back by its width,
                    // so names start at the left and the other two columns end at the right.
                    AddText(LinesOfText[n].Name, Color.Black, font,
                            Color.Transparent, new Vector3(x0 + TextBorderSize,
                                                    -y1,
                                                    z),
                            1f,
                            TextPlane.PlaneXY,
                            TextVerticalPosition.Bottom,
                            TextHorizontalPosition.Right,
                            TextRotation.None);

                    // draw Mouse background and text
                    x0 = x1 + BackgroundBorderSize;
                    // Each cell starts one gap after the previous cell ends, matching the gap
                    // count used in overlayWidth.
                    x1 = x0 + widthMouse + 2 * TextBorderSize;
                    AddQuad(new Vector3(x0, -y1, z),
                            new Vector3(x1, -y1, z),
                            new Vector3(x1, -y0, z),
                            new Vector3(x0, -y0, z),
                            TextBackgroundColor,
                            DrawMode.Both, Color.Red);
                    AddText(LinesOfText[n].Mouse, Color.Black, font,
                            Color.Transparent, new Vector3(x1 - TextBorderSize,
                                                    -y1,
                                                    z),
                            1f,
                            TextPlane.PlaneXY,
                            TextVerticalPosition.Bottom,
                            TextHorizontalPosition.Left,
                            TextRotation.None);
                    // draw Keyboard background and text
                    x0 = x1 + BackgroundBorderSize;
                    x1 = x0 + widthKeyboard + 2 * TextBorderSize;
                    AddQuad(new Vector3(x0, -y1, z),
                            new Vector3(x1, -y1, z),
                            new Vector3(x1, -y0, z),
                            new Vector3(x0, -y0, z),
                            TextBackgroundColor,
                            DrawMode.Both, Color.Red);
                    AddText(LinesOfText[n].Keyboard, Color.Black, font,
                            Color.Transparent, new Vector3(x1 - TextBorderSize,
                                                    -y1,
                                                    z),
                            1f,
                            TextPlane.PlaneXY,
                            TextVerticalPosition.Bottom,
                            TextHorizontalPosition.Left,
                            TextRotation.None);
                    }
                }
            catch (Exception)
            {   // if an error occurs, at least do something about it!
                String error = "error loading Helpfile";
                // The fallback text is added at the origin with height 15, so its width is scaled
                // by the same factor for GL_DrawFullOpaque's projection.
                overlayWidth = 15f * font.getNormalizedWidth(error);
                AddText(error, Color.Black, font,
                    Color.Transparent, Vector3.Zero, 15f,
                    TextPlane.PlaneXY,
                    TextVerticalPosition.Center,
                    TextHorizontalPosition.Center, TextRotation.None);
                }
            }
        /// <summary>
        /// Generates the display lists for this object
        /// </summary>
        override protected void GL_GenerateDisplayLists()
        {
            // A single list holds everything, and it is stored as the fully opaque list that
            // GL_DrawFullOpaque calls.
            firstDisplayList = GL.GenLists(1);
            fullOpaqueDisplayListID = firstDisplayList;

            GL.NewList(fullOpaqueDisplayListID, ListMode.Compile);
            // Polygon and depth state are saved so that the disabled polygon offset and the
            // depth-write mask set next are undone by the PopAttrib after the quads.
            GL.PushAttrib(AttribMask.PolygonBit | AttribMask.DepthBufferBit);
            GL.Disable(EnableCap.PolygonOffsetFill);
            // Depth writes are turned off so that the translucent panel and its cells leave the
            // depth buffer untouched.
            GL.DepthMask(false);
            // Draw the overlay back ground
            GL.Color4(BackgroundColor);
            GL.Begin(PrimitiveType.Quads);
            // The background spans x from -overlayWidth/2 to +overlayWidth/2 and y from
            // -overlayHeight up to 0, the same frame CreateObject used for the rows.
            GL.Vertex3(new Vector3(-overlayWidth * 0.5f, -overlayHeight, 10f));
            GL.Vertex3(new Vector3(overlayWidth * 0.5f, -overlayHeight, 10f));
            GL.Vertex3(new Vector3(overlayWidth * 0.5f, 0f, 10f));
            GL.Vertex3(new Vector3(-overlayWidth * 0.5f, 0f, 10f));

            GL.End();
            // If there are other things to display, draw them on top.
            GL_AddQuadsToDisplayList(SelectPrimitives.All);
            GL.PopAttrib();
            // Now draw text opaque parts
            // Save the existing GL state before drawing text.

            GL.PushAttrib(AttribMask.PolygonBit | AttribMask.EnableBit | AttribMask.ColorBufferBit);
            // Back faces are culled with counter-clockwise fronts, and blending and texturing are
            // enabled for the glyph textures; the PopAttrib below restores all of this state.
            GL.FrontFace(FrontFaceDirection.Ccw);
            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.Blend);
            GL.Color4(Color.FromArgb(255, Color.Black));
            GL.Enable(EnableCap.Texture2D);
            // -------------------------------------------------
            // Draw all the text that's been added to the Display List
            foreach (GL_Text gltxt in texts)
                {
                GL.PushMatrix();
                GL.BindTexture(TextureTarget.Texture2D, gltxt.font.BmpID);
                // Left-positioned text is moved back by its width so that it ends at its position;
                // every other position starts there.
                if (gltxt.hPos == TextHorizontalPosition.Left)
                    GL.Translate(gltxt.position - Vector3.UnitX * gltxt.width);
                else
                    GL.Translate(gltxt.position);
                font.GL_DrawString(gltxt.text);
                GL.PopMatrix();
                } // End foreach gltxt 
            // -------------------------------------------------
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.PopAttrib();
            GL.EndList();
            }
        /// <summary>
        /// Draws the fullOpaque display list in 2D orthogonal space
        /// 
        /// </summary>
        internal override void GL_DrawFullOpaque()
        {   // only draw the overlay if it's visible...
            if (!Visible)
                return;
            // The projection and modelview matrices are both pushed here and popped at the end,
            // leaving the caller's matrices and Modelview mode as they were.
            GL.MatrixMode(MatrixMode.Projection);
            GL.PushMatrix();
            float windowAspect = windowHeight / windowWidth;
            float ndcOverlayWidth = overlayWidth * FontSize;    // Width in pixels

            // Treats one panel unit as FontSize pixels. When the window is wider than that, the
            // scale widens the projection so a unit keeps that size; the clamp to 1 fits a wider
            // panel to the window width instead. E.g. an 800-pixel window and a 13.4-unit panel
            // give 268 pixels and a scale of about 2.99.
            float scale = windowWidth / ndcOverlayWidth;
            scale = Math.Max(scale, 1f);

            // Adds one unit of margin on each side of the projection's width and height.
            float ndcBorder = 2f;
            float scaledOverlayWidth = overlayWidth * scale;
            // Height is derived from the width and the window's aspect so the text is not
            // stretched; overlayHeight itself does not enter the projection.
            float scaledOverlayHeight = scaledOverlayWidth * windowAspect;
            Matrix4 proj = Matrix4.CreateOrthographic(scaledOverlayWidth + ndcBorder,
                                                        scaledOverlayHeight + ndcBorder,
                                                        -10f, 10f);
            GL.LoadMatrix(ref proj);
            GL.MatrixMode(MatrixMode.Modelview);
            GL.PushMatrix();
            {
                Matrix4 m = GetModelMatrix();
                GL.LoadMatrix(ref m);
            }
            // The y shift equals half of scaledOverlayHeight, while the projection's half height
            // is that plus one margin unit. Apart from any transform from GetModelMatrix, this
            // puts the panel's top edge (y = 0) one unit below the top of the view.
            GL.Translate(0f, 
                windowHeight * 0.5f * scale / windowWidth * overlayWidth,
                0f);
            GL.CallList(fullOpaqueDisplayListID);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Projection);
            GL.PopMatrix();
            GL.MatrixMode(MatrixMode.Modelview);
            }
        }
}
