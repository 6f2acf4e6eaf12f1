/*
 * Holds per-node deformation records (three translations and three rotations under an index k) and
 * modal-analysis results. VerformData's operators work entry by entry, pairing entries by list
 * position: + adds, * multiplies either entry by entry or by a scalar, and ~ takes square roots.
 * Chained as ~(a*a + b*b), they give each component's root of the sum of squares over two result
 * sets. Every operator builds a new VerformData and returns null instead of throwing. ResFreq
 * derives period and circular frequency from one frequency, ResAntwSpec parses one spectrum line,
 * and EigenFreqResults picks a spectral acceleration by the largest effective mass factor.
 */
using System.Collections.Generic;
using System;

namespace ZALRINIX
{
    #region Classes for Deformation
    public class Verformung_
    {
        /// <summary>
        /// Every VerformData operator copies k from the left operand only, so k never takes part in
        /// pairing or arithmetic.
        /// </summary>
        public int k;
        public double Tx;
        public double Ty;
        public double Tz;
        public double Rx;
        public double Ry;
        public double Rz;

        public Verformung_()
        {
            k = 0;
            Tx = 0.0;
            Ty = 0.0;
            Tz = 0.0;
            Rx = 0.0;
            Ry = 0.0;
            Rz = 0.0;
        }

