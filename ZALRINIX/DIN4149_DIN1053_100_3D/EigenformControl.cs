/*
 * Draws a building's mesh displaced by one eigenform's nodal deformations, and keeps the data that
 * drawing needs. Init takes the building, mesh and results, derives the view offsets from the
 * first floor's extent, and then loads the deformation list through LoadVerformData. The three
 * Draw...Deformed overrides later read that list by node number, next to the node positions of the
 * same mesh. Every node is mapped the same way: positions are divided by 100 and centred on the
 * offsets, model z becomes view height, and model y is negated into view depth. Each method
 * catches and drops its exceptions, so a failure leaves the earlier state in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Drawing3DGL;
using ZALRINIX.Properties;
using OpenTK;

namespace ZALRINIX
{
    /// <summary>
    /// The fields used here but not declared, such as minX, xOffset, height, scaleView, eigenform
    /// and ObjectLock, are inherited from BaseEigenformControl.
    /// </summary>
    public class EigenformControl : BaseEigenformControl
    {
        /// <summary>
        /// This result set supplies DynamicFileName to LoadVerformData, so it must be assigned
        /// before that call, as Init does.
        /// </summary>
        protected MeshResults mr;
        /// <summary>
        /// Deformations are indexed by mesh node number, the same index as gm.nodeList. The draw
        /// methods expect an entry for every node an element refers to. An index past the end
        /// throws, and the catch then ends drawing for all remaining elements.
        /// </summary>
        protected List<Verformung> verformList = new List<Verformung>();
        /// <summary>
        /// Multiplier on scaleView for the drawn displacement. At 1 the deformation is drawn at the
        /// full scaleView; at 0 every displacement vector is zero and the undeformed mesh is drawn.
        /// </summary>
        protected float animateFactor = 1;

        /// <summary>
        /// This container is created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components = null;

        public EigenformControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes all internal variables 
        /// </summary>
        /// <param name="building"></param>
        /// <param name="wallColors">The column array</param>
        /// <param name="mr"></param>
        /// <param name="gm"></param>
        public void Init(BuildingDINfe building, int[] wallColors, MeshResults mr, GenerateMesh gm)
        {
            try
            {
                this.building = building;
                this.wallColors = wallColors;
                this.mr = mr;
                this.gm = gm;
                // Only floors[0] supplies the plan bounds and the centre; the other floors
                // contribute only their Height. With a null building or an empty floor list, the
                // bounds, offsets and height keep their previous values, but the deformations are
                // still loaded below.
                if (building != null && building.floors.Count > 0)
                {
                    minX = building.floors[0].minX/100d;
                    maxX = building.floors[0].maxX/100d;
                    minY = building.floors[0].minY/100d;
                    maxY = building.floors[0].maxY/100d;
                    double totalHeight = 0;
                    for (var i = 0; i < building.floors.Count; ++i)
                        totalHeight += building.floors[i].Height/100d;
                    // The offsets are the centre of floor 0 divided by 100, with y negated to
                    // match the negated model y in the draw methods. Example: minX 0, maxX 1000,
                    // minY 200 and maxY 600 give xOffset 5 and yOffset -4, so a node at x 1000, y
                    // 600 is drawn at view x 5 and view z -6 + 4 = -2.
                    xOffset =
                        (float)
                            ((building.floors[0].maxX - building.floors[0].minX)/2d +
                            building.floors[0].minX);
                    yOffset =
                        -(float)
                            ((building.floors[0].maxY - building.floors[0].minY)/2d + building.floors[0].minY);
                    xOffset /= 100;
                    yOffset /= 100;
                    // height is the sum of all floor heights divided by 100; for example, three
                    // floors of 300 give 9.
                    height = (float) totalHeight;
                }
                // This call must follow the assignment of this.mr, because LoadVerformData reads
                // mr.DynamicFileName.
                LoadVerformData();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the deformed wall elements
        /// </summary>
        /// <param name="gm">The current GenerateMesh instance which holds all mesh data</param>
        /// <param name="drawObject"></param>
        /// <param name="c"></param>
        /// <param name="fc"></param>
        protected override void DrawWallElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                // Only wall elements are drawn here, and among them only Quad and Triangle types;
                // any other element type produces no output.
                foreach (var ele in gm.elementList)
                    if (ele.partOf == GenerateMesh.PartOf.Wall)
                    {
                        if (ele.eleType == GenerateMesh.ElementType.Quad)
                        {
                            // newNode1 to newNode4 index both gm.nodeList and verformList, so each
                            // corner's position and its displacement come from the same node.
                            var vo1 = gm.nodeList[ele.newNode1];
                            var vo2 = gm.nodeList[ele.newNode2];
                            var vo3 = gm.nodeList[ele.newNode3];
                            var vo4 = gm.nodeList[ele.newNode4];
                            var v1 = new Vector3((float) vo1.x/100 - xOffset, (float) vo1.z/100, -(float) vo1.y/100 - yOffset);
                            var v2 = new Vector3((float) vo2.x/100 - xOffset, (float) vo2.z/100, -(float) vo2.y/100 - yOffset);
                            var v3 = new Vector3((float) vo3.x/100 - xOffset, (float) vo3.z/100, -(float) vo3.y/100 - yOffset);
                            var v4 = new Vector3((float) vo4.x/100 - xOffset, (float) vo4.z/100, -(float) vo4.y/100 - yOffset);
                            // One scale serves all corners of an element. With scaleView 50 and
                            // AnimateFactor 0.5, a Tx of 0.2 moves a corner 5 view units along x.
                            var scale = scaleView*AnimateFactor;
                            // Deformations are not divided by 100 like positions; only scale sizes
                            // them. Tx goes to view x, Tz to view y and -Ty to view z, as for model y.
                            var vVerform1 = new Vector3((float) verformList[ele.newNode1].Tx*scale,
                                (float) verformList[ele.newNode1].Tz*scale, -(float) verformList[ele.newNode1].Ty*scale);
                            var vVerform2 = new Vector3((float) verformList[ele.newNode2].Tx*scale,
                                (float) verformList[ele.newNode2].Tz*scale, -(float) verformList[ele.newNode2].Ty*scale);
                            var vVerform3 = new Vector3((float) verformList[ele.newNode3].Tx*scale,
                                (float) verformList[ele.newNode3].Tz*scale, -(float) verformList[ele.newNode3].Ty*scale);
                            var vVerform4 = new Vector3((float) verformList[ele.newNode4].Tx*scale,
                                (float) verformList[ele.newNode4].Tz*scale, -(float) verformList[ele.newNode4].Ty*scale);
                            // Each corner is its undeformed position plus its scaled displacement,
                            // passed in the element's node order.
                            drawObject.AddQuad(v1 + vVerform1, v2 + vVerform2, v3 + vVerform3, v4 + vVerform4, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh.ElementType.Triangle)
                        {
                            // Triangles read only newNode1 to newNode3; newNode4 is not used.
                            var vo1 = gm.nodeList[ele.newNode1];
                            var vo2 = gm.nodeList[ele.newNode2];
                            var vo3 = gm.nodeList[ele.newNode3];
                            var v1 = new Vector3((float) vo1.x/100 - xOffset, (float) vo1.z/100, -(float) vo1.y/100 - yOffset);
                            var v2 = new Vector3((float) vo2.x/100 - xOffset, (float) vo2.z/100, -(float) vo2.y/100 - yOffset);
                            var v3 = new Vector3((float) vo3.x/100 - xOffset, (float) vo3.z/100, -(float) vo3.y/100 - yOffset);
                            var scale = scaleView*AnimateFactor;
                            var vVerform1 = new Vector3((float) verformList[ele.newNode1].Tx*scale,
                                (float) verformList[ele.newNode1].Tz*scale, -(float) verformList[ele.newNode1].Ty*scale);
                            var vVerform2 = new Vector3((float) verformList[ele.newNode2].Tx*scale,
                                (float) verformList[ele.newNode2].Tz*scale, -(float) verformList[ele.newNode2].Ty*scale);
                            var vVerform3 = new Vector3((float) verformList[ele.newNode3].Tx*scale,
                                (float) verformList[ele.newNode3].Tz*scale, -(float) verformList[ele.newNode3].Ty*scale);
                            drawObject.AddTriangle(v1 + vVerform1, v2 + vVerform2, v3 + vVerform3, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the deformed slab elements
        /// </summary>
        /// <param name="gm">The current GenerateMesh instance which holds all mesh data</param>
        /// <param name="drawObject"></param>
        /// <param name="c"></param>
        /// <param name="fc"></param>
        protected override void DrawSlabElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c, Color fc)
        {
            try
            {
                // Slab and roof elements share this method and the colours c and fc, so the
                // drawing does not tell them apart.
                foreach (var ele in gm.elementList)
                    if (ele.partOf == GenerateMesh.PartOf.Slab || ele.partOf == GenerateMesh.PartOf.Roof)
                    {
                        if (ele.eleType == GenerateMesh.ElementType.Quad)
                        {
                            var vo1 = gm.nodeList[ele.newNode1];
                            var vo2 = gm.nodeList[ele.newNode2];
                            var vo3 = gm.nodeList[ele.newNode3];
                            var vo4 = gm.nodeList[ele.newNode4];
                            var v1 = new Vector3((float) vo1.x/100 - xOffset, (float) vo1.z/100, -(float) vo1.y/100 - yOffset);
                            var v2 = new Vector3((float) vo2.x/100 - xOffset, (float) vo2.z/100, -(float) vo2.y/100 - yOffset);
                            var v3 = new Vector3((float) vo3.x/100 - xOffset, (float) vo3.z/100, -(float) vo3.y/100 - yOffset);
                            var v4 = new Vector3((float) vo4.x/100 - xOffset, (float) vo4.z/100, -(float) vo4.y/100 - yOffset);
                            var scale = scaleView*AnimateFactor;
                            var vVerform1 = new Vector3((float) verformList[ele.newNode1].Tx*scale,
                                (float) verformList[ele.newNode1].Tz*scale, -(float) verformList[ele.newNode1].Ty*scale);
                            var vVerform2 = new Vector3((float) verformList[ele.newNode2].Tx*scale,
                                (float) verformList[ele.newNode2].Tz*scale, -(float) verformList[ele.newNode2].Ty*scale);
                            var vVerform3 = new Vector3((float) verformList[ele.newNode3].Tx*scale,
                                (float) verformList[ele.newNode3].Tz*scale, -(float) verformList[ele.newNode3].Ty*scale);
                            var vVerform4 = new Vector3((float) verformList[ele.newNode4].Tx*scale,
                                (float) verformList[ele.newNode4].Tz*scale, -(float) verformList[ele.newNode4].Ty*scale);
                            drawObject.AddQuad(v1 + vVerform1, v2 + vVerform2, v3 + vVerform3, v4 + vVerform4, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                        else if (ele.eleType == GenerateMesh.ElementType.Triangle)
                        {
                            var vo1 = gm.nodeList[ele.newNode1];
                            var vo2 = gm.nodeList[ele.newNode2];
                            var vo3 = gm.nodeList[ele.newNode3];
                            var v1 = new Vector3((float) vo1.x/100 - xOffset, (float) vo1.z/100, -(float) vo1.y/100 - yOffset);
                            var v2 = new Vector3((float) vo2.x/100 - xOffset, (float) vo2.z/100, -(float) vo2.y/100 - yOffset);
                            var v3 = new Vector3((float) vo3.x/100 - xOffset, (float) vo3.z/100, -(float) vo3.y/100 - yOffset);
                            var scale = scaleView*AnimateFactor;
                            var vVerform1 = new Vector3((float) verformList[ele.newNode1].Tx*scale,
                                (float) verformList[ele.newNode1].Tz*scale, -(float) verformList[ele.newNode1].Ty*scale);
                            var vVerform2 = new Vector3((float) verformList[ele.newNode2].Tx*scale,
                                (float) verformList[ele.newNode2].Tz*scale, -(float) verformList[ele.newNode2].Ty*scale);
                            var vVerform3 = new Vector3((float) verformList[ele.newNode3].Tx*scale,
                                (float) verformList[ele.newNode3].Tz*scale, -(float) verformList[ele.newNode3].Ty*scale);
                            drawObject.AddTriangle(v1 + vVerform1, v2 + vVerform2, v3 + vVerform3, c, Drawing3DGL.DrawMode.Fill, fc);
                        }
                    }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Draws the deformed support elements
        /// </summary>
        /// <param name="gm">The current GenerateMesh instance which holds all mesh data</param>
        /// <param name="drawObject"></param>
        /// <param name="c"></param>
        protected override void DrawSupportElementsDeformed(GenerateMesh gm, DrawObject drawObject, Color c)
        {
            try
            {
                // Supports are drawn as lines between two displaced nodes; support elements of any
                // other type are skipped.
                foreach (var ele in gm.elementList)
                    if (ele.partOf == GenerateMesh.PartOf.Support)
                        if (ele.eleType == GenerateMesh.ElementType.Line)
                        {
                            var vo1 = gm.nodeList[ele.newNode1];
                            var vo2 = gm.nodeList[ele.newNode2];
                            var v1 = new Vector3((float) vo1.x/100 - xOffset, (float) vo1.z/100, -(float) vo1.y/100 - yOffset);
                            var v2 = new Vector3((float) vo2.x/100 - xOffset, (float) vo2.z/100, -(float) vo2.y/100 - yOffset);
                            var scale = scaleView*AnimateFactor;
                            var vVerform1 = new Vector3((float) verformList[ele.newNode1].Tx*scale,
                                (float) verformList[ele.newNode1].Tz*scale, -(float) verformList[ele.newNode1].Ty*scale);
                            var vVerform2 = new Vector3((float) verformList[ele.newNode2].Tx*scale,
                                (float) verformList[ele.newNode2].Tz*scale, -(float) verformList[ele.newNode2].Ty*scale);
                            // Lines take only the colour c, with no fill colour.
                            drawObject.AddLine(v1 + vVerform1, v2 + vVerform2, c);
                        }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
		/// Loads the deformation data of the selected eigenform from the dynamic result file
		/// </summary>
		protected override void LoadVerformData()
        {
            try
            {
                // The base field eigenform selects which mode is read from mr.DynamicFileName.
                // verformList is passed by ref, so the call may fill it or replace it. A null mr
                // throws before the read, which leaves verformList unchanged.
                var bubAccess = new BubAccess((MeshResults.MsgHandler) null);
                bubAccess.BubGetDynamicVerformungData(eigenform, mr.DynamicFileName, ref verformList);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each read and each write holds ObjectLock around a single copy of the field, so any code
        /// taking the same lock sees a whole value.
        /// </summary>
        protected float AnimateFactor
        {
            get
            {
                Monitor.Enter(ObjectLock);
                var tmp = animateFactor;
                Monitor.Exit(ObjectLock);
                return tmp;
            }
            set
            {
                Monitor.Enter(ObjectLock);
                animateFactor = value;
                Monitor.Exit(ObjectLock);
            }
        }

        /// <summary>
        /// The designer container is disposed before the base class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;

        }
        #endregion
    }
}
