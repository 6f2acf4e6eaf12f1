/*
 * Renders a building's finite-element mesh in an OpenGL viewer, in two layers: the formed
 * (undeformed) shape and a deformed shape. Slabs, walls, supports and joists each get a formed and
 * a deformed draw method, and LoadCustomData registers all eight as draw objects. The Show* part
 * flags and the Formed/Deformed mode flags together decide which of these objects are visible, so
 * a layer is drawn only when both its part flag and its mode flag are set. Each draw method checks
 * that building and gm are set, then reads elements and nodes from gm and maps each node into
 * scene coordinates using xOffset and yOffset. The deformed element drawers are empty hooks that
 * derived viewers fill in.
 */
using DevExpress.XtraEditors;
using Drawing3DGL;
using OpenTK;
using OpenTK.Graphics;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// base class for 3D viewer
    /// </summary>
    public partial class Base3DViewer_v2 : Drawing3DGL.OpenTKBase
    {
        /// <summary>
        /// Per-part flags that pair with showFormed/showDeformed; changing them through the
        /// properties also updates the registered draw objects.
        /// </summary>
        protected bool showSlabs = true;
        protected bool showWalls = true;
        protected bool showSupports = true;
        protected bool showJoists = true;
        /// <summary>
        /// Defaults to false, so at start only the deformed layer is visible.
        /// </summary>
        protected bool showFormed;
        protected bool showDeformed = true;
        /// <summary>
        /// Factor for the deformed display. It is stored here and read only by derived code.
        /// </summary>
        protected float scaleView = 1.0f;
        /// <summary>
        /// Alpha channel (0–255) passed to Color.FromArgb for the slab fill colour, in both the
        /// formed and the deformed layer.
        /// </summary>
        protected byte slabAlpha = 155;
        protected byte wallAlpha = 100;
        protected byte supAlpha = 100;
        protected byte joistAlpha = 100;
        /// <summary>
        /// The draw methods only check this for null; the geometry itself comes from gm.
        /// </summary>
        protected Building building;
        protected int[] wallColors;
        /// <summary>
        /// Mesh source for every draw method: elements come from elementList and their nodes from
        /// getNode. When it is null, nothing is drawn.
        /// </summary>
        protected GenerateMesh_v2 gm;
        /// <summary>
        /// xOffset and yOffset are subtracted from every scene x and z coordinate, and Fit uses the
        /// same shift. height is the top of the box that Fit frames.
        /// </summary>
        protected float xOffset, yOffset, height;
        /// <summary>
        /// Plan bounds of the model, read only by Fit.
        /// </summary>
        protected double minX;
        protected double minY;
        protected double maxX;
        protected double maxY;

        public Base3DViewer_v2() : base()
        {
            // Must run first: it sets the white clear colour, the 120×120 axis view and the Copy
            // context menu before the display options below are changed.
            InitializeComponent();

            // Any exception from these base-class setters is swallowed, so the control is still
            // created with whatever options were applied before the failure.
            try
            {
                //initial set
                ShowGrid = false;
                ShowAxis = AxisVisibility.Always;
                Transparency = true;
                ZalrinixHack = true;

            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Draw callback registered in LoadCustomData for formed slabs: translucent gray fill
        /// (slabAlpha) and opaque black as the second colour.
        /// </summary>
        protected virtual void DrawSlabs(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                // With no building or mesh loaded, the callback adds nothing to drawObject.
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawSlabElements(gm, drawObject, System.Drawing.Color.FromArgb(slabAlpha, Color.Gray),System.Drawing.Color.FromArgb(255,System.Drawing.Color.Black));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Formed walls use the same colours as slabs, but with wallAlpha as the alpha.
        /// </summary>
        protected virtual void DrawWalls(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawWallElements(gm, drawObject, System.Drawing.Color.FromArgb(wallAlpha, Color.Gray), System.Drawing.Color.FromArgb(255, System.Drawing.Color.Black));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Supports are drawn as lines, so only one colour is passed.
        /// </summary>
        protected virtual void DrawSupports(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawSupportElements(gm, drawObject, System.Drawing.Color.FromArgb(supAlpha, Color.Gray));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected virtual void DrawJoists(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawJoistElements(gm, drawObject, System.Drawing.Color.FromArgb(joistAlpha, Color.Gray));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The deformed layer uses green with the part's alpha and opaque blue, which sets it apart
        /// from the gray formed layer.
        /// </summary>
        protected virtual void DrawSlabsDeformed(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawSlabElementsDeformed(gm, drawObject, System.Drawing.Color.FromArgb(slabAlpha, Color.Green), System.Drawing.Color.FromArgb(255, System.Drawing.Color.Blue));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected virtual void DrawWallsDeformed(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawWallElementsDeformed(gm, drawObject, System.Drawing.Color.FromArgb(wallAlpha, Color.Green), System.Drawing.Color.FromArgb(255, System.Drawing.Color.Blue));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Supports and joists keep gray in the deformed layer, same as in the formed one.
        /// </summary>
        protected virtual void DrawSupportsDeformed(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawSupportElementsDeformed(gm, drawObject, System.Drawing.Color.FromArgb(supAlpha, Color.Gray));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        protected virtual void DrawJoistsDeformed(Drawing3DGL.DrawObject drawObject)
        {
            try
            {
                if (building != null)
                {
                    if (gm != null)
                    {
                        DrawJoistElementsDeformed(gm, drawObject, System.Drawing.Color.FromArgb(joistAlpha, Color.Gray));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turning a part on does not simply show both of its layers: each layer follows its own
        /// mode flag. Example: with Formed false and Deformed true, ShowSlabs = true hides
        /// DrawSlabs and shows DrawSlabsDeformed. Turning it off hides both.
        /// </summary>
        public virtual bool ShowSlabs
        {
            get
            {
                return showSlabs;
            }
            set
            {
                showSlabs = value;
                // Decided from the field just written, so the getter and the draw-object state
                // stay in step.
                if (showSlabs)
                {
                    SetVisible(this.DrawSlabs, showFormed);
                    SetVisible(this.DrawSlabsDeformed, showDeformed);
                }
                else
                {
                    SetVisible(this.DrawSlabs, false);
                    SetVisible(this.DrawSlabsDeformed, false);
                }

            }
        }

        public virtual bool ShowWalls
        {
            get
            {
                return showWalls;
            }
            set
            {
                showWalls = value;
                if (showWalls)
                {
                    SetVisible(this.DrawWalls, showFormed);
                    SetVisible(this.DrawWallsDeformed, showDeformed);
                }
                else
                {
                    SetVisible(this.DrawWalls, false);
                    SetVisible(this.DrawWallsDeformed, false);
                }
            }
        }

        /// <summary>
        /// Same pairing as ShowSlabs, applied to the two support draw methods.
        /// </summary>
        public virtual bool ShowSupports
        {
            get
            {
                return showSupports;
            }
            set
            {
                showSupports = value;
                if (showSupports)
                {
                    SetVisible(this.DrawSupports, showFormed);
                    SetVisible(this.DrawSupportsDeformed, showDeformed);
                }
                else
                {
                    SetVisible(this.DrawSupports, false);
                    SetVisible(this.DrawSupportsDeformed, false);
                }
            }
        }
        /// <summary>
        /// Same pairing as ShowSlabs, applied to the two joist draw methods.
        /// </summary>
        public virtual bool ShowJoists
        {
            get
            {
                return showJoists;
            }
            set
            {
                showJoists = value;
                if (showJoists)
                {
                    SetVisible(this.DrawJoists, showFormed);
                    SetVisible(this.DrawJoistsDeformed, showDeformed);
                }
                else
                {
                    SetVisible(this.DrawJoists, false);
                    SetVisible(this.DrawJoistsDeformed, false);
                }
            }
        }

        /// <summary>
        /// Mirrors the part properties from the other side: it switches the four deformed draw
        /// objects, and each one becomes visible only if its own part flag is set.
        /// </summary>
        public virtual bool Deformed
        {
            get
            {
                return showDeformed;
            }
            set
            {
                showDeformed = value;
                if (showDeformed)
                {
                    SetVisible(this.DrawSlabsDeformed, showSlabs);
                    SetVisible(this.DrawWallsDeformed, showWalls);
                    SetVisible(this.DrawSupportsDeformed, showSupports);
                    SetVisible(this.DrawJoistsDeformed, showJoists);
                }
                else
                {
                    SetVisible(this.DrawSlabsDeformed, false);
                    SetVisible(this.DrawWallsDeformed, false);
                    SetVisible(this.DrawSupportsDeformed, false);
                    SetVisible(this.DrawJoistsDeformed, false);
                }
            }
        }

        /// <summary>
        /// Counterpart of Deformed for the four formed draw methods. Example: with showWalls false,
        /// Formed = true shows slabs, supports and joists but keeps walls hidden.
        /// </summary>
        public virtual bool Formed
        {
            get
            {
                return showFormed;
            }
            set
            {
                showFormed = value;
                if (showFormed)
                {
                    SetVisible(this.DrawSlabs, showSlabs);
                    SetVisible(this.DrawWalls, showWalls);
                    SetVisible(this.DrawSupports, showSupports);
                    SetVisible(this.DrawJoists, showJoists);
                }
                else
                {
                    SetVisible(this.DrawSlabs, false);
                    SetVisible(this.DrawWalls, false);
                    SetVisible(this.DrawSupports, false);
                    SetVisible(this.DrawJoists, false);
                }
            }
        }

        /// <summary>
        /// factor of deformation scale
        /// </summary>
        public virtual float ScaleView
        {
            get
            {
                return scaleView;
            }

            // Stores the factor, then passes each deformed draw method to UpdateFunction. The
            // formed layer is left alone because it does not depend on the scale.
            set
            {
                scaleView = value;
                this.UpdateFunction(DrawSlabsDeformed);
                this.UpdateFunction(DrawWallsDeformed);
                this.UpdateFunction(DrawSupportsDeformed);
                this.UpdateFunction(DrawJoistsDeformed);
            }
        }

        #region set own functions

        /// <summary>
        /// Registers the eight draw callbacks with the base viewer: the four formed ones first,
        /// then the four deformed ones. Visibility starts from showFormed or showDeformed alone;
        /// the part flags are not consulted here, and they all default to true.
        /// </summary>
        protected override void LoadCustomData()
        {
            // Base data is loaded before the custom objects are appended to DrawList.
            base.LoadCustomData();

            try
            {
                //form DOs
                DrawObject dobj = null;
                // A new DrawObject is created for every callback. Reusing one instance would leave
                // several list entries pointing at the same object.
                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawSlabs;
                dobj.Visible = showFormed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawWalls;
                dobj.Visible = showFormed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawSupports;
                dobj.Visible = showFormed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawJoists;
                dobj.Visible = showFormed;
                this.DrawList.Add(dobj);

                // The deformed objects point at virtual methods, so derived viewers only need to
                // override the element drawers to fill these layers.
                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawSlabsDeformed;
                dobj.Visible = showDeformed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawWallsDeformed;
                dobj.Visible = showDeformed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawSupportsDeformed;
                dobj.Visible = showDeformed;
                this.DrawList.Add(dobj);

                dobj = new DrawObject();
                dobj.DrawFunction = this.DrawJoistsDeformed;
                dobj.Visible = showDeformed;
                this.DrawList.Add(dobj);
            }
            catch (Exception)
            {
            }


        }
        #endregion




        #region draw elemnts
        /// <summary>
        /// Walks the whole element list and emits Slab and Roof elements as filled quads or
        /// triangles. Elements of any other type are skipped.
        /// </summary>
        protected void DrawSlabElements(GenerateMesh_v2 gm, DrawObject drawObject, System.Drawing.Color c,System.Drawing.Color fc)
        {

            // One try wraps the whole loop, so an exception on one element (for example a node not
            // found) stops the rest. Shapes already added stay in drawObject.
            try
            {
                //draw slabs
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {

                    // Roof elements are drawn together with slabs and share their colours and
                    // alpha.
                    if (ele.partOf == GenerateMesh_v2.PartOf.Slab || ele.partOf == GenerateMesh_v2.PartOf.Roof)
                    {
                        // Quads take nodes 1–4. Triangles take nodes 1–3 and ignore newNode4.
                        if (ele.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node n3 = gm.getNode(ele.newNode3);
                            GenerateMesh_v2.Node n4 = gm.getNode(ele.newNode4);
                            // Model coordinates are divided by 100 and reordered: model z becomes
                            // scene height, and model y is negated into scene depth before yOffset
                            // is subtracted. Example: node (250, 400, 300) with xOffset 1 and
                            // yOffset 2 maps to (1.5, 3, -6).
                            Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, -((float)n1.y / 100) - yOffset);
                            Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, -((float)n2.y / 100) - yOffset);
                            Vector3 v3 = new Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, -((float)n3.y / 100) - yOffset);
                            Vector3 v4 = new Vector3((float)n4.x / 100 - xOffset, (float)n4.z / 100, -((float)n4.y / 100) - yOffset);
                            drawObject.AddQuad(v1, v2, v3, v4, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            // Same mapping as the quad branch, applied to three nodes.
                            GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node n3 = gm.getNode(ele.newNode3);
                            Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, -((float)n1.y / 100) - yOffset);
                            Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, -((float)n2.y / 100) - yOffset);
                            Vector3 v3 = new Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, -((float)n3.y / 100) - yOffset);
                            drawObject.AddTriangle(v1, v2, v3, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same scheme as DrawSlabElements, but it selects only elements whose partOf is Wall.
        /// </summary>
        protected void DrawWallElements(GenerateMesh_v2 gm, DrawObject drawObject, System.Drawing.Color c, System.Drawing.Color fc)
        {

            try
            {
                //draw walls
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {

                    if (ele.partOf == GenerateMesh_v2.PartOf.Wall)
                    {
                        if (ele.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node n3 = gm.getNode(ele.newNode3);
                            GenerateMesh_v2.Node n4 = gm.getNode(ele.newNode4);
                            // Written as (float)-n.y / 100 instead of -((float)n.y / 100), but
                            // both give the same negated, scaled depth.
                            Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                            Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                            Vector3 v3 = new Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, (float)-n3.y / 100 - yOffset);
                            Vector3 v4 = new Vector3((float)n4.x / 100 - xOffset, (float)n4.z / 100, (float)-n4.y / 100 - yOffset);
                            drawObject.AddQuad(v1, v2, v3, v4, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node n3 = gm.getNode(ele.newNode3);
                            Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                            Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                            Vector3 v3 = new Vector3((float)n3.x / 100 - xOffset, (float)n3.z / 100, (float)-n3.y / 100 - yOffset);
                            drawObject.AddTriangle(v1, v2, v3, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Emits one line per support element, from newNode1 to newNode2.
        /// </summary>
        protected void DrawSupportElements(GenerateMesh_v2 gm, DrawObject drawObject, System.Drawing.Color c)
        {
            try
            {
                //draw supports
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    // Both conditions are required: a Support element of any type other than Line
                    // is not drawn.
                    if (ele.partOf == GenerateMesh_v2.PartOf.Support && ele.eleType == GenerateMesh_v2.ElementType.Line)
                    {
                        GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                        GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                        Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                        Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                        drawObject.AddLine(v1, v2, c);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Joist lines are selected by part Joist together with element type Joist, not by type
        /// Line.
        /// </summary>
        protected void DrawJoistElements(GenerateMesh_v2 gm, DrawObject drawObject, System.Drawing.Color c)
        {
            try
            {
                //draw Floor beam
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    if (ele.partOf == GenerateMesh_v2.PartOf.Joist && ele.eleType == GenerateMesh_v2.ElementType.Joist)
                    {
                        GenerateMesh_v2.Node n1 = gm.getNode(ele.newNode1);
                        GenerateMesh_v2.Node n2 = gm.getNode(ele.newNode2);
                        Vector3 v1 = new Vector3((float)n1.x / 100 - xOffset, (float)n1.z / 100, (float)-n1.y / 100 - yOffset);
                        Vector3 v2 = new Vector3((float)n2.x / 100 - xOffset, (float)n2.z / 100, (float)-n2.y / 100 - yOffset);
                        drawObject.AddLine(v1, v2, c);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty hooks: the deformed layers draw nothing unless a derived viewer overrides them to
        /// build displaced geometry.
        /// </summary>
        protected virtual void DrawSlabElementsDeformed(GenerateMesh_v2 gm, Drawing3DGL.DrawObject drawObject, System.Drawing.Color c, System.Drawing.Color fc)
        { }
        protected virtual void DrawWallElementsDeformed(GenerateMesh_v2 gm, Drawing3DGL.DrawObject drawObject, System.Drawing.Color c, System.Drawing.Color fc)
        { }
        protected virtual void DrawSupportElementsDeformed(GenerateMesh_v2 gm, Drawing3DGL.DrawObject drawObject, System.Drawing.Color c)
        { }
        protected virtual void DrawJoistElementsDeformed(GenerateMesh_v2 gm, Drawing3DGL.DrawObject drawObject, System.Drawing.Color c)
        { }

        #endregion

        /// <summary>
        /// Handler for the Copy context-menu item set up in InitializeComponent. It places a
        /// screenshot of the view on the clipboard, and any failure is ignored.
        /// </summary>
        private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetImage(Screenshot());

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets the camera to an isometric view framing the model box. The x range is minX..maxX
        /// and the height range is 0..height. The depth range comes from negating minY and maxY and
        /// subtracting yOffset, which matches how node y is mapped.
        /// </summary>
        public virtual void Fit()
        {
            try
            {
                ResetCameraToIso((float)minX - xOffset, (float)maxX - xOffset, 0, height, -(float)minY - yOffset, -(float)maxY - yOffset);
            }
            catch (Exception)
            {
            }
        }


    }
}
