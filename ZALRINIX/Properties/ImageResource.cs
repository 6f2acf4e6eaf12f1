/*
 * Exposes a fixed set of embedded images as static Bitmap properties that all share one
 * ResourceManager. The manager is built on the first read of ResourceManager and kept for the rest
 * of the process. Every image property passes its own key and the shared Culture value to that
 * manager, so setting Culture before reading an image changes which localized variant is returned.
 * Instances are never needed, because all state and members are static.
 */
namespace ZALRINIX.Properties {
    /// <summary>
    /// The debugger attribute below makes the debugger step over these accessors, so stepping into
    /// an image property lands back in the calling code.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ImageResource {
        
        /// <summary>
        /// Cached manager. It stays null until the first read of ResourceManager, and nothing
        /// resets it afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup. It stays null unless Culture is set, and a null culture
        /// makes ResourceManager resolve against the current thread's UI culture on each call.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The internal constructor stops code outside the assembly from creating instances. An
        /// instance would carry no state anyway, since every member is static. The attribute
        /// silences the analysis warning that this constructor is never called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImageResource() {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this property from default completion lists. It stays
        /// fully callable.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null check and the assignment are not locked. Two threads that read this
                // first at the same time can each build a manager, and the later assignment is the
                // one kept. Both managers read the same assembly and base name.
                if ((resourceMan == null)) {
                    // The base name is a fixed string that does not follow the class namespace.
                    // Lookups work only if the assembly holds a .resources entry with exactly this
                    // name. Otherwise the first image read throws
                    // MissingManifestResourceException, because no neutral resources are found.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MINEA.Properties.ImageResource.ImageResource", typeof(ImageResource).Assembly);
                    resourceMan = temp;
                }
                // Callers can use the returned manager directly to read entries that have no typed
                // property here.
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Culture override shared by all image properties. It is static, so setting it from any
        /// thread affects lookups everywhere.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // No validation is done here. Assigning null goes back to resolving against the
            // current UI culture. Assigning a culture with no satellite entry falls back through
            // its parent cultures to the neutral resources.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each read does a fresh lookup through ResourceManager, and this property does not cache
        /// the Bitmap. Callers that need the image repeatedly can keep the returned reference
        /// instead of reading the property again.
        /// </summary>
        public static System.Drawing.Bitmap _227px_Bundesamt_für_Bevölkerungsschutz_und_Katastrophenhilfe_Logo_svg {
            get {
                // The key must match the resource entry name exactly, including case, because
                // IgnoreCase on the manager is left at its default of false.
                object obj = ResourceManager.GetObject("_227px_Bundesamt_für_Bevölkerungsschutz_und_Katastrophenhilfe_Logo_svg", resourceCulture);
                // With an explicit cast, null passes through unchanged, so a missing entry yields
                // null rather than an exception. An entry holding some other object type throws
                // InvalidCastException here instead.
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Abbildung_Plattenbreiten_1 {
            get {
                object obj = ResourceManager.GetObject("Abbildung_Plattenbreiten_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The numeric suffix is part of the key. Achsabstände3 and Achsabstände4 are two separate
        /// entries, not one image picked by an index.
        /// </summary>
        public static System.Drawing.Bitmap Achsabstände3 {
            get {
                object obj = ResourceManager.GetObject("Achsabstände3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Achsabstände4 {
            get {
                object obj = ResourceManager.GetObject("Achsabstände4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Its key is an ordinary single word. Compare MINEA_Auflagertiefe_Diagramm further down,
        /// which is a different entry with its own key.
        /// </summary>
        public static System.Drawing.Bitmap Auflagertiefe {
            get {
                object obj = ResourceManager.GetObject("Auflagertiefe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap blau_OBTANIX_solrevik {
            get {
                object obj = ResourceManager.GetObject("blau_OBTANIX_solrevik", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Bottom {
            get {
                object obj = ResourceManager.GetObject("Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Bottom_reverse loads its own stored entry. No flipping or other image transformation
        /// happens in this class; each property only returns what is stored under its key.
        /// </summary>
        public static System.Drawing.Bitmap Bottom_reverse {
            get {
                object obj = ResourceManager.GetObject("Bottom_reverse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap eingabegenauigkeit_1 {
            get {
                object obj = ResourceManager.GetObject("eingabegenauigkeit_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap eingabegenauigkeit_2 {
            get {
                object obj = ResourceManager.GetObject("eingabegenauigkeit_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EmodInfo {
            get {
                object obj = ResourceManager.GetObject("EmodInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Floor {
            get {
                object obj = ResourceManager.GetObject("Floor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fwl_mpb {
            get {
                object obj = ResourceManager.GetObject("fwl_mpb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys containing umlauts are compared ordinally as strings. The literal must use the same
        /// Unicode form as the entry name, because a composed ä and a decomposed a plus diaeresis
        /// do not match.
        /// </summary>
        public static System.Drawing.Bitmap Hysteretische_Dämpfung {
            get {
                object obj = ResourceManager.GetObject("Hysteretische_Dämpfung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The trailing underscore belongs to the key, so this entry is distinct from
        /// Hysteretische_Dämpfung above.
        /// </summary>
        public static System.Drawing.Bitmap Hysteretische_Dämpfung_5_ {
            get {
                object obj = ResourceManager.GetObject("Hysteretische_Dämpfung_5_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hysteretische_Dämpfung_aus_Versuchen {
            get {
                object obj = ResourceManager.GetObject("Hysteretische_Dämpfung_aus_Versuchen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Hysteretische_Dämpfung_StB_Priestley {
            get {
                object obj = ResourceManager.GetObject("Hysteretische_Dämpfung_StB_Priestley", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap information_icon_stuart_klein {
            get {
                object obj = ResourceManager.GetObject("information_icon_stuart_klein", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Paired entries such as konstDurchbiegung_1 and _2 resolve independently. If one entry is
        /// missing, only that property returns null, and its partner still loads.
        /// </summary>
        public static System.Drawing.Bitmap konstDurchbiegung_1 {
            get {
                object obj = ResourceManager.GetObject("konstDurchbiegung_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap konstDurchbiegung_2 {
            get {
                object obj = ResourceManager.GetObject("konstDurchbiegung_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Legend_both {
            get {
                object obj = ResourceManager.GetObject("Legend_both", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Legend_cap {
            get {
                object obj = ResourceManager.GetObject("Legend_cap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap logo_melvolin_neu {
            get {
                object obj = ResourceManager.GetObject("logo_melvolin_neu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap MINEA_Auflagertiefe_Diagramm {
            get {
                object obj = ResourceManager.GetObject("MINEA_Auflagertiefe_Diagramm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Mitwirkende_Plattenbreite {
            get {
                object obj = ResourceManager.GetObject("Mitwirkende_Plattenbreite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap momentenverteilung_1 {
            get {
                object obj = ResourceManager.GetObject("momentenverteilung_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap momentenverteilung_2 {
            get {
                object obj = ResourceManager.GetObject("momentenverteilung_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Nur_viskose_Dämpfung {
            get {
                object obj = ResourceManager.GetObject("Nur_viskose_Dämpfung", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Plan_1_1, Plan_2_1 and Plan_3_1 are separate keys. Code needing a plan by number has to
        /// pick the matching property, since this class builds no key from a number.
        /// </summary>
        public static System.Drawing.Bitmap Plan_1_1 {
            get {
                object obj = ResourceManager.GetObject("Plan_1_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Plan_2_1 {
            get {
                object obj = ResourceManager.GetObject("Plan_2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Plan_3_1 {
            get {
                object obj = ResourceManager.GetObject("Plan_3_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap punkte_auf_raster {
            get {
                object obj = ResourceManager.GetObject("punkte_auf_raster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Like every other accessor, this one goes through the shared ResourceManager property, so
        /// reading it first also triggers creation of the manager.
        /// </summary>
        public static System.Drawing.Bitmap sdalogo {
            get {
                object obj = ResourceManager.GetObject("sdalogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap supportRigid {
            get {
                object obj = ResourceManager.GetObject("supportRigid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tasto_11_architetto_fran_01 {
            get {
                object obj = ResourceManager.GetObject("tasto_11_architetto_fran_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap tasto_7_architetto_franc_01 {
            get {
                object obj = ResourceManager.GetObject("tasto_7_architetto_franc_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Entries without a culture-specific variant return the neutral image whatever Culture is
        /// set to.
        /// </summary>
        public static System.Drawing.Bitmap Verhaltensbeiwerte {
            get {
                object obj = ResourceManager.GetObject("Verhaltensbeiwerte", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wand_fangen_1 {
            get {
                object obj = ResourceManager.GetObject("wand_fangen_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wand_fangen_2 {
            get {
                object obj = ResourceManager.GetObject("wand_fangen_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The _1 and _2 suffixes here follow the same rule as the other numbered pairs: each is
        /// its own resource entry and its own lookup.
        /// </summary>
        public static System.Drawing.Bitmap wandendpunkte_1 {
            get {
                object obj = ResourceManager.GetObject("wandendpunkte_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wandendpunkte_2 {
            get {
                object obj = ResourceManager.GetObject("wandendpunkte_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Adding an image needs both a resource entry and a property of this shape. The key
        /// literal must equal the entry name exactly, or the new property returns null.
        /// </summary>
        public static System.Drawing.Bitmap windzone {
            get {
                object obj = ResourceManager.GetObject("windzone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
