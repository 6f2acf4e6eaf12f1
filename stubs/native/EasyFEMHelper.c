/* Stand-in for EasyFEMHelper.dll, the native finite-element solver that EasyFEMSharp
   (EasyFEMSharp/src/EasyFEMSharp.cs) calls through DllImport; the solver itself can't be had.
   Every function answers "not available", never a result:
   - the SByte functions (SolverInit, PreSolve, Solve, the timesteps, the Read/Write functions,
     PrepareSpectrum, TestResults, SR_ImportResult, SR_CalcModalCombinations, SR_WriteBinaryResult,
     SR_CalcWallIntegration, HLP_CheckSuccessful) return 0: the wrapper counts only 1 as success;
   - the counts (HLP_GetLoadcaseCount, HLP_GetEigenvaluesCount) return 0;
   - the numbers of new objects (nodes, materials, profiles, elements, load case, geometry,
     combination) return -1, the wrapper's own "failed" value (EasyFEMSharp.AddMaterial/AddProfile);
   - the void functions do nothing; HLP_GetCurrentStatus writes none of its ref arguments, so the
     wrapper's status stays NeedCheck and its solver gate refuses too.
   Built by build.sh as lib/libEasyFEMHelper.so; EasyFEMSharp.dll.config maps the DLL name to it. */
#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

/* EF_*: building the system (nodes, materials, profiles, elements, couplings, bearings,
   load cases, loads, solver options) and solving it. */
EXPORT int64_t EF_AddNode1(double x, double y, double z) { return -1; }
EXPORT int64_t EF_AddNode2(int64_t nr, double x, double y, double z) { return -1; }
EXPORT int64_t EF_TryAddNode(double x, double y, double z) { return -1; }
EXPORT int64_t EF_AddMaterial1(int64_t id, const char *matType, const char **keys, const char **values,
    int64_t keySize) { return -1; }
EXPORT void EF_UpdateMaterial1(int64_t id, const char **keys, const char **values, int64_t keySize) { }
EXPORT int64_t EF_AddMaterial2(int64_t id, const char *matType, const char **keys, const double *values,
    int64_t keySize) { return -1; }
EXPORT void EF_UpdateMaterial2(int64_t id, const char **keys, const double *values, int64_t keySize) { }
EXPORT int64_t EF_AddProfile1(int64_t id, const char *profType, const char **keys, const char **values,
    int64_t keySize) { return -1; }
EXPORT int64_t EF_AddProfile2(int64_t id, const char *profType, const char **keys, const double *values,
    int64_t keySize) { return -1; }
EXPORT int64_t EF_AddElement1D1(int64_t eleNr, const char *eleId, int64_t node1, int64_t node2,
    int64_t matId, int64_t profId) { return -1; }
EXPORT int64_t EF_AddElement1D2(const char *eleId, int64_t node1, int64_t node2, int64_t matId,
    int64_t profId) { return -1; }
EXPORT int64_t EF_AddElement1D3(int64_t eleNr, const char *eleId, int64_t node1, int64_t node2,
    int64_t dirNode, int64_t matId, int64_t profId) { return -1; }
EXPORT int64_t EF_AddElement1D4(const char *eleId, int64_t node1, int64_t node2, int64_t dirNode,
    int64_t matId, int64_t profId) { return -1; }
EXPORT int64_t EF_AddElement2D1(int64_t eleNr, const char *eleId, int64_t node1, int64_t node2,
    int64_t node3, int64_t node4, int64_t node5, int64_t node6, int64_t node7, int64_t node8,
    int64_t matId, int64_t profId) { return -1; }
EXPORT int64_t EF_AddElement2D2(const char *eleId, int64_t node1, int64_t node2, int64_t node3,
    int64_t node4, int64_t node5, int64_t node6, int64_t node7, int64_t node8, int64_t matId,
    int64_t profId) { return -1; }
