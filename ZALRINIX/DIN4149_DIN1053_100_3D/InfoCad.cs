/*
 * Writes a building's finite-element mesh data into an InfoCad binary file and collects the
 * material table that file needs. InfoCadMatInfo walks the mesh elements and gives each distinct
 * slab, roof, wall and support material a sequential id, storing its converted section and
 * material values. InfoCad.Init must run first: it opens the output file and fills that table from
 * the real building. CreateFile then builds a separate eight-node, two-element mesh and has each
 * block first lay out its position with CreateBlock and then write its data with WriteData, in one
 * fixed order, before closing the file.
 */
using System;

using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace ZALRINIX
{
	/// <summary>
	/// Ids are handed out in order of first appearance while GetMatId walks the element list,
	/// starting at 1 after each FillMatInfo.
	/// </summary>
	public class InfoCadMatInfo
	{
		private int matId = 0;
		private BuildingDINfe building;

		/// <summary>
		/// Each map links a material Id to its assigned id for one part kind. The kinds are kept
		/// apart, so one material used by both a slab and a roof gets two ids.
		/// </summary>
		private Dictionary<int, int> slabMats = new Dictionary<int, int>();
		private Dictionary<int, int> roofMats = new Dictionary<int, int>();
		private Dictionary<int, int> wallMats = new Dictionary<int, int>();
		private Dictionary<int, int> supMats = new Dictionary<int, int>();
		private Dictionary<int, int> joistMats = new Dictionary<int, int>();

		/// <summary>
		/// One row of the material table. matType "Fläche" marks surface elements and "Stab" marks
		/// supports; a holds thickness for surfaces and cross-section area for supports.
		/// </summary>
		private class MatInfo
		{
			public int id;
			public string name = "";
			public string matType = "";
			// Flaeche
			public double a;
			public double emod;
			public double alphat;
			public double ro;
			public double q;
			public string beton = "";
		}

		private List<MatInfo> matList = new List<MatInfo>();	// enthaelt erst Flaechen, dann Staebe

		// lauter Vielfache von 10 kN/m³:
		double bulkDensityFactor = 101.9367991845056;

		public InfoCadMatInfo()
		{
		}

		/// <summary>
		/// Needs building to have been set by FillMatInfo. Returns the cached id when the element's
		/// material was already seen for that part kind; otherwise it appends a new MatInfo and
		/// returns its fresh id. Any failed lookup or cast makes it return 0.
		/// </summary>
		public int GetMatId(GenerateMesh.Element ele)
		{
			try
			{
				MType em = null;

				if (ele.partOf == GenerateMesh.PartOf.Slab)
				{
					em = building.floors[ele.floorNr].slab.Material;
					if (!slabMats.ContainsKey(em.Id))
					{
						matId++;
						MatInfo m = new MatInfo();
						m.id = matId;
						m.matType = "Fläche";
						m.name = em.Name;
						// Thickness is divided by 1000 overall, so a thickness of 240 becomes
						// 0.24.
						m.a = (em as MaterialSlab).Thickness / 10.0 / 100.0;
						// The E-modulus is multiplied by 1000, so 30000 becomes 30000000.
						m.emod = (double)em[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000.0;
						m.alphat = (double)em[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						m.q = (double)em[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						// The density is divided by the fixed bulkDensityFactor rather than stored
						// as read.
						m.ro = (double)em[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
						// beton stays empty unless the material is the concrete subtype.
						if (em is MaterialSlabConcrete)
							m.beton = Concrete.ConcreteTypeNames[(int)(em as MaterialSlabConcrete).ConcreteType];
						matList.Add(m);
						slabMats.Add(em.Id, matId);
						return matId;
					}
					else
						return slabMats[em.Id];
				}
				else if (ele.partOf == GenerateMesh.PartOf.Roof)
				{
					// Roof elements also read the floor's slab material, but they are keyed in
					// roofMats and cast as MaterialRoofConcrete.
					em = building.floors[ele.floorNr].slab.Material;
					if (!roofMats.ContainsKey(em.Id))
					{
						matId++;
						MatInfo m = new MatInfo();
						m.id = matId;
						m.matType = "Fläche";
						m.name = em.Name;
						m.a = (em as MaterialRoofConcrete).Thickness / 10.0 / 100.0;
						m.emod = (double)em[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000.0;
						m.alphat = (double)em[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						m.q = (double)em[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						m.ro = (double)em[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
						if (em is MaterialRoofConcrete)
							m.beton = Concrete.ConcreteTypeNames[(int)(em as MaterialRoofConcrete).ConcreteType];
						matList.Add(m);
						roofMats.Add(em.Id, matId);
						return matId;
					}
					else
						return roofMats[em.Id];
				}
				else if (ele.partOf == GenerateMesh.PartOf.Wall)
				{
					em = building.floors[ele.floorNr].walls[ele.wallNr].Material;
					if (!wallMats.ContainsKey(em.Id))
					{
						matId++;
						MatInfo m = new MatInfo();
						m.id = matId;
						m.matType = "Fläche";
						m.name = em.Name;
						// For walls, a comes from the wall width, with the same divide-by-1000 as
						// slab thickness.
						m.a = (em as MaterialWall).Width / 10.0 / 100.0;
						m.emod = (double)em[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000.0;
						m.alphat = (double)em[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						m.q = (double)em[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						m.ro = (double)em[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
						if (em is MaterialWallConcrete)
							m.beton = Concrete.ConcreteTypeNames[(int)(em as MaterialWallConcrete).ConcreteType];
						matList.Add(m);
						wallMats.Add(em.Id, matId);
						return matId;
					}
					else
						return wallMats[em.Id];
				}
				else if (ele.partOf == GenerateMesh.PartOf.Support)
				{
					em = building.floors[ele.floorNr].supports[ele.supportNr].Material;
					if (!supMats.ContainsKey(em.Id))
					{
						matId++;
						MatInfo m = new MatInfo();
						m.id = matId;
						m.matType = "Stab";
						m.name = em.Name;
						// For example, an area of 40000 becomes 0.04.
						m.a = (em as MaterialSupport).Area / 1000000.0;
						m.emod = (double)em[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] * 1000.0;
						m.alphat = (double)em[Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff];
						m.q = (double)em[Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl];
						m.ro = (double)em[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] / bulkDensityFactor;
						if (em is MaterialSupportConcrete)
							m.beton = Concrete.ConcreteTypeNames[(int)(em as MaterialSupportConcrete).ConcreteType];
						matList.Add(m);
						supMats.Add(em.Id, matId);
						return matId;
					}
					else
						return supMats[em.Id];
				}

				// Any other part kind maps to id 1 and adds no table row.
				return 1;
			}
			catch (Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// MatInfo fuer InfoCad aufstellen.
		/// </summary>
		public void FillMatInfo(BuildingDINfe building)
		{
			try
			{

				this.building = building;

				// Resetting the counter and all maps lets repeated calls rebuild the table from
				// scratch, with ids starting again at 1.
				matId = 0;
				matList.Clear();
				slabMats.Clear();
				roofMats.Clear();
				wallMats.Clear();
				supMats.Clear();
				joistMats.Clear();
		
				// The return values are ignored, since these calls only fill the maps and matList.
				foreach (GenerateMesh.Element ele in building.gm.elementList)
				{
					GetMatId(ele);
				}
			}
			catch (Exception)
			{}
		}

		/// <summary>
		/// Counts the distinct support materials, which are the rows with matType "Stab".
		/// </summary>
		public int StabCount
		{
			get { return supMats.Count; }
		}

		/// <summary>
		/// Every row that is not a support row is counted as a surface row.
		/// </summary>
		public int FlaecheCount
		{
			get { return matList.Count - StabCount; }
		}

		public int TotalCount
		{
			get { return matList.Count; }
		}

		/// <summary>
		/// Skips the first FlaecheCount rows, relying on the ordering stated at matList so that nr
		/// 0 is the first support row. An out-of-range nr returns an empty string.
		/// </summary>
		public string StabName(int nr)
		{
			try
			{
				return matList[nr + FlaecheCount].name;
			}
			catch(Exception)
			{ return ""; }
		}

		/// <summary>
		/// nr is a direct matList index, and an out-of-range value returns an empty string.
		/// </summary>
		public string FlaecheName(int nr)
		{
			try
			{
				return matList[nr].name;
			}
			catch(Exception)
			{ return ""; }
		}
	}

	public class InfoCad
	{
		/// <summary>
		/// Opened by Init and closed by CreateFile; while it is null, CreateFile writes nothing.
		/// </summary>
		protected BinaryWriter bw = null;

		protected BuildingDINfe building;
		/// <summary>
		/// A running block counter that starts at 1 and is passed by ref through each block's
		/// CreateBlock.
		/// </summary>
		protected int startBlock;

		protected InfoCadMatInfo matInfo;

		public InfoCad()
		{
		}

		/// <summary>
		/// InfoCad-Datei anlegen.
		/// </summary>
		public bool Init(string path, BuildingDINfe building)
		{
			// Returns false without creating a file when building is null. On any failure it
			// closes whatever was opened and leaves bw null, so CreateFile returns early.
			FileStream fs = null;
			try
			{
				this.building = building;

				if (this.building == null)
					return false;

				// FileMode.Create overwrites an existing file at path.
				fs = new FileStream(path, FileMode.Create, FileAccess.Write);
				// The ASCII encoding governs how strings written through bw are encoded.
				bw = new BinaryWriter(fs, Encoding.ASCII);

				startBlock = 1;

				matInfo = new InfoCadMatInfo();
				// The table comes from the real building's mesh, so blocks handed matInfo see the
				// real materials even when they are given the separate mesh built in CreateFile.
				matInfo.FillMatInfo(building);

				return true;
			}
			catch (Exception)
			{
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
		/// Datei schreiben.
		/// </summary>
		public void CreateFile()
		{
			try
			{
				// Builds a separate building whose mesh has two square rings of four nodes, one at
				// z 0 and one at z -10, each referenced by one element.
				BuildingDINfe _infoCadBuilding = new BuildingDINfe();
				_infoCadBuilding.gm = new GenerateMesh();
				GenerateMesh.Node n;
				// zwei Dreiecke erstellen: erst Knoten:
				n = new GenerateMesh.Node();
				n.newNumber = 0;
				n.x = 0.0;
				n.y = 0.0;
				n.z = 0.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 1;
				n.x = 10.0;
				n.y = 0.0;
				n.z = 0.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 2;
				n.x = 10.0;
				n.y = 10.0;
				n.z = 0.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 3;
				n.x = 0.0;
				n.y = 10.0;
				n.z = 0.0;
				_infoCadBuilding.gm.nodeList.Add(n);

				n = new GenerateMesh.Node();
				n.newNumber = 4;
				n.x = 0.0;
				n.y = 0.0;
				n.z = -10.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 5;
				n.x = 10.0;
				n.y = 0.0;
				n.z = -10.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 6;
				n.x = 10.0;
				n.y = 10.0;
				n.z = -10.0;
				_infoCadBuilding.gm.nodeList.Add(n);
				n = new GenerateMesh.Node();
				n.newNumber = 7;
				n.x = 0.0;
				n.y = 10.0;
				n.z = -10.0;
				_infoCadBuilding.gm.nodeList.Add(n);

				GenerateMesh.Element el = new GenerateMesh.Element();
				el.new_number = 0;	// keine Referenz auf building!
				el.newNode1 = 0;
				el.newNode2 = 1;
				el.newNode3 = 2;
				el.newNode4 = 3;
				el.floorNr = 0;
				el.eleType = GenerateMesh.ElementType.Triangle;
				el.partOf = GenerateMesh.PartOf.Roof;
				_infoCadBuilding.gm.elementList.Add(el);

				el = new GenerateMesh.Element();
				el.new_number = 1;	// keine Referenz auf building!
				el.newNode1 = 4;
				el.newNode2 = 5;
				el.newNode3 = 6;
				el.newNode4 = 7;
				el.floorNr = 0;
				el.eleType = GenerateMesh.ElementType.Triangle;
				el.partOf = GenerateMesh.PartOf.Roof;
				_infoCadBuilding.gm.elementList.Add(el);

				// notwendig bei ElementeBlock:
				_infoCadBuilding.floors = building.floors;

				// Init must have succeeded; otherwise this returns without writing anything.
				if (bw == null)
					return;

				// Every block runs CreateBlock first and receives startBlock by ref, so it can
				// advance the counter for the next block. Only after the whole layout is set are
				// the WriteData calls made, in the same order.
				HeaderBlock headerBlock = new HeaderBlock(_infoCadBuilding, bw);
				headerBlock.CreateBlock(ref startBlock);

				QuerSwBlock querSwBlock = new QuerSwBlock(_infoCadBuilding, bw, matInfo);
				querSwBlock.CreateBlock(ref startBlock);

				QuGuidBlock quguidBlock = new QuGuidBlock(_infoCadBuilding, bw, matInfo);
				quguidBlock.CreateBlock(ref startBlock);

				IniBlock iniBlock = new IniBlock(_infoCadBuilding, bw);
				iniBlock.CreateBlock(ref startBlock);

				LayerBlock layerBlock = new LayerBlock(_infoCadBuilding, bw);
				layerBlock.CreateBlock(ref startBlock);

				TeilsichtenBlock teilsichtenBlock = new TeilsichtenBlock(_infoCadBuilding, bw);
				teilsichtenBlock.CreateBlock(ref startBlock);

				// SystemArBlock is the one block given the real building rather than the separate
				// mesh.
				SystemArBlock systemArBlock = new SystemArBlock(building, bw, matInfo);
				systemArBlock.CreateBlock(ref startBlock);

				MatBlock matBlock = new MatBlock(_infoCadBuilding, bw, matInfo);
				matBlock.CreateBlock(ref startBlock);

				Mat2Block mat2Block = new Mat2Block(_infoCadBuilding, bw, matInfo);
				mat2Block.CreateBlock(ref startBlock);

				ElementeBlock elementeBlock = new ElementeBlock(_infoCadBuilding, bw, matInfo);
				elementeBlock.CreateBlock(ref startBlock);

				headerBlock.WriteData();

				querSwBlock.WriteData();
				quguidBlock.WriteData();
				iniBlock.WriteData();
				layerBlock.WriteData();
				teilsichtenBlock.WriteData();
				systemArBlock.WriteData();
				matBlock.WriteData();
				mat2Block.WriteData();
				elementeBlock.WriteData();
				
				// Closing the writer also closes the underlying FileStream.
				bw.Close();
			}
			catch (Exception ex)
			{
				try
				{
					// On failure the partly written file is closed and deleted before the message
					// is shown. If bw is already null, the inner catch swallows the resulting
					// error.
					string fileName = (bw.BaseStream as FileStream).Name;
					bw.Close();
					bw = null;
					File.Delete(fileName);
				}
				catch (Exception)
				{}
				MessageBox.Show(ex.Message);
			}
		}
	}
}