        /// <summary>
        /// Copies all seven fields from v; a null argument throws on the first field access.
        /// </summary>
        public Verformung_(Verformung_ v)
        {
            k = v.k;
            Tx = v.Tx;
            Ty = v.Ty;
            Tz = v.Tz;
            Rx = v.Rx;
            Ry = v.Ry;
            Rz = v.Rz;
        }
    }
    public class VerformData
    {
        public string desc = "";
        public List<Verformung_> verformList = new List<Verformung_>();
        //---------------------------------------------------------------------------
        public static VerformData operator + (VerformData v1, VerformData v2)
        {
            // Any exception during the combination is turned into a null result.
            try
            {
                // A null operand or a length mismatch gives null, e.g. lists of 3 and 4 entries,
                // instead of truncating to the shorter list.
                if (v1 == null || v2 == null)
                    return null;
                if (v1.verformList.Count != v2.verformList.Count)
                    return null;

                VerformData v = new VerformData();
                // Entries are paired by index, not by k, so both lists must list nodes in the same
                // order; e.g. Tx 0.5 plus Tx 0.25 gives 0.75.
                for (int ii = 0; ii < v1.verformList.Count; ii++)
                {
                    Verformung_ new_v = new Verformung_();
                    new_v.k = v1.verformList[ii].k;
                    new_v.Tx = v1.verformList[ii].Tx + v2.verformList[ii].Tx;
                    new_v.Ty = v1.verformList[ii].Ty + v2.verformList[ii].Ty;
                    new_v.Tz = v1.verformList[ii].Tz + v2.verformList[ii].Tz;
                    new_v.Rx = v1.verformList[ii].Rx + v2.verformList[ii].Rx;
                    new_v.Ry = v1.verformList[ii].Ry + v2.verformList[ii].Ry;
                    new_v.Rz = v1.verformList[ii].Rz + v2.verformList[ii].Rz;
                    v.verformList.Add(new_v);
                }
                // The result takes its description from the left operand; v2.desc is dropped.
                v.desc = v1.desc;
                return v;
            }
            catch (Exception)
            {
                return null;
            }
        }
        //---------------------------------------------------------------------------
        public static VerformData operator *(VerformData v1, VerformData v2)
        {
            // Entry-by-entry product, not a dot product, so a*a squares each component; e.g. Tz
            // -0.3 becomes 0.09.
            try
            {
                if (v1 == null || v2 == null)
                    return null;
                if (v1.verformList.Count != v2.verformList.Count)
                    return null;

                VerformData v = new VerformData();
                for (int ii = 0; ii < v1.verformList.Count; ii++)
                {
                    Verformung_ new_v = new Verformung_();
                    new_v.k = v1.verformList[ii].k;
                    new_v.Tx = v1.verformList[ii].Tx * v2.verformList[ii].Tx;
                    new_v.Ty = v1.verformList[ii].Ty * v2.verformList[ii].Ty;
                    new_v.Tz = v1.verformList[ii].Tz * v2.verformList[ii].Tz;
                    new_v.Rx = v1.verformList[ii].Rx * v2.verformList[ii].Rx;
                    new_v.Ry = v1.verformList[ii].Ry * v2.verformList[ii].Ry;
                    new_v.Rz = v1.verformList[ii].Rz * v2.verformList[ii].Rz;
                    v.verformList.Add(new_v);
                }
                v.desc = v1.desc;
                return v;
            }
            catch (Exception)
            {
                return null;
            }
        }
        //---------------------------------------------------------------------------
        public static VerformData operator * (VerformData v1, double val)
        {
            try
            {
                if (v1 == null)
                    return null;

                // Scales all six components of every entry by val; an empty list yields an empty
                // result that still carries desc.
                VerformData v = new VerformData();
                for (int ii = 0; ii < v1.verformList.Count; ii++)
                {
                    Verformung_ new_v = new Verformung_();
                    new_v.k = v1.verformList[ii].k;
                    new_v.Tx = v1.verformList[ii].Tx * val;
                    new_v.Ty = v1.verformList[ii].Ty * val;
                    new_v.Tz = v1.verformList[ii].Tz * val;
                    new_v.Rx = v1.verformList[ii].Rx * val;
                    new_v.Ry = v1.verformList[ii].Ry * val;
                    new_v.Rz = v1.verformList[ii].Rz * val;
                    v.verformList.Add(new_v);
                }
                v.desc = v1.desc;
                return v;
            }
            catch (Exception)
            {
                return null;
            }
        }
        //---------------------------------------------------------------------------
        public static VerformData operator ~ (VerformData v1)
        {
            try
            {
                if (v1 == null)
                    return null;

                // Square root of each component, undoing a squaring from the entry-wise *; e.g.
                // 0.09 gives 0.3. Math.Sqrt returns NaN for a negative component instead of
                // throwing, so such a value passes through rather than reaching the catch.
                VerformData v = new VerformData();
                for (int ii = 0; ii < v1.verformList.Count; ii++)
                {
                    Verformung_ new_v = new Verformung_();
                    new_v.k = v1.verformList[ii].k;
                    new_v.Tx = Math.Sqrt(v1.verformList[ii].Tx);
                    new_v.Ty = Math.Sqrt(v1.verformList[ii].Ty);
                    new_v.Tz = Math.Sqrt(v1.verformList[ii].Tz);
                    new_v.Rx = Math.Sqrt(v1.verformList[ii].Rx);
                    new_v.Ry = Math.Sqrt(v1.verformList[ii].Ry);
                    new_v.Rz = Math.Sqrt(v1.verformList[ii].Rz);
                    v.verformList.Add(new_v);
                }
                v.desc = v1.desc;
                return v;
            }
            catch (Exception)
            {
                return null;
            }
        }
        //---------------------------------------------------------------------------
        public static VerformData operator * (double val, VerformData v1)
        {
            // Lets the scalar stand on either side by reusing the VerformData * double form.
            return v1 * val;
        }
    }
    #endregion