EXPORT void EF_AddCoupling1(int64_t node1, int64_t node2, int txCoupled, int tyCoupled, int tzCoupled,
    int rxCoupled, int ryCoupled, int rzCoupled) { }
EXPORT void EF_AddCoupling2(int64_t node1, int64_t node2, int txCoupled, int tyCoupled, int tzCoupled,
    int rxCoupled, int ryCoupled, int rzCoupled, int oth1Coupled, int oth2Coupled, int oth3Coupled) { }
EXPORT void EF_AddBearing1(int64_t nr, int txFixed, int tyFixed, int tzFixed, int rxFixed, int ryFixed,
    int rzFixed) { }
EXPORT void EF_AddBearing2(int64_t nr, int txFixed, int tyFixed, int tzFixed, int rxFixed, int ryFixed,
    int rzFixed, int oth1Fixed, int oth2Fixed, int oth3Fixed) { }
EXPORT int64_t EF_AddLoadcase1(const char *desc) { return -1; }
EXPORT void EF_AddLoadcase2(int64_t nr, const char *desc) { }
EXPORT void EF_AddLoadcase3(int64_t id, const char *desc, int tempLc, int64_t initialDispLcNumber) { }
EXPORT void EF_AddLoadcase4(int64_t id, const char *desc, int tempLc, int64_t initialDispLcNumber,
    int64_t eigenvalueNr) { }
EXPORT void EF_AddLoad1(int64_t lc, int64_t start, int64_t end, double val1, double val2, double val3,
    double val4, double val5, double val6, int loadType, int globalLoad) { }
EXPORT void EF_AddLoad2(int64_t lc, int64_t start, int64_t end, double val1, double val2, double val3,
    double val4, double val5, double val6, double val7, double val8, double val9, int loadType,
    int globalLoad) { }
EXPORT void EF_AddLoad3(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double startTime, double endTime,
    int loadType, int globalLoad) { }
EXPORT void EF_AddLoad4(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double val7, const char *func7,
    double val8, const char *func8, double val9, const char *func9, double startTime, double endTime,
    int loadType, int globalLoad) { }
EXPORT void EF_AddLoad5(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double startTime, double endTime,
    double timeOffset, int loadType, int globalLoad) { }
EXPORT void EF_AddLoad6(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double val7, const char *func7,
    double val8, const char *func8, double val9, const char *func9, double startTime, double endTime,
    double timeOffset, int loadType, int globalLoad) { }
EXPORT void EF_AddDisplacement1(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6) { }
EXPORT void EF_AddDisplacement2(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6, double val7, double val8, double val9) { }
EXPORT void EF_AddDisplacement3(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double startTime, double endTime) { }
EXPORT void EF_AddDisplacement4(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double val7, const char *func7,
    double val8, const char *func8, double val9, const char *func9, double startTime, double endTime) { }
EXPORT void EF_AddDisplacement5(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double startTime, double endTime,
    double timeOffset) { }
EXPORT void EF_AddDisplacement6(int64_t lc, int64_t start, int64_t end, double val1, const char *func1,
    double val2, const char *func2, double val3, const char *func3, double val4, const char *func4,
    double val5, const char *func5, double val6, const char *func6, double val7, const char *func7,
    double val8, const char *func8, double val9, const char *func9, double startTime, double endTime,
    double timeOffset) { }
EXPORT void EF_AddInitialDisplacement1(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6) { }
EXPORT void EF_AddInitialDisplacement2(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6, double val7, double val8, double val9) { }
EXPORT void EF_AddInitialVelocity1(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6) { }
EXPORT void EF_AddInitialVelocity2(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6, double val7, double val8, double val9) { }
EXPORT void EF_AddInitialAcceleration1(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6) { }
EXPORT void EF_AddInitialAcceleration2(int64_t lc, int64_t start, int64_t end, double val1, double val2,
    double val3, double val4, double val5, double val6, double val7, double val8, double val9) { }
