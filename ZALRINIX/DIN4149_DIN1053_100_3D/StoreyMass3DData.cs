/*
 * Provides one report row per storey with its mass, net slab area, stiffness centre and mass
 * centroid. The constructor computes mass and area once through CalcFloorMass. The coordinate
 * properties, in contrast, read the DINCompSpecifics_Floor values on every access and scale them
 * by 100. The mass is the slab mass plus half the wall and support mass of this storey. For every
 * storey except the top one, it also includes half the wall and support mass of the storey above.
 * Materials are looked up by Id in the global Basics.matLists lists.
 */
using System;

using reportGeneration;



namespace ZALRINIX
{
	public class StoreyMass3DData : reportGeneration.TableData
	{
		private BuildingDINfe building = null;
		private DINCompSpecifics_Floor fVals = null;
		private int floor = -1;
		private double sum, area;

		public StoreyMass3DData(BuildingDINfe building, DINCompSpecifics_Floor fVals, int floor)
		{
			this.building = building;
			this.fVals = fVals;
			this.floor = floor;
			CalcFloorMass(floor, out sum, out area);
		}

		/// <summary>
		/// 1-based, so the storey at index 0 shows as 1.
		/// </summary>
		public int Floor
		{
			get
			{
				return floor + 1;
			}
		}
		public double Mass
		{
			get
			{
				return sum;
			}
		}
		public double Area
		{
			get
			{
				return area;
			}
		}

		/// <summary>
		/// For example, a stored 3.5 is shown as 350.
		/// </summary>
		public double Stiff_x
		{
			get
			{
				return fVals.StiffnessMidpointX * 100.0;
			}
		}
		public double Stiff_y
		{
			get
			{
				return fVals.StiffnessMidpointY * 100.0;
			}
		}
		public double Mass_x
		{
			get
			{
				return fVals.CentroidX * 100.0;
			}
		}
		public double Mass_y
		{
			get
			{
				return fVals.CentroidY * 100.0;
			}
		}

		/// <summary>
		/// floor indexes both the prepared building and building.floors, so the two lists must line
		/// up entry for entry.
		/// </summary>
		private void CalcFloorMass(int floor, out double sum, out double area)
		{
			double mass = 0.0;
			PrepareMesh._floor f = building.pm.preparedBuilding.floors[floor];
			// The net area is the slab polygon minus every hole polygon. It is reported divided by
			// 10000, so 1,250,000 becomes 125.
			double floorarea = f.slab.poly.Area();
			foreach (PrepareMesh._hole h in f.holes)
			{
				floorarea -= h.poly.Area();
			}
			area = floorarea/10000.0;

			//Deckenmasse ---------------------------------------------
			double useTypeLoad = 0;
			// Storeys below the top use value2 of the use-type entry, and the top storey uses
			// value1. UseType is 1-based, so UseType 1 reads entry 0.
			if (floor < building.floors.Count - 1)
			{
				useTypeLoad = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value2;
			}
			else
			{
				useTypeLoad = DIN4149_base.dinParams.useTypeParams[building.UseType - 1].value1;
			}
			Floor fl = building.floors[floor];

			// Weight is divided by g to give mass. For example, self weight 5, coefficient 0.3,
			// use-type factor 1, live load 2 and area 125 give (5 + 0.3*1*2)*125/9.81 ≈ 71.4.
			double cmass = (fl.slab.SelfWeight + fl.slab.CombinationCoefficient * useTypeLoad * fl.slab.LiveLoad) * (floorarea / 10000.0) / 9.81;
			//Deckenmasse ---------------------------------------------

			//Wandmasse ---------------------------------------------
			double wallmass = 0;
			int count = 0;
			foreach (PrepareMesh._wall w in f.walls)
			{
				// Only the first nrwalls entries count; any further entries in f.walls are
				// skipped, although the counter still advances.
				if (count < f.nrwalls)
				{
					double wallarea = w.newlength * f.height;
					MaterialWall mat1 = getWallMat(w.material_id);
					// Self mass is width/1000 times the scaled face area times density/1000. The
					// second term is height/100 times length/100 times the
					// MaterialProperty_Ausbaulast value, and after the 1000/9.81 and /1000 steps
					// it nets to a division by 9.81: height 250, length 400 and a value of 1 add
					// 10/9.81 ≈ 1.02. That term is skipped when it is NaN.
					double mm = mat1.Width / 1000.0 * wallarea / 10000.0 * Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
					double x = Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]);
					double m2 = f.height / 100.0 * (w.newlength / 100.0) * x;
					m2 = m2 * 1000.0 / 9.81;
					wallmass += mm;
					if (!Double.IsNaN(m2))
					{
						wallmass += m2 / 1000.0;
					}
				}
				count++;
			}
			//Wandmasse ---------------------------------------------

