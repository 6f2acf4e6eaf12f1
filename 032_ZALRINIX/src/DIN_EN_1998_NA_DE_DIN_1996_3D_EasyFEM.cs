using System.Collections.Generic;
using System.Windows.Forms;
using static ZALRINIX.BlockAndModelReporter;
using static ZALRINIX.PublicBasics;
using EasyFEM;
using System.Threading;
using Tools;
using ZALRINIX.Runtime.PluginInterface;
using EqZoneMap;

namespace ZALRINIX {
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics {
        List<string> _evidDescr;
        /// <summary>
        /// Starts false for each new instance.
        /// </summary>
        bool _computationalEvidenceDone = false;
        bool _debug = false;
        bool importOk = false;
        System.Threading.Thread ImportThread;
        LogForm logForm;        
        
        /// <summary>
        /// Only calls the base constructor; this class adds no setup of its own, so every field
        /// starts at its declared default.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM() : base() {
        }
    }
}
