/*
 * Turns the floors of a Building into a mesh-preparation model of slab outlines, hole outlines,
 * wall and joist polylines and support points, and then inserts points so that touching or
 * crossing elements share nodes. LoadData clears the model and builds one _floor per building
 * floor through add_floor. CheckFloors must follow it: it runs check_* passes in which a point of
 * one element lying within distanceLimit of another element's segment is inserted into that
 * segment, mostly through PolyInsertPoint so an existing nearby coordinate is reused. CheckFloors
 * also makes storey heights cumulative, copies upper walls and supports down one storey and splits
 * long edges with dividePoly. The polygon merge, difference and border helpers and the XML save
 * and load stand apart from that pipeline.
 */
using System;
using static ZALRINIX.EqGeometriesBasics;

namespace ZALRINIX
{
	public class PrepareMesh_v2
	{
		/// <summary>
		/// The callback is left out of XML. Both constructors set it, falling back to EmptyMessage,
		/// so the Message(...) calls in LoadData, CheckFloors and intersect need no null check.
		/// This also holds after ReadFromFile, since deserialization goes through the parameterless
		/// constructor.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public EasyFEMCalc.MsgHandler Message;
		public delegate void MsgHandler(string msg);

		/// <summary>
		/// No-op handler installed when no callback is supplied; it discards every progress text.
		/// </summary>
		public void EmptyMessage(string msg)
		{
		}

		/// <summary>
		/// Source building, kept out of XML. It is null after the parameterless constructor or
		/// ReadFromFile, and LoadData and CheckFloors dereference it, so it must be assigned first.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Building build
		{
			get { return b; }
			set { b = value; }
		}

		private Building b;

		public float netWidth
		{
			get { return _netWidth; }
			set { _netWidth = value; }
		}

		/// <summary>
		/// Upper bound for edge length in dividePoly and the starting point of divide_walls'
		/// search. The setter caps values above 100, so 150 is stored as 100; zero and negative
		/// values are stored unchanged.
		/// </summary>
		public float maxWallSize
		{
			get { return _maxWallSize; }
			set
			{
				_maxWallSize = value;
				if (_maxWallSize > 100.0f)
					_maxWallSize = 100.0f;
			}
		}

		/// <summary>
		/// Segment count divide_walls aims for per wall when useAutoElemNr is true; the default 4
		/// means at least 5 polyline points.
		/// </summary>
		public int minWallElements
		{
			get { return _minElemNr; }
			set { _minElemNr = value; }
		}

		/// <summary>
		/// When false, divide_walls divides every wall only at maxWallSize and ignores
		/// minWallElements.
		/// </summary>
		public bool useAutoElemNr
		{
			get { return _useAutoElemNr; }
			set { _useAutoElemNr = value; }
		}


		public int minHeightElements
		{
			get { return _minHeightElemNr; }
			set { _minHeightElemNr = value; }
		}

		public bool useAutoHeightElemNr
		{
			get { return _useAutoHeightElemNr; }
			set { _useAutoHeightElemNr = value; }
		}


		public double bottomTopRowHeight
		{
			get { return _bottomTopRowHeight; }
			set { _bottomTopRowHeight = value; }
		}

		public bool useFixedBottomTopRowHeight
		{
			get { return _useFixedBottomTopRowHeight; }
			set { _useFixedBottomTopRowHeight = value; }
		}


	    /// <summary>
	    /// Read in add_floor to pick each wall's mesh mode: Linear makes all walls surfaces, while
	    /// the other modes treat masonry and concrete walls differently.
	    /// </summary>
	    public CalcMode calcMode;
		private float _netWidth = 50.0f;
		private float _maxWallSize = 100.0f;

		private int _minElemNr = 4;
		private bool _useAutoElemNr = true;

		private int _minHeightElemNr = 5;
		private bool _useAutoHeightElemNr = true;

		private double _bottomTopRowHeight = 25;
		private bool _useFixedBottomTopRowHeight = true;


		/// <summary>
		/// Public read/write, so XmlSerializer writes and restores the prepared model together with
		/// the settings; it returns the same object that LoadData and CheckFloors fill.
		/// </summary>
		public PrepareMesh_v2._building preparedBuilding
		{
			get { return building; }
			set { building = value; }
		}

		/// <summary>
		/// Midpoint written to the ref arguments, e.g. (0,0) and (4,2) give (2,1).
		/// </summary>
		public void middle(float x1, float y1, float x2, float y2, ref float x, ref float y)
		{
			x = x1 + (x2 - x1) / 2;
			y = y1 + (y2 - y1) / 2;
		}

		public WallCouplingMode concreteWallCouplingMode = WallCouplingMode.Flexible;
	    /// <summary>
	    /// Only the two slab coupling fields are read in this class, in add_floor.
	    /// concreteSlabCouplingMode has no initializer, so it starts at the enum's default value.
	    /// Masonry walls outside Linear mode get Flexible regardless of masonrySlabCouplingMode.
	    /// </summary>
	    public SlabCouplingMode concreteSlabCouplingMode;
	    public SlabCouplingMode masonrySlabCouplingMode = SlabCouplingMode.Flexible;
	    public WallCouplingMode masonryWallCouplingMode = WallCouplingMode.Flexible;
	    public WallCouplingMode masonryConcreteWallCouplingMode = WallCouplingMode.Flexible;
	    public bool useFlexibleBearing = true;
			
		public enum CheckState
		{
			Ok,
			Warning,
			Error
		}

		/// <summary>
		/// Starts at Error. LoadData sets Ok or Warning from checkWallLength, and CheckFloors sets
		/// Error again when any step throws, so the value reflects the last run.
		/// </summary>
		public CheckState wallLengthCheck = CheckState.Error;

