/*
 * Supplies one table row per wall with its floor number, name, material colour and the N, Q and M
 * values at the wall bottom and top for one load case. Nothing is cached: every force property
 * looks its value up in building.me on each access and picks the result set by resType.
 */
using System;
using System.Drawing;

using reportGeneration;



namespace ZALRINIX
{
	public class WallForceData : reportGeneration.TableData
	{
		private BuildingDINfe building = null;
		private Wall w = null;
		private int[] wallColors = null;
		private int wall = -1;
		private int floor = -1;
		private int lc = -1;
		private int resType = -1;

		/// <summary>
		/// wall and floor are zero-based indexes into the force results, while w supplies the name
		/// and material, so the caller must pass the wall object that matches the index.
		/// </summary>
		public WallForceData(BuildingDINfe building, int[] wallColors, Wall w, int lc, int wall, int floor, int resType)
		{
			this.building = building;
			this.wallColors = wallColors;
			this.w = w;
			this.wall = wall;
			this.lc = lc;
			this.floor = floor;
			this.resType = resType;
		}

		/// <summary>
		/// Shown 1-based, so floor 0 prints as "1".
		/// </summary>
		public string Floor
		{
			get
			{
				return String.Format("{0}", floor + 1);
			}
		}
		public string Wall
		{
			get
			{
				return w.NameText;
			}
		}
		public Color Color
		{
			get
			{
				return Basics.GetMaterialColor(wallColors, w.MaterialType);
			}
		}

		/// <summary>
		/// resType 0 reads linearForces, 1 reads dynamicForces and 2 reads buildingForces, each
		/// indexed [lc].floorForces[floor].wallForces[wall]; any other resType returns -1.0. The
		/// other five force properties follow the same pattern.
		/// </summary>
		public double N_bottom
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].F_bottom;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].F_bottom;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].F_bottom;
				}
				return -1.0;
			}
		}
		public double Q_bottom
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].Q_bottom;
				}
				return -1.0;
			}
		}
		public double M_bottom
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].M_bottom;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].M_bottom;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].M_bottom;
				}
				return -1.0;
			}
		}

		/// <summary>
		/// N_top reads F_top, just as N_bottom reads F_bottom.
		/// </summary>
		public double N_top
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].F_top;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].F_top;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].F_top;
				}
				return -1.0;
			}
		}
		public double Q_top
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].Q_top;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].Q_top;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].Q_top;
				}
				return -1.0;
			}
		}
		public double M_top
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].wallForces[wall].M_top;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].wallForces[wall].M_top;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].wallForces[wall].M_top;
				}
				return -1.0;
			}
		}
	}
}