    #region Classes for Modal Anaylsis
    //===============================================================================
    // Klasse: ResFreq                                                             #
    //            <TH>-Ergebnisklasse REC-4 Eigenfrequenzen                        #
    //-----------------------------------------------------------------------------#
    //#********************  Zweck:                                                #
    //            Speicherung der einzelnen Eigenfrequenzen und Eigen-Perioden     #
    //===============================================================================
    public class ResFreq
    {
        public int mode;
        public double kreisFreq;
        public double freq;
        public double peri;
        //---------------------------------------------------------------------------
        public void Set(double freq, int nr)
        {
            // The period is the reciprocal of the frequency and the circular frequency is 2π times
            // it; e.g. freq 2.0 gives peri 0.5 and kreisFreq about 12.566. A freq of 0 gives an
            // infinite period, since double division does not throw.
            mode = nr;
            this.freq = freq;
            peri = (1.0 / freq);
            kreisFreq = (Math.PI * 2.0) * freq;
        }
    }
    //===============================================================================
    // Klasse: ResGesm                                                             #
    //                <TH>-Ergebnisklasse REC-4 EMF                                #
    //-----------------------------------------------------------------------------#
    //#********************  Zweck:                                                #
    //            Speicherung der  effektiver Massenfaktor(Spektralverfahren)      #
    //===============================================================================
    public class ResGesm
    {
        public double gemfx;//grunddirektion
        public double gmx;
        public double gemfy;
        public double gmy;
        public double gemfz;
        public double gmz;
        public double totalMassX;
        public double totalMassY;
        public double totalMassZ;
    }
    //===============================================================================
    // Klasse: ResAntwSpec                                                          #
    //                <TH>-Ergebnisklasse REC-4 EigenFreqResults.ersMassFaktList   #
    //-----------------------------------------------------------------------------#
    //#********************  Zweck:                                                #
    //            Speicherung der Antwortspektrum(Spektralverfahren)               #
    //===============================================================================
    public class ResAntwSpec
    {
        public int mode;
        public double emfx;//grunddirection
        public double emfy;
        public double emfz;
        public double aspbeschl;
        public double aspverform;
        public double massX;
        public double massY;
        public double massZ;
        public bool Add(string s)
        {
            try
            {
                // Splits on single spaces and drops empty pieces, so runs of spaces are tolerated;
                // tabs are not treated as separators.
                string[] parts = s.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                // Only lines with 6 or 7 tokens are accepted; a seventh token is allowed but never
                // read, and massX, massY and massZ are not set here.
                if (parts.Length < 6 || parts.Length > 7)
                    return false;
                // en-US parsing makes '.' the decimal separator whatever the machine's locale.
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
                // A token that fails to convert throws and makes Add return false, but the fields
                // assigned before that token keep their new values.
                mode = Convert.ToInt32(parts[0], ci);
                emfx = Convert.ToDouble(parts[1], ci);
                emfy = Convert.ToDouble(parts[2], ci);
                emfz = Convert.ToDouble(parts[3], ci);
                aspbeschl = Convert.ToDouble(parts[4], ci);
                aspverform = Convert.ToDouble(parts[5], ci);
                return true;
            }
            catch (Exception)
            {
                return false; }
        }
    }
    //===============================================================================
    // Klasse: EigenFreqResults                                                    #
    //                <TH>-Ergebnisklasse REC-4 Results of Dynamic calculation    #
    //-----------------------------------------------------------------------------#
    //#********************  Zweck:                                                #
    //            Speicherung der  Ergebnisse der Dynamischen Berechnung           #
    //===============================================================================
    public class EigenFreqResults
    {
        /// <summary>
        /// One entry per mode, filled through ResFreq.Set.
        /// </summary>
        public List<ResFreq> freqPeriList = new List<ResFreq>();
        public ResGesm massFakt = new ResGesm();
        /// <summary>
        /// Per-mode effective mass factors and spectral values, filled through ResAntwSpec.Add and
        /// searched by the two GetMaxGroundAcc methods.
        /// </summary>
        public List<ResAntwSpec> ersMassFaktList = new List<ResAntwSpec>();

        public double GetMaxGroundAccX()
        {
            // Starting the running maximum at 0 means only positive emfx values count; an empty
            // list or no positive value returns 0. The strict > keeps the first mode on a tie.
            // E.g. modes with (emfx 0.6, aspbeschl 1.2) and (0.3, 2.0) return 1.2, not the larger
            // 2.0.
            double maxBua = 0.0;
            double maxSpectrum = 0.0;
            foreach (var v in ersMassFaktList)
            {
                if ((v.emfx) > maxBua)
                {
                    maxBua = v.emfx;
                    maxSpectrum = v.aspbeschl;
                }
            }
            return maxSpectrum;
        }
                
        public double GetMaxGroundAccY()
        {
            // Same selection as the X version but driven by emfy; it still returns aspbeschl, the
            // one spectral value each mode carries.
            double maxBua = 0.0;
            double maxSpectrum = 0.0;
            foreach (var v in ersMassFaktList)
            {
                if ((v.emfy) > maxBua)
                {
                    maxBua = v.emfy;
                    maxSpectrum = v.aspbeschl;
                }
            }
            return maxSpectrum;
        }
    }
    #endregion
}
