using System.Collections.Generic;
using OpenTK;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class Masonry_DefinitionsDIN_EN_v2
    {
       
        #region Material gruppen

        /// <summary> <para>Erlaubte Steinmaterial Kombinationen</para>  
        /// </summary>
        public static List<AllowedMaterialTypes_v2> matComb = new List<AllowedMaterialTypes_v2>()
        {
        };
    }
    #endregion
}
