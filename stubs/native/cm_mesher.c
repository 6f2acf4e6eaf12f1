/* Stand-in for the quad mesher behind two DLL names: cm2quad.dll (ZALRINIX_Basics/GenerateMesh.cs, the DIN 4149
   FE module) and MeshHelper.dll (EasyFEMCalc/GenerateMesh_v2.cs, the EasyFEM module). Both import the same
   17 cm_* functions; the commercial mesher itself can't be had. Every call answers "not available":
   cm_Mesh and cm_Mesh_file return 0 (the callers count only 1 as success, so MeshFloor, and GenerateMesh.cs's
   MeshWall, return false and MeshBuilding reports the failed part), the counts return 0, the void
   functions (licence, input, cleanup) do nothing and the cm_Get* functions write none of their ref
   arguments.
   Built by build.sh twice, as lib/libcm2quad.so and lib/libMeshHelper.so. */

#define EXPORT __attribute__((visibility("default")))

EXPORT void cm_Init(void) { }
EXPORT void cm_LicenseInit(const char *name, const char *key) { }
EXPORT int cm_Mesh(void) { return 0; }
EXPORT int cm_Mesh_file(const char *filename) { return 0; }
EXPORT void cm_AddPoint(double x, double y) { }
EXPORT void cm_AddIndex(int index) { }
EXPORT void cm_ClearIndices(void) { }
EXPORT void cm_RebuildIndices(void) { }
EXPORT void cm_AddIsolatedNode(int index) { }
EXPORT int cm_GetNumberOfNodes(void) { return 0; }
EXPORT int cm_GetNumberOfQuads(void) { return 0; }
EXPORT int cm_GetNumberOfTriangles(void) { return 0; }
EXPORT void cm_Cleanup(void) { }
EXPORT void cm_GetNode(int node, double *x, double *y) { }
EXPORT void cm_GetQuad(int nr, int *node1, int *node2, int *node3, int *node4) { }
EXPORT void cm_GetTriangle(int nr, int *node1, int *node2, int *node3) { }
EXPORT void cm_ForceWallQuads(int mode) { }
