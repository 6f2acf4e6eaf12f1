/*
 * Groups six DevExpress chart point lists for a wall, three for the top and three for the bottom,
 * each starting empty.
 */
using DevExpress.XtraCharts;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Public fields let callers fill the lists directly; nothing here keeps their lengths matched.
    /// </summary>
    public class WallForcesPointLists
    {
        //Kraftlisten --Top
        public List<SeriesPoint> FtopList = new List<SeriesPoint>();
        public List<SeriesPoint> QtopList = new List<SeriesPoint>();
        public List<SeriesPoint> MtopList = new List<SeriesPoint>();
        //Kraftlisten --bottom
        public List<SeriesPoint> FbottomList = new List<SeriesPoint>();
        public List<SeriesPoint> QbottomList = new List<SeriesPoint>();
        public List<SeriesPoint> MbottomList = new List<SeriesPoint>();

    }
}
