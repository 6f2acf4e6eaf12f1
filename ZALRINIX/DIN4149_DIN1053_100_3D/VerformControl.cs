/*
 * Draws a finite-element building mesh in its deformed shape and colours each element by the
 * averaged displacement or rotation of its nodes. Init stores the building, mesh and result
 * sources, centres the scene on the first floor's plan extent, then calls LoadVerformData.
 * LoadVerformData fills verformList, which is indexed by the same node numbers as gm.nodeList, and
 * records per-element minimum and maximum values plus factMax. The three Draw overrides add scaled
 * displacements to each node's scene position and pass the element to drawObject. Each element's
 * colour comes from getColor, which calls GetElementData and maps the value onto the stored range,
 * so loading must happen before drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drawing3DGL;
using OpenTK;

namespace ZALRINIX
{
    /// <summary>
    /// Fills in the deformation-drawing and data-loading hooks of BaseVerformControl; the building,
    /// gm, offsets, value ranges and view settings it reads are fields of that base.
    /// </summary>
    public class VerformControl : BaseVerformControl
    {
        /// <summary>
        /// Result source for resultType 0 and 1, through its DynamicFileName; while it is null
        /// LoadVerformData leaves verformList and the ranges untouched.
        /// </summary>
        protected MeshResults mr;
        /// <summary>
        /// One entry per mesh node, read with the node numbers stored in each element (newNode1 to
        /// newNode4); an index outside this list throws inside the drawing and averaging methods
        /// and is caught there.
        /// </summary>
        protected List<Verformung> verformList;
        /// <summary>
        /// Result source for resultType 2; verformData is indexed by eigenform and its list is used
        /// directly, not copied.
        /// </summary>
        protected MeshEvidence me;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Starts with an empty list, so drawing before any load hits an index error that the draw
        /// methods catch, rather than a null reference.
        /// </summary>
        public VerformControl()
        {
            verformList = new List<Verformung>();
            InitializeComponent();
            // The three alphas are set after InitializeComponent and apply to supports, slabs and
            // walls.
            this.supAlpha = 155;
            this.slabAlpha = 155;
            this.wallAlpha = 155;
        }

        /// <summary>
        /// Stores all inputs, derives the scene extent and centring offsets, and reloads the
        /// deformation data; any exception is swallowed, so fields assigned before the failure keep
        /// their new values.
        /// </summary>
        public void Init(BuildingDINfe building, int[] wallColors, MeshResults mr, GenerateMesh gm, MeshEvidence me)
        {
            try
            {
                this.building = building;
                this.wallColors = wallColors;
                this.mr = mr;
                this.gm = gm;
                this.me = me;
                // With no building or no floors the extent and offsets keep their previous values,
                // but LoadVerformData still runs with the new mesh and results.
                if (building != null && building.floors.Count > 0)
                {
                    // Only floor 0 defines the plan extent; model coordinates are divided by 100
                    // to get scene units.
                    minX = (double)building.floors[0].minX / 100.0;
                    maxX = (double)building.floors[0].maxX / 100.0;
                    minY = (double)building.floors[0].minY / 100.0;
                    maxY = (double)building.floors[0].maxY / 100.0;
                    // The height is the sum of every floor's Height divided by 100, e.g. floors of
                    // 300 and 280 give 5.8.
                    double h = 0;
                    for (int i = 0; i < building.floors.Count; i++)
                    {
                        h += building.floors[i].Height / 100.0;
                    }

                    // The offset is the centre of floor 0, e.g. minX 200 and maxX 1200 give (500 +
                    // 200) / 100 = 7.0, so x - xOffset puts that centre at scene x 0.
                    xOffset = (float)((building.floors[0].maxX - building.floors[0].minX) / 2.0 + building.floors[0].minX);
                    // Negated because the draw methods use -y as scene depth: minY 0 and maxY 800
                    // give -4.0, and -y/100 - (-4.0) is 0 at y = 400.
                    yOffset = -(float)((building.floors[0].maxY - building.floors[0].minY) / 2.0 + building.floors[0].minY);
                    xOffset = xOffset / 100.0f;
                    yOffset = yOffset / 100.0f;
                    height = (float)h;
                }
                LoadVerformData();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws only wall elements, as filled quads or triangles built from the displaced corners;
        /// any other element type is skipped. Because the catch encloses the whole loop, one
        /// failing element ends drawing for every element after it.
        /// </summary>
        protected override void DrawWallElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                foreach (GenerateMesh.Element l in gm.elementList)
                {
                    // getColor receives the element's position in elementList, which is the index
                    // GetElementData and the value ranges work with.
                    Color cc = getColor(gm.elementList.IndexOf(l));
                    if (l.partOf == GenerateMesh.PartOf.Wall)
                    {
                        if (l.eleType == GenerateMesh.ElementType.Quad)
                        {
                            GenerateMesh.Node n1 = gm.nodeList[l.newNode1];
                            GenerateMesh.Node n2 = gm.nodeList[l.newNode2];
                            GenerateMesh.Node n3 = gm.nodeList[l.newNode3];
                            GenerateMesh.Node n4 = gm.nodeList[l.newNode4];
                            // Model (x, y, z) becomes scene (x/100 - xOffset, z/100, -y/100 -
                            // yOffset), so model z is the scene's vertical axis; with offsets 7
                            // and -4, node (700, 400, 300) maps to (0, 3, 0).
                            Vector3 p1 = new Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
                            Vector3 p2 = new Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
                            Vector3 p3 = new Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
                            Vector3 p4 = new Vector3((float)n4.x / 100.0f - xOffset, (float)n4.z / 100.0f, -(float)n4.y / 100.0f - yOffset);
                            // Displacements are applied as (Tx, Tz, -Ty) times scaleView and added
                            // to the undeformed corner positions.
                            float scaleListLocal = scaleView;
                            // Displacements are not divided by 100, so scaleView alone sets the
                            // magnification: Tx 0.002 with scaleView 500 moves the corner 1.0
                            // scene unit along x.
                            Vector3 vs1 = new Vector3((float)verformList[l.newNode1].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode1].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode1].Ty * scaleListLocal);
                            Vector3 vs2 = new Vector3((float)verformList[l.newNode2].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode2].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode2].Ty * scaleListLocal);
                            Vector3 vs3 = new Vector3((float)verformList[l.newNode3].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode3].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode3].Ty * scaleListLocal);
                            Vector3 vs4 = new Vector3((float)verformList[l.newNode4].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode4].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode4].Ty * scaleListLocal);
                            // The corners keep the element's node order 1 to 4, which fixes the
                            // quad's winding as passed to drawObject.
                            drawObject.AddQuad(p1 + vs1, p2 + vs2, p3 + vs3, p4 + vs4, cc, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (l.eleType == GenerateMesh.ElementType.Triangle)
                        {
                            // Triangles follow the same mapping and displacement steps as quads,
                            // using three nodes.
                            GenerateMesh.Node n1 = gm.nodeList[l.newNode1];
                            GenerateMesh.Node n2 = gm.nodeList[l.newNode2];
                            GenerateMesh.Node n3 = gm.nodeList[l.newNode3];
                            Vector3 p1 = new Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
                            Vector3 p2 = new Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
                            Vector3 p3 = new Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
                            float scaleListLocal = scaleView;
                            Vector3 vs1 = new Vector3((float)verformList[l.newNode1].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode1].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode1].Ty * scaleListLocal);
                            Vector3 vs2 = new Vector3((float)verformList[l.newNode2].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode2].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode2].Ty * scaleListLocal);
                            Vector3 vs3 = new Vector3((float)verformList[l.newNode3].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode3].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode3].Ty * scaleListLocal);
                            drawObject.AddTriangle(p1 + vs1, p2 + vs2, p3 + vs3, cc, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws roof and slab elements together with the same position and displacement mapping as
        /// the wall method; the catch around the loop likewise stops the pass at the first failing
        /// element.
        /// </summary>
        protected override void DrawSlabElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                foreach (GenerateMesh.Element l in gm.elementList)
                {
                    Color cc = getColor(gm.elementList.IndexOf(l));
                    if (l.partOf == GenerateMesh.PartOf.Roof || l.partOf == GenerateMesh.PartOf.Slab)
                    {
                        if (l.eleType == GenerateMesh.ElementType.Quad)
                        {
                            // newNode4 is read only for quads, so triangles need no fourth node.
                            GenerateMesh.Node n1 = gm.nodeList[l.newNode1];
                            GenerateMesh.Node n2 = gm.nodeList[l.newNode2];
                            GenerateMesh.Node n3 = gm.nodeList[l.newNode3];
                            GenerateMesh.Node n4 = gm.nodeList[l.newNode4];
                            Vector3 p1 = new Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
                            Vector3 p2 = new Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
                            Vector3 p3 = new Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
                            Vector3 p4 = new Vector3((float)n4.x / 100.0f - xOffset, (float)n4.z / 100.0f, -(float)n4.y / 100.0f - yOffset);

                            float scaleListLocal = scaleView;
                            Vector3 vs1 = new Vector3((float)verformList[l.newNode1].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode1].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode1].Ty * scaleListLocal);
                            Vector3 vs2 = new Vector3((float)verformList[l.newNode2].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode2].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode2].Ty * scaleListLocal);
                            Vector3 vs3 = new Vector3((float)verformList[l.newNode3].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode3].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode3].Ty * scaleListLocal);
                            Vector3 vs4 = new Vector3((float)verformList[l.newNode4].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode4].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode4].Ty * scaleListLocal);
                            drawObject.AddQuad(p1 + vs1, p2 + vs2, p3 + vs3, p4 + vs4, cc, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (l.eleType == GenerateMesh.ElementType.Triangle)
                        {
                            // Triangle branch of the slab pass, using three nodes.
                            GenerateMesh.Node n1 = gm.nodeList[l.newNode1];
                            GenerateMesh.Node n2 = gm.nodeList[l.newNode2];
                            GenerateMesh.Node n3 = gm.nodeList[l.newNode3];
                            Vector3 p1 = new Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
                            Vector3 p2 = new Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
                            Vector3 p3 = new Vector3((float)n3.x / 100.0f - xOffset, (float)n3.z / 100.0f, -(float)n3.y / 100.0f - yOffset);
                            float scaleListLocal = scaleView;
                            Vector3 vs1 = new Vector3((float)verformList[l.newNode1].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode1].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode1].Ty * scaleListLocal);
                            Vector3 vs2 = new Vector3((float)verformList[l.newNode2].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode2].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode2].Ty * scaleListLocal);
                            Vector3 vs3 = new Vector3((float)verformList[l.newNode3].Tx * scaleListLocal,
                                                          (float)verformList[l.newNode3].Tz * scaleListLocal,
                                                          -(float)verformList[l.newNode3].Ty * scaleListLocal);
                            drawObject.AddTriangle(p1 + vs1, p2 + vs2, p3 + vs3, cc, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws support elements that are lines, as coloured segments between the two displaced
        /// end nodes; supports of other element types are not drawn.
        /// </summary>
        protected override void DrawSupportElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c)
        {
            try
            {
                foreach (GenerateMesh.Element l in gm.elementList)
                {
                    Color cc = getColor(gm.elementList.IndexOf(l));
                    if (l.partOf == GenerateMesh.PartOf.Support && l.eleType == GenerateMesh.ElementType.Line)
                    {
                        GenerateMesh.Node n1 = gm.nodeList[l.newNode1];
                        GenerateMesh.Node n2 = gm.nodeList[l.newNode2];
                        // Same model-to-scene mapping as the wall and slab methods, so the
                        // supports line up with the surfaces they connect to.
                        Vector3 p1 = new Vector3((float)n1.x / 100.0f - xOffset, (float)n1.z / 100.0f, -(float)n1.y / 100.0f - yOffset);
                        Vector3 p2 = new Vector3((float)n2.x / 100.0f - xOffset, (float)n2.z / 100.0f, -(float)n2.y / 100.0f - yOffset);
                        float scaleListLocal = scaleView;
                        Vector3 vs1 = new Vector3((float)verformList[l.newNode1].Tx * scaleListLocal,
                                                      (float)verformList[l.newNode1].Tz * scaleListLocal,
                                                      -(float)verformList[l.newNode1].Ty * scaleListLocal);
                        Vector3 vs2 = new Vector3((float)verformList[l.newNode2].Tx * scaleListLocal,
                                                      (float)verformList[l.newNode2].Tz * scaleListLocal,
                                                      -(float)verformList[l.newNode2].Ty * scaleListLocal);
                        // Lines get only the element colour; no fill colour is passed.
                        drawObject.AddLine(p1 + vs1, p2 + vs2, cc);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies Vector3D's ! operator to the node's translation (Tx, Ty, Tz) and returns the
        /// result; rotations are never used here, and an invalid node index returns 0.
        /// </summary>
        protected double length(int node)
        {
            try
            {
                // The result is always built from translations, even when rotation is set.
                return !new Vector3D(verformList[node].Tx, verformList[node].Ty, verformList[node].Tz);
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Averages a node quantity over the 2, 3 or 4 nodes of a line, triangle or quad element
        /// and writes it through the ref arguments. Other element types, or an exception, leave the
        /// outputs as the caller passed them; both callers start at 0.
        /// </summary>
        protected void GetElementData(int ele, ref double X, ref double Y, ref double Z, ref double sum)
        {
            try
            {
                double sumX = 0.0;
                double sumY = 0.0;
                double sumZ = 0.0;
                if (gm.elementList[ele].eleType == GenerateMesh.ElementType.Line)
                {
                    // rotation selects the Rx, Ry, Rz components for X, Y and Z; sum is unaffected
                    // by it.
                    if (!rotation)
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Tx;
                        sumX += verformList[gm.elementList[ele].newNode2].Tx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ty;
                        sumY += verformList[gm.elementList[ele].newNode2].Ty;
                        sumZ += verformList[gm.elementList[ele].newNode1].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Tz;
                    }
                    else
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Rx;
                        sumX += verformList[gm.elementList[ele].newNode2].Rx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ry;
                        sumY += verformList[gm.elementList[ele].newNode2].Ry;
                        sumZ += verformList[gm.elementList[ele].newNode1].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Rz;
                    }
                    double allcount1 = length(gm.elementList[ele].newNode1);
                    double allcount2 = length(gm.elementList[ele].newNode2);

                    // sum is the mean of the per-node length values, e.g. 0.01 and 0.03 give 0.02,
                    // while X, Y and Z are means of the signed components.
                    sum = (allcount1 + allcount2) / 2.0;
                    X = sumX / 2.0;
                    Y = sumY / 2.0;
                    Z = sumZ / 2.0;
                }
                else if (gm.elementList[ele].eleType == GenerateMesh.ElementType.Triangle)
                {
                    if (!rotation)
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Tx;
                        sumX += verformList[gm.elementList[ele].newNode2].Tx;
                        sumX += verformList[gm.elementList[ele].newNode3].Tx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ty;
                        sumY += verformList[gm.elementList[ele].newNode2].Ty;
                        sumY += verformList[gm.elementList[ele].newNode3].Ty;
                        sumZ += verformList[gm.elementList[ele].newNode1].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode3].Tz;
                    }
                    else
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Rx;
                        sumX += verformList[gm.elementList[ele].newNode2].Rx;
                        sumX += verformList[gm.elementList[ele].newNode3].Rx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ry;
                        sumY += verformList[gm.elementList[ele].newNode2].Ry;
                        sumY += verformList[gm.elementList[ele].newNode3].Ry;
                        sumZ += verformList[gm.elementList[ele].newNode1].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode3].Rz;
                    }
                    double allcount1 = length(gm.elementList[ele].newNode1);
                    double allcount2 = length(gm.elementList[ele].newNode2);
                    double allcount3 = length(gm.elementList[ele].newNode3);

                    // Same averaging for three nodes: Tx values 0.3, 0.0 and -0.3 give X = 0.
                    sum = (allcount1 + allcount2 + allcount3) / 3.0;
                    X = sumX / 3.0;
                    Y = sumY / 3.0;
                    Z = sumZ / 3.0;
                }
                else if (gm.elementList[ele].eleType == GenerateMesh.ElementType.Quad)
                {
                    if (!rotation)
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Tx;
                        sumX += verformList[gm.elementList[ele].newNode2].Tx;
                        sumX += verformList[gm.elementList[ele].newNode3].Tx;
                        sumX += verformList[gm.elementList[ele].newNode4].Tx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ty;
                        sumY += verformList[gm.elementList[ele].newNode2].Ty;
                        sumY += verformList[gm.elementList[ele].newNode3].Ty;
                        sumY += verformList[gm.elementList[ele].newNode4].Ty;
                        sumZ += verformList[gm.elementList[ele].newNode1].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode3].Tz;
                        sumZ += verformList[gm.elementList[ele].newNode4].Tz;
                    }
                    else
                    {
                        sumX += verformList[gm.elementList[ele].newNode1].Rx;
                        sumX += verformList[gm.elementList[ele].newNode2].Rx;
                        sumX += verformList[gm.elementList[ele].newNode3].Rx;
                        sumX += verformList[gm.elementList[ele].newNode4].Rx;
                        sumY += verformList[gm.elementList[ele].newNode1].Ry;
                        sumY += verformList[gm.elementList[ele].newNode2].Ry;
                        sumY += verformList[gm.elementList[ele].newNode3].Ry;
                        sumY += verformList[gm.elementList[ele].newNode4].Ry;
                        sumZ += verformList[gm.elementList[ele].newNode1].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode2].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode3].Rz;
                        sumZ += verformList[gm.elementList[ele].newNode4].Rz;
                    }
                    double allcount1 = length(gm.elementList[ele].newNode1);
                    double allcount2 = length(gm.elementList[ele].newNode2);
                    double allcount3 = length(gm.elementList[ele].newNode3);
                    double allcount4 = length(gm.elementList[ele].newNode4);

                    // Four-node mean, e.g. Tx values 0.1, 0.2, 0.3 and 0.4 give X = 0.25.
                    sum = (allcount1 + allcount2 + allcount3 + allcount4) / 4.0;
                    X = sumX / 4.0;
                    Y = sumY / 4.0;
                    Z = sumZ / 4.0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses the element value and its stored range from forceType, scales it into 0 to 270,
        /// and passes 270 minus that to Angle2Color. The minimum therefore maps to angle 270 and
        /// the maximum to angle 0.
        /// </summary>
        protected Color getColor(int ele)
        {
            int StbColor = 0;
            double colorsMax = double.MinValue;
            double colorsMin = double.MaxValue;

            double wert = 0.0;

            double sumX = 0;
            double sumY = 0;
            double sumZ = 0;
            double sum = 0;

            // The average is recomputed on every call, so the colour follows the current
            // verformList and rotation setting.
            GetElementData(ele, ref sumX, ref sumY, ref sumZ, ref sum);

            int special = forceType;

            // forceType values 0 to 2 and 3 to 5 pick X, Y and Z in pairs. Any value outside 0 to
            // 6 leaves wert at 0 with the range at its initial extremes.
            if (special == 0 || special == 3)
            {
                colorsMax = VmaxX;
                colorsMin = VminX;
                wert = sumX;
            }
            else if (special == 1 || special == 4)
            {
                colorsMax = VmaxY;
                colorsMin = VminY;
                wert = sumY;
            }
            else if (special == 2 || special == 5)
            {
                colorsMax = VmaxZ;
                colorsMin = VminZ;
                wert = sumZ;
            }
            else if (special == 6)
            {
                colorsMax = VmaxSum;
                colorsMin = VminSum;
                wert = sum;
            }
            // With VminX -0.01, VmaxX 0.03 and wert 0.01: 270 / 0.04 * 0.02 = 135, which gives
            // Angle2Color(135).
            StbColor = (int)(270.0 / (colorsMax - colorsMin) * (wert - colorsMin));
            // The clamp keeps values outside the stored range at the ends of the scale, e.g. a
            // value below the minimum gives angle 270.
            if (StbColor < 0) StbColor = 0;
            if (StbColor > 270) StbColor = 270;
            return Angle2Color(270 - StbColor);
        }

        /// <summary>
        /// Reloads the node data selected by resultType and eigenform and then rebuilds the value
        /// ranges and factMax. Nothing changes while resultType is below 0 or mr is null.
        /// </summary>
        protected override void LoadVerformData()
        {
            try
            {
                if (resultType > -1 && mr != null)
                {
                    // A new list replaces the old one before reading, so a failed read leaves an
                    // empty list rather than stale data.
                    verformList = new List<Verformung>();
                    if (resultType == 0)
                    {
                        // resultType 0 and 1 read the same file for the same eigenform and differ
                        // only in the last argument, 0 or 4.
                        BubAccess bubAccess = new BubAccess(null);
                        bubAccess.BubGetDynamicVerformungData(eigenform, mr.DynamicFileName, ref verformList, 0);
                    }
                    else if (resultType == 1)
                    {
                        BubAccess bubAccess = new BubAccess(null);
                        bubAccess.BubGetDynamicVerformungData(eigenform, mr.DynamicFileName, ref verformList, 4);
                    }
                    else if (resultType == 2)
                    {
                        // resultType 2 uses the list held in me directly, so later changes to that
                        // list also show here. Any other resultType keeps the new empty list, and
                        // the ranges below then come out as zero.
                        verformList = me.verformData[eigenform].verformList;
                    }
                    // Ranges start at the opposite extremes so the first element always replaces
                    // them.
                    VminX = double.MaxValue;
                    VminY = double.MaxValue;
                    VminZ = double.MaxValue;
                    VminSum = double.MaxValue;
                    VmaxX = double.MinValue;
                    VmaxY = double.MinValue;
                    VmaxZ = double.MinValue;
                    VmaxSum = double.MinValue;
                    // Ranges are taken over element averages, not single nodes, and cover all
                    // elements, including those that no draw method renders.
                    for (int i = 0; i < gm.elementList.Count; i++)
                    {
                        double sumX = 0.0;
                        double sumY = 0.0;
                        double sumZ = 0.0;
                        double sum = 0.0;

                        GetElementData(i, ref sumX, ref sumY, ref sumZ, ref sum);

                        VminX = Math.Min(VminX, sumX);
                        VminY = Math.Min(VminY, sumY);
                        VminZ = Math.Min(VminZ, sumZ);
                        VminSum = Math.Min(VminSum, sum);

                        VmaxX = Math.Max(VmaxX, sumX);
                        VmaxY = Math.Max(VmaxY, sumY);
                        VmaxZ = Math.Max(VmaxZ, sumZ);
                        VmaxSum = Math.Max(VmaxSum, sum);
                    }
                    // abs is the largest magnitude among the X, Y and Z extremes; the sum range is
                    // not included.
                    double abs = Math.Max(VmaxX, VmaxY);
                    abs = Math.Max(abs, VmaxZ);
                    double abs2 = Math.Min(VminX, VminY);
                    abs2 = Math.Min(abs2, VminZ);
                    abs2 = Math.Abs(abs2);
                    abs = Math.Abs(abs);
                    abs = Math.Max(abs, abs2);
                    // factMax is the reciprocal of that magnitude. For example, max 0.004 and min
                    // -0.02 give abs 0.02 and factMax 50, which is rounded to 50.
                    factMax = 1.0 / abs;
                    // Only values above 1 are rounded to a multiple of 10: abs 0.003 gives 333.3,
                    // then round(33.3) * 10 = 330; abs 2 leaves 0.5 unchanged.
                    if (factMax > 1.0) factMax = Math.Round(factMax / 10.0) * 10.0;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base class is
            // always called so its own cleanup still runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt dieser Methode mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
