/*
 * Holds a length, a position value and a list of Wall objects.
 */
using System.Collections.Generic;

namespace ZALRINIX
{
    public class SplitWall
    {
            public double length = 0.0d;
            public double pos = 0;
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<Wall> walls = new List<Wall>();
    }
}
