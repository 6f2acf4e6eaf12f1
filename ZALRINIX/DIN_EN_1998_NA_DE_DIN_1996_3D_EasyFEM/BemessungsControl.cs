/*
 * Renders a 3D view of a building's finite-element mesh (slabs and roofs, walls, supports and
 * joists) and overlays, for each wall, a diagram of its top and bottom force values taken from a
 * result set. Init stores the building, mesh and result object and computes offsets that centre
 * floor 0 at the origin. LoadCustomData then registers one DrawObject per element group plus one
 * for the diagrams. All coordinates are divided by 100 and have the offsets subtracted, and model
 * (x, y, z) is drawn as (x, z, -y), so the model's z axis is vertical. Changing ResultType,
 * Eigenform, ForceType or ScaleView reruns LoadVerformData, which rebuilds wallData and refreshes
 * the diagram object. Most methods catch and discard exceptions, so an error ends the method
 * quietly instead of reaching the caller.
 */
using Drawing3DGL;
using ResultsBemessung;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALRINIX
{
    public partial class BemessungsControl : OpenTKBase
    {
     

        /// <summary>
        /// Building whose floor extents, floor heights and wall end points supply the offsets and
        /// the diagram positions; set by Init.
        /// </summary>
        protected Building building;
        protected int[] wallColors;
        /// <summary>
        /// Mesh whose element list and node lookup feed the element drawing methods; the Draw
        /// wrappers draw nothing while it is null.
        /// </summary>
        protected GenerateMesh_v2 gm;

        /// <summary>
        /// Centre of floor 0's X range and negated Y range, divided by 100. It is subtracted from
        /// every converted coordinate so that the floor's centre sits at the origin. Example: minX
        /// 0 and maxX 1000 give xOffset 5, so a node at x 1000 lands at 5.
        /// </summary>
        protected float xOffset;
        protected float yOffset;
        /// <summary>
        /// Sum of all floor heights divided by 100; Fit uses it as the top of the camera box.
        /// </summary>
        protected float height;

        /// <summary>
        /// Floor 0's plan extents divided by 100, in the same scale as the drawn geometry but
        /// before the offsets are subtracted.
        /// </summary>
        protected double minX;
        protected double minY;
        protected double maxX;
        protected double maxY;

        /// <summary>
        /// Per-group visibility flags: a group is shown only while its own flag and showFormed are
        /// both true.
        /// </summary>
        protected bool showSlabs;
        protected bool showWalls;
        protected bool showSupports;
        protected bool showJoists;
        protected bool showFormed;

        /// <summary>
        /// Divisor that turns a force value into a diagram length. LoadVerformData normally sets it
        /// to the largest absolute value, so the biggest value is drawn one unit long.
        /// </summary>
        protected float scaleView;

        /// <summary>
        /// Fill alpha (0 to 255) for each geometry group; the default of 155 keeps the grey
        /// geometry partly transparent behind the diagrams.
        /// </summary>
        protected byte slabAlpha;
        protected byte wallAlpha;
        protected byte supAlpha;
        protected byte joistAlpha;

        /// <summary>
        /// View-state object that GetCPI fills and returns and that SetCPI replaces.
        /// </summary>
        protected VerformCameraPositionInfo cpi;

        /// <summary>
        /// Result source; LoadVerformData reads its linearForces, dynamicForces or buildingForces
        /// lists at the eigenform index.
        /// </summary>
        protected DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me;

        /// <summary>
        /// endAngle is passed to the ColorBlend constructor as its entry count.
        /// </summary>
        protected const int startAngle = 0;
        protected const int endAngle = 270;

        /// <summary>
        /// Colour scale exposed through ScaleColor, created with endAngle (270) entries in its
        /// Colors and Positions arrays.
        /// </summary>
        protected ColorBlend cb;

        /// <summary>
        /// Selects the result list that LoadVerformData reads: 0 linearForces, 1 dynamicForces, 2
        /// buildingForces; any other value loads nothing.
        /// </summary>
        protected int resultType;
        /// <summary>
        /// Index into the chosen result list; for buildingForces it is shifted by 18 before use.
        /// </summary>
        protected int eigenform;
        /// <summary>
        /// In LoadVerformData, 0 picks the F values, 1 the Q values and 2 the M values. ScaleMin
        /// and ScaleMax also map 3 to 5 onto the X, Y and Z extremes and 6 onto the sum.
        /// </summary>
        protected int forceType;

        protected double factMax;

        /// <summary>
        /// Extremes read by ScaleMin and ScaleMax according to forceType and multiplied by 1000
        /// there.
        /// </summary>
        protected double VminX;
        protected double VminY;
        protected double VminZ;

        protected double VmaxX;
        protected double VmaxY;
        protected double VmaxZ;

        protected double VminSum;
        protected double VmaxSum;

        /// <summary>
        /// Set by the ForceType setter: true for force types 3 to 5, false for all others.
        /// </summary>
        protected bool rotation;

        /// <summary>
        /// Diagram entries rebuilt by LoadVerformData and drawn by DrawIntegrationObject; emptied
        /// when no result is loaded or every value is zero.
        /// </summary>
        protected System.Collections.Generic.List<WallIntegrationData> wallData;

        /// <summary>
        /// One wall's diagram: the values at the top and bottom of the wall within one floor, the
        /// midpoints of the wall's top and bottom lines in view coordinates, and unit directions
        /// along the wall in which the values are drawn.
        /// </summary>
        public class WallIntegrationData
        {
            /// <summary>
            /// The sign picks red (positive) or blue; the value divided by scaleView gives the
            /// drawn length.
            /// </summary>
            public double topValue;
            public double bottomValue;

            /// <summary>
            /// Wall index within its floor and the floor index, used to look up the wall's end
            /// points in building.floors.
            /// </summary>
            public int wall;
            public int floor;

            /// <summary>
            /// Midpoints of the wall's top and bottom lines, already offset and pulled 0.1 inside
            /// the floor's height band.
            /// </summary>
            public OpenTK.Vector3 topMiddle;
            public OpenTK.Vector3 bottomMiddle;
            /// <summary>
            /// Unit vectors along the wall in plan, reversed for force type 1, along which the
            /// values are drawn.
            /// </summary>
            public OpenTK.Vector3 topDirection;
            public OpenTK.Vector3 bottomDirection;
        }

        /// <summary>
        /// Starts with every group visible, a diagram divisor of 20 and alpha 155 for all groups.
        /// building and gm stay null until Init, so the Draw wrappers draw nothing before then.
        /// </summary>
        public BemessungsControl()
        {
            InitializeComponent();
            showSlabs = true;
            showWalls = true;

            showSupports = true;
            showJoists = true;
            showFormed = true;


            scaleView = 20;

            supAlpha = 155;
            joistAlpha = 155;
            slabAlpha = 155;
            wallAlpha = 155;

            cpi = new VerformCameraPositionInfo();

            wallData = new System.Collections.Generic.List<WallIntegrationData>();

            ZalrinixHack = true;

            cb = new ColorBlend(endAngle);
        }

        /// <summary>
        /// Stores the model and result objects and derives offsets, bounds and height from the
        /// floors. It must run before LoadVerformData or Fit, which read these fields. If building
        /// is null or has no floors, the offsets, bounds and height keep their previous values.
        /// </summary>
        public void Init(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors, GenerateMesh_v2 gm, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
        {
            try
            {
                this.building = building;
                this.wallColors = wallColors;
                this.gm = gm;
                this.me = me;

                if (building != null && ((Building)building).floors.Count > 0)
                {
                    // Only floor 0's extents set the bounds and the centre.
                    this.minX = ((Building)building).floors[0].minX / 100;
                    this.maxX = ((Building)building).floors[0].maxX / 100;
                    this.minY = ((Building)building).floors[0].minY / 100;
                    this.maxY = ((Building)building).floors[0].maxY / 100;
                    double bigH = 0;

                    // Total height is the sum of every floor's height divided by 100. Example:
                    // floors of 300 and 280 give 5.8.
                    for (int i = 0; i < ((Building)building).floors.Count; i++)
                    {
                        bigH += ((Building)building).floors[i].Height / 100;
                    }
                    // Centre of floor 0, computed before dividing by 100. Y is negated because
                    // model y is drawn as negative GL Z. Example: minY 200 and maxY 600 give
                    // yOffset -4, so a node at y 600 maps to -6 - (-4) = -2 and one at y 200 maps
                    // to 2.
                    this.xOffset = (float)((((Building)building).floors[0].maxX - ((Building)building).floors[0].minX) / 2 + ((Building)building).floors[0].minX);
                    this.yOffset = -(float)((((Building)building).floors[0].maxY - ((Building)building).floors[0].minY) / 2 + ((Building)building).floors[0].minY);

                    this.xOffset /= 100;
                    this.yOffset /= 100;

                    this.height = (float)(bigH);
                }


            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Draw callback for slabs and roofs: grey fill at slabAlpha with opaque black edges. It
        /// does nothing until Init has supplied building and gm.
        /// </summary>
        protected virtual void DrawSlabs(DrawObject drawObject)
        {
            try
            {
                if (building != null && gm != null)
                {
                    DrawSlabElements(gm, drawObject, Color.FromArgb(this.slabAlpha, Color.Gray), Color.FromArgb(255, Color.Black));
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same pattern as DrawSlabs, for wall elements at wallAlpha.
        /// </summary>
        protected virtual void DrawWalls(DrawObject drawObject)
        {
            try
            {
                if (building != null && gm != null)
                {
                    DrawWallElements(gm, drawObject, Color.FromArgb(this.wallAlpha, Color.Gray), Color.FromArgb(255, Color.Black));
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Draw callback for support lines, grey at supAlpha.
        /// </summary>
        protected virtual void DrawSupports(DrawObject drawObject)
        {
            try
            {
                if (building != null && gm != null)
                {
                    DrawSupportElements(gm, drawObject, Color.FromArgb(this.supAlpha, Color.Gray));
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Draw callback for joist lines, grey at joistAlpha.
        /// </summary>
        protected virtual void DrawJoists(DrawObject drawObject)
        {
            try
            {
                if (building != null && gm != null)
                {
                    DrawJoistElements(gm, drawObject, Color.FromArgb(this.joistAlpha, Color.Gray));
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Draw callback registered for the force diagrams; it draws wallData only once building
        /// and gm are set.
        /// </summary>
        protected virtual void DrawIntegrationObjects(DrawObject drawObejct)
        {
            try
            {
                if (building != null && gm != null)
                {
                    DrawIntegrationObject(drawObejct);
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Keeps the second (vertical) component and turns the first and third components by angle,
        /// so the vector rotates within the horizontal X-Z plane of the view. With angle π/2, a
        /// horizontal vector becomes a perpendicular horizontal vector of the same length. On an
        /// exception the input is returned unchanged.
        /// </summary>
        protected OpenTK.Vector3 rotateZ(OpenTK.Vector3 v, float angle)
        {
            try
            {
                // A new Matrix3 starts as all zeros, so each entry the rotation needs is set
                // explicitly, including the 1 on the vertical axis.
                OpenTK.Matrix3 m = new OpenTK.Matrix3();
                m[0, 0] = (float)Math.Cos(angle); m[0, 2] = (float)Math.Sin(angle);
                m[2, 0] = -(float)Math.Sin(angle); m[2, 2] = (float)Math.Cos(angle);
                m[1, 1] = 1;
                OpenTK.Vector3 temp = m * v;
                return temp;
            }
            catch (Exception ex)
            {
                return v;
            }
        }

        /// <summary>
        /// Draws each wallData entry as a filled diagram in the plane of the wall. The line from
        /// topMiddle to bottomMiddle is the baseline, and each end is pushed along the wall
        /// direction by value/scaleView. Each shape is drawn twice, shifted 0.01 to either side of
        /// the wall's centre plane.
        /// </summary>
        protected void DrawIntegrationObject(DrawObject drawObject)
        {
            try
            {
                foreach (WallIntegrationData wd in this.wallData)
                {
                    OpenTK.Vector3 topRight;
                    // Horizontal normal to the wall. topDirection has unit length, so after the
                    // 0.01 scaling below the two copies sit 0.01 off each side.
                    topRight = rotateZ(wd.topDirection, (float)Math.PI / 2);

                    OpenTK.Vector3 topVec = wd.topMiddle;
                    OpenTK.Vector3 bottomVec = wd.bottomMiddle;
                    // Value points are moved from the baseline along the wall direction, or the
                    // opposite way for negative values. Example: topValue 50 with scaleView 100
                    // puts topPoint 0.5 units from topMiddle.
                    OpenTK.Vector3 topPoint = wd.topMiddle + (float)(wd.topValue / this.scaleView) * (wd.topDirection);
                    OpenTK.Vector3 bottomPoint = wd.bottomMiddle + (float)(wd.bottomValue / this.scaleView) * (wd.bottomDirection);

                    topRight = topRight * 0.01f;

                    // Diagram fill alpha; edges are drawn opaque black.
                    int alpha = 210;
                    Color color = Color.Blue;

                    // A positive top value draws red, otherwise blue; this colour is used only
                    // when both ends share a sign.
                    if (wd.topValue > 0)
                    {
                        color = Color.Red;
                    }


                    // Both ends on the same side of zero (zero counts with the negatives): one
                    // trapezoid per side, running from the baseline out to the two value points.
                    if ((wd.topValue <= 0 && wd.bottomValue <= 0) || (wd.topValue > 0 && wd.bottomValue > 0))
                    {
                        drawObject.AddQuad(topVec + topRight, topPoint + topRight, bottomPoint + topRight, bottomVec + topRight, Color.FromArgb(alpha, color), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                        // Mirror copy on the other side of the wall.
                        drawObject.AddQuad(topVec - topRight, topPoint - topRight, bottomPoint - topRight, bottomVec - topRight, Color.FromArgb(alpha, color), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                    }
                    else
                    {
                        // The signs differ, so the diagram crosses zero between the ends; temp is
                        // greater than 0 here because at least one value is nonzero.
                        double temp = Math.Abs(wd.topValue) + Math.Abs(wd.bottomValue);
                        OpenTK.Vector3 middlePoint = wd.bottomMiddle;
                        // The zero crossing is found by linear interpolation along the height: it
                        // lies |bottom| / (|top| + |bottom|) of the way up. Example: bottom -10
                        // and top 30 give 10/40, a quarter of the way up. X and Z come from
                        // bottomMiddle, which has the same plan position as topMiddle.
                        middlePoint.Y = (float)(bottomVec.Y + ((topVec.Y - bottomVec.Y) * Math.Abs(wd.bottomValue) / temp));

                        Color c1 = Color.Blue;
                        Color c2 = Color.Red;

                        // c1 colours the upper triangle by the top value's sign, and c2 colours
                        // the lower one by the opposite sign.
                        if (wd.topValue > 0)
                        {
                            c1 = Color.Red;
                            c2 = Color.Blue;
                        }

                        // Each triangle joins one baseline end, its value point and the zero
                        // crossing; each is drawn once on each side of the wall.
                        drawObject.AddTriangle(topVec + topRight, topPoint + topRight, middlePoint + topRight, Color.FromArgb(alpha, c1), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                        drawObject.AddTriangle(middlePoint + topRight, bottomPoint + topRight, bottomVec + topRight, Color.FromArgb(alpha, c2), DrawMode.Fill, Color.FromArgb(255, Color.Black));

                        drawObject.AddTriangle(topVec - topRight, topPoint - topRight, middlePoint - topRight, Color.FromArgb(alpha, c1), DrawMode.Fill, Color.FromArgb(255, Color.Black));
                        drawObject.AddTriangle(middlePoint - topRight, bottomPoint - topRight, bottomVec - topRight, Color.FromArgb(alpha, c2), DrawMode.Fill, Color.FromArgb(255, Color.Black));

                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Adds one filled quad or triangle for each mesh element marked as slab or roof; elements
        /// of other types are skipped. Node coordinates are divided by 100, offset and mapped from
        /// (x, y, z) to (x, z, -y).
        /// </summary>
        protected void DrawSlabElements(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    //slab
                    if (ele.partOf == GenerateMesh_v2.PartOf.Slab || ele.partOf == GenerateMesh_v2.PartOf.Roof)
                    {
                        // Quads use four nodes; triangles use only the first three.
                        if (ele.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node tempNode3 = gm.getNode(ele.newNode3);
                            GenerateMesh_v2.Node tempNode4 = gm.getNode(ele.newNode4);

                            // This conversion must match the one used by the wall, support, joist
                            // and diagram code, or the parts of the view would not line up.
                            OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                             (float)tempNode1.z / 100,
                                             (float)-tempNode1.y / 100 - this.yOffset);

                            OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                                (float)tempNode2.z / 100,
                                (float)-tempNode2.y / 100 - this.yOffset);

                            OpenTK.Vector3 p3 = new OpenTK.Vector3((float)tempNode3.x / 100 - this.xOffset,
                    (float)tempNode3.z / 100,
                    (float)-tempNode3.y / 100 - this.yOffset);

                            OpenTK.Vector3 p4 = new OpenTK.Vector3((float)tempNode4.x / 100 - this.xOffset,
                    (float)tempNode4.z / 100,
                     (float)-tempNode4.y / 100 - this.yOffset);

                            drawObject.AddQuad(p1, p2, p3, p4, c, (Drawing3DGL.DrawMode)DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node tempNode3 = gm.getNode(ele.newNode3);

                            OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                             (float)tempNode1.z / 100,
                                             (float)-tempNode1.y / 100 - this.yOffset);
                            OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                              (float)tempNode2.z / 100,
                              (float)-tempNode2.y / 100 - this.yOffset);
                            OpenTK.Vector3 p3 = new OpenTK.Vector3((float)tempNode3.x / 100 - this.xOffset,
                  (float)tempNode3.z / 100,
                  (float)-tempNode3.y / 100 - this.yOffset);

                            drawObject.AddTriangle(p1, p2, p3, c, (Drawing3DGL.DrawMode)DrawMode.Fill, fc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Same conversion and shapes as DrawSlabElements, restricted to elements marked as walls.
        /// </summary>
        protected void DrawWallElements(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    if (ele.partOf == GenerateMesh_v2.PartOf.Wall)
                    {
                        if (ele.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node tempNode3 = gm.getNode(ele.newNode3);
                            GenerateMesh_v2.Node tempNode4 = gm.getNode(ele.newNode4);

                            OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                             (float)tempNode1.z / 100,
                                             (float)-tempNode1.y / 100 - this.yOffset);

                            OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                                (float)tempNode2.z / 100,
                                (float)-tempNode2.y / 100 - this.yOffset);

                            OpenTK.Vector3 p3 = new OpenTK.Vector3((float)tempNode3.x / 100 - this.xOffset,
                    (float)tempNode3.z / 100,
                    (float)-tempNode3.y / 100 - this.yOffset);

                            OpenTK.Vector3 p4 = new OpenTK.Vector3((float)tempNode4.x / 100 - this.xOffset,
                    (float)tempNode4.z / 100,
                     (float)-tempNode4.y / 100 - this.yOffset);

                            drawObject.AddQuad(p1, p2, p3, p4, c, (Drawing3DGL.DrawMode)DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                            GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);
                            GenerateMesh_v2.Node tempNode3 = gm.getNode(ele.newNode3);

                            OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                             (float)tempNode1.z / 100,
                                             (float)-tempNode1.y / 100 - this.yOffset);
                            OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                              (float)tempNode2.z / 100,
                              (float)-tempNode2.y / 100 - this.yOffset);
                            OpenTK.Vector3 p3 = new OpenTK.Vector3((float)tempNode3.x / 100 - this.xOffset,
                  (float)tempNode3.z / 100,
                  (float)-tempNode3.y / 100 - this.yOffset);

                            drawObject.AddTriangle(p1, p2, p3, c, (Drawing3DGL.DrawMode)DrawMode.Fill, fc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds one line between the first two nodes of each support element of line type; support
        /// elements of any other type are skipped.
        /// </summary>
        protected void DrawSupportElements(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
        {
            try
            {
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    if (ele.partOf == GenerateMesh_v2.PartOf.Support && ele.eleType == GenerateMesh_v2.ElementType.Line)
                    {
                        GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                        GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);

                        OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                         (float)tempNode1.z / 100,
                                         (float)-tempNode1.y / 100 - this.yOffset);
                        OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                          (float)tempNode2.z / 100,
                          (float)-tempNode2.y / 100 - this.yOffset);

                        drawObject.AddLine(p1, p2, c);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds one line between the first two nodes of each element that is both marked as joist
        /// and of joist type.
        /// </summary>
        protected void DrawJoistElements(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
        {
            try
            {
                foreach (GenerateMesh_v2.Element ele in gm.elementList)
                {
                    if (ele.partOf == GenerateMesh_v2.PartOf.Joist && ele.eleType == GenerateMesh_v2.ElementType.Joist)
                    {
                        GenerateMesh_v2.Node tempNode1 = gm.getNode(ele.newNode1);
                        GenerateMesh_v2.Node tempNode2 = gm.getNode(ele.newNode2);

                        OpenTK.Vector3 p1 = new OpenTK.Vector3((float)tempNode1.x / 100 - this.xOffset,
                                         (float)tempNode1.z / 100,
                                         (float)-tempNode1.y / 100 - this.yOffset);
                        OpenTK.Vector3 p2 = new OpenTK.Vector3((float)tempNode2.x / 100 - this.xOffset,
                          (float)tempNode2.z / 100,
                          (float)-tempNode2.y / 100 - this.yOffset);

                        drawObject.AddLine(p1, p2, c);
                    }
                }




            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores the flag and updates the slab draw object, which is shown only while both this
        /// flag and Formed are true.
        /// </summary>
        public virtual bool ShowSlabs
        {
            get { return showSlabs; }
            set
            {
                showSlabs = value;
                if (showSlabs)
                    SetVisible(DrawSlabs, showFormed);
                else
                    SetVisible(DrawSlabs, false);
            }
        }

        /// <summary>
        /// Same rule as ShowSlabs, for the wall draw object.
        /// </summary>
        public virtual bool ShowWalls
        {
            get { return showWalls; }
            set
            {
                showWalls = value;
                if (showWalls)
                    SetVisible(DrawWalls, showFormed);
                else
                    SetVisible(DrawWalls, false);
            }
        }

        /// <summary>
        /// Same rule as ShowSlabs, for the support draw object.
        /// </summary>
        public virtual bool ShowSupports
        {
            get { return showSupports; }
            set
            {
                showSupports = value;
                if (showSupports)
                    SetVisible(DrawSupports, showFormed);
                else
                    SetVisible(DrawSupports, false);
            }
        }

        /// <summary>
        /// Same rule as ShowSlabs, for the joist draw object.
        /// </summary>
        public virtual bool ShowJoists
        {
            get { return showJoists; }
            set
            {
                showJoists = value;
                if (showJoists)
                    SetVisible(DrawJoists, showFormed);
                else
                    SetVisible(DrawJoists, false);
            }
        }

        /// <summary>
        /// Master switch for the four geometry groups: turning it on restores each group's own
        /// flag, and turning it off hides all four. The diagram draw object is not affected.
        /// </summary>
        public virtual bool Formed
        {
            get { return showFormed; }
            set
            {
                showFormed = value;
                if (showFormed)
                {
                    SetVisible(DrawSlabs, showSlabs);
                    SetVisible(DrawWalls, showWalls);
                    SetVisible(DrawSupports, showSupports);
                    SetVisible(DrawJoists, showJoists);
                }
                else
                {
                    SetVisible(DrawSlabs, false);
                    SetVisible(DrawWalls, false);
                    SetVisible(DrawSupports, false);
                    SetVisible(DrawJoists, false);
                }
            }
        }

        /// <summary>
        /// After the base data loads, appends five draw objects to DrawList: slabs, walls,
        /// supports, joists and the force diagrams. The four geometry groups start visible only if
        /// showFormed is set; the diagram object always starts visible.
        /// </summary>
        protected override void LoadCustomData()
        {
            base.LoadCustomData();

            try
            {
                DrawObject drawObj = null;

                drawObj = new DrawObject();
                drawObj.DrawFunction = DrawSlabs;
                drawObj.Visible = showFormed;
                DrawList.Add(drawObj);

                drawObj = new DrawObject();
                drawObj.DrawFunction = DrawWalls;
                drawObj.Visible = showFormed;
                DrawList.Add(drawObj);

                drawObj = new DrawObject();
                drawObj.DrawFunction = DrawSupports;
                drawObj.Visible = showFormed;
                DrawList.Add(drawObj);

                drawObj = new DrawObject();
                drawObj.DrawFunction = DrawJoists;
                drawObj.Visible = showFormed;
                DrawList.Add(drawObj);

                drawObj = new DrawObject();
                drawObj.DrawFunction = this.DrawIntegrationObjects;
                drawObj.Visible = true;
                DrawList.Add(drawObj);



            }
            catch (Exception ex)
            {

            }
        }



        /// <summary>
        /// Copies the formed flag, result selection, slab, support and wall flags, diagram divisor
        /// and camera into cpi, then returns that same instance. A caller holding an earlier result
        /// will see it change on the next call. Joist visibility is not copied.
        /// </summary>
        public virtual VerformCameraPositionInfo GetCPI()
        {
            try
            {
                this.cpi.formed = this.showFormed;

                this.cpi.resultType = this.resultType;
                this.cpi.eigenform = this.eigenform;
                this.cpi.forceType = this.forceType;

                this.cpi.showSlab = this.showSlabs;
                this.cpi.showSupport = this.showSupports;
                this.cpi.showWall = this.showWalls;

                this.cpi.scaleExtern = this.scaleView;

                this.cpi.camera = this.CameraSettings;
            }
            catch (Exception ex)
            {

            }
            return this.cpi;
        }

        /// <summary>
        /// Keeps the given object as cpi and applies only its camera; its other fields leave this
        /// control's flags and result selection unchanged. A null argument replaces cpi and then
        /// throws on cpi.camera, and that exception is swallowed.
        /// </summary>
        public virtual void SetCPI(VerformCameraPositionInfo cpi)
        {
            try
            {
                this.cpi = cpi;

                this.CameraSettings = cpi.camera;

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Returns the control's own ColorBlend instance, so any change a caller makes to it is
        /// visible here.
        /// </summary>
        public virtual ColorBlend ScaleColor
        {
            get
            {
                return this.cb;
            }
        }

        /// <summary>
        /// Setting a value reloads the diagrams and rescales them to the new maximum.
        /// </summary>
        public virtual int ResultType
        {
            get { return resultType; }
            set
            {
                try
                {

                    this.resultType = value;
                    this.LoadVerformData();
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Setting a value reloads the diagrams from the chosen entry of the result list and
        /// rescales them.
        /// </summary>
        public virtual int Eigenform
        {
            get { return eigenform; }
            set
            {
                try
                {
                    this.eigenform = value;
                    this.LoadVerformData();
                }
                catch (Exception ex)
                {

                }

            }
        }

        /// <summary>
        /// Sets rotation for types 3 to 5, then reloads. LoadVerformData fills values only for
        /// types 0, 1 and 2; for any other type each value stays 0 and the diagrams are cleared.
        /// </summary>
        public virtual int ForceType
        {
            get { return forceType; }
            set
            {
                try
                {
                    this.forceType = value;
                    this.rotation = false;
                    if (this.forceType >= 3 && this.forceType <= 5)
                    {
                        this.rotation = true;
                    }
                    this.LoadVerformData();
                }
                catch (Exception ex)
                {

                }
            }
        }

        /// <summary>
        /// Stored and returned as given.
        /// </summary>
        public virtual double FactMax
        {
            get { return factMax; }
            set
            {
                this.factMax = value;
            }
        }

        /// <summary>
        /// Picks the lower extreme for the current force type (0 or 3: X, 1 or 4: Y, 2 or 5: Z, 6:
        /// sum, any other value: 0) and multiplies it by 1000. Example: VminZ -0.004 with forceType
        /// 5 returns -4.
        /// </summary>
        public virtual double ScaleMin
        {
            get
            {
                double temp = 0;
                if (this.forceType == 0 || this.forceType == 3)
                {
                    temp = this.VminX;
                }
                else if (this.forceType == 1 || this.forceType == 4)
                {
                    temp = this.VminY;
                }
                else if (this.forceType == 2 || this.forceType == 5)
                {
                    temp = this.VminZ;
                }
                else if (this.forceType == 6)
                {
                    temp = this.VminSum;
                }

                temp = temp * 1000;
                return temp;
            }
        }

        /// <summary>
        /// Same selection as ScaleMin, using the upper extremes, also multiplied by 1000.
        /// </summary>
        public virtual double ScaleMax
        {
            get
            {
                double temp = 0;
                if (this.forceType == 0 || this.forceType == 3)
                {
                    temp = this.VmaxX;
                }
                else if (this.forceType == 1 || this.forceType == 4)
                {
                    temp = this.VmaxY;
                }
                else if (this.forceType == 2 || this.forceType == 5)
                {
                    temp = this.VmaxZ;
                }
                else if (this.forceType == 6)
                {
                    temp = this.VmaxSum;
                }

                temp = temp * 1000;
                return temp;
            }
        }

        /// <summary>
        /// The setter reloads with overrideScale false, so the divisor given here is kept instead
        /// of being replaced by the data maximum.
        /// </summary>
        public virtual float ScaleView
        {
            get { return this.scaleView; }
            set
            {
                this.scaleView = value;
                this.LoadVerformData(false);
            }
        }
        /// <summary>
        /// Resets the camera to an isometric view of a box spanning floor 0's plan extents and the
        /// full building height. The box uses the same offsets as the geometry, with Y negated to
        /// match the view's Z.
        /// </summary>
        public virtual void Fit()
        {
            try
            {
                this.ResetCameraToIso(
                  (float)minX - this.xOffset, (float)maxX - this.xOffset,
                   0, (float)height,
                  -(float)minY - this.yOffset, -(float)maxY - this.yOffset);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Rebuilds wallData from the result list chosen by resultType and eigenform, then
        /// refreshes the diagram draw object. Floors are walked in order while their heights are
        /// stacked, so floor i spans bigH - h to bigH. With overrideScale true, the divisor becomes
        /// the largest absolute value found.
        /// </summary>
        protected virtual void LoadVerformData(bool overrideScale =true)
        {
            try
            {

                // Starts at Double.MinValue so the first absolute value always replaces it.
                double maxi = Double.MinValue;
                wallData.Clear();

                double bigH = 0;
                double h = 0;

                // The three branches differ only in the result list they read.
                if (this.resultType > -1)
                {
                    if (this.resultType == 0)
                    {
                        // The result's floor position i indexes building.floors for the height,
                        // while the wall lookup below uses the floor and wall numbers stored in
                        // each result entry.
                        for (int i = 0; i < this.me.linearForces[this.eigenform].floorForces.Count; i++)
                        {
                            // Heights are divided by 100 like all other coordinates, and bigH
                            // becomes the top of floor i. Example: floors of 300 and 280 put floor
                            // 1 between 3.0 and 5.8.
                            h = building.floors[i].Height / 100;
                            bigH += h;
                            for (int j = 0; j < this.me.linearForces[this.eigenform].floorForces[i].wallForces.Count; j++)
                            {
                                WallForcesBase w = this.me.linearForces[this.eigenform].floorForces[i].wallForces[j];
                                WallIntegrationData d = new WallIntegrationData();
                                d.floor = w.floor;
                                d.wall = w.wall;
                                // Force type 0 reads the F values, 1 the Q values and 2 the M
                                // values; any other type leaves both values at 0.
                                if (this.forceType == 0)
                                {
                                    d.topValue = w.F_top;
                                    d.bottomValue = w.F_bottom;
                                }
                                else if (this.forceType == 1)
                                {
                                    d.topValue = w.Q_top;
                                    d.bottomValue = w.Q_bottom;
                                }
                                else if (this.forceType == 2)
                                {
                                    d.topValue = w.M_top;
                                    d.bottomValue = w.M_bottom;
                                }

                                // Tracks the largest absolute top or bottom value across all walls
                                // and floors.
                                maxi = Math.Max(Math.Abs(d.topValue), maxi);
                                maxi = Math.Max(Math.Abs(d.bottomValue), maxi);

                                // The stored floor and wall indices must be valid for
                                // building.floors, or the exception ends the whole reload.
                                Wall wa = building.floors[d.floor].walls[d.wall];

                                // Wall's first end point at 0.1 below the floor top. tr is then
                                // the vector from the first end point to the second, not a point.
                                OpenTK.Vector3 tl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 tr = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - tl;


                                // The bottom line is raised 0.1 above the floor bottom, so
                                // diagrams of stacked floors stay apart.
                                OpenTK.Vector3 bl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 br = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - bl;

                                // The midpoints of the bottom and top wall lines form the diagram
                                // baseline.
                                d.bottomMiddle = bl + 0.5f * br;
                                d.topMiddle = tl + 0.5f * tr;

                                // For force type 1 the drawing direction is reversed, so a
                                // positive value points from the second end point toward the
                                // first.
                                if (this.forceType == 1)
                                {
                                    d.topDirection = -tr;
                                    d.bottomDirection = -br;
                                }
                                else
                                {
                                    d.topDirection = tr;
                                    d.bottomDirection = br;
                                }
                                // Unit length makes value / scaleView the drawn length in view
                                // units.
                                d.topDirection.Normalize();
                                d.bottomDirection.Normalize();

                                wallData.Add(d);

                            }
                        }
                    }
                    else if (this.resultType == 1)
                    {
                        // Same construction as the resultType 0 branch, reading dynamicForces.
                        for (int i = 0; i < this.me.dynamicForces[this.eigenform].floorForces.Count; i++)
                        {
                            h = building.floors[i].Height / 100;
                            bigH += h;
                            for (int j = 0; j < this.me.dynamicForces[this.eigenform].floorForces[i].wallForces.Count; j++)
                            {
                                WallForcesBase w = this.me.dynamicForces[this.eigenform].floorForces[i].wallForces[j];
                                WallIntegrationData d = new WallIntegrationData();
                                d.floor = w.floor;
                                d.wall = w.wall;
                                if (this.forceType == 0)
                                {
                                    d.topValue = w.F_top;
                                    d.bottomValue = w.F_bottom;
                                }
                                else if (this.forceType == 1)
                                {
                                    d.topValue = w.Q_top;
                                    d.bottomValue = w.Q_bottom;
                                }
                                else if (this.forceType == 2)
                                {
                                    d.topValue = w.M_top;
                                    d.bottomValue = w.M_bottom;
                                }

                                maxi = Math.Max(Math.Abs(d.topValue), maxi);
                                maxi = Math.Max(Math.Abs(d.bottomValue), maxi);

                                Wall wa = building.floors[d.floor].walls[d.wall];

                                OpenTK.Vector3 tl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 tr = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - tl;


                                OpenTK.Vector3 bl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 br = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - bl;

                                d.bottomMiddle = bl + 0.5f * br;
                                d.topMiddle = tl + 0.5f * tr;

                                if (this.forceType == 1)
                                {
                                    d.topDirection = -tr;
                                    d.bottomDirection = -br;
                                }
                                else
                                {
                                    d.topDirection = tr;
                                    d.bottomDirection = br;
                                }
                                d.topDirection.Normalize();
                                d.bottomDirection.Normalize();

                                wallData.Add(d);

                            }
                        }
                    }
                    else if (this.resultType == 2)
                    {
                        // Same construction as the resultType 0 branch, reading buildingForces at
                        // eigenform + 18.
                        for (int i = 0; i < this.me.buildingForces[this.eigenform + 18].floorForces.Count; i++)
                        {
                            h = building.floors[i].Height / 100;
                            bigH += h;
                            for (int j = 0; j < this.me.buildingForces[this.eigenform + 18].floorForces[i].wallForces.Count; j++)
                            {
                                WallForcesBase w = this.me.buildingForces[this.eigenform + 18].floorForces[i].wallForces[j];
                                WallIntegrationData d = new WallIntegrationData();
                                d.floor = w.floor;
                                d.wall = w.wall;
                                if (this.forceType == 0)
                                {
                                    d.topValue = w.F_top;
                                    d.bottomValue = w.F_bottom;
                                }
                                else if (this.forceType == 1)
                                {
                                    d.topValue = w.Q_top;
                                    d.bottomValue = w.Q_bottom;
                                }
                                else if (this.forceType == 2)
                                {
                                    d.topValue = w.M_top;
                                    d.bottomValue = w.M_bottom;
                                }

                                maxi = Math.Max(Math.Abs(d.topValue), maxi);
                                maxi = Math.Max(Math.Abs(d.bottomValue), maxi);

                                Wall wa = building.floors[d.floor].walls[d.wall];

                                OpenTK.Vector3 tl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 tr = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)bigH - 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - tl;


                                OpenTK.Vector3 bl = new OpenTK.Vector3((float)(wa.X1s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y1s / 100) - this.yOffset);
                                OpenTK.Vector3 br = new OpenTK.Vector3((float)(wa.X2s / 100) - this.xOffset, (float)(bigH - h) + 0.1f, -(float)(wa.Y2s / 100) - this.yOffset) - bl;

                                d.bottomMiddle = bl + 0.5f * br;
                                d.topMiddle = tl + 0.5f * tr;

                                if (this.forceType == 1)
                                {
                                    d.topDirection = -tr;
                                    d.bottomDirection = -br;
                                }
                                else
                                {
                                    d.topDirection = tr;
                                    d.bottomDirection = br;
                                }
                                d.topDirection.Normalize();
                                d.bottomDirection.Normalize();

                                wallData.Add(d);

                            }
                        }
                    }
                }

                // Example: a largest absolute value of 250 sets scaleView to 250, so that value is
                // drawn 1.0 long and a value of 125 is drawn 0.5 long.
                if (overrideScale)
                {
                    this.scaleView = (float)(maxi);
                }
                // Every value is zero (or at least one was read and all were zero): the list is
                // emptied so nothing is drawn. With overrideScale the divisor is 0 at this point.
                if (maxi == 0)
                {
                    wallData.Clear();
                }

                // Passes the diagram callback to the base class so that draw object is refreshed
                // with the new wallData.
                this.UpdateFunction(DrawIntegrationObjects);

            }
            catch (Exception ex)
            {

            }
        }


    }
}
