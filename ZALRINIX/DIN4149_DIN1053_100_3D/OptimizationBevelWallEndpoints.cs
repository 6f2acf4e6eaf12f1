using System;
using System.Windows.Forms;

using System.Xml.XPath;

namespace ZALRINIX
{
    public partial class DIN4149_fe : DIN4149_comp_base
    {
        //Optimierung von Wandendpunkten
        public partial class OptimizationBevelWallEndpoints : SystemOptimizationBase
        {



        }
    }
}
