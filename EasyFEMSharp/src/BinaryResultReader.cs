/*
 * Parses a finite-element result file, read through BinaryReader (little-endian), into public
 * lists and a list of Loadcase objects. ReadBinaryFile clears earlier data and reads a fixed
 * header and the model description: degree-of-freedom flags, used node and bearing numbers, and
 * element and node index maps. It then loops over blocks, each introduced by an Int32 type code.
 * Displacement and eigenvalue blocks start a new Loadcase, while reaction force, nodal force,
 * strain/stress, wall integration and additional result blocks attach to the most recent one and
 * fail when none exists. Every reader adds the bytes it consumes to a shared counter, and the
 * block loop stops when that counter reaches the file length; failures surface as a false return
 * rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EasyFEMSharp
{
    /// <summary>
    /// Holds both the parsing state and the parsed results, so one instance represents one file,
    /// and calling ReadBinaryFile again replaces the contents through Clear. Public fields are
    /// filled as reading goes on, so after a false return they can hold part of a file.
    /// </summary>
    public class BinaryResultReader
    {
        // internal fields
        const int resultType_staticLinear = 100;
        const int resultType_eigenvalues = 700;
        const int resultType_eigenvalues_responseSpectrum = 701;

        // internal fields
        const int blockType_displacements = 901;
        const int blockType_reactionForces = 902;
        const int blockType_nodalForces = 903;
        const int blockType_strainsStresses = 904;
        const int blockType_eigenvalues = 905;
        const int blockType_responseSpectrum = 906;
        const int blockType_wallIntegrationResults = 907;
        const int blockType_additionalResults = 908;

        /// <summary>
        /// Running total of bytes consumed. Each reader adds the size of what it reads by hand
        /// instead of asking the stream for its position, and the block loop in ReadBinaryFile ends
        /// when this reaches totalBytes.
        /// </summary>
        long bytesRead;
        /// <summary>
        /// Length of the open file, taken once before the header is read; the stopping point for
        /// the block loop.
        /// </summary>
        long totalBytes;

        /// <summary>
        /// Returns true only when the header passes its checks and every block up to the end of the
        /// file parses. Returns false for a file shorter than 50 bytes, for any failing block, and
        /// for a missing or unreadable file, because the FileStream constructor throws inside the
        /// try.
        /// </summary>
        public bool ReadBinaryFile(string filename)
        {
            try
            {
                // empty data fields
                this.Clear();

                // Reset before opening so the count starts at the first byte of this file, not
                // where an earlier read stopped.
                bytesRead = 0;
                totalBytes = 0;

                using (System.IO.FileStream fs = new System.IO.FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    // The header with empty node, bearing and index lists already takes 81 bytes
                    // (28 for the seven Int32 values, 49 for the system data counts and flags, 4
                    // for the result type), so shorter files are rejected before any read.
                    if (fs.Length < 50)
                        return false;
                    totalBytes = fs.Length;
                    // open input stream
                    System.IO.BinaryReader br = new System.IO.BinaryReader(fs, System.Text.Encoding.Unicode);

                    // read header
                    if (!ReadHeader(br))
                        return false;

                    // read rest of file
                    while (bytesRead < totalBytes)
                    {
                        // get next block type
                        int blockType = br.ReadInt32();
                        // Each block begins with a four-byte Int32 type code, unlike the Int64
                        // counts inside blocks. A code that matches none of the branches consumes
                        // only these four bytes, and the loop reads the next four as a new code.
                        // If the counter falls behind the stream, ReadInt32 reaches the end and
                        // throws EndOfStreamException, which the catch turns into false. If it
                        // runs ahead, the loop ends before the last bytes.
                        bytesRead += 4;

                        // determine what kind of block
                        if (blockType == blockType_eigenvalues)
                        {
                            // read eigenvalues for eigen modes
                            if (!ReadEigenvalues(br))
                                return false;
                        }
                        else if (blockType == blockType_displacements)
                        {
                            // read displacements block
                            if (!ReadDisplacementBlock(br))
                                return false;
                        }
                        else if (blockType == blockType_reactionForces)
                        {
                            // read reaction forces block
                            if (!ReadReactionForcesBlock(br))
                                return false;
                        }
                        else if (blockType == blockType_nodalForces)
                        {
                            // read nodal forces block
                            if (!ReadNodalForcesBlock(br))
                                return false;
                        }
                        else if (blockType == blockType_strainsStresses)
                        {
                            // read strains/stresses block
                            if (!ReadStrainsStressesBlock(br))
                                return false;
                        }
                        else if (blockType == blockType_wallIntegrationResults)
                        {
                            // read wall integration results block
                            if (!ReadWallIntegrateResultsBlock(br))
                                return false;
                        }
                        else if (blockType == blockType_additionalResults)
                        {
                            // read additional results block
                            if (!ReadAdditionalResultsBlock(br))
                                return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing file, an I/O error and end of stream, is
                // reported only as false, and the exception itself is discarded.
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Resets the header values and empties all lists, loadcases and both index maps. It must
        /// run before ReadHeader because ReadSystemData appends to usedNodes and usedBearings and
        /// calls Dictionary.Add on the index maps. Without it, a second file would be added to the
        /// first file's nodes, and a repeated index key would make Add throw.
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
                usedNodeCount = 0;
                dgofPerNode = 0;
                dgofList.Clear();
                usedNodes.Clear();
                usedBearings.Clear();
                loadcases.Clear();
                eleIndex.Clear();
                nodeIndex.Clear();
            }
            catch (System.Exception ex)
            {
            }
        }

        protected bool ReadHeader(System.IO.BinaryReader br)
        {
            // Read starting with Header
            // indication at byte 0 that we have a binary output file - must be 77777 (else we return)
            // after that version and info values, then two integers containing the precision of
            // the floating point values (e.g. double = 8 bytes) and
            // the size of the integers
            // after the system data follows the result type, which may be displacement = 100,
            // eigen value = 700 or response spectrum = 701

            try
            {
                // read header
                int indicator = br.ReadInt32();
                // All header values are read into locals and copied to the fields only after the
                // checks pass, so a rejected header leaves these fields at the zeros set by Clear.
                int version = br.ReadInt32();
                int info1 = br.ReadInt32();
                int info2 = br.ReadInt32();
                int info3 = br.ReadInt32();
                int doubleSize = br.ReadInt32();
                int intSize = br.ReadInt32();
                // Seven Int32 values: 7 * 4 = 28 bytes.
                bytesRead += 7 * 4;

                // read system data
                if (!ReadSystemData(br))
                    return false;

                // get type of result file
                int resType = br.ReadInt32();
                // The result type follows the variable-length system data, so it can only be read
                // after ReadSystemData has consumed that data.
                bytesRead += 4;

                // check indicator
                if (indicator != 77777)
                    return false;

                // check sizes
                if (intSize != 8)
                    return false;

                // The indicator and size checks run only after the system data and result type
                // have been read, so a file with a wrong indicator still passes through
                // ReadSystemData first. Both sizes must be 8 because the block readers use
                // ReadInt64 for counts and numbers and ReadDouble for values.
                if (doubleSize != 8)
                    return false;

                this.version = version;
                this.info1 = info1;
                this.info2 = info2;
                this.info3 = info3;
                this.doubleSize = doubleSize;
                this.intSize = intSize;
                // Stored as read with no range check; ReadBinaryFile chooses how to handle each
                // block from the block's own code, not from this value.
                this.resType = resType;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Reads the model description that follows the header: dgofPerNode, nine flags, used node
        /// numbers, used bearing numbers, and the element and node index maps, each list prefixed
        /// by an Int64 count. Node and bearing numbers are appended straight to the fields as they
        /// are read. A duplicate key in either index map makes Dictionary.Add throw, which returns
        /// false.
        /// </summary>
        protected bool ReadSystemData(System.IO.BinaryReader br)
        {
            try
            {
                // get dgof per node
                Int64 dgofPerNode = br.ReadInt64();
                bytesRead += 8;

                // read dgof list
                List<bool> dgofList = new List<bool>();
                // Exactly nine flags are read. The displacement and reaction readers use the first
                // six, in the order Tx, Ty, Tz, Rx, Ry, Rz.
                for (int i = 0; i < 9; i++)
                {
                    dgofList.Add(br.ReadBoolean());
                }
                // ReadBoolean consumes one byte per flag, so the nine flags take 9 bytes.
                bytesRead += 9;

                // get number of used nodes
                Int64 usedNodeCount = br.ReadInt64();

                // get used node numbers
                for (Int64 i = 0; i < usedNodeCount; i++)
                {
                    // The position of a number in usedNodes is what ReadDisplacementBlock uses to
                    // label the i-th displacement record, so this order must be kept.
                    usedNodes.Add(br.ReadInt64());
                }

                // Count plus one Int64 per node: 3 nodes give 8 + 3 * 8 = 32 bytes.
                bytesRead += 8 + 8 * usedNodeCount;

                // get number of used bearings
                Int64 usedBearingsCount = br.ReadInt64();

                // get used node bearing numbers
                for (Int64 i = 0; i < usedBearingsCount; i++)
                {
                    // Bearing order labels the i-th record in ReadReactionForcesBlock in the same
                    // way.
                    usedBearings.Add(br.ReadInt64());
                }
                bytesRead += 8 + 8 * usedBearingsCount;

                // Kept because ReadDisplacementBlock checks its count against usedNodeCount and
                // ReadEigenvalues sizes each eigenvector from usedNodeCount * dgofPerNode.
                this.usedNodeCount = usedNodeCount;
                this.dgofPerNode = dgofPerNode;
                this.dgofList.AddRange(dgofList);

                // get number of eleIndex entries
                Int64 eleIndexCount = br.ReadInt64();

                for (Int64 i = 0; i < eleIndexCount; i++)
                {
                    // Each entry is a key/value pair of two Int64 values, stored as read.
                    Int64 key = br.ReadInt64();
                    Int64 index = br.ReadInt64();
                    eleIndex.Add(key, index);
                }
                // Count plus two Int64 per entry: 2 entries give 8 + 8 * 2 * 2 = 40 bytes.
                bytesRead += 8 + 8 * eleIndexCount * 2;

                // get number of nodeIndex entries
                Int64 nodeIndexCount = br.ReadInt64();

                for (Int64 i = 0; i < nodeIndexCount; i++)
                {
                    Int64 key = br.ReadInt64();
                    Int64 index = br.ReadInt64();
                    nodeIndex.Add(key, index);
                }
                bytesRead += 8 + 8 * nodeIndexCount * 2;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Starts a new Loadcase from a displacement block. The block holds a count that must equal
        /// usedNodeCount, then, for each used node, one double per enabled flag among the first
        /// six. The reaction, nodal force, strain/stress, wall and additional blocks that follow
        /// attach to the Loadcase added here.
        /// </summary>
        protected bool ReadDisplacementBlock(System.IO.BinaryReader br)
        {
            try
            {
                // create new loadcase
                Loadcase loadcase = new Loadcase();

                // get information for DGOF
                bool hasTx = dgofList[0];
                bool hasTy = dgofList[1];
                bool hasTz = dgofList[2];
                bool hasRx = dgofList[3];
                bool hasRy = dgofList[4];
                bool hasRz = dgofList[5];

                // read number of displacements
                Int64 usedNodeCount = br.ReadInt64();
                // A count that differs from the system data is rejected before any values are
                // read, because records are labelled by their position in usedNodes.
                if (usedNodeCount != this.usedNodeCount)
                    return false;

                bytesRead += 8;

                // read node numbers and displacements
                for (Int64 i = 0; i < usedNodeCount; i++)
                {
                    // create new item
                    Displacements_ displacements = new Displacements_();

                    // loop over the six diferent displacement types
                    for (Int64 j = 0; j < 6; j++)
                    {
                        // A disabled component consumes no bytes, and its field keeps the default
                        // 0. With only Tx, Ty and Rz enabled, each node takes three doubles (24
                        // bytes), read in the order tx, ty, rz.
                        if (j == 0)
                        {
                            // store x-translation
                            if (hasTx)
                            {
                                var t = br.ReadDouble();
                                displacements.tx = t;
                            }
                        }
                        else if (j == 1)
                        {
                            // store y-translation
                            if (hasTy)
                            {
                                var t = br.ReadDouble();
                                displacements.ty = t;
                            }
                        }
                        else if (j == 2)
                        {
                            // store z-translation
                            if (hasTz)
                            {
                                var t = br.ReadDouble();
                                displacements.tz = t;
                            }
                        }
                        else if (j == 3)
                        {
                            // store xx-rotation
                            if (hasRx)
                            {
                                var t = br.ReadDouble();
                                displacements.rx = t;
                            }
                        }
                        else if (j == 4)
                        {
                            // store yy-rotation
                            if (hasRy)
                            {
                                var t = br.ReadDouble();
                                displacements.ry = t;
                            }
                        }
                        else if (j == 5)
                        {
                            // store zz-rotation
                            if (hasRz)
                            {
                                var t = br.ReadDouble();
                                displacements.rz = t;
                            }
                        }
                    }

                    // store node number
                    displacements.nr = usedNodes[(int)i];

                    // store displacements
                    loadcase.displacements.Add(displacements);
                }

                // The counter advances by dgofPerNode doubles per node, not by the number of
                // enabled flags read in the loop. The two must agree for the block loop to stop
                // exactly at the end of the file.
                bytesRead += usedNodeCount * this.dgofPerNode * 8;

                // The Loadcase is added only after every node has been read, so a block that fails
                // part way adds nothing to loadcases.
                this.loadcases.Add(loadcase);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Adds reaction forces to the most recent Loadcase, using the same flag layout as
        /// displacements. The count comes from the file and is not compared with the bearing list.
        /// The i-th record is labelled with the i-th bearing number, so a count larger than
        /// usedBearings makes the index throw and the method returns false.
        /// </summary>
        protected bool ReadReactionForcesBlock(System.IO.BinaryReader br)
        {
            try
            {
                // check if we already have a loadcase
                if (loadcases.Count == 0)
                    return false;

                // get last loadcase
                Loadcase loadcase = loadcases[loadcases.Count - 1];

                // get information for DGOF
                bool hasTx = dgofList[0];
                bool hasTy = dgofList[1];
                bool hasTz = dgofList[2];
                bool hasRx = dgofList[3];
                bool hasRy = dgofList[4];
                bool hasRz = dgofList[5];

                // read number of reaction forces
                Int64 usedBearingsCount = br.ReadInt64();

                bytesRead += 8;

                // read node numbers and reaction forces
                for (Int64 i = 0; i < usedBearingsCount; i++)
                {
                    // create new item
                    ReactionForces_ reactionForces = new ReactionForces_();

                    // loop over the six diferent reaction force types
                    for (Int64 j = 0; j < 6; j++)
                    {
                        if (j == 0)
                        {
                            // store x-translation
                            if (hasTx)
                            {
                                var t = br.ReadDouble();
                                reactionForces.tx = t;
                            }
                        }
                        else if (j == 1)
                        {
                            // store y-translation
                            if (hasTy)
                            {
                                var t = br.ReadDouble();
                                reactionForces.ty = t;
                            }
                        }
                        else if (j == 2)
                        {
                            // store z-translation
                            if (hasTz)
                            {
                                var t = br.ReadDouble();
                                reactionForces.tz = t;
                            }
                        }
                        else if (j == 3)
                        {
                            // store xx-rotation
                            if (hasRx)
                            {
                                var t = br.ReadDouble();
                                reactionForces.rx = t;
                            }
                        }
                        else if (j == 4)
                        {
                            // store yy-rotation
                            if (hasRy)
                            {
                                var t = br.ReadDouble();
                                reactionForces.ry = t;
                            }
                        }
                        else if (j == 5)
                        {
                            // store zz-rotation
                            if (hasRz)
                            {
                                var t = br.ReadDouble();
                                reactionForces.rz = t;
                            }
                        }
                    }

                    // store node number
                    reactionForces.nr = usedBearings[(int)i];

                    // store reaction forces
                    loadcase.reactionForces.Add(reactionForces);
                }

                // As in the displacement block, the counter advances by dgofPerNode doubles per
                // record.
                bytesRead += usedBearingsCount * this.dgofPerNode * 8;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Creates one ElementResults_ per element record and appends it to the most recent
        /// Loadcase. A record is an element number and a connection count, then, for each
        /// connection, an Int64 value count followed by that many doubles, so connections may
        /// differ in length. These entries are the ones ReadStrainsStressesBlock later matches by
        /// position.
        /// </summary>
        protected bool ReadNodalForcesBlock(System.IO.BinaryReader br)
        {
            try
            {
                // check if we already have a loadcase
                if (loadcases.Count == 0)
                    return false;

                // get last loadcase
                Loadcase loadcase = this.loadcases[this.loadcases.Count - 1];

                // read number of elements with element results
                Int64 countNodalForces = br.ReadInt64();
                bytesRead += 8;

                // read the nodal forces
                for (Int64 i = 0; i < countNodalForces; i++)
                {
                    ElementResults_ elementResult = new ElementResults_();

                    // store element number
                    elementResult.eleNr = br.ReadInt64();

                    // read number of element end/internal connection forces
                    long count = br.ReadInt64();
                    // Element number and connection count: two Int64 values, 16 bytes.
                    bytesRead += 16;

                    for (int j = 0; j < count; j++)
                    {
                        List<double> connectionForces = new List<double>();

                        // get dgof per connection area
                        long dgofPerConnection = br.ReadInt64();

                        // read the element internal/end connection forces
                        for (int k = 0; k < dgofPerConnection; k++)
                        {
                            double force = br.ReadDouble();

                            connectionForces.Add(force);
                        }

                        elementResult.nodalForces.Add(connectionForces);

                        // A connection with 6 values takes 8 + 6 * 8 = 56 bytes.
                        bytesRead += 8 + dgofPerConnection * 8;
                    }

                    loadcase.elementResults.Add(elementResult);
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Fills strains, stresses and stress resultants into the ElementResults_ entries already
        /// created by ReadNodalForcesBlock, so that block must come first for the same Loadcase.
        /// Elements must appear in the same number and order as there. Any mismatch returns false,
        /// and elements handled before the mismatch keep what was added to them.
        /// </summary>
        protected bool ReadStrainsStressesBlock(System.IO.BinaryReader br)
        {
            try
            {
                // check if we already have a loadcase
                if (loadcases.Count == 0)
                    return false;

                // get last loadcase
                Loadcase loadcase = this.loadcases[this.loadcases.Count - 1];

                // read number of elements with element results
                Int64 countElements = br.ReadInt64();
                // Matching is positional: the element count in the file must equal the number of
                // entries already present.
                if (countElements != loadcase.elementResults.Count)
                    return false;

                bytesRead += 8;

                // read the strains
                for (Int64 i = 0; i < countElements; i++)
                {
                    ElementResults_ elementResult = loadcase.elementResults[(int)i];

                    // check element number
                    Int64 eleNr = br.ReadInt64();
                    bytesRead += 8;

                    // The i-th element number read must equal the element number stored at
                    // position i by the nodal forces block.
                    if (eleNr != elementResult.eleNr)
                        return false;

                    // read number of Gauss points
                    Int64 countGauss = br.ReadInt64();
                    bytesRead += 8;

                    // read the strains
                    for (int j = 0; j < countGauss; j++)
                    {
                        // Each Gauss point holds three arrays (beam, shell, plate), each with its
                        // own Int64 length, and a length of 0 leaves that list empty. A point with
                        // 2 beam values and empty shell and plate lists takes (8 + 16) + 8 + 8 =
                        // 40 bytes.
                        Strains_ strains = new Strains_();

                        // read beam strains
                        Int64 beamStrains = br.ReadInt64();

                        for (int l = 0; l < beamStrains; l++)
                        {
                            strains.beam.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + beamStrains * 8;

                        // read shell strains
                        Int64 shellStrains = br.ReadInt64();

                        for (int l = 0; l < shellStrains; l++)
                        {
                            strains.shell.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + shellStrains * 8;

                        // read plate strains
                        Int64 plateStrains = br.ReadInt64();

                        for (int l = 0; l < plateStrains; l++)
                        {
                            strains.plate.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + plateStrains * 8;

                        elementResult.strainList.Add(strains);
                    }

                    // read number of Gauss points
                    countGauss = br.ReadInt64();
                    // Stresses carry their own Gauss point count, read separately rather than
                    // reusing the strain count.
                    bytesRead += 8;

                    // read the stresses
                    for (int j = 0; j < countGauss; j++)
                    {
                        Stresses_ stresses = new Stresses_();

                        // read beam stresses
                        Int64 beamStresses = br.ReadInt64();

                        for (int l = 0; l < beamStresses; l++)
                        {
                            stresses.beam.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + beamStresses * 8;

                        // read shell stresses
                        Int64 shellStresses = br.ReadInt64();

                        for (int l = 0; l < shellStresses; l++)
                        {
                            stresses.shell.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + shellStresses * 8;

                        // read plate stresses
                        Int64 plateStresses = br.ReadInt64();

                        for (int l = 0; l < plateStresses; l++)
                        {
                            stresses.plate.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + plateStresses * 8;

                        elementResult.stressList.Add(stresses);
                    }

                    // read number of Gauss points
                    countGauss = br.ReadInt64();
                    // Stress resultants follow with a third count and the same beam/shell/plate
                    // layout, and are stored in stressResultantList.
                    bytesRead += 8;

                    // read the stress resultants
                    for (int j = 0; j < countGauss; j++)
                    {
                        StressResultants_ stresses = new StressResultants_();

                        // read beam stress resultants
                        Int64 beamStresses = br.ReadInt64();

                        for (int l = 0; l < beamStresses; l++)
                        {
                            stresses.beam.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + beamStresses * 8;

                        // read shell stress resultants
                        Int64 shellStresses = br.ReadInt64();

                        for (int l = 0; l < shellStresses; l++)
                        {
                            stresses.shell.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + shellStresses * 8;

                        // read plate stress resultants
                        Int64 plateStresses = br.ReadInt64();

                        for (int l = 0; l < plateStresses; l++)
                        {
                            stresses.plate.Add(br.ReadDouble());
                        }

                        bytesRead += 8 + plateStresses * 8;

                        elementResult.stressResultantList.Add(stresses);
                    }
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Appends wall integration records to the most recent Loadcase. Each record has a fixed
        /// part (floor, wall, angle, location, element count), then per-element info, three totals,
        /// five bearing values, and three length-prefixed lists.
        /// </summary>
        protected bool ReadWallIntegrateResultsBlock(System.IO.BinaryReader br)
        {
            try
            {
                // check if we already have a loadcase
                if (loadcases.Count == 0)
                    return false;

                // get last loadcase
                Loadcase loadcase = this.loadcases[this.loadcases.Count - 1];

                // read number of wall integration results
                Int64 countResults = br.ReadInt64();
                bytesRead += 8;

                // read the wall integration results
                for (Int64 i = 0; i < countResults; i++)
                {
                    WallIntegrateResults_ results = new WallIntegrateResults_();

                    results.floor = br.ReadInt64();
                    results.wall = br.ReadInt64();
                    results.angle = br.ReadDouble();
                    // The Int64 is cast straight to the enum. C# does not check the value, so a
                    // number outside the enum's named members is stored as is.
                    results.location = (WallIntegrateObjectLocation)br.ReadInt64();

                    // read number of elements
                    Int64 countEle = br.ReadInt64();
                    // Floor, wall, angle, location and element count are five 8-byte values, 40
                    // bytes.
                    bytesRead += 40;

                    for (Int64 j = 0; j < countEle; j++)
                    {
                        WallIntegrateEleInfo_ ele = new WallIntegrateEleInfo_();

                        ele.eleNr = br.ReadInt64();
                        ele.eleLength = br.ReadDouble();
                        ele.leverLength = br.ReadDouble();

                        results.eleInfo.Add(ele);

                        // Each element entry is one Int64 and two doubles, 24 bytes.
                        bytesRead += 24;
                    }

                    results.N = br.ReadDouble();
                    results.Q = br.ReadDouble();
                    results.M = br.ReadDouble();

                    bytesRead += 24;

                    results.bearingN = br.ReadDouble();
                    results.bearingQ = br.ReadDouble();
                    results.bearingQx = br.ReadDouble();
                    results.bearingQy = br.ReadDouble();
                    results.bearingM = br.ReadDouble();

                    // Five bearing doubles, 40 bytes.
                    bytesRead += 40;

                    Int64 count;

                    count = br.ReadInt64();
                    bytesRead += 8;

                    // The N, Q and M lists each have their own count. A count of 0 yields an empty
                    // list and consumes only the 8-byte count.
                    for (Int64 j = 0; j < count; j++)
                    {
                        double d = br.ReadDouble();
                        bytesRead += 8;

                        results.NList.Add(d);
                    }

                    count = br.ReadInt64();
                    bytesRead += 8;

                    for (Int64 j = 0; j < count; j++)
                    {
                        double d = br.ReadDouble();
                        bytesRead += 8;

                        results.QList.Add(d);
                    }

                    count = br.ReadInt64();
                    bytesRead += 8;

                    for (Int64 j = 0; j < count; j++)
                    {
                        double d = br.ReadDouble();
                        bytesRead += 8;

                        results.MList.Add(d);
                    }

                    loadcase.wallIntegrateResults.Add(results);
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Starts a new Loadcase from a mode-analysis block: the eigenvalues, one eigenvector per
        /// eigenvalue, nine activated-mass values per eigenvalue, then six mass totals. Each
        /// eigenvector is sized from usedNodeCount and dgofPerNode in the system data.
        /// </summary>
        protected bool ReadEigenvalues(System.IO.BinaryReader br)
        {
            try
            {
                // create new loadcase
                Loadcase loadcase = new Loadcase();

                // read number of eigenvalues
                Int64 countEigenvalues = br.ReadInt64();
                for (Int64 i = 0; i < countEigenvalues; i++)
                {
                    // read the eigenvalue
                    double value = br.ReadDouble();

                    loadcase.frequencies.Add(value);
                }
                // Count plus one double per eigenvalue: 4 eigenvalues give 8 + 32 = 40 bytes.
                bytesRead += 8 + countEigenvalues * 8;

                // read numberOfEigenvalues * dgofPerNode * numberOfNodes
                for (Int64 i = 0; i < countEigenvalues; i++)
                {
                    List<double> eigenvector = new List<double>();

                    // Each eigenvector is one flat list of usedNodeCount * dgofPerNode doubles
                    // with no length prefix. For example, 100 nodes with 6 degrees of freedom give
                    // 600 doubles, or 4800 bytes, per mode.
                    for (Int64 j = 0; j < this.usedNodeCount * this.dgofPerNode; j++)
                    {
                        eigenvector.Add(br.ReadDouble());
                    }

                    loadcase.eigenvectors.Add(eigenvector);
                }
                bytesRead += countEigenvalues * this.usedNodeCount * this.dgofPerNode * 8;

                // read all activated mass
                for (Int64 i = 0; i < countEigenvalues; i++)
                {
                    List<double> activatedMass = new List<double>();

                    // Nine doubles per eigenvalue, with no count stored in the file.
                    for (Int64 j = 0; j < 9; j++)
                    {
                        activatedMass.Add(br.ReadDouble());
                    }

                    loadcase.activatedMass.Add(activatedMass);
                }
                bytesRead += countEigenvalues * 9 * 8;

                // get all the mass information
                loadcase.totalMassX = GetDouble(br);
                loadcase.totalMassY = GetDouble(br);
                loadcase.totalMassZ = GetDouble(br);
                loadcase.nodeMassX = GetDouble(br);
                loadcase.nodeMassY = GetDouble(br);
                loadcase.nodeMassZ = GetDouble(br);

                // Added only after all parts have been read, so a failing block leaves loadcases
                // unchanged.
                this.loadcases.Add(loadcase);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        /// <summary>
        /// Stores two doubles on the most recent Loadcase, and returns false without reading them
        /// if no Loadcase exists yet. A second such block for the same Loadcase overwrites the
        /// earlier values.
        /// </summary>
        protected bool ReadAdditionalResultsBlock(System.IO.BinaryReader br)
        {
            try
            {
                // check if we already have a loadcase
                if (loadcases.Count == 0)
                    return false;

                // get last loadcase
                Loadcase loadcase = loadcases[loadcases.Count - 1];

                // read additional factors
                loadcase.saprX = GetDouble(br);
                loadcase.saprY = GetDouble(br);
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
            }

            return true;
        }

        protected double GetDouble(System.IO.BinaryReader br)
        {
            // The counter is raised by the 8 bytes of a double before the read, so it has already
            // moved if the read throws.
            bytesRead += 8;

            return br.ReadDouble();
        }

        protected bool GetBool(System.IO.BinaryReader br)
        {
            // A bool read by BinaryReader takes one byte.
            bytesRead += 1;

            return br.ReadBoolean();
        }

        protected int GetInt32(System.IO.BinaryReader br)
        {
            // An Int32 takes four bytes.
            bytesRead += 4;

            return br.ReadInt32();
        }

        protected long GetInt64(System.IO.BinaryReader br)
        {
            // An Int64 takes eight bytes.
            bytesRead += 8;

            return br.ReadInt64();
        }

        /// <summary>
        /// Nine flags from the system data; entries 0 to 5 select which of tx, ty, tz, rx, ry, rz
        /// appear in displacement and reaction records.
        /// </summary>
        public List<bool> dgofList = new List<bool>();
        /// <summary>
        /// Used node numbers in file order; entry i labels the i-th displacement record.
        /// </summary>
        public List<Int64> usedNodes = new List<Int64>();
        /// <summary>
        /// Used bearing numbers in file order; entry i labels the i-th reaction record.
        /// </summary>
        public List<Int64> usedBearings = new List<Int64>();
        /// <summary>
        /// Key/value pairs from the system data, stored as read; the block readers here do not
        /// consult them.
        /// </summary>
        public Dictionary<Int64, Int64> nodeIndex = new Dictionary<Int64, Int64>();
        public Dictionary<Int64, Int64> eleIndex = new Dictionary<Int64, Int64>();

        /// <summary>
        /// One entry per displacement or eigenvalue block, in file order; the other block types add
        /// to the last entry.
        /// </summary>
        public List<Loadcase> loadcases = new List<Loadcase>();

        /// <summary>
        /// Header values, copied only when the header checks pass; Clear resets them to 0.
        /// </summary>
        public int version;
        public int info1;
        public int info2;
        public int info3;
        public int doubleSize;
        public int intSize;
        public int resType;

        /// <summary>
        /// Set by ReadSystemData; used to check displacement counts and to size eigenvectors.
        /// </summary>
        public Int64 usedNodeCount;
        public Int64 dgofPerNode;
    }

    /// <summary>
    /// Results of one displacement or eigenvalue block together with the blocks that follow it.
    /// Which lists are filled depends on which block type started it.
    /// </summary>
    public class Loadcase
    {
        /// <summary>
        /// Set only by ReadEigenvalues.
        /// </summary>
        public double totalMassX;
        public double totalMassY;
        public double totalMassZ;
        public double nodeMassX;
        public double nodeMassY;
        public double nodeMassZ;
        /// <summary>
        /// Set only by ReadAdditionalResultsBlock.
        /// </summary>
        public double saprX;
        public double saprY;

        /// <summary>
        /// One entry per used node, in usedNodes order.
        /// </summary>
        public List<Displacements_> displacements = new List<Displacements_>();
        public List<ReactionForces_> reactionForces = new List<ReactionForces_>();
        public List<ElementResults_> elementResults = new List<ElementResults_>();
        public List<double> frequencies = new List<double>();
        /// <summary>
        /// Entry i is the eigenvector for the i-th value in frequencies.
        /// </summary>
        public List<List<double>> eigenvectors = new List<List<double>>();
        /// <summary>
        /// Also one entry per value in frequencies, each with nine values.
        /// </summary>
        public List<List<double>> activatedMass = new List<List<double>>();
        public List<WallIntegrateResults_> wallIntegrateResults = new List<WallIntegrateResults_>();

    }

    /// <summary>
    /// One node's displacement; components whose flag is off stay 0.
    /// </summary>
    public class Displacements_
    {
        public Int64 nr;
        public double tx;
        public double ty;
        public double tz;
        public double rx;
        public double ry;
        public double rz;
    }

    /// <summary>
    /// Same layout as Displacements_, labelled with a bearing number.
    /// </summary>
    public class ReactionForces_
    {
        public Int64 nr;
        public double tx;
        public double ty;
        public double tz;
        public double rx;
        public double ry;
        public double rz;
    }

    /// <summary>
    /// Values for one Gauss point; each list's length comes from the file and may be 0.
    /// </summary>
    public class Strains_
    {
        public List<double> beam = new List<double>();
        public List<double> shell = new List<double>();
        public List<double> plate = new List<double>();
    }

    /// <summary>
    /// Same layout as Strains_, filled from the stress section.
    /// </summary>
    public class Stresses_
    {
        public List<double> beam = new List<double>();
        public List<double> shell = new List<double>();
        public List<double> plate = new List<double>();
    }

    /// <summary>
    /// Same layout again, filled from the stress resultant section.
    /// </summary>
    public class StressResultants_
    {
        public List<double> beam = new List<double>();
        public List<double> shell = new List<double>();
        public List<double> plate = new List<double>();
    }

    /// <summary>
    /// nodalForces holds one list per connection, in file order; the other three lists hold one
    /// entry per Gauss point of their own section.
    /// </summary>
    public class ElementResults_
    {
        public Int64 eleNr;
        public List<List<double>> nodalForces = new List<List<double>>();
        public List<Strains_> strainList = new List<Strains_>();
        public List<Stresses_> stressList = new List<Stresses_>();
        public List<StressResultants_> stressResultantList = new List<StressResultants_>();
    }

    /// <summary>
    /// One element entry inside a wall integration record.
    /// </summary>
    public class WallIntegrateEleInfo_
    {
        public Int64 eleNr;
        public double eleLength;
        public double leverLength;
    }

    public class WallIntegrateResults_
    {
        public List<WallIntegrateEleInfo_> eleInfo = new List<WallIntegrateEleInfo_>();

        public double N;
        public double Q;
        public double M;

        public Int64 floor;
        public Int64 wall;
        public double angle;
        public double bearingN;
        public double bearingQ;
        public double bearingQx;
        public double bearingQy;
        public double bearingM;

        /// <summary>
        /// Defaults to Middle, but ReadWallIntegrateResultsBlock overwrites it with the value from
        /// the file.
        /// </summary>
        public WallIntegrateObjectLocation location = WallIntegrateObjectLocation.Middle;

        /// <summary>
        /// Each list's length comes from the file, so the three may differ.
        /// </summary>
        public List<double> NList = new List<double>();
        public List<double> QList = new List<double>();
        public List<double> MList = new List<double>();
    }
}
