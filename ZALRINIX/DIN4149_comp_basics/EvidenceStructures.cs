using System.Runtime.InteropServices;

namespace ZALRINIX
{
    /// <summary>
    /// This interface should be implemented by all norm classes that implement checks against DIN1053
    /// </summary>
    public interface IDIN1053_Evidence
    {
        /// <summary>
        /// Performs DIN1053-spezific verification
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="f">Floor that contains the wall</param>
        /// <param name="w">Wall that is to be checked</param>
        /// <param name="lc">Load case to be checked</param>
        /// <param name="norm">Norm instance</param>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm);

        /// <summary>
        /// Performs DIN1053-spezific verification for a given wall length
        /// </summary>
        /// <param name="b">Building</param>
        /// <param name="f">Floor that contains the wall</param>
        /// <param name="w">Wall that is to be checked</param>
        /// <param name="lc">Load case to be checked</param>
        /// <param name="norm">Norm instance</param>
        /// <param name="wallLength">Length of the wall.</param>
        /// <param name="useFloorWallHeight">Use floor wall height as height of the wall.</param>
        bool CalcEvidence(BuildingDINcomp_base b, Floor f, Wall w, LoadCase lc, DIN4149_comp_base norm, double wallLength, bool useFloorWallHeight);
    }

#pragma warning disable IDE1006 // Benennungsstile
    /// <summary>
    /// Sequential layout keeps field order and packing as declared, so native code can read this
    /// struct directly; reordering or inserting fields breaks the binary contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _ElementSpannung
    {
        public int nEleTyp;			// Elementtyp: 0=p / 1=f
        public int nPkt;				// Anzahl Punkte = Zeilenanzahl Arrays ds3...ds6
        public double ds1;			// Flächengewicht (kN/m²)
        public double ds2;			// Eigengewicht (kN/m)

        /// <summary>
        /// ByValArray marshals a fixed inline block of exactly SizeConst doubles; the managed array
        /// must hold at least that many elements before marshalling, and only that many are copied
        /// back.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public double[] ds3;        // Spannung "Punktfedern" (kN/m²)

        /// <summary>
        /// 63 doubles = 1 x 9 x 7, matching the layout comment below; changing a dimension means
        /// changing SizeConst to the new product.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 63)]
        public double[] ds4;        // Spannung aus g (kN/m²)
        // 1 Pl x 9 k x 7 l

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 105)]
        public double[] ds5;        // Spannung aus Kraft (kN/m²) 21 Pkte
        // 5 lk x 21 l

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
        public double[] ds6;        // Spannung "Punktkräfte" (kN/m²) 21 Pkte
    }

    /// <summary>
    /// Reduced variant carrying only self-weight and force stresses; its layout is independent of
    /// _ElementSpannung and must match its own native counterpart.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _ElementSpannung_light
    {
        public double ds2;			// Eigengewicht (kN/m)

        /// <summary>
        /// 105 doubles = 5 x 21, the same block as in _ElementSpannung, so both structs must change
        /// together.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 105)]
        public double[] ds5;        // Spannung aus Kraft (kN/m²) 21 Pkte
        // 5 lk x 21 l
    }

    /// <summary>
    /// Same layout rules as _ElementSpannung: field order and each SizeConst form the native
    /// contract.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _Schnittkraft
    {
        public int EleTyp;			// Elementtyp: 0=p / 1=f
        public int Pkt;				// Anzahl Punkte = Zeilenanzahl Arrays ds3...ds 6
        public double dsk1;			// Flächengewicht (kN/m²)
        public double dsk2;			// Eigengewicht (kN/m)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public double[] dsk3;       // Schnittkraft "Punktfedern" (kNm/m, kN/m)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
        public double[] dsk4;       // Schnittkraft aus g

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public double[] dsk5;       // Schnittkraft aus Kraft
    }

    /// <summary>
    /// Reduced variant of _Schnittkraft; dsk3 and dsk5 keep the full-struct sizes of 30 and 40.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct _Schnittkraft_light
    {
        public double dsk2;			// Eigengewicht (kN/m)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public double[] dsk3;       // Schnittkraft "Punktfedern" (kNm/m, kN/m)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public double[] dsk5;       // Schnittkraft aus Kraft
    }
#pragma warning restore IDE1006 // Benennungsstile
}
