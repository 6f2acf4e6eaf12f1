/*
 * Reads result records out of the native library bubhelp.dll through P/Invoke and regroups them
 * into managed lists, one inner list per load case. The whole-file readers (BubGetEigenmodes,
 * BubGetLinearData, BubGetDynamicData) do not open anything themselves, so BubInit must succeed
 * first and BubCleanup should follow. They append to the public list fields, so outer index i
 * matches load case i only when the lists start empty. The single-load-case readers open and close
 * the file themselves and return results through ref parameters. Every read uses one native
 * sequence: FillLfInfo with a BerTyp value, a Read..._light call for one load case, a count query,
 * indexed Get..._light calls that fill a struct, then ClearLfData before the next category.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZALRINIX {

    public class BubAccess {

        /// <summary>
        /// Progress sink that receives localized status text from the resource class. The
        /// constructor makes it non-null, but because the field is public a caller can still
        /// replace it later.
        /// </summary>
        public MeshResults.MsgHandler Message;
        /// <summary>
        /// No-op target used when the constructor gets a null handler, so every Message(...) call
        /// below can run without a null check.
        /// </summary>
        public void EmptyMessage(string msg) { }

        /// <summary>
        /// Filled by BubGetEigenmodes with one inner list per load case that GetVerformLfAnz
        /// reports under BerTyp 1.
        /// </summary>
        public List<List<Verformung>> Eigenmodes_list = new List<List<Verformung>>();
        /// <summary>
        /// For this and the following nested lists, each inner list holds the records the library
        /// reported for one load case, in read order. Only BubCleanup empties them, so repeated
        /// reads keep appending.
        /// </summary>
        public List<List<Verformung>> Verformung_list = new List<List<Verformung>>();
        public List<List<Knoten>> Knoten_list = new List<List<Knoten>>();
        public List<List<Auflagerkraft>> Auflagerkraft_list = new List<List<Auflagerkraft>>();
        public List<List<Schnittkraft>> Schnittkraft_list = new List<List<Schnittkraft>>();
        public List<List<KnotenSpannung>> KnotSpann_list = new List<List<KnotenSpannung>>();
        public List<List<StabKraft>> StabKraft_list = new List<List<StabKraft>>();
        public List<List<ElementSpannung>> EleSpann_list = new List<List<ElementSpannung>>();
        /// <summary>
        /// Flat list filled by BubGetDynamicData after its load-case loop, with one entry per index
        /// below GetEigenwertAnz.
        /// </summary>
        public List<Eigenwert> Eigenwert_list = new List<Eigenwert>();

        /// <summary>
        /// One library name is shared by every import below, so the light and non-light entry
        /// points all resolve into the same loaded module and share whatever state it keeps between
        /// calls.
        /// </summary>
        private const string dllname = "bubhelp.dll";
        #region funtions from bub40 dll
#pragma warning disable SYSLIB1054
        /// <summary>
        /// Cdecl matches the export convention. The MarshalAs LPStr attribute overrides
        /// CharSet.Auto for this parameter, so the file name always travels as a null-terminated
        /// ANSI string.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int Init([MarshalAs(UnmanagedType.LPStr)] string filename);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int Cleanup();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetData();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetEigenwertData();

        /// <summary>
        /// These count and getter entry points take the load case on every call instead of relying
        /// on a prior Read call. Most public methods below go through the _light variants instead.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetVerformungAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetVerformungLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetKnotenAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetKnotenLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetAuflagerkraftAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetAuflagerkraftLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSchnittkraftAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSchnittkraftLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetKnotSpannAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetKnotSpannLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetStabKraftAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetStabKraftLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetEleSpannAnz(int lastfall);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetEleSpannLastAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetErgAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetEigenwertAnz();

        /// <summary>
        /// Getters take the record by ref: the managed instance is created first and the library
        /// writes the record for the given index into it. The managed field layout must therefore
        /// agree with the native one.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetVerformung(int index, int lastfall, ref Verformung v);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetKnoten(int index, int lastfall, ref Knoten k);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetAuflagerkraft(int index, int lastfall, ref Auflagerkraft a);

        /// <summary>
        /// Schnittkraft and ElementSpannung cross the boundary as underscore-prefixed interop
        /// types, which are separate from the managed types that the lists store.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetSchnittkraft(int index, int lastfall, ref _Schnittkraft s);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetKnotSpann(int index, int lastfall, ref KnotenSpannung ks);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetStabKraft(int index, int lastfall, ref StabKraft sk);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetEleSpann(int index, int lastfall, ref _ElementSpannung es);
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetEigenwert(int index,  ref Eigenwert ew);
#pragma warning restore SYSLIB1054 // Convert to 'LibraryImportAttribute' 
        #endregion


        #region functions from bubhelp
#pragma warning disable SYSLIB1054
        /// <summary>
        /// Prepares load-case information for one BubTyp value. Every reader calls it right after
        /// the file is open and before any count or Read call. The values passed in this file are
        /// 0, 1, 4 or a caller-supplied one.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void FillLfInfo(int BerTyp);

        /// <summary>
        /// Releases the records buffered by the last Read..._light call. The readers call it after
        /// each category so that the next Read starts from an empty buffer.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void ClearLfData();

        /// <summary>
        /// These five Lf counts report how many load cases each result category has after
        /// FillLfInfo. The readers require all five to agree before reading.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSchnittkraftLfAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSpannungLfAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetAuflagerkraftLfAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetStabkraftLfAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetVerformLfAnz();

        /// <summary>
        /// The Erg counts report how many records the last Read..._light call buffered, and they
        /// bound the index passed to the matching Get..._light.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSchnittkraftErgAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetSpannungErgAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetAuflagerkraftErgAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetStabkraftErgAnz();

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int GetVerformErgAnz();

        /// <summary>
        /// Each Read..._light call loads one category's records for one load case into the
        /// library's buffer. The load case is indexed from zero, like the C# loops.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int ReadEleSpann_light(int lf);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int ReadSchnittkraft_light(int lf);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int ReadAuflagerkraft_light(int lf);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int ReadStabkraft_light(int lf);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int ReadVerform_light(int lf);

        /// <summary>
        /// The light ElementSpannung and Schnittkraft structs carry flat arrays that the readers
        /// unfold into jagged arrays. The other light getters fill the same types the lists store.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetEleSpann_light(int index, ref _ElementSpannung_light es); 

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetSchnittkraft_light(int index, ref _Schnittkraft_light sk);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetAuflagerkraft_light(int index, ref Auflagerkraft ak);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetStabkraft_light(int index, ref StabKraft sk);

        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetVerform_light(int index, ref Verformung vf);

        /// <summary>
        /// Opens the result file for the light API. BubInit treats a return of 1 as success and
        /// anything else as failure.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int Init_light([MarshalAs(UnmanagedType.LPStr)] string filename);

        /// <summary>
        /// Closes the light session. It is also called from every finally block in the
        /// single-load-case readers, including after a failed open.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern int Cleanup_light();

        /// <summary>
        /// BubGetDynamicData calls this after all load cases are read, then fetches entries through
        /// GetEigenwertAnz and GetEigenwert.
        /// </summary>
        [DllImport(dllname, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Auto)]
        private static extern void GetEigenwertData_light();

#pragma warning restore SYSLIB1054 // Convert to 'LibraryImportAttribute'
        #endregion

        #region public methods

        /// <summary>
        /// Stores the given handler or, when it is null, a delegate to EmptyMessage, so messages
        /// are dropped instead of raising NullReferenceException.
        /// </summary>
        public BubAccess(MeshResults.MsgHandler Message) {
            if (Message != null) {
                this.Message = Message;
            } else {
                this.Message = new MeshResults.MsgHandler(EmptyMessage);
            }
        }

        /// <summary>
        /// Returns the library's GetErgAnz value unchanged, without opening a file or calling
        /// FillLfInfo itself.
        /// </summary>
        public int ErgAnz() {
            return GetErgAnz();
        }

        /// <summary>
        /// Opens filename through Init_light and maps the native status to a bool: 1 gives true,
        /// and any other value, such as 0 or -1, gives false. This must come before the whole-file
        /// readers.
        /// </summary>
        public bool BubInit(string filename) {
            if (Init_light(filename) == 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Empties every result list before closing the native session. The lists are therefore
        /// cleared even when Cleanup_light returns something other than 1 and the method reports
        /// false.
        /// </summary>
        public bool BubCleanup() {
            Eigenmodes_list.Clear();
            Verformung_list.Clear();
            Knoten_list.Clear();
            Auflagerkraft_list.Clear();
            KnotSpann_list.Clear();
            Schnittkraft_list.Clear();
            StabKraft_list.Clear();
            EleSpann_list.Clear();
            Eigenwert_list.Clear();

            if (Cleanup_light() == 1) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads Verformung records for every load case under BerTyp 1. For each case it buffers,
        /// copies GetVerformErgAnz records into a new inner list, appends it and clears. With 3
        /// load cases of 40 records each, Eigenmodes_list gains 3 inner lists of 40. Requires a
        /// prior successful BubInit.
        /// </summary>
        public void BubGetEigenmodes() {
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Eigenformen_einlesen___);
            FillLfInfo(1);
            int vfLf = GetVerformLfAnz();
            for (int i = 0; i < vfLf; i++) {
                // The buffer must be filled before GetVerformErgAnz is called, because that count
                // refers to the case just read.
                ReadVerform_light(i);
                int e_anz = GetVerformErgAnz();
                List<Verformung> e_list = new List<Verformung>();
                for (int j = 0; j < e_anz; j++) {
                    Verformung v = new Verformung();
                    GetVerform_light(j, ref v);
                    e_list.Add(v);
                }
                Eigenmodes_list.Add(e_list);
                // Clearing inside the loop keeps the records of case i out of the buffer when case
                // i+1 is read.
                ClearLfData();
            }
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Eigenformen_eingelesen);
        }

        /// <summary>
        /// Reads all five categories for every load case under BerTyp 0 and appends them. When the
        /// lists start empty, EleSpann_list[i], Schnittkraft_list[i], Auflagerkraft_list[i],
        /// StabKraft_list[i] and Verformung_list[i] then all belong to load case i. Requires a
        /// prior BubInit.
        /// </summary>
        public void BubGetLinearData() {
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Ergebnisse_linear_einlesen___);
            int BerTyp = 0;
            FillLfInfo(BerTyp);
            int Lfs = GetSchnittkraftLfAnz();
            // All five categories must report the same load-case count. If the counts are, for
            // example, 4, 4, 4, 3 and 4, nothing is read and the lists stay unchanged.
            if (Lfs == GetSpannungLfAnz()
                && Lfs == GetAuflagerkraftLfAnz()
                && Lfs == GetStabkraftLfAnz()
                && Lfs == GetVerformLfAnz()) {

                //lastfaelle
                for (int i = 0; i < Lfs; i++) {
                    // Load cases are shown to the user one-based, so index 0 appears as 1.
                    Message(string.Format(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Lastfall_n, i + 1));
                    //elementspannungen
                    ReadEleSpann_light(i);
                    int e_anz = GetSpannungErgAnz();
                    List<ElementSpannung> eS_list = new List<ElementSpannung>();
                    for (int j = 0; j < e_anz; j++) {
                        // Each record is fetched into the flat interop struct and then copied into
                        // a new managed ElementSpannung.
                        _ElementSpannung_light sp = new _ElementSpannung_light();
                        GetEleSpann_light(j, ref sp);
                        ElementSpannung sp_neu = new ElementSpannung();
                        sp_neu.ds2 = sp.ds2;
                        // Unfolds the flat ds5 array row by row: entry [k][l] comes from index
                        // k*21+l. So [2][3] reads index 45 and the last entry [4][20] reads index
                        // 104, which makes 105 values per record. ElementSpannung must supply a
                        // ds5 array with at least 5 slots, since only its rows are allocated here.
                        for (int k = 0; k < 5; k++) {
                            sp_neu.ds5[k] = new double[21];
                            for (int l = 0; l < 21; l++) {
                                sp_neu.ds5[k][l] = sp.ds5[k * 21 + l];
                            }
                        }
                        eS_list.Add(sp_neu);
                    }
                    EleSpann_list.Add(eS_list);
                    ClearLfData();
                    //schnittgrössen
                    ReadSchnittkraft_light(i);
                    int s_anz = GetSchnittkraftErgAnz();
                    List<Schnittkraft> s_list = new List<Schnittkraft>();
                    for (int j = 0; j < s_anz; j++) {
                        _Schnittkraft_light sk = new _Schnittkraft_light();
                        GetSchnittkraft_light(j, ref sk);
                        Schnittkraft sk_neu = new Schnittkraft();
                        sk_neu.dsk2 = sk.dsk2;
                        // Same unfolding for dsk3 with rows of 6: [k][l] reads k*6+l, so [4][5]
                        // reads index 29, the last of 30 values.
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk3[k] = new double[6];
                            for (int l = 0; l < 6; l++) {
                                sk_neu.dsk3[k][l] = sk.dsk3[k * 6 + l];
                            }
                        }
                        // dsk5 uses rows of 8: [3][2] reads index 26, and the 5 rows cover 40 flat
                        // values, indices 0 to 39.
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk5[k] = new double[8];
                            for (int l = 0; l < 8; l++) {
                                sk_neu.dsk5[k][l] = sk.dsk5[k * 8 + l];
                            }
                        }
                        s_list.Add(sk_neu);
                    }
                    Schnittkraft_list.Add(s_list);
                    // Each category is read, copied and cleared before the next Read..._light
                    // call, because the count and getter calls only see the most recent buffer.
                    ClearLfData();
                    //auflagerkraefte
                    ReadAuflagerkraft_light(i);
                    int a_anz = GetAuflagerkraftErgAnz();
                    List<Auflagerkraft> a_list = new List<Auflagerkraft>();
                    for (int j = 0; j < a_anz; j++) {
                        // Auflagerkraft records and the categories after them need no reshaping;
                        // the getter fills the type stored in the list directly.
                        Auflagerkraft ak = new Auflagerkraft();
                        GetAuflagerkraft_light(j, ref ak);
                        a_list.Add(ak);
                    }
                    Auflagerkraft_list.Add(a_list);
                    ClearLfData();
                    //stabkraefte
                    ReadStabkraft_light(i);
                    int stk_anz = GetStabkraftErgAnz();
                    List<StabKraft> stk_list = new List<StabKraft>();
                    for (int j = 0; j < stk_anz; j++) {
                        StabKraft stk = new StabKraft();
                        GetStabkraft_light(j, ref stk);
                        stk_list.Add(stk);
                    }
                    StabKraft_list.Add(stk_list);
                    ClearLfData();
                    //verformungen
                    ReadVerform_light(i);
                    int vf_anz = GetVerformErgAnz();
                    List<Verformung> vf_list = new List<Verformung>();
                    for (int j = 0; j < vf_anz; j++) {
                        Verformung vf = new Verformung();
                        GetVerform_light(j, ref vf);
                        vf_list.Add(vf);
                    }
                    Verformung_list.Add(vf_list);
                    ClearLfData();
                    Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Lastfall_fertig);
                }
            } else {
                // Returning here leaves the lists as they were and sends no completion message.
                return;
            }
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Ergebnisse_linear_eingelesen);

        }

        /// <summary>
        /// Same flow as BubGetLinearData under BerTyp 4, with different progress texts, followed by
        /// reading Eigenwert entries. Both parts append, so a second call without BubCleanup
        /// doubles every count.
        /// </summary>
        public void BubGetDynamicData() {
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Ergebnisse_dynamisch_einlesen___);
            int BerTyp = 4;
            FillLfInfo(BerTyp);
            int Lfs = GetSchnittkraftLfAnz();
            if (Lfs == GetSpannungLfAnz()
                && Lfs == GetAuflagerkraftLfAnz()
                && Lfs == GetStabkraftLfAnz()
                && Lfs == GetVerformLfAnz()) {

                //lastfaelle
                for (int i = 0; i < Lfs; i++) {
                    // These numbers are also shown one-based.
                    Message(string.Format(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Ergebnisblock_n, i + 1));
                    //elementspannungen
                    ReadEleSpann_light(i);
                    int e_anz = GetSpannungErgAnz();
                    List<ElementSpannung> eS_list = new List<ElementSpannung>();
                    for (int j = 0; j < e_anz; j++) {
                        _ElementSpannung_light sp = new _ElementSpannung_light();
                        GetEleSpann_light(j, ref sp);
                        ElementSpannung sp_neu = new ElementSpannung();
                        sp_neu.ds2 = sp.ds2;
                        for (int k = 0; k < 5; k++) {
                            // Same 5-by-21 unfolding as in BubGetLinearData. Both copies must stay
                            // in step with the layout of the interop struct.
                            sp_neu.ds5[k] = new double[21];
                            for (int l = 0; l < 21; l++) {
                                sp_neu.ds5[k][l] = sp.ds5[k * 21 + l];
                            }
                        }
                        eS_list.Add(sp_neu);
                    }
                    EleSpann_list.Add(eS_list);
                    ClearLfData();
                    //schnittgrössen
                    ReadSchnittkraft_light(i);
                    int s_anz = GetSchnittkraftErgAnz();
                    List<Schnittkraft> s_list = new List<Schnittkraft>();
                    for (int j = 0; j < s_anz; j++) {
                        _Schnittkraft_light sk = new _Schnittkraft_light();
                        GetSchnittkraft_light(j, ref sk);
                        Schnittkraft sk_neu = new Schnittkraft();
                        sk_neu.dsk2 = sk.dsk2;
                        // Same 5-by-6 and 5-by-8 unfolding as in the linear reader.
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk3[k] = new double[6];
                            for (int l = 0; l < 6; l++) {
                                sk_neu.dsk3[k][l] = sk.dsk3[k * 6 + l];
                            }
                        }
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk5[k] = new double[8];
                            for (int l = 0; l < 8; l++) {
                                sk_neu.dsk5[k][l] = sk.dsk5[k * 8 + l];
                            }
                        }
                        s_list.Add(sk_neu);
                    }
                    Schnittkraft_list.Add(s_list);
                    ClearLfData();
                    //auflagerkraefte
                    ReadAuflagerkraft_light(i);
                    int a_anz = GetAuflagerkraftErgAnz();
                    List<Auflagerkraft> a_list = new List<Auflagerkraft>();
                    for (int j = 0; j < a_anz; j++) {
                        Auflagerkraft ak = new Auflagerkraft();
                        GetAuflagerkraft_light(j, ref ak);
                        a_list.Add(ak);
                    }
                    Auflagerkraft_list.Add(a_list);
                    ClearLfData();
                    //stabkraefte
                    ReadStabkraft_light(i);
                    int stk_anz = GetStabkraftErgAnz();
                    List<StabKraft> stk_list = new List<StabKraft>();
                    for (int j = 0; j < stk_anz; j++) {
                        StabKraft stk = new StabKraft();
                        GetStabkraft_light(j, ref stk);
                        stk_list.Add(stk);
                    }
                    StabKraft_list.Add(stk_list);
                    ClearLfData();
                    //verformungen
                    ReadVerform_light(i);
                    int vf_anz = GetVerformErgAnz();
                    List<Verformung> vf_list = new List<Verformung>();
                    for (int j = 0; j < vf_anz; j++) {
                        Verformung vf = new Verformung();
                        GetVerform_light(j, ref vf);
                        vf_list.Add(vf);
                    }
                    Verformung_list.Add(vf_list);
                    ClearLfData();
                    Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Ergebnisblock_fertig);
                }
            } else {
                // A count mismatch here also skips the Eigenwert part entirely.
                return;
            }
            // Eigenwert entries are read only after every load case has been read.
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Eigenwerte);
            GetEigenwertData_light();
            // GetEigenwertAnz is evaluated again on each iteration; when it returns 0 the list
            // gains nothing.
            for (int i = 0; i < GetEigenwertAnz(); i++) {
                Eigenwert e = new Eigenwert();
                // The index goes straight to the library with no load-case argument, so entries
                // arrive in the library's index order.
                GetEigenwert(i, ref e);
                Eigenwert_list.Add(e);
            }
            Message(Properties.Text_DIN_comp_basics.BubAccess_Msg_Lese_Eigenwerte_fertig);
        }

        /// <summary>
        /// Opens filename, reads the ElementSpannung and StabKraft records of load case lc under
        /// BerTyp 0, and closes the file in finally on every path. Returns true only when opening
        /// succeeded, the five load-case counts agree and no exception escaped. The instance lists
        /// are left untouched.
        /// </summary>
        public bool BubGetLinearLoadcaseData_Spannungen(int lc, string filename, ref List<ElementSpannung> e_list, ref List<StabKraft> stk_list) {
            try {
                // A failed open returns false, yet the finally block still calls Cleanup_light.
                if (!BubInit(filename)) { return false; }
                int BerTyp = 0;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //elementspannungen
                    ReadEleSpann_light(lc);
                    // lc is zero-based and is passed to the library without a range check against
                    // Lfs.
                    int eS_lf_anz = GetSpannungErgAnz();
                    // The ref parameter is replaced as soon as reading starts. An exception
                    // mid-loop leaves the caller with a partly filled new list while the method
                    // returns false. On the earlier false returns the caller keeps the list it
                    // passed in.
                    e_list = new List<ElementSpannung>();
                    for (int j = 0; j < eS_lf_anz; j++) {
                        _ElementSpannung_light sp = new _ElementSpannung_light();
                        GetEleSpann_light(j, ref sp);
                        ElementSpannung sp_neu = new ElementSpannung();
                        sp_neu.ds2 = sp.ds2;
                        for (int k = 0; k < 5; k++) {
                            sp_neu.ds5[k] = new double[21];
                            for (int l = 0; l < 21; l++) {
                                sp_neu.ds5[k][l] = sp.ds5[k * 21 + l];
                            }
                        }
                        e_list.Add(sp_neu);
                    }
                    ClearLfData();
                    //stabkräfte
                    ReadStabkraft_light(lc);
                    // StabKraft records of the same lc are read only after the ElementSpannung
                    // buffer has been cleared.
                    int stk_lf_anz = GetStabkraftErgAnz();
                    stk_list = new List<StabKraft>();
                    for (int j = 0; j < stk_lf_anz; j++) {
                        StabKraft stk = new StabKraft();
                        GetStabkraft_light(j, ref stk);
                        stk_list.Add(stk);
                    }
                    ClearLfData();
                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Single-load-case reader for Auflagerkraft records under BerTyp 0. It uses the same open,
        /// count check, read, clear and close sequence.
        /// </summary>
        public bool BubGetLinearLoadcaseData_Auflagerkraefte(int lc, string filename, ref List<Auflagerkraft> a_list) {
            try {
                if (!BubInit(filename)) { return false; }
                int BerTyp = 0;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //auflagerkraefte
                    ReadAuflagerkraft_light(lc);
                    int a_lf_anz = GetAuflagerkraftErgAnz();
                    a_list = new List<Auflagerkraft>();
                    for (int j = 0; j < a_lf_anz; j++) {
                        Auflagerkraft ak = new Auflagerkraft();
                        GetAuflagerkraft_light(j, ref ak);
                        a_list.Add(ak);
                    }
                    ClearLfData();
                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Single-load-case reader for Schnittkraft records under BerTyp 0. The records are
        /// unfolded into dsk3 and dsk5 exactly as in BubGetLinearData.
        /// </summary>
        public bool BubGetLinearLoadcaseData_Schnittkraefte(int lc, string filename, ref List<Schnittkraft> s_list) {
            try {
                if (!BubInit(filename)) { return false; }
                int BerTyp = 0;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //schnittgrössen
                    ReadSchnittkraft_light(lc);
                    int s_lf_anz = GetSchnittkraftErgAnz();
                    s_list = new List<Schnittkraft>();
                    for (int j = 0; j < s_lf_anz; j++) {
                        _Schnittkraft_light sk = new _Schnittkraft_light();
                        GetSchnittkraft_light(j, ref sk);
                        Schnittkraft sk_neu = new Schnittkraft();
                        sk_neu.dsk2 = sk.dsk2;
                        // Rows of 6 from index k*6+l; for example, [1][0] reads index 6.
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk3[k] = new double[6];
                            for (int l = 0; l < 6; l++) {
                                sk_neu.dsk3[k][l] = sk.dsk3[k * 6 + l];
                            }
                        }
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk5[k] = new double[8];
                            for (int l = 0; l < 8; l++) {
                                sk_neu.dsk5[k][l] = sk.dsk5[k * 8 + l];
                            }
                        }
                        s_list.Add(sk_neu);
                    }
                    ClearLfData();

                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Counterpart of BubGetLinearLoadcaseData_Spannungen that differs only in passing BerTyp 4
        /// to FillLfInfo. lc then indexes the load cases reported under that value.
        /// </summary>
        public bool BubGetDynamicLoadcaseData_Spannungen(int lc, string filename, ref List<ElementSpannung> e_list, ref List<StabKraft> stk_list) {
            try {
                if (!BubInit(filename)) { return false; }
                int BerTyp = 4;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //elementspannungen
                    ReadEleSpann_light(lc);
                    int eS_lf_anz = GetSpannungErgAnz();
                    // As in the linear variant, the ref list is replaced before the loop starts.
                    e_list = new List<ElementSpannung>();
                    for (int j = 0; j < eS_lf_anz; j++) {
                        _ElementSpannung_light sp = new _ElementSpannung_light();
                        GetEleSpann_light(j, ref sp);
                        ElementSpannung sp_neu = new ElementSpannung();
                        sp_neu.ds2 = sp.ds2;
                        for (int k = 0; k < 5; k++) {
                            sp_neu.ds5[k] = new double[21];
                            for (int l = 0; l < 21; l++) {
                                sp_neu.ds5[k][l] = sp.ds5[k * 21 + l];
                            }
                        }
                        e_list.Add(sp_neu);
                    }
                    ClearLfData();
                    //stabkräfte
                    ReadStabkraft_light(lc);
                    int stk_lf_anz = GetStabkraftErgAnz();
                    stk_list = new List<StabKraft>();
                    for (int j = 0; j < stk_lf_anz; j++) {
                        StabKraft stk = new StabKraft();
                        GetStabkraft_light(j, ref stk);
                        stk_list.Add(stk);
                    }
                    ClearLfData();
                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Auflagerkraft records for one index under BerTyp 4, with the same flow as the linear
        /// variant.
        /// </summary>
        public bool BubGetDynamicLoadcaseData_Auflagerkraefte(int lc, string filename, ref List<Auflagerkraft> a_list) {
            try {
                if (!BubInit(filename)) { return false; }
                int BerTyp = 4;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //auflagerkraefte
                    ReadAuflagerkraft_light(lc);
                    int a_lf_anz = GetAuflagerkraftErgAnz();
                    a_list = new List<Auflagerkraft>();
                    for (int j = 0; j < a_lf_anz; j++) {
                        Auflagerkraft ak = new Auflagerkraft();
                        GetAuflagerkraft_light(j, ref ak);
                        a_list.Add(ak);
                    }
                    ClearLfData();
                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Schnittkraft records for one index under BerTyp 4, with the same unfolding of dsk3 and
        /// dsk5.
        /// </summary>
        public bool BubGetDynamicLoadcaseData_Schnittkraefte(int lc, string filename, ref List<Schnittkraft> s_list) {
            try {
                if (!BubInit(filename)) { return false; }
                int BerTyp = 4;
                FillLfInfo(BerTyp);
                int Lfs = GetSchnittkraftLfAnz();
                if (Lfs == GetSpannungLfAnz()
                    && Lfs == GetAuflagerkraftLfAnz()
                    && Lfs == GetStabkraftLfAnz()
                    && Lfs == GetVerformLfAnz()) {
                    //schnittgrössen
                    ReadSchnittkraft_light(lc);
                    int s_lf_anz = GetSchnittkraftErgAnz();
                    s_list = new List<Schnittkraft>();
                    for (int j = 0; j < s_lf_anz; j++) {
                        _Schnittkraft_light sk = new _Schnittkraft_light();
                        GetSchnittkraft_light(j, ref sk);
                        Schnittkraft sk_neu = new Schnittkraft();
                        sk_neu.dsk2 = sk.dsk2;
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk3[k] = new double[6];
                            for (int l = 0; l < 6; l++) {
                                sk_neu.dsk3[k][l] = sk.dsk3[k * 6 + l];
                            }
                        }
                        for (int k = 0; k < 5; k++) {
                            sk_neu.dsk5[k] = new double[8];
                            for (int l = 0; l < 8; l++) {
                                sk_neu.dsk5[k][l] = sk.dsk5[k * 8 + l];
                            }
                        }
                        s_list.Add(sk_neu);
                    }
                    ClearLfData();

                } else {
                    return false;
                }
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }
        /// <summary>
        /// Convenience overload that passes 1, the same BerTyp value that BubGetEigenmodes uses.
        /// </summary>
        public bool BubGetDynamicVerformungData(int lc, string filename, ref List<Verformung> verformList) {
            return BubGetDynamicVerformungData(lc, filename, ref verformList, 1);
        }
        /// <summary>
        /// Reads the Verformung records of one index under the given BerTyp and closes the file in
        /// finally. It skips the five-way count check, so it returns true whenever the open
        /// succeeds and nothing throws, even if GetVerformErgAnz reports 0 records.
        /// </summary>
        public bool BubGetDynamicVerformungData(int lc, string filename, ref List<Verformung> verformList, int berType) {
            try {
                if (!BubInit(filename)) { return false; }
                // berType is passed on unchanged, whereas the other single-load-case readers fix
                // it at 0 or 4.
                FillLfInfo(berType);
                //verformungen
                ReadVerform_light(lc);
                int vf_anz = GetVerformErgAnz();
                // The list is replaced before the loop, so an empty result still gives the caller
                // a new empty list rather than its old one.
                verformList = new List<Verformung>();
                for (int j = 0; j < vf_anz; j++) {
                    Verformung vf = new Verformung();
                    GetVerform_light(j, ref vf);
                    verformList.Add(vf);
                }
                ClearLfData();
                return true;
            } catch (Exception) {
                return false;
            } finally {
                Cleanup_light();
            }
        }

        #endregion
    }
}
