using System.Collections.Generic;
using System.Windows.Forms;
using EasyFEM;
using System.Threading;
using Tools;
using ZALRINIX.Runtime.PluginInterface;

namespace ZALRINIX {
    public partial class DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM : DIN_EN_1998_NA_DE_basics {
    }
}
