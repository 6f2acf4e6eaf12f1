/*
 * Supplies one table row per support with 1-based floor and support numbers, a material colour and
 * the support's top force for one load case.
 */
using System;
using System.Drawing;

using reportGeneration;



namespace ZALRINIX
{
	public class SupportForceData : reportGeneration.TableData
	{
		private BuildingDINfe building = null;
		private Support s = null;
		private int[] wallColors = null;
		private int support = -1;
		private int floor = -1;
		private int lc = -1;
		private int resType = -1;

		public SupportForceData(BuildingDINfe building, int[] wallColors, Support s, int lc, int support, int floor, int resType)
		{
			this.building = building;
			this.support = support;
			this.lc = lc;
			this.floor = floor;
			this.resType = resType;
			this.wallColors = wallColors;
			this.s = s;
		}

		public Color Color
		{
			get
			{
				return Basics.GetSupportMaterialColor(wallColors, s.MaterialType);
			}
		}
		public string Floor
		{
			get
			{
				return String.Format("{0}", floor + 1);
			}
		}
		public string Support
		{
			get
			{
				return String.Format("{0}", support + 1);
			}
		}

		/// <summary>
		/// resType picks the result set: 0 reads linearForces, 1 reads dynamicForces and 2 reads
		/// buildingForces, indexed by load case, floor and support. Any other value returns -1, and
		/// the value is read again on every access.
		/// </summary>
		public double N
		{
			get
			{
				if (resType == 0)
				{
					return building.me.linearForces[lc].floorForces[floor].supportForces[support].F_top;
				}
				else if (resType == 1)
				{
					return building.me.dynamicForces[lc].floorForces[floor].supportForces[support].F_top;
				}
				else if (resType == 2)
				{
					return building.me.buildingForces[lc].floorForces[floor].supportForces[support].F_top;
				}
				return -1;
			}
		}
	}
}
