using System;
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// The EasyFEM calculation driver: holds the prepared and generated mesh, the FE materials and
	/// profiles, the solver options and the state of calculation and result reading. The concrete
	/// driver (EasyFEMCalc_gallebex) overrides DoCalc and builds the system on this data.
	/// </summary>
	public class EasyFEMCalc
	{
		public delegate void MsgHandler(string msg);

		public enum CalcState { None, Ok, Error }

		public enum ReadState { None, Ok, Error }

		public enum WallMaterialType { Default, Neutral, SpringNL, SlabBeam, MakroElement, Joist, JoistConnection }

		public class material
		{
			public int Id;
			public string Name = "";
			public string m_desc = "";
			public WallMaterialType wallMaterialType = WallMaterialType.Default;
			public GenerateMesh_v2.PartOf partOf;
			public double emodul;
			public double q;
			public double ro;
			public double ro_eigenval;
			public double f_k;
			public double f_st;
			public double f_vk0;
			public double f_btcal;
			public double alpha_t;
		}

		public class profile
		{
			public WallMaterialType wallMaterialType = WallMaterialType.Default;
			public double area;
			public double I1;
			public double I2;
			public double I3;
			public double kappa_s = 1;
			public bool noPendulumSupport;
			public double wallLength;
		}

		public PrepareMesh_v2 pm;
		public GenerateMesh_v2 gm;
		public EasyFEMSharp.EasyFEMSharp easyFEM = new EasyFEMSharp.EasyFEMSharp();
		public List<material> materialList = new List<material>();
		public List<profile> profileList = new List<profile>();
		public List<int> skippedSupports = new List<int>();
		public List<KeyValuePair<long, long>> coupled_nodes = new List<KeyValuePair<long, long>>();
		public ReadResults readResults;
		public MsgHandler Message;

		public string calcPath = "";
		public int numberEigenfrequencies = 10;
		public int numberControlFrequencies = 20;
		public double massDiagReplaceValue = 0;
		public double bulkDensityFactor = 1000d / 9.81;
		public bool excentricityStatic;
		public bool randomTorsion;
		public bool withRotation;
		public bool rotationLocking;

		public CalcState calcStatus = CalcState.None;
		public ReadState readStatus = ReadState.None;

		public EasyFEMCalc()
		{
		}

		public void SetOptions(int eigenmodes, int controlFreq, bool excentricityStatic, bool randomTorsion)
		{
			this.numberEigenfrequencies = eigenmodes;
			this.numberControlFrequencies = controlFreq;
			this.excentricityStatic = excentricityStatic;
			this.randomTorsion = randomTorsion;
		}

		/// <summary>
		/// Builds and solves the system; the base driver has no system of its own.
		/// </summary>
		public virtual void DoCalc()
		{
		}

		public virtual void InitReadResults()
		{
			readStatus = ReadState.None;
			readResults = new ReadResults();
			readResults.Init(this, calcPath);
		}

		/// <summary>
		/// Couples the four wall nodes of a quad to their slab nodes (translations only).
		/// </summary>
		protected void CheckSlabCoupling(GenerateMesh_v2.Element e)
		{
			if (!e.coupleSlab)
				return;
			int[] wallNodes = { e.newNode1, e.newNode2, e.newNode3, e.newNode4 };
			int[] slabNodes = { e.n1SlabCouple, e.n2SlabCouple, e.n3SlabCouple, e.n4SlabCouple };
			for (int i = 0; i < 4; i++)
			{
				if (slabNodes[i] >= 0 && slabNodes[i] != wallNodes[i])
					AddCoupling(wallNodes[i], slabNodes[i], true, true, true, false, false, false);
			}
		}

		/// <summary>
		/// Adds a coupling of two mesh nodes (numbered as in gm, the solver counts from 1) once.
		/// </summary>
		protected void AddCoupling(long n1, long n2, bool tx, bool ty, bool tz, bool rx, bool ry, bool rz)
		{
			foreach (KeyValuePair<long, long> c in coupled_nodes)
			{
				if ((c.Key == n1 && c.Value == n2) || (c.Key == n2 && c.Value == n1))
					return;
			}
			coupled_nodes.Add(new KeyValuePair<long, long>(n1, n2));
			easyFEM.AddCoupling(n1 + 1, n2 + 1, tx, ty, tz, rx, ry, rz);
		}

		/// <summary>
		/// Registers the wall integration objects of the system.
		/// </summary>
		protected virtual void CreateIntegrateObjects()
		{
		}

		/// <summary>
		/// Registers the load cases of the system.
		/// </summary>
		protected virtual void BuildLoadcases()
		{
		}

		protected void EasyFEMMsg(string msg)
		{
			if (Message != null)
				Message(msg);
		}
	}
}
