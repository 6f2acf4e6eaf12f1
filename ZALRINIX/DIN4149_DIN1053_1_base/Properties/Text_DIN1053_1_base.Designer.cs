namespace ZALRINIX.Properties {
    /// <summary>Strongly typed resource class of the texts this part reads (manifest ZALRINIX.Properties.Text_DIN1053_1_base).</summary>
    public class Text_DIN1053_1_base {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ZALRINIX.Properties.Text_DIN1053_1_base", typeof(Text_DIN1053_1_base).Assembly);
                return resourceMan;
            }
        }
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        public static string CR_EffLength_Comment_Auflagertiefe { get { return ResourceManager.GetString("CR_EffLength_Comment_Auflagertiefe", Culture); } }
        public static string CR_EffLength_Comment_min_Auflagertiefe_verletzt { get { return ResourceManager.GetString("CR_EffLength_Comment_min_Auflagertiefe_verletzt", Culture); } }
        public static string WallDataEdit_ToolTipLinePrefix_Haltende_Waende { get { return ResourceManager.GetString("WallDataEdit_ToolTipLinePrefix_Haltende_Waende", Culture); } }
        public static string WallDataEdit_ToolTipLine_Ausmitte_Wandfuss { get { return ResourceManager.GetString("WallDataEdit_ToolTipLine_Ausmitte_Wandfuss", Culture); } }
        public static string WallDataEdit_ToolTipLine_Ausmitte_Wandkopf { get { return ResourceManager.GetString("WallDataEdit_ToolTipLine_Ausmitte_Wandkopf", Culture); } }
        public static string WallDataEdit_ToolTipLine_Ausmitte_Wandmitte { get { return ResourceManager.GetString("WallDataEdit_ToolTipLine_Ausmitte_Wandmitte", Culture); } }
    }
}
