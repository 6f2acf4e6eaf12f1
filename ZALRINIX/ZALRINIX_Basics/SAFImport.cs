/*
 * Builds a Building from a structural model read from a SAF file. It reads the file into Data,
 * rounds every node coordinate, rotates the nodes so that Z points up, and shifts them so the
 * smallest X and Y become zero. Horizontal surface members become floors, sorted from bottom to
 * top, and the one at the model's lowest height is dropped. Each remaining floor collects the
 * walls, columns and horizontal beams whose tops lie at its height, plus its openings and slab,
 * all converted from meters to centimeters. Materials are found by name in, or added to, the
 * shared Basics.matLists lists, and anything the import cannot map is logged as a warning through
 * NLog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using NLog;
using NLog.Config;
using SAF;

namespace ZALRINIX
{
	public static class SAFImport
	{
		/// <summary>
		/// Tolerance for comparing heights. It only works because FromSAF first rounds coordinates
		/// to 10 decimals, so heights that should match differ by at most rounding noise.
		/// </summary>
		private static readonly double EPS = 1e-10;

		/// <summary>
		/// Events logged here, and those from SAF's Data class, go only to the in-memory target
		/// that SetupNLogTarget installs.
		/// </summary>
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Assigns a new LogManager.Configuration, which replaces any earlier NLog setup for the
		/// whole process. It sends all levels from the Data and SAFImport loggers to a fresh
		/// SAFImportMemTarget, so each import starts with an empty log. It must run before
		/// Data.FromFile so that warnings raised while reading are captured.
		/// </summary>
		private static void SetupNLogTarget()
		{
			LoggingConfiguration config = new LoggingConfiguration();
			SAFImportMemTarget saf_import_target = new SAFImportMemTarget("SAF import log target");
			config.AddRuleForAllLevels(saf_import_target, typeof(Data).FullName);
			config.AddRuleForAllLevels(saf_import_target, typeof(SAFImport).FullName);
			LogManager.Configuration = config;
		}
		/// <summary>
		/// Converts meters to centimeters, rounded with .NET's default to-even midpoint rule. For
		/// example, 2.3456 m becomes 234.56 and then 234.6 cm.
		/// </summary>
		private static double m_to_cm(double meters, int digits = 1)
		{
			return Math.Round(meters * 100, digits);
		}
		/// <summary>
		/// Returns the horizontal surface members sorted by height, with the lowest-level slab
		/// removed. It logs a warning for each floor that shares its height with another floor, has
		/// non-line edges, or is not flat. Those floors are still kept.
		/// </summary>
		private static List<SurfaceMember> GetSortedSafFloors(Data data)
		{
			List<SurfaceMember> floors = new List<SurfaceMember>();
			// Get surface members representing floors.
			foreach (SurfaceMember surfaceMember in data.SurfaceMembers.Values)
			{
				if (surfaceMember.IsHorizontalSurface)
				{
					floors.Add(surfaceMember);
				}
			}

			// Sort floors from bottom to top.
			floors.Sort((lhs, rhs) => Math.Sign(lhs.Nodes[0].Z - rhs.Nodes[0].Z));

			foreach (SurfaceMember floor in floors)
			{
				double height = floor.Nodes[0].Z;
				// The count includes the floor itself, so any value above 1 means another floor
				// sits within EPS. Each floor in such a group logs its own warning.
				int countNext = floors.Where((f) => Math.Abs(f.Nodes[0].Z - height) <= EPS).Count();
				if (countNext > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, floor, string.Format(Properties.saf_strings.multiple_floors_same_height, floor.Name, countNext));
				}
				if (!floor.EdgeTypes.All((edge) => edge == EdgeType.LINE))
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, floor, string.Format(Properties.saf_strings.floor_edgeType_not_supported, floor.Name));
				}
				if (floor.Shape != Shape.FLAT)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, floor, Properties.saf_strings.sm_only_flat_slabs);
				}
			}
			// The lowest slab is removed only after the checks above, so it can still produce
			// warnings.
			floors = RemoveFloorPlate(floors,data);
			return floors;
		}

		/// <summary>
		/// minHeight is the lowest Z over all nodes in the model, not only over floors. Every floor
		/// within EPS of it is logged at Info level and left out. Enumerable.Min throws
		/// InvalidOperationException if the model has no nodes. Where keeps the input order, so the
		/// result stays sorted.
		/// </summary>
		private static List<SurfaceMember> RemoveFloorPlate(List<SurfaceMember> floors,Data data)
		{
			double minHeight = data.Nodes.ToList().Min(node => node.Value.Z);
			foreach (var floor in floors.Where(floor=> Math.Abs(floor.Nodes[0].Z - minHeight) <= EPS))
			{
				NLogLogger_Ext.LogSafEvent(Log, LogLevel.Info, floor, string.Format(CultureInfo.InvariantCulture, Properties.saf_strings.removing_floor_plate,minHeight));
			}
			return floors.Where(floor => Math.Abs(floor.Nodes[0].Z - minHeight) > EPS).ToList();
		}

		/// <summary>
		/// Selects the surface members with exactly two top nodes and two bottom nodes whose top
		/// nodes lie exactly at the floor's height. These are the walls standing beneath that
		/// floor. The loop order over data.SurfaceMembers decides the wall numbering in
		/// AddSafWallsToFloor.
		/// </summary>
		private static List<SurfaceMember> GetWallsOfFloor(SurfaceMember floor, Data data)
		{
			List<SurfaceMember> walls = new List<SurfaceMember>();
			double floorHeight = floor.Nodes[0].Z;
			// Find walls belonging to floor.
			foreach (SurfaceMember surfaceMember in data.SurfaceMembers.Values)
			{
				ISet<Node> minZNodes = surfaceMember.GetTopNodes();

				// Does this surfaceMember have a bottom edge and is it horizontal?
				if (minZNodes.Count == 2 && surfaceMember.GetBottomNodes().Count == 2)
				{
					// A member with a non-flat shape is warned about but still kept as a wall if
					// its height matches.
					if (surfaceMember.Shape != Shape.FLAT)
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, surfaceMember, Properties.saf_strings.sm_only_flat_walls);
					}
					// This is an exact equality test, unlike the EPS comparisons elsewhere.
					if (minZNodes.First().Z == floorHeight)
					{
						if (!surfaceMember.EdgeTypes.All((e) => e == EdgeType.LINE))
						{
							NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, floor, string.Format(Properties.saf_strings.floor_edgeType_not_supported, floor.Name));
						}
						// It has one: It seems to be a wall.
						walls.Add(surfaceMember);
					}
				}
			}
			return walls;
		}

		/// <summary>
		/// Picks the curve members whose top node lies within EPS of the floor height. These are
		/// columns ending at the floor from below.
		/// </summary>
		private static List<CurveMember> GetVerticalSupportsOfFloor(SurfaceMember safFloor, Data data)
		{
			List<CurveMember> supports = new List<CurveMember>();

			// Find vertical conumns.
			foreach (CurveMember member in data.CurveMembers.Values)
			{
				if (Math.Abs(member.GetTopNode().Z - safFloor.Nodes[0].Z) > EPS)
				{
					continue;
				}

				switch (member.Type)
				{
					// Beams are skipped without a warning because GetHorizontalBeamsOfFloor
					// handles them.
					case "Beam":
						continue;
					case "Column":
						// A column counts as vertical when all of its nodes share one X and one Y.
						// A slanted column is warned about and dropped.
						bool sameX = member.Nodes.Select((n) => n.X).Distinct().Count() < 2;
						bool sameY = member.Nodes.Select((n) => n.Y).Distinct().Count() < 2;
						if (!sameX || !sameY)
						{
							NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.only_vertical_curveMembers, member.Name));
							continue;
						}
						// Non-line segments only produce a warning. The column is still added.
						if (!member.Segments.All(edge => edge == Segment.LINE))
						{
							NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.sup_segment_not_supported, member.Name));
						}
						supports.Add(member);
						break;
					// Any other member type whose top reaches this height is warned about and
					// ignored.
					default:
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.only_vertical_curveMembers, member.Name));
						break;
				}
			}
			return supports;
		}

		/// <summary>
		/// Keeps the members of type "Beam" whose begin and end nodes lie within EPS of each other
		/// in Z and of the floor height. Columns are skipped without a warning.
		/// </summary>
		private static List<CurveMember> GetHorizontalBeamsOfFloor(SurfaceMember safFloor, Data data)
		{
			List<CurveMember> beams = new List<CurveMember>();
			// Find all beams.
			foreach (CurveMember member in data.CurveMembers.Values)
			{
				Node start = member.BeginNode;
				Node end = member.EndNode;
				if (Math.Abs(start.Z - end.Z) > EPS)
				{
					continue;
				}
				if (Math.Abs(start.Z - safFloor.Nodes[0].Z) > EPS)
				{
					continue;
				}
				if (member.Type == "Column")
				{
					continue;
				}

				switch (member.Type)
				{
					case "Beam":
						// Since begin and end share a height, matching X and Y means the beam has
						// no length in plan, so it is warned about and dropped.
						bool sameX = member.Nodes.Select((n) => n.X).Distinct().Count() < 2;
						bool sameY = member.Nodes.Select((n) => n.Y).Distinct().Count() < 2;
						if (sameX && sameY)
						{
							NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.same_start_end_point, member.Name));
							continue;
						}
						if (!member.Segments.All(edge => edge == Segment.LINE))
						{
							NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.sup_segment_not_supported, member.Name));
						}
						beams.Add(member);
						break;
					default:
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, member, string.Format(Properties.saf_strings.only_beam_joists, member.Name));
						break;
				}
			}
			return beams;
		}

		/// <summary>
		/// Matches openings to the floor by the parent surface's name rather than by object. Each
		/// opening's nodes become a 2D polygon in centimeters, and Z is discarded.
		/// </summary>
		private static void AddOpeningsToFloor(SurfaceMember safFloor,Data data, ref Floor floor)
		{
			foreach (SurfaceMemberOpening safOpening in data.Openings.Values.Where((o) => o.ParentSurface.Name == safFloor.Name).ToList())
			{
				Polygon polygon = new Polygon();
				foreach (Node node in safOpening.Nodes)
				{
					polygon.Add(new PointF((float)m_to_cm(node.X), (float)m_to_cm(node.Y)));
				}
				floor.slab.openings.Add(polygon);
			}
		}

		/// <summary>
		/// The floor's Height is the largest vertical extent among its walls, in centimeters. It is
		/// 0 when there are no walls. For example, wall nodes at Z 0 and 2.75 give 275 cm.
		/// MaxWallName is set to the wall count because walls are numbered 1 to n below.
		/// </summary>
		private static void AddSafWallsToFloor(SurfaceMember safFloor, Data data, ref Floor floor)
		{
			List<SurfaceMember> walls = GetWallsOfFloor(safFloor,data);
			// Calculate wall height.
			double maxWallHeight = 0;
			foreach (SurfaceMember wall in walls)
			{
				double maxZ = wall.Nodes.Select((node) => node.Z).Max();
				double minZ = wall.Nodes.Select((node) => node.Z).Min();
				maxWallHeight = Math.Max(maxZ - minZ, maxWallHeight);
			}
			floor.Height = m_to_cm(maxWallHeight);
			floor.MaxWallName = walls.Count;

			// Add walls.
			for (int j = 0; j < walls.Count; j++)
			{
				SurfaceMember safWall = walls[j];
				// The two bottom nodes give the wall's start and end points in plan. Their order
				// is the order in which the set enumerates them.
				List<Node> nodes = new List<Node>(safWall.GetBottomNodes());
				Wall wall = new Wall(j + 1)
				{
					X1 = m_to_cm(nodes[0].X),
					Y1 = m_to_cm(nodes[0].Y),
					X2 = m_to_cm(nodes[1].X),
					Y2 = m_to_cm(nodes[1].Y),
				};
				// calcLine runs after all four coordinates are set, because it reads them.
				wall.calcLine();
				wall.Material = GetOrAddWallMaterial(safWall);
				wall.MaterialType = wall.Material.Id;
				floor.walls.Add(wall);
				// maxX and maxY grow across walls, joists, supports and slab, so they end as the
				// floor's extent in centimeters.
				floor.maxX = Math.Max(floor.maxX, Math.Max(wall.X1, wall.X2));
				floor.maxY = Math.Max(floor.maxY, Math.Max(wall.Y1, wall.Y2));
			}
		}

		/// <summary>
		/// Each horizontal beam becomes a joist between its begin and end points in plan, numbered
		/// from 1 in list order. Its material is shared with every other joist that has the same
		/// material key.
		/// </summary>
		private static void AddSafJoistsToFloor(SurfaceMember safFloor, Data data, ref Floor floor)
		{
			List<CurveMember> beams = GetHorizontalBeamsOfFloor(safFloor,data);
			for (int i = 0; i < beams.Count; i++)
			{
				CurveMember safBeam = beams[i];
				Node start = safBeam.BeginNode;
				Node end = safBeam.EndNode;
				// Joists start and end at the same height.
				Joist beam = new Joist(m_to_cm(start.X), m_to_cm(start.Y),
									   m_to_cm(end.X), m_to_cm(end.Y),
									   false, -1, i + 1);
				beam.Material = GetOrAddJoistMaterial(safBeam);
				beam.MaterialType = beam.Material.Id;
				floor.maxX = Math.Max(floor.maxX, beam.X1);
				floor.maxY = Math.Max(floor.maxY, beam.Y1);
				floor.maxX = Math.Max(floor.maxX, beam.X2);
				floor.maxY = Math.Max(floor.maxY, beam.Y2);
				floor.joists.Add(beam);
			}
		}
		/// <summary>
		/// A column's position comes from its first node, which is enough because only columns with
		/// a single X and Y get past GetVerticalSupportsOfFloor.
		/// </summary>
		private static void AddSafSupportsToFloor(SurfaceMember safFloor, Data data, ref Floor floor)
		{
			List<CurveMember> supports = GetVerticalSupportsOfFloor(safFloor, data);
			for (int i = 0; i < supports.Count; i++)
			{
				CurveMember safSupport = supports[i];
				Node node = safSupport.Nodes[0];
				Support support = new Support(m_to_cm(node.X), m_to_cm(node.Y), -1, -1, i + 1);
				support.Material = GetOrAddSupportMaterial(safSupport);
				support.MaterialType = support.Material.Id;
				floor.maxX = Math.Max(floor.maxX, support.X);
				floor.maxY = Math.Max(floor.maxY, support.Y);
				floor.supports.Add(support);
			}
		}

		/// <summary>
		/// The slab outline follows the floor's node order. The topmost floor uses the roof
		/// material list, and every other floor uses the slab list.
		/// </summary>
		private static void AddSafSlabToFloor(SurfaceMember safFloor, Data data, ref Floor floor, bool isRoof)
		{
			floor.slab.edgePolygon = new Polygon();
			foreach (Node node in safFloor.Nodes)
			{
				floor.slab.edgePolygon.Add(new PointF((float)m_to_cm(node.X), (float)m_to_cm(node.Y)));
				floor.maxX = Math.Max(floor.maxX, m_to_cm(node.X));
				floor.maxY = Math.Max(floor.maxY, m_to_cm(node.Y));
			}
			if (isRoof)
			{
				floor.slab.Material = GetOrAddRoofMaterial(safFloor);
				floor.slab.MaterialType = floor.slab.Material.Id;
			}
			else
			{
				floor.slab.Material = GetOrAddSlabMaterial(safFloor);
				floor.slab.MaterialType = floor.slab.Material.Id;
			}
		}

		/// <summary>
		/// Shifts the X and Y coordinates of every node so the smallest of each becomes 0, and
		/// leaves Z alone. For example, with minX -3.5 and minY 2, a node at (-3.5, 4) moves to (0,
		/// 2). The log message reports the applied offset, which is (-minX, -minY).
		/// </summary>
		private static void MoveNodesToOrigin(Data data)
		{
			double minX = data.Nodes.Values.Select((node) => node.X).Min();
			double minY = data.Nodes.Values.Select((node) => node.Y).Min();

			if (minX != 0 || minY != 0)
			{
				Log.Info(string.Format(CultureInfo.InvariantCulture, Properties.saf_strings.moving_building, -minX, -minY));
			}

			foreach (Node node in data.Nodes.Values)
			{
				node.X -= minX;
				node.Y -= minY;
			}
		}

		/// <summary>
		/// Rewrites node coordinates so that Z is up, starting from the global axis the model
		/// declares. Each branch is a proper rotation (determinant +1), so handedness is kept. A
		/// value that matches none of the branches is logged and the nodes are left unchanged.
		/// </summary>
		private static void ConvertNodesToZVertical(Data data)
		{
			if (data.Model.GlobalCoords == CoordinateSystem.Z_VERTICAL)
			{
				return;
			}

			Log.Info(string.Format(Properties.saf_strings.converting_global_coords, (string)data.Model.GlobalCoords));

			if (data.Model.GlobalCoords == CoordinateSystem.Y_VERTICAL)
			{
				foreach (Node node in data.Nodes.Values)
				{
					// tmp holds the old Z before it is overwritten. For example, (1, 2, 3) becomes
					// (1, -3, 2).
					double tmp = node.Z;
					node.Z = node.Y;
					node.Y = -tmp;
				}
			}
			else if (data.Model.GlobalCoords == CoordinateSystem.X_VERTICAL)
			{
				foreach (Node node in data.Nodes.Values)
				{
					// For example, (1, 2, 3) becomes (-2, -3, 1).
					double tmp = node.Z;
					node.Z = node.X;
					node.X = -node.Y;
					node.Y = -tmp;
				}
			}
			else if (data.Model.GlobalCoords == CoordinateSystem.MINUS_Z_VERTICAL)
			{
				foreach (Node node in data.Nodes.Values)
				{
					// This is a half turn about the X axis: (1, 2, 3) becomes (1, -2, -3).
					node.Z = -node.Z;
					node.Y = -node.Y;
				}
			}
			else if (data.Model.GlobalCoords == CoordinateSystem.MINUS_Y_VERTICAL)
			{
				foreach (Node node in data.Nodes.Values)
				{
					double tmp = node.Z;
					node.Z = -node.Y;
					node.Y = tmp;
				}
			}
			else if (data.Model.GlobalCoords == CoordinateSystem.MINUS_X_VERTICAL)
			{
				foreach (Node node in data.Nodes.Values)
				{
					double tmp = node.Z;
					node.Z = -node.X;
					node.X = -node.Y;
					node.Y = tmp;
				}
			}
		}

		/// <summary>
		/// Runs the import under the invariant culture. The order matters: coordinates are rounded,
		/// then rotated, then shifted to the origin, then floors are detected. Detection relies on
		/// Z being vertical and on EPS comparisons working on rounded values. The Building from
		/// norm.GiveInitBuilding has its floors cleared, and each sorted SAF floor is then added in
		/// turn. The last floor is treated as the roof.
		/// </summary>
		public static Building FromSAF(string filename, Norm norm)
		{
			using (new TemporaryCulture(CultureInfo.InvariantCulture))
			{
				SetupNLogTarget();

				// Read file.
				Data safData = Data.FromFile(filename);

				// Those values are not supported by the import, so warn about them:
				var logEvent1 = new LogEventInfo(LogLevel.Warn, Log.Name, Properties.saf_strings.sm_no_system_plane_support);
				// These two warnings are always logged, whatever the file contains. The ID and
				// worksheet properties let the log target attach them to the surface member
				// worksheet.
				logEvent1.Properties[NLogLogger_Ext.LogPropID] = "System plane at";
				logEvent1.Properties[NLogLogger_Ext.LogPropWS] = SurfaceMember.Worksheet;
				Log.Log(logEvent1);

				var logEvent2 = new LogEventInfo(LogLevel.Warn, Log.Name, Properties.saf_strings.sm_no_lcs_support);
				logEvent2.Properties[NLogLogger_Ext.LogPropID] = "LCS Type";
				logEvent2.Properties[NLogLogger_Ext.LogPropWS] = SurfaceMember.Worksheet;
				Log.Log(logEvent2);

				foreach (Node node in safData.Nodes.Values)
				{
					// Rounding to 10 decimals removes floating-point noise, so heights that should
					// be equal fall within EPS.
					int digits = 10;
					node.X = Math.Round(node.X, digits);
					node.Y = Math.Round(node.Y, digits);
					node.Z = Math.Round(node.Z, digits);
				}

				ConvertNodesToZVertical(safData);
				MoveNodesToOrigin(safData);

				Building building = norm.GiveInitBuilding();
				building.floors.Clear();
				var safFloors = GetSortedSafFloors(safData);
				for (int i = 0; i < safFloors.Count; i++)
				{
					SurfaceMember safFloor = safFloors[i];
					Floor floor = new Floor();

					AddOpeningsToFloor(safFloor, safData, ref floor);

					// Add walls, joists, supports and slab.
					AddSafWallsToFloor(safFloor,safData,ref floor);
					AddSafJoistsToFloor(safFloor, safData, ref floor);
					AddSafSupportsToFloor(safFloor, safData, ref floor);
					bool isRoof = i == safFloors.Count - 1;
					AddSafSlabToFloor(safFloor, safData, ref floor, isRoof);
					// Every imported slab is marked as braced.
					floor.slab.IsBraced = true;
					building.floors.Add(floor);
				}
				building.SingleFloorPlan = false;
				return building;
			}
		}

		/// <summary>
		/// Looks up a slab material by the key "name_thickness", with the first thickness rounded
		/// to even. For example, material M with thickness 200.5 gives "M_200". If the key is
		/// missing, a new material is created with id equal to the list count plus 1 and appended.
		/// The Thickness is set again on every call, even when the material is reused.
		/// </summary>
		private static MaterialSlab GetOrAddSlabMaterial(SurfaceMember safFloor)
		{
			int thickness = (int)Math.Round(safFloor.Thicknesses[0]);
			SAF.Material safMaterial = safFloor.Material;

			string materialName = $"{safMaterial.Name}_{thickness}";

			// DefaultIfEmpty().First() returns null when no material has this name, which sends
			// the code to the creation branch.
			MaterialSlab slabMaterial = (MaterialSlab)Basics.matLists.materialsSlab.Where((mat) => mat.Name == materialName).DefaultIfEmpty().First();
			if (slabMaterial == null)
			{
				// The variable-thickness warning appears only when a new material is created. A
				// later member with the same key reuses that material without a warning.
				if (safFloor.Thicknesses.Count > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safFloor, Properties.saf_strings.variable_thickness_unsupported);
				}
				int id = Basics.matLists.materialsSlab.Count + 1;
				if (safMaterial.Type == MaterialType.CONCRETE)
				{
					int concreteType = Array.IndexOf(ConcreteDIN_EN_NA_DE.ConcreteTypeNames, safMaterial.Quality);
					// Only an index above 0 into ConcreteTypeNames selects a standard concrete
					// type. A quality that is not found (-1) and the entry at index 0 both fall
					// back to an arbitrary concrete that takes the SAF material properties.
					if (concreteType > 0)
					{
						slabMaterial = new MaterialSlabConcreteDIN_EN_NA_DE(id, materialName);
						ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)concreteType;
						((MaterialSlabConcreteDIN_EN_NA_DE)slabMaterial).ConcreteType = type;
						ConcreteDIN_EN_NA_DE.UpdateProps(slabMaterial, type);
					}
					else
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unknown_slab_mat_quality, safMaterial.Quality));
						slabMaterial = new MaterialSlabConcreteArbitrary(id, materialName);
						SetMaterialProperties(slabMaterial, safMaterial);
					}
				}
				else
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unsupported_slab_type, (string)safMaterial.Type));
					slabMaterial = new MaterialSlabConcreteArbitrary(id, materialName);
					SetMaterialProperties(slabMaterial, safMaterial);
				}
				Basics.matLists.materialsSlab.Add(slabMaterial);
			}
			slabMaterial.Thickness = thickness;
			return slabMaterial;
		}
		/// <summary>
		/// Works like GetOrAddSlabMaterial but uses the roof list and the roof material classes. A
		/// slab and a roof with the same key therefore stay separate objects.
		/// </summary>
		private static MaterialSlab GetOrAddRoofMaterial(SurfaceMember safRoof)
		{
			int thickness = (int)Math.Round(safRoof.Thicknesses[0]);
			SAF.Material safMaterial = safRoof.Material;

			string materialName = $"{safMaterial.Name}_{thickness}";

			MaterialSlab roofMaterial = (MaterialSlab)Basics.matLists.materialsRoof.Where((mat) => mat.Name == materialName).DefaultIfEmpty().First();
			if (roofMaterial == null)
			{
				if (safRoof.Thicknesses.Count > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safRoof, Properties.saf_strings.variable_thickness_unsupported);
				}
				int id = Basics.matLists.materialsRoof.Count + 1;
				if (safMaterial.Type == MaterialType.CONCRETE)
				{
					int concreteType = Array.IndexOf(ConcreteDIN_EN_NA_DE.ConcreteTypeNames, safMaterial.Quality);
					if (concreteType > 0)
					{
						roofMaterial = new MaterialRoofConcreteDIN_EN_NA_DE(id, materialName);
						ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)concreteType;
						((MaterialRoofConcreteDIN_EN_NA_DE)roofMaterial).ConcreteType = type;
						ConcreteDIN_EN_NA_DE.UpdateProps(roofMaterial, type);
					}
					else
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unknown_roof_mat_quality, safMaterial.Quality));
						roofMaterial = new MaterialRoofConcreteArbitrary(id, materialName);
						SetMaterialProperties(roofMaterial, safMaterial);
					}
				}
				else
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unsupported_roof_type, (string)safMaterial.Type));
					roofMaterial = new MaterialRoofConcreteArbitrary(id, materialName);
					SetMaterialProperties(roofMaterial, safMaterial);
				}
				Basics.matLists.materialsRoof.Add(roofMaterial);
			}
			roofMaterial.Thickness = thickness;
			return roofMaterial;
		}

		/// <summary>
		/// Looks up or creates a wall material keyed by name and rounded thickness, and sets its
		/// Width to that thickness on every call. Masonry gets a default masonry material without
		/// the SAF properties. Concrete maps to a standard type where possible. Any other type
		/// becomes masonry that carries the SAF properties.
		/// </summary>
		private static MaterialWall GetOrAddWallMaterial(SurfaceMember safWall)
		{
			int thickness = (int)Math.Round(safWall.Thicknesses[0]);
			SAF.Material safMaterial = safWall.Material;

			string materialName = $"{safMaterial.Name}_{thickness}";

			MaterialWall wallMaterial = (MaterialWall)Basics.matLists.materials.Where((mat) => mat.Name == materialName).DefaultIfEmpty().First();
			if (wallMaterial == null)
			{
				if (safWall.Thicknesses.Count > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safWall, Properties.saf_strings.variable_thickness_unsupported);
				}
				int id = Basics.matLists.materials.Count + 1;
				if (safMaterial.Type == MaterialType.MASONRY)
				{
					wallMaterial = new MaterialCommonMasonryDIN_EN(id, materialName);
				}
				else if (safMaterial.Type == MaterialType.CONCRETE)
				{
					int concreteType = Array.IndexOf(ConcreteDIN_EN_NA_DE.ConcreteTypeNames, safMaterial.Quality);
					if (concreteType > 0)
					{
						wallMaterial = new MaterialWallConcreteDIN_EN_NA_DE(id, materialName);
						ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)concreteType;
						((MaterialWallConcreteDIN_EN_NA_DE)wallMaterial).ConcreteType = type;
						ConcreteDIN_EN_NA_DE.UpdateProps(wallMaterial, type);
					}
					else
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unknown_wall_mat_quality, safMaterial.Quality));
						wallMaterial = new MaterialWallConcreteArbitrary(id, materialName);
						SetMaterialProperties(wallMaterial, safMaterial);
					}
				}
				else
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unsupported_wall_type, (string)safMaterial.Type));
					wallMaterial = new MaterialCommonMasonryDIN_EN(id, materialName);
					SetMaterialProperties(wallMaterial, safMaterial);
				}
				Basics.matLists.materials.Add(wallMaterial);
			}
			wallMaterial.Width = thickness;
			return wallMaterial;
		}

		/// <summary>
		/// Returns the support's cross-section area, rounded to one decimal. A positive area given
		/// in the file is used directly. Otherwise a parametric circle uses its first parameter as
		/// the diameter: 300 gives r = 150 and an area of 70685.8. A parametric rectangle
		/// multiplies its two parameters: 300 by 400 gives 120000. Anything else logs a warning and
		/// returns 0.
		/// </summary>
		private static double CalcSupportArea(CurveMember safSupport)
		{
			if (safSupport.CrossSection.Area > 0)
			{
				return Math.Round(safSupport.CrossSection.Area, 1);
			}
			double area = 0.0; // mm^2

			if (safSupport.CrossSection.Type != CrossSectionType.PARAMETRIC)
			{
				NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safSupport.CrossSection, string.Format(CultureInfo.InvariantCulture, Properties.saf_strings.cs_type_not_supported, (string)safSupport.CrossSection.Type, safSupport.CrossSection.Name));
				return 0.0;
			}

			CrossSectionShape shape = safSupport.CrossSection.Shape;
			List<double> parameters = safSupport.CrossSection.Parameters;

			if (shape == CrossSectionShape.CIRCLE)
			{
				if (parameters.Count < 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safSupport.CrossSection, string.Format(Properties.saf_strings.not_enough_params_for_area,safSupport.CrossSection.Name));
					return 0.0;
				}
				double r = parameters[0] * 0.5;
				area = Math.PI * r * r;
			}
			else if (shape == CrossSectionShape.RECTANGLE)
			{
				if (parameters.Count < 2)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safSupport.CrossSection, string.Format(Properties.saf_strings.not_enough_params_for_area, safSupport.CrossSection.Name));
					return 0.0;
				}
				double width = parameters[0]; // mm
				double height = parameters[1]; // mm
				area = width * height;
			}
			else
			{
				NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safSupport.CrossSection, string.Format(Properties.saf_strings.unsupported_cs_shape_area, shape,safSupport.CrossSection.Name));
				return 0.0;
			}
			return Math.Round(area, 1);
		}

		// Calculates dimension values suitable for a MINEA joist.
		private static void CalcJoistValues(CurveMember safJoist, ref double A, ref double h, ref double b, ref bool isRectangle, ref double It, ref double Iz, ref double Iy)
		{
			A = 0.0;
			h = 0.0;
			b = 0.0;
			It = 0.0;
			Iz = 0.0;
			Iy = 0.0;
			isRectangle = false;
			if (safJoist.CrossSection.Type != CrossSectionType.PARAMETRIC)
			{
				NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safJoist.CrossSection, string.Format(CultureInfo.InvariantCulture, Properties.saf_strings.cs_type_not_supported, (string)safJoist.CrossSection.Type, safJoist.CrossSection.Name));
				return;
			}

			CrossSectionShape shape = safJoist.CrossSection.Shape;
			List<double> parameters = safJoist.CrossSection.Parameters;
			if (shape == CrossSectionShape.RECTANGLE)
			{
				if (parameters.Count < 2)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safJoist.CrossSection, string.Format(Properties.saf_strings.not_enough_params_for_area, safJoist.CrossSection.Name));
					return;
				}
				isRectangle = true;
				h = parameters[0]; // mm
				b = parameters[1]; // mm
				A = h * b;

				Inertia tmp = new Inertia();
				// The Inertia inputs are in meters (mm divided by 1000, or by 2000 for half
				// widths). Multiplying the results by 1e12 turns m^4 back into mm^4.
				tmp.AddWall(b / 2000, 0, b / 2000, h / 1000, b / 1000);
				It = tmp.TotalIx * 1000000000000;
				Iz = tmp.InertiaY * 1000000000000;
				Iy = tmp.InertiaX * 1000000000000;

			}
			else if (shape == CrossSectionShape.T_SECTION)
			{
				if (parameters.Count < 4)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safJoist.CrossSection, string.Format(Properties.saf_strings.not_enough_params_for_area, safJoist.CrossSection.Name));
					return;
				}
				isRectangle = false;
				double height = parameters[0]; // mm
				double flangeWidth = parameters[1]; // mm
				double webWidth = parameters[2]; // mm
				double webHeight = parameters[3]; // mm

				// When the overall height is no larger than the web width and the flange width
				// equals the web height, the height is increased by the web width and the flange
				// width is rounded up to a multiple of 1000. For example, 100, 250, 200 and 250
				// become a height of 300 and a flange width of 1000.
				if (height <= webWidth && flangeWidth == webHeight)
				{
					height += webWidth; // mm
					flangeWidth = Math.Ceiling(flangeWidth/ 1000) * 1000; // mm
				}

				// Source https://en.wikipedia.org/wiki/T-shaped_beam
				double area = flangeWidth * webWidth + webHeight * (height - webWidth);
				// h and b are both set to the side of a square with the same area, so A equals the
				// T-section's area, about 346.4 mm on each side for 120000 mm².
				h = Math.Sqrt(area); // mm
				b = Math.Sqrt(area); // mm
				A = h * b;

				Inertia tmp = new Inertia();
				tmp.AddWall(0, webWidth / 2000, flangeWidth / 1000, webWidth / 2000, webWidth / 1000);
				tmp.AddWall(flangeWidth / 2000, webWidth / 1000, flangeWidth / 2000, height / 1000, webHeight / 1000);
				It = tmp.TotalIx * 1000000000000;
				Iz = tmp.InertiaY * 1000000000000;
				Iy = tmp.InertiaX * 1000000000000;
			}
			else
			{
				NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safJoist.CrossSection, string.Format(Properties.saf_strings.unsupported_cs_shape_area, shape, safJoist.CrossSection.Name));
				return;
			}
			return;
		}
		/// <summary>
		/// Only the first cross-section material is used. The key joins its name with the area
		/// rounded to a whole number, so an area of 70685.8 gives "M_70686". Area is set again on
		/// every call.
		/// </summary>
		private static MaterialSupport GetOrAddSupportMaterial(CurveMember safSupport)
		{
			// Calculate area.
			double area = CalcSupportArea(safSupport);
			SAF.Material safMaterial = safSupport.CrossSection.Materials[0];
			string materialName = $"{safMaterial.Name}_{area:0}";

			// Find or create support material.
			MaterialSupport supportMaterial = (MaterialSupport)Basics.matLists.materialsSupport.Where((mat) => mat.Name == materialName).DefaultIfEmpty().First();
			if (supportMaterial == null)
			{
				if (safSupport.CrossSection.Materials.Count > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safSupport, Properties.saf_strings.multiple_material_xs_not_supported);
				}

				int id = Basics.matLists.materialsSupport.Count + 1;
				if (safMaterial.Type == MaterialType.CONCRETE)
				{
					int concreteType = Array.IndexOf(ConcreteDIN_EN_NA_DE.ConcreteTypeNames, safMaterial.Quality);
					if (concreteType > 0)
					{
						supportMaterial = new MaterialSupportConcreteDIN_EN_NA_DE(id, materialName);
						ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)concreteType;
						((MaterialSupportConcreteDIN_EN_NA_DE)supportMaterial).ConcreteType = type;
						ConcreteDIN_EN_NA_DE.UpdateProps(supportMaterial, type);
					}
					else
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unknown_sup_mat_quality, safMaterial.Quality));
						supportMaterial = new MaterialSupport(id, materialName);
						SetMaterialProperties(supportMaterial, safMaterial);
					}
				}
				else
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unsupported_sup_type, (string)safMaterial.Type));
					supportMaterial = new MaterialSupport(id, materialName);
					SetMaterialProperties(supportMaterial, safMaterial);
				}
				Basics.matLists.materialsSupport.Add(supportMaterial);
			}
			supportMaterial.Area = area;
			return supportMaterial;
		}
		/// <summary>
		/// The key joins the material name with A rounded to a whole number. A reused joist
		/// material is returned as it is. Nothing is updated, unlike the other lookups.
		/// </summary>
		private static MaterialJoist GetOrAddJoistMaterial(CurveMember safJoist)
		{
			// Calculate dimensions.
			double A = 0.0;
			double h = 0.0;
			double b = 0.0;
			bool isRectangle = false;
			double It = 0.0;
			double Iz = 0.0;
			double Iy = 0.0;
			CalcJoistValues(safJoist, ref A, ref h, ref b, ref isRectangle, ref It, ref Iz, ref Iy);

			SAF.Material safMaterial = safJoist.CrossSection.Materials[0];

			string materialName = $"{safMaterial.Name}_{A:0}";

			MaterialJoist joistMaterial = (MaterialJoist)Basics.matLists.materialsJoist.Where((mat) => mat.Name == materialName).DefaultIfEmpty().First();
			if (joistMaterial == null)
			{
				if (safJoist.CrossSection.Materials.Count > 1)
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safJoist, Properties.saf_strings.multiple_material_xs_not_supported);
				}

				int id = Basics.matLists.materialsJoist.Count + 1;
				// A standard concrete joist needs both a concrete material and a rectangular
				// section. A concrete T-section goes to the arbitrary branch and logs the
				// unsupported-type message.
				if (safMaterial.Type == MaterialType.CONCRETE && isRectangle)
				{
					int concreteType = Array.IndexOf(ConcreteDIN_EN_NA_DE.ConcreteTypeNames, safMaterial.Quality);
					if (concreteType > 0)
					{
						joistMaterial = new MaterialJoistConcreteDIN_EN_NA_DE(id, materialName);
						ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)concreteType;
						((MaterialJoistConcreteDIN_EN_NA_DE)joistMaterial).ConcreteType = type;
						ConcreteDIN_EN_NA_DE.UpdateProps(joistMaterial, type);
						// The casts truncate, so h = 299.9 mm gives D0 = 299.
						joistMaterial.D0 = (int)h;
						joistMaterial.B0 = (int)b;
						joistMaterial.JoistType = 1; // trapezoidal (to really limit it to rectangles)
					}
					else
					{
						NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unknown_joist_mat_quality, safMaterial.Quality));
						joistMaterial = new MaterialJoistArbitrary(id, materialName);
						joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche] = A;
						joistMaterial.JoistType = 1; // trapezoidal (to really limit it to rectangles)
						SetMaterialProperties(joistMaterial, safMaterial);
						// Inertia values are written only when CalcJoistValues found real
						// dimensions. If it did not, h and b are still 0 from the reset.
						if (h != 0 && b != 0)
						{
							joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = It;
							joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = Iz;
							joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = Iy;
						}
					}
				}
				else
				{
					NLogLogger_Ext.LogSafEvent(Log, LogLevel.Warn, safMaterial, string.Format(Properties.saf_strings.unsupported_joist_type, (string)safMaterial.Type));
					joistMaterial = new MaterialJoistArbitrary(id, materialName);
					joistMaterial.JoistType = 1; // trapezoidal (to really limit it to rectangles)
					joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querschnittsflaeche] = A;
					SetMaterialProperties(joistMaterial, safMaterial);
					if (h != 0 && b != 0)
					{
						joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = It;
						joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = Iz;
						joistMaterial[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = Iy;
					}
				}
				Basics.matLists.materialsJoist.Add(joistMaterial);
			}
			return joistMaterial;
		}

		/// <summary>
		/// Copies four SAF values into the material's indexer: the elastic modulus, Poisson's
		/// ratio, unit mass and thermal expansion coefficient. Each is keyed by its untranslated
		/// property name.
		/// </summary>
		private static void SetMaterialProperties(Material material, SAF.Material safMaterial)
		{
			material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = safMaterial.EModulus;
			material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = safMaterial.PoissonCoeff;
			material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = safMaterial.UnitMass;
			material[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = safMaterial.ThermalExpansion;
		}
	}
}
