/*
 * Groups six public lists of DevExpress chart series points, three for the top and three for the
 * bottom, each starting empty so callers can add points without creating lists first.
 */
using System.Collections.Generic;
using DevExpress.XtraCharts;

namespace ZALRINIX {
	public class WallForcesPointLists {
		public List<SeriesPoint> FtopList = new List<SeriesPoint>();
		public List<SeriesPoint> QtopList = new List<SeriesPoint>();
		public List<SeriesPoint> MtopList = new List<SeriesPoint>();

		public List<SeriesPoint> FbottomList = new List<SeriesPoint>();
		public List<SeriesPoint> QbottomList = new List<SeriesPoint>();
		public List<SeriesPoint> MbottomList = new List<SeriesPoint>();
	}
}
