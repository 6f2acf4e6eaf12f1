/*
 * Draws a building's finite-element mesh in its deformed shape and colours each element by a
 * result value. Init stores the building, mesh and evidence object, derives view offsets from the
 * first floor, and then calls LoadVerformData. LoadVerformData fills the per-node result list for
 * the chosen result type and eigenform, then scans the elements for value ranges. The four
 * Draw...Deformed overrides walk the mesh, move each node by its scaled translation and ask
 * getColor for a colour. getColor averages the node results through GetElementData and places them
 * within those ranges. resultType, eigenform, scaleView, forceType, rotation and the range fields
 * are not declared in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DIN_EN_1998_NA_DE_basics;
using EasyFEMSharp;
using EasyFEMCalc;
using Drawing3DGL;
using OpenTK;
using DrawMode = Drawing3DGL.DrawMode;


namespace ZALRINIX
{
	/// <summary>
	/// Beschreibung für VerformControl.
	/// </summary>
	public class VerformControl_v2: BaseVerformControl_2
	{
		/// <summary>
		/// Per-node results, found through gm.nodeIndex. LoadVerformData replaces this list, and
		/// for result type 2 it holds the same list object stored in me.verformData.
		/// </summary>
		protected List<Verformung_> verformList;
		/// <summary>
		/// Source of the node results and of the per-floor support numbers whose line elements are
		/// skipped for result types 0 and 2.
		/// </summary>
		protected DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me;

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public VerformControl_v2()
		{
			// The list is created before anything else, so getColor and the draw methods find an
			// empty list rather than null until results are loaded.
			verformList = new List<Verformung_>();
			InitializeComponent();

			// All three transparency values start at 155.
			supAlpha = 155;
			slabAlpha = 155;
			wallAlpha = 155;
		}
		//------------------------------------------------------------------------------------
		//
		public void Init(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors, GenerateMesh_v2 gm, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
		{
			try
			{
				// gm must be assigned before LoadVerformData runs below, because the range scan
				// walks gm.elementList.
				this.building = building;
				this.wallColors = wallColors;
				this.gm = gm;
				this.me = me;

				// Without a building or floors, the bounds, offsets and height keep their earlier
				// values, but results are still loaded.
				if (building != null && building.floors.Count > 0)
				{
					// Bounds come from floor 0 only and are divided by 100, the same scale the
					// draw methods apply to node coordinates.
					minX = building.floors[0].minX / 100.0;
					maxX = building.floors[0].maxX / 100.0;
					minY = building.floors[0].minY / 100.0;
					maxY = building.floors[0].maxY / 100.0;

					double height = 0;
					double maxD = System.Math.Max(maxX - minX, maxY - minY);


					// Total height is the sum of every floor's Height, divided by 100.
					for (int i = 0; i < building.floors.Count; i++)
					{
						height += building.floors[i].Height / 100.0;
					}

					// xOffset is the centre of floor 0 in x, scaled by 1/100. For minX 0 and maxX
					// 1000 it is 5, so a node at x 200 is drawn at 2 - 5 = -3.
					xOffset = (float)((building.floors[0].maxX - building.floors[0].minX) / 2.0 + building.floors[0].minX);
					// yOffset is the negated centre in y, matching the negated node y in the point
					// mapping. For minY 0 and maxY 600 it is -3, so a node at y 100 lands at -1 -
					// (-3) = 2.
					yOffset = -(float)((building.floors[0].maxY - building.floors[0].minY) / 2.0 + building.floors[0].minY);
					xOffset = xOffset / 100.0f;
					yOffset = yOffset / 100.0f;

					this.height = (float)height;
				}
				// Runs last, so the ranges and factMax match the mesh and evidence object just
				// stored. An exception anywhere in Init is caught and ignored.
				LoadVerformData();
			}
			catch (System.Exception) 
			{
			}
		}
		//------------------------------------------------------------------------------------
		//
		protected override void DrawWallElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
		{
			try
			{
				// Only wall quads and triangles are added here. The fill colour fc is passed
				// through, and c is not used.
				for (int e = 0; e < gm.elementList.Count; e++)
				{
					GenerateMesh_v2.Element e1 = (GenerateMesh_v2.Element)gm.elementList[e];
					// For result types 0 and 2, a line element is left out when its supportNr is
					// listed in me.supportsToSkip for its floor. LoadVerformData applies the same
					// test, so these elements also stay out of the colour ranges.
					if (!((resultType == 0 || resultType == 2) && e1.eleType == GenerateMesh_v2.ElementType.Line && me.supportsToSkip[e1.floorNr].Contains(e1.supportNr)))
					{
						// The colour is computed from the field gm, while e indexes the parameter
						// gm's element list, so both are expected to be the same mesh.
						Color e2 = getColor(e);

						if (e1.partOf == GenerateMesh_v2.PartOf.Wall)
						{
							if (e1.eleType == GenerateMesh_v2.ElementType.Quad)
							{
								GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
								GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);
								GenerateMesh_v2.Node node3 = gm.getNode(e1.newNode3);
								GenerateMesh_v2.Node node4 = gm.getNode(e1.newNode4);

								// Model coordinates are scaled by 1/100 and centred on floor 0.
								// Model z becomes the screen's vertical axis, and model y is
								// negated onto screen depth.
								Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
								Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);
								Vector3 p3 = new Vector3((float)node3.x / 100.0f - xOffset, (float)node3.z / 100.0f, -((float)node3.y) / 100.0f - yOffset);
								Vector3 p4 = new Vector3((float)node4.x / 100.0f - xOffset, (float)node4.z / 100.0f, -((float)node4.y) / 100.0f - yOffset);

								// scaleView multiplies the translations only. The node position
								// itself is not scaled by it.
								float df = scaleView;
								// The node number plus one is looked up in gm.nodeIndex, and the
								// value found there is the position in verformList.
								Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
								Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];
								Verformung_ vv3 = verformList[(int)gm.nodeIndex[e1.newNode3 + 1]];
								Verformung_ vv4 = verformList[(int)gm.nodeIndex[e1.newNode4 + 1]];

								// Result Tz is placed on the screen Y axis and Ty on screen Z,
								// matching the point mapping above, where model z is drawn upward.
								// Like the base position, Ty takes the sign flip applied to
								// node.y.
								Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
								Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);
								Vector3 def3 = new Vector3((float)vv3.Tx * df, (float)vv3.Tz * df, -(float)vv3.Ty * df);
								Vector3 def4 = new Vector3((float)vv4.Tx * df, (float)vv4.Tz * df, -(float)vv4.Ty * df);

								// The quad is drawn with its corners moved by the scaled
								// translations, in the element's result colour.
								drawObject.AddQuad(p1 + def1, p2 + def2, p3 + def3, p4 + def4, e2, Drawing3DGL.DrawMode.Both, fc);
							}
							else if (e1.eleType == GenerateMesh_v2.ElementType.Triangle)
							{
								GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
								GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);
								GenerateMesh_v2.Node node3 = gm.getNode(e1.newNode3);

								Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
								Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);
								Vector3 p3 = new Vector3((float)node3.x / 100.0f - xOffset, (float)node3.z / 100.0f, -((float)node3.y) / 100.0f - yOffset);

								float df = scaleView;
								Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
								Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];
								Verformung_ vv3 = verformList[(int)gm.nodeIndex[e1.newNode3 + 1]];

								// Same mapping as for quads: Tz goes up on screen and Ty is
								// negated onto depth.
								Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
								Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);
								Vector3 def3 = new Vector3((float)vv3.Tx * df, (float)vv3.Tz * df, -(float)vv3.Ty * df);

								drawObject.AddTriangle(p1 + def1, p2 + def2, p3 + def3, e2, Drawing3DGL.DrawMode.Both, fc);
							}
						}
					}
				}
			}
			catch (Exception) { }
		}
		//------------------------------------------------------------------------------------
		//
		protected override void DrawSlabElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c, Color fc)
		{
			try
			{
				// Same as the wall pass, but for quads and triangles that are part of a slab or a
				// roof.
				for (int e = 0; e < gm.elementList.Count; e++)
				{
					GenerateMesh_v2.Element e1 = (GenerateMesh_v2.Element)gm.elementList[e];
					if (!((resultType == 0 || resultType == 2) && e1.eleType == GenerateMesh_v2.ElementType.Line && me.supportsToSkip[e1.floorNr].Contains(e1.supportNr)))
					{
						Color e2 = getColor(e);

						if ((e1.partOf == GenerateMesh_v2.PartOf.Slab) || (e1.partOf == GenerateMesh_v2.PartOf.Roof))
						{
							if (e1.eleType == GenerateMesh_v2.ElementType.Quad)
							{
								GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
								GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);
								GenerateMesh_v2.Node node3 = gm.getNode(e1.newNode3);
								GenerateMesh_v2.Node node4 = gm.getNode(e1.newNode4);

								Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
								Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);
								Vector3 p3 = new Vector3((float)node3.x / 100.0f - xOffset, (float)node3.z / 100.0f, -((float)node3.y) / 100.0f - yOffset);
								Vector3 p4 = new Vector3((float)node4.x / 100.0f - xOffset, (float)node4.z / 100.0f, -((float)node4.y) / 100.0f - yOffset);

								float df = scaleView;
								Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
								Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];
								Verformung_ vv3 = verformList[(int)gm.nodeIndex[e1.newNode3 + 1]];
								Verformung_ vv4 = verformList[(int)gm.nodeIndex[e1.newNode4 + 1]];

								Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
								Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);
								Vector3 def3 = new Vector3((float)vv3.Tx * df, (float)vv3.Tz * df, -(float)vv3.Ty * df);
								Vector3 def4 = new Vector3((float)vv4.Tx * df, (float)vv4.Tz * df, -(float)vv4.Ty * df);

								drawObject.AddQuad(p1 + def1, p2 + def2, p3 + def3, p4 + def4, e2, Drawing3DGL.DrawMode.Both, fc);
							}
							else if (e1.eleType == GenerateMesh_v2.ElementType.Triangle)
							{
								GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
								GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);
								GenerateMesh_v2.Node node3 = gm.getNode(e1.newNode3);

								Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
								Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);
								Vector3 p3 = new Vector3((float)node3.x / 100.0f - xOffset, (float)node3.z / 100.0f, -((float)node3.y) / 100.0f - yOffset);

								float df = scaleView;
								Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
								Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];
								Verformung_ vv3 = verformList[(int)gm.nodeIndex[e1.newNode3 + 1]];

								Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
								Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);
								Vector3 def3 = new Vector3((float)vv3.Tx * df, (float)vv3.Tz * df, -(float)vv3.Ty * df);

								drawObject.AddTriangle(p1 + def1, p2 + def2, p3 + def3, e2, Drawing3DGL.DrawMode.Both, fc);
							}
						}
					}
				}
			}
			catch (Exception) { }
		}
		//------------------------------------------------------------------------------------
		//
		protected override void DrawSupportElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
		{
			try
			{
				// Draws support line elements as single deformed lines. The same skip rule hides
				// listed supports for result types 0 and 2.
				for (int e = 0; e < gm.elementList.Count; e++)
				{
					GenerateMesh_v2.Element e1 = (GenerateMesh_v2.Element)gm.elementList[e];
					if (!((resultType == 0 || resultType == 2) && e1.eleType == GenerateMesh_v2.ElementType.Line && me.supportsToSkip[e1.floorNr].Contains(e1.supportNr)))
					{
						Color e2 = getColor(e);

						if ((e1.partOf == GenerateMesh_v2.PartOf.Support) && (e1.eleType == GenerateMesh_v2.ElementType.Line))
						{
							GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
							GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);

							Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
							Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);

							float df = scaleView;
							Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
							Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];

							Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
							Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);

							// A line takes only the colour from getColor; no fill colour is
							// passed.
							drawObject.AddLine(p1 + def1, p2 + def2, e2);
						}
					}
				}
			}
			catch (Exception) { }
		}
		//------------------------------------------------------------------------------------
		//
		protected override void DrawJoistElementsDeformed(GenerateMesh_v2 gm, DrawObject drawObject, Color c)
		{
			try
			{
				// Joists are drawn without the support skip test. An element must be marked both
				// as part of a joist and as a joist element type.
				for (int e = 0; e < gm.elementList.Count; e++)
				{
					GenerateMesh_v2.Element e1 = (GenerateMesh_v2.Element)gm.elementList[e];
					Color e2 = getColor(e);

					if ((e1.partOf == GenerateMesh_v2.PartOf.Joist) && (e1.eleType == GenerateMesh_v2.ElementType.Joist))
					{

						GenerateMesh_v2.Node node = gm.getNode(e1.newNode1);
						GenerateMesh_v2.Node node2 = gm.getNode(e1.newNode2);

						Vector3 p1 = new Vector3((float)node.x / 100.0f - xOffset, (float)node.z / 100.0f, -((float)node.y) / 100.0f - yOffset);
						Vector3 p2 = new Vector3((float)node2.x / 100.0f - xOffset, (float)node2.z / 100.0f, -((float)node2.y) / 100.0f - yOffset);

						float df = scaleView;
						Verformung_ vv1 = verformList[(int)gm.nodeIndex[e1.newNode1 + 1]];
						Verformung_ vv2 = verformList[(int)gm.nodeIndex[e1.newNode2 + 1]];

						Vector3 def1 = new Vector3((float)vv1.Tx * df, (float)vv1.Tz * df, -(float)vv1.Ty * df);
						Vector3 def2 = new Vector3((float)vv2.Tx * df, (float)vv2.Tz * df, -(float)vv2.Ty * df);

						drawObject.AddLine(p1 + def1, p2 + def2, e2);
					}
				}
			}
			catch (Exception) { }
		}
		//------------------------------------------------------------------------------------
		//
		protected double length(int node)
		{
			try
			{
				// The value is whatever Vector3D's ! operator returns for the node's translations.
				// Rotations are never used here.
				Vector3D temp = new Vector3D(verformList[node].Tx, verformList[node].Ty, verformList[node].Tz);
				return !temp;
			}
			catch (Exception) 
			{
				// An index outside verformList gives 0 instead of an error.
				return 0;
			}
		}
		//------------------------------------------------------------------------------------
		//
		protected void GetElementData(int ele, ref double X, ref double Y, ref double Z, ref double sum)
		{
			try
			{
				// Averages the element's node results into X, Y and Z, and averages length() of
				// the same nodes into sum. Element types other than line, triangle and quad leave
				// all four ref values unchanged.
				double sumy1 = 0;
				double suma1 = 0;
				double sumx1 = 0;

				if (gm.elementList[ele].eleType == GenerateMesh_v2.ElementType.Line)
				{
					Verformung_ verformNode1 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]];
					Verformung_ verformNode2 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]];

					// The rotation flag switches X, Y and Z to rotations, but sum below is still
					// built from translations.
					if (!rotation)
					{
						sumx1 += verformNode1.Tx;
						sumx1 += verformNode2.Tx;

						sumy1 += verformNode1.Ty;
						sumy1 += verformNode2.Ty;

						suma1 += verformNode1.Tz;
						suma1 += verformNode2.Tz;
					}
					else
					{
						sumx1 += verformNode1.Rx;
						sumx1 += verformNode2.Rx;

						sumy1 += verformNode1.Ry;
						sumy1 += verformNode2.Ry;

						suma1 += verformNode1.Rz;
						suma1 += verformNode2.Rz;
					}

					double temp1 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]));
					double temp2 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]));

					// Example: node Tx 0.002 and 0.004 give X = 0.003. Node lengths 0.01 and 0.03
					// give sum = 0.02.
					sum = (temp1 + temp2) / 2;
					X = sumx1 / 2;
					Y = sumy1 / 2;
					Z = suma1 / 2;
				}
				else if (gm.elementList[ele].eleType == GenerateMesh_v2.ElementType.Triangle)
				{
					Verformung_ verformNode1 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]];
					Verformung_ verformNode2 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]];
					Verformung_ verformNode3 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode3 + 1]];

					if (!rotation)
					{
						sumx1 += verformNode1.Tx;
						sumx1 += verformNode2.Tx;
						sumx1 += verformNode3.Tx;

						sumy1 += verformNode1.Ty;
						sumy1 += verformNode2.Ty;
						sumy1 += verformNode3.Ty;

						suma1 += verformNode1.Tz;
						suma1 += verformNode2.Tz;
						suma1 += verformNode3.Tz;
					}
					else
					{
						sumx1 += verformNode1.Rx;
						sumx1 += verformNode2.Rx;
						sumx1 += verformNode3.Rx;

						sumy1 += verformNode1.Ry;
						sumy1 += verformNode2.Ry;
						sumy1 += verformNode3.Ry;

						suma1 += verformNode1.Rz;
						suma1 += verformNode2.Rz;
						suma1 += verformNode3.Rz;
					}

					double temp1 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]));
					double temp2 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]));
					double temp3 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode3 + 1]));

					// Triangle values are plain means over the three nodes, without weighting by
					// area.
					sum = (temp1 + temp2 + temp3) / 3;
					X = sumx1 / 3;
					Y = sumy1 / 3;
					Z = suma1 / 3;
				}
				else if (gm.elementList[ele].eleType == GenerateMesh_v2.ElementType.Quad)
				{
					Verformung_ verformNode1 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]];
					Verformung_ verformNode2 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]];
					Verformung_ verformNode3 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode3 + 1]];
					Verformung_ verformNode4 = verformList[(int)gm.nodeIndex[gm.elementList[ele].newNode4 + 1]];

					if (!rotation)
					{
						sumx1 += verformNode1.Tx;
						sumx1 += verformNode2.Tx;
						sumx1 += verformNode3.Tx;
						sumx1 += verformNode4.Tx;

						sumy1 += verformNode1.Ty;
						sumy1 += verformNode2.Ty;
						sumy1 += verformNode3.Ty;
						sumy1 += verformNode4.Ty;

						suma1 += verformNode1.Tz;
						suma1 += verformNode2.Tz;
						suma1 += verformNode3.Tz;
						suma1 += verformNode4.Tz;
					}
					else
					{
						sumx1 += verformNode1.Rx;
						sumx1 += verformNode2.Rx;
						sumx1 += verformNode3.Rx;
						sumx1 += verformNode4.Rx;

						sumy1 += verformNode1.Ry;
						sumy1 += verformNode2.Ry;
						sumy1 += verformNode3.Ry;
						sumy1 += verformNode4.Ry;

						suma1 += verformNode1.Rz;
						suma1 += verformNode2.Rz;
						suma1 += verformNode3.Rz;
						suma1 += verformNode4.Rz;
					}

					double temp1 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode1 + 1]));
					double temp2 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode2 + 1]));
					double temp3 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode3 + 1]));
					double temp4 = length(((int)gm.nodeIndex[gm.elementList[ele].newNode4 + 1]));

					// Quad values are plain means over the four nodes.
					sum = (temp1 + temp2 + temp3 + temp4) / 4;
					X = sumx1 / 4;
					Y = sumy1 / 4;
					Z = suma1 / 4;
				}
			}
			catch (Exception)  {}
		}
		//------------------------------------------------------------------------------------
		//
		protected Color getColor(int ele)
		{
			// Starts with the widest range and force 0. If forceType is none of 0 to 6, these
			// values go into the formula unchanged.
			int index;
			double max = Double.MinValue;
			double min = Double.MaxValue;
			double force = 0;

			double sumx = 0;
			double sumy = 0;
			double suma = 0;
			double sum = 0;

			GetElementData(ele, ref sumx, ref sumy, ref suma, ref sum);

			// forceType pairs 0 and 3, 1 and 4, and 2 and 5 each choose the same component; 6
			// chooses the averaged length.
			if ((forceType == 0) || (forceType == 3))
			{
				max = VmaxX;
				min = VminX;
				force = sumx;
			}
			else if ((forceType == 1) || (forceType == 4))
			{
				max = VmaxY;
				min = VminY;
				force = sumy;
			}
			else if ((forceType == 2) || (forceType == 5))
			{
				max = VmaxZ;
				min = VminZ;
				force = suma;
			}
			else if (forceType == 6)
			{
				max = VmaxSum;
				min = VminSum;
				force = sum;
			}

			// Maps force linearly from [min, max] onto 0 to 270. Example: min -0.01 and max 0.01
			// with force 0 give 270 / 0.02 × 0.01 = 135.
			index = (int)((270.0 / (max - min)) * (force - min));
			if (index < 0)
			{
				index = 0;
			}
			// Values outside the range found by LoadVerformData are clamped to 0 or 270.
			if (index > 270)
			{
				index = 270;
			}

			// The mapping is reversed, so the largest value gets Angle2Color(0) and the smallest
			// gets Angle2Color(270).
			return Angle2Color(270 - index);
		}
		//------------------------------------------------------------------------------------
		//
		protected override void LoadVerformData()
		{
			try
			{
				// With resultType -1 or lower, nothing is loaded, and the list, ranges and factMax
				// keep their previous values.
				if (resultType > -1)
				{
					verformList = new List<Verformung_>();

					if (resultType == 0)
					{
						// Result types 0 and 1 fill a fresh list through the evidence object for
						// the current eigenform.
						me.ReadLinearVerformData(eigenform, ref verformList);
					}
					else if (resultType == 1)
					{
						me.ReadDynamicVerformData(eigenform, ref verformList);
					}
					else if (resultType == 2)
					{
						// Result type 2 keeps a reference to the stored list, so changes to one
						// show up in the other.
						verformList = me.verformData[eigenform].verformList;
					}

					// Ranges start inverted so the first element scanned sets both ends.
					VminX = Double.MaxValue;
					VminY = Double.MaxValue;
					VminZ = Double.MaxValue;
					VminSum = Double.MaxValue;

					VmaxX = Double.MinValue;
					VmaxY = Double.MinValue;
					VmaxZ = Double.MinValue;
					VmaxSum = Double.MinValue;

					// Scans the same elements the draw methods colour and uses the same skip rule.
					// An element type that GetElementData ignores adds zeros to every range.
					for (int e = 0; e < gm.elementList.Count; e++)
					{
						GenerateMesh_v2.Element e1 = (GenerateMesh_v2.Element)gm.elementList[e];
						if (!((resultType == 0 || resultType == 2) && e1.eleType == GenerateMesh_v2.ElementType.Line && me.supportsToSkip[e1.floorNr].Contains(e1.supportNr)))
						{
							double sumx = 0;
							double sumy = 0;
							double suma = 0;
							double sum = 0;

							GetElementData(e, ref sumx, ref sumy, ref suma, ref sum);

							VminX = System.Math.Min(VminX, sumx);
							VminY = System.Math.Min(VminY, sumy);
							VminZ = System.Math.Min(VminZ, suma);
							VminSum = System.Math.Min(VminSum, sum);

							VmaxX = System.Math.Max(VmaxX, sumx);
							VmaxY = System.Math.Max(VmaxY, sumy);
							VmaxZ = System.Math.Max(VmaxZ, suma);
							VmaxSum = System.Math.Max(VmaxSum, sum);
						}
					}

					// Finds the largest absolute value among all the X, Y and Z extremes; the sum
					// range is not included.
					double max = System.Math.Max(VmaxX, VmaxY);
					max = System.Math.Max(max, VmaxZ);

					double min = System.Math.Min(VminX, VminY);
					min = System.Math.Min(min, VminZ);
					min = System.Math.Abs(min);

					max = System.Math.Abs(max);

					max = System.Math.Max(max, min);

					// factMax is the inverse of that largest magnitude.
					factMax = (1 / max);

					// Above 1 it is rounded to a multiple of 10. Example: 0.0137 gives 72.99,
					// Round(7.299) = 7, so 70. Math.Round rounds halves to even, so 25 gives
					// Round(2.5) = 2, which makes 20.
					if (factMax > 1)
					{
						factMax = ((System.Math.Round(factMax / 10.0)) * 10.0);
					}
				}
			}
			catch (Exception)  {}
		}

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit dispose, before the base
			// class releases its own resources.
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
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerformControl_v2));
            this.SuspendLayout();
            // 
            // VerformControl_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VerformControl_v2";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
