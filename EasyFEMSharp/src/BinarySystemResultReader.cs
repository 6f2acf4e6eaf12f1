/*
 * Parses a binary results file into public in-memory lists of displacements, internal forces,
 * dimensioning results, eigenvalue data and geometry tables, and defines the plain classes that
 * hold them. ReadBinaryFile opens the file and checks a fixed header with ReadHeader. It then
 * loops: it reads an Int32 block ID and hands the reader to the matching block method, stopping
 * once the running byte count reaches the file length. Every value is read through the Get
 * helpers, which advance bytesRead, so the loop's end test depends on all reads going through
 * them. Nested data is stored as an Int64 count followed by that many records, and most block
 * types share ReadSystemResultsBlock for each result set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace EasyFEMSharp
{
    // Class to read in binary system result from an EasyFEM input file
    public class BinarySystemResultReader
    {
        // eigenvalue results
        public EigenvaluesResults eigenvalRes = new EigenvaluesResults();

        // static results
        public List<SystemResults> staticResults = new List<SystemResults>();

        // response spectrum results
        public List<SystemResults> spectrumXResults = new List<SystemResults>();
        public List<SystemResults> spectrumYResults = new List<SystemResults>();
        /// <summary>
        /// Filled by ReadResponseSpectrumResults from a counted list of doubles that follows both
        /// spectrum result lists; the file does not tie its length to the result counts.
        /// </summary>
        public List<double> sdValX = new List<double>();
        public List<double> sdValY = new List<double>();

        // modal combination results
        public List<SystemResults> modalCombinationsXResults = new List<SystemResults>();
        /// <summary>
        /// Filled by ReadModalCombinationResults; the Y list follows the X list in the file, each
        /// with its own Int64 count.
        /// </summary>
        public List<SystemResults> modalCombinationsYResults = new List<SystemResults>();

        // geometry info
        public List<SystemGeometry> geometryInfo = new List<SystemGeometry>();

        // combination results
        public List<SystemResults> combinationsResults = new List<SystemResults>();

        /// <summary>
        /// bytesRead is the sum of the sizes added by the Get helpers and totalBytes is the file
        /// length; ReadBinaryFile keeps reading blocks while the first is below the second.
        /// </summary>
        private long bytesRead, totalBytes;

        /// <summary>
        /// Header values; doubleSize and intSize are only stored after ReadHeader has checked that
        /// both equal 8, while version and the info fields are stored as read and not used by this
        /// reader.
        /// </summary>
        public int version, info1, info2, info3, doubleSize, intSize, resType, dgofPerNode;
        /// <summary>
        /// Six flags read as one byte each at the end of the header, in this order.
        /// </summary>
        public bool tx, ty, tz, rx, ry, rz;

        /// <summary>
        /// Each block starts with one of these Int32 values and has no length field, so each block
        /// reader must consume exactly its own bytes for the next ID to line up.
        /// </summary>
        private const int systemResultBlock_geometry = 0x0388;
        private const int systemResultBlock_eigenvalues = 0x0389;
        private const int systemResultBlock_staticResults = 0x038A;
        private const int systemResultBlock_responseSpectResults = 0x038B;
        private const int systemResultBlock_modalCombinationsResults = 0x038C;
        private const int systemResultBlock_combinationsResults = 0x038D;


        /// <summary>
        /// Returns true once the byte count reaches the file length with every block read; returns
        /// false on a short file, a rejected header, a failed block or any exception, including a
        /// file that cannot be opened.
        /// </summary>
        public bool ReadBinaryFile(string filename)
        {
            // open file handle
            BinaryReader reader;
            try
            {
                // Resets the header integers before a new read, together with the byte counters
                // below.
                Clear();
                bytesRead = 0;
                totalBytes = 0;
                using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The header takes 42 bytes (seven Int32 = 28, one Int64 = 8, six bools = 6),
                    // so any file under 50 bytes is rejected before reading.
                    if (fs.Length < 50)
                    {
                        return false;
                    }
                    totalBytes = fs.Length;
                    // BinaryReader reads numbers little-endian and its encoding only affects its
                    // own char and string reads; GetString decodes raw bytes as ASCII itself, so
                    // the Unicode setting changes no value read here.
                    reader = new BinaryReader(fs, System.Text.Encoding.Unicode);

                    if (!ReadHeader(reader))
                    {
                        return false;
                    }

                    // After the header bytesRead is 42; each pass reads a 4-byte ID plus the block
                    // body, e.g. a static block holding zero result sets adds 4 + 8 = 12 bytes.
                    while (bytesRead < totalBytes)
                    {
                        int blockID = GetInt32(reader);
                        if(blockID == systemResultBlock_eigenvalues)
                        {
                            if(!ReadEigenvalues(reader))
                            {
                                return false;
                            }
                        }
                        else if (blockID == systemResultBlock_staticResults)
                        {
                            if (!ReadStaticResults(reader))
                            {
                                return false;
                            }
                        }
                        else if (blockID == systemResultBlock_responseSpectResults)
                        {
                            if (!ReadResponseSpectrumResults(reader))
                            {
                                return false;
                            }
                        }
                        else if (blockID == systemResultBlock_modalCombinationsResults)
                        {
                            if (!ReadModalCombinationResults(reader))
                            {
                                return false;
                            }
                        }
                        else if (blockID == systemResultBlock_combinationsResults)
                        {
                            if (!ReadCombinationResults(reader))
                            {
                                return false;
                            }
                        }
                        else if (blockID == systemResultBlock_geometry)
                        {
                            if (!ReadGeometry(reader))
                            {
                                return false;
                            }
                        }

                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Catches open failures such as a missing file or a denied access, as well as
                // anything not caught inside the block readers.
                return false;
            }
        }


        /// <summary>
        /// Only the header integers are zeroed; dgofPerNode, the flags and the result lists are
        /// left as they are, and each list is replaced when its own block is read.
        /// </summary>
        protected void Clear()
        {
            try
            {
                version = 0;
                info1 = 0;
                info2 = 0;
                info3 = 0;
                doubleSize = 0;
                intSize = 0;
                resType = 0;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads every header field first and validates afterwards, so dgofPerNode and the six
        /// flags keep the file's values even when false is returned, while version, the info fields
        /// and the sizes are assigned only after all checks pass.
        /// </summary>
        protected bool ReadHeader(BinaryReader br)
        {
            try
            {
                int marker = GetInt32(br);
                int V = GetInt32(br);
                int I1 = GetInt32(br);
                int I2 = GetInt32(br);
                int I3 = GetInt32(br);
                int D = GetInt32(br);
                int i = GetInt32(br);
                // Stored as an Int64 in the file and narrowed to int here.
                dgofPerNode = (int)(GetInt64(br));
                tx = GetBool(br);
                ty = GetBool(br);
                tz = GetBool(br);
                rx = GetBool(br);
                ry = GetBool(br);
                rz = GetBool(br);

                // The file must open with this marker value, or it is rejected.
                if (marker != 88888)
                {
                    return false;
                }

                // The header must declare 8 for both sizes; counts and IDs in the blocks are read
                // as Int64 and values as 8-byte doubles.
                if(i != 8) // int size needs to be 8
                {
                    return false;
                }
                if(D != 8) // double size needs to be 8
                {
                    return false;
                }

                version = V;
                info1 = I1;
                info2 = I2;
                info3 = I3;
                doubleSize = D;
                intSize = i;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// A geometry block holds an Int64 count of geometry sets, and each set has three counted
        /// sections: element records, then element index pairs, then node index pairs.
        /// </summary>
        protected bool ReadGeometry(BinaryReader br)
        {
            try
            {
                // A new list replaces any earlier one, so if a file holds a second geometry block,
                // only the second is kept.
                geometryInfo = new List<SystemGeometry>();
                long size = GetInt64(br);
                for (long l = 0; l < size; l++)
                {
                    SystemGeometry sg = new SystemGeometry();
                    // Each element record is six Int64 values (48 bytes): number, type ID and four
                    // node fields, which are always all read.
                    long eleInfoSize = GetInt64(br);
                    for (long ei = 0; ei < eleInfoSize; ei++)
                    {
                        ElementInfo ef = new ElementInfo();
                        ef.eleNr = GetInt64(br);
                        // The type ID is cast to the enum without a range check, so any value read
                        // is stored.
                        ef.geometryType = (GeometryType)GetInt64(br); // geometry type ID
                        ef.node1 = GetInt64(br);
                        ef.node2 = GetInt64(br);
                        ef.node3 = GetInt64(br);
                        ef.node4 = GetInt64(br);
                        sg.eleInfo.Add(ef);
                    }
                    // The count variable is reused for the index sections, each of which has its
                    // own Int64 count.
                    eleInfoSize = GetInt64(br);
                    for(long ei = 0; ei < eleInfoSize; ei++)
                    {
                        long k = GetInt64(br);
                        long v = GetInt64(br);
                        // Dictionary.Add throws on a repeated key; the catch below turns that into
                        // a false return for the whole block.
                        sg.eleIndex.Add(k, v);
                    }
                    eleInfoSize = GetInt64(br);
                    for (long ni = 0; ni < eleInfoSize; ni++)
                    {
                        long k = GetInt64(br);
                        long v = GetInt64(br);
                        sg.nodeIndex.Add(k, v);
                    }
                    geometryInfo.Add(sg);
                }
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Layout: six mass doubles, an Int64 mode count N, then N records of seven doubles, then N
        /// eigenvectors, each with its own node count.
        /// </summary>
        protected bool ReadEigenvalues(BinaryReader br)
        {
            try
            {
                eigenvalRes = new EigenvaluesResults();
                eigenvalRes.massX = GetDouble(br);
                eigenvalRes.massY = GetDouble(br);
                eigenvalRes.massZ = GetDouble(br);
                eigenvalRes.nodeMassX = GetDouble(br);
                eigenvalRes.nodeMassY = GetDouble(br);
                eigenvalRes.nodeMassZ = GetDouble(br);


                // read eigenfrequencies
                long eigenFreqSize = GetInt64(br);

                // The seven values for a mode are interleaved in one 56-byte record, so all seven
                // lists grow together and index i in each refers to mode i.
                for(long l = 0; l < eigenFreqSize; l++)
                {
                    eigenvalRes.eigenfrequecies.Add(GetDouble(br));
                    eigenvalRes.activatedMassX.Add(GetDouble(br));
                    eigenvalRes.activatedMassY.Add(GetDouble(br));
                    eigenvalRes.activatedMassZ.Add(GetDouble(br));
                    eigenvalRes.activatedPercentX.Add(GetDouble(br));
                    eigenvalRes.activatedPercentY.Add(GetDouble(br));
                    eigenvalRes.activatedPercentZ.Add(GetDouble(br));
                }

                // read eigenvectors
                for (long l = 0; l < eigenFreqSize; l++)
                {
                    // Eigenvectors follow only after all N frequency records; the same N is reused
                    // here, so eigenvectors[i] pairs with eigenfrequecies[i].
                    List<SystemDisplacements> newSD = new List<SystemDisplacements>();
                    long eigenvecSize = GetInt64(br);

                    for (long ev = 0; ev < eigenvecSize; ev++)
                    {
                        // Each node record is an Int64 number and six doubles: 8 + 6 × 8 = 56
                        // bytes.
                        SystemDisplacements sd = new SystemDisplacements();
                        sd.nr = GetInt64(br);
                        sd.tx = GetDouble(br);
                        sd.ty = GetDouble(br);
                        sd.tz = GetDouble(br);
                        sd.rx = GetDouble(br);
                        sd.ry = GetDouble(br);
                        sd.rz = GetDouble(br);
                        newSD.Add(sd);
                    }

                    eigenvalRes.eigenvectors.Add(newSD);
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }
        protected bool ReadStaticResults(BinaryReader br)
        {
            try
            {
                // Replaced rather than appended to, so the block's count alone decides the list's
                // length.
                staticResults = new List<SystemResults>();

                long staticResSize = GetInt64(br);

                for(long s = 0; s < staticResSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    // ReadSystemResultsBlock assigns a new object through the ref, so the instance
                    // added below is the one it filled, not the one created on the line above.
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        // A failed result set ends the block at once, with the sets read so far
                        // left in the list.
                        return false;
                    }
                    staticResults.Add(sr);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Layout, each part with its own Int64 count: X result sets, Y result sets, X doubles, Y
        /// doubles.
        /// </summary>
        protected bool ReadResponseSpectrumResults(BinaryReader br)
        {
            try
            {
                spectrumXResults = new List<SystemResults>();
                spectrumYResults = new List<SystemResults>();
                sdValX = new List<double>();
                sdValY = new List<double>();

                // Result-set counts and double counts are read independently, so the two kinds of
                // list may differ in length.
                long specXSize = GetInt64(br);

                // read spectrum X values
                for (long s = 0; s < specXSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        return false;
                    }
                    spectrumXResults.Add(sr);
                }

                long specYSize = GetInt64(br);

                // read spectrum Y values
                for (long s = 0; s < specYSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        return false;
                    }
                    spectrumYResults.Add(sr);
                }

                long sdValSize = GetInt64(br);

                for (long sdVal = 0; sdVal < sdValSize; sdVal++)
                {
                    sdValX.Add(GetDouble(br));
                }

                sdValSize = GetInt64(br);

                for (long sdVal = 0; sdVal < sdValSize; sdVal++)
                {
                    sdValY.Add(GetDouble(br));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same structure as the spectrum block without the trailing doubles: counted X result
        /// sets, then counted Y result sets.
        /// </summary>
        protected bool ReadModalCombinationResults(BinaryReader br)
        {
            try
            {
                modalCombinationsXResults = new List<SystemResults>();
                modalCombinationsYResults = new List<SystemResults>();

                long modCombXSize = GetInt64(br);

                for (long s = 0; s < modCombXSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        return false;
                    }
                    modalCombinationsXResults.Add(sr);
                }

                long modCombYSize = GetInt64(br);

                for (long s = 0; s < modCombYSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        return false;
                    }
                    modalCombinationsYResults.Add(sr);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// One counted list of result sets, read the same way as the static block.
        /// </summary>
        protected bool ReadCombinationResults(BinaryReader br)
        {
            try
            {
                combinationsResults = new List<SystemResults>();

                long combResSize = GetInt64(br);

                for (long s = 0; s < combResSize; s++)
                {
                    SystemResults sr = new SystemResults();
                    if (!ReadSystemResultsBlock(br, ref sr))
                    {
                        return false;
                    }
                    combinationsResults.Add(sr);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Layout: an Int64-prefixed description, counted displacements, then counted layers; each
        /// layer holds area forces, slab dimensioning, counted columns, counted joists and counted
        /// walls, in that order.
        /// </summary>
        protected bool ReadSystemResultsBlock(BinaryReader br, ref SystemResults sr)
        {
            try
            {
                // Overwrites whatever the caller passed in, so the caller's variable refers to
                // this new object even when false is returned.
                sr = new SystemResults();
                // Read as an Int64 byte length followed by that many ASCII bytes.
                sr.desc = GetString(br);
                long displacementSize = GetInt64(br);
                for (long d = 0; d < displacementSize; d++)
                {
                    SystemDisplacements sd = new SystemDisplacements();
                    sd.nr = GetInt64(br);
                    sd.tx = GetDouble(br);
                    sd.ty = GetDouble(br);
                    sd.tz = GetDouble(br);
                    sd.rx = GetDouble(br);
                    sd.ry = GetDouble(br);
                    sd.rz = GetDouble(br);
                    sr.displacements.Add(sd);
                }
                long layerSize = GetInt64(br);

                for(long lr = 0; lr < layerSize; lr++)
                {
                    LayerForces lf = new LayerForces();
                    lf.nr = GetInt64(br);

                    // Passes a ref to the layer's own AreaForces; ReadAreaForces appends to that
                    // object's element list rather than creating a new one.
                    ReadAreaForces(br, ref lf.areaForces);
                    ReadSlabDimensioningResults(br, ref lf);

                    // columns
                    long columnSize = GetInt64(br);
                    // Each column record is an Int64 number and twelve doubles, start then end
                    // (104 bytes), followed by a counted list of element records.
                    for (long c = 0; c < columnSize; c++)
                    {
                        BeamForces bf = new BeamForces();
                        bf.nr = GetInt64(br);
                        bf.Nx_start = GetDouble(br);
                        bf.Qy_start = GetDouble(br);
                        bf.Qz_start = GetDouble(br);
                        bf.Mx_start = GetDouble(br);
                        bf.My_start = GetDouble(br);
                        bf.Mz_start = GetDouble(br);
                        bf.Nx_end = GetDouble(br);
                        bf.Qy_end = GetDouble(br);
                        bf.Qz_end = GetDouble(br);
                        bf.Mx_end = GetDouble(br);
                        bf.My_end = GetDouble(br);
                        bf.Mz_end = GetDouble(br);
                        long eleForcesSize = GetInt64(br);
                        // Element records have the same shape: Int64 element number plus six
                        // values for each of the two ends, 104 bytes each.
                        for (long f = 0; f < eleForcesSize; f++)
                        {
                            BeamElementForces bef = new BeamElementForces();
                            bef.eleNr = GetInt64(br);
                            bef.Nx_1 = GetDouble(br);
                            bef.Qy_1 = GetDouble(br);
                            bef.Qz_1 = GetDouble(br);
                            bef.Mx_1 = GetDouble(br);
                            bef.My_1 = GetDouble(br);
                            bef.Mz_1 = GetDouble(br);
                            bef.Nx_2 = GetDouble(br);
                            bef.Qy_2 = GetDouble(br);
                            bef.Qz_2 = GetDouble(br);
                            bef.Mx_2 = GetDouble(br);
                            bef.My_2 = GetDouble(br);
                            bef.Mz_2 = GetDouble(br);
                            bf.eleForces.Add(bef);
                        }
                        lf.columns.Add(bf);
                    }

                    // joists
                    long joistsSize = GetInt64(br);
                    // Joists use the column layout exactly and then add a counted list of
                    // dimensioning records.
                    for (long j = 0; j < joistsSize; j++)
                    {
                        JoistForces jf = new JoistForces();
                        jf.nr = GetInt64(br);
                        jf.Nx_start = GetDouble(br);
                        jf.Qy_start = GetDouble(br);
                        jf.Qz_start = GetDouble(br);
                        jf.Mx_start = GetDouble(br);
                        jf.My_start = GetDouble(br);
                        jf.Mz_start = GetDouble(br);
                        jf.Nx_end = GetDouble(br);
                        jf.Qy_end = GetDouble(br);
                        jf.Qz_end = GetDouble(br);
                        jf.Mx_end = GetDouble(br);
                        jf.My_end = GetDouble(br);
                        jf.Mz_end = GetDouble(br);
                        long eleForcesSize = GetInt64(br);

                        for (long f = 0; f < eleForcesSize; f++)
                        {

                            BeamElementForces bef = new BeamElementForces();
                            bef.eleNr = GetInt64(br);
                            bef.Nx_1 = GetDouble(br);
                            bef.Qy_1 = GetDouble(br);
                            bef.Qz_1 = GetDouble(br);
                            bef.Mx_1 = GetDouble(br);
                            bef.My_1 = GetDouble(br);
                            bef.Mz_1 = GetDouble(br);
                            bef.Nx_2 = GetDouble(br);
                            bef.Qy_2 = GetDouble(br);
                            bef.Qz_2 = GetDouble(br);
                            bef.Mx_2 = GetDouble(br);
                            bef.My_2 = GetDouble(br);
                            bef.Mz_2 = GetDouble(br);

                            jf.eleForces.Add(bef);
                        }

                        // dimensioning
                        long joistDimSize = GetInt64(br);

                        // Each record is an Int64, four doubles and a one-byte bool: 8 + 32 + 1 =
                        // 41 bytes.
                        for (long jd = 0; jd < joistDimSize; jd++)
                        {
                            JoistDimensioningElementResult jdr = new JoistDimensioningElementResult();
                            jdr.eleNr = GetInt64(br);
                            jdr.As_1_1 = GetDouble(br);
                            jdr.As_2_1 = GetDouble(br);
                            jdr.As_1_2 = GetDouble(br);
                            jdr.As_2_2 = GetDouble(br);
                            jdr.valid = GetBool(br);
                            jf.joistDimensioning.Add(jdr);
                        }


                        lf.joists.Add(jf);
                    }

                    // walls
                    long wallsSize = GetInt64(br);
                    for (long w = 0; w < wallsSize; w++)
                    {
                        WallForces wf = new WallForces();
                        wf.nr = GetInt64(br);

                        // Walls reuse the area-force layout, followed by counted integration
                        // results and counted dimensioning records.
                        ReadAreaForces(br, ref wf.areaForces);

                        long integrateResultsSize = GetInt64(br);
                        for(long ir = 0; ir < integrateResultsSize; ir++)
                        {
                            IntegrateResult inr = new IntegrateResult();
                            // Cast to the enum without a range check; the class default of Custom
                            // is always overwritten here.
                            inr.location = (WallIntegrateObjectLocation)GetInt64(br);
                            inr.N = GetDouble(br);
                            inr.Q = GetDouble(br);
                            inr.M = GetDouble(br);
                            // The three lists carry separate counts, so they need not have the
                            // same length.
                            long lineSize = GetInt64(br);
                            for(long l = 0; l < lineSize; l++)
                            {
                                inr.Nlist.Add(GetDouble(br));
                            }
                            lineSize = GetInt64(br);
                            for (long l = 0; l < lineSize; l++)
                            {
                                inr.Qlist.Add(GetDouble(br));
                            }
                            lineSize = GetInt64(br);
                            for (long l = 0; l < lineSize; l++)
                            {
                                inr.Mlist.Add(GetDouble(br));
                            }
                            wf.integrateResults.Add(inr);
                        }

                        // wall dimensioning
                        long wallDimSize = GetInt64(br);

                        // Each record is an Int64, five doubles and two bools: 8 + 40 + 2 = 50
                        // bytes.
                        for (long wd = 0; wd < wallDimSize; wd++)
                        {
                            WallDimensioningElementResult wdr = new WallDimensioningElementResult();
                            wdr.eleNr = GetInt64(br);
                            wdr.eleAngle = GetDouble(br);
                            wdr.asx = GetDouble(br);
                            wdr.asy = GetDouble(br);
                            wdr.ascomp = GetDouble(br);
                            wdr.theta = GetDouble(br);
                            wdr.compStrutCapacitySufficient = GetBool(br);
                            wdr.maxReinfMet = GetBool(br);
                            wf.wallDimensioning.Add(wdr);
                        }

                        lf.walls.Add(wf);
                    }

                    sr.layerForces.Add(lf);
                }
                return true;
            }
            catch (Exception)
            {
                // Exceptions from ReadAreaForces and ReadSlabDimensioningResults, which have no
                // handler of their own, end up here, and the callers then return false without
                // adding sr.
                return false;
            }
        }

        /// <summary>
        /// Layout: an Int64 element count, then for each element an Int64 number and a counted list
        /// of point records of one Int64 and eight doubles (72 bytes each).
        /// </summary>
        protected void ReadAreaForces(BinaryReader br, ref AreaForces af)
        {
            long eleSize = GetInt64(br);
            for (long e = 0; e < eleSize; e++)
            {
                AreaEleForces afe = new AreaEleForces();
                afe.eleNr = GetInt64(br);
                long nodeSize = GetInt64(br);
                for (long n = 0; n < nodeSize; n++)
                {
                    AreaPointForces apf = new AreaPointForces();
                    apf.pointNr = GetInt64(br);
                    apf.n11 = GetDouble(br);
                    apf.n22 = GetDouble(br);
                    apf.n12 = GetDouble(br);
                    apf.m11 = GetDouble(br);
                    apf.m22 = GetDouble(br);
                    apf.m12 = GetDouble(br);
                    apf.q1 = GetDouble(br);
                    apf.q2 = GetDouble(br);

                    afe.pointForces.Add(apf);
                }
                af.eleForces.Add(afe);
            }
        }

        /// <summary>
        /// Each element record has no inner counts: an Int64 number, an angle, then exactly four
        /// doubles for each of three lists, 8 + 8 + 12 × 8 = 112 bytes.
        /// </summary>
        protected void ReadSlabDimensioningResults(BinaryReader br, ref LayerForces lf)
        {
            long slabDimSize = GetInt64(br);

            for (long sl = 0; sl < slabDimSize; sl++)
            {
                SlabDimensioningElementResult sdr = new SlabDimensioningElementResult();
                sdr.eleNr = GetInt64(br);
                sdr.eleAngle = GetDouble(br);
                // The fixed count of four is part of the file layout; reading more or fewer would
                // shift every later field.
                for (long v = 0; v < 4; v++)
                {
                    sdr.uls.Add(GetDouble(br));
                }
                for (long v = 0; v < 4; v++)
                {
                    sdr.riss.Add(GetDouble(br));
                }
                for (long v = 0; v < 4; v++)
                {
                    sdr.robust.Add(GetDouble(br));
                }
                lf.slabDimResults.Add(sdr);
            }
        }

        /// <summary>
        /// Each helper adds the size of its value to bytesRead, which keeps the loop in
        /// ReadBinaryFile in step with the stream position.
        /// </summary>
        protected double GetDouble(BinaryReader br)
        {
            bytesRead += 8;
            return br.ReadDouble();
        }
        /// <summary>
        /// BinaryReader reads a bool as one byte, and any nonzero byte gives true.
        /// </summary>
        protected bool GetBool(BinaryReader br)
        {
            bytesRead += 1;
            return br.ReadBoolean();
        }
        protected int GetInt32(BinaryReader br)
        {
            bytesRead += 4;
            return br.ReadInt32();
        }
        protected long GetInt64(BinaryReader br)
        {
            bytesRead += 8;
            return br.ReadInt64();
        }
        /// <summary>
        /// Reads an Int64 length, narrows it to int and reads that many bytes; e.g. a length of 5
        /// consumes 8 + 5 = 13 bytes. ASCII decoding turns bytes above 127 into '?'.
        /// </summary>
        protected string GetString(BinaryReader br)
        {
            long a = br.ReadInt64();
            bytesRead += 8;
            byte[] b = br.ReadBytes((int)a);
            bytesRead += a;
            return System.Text.Encoding.ASCII.GetString(b);
        }
    }

    /// <summary>
    /// Filled by ReadEigenvalues; every list is indexed by mode, and eigenvectors[i] holds the
    /// per-node values for mode i.
    /// </summary>
    public class EigenvaluesResults
    {
        public double massX, massY, massZ;
        public double nodeMassX, nodeMassY, nodeMassZ; // mass * g from generated nodal loads

        public List<double> eigenfrequecies = new List<double>();
        public List<double> activatedMassX = new List<double>();
        public List<double> activatedMassY = new List<double>();
        public List<double> activatedMassZ = new List<double>();
        public List<double> activatedPercentX = new List<double>();
        public List<double> activatedPercentY = new List<double>();
        public List<double> activatedPercentZ = new List<double>();

        public List<List<SystemDisplacements>> eigenvectors = new List<List<SystemDisplacements>>();
    }

    /// <summary>
    /// One result set as read by ReadSystemResultsBlock: description, nodal displacements and
    /// per-layer forces.
    /// </summary>
    public class SystemResults
    {
        public string desc = "";

        public List<SystemDisplacements> displacements = new List<SystemDisplacements>();

        public List<LayerForces> layerForces = new List<LayerForces>();
    }

    /// <summary>
    /// nr is the Int64 read before the six doubles, which are stored in file order tx, ty, tz, rx,
    /// ry, rz.
    /// </summary>
    public class SystemDisplacements
    {
        public long nr;
        public double tx, ty, tz, rx, ry, rz;
    }

    /// <summary>
    /// Every list here is filled only by ReadSystemResultsBlock and its helpers, in the order the
    /// file gives.
    /// </summary>
    public class LayerForces
    {
        public long nr;

        public List<BeamForces> columns = new List<BeamForces>();

        public List<JoistForces> joists = new List<JoistForces>();

        public List<WallForces> walls = new List<WallForces>();

        public AreaForces areaForces = new AreaForces();

        public List<SlabDimensioningElementResult> slabDimResults = new List<SlabDimensioningElementResult>();
    }


    /// <summary>
    /// The -1 defaults are never left in place by the reader, which overwrites every field it
    /// creates.
    /// </summary>
    public class BeamForces
    {
        public long nr = -1;
        public double Nx_start;
        public double Qy_start;
        public double Qz_start;
        public double Mx_start;
        public double My_start;
        public double Mz_start;
        public double Nx_end;
        public double Qy_end;
        public double Qz_end;
        public double Mx_end;
        public double My_end;
        public double Mz_end;

        public List<BeamElementForces> eleForces = new List<BeamElementForces>();
    }

    public class BeamElementForces
    {
        public long eleNr = -1;
        public double Nx_1;
        public double Qy_1;
        public double Qz_1;
        public double Mx_1;
        public double My_1;
        public double Mz_1;
        public double Nx_2;
        public double Qy_2;
        public double Qz_2;
        public double Mx_2;
        public double My_2;
        public double Mz_2;
    }


    /// <summary>
    /// Adds the dimensioning list that the reader reads only for joists; columns stored as
    /// BeamForces have no such list.
    /// </summary>
    public class JoistForces : BeamForces
    {
        public List<JoistDimensioningElementResult> joistDimensioning = new List<JoistDimensioningElementResult>();
    }



    /// <summary>
    /// The reader always fills all four node fields, so -1 remains only in instances built outside
    /// the reader.
    /// </summary>
    public class ElementInfo
    {
        public GeometryType geometryType;
        public long eleNr = -1;
        public long node1 = -1;
        public long node2 = -1;
        public long node3 = -1;
        public long node4 = -1;
    }

    /// <summary>
    /// Both dictionaries map the first Int64 of each pair read to the second; keys must be unique
    /// within a geometry set.
    /// </summary>
    public class SystemGeometry
    {
        public List<ElementInfo> eleInfo = new List<ElementInfo>();
        public Dictionary<long, long> eleIndex = new Dictionary<long, long>();
        public Dictionary<long,long> nodeIndex = new Dictionary<long, long>();
    }

    /// <summary>
    /// Filled from a 72-byte point record, in field order.
    /// </summary>
    public class AreaPointForces
    {
        public long pointNr = -1;
        public double n11;
        public double n22;
        public double n12;
        public double m11;
        public double m22;
        public double m12;
        public double q1;
        public double q2;

    }

    public class AreaEleForces
    {
        public long eleNr = -1;
        public List<AreaPointForces> pointForces = new List<AreaPointForces>();
    }

    public class AreaForces
    {
        public List<AreaEleForces> eleForces = new List<AreaEleForces>();
    }

    /// <summary>
    /// Each of the three lists receives exactly four values from ReadSlabDimensioningResults.
    /// </summary>
    public class SlabDimensioningElementResult
    {
        public long eleNr = -1;
        public double eleAngle;
        public List<double> uls = new List<double>();
        public List<double> riss = new List<double>();
        public List<double> robust = new List<double>();
    }

    /// <summary>
    /// The four areas and the flag are read in field order; the flag takes one byte.
    /// </summary>
    public class JoistDimensioningElementResult
    {
        public long eleNr = -1;
        public double As_1_1;
        public double As_2_1;
        public double As_1_2;
        public double As_2_2;
        public bool valid;
    }

    /// <summary>
    /// The area forces use the same layout as a layer's, read through ReadAreaForces.
    /// </summary>
    public class WallForces
    {
        public long nr = -1;
        public AreaForces areaForces = new AreaForces();

        public List<IntegrateResult> integrateResults = new List<IntegrateResult>();

        public List<WallDimensioningElementResult> wallDimensioning = new List<WallDimensioningElementResult>();
    }

    /// <summary>
    /// N, Q and M are single values read before the three counted lists.
    /// </summary>
    public class IntegrateResult
    {
        public double N;
        public double Q;
        public double M;

        public List<double> Nlist = new List<double>();
        public List<double> Qlist = new List<double>();
        public List<double> Mlist = new List<double>();

        public WallIntegrateObjectLocation location = WallIntegrateObjectLocation.Custom;
    }

    /// <summary>
    /// Filled in field order; the two flags take one byte each in the file.
    /// </summary>
    public class WallDimensioningElementResult
    {
        public long eleNr = -1;
        public double eleAngle;
        public double asx;
        public double asy;
        public double ascomp;
        public double theta;
        public bool compStrutCapacitySufficient;
        public bool maxReinfMet;
    }

    public class CombinationEntry
    {
        public CombinationSource source;
        public long index;
        public double factor;

        /// <summary>
        /// Stores the three arguments unchanged and checks none of them.
        /// </summary>
        public CombinationEntry(CombinationSource source, long index, double factor)
        {
            this.source = source;
            this.index = index;
            this.factor = factor;
        }
    }
}