EXPORT void EF_AddNodeMass(int64_t start, int64_t end, double val1, double val2, double val3, double val4,
    double val5, double val6) { }
EXPORT void EF_AddNodeStiffness(int64_t start, int64_t end, double val1, double val2, double val3,
    double val4, double val5, double val6) { }
EXPORT void EF_SetSolver(const char *solverType, const char **keys, const char **values, int64_t keySize) { }
EXPORT void EF_SetOptions(const char **keys, const char **values, int64_t keySize) { }
EXPORT void EF_SetLoadParameter(const char **keys, const char **values, int64_t keySize) { }
EXPORT void EF_ReserveListMemory(int64_t nodes, int64_t elements, int64_t materials, int64_t profiles,
    int64_t bearings, int64_t couplings, int64_t loadcases, int64_t loads, int64_t disp, int64_t initDisp,
    int64_t initVel) { }
EXPORT void EF_ReserveMatrixMemory(int64_t entriesPerRow) { }
EXPORT void EF_StartCheck(void) { }
EXPORT void EF_ClearIndexData(void) { }
EXPORT void EF_ClearSystemData(void) { }
EXPORT void EF_ClearAll(void) { }
EXPORT int8_t EF_SolverInit(void) { return 0; }
EXPORT int8_t EF_PreSolve(int64_t lcId) { return 0; }
EXPORT int8_t EF_Solve(int64_t lcId) { return 0; }
EXPORT int8_t EF_SolveFirstTimestep(int64_t lcId) { return 0; }
EXPORT int8_t EF_SolveNextTimestep(int64_t lcId) { return 0; }
EXPORT void EF_ClearLoads(void) { }
EXPORT void EF_ClearLoadcase(int64_t lcId) { }
EXPORT void EF_SetLogLevel(int64_t level) { }

/* PP_*: text/binary/VTK output, wall integration, dimensioning objects, response spectrum. */
EXPORT void PP_ClearAll(void) { }
EXPORT void PP_SetOptions(const char **keys, const char **values, int64_t keySize) { }
EXPORT void PP_StartCheck(void) { }
EXPORT void PP_SyncLoadcases(int clearExistingData) { }
EXPORT int8_t PP_ReadTextSystem(const char *fileName) { return 0; }
EXPORT int8_t PP_WriteTextSystem(const char *fileName) { return 0; }
EXPORT int8_t PP_WriteTextResult(const char *fileName, int64_t lcId, int appendFile, int maxPrecision,
    int appendResultNumber, int sortDisp, int useLocal, int reducedOutput) { return 0; }
EXPORT int8_t PP_WriteBinaryResult(const char *fileName, int64_t lcId) { return 0; }
EXPORT int8_t PP_WriteVtkResult(const char *fileName, int64_t lcId, int appendFile, int maxPrecision,
    int appendResultNumber) { return 0; }
EXPORT int8_t PP_WriteVtk2Result(const char *fileName, int64_t lcId, int appendFile, int maxPrecision,
    int appendResultNumber) { return 0; }
EXPORT void PP_AddWallIntegrateObject(int64_t node1, int64_t node2, int integrateRow, int integrateMethod,
    int64_t floor, int64_t wall, int location, const char *desc) { }
EXPORT void PP_AddSlabDimensioningObject(int64_t startEle, int64_t endEle, int64_t floor, double fyk,
    int64_t fck, double d1, double d1s, double d2, double d2s, double mainAngle, double height,
    double gamma_c, double gamma_s) { }
EXPORT void PP_AddJoistDimensioningObject(int64_t startEle, int64_t endEle, int64_t floor, int64_t joist,
    double fyk, int64_t fck, double d1, double d2, double width, double height, double gamma_c,
    double gamma_s) { }
EXPORT void PP_AddExpectedResult(int resulType, int64_t index1, int64_t index2, int64_t index3, int64_t lc,
    double val1, double val2, double val3, double val4, double val5, double val6, double tolerance) { }
