namespace ZALRINIX.Properties {
    /// <summary>Strongly typed resource class of the texts this part reads (manifest ZALRINIX.Properties.Text_DIN4149_konstruktiv).</summary>
    public class Text_DIN4149_konstruktiv {
        private static global::System.Resources.ResourceManager resourceMan;
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("ZALRINIX.Properties.Text_DIN4149_konstruktiv", typeof(Text_DIN4149_konstruktiv).Assembly);
                return resourceMan;
            }
        }
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        public static string DIN4149VereinfachterNachweis { get { return ResourceManager.GetString("DIN4149VereinfachterNachweis", Culture); } }
        public static string PlausibilityMsg_MFP_nicht_moeglich { get { return ResourceManager.GetString("PlausibilityMsg_MFP_nicht_moeglich", Culture); } }
        public static string Question_SE_SFK2_no_calc { get { return ResourceManager.GetString("Question_SE_SFK2_no_calc", Culture); } }
    }
}
