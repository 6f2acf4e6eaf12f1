/*
 * Wraps the exported functions of EasyFEMHelper.dll through P/Invoke, with one public method in
 * front of each native entry point, grouped into the EasyFEM, postprocessing, results and helper
 * regions. A status value, cached on the instance, decides whether the SolverInit and Solve family
 * may run. Editing calls reset it to NeedCheck through SystemChanged, and the check, SolverInit
 * and UpdateStatus paths read it back from the helper together with three counters. Native
 * messages reach a static handler that the static constructor registers before any instance
 * exists, and that handler forwards them to the delegate set through SetMsgFunction. The model
 * data lives in the helper's process-wide state, so every instance of this class drives that same
 * state.
 */
namespace EasyFEMSharp
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Holds no model data of its own; each public member forwards to a static extern. The only
    /// state kept per instance is the cached status and the three counters that UpdateStatus fills.
    /// </summary>
    public class EasyFEMSharp
    {
        /// <summary>
        /// Plain public, writable fields, so a caller can read or overwrite these three numbers; no
        /// method in this class reads or changes them.
        /// </summary>
        public long sharpMajor = 0;
        public long sharpMinor = 2;
        public long sharpPatchLevel = 5;

        //System Status (needs to be checked etc.)
        protected SystemStatus status = SystemStatus.NeedCheck;

        /// <summary>
        /// Calls Init, which forwards to HLP_Init. By C# rules the static constructor has already
        /// run by this point, so the message callback is registered before the helper is
        /// initialised.
        /// </summary>
        public EasyFEMSharp()
        {
            // Any exception from Init, for example a DllNotFoundException when the helper library
            // cannot be loaded, is caught here, so creating the object never throws for that
            // reason.
            try
            {
                //the helper function needs to be initialised (first thing to do when the system is loaded)                
                Init();
            }
            catch (Exception e)
            {
            }
        }

        ~EasyFEMSharp()
        {
        }

        /// <summary>
        /// The native side calls back through this delegate type with StdCall, whereas almost every
        /// import below uses Cdecl. The attribute and HLP_SetMsgFunc's calling convention must stay
        /// matched, or the stack is unbalanced on each message.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void MsgFuncDelegate(string msg);

        /// <summary>
        /// Keeps the marshalled delegate reachable for as long as the type is loaded. Native code
        /// holds only a raw function pointer, and if the garbage collector reclaimed a delegate
        /// held nowhere else, later callbacks would jump into freed memory.
        /// </summary>
        protected static MsgFuncDelegate nativeCallback;
        /// <summary>
        /// The caller-supplied handler that StaticMsg forwards to. It is null until SetMsgFunction
        /// is called, and messages that arrive before then are dropped.
        /// </summary>
        protected static MsgFuncDelegate staticCallback;       

        /// <summary>
        /// Runs once per AppDomain, before the first instance or static member is used. It points
        /// the helper's message output at StaticMsg rather than at the caller's handler, so the
        /// caller's handler can be swapped later without another native registration.
        /// </summary>
        static EasyFEMSharp()
        {
            try
            {
                //EasyFEM debug/error messages
                nativeCallback = new MsgFuncDelegate(StaticMsg);
                // A failure here, such as the library or its export being absent, is swallowed.
                // The type still loads, and messages are then simply never delivered.
                HLP_SetMsgFunc(nativeCallback);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// The library name is resolved by the normal native DLL search at the first call into any
        /// import below, not when the class loads.
        /// </summary>
        private const string helperDll = "EasyFEMHelper.dll";

        #region EasyFEM Methods

        /// <summary>
        /// All imports in this class use Cdecl except HLP_SetMsgFunc. C# long is always 64 bits, so
        /// every long parameter and return value here crosses as a 64-bit integer.
        /// </summary>
        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddNode1(double x, double y, double z);

        /// <summary>
        /// Passes no number of its own and returns, unchanged, the long that EF_AddNode1 hands
        /// back. The status is reset before the call, so the cached status shows NeedCheck even if
        /// the native call then fails.
        /// </summary>
        public long AddNode(double x, double y, double z)
        {
            // Every editing wrapper calls this first, so a later SolverInit or Solve gate sees
            // NeedCheck until a check or SolverInit refreshes the status from the helper.
            SystemChanged();
            return EF_AddNode1(x, y, z);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddNode2(long nr, double x, double y, double z);

        /// <summary>
        /// Same as the three-coordinate overload, except that the caller's nr goes to the helper as
        /// the first argument.
        /// </summary>
        public long AddNode(long nr, double x, double y, double z)
        {
            SystemChanged();
            return EF_AddNode2(nr, x, y, z);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_TryAddNode(double x, double y, double z);

        /// <summary>
        /// Forwards to a separate export, EF_TryAddNode, and returns its long result unchanged; the
        /// wrapper itself never inspects or validates that result.
        /// </summary>
        public long TryAddNode(double x, double y, double z)
        {
            SystemChanged();
            return EF_TryAddNode(x, y, z);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddMaterial1(long id, string matType, string[] keys, string[] values, long keySize);

        /// <summary>
        /// Returns -1 in two cases: when the key and value lists differ in length, and when
        /// anything inside the try throws, including the NullReferenceException raised by a null
        /// list. Any other result comes from the helper.
        /// </summary>
        public long AddMaterial(long nr, string matType, List<string> keys, List<string> values)
        {
            try
            {
                // SystemChanged runs before validation, so even a call rejected for mismatched
                // lists marks the system as needing a check.
                SystemChanged();
                // The native side gets one count for both arrays, so the lists must pair up index
                // by index; with 3 keys and 2 values the call stops here and returns -1.
                if (keys.Count != values.Count)
                {
                    return -1;
                }
                // The arrays are passed as fresh copies of the lists. keys.Count travels as a
                // separate argument because a marshalled string array carries no length of its
                // own.
                return EF_AddMaterial1(nr, matType, keys.ToArray(), values.ToArray(), keys.Count);
            }
            catch (Exception e)
            {
                // Gives the same -1 as the length mismatch, so a caller cannot tell a rejected
                // input from a thrown exception by the return value.
                return -1;
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_UpdateMaterial1(long id, string[] keys, string[] values, long keySize);

        /// <summary>
        /// Reports nothing back. Mismatched lists, empty lists and exceptions all end the call
        /// silently, and the caller cannot detect any of them.
        /// </summary>
        public void UpdateMaterial(long nr, List<string> keys, List<string> values)
        {
            try
            {
                SystemChanged();
                if (keys.Count != values.Count)
                {
                    return;
                }
                // With zero pairs the helper is never called at all, although the status has
                // already been reset to NeedCheck above.
                if (keys.Count == 0)
                {
                    return;
                }

                // Copies the lists into arrays for marshalling. The native function sees only
                // these copies, so later edits to the lists do not reach the helper.
                var keysArray = keys.ToArray();
                var valuesArray = values.ToArray();
                EF_UpdateMaterial1(nr, keysArray, valuesArray, keys.Count);
            }
            catch (Exception e)
            {
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddMaterial2(long id, string matType, string[] keys, double[] values, long keySize);

        /// <summary>
        /// Same flow as the string-valued overload, but the values go across as a double[], which
        /// needs no text conversion.
        /// </summary>
        public long AddMaterial(long nr, string matType, List<string> keys, List<double> values)
        {
            try
            {
                SystemChanged();
                if (keys.Count != values.Count)
                {
                    return -1;
                }
                return EF_AddMaterial2(nr, matType, keys.ToArray(), values.ToArray(), keys.Count);
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_UpdateMaterial2(long id, string[] keys, double[] values, long keySize);

        /// <summary>
        /// Mirrors the string-valued UpdateMaterial: it skips on a mismatch or an empty list, and
        /// any exception is swallowed.
        /// </summary>
        public void UpdateMaterial(long nr, List<string> keys, List<double> values)
        {
            try
            {
                SystemChanged();
                if (keys.Count != values.Count)
                {
                    return;
                }
                if (keys.Count == 0)
                {
                    return;
                }

                var keysArray = keys.ToArray();
                var valuesArray = values.ToArray();
                EF_UpdateMaterial2(nr, keysArray, valuesArray, keys.Count);
            }
            catch (Exception e)
            {
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddProfile1(long id, string profType, string[] keys, string[] values, long keySize);

        /// <summary>
        /// Same validation and -1 contract as AddMaterial, forwarded to EF_AddProfile1 with string
        /// values.
        /// </summary>
        public long AddProfile(long nr, string profType, List<string> keys, List<string> values)
        {
            try
            {
                SystemChanged();
                if (keys.Count != values.Count)
                {
                    return -1;
                }
                return EF_AddProfile1(nr, profType, keys.ToArray(), values.ToArray(), keys.Count);
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddProfile2(long id, string profType, string[] keys, double[] values, long keySize);

        /// <summary>
        /// The double-valued counterpart of the profile call; it returns -1 on a length mismatch or
        /// an exception, and otherwise the helper's long.
        /// </summary>
        public long AddProfile(long nr, string profType, List<string> keys, List<double> values)
        {
            try
            {
                SystemChanged();
                if (keys.Count != values.Count)
                {
                    return -1;
                }
                return EF_AddProfile2(nr, profType, keys.ToArray(), values.ToArray(), keys.Count);
            }
            catch (Exception e)
            {
                return -1;
            }
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement1D1(long eleNr, string eleId, long node1, long node2, long matId, long profId);

        /// <summary>
        /// Passes the caller's element number first; eleType goes to the native parameter eleId as
        /// a marshalled string.
        /// </summary>
        public long AddElement1D(long eleNr, string eleType, long node1, long node2, long matId, long profId)
        {
            SystemChanged();
            return EF_AddElement1D1(eleNr, eleType, node1, node2, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement1D2(string eleId, long node1, long node2, long matId, long profId);

        /// <summary>
        /// Same as the numbered overload but sends no element number, and returns whatever long
        /// EF_AddElement1D2 gives.
        /// </summary>
        public long AddElement1D(string eleType, long node1, long node2, long matId, long profId)
        {
            SystemChanged();
            return EF_AddElement1D2(eleType, node1, node2, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement1D3(long eleNr, string eleId, long node1, long node2, long dirNode,
            long matId, long profId);

        /// <summary>
        /// Adds dirNode between the two end nodes and the material, in that position in both the
        /// wrapper and the native signature.
        /// </summary>
        public long AddElement1D(long eleNr, string eleType, long node1, long node2, long dirNode, long matId,
            long profId)
        {
            SystemChanged();
            return EF_AddElement1D3(eleNr, eleType, node1, node2, dirNode, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement1D4(string eleId, long node1, long node2, long dirNode, long matId,
            long profId);

        /// <summary>
        /// The unnumbered form of the dirNode overload.
        /// </summary>
        public long AddElement1D(string eleType, long node1, long node2, long dirNode, long matId, long profId)
        {
            SystemChanged();
            return EF_AddElement1D4(eleType, node1, node2, dirNode, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement2D1(long eleNr, string eleId, long node1, long node2, long node3,
            long node4, long node5, long node6, long node7, long node8, long matId, long profId);

        /// <summary>
        /// Always sends eight node slots; the wrapper has no optional parameters, so the caller
        /// supplies every node value explicitly, and they are passed in order node1 to node8.
        /// </summary>
        public long AddElement2D(long eleNr, string eleType, long node1, long node2, long node3, long node4, long node5,
            long node6, long node7, long node8, long matId, long profId)
        {
            SystemChanged();
            return EF_AddElement2D1(eleNr, eleType, node1, node2, node3, node4, node5, node6, node7, node8, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddElement2D2(string eleId, long node1, long node2, long node3,
            long node4, long node5, long node6, long node7, long node8, long matId, long profId);

        /// <summary>
        /// Identical to the numbered 2D overload apart from the missing element number.
        /// </summary>
        public long AddElement2D(string eleType, long node1, long node2, long node3, long node4, long node5, long node6, long node7,
            long node8, long matId, long profId)
        {
            SystemChanged();
            return EF_AddElement2D2(eleType, node1, node2, node3, node4, node5, node6, node7, node8, matId, profId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddCoupling1(long node1, long node2, bool txCoupled, bool tyCoupled, bool tzCoupled,
            bool rxCoupled, bool ryCoupled, bool rzCoupled);

        /// <summary>
        /// The six flags are passed as bools, which by default marshal as 4-byte Win32 BOOL values,
        /// in the order tx, ty, tz, rx, ry, rz.
        /// </summary>
        public void AddCoupling(long node1, long node2, bool txCoupled, bool tyCoupled, bool tzCoupled, bool rxCoupled, bool ryCoupled,
            bool rzCoupled)
        {
            SystemChanged();
            EF_AddCoupling1(node1, node2, txCoupled, tyCoupled, tzCoupled, rxCoupled, ryCoupled, rzCoupled);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddCoupling2(long node1, long node2, bool txCoupled, bool tyCoupled, bool tzCoupled,
            bool rxCoupled, bool ryCoupled, bool rzCoupled, bool oth1Coupled, bool oth2Coupled, bool oth3Coupled);

        /// <summary>
        /// Extends the six-flag coupling with three further flags, appended after rz in the same
        /// positions natively.
        /// </summary>
        public void AddCoupling(long node1, long node2, bool txCoupled, bool tyCoupled, bool tzCoupled, bool rxCoupled, bool ryCoupled,
            bool rzCoupled, bool oth1Coupled, bool oth2Coupled, bool oth3Coupled)
        {
            SystemChanged();
            EF_AddCoupling2(node1, node2, txCoupled, tyCoupled, tzCoupled, rxCoupled, ryCoupled, rzCoupled, oth1Coupled, oth2Coupled,
                oth3Coupled);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddBearing1(long nr, bool txFixed, bool tyFixed, bool tzFixed, bool rxFixed, bool ryFixed,
            bool rzFixed);

        /// <summary>
        /// Forwards the node number and six flags in the same order as AddCoupling's flags.
        /// </summary>
        public void AddBearing(long nodeNr, bool txFixed, bool tyFixed, bool tzFixed, bool rxFixed, bool ryFixed, bool rzFixed)
        {
            SystemChanged();
            EF_AddBearing1(nodeNr, txFixed, tyFixed, tzFixed, rxFixed, ryFixed, rzFixed);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddBearing2(long nr, bool txFixed, bool tyFixed, bool tzFixed, bool rxFixed, bool ryFixed,
            bool rzFixed, bool oth1Fixed, bool oth2Fixed, bool oth3Fixed);

        /// <summary>
        /// Parameter names differ only in case from the native ones; the order tx to rz and then
        /// oth1 to oth3 is preserved.
        /// </summary>
        public void AddBearing(long nodeNr, bool txFixed, bool tyFixed, bool tzFixed, bool rxFixed, bool ryFixed, bool rzFixed,
            bool oth1fixed, bool oth2fixed, bool oth3fixed)
        {
            SystemChanged();
            EF_AddBearing2(nodeNr, txFixed, tyFixed, tzFixed, rxFixed, ryFixed, rzFixed, oth1fixed, oth2fixed, oth3fixed);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long EF_AddLoadcase1(string desc);

        /// <summary>
        /// The only AddLoadcase overload that returns a value; it sends just the description and
        /// hands back the helper's long.
        /// </summary>
        public long AddLoadcase(string desc)
        {
            SystemChanged();
            return EF_AddLoadcase1(desc);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoadcase2(long nr, string desc);

        /// <summary>
        /// Supplies the number explicitly and discards nothing, since EF_AddLoadcase2 returns void.
        /// </summary>
        public void AddLoadcase(long nr, string desc)
        {
            SystemChanged();
            EF_AddLoadcase2(nr, desc);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoadcase3(long id, string desc, bool tempLc, long initialDispLcNumber);

        /// <summary>
        /// The wrapper's tmpLc goes to the native tempLc; initialDispLcNumber is forwarded
        /// unchanged.
        /// </summary>
        public void AddLoadcase(long id, string desc, bool tmpLc, long initialDispLcNumber)
        {
            SystemChanged();
            EF_AddLoadcase3(id, desc, tmpLc, initialDispLcNumber);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoadcase4(long id, string desc, bool tempLc, long initialDispLcNumber,
                long eigenvalueNr);

        /// <summary>
        /// eigenvalueNr is an int here but a long natively; the call widens it implicitly, so a
        /// value such as 3 reaches the helper as the 64-bit 3.
        /// </summary>
        public void AddLoadcase(long id, string desc, bool tmpLc, long initialDispLcNumber, int eigenvalueNr)
        {
            SystemChanged();
            EF_AddLoadcase4(id, desc, tmpLc, initialDispLcNumber, eigenvalueNr);
        }

        /// <summary>
        /// Boolean and bool are the same type; either marshals as a 4-byte BOOL. LoadType is
        /// marshalled as its underlying integer value.
        /// </summary>
        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void
            EF_AddLoad1(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5, double val6,
                LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// globalLoad defaults to true, so callers who omit it always send true; val1 to val6 are
        /// passed in order.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5, double val6,
            LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad1(lc, start, end, val1, val2, val3, val4, val5, val6, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoad2(long lc, long start, long end, double val1, double val2, double val3, double val4,
                double val5, double val6, double val7, double val8, double val9, LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// The nine-value form; the default for globalLoad is repeated here because each overload
        /// declares its own defaults.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5, double val6,
            double val7, double val8, double val9, LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad2(lc, start, end, val1, val2, val3, val4, val5, val6, val7, val8, val9, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoad3(long lc, long start, long end, double val1, string func1, double val2, string func2,
            double val3, string func3, double val4, string func4, double val5, string func5,
            double val6, string func6, double startTime, double endTime, LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// Each value is paired with a string that follows it, val1 with func1 through val6 with
        /// func6, and then startTime and endTime; the interleaved order must match the native
        /// signature exactly.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3, 
            string func3, double val4, string func4, double val5, string func5, double val6, string func6, double startTime, 
            double endTime, LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad3(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, 
                startTime, endTime, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoad4(long lc, long start, long end, double val1, string func1, double val2,
            string func2, double val3, string func3, double val4, string func4, double val5, string func5, double val6,
            string func6, double val7, string func7, double val8, string func8, double val9, string func9, double startTime,
            double endTime, LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// Extends the paired value/func form to nine pairs, with the time window still after the
        /// last pair.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, string func1, double val2, string func2,
            double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double val7, string func7, double val8, string func8, double val9, string func9, double startTime, double endTime,
            LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad4(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, val7, func7, val8, func8,
                val9, func9, startTime, endTime, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoad5(long lc, long start, long end, double val1, string func1, double val2, string func2,
            double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime, double timeOffset, LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// Adds timeOffset after endTime; otherwise it matches the six-pair overload.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3, 
            string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime, double timeOffset, LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad5(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, startTime,
                endTime, timeOffset, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddLoad6(long lc, long start, long end, double val1, string func1, double val2, string func2,
            double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double val7, string func7, double val8, string func8, double val9, string func9, double startTime, double endTime,
            double timeOffset, LoadType loadType, Boolean globalLoad);

        /// <summary>
        /// The nine-pair form with timeOffset; the order is pairs, startTime, endTime, timeOffset,
        /// loadType, globalLoad.
        /// </summary>
        public void AddLoad(long lc, long start, long end, double val1, string func1, double val2, string func2,
            double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double val7, string func7, double val8, string func8, double val9, string func9,
            double startTime, double endTime, double timeOffset, LoadType loadType, bool globalLoad = true)
        {
            SystemChanged();
            EF_AddLoad6(lc, start, end, val1, func1, val2, func2, val3, func3,val4, func4, val5, func5, val6, func6, val7, func7, val8, func8,
                val9, func9, startTime, endTime, timeOffset, loadType, globalLoad);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement1(long lc, long start, long end, double val1, double val2, double val3, double val4,
            double val5, double val6);

        /// <summary>
        /// Unlike AddLoad, the displacement calls take neither a load type nor a global flag.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6)
        {
            SystemChanged();
            EF_AddDisplacement1(lc, start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement2(long lc, long start, long end, double val1, double val2, double val3, double val4,
            double val5, double val6, double val7, double val8, double val9);

        /// <summary>
        /// The nine-value displacement form.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6, double val7, double val8, double val9)
        {
            SystemChanged();
            EF_AddDisplacement2(lc, start, end, val1, val2, val3, val4, val5, val6, val7, val8, val9);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement3(long lc, long start, long end, double val1, string func1, double val2,
            string func2, double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime);

        /// <summary>
        /// Value/func pairs followed by a time window, as in AddLoad's function form.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3,
            string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime)
        {
            SystemChanged();
            EF_AddDisplacement3(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6,
                startTime, endTime);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement4(long lc, long start, long end, double val1, string func1, double val2,
            string func2, double val3, string func3, double val4, string func4, double val5, string func5, double val6, 
            string func6, double val7, string func7, double val8, string func8, double val9, string func9, double startTime, double endTime);

        /// <summary>
        /// Nine value/func pairs and then startTime and endTime.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3,
            string func3, double val4, string func4, double val5, string func5, double val6, string func6, double val7,
            string func7, double val8, string func8, double val9, string func9,
            double startTime, double endTime)
        {
            SystemChanged();
            EF_AddDisplacement4(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, val7, func7, val8,
                func8, val9, func9, startTime, endTime);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement5(long lc, long start, long end, double val1, string func1, double val2,
            string func2, double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime, double timeOffset);

        /// <summary>
        /// Appends timeOffset after the time window.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3,
            string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double startTime, double endTime, double timeOffset)
        {
            SystemChanged();
            EF_AddDisplacement5(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, 
                startTime, endTime, timeOffset);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddDisplacement6(long lc, long start, long end, double val1, string func1, double val2,
            string func2, double val3, string func3, double val4, string func4, double val5, string func5, double val6, string func6,
            double val7, string func7, double val8, string func8, double val9, string func9, double startTime, double endTime,
            double timeOffset);

        /// <summary>
        /// Nine pairs with the time window and timeOffset.
        /// </summary>
        public void AddDisplacement(long lc, long start, long end, double val1, string func1, double val2, string func2, double val3,
            string func3, double val4, string func4, double val5, string func5, double val6, string func6, double val7,
            string func7, double val8, string func8, double val9, string func9,
            double startTime, double endTime, double timeOffset)
        {
            SystemChanged();
            EF_AddDisplacement6(lc, start, end, val1, func1, val2, func2, val3, func3, val4, func4, val5, func5, val6, func6, val7, func7, val8,
                func8, val9, func9, startTime, endTime, timeOffset);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void
            EF_AddInitialDisplacement1(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
                double val6);

        /// <summary>
        /// Six values forwarded in order to EF_AddInitialDisplacement1.
        /// </summary>
        public void AddInitialDisplacement(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6)
        {
            SystemChanged();
            EF_AddInitialDisplacement1(lc, start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddInitialDisplacement2(long lc, long start, long end, double val1, double val2, double val3,
            double val4, double val5, double val6, double val7, double val8, double val9);

        /// <summary>
        /// Nine-value form of the initial displacement.
        /// </summary>
        public void AddInitialDisplacement(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6, double val7, double val8, double val9)
        {
            SystemChanged();
            EF_AddInitialDisplacement2(lc, start, end, val1, val2, val3, val4, val5, val6, val7, val8, val9);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddInitialVelocity1(long lc, long start, long end, double val1, double val2, double val3,
            double val4, double val5, double val6);

        /// <summary>
        /// Same argument shape as AddInitialDisplacement, forwarded to a separate export.
        /// </summary>
        public void AddInitialVelocity(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6)
        {
            SystemChanged();
            EF_AddInitialVelocity1(lc, start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddInitialVelocity2(long lc, long start, long end, double val1, double val2, double val3,
            double val4, double val5, double val6, double val7, double val8, double val9);

        /// <summary>
        /// Nine-value initial velocity.
        /// </summary>
        public void AddInitialVelocity(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6, double val7, double val8, double val9)
        {
            SystemChanged();
            EF_AddInitialVelocity2(lc, start, end, val1, val2, val3, val4, val5, val6, val7, val8, val9);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void
            EF_AddInitialAcceleration1(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
                double val6);

        /// <summary>
        /// Six-value initial acceleration.
        /// </summary>
        public void AddInitialAcceleration(long lc, long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6)
        {
            SystemChanged();
            EF_AddInitialAcceleration1(lc, start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddInitialAcceleration2(long lc, long start, long end, double val1, double val2, double val3,
            double val4, double val5, double val6, double val7, double val8, double val9);

        /// <summary>
        /// Nine-value initial acceleration.
        /// </summary>
        public void AddInitialAcceleration(long lc, long start, long end, double val1, double val2, double val3, double val4,
            double val5, double val6, double val7, double val8, double val9)
        {
            SystemChanged();
            EF_AddInitialAcceleration2(lc, start, end, val1, val2, val3, val4, val5, val6, val7, val8, val9);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddNodeMass(long start, long end, double val1, double val2, double val3, double val4,
            double val5, double val6);

        /// <summary>
        /// Unlike the other model additions, this does not call SystemChanged, so the cached status
        /// is left as it was.
        /// </summary>
        public void AddNodeMass(long start, long end, double val1, double val2, double val3, double val4, double val5, double val6)
        {
            EF_AddNodeMass(start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_AddNodeStiffness(long start, long end, double val1, double val2, double val3,
            double val4, double val5, double val6);

        /// <summary>
        /// Also leaves the cached status untouched, like AddNodeMass.
        /// </summary>
        public void AddNodeStiffness(long start, long end, double val1, double val2, double val3, double val4, double val5,
            double val6)
        {
            EF_AddNodeStiffness(start, end, val1, val2, val3, val4, val5, val6);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_SetSolver(string solverType, string[] keys, string[] values, long keySize);

        /// <summary>
        /// Translates the enum into the lowercase string the helper receives; keys and values
        /// travel as parallel string arrays.
        /// </summary>
        public void SetSolver(SolverType solverType, List<string> keys, List<string> values)
        {
            SystemChanged();
            // There is no try block here, so a null list throws out of this method, unlike
            // AddMaterial; a length mismatch returns silently after the status reset.
            if (keys.Count != values.Count)
            {
                return;
            }
            // A SolverType not matched by the chain below leaves this empty, and the empty string
            // is what then gets passed on.
            string slvType = "";
            // For example, SolverType.DynamicLinear falls through to the second branch and sends
            // "dynamiclinear".
            if (solverType == SolverType.StaticLinear)
            {
                slvType = "staticlinear";
            }
            else if (solverType == SolverType.DynamicLinear)
            {
                slvType = "dynamiclinear";
            }
            else if (solverType == SolverType.StaticNonlinear)
            {
                slvType = "staticnonlinear";
            }
            else if (solverType == SolverType.DynamicNonlinear)
            {
                slvType = "dynamicnonlinear";
            }
            else if (solverType == SolverType.Eigenvalues)
            {
                slvType = "eigenvalues";
            }
            EF_SetSolver(slvType, keys.ToArray(), values.ToArray(), keys.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_SetOptions(string[] keys, string[] values, long keySize);

        /// <summary>
        /// Sends the options to the EF side only; SetOptions in the helper region sends the same
        /// pairs to both the EF and PP sides.
        /// </summary>
        public void SetOptions_EF(List<string> keys, List<string> values)
        {
            SystemChanged();
            if (keys.Count != values.Count)
            {
                return;
            }
            EF_SetOptions(keys.ToArray(), values.ToArray(), keys.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_SetLoadParameter(string[] keys, string[] values, long keySize);

        /// <summary>
        /// Same parallel-array contract and silent return on mismatch as the other key/value
        /// setters.
        /// </summary>
        public void SetLoadParameter(List<string> keys, List<string> values)
        {
            SystemChanged();
            if (keys.Count != values.Count)
            {
                return;
            }
            EF_SetLoadParameter(keys.ToArray(), values.ToArray(), keys.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ReserveListMemory(long nodes, long elements, long materials, long profiles, long bearings,
            long couplings, long loadcases, long loads, long disp, long initDisp, long initVel);

        /// <summary>
        /// Sends eleven counts straight through in one call; no status reset happens here.
        /// </summary>
        public void ReserveListMemory(long nodes, long elements, long materials, long profiles, long bearings, long couplings,
            long loadcases, long loads, long disp, long initDisp, long initVel)
        {
            EF_ReserveListMemory(nodes, elements, materials, profiles, bearings, couplings, loadcases, loads, disp, initDisp, initVel);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ReserveMatrixMemory(long entriesPerRow);

        /// <summary>
        /// A single count passed through; the status is left unchanged.
        /// </summary>
        public void ReserveMatrixMemory(long entriesPerRow)
        {
            EF_ReserveMatrixMemory(entriesPerRow);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_StartCheck();

        /// <summary>
        /// Runs the EF-side check and then pulls status and counters back from the helper, so
        /// Status reflects the check result only after both steps.
        /// </summary>
        public void StartCheck_EF()
        {
            EF_StartCheck();
            UpdateStatus();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ClearIndexData();

        /// <summary>
        /// Resets the cached status before the native clear.
        /// </summary>
        public void ClearIndexData()
        {
            SystemChanged();
            EF_ClearIndexData();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ClearSystemData();

        /// <summary>
        /// Same ordering as ClearIndexData: the status is reset first, then EF_ClearSystemData
        /// runs.
        /// </summary>
        public void ClearSystemData()
        {
            SystemChanged();
            EF_ClearSystemData();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ClearAll();

        /// <summary>
        /// Clears the EF side only and resets the cached status; ClearAll clears both sides.
        /// </summary>
        public void ClearAll_EF()
        {
            SystemChanged();
            EF_ClearAll();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte EF_SolverInit();

        /// <summary>
        /// Refuses without calling the helper when the cached status compares greater than Checked.
        /// Otherwise it runs EF_SolverInit and then refreshes the status, so a successful init can
        /// change what the later Solve gates see.
        /// </summary>
        public Boolean SolverInit()
        {
            // The gate compares enum values, so it relies on SystemStatus's declared order. It
            // reads the cached field, which reflects the last refresh or the last SystemChanged
            // reset.
            if (status > SystemStatus.Checked)
            {
                return false;
            }
            SByte res = EF_SolverInit();
            // The refresh happens whether init succeeded or not, before the result is turned into
            // a bool.
            UpdateStatus();
            // Only a return of exactly 1 counts as success; 0, -1 or any other byte gives false.
            return res == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte EF_PreSolve(long lcId);

        /// <summary>
        /// Uses the same gate as SolverInit but does not refresh the status afterwards.
        /// </summary>
        public Boolean PreSolve(long lcId)
        {
            if (status > SystemStatus.Checked)
            {
                return false;
            }
            return EF_PreSolve(lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte EF_Solve(long lcId);

        /// <summary>
        /// Gated on the cached status and mapped from the 1-means-true byte; the status is not
        /// refreshed.
        /// </summary>
        public Boolean Solve(long lcId)
        {
            if (status > SystemStatus.Checked)
            {
                return false;
            }
            return EF_Solve(lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte EF_SolveFirstTimestep(long lcId);

        /// <summary>
        /// Same gate and result mapping as Solve.
        /// </summary>
        public Boolean SolveFirstTimestep(long lcId)
        {
            if (status > SystemStatus.Checked)
            {
                return false;
            }
            return EF_SolveFirstTimestep(lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte EF_SolveNextTimestep(long lcId);

        /// <summary>
        /// Each call is gated on its own, so a SystemChanged between timesteps makes the later
        /// steps go through the same status comparison as the first.
        /// </summary>
        public Boolean SolveNextTimestep(long lcId)
        {
            if (status > SystemStatus.Checked)
            {
                return false;
            }
            return EF_SolveNextTimestep(lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ClearLoads();

        /// <summary>
        /// Neither this nor ClearLoadcase resets the cached status.
        /// </summary>
        public void ClearLoads()
        {
            EF_ClearLoads();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_ClearLoadcase(long lcId);

        /// <summary>
        /// Forwards the load case id without a status reset.
        /// </summary>
        public void ClearLoadcase(long lcId)
        {
            EF_ClearLoadcase(lcId);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void EF_SetLogLevel(long level);

        /// <summary>
        /// Casts the enum to its integer value; for example, a member declared as 2 is sent as the
        /// 64-bit 2.
        /// </summary>
        public void SetLogLevel(LogLevel level)
        {
            EF_SetLogLevel((long)level);
        }

        #endregion

        #region Postprocessing Methods

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_ClearAll();

        /// <summary>
        /// Resets the cached status, then clears the PP side only.
        /// </summary>
        public void ClearAll_PP()
        {
            SystemChanged();
            PP_ClearAll();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_SetOptions(string[] keys, string[] values, long keySize);

        /// <summary>
        /// Same key/value contract as SetOptions_EF, sent to PP_SetOptions.
        /// </summary>
        public void SetOptions_PP(List<string> keys, List<string> values)
        {
            SystemChanged();
            if (keys.Count != values.Count)
            {
                return;
            }
            PP_SetOptions(keys.ToArray(), values.ToArray(), keys.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_StartCheck();

        /// <summary>
        /// The PP counterpart of StartCheck_EF: check, then refresh status and counters.
        /// </summary>
        public void StartCheck_PP()
        {
            PP_StartCheck();
            UpdateStatus();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_SyncLoadcases(Boolean clearExistingData);

        /// <summary>
        /// Passes the flag straight through and does not touch the cached status.
        /// </summary>
        public void SyncLoadcases(bool clearExistingData)
        {
            PP_SyncLoadcases(clearExistingData);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_ReadTextSystem(string fileName);

        /// <summary>
        /// Loads into the helper without resetting the cached status; true only when the helper
        /// returns 1.
        /// </summary>
        public Boolean ReadTextSystem(string fileName)
        {
            return PP_ReadTextSystem(fileName) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_WriteTextSystem(string fileName);

        /// <summary>
        /// Success is reported as true only for a native return of 1.
        /// </summary>
        public Boolean WriteTextSystem(string filename)
        {
            return PP_WriteTextSystem(filename) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_WriteTextResult(string fileName, long lcId, bool appendFile, bool maxPrecision,
            bool appendResultNumber, bool sortDisp, bool useLocal, bool reducedOutput);

        /// <summary>
        /// Takes useLocal before sortDisp but passes them in the native order, sortDisp before
        /// useLocal, so each flag lands on the native parameter of the same name.
        /// </summary>
        public Boolean WriteTextResult(string filename, long lcId, bool appedFile, bool maxPrecision, bool appendResultNumber,
            bool useLocal, bool sortDisp, bool reducedOutput)
        {
            return PP_WriteTextResult(filename, lcId, appedFile, maxPrecision, appendResultNumber, sortDisp, useLocal, reducedOutput) == 1
                ? true
                : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_WriteBinaryResult(string fileName, long lcId);

        /// <summary>
        /// Writes results for one load case; the mapping is 1 to true, anything else to false.
        /// </summary>
        public Boolean WriteBinaryResult(string filename, long lcId)
        {
            return PP_WriteBinaryResult(filename, lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_WriteVtkResult(string fileName, long lcId, bool appendFile, bool maxPrecision,
            bool appendResultNumber);

        /// <summary>
        /// Three flags forwarded in their declared order.
        /// </summary>
        public Boolean WriteVtkResult(string filename, long lcId, bool appedFile, bool maxPrecision, bool appendResultNumber)
        {
            return PP_WriteVtkResult(filename, lcId, appedFile, maxPrecision, appendResultNumber) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_WriteVtk2Result(string fileName, long lcId, bool appendFile, bool maxPrecision,
            bool appendResultNumber);

        /// <summary>
        /// Same parameters as WriteVtkResult, sent to a separate export.
        /// </summary>
        public Boolean WriteVtk2Result(string filename, long lcId, bool appedFile, bool maxPrecision, bool appendResultNumber)
        {
            return PP_WriteVtk2Result(filename, lcId, appedFile, maxPrecision, appendResultNumber) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_AddWallIntegrateObject(long node1, long node2, WallIntegrateObjectRow integrateRow,
            WallIntegrateObjectMethod integrateMethod, long floor, long wall, WallIntegrateObjectLocation location, String desc);

        /// <summary>
        /// The enums marshal as their integer values and desc as a string; the status is reset
        /// first.
        /// </summary>
        public void AddWallIntegrateObject(long node1, long node2, WallIntegrateObjectRow integrateRow,
            WallIntegrateObjectMethod integrateMethod, long floor, long wall, WallIntegrateObjectLocation location, string desc)
        {
            SystemChanged();
            PP_AddWallIntegrateObject(node1, node2, integrateRow, integrateMethod, floor, wall, location, desc);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_AddSlabDimensioningObject(long startEle, long endEle, long floor, double fyk, long fck, 
            double d1, double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s);
        
        /// <summary>
        /// fck is a long while the neighbouring values are doubles, matching the native signature
        /// position by position.
        /// </summary>
        public void AddSlabDimensioningObject(long startEle, long endEle, long floor, double fyk, long fck, 
            double d1, double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s)
        {
            SystemChanged();
            PP_AddSlabDimensioningObject(startEle, endEle, floor, fyk, fck, d1, d1s, d2, d2s, mainAngle, height, gamma_c, gamma_s);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_AddJoistDimensioningObject(long startEle, long endEle, long floor, long joist, double fyk, 
            long fck, double d1, double d2, double width, double height, double gamma_c, double gamma_s);
        
        /// <summary>
        /// Resets the status, then forwards twelve arguments in order.
        /// </summary>
        public void AddJoistDimensioningObject(long startEle, long endEle, long floor, long joist, double fyk, long fck, 
            double d1, double d2, double width, double height, double gamma_c, double gamma_s)
        {
            SystemChanged();
            PP_AddJoistDimensioningObject(startEle, endEle, floor, joist, fyk, fck, d1, d2, width, height, gamma_c, gamma_s);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_AddExpectedResult(TestResultType resulType, long index1, long index2, long index3,
            long lc, double val1, double val2, double val3, double val4, double val5, double val6, double tolerance);

        /// <summary>
        /// Takes lc before the three indices, but the native function expects it after index3, so
        /// the call reorders it. The status is not reset here.
        /// </summary>
        public void AddExpectedResult(TestResultType resulType, long lc, long index1, long index2, long index3,
            double val1, double val2, double val3, double val4, double val5, double val6, double tolerance)
        {
            PP_AddExpectedResult(resulType, index1, index2, index3, lc, val1, val2, val3, val4, val5, val6, tolerance);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_TestResults(long currentLcId);

        /// <summary>
        /// True only when PP_TestResults returns 1.
        /// </summary>
        public Boolean TestResults(long currentLcId)
        {
            return PP_TestResults(currentLcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte PP_PrepareSpectrum(long lcId);

        /// <summary>
        /// Maps the helper's byte to a bool with the same rule as the other Boolean wrappers.
        /// </summary>
        public Boolean PrepareSpectrum(long lcId)
        {
            return PP_PrepareSpectrum(lcId) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_ClearSpectrum();

        /// <summary>
        /// Forwards to PP_ClearSpectrum with no status reset.
        /// </summary>
        public void ClearSpectrum()
        {
            PP_ClearSpectrum();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_AddSpectPoint(double x, double y);

        /// <summary>
        /// Each call forwards one x, y pair; the order of calls is the order in which the helper
        /// receives the points.
        /// </summary>
        public void AddSpectPoint(double x, double y)
        {
            PP_AddSpectPoint(x, y);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_CalcResponseSpectrumComplete();

        /// <summary>
        /// Takes no arguments and returns nothing, so the outcome is not reported here.
        /// </summary>
        public void CalcResponseSpectrumComplete()
        {
            PP_CalcResponseSpectrumComplete();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_CalcResponseSpectrumSingle(long eigenvalue);

        /// <summary>
        /// Forwards one eigenvalue number.
        /// </summary>
        public void CalcResponseSpectrumSingle(long eigenvalue)
        {
            PP_CalcResponseSpectrumSingle(eigenvalue);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void PP_CalcWallIntegration(long lcId);

        /// <summary>
        /// Forwards the load case id; the PP-side wall integration returns nothing, unlike
        /// Results_CalcWallIntegration.
        /// </summary>
        public void CalcWallIntegration(long lcId)
        {
            PP_CalcWallIntegration(lcId);
        }
            
        #endregion

        #region Results Methods

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_ClearAll();

        /// <summary>
        /// None of the methods in the results region call SystemChanged or UpdateStatus, so they
        /// never change Status.
        /// </summary>
        public void Results_ClearAll()
        {
            SR_ClearAll();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_ClearResults();

        /// <summary>
        /// A separate export from SR_ClearAll, forwarded with no arguments.
        /// </summary>
        public void Results_ClearResults()
        {
            SR_ClearResults();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddLayer1(long number, long startEle, long endEle);

        /// <summary>
        /// Defines a numbered layer over the element range startEle to endEle.
        /// </summary>
        public void Results_AddLayer(long number, long startEle, long endEle)
        {
            SR_AddLayer1(number, startEle, endEle);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddLayer2(long number, long startEle, long endEle, double fyk, long fck, double d1,
            double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s);

        /// <summary>
        /// Adds the same trailing parameter set that AddSlabDimensioningObject uses after floor.
        /// </summary>
        public void Results_AddLayer(long number, long startEle, long endEle, double fyk, long fck, double d1,
            double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s)
        {
            SR_AddLayer2(number, startEle, endEle, fyk, fck, d1, d1s, d2, d2s, mainAngle, height, gamma_c, gamma_s);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddColumn1(long layerNumber, long number, long startEle, long endEle);

        /// <summary>
        /// layerNumber comes first, followed by the column's own number and element range.
        /// </summary>
        public void Results_AddColumn(long layerNumber, long number, long startEle, long endEle)
        {
            SR_AddColumn1(layerNumber, number, startEle, endEle);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddColumn2(long layerNumber, long number, long startEle, long endEle, bool skipStatic);

        /// <summary>
        /// Appends skipStatic, a 4-byte BOOL when marshalled.
        /// </summary>
        public void Results_AddColumn(long layerNumber, long number, long startEle, long endEle, bool skipStatic)
        {
            SR_AddColumn2(layerNumber, number, startEle, endEle, skipStatic);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddWall1(long layerNumber, long number, long startEle, long endEle);

        /// <summary>
        /// Same four-number shape as Results_AddColumn.
        /// </summary>
        public void Results_AddWall(long layerNumber, long number, long startEle, long endEle)
        {
            SR_AddWall1(layerNumber, number, startEle, endEle);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddWall2(long layerNumber, long number, long startEle, long endEle, double fyk, long fck, double d1,
            double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s);

        /// <summary>
        /// The wall form with the trailing dimensioning parameters.
        /// </summary>
        public void Results_AddWall(long layerNumber, long number, long startEle, long endEle, double fyk, long fck, double d1,
            double d1s, double d2, double d2s, double mainAngle, double height, double gamma_c, double gamma_s)
        {
            SR_AddWall2(layerNumber, number, startEle, endEle, fyk, fck, d1, d1s, d2, d2s, mainAngle, height, gamma_c, gamma_s);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddJoist1(long layerNumber, long number, long startEle, long endEle);

        /// <summary>
        /// Same four-number shape as the wall and column calls.
        /// </summary>
        public void Results_AddJoist(long layerNumber, long number, long startEle, long endEle)
        {
            SR_AddJoist1(layerNumber, number, startEle, endEle);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddJoist2(long layerNumber, long number, long startEle, long endEle, double fyk, long fck, 
            double d1, double d1s, double d2, double d2s, double mainAngle, double height, double width,
            double gamma_c, double gamma_s);

        /// <summary>
        /// Unlike the wall form, width comes between height and gamma_c.
        /// </summary>
        public void Results_AddJoist(long layerNumber, long number, long startEle, long endEle, double fyk, long fck, 
            double d1, double d1s, double d2, double d2s, double mainAngle, double height, double width,
            double gamma_c, double gamma_s)
        {
            SR_AddJoist2(layerNumber, number, startEle, endEle, fyk, fck, d1, d1s, d2, d2s, mainAngle, height, width, 
                gamma_c, gamma_s);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte SR_ImportResult(long lcId, SystemResultType resType, string desc);

        /// <summary>
        /// The result type marshals as its integer value; true only when the helper returns 1.
        /// </summary>
        public Boolean Results_Import(long lcId, SystemResultType resType, string desc)
        {
            return SR_ImportResult(lcId, resType, desc) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte SR_CalcModalCombinations(double dampVal, ModalCombinationType modalCombType);

        /// <summary>
        /// dampVal is a double and the combination type an enum value; success is a return of 1.
        /// </summary>
        public Boolean Results_CalcModalCombinations(double dampVal, ModalCombinationType modalCombType)
        {
            return SR_CalcModalCombinations(dampVal, modalCombType) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte SR_WriteBinaryResult(string filename, Boolean skipAreaResults);

        /// <summary>
        /// Forwards the filename and the flag; the byte result maps to a bool.
        /// </summary>
        public Boolean Results_SaveBinaryResults(string filename, Boolean skipAreaResults)
        {
            return SR_WriteBinaryResult(filename, skipAreaResults) == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_SetConversionFactors(double forceFactor, double lengthFactor,
            double weightFactor);

        /// <summary>
        /// Three factors passed in order: force, length, weight.
        /// </summary>
        public void Results_SetConversionFactors(double forceFactor, double lengthFactor, double weightFactor)
        {
            SR_SetConversionFactors(forceFactor, lengthFactor, weightFactor);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long SR_AddGeometry();

        /// <summary>
        /// Returns the helper's long unchanged.
        /// </summary>
        public long Results_AddGeometry()
        {
            return SR_AddGeometry();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddWallIntegrationRow(long layerNumber, long number, long startNode, long endNode,
            WallIntegrateObjectMethod integrateMethod, WallIntegrateObjectRow integrateRow, WallIntegrateObjectLocation location,
            double height, string desc);

        /// <summary>
        /// Here the method enum comes before the row enum, the reverse of
        /// PP_AddWallIntegrateObject, and each wrapper keeps its own native order.
        /// </summary>
        public void Results_AddWallIntegrationRow(long layerNumber, long number, long startNode, long endNode,
            WallIntegrateObjectMethod integrateMethod, WallIntegrateObjectRow integrateRow, WallIntegrateObjectLocation location,
            double height, string desc)
        {
            SR_AddWallIntegrationRow(layerNumber, number, startNode, endNode, integrateMethod, integrateRow, location, height, desc);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_InitWallIntegration();

        /// <summary>
        /// No arguments and no result.
        /// </summary>
        public void Results_InitWallIntegration()
        {
            SR_InitWallIntegration();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte SR_CalcWallIntegration();

        /// <summary>
        /// A return of exactly 1 maps to true.
        /// </summary>
        public Boolean Results_CalcWallIntegration()
        {
            return SR_CalcWallIntegration() == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_CalcDimensioning();

        /// <summary>
        /// Gives the caller no result to check.
        /// </summary>
        public void Results_CalcDimensioning()
        {
            SR_CalcDimensioning();
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long SR_AddCombinationInfo1(string desc, bool sequentialCalc);

        /// <summary>
        /// Returns the helper's long for the new combination without entries.
        /// </summary>
        public long Results_AddCombinationInfo(string desc, bool sequentialCalc)
        {
            return SR_AddCombinationInfo1(desc, sequentialCalc);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long SR_AddCombinationInfo2(string desc, bool sequentialCalc, long[] source, long[] index,
            double[] factor, long count);

        /// <summary>
        /// Splits the entries into three parallel arrays, where entry i fills slot i of each. For
        /// two entries, index 3 with factor 1.35 and index 5 with factor 1.5, the call sends index
        /// [3, 5], factor [1.35, 1.5] and count 2.
        /// </summary>
        public long Results_AddCombinationInfo(string desc, bool sequentialCalc, List<CombinationEntry> entries)
        {
            // Each source enum is stored as its integer value widened to long, because the native
            // array is long[].
            List<long> source = new List<long>();
            List<long> indexes = new List<long>();
            List<double> factors = new List<double>();
            // A null entries list throws here; an empty one sends three zero-length arrays and a
            // count of 0.
            for (int i = 0; i < entries.Count; i++)
            {
                CombinationEntry entry = entries[i];
                source.Add((long)entry.source);
                indexes.Add(entry.index);
                factors.Add(entry.factor);
            }
            // entries.Count goes across as the length because the arrays carry none of their own.
            return SR_AddCombinationInfo2(desc, sequentialCalc, source.ToArray(), indexes.ToArray(), factors.ToArray(), entries.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_AddCombinationEntry(long combIndex, CombinationSource source, long index, double factor);

        /// <summary>
        /// Adds one entry to an existing combination by index; the source enum marshals as its
        /// integer value.
        /// </summary>
        public void Results_AddCombinationEntry(long combIndex, CombinationSource source, long index, double factor)
        {
            SR_AddCombinationEntry(combIndex, source, index, factor);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void SR_CalcCombinations();

        /// <summary>
        /// Forwards to SR_CalcCombinations and reports no result.
        /// </summary>
        public void Results_CalcCombinations()
        {
            SR_CalcCombinations();
        }

        #endregion

        #region Helper Methods

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void HLP_Init();


        /// <summary>
        /// Public, so callers can run the helper initialisation again; the constructor also calls
        /// it.
        /// </summary>
        public void Init()
        {
            HLP_Init();
        }

        /// <summary>
        /// Calls the EF and PP clears directly, not through ClearAll_EF and ClearAll_PP, so the
        /// cached status is not reset.
        /// </summary>
        public void ClearAll()
        {
            EF_ClearAll();
            PP_ClearAll();
        }

        /// <summary>
        /// One validation and one status reset cover both native calls.
        /// </summary>
        public void SetOptions(List<string> keys, List<string> values)
        {
            SystemChanged();
            if (keys.Count != values.Count)
            {
                return;
            }
            // ToArray runs again for each call, so each native function gets its own copies of the
            // arrays.
            EF_SetOptions(keys.ToArray(), values.ToArray(), keys.Count);
            PP_SetOptions(keys.ToArray(), values.ToArray(), keys.Count);
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void HLP_StartCheck();

        /// <summary>
        /// The helper-level check, followed by the same refresh of status and counters as the EF
        /// and PP checks.
        /// </summary>
        public void StartCheck()
        {
            HLP_StartCheck();
            UpdateStatus();
        }

        /// <summary>
        /// The target of the native callback. Any exception from the user's handler is caught here,
        /// so it is not propagated back into the native caller.
        /// </summary>
        private static void StaticMsg(string msg)
        {
            try
            {
                // Reading the static field only once per branch still allows another thread to
                // change it between the test and the call.
                if (staticCallback != null)
                {
                    staticCallback(msg);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Replaces the handler for all instances, since the field is static; passing null stops
        /// delivery without unregistering the native callback.
        /// </summary>
        public static void SetMsgFunction(MsgFuncDelegate MsgFunc)
        {
            staticCallback = MsgFunc;
        }        

        /// <summary>
        /// StdCall to match MsgFuncDelegate; FunctionPtr marshals the delegate as a raw native
        /// function pointer.
        /// </summary>
        [DllImport(helperDll, CallingConvention = CallingConvention.StdCall)]
        private static extern void HLP_SetMsgFunc(
            [MarshalAs(UnmanagedType.FunctionPtr)] MsgFuncDelegate MsgFunc);

        /// <summary>
        /// All four values are passed by ref, so the helper writes straight into the fields given
        /// to it.
        /// </summary>
        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern void HLP_GetCurrentStatus(ref SystemStatus status,
            ref long globalDgof, ref long totalDgof, ref long dgofPerNode);

        /// <summary>
        /// Only sets the cached field; the helper is never told, and its own status is read again
        /// only through UpdateStatus.
        /// </summary>
        protected void SystemChanged()
        {
            try
            {
                status = SystemStatus.NeedCheck;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Overwrites status and the three counters in one native call. If the call throws, the
        /// exception is swallowed and the cached values are left as they were.
        /// </summary>
        protected void UpdateStatus()
        {
            try
            {
                HLP_GetCurrentStatus(ref status, ref globalDgof, ref totalDgof, ref dgofPerNode);
            }
            catch (Exception e)
            {
            }
        }

        //check if a task completed successfully
        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern SByte HLP_CheckSuccessful();

        /// <summary>
        /// Asks the helper directly, without using the cached status; true only for a return of 1.
        /// </summary>
        public Boolean CheckSuccessful()
        {
            return HLP_CheckSuccessful() == 1 ? true : false;
        }

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long HLP_GetLoadcaseCount();

        /// <summary>
        /// Builds a fresh list on each call by reading the count and then asking for each id by
        /// position, so a count of 3 calls HLP_GetLoadcaseId with 0, 1 and 2.
        /// </summary>
        public List<long> GetLoadcaseIds()
        {
            List<long> ret = new List<long>();
            long loadcaseCount = HLP_GetLoadcaseCount();
            // A count of zero or less gives an empty list without any id lookups.
            for (long i = 0; i < loadcaseCount; i++)
            {
                ret.Add(HLP_GetLoadcaseId(i));
            }
            return ret;
        }        

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long HLP_GetLoadcaseId(long number);

        [DllImport(helperDll, CallingConvention = CallingConvention.Cdecl)]
        protected static extern long HLP_GetEigenvaluesCount();

        /// <summary>
        /// Returns the helper's count unchanged, with no caching.
        /// </summary>
        public long GetEigenvaluesCount()
        {
            return HLP_GetEigenvaluesCount();
        }
        #endregion

        /// <summary>
        /// Returns the cached value, which changes only in UpdateStatus and SystemChanged and so
        /// can lag behind the helper between those calls.
        /// </summary>
        public SystemStatus Status
        {
            get
            {
                return status;
            }
        }

        /// <summary>
        /// Stays 0 until the first UpdateStatus call fills it; SystemChanged does not reset it.
        /// </summary>
        protected long globalDgof = 0;

        public long GlobalDgof
        {
            get
            {
                return globalDgof;
            }
        }

        /// <summary>
        /// Filled by UpdateStatus alongside globalDgof, and it keeps its last value otherwise.
        /// </summary>
        protected long totalDgof = 0;

        public long TotalDgof
        {
            get
            {
                return totalDgof;
            }
        }

        /// <summary>
        /// Like the other two counters, it is written only through the ref argument in
        /// UpdateStatus.
        /// </summary>
        protected long dgofPerNode = 0;

        public long DgofPerNode
        {
            get
            {
                return dgofPerNode;
            }
        }
    }
}