EXPORT int8_t PP_TestResults(int64_t currentLcId) { return 0; }
EXPORT int8_t PP_PrepareSpectrum(int64_t lcId) { return 0; }
EXPORT void PP_ClearSpectrum(void) { }
EXPORT void PP_AddSpectPoint(double x, double y) { }
EXPORT void PP_CalcResponseSpectrumComplete(void) { }
EXPORT void PP_CalcResponseSpectrumSingle(int64_t eigenvalue) { }
EXPORT void PP_CalcWallIntegration(int64_t lcId) { }

/* SR_*: result layers, walls, columns, joists, modal combinations, combinations. */
EXPORT void SR_ClearAll(void) { }
EXPORT void SR_ClearResults(void) { }
EXPORT void SR_AddLayer1(int64_t number, int64_t startEle, int64_t endEle) { }
EXPORT void SR_AddLayer2(int64_t number, int64_t startEle, int64_t endEle, double fyk, int64_t fck,
    double d1, double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c,
    double gamma_s) { }
EXPORT void SR_AddColumn1(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle) { }
EXPORT void SR_AddColumn2(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle,
    int skipStatic) { }
EXPORT void SR_AddWall1(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle) { }
EXPORT void SR_AddWall2(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle, double fyk,
    int64_t fck, double d1, double d1s, double d2, double d2s, double mainAngle, double height,
    double gamma_c, double gamma_s) { }
EXPORT void SR_AddJoist1(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle) { }
EXPORT void SR_AddJoist2(int64_t layerNumber, int64_t number, int64_t startEle, int64_t endEle, double fyk,
    int64_t fck, double d1, double d1s, double d2, double d2s, double mainAngle, double height,
    double width, double gamma_c, double gamma_s) { }
EXPORT int8_t SR_ImportResult(int64_t lcId, int resType, const char *desc) { return 0; }
EXPORT int8_t SR_CalcModalCombinations(double dampVal, int modalCombType) { return 0; }
EXPORT int8_t SR_WriteBinaryResult(const char *filename, int skipAreaResults) { return 0; }
EXPORT void SR_SetConversionFactors(double forceFactor, double lengthFactor, double weightFactor) { }
EXPORT int64_t SR_AddGeometry(void) { return -1; }
EXPORT void SR_AddWallIntegrationRow(int64_t layerNumber, int64_t number, int64_t startNode,
    int64_t endNode, int integrateMethod, int integrateRow, int location, double height, const char *desc) { }
EXPORT void SR_InitWallIntegration(void) { }
EXPORT int8_t SR_CalcWallIntegration(void) { return 0; }
EXPORT void SR_CalcDimensioning(void) { }
EXPORT int64_t SR_AddCombinationInfo1(const char *desc, int sequentialCalc) { return -1; }
EXPORT int64_t SR_AddCombinationInfo2(const char *desc, int sequentialCalc, const int64_t *source,
    const int64_t *index, const double *factor, int64_t count) { return -1; }
EXPORT void SR_AddCombinationEntry(int64_t combIndex, int source, int64_t index, double factor) { }
EXPORT void SR_CalcCombinations(void) { }

/* HLP_*: init, message callback, status and load case / eigenvalue counts. */
EXPORT void HLP_Init(void) { }
EXPORT void HLP_StartCheck(void) { }
EXPORT void HLP_SetMsgFunc(void (*MsgFunc)(const char *)) { }
EXPORT void HLP_GetCurrentStatus(int *status, int64_t *globalDgof, int64_t *totalDgof,
    int64_t *dgofPerNode) { }
EXPORT int8_t HLP_CheckSuccessful(void) { return 0; }
EXPORT int64_t HLP_GetLoadcaseCount(void) { return 0; }
EXPORT int64_t HLP_GetLoadcaseId(int64_t number) { return -1; }
EXPORT int64_t HLP_GetEigenvaluesCount(void) { return 0; }