		/// <summary>
		/// Finds the shortest length among walls, slab edges and opening edges, starting from the
		/// first wall's length or from 1000 when floor 0 has no wall. Slab and opening edges are
		/// taken as open chains, so the closing edge from the last point back to the first is not
		/// measured.
		/// </summary>
		private bool checkWallLength()
		{
			float minValue = 1000.0f;
			if (b.floors.Count > 0 && b.floors[0].walls.Count > 0)
			{
				minValue = distance(new System.Drawing.PointF((float) b.floors[0].walls[0].X1, (float) b.floors[0].walls[0].Y1),
				                    new System.Drawing.PointF((float) b.floors[0].walls[0].X2, (float) b.floors[0].walls[0].Y2));
			}

			// With SingleFloorPlan only floor 0 is measured, because add_floor builds every storey
			// from that floor's geometry.
			int floorcount = 1;
			if (!b.SingleFloorPlan)
				floorcount = b.floors.Count;
			for (int i = 0; i < floorcount; i++)
			{
				for (int j = 0; j < b.floors[i].walls.Count; j++)
				{
					float curValue =
						distance(new System.Drawing.PointF((float) b.floors[i].walls[j].X1, (float) b.floors[i].walls[j].Y1),
						         new System.Drawing.PointF((float) b.floors[i].walls[j].X2, (float) b.floors[i].walls[j].Y2));
					if (curValue < minValue)
						minValue = curValue;
				}
				for (int j = 0; j < b.floors[i].slab.edgePolygon.Count - 1; j++)
				{
					float curValue = distance(b.floors[i].slab.edgePolygon[j], b.floors[i].slab.edgePolygon[j + 1]);
					if (curValue < minValue)
						minValue = curValue;
				}
				for (int o = 0; o < b.floors[i].slab.openings.Count; o++)
				{
					for (int j = 0; j < b.floors[i].slab.openings[o].Count - 1; j++)
					{
						float curValue = distance(b.floors[i].slab.openings[o][j], b.floors[i].slab.openings[o][j + 1]);
						if (curValue < minValue)
							minValue = curValue;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Euclidean distance with exact shortcuts: equal points give 0, and axis-aligned pairs
		/// give the plain coordinate difference, e.g. (1,2) to (1,7) is 5. The pair (0,0) to (3,4)
		/// goes through the square root and also gives 5.
		/// </summary>
		public float distance(System.Drawing.PointF p1, System.Drawing.PointF p2)
		{
			if (p1 == p2)
				return 0.0f;
			if (p1.X == p2.X)
				return Math.Abs(p1.Y - p2.Y);
			if (p1.Y == p2.Y)
				return Math.Abs(p1.X - p2.X);

			return (float) Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
		}

		/// <summary>
		/// Builds the _floor for storey nr and appends it to building.floors, so calls must run in
		/// ascending nr to keep the list index equal to floornr. With SingleFloorPlan all storeys
		/// copy floor 0's walls, supports, joists, slab and openings but keep their own floornr.
		/// height and abs_height both start as the storey height; CheckFloors later makes
		/// abs_height cumulative.
		/// </summary>
		private void add_floor(int nr)
		{
			PrepareMesh_v2._floor f = new PrepareMesh_v2._floor();

			Floor ff = null;
			if (b.SingleFloorPlan)
				ff = b.floors[0];
			else
				ff = b.floors[nr];

			f.height = ff.Height;
			f.abs_height = ff.Height;
			f.nrwalls = ff.walls.Count;
			f.floornr = nr;
			f.nrsupports = ff.supports.Count;
			f.nrjoists = ff.joists.Count;
			PrepareMesh_v2._slab slab = new PrepareMesh_v2._slab();
			slab.floornr = nr;
			// Only the top storey is flagged as roof. Its material is read from b.floors[nr]
			// itself rather than from ff, so with SingleFloorPlan the roof slab still gets its own
			// storey's material.
			if (nr == b.floors.Count - 1)
			{
				slab.isRoof = true;
				slab.material_id = b.floors[nr].slab.MaterialType;
			}
			else
			{
				slab.isRoof = false;
				slab.material_id = ff.slab.MaterialType;
			}

			// PointF is a value type, so the points are copied into a new polygon, and later
			// insertions into slab.poly leave the building's edge polygon unchanged.
			for (int i = 0; i < ff.slab.edgePolygon.Count; i++)
				slab.poly.Add(ff.slab.edgePolygon[i]);
			f.slab = slab;

			for (int i = 0; i < ff.supports.Count; i++)
			{
				PrepareMesh_v2._support s = new PrepareMesh_v2._support();
				s.point.X = (float) ff.supports[i].X;
				s.point.Y = (float) ff.supports[i].Y;
				s.floornr = nr;
				s.supportnr = i;
				s.material_id = ff.supports[i].MaterialType;
				// Rigid support materials get SupportMeshMode.Mesh; all others keep the enum's
				// default. The rigid DIN concrete type satisfies both tests and so gets both the
				// mesh mode and skipStaticSupport.
				if (ff.supports[i].Material is MaterialSupportRigid || 
				    ff.supports[i].Material is MaterialSupportConcreteDIN_EN_NA_DERigid)
				{
					s.meshMode = SupportMeshMode.Mesh;
				}
				if (ff.supports[i].Material is MaterialSupportConcreteDIN_EN_NA_DE ||
				    ff.supports[i].Material is MaterialSupportConcreteDIN_EN_NA_DERigid)
				{
					s.skipStaticSupport = true;
				}

				f.supports.Add(s);
			}

			for (int i = 0; i < ff.walls.Count; i++)
			{
				// calcLine is called before the X1s, Y1s, X2s and Y2s values are read for the
				// polyline.
				ff.walls[i].calcLine();
				// In Linear mode every wall is a surface. Its polyline runs from the start point
				// through the extraPoints in order to the end point. Walls of materials other than
				// the two tested keep the default slab coupling.
				if (calcMode == CalcMode.Linear)
				{
					PrepareMesh_v2._wall w = new PrepareMesh_v2._wall();
					w.wallMeshMode = WallMeshMode.Surface;

				    if (ff.walls[i].Material is MaterialCommonMasonryDIN_EN)
				        w.slabCouplingMode = masonrySlabCouplingMode;
                    else if (ff.walls[i].Material is MaterialWallConcreteArbitrary)
				        w.slabCouplingMode = concreteSlabCouplingMode;

					w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X1s, (float) ff.walls[i].Y1s));
					foreach (PointD p in ff.walls[i].extraPoints)
					{
						w.poly.Add(new System.Drawing.PointF((float) p.X, (float) p.Y));
					}
					w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X2s, (float) ff.walls[i].Y2s));
					w.floornr = nr;
					w.wallnr = i;
					w.material_id = ff.walls[i].MaterialType;
					w.wallLength = ff.walls[i].Length;
					w.newlength = w.wallLength;

					f.walls.Add(w);
				}
				else
				{
					// In the other modes masonry walls get Flexible slab coupling and a spring
					// (SimpleNonLinear) or macro-element (NonLinear) mesh mode, while concrete
					// walls are surfaces with concreteSlabCouplingMode. A wall matching neither
					// material, or a masonry wall in any other mode, is still added but keeps an
					// empty polyline, so the segment loops later in this class do not visit it.
					PrepareMesh_v2._wall w = new PrepareMesh_v2._wall();

                    if (ff.walls[i].Material is MaterialCommonMasonryDIN_EN)
					{
					    w.slabCouplingMode = SlabCouplingMode.Flexible;
					    if (calcMode == CalcMode.SimpleNonLinear)
					    {
					        w.wallMeshMode = WallMeshMode.SurfaceWithSpring;
					        w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X1s, (float) ff.walls[i].Y1s));
					        foreach (PointD p in ff.walls[i].extraPoints)
					        {
					            w.poly.Add(new System.Drawing.PointF((float) p.X, (float) p.Y));
					        }
					        w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X2s, (float) ff.walls[i].Y2s));
					    }
					    else if (calcMode == CalcMode.NonLinear)
					    {
					        w.wallMeshMode = WallMeshMode.MakroElement;

					        w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X1s, (float) ff.walls[i].Y1s));
					        foreach (PointD p in ff.walls[i].extraPoints)
					        {
					            w.poly.Add(new System.Drawing.PointF((float) p.X, (float) p.Y));
					        }
					        w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X2s, (float) ff.walls[i].Y2s));

                            {
                                {
                                    {
                                        // The midpoint comes from the X1..Y2 coordinates, not from
                                        // the s-coordinates used for the polyline. PolyAddPoint
                                        // puts it into the segment it lies closest to unless a
                                        // point within distanceLimit already exists; a two-point
                                        // wall gets it at index 1. midPoint keeps the value even
                                        // when the insertion is skipped.
                                        float mx = 0, my = 0;
                                        middle((float)ff.walls[i].X1, (float)ff.walls[i].Y1, (float)ff.walls[i].X2, (float)ff.walls[i].Y2, ref mx, ref my);
                                        PolyAddPoint(ref w.poly, new System.Drawing.PointF(mx, my));
                                        w.midPoint = new System.Drawing.PointF(mx, my);
                                    }
                                }
					        }
					    }
					}
                    else if (ff.walls[i].Material is MaterialWallConcreteArbitrary)
                    {
                        w.wallMeshMode = WallMeshMode.Surface;
                        w.slabCouplingMode = concreteSlabCouplingMode;

					    w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X1s, (float) ff.walls[i].Y1s));
					    foreach (PointD p in ff.walls[i].extraPoints)
					    {
					        w.poly.Add(new System.Drawing.PointF((float) p.X, (float) p.Y));
					    }
					    w.poly.Add(new System.Drawing.PointF((float) ff.walls[i].X2s, (float) ff.walls[i].Y2s));
					}

					w.floornr = nr;
					w.wallnr = i;
					w.material_id = ff.walls[i].MaterialType;
					w.wallLength = ff.walls[i].Length;
					w.newlength = w.wallLength;

					f.walls.Add(w);
				}
			}

			// Joists become two-point polylines from the s-coordinates; orgwidth stores the joist
			// length, and newlength stays 0 here.
			for (int i = 0; i < ff.joists.Count; i++)
			{
				ff.joists[i].calcLine();
				PrepareMesh_v2._joist j = new PrepareMesh_v2._joist();
				j.poly.Add(new System.Drawing.PointF((float) ff.joists[i].X1s, (float) ff.joists[i].Y1s));
				j.poly.Add(new System.Drawing.PointF((float) ff.joists[i].X2s, (float) ff.joists[i].Y2s));
				j.floornr = nr;
				j.joistnr = i;
				j.material_id = ff.joists[i].MaterialType;
				j.orgwidth = ff.joists[i].Length;

				f.joists.Add(j);
			}

			// Openings are copied point by point into holes numbered by their index in the slab's
			// opening list.
			for (int i = 0; i < ff.slab.openings.Count; i++)
			{
				PrepareMesh_v2._hole h = new PrepareMesh_v2._hole();
				for (int j = 0; j < ff.slab.openings[i].Count; j++)
					h.poly.Add(ff.slab.openings[i][j]);
				h.floornr = nr;
				h.holenr = i;
				f.holes.Add(h);
			}

			building.floors.Add(f);
		}

		/// <summary>
		/// Plain public-field classes, so XmlSerializer can write the whole model through
		/// preparedBuilding.
		/// </summary>
		public class _slab
		{
			public int floornr;
			public int material_id;
			public bool isRoof;
			public Polygon poly = new Polygon();
		}

		/// <summary>
		/// add_floor sets newlength equal to wallLength; makroProfileNumber stays -1 here, and
		/// midPoint is set only for macro-element walls.
		/// </summary>
		public class _wall
		{
			public int floornr;
			public int wallnr;
			public int material_id;
			public double wallLength;
			public double newlength;
			public WallMeshMode wallMeshMode;
		    public SlabCouplingMode slabCouplingMode;
			public Polygon poly = new Polygon();
			public System.Drawing.PointF midPoint = new System.Drawing.PointF(0, 0);
		    public int makroProfileNumber = -1;
		}

		/// <summary>
		/// poly grows as intersections and division points are inserted; eleNumbers starts empty.
		/// </summary>
		public class _joist
		{
			public int floornr;
			public int joistnr;
			public int material_id;
			public double orgwidth;
			public double newlength;
			public Polygon poly = new Polygon();
			public System.Collections.Generic.List<int> eleNumbers = new System.Collections.Generic.List<int>();
		}

		/// <summary>
		/// point is copied from the support's coordinates; meshMode and skipStaticSupport come from
		/// the support material in add_floor.
		/// </summary>
		public class _support
		{
			public System.Drawing.PointF point;
			public int floornr;
			public int supportnr;
			public int material_id;
			public SupportMeshMode meshMode;
			public bool skipStaticSupport;
		}

		public class _hole
		{
			public int floornr;
			public int holenr;
			public Polygon poly = new Polygon();
		}

		/// <summary>
		/// nrwalls, nrsupports and nrjoists are the counts from the source floor, so they stay
		/// fixed when push_walls and push_supports append items from the storey above.
		/// </summary>
		public class _floor
		{
			public double height;
			public double abs_height;
			public int floornr;
			public PrepareMesh_v2._slab slab = new PrepareMesh_v2._slab();
			public System.Collections.Generic.List<PrepareMesh_v2._wall> walls = new System.Collections.Generic.List<PrepareMesh_v2._wall>();
			public System.Collections.Generic.List<PrepareMesh_v2._joist> joists = new System.Collections.Generic.List<PrepareMesh_v2._joist>();
			public System.Collections.Generic.List<PrepareMesh_v2._support> supports = new System.Collections.Generic.List<PrepareMesh_v2._support>();
			public System.Collections.Generic.List<PrepareMesh_v2._hole> holes = new System.Collections.Generic.List<PrepareMesh_v2._hole>();
			public int nrwalls, nrsupports, nrjoists;
		}

		public class _building
		{
			public System.Collections.Generic.List<PrepareMesh_v2._floor> floors = new System.Collections.Generic.List<PrepareMesh_v2._floor>();
		}

		private PrepareMesh_v2._building building = new PrepareMesh_v2._building();


        /// <summary>
        /// Tolerance for treating two points as the same or a point as lying on a segment.
        /// PolyContainsPoint, GetExistingPolyPoint, PolyInsertPoint and pointsIdentical compare X
        /// and Y separately, so points 0.08 apart on both axes match although their true distance
        /// is about 0.113.
        /// </summary>
        private double _distanceLimit = 0.09;
		public double distanceLimit
        {
            get { return _distanceLimit; }
            set { _distanceLimit = value; }
        }

		/// <summary>
		/// Distance from p1 to the segment g1-g2. For a horizontal segment, a point within its X
		/// span gets the vertical offset: g (0,0)-(10,0) and p (4,3) give 3, while p (12,3) gets
		/// its distance to (10,0), about 3.606. Equal g1 and g2 fall into this branch and give the
		/// point-to-point distance.
		/// </summary>
		public float distance(System.Drawing.PointF g1, System.Drawing.PointF g2, System.Drawing.PointF p1)
		{
			if (g1.Y == g2.Y)
			{
				float parMin=0, parMax = 0;
				System.Drawing.PointF minP=new System.Drawing.PointF(), maxP = new System.Drawing.PointF();
				if (g1.X < g2.X)
				{
					parMin = g1.X;
					parMax = g2.X;
					minP = g1; maxP = g2;
				}
				else
				{
					parMin = g2.X;
					parMax = g1.X;
					minP = g2; maxP = g1;
				}

				if (parMin <= p1.X && p1.X <= parMax)
					return (float)Math.Abs(p1.Y - g1.Y); // dann ist es einfach die Hoehendifferenz

				if (p1.X > maxP.X) 
					return distance(maxP, p1);
				return distance(minP, p1);
			}
			if (g1.X == g2.X)
			{
				float parMin = 0, parMax = 0;
				System.Drawing.PointF minP = new System.Drawing.PointF(), maxP = new System.Drawing.PointF();
				if (g1.Y < g2.Y)
				{
					parMin = g1.Y;
					parMax = g2.Y;
					minP = g1;
					maxP = g2;
				}
				else
				{
					parMin = g2.Y;
					parMax = g1.Y;
					minP = g2;
					maxP = g1;
				}

				if (parMin <= p1.Y && p1.Y <= parMax)
					return (float)Math.Abs(g1.X - p1.X); // dann ist es einfach die Breitendifferenz

				if (p1.Y > maxP.Y)
					return distance(maxP, p1);
				return distance(minP, p1);
			}
			// Slanted case: the foot of the perpendicular is where the segment's line (slope m)
			// crosses the line through p1 with slope -1/m. For g (0,0)-(4,4) and p (0,4): m=1,
			// n=0, msenk=-1, nsenk=4, so the foot is (2,2). It lies inside the X range, so the
			// result is about 2.828; a foot outside the range yields the nearer endpoint's
			// distance instead.
			float m = (g2.Y - g1.Y) / (g2.X - g1.X);
			float n = g1.Y - m * g1.X;
			float msenk = -1 / m;
			float nsenk = p1.Y - msenk * p1.X;
			System.Drawing.PointF s = new System.Drawing.PointF();

			s.X = (nsenk - n) / (m - msenk); // Schnitt der senkrechten Geraden mit der Hypotenuse
			s.Y = s.X * m + n;

			float minpar = 0, maxpar = 0;
			if (g1.X < g2.X)
			{ minpar = g1.X; maxpar = g2.X; }
			else
			{ minpar = g2.X; maxpar = g1.X; }

			if (minpar <= s.X && s.X <= maxpar)
				return distance(p1, s);

			float minlength = 0;
			float first = distance(g1, p1);
			float second = distance(g2, p1);
			minlength = first;
			if (minlength > second)
				minlength = second;

			return minlength;
		}

		/// <summary>
		/// Tests p against the segment poly[0]-poly[1] only; every caller builds a fresh two-point
		/// polygon for each edge. The test is strict, so a point exactly distanceLimit away is not
		/// on the border. The polygon needs at least two points.
		/// </summary>
		public bool OnBorder(Polygon poly, System.Drawing.PointF p)
		{
			if (distance(poly[0], poly[1], p) < _distanceLimit)
				return true;
			return false;
		}

		/// <summary>
		/// Inserts at a given index unless a point within distanceLimit is already present;
		/// PolyHasBorderMerge uses it.
		/// </summary>
		private void PolyAddPoint(ref Polygon poly, System.Drawing.PointF p, int index)
		{
			if (!PolyContainsPoint(poly, p))
				poly.Insert(index, p);
		}


		/// <summary>
		/// For each support of f1, walks the closed slab outline of f, including the edge from the
		/// last point back to the first. The support is inserted after the start of the first edge
		/// it lies on. The break matters because the insertion shifts later indices. The outline
		/// needs at least two points, since poly[1] is read when j is 0.
		/// </summary>
		private void check_supports_slab(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Support auf dem Rand der Decke liegt
			// wenn ja, wird der Mittelpunkt hinzugefügt
			for (int i = 0; i < f1.supports.Count; i++)
			{
				for (int j = 0; j < f.slab.poly.Count; j++)
				{
					Polygon p = new Polygon();
					if (j == 0)
					{
						p.Add(f.slab.poly[j]); p.Add(f.slab.poly[j+1]);
					}
					else if (j < f.slab.poly.Count - 1)
					{
						p.Add(f.slab.poly[j]); p.Add(f.slab.poly[j+1]);						
					}
					else if (j == f.slab.poly.Count-1)
					{
						p.Add(f.slab.poly[j]); p.Add(f.slab.poly[0]);						
					}
					if (OnBorder(p, f1.supports[i].point))
					{
						PolyInsertPoint(f.slab.poly, f1.supports[i].point, j + 1, f);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Same as check_supports_slab for every closed hole outline of f. The break ends only the
		/// current hole, so one support can be added to several holes.
		/// </summary>
		private void check_supports_holes(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Support auf einem Loch-Rand liegt
			// wenn ja, wird der Mittelpunkt hinzugefügt
			for (int i = 0; i < f1.supports.Count; i++)
			{
				for (int j = 0; j < f.holes.Count; j++)
				{
					for (int k = 0; k < f.holes[j].poly.Count; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.holes[j].poly[k]); p.Add(f.holes[j].poly[k + 1]);
						}
						else if (k < f.holes[j].poly.Count - 1)
						{
							p.Add(f.holes[j].poly[k]); p.Add(f.holes[j].poly[k + 1]);
						}
						else if (k == f.holes[j].poly.Count - 1)
						{
							p.Add(f.holes[j].poly[k]); p.Add(f.holes[j].poly[0]);
						}
						if (OnBorder(p, f1.supports[i].point))
						{
							PolyInsertPoint(f.holes[j].poly, f1.supports[i].point, k + 1, f);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Joists are open polylines, so no closing edge is tested; the break ends only the current
		/// joist.
		/// </summary>
		private void check_supports_joists(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Support auf einem Träger liegt
			// wenn ja, wird der Mittelpunkt hinzugefügt
			for (int i = 0; i < f1.supports.Count; i++)
			{
				for (int j = 0; j < f.joists.Count; j++)
				{
					for (int k = 0; k < f.joists[j].poly.Count-1; k++)
					{
						Polygon p = new Polygon();
						p.Add(f.joists[j].poly[k]); p.Add(f.joists[j].poly[k + 1]);

						if (OnBorder(p, f1.supports[i].point))
						{
							PolyInsertPoint(f.joists[j].poly, f1.supports[i].point, k + 1, f);
							break;
						}
					}
				}
			}
		}


		/// <summary>
		/// Every point of every wall of f1, ends and interior points alike, is tested against the
		/// closed slab outline of f and added at the first edge it lies on.
		/// </summary>
		private void check_walls_slab(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Wandpunkt auf dem Rand der Decke liegt
			// wenn ja, wird der Wandpunkt hinzugefügt
			for (int i = 0; i < f1.walls.Count; i++)
			{
				for (int j = 0; j < f1.walls[i].poly.Count; j++)
				{
					for (int k = 0; k < f.slab.poly.Count; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[k+1]);
						}
						else if (k < f.slab.poly.Count - 1)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[k+1]);						
						}
						else if (k == f.slab.poly.Count-1)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[0]);						
						}
						if (OnBorder(p, f1.walls[i].poly[j]))
						{
							PolyInsertPoint(f.slab.poly,f1.walls[i].poly[j],k+1, f);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same as check_walls_slab for the points of each joist.
		/// </summary>
		private void check_joists_slab(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Trägerpunkt auf dem Rand der Decke liegt
			// wenn ja, wird der Trägerpunkt hinzugefügt
			for (int i = 0; i < f1.joists.Count; i++)
			{
				for (int j = 0; j < f1.joists[i].poly.Count; j++)
				{
					for (int k = 0; k < f.slab.poly.Count; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[k + 1]);
						}
						else if (k < f.slab.poly.Count - 1)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[k + 1]);
						}
						else if (k == f.slab.poly.Count - 1)
						{
							p.Add(f.slab.poly[k]); p.Add(f.slab.poly[0]);
						}
						if (OnBorder(p, f1.joists[i].poly[j]))
						{
							PolyInsertPoint(f.slab.poly, f1.joists[i].poly[j], k + 1, f);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Loops over wall segments and tests both ends, so interior wall points are tested twice.
		/// The second attempt does nothing because PolyInsertPoint skips points the hole already
		/// has. Each hole needs at least two points.
		/// </summary>
		private void check_walls_holes(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Wandpunkt auf dem Loch-Rand liegt
			// wenn ja, wird der Wandpunkt hinzugefügt
			for (int i = 0; i < f1.walls.Count; i++)
				for (int k = 0; k < f.holes.Count; k++)
					for (int j = 0; j < f1.walls[i].poly.Count - 1; j++)
					{
						for (int m = 0; m < f.holes[k].poly.Count; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m < f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m == f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[0]);
							}
							if (OnBorder(p, f1.walls[i].poly[j]))
							{
								PolyInsertPoint(f.holes[k].poly, f1.walls[i].poly[j], m + 1, f);
								break;
							}
						}


						for (int m = 0; m < f.holes[k].poly.Count; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m < f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m == f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[0]);
							}
							if (OnBorder(p, f1.walls[i].poly[j+1]))
							{
								PolyInsertPoint(f.holes[k].poly, f1.walls[i].poly[j+1], m + 1, f);
								break;
							}
						}
					}
		}

		/// <summary>
		/// Same pattern as check_walls_holes for joist points.
		/// </summary>
		private void check_joists_holes(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Trägerpunkt auf dem Loch-Rand liegt
			// wenn ja, wird der Trägerpunkt hinzugefügt
			for (int i = 0; i < f1.joists.Count; i++)
				for (int k = 0; k < f.holes.Count; k++)
					for (int j = 0; j < f1.joists[i].poly.Count - 1; j++)
					{
						for (int m = 0; m < f.holes[k].poly.Count; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m < f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m == f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[0]);
							}
							if (OnBorder(p, f1.joists[i].poly[j]))
							{
								PolyInsertPoint(f.holes[k].poly, f1.joists[i].poly[j], m + 1, f);
								break;
							}
						}

						for (int m = 0; m < f.holes[k].poly.Count; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m < f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[m + 1]);
							}
							else if (m == f.holes[k].poly.Count - 1)
							{
								p.Add(f.holes[k].poly[m]); p.Add(f.holes[k].poly[0]);
							}
							if (OnBorder(p, f1.joists[i].poly[j + 1]))
							{
								PolyInsertPoint(f.holes[k].poly, f1.joists[i].poly[j + 1], m + 1, f);
								break;
							}
						}
					}
		}

		/// <summary>
		/// Crossing point of the infinite lines through g1-g2 and k1-k2, not limited to the
		/// segments. When one line is vertical, its X is put into the other line's equation, e.g. g
		/// (2,0)-(2,5) with k (0,0)-(4,4) gives (2,2).
		/// </summary>
		public System.Drawing.PointF intersect(System.Drawing.PointF g1, System.Drawing.PointF g2, System.Drawing.PointF k1, System.Drawing.PointF k2)
		{
			float m1 = 0.0f, m2 = 0.0f; // Steigungen der Geraden
			float n1 = 0.0f, n2 = 0.0f; // Schnittpunkt mit der Y-Achse
			System.Drawing.PointF s = new System.Drawing.PointF();
			if (g1.X == g2.X)
			{ // Fall 1: parallel zur Y-Achse laufende Strecke
				m2 = (k2.Y - k1.Y) / (k2.X - k1.X);
				n2 = k1.Y - m2 * k1.X;

				s.X = g1.X;
				s.Y = (m2 * g1.X) + n2;

				return s;
			}
			if (k1.X == k2.X)
			{ // Fall 2: zweite Strecke läuft parallel zur Y-Achse
				m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
				n1 = g1.Y - m1 * g1.X;

				s.X = k1.X;
				s.Y = (m1 * k1.X) + n1;

				return s;
			}
			{
				// General case: for g (0,0)-(4,4) and k (0,4)-(4,0), m1=1, m2=-1, n1=0 and n2=4,
				// so x=(4-0)/(1+1)=2 and y=2. Parallel lines make m1-m2 zero; a NaN X is reported
				// through Message and still returned.
				m1 = (g2.Y - g1.Y) / (g2.X - g1.X);
				m2 = (k2.Y - k1.Y) / (k2.X - k1.X);

				n1 = g1.Y - m1 * g1.X;
				n2 = k1.Y - m2 * k1.X;

				s.X = (n2 - n1) / (m1 - m2);
				s.Y = s.X * m1 + n1;

				if (float.IsNaN(s.X))
				{
					Message("not a number in intersect!");
				}

				return s;
			}
		}

		/// <summary>
		/// True when some point is strictly within distanceLimit on both axes; an empty polygon
		/// gives false.
		/// </summary>
		private bool PolyContainsPoint(Polygon poly, System.Drawing.PointF point)
		{
			foreach (System.Drawing.PointF p in poly)
				if (Math.Abs(p.X - point.X) < distanceLimit && Math.Abs(p.Y - point.Y) < distanceLimit)
					return true;
			return false;
		}

		/// <summary>
		/// Copies the first matching point into exPoint and leaves exPoint unchanged when none
		/// matches, so callers check PolyContainsPoint first.
		/// </summary>
		private void GetExistingPolyPoint(Polygon poly, System.Drawing.PointF point, ref System.Drawing.PointF exPoint)
		{
			foreach (System.Drawing.PointF p in poly)
				if (Math.Abs(p.X - point.X) < distanceLimit && Math.Abs(p.Y - point.Y) < distanceLimit)
				{
					exPoint.X = p.X;
					exPoint.Y = p.Y;
					return;
				}
		}

		/// <summary>
		/// Snaps point to a coordinate already on the floor before inserting. It checks the slab,
		/// each hole, each wall and then each support, and a later match overwrites an earlier one,
		/// so a nearby support wins; joists are not consulted. Example: inserting (5.03, 0) while a
		/// wall of the floor has (5, 0) inserts (5, 0), so both elements share the exact node. The
		/// insert is skipped when the target polygon already holds a point within distanceLimit of
		/// the snapped point.
		/// </summary>
		private void PolyInsertPoint(Polygon poly, System.Drawing.PointF point, int position, PrepareMesh_v2._floor floor)
		{
			System.Drawing.PointF mp = new System.Drawing.PointF(point.X, point.Y);

			if (PolyContainsPoint(floor.slab.poly, point))
				GetExistingPolyPoint(floor.slab.poly, point, ref mp);
			foreach (PrepareMesh_v2._hole h in floor.holes)
				if (PolyContainsPoint(h.poly, point))
					GetExistingPolyPoint(h.poly, point, ref mp);
			foreach (PrepareMesh_v2._wall w in floor.walls)
				if (PolyContainsPoint(w.poly, point))
					GetExistingPolyPoint(w.poly, point, ref mp);
			foreach (PrepareMesh_v2._support s in floor.supports)
				if (Math.Abs(point.X - s.point.X) < distanceLimit && Math.Abs(point.Y - s.point.Y) < distanceLimit)
				{
					mp.X = s.point.X;
					mp.Y = s.point.Y;
				}

			if (!PolyContainsPoint(poly, mp))
				poly.Insert(position, mp);
		}

		/// <summary>
		/// Compares each segment of a wall of f1 with each segment of a wall of f; a wall is not
		/// compared with itself when both floors are the same object. Nothing happens when the two
		/// segments match end for end in either direction, or when f1's wall already holds both
		/// ends of the other segment. Otherwise, ends of the other segment lying on the f1 segment
		/// are inserted into the f1 wall. If neither end lies on it but p1.overlaps(p2) is true,
		/// the line intersection goes into both walls. Loop bounds are reread, so inserted points
		/// are visited too.
		/// </summary>
		private void check_walls_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob sich zwei Wandelemente in einem Stock überlappen
			for (int i = 0; i < f1.walls.Count; i++)
				for (int j = 0; j < f.walls.Count; j++)
				{
					if (i != j || f1 != f)
						for (int n = 0; n < f1.walls[i].poly.Count - 1; n++)
							for (int m = 0; m < f.walls[j].poly.Count - 1; m++)
							{
								Polygon p1 = new Polygon(), p2 = new Polygon();
								p1.Add(f1.walls[i].poly[n]); p1.Add(f1.walls[i].poly[n + 1]);
								p2.Add(f.walls[j].poly[m]); p2.Add(f.walls[j].poly[m + 1]);
								if (!pointsIdentical(p1[0], p2[0]) || !pointsIdentical(p1[1], p2[1]))
									if (!pointsIdentical(p1[1], p2[0]) || !pointsIdentical(p1[0], p2[1]))
										if (!PolyContainsPoint(f1.walls[i].poly, p2[0]) || !PolyContainsPoint(f1.walls[i].poly, p2[1]))
										{
											// When both ends lie on the segment, the second
											// position depends on which side of the first inserted
											// point it falls. Segment (0,0)-(10,0) with other
											// segment (6,0)-(3,0): (6,0) goes in at n+1, giving
											// (0,0),(6,0),(10,0). (3,0) lies on (0,0)-(6,0), so it
											// also goes in at n+1, giving
											// (0,0),(3,0),(6,0),(10,0); an (8,0) would go to n+2.
											if (OnBorder(p1, p2[0]) || OnBorder(p1, p2[1]))
											{
												bool first = false;
												if (OnBorder(p1, p2[0]) && !PolyContainsPoint(f1.walls[i].poly, p2[0]))
												{
													PolyInsertPoint(f1.walls[i].poly, p2[0], n + 1, f1);
													first = true;
												}

												if (!first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.walls[i].poly, p2[1]))
												{
													PolyInsertPoint(f1.walls[i].poly, p2[1], n + 1, f1);

												}
												else if (first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.walls[i].poly, p2[1]))
												{
													Polygon onBorderPoly = new Polygon();
													onBorderPoly.Add(f1.walls[i].poly[n]); onBorderPoly.Add(f1.walls[i].poly[n + 1]);
													if (OnBorder(onBorderPoly, p2[1]))
														PolyInsertPoint(f1.walls[i].poly, p2[1], n + 1, f1);
													else
														PolyInsertPoint(f1.walls[i].poly, p2[1], n + 2, f1);
												}
											}
											else if (p1.overlaps(p2))
											{
												System.Drawing.PointF ints = intersect(p1[0], p1[1], p2[0], p2[1]);
												System.Drawing.PointF exPoint = new System.Drawing.PointF();
												if (!PolyContainsPoint(f1.walls[i].poly, ints))
												{
													PolyInsertPoint(f1.walls[i].poly, ints, n + 1, f1);
												}
												else
													GetExistingPolyPoint(f1.walls[i].poly, ints, ref exPoint);

												if (!PolyContainsPoint(f.walls[j].poly, ints))
													PolyInsertPoint(f.walls[j].poly, ints, m + 1, f);
											}
										}
							}
				}
		}
		/// <summary>
		/// Same algorithm as check_walls_walls, applied to joists.
		/// </summary>
		private void check_joists_joists(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob sich zwei Träger in einem Stock überlappen
			for (int i = 0; i < f1.joists.Count; i++)
				for (int j = 0; j < f.joists.Count; j++)
				{
					if (i != j || f1 != f)
						for (int n = 0; n < f1.joists[i].poly.Count - 1; n++)
							for (int m = 0; m < f.joists[j].poly.Count - 1; m++)
							{
								Polygon p1 = new Polygon(), p2 = new Polygon();
								p1.Add(f1.joists[i].poly[n]); p1.Add(f1.joists[i].poly[n + 1]);
								p2.Add(f.joists[j].poly[m]); p2.Add(f.joists[j].poly[m + 1]);
								if (!pointsIdentical(p1[0], p2[0]) || !pointsIdentical(p1[1], p2[1]))
									if (!pointsIdentical(p1[1], p2[0]) || !pointsIdentical(p1[0], p2[1]))
										if (!PolyContainsPoint(f1.joists[i].poly, p2[0]) || !PolyContainsPoint(f1.joists[i].poly, p2[1]))
										{
											if (OnBorder(p1, p2[0]) || OnBorder(p1, p2[1]))
											{
												bool first = false;
												if (OnBorder(p1, p2[0]) && !PolyContainsPoint(f1.joists[i].poly, p2[0]))
												{
													PolyInsertPoint(f1.joists[i].poly, p2[0], n + 1, f1);
													first = true;
												}

												if (!first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.joists[i].poly, p2[1]))
												{
													PolyInsertPoint(f1.joists[i].poly, p2[1], n + 1, f1);

												}
												else if (first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.joists[i].poly, p2[1]))
												{
													Polygon onBorderPoly = new Polygon();
													onBorderPoly.Add(f1.joists[i].poly[n]); onBorderPoly.Add(f1.joists[i].poly[n + 1]);
													if (OnBorder(onBorderPoly, p2[1]))
														PolyInsertPoint(f1.joists[i].poly, p2[1], n + 1, f1);
													else
														PolyInsertPoint(f1.joists[i].poly, p2[1], n + 2, f1);
												}
											}
											else if (p1.overlaps(p2))
											{
												System.Drawing.PointF ints = intersect(p1[0], p1[1], p2[0], p2[1]);
												System.Drawing.PointF exPoint = new System.Drawing.PointF();
												if (!PolyContainsPoint(f1.joists[i].poly, ints))
												{
													PolyInsertPoint(f1.joists[i].poly, ints, n + 1, f1);
												}
												else
													GetExistingPolyPoint(f1.joists[i].poly, ints, ref exPoint);

												if (!PolyContainsPoint(f.joists[j].poly, ints))
													PolyInsertPoint(f.joists[j].poly, ints, m + 1, f);
											}
										}
							}
				}
		}
		/// <summary>
		/// Same algorithm with joists of f1 against walls of f: end points are inserted only into
		/// the joist, intersections into both. No element is skipped, since the two lists differ.
		/// </summary>
		private void check_joists_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob sich Träger und Wandelemente überlappen
			for (int i = 0; i < f1.joists.Count; i++)
				for (int j = 0; j < f.walls.Count; j++)
				{
						for (int n = 0; n < f1.joists[i].poly.Count - 1; n++)
							for (int m = 0; m < f.walls[j].poly.Count - 1; m++)
							{
								Polygon p1 = new Polygon(), p2 = new Polygon();
								p1.Add(f1.joists[i].poly[n]); p1.Add(f1.joists[i].poly[n + 1]);
								p2.Add(f.walls[j].poly[m]); p2.Add(f.walls[j].poly[m + 1]);
								if (!pointsIdentical(p1[0], p2[0]) || !pointsIdentical(p1[1], p2[1]))
									if (!pointsIdentical(p1[1], p2[0]) || !pointsIdentical(p1[0], p2[1]))
										if (!PolyContainsPoint(f1.joists[i].poly, p2[0]) || !PolyContainsPoint(f1.joists[i].poly, p2[1]))
										{
											if (OnBorder(p1, p2[0]) || OnBorder(p1, p2[1]))
											{
												bool first = false;
												if (OnBorder(p1, p2[0]) && !PolyContainsPoint(f1.joists[i].poly, p2[0]))
												{
													PolyInsertPoint(f1.joists[i].poly, p2[0], n + 1, f1);
													first = true;
												}

												if (!first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.joists[i].poly, p2[1]))
												{
													PolyInsertPoint(f1.joists[i].poly, p2[1], n + 1, f1);
												}
												else if (first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.joists[i].poly, p2[1]))
												{
													Polygon onBorderPoly = new Polygon();
													onBorderPoly.Add(f1.joists[i].poly[n]); onBorderPoly.Add(f1.joists[i].poly[n + 1]);
													if (OnBorder(onBorderPoly, p2[1]))
														PolyInsertPoint(f1.joists[i].poly, p2[1], n + 1, f1);
													else
														PolyInsertPoint(f1.joists[i].poly, p2[1], n + 2, f1);
												}
											}
											else if (p1.overlaps(p2))
											{
												System.Drawing.PointF ints = intersect(p1[0], p1[1], p2[0], p2[1]);
												System.Drawing.PointF exPoint = new System.Drawing.PointF();
												if (!PolyContainsPoint(f1.joists[i].poly, ints))
												{
													PolyInsertPoint(f1.joists[i].poly, ints, n + 1, f1);
												}
												else
													GetExistingPolyPoint(f1.joists[i].poly, ints, ref exPoint);

												if (!PolyContainsPoint(f.walls[j].poly, ints))
													PolyInsertPoint(f.walls[j].poly, ints, m + 1, f);
											}
										}
							}
				}
		}
		/// <summary>
		/// Mirror of check_joists_walls: wall segments of f1 receive joist end points, and
		/// intersections go into both.
		/// </summary>
		private void check_walls_joists(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			for (int i = 0; i < f1.walls.Count; i++)
				for (int j = 0; j < f.joists.Count; j++)
				{
					for (int n = 0; n < f1.walls[i].poly.Count - 1; n++)
						for (int m = 0; m < f.joists[j].poly.Count - 1; m++)
						{
							Polygon p1 = new Polygon(), p2 = new Polygon();
							p1.Add(f1.walls[i].poly[n]); p1.Add(f1.walls[i].poly[n + 1]);
							p2.Add(f.joists[j].poly[m]); p2.Add(f.joists[j].poly[m + 1]);
							if (!pointsIdentical(p1[0], p2[0]) || !pointsIdentical(p1[1], p2[1]))
								if (!pointsIdentical(p1[1], p2[0]) || !pointsIdentical(p1[0], p2[1]))
									if (!PolyContainsPoint(f1.walls[i].poly, p2[0]) || !PolyContainsPoint(f1.walls[i].poly, p2[1]))
									{
										if (OnBorder(p1, p2[0]) || OnBorder(p1, p2[1]))
										{
											bool first = false;
											if (OnBorder(p1, p2[0]) && !PolyContainsPoint(f1.walls[i].poly, p2[0]))
											{
												PolyInsertPoint(f1.walls[i].poly, p2[0], n + 1, f1);
												first = true;
											}

											if (!first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.walls[i].poly, p2[1]))
											{
												PolyInsertPoint(f1.walls[i].poly, p2[1], n + 1, f1);

											}
											else if (first && OnBorder(p1, p2[1]) && !PolyContainsPoint(f1.walls[i].poly, p2[1]))
											{
												Polygon onBorderPoly = new Polygon();
												onBorderPoly.Add(f1.walls[i].poly[n]); onBorderPoly.Add(f1.walls[i].poly[n + 1]);
												if (OnBorder(onBorderPoly, p2[1]))
													PolyInsertPoint(f1.walls[i].poly, p2[1], n + 1, f1);
												else
													PolyInsertPoint(f1.walls[i].poly, p2[1], n + 2, f1);
											}
										}
										else if (p1.overlaps(p2))
										{
											System.Drawing.PointF ints = intersect(p1[0], p1[1], p2[0], p2[1]);
											System.Drawing.PointF exPoint = new System.Drawing.PointF();
											if (!PolyContainsPoint(f1.walls[i].poly, ints))
											{
												PolyInsertPoint(f1.walls[i].poly, ints, n + 1, f1);
											}
											else
												GetExistingPolyPoint(f1.walls[i].poly, ints, ref exPoint);

											if (!PolyContainsPoint(f.joists[j].poly, ints))
												PolyInsertPoint(f.joists[j].poly, ints, m + 1, f);
										}
									}
						}
				}
		}


		/// <summary>
		/// Reverse of check_walls_slab: each slab point of f1 is inserted into every wall segment
		/// of f it lies on. There is no break, but after the first insertion the next segment
		/// starts at the inserted point, and PolyInsertPoint then finds it already present.
		/// </summary>
		private void check_slab_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Deckenpunkt auf dem Wandrand liegt
			// wenn ja, wird der Deckenpunkt hinzugefügt
			for (int i = 0; i < f.walls.Count; i++)
			{
				for (int j = 0; j < f1.slab.poly.Count; j++)
				{
					for (int k = 0; k < f.walls[i].poly.Count - 1; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.walls[i].poly[k]); p.Add(f.walls[i].poly[k+1]);
						}
						else if (k < f.walls[i].poly.Count - 1)
						{
							p.Add(f.walls[i].poly[k]); p.Add(f.walls[i].poly[k+1]);						
						}
						if (OnBorder(p, f1.slab.poly[j]))
						{
							PolyInsertPoint(f.walls[i].poly, f1.slab.poly[j], k+1, f);
						}
					}
				}
			}
		}


		/// <summary>
		/// Public variant working on bare polygons. Each point of poly is inserted directly into
		/// wallPoly after every segment it lies on, without snapping to other elements; the
		/// PolyContainsPoint test prevents inserting a point twice.
		/// </summary>
		public void check_poly_wall(Polygon poly, Polygon wallPoly)
		{
			// überprüft, ob ein Polygonpunkt auf dem Wandrand liegt
			// wenn ja, wird der Polygonpunkt hinzugefügt
			for (int j = 0; j < poly.Count; j++)
			{
				for (int k = 0; k < wallPoly.Count - 1; k++)
				{
					Polygon p = new Polygon();
					if (k == 0)
					{
						p.Add(wallPoly[k]); p.Add(wallPoly[k + 1]);
					}
					else if (k < wallPoly.Count - 1)
					{
						p.Add(wallPoly[k]); p.Add(wallPoly[k + 1]);
					}
					if (OnBorder(p, poly[j]) && !PolyContainsPoint(wallPoly, poly[j]))
					{
						wallPoly.Insert(k + 1, poly[j]);
					}
				}
			}
		}

		/// <summary>
		/// Same as check_slab_walls, with joist polylines as the target.
		/// </summary>
		private void check_slab_joists(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			for (int i = 0; i < f.joists.Count; i++)
			{
				for (int j = 0; j < f1.slab.poly.Count; j++)
				{
					for (int k = 0; k < f.joists[i].poly.Count - 1; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.joists[i].poly[k]); p.Add(f.joists[i].poly[k + 1]);
						}
						else if (k < f.joists[i].poly.Count - 1)
						{
							p.Add(f.joists[i].poly[k]); p.Add(f.joists[i].poly[k + 1]);
						}
						if (OnBorder(p, f1.slab.poly[j]))
						{
							PolyInsertPoint(f.joists[i].poly, f1.slab.poly[j], k + 1, f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Every point of every hole of f1 is inserted into each wall segment of f it lies on,
		/// relying on PolyInsertPoint to skip repeats.
		/// </summary>
		private void check_holes_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Lochpunkt auf dem Wandrand liegt
			// wenn ja, wird der Lochpunkt hinzugefügt
			for (int i = 0; i < f.walls.Count; i++)
				for (int j = 0; j < f1.holes.Count; j++)
				{
					for (int k = 0; k < f1.holes[j].poly.Count; k++)
					{
						for (int m = 0; m < f.walls[i].poly.Count - 1; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.walls[i].poly[m]); p.Add(f.walls[i].poly[m + 1]);
							}
							else if (m < f.walls[i].poly.Count - 1)
							{
								p.Add(f.walls[i].poly[m]); p.Add(f.walls[i].poly[m + 1]);
							}
							if (OnBorder(p, f1.holes[j].poly[k]))
							{
								PolyInsertPoint(f.walls[i].poly, f1.holes[j].poly[k], m + 1, f);
							}
						}
					}
				}
		}

		/// <summary>
		/// Same as check_holes_walls, with joists as targets.
		/// </summary>
		private void check_holes_joists(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// überprüft, ob ein Lochpunkt auf dem Trägerrand liegt
			// wenn ja, wird der Lochpunkt hinzugefügt
			for (int i = 0; i < f.joists.Count; i++)
				for (int j = 0; j < f1.holes.Count; j++)
				{
					for (int k = 0; k < f1.holes[j].poly.Count; k++)
					{
						for (int m = 0; m < f.joists[i].poly.Count - 1; m++)
						{
							Polygon p = new Polygon();
							if (m == 0)
							{
								p.Add(f.joists[i].poly[m]); p.Add(f.joists[i].poly[m + 1]);
							}
							else if (m < f.joists[i].poly.Count - 1)
							{
								p.Add(f.joists[i].poly[m]); p.Add(f.joists[i].poly[m + 1]);
							}
							if (OnBorder(p, f1.holes[j].poly[k]))
							{
								PolyInsertPoint(f.joists[i].poly, f1.holes[j].poly[k], m + 1, f);
							}
						}
					}
				}
		}


		/// <summary>
		/// Inserts each support point of f1 into the first segment of each wall of f that it lies
		/// on, directly rather than through PolyInsertPoint. Only exact equality with the segment's
		/// ends prevents the insert, so a support 0.05 from a wall end is still added as an extra
		/// point.
		/// </summary>
		private void check_supports_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			for (int i = 0; i < f1.supports.Count; i++)
			{
				for (int j = 0; j < f.walls.Count; j++)
				{
					for (int k = 0; k < f.walls[j].poly.Count - 1; k++)
					{
						Polygon p = new Polygon();
						if (k == 0)
						{
							p.Add(f.walls[j].poly[k]); p.Add(f.walls[j].poly[k+1]);
						}
						else if (k < f.walls[j].poly.Count - 1)
						{
							p.Add(f.walls[j].poly[k]); p.Add(f.walls[j].poly[k+1]);						
						}
						if (OnBorder(p, f1.supports[i].point))
						{
							if (f.walls[j].poly[k] == f1.supports[i].point || f.walls[j].poly[k + 1] == f1.supports[i].point)
								break;
							f.walls[j].poly.Insert(k + 1, f1.supports[i].point);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike PolyContainsPoint, a difference exactly equal to distanceLimit still counts as
		/// identical here, since only larger differences return false.
		/// </summary>
		private bool pointsIdentical(System.Drawing.PointF p1, System.Drawing.PointF p2)
		{
			if(Math.Abs(p1.X - p2.X) > distanceLimit) return false;
			if(Math.Abs(p1.Y- p2.Y) > distanceLimit) return false;
			return true;
		}

		/// <summary>
		/// Copies a wall of the upper floor f1 into f when at least one of its segments has no
		/// matching segment, in either direction, among f's walls; a wall whose segments are all
		/// matched is not copied. The same _wall object is added, so later insertions into its
		/// polyline show in both storeys. CheckFloors calls it bottom-up, so a wall moves down only
		/// one storey per run.
		/// </summary>
		private void push_walls(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// verschiebt die Wände und Stützen vom oberen Stockwerk, die unten noch nicht in der Liste vorkommen, in die Liste des unteren Stockes
			for (int i = 0; i < f1.walls.Count; i++)
			{
				int count = 0;

				for (int n = 0; n < f1.walls[i].poly.Count - 1; n++)
				{
					System.Drawing.PointF p1 = f1.walls[i].poly[n];
					System.Drawing.PointF p2 = f1.walls[i].poly[n + 1];
					
					bool identische = false;
					for (int j = 0; j < f.walls.Count; j++)
						for (int m = 0; m < f.walls[j].poly.Count - 1; m++)
						{
							System.Drawing.PointF p3 = f.walls[j].poly[m];
							System.Drawing.PointF p4 = f.walls[j].poly[m + 1];
							if ((pointsIdentical(p1, p3) && pointsIdentical(p2, p4)) || (pointsIdentical(p1, p4) && pointsIdentical(p2, p3)))
								identische = true;
						}
					if (!identische)
						count++;
				}
				if (count == f1.walls[i].poly.Count - 1)
					f.walls.Add(f1.walls[i]);
				else if (count != 0)
					f.walls.Add(f1.walls[i]);
			}
		}

		/// <summary>
		/// Adds supports of f1 whose point does not exactly equal one already in f. No tolerance is
		/// applied, and the same _support objects are shared between the storeys.
		/// </summary>
		private void push_supports(PrepareMesh_v2._floor f1, PrepareMesh_v2._floor f)
		{
			// verschiebt die Stützen vom oberen Stockwerk, die unten noch nicht in der Liste vorkommen, in die Liste des unteren Stockes
			for (int i = 0; i < f1.supports.Count; i++)
			{
				bool identische = false;
				for (int j = 0; j < f.supports.Count; j++)
				{
					if (f.supports[j].point == f1.supports[i].point)
						identische = true;
				}
				if (!identische)
					f.supports.Add(f1.supports[i]);
			}
		}


		/// <summary>
		/// With useAutoElemNr, a copy of the wall is trial-divided at maxWallSize. If the copy has
		/// fewer than minWallElements segments, the limit is lowered by one per trial until enough
		/// segments appear or the limit would fall to 5 or below. Example with maxWallSize 100,
		/// minWallElements 4 and one 300-long segment: 100 gives 3 segments, and 99 gives 4, ending
		/// the loop with curMaximum at 2. The wall itself is therefore divided at 98, which also
		/// gives 4 segments.
		/// </summary>
		private void divide_walls(PrepareMesh_v2._floor f)
		{
			// teilt Wände, die größer als der gesetzgte Wert von maxWallSize sind in Teile entsprechender Kompetenz
			for (int i = 0; i < f.walls.Count; i++)
			{
                if (useAutoElemNr)
				{
					Polygon clonedPoly = new Polygon(f.walls[i].poly);
					dividePoly(clonedPoly, false);

					if (clonedPoly.Count < minWallElements + 1)
					{
					    float curMaximum = 1;
					    while (clonedPoly.Count < minWallElements + 1 && maxWallSize - curMaximum > 5)
					    {
					        clonedPoly = new Polygon(f.walls[i].poly);
					        dividePoly(clonedPoly, false, maxWallSize - curMaximum);
                            curMaximum++;
					    }
					    dividePoly(f.walls[i].poly, false, maxWallSize - curMaximum);
					    
					}
					else
					{
						dividePoly(f.walls[i].poly, false);
					}
				}
				else
				{					
					dividePoly(f.walls[i].poly, false);
				}
			}
		}

		/// <summary>
		/// Joists are always divided at maxWallSize, with no minimum count.
		/// </summary>
		private void divide_joists(PrepareMesh_v2._floor f)
		{
			for (int i = 0; i < f.joists.Count; i++)
				dividePoly(f.joists[i].poly, false);
		}

		/// <summary>
		/// Uses the configured maxWallSize as the limit.
		/// </summary>
		public void dividePoly(Polygon poly, bool reverse)
		{
			dividePoly(poly, reverse, this.maxWallSize);
		}

		/// <summary>
		/// Each segment longer than maxWallSize is cut into ceil(length / maxWallSize) pieces by
		/// inserting that count minus one points; the polyline's existing points stay. Axis-aligned
		/// pieces use a step rounded to two decimals, e.g. 250 with limit 100 gives points at 83.33
		/// and 166.66 from the start and a last piece of 83.34. Slanted segments step along the
		/// unit direction by the unrounded length divided by the piece count.
		/// </summary>
		public void dividePoly(Polygon poly, bool reverse, float maxWallSize)
		{
			if (!reverse)
			{
				for (int i = 0; i < poly.Count - 1; i++)
				{
					float length = 0.0f;
					length = distance(poly[i], poly[i + 1]);
					if (length > maxWallSize)
					{
						int count = (int) Math.Ceiling(length / maxWallSize);
						float newlength = (float) Math.Round((double) length / count, 2);
						count--;
						if (poly[i].Y == poly[i + 1].Y)
						{
							if (poly[i].X > poly[i + 1].X)
								newlength = newlength * -1;
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.Y = poly[i].Y;
							p.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p.X = p.X + newlength;
								poly.Insert(++i, p);
							}
							// Moves i back so the loop's increment lands on the last inserted
							// point, and the final piece is checked once more.
							i--;
						} // insert parallel zur x-Achse
						else if (poly[i].X == poly[i + 1].X)
						{
							if (poly[i].Y > poly[i + 1].Y)
								newlength = newlength * -1;
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.Y = poly[i].Y;
							p.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p.Y = p.Y + newlength;
								poly.Insert(++i, p);
							}
							i--;
						} // insert parallel zur y-Achse
						else
						{
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.X = poly[i + 1].X - poly[i].X;
							p.Y = poly[i + 1].Y - poly[i].Y;
							float innerlength = (float) Math.Sqrt(p.X * p.X + p.Y * p.Y);
							p.X = p.X / innerlength;
							p.Y = p.Y / innerlength;

							float newelementlength = length / (count + 1);
							System.Drawing.PointF p2 = new System.Drawing.PointF();
							p2.Y = poly[i].Y;
							p2.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p2.X = p2.X + p.X * newelementlength;
								p2.Y = p2.Y + p.Y * newelementlength;
								poly.Insert(++i, p2);
							}
						} // insert schräg
					}
				}
			}
			else
			{
				// Backward variant starting from the last segment. The steps start at poly[i] and
				// move toward poly[i-1], so with rounded steps the odd remainder ends up in the
				// piece next to poly[i-1] rather than next to the segment's far end.
				for (int i = poly.Count - 1; i > 0; i--)
				{
					float length = 0.0f;
					length = distance(poly[i], poly[i - 1]);
					if (length > maxWallSize)
					{
						int count = (int) Math.Ceiling(length / maxWallSize);
						float newlength = (float) Math.Round((double) length / count, 2);
						count--;
						if (poly[i].Y == poly[i - 1].Y)
						{
							if (poly[i - 1].X > poly[i].X)
								newlength = newlength * -1;
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.Y = poly[i].Y;
							p.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p.X = p.X - newlength;
								poly.Insert(i, p);
							}
							// i++ cancels the loop's decrement, so the piece next to poly[i-1] is
							// checked again.
							i++;
						} // insert parallel zur x-Achse
						else if (poly[i - 1].X == poly[i].X)
						{
							if (poly[i - 1].Y > poly[i].Y)
								newlength = newlength * -1;
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.Y = poly[i].Y;
							p.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p.Y = p.Y - newlength;
								poly.Insert(i, p);
							}
							i++;
						} // insert parallel zur y-Achse
						else
						{
							System.Drawing.PointF p = new System.Drawing.PointF();
							p.X = poly[i].X - poly[i - 1].X;
							p.Y = poly[i].Y - poly[i - 1].Y;
							float innerlength = (float) Math.Sqrt(p.X * p.X + p.Y * p.Y);
							p.X = p.X / innerlength;
							p.Y = p.Y / innerlength;

							float newelementlength = length / (count + 1);
							System.Drawing.PointF p2 = new System.Drawing.PointF();
							p2.Y = poly[i].Y;
							p2.X = poly[i].X;
							for (int k = 0; k < count; k++)
							{
								p2.X = p2.X + p.X * (-1) * newelementlength;
								p2.Y = p2.Y + p.Y * (-1) * newelementlength;
								// Inserting at i keeps the points in order from poly[i-1]
								// toward poly[i], because each new point lies further from
								// poly[i] and so goes before the one inserted last.
								poly.Insert(i, p2);
							}
						} // insert schräg
					}
				}
			}
		}

		/// <summary>
		/// Appends a copy of the first point so the closing edge is divided too. dividePoly inserts
		/// only before that copy, so removing the last point afterwards removes just the copy. An
		/// empty outline is left alone.
		/// </summary>
		private void divide_slab(PrepareMesh_v2._floor f)
		{
			if (f.slab.poly.Count == 0)
				return;
			f.slab.poly.Add(f.slab.poly[0]);
			dividePoly(f.slab.poly, false);
			f.slab.poly.RemoveAt(f.slab.poly.Count - 1);
		}

		/// <summary>
		/// Same closing-edge handling as divide_slab, for each non-empty hole.
		/// </summary>
		private void divide_holes(PrepareMesh_v2._floor f)
		{
			// teilt die Loecherwaende noch einmal auf, da durch uns die Raender verschoben wurden
			for (int i = 0; i < f.holes.Count; i++)
				if (f.holes[i].poly.Count > 0)
				{
					f.holes[i].poly.Add(f.holes[i].poly[0]);
					dividePoly(f.holes[i].poly, false);
					f.holes[i].poly.RemoveAt(f.holes[i].poly.Count - 1);
				}
		}

		/// <summary>
		/// A null handler is replaced by EmptyMessage.
		/// </summary>
		public PrepareMesh_v2(Building b, EasyFEMCalc.MsgHandler Message)
		{
			if (Message != null)
				this.Message = Message;
			else
				this.Message = new EasyFEMCalc.MsgHandler(this.EmptyMessage);
			this.b = b;
		}

		/// <summary>
		/// Rebuilds the mesh model from scratch. Any exception is passed on to the caller.
		/// </summary>
		public void LoadData()
		{
			try
			{
				// Clearing first makes a repeated call rebuild the model instead of appending to
				// it.
				building.floors.Clear();
				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Starte_Pruefung_Stuecklaengen);
				// Runs before the floors are read; the result only decides between Warning and Ok.
				if (!checkWallLength())
					wallLengthCheck = CheckState.Warning;
				else
					wallLengthCheck = CheckState.Ok;
				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Pruefung_beendet);

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Starte_Einlesen_Gebaeudedaten);
				// Adds one _floor per building floor in ascending order, so building.floors[i]
				// belongs to b.floors[i]; CheckFloors relies on this when it mixes both counts.
				for (int i = 0; i < b.floors.Count; i++)
					add_floor(i);
				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Uebernahme_Stockwerksdaten_beendet);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The steps build on each other: first points are aligned between neighbouring storeys,
		/// then within each storey, then heights are summed, upper walls and supports are carried
		/// down, and walls and joists are split. Repeated wall checks in both directions make
		/// points added by one pass visible to the next. An exception stops the remaining steps and
		/// sets wallLengthCheck to Error, which the callers check (it runs on a worker thread).
		/// </summary>
		public void CheckFloors()
		{
			try
			{
				// Top-down pass. Lower walls and joists take up points from upper walls, and upper
				// wall points and upper supports go into the lower slab, holes, walls and joists.
				for (int i = building.floors.Count - 1; i > 0; i--)
				{
					check_walls_walls(building.floors[i - 1], building.floors[i]);
					check_walls_slab(building.floors[i], building.floors[i - 1]);
					check_walls_holes(building.floors[i], building.floors[i - 1]);
					check_joists_walls(building.floors[i - 1], building.floors[i]);

					check_supports_slab(building.floors[i], building.floors[i - 1]);
					check_supports_holes(building.floors[i], building.floors[i - 1]);
					check_supports_walls(building.floors[i], building.floors[i - 1]);
					check_supports_joists(building.floors[i], building.floors[i - 1]);

				} // alles mögliche checken.

				// Bottom-up pass. Upper walls take up points from lower walls and lower joists,
				// and lower supports go into upper walls.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_walls(building.floors[i + 1], building.floors[i]);
					check_supports_walls(building.floors[i], building.floors[i + 1]);
					check_walls_joists(building.floors[i + 1], building.floors[i]);
				}

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Schnittpunkte_pro_Stockwerk_bestimmen);

				// Per-storey pass with the same floor as both arguments. It loops over
				// b.floors.Count, which equals building.floors.Count after LoadData. Slab and hole
				// outlines are divided between two rounds of slab- and hole-to-wall checks, so
				// their new division points also reach walls and joists.
				for (int i = 0; i < b.floors.Count; i++)
				{

					PrepareMesh_v2._floor h = building.floors[i];
					check_supports_slab(h, h);
					check_supports_holes(h, h);
					check_supports_joists(h, h);
					check_walls_slab(h, h);
					check_joists_slab(h, h);
					check_walls_holes(h, h);
					check_joists_holes(h, h);
					check_walls_walls(h, h);
					check_joists_joists(h, h);
					check_joists_walls(h, h);
					check_walls_joists(h, h);

					check_slab_walls(h, h);
					check_slab_joists(h, h);

					check_holes_walls(h, h);
					check_holes_joists(h, h);

					divide_slab(h);
					divide_holes(h);

					check_slab_walls(h, h);
					check_slab_joists(h, h);

					check_holes_walls(h, h);
					check_holes_joists(h, h);


					// This storey's slab and hole points also go into the walls of the storey
					// above, which stand on this slab.
					if (i < b.floors.Count - 1)
					{
						PrepareMesh_v2._floor f2 = building.floors[i + 1];
						check_slab_walls(h, f2);
						check_holes_walls(h, f2);
					}

				} 
                // intra-floorchecks abgeschlossen

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Fertig);

				// Makes abs_height cumulative, e.g. storey heights 3, 3 and 2.5 become 3, 6 and
				// 8.5. It adds onto the values from add_floor, so each CheckFloors run expects a
				// fresh LoadData.
				for (int i = 1; i < building.floors.Count; i++)
				{
					building.floors[i].abs_height += building.floors[i - 1].abs_height;
				}

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Schnittpunkte_zwischen_Stockwerken_bestimmen);

				// Upper wall points and supports go into the lower slab, upper supports go into
				// lower walls, and upper walls take up points from lower walls.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_slab(building.floors[i + 1], building.floors[i]);
					check_walls_walls(building.floors[i + 1], building.floors[i]);

					check_supports_slab(building.floors[i + 1], building.floors[i]);
					check_supports_walls(building.floors[i + 1], building.floors[i]);
				}
				// Reverse roles: lower walls take up points from upper walls, and lower supports
				// go into upper walls.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_walls(building.floors[i], building.floors[i + 1]);
					check_supports_walls(building.floors[i], building.floors[i + 1]);
				}

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshGenInfoMsg_Fertig);

				// Two sweeps, bottom-up then top-down, in which lower walls take up end points of
				// upper wall segments and crossings go into both.
				for (int i = 0; i < building.floors.Count - 1; i++)
			    {
				    check_walls_walls(building.floors[i], building.floors[i+1]);
				}
				for (int i = building.floors.Count - 1; i > 0; i--)
			    {
				    check_walls_walls(building.floors[i - 1], building.floors[i]);
				}

				// Walls and supports of each upper storey are added to the storey below when not
				// already there; the shared objects then take part in the lower storey's checks
				// too.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					push_walls(building.floors[i + 1], building.floors[i]);
					push_supports(building.floors[i + 1], building.floors[i]);
				} // unterste Wände übernehmen

				// Upper walls take up points from the lower storey's list, which now includes the
				// copied walls.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_walls(building.floors[i + 1], building.floors[i]);
				} // die unterste Wände checken

				// Slab, hole and joist checks rerun per storey, so copied walls also get slab and
				// hole points and joist crossings.
				for (int i = 0; i < building.floors.Count; i++)
				{
					PrepareMesh_v2._floor f = building.floors[i];
					check_slab_walls(f, f);
					check_holes_walls(f, f);
					check_joists_walls(f, f);
				} // alles Mögliche in den Stöcken checken

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshPrepInfoMsg_Waende_unterteilen);
				
				// Wände dividieren
				for (int i = 0; i < building.floors.Count; i++)
				{
					PrepareMesh_v2._floor f = building.floors[i];
					divide_walls(f);

					check_walls_slab(f, f);
					check_slab_walls(f, f);

					check_joists_walls(f, f);
					check_slab_joists(f, f);

					check_walls_holes(f, f);
					check_holes_walls(f, f);

					check_holes_joists(f, f);
					divide_joists(f);

					check_joists_walls(f, f);
					check_joists_slab(f, f);

					check_joists_holes(f, f);
				}

				// Four sweeps covering both directions and both roles carry the wall division
				// points between storeys.
				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_walls(building.floors[i + 1], building.floors[i]);
				} // Wandübergänge testen

				for (int i = 0; i < building.floors.Count - 1; i++)
				{
					check_walls_walls(building.floors[i], building.floors[i + 1]);
				}
				for (int i = building.floors.Count - 1; i > 0; i--)
				{
					check_walls_walls(building.floors[i - 1], building.floors[i]);
				}
				for (int i = building.floors.Count - 1; i > 0; i--)
				{
					check_walls_walls(building.floors[i], building.floors[i - 1]);
				}

				// Slab, hole and joist outlines take up the division points of the walls once
				// more.
				for (int i = 0; i < building.floors.Count; i++)
				{
					PrepareMesh_v2._floor f = building.floors[i];
					check_walls_slab(f, f);
					check_walls_holes(f, f);
					check_joists_walls(f, f);
				}

				Message(ZALRINIX.Properties.Text_MINEA_Basics.MeshGenInfoMsg_Fertig);


			}
			catch (Exception)
			{
				// The exception is not rethrown; steps already completed stay applied to the
				// model.
				wallLengthCheck = CheckState.Error;
			}
		}

		/// <summary>
		/// Counts consecutive slab edges shorter than stretch, leaving out the closing edge. It
		/// returns true unless iterating throws, and msg is not written.
		/// </summary>
		public bool FinalBuildingCheck(ref string msg)
		{
			try
			{
				int curse_count = 0;
				float stretch = 2.0f; // Wandlängen, die um diesen Faktor gestreckt wurden
				foreach (var floor in building.floors)
				{
					for (int i = 0; i < floor.slab.poly.Count - 1; i++)
					{
						if (this.distance(floor.slab.poly[i], floor.slab.poly[i + 1]) < stretch)
							curse_count++;
					}
					foreach (var wall in floor.walls)
					{
						
					}
					foreach (var hole in floor.holes)
					{
						

					}
				}
				return true;
			}
			catch (Exception exc)
			{
				return false;
			}
		}

		/// <summary>
		/// Empties the model and asks the runtime for a full garbage collection; any exception is
		/// ignored.
		/// </summary>
		public void Clear()
		{
			try
			{
				building.floors.Clear();
				GC.Collect();
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// XmlSerializer needs this constructor for ReadFromFile; build stays null until assigned.
		/// </summary>
		public PrepareMesh_v2()
		{
			this.Message = new EasyFEMCalc.MsgHandler(this.EmptyMessage);
		}

		/// <summary>
		/// Returns the internal model object itself, so changes made by the caller act on the data
		/// this instance keeps.
		/// </summary>
		public PrepareMesh_v2._building GetMeshBuild()
		{
			return building;
		}

		/// <summary>
		/// Writes the public read/write properties and public fields, including preparedBuilding
		/// and the settings; Message and build are skipped because of XmlIgnore. FileMode.Create
		/// replaces an existing file. Any failure returns false. The finally block also closes the
		/// stream on that path, and closing it a second time after success has no effect.
		/// </summary>
		public static bool SaveToFile(string filename, PrepareMesh_v2 pm)
		{
			System.IO.FileStream fs = null;
			try
			{
				fs = new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.Xml.Serialization.XmlSerializer xmlser =
					new System.Xml.Serialization.XmlSerializer(typeof (PrepareMesh_v2));
				xmlser.Serialize(fs, pm);
				fs.Flush();
				fs.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}

		/// <summary>
		/// A missing file returns false and leaves pm untouched. On success pm is replaced by a new
		/// instance made through the parameterless constructor, so its build is null and Message is
		/// the no-op handler until set.
		/// </summary>
		public static bool ReadFromFile(string filename, ref PrepareMesh_v2 pm)
		{
			System.IO.FileStream fs = null;
			try
			{
				if (!System.IO.File.Exists(filename))
					return false;

				fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				System.Xml.Serialization.XmlSerializer xmlser =
					new System.Xml.Serialization.XmlSerializer(typeof (PrepareMesh_v2));
				pm = (PrepareMesh_v2) xmlser.Deserialize(fs);

				fs.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
		}


		/// <summary>
		/// True when an edge of p1, closing edge included, equals an edge of p2 in either
		/// direction, and neither polygon includes the other by PolyIncludesPoly. Point comparison
		/// is exact, without distanceLimit, so (1,0)-(2,0) and (2,0)-(1,0.01) do not count.
		/// Polygons with fewer than three points give false.
		/// </summary>
		public bool PolyHasBorder(Polygon p1, Polygon p2)
		{
			try
			{
				if (p1.Count < 3 || p2.Count < 3)
					return false;
				// überprüft, ob p1 und p2 eine gemeinsame Kante haben
				for (int i1 = 0; i1 < p1.Count; i1++)
				{
					System.Drawing.PointF v1 = p1[i1];
					System.Drawing.PointF v2;
					if (i1 < p1.Count - 1)
					{
						v2 = p1[i1 + 1];
					}
					else
					{
						v2 = p1[0];
					}

					for (int i2 = 0; i2 < p2.Count; i2++)
					{
						System.Drawing.PointF h1 = p2[i2];
						System.Drawing.PointF h2;
						if (i2 < p2.Count - 1)
						{
							h2 = p2[i2 + 1];
						}
						else
						{
							h2 = p2[0];
						}

						if ((v1 == h1 && v2 == h2) || (v1 == h2 && v2 == h1))
						{
							if (!PolyIncludesPoly(p1, p2) && !PolyIncludesPoly(p2, p1))
								// wenn diese Bedingung nicht erfüllt ist, so entsteht durch diesen Code ein Fehler in MergePolygon, da der Code von MergePolygon dies nicht prüft
							{
								return true;
							}
						}
					}
				}

				return false;
			}
			catch (Exception e)
			{
				return false;
			}
		}

		/// <summary>
		/// Looks for an edge h1-h2 of p2 that lies on an edge v1-v2 of p1 by the four-point
		/// OnBorder while p1 includes p2. Then h1 and h2 are inserted into the caller's p1 before
		/// v2, and true is returned at once. Same winding gives v1, h1, h2, v2; opposite winding
		/// puts h2 before h1. Points already present within distanceLimit are skipped. If v2 or h1
		/// is not found by exact IndexOf, Insert throws, and the catch turns that into false.
		/// </summary>
		public bool PolyHasBorderMerge(Polygon p1, Polygon p2)
		{
			try
			{
				if (p1.Count < 3 || p2.Count < 3)
					return false;
				// überprüft, ob sich Teile des p1 mit Teilen des p2 überschneiden, wenn ja, wird der Polygon verschmolzen
				for (int i1 = 0; i1 < p1.Count; i1++)
				{
					System.Drawing.PointF v1 = p1[i1];
					System.Drawing.PointF v2;
					if (i1 < p1.Count - 1)
					{
						v2 = p1[i1 + 1];
					}
					else
					{
						v2 = p1[0];
					}

					for (int i2 = 0; i2 < p2.Count; i2++)
					{
						System.Drawing.PointF h1 = p2[i2];
						System.Drawing.PointF h2;
						if (i2 < p2.Count - 1)
						{
							h2 = p2[i2 + 1];
						}
						else
						{
							h2 = p2[0];
						}
						if (OnBorder(v1, v2, h1, h2) && PolyIncludesPoly(p1, p2))
						{
							PolyAddPoint(ref p1, h1, p1.IndexOf(v2));
							if (Math.Sign(p1.signedArea()) == Math.Sign(p2.signedArea()))
							{
								PolyAddPoint(ref p1, h2, p1.IndexOf(v2));
							}
							else
							{
								PolyAddPoint(ref p1, h2, p1.IndexOf(h1));
							}
							return true;
						}
					}
				}

				return false;
			}
			catch (Exception e)
			{
				return false;
			}
		}

		/// <summary>
		/// True when segment 3-4 matches 1-2 exactly in either direction. Otherwise both must lie
		/// on the same vertical or horizontal line, with both ends of 3-4 inside 1-2's span:
		/// (0,0)-(10,0) holds (2,0)-(5,0) but not (2,0)-(12,0). Slanted segments match only when
		/// identical, and no tolerance is used.
		/// </summary>
		public bool OnBorder(System.Drawing.PointF point1, System.Drawing.PointF point2, System.Drawing.PointF point3, System.Drawing.PointF point4)
		{
			// prüft, ob die Strecke 3-4 auf der Strecke 1-2 liegt
			try
			{
				if (((point1 == point3) && (point2 == point4)) || ((point1 == point4) && (point2 == point3)))
					return true; // die Strecke muss exakt die gleichen Punkte haben

				if (point1.X == point2.X && point3.X == point4.X && point1.X == point3.X)
				{
					if ((point3.Y >= point1.Y && point3.Y <= point2.Y) || (point3.Y <= point1.Y && point3.Y >= point2.Y))
					{
						if ((point4.Y >= point1.Y && point4.Y <= point2.Y) || (point4.Y <= point1.Y && point4.Y >= point2.Y))
						{
							return true;
						}
					}
				} // sind beide Strecken parallel zur Y-Achse

				if (point1.Y == point2.Y && point3.Y == point4.Y && point1.Y == point3.Y)
				{
					if ((point3.X >= point1.X && point3.X <= point2.X) || (point3.X <= point1.X && point3.X >= point2.X))
					{
						if ((point4.X >= point1.X && point4.X <= point2.X) || (point4.X <= point1.X && point4.X >= point2.X))
						{
							return true;
						}
					}
				} // sind beide Strecken parallel zur X-Achse

				return false;
			}
			catch (Exception szfe)
			{
				return false;
			}
		}


		/// <summary>
		/// True when p2 has at least three points, p1.overlaps(p2) is false, every point of p2 is
		/// inside or on p1's border, and no point of p1 lies on p2's border. The last test lets
		/// p1's points be either inside or outside p2.
		/// </summary>
		public bool PolyIncludesPoly(Polygon p1, Polygon p2)
		{
			if (p2.Count < 3)
				return false;
			bool returnvalue = true; // Boolsche Variable zur Rückgabe
			returnvalue = returnvalue && !p1.overlaps(p2);

			if (returnvalue)
			{			
				foreach (var p in p2)
					returnvalue = returnvalue && (p1.whereIs(p) == Polygon.Point2PolyRelation.onBorder || p1.whereIs(p) == Polygon.Point2PolyRelation.inside);
				if (returnvalue)
					foreach (var p in p1)
						returnvalue = returnvalue && (Polygon.Point2PolyRelation.outside == p2.whereIs(p) || p2.whereIs(p) == Polygon.Point2PolyRelation.inside);
			}
			return returnvalue;
		}

		/// <summary>
		/// Traces the outline of the union along shared vertices, which must be exactly equal
		/// points. It starts at the first p1 vertex not in p2 and follows p1 until the next vertex
		/// is in p2. It then follows p2 until its next vertex is in p1, and repeats until back at
		/// the start; p2's order is reversed first when the windings differ. Example:
		/// (0,0),(2,0),(2,2),(0,2) and (2,0),(4,0),(4,2),(2,2) give
		/// (0,0),(2,0),(4,0),(4,2),(2,2),(0,2).
		/// </summary>
		public bool MergePolygon(Polygon p1, Polygon p2, ref Polygon p3)
		{
			try
			{
				int frozen_index = -1;
				for (int p1_index = 0; p1_index < p1.Count; p1_index++)
					if (!p2.Contains(p1[p1_index]))
					{
						frozen_index = p1_index;
						break;
					}

				// Every p1 vertex is also in p2, so there is no start point; false is returned,
				// and p3 stays unchanged.
				if (frozen_index < 0) // in diesem Fall werden die beiden Polygone nicht verbunden
					return false;

				// der Polygonzugsinn von p1 und p2 muss gleich sein
				double a1 = p1.signedArea();
				double a2 = p2.signedArea();
				if (Math.Sign(a1) != Math.Sign(a2))
				{
					Polygon temp = new Polygon(p2);
					((System.Collections.Generic.List<System.Drawing.PointF>)temp).Reverse();
					p2 = temp;
				}

				p3 = new Polygon();
				bool first_polygone = true;
				int curindex = frozen_index;
				do
				{
					if (first_polygone)
					{
						p3.Add(p1[curindex]);
						curindex = (curindex + 1) % p1.Count;
						if (p2.Contains(p1[curindex]))
						{
							first_polygone = false;
							curindex = p2.IndexOf(p1[curindex]);
						}
					}
					else
					{
						p3.Add(p2[curindex]);
						curindex = (curindex + 1) % p2.Count;
						if (p1.Contains(p2[curindex]))
						{
							first_polygone = true;
							curindex = p1.IndexOf(p2[curindex]);
						}
					}
					// The size cap ends walks that never return to the start. Once p3 reaches
					// p1.Count + p2.Count points (8 for the two squares above), false is returned
					// and the partial p3 stays in the ref argument.
					if (p3.Count >= p1.Count + p2.Count)
						return false;
				} while (!first_polygone || curindex != frozen_index);

				return true;
			}
			catch (Exception szfe)
			{
				return false;
			}
		}

		/// <summary>
		/// Same walk as MergePolygon, except that p2 is reversed when both windings agree, so the
		/// walk runs along p2 against p1's direction.
		/// </summary>
		public bool DiffPolygon(Polygon p1, Polygon p2, ref Polygon p3)
		{
			try
			{
				int frozen_index = -1;
				for (int p1_index = 0; p1_index < p1.Count; p1_index++)
					if (!p2.Contains(p1[p1_index]))
					{
						frozen_index = p1_index;
						break;
					}

				if (frozen_index < 0) // in diesem Fall werden die beiden Polygone nicht verbunden
					return false;

				// der Polygonzugsinn von p1 und p2 muss entgegengesetzt sein
				double a1 = p1.signedArea();
				double a2 = p2.signedArea();
				if (Math.Sign(a1) == Math.Sign(a2))
				{ // bei gleichem Polygonzug muss p2 gedreht werden	
					Polygon temp = new Polygon(p2);
					((System.Collections.Generic.List<System.Drawing.PointF>)temp).Reverse();
					p2 = temp;
				}

				p3 = new Polygon();
				bool first_polygone = true;
				int curindex = frozen_index;
				do
				{
					if (first_polygone)
					{
						p3.Add(p1[curindex]);
						curindex = (curindex + 1) % p1.Count;
						if (p2.Contains(p1[curindex]))
						{
							first_polygone = false;
							curindex = p2.IndexOf(p1[curindex]);
						}
					}
					else
					{
						p3.Add(p2[curindex]);
						curindex = (curindex + 1) % p2.Count;
						if (p1.Contains(p2[curindex]))
						{
							first_polygone = true;
							curindex = p1.IndexOf(p2[curindex]);
						}
					}
					// Same cap as in MergePolygon; the p3 built so far is left in the ref argument
					// when false is returned.
					if (p3.Count >= p1.Count + p2.Count)
						return false;
				} while (!first_polygone || curindex != frozen_index);

				return true;
			}
			catch (Exception szfe)
			{
				return false;
			}
		}

		/// <summary>
		/// Inserts p after the start of the segment it lies closest to by point-to-segment
		/// distance, with the first segment winning ties; a two-point polyline gets it at index 1.
		/// The closing edge is not considered, and a point within distanceLimit of an existing one
		/// is skipped. Polylines with fewer than two points stay unchanged, and exceptions are
		/// swallowed.
		/// </summary>
		public void PolyAddPoint(ref Polygon p1, System.Drawing.PointF p)
		{
			try
			{
				if (PolyContainsPoint(p1, p)) return;
				if (p1.Count == 2)
					p1.Insert(1, p);
				else
				{
					float minDist = float.MaxValue;
					int minDistAt = -1;

					for (int i = 0; i < p1.Count - 1; i++)
					{
						float curDist = distance(p1[i], p1[i + 1], p);
						if (curDist < minDist)
						{
							minDist = curDist;
							minDistAt = i + 1;
						}
					}
					if (minDistAt > -1)
						p1.Insert(minDistAt, p);
				}
			}
			catch (Exception szfe)
			{
			}
		}
	}
}