			//Stuetzenmasse ---------------------------------------------
			double supportmass = 0;
			count = 0;
			foreach (PrepareMesh._support s1 in f.supports)
			{
				if (count < f.nrsupports)
				{
					MaterialSupport mat1 = getSupMat(s1.material_id);
					// Support mass is height times section area divided by 1e8, times
					// density/1000. As with walls, only the first nrsupports supports count.
					double mm = f.height * mat1.Area / 100.0 / 1000000.0 * Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
					supportmass += mm;
				}
				count++;
			}
			//Stuetzenmasse ---------------------------------------------

			mass = (cmass + wallmass / 2.0 + supportmass / 2.0);
			sum = mass;
			// For every storey except the top one, half the wall and support mass of the storey
			// above is added with the same formulas, reusing f and the counters.
			if (floor < building.floors.Count - 1)
			{
				f = building.pm.preparedBuilding.floors[floor + 1];
				wallmass = 0;
				count = 0;
				foreach (PrepareMesh._wall w in f.walls)
				{
					if (count < f.nrwalls)
					{
						double wallarea = w.newlength * f.height;
						MaterialWall mat1 = getWallMat(w.material_id);
						double mm = mat1.Width / 1000.0 * wallarea / 10000.0 * Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
						double x = Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Ausbaulast]);
						double m2 = f.height / 100.0 * (w.newlength / 100.0) * x;
						m2 = m2 * 1000.0 / 9.81;
						wallmass += mm;
						if (!Double.IsNaN(m2))
						{
							wallmass += m2 / 1000.0;
						}
					}
					count++;
				}
				supportmass = 0;
				count = 0;
				foreach (PrepareMesh._support s1 in f.supports)
				{
					if (count < f.nrsupports)
					{
						MaterialSupport mat1 = getSupMat(s1.material_id);
						double mm = f.height * mat1.Area / 100.0 / 1000000.0 * Convert.ToDouble(mat1[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
						supportmass += mm;
					}
					count++;
				}
				mass += (wallmass / 2.0 + supportmass / 2.0);
				sum = mass;
			}
		}

		/// <summary>
		/// Returns the first material with that Id from the roof list or the slab list, depending
		/// on isRoof, or null when none matches.
		/// </summary>
		private MaterialSlab getSlabMat(int id, bool isRoof)
		{
			if (isRoof)
			{
				foreach (MaterialSlab s in Basics.matLists.materialsRoof)
				{
					if (s.Id == id) return s;
				}
			}
			else
			{
				foreach (MaterialSlab s in Basics.matLists.materialsSlab)
				{
					if (s.Id == id) return s;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the first wall material with that Id, or null when none matches.
		/// </summary>
		private MaterialWall getWallMat(int id)
		{
			foreach (MaterialWall m in Basics.matLists.materials)
			{
				if (m.Id == id) return m;
			}
			return null;
		}
		/// <summary>
		/// Returns the first support material with that Id, or null when none matches.
		/// </summary>
		private MaterialSupport getSupMat(int id)
		{
			foreach (MaterialSupport m in Basics.matLists.materialsSupport)
			{
				if (m.Id == id) return m;
			}
			return null;
		}
	}
}
