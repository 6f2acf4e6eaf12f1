/*
 * Holds records laid out sequentially with fixed unmanaged sizes through StructLayout, for
 * marshalling field by field. Each type has a copy constructor that copies every field from
 * another instance. The types holding arrays allocate fresh arrays and copy element by element, so
 * a copy shares no array storage with its source. Those array copies read fixed counts (20, five
 * rows of 6 and 8, and five rows of 21), so the source arrays must be filled at least that far.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALRINIX
{
    //################################
    // HELPER STRUCTS FOR AXIS CLOUD API
    //################################

    [StructLayoutAttribute(LayoutKind.Sequential, Size = 52)]
    public struct Verformung
    {
        public int k;
        public double Tx, Ty, Tz;
        public double Rx, Ry, Rz;

        public Verformung(Verformung v)
        {
            k = v.k;
            Tx = v.Tx;
            Ty = v.Ty;
            Tz = v.Tz;
            Rx = v.Rx;
            Ry = v.Ry;
            Rz = v.Rz;
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 48)]
    public struct Eigenwert
    {
        public double eigenwert;
        public double freq;
        public double peri;
        public int lastfall;

        public Eigenwert(Eigenwert ew)
        {
            eigenwert = ew.eigenwert;
            freq = ew.freq;
            peri = ew.peri;
            lastfall = ew.lastfall;
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 56)]
    public struct Auflagerkraft
    {
        public int k;
        public double Kx, Ky, Kz;
        public double Mx, My, Mz;

        public Auflagerkraft(Auflagerkraft a)
        {
            k = a.k;
            Kx = a.Kx;
            Ky = a.Ky;
            Kz = a.Kz;
            Mx = a.Mx;
            My = a.My;
            Mz = a.Mz;
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 40)]
    public struct Knoten
    {
        public double x, y, z;
        public int LocKsysNo, Flags;
        public long NrOpt;

        public Knoten(Knoten k)
        {
            x = k.x;
            y = k.y;
            z = k.z;
            LocKsysNo = k.LocKsysNo;
            Flags = k.Flags;
            NrOpt = k.NrOpt;
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 160)]
    public struct KnotenSpannung
    {
        /// <summary>
        /// ByValArray with SizeConst 20 marshals the 20 doubles inline, which gives the 160-byte
        /// size.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] dS;

        public KnotenSpannung(KnotenSpannung ks)
        {
            // A null source dS, or one shorter than 20, throws here.
            dS = new double[20];
            for (int i = 0; i < 20; i++)
            {
                dS[i] = ks.dS[i];
            }
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 8)]
    public struct StabKraft
    {
        private double dK;

        public StabKraft(StabKraft sk)
        {
            dK = sk.dK;
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 288)]
    public class Schnittkraft
    {
        public double dsk2;
        /// <summary>
        /// The parameterless constructor creates only the outer arrays of five rows; each row stays
        /// null until it is filled.
        /// </summary>
        public double[][] dsk3 = new double[5][];
        public double[][] dsk5 = new double[5][];

        public Schnittkraft()
        {

        }

        /// <summary>
        /// Rows are rebuilt with 6 entries in dsk3 and 8 in dsk5, so sk must have all five rows at
        /// least that long.
        /// </summary>
        public Schnittkraft(Schnittkraft sk)
        {
            dsk2 = sk.dsk2;
            for (int i = 0; i < 5; i++)
            {
                dsk3[i] = new double[6];
                for (int j = 0; j < 6; j++)
                {
                    dsk3[i][j] = sk.dsk3[i][j];
                }
            }
            for (int i = 0; i < 5; i++)
            {
                dsk5[i] = new double[8];
                for (int j = 0; j < 8; j++)
                {
                    dsk5[i][j] = sk.dsk5[i][j];
                }
            }
        }
    };
    [StructLayoutAttribute(LayoutKind.Sequential, Size = 856)]
    public class ElementSpannung
    {
        public double ds2;
        public double[][] ds5 = new double[5][];

        public ElementSpannung()
        {

        }

        /// <summary>
        /// Copies five rows of 21 values, so es must have every row filled to that length.
        /// </summary>
        public ElementSpannung(ElementSpannung es)
        {
            ds2 = es.ds2;
            for (int i = 0; i < 5; i++)
            {
                ds5[i] = new double[21];
                for (int j = 0; j < 21; j++)
                {
                    ds5[i][j] = es.ds5[i][j];
                }
            }
        }
    };
}
