/*
 * Draws a building's finite-element mesh displaced by one eigenform's node translations, working
 * on inherited viewer state such as scaleView, the offsets, the eigenform number and ObjectLock.
 * Init must run first: it stores the building, mesh and evidence source, derives centring offsets
 * and total height from the floors, and loads the per-node displacements into verformList. The
 * four Draw...Deformed overrides each walk the same mesh element list, keep one part kind, map
 * node coordinates and displacements into screen axes and add wireframe quads, triangles or lines
 * to the draw object. AnimateFactor, read under the shared lock, scales every displacement at draw
 * time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using MINEA.DataSetResults;

using OpenTK;
using Drawing3DGL;


namespace ZALRINIX
{
    public partial class EigenformControl_v2 : BaseEigenformControl_v2
    {
        // Members.
        protected DIN_EN_EvidenceBase evidenceBase;

        /// <summary>
        /// Per-node displacement records filled by LoadVerformData; the draw methods reach an entry
        /// only through gm.nodeIndex, so the list order must match the positions that index stores.
        /// </summary>
        protected List<Verformung_> verformList = new List<Verformung_>();


        // Animate factor, to animate eigenform.
        protected float animateFactor = 1.0f;
        protected float animateStep = 0.01f;

        ////////////////////////////////////////////////////////////////////// ----------

        // Constructur.
        public EigenformControl_v2()
        {            
            // Only applies designer resources and the control name; no mesh or displacement data
            // exists until Init is called.
            InitializeComponent();
        }

        ////////////////////////////////////////////////////////////////////// ----------
        ////////////////////////////////////////////////////////////////////// ----------
        // Inits and loads.
        public void Init( Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building,
            int[] wallColors,
            GenerateMesh_v2 gm,
            DIN_EN_EvidenceBase evidenceBase)
        {
            // Any exception from here on is swallowed and the remaining steps are skipped, so a
            // failure while computing bounds also leaves the displacements unloaded.
            try
            {
                // The references are stored before any check, so they are kept even when the
                // building is null or has no floors.
                this.building = building;
                this.wallColors = wallColors;
                this.gm = gm;
                this.evidenceBase = evidenceBase;

                // Min max values from building.
                if (building != null && building.floors.Count > 0)
                {
                    // Bounds come from floor 0 only and are divided by 100, the same scaling the
                    // draw methods apply to node coordinates; with no floors these and the offsets
                    // keep their previous values.
                    minX = (double)building.floors[0].minX / 100.0;
                    maxX = (double)building.floors[0].maxX / 100.0;
                    minY = (double)building.floors[0].minY / 100.0;
                    maxY = (double)building.floors[0].maxY / 100.0;
                    double sumHeight = 0;

                    // Height is the sum of every floor's height over 100; two floors of height 300
                    // give 6.0.
                    for (int loop = 0; loop < building.floors.Count; loop++)
                        sumHeight += (double)(building.floors[loop].Height) / 100.0;

                    // Calculation of center and min max scalefactor.
                    // Set center to center of the building.
                    xOffset = (float)(((double)building.floors[0].maxX - (double)building.floors[0].minX) / 2.0 + (double)building.floors[0].minX);
                    // yOffset is negated because the draw methods place model y on the negated
                    // screen z; with minX 0, maxX 1000, minY 0, maxY 800 this gives xOffset 5.0
                    // and yOffset -4.0, so the floor-0 centre (500, 400) lands on screen x 0 and z
                    // 0.
                    yOffset = -(float)(((double)building.floors[0].maxY - (double)building.floors[0].minY) / 2.0 + (double)building.floors[0].minY);
                    // The centre is computed on the raw values and only then divided, so the
                    // offsets end up in the same scaled units as the vertices they are subtracted
                    // from.
                    xOffset = xOffset / 100.0f;
                    yOffset = yOffset / 100.0f;

                    // Set height.
                    height = (float)sumHeight;
                }

                // Load eigenform.
                LoadVerformData();
            }
            catch (Exception) 
            {
            }

            return;
        }        

        ////////////////////////////////////////////////////////////////////// ----------
        ////////////////////////////////////////////////////////////////////// ----------
        // Some methods to draw wanted elements.        
        protected override void DrawWallElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
        {
            // One try spans the whole loop: an exception on any element, such as a node number
            // missing from gm.nodeIndex or a position beyond verformList, stops every later wall
            // while the elements already added stay in drawObject.
            try
            {
                // The full element list is walked on each call; each of the four draw methods
                // filters the same list for its own part kind.
                foreach (GenerateMesh_v2.Element element in gm.elementList)
                {
                    // Only wall elements are drawn here; element types other than Quad and
                    // Triangle are skipped without output.
                    if (element.partOf == GenerateMesh_v2.PartOf.Wall)
                    {                        
                        // Eine Querschnittsfläche wird als Quadrat mit viereckig liegenden Knoten dargestellt.
                        if (element.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            // getNode takes the element's node numbers directly, while the
                            // displacement lookup below uses the same numbers plus one as keys.
                            GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                            GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);
                            GenerateMesh_v2.Node node3 = gm.getNode(element.newNode3);
                            GenerateMesh_v2.Node node4 = gm.getNode(element.newNode4);

                            // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                            Vector3 vertex1 = new Vector3(
                                (float)(node1.x / 100.0) - xOffset,
                                (float)(node1.z / 100.0),
                                -(float)(node1.y / 100.0) - yOffset
                                );

                            // Worked example with xOffset 5 and yOffset -4: a node at (1000, 800,
                            // 300) becomes screen (10 - 5, 3, -8 + 4) = (5, 3, -4), so model z is
                            // the vertical screen axis.
                            Vector3 vertex2 = new Vector3(
                                (float)(node2.x / 100.0) - xOffset,
                                (float)(node2.z / 100.0),
                                -(float)(node2.y / 100.0) - yOffset
                                );

                            Vector3 vertex3 = new Vector3(
                                (float)(node3.x / 100.0) - xOffset,
                                (float)(node3.z / 100.0),
                                -(float)(node3.y / 100.0) - yOffset
                                );

                            Vector3 vertex4 = new Vector3(
                                (float)(node4.x / 100.0) - xOffset,
                                (float)(node4.z / 100.0),
                                -(float)(node4.y / 100.0) - yOffset
                                );

                            // Displacements are not divided by 100 like the coordinates, so
                            // scaleView times AnimateFactor alone sets their drawn size; with
                            // scaleView 50 and AnimateFactor 0.5, a Tx of 0.02 moves the vertex
                            // 0.5 along screen x. The lock is taken once per element here.
                            float deformFactor = scaleView * AnimateFactor;

                            // nodeIndex maps node number plus one to a position in verformList;
                            // the value is cast to int for the list index, and a missing key or a
                            // position past the list end throws and ends the loop.
                            Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                            Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];
                            Verformung_ verform3 = verformList[(int)gm.nodeIndex[(long)(element.newNode3 + 1)]];
                            Verformung_ verform4 = verformList[(int)gm.nodeIndex[(long)(element.newNode4 + 1)]];

                            // Scale from EasyFEM to MINEA coordinates.
                            Vector3 deformV1 = new Vector3(
                                (float)verform1.Tx * deformFactor,
                                (float)verform1.Tz * deformFactor,
                                -(float)verform1.Ty * deformFactor
                                );
                            // Displacements use the same axis swap as the vertices (model z goes
                            // to screen y) and are negated on y, like the vertex positions.
                            Vector3 deformV2 = new Vector3(
                                (float)verform2.Tx * deformFactor,
                                (float)verform2.Tz * deformFactor,
                                -(float)verform2.Ty * deformFactor
                                );
                            Vector3 deformV3 = new Vector3(
                                (float)verform3.Tx * deformFactor,
                                (float)verform3.Tz * deformFactor,
                                -(float)verform3.Ty * deformFactor
                                );
                            Vector3 deformV4 = new Vector3(
                                (float)verform4.Tx * deformFactor,
                                (float)verform4.Tz * deformFactor,
                                -(float)verform4.Ty * deformFactor
                                );

                            // Each corner is its undeformed vertex plus its own scaled
                            // displacement, so an AnimateFactor of 0 draws the undeformed mesh; c
                            // and fc are passed through with WireFrame mode.
                            drawObject.AddQuad(
                                vertex1 + deformV1,
                                vertex2 + deformV2,
                                vertex3 + deformV3,
                                vertex4 + deformV4,
                                c, Drawing3DGL.DrawMode.WireFrame, fc);
                        }
                        // Eine dreieckige Querschnittsfläche wird als Dreieck dargestellt.
                        else if (element.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            // Same mapping and lookup as the quad branch, using three nodes;
                            // newNode4 is not read for triangles.
                            GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                            GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);
                            GenerateMesh_v2.Node node3 = gm.getNode(element.newNode3);

                            // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                            Vector3 vertex1 = new Vector3(
                                (float)(node1.x / 100.0) - xOffset,
                                (float)(node1.z / 100.0),
                                -(float)(node1.y / 100.0) - yOffset
                                );

                            Vector3 vertex2 = new Vector3(
                                (float)(node2.x / 100.0) - xOffset,
                                (float)(node2.z / 100.0),
                                -(float)(node2.y / 100.0) - yOffset
                                );

                            Vector3 vertex3 = new Vector3(
                                (float)(node3.x / 100.0) - xOffset,
                                (float)(node3.z / 100.0),
                                -(float)(node3.y / 100.0) - yOffset
                                );

                            float deformFactor = scaleView * AnimateFactor;

                            Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                            Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];
                            Verformung_ verform3 = verformList[(int)gm.nodeIndex[(long)(element.newNode3 + 1)]];

                            // Scale from EasyFEM to MINEA coordinates.
                            Vector3 deformV1 = new Vector3(
                                (float)verform1.Tx * deformFactor,
                                (float)verform1.Tz * deformFactor,
                                -(float)verform1.Ty * deformFactor
                                );
                            Vector3 deformV2 = new Vector3(
                                (float)verform2.Tx * deformFactor,
                                (float)verform2.Tz * deformFactor,
                                -(float)verform2.Ty * deformFactor
                                );
                            Vector3 deformV3 = new Vector3(
                                (float)verform3.Tx * deformFactor,
                                (float)verform3.Tz * deformFactor,
                                -(float)verform3.Ty * deformFactor
                                );

                            // Triangles receive the same colours and wireframe mode as quads, so
                            // both shapes of one wall look alike.
                            drawObject.AddTriangle(
                                vertex1 + deformV1,
                                vertex2 + deformV2,
                                vertex3 + deformV3,
                                c, Drawing3DGL.DrawMode.WireFrame, fc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same node mapping and displacement lookup as the wall method, but keeps roof and slab
        /// elements and draws both part kinds with the same colours c and fc.
        /// </summary>
        protected override void DrawSlabElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
        {
            // As for walls, one failing element ends the loop, so later roof and slab elements are
            // not drawn.
            try
            {
                foreach (GenerateMesh_v2.Element element in gm.elementList)
                {
                    if (element.partOf == GenerateMesh_v2.PartOf.Roof || 
                        element.partOf == GenerateMesh_v2.PartOf.Slab)
                    {
                        // Eine Querschnittsfläche wird als Quadrat mit viereckig liegenden Knoten dargestellt.
                        if (element.eleType == GenerateMesh_v2.ElementType.Quad)
                        {
                            GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                            GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);
                            GenerateMesh_v2.Node node3 = gm.getNode(element.newNode3);
                            GenerateMesh_v2.Node node4 = gm.getNode(element.newNode4);

                            // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                            Vector3 vertex1 = new Vector3(
                                (float)(node1.x / 100.0) - xOffset,
                                (float)(node1.z / 100.0),
                                -(float)(node1.y / 100.0) - yOffset
                                );

                            Vector3 vertex2 = new Vector3(
                                (float)(node2.x / 100.0) - xOffset,
                                (float)(node2.z / 100.0),
                                -(float)(node2.y / 100.0) - yOffset
                                );

                            Vector3 vertex3 = new Vector3(
                                (float)(node3.x / 100.0) - xOffset,
                                (float)(node3.z / 100.0),
                                -(float)(node3.y / 100.0) - yOffset
                                );

                            Vector3 vertex4 = new Vector3(
                                (float)(node4.x / 100.0) - xOffset,
                                (float)(node4.z / 100.0),
                                -(float)(node4.y / 100.0) - yOffset
                                );

                            float deformFactor = scaleView * AnimateFactor;

                            // Keys are again the node number plus one; the vertices above use the
                            // plain node numbers through getNode.
                            Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                            Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];
                            Verformung_ verform3 = verformList[(int)gm.nodeIndex[(long)(element.newNode3 + 1)]];
                            Verformung_ verform4 = verformList[(int)gm.nodeIndex[(long)(element.newNode4 + 1)]];

                            // Scale from EasyFEM to MINEA coordinates.
                            Vector3 deformV1 = new Vector3(
                                (float)verform1.Tx * deformFactor,
                                (float)verform1.Tz * deformFactor,
                                -(float)verform1.Ty * deformFactor
                                );
                            Vector3 deformV2 = new Vector3(
                                (float)verform2.Tx * deformFactor,
                                (float)verform2.Tz * deformFactor,
                                -(float)verform2.Ty * deformFactor
                                );
                            Vector3 deformV3 = new Vector3(
                                (float)verform3.Tx * deformFactor,
                                (float)verform3.Tz * deformFactor,
                                -(float)verform3.Ty * deformFactor
                                );
                            Vector3 deformV4 = new Vector3(
                                (float)verform4.Tx * deformFactor,
                                (float)verform4.Tz * deformFactor,
                                -(float)verform4.Ty * deformFactor
                                );

                            // A quad corner whose node has zero displacement stays at its
                            // undeformed position regardless of scaleView.
                            drawObject.AddQuad(
                                vertex1 + deformV1,
                                vertex2 + deformV2,
                                vertex3 + deformV3,
                                vertex4 + deformV4,
                                c, Drawing3DGL.DrawMode.WireFrame, fc);
                        }
                        // Eine dreieckige Querschnittsfläche wird als Dreieck dargestellt.
                        else if (element.eleType == GenerateMesh_v2.ElementType.Triangle)
                        {
                            GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                            GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);
                            GenerateMesh_v2.Node node3 = gm.getNode(element.newNode3);

                            // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                            Vector3 vertex1 = new Vector3(
                                (float)(node1.x / 100.0) - xOffset,
                                (float)(node1.z / 100.0),
                                -(float)(node1.y / 100.0) - yOffset
                                );

                            Vector3 vertex2 = new Vector3(
                                (float)(node2.x / 100.0) - xOffset,
                                (float)(node2.z / 100.0),
                                -(float)(node2.y / 100.0) - yOffset
                                );

                            Vector3 vertex3 = new Vector3(
                                (float)(node3.x / 100.0) - xOffset,
                                (float)(node3.z / 100.0),
                                -(float)(node3.y / 100.0) - yOffset
                                );

                            float deformFactor = scaleView * AnimateFactor;

                            Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                            Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];
                            Verformung_ verform3 = verformList[(int)gm.nodeIndex[(long)(element.newNode3 + 1)]];

                            // Scale from EasyFEM to MINEA coordinates.
                            Vector3 deformV1 = new Vector3(
                                (float)verform1.Tx * deformFactor,
                                (float)verform1.Tz * deformFactor,
                                -(float)verform1.Ty * deformFactor
                                );
                            Vector3 deformV2 = new Vector3(
                                (float)verform2.Tx * deformFactor,
                                (float)verform2.Tz * deformFactor,
                                -(float)verform2.Ty * deformFactor
                                );
                            Vector3 deformV3 = new Vector3(
                                (float)verform3.Tx * deformFactor,
                                (float)verform3.Tz * deformFactor,
                                -(float)verform3.Ty * deformFactor
                                );

                            drawObject.AddTriangle(
                                vertex1 + deformV1,
                                vertex2 + deformV2,
                                vertex3 + deformV3,
                                c, Drawing3DGL.DrawMode.WireFrame, fc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws support elements as single segments between their two displaced end nodes; no fill
        /// colour is taken, only c reaches AddLine.
        /// </summary>
        protected override void DrawSupportElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
        {
            try
            {
                foreach (GenerateMesh_v2.Element element in gm.elementList)
                {
                    // Both the part kind and the element type must match, so a support element of
                    // another type is not drawn.
                    if (element.partOf == GenerateMesh_v2.PartOf.Support && element.eleType == GenerateMesh_v2.ElementType.Line)
                    {
                        GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                        GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);

                        // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                        Vector3 vertex1 = new Vector3(
                            (float)(node1.x / 100.0) - xOffset,
                            (float)(node1.z / 100.0),
                            -(float)(node1.y / 100.0) - yOffset
                            );

                        Vector3 vertex2 = new Vector3(
                            (float)(node2.x / 100.0) - xOffset,
                            (float)(node2.z / 100.0),
                            -(float)(node2.y / 100.0) - yOffset
                            );

                        float deformFactor = scaleView * AnimateFactor;

                        // Only newNode1 and newNode2 are used; each end moves by its own
                        // displacement, so a segment can stretch or tilt as well as shift.
                        Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                        Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];

                        // Scale from EasyFEM to MINEA coordinates.
                        Vector3 deformV1 = new Vector3(
                            (float)verform1.Tx * deformFactor,
                            (float)verform1.Tz * deformFactor,
                            -(float)verform1.Ty * deformFactor
                            );
                        Vector3 deformV2 = new Vector3(
                            (float)verform2.Tx * deformFactor,
                            (float)verform2.Tz * deformFactor,
                            -(float)verform2.Ty * deformFactor
                            );

                        drawObject.AddLine(
                                    vertex1 + deformV1,
                                    vertex2 + deformV2,
                                    c);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counterpart of the support method for joists: elements whose part kind and element type
        /// are both Joist are drawn as lines between two displaced nodes.
        /// </summary>
        protected override void DrawJoistElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
        {
            try
            {
                foreach (GenerateMesh_v2.Element element in gm.elementList)
                {
                    if (element.partOf == GenerateMesh_v2.PartOf.Joist && element.eleType == GenerateMesh_v2.ElementType.Joist)
                    {
                        GenerateMesh_v2.Node node1 = gm.getNode(element.newNode1);
                        GenerateMesh_v2.Node node2 = gm.getNode(element.newNode2);

                        // Knoten Koordinaten skaliert, zentriert und um 90 Grad im Winkel rotiert.
                        Vector3 vertex1 = new Vector3(
                            (float)(node1.x / 100.0) - xOffset,
                            (float)(node1.z / 100.0),
                            -(float)(node1.y / 100.0) - yOffset
                            );

                        Vector3 vertex2 = new Vector3(
                            (float)(node2.x / 100.0) - xOffset,
                            (float)(node2.z / 100.0),
                            -(float)(node2.y / 100.0) - yOffset
                            );

                        float deformFactor = scaleView * AnimateFactor;

                        // Same plus-one key into nodeIndex as in the other draw methods; a joist
                        // node without displacement data ends the loop.
                        Verformung_ verform1 = verformList[(int)gm.nodeIndex[(long)(element.newNode1 + 1)]];
                        Verformung_ verform2 = verformList[(int)gm.nodeIndex[(long)(element.newNode2 + 1)]];

                        // Scale from EasyFEM to MINEA coordinates.
                        Vector3 deformV1 = new Vector3(
                            (float)verform1.Tx * deformFactor,
                            (float)verform1.Tz * deformFactor,
                            -(float)verform1.Ty * deformFactor
                            );
                        Vector3 deformV2 = new Vector3(
                            (float)verform2.Tx * deformFactor,
                            (float)verform2.Tz * deformFactor,
                            -(float)verform2.Ty * deformFactor
                            );

                        drawObject.AddLine(
                                    vertex1 + deformV1,
                                    vertex2 + deformV2,
                                    c);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        ////////////////////////////////////////////////////////////////////// ----------
        ////////////////////////////////////////////////////////////////////// ----------
        // Eigenform data.
        protected override void LoadVerformData()
        {
            // The eigenform number comes from inherited state; passing verformList by ref lets the
            // reader fill or replace it, and any exception, for example a null evidenceBase before
            // Init, is swallowed and leaves the list as it was at the failure.
            try
            {
                evidenceBase.ReadEigenformVerformData(eigenform, ref verformList);                
            }
            catch(Exception) 
            {
            }
        }

        ////////////////////////////////////////////////////////////////////// ----------
        ////////////////////////////////////////////////////////////////////// ----------
        // For Animation.
        protected float AnimateFactor
        {
            // Reads and writes serialize on ObjectLock, shared with the base class, so a caller
            // changing the factor and the draw methods use one guarded value.
            get
            {
                Monitor.Enter(ObjectLock);
                float retValue = animateFactor;
                Monitor.Exit(ObjectLock);
                return retValue;
            }
            set
            {
                Monitor.Enter(ObjectLock);
                animateFactor = value;
                Monitor.Exit(ObjectLock);
            }
        }

        ////////////////////////////////////////////////////////////////////// ----------
        ////////////////////////////////////////////////////////////////////// ----------
        // Event functions.
        //
        // -----
        // Dispose.
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only when disposing explicitly, then lets the
            // base class dispose its own state.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
