/*
 * Collects an object's geometry as coloured lines, triangles, quads, polygons and texts, and
 * compiles it into four OpenGL display lists that a renderer replays. A caller sets DrawFunction
 * and calls GL_UpdateDisplayList. That call empties the primitive buffers, deletes any earlier
 * lists and invokes DrawFunction with this object, so the callback rebuilds the scene through the
 * Add methods. GL_GenerateDisplayLists then compiles the buffers with the model matrix read from
 * PositionAndRotation at that moment. The GL_Draw methods replay the lists, the Rotate, Translate
 * and ResetPosition methods change the stored transform for the next rebuild, and Dispose frees
 * the lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Drawing3DGL
{

    /// <summary>
    /// Every method here that issues GL calls needs the caller's OpenGL context to be current,
    /// including the Add methods reached from DrawFunction, the compile step and Dispose.
    /// </summary>
    public class DrawObject : IDisposable
    {
        /// <summary>
        /// Model transform read by GetModelMatrix only while display lists are compiled. The matrix
        /// is baked into each list, so a change made with the transform methods shows only after
        /// the next GL_UpdateDisplayList.
        /// </summary>
        protected DualQuaternion PositionAndRotation = new DualQuaternion();
        /// <summary>
        /// Primitive buffers filled by the Add methods and read by the GL_Add...ToDisplayList
        /// methods. GL_UpdateDisplayList empties all six before each rebuild, so they hold only the
        /// latest description.
        /// </summary>
        protected List<GL_Point> points = new List<GL_Point>();
        protected List<GL_Line> lines = new List<GL_Line>();
        protected List<GL_Triangle> triangles = new List<GL_Triangle>();
        protected List<GL_Quad> quads = new List<GL_Quad>();
        protected List<GL_Polygon> polygons = new List<GL_Polygon>();
        protected List<GL_Text> texts = new List<GL_Text>();

        /// <summary>
        /// A value of -1 means no lists are allocated. Otherwise the four lists use consecutive IDs
        /// starting here: full opaque, opaque parts, transparent parts and transparent simple, in
        /// that order.
        /// </summary>
        protected int firstDisplayList = -1;
        protected int numberOfDisplayLists = 4;
        protected int transparentPartsDisplayListID = -1;
        protected int opaquePartsDisplayListID = -1;
        protected int fullOpaqueDisplayListID = -1;
        protected int transparentPartsSimpleDisplyListID = -1;


        /// <summary>
        /// Checked by the four GL_Draw methods each time they are called, so hiding or showing the
        /// object needs no recompilation.
        /// </summary>
        private bool visible = true;
        public bool Visible
        {
            get
            {
                return visible;
            }

            set
            {
                visible = value;
            }
        }

        private draw_function drawFunction;
        private bool selected;
        private bool selectable;
        private bool alwaysOpaque;

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }

        public bool Selectable
        {
            get
            {
                return selectable;
            }

            set
            {
                selectable = value;
            }
        }

        public bool AlwaysOpaque
        {
            get
            {
                return alwaysOpaque;
            }

            set
            {
                alwaysOpaque = value;
            }
        }

        public draw_function DrawFunction
        {
            get
            {
                return drawFunction;
            }

            set
            {
                drawFunction = value;
            }
        }

        /// <summary>
        /// Set at the start of GL_UpdateDisplayList, before DrawFunction runs, so it is already
        /// true even if the callback throws.
        /// </summary>
        protected bool IsInitialized = false;


        /// <summary>
        /// Converts the dual quaternion into a 4×4 matrix for GL.MultMatrix. If the conversion
        /// throws, the identity is returned and the object is compiled untransformed.
        /// </summary>
        protected Matrix4 GetModelMatrix()
        {
            try
            {
                Matrix4 posMat = DualQuaternion.ToMatrix(PositionAndRotation);
                return posMat;
            }
            catch (Exception)
            {
                return Matrix4.Identity;
            }

        }

        #region "Display List Functions"
        /// <summary>
        /// Replays the list that draws every primitive, transparent ones included, with blending
        /// off, followed by the texts. The ID stays -1 until GL_UpdateDisplayList has compiled the
        /// lists.
        /// </summary>
        internal virtual void GL_DrawFullOpaque()
        {
            if (this.Visible == false)
                return;

            OpenTK.Graphics.OpenGL.GL.CallList(fullOpaqueDisplayListID);
        }

        /// <summary>
        /// Replays the transparent primitives and texts with blending on, then every line, all
        /// under depth testing.
        /// </summary>
        internal virtual void GL_DrawTransparentParts()
        {
            if (this.Visible == false)
                return;

            OpenTK.Graphics.OpenGL.GL.CallList(transparentPartsDisplayListID);
        }

        /// <summary>
        /// Replays only primitives whose Transparent flag is false, with blending off. The list
        /// ends by enabling blending, so blending is left on after this call.
        /// </summary>
        internal virtual void GL_DrawOpaqueParts()
        {
            if (this.Visible == false)
                return;

            OpenTK.Graphics.OpenGL.GL.CallList(opaquePartsDisplayListID);
        }

        /// <summary>
        /// Replays the same transparent content as the transparent-parts list but without writing
        /// depth and without the trailing pass over all lines.
        /// </summary>
        internal virtual void GL_DrawTransparentPartsSimple()
        {
            if (this.Visible == false)
                return;

            OpenTK.Graphics.OpenGL.GL.CallList(transparentPartsSimpleDisplyListID);
        }

        /// <summary>
        /// Rebuilds everything in a fixed order: clear the buffers, free the old lists, run
        /// DrawFunction to refill the buffers, then compile. DrawFunction must be set first,
        /// because invoking a null delegate throws NullReferenceException after the old lists are
        /// already gone.
        /// </summary>
        public virtual void GL_UpdateDisplayList()
        {
            IsInitialized = true;

            // Clear old data
            points.Clear();
            lines.Clear();
            triangles.Clear();
            quads.Clear();
            polygons.Clear();
            texts.Clear();

            // All four lists are freed together because GenLists allocated them as one consecutive
            // block starting at fullOpaqueDisplayListID.
            if (firstDisplayList != -1)
            {
                OpenTK.Graphics.OpenGL.GL.DeleteLists(fullOpaqueDisplayListID, numberOfDisplayLists);
                fullOpaqueDisplayListID = -1;
                transparentPartsDisplayListID = -1;
                opaquePartsDisplayListID = -1;
                transparentPartsSimpleDisplyListID = -1;
            }

            // Create new data
            this.DrawFunction.Invoke(this);

            // Render data
            GL_GenerateDisplayLists();
        }

        /// <summary>
        /// Compiles the four display lists from the current buffers. Each list pushes the modelview
        /// matrix, multiplies in the model matrix and pops it at the end, so replaying a list
        /// leaves the caller's matrix unchanged.
        /// </summary>
        protected virtual void GL_GenerateDisplayLists()
        {
            // Read once and compiled into all four lists, so every list uses the same transform.
            Matrix4 tmp = GetModelMatrix();

            // Allocates four consecutive list names; the remaining IDs are derived as
            // firstDisplayList + 1, + 2 and + 3.
            firstDisplayList = OpenTK.Graphics.OpenGL.GL.GenLists(numberOfDisplayLists);
            fullOpaqueDisplayListID = firstDisplayList;

            OpenTK.Graphics.OpenGL.GL.NewList(fullOpaqueDisplayListID, OpenTK.Graphics.OpenGL.ListMode.Compile);

            // Push model matrix
            OpenTK.Graphics.OpenGL.GL.PushMatrix();
            OpenTK.Graphics.OpenGL.GL.MultMatrix(ref tmp);

            // With blending off, primitives carrying a premultiplied colour with alpha below 255
            // are drawn as if opaque in this list.
            OpenTK.Graphics.OpenGL.GL.Disable(EnableCap.Blend);
            // Draw triangles
            GL_AddTrianglesToDisplayList();
            // Draw Quads
            GL_AddQuadsToDisplayList();
            // Draw polygons
            GL_AddPolygonsToDisplayList();


            // Draw lines
            GL_AddLinesToDisplayList();


            // Cull back faces for text
            GL.DepthMask(false);
            // Saves culling, front-face and polygon-mode state so PopAttrib restores them. This
            // also puts blending back to the disabled state set above. The depth mask is not
            // covered by these bits, which is why DepthMask(true) follows the pop.
            GL.PushAttrib(AttribMask.PolygonBit | AttribMask.EnableBit);
            GL.FrontFace(FrontFaceDirection.Ccw);
            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
            GL.Enable(EnableCap.Blend);
            GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);

            // Color.Transparent has white RGB, so this sets the current colour to opaque white
            // before the texts draw.
            GL.Color4(Color.FromArgb(255 , Color.Transparent));
            GL.Enable(EnableCap.Texture2D);
            GL_AddTextsToDisplayList(true);
            // Unbinds any texture left bound by the text drawing so later geometry is not textured
            // by it.
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.PopAttrib();
            GL.DepthMask(true);

            // Pop model matrix
            OpenTK.Graphics.OpenGL.GL.PopMatrix();

            OpenTK.Graphics.OpenGL.GL.EndList();

            // ----------------------

            opaquePartsDisplayListID = firstDisplayList + 1;

            // Second list: only primitives with Transparent == false are compiled, chosen by the
            // Opaque filter.
            OpenTK.Graphics.OpenGL.GL.NewList(opaquePartsDisplayListID, OpenTK.Graphics.OpenGL.ListMode.Compile);

            // Push model matrix
            OpenTK.Graphics.OpenGL.GL.PushMatrix();
            OpenTK.Graphics.OpenGL.GL.MultMatrix(ref tmp);
            
            OpenTK.Graphics.OpenGL.GL.Disable(EnableCap.Blend);
            // Draw triangles
            GL_AddTrianglesToDisplayList(SelectPrimitives.Opaque);
            // Draw Quads
            GL_AddQuadsToDisplayList(SelectPrimitives.Opaque);
            // Draw polygons
            GL_AddPolygonsToDisplayList(SelectPrimitives.Opaque);
            // Draw lines
            GL_AddLinesToDisplayList(SelectPrimitives.Opaque);


            // Left enabled at the end of the list; it is not restored by a PopAttrib.
            GL.Enable(EnableCap.Blend);

            // Pop model matrix
            OpenTK.Graphics.OpenGL.GL.PopMatrix();

            OpenTK.Graphics.OpenGL.GL.EndList();

            // ----------------------

            transparentPartsDisplayListID = firstDisplayList + 2;

            // Third list: transparent geometry and texts via GL_AddTransparent, followed by an
            // unfiltered pass over every line, opaque and transparent.
            OpenTK.Graphics.OpenGL.GL.NewList(transparentPartsDisplayListID, OpenTK.Graphics.OpenGL.ListMode.Compile);

            // Push model matrix
            OpenTK.Graphics.OpenGL.GL.PushMatrix();
            OpenTK.Graphics.OpenGL.GL.MultMatrix(ref tmp);

            GL_AddTransparent();
            GL_AddLinesToDisplayList();
            

            // Pop model matrix
            OpenTK.Graphics.OpenGL.GL.PopMatrix();

            OpenTK.Graphics.OpenGL.GL.EndList();

            transparentPartsSimpleDisplyListID = firstDisplayList + 3;

            // Fourth list: the same transparent content with depth writes switched off. Those
            // surfaces are still depth-tested against existing depth, but do not block one
            // another.
            OpenTK.Graphics.OpenGL.GL.NewList(transparentPartsSimpleDisplyListID, OpenTK.Graphics.OpenGL.ListMode.Compile);

            // Push model matrix
            OpenTK.Graphics.OpenGL.GL.PushMatrix();
            OpenTK.Graphics.OpenGL.GL.DepthMask(false);
            OpenTK.Graphics.OpenGL.GL.MultMatrix(ref tmp);

            GL_AddTransparent();


            // Pop model matrix
            OpenTK.Graphics.OpenGL.GL.DepthMask(true);
            OpenTK.Graphics.OpenGL.GL.PopMatrix();
            OpenTK.Graphics.OpenGL.GL.EndList();
        }

        /// <summary>
        /// Emits the texts first, then the transparent lines, triangles, quads and polygons, all
        /// with blending and depth testing on. The depth-buffer attribute push is popped at the
        /// end, restoring the caller's depth-test enable and depth mask. Blend enable is not part
        /// of that push and stays on afterwards.
        /// </summary>
        private void GL_AddTransparent(float pass=1.0f)
        {
            OpenTK.Graphics.OpenGL.GL.PushAttrib(AttribMask.DepthBufferBit);
            OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.Blend);
            OpenTK.Graphics.OpenGL.GL.Enable(EnableCap.DepthTest);

            // Same text setup as in the full-opaque list: back faces are culled and the current
            // colour is opaque white, and the polygon and enable state are restored by the
            // PopAttrib below.
            GL.PushAttrib(AttribMask.PolygonBit | AttribMask.EnableBit);
            GL.FrontFace(FrontFaceDirection.Ccw);
            GL.Enable(EnableCap.CullFace);
            GL.CullFace(CullFaceMode.Back);
            GL.PolygonMode(MaterialFace.Front, PolygonMode.Fill);
            GL.Color4(Color.FromArgb(255, Color.Transparent));
            GL.Enable(EnableCap.Texture2D);
            GL_AddTextsToDisplayList(true);
            GL.BindTexture(TextureTarget.Texture2D, 0);
            GL.PopAttrib();

            GL_AddLinesToDisplayList(SelectPrimitives.Transparent);
            GL_AddTrianglesToDisplayList(SelectPrimitives.Transparent);
            GL_AddQuadsToDisplayList(SelectPrimitives.Transparent);
            GL_AddPolygonsToDisplayList(SelectPrimitives.Transparent);
            OpenTK.Graphics.OpenGL.GL.PopAttrib();
        }

        /// <summary>
        /// Filter for the GL_Add...ToDisplayList methods. They test only for Opaque and
        /// Transparent, so any other value, including the default All, lets every primitive
        /// through.
        /// </summary>
        protected enum SelectPrimitives
        {
            All,
            DrawOpaque,
            Transparent,
            Opaque
        };

        /// <summary>
        /// One Begin/End block holds all lines; each line emits its colour and then two vertices.
        /// An empty buffer compiles an empty block.
        /// </summary>
        protected void GL_AddLinesToDisplayList(SelectPrimitives selectedPrimitives = SelectPrimitives.All)
        {
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Lines);
            foreach (GL_Line line in lines)
            {
                if (selectedPrimitives == SelectPrimitives.Opaque && line.Transparent)
                    continue;
                if (selectedPrimitives == SelectPrimitives.Transparent && !line.Transparent)
                    continue;
                OpenTK.Graphics.OpenGL.GL.Color4((Color)line.Color);
                OpenTK.Graphics.OpenGL.GL.Vertex3(line.V1);
                OpenTK.Graphics.OpenGL.GL.Vertex3(line.V2);
            }
            OpenTK.Graphics.OpenGL.GL.End();
        }

        /// <summary>
        /// Every three vertices form one triangle, so each triangle contributes exactly three
        /// Vertex3 calls after its colour.
        /// </summary>
        protected void GL_AddTrianglesToDisplayList(SelectPrimitives selectedPrimitives = SelectPrimitives.All)
        {
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Triangles);
            foreach (GL_Triangle triangle in triangles)
            {
                if (selectedPrimitives == SelectPrimitives.Opaque && triangle.Transparent)
                    continue;
                if (selectedPrimitives == SelectPrimitives.Transparent && !triangle.Transparent)
                    continue;
                OpenTK.Graphics.OpenGL.GL.Color4((Color)triangle.Color);
                OpenTK.Graphics.OpenGL.GL.Vertex3(triangle.V1);
                OpenTK.Graphics.OpenGL.GL.Vertex3(triangle.V2);
                OpenTK.Graphics.OpenGL.GL.Vertex3(triangle.V3);
            }
            OpenTK.Graphics.OpenGL.GL.End();
        }

        /// <summary>
        /// Quads are batched in a single block with four vertices each. The order V1 to V4 sets the
        /// winding seen by culling.
        /// </summary>
        protected void GL_AddQuadsToDisplayList(SelectPrimitives selectedPrimitives = SelectPrimitives.All)
        {
            OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Quads);
            foreach (GL_Quad quad in quads)
            {
                if (selectedPrimitives == SelectPrimitives.Opaque && quad.Transparent)
                    continue;
                if (selectedPrimitives == SelectPrimitives.Transparent && !quad.Transparent)
                    continue;
                OpenTK.Graphics.OpenGL.GL.Color4((Color)quad.Color);
                OpenTK.Graphics.OpenGL.GL.Vertex3(quad.V1);
                OpenTK.Graphics.OpenGL.GL.Vertex3(quad.V2);
                OpenTK.Graphics.OpenGL.GL.Vertex3(quad.V3);
                OpenTK.Graphics.OpenGL.GL.Vertex3(quad.V4);
            }
            OpenTK.Graphics.OpenGL.GL.End();
        }

        protected void GL_AddPolygonsToDisplayList(SelectPrimitives selectedPrimitives = SelectPrimitives.All)
        {
            // A GL Polygon block draws a single polygon, so each polygon gets its own Begin/End.
            // Its points are emitted in array order, which fixes its facing.
            foreach (GL_Polygon polygon in polygons)
            {
                if (selectedPrimitives == SelectPrimitives.Opaque && polygon.Transparent)
                    continue;
                if (selectedPrimitives == SelectPrimitives.Transparent && !polygon.Transparent)
                    continue;
                OpenTK.Graphics.OpenGL.GL.Color4((Color)polygon.Color);
                OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.PrimitiveType.Polygon);
                OpenTK.Graphics.OpenGL.GL.Color4((Color)polygon.Color);

                for (int i = 0; i < polygon.Points.Length; i++)
                {
                    OpenTK.Graphics.OpenGL.GL.Vertex3(polygon.Points[i]);
                }

                OpenTK.Graphics.OpenGL.GL.End();
            }
        }

        /// <summary>
        /// Delegates to each GL_Text while a list is being compiled. The scale flag is passed
        /// through unchanged.
        /// </summary>
        protected void GL_AddTextsToDisplayList(bool scale=true)
        {
            foreach (GL_Text text in texts)
            {
                text.GL_DrawText(scale);
            }
        }
        #endregion

        #region "GL Add Functions"

        // Draw line, must be created in context of GL
        public void AddLine(Vector3 p1, Vector3 p2, System.Drawing.Color color)
        {
            // The stored colour is premultiplied by alpha, and any alpha below 255 marks the line
            // transparent. Example: A=128, R=200 gives mul ≈ 0.502 and R = (byte)100.4 = 100.
            GL_Line line = new GL_Line();
            line.V1 = p1;
            line.V2 = p2;
            line.Transparent = color.A != 255;
            float mul = (float)color.A / 255f;
            byte r = (byte)((float)color.R * mul);
            byte g = (byte)((float)color.G * mul);
            byte b = (byte)((float)color.B * mul);
            line.Color = System.Drawing.Color.FromArgb(color.A, (int)r, (int)g, (int)b); // premul alpha
            lines.Add(line);
        }

        // Draw triangle, must be created in context of GL
        public void AddTriangle(Vector3 p1, Vector3 p2, Vector3 p3, Color color, DrawMode drawMode, Color frameColor)
        {
            // Only the fill colour is premultiplied here. frameColor is passed raw to AddLine,
            // which premultiplies it itself, so a frame colour is never scaled twice.
            float mul = (float)color.A / 255f;
            byte r = (byte)((float)color.R * mul);
            byte g = (byte)((float)color.G * mul);
            byte b = (byte)((float)color.B * mul);
            color = Color.FromArgb(color.A, (int)r, (int)g, (int)b); // premul alpha

            if (drawMode == DrawMode.Fill || drawMode == DrawMode.Both)
            {
                GL_Triangle newPart = new GL_Triangle();
                newPart.V1 = p1;
                newPart.V2 = p2;
                newPart.V3 = p3;
                newPart.Transparent = color.A != 255;
                newPart.Color = color;
                triangles.Add(newPart);
            }
            if (drawMode == DrawMode.WireFrame || drawMode == DrawMode.Both)
            {
                AddLine(p1, p2, frameColor);
                AddLine(p2, p3, frameColor);
                AddLine(p3, p1, frameColor);
            }
        }

        // Draw triangle, must be created in context of GL
        public void AddTriangle(Vector3 p1, Vector3 p2, Vector3 p3, Color color)
        {
            // Filled triangle with no frame; the black frame colour is unused because the mode is
            // Fill.
            AddTriangle(p1, p2, p3, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Same flow as AddTriangle. The fill quad keeps the vertex order p1 to p4, and in
        /// WireFrame or Both the four edges go through AddLine with the raw frameColor.
        /// </summary>
        public void AddQuad(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, System.Drawing.Color color, DrawMode drawMode, Color frameColor)
        {
            float mul = (float)color.A / 255f;
            byte r = (byte)((float)color.R * mul);
            byte g = (byte)((float)color.G * mul);
            byte b = (byte)((float)color.B * mul);
            color = Color.FromArgb(color.A, (int)r, (int)g, (int)b); // premul alpha

            if (drawMode == DrawMode.Fill || drawMode == DrawMode.Both)
            {
                GL_Quad newPart = new GL_Quad();
                newPart.V1 = p1;
                newPart.V2 = p2;
                newPart.V3 = p3;
                newPart.V4 = p4;
                newPart.Transparent = color.A != 255;
                newPart.Color = color;
                quads.Add(newPart);
            }
            if (drawMode == DrawMode.WireFrame || drawMode == DrawMode.Both)
            {
                AddLine(p1, p2, frameColor);
                AddLine(p2, p3, frameColor);
                AddLine(p3, p4, frameColor);
                AddLine(p4, p1, frameColor);
            }
        }

        // Draw quad, must be created in context of GL
        public void AddQuad(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4, Color color)
        {
            AddQuad(p1, p2, p3, p4, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Extrudes a closed outline by the vector up. In Fill or Both the top face is poly + up in
        /// the given order and the bottom face is the outline reversed, so the two caps wind in
        /// opposite directions. The sides come from AddQuad with the same drawMode, so they carry
        /// the wireframe.
        /// </summary>
        public void AddPolyArea(List<Vector3> poly, Vector3 up, System.Drawing.Color color, DrawMode drawMode, Color frameColor)
        {
            // The unpremultiplied input is kept for the side quads because AddQuad premultiplies
            // its colour again.
            Color sideColor = color;
            float mul = (float)color.A / 255f;
            byte r = (byte)((float)color.R * mul);
            byte g = (byte)((float)color.G * mul);
            byte b = (byte)((float)color.B * mul);
            color = Color.FromArgb(color.A, (int)r, (int)g, (int)b); // premul alpha

            if (drawMode == DrawMode.Fill || drawMode == DrawMode.Both)
            {
                var newPolyA = new GL_Polygon();
                var newPolyB = new GL_Polygon();
                newPolyA.Color = color;
                newPolyA.Transparent = color.A != 255;
                newPolyB.Color = color;
                newPolyB.Transparent = color.A != 255;
                newPolyA.Points = new Vector3[poly.Count];
                newPolyB.Points = new Vector3[poly.Count];
                // Point i goes to index Count-1-i in the bottom cap. Example: with three points,
                // the bottom order is poly[2], poly[1], poly[0].
                for (int i = 0; i < poly.Count; i++)
                {
                    newPolyB.Points[i] = poly[i] + up;
                    newPolyA.Points[newPolyB.Points.Length - 1 - i] = poly[i];
                }
                polygons.Add(newPolyB);
                polygons.Add(newPolyA);
            }
            // Side quads join each point to the next one. They are skipped entirely when up is
            // zero, since every such quad would be flat.
            for(int i = 0; i < poly.Count; i++)
            {
                if (up != Vector3.Zero && i < poly.Count-1)
                {
                    AddQuad(poly[i], poly[i + 1], poly[i + 1] + up, poly[i] + up, sideColor, drawMode, frameColor);
                }
            }
            // The closing side from the last point back to the first is always added, even when up
            // is zero. An empty list throws ArgumentOutOfRangeException here.
            AddQuad(poly[poly.Count - 1], poly[0], poly[0] + up, poly[poly.Count - 1] + up, sideColor, drawMode, frameColor);
        }

        // Draw box, must be created in context of GL
        // On the same plane, counter clockwise
        public void AddBox(Vector3 corner, Vector3 dimensions, System.Drawing.Color color, DrawMode drawMode, Color frameColor)
        {
            // Corners 0 to 3 lie at the corner's Z and corners 4 to 7 at Z + dimensions.Z.
            // Example: corner (0,0,0) and dimensions (1,2,3) give points[2] = (1,2,0) and
            // points[7] = (1,2,3).
            Vector3[] points = new Vector3[8];
            Vector3 dx = new Vector3(dimensions.X,0,0);
            Vector3 dy = new Vector3(0, dimensions.Y, 0);
            Vector3 dz = new Vector3(0, 0,dimensions.Z);
            points[0] = corner;
            points[1] = corner + dx;
            points[2] = corner + dy+dx;
            points[3] = corner + dy;
            points[4] = corner + dx + dz;
            points[5] = corner + dz;
            points[6] = corner + dy + dz;
            points[7] = corner + dy + dz + dx;
            AddBox(points, color, drawMode, frameColor);
        }

        public void AddBox(Vector3 corner, Vector3 dimensions, System.Drawing.Color color)
        {
            AddBox(corner, dimensions, color, DrawMode.Fill, Color.Black);
        }


        /// <summary>
        /// Builds six faces from eight corners in the layout used by the public AddBox, AddWall and
        /// AddBeam: front (0,1,2,3), +X side, back (4,5,6,7), −X side, top (3,2,7,6) and bottom.
        /// Each face's order sets its winding.
        /// </summary>
        private void AddBox(Vector3[] corners, Color color, DrawMode drawMode, Color frameColor)
        {
           
            AddQuad(corners[0], corners[1], corners[2], corners[3], color, drawMode, frameColor);
            AddQuad(corners[1], corners[4], corners[7], corners[2], color, drawMode, frameColor);
            AddQuad(corners[4], corners[5], corners[6], corners[7], color, drawMode, frameColor);
            AddQuad(corners[5], corners[0], corners[3], corners[6], color, drawMode, frameColor);
            AddQuad(corners[3], corners[2], corners[7], corners[6], color, drawMode, frameColor);
            AddQuad(corners[5], corners[4], corners[1], corners[0], color, drawMode, frameColor);
        }

        /// <summary>
        /// Builds a box whose long axis runs from p1 to p2. The wall rises by height along +Y from
        /// the height of the two points' midpoint and is thickness wide, centred on the p1–p2 line.
        /// </summary>
        public void AddWall(Vector3 p1, Vector3 p2, float height, float thickness, System.Drawing.Color color, DrawMode drawMode, Color frameColor)
        {
            var dir = (p2 - p1) * 0.5f;
            var h = Vector3.UnitY * 0.5f * height;
            // Crossing the half-length vector with the vertical gives the horizontal sideways
            // direction. If p1 and p2 coincide or differ only in Y, this product is zero and the
            // thickness direction is undefined.
            var ortogonal = Vector3.Cross(dir, h).Normalized() * thickness * 0.5f;
            var center = (p1 + p2) * 0.5f + h;

            Vector3[] points = new Vector3[8];
            points[0] = center - dir - h - ortogonal;
            points[1] = center + dir - h - ortogonal;
            points[2] = center + dir + h - ortogonal;
            points[3] = center - dir + h - ortogonal;
            points[4] = center + dir - h + ortogonal;
            points[5] = center - dir - h + ortogonal;
            points[6] = center - dir + h + ortogonal;
            points[7] = center + dir + h + ortogonal;
            AddBox(points, color, drawMode, frameColor);

        }

        public void AddWall(Vector3 p1, Vector3 p2, float height, float thickness, System.Drawing.Color color)
        {
            AddWall(p1, p2, height, thickness, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// The cube is a box with all three dimensions equal to width, starting at corner.
        /// </summary>
        public void AddCube(Vector3 corner, float width, Color color, DrawMode drawMode, Color frameColor)
        {
            AddBox(corner, new Vector3(width), color, drawMode, frameColor);
        }

        /// <summary>
        /// The point given here is passed on unchanged as the box's corner, not shifted by half the
        /// width.
        /// </summary>
        public void AddCube(Vector3 center, float width, Color color)
        {
            AddCube(center, width, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// The apex sits at top and a square base of side width lies width below it. Example: top
        /// (0,0,0) and width 2 give a base at y = −2 with corners at x, z = ±1.
        /// </summary>
        public void AddPyramid(Vector3 top, float width, Color color, DrawMode drawMode, Color frameColor)
        {
            Vector3[] points = new Vector3[5];
            points[0] = top + new Vector3(0, 0, 0);
            points[1] = top + new Vector3(-width / 2, -width, -width / 2);
            points[2] = top + new Vector3(+width / 2, -width, -width / 2);
            points[3] = top + new Vector3(+width / 2, -width, +width / 2);
            points[4] = top + new Vector3(-width / 2, -width, +width / 2);
            // A negative width puts the base above the apex and mirrors the geometry. The else
            // branch reverses every vertex order so the faces keep a consistent winding. A width
            // of exactly zero also takes that branch and yields flat faces.
            if (width > 0)
            {
                AddQuad(points[4], points[3], points[2], points[1], color, drawMode, frameColor);
                AddTriangle(points[0], points[1], points[2], color, drawMode, frameColor);
                AddTriangle(points[0], points[2], points[3], color, drawMode, frameColor);
                AddTriangle(points[0], points[3], points[4], color, drawMode, frameColor);
                AddTriangle(points[0], points[4], points[1], color, drawMode, frameColor);
            }
            else
            {
                AddQuad(points[1], points[2], points[3], points[4], color, drawMode, frameColor);
                AddTriangle(points[0], points[2], points[1], color, drawMode, frameColor);
                AddTriangle(points[0], points[3], points[2], color, drawMode, frameColor);
                AddTriangle(points[0], points[4], points[3], color, drawMode, frameColor);
                AddTriangle(points[0], points[1], points[4], color, drawMode, frameColor);
            }
        }

        public void AddPyramid(Vector3 top, float width, Color color)
        {
            AddPyramid(top, width, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Builds a box along the start–end axis. Offsets use the full width and height, so the box
        /// is 2×width across and reaches 2×height from the axis. Its lower face passes through the
        /// start–end line.
        /// </summary>
        public void AddBeam(Vector3 start, Vector3 end, float height, float width, Color color, DrawMode drawMode, Color frameColor)
        {
            // UnitY would be parallel to a vertical beam and give a zero cross product, so beams
            // whose start and end share X and Z use UnitX instead.
            var normal = (start.X == end.X) && (start.Z == end.Z) ? Vector3.UnitX : Vector3.UnitY;

            Vector3 dir = (start - end) * 0.5f;
            Vector3 orthogonal = Vector3.Cross(dir, normal).Normalized() * width;
            // Perpendicular to both the axis and the width direction. For a beam along X with
            // UnitY as the reference, this comes out along +Y.
            Vector3 orthogonal2 = (Vector3.Cross(orthogonal, dir)).Normalized() * height;
            Vector3 center = (start + end) * 0.5f + orthogonal2;
            Vector3[] points = new Vector3[8];
            points[0] = center - dir - orthogonal2 - orthogonal;
            points[1] = center + dir - orthogonal2 - orthogonal;
            points[2] = center + dir + orthogonal2 - orthogonal;
            points[3] = center - dir + orthogonal2 - orthogonal;
            points[4] = center + dir - orthogonal2 + orthogonal;
            points[5] = center - dir - orthogonal2 + orthogonal;
            points[6] = center - dir + orthogonal2 + orthogonal;
            points[7] = center + dir + orthogonal2 + orthogonal;
            AddBox(points, color, drawMode, frameColor);
        }

        public void AddBeam(Vector3 start, Vector3 end, float height, float width, Color color)
        {
            AddBeam(start, end, height, width, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Sphere as a spheroid with equal radius and height, using 30 segments and 24 rings.
        /// </summary>
        public void AddSphere(Vector3 center, float radius, Color color, DrawMode drawMode, Color frameColor)
        {
            AddSpheroid(center, radius, radius, 30, 24, color, drawMode, frameColor);
        }

        public void AddSphere(Vector3 center, float radius, Color color)
        {
            AddSphere(center, radius, color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Builds a rings × segments vertex grid and turns each grid cell into two triangles, or
        /// six edge lines in wireframe. Both rings and segments need to be at least 2, since each
        /// is divided by its count minus 1.
        /// </summary>
        public void AddSpheroid(Vector3 center, float radius, float height, int segments, int rings, Color color, DrawMode drawMode, System.Drawing.Color frameColor)
        {
            float mul = (float)color.A / 255f;
            byte r = (byte)((float)color.R * mul);
            byte g = (byte)((float)color.G * mul);
            byte b = (byte)((float)color.B * mul);
            color = Color.FromArgb(color.A, (int)r, (int)g, (int)b); // premul alpha
            Vector3[] points = new Vector3[segments * rings];
            // Calculate vertices
            int index = 0;
            for (int j = 0; j < rings; j++)
            {
                // Latitude runs from 0 to π inclusive. Ring 0 is the pole at center + (0, height,
                // 0), and the last ring is the opposite pole, so triangles touching a pole are
                // degenerate.
                float lat = ((float)j / (rings - 1)) * (float)Math.PI;

                for (int i = 0; i < segments; i++)
                {
                    // Longitude runs from 0 to 2π inclusive, so the last column repeats the first.
                    // The seam closes without any index wrap-around.
                    float lon = ((float)i / (segments - 1)) * 2.0f * (float)Math.PI;
                    Vector3 offset = new Vector3((float)(radius * Math.Sin(lat) * Math.Cos(lon)),
                        (float)(height * Math.Cos(lat)),
                        (float)(radius * Math.Sin(lat) * Math.Sin(lon)));

                    points[index] = (center + offset);
                    index++;
                }
            }

            // Calculate triangles
            for (int j = 0; j < rings - 1; j++)
                for (int i = 0; i < segments - 1; i++)
                {

                    // Corners of one cell in the flattened grid. Example: with 30 segments, j = 0
                    // and i = 0 give i1 = 0, i2 = 30, i3 = 31 and i4 = 1.
                    int i1 = j * segments + i;
                    int i2 = (j + 1) * segments + i;
                    int i3 = (j + 1) * segments + i + 1;
                    int i4 = j * segments + i + 1;
                    if (drawMode == DrawMode.Fill || drawMode == DrawMode.Both)
                    {
                        GL_Triangle newPart = new GL_Triangle();
                        newPart.V1 = points[i1];
                        newPart.V2 = points[i2];
                        newPart.V3 = points[i3];
                        newPart.Transparent = color.A != 255;
                        newPart.Color = color;
                        triangles.Add(newPart);
                        newPart = new GL_Triangle();
                        newPart.V1 = points[i1];
                        newPart.V2 = points[i3];
                        newPart.V3 = points[i4];
                        newPart.Transparent = color.A != 255;
                        newPart.Color = color;
                        triangles.Add(newPart);
                    }
                    if (drawMode == DrawMode.WireFrame || drawMode == DrawMode.Both)
                    {
                        AddLine(points[i1], points[i2], frameColor);
                        AddLine(points[i2], points[i3], frameColor);
                        AddLine(points[i3], points[i1], frameColor);
                        AddLine(points[i1], points[i3], frameColor);
                        AddLine(points[i3], points[i4], frameColor);
                        AddLine(points[i4], points[i1], frameColor);
                    }
                }
        }

        public void AddSpheroid(Vector3 center, float radius, float height, int segments, int rings, Color color)
        {
            AddSpheroid(center, radius, height, segments, rings,color, DrawMode.Fill, Color.Black);
        }

        /// <summary>
        /// Builds an open cylinder between start and end from 2 × segmentsPerHalf side quads. The
        /// quads go through AddQuad, so colour premultiplication and drawMode apply to each one.
        /// </summary>
        public void AddTube(Vector3 start, Vector3 end, float radius, int segmentsPerHalf, Color color, DrawMode drawMode, System.Drawing.Color frameColor)
        {
            try { 
            Vector3 dir = (end - start).Normalized();
            Matrix3 rotation;
            // The special cases avoid crossing with UnitY when dir is parallel to it, where the
            // product would be zero: straight down uses a half turn about X and straight up uses
            // the identity. In the general case, vy and vz are unit vectors perpendicular to dir
            // and to each other.
            if (dir == -Vector3.UnitY)
            {
                rotation = Matrix3.CreateRotationX((float)Math.PI);
            }
            else if (dir != Vector3.UnitY)
            {
                Vector3 vy = Vector3.Cross(Vector3.Cross(Vector3.UnitY, dir), dir).Normalized();
                Vector3 vz = Vector3.Cross(dir, vy).Normalized();
                rotation = new Matrix3(vy, dir, vz);
                rotation.Transpose();
            }
            else
            {
                rotation = Matrix3.Identity;
            }
            Vector3[] points = new Vector3[segmentsPerHalf * 2];
            // The first half covers angles iπ/n and the second half holds the same points negated,
            // at iπ/n + π, so the array walks once around the circle. Example: with n = 4, the
            // angles are 0, 45, 90 … 315 degrees.
            for (int i = 0; i < segmentsPerHalf; i++)
            {                
                float lon = ((float)i / segmentsPerHalf) * (float)Math.PI;
                Vector3 offset = new Vector3((float)(Math.Cos(lon) * radius), 0,
                    (float)(Math.Sin(lon) * radius));

                points[i] = (offset);
                points[segmentsPerHalf + i] = (-offset);
                points[i] = rotation* points[i];
                points[segmentsPerHalf + i] = rotation * points[segmentsPerHalf + i];
                
            }

                for (int i = 1; i < points.Length; i++)
            {
                    AddQuad(start + points[i - 1], start + points[i], end+ points[i], end + points[i - 1], color, drawMode, frameColor);
                }
            // The closing quad joins the last circle point to the first. With segmentsPerHalf = 0
            // the array is empty and indexing it throws, which the catch below drops; quads added
            // before a failure remain in the buffer.
            AddQuad(start + points[0], start + points[points.Length-1], end+ points[points.Length-1], end + points[0], color, drawMode, frameColor);
            }
            catch(Exception)
            {

            }
        }

        /// <summary>
        /// Builds a cone whose base circle is centred on start and whose apex is at start + dir ×
        /// length. The rotation and circle work as in AddTube.
        /// </summary>
        public void AddArrowHead(Vector3 start, Vector3 dir, float length, float radius, int segmentsPerHalf, Color color, DrawMode drawMode, System.Drawing.Color frameColor)
        {
            try
            {
                // Normalizes the local copy of dir only. A zero dir cannot give a direction, and
                // the resulting points are not meaningful.
                dir.Normalize();
                Matrix3 rotation;
                if (dir == -Vector3.UnitY)
                {
                    rotation = Matrix3.CreateRotationX((float)Math.PI);
                }
                else if (dir != Vector3.UnitY)
                {
                    Vector3 vy = Vector3.Cross(Vector3.Cross(Vector3.UnitY, dir), dir).Normalized();
                    Vector3 vz = Vector3.Cross(dir, vy).Normalized();
                    rotation = new Matrix3(vy, dir, vz);                    
                    rotation.Transpose();
                }
                else
                {
                    rotation = Matrix3.Identity;
                }
                Vector3 end = start + dir * length;
                Vector3[] points = new Vector3[segmentsPerHalf * 2];
                for (int i = 0; i < segmentsPerHalf; i++)
                {
                    float lon = ((float)i / segmentsPerHalf) * (float)Math.PI;
                    Vector3 offset = new Vector3((float)(Math.Cos(lon) * radius), 0,
                        (float)(Math.Sin(lon) * radius));

                    points[i] = (offset);
                    points[segmentsPerHalf + i] = (-offset);
                    // Unlike AddTube, the circle points already include start.
                    points[i] = start + rotation * points[i];
                    points[segmentsPerHalf + i] = start+ rotation * points[segmentsPerHalf + i];

                }

                // The base cap always uses Fill, so only the cone's sides follow drawMode and show
                // a frame. The cap and side triangles list their rim points in opposite orders.
                for (int i = 1; i < points.Length; i++)
                {
                    AddTriangle(start, points[i-1], points[i], color, DrawMode.Fill, frameColor);
                    AddTriangle(end, points[i], points[i-1], color, drawMode, frameColor);
                }
                AddTriangle(start, points[points.Length - 1], points[0], color, DrawMode.Fill, frameColor);
                AddTriangle(end, points[0], points[points.Length - 1], color, drawMode, frameColor);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Stores a text record for later drawing. Its orientation comes from GetTextRotation, it
        /// is marked to draw on both sides, and its width is taken from the font for this string.
        /// textColor and backgroundColor are not stored here.
        /// </summary>
        public void AddText(string text, System.Drawing.Color textColor, GL_Font font, System.Drawing.Color backgroundColor, Vector3 position, float height, TextPlane plane, TextVerticalPosition vertical, TextHorizontalPosition horizontal, TextRotation rotation)
        {
            GL_Text newText = new GL_Text();
            newText.text = text;
            newText.position = new Vector3( position.X , position.Y , position.Z );
            newText.font = font;
            newText.height = height;
            newText.rotation = GetTextRotation(plane, rotation);
            newText.drawBothSides = true;
            newText.vPos = vertical;
            newText.hPos = horizontal;
            newText.width = font.getNormalizedWidth(text);
            texts.Add(newText);
        }

        /// <summary>
        /// Starts from the XY plane, tilts a quarter turn about X for XZ or about Y for YZ, then
        /// applies the chosen in-plane turn.
        /// </summary>
        protected Quaternion GetTextRotation(TextPlane plane, TextRotation rotation)
        {
            Quaternion rot = Quaternion.Identity;
            switch (plane)
            {
                case TextPlane.PlaneXZ:
                    rot = Quaternion.Multiply(rot, Quaternion.FromAxisAngle(Vector3.UnitX, MathHelper.PiOver2));
                    break;
                case TextPlane.PlaneYZ:
                    rot = Quaternion.Multiply(rot, Quaternion.FromAxisAngle(Vector3.UnitY, MathHelper.PiOver2));
                    break;
                case TextPlane.PlaneXY:
                    break;
            }

            // The in-plane turn is multiplied on the right, so it acts about the text's own Z axis
            // before the plane tilt is applied.
            switch (rotation)
            {
                case TextRotation.Left90:
                    rot = Quaternion.Multiply(rot, Quaternion.FromAxisAngle(Vector3.UnitZ, MathHelper.PiOver2));
                    break;
                case TextRotation.Right90:
                    rot = Quaternion.Multiply(rot, Quaternion.FromAxisAngle(-Vector3.UnitZ, MathHelper.PiOver2));
                    break;
                case TextRotation.Full180:
                    rot = Quaternion.Multiply(rot, Quaternion.FromAxisAngle(Vector3.UnitZ, MathHelper.Pi));
                    break;
                case TextRotation.None:
                    break;
            }

            return rot;
        }

        #endregion

        /// <summary>
        /// Multiplies a pure rotation onto the left of the stored transform, while RotateGlobal
        /// multiplies on the right. Exceptions are caught and ignored, leaving the transform as it
        /// was.
        /// </summary>
        public void RotateLocal(Vector3 axis, float angleRad)
        {
            try
            {
                Quaternion q = Quaternion.FromAxisAngle(axis, angleRad);
                DualQuaternion qtest = new DualQuaternion(q, Vector3.Zero);
                PositionAndRotation = qtest * PositionAndRotation;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Because each step multiplies on the left, the result is T(−rotPoint) · R · T(rotPoint) ·
        /// previous transform.
        /// </summary>
        public void RotateAroundLocalCoordinate(Vector3 rotPoint, Vector3 axis, float angleRad)
        {
            try
            {
                this.TranslateLocal(rotPoint);
                this.RotateLocal(axis, angleRad);
                this.TranslateLocal(-rotPoint);
            }
            catch (Exception ex)
            {

            }
        }
        public void RotateGlobal(Vector3 axis, float angleRad)
        {
            try
            {
                Quaternion q = Quaternion.FromAxisAngle(axis, angleRad);
                DualQuaternion qtest = new DualQuaternion(q, Vector3.Zero);
                PositionAndRotation = PositionAndRotation *qtest;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Steps multiply on the right, giving previous · T(−rotPoint) · R · T(rotPoint). The same
        /// pivot sandwich is applied from the other side.
        /// </summary>
        public void RotateAroundGlobalCoordinate(Vector3 rotPoint, Vector3 axis, float angleRad)
        {
            try
            {
                this.TranslateGlobal(-rotPoint);
                this.RotateGlobal(axis, angleRad);
                this.TranslateGlobal(rotPoint);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Left-multiplies a pure translation; TranslateGlobal right-multiplies. As with the
        /// rotations, none of this reaches the screen until the lists are rebuilt.
        /// </summary>
        public void TranslateLocal(Vector3 translation)
        {
            try
            {
                DualQuaternion tmp = new DualQuaternion(Quaternion.Identity, translation);
                PositionAndRotation = tmp * PositionAndRotation;
            }
            catch (Exception ex)
            {

            }
        }
        public void TranslateGlobal(Vector3 translation)
        {
            try
            {
                DualQuaternion tmp = new DualQuaternion(Quaternion.Identity, translation);
                PositionAndRotation = PositionAndRotation * tmp;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Replaces the transform with a default-constructed DualQuaternion, dropping all earlier
        /// rotations and translations.
        /// </summary>
        public void ResetPosition()
        {
            try
            {
                PositionAndRotation = new DualQuaternion();
            }
            catch (Exception ex)
            {

            }
        }
        public void ResetPosition(Vector3 translation)
        {
            try
            {
                PositionAndRotation = new DualQuaternion(Quaternion.Identity, translation);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Sets the transform from one rotation and one translation together instead of combining
        /// them with the current transform.
        /// </summary>
        public void ResetPosition(Vector3 translation, Vector3 rotAxis, float rotAngleRad )
        {
            try
            {
                PositionAndRotation = new DualQuaternion(Quaternion.FromAxisAngle(rotAxis, rotAngleRad), translation);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// glGetError reports one recorded error per call, so the loop keeps reading until NoError
        /// to print every pending error.
        /// </summary>
        private static void PrintOpenGlErrors()
        {
            ErrorCode err;

            while ((err = GL.GetError()) != ErrorCode.NoError)
            {
                Console.WriteLine("OpenGl error: {0}", err);
            }
        }


        /// <summary>
        /// Guards against deleting the display lists twice when Dispose runs more than once.
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Frees the four consecutive lists from firstDisplayList and marks them gone with -1. This
        /// runs for both Dispose() and the finalizer, regardless of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Release unmanaged memory
                if (firstDisplayList != -1)
                {
                    OpenTK.Graphics.OpenGL.GL.DeleteLists(firstDisplayList, numberOfDisplayLists);
                    firstDisplayList = -1;
                }

                disposedValue = true;
            }
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~DrawObject()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees the lists now and stops the finalizer from running this again later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
