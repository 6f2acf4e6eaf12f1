/*
 * Exposes entries of one embedded string table as static properties, so callers read a property
 * instead of passing key strings around. Each property getter passes its own fixed key, together
 * with the shared culture field, to GetString on the manager from the ResourceManager property.
 * That property builds one manager on first use and keeps it in a static field for every later
 * read. The Culture property writes the same culture field the getters read, so one assignment
 * changes the language of every property read afterwards, on every thread. No instance is ever
 * needed, because all state lives in the two static fields.
 */
namespace ZALRINIX.Properties {
        /// <summary>
        ///   A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public class Text_DIN_EN_1998_DIN_EN_1996_2D {
            
            /// <summary>
            /// Single manager shared by every property. It stays null until the first read of
            /// ResourceManager, so the resource table is not located until some text is actually
            /// requested.
            /// </summary>
            private static global::System.Resources.ResourceManager resourceMan;
            
            /// <summary>
            /// Culture handed to every GetString call. While it is null, ResourceManager uses the
            /// calling thread's CurrentUICulture at each lookup. A value set through Culture
            /// applies to the whole process, not to one thread.
            /// </summary>
            private static global::System.Globalization.CultureInfo resourceCulture;
            
            /// <summary>
            /// The constructor is internal and empty. Every member is static and all state sits in
            /// the two static fields, so an instance would have nothing to hold.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal Text_DIN_EN_1998_DIN_EN_1996_2D() {
            }
            
            /// <summary>
            ///   Returns the cached ResourceManager instance used by this class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Resources.ResourceManager ResourceManager {
                // Creates the manager lazily: the first call builds it and later calls return the
                // stored one. There is no lock, so two threads racing on the first call may each
                // build a manager. The later assignment wins, and both managers answer lookups the
                // same way because each uses the same base name and assembly.
                get {
                    // ReferenceEquals compares references directly, so this test cannot be changed
                    // by any equality operator defined for ResourceManager.
                    if (object.ReferenceEquals(resourceMan, null)) {
                        // The base name must equal the manifest name of the embedded .resources
                        // file in this class's assembly, namespace path included. That path
                        // differs from this class's namespace, so renaming either side alone
                        // breaks every lookup. If no resource set is found for the requested
                        // culture or its neutral fallback, GetString throws
                        // MissingManifestResourceException rather than returning null. The two
                        // literals joined by + form one constant name.
                        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALRINIX.Properties.DIN_EN_1998_NA_DE_DIN_1996_2020_2D.Text_DIN_EN_1998_DIN_EN" +
                                "_1996_2D", typeof(Text_DIN_EN_1998_DIN_EN_1996_2D).Assembly);
                        // Building into a local and assigning once takes the field straight from
                        // null to a finished manager. Nothing here ever resets it, so the null
                        // check above stays false for the rest of the process.
                        resourceMan = temp;
                    }
                    // After the first read this getter is only a null test and a field load, which
                    // keeps the per-property lookups below cheap.
                    return resourceMan;
                }
            }
            
            /// <summary>
            ///   Overrides the current thread's CurrentUICulture property for all
            ///   resource lookups using this strongly typed resource class.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public static global::System.Globalization.CultureInfo Culture {
                // Null until something assigns a culture. Null here does not mean the invariant
                // culture; it means the current thread's UI culture is used.
                get {
                    return resourceCulture;
                }
                // Replaces the shared field with no check, and assigning null restores per-thread
                // CurrentUICulture lookups. Example: with Culture set to de-AT, a lookup tries
                // de-AT, then de, then the neutral resources, and returns the first entry found.
                set {
                    resourceCulture = value;
                }
            }
            
            /// <summary>
            /// Like every property below, this getter looks its key up again on each read and does
            /// not cache the text, so a change to Culture shows on the very next read. GetString
            /// returns null when the key is absent from the requested culture and every fallback,
            /// so callers can receive null instead of an exception.
            /// </summary>
            public static string Adressdaten {
                get {
                    return ResourceManager.GetString("Adressdaten", resourceCulture);
                }
            }
            
            /// <summary>
            /// The key literal decides what is read, not the property name. Renaming the property
            /// leaves the lookup unchanged, while editing the literal needs a matching entry in the
            /// resource file.
            /// </summary>
            public static string Breitengrad {
                get {
                    return ResourceManager.GetString("Breitengrad", resourceCulture);
                }
            }
            
            /// <summary>
            /// Keys are compared case-sensitively, because ResourceManager.IgnoreCase is false
            /// unless set, so the text must be stored under exactly this spelling.
            /// </summary>
            public static string CalcMsg_Starte_Berechnung {
                get {
                    return ResourceManager.GetString("CalcMsg_Starte_Berechnung", resourceCulture);
                }
            }
            
            /// <summary>
            /// This key starts with a lower-case letter. An entry named with an upper-case first
            /// letter would not match, and the getter would return null.
            /// </summary>
            public static string calcOutputForm_Caption {
                get {
                    return ResourceManager.GetString("calcOutputForm_Caption", resourceCulture);
                }
            }
            
            /// <summary>
            /// The CR_ keys often come as Bookmark and Label pairs with the same prefix. Each half
            /// is a separate resource entry, so the two texts are stored, translated and looked up
            /// independently, and either can be missing without affecting the other.
            /// </summary>
            public static string CR_EQEvidPage_Bookmark_Nachweis_Erdbeben {
                get {
                    return ResourceManager.GetString("CR_EQEvidPage_Bookmark_Nachweis_Erdbeben", resourceCulture);
                }
            }
            
            /// <summary>
            /// If the entry under this key holds a value that is not a string, GetString throws
            /// InvalidOperationException instead of converting it. That holds for every getter in
            /// this class.
            /// </summary>
            public static string CR_EQEvidPage_Label_Nachweis_Erdbeben {
                get {
                    return ResourceManager.GetString("CR_EQEvidPage_Label_Nachweis_Erdbeben", resourceCulture);
                }
            }
            
            /// <summary>
            /// The culture is read from the static field at the moment of the call. If Culture
            /// changes between reading this Bookmark and the matching Label, the two can come from
            /// different languages.
            /// </summary>
            public static string CR_EqResultants_Bookmark_Erdbebenlastfall {
                get {
                    return ResourceManager.GetString("CR_EqResultants_Bookmark_Erdbebenlastfall", resourceCulture);
                }
            }
            
            public static string CR_EqResultants_Label_Erdbebenlastfall {
                get {
                    return ResourceManager.GetString("CR_EqResultants_Label_Erdbebenlastfall", resourceCulture);
                }
            }
            
            /// <summary>
            /// Each getter is independent, so reading this entry does not load or check its Label
            /// partner. A missing partner only shows up when its own property is read.
            /// </summary>
            public static string CR_EvidencePages_Bookmark_Nachweise {
                get {
                    return ResourceManager.GetString("CR_EvidencePages_Bookmark_Nachweise", resourceCulture);
                }
            }
            
            public static string CR_EvidencePages_Label_Nachweise {
                get {
                    return ResourceManager.GetString("CR_EvidencePages_Label_Nachweise", resourceCulture);
                }
            }
            
            /// <summary>
            /// Only the Bookmark text exists for this prefix; no Label property with the same
            /// prefix is exposed here.
            /// </summary>
            public static string CR_FloorForces_Bookmark_Stockwerkskraefte {
                get {
                    return ResourceManager.GetString("CR_FloorForces_Bookmark_Stockwerkskraefte", resourceCulture);
                }
            }
            
            /// <summary>
            /// A wind-related Bookmark key whose prefix differs from the plain floor-forces one
            /// above, so both entries must exist separately in the resource file.
            /// </summary>
            public static string CR_FloorForcesWind_Bookmark_Lastdaten_Wind {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_Bookmark_Lastdaten_Wind", resourceCulture);
                }
            }
            
            /// <summary>
            /// The negative-direction keys spell the segment Tabel, while the positive-direction
            /// keys spell it Table. Each literal must match its own resource entry exactly, so the
            /// groups cannot be aligned by editing only one side.
            /// </summary>
            public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung", resourceCulture);
                }
            }
            
            /// <summary>
            /// The _X and _Y keys are entries of their own, not formatted variants of the key
            /// without suffix. The getter inserts no argument and returns the stored text
            /// unchanged.
            /// </summary>
            public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_X {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_X", resourceCulture);
                }
            }
            
            public static string CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_Y {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TabelRowsCaption_Negative_Richtung_Y", resourceCulture);
                }
            }
            
            /// <summary>
            /// Positive-direction counterpart of the negative caption above, spelled with Table. It
            /// is looked up under this exact literal.
            /// </summary>
            public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung", resourceCulture);
                }
            }
            
            /// <summary>
            /// Paired with the _Y entry below. Each is read on its own, so a missing one yields
            /// null only for that direction.
            /// </summary>
            public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_X {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_X", resourceCulture);
                }
            }
            
            public static string CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_Y {
                get {
                    return ResourceManager.GetString("CR_FloorForcesWind_TableRowsCaption_Positive_Richtung_Y", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark key for floor masses. Like the other Bookmark entries it is returned raw,
            /// with no formatting or trimming.
            /// </summary>
            public static string CR_FloorMasses_Bookmark_Stockwerksmassen {
                get {
                    return ResourceManager.GetString("CR_FloorMasses_Bookmark_Stockwerksmassen", resourceCulture);
                }
            }
            
            /// <summary>
            /// The ForceDistr captions are separate keys read one at a time. Nothing in this class
            /// groups or orders them, so any arrangement of rows is decided wherever the getters
            /// are called.
            /// </summary>
            public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Dach {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Dach", resourceCulture);
                }
            }
            
            public static string CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_oberste_Decke", resourceCulture);
                }
            }
            
            /// <summary>
            /// Each caption is resolved through the same culture fallback chain, so a
            /// culture-specific file may override some of these captions and leave others to the
            /// neutral text.
            /// </summary>
            public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Wandscheiben", resourceCulture);
                }
            }
            
            public static string CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Eigengewicht_Zwischendecken", resourceCulture);
                }
            }
            
            /// <summary>
            /// Singular caption key. The plural TableRowsCaption keys further down are different
            /// entries, and the extra s must match the resource names.
            /// </summary>
            public static string CR_ForceDistr_TableRowCaption_Stuetze {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Stuetze", resourceCulture);
                }
            }
            
            /// <summary>
            /// The Verkehrslast and Eigengewicht captions for roof, top slab and intermediate slabs
            /// come in parallel sets of keys. Adding a new level means a new key here and a
            /// matching entry in the resource file.
            /// </summary>
            public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Dach {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Dach", resourceCulture);
                }
            }
            
            public static string CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_oberste_Decke", resourceCulture);
                }
            }
            
            public static string CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Verkehrslast_Zwischendecken", resourceCulture);
                }
            }
            
            /// <summary>
            /// Singular counterpart to the Stuetze caption above. Both use the singular
            /// TableRowCaption segment.
            /// </summary>
            public static string CR_ForceDistr_TableRowCaption_Wandscheibe {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowCaption_Wandscheibe", resourceCulture);
                }
            }
            
            /// <summary>
            /// These keys use TableRowsCaption, with an s, unlike the singular captions above. A
            /// lookup under the other spelling would find nothing.
            /// </summary>
            public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Stuetzenfuss", resourceCulture);
                }
            }
            
            public static string CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss {
                get {
                    return ResourceManager.GetString("CR_ForceDistr_TableRowsCaption_vertikale_Lastverteilung_Wandfuss", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark for load areas, read with the same shared culture as every other entry.
            /// </summary>
            public static string CR_LoadAreas_Bookmark_Lasteinzugsflaechen {
                get {
                    return ResourceManager.GetString("CR_LoadAreas_Bookmark_Lasteinzugsflaechen", resourceCulture);
                }
            }
            
            /// <summary>
            /// InfoTxt entries are returned unformatted. If the stored text holds composite-format
            /// placeholders such as {0}, filling them is left to the caller, and passing it to
            /// string.Format without enough arguments throws FormatException.
            /// </summary>
            public static string CR_LoadCases_InfoTxt_keine_Kombinationen {
                get {
                    return ResourceManager.GetString("CR_LoadCases_InfoTxt_keine_Kombinationen", resourceCulture);
                }
            }
            
            /// <summary>
            /// Description and combination captions are two keys. Each is looked up on its own
            /// read, so a table header built from both makes two lookups.
            /// </summary>
            public static string CR_LoadCases_TableRowCaption_Beschreibung {
                get {
                    return ResourceManager.GetString("CR_LoadCases_TableRowCaption_Beschreibung", resourceCulture);
                }
            }
            
            public static string CR_LoadCases_TableRowCaption_Kombination {
                get {
                    return ResourceManager.GetString("CR_LoadCases_TableRowCaption_Kombination", resourceCulture);
                }
            }
            
            /// <summary>
            /// Plural TableRowsCaption key, distinct from the singular captions just above.
            /// </summary>
            public static string CR_LoadCases_TableRowsCaption_seltene_Kombinationen {
                get {
                    return ResourceManager.GetString("CR_LoadCases_TableRowsCaption_seltene_Kombinationen", resourceCulture);
                }
            }
            
            /// <summary>
            /// This key spells its prefix LoadCassesPage. The lookup matches characters exactly, so
            /// the resource entry must carry the same spelling.
            /// </summary>
            public static string CR_LoadCassesPage_Bookmark_Lastfallkombinationen {
                get {
                    return ResourceManager.GetString("CR_LoadCassesPage_Bookmark_Lastfallkombinationen", resourceCulture);
                }
            }
            
            /// <summary>
            /// The Bookmark key uses the LoadPages prefix while the Label key below uses
            /// LoadsPages. They are unrelated entries, and renaming one does not affect the other.
            /// </summary>
            public static string CR_LoadPages_Bookmark_Lasten {
                get {
                    return ResourceManager.GetString("CR_LoadPages_Bookmark_Lasten", resourceCulture);
                }
            }
            
            /// <summary>
            /// Label partner of the Bookmark above, looked up under its own prefix spelling.
            /// </summary>
            public static string CR_LoadsPages_Label_Lasten {
                get {
                    return ResourceManager.GetString("CR_LoadsPages_Label_Lasten", resourceCulture);
                }
            }
            
            /// <summary>
            /// The MassPoint group has two Bookmark keys and several row captions, each a separate
            /// entry with no link between them in this class.
            /// </summary>
            public static string CR_MassPoint_Bookmark_Ausmitten {
                get {
                    return ResourceManager.GetString("CR_MassPoint_Bookmark_Ausmitten", resourceCulture);
                }
            }
            
            public static string CR_MassPoint_Bookmark_Massenschwerpunkt {
                get {
                    return ResourceManager.GetString("CR_MassPoint_Bookmark_Massenschwerpunkt", resourceCulture);
                }
            }
            
            /// <summary>
            /// The max, min, tatsaechlich, zufaellige and zusaetzliche captions are five
            /// independent keys. Adding or removing one changes only its own getter.
            /// </summary>
            public static string CR_MassPoint_TableRowCaption_Ausmitte_max {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_max", resourceCulture);
                }
            }
            
            public static string CR_MassPoint_TableRowCaption_Ausmitte_min {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_min", resourceCulture);
                }
            }
            
            public static string CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_tatsaechlich", resourceCulture);
                }
            }
            
            public static string CR_MassPoint_TableRowCaption_Ausmitte_zufaellige {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zufaellige", resourceCulture);
                }
            }
            
            public static string CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Ausmitte_zusaetzliche", resourceCulture);
                }
            }
            
            /// <summary>
            /// Row caption under the MassPoint prefix, distinct from the MassPoint Bookmark key of
            /// the same word above. One entry can be changed without the other.
            /// </summary>
            public static string CR_MassPoint_TableRowCaption_Massenschwerpunkt {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Massenschwerpunkt", resourceCulture);
                }
            }
            
            /// <summary>
            /// Direction caption for this group, separate from the wind direction captions higher
            /// up, so each can be worded differently.
            /// </summary>
            public static string CR_MassPoint_TableRowCaption_Richtung {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Richtung", resourceCulture);
                }
            }
            
            /// <summary>
            /// The key is spelled Steifigkeitsmittlepunkt. Lookups need that exact character
            /// sequence in the resource file.
            /// </summary>
            public static string CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt {
                get {
                    return ResourceManager.GetString("CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark and Label pair for the min/max pages, resolved independently like the other
            /// pairs.
            /// </summary>
            public static string CR_MinMaxPages_Bookmark_MinMax_Einwirkungen {
                get {
                    return ResourceManager.GetString("CR_MinMaxPages_Bookmark_MinMax_Einwirkungen", resourceCulture);
                }
            }
            
            public static string CR_MinMaxPages_Label_MinMax_Einwirkungen {
                get {
                    return ResourceManager.GetString("CR_MinMaxPages_Label_MinMax_Einwirkungen", resourceCulture);
                }
            }
            
            /// <summary>
            /// Only a Bookmark key is exposed for this prefix. The InfoTxt below is a different
            /// entry under the same prefix.
            /// </summary>
            public static string CR_ModalAnalysis_Bookmark_Modalanalyse {
                get {
                    return ResourceManager.GetString("CR_ModalAnalysis_Bookmark_Modalanalyse", resourceCulture);
                }
            }
            
            /// <summary>
            /// Returned raw like every InfoTxt. Placeholders in the stored text, if any, stay
            /// unfilled here.
            /// </summary>
            public static string CR_ModalAnalysis_InfoTxt_Torsionsfaktor {
                get {
                    return ResourceManager.GetString("CR_ModalAnalysis_InfoTxt_Torsionsfaktor", resourceCulture);
                }
            }
            
            /// <summary>
            /// The RegTable keys carry only table numbers and row numbers or letters. The resource
            /// file is the only place that pairs each key with its wording.
            /// </summary>
            public static string CR_RegTable1_2 {
                get {
                    return ResourceManager.GetString("CR_RegTable1_2", resourceCulture);
                }
            }
            
            public static string CR_RegTable1_3 {
                get {
                    return ResourceManager.GetString("CR_RegTable1_3", resourceCulture);
                }
            }
            
            /// <summary>
            /// Table 1 exposes rows 2, 3 and 5 only. Other entries in the resource file stay
            /// readable through ResourceManager.GetString with their key, but have no property
            /// here.
            /// </summary>
            public static string CR_RegTable1_5 {
                get {
                    return ResourceManager.GetString("CR_RegTable1_5", resourceCulture);
                }
            }
            
            /// <summary>
            /// CustSpec Fail and Ok texts are separate keys from the plain Fail and Ok texts below.
            /// Each outcome is looked up under its own name.
            /// </summary>
            public static string CR_RegTable1_CustSpec_Fail_Text {
                get {
                    return ResourceManager.GetString("CR_RegTable1_CustSpec_Fail_Text", resourceCulture);
                }
            }
            
            public static string CR_RegTable1_CustSpec_Ok_Text {
                get {
                    return ResourceManager.GetString("CR_RegTable1_CustSpec_Ok_Text", resourceCulture);
                }
            }
            
            /// <summary>
            /// Single Fail text paired with two Ok texts. The counts differ, so callers choosing
            /// between outcomes read different numbers of entries.
            /// </summary>
            public static string CR_RegTable1_Fail_Text {
                get {
                    return ResourceManager.GetString("CR_RegTable1_Fail_Text", resourceCulture);
                }
            }
            
            /// <summary>
            /// Text1 and Text2 are two entries. The getter never joins them, so any combined
            /// message depends on how callers use the two results.
            /// </summary>
            public static string CR_RegTable1_Ok_Text1 {
                get {
                    return ResourceManager.GetString("CR_RegTable1_Ok_Text1", resourceCulture);
                }
            }
            
            public static string CR_RegTable1_Ok_Text2 {
                get {
                    return ResourceManager.GetString("CR_RegTable1_Ok_Text2", resourceCulture);
                }
            }
            
            /// <summary>
            /// Table 2 exposes rows 2 through 6, each as its own key with its own lookup on every
            /// read.
            /// </summary>
            public static string CR_RegTable2_2 {
                get {
                    return ResourceManager.GetString("CR_RegTable2_2", resourceCulture);
                }
            }
            
            public static string CR_RegTable2_3 {
                get {
                    return ResourceManager.GetString("CR_RegTable2_3", resourceCulture);
                }
            }
            
            public static string CR_RegTable2_4 {
                get {
                    return ResourceManager.GetString("CR_RegTable2_4", resourceCulture);
                }
            }
            
            public static string CR_RegTable2_5 {
                get {
                    return ResourceManager.GetString("CR_RegTable2_5", resourceCulture);
                }
            }
            
            public static string CR_RegTable2_6 {
                get {
                    return ResourceManager.GetString("CR_RegTable2_6", resourceCulture);
                }
            }
            
            /// <summary>
            /// Table 3 rows use letters a to d rather than numbers. The suffix is part of the exact
            /// key and is case-sensitive.
            /// </summary>
            public static string CR_RegTable3_a {
                get {
                    return ResourceManager.GetString("CR_RegTable3_a", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_b {
                get {
                    return ResourceManager.GetString("CR_RegTable3_b", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_c {
                get {
                    return ResourceManager.GetString("CR_RegTable3_c", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_d {
                get {
                    return ResourceManager.GetString("CR_RegTable3_d", resourceCulture);
                }
            }
            
            /// <summary>
            /// Four note keys for table 3. Each is independent, and a missing note returns null
            /// without affecting the others.
            /// </summary>
            public static string CR_RegTable3_Note1 {
                get {
                    return ResourceManager.GetString("CR_RegTable3_Note1", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_Note2 {
                get {
                    return ResourceManager.GetString("CR_RegTable3_Note2", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_Note3 {
                get {
                    return ResourceManager.GetString("CR_RegTable3_Note3", resourceCulture);
                }
            }
            
            public static string CR_RegTable3_Note4 {
                get {
                    return ResourceManager.GetString("CR_RegTable3_Note4", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark for slab loads, distinct from the wind load data Bookmark under the
            /// FloorForcesWind prefix.
            /// </summary>
            public static string CR_SlabLoads_Bookmark_Lastdaten {
                get {
                    return ResourceManager.GetString("CR_SlabLoads_Bookmark_Lastdaten", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark and Label pair for vertical load cases, resolved separately on each read.
            /// </summary>
            public static string CR_StaticResultants_Bookmark_Vertikale_Lastfaelle {
                get {
                    return ResourceManager.GetString("CR_StaticResultants_Bookmark_Vertikale_Lastfaelle", resourceCulture);
                }
            }
            
            public static string CR_StaticResultants_Label_Vertikale_Lastfaelle {
                get {
                    return ResourceManager.GetString("CR_StaticResultants_Label_Vertikale_Lastfaelle", resourceCulture);
                }
            }
            
            /// <summary>
            /// Bookmark and Label for stress resultants. Both use the StressResultantsPages prefix,
            /// so they are renamed together in the resource file.
            /// </summary>
            public static string CR_StressResultantsPages_Bookmark_Schnittgroessen {
                get {
                    return ResourceManager.GetString("CR_StressResultantsPages_Bookmark_Schnittgroessen", resourceCulture);
                }
            }
            
            public static string CR_StressResultantsPages_Label_Schnittgroessen {
                get {
                    return ResourceManager.GetString("CR_StressResultantsPages_Label_Schnittgroessen", resourceCulture);
                }
            }
            
            /// <summary>
            /// Only a Bookmark key exists for wall stiffness here; the rgs_wallStiffness entries
            /// below are different keys.
            /// </summary>
            public static string CR_WallStiffness_Bookmark_Wandkennwerte {
                get {
                    return ResourceManager.GetString("CR_WallStiffness_Bookmark_Wandkennwerte", resourceCulture);
                }
            }
            
            /// <summary>
            /// Wind counterpart of the EQEvidPage pair near the top, with the same Bookmark and
            /// Label structure under its own prefix.
            /// </summary>
            public static string CR_WindEvidPage_Bookmark_Nachweis_Wind {
                get {
                    return ResourceManager.GetString("CR_WindEvidPage_Bookmark_Nachweis_Wind", resourceCulture);
                }
            }
            
            public static string CR_WindEvidPage_Label_Nachweis_Wind {
                get {
                    return ResourceManager.GetString("CR_WindEvidPage_Label_Nachweis_Wind", resourceCulture);
                }
            }
            
            /// <summary>
            /// Wind counterpart of the EqResultants pair, again two separate entries.
            /// </summary>
            public static string CR_WindResultants_Bookmark_Windlastfall {
                get {
                    return ResourceManager.GetString("CR_WindResultants_Bookmark_Windlastfall", resourceCulture);
                }
            }
            
            public static string CR_WindResultants_Label_Windlastfall {
                get {
                    return ResourceManager.GetString("CR_WindResultants_Label_Windlastfall", resourceCulture);
                }
            }
            
            /// <summary>
            /// The completed and failed messages are separate keys, with a parallel set for wind
            /// below. Choosing between them happens outside this class; each getter just returns
            /// its stored text.
            /// </summary>
            public static string EvidenceCompleted_Msg {
                get {
                    return ResourceManager.GetString("EvidenceCompleted_Msg", resourceCulture);
                }
            }
            
            public static string EvidenceFailed_Msg {
                get {
                    return ResourceManager.GetString("EvidenceFailed_Msg", resourceCulture);
                }
            }
            
            /// <summary>
            /// Wind variants of the two messages above, looked up under their own keys so they can
            /// be worded differently.
            /// </summary>
            public static string EvidenceWindCompleted_Msg {
                get {
                    return ResourceManager.GetString("EvidenceWindCompleted_Msg", resourceCulture);
                }
            }
            
            public static string EvidenceWindFailed_Msg {
                get {
                    return ResourceManager.GetString("EvidenceWindFailed_Msg", resourceCulture);
                }
            }
            
            /// <summary>
            /// Kartenausschnitt, Laengengrad and Breitengrad have plain keys without a prefix. They
            /// are still resolved through the same manager and culture as the prefixed ones.
            /// </summary>
            public static string Kartenausschnitt {
                get {
                    return ResourceManager.GetString("Kartenausschnitt", resourceCulture);
                }
            }
            
            public static string Laengengrad {
                get {
                    return ResourceManager.GetString("Laengengrad", resourceCulture);
                }
            }
            
            /// <summary>
            /// LicenseSearch and LicenseTiles are two independent entries, returned exactly as
            /// stored.
            /// </summary>
            public static string LicenseSearch {
                get {
                    return ResourceManager.GetString("LicenseSearch", resourceCulture);
                }
            }
            
            public static string LicenseTiles {
                get {
                    return ResourceManager.GetString("LicenseTiles", resourceCulture);
                }
            }
            
            /// <summary>
            /// Returned unformatted. Any value it refers to must be inserted by the caller if the
            /// text holds a placeholder.
            /// </summary>
            public static string NoNegativeValue {
                get {
                    return ResourceManager.GetString("NoNegativeValue", resourceCulture);
                }
            }
            
            /// <summary>
            /// Short key, matched case-sensitively, so an entry named with a lower-case first
            /// letter would not be found.
            /// </summary>
            public static string Ort {
                get {
                    return ResourceManager.GetString("Ort", resourceCulture);
                }
            }
            
            /// <summary>
            /// Plausibility message keys share a prefix but are separate entries, each returning
            /// null on its own if absent.
            /// </summary>
            public static string PlausibilityMsg_MFP_nicht_moeglich {
                get {
                    return ResourceManager.GetString("PlausibilityMsg_MFP_nicht_moeglich", resourceCulture);
                }
            }
            
            public static string PlausibilityMsg_WindzoneCheckFailed {
                get {
                    return ResourceManager.GetString("PlausibilityMsg_WindzoneCheckFailed", resourceCulture);
                }
            }
            
            /// <summary>
            /// The rgs_ keys come as shortDescr and longDescr pairs. Each half is its own entry, so
            /// a missing long text still leaves the short one readable while the long getter
            /// returns null.
            /// </summary>
            public static string rgs_DIN_EN_1996_FloorForces_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorForces_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_FloorForces_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorForces_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_FloorForcesWind_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorForcesWind_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_FloorForcesWind_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorForcesWind_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_FloorMasses_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorMasses_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_FloorMasses_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_FloorMasses_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// ForceDistr pair under the rgs_DIN_EN_1996 prefix, separate from the CR_ForceDistr
            /// row captions above.
            /// </summary>
            public static string rgs_DIN_EN_1996_ForceDistr_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_ForceDistr_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_ForceDistr_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_ForceDistr_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_MassPoint_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_MassPoint_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_MassPoint_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_MassPoint_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_ModalAnalysis_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_ModalAnalysis_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_ModalAnalysis_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_ModalAnalysis_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// Regular pair, independent of the RegTable entries. No property here links the two
            /// sets.
            /// </summary>
            public static string rgs_DIN_EN_1996_Regular_longDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_Regular_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_DIN_EN_1996_Regular_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_DIN_EN_1996_Regular_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// EffectiveLength and EffLength below are two distinct key pairs, so both must exist
            /// in the resource file for all four getters to return text.
            /// </summary>
            public static string rgs_EffectiveLength_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EffectiveLength_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EffectiveLength_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EffectiveLength_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_EffLength_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EffLength_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EffLength_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EffLength_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// From here the rgs_ keys drop the DIN_EN_1996 segment. The exact literal still
            /// decides the lookup, and the two naming styles are not interchangeable.
            /// </summary>
            public static string rgs_EQ_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EQ_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EQ_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EQ_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_EqResultants_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EqResultants_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EqResultants_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EqResultants_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// Evidence, EvidenceResult and EvidenceResultWind are three separate pairs. Each of
            /// the six getters makes its own lookup.
            /// </summary>
            public static string rgs_Evidence_longDescr {
                get {
                    return ResourceManager.GetString("rgs_Evidence_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_Evidence_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_Evidence_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_EvidenceResult_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EvidenceResult_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EvidenceResult_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EvidenceResult_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_EvidenceResultWind_longDescr {
                get {
                    return ResourceManager.GetString("rgs_EvidenceResultWind_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_EvidenceResultWind_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_EvidenceResultWind_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// Load-related pairs follow the same short and long pattern. Adding a new pair needs
            /// two getters and two resource entries.
            /// </summary>
            public static string rgs_LoadAreas_longDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadAreas_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadAreas_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadAreas_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadCases_longDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadCases_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadCases_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadCases_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadDistrEQ_longDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadDistrEQ_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadDistrEQ_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadDistrEQ_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadsRoot_longDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadsRoot_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_LoadsRoot_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_LoadsRoot_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// MinMax pair, separate from the CR_MinMaxPages Bookmark and Label entries above.
            /// </summary>
            public static string rgs_MinMax_longDescr {
                get {
                    return ResourceManager.GetString("rgs_MinMax_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_MinMax_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_MinMax_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_SlabLoads_longDescr {
                get {
                    return ResourceManager.GetString("rgs_SlabLoads_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_SlabLoads_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_SlabLoads_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_StaticResultants_longDescr {
                get {
                    return ResourceManager.GetString("rgs_StaticResultants_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_StaticResultants_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_StaticResultants_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_StressResultants_longDescr {
                get {
                    return ResourceManager.GetString("rgs_StressResultants_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_StressResultants_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_StressResultants_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// This pair starts with a lower-case w after rgs_. A resource entry spelled with an
            /// upper-case W would not match under the default case-sensitive lookup.
            /// </summary>
            public static string rgs_wallStiffness_longDescr {
                get {
                    return ResourceManager.GetString("rgs_wallStiffness_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_wallStiffness_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_wallStiffness_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// Wind and WindResultants pairs, each looked up on its own like every other entry.
            /// </summary>
            public static string rgs_Wind_longDescr {
                get {
                    return ResourceManager.GetString("rgs_Wind_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_Wind_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_Wind_shortDescr", resourceCulture);
                }
            }
            
            public static string rgs_WindResultants_longDescr {
                get {
                    return ResourceManager.GetString("rgs_WindResultants_longDescr", resourceCulture);
                }
            }
            
            public static string rgs_WindResultants_shortDescr {
                get {
                    return ResourceManager.GetString("rgs_WindResultants_shortDescr", resourceCulture);
                }
            }
            
            /// <summary>
            /// Plain key returned as stored, with no formatting applied.
            /// </summary>
            public static string SapNote {
                get {
                    return ResourceManager.GetString("SapNote", resourceCulture);
                }
            }
            
            public static string Spektrum {
                get {
                    return ResourceManager.GetString("Spektrum", resourceCulture);
                }
            }
            
            /// <summary>
            /// The key and property name contain ß, which C# allows in identifiers. The resource
            /// entry must use the same character, since the lookup compares the exact characters
            /// and does not treat ß and ss as equal.
            /// </summary>
            public static string Straße {
                get {
                    return ResourceManager.GetString("Straße", resourceCulture);
                }
            }
            
            /// <summary>
            /// Untergrundverhaeltnisse and Wiederkehrperiode use ae spelled out rather than
            /// umlauts, unlike the ß key above, and must be stored that way.
            /// </summary>
            public static string Untergrundverhaeltnisse {
                get {
                    return ResourceManager.GetString("Untergrundverhaeltnisse", resourceCulture);
                }
            }
            
            public static string Wiederkehrperiode {
                get {
                    return ResourceManager.GetString("Wiederkehrperiode", resourceCulture);
                }
            }
            
            /// <summary>
            /// The three WindComb_Id keys are separate entries. Case matters in the suffixes, so
            /// guenstig and unguenstig must appear exactly so.
            /// </summary>
            public static string WindComb_Id_guenstig {
                get {
                    return ResourceManager.GetString("WindComb_Id_guenstig", resourceCulture);
                }
            }
            
            public static string WindComb_Id_Leiteinwirkung {
                get {
                    return ResourceManager.GetString("WindComb_Id_Leiteinwirkung", resourceCulture);
                }
            }
            
            public static string WindComb_Id_unguenstig {
                get {
                    return ResourceManager.GetString("WindComb_Id_unguenstig", resourceCulture);
                }
            }
            
            /// <summary>
            /// The WindCombDescrPart entries are separate pieces. This class returns each piece
            /// unchanged and joins nothing, so spacing and separators between them depend on the
            /// stored texts and the caller.
            /// </summary>
            public static string WindCombDescrPart_Schnee {
                get {
                    return ResourceManager.GetString("WindCombDescrPart_Schnee", resourceCulture);
                }
            }
            
            public static string WindCombDescrPart_staendige_Last {
                get {
                    return ResourceManager.GetString("WindCombDescrPart_staendige_Last", resourceCulture);
                }
            }
            
            /// <summary>
            /// Roof and intermediate-slab parts are distinct keys, looked up independently with the
            /// current culture.
            /// </summary>
            public static string WindCombDescrPart_Verkehrslast_Dach {
                get {
                    return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_Dach", resourceCulture);
                }
            }
            
            public static string WindCombDescrPart_Verkehrslast_Zwischendecke {
                get {
                    return ResourceManager.GetString("WindCombDescrPart_Verkehrslast_Zwischendecke", resourceCulture);
                }
            }
            
            /// <summary>
            /// Last part key. Like every getter here, it returns null if the key is missing from
            /// every culture in the fallback chain, and it throws if no resource set can be located
            /// at all.
            /// </summary>
            public static string WindCombDescrPart_Wind {
                get {
                    return ResourceManager.GetString("WindCombDescrPart_Wind", resourceCulture);
                }
            }
        }
    }
