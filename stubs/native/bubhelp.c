/* Stand-in for bubhelp.dll, the reader of the bubrec solver's result files that DIN4149_comp_basics/BubAccess.cs
   calls through DllImport; it can't be had. Every call answers "not available": Init, Init_light,
   Cleanup and Cleanup_light return 0 (BubAccess counts only 1 as success, so BubInit is false and
   MeshResults shows its Read*Msg_Oeffnen_fehlgeschlagen message; the other BubGet* readers return
   false), the counts and Read*_light return 0, the void functions do nothing and the Get* record
   readers write none of their ref arguments.
   Built by build.sh as lib/libbubhelp.so. */

#define EXPORT __attribute__((visibility("default")))

EXPORT int Init(const char *filename) { return 0; }
EXPORT int Cleanup(void) { return 0; }
EXPORT void GetData(void) { }
EXPORT void GetEigenwertData(void) { }
EXPORT int GetVerformungAnz(int lastfall) { return 0; }
EXPORT int GetVerformungLastAnz(void) { return 0; }
EXPORT int GetKnotenAnz(int lastfall) { return 0; }
EXPORT int GetKnotenLastAnz(void) { return 0; }
EXPORT int GetAuflagerkraftAnz(int lastfall) { return 0; }
EXPORT int GetAuflagerkraftLastAnz(void) { return 0; }
EXPORT int GetSchnittkraftAnz(int lastfall) { return 0; }
EXPORT int GetSchnittkraftLastAnz(void) { return 0; }
EXPORT int GetKnotSpannAnz(int lastfall) { return 0; }
EXPORT int GetKnotSpannLastAnz(void) { return 0; }
EXPORT int GetStabKraftAnz(int lastfall) { return 0; }
EXPORT int GetStabKraftLastAnz(void) { return 0; }
EXPORT int GetEleSpannAnz(int lastfall) { return 0; }
EXPORT int GetEleSpannLastAnz(void) { return 0; }
EXPORT int GetErgAnz(void) { return 0; }
EXPORT int GetEigenwertAnz(void) { return 0; }
EXPORT void GetVerformung(int index, int lastfall, void *v) { }
EXPORT void GetKnoten(int index, int lastfall, void *k) { }
EXPORT void GetAuflagerkraft(int index, int lastfall, void *a) { }
EXPORT void GetSchnittkraft(int index, int lastfall, void *s) { }
EXPORT void GetKnotSpann(int index, int lastfall, void *ks) { }
EXPORT void GetStabKraft(int index, int lastfall, void *sk) { }
EXPORT void GetEleSpann(int index, int lastfall, void *es) { }
EXPORT void GetEigenwert(int index, void *ew) { }
EXPORT void FillLfInfo(int BerTyp) { }
EXPORT void ClearLfData(void) { }
EXPORT int GetSchnittkraftLfAnz(void) { return 0; }
EXPORT int GetSpannungLfAnz(void) { return 0; }
EXPORT int GetAuflagerkraftLfAnz(void) { return 0; }
EXPORT int GetStabkraftLfAnz(void) { return 0; }
EXPORT int GetVerformLfAnz(void) { return 0; }
EXPORT int GetSchnittkraftErgAnz(void) { return 0; }
EXPORT int GetSpannungErgAnz(void) { return 0; }
EXPORT int GetAuflagerkraftErgAnz(void) { return 0; }
EXPORT int GetStabkraftErgAnz(void) { return 0; }
EXPORT int GetVerformErgAnz(void) { return 0; }
EXPORT int ReadEleSpann_light(int lf) { return 0; }
EXPORT int ReadSchnittkraft_light(int lf) { return 0; }
EXPORT int ReadAuflagerkraft_light(int lf) { return 0; }
EXPORT int ReadStabkraft_light(int lf) { return 0; }
EXPORT int ReadVerform_light(int lf) { return 0; }
EXPORT void GetEleSpann_light(int index, void *es) { }
EXPORT void GetSchnittkraft_light(int index, void *sk) { }
EXPORT void GetAuflagerkraft_light(int index, void *ak) { }
EXPORT void GetStabkraft_light(int index, void *sk) { }
EXPORT void GetVerform_light(int index, void *vf) { }
EXPORT int Init_light(const char *filename) { return 0; }
EXPORT int Cleanup_light(void) { return 0; }
EXPORT void GetEigenwertData_light(void) { }
