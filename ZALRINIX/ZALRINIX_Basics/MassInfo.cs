/*
 * Holds an x, y position plus wall and support integers, each -1 until set.
 */
namespace ZALRINIX
{
	public class MassInfo
	{
		public double x = 0;
		public double y = 0;
		public int wall = -1;
		public int support = -1;
	}
}
