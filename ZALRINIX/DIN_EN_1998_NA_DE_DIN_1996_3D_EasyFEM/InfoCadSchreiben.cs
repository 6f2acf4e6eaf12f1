/*
 * Builds a material table for a meshed building and writes the mesh into a block-structured binary
 * file. InfoCadMatInfo_DIN_EN_3D walks every mesh element, gives each distinct material a
 * sequential number and stores its converted properties in one list that the block writers read
 * through matInfo. InfoCad_DIN_EN_3D needs Init to run first: Init opens the output stream and
 * fills the material table. CreateFile then builds a small two-quad mesh on the floors of that
 * building. Each block first claims its block numbers through the shared startBlock counter, and
 * only then are all blocks written in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZALRINIX;
using System.IO;


namespace ZALRINIX
{
    public class InfoCadMatInfo_DIN_EN_3D
    {
        /// <summary>
        /// One row of the material table, holding the values already converted for output rather
        /// than the raw material properties.
        /// </summary>
        class MatInfo
        {
            public string name = "";
            public int id;
            public string matType = "";
            public double a;
            public double emod;
            public double alphat;
            public double ro;
            public double q;
            public string beton = "";
        }

        /// <summary>
        /// The last material number handed out. It is reset to 0 by FillMatInfo, so the first
        /// material gets 1.
        /// </summary>
        private int matId;
        private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;

        /// <summary>
        /// Returns the table number of the element's material and adds a new row the first time a
        /// material Id is seen for that element kind. Returns 0 if any lookup or cast throws, and 1
        /// for element kinds other than slab, roof, wall or support.
        /// </summary>
        public int GetMatId(GenerateMesh_v2.Element ele)
        {
            try
            {
                Material mat = null;
                if (ele.partOf == GenerateMesh_v2.PartOf.Slab)
                {
                    mat = building.floors[ele.floorNr].slab.Material;
                    if (!slabMats.ContainsKey(mat.Id))
                    {
                        // Increment before use, so numbers run 1, 2, 3 in order of first
                        // appearance and match the 1-based position in matList.
                        matId++;
                        MatInfo info = new MatInfo();
                        info.id = matId;
                        info.matType = "Fläche";
                        info.name = mat.Name;
                        // Thickness is divided by 1000, e.g. 200 becomes 0.2.
                        info.a = (mat as MaterialSlab).Thickness / 10.0 / 100;
                        // E.g. a modulus value of 30 becomes 30000 in the table.
                        info.emod = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000;
                        info.alphat = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
                        info.q = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
                        // E.g. a density of 2400 becomes about 23.54 after division by
                        // bulkDensityFactor.
                        info.ro = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
                        if (mat is MaterialSlabConcrete)
                        {
                            // The concrete grade name is looked up by the enum's integer value.
                            // Non-concrete materials keep an empty beton string.
                            info.beton = (string)Concrete.ConcreteTypeNames[(int)((mat as MaterialSlabConcrete).ConcreteType)];
                        }
                        matList.Add(info);

                        // Keys are material Ids and values are table numbers, so later elements
                        // with the same material reuse this row.
                        slabMats.Add(mat.Id, matId);

                        return matId;
                    }

                    return slabMats[mat.Id];
                }

                // Roof elements read the same floor slab material as slabs but are tracked in
                // roofMats. A material shared by a slab and a roof therefore gets two separate
                // rows.
                if (ele.partOf == GenerateMesh_v2.PartOf.Roof)
                {
                    mat = building.floors[ele.floorNr].slab.Material;
                    if (!roofMats.ContainsKey(mat.Id))
                    {
                        matId++;
                        MatInfo info = new MatInfo();
                        info.id = matId;
                        info.matType = "Fläche";
                        info.name = mat.Name;
                        // The cast to MaterialRoofConcrete runs for every roof material. Any other
                        // type throws, and the catch makes the method return 0.
                        info.a = ((MaterialRoofConcrete)mat).Thickness / 10.0 / 100;
                        info.emod = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000;
                        info.alphat = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
                        info.q = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
                        info.ro = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
                        if (mat is MaterialRoofConcrete)
                        {
                            info.beton = (string)Concrete.ConcreteTypeNames[(int)((mat as MaterialRoofConcrete).ConcreteType)];
                        }
                        matList.Add(info);

                        roofMats.Add(mat.Id, matId);

                        return matId;
                    }

                    return roofMats[mat.Id];
                }

                if (ele.partOf == GenerateMesh_v2.PartOf.Wall)
                {
                    // Walls are found by floor and wall index. The wall's Width serves as its
                    // thickness, with the same divide-by-1000 scaling.
                    mat = building.floors[ele.floorNr].walls[ele.wallNr].Material;
                    if (!wallMats.ContainsKey(mat.Id))
                    {
                        matId++;
                        MatInfo info = new MatInfo();
                        info.id = matId;
                        info.matType = "Fläche";
                        info.name = mat.Name;
                        info.a = ((MaterialWall)mat).Width / 10.0 / 100;
                        info.emod = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000;
                        info.alphat = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
                        info.q = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
                        info.ro = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
                        if (mat is MaterialWallConcrete)
                        {
                            info.beton = (string)Concrete.ConcreteTypeNames[(int)((mat as MaterialWallConcrete).ConcreteType)];
                        }
                        matList.Add(info);

                        wallMats.Add(mat.Id, matId);

                        return matId;
                    }

                    return wallMats[mat.Id];
                }
                if (ele.partOf == GenerateMesh_v2.PartOf.Support)
                {
                    mat = building.floors[ele.floorNr].supports[ele.supportNr].Material;

                    if (!supMats.ContainsKey(mat.Id))
                    {
                        matId++;
                        MatInfo info = new MatInfo();
                        info.id = matId;
                        // Supports are the only bar-type entries, marked "Stab". Every other kind
                        // is "Fläche".
                        info.matType = "Stab";
                        info.name = mat.Name;
                        // Support area is divided by 1000000, e.g. an Area of 50000 becomes 0.05.
                        info.a = ((MaterialSupport)mat).Area / 1000000;
                        info.emod = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000;
                        info.alphat = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
                        info.q = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
                        info.ro = (double)mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
                        if (mat is MaterialSupportConcrete)
                        {
                            info.beton = (string)Concrete.ConcreteTypeNames[(int)((mat as MaterialSupportConcrete).ConcreteType)];
                        }
                        matList.Add(info);

                        supMats.Add(mat.Id, matId);

                        return matId;
                    }

                    return supMats[mat.Id];
                }
            }
            catch (Exception)
            { return 0; }
            return 1;
        }

        /// <summary>
        /// Resets every counter, dictionary and the list, then runs GetMatId over the whole element
        /// list so the table is complete before any block reads it. Any exception is swallowed and
        /// leaves a partly filled table.
        /// </summary>
        public void FillMatInfo(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            try
            {
                this.building = building;
                // Restarting at 0 makes numbering repeatable when the same instance is filled
                // again.
                matId = 0;
                matList.Clear();

                slabMats.Clear();
                roofMats.Clear();
                wallMats.Clear();
                supMats.Clear();
                joistMats.Clear();

                // Element order decides the table order, because numbers and rows follow the order
                // in which materials are first seen.
                foreach (GenerateMesh_v2.Element ele in building.gm.elementList)
                {
                    GetMatId(ele);
                }

            }
            catch (Exception)
            {
            }
        }

        public int StabCount
        {
            get
            {
                // Each support material adds exactly one entry to supMats and one row to matList,
                // so this count equals the number of bar rows.
                return supMats.Count;
            }
        }
        public int FlaecheCount
        {
            get
            {
                // Everything that is not a support counts as a surface row, e.g. 5 rows with 2
                // supports gives 3.
                return matList.Count - StabCount;
            }
        }
        public int TotalCount
        {
            get
            {
                return matList.Count;
            }
        }
        /// <summary>
        /// Maps a 0-based bar index to matList position nr + FlaecheCount. This assumes that every
        /// support row sits after all surface rows, which holds only if supports come last in the
        /// element list. An index outside the list returns an empty string.
        /// </summary>
        public string StabName(int nr)
        {
            try
            {
                return matList[nr + FlaecheCount].name;
            }
            catch (Exception)
            { return ""; }
        }
        /// <summary>
        /// Uses nr directly as a 0-based position in matList, so it relies on surface rows coming
        /// first. An out-of-range index returns an empty string.
        /// </summary>
        public string FlaecheName(int nr)
        {
            try
            {
                return matList[nr].name;
            }
            catch (Exception)
            { return ""; }
        }

        /// <summary>
        /// One map per element kind from material Id to table number. Keeping them apart stops Ids
        /// from different material families from colliding.
        /// </summary>
        Dictionary<int, int> slabMats = new Dictionary<int, int>();
        Dictionary<int, int> roofMats = new Dictionary<int, int>();
        Dictionary<int, int> wallMats = new Dictionary<int, int>();
        Dictionary<int, int> supMats = new Dictionary<int, int>();
        Dictionary<int, int> joistMats = new Dictionary<int, int>();

        private List<MatInfo> matList = new List<MatInfo>();
        /// <summary>
        /// Density values are divided by this factor in GetMatId, e.g. 1000 becomes about 9.81.
        /// </summary>
        private double bulkDensityFactor = 101.9367991845056;
    }

    public class InfoCad_DIN_EN_3D
    {
    #region member variables
        /// <summary>
        /// Shared by all block writers and closed at the end of CreateFile. It stays null if Init
        /// failed or was never called.
        /// </summary>
        protected BinaryWriter bw;
        protected Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;
        /// <summary>
        /// Next free block number. It starts at 1 and each block's CreateBlock advances it by
        /// reference.
        /// </summary>
        protected int startBlock;
        protected InfoCadMatInfo_DIN_EN_3D matInfo;
    #endregion
        /// <summary>
        /// Returns false when building is null, without opening a file. Otherwise it creates or
        /// overwrites the file at path, writes with ASCII encoding and fills the material table
        /// from this building.
        /// </summary>
        public bool Init(string path, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building)
        {
            FileStream fs = null;
            try
            {
                this.building = building;
                if (this.building == null) return false;

                fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                bw = new BinaryWriter(fs, Encoding.ASCII);

                startBlock = 1;

                matInfo = new InfoCadMatInfo_DIN_EN_3D();
                matInfo.FillMatInfo(building);
                return true;
            }
            catch (Exception e)
            {
                // On failure, the writer and the stream are closed so the file handle is not kept
                // open.
                if (bw != null)
                {
                    bw.Close();
                    bw = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                return false;
            }
        }

        /// <summary>
        /// Writes the whole file. It returns quietly if Init has not opened a writer, and any
        /// exception is swallowed.
        /// </summary>
        public void CreateFile()
        {
            try
            {
                // A separate building object receives its own mesh: eight nodes forming two 10 by
                // 10 squares at z = 0 and z = -10.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
                building.gm = new GenerateMesh_v2();
                GenerateMesh_v2.Node node = new GenerateMesh_v2.Node();
                node.newNumber = 0;
                node.x = 0;
                node.y = 0;
                node.z = 0;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 1;
                node.x = 10;
                node.y = 0;
                node.z = 0;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 2;
                node.x = 10;
                node.y = 10;
                node.z = 0;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 3;
                node.x = 0;
                node.y = 10;
                node.z = 0;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 4;
                node.x = 0;
                node.y = 0;
                node.z = -10;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 5;
                node.x = 10;
                node.y = 0;
                node.z = -10;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 6;
                node.x = 10;
                node.y = 10;
                node.z = -10;
                building.gm.nodeList.Add(node);

                node = new GenerateMesh_v2.Node();
                node.newNumber = 7;
                node.x = 0;
                node.y = 10;
                node.z = -10;
                building.gm.nodeList.Add(node);

                // Both quads are roof elements on floor 0, so GetMatId in a block would resolve
                // them through floor 0's slab material.
                GenerateMesh_v2.Element ele = new GenerateMesh_v2.Element();
                ele.new_number = 0;
                ele.newNode1 = 0;
                ele.newNode2 = 1;
                ele.newNode3 = 2;
                ele.newNode4 = 3;
                ele.floorNr = 0;
                ele.eleType = GenerateMesh_v2.ElementType.Quad;
                ele.partOf = GenerateMesh_v2.PartOf.Roof;
                building.gm.elementList.Add(ele);

                ele = new GenerateMesh_v2.Element();
                ele.new_number = 1;
                ele.newNode1 = 4;
                ele.newNode2 = 5;
                ele.newNode3 = 6;
                ele.newNode4 = 7;
                ele.floorNr = 0;
                ele.eleType = GenerateMesh_v2.ElementType.Quad;
                ele.partOf = GenerateMesh_v2.PartOf.Roof;
                building.gm.elementList.Add(ele);

                // Sharing the floors lets the roof elements find floor 0's material. matInfo
                // itself was filled in Init from the element list of the Init building, not from
                // this mesh.
                building.floors = this.building.floors;

                // This check comes after the mesh is built, so nothing is written when Init did
                // not succeed.
                if (bw == null) return;

                // First pass: each block is constructed and given its numbers in a fixed order
                // through startBlock. Changing this order renumbers every later block.
                HeaderBlock headerBlock = new HeaderBlock(building, bw);
                headerBlock.CreateBlock(ref startBlock);

                QuerSwBlock querSwBlock = new QuerSwBlock(building, bw, matInfo);
                querSwBlock.CreateBlock(ref startBlock);

                QuGuidBlock quGuidBlock = new QuGuidBlock(building, bw, matInfo);
                quGuidBlock.CreateBlock(ref startBlock);

                IniBlock iniBlock = new IniBlock(building, bw);
                iniBlock.CreateBlock(ref startBlock);

                LayerBlock layerBlock = new LayerBlock(building, bw);
                layerBlock.CreateBlock(ref startBlock);

                TeilsichtenBlock teilsichtenBlock = new TeilsichtenBlock(building, bw);
                teilsichtenBlock.CreateBlock(ref startBlock);

                // This block receives the building passed to Init rather than the locally built
                // one.
                SystemArBlock systemArBlock = new SystemArBlock(this.building, bw, matInfo);
                systemArBlock.CreateBlock(ref startBlock);

                MatBlock matBlock = new MatBlock(building, bw, matInfo);
                matBlock.CreateBlock(ref startBlock);

                Mat2Block mat2Block = new Mat2Block(building, bw, matInfo);
                mat2Block.CreateBlock(ref startBlock);

                ElementeBlock elementeBlock = new ElementeBlock(building, bw, matInfo);
                elementeBlock.CreateBlock(ref startBlock);

                // Second pass: data is written in the same order the numbers were handed out. This
                // runs only after every block has claimed its numbers.
                headerBlock.WriteData();
                querSwBlock.WriteData();
                quGuidBlock.WriteData();
                iniBlock.WriteData();
                layerBlock.WriteData();
                teilsichtenBlock.WriteData();
                systemArBlock.WriteData();
                matBlock.WriteData();
                mat2Block.WriteData();
                elementeBlock.WriteData();

                // The stream is closed only on this success path.
                bw.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
