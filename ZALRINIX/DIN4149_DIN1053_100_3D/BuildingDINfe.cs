/*
 * Extends the DIN comp building with finite-element settings: mesh grid, wall length limit,
 * coupling modes, eigenmode and control-frequency counts, and torsion and eccentricity flags. It
 * stores these in the building file after the base record and adds plausibility checks. Save and
 * Load call the base first and then handle a versioned block: an Int32 version, the settings, then
 * one record per slab, per wall and per joist, each group walking all floors in list order. Load
 * must read the groups in the order Save wrote them, so the version number picks the layout. The
 * plausibility entry points run every check and merge the states with Building.maxStatus,
 * appending messages to one string.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class BuildingDINfe : BuildingDINcomp_base
	{
		/// <summary>
		/// Version number written at the head of this class's block when the building file is saved
		/// at Building.baseFileVersion; Load understands 1 to 9, so raising it needs a matching
		/// Load branch.
		/// </summary>
		protected int fileVersion = 9;
		protected bool _movePoints;
		protected int _netWidth;
		protected int _maxWallLength;
		protected int _wallCouplingMode;
		protected int _slabCouplingMode;
		protected bool _randomTorsion;
		protected int _numberOfEigenmodes;
		protected int _lcCombMode;
		protected int _numberOfControlFreq;
		protected int _srssComb;
		protected bool _excentricityStatic;

		public GenerateMesh gm;
		public PrepareMesh pm;
		public MeshResults mr;    //contains the results
		public MeshEvidence me;   //contains the entire evidence

		/// <summary>
		/// Defaults for new buildings and for any setting an older file version lacks. For example,
		/// a version 1 file keeps these coupling modes, 12 eigenmodes and 8 control frequencies,
		/// because it stores only the first three settings.
		/// </summary>
		public BuildingDINfe() : base("DIN4149_fe")
		{
			_movePoints = false;
			_netWidth = 10;
			_maxWallLength = 50;

			_wallCouplingMode = 2;
			_slabCouplingMode = 1;
			_randomTorsion = true;
			_numberOfEigenmodes = 12;
			_numberOfControlFreq = 8;
			_lcCombMode = 0;
			_srssComb = 0;
			_excentricityStatic = true;
		}

		public bool movePoints
		{
			get
			{
				return _movePoints;
			}
			set
			{
				_movePoints = value;
			}
		}

		public int netWidth
		{
			get { return _netWidth; }
			set { _netWidth = value; }
		}

		public int maxWallLength
		{
			get { return _maxWallLength; }
			// Values above 200 are clamped on every set, including when Load assigns a stored
			// value, so 250 read from a file becomes 200; there is no lower bound.
			set
			{
				_maxWallLength = value;
				if (_maxWallLength > 200)
				{
					_maxWallLength = 200;
				}
			}
		}

		public int wallCouplingMode
		{
			get { return _wallCouplingMode; }
			set { _wallCouplingMode = value; }
		}

		public int slabCouplingMode
		{
			get { return _slabCouplingMode; }
			set { _slabCouplingMode = value; }
		}

		public bool randomTorsion
		{
			get { return _randomTorsion; }
			set { _randomTorsion = value; }
		}

		public int numberOfEigenmodes
		{
			get { return _numberOfEigenmodes; }
			set { _numberOfEigenmodes = value; }
		}

		public int lcCombMode
		{
			get { return _lcCombMode; }
			set { _lcCombMode = value; }
		}

		public int numberOfControlFreq
		{
			get { return _numberOfControlFreq; }
			set { _numberOfControlFreq = value; }
		}

		public int srssComb
		{
			get { return _srssComb; }
			set { _srssComb = value; }
		}

		public bool excentricityStatic
		{
			get { return _excentricityStatic; }
			set { _excentricityStatic = value; }
		}

		/// <summary>
		/// Returns false if the base record fails, if a slab, wall or joist record fails, or if an
		/// exception is thrown. For a bdFileVersion other than the two handled here, only the base
		/// record is written and true is returned.
		/// </summary>
		override public bool Save(FileStream outStream, int bdFileVersion)
		{
			if (base.Save(outStream, bdFileVersion))
			{
				// Wraps the same stream the base just wrote to, so this block follows the base
				// record directly; closing this writer on an error path also closes outStream.
				BinaryWriter outfile = new BinaryWriter(outStream, Encoding.Unicode);
				try
				{
					// Current layout: version, ten settings, then slab, wall and joist records.
					if (bdFileVersion == Building.baseFileVersion)
					{
						outfile.Write(fileVersion);

						outfile.Write(movePoints);
						outfile.Write(netWidth);
						outfile.Write(maxWallLength);

						outfile.Write(wallCouplingMode);
						outfile.Write(slabCouplingMode);
						outfile.Write(randomTorsion);
						outfile.Write(numberOfEigenmodes);
						outfile.Write(lcCombMode);
						outfile.Write(numberOfControlFreq);

						outfile.Write(excentricityStatic);

						// slabs
						foreach (Floor f in floors)
						{
							// NormVals that is null or of another type is replaced by fresh
							// default data, so the cast below succeeds; previous data of another
							// type is discarded and defaults are saved in its place.
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!(f.slab.NormVals is BuildingDINcomp_base.DIN4149_3D_SlabData))
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							// A failing record save stops the building save at once without
							// writing further records.
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Save(outStream))
							{
								if (outfile != null)
								{
									outfile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								// Same replacement rule as for slabs. The object saved is always
								// the nested wall data class below, so its Save override runs even
								// though the cast is to the base wall type.
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!(w.NormVals is DIN4149_DIN1053_100_3D_WallData))
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).Save(outStream))
								{
									if (outfile != null)
									{
										outfile.Close();
									}
									return false;
								}
							}
						}

						// joists
						foreach (Floor f in floors)
						{
							// Joist records are written only in this layout; each one is two
							// doubles and two Int32 values.
							foreach (Joist j in f.joists)
							{
								if (j.NormVals == null)
								{
									j.NormVals = new DIN4149_DIN1053_100_3D_JoistData();
								}
								if (!(j.NormVals is DIN4149_DIN1053_100_3D_JoistData))
								{
									j.NormVals = new DIN4149_DIN1053_100_3D_JoistData();
								}
								if (!((DIN4149_DIN1053_100_3D_JoistData)j.NormVals).Save(outStream))

								{
									if (outfile != null)
									{
										outfile.Close();
									}
									return false;
								}
							}
						}
					}
					else if (bdFileVersion == 11)
					{
						// Layout for bdFileVersion 11, tagged as version 8 so Load reads it with
						// its version 8 branch, which expects the same settings and slab and wall
						// records but no joists.
						outfile.Write(8);

						outfile.Write(movePoints);
						outfile.Write(netWidth);
						outfile.Write(maxWallLength);

						outfile.Write(wallCouplingMode);
						outfile.Write(slabCouplingMode);
						outfile.Write(randomTorsion);
						outfile.Write(numberOfEigenmodes);
						outfile.Write(lcCombMode);
						outfile.Write(numberOfControlFreq);

						outfile.Write(excentricityStatic);

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!(f.slab.NormVals is BuildingDINcomp_base.DIN4149_3D_SlabData))
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Save(outStream))
							{
								if (outfile != null)
								{
									outfile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!(w.NormVals is DIN4149_DIN1053_100_3D_WallData))
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!((BuildingDINcomp_base.DINcomp_base_WallData)w.NormVals).Save(outStream))
								{
									if (outfile != null)
									{
										outfile.Close();
									}
									return false;
								}
							}
						}
					}
				}
				catch (Exception e)
				{
					// Any I/O or cast exception is shown to the user and reported as failure.
					if (outfile != null)
					{
						outfile.Close();
					}
					XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gives every slab and wall without NormVals a default data object, for layouts that
		/// stored no such record. Joists are not touched, and existing data of another type is left
		/// as it is.
		/// </summary>
		private void CheckForObjects()
		{
			foreach (Floor f in floors)	//first check the floor contents
			{
				if (f.slab.NormVals == null)
				{
					f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
				}
				foreach (Wall w in f.walls)
				{
					if (w.NormVals == null)
					{
						w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
					}
				}
			}
		}

		/// <summary>
		/// Shows an information message with netWidth when movePoints is set; any exception from
		/// showing it is swallowed so the message never makes the load fail.
		/// </summary>
		private void SystemOptimizeMessage()
		{
			try
			{
				if (movePoints)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(
						string.Format(Properties.Text_DIN4149_fe.BuildingLoadMsg_PunkteAufRaster_in_Systemoptimierung, netWidth),
						Properties.Text_DIN4149_fe.BuildingLoadMsgHeader_PunkteAufRaster_in_Systemoptimierung,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Reads the base record, then this class's block, choosing the layout by its leading Int32
		/// version. Returns false after closing the reader if the base fails, a record fails, the
		/// version is unknown or an exception occurs.
		/// </summary>
		override public bool Load(FileStream inStream)
		{
			int loadVersion = 0;
			// This first reader exists only so the error paths have something to close if
			// base.Load fails or throws; the reader used for the block is created after the base
			// has consumed its part.
			BinaryReader infile = new BinaryReader(inStream, Encoding.Unicode);
			try
			{
				if (base.Load(inStream))
				{
					infile = new BinaryReader(inStream, Encoding.Unicode);
					loadVersion = infile.ReadInt32();
					// Version 1 holds three settings only; the other settings keep their
					// constructor defaults, and slabs and walls get default data afterwards.
					if (loadVersion == 1)
					{
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						CheckForObjects();
						SystemOptimizeMessage();
						return true;
					}
					else if (loadVersion == 2)
					{
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						// Read only to move past its byte so the slab records line up; the value
						// is not used.
						bool shearLag2D = infile.ReadBoolean();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							// The cast assumes NormVals is slab data; any other type throws and
							// ends in the catch below.
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						CheckForObjects();
						SystemOptimizeMessage();
						return true;
					}
					else if (loadVersion == 3)
					{
						// Version 3 adds the coupling modes, torsion flag and eigenmode and
						// control-frequency counts before the unused flag.
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						wallCouplingMode = infile.ReadInt32();
						slabCouplingMode = infile.ReadInt32();
						randomTorsion = infile.ReadBoolean();
						numberOfEigenmodes = infile.ReadInt32();
						lcCombMode = infile.ReadInt32();
						numberOfControlFreq = infile.ReadInt32();

						bool shearLag2D = infile.ReadBoolean();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						CheckForObjects();
						SystemOptimizeMessage();
						return true;
					}
					else if (loadVersion == 4)
					{
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						wallCouplingMode = infile.ReadInt32();
						slabCouplingMode = infile.ReadInt32();
						randomTorsion = infile.ReadBoolean();
						numberOfEigenmodes = infile.ReadInt32();
						lcCombMode = infile.ReadInt32();
						// From version 4 on, any stored lcCombMode is reset to 0 on load, so a
						// stored 1 comes back as 0.
						if (lcCombMode != 0)
						{
							lcCombMode = 0;
						}
						numberOfControlFreq = infile.ReadInt32();

						bool shearLag2D = infile.ReadBoolean();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								// Version 4 wall records are read with the single-argument Load,
								// not the versioned Load defined in the nested class below.
								if (!((DIN4149_DIN1053_100_3D_WallData)w.NormVals).Load(inStream))
								{
									if (infile != null)
									{
										infile.Close();
									}
									return false;
								}
							}
						}


						// Unlike versions 1 to 3, CheckForObjects is not called here, since every
						// slab and wall has just been given data.
						SystemOptimizeMessage();
						return true;

					}
					else if (loadVersion == 5 || loadVersion == 6 || loadVersion == 7)
					{
						// Versions 5 to 7 drop the unused flag. The nested wall data Load reads
						// only its base fields for 5 and 6, and also the angle and covers for 7.
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						wallCouplingMode = infile.ReadInt32();
						slabCouplingMode = infile.ReadInt32();
						randomTorsion = infile.ReadBoolean();
						numberOfEigenmodes = infile.ReadInt32();
						lcCombMode = infile.ReadInt32();
						if (lcCombMode != 0)
						{
							lcCombMode = 0;
						}
						numberOfControlFreq = infile.ReadInt32();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!((DIN4149_DIN1053_100_3D_WallData)w.NormVals).Load(inStream, loadVersion))
								{
									if (infile != null)
									{
										infile.Close();
									}
									return false;
								}
							}
						}

						SystemOptimizeMessage();
						return true;

					}
					else if (loadVersion == 8)
					{
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						wallCouplingMode = infile.ReadInt32();
						slabCouplingMode = infile.ReadInt32();
						randomTorsion = infile.ReadBoolean();
						numberOfEigenmodes = infile.ReadInt32();
						lcCombMode = infile.ReadInt32();
						if (lcCombMode != 0)
						{
							lcCombMode = 0;
						}
						numberOfControlFreq = infile.ReadInt32();

						// Version 8 adds excentricityStatic after the control-frequency count;
						// this is also the layout Save writes for bdFileVersion 11.
						excentricityStatic = infile.ReadBoolean();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!((DIN4149_DIN1053_100_3D_WallData)w.NormVals).Load(inStream, loadVersion))
								{
									if (infile != null)
									{
										infile.Close();
									}
									return false;
								}
							}
						}

						SystemOptimizeMessage();
						return true;

					}
					else if (loadVersion == 9)
					{
						// Version 9 is what Save writes at the base file version and is the only
						// layout with joist records.
						movePoints = infile.ReadBoolean();
						netWidth = infile.ReadInt32();
						maxWallLength = infile.ReadInt32();

						wallCouplingMode = infile.ReadInt32();
						slabCouplingMode = infile.ReadInt32();
						randomTorsion = infile.ReadBoolean();
						numberOfEigenmodes = infile.ReadInt32();
						lcCombMode = infile.ReadInt32();
						if (lcCombMode != 0)
						{
							lcCombMode = 0;
						}
						numberOfControlFreq = infile.ReadInt32();

						excentricityStatic = infile.ReadBoolean();

						// slabs
						foreach (Floor f in floors)
						{
							if (f.slab.NormVals == null)
							{
								f.slab.NormVals = new BuildingDINcomp_base.DIN4149_3D_SlabData();
							}
							if (!((BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals).Load(inStream, loadVersion))
							{
								if (infile != null)
								{
									infile.Close();
								}
								return false;
							}
						}

						// walls
						foreach (Floor f in floors)
						{
							foreach (Wall w in f.walls)
							{
								if (w.NormVals == null)
								{
									w.NormVals = new DIN4149_DIN1053_100_3D_WallData();
								}
								if (!((DIN4149_DIN1053_100_3D_WallData)w.NormVals).Load(inStream, loadVersion))
								{
									if (infile != null)
									{
										infile.Close();
									}
									return false;
								}
							}
						}

						// joists
						foreach (Floor f in floors)
						{
							// Joist records follow all wall records, mirroring the write order;
							// the cast throws if NormVals is of another type.
							foreach (Joist wj in f.joists)
							{
								if (wj.NormVals == null)
								{
									wj.NormVals = new DIN4149_DIN1053_100_3D_JoistData();
								}
								if (!((DIN4149_DIN1053_100_3D_JoistData)wj.NormVals).Load(inStream, loadVersion))
								{
									if (infile != null)
									{
										infile.Close();
									}
									return false;
								}
							}
						}

						// No optimisation message is shown for version 9.
						return true;
					}
					else
					{
						// Any other version, e.g. 0 or 10, cannot be parsed, so the user is told
						// the file is unreadable.
						infile.Close();
						DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_Common.ErrorMsg_Building_File_Not_Readable, Properties.Text_Common.ErrorMsgHeader_Building_File_Not_Readable, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return false;
					}
				}
				else
				{
					if (infile != null)
					{
						infile.Close();
					}
					return false;
				}
			}
			catch (Exception e)
			{
				if (infile != null)
				{
					infile.Close();
				}
				XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Checks floors in list order, only the first when SingleFloorPlan is set, and stops at
		/// the first floor lower than 100, appending one message with its 1-based number. For
		/// example, heights 280, 90 and 50 report only floor 2.
		/// </summary>
		public Building.PlausibilityState CheckFloorHeight(ref string s)
		{
			int floorCount = floors.Count;

			if (SingleFloorPlan)
			{
				floorCount = 1;
			}

			for (int i = 0; i < floorCount; i++)
			{
				if (floors[i].Height < 100)
				{
					s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Height_less_100, (i + 1));
					return Building.PlausibilityState.implausible;
				}
			}

			return Building.PlausibilityState.plausible;
		}

		/// <summary>
		/// Unlike the height check, this one keeps going and appends a message for every wall
		/// shorter than 50, with 1-based wall and floor numbers, then one suffix. Short walls give
		/// a warning, not a hard failure.
		/// </summary>
		public Building.PlausibilityState CheckWallLengths(ref string s)
		{
			bool retval = false;
			int floorCount = floors.Count;

			if (SingleFloorPlan)
			{
				floorCount = 1;
			}

			for (int i = 0; i < floorCount; i++)
			{
				for (int j = 0; j < floors[i].walls.Count; j++)
				{
					if (floors[i].walls[j].Length < 50)
					{
						retval = true;
						s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_WallInFloor_shorter50cm, (j + 1), (i + 1));
					}
				}
			}
			if (retval)
			{
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_Suffix_WallsShorter50cm;
				return Building.PlausibilityState.implausibleWarning;
			}
			return Building.PlausibilityState.plausible;
		}

		/// <summary>
		/// Checks slab reinforcement input on floors whose slab has both a material and data. The
		/// angle must lie in 0 to 360 and each of the four covers in 0 to half the slab thickness.
		/// For example, thickness 25 gives a limit of 12.5, so a cover of 13 is reported. Every
		/// breach appends a message, and any breach makes the result implausible.
		/// </summary>
		public Building.PlausibilityState CheckDimensioningInput(ref string s)
		{
			try
			{
				bool retval = false;
				// With a single floor plan, only the first floor and, when there is more than one
				// floor, the last floor are checked.
				if (SingleFloorPlan)
				{
					Floor f = floors[0];

					if (f.slab.Material != null)
					{
						if (f.slab.NormVals != null)
						{
							BuildingDINcomp_base.DIN4149_3D_SlabData fNormVals = (BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals;

							// The integer thickness is divided by 2.0 so odd thicknesses keep
							// their half: 25 gives 12.5 rather than 12.
							int hd = f.slab.Material.Thickness;
							if (fNormVals.Angle < 0 || fNormVals.Angle > 360)
							{
								s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
								retval = true;
							}
							if (fNormVals.D1 < 0 || fNormVals.D1 > hd / 2.0)
							{
								retval = true;
								s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, hd / 2.0);
							}
							if (fNormVals.D1s < 0 || fNormVals.D1s > hd / 2.0)
							{
								retval = true;
								s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, hd / 2.0);
							}
							if (fNormVals.D2 < 0 || fNormVals.D2 > hd / 2.0)
							{
								retval = true;
								s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, hd / 2.0);
							}
							if (fNormVals.D2s < 0 || fNormVals.D2s > hd / 2.0)
							{
								retval = true;
								s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, hd / 2.0);
							}
						} //if (f.NormVals != null)
					} //if (f.Material != null)
					int fc = floors.Count;
					if (fc > 1)
					{
						f = floors[fc - 1];

						if (f.slab.Material != null)
						{
							if (f.slab.NormVals != null)
							{
								BuildingDINcomp_base.DIN4149_3D_SlabData fNormVals = (BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals;

								int hd = f.slab.Material.Thickness;
								if (fNormVals.Angle < 0 || fNormVals.Angle > 360)
								{
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
									retval = true;
								}
								if (fNormVals.D1 < 0 || fNormVals.D1 > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D1s < 0 || fNormVals.D1s > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D2 < 0 || fNormVals.D2 > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D2s < 0 || fNormVals.D2s > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, hd / 2.0);
								}
							} //if (f.NormVals != null)
						} //if (f.Material != null)
					} //if (fc > 1)
				} //if (SingleFloorPlan)
				else
				{
					foreach (Floor f in floors)
					{
						if (f.slab.Material != null)
						{
							if (f.slab.NormVals != null)
							{
								// A cast failure for data of another type lands in the catch,
								// which reports the dimensioning values as unusable.
								BuildingDINcomp_base.DIN4149_3D_SlabData fNormVals = (BuildingDINcomp_base.DIN4149_3D_SlabData)f.slab.NormVals;

								int hd = f.slab.Material.Thickness;
								if (fNormVals.Angle < 0 || fNormVals.Angle > 360)
								{
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Winkel_Bewehrung_0_360, floors.IndexOf(f) + 1);
									retval = true;
								}
								if (fNormVals.D1 < 0 || fNormVals.D1 > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D1s < 0 || fNormVals.D1s > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d1s, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D2 < 0 || fNormVals.D2 > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2, floors.IndexOf(f) + 1, hd / 2.0);
								}
								if (fNormVals.D2s < 0 || fNormVals.D2s > hd / 2.0)
								{
									retval = true;
									s += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_Betondeckung_Grenzen_d2s, floors.IndexOf(f) + 1, hd / 2.0);
								}
							} //if (f.NormVals != null)
						} //if (f.Material != null)
					} //foreach
				}//else
				if (retval)
				{
					return Building.PlausibilityState.implausible;
				}
				return Building.PlausibilityState.plausible;
			} //try
			catch (Exception)
			{
				// Any exception, such as a failed cast, becomes one message and an implausible
				// result instead of propagating.
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_Exception_Bemessungswerte;
				return Building.PlausibilityState.implausible;
			}
		}

		/// <summary>
		/// Warns when a floor has no wall in x or in y direction. NormalAngle is read in radians,
		/// turned into degrees and shifted by 90. A normal at 90° gives 0 and counts as an x wall;
		/// a normal at 0° or 180° gives -90 or 90 and counts as a y wall. Any other direction, such
		/// as 45°, counts for both.
		/// </summary>
		protected Building.PlausibilityState checkWallDirections(ref string s)
		{
			// Tolerance in degrees on each side of the exact axis direction; the comparisons are
			// strict.
			double deviationAngle = 1; //degree
			int floorCount = floors.Count;
			if (SingleFloorPlan)
			{
				floorCount = 1;
			}

			// Messages are gathered first so the prefix is added once, and only if some floor
			// lacks a direction.
			string s2 = "";
			for (int i = 0; i < floorCount; i++)
			{
				int xCounter = 0;
				int yCounter = 0;
				foreach (Wall w in floors[i].walls)
				{
					double x = w.NormalAngle * 180 / Math.PI;
					x -= 90;
					if (x > -deviationAngle && x < deviationAngle)
					{
						xCounter++;
						continue;
					}
					if ((x - 90 > -deviationAngle && x - 90 < deviationAngle) || (x + 90 > -deviationAngle && x + 90 < deviationAngle))
					{
						yCounter++;
						continue;
					}
					//diagonal walls are added to x and y
					xCounter++;
					yCounter++;
				}
				// A floor with no walls at all gets both messages.
				if (xCounter == 0)
				{
					s2 += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_KeineWaendeInXY_Richtung, (i + 1), "x");
				}
				if (yCounter == 0)
				{
					s2 += string.Format(Properties.Text_DIN4149_fe.PlausibilityMsg_KeineWaendeInXY_Richtung, (i + 1), "y");
				}
			}
			if (s2 != "")
			{
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_Prefix_KeineWaendeInXY_Richtung;
				s += s2;
				return Building.PlausibilityState.implausibleWarning;
			}

			return Building.PlausibilityState.plausible;
		}

		/// <summary>
		/// Every check runs even after an implausible result, so the user sees all messages
		/// together; Building.maxStatus keeps the combined state.
		/// </summary>
		public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
		{
			Building.PlausibilityState state = base.MultiFPMode_isPlausible(ref s);
			state = Building.maxStatus(state, checkPointDistance(ref s));
			state = Building.maxStatus(state, checkNumberOfEigenmodes(ref s));
			state = Building.maxStatus(state, CheckDimensioningInput(ref s));
			state = Building.maxStatus(state, CheckWallLengths(ref s));
			state = Building.maxStatus(state, CheckFloorHeight(ref s));
			state = Building.maxStatus(state, checkWallDirections(ref s));
			state = Building.maxStatus(state, checkJoistAngles(ref s));
			state = Building.maxStatus(state, checkWallAngles(ref s));
			return state;
		}

		/// <summary>
		/// Same chain as the multi floor plan version, starting from the base class's single floor
		/// plan result.
		/// </summary>
		public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s)
		{
			Building.PlausibilityState state = base.SingleFPMode_isPlausible(ref s);
			state = Building.maxStatus(state, checkPointDistance(ref s));
			state = Building.maxStatus(state, checkNumberOfEigenmodes(ref s));
			state = Building.maxStatus(state, CheckDimensioningInput(ref s));
			state = Building.maxStatus(state, CheckWallLengths(ref s));
			state = Building.maxStatus(state, CheckFloorHeight(ref s));
			state = Building.maxStatus(state, checkWallDirections(ref s));
			state = Building.maxStatus(state, checkJoistAngles(ref s));
			state = Building.maxStatus(state, checkWallAngles(ref s));
			return state;
		}

		/// <summary>
		/// Stops at the first failing rule: at least 8 control frequencies, at least one eigenmode,
		/// and at most 300 in total. The defaults 12 and 8 give 20.
		/// </summary>
		protected Building.PlausibilityState checkNumberOfEigenmodes(ref string s)
		{
			if (numberOfControlFreq < 8)
			{
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_AnzKontrollfreqs_8;
				return Building.PlausibilityState.implausible;
			}
			if (numberOfEigenmodes < 1)
			{
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_AnzEigenformen_1;
				return Building.PlausibilityState.implausible;
			}
			if (numberOfEigenmodes + numberOfControlFreq > 300)
			{
				s += Properties.Text_DIN4149_fe.PlausibilityMsg_SummeFrequenzen_300;
				return Building.PlausibilityState.implausible;
			}
			return Building.PlausibilityState.plausible;
		}

		/// <summary>
		/// Per-wall data that adds a reinforcement angle and four integer covers to the base wall
		/// data; the wall records in the building file are written and read through this class.
		/// </summary>
		public class DIN4149_DIN1053_100_3D_WallData : BuildingDINcomp_base.DINcomp_base_WallData
		{
			protected double angle;
			protected int d1;
			protected int d2;
			protected int d1s;
			protected int d2s;

			/// <summary>
			/// Defaults: angle 0, d1 and d2 25, d1s and d2s 10. These values stay in place when an
			/// older file has no such fields.
			/// </summary>
			public DIN4149_DIN1053_100_3D_WallData() : base()
			{
				Angle = 0;
				d1 = 25;
				d2 = 25;
				d1s = 10;
				d2s = 10;
			}

			/// <summary>
			/// Copies the five fields of this class after the base constructor has handled orig.
			/// </summary>
			public DIN4149_DIN1053_100_3D_WallData(DIN4149_DIN1053_100_3D_WallData orig) : base(orig)
			{
				angle = orig.angle;
				d1 = orig.d1;
				d2 = orig.d2;
				d1s = orig.d1s;
				d2s = orig.d2s;
			}

			public double Angle { get { return angle; } set { angle = value; } }
			public int D1 { get { return d1; } set { d1 = value; } }
			public int D2 { get { return d2; } set { d2 = value; } }
			public int D1s { get { return d1s; } set { d1s = value; } }
			public int D2s { get { return d2s; } set { d2s = value; } }

			/// <summary>
			/// This function save all object of the building into a file (for saving as 3d-building file), which is spesified in the argument .
			/// </summary>
			/// <param name="outStream">The file-stream, to save the data into.</param>
			/// <returns>Indicates if the function was successful</returns>
			public override bool Save(FileStream outStream)
			{
				// Record layout: the two base values, the bracing wall count followed by that many
				// Int32 indexes, then angle as a double and the four covers as Int32. Load for
				// version 7 and later reads it back in this order.
				BinaryWriter outfile = new BinaryWriter(outStream, Encoding.Unicode);
				try
				{
					outfile.Write(_regularExcentricity);
					outfile.Write(_regularExcMiddle);
					outfile.Write(_bracingWalls.Count);
					foreach (int w in _bracingWalls)
					{
						outfile.Write(w);
					}
					outfile.Write(angle);
					outfile.Write(d1);
					outfile.Write(d2);
					outfile.Write(d1s);
					outfile.Write(d2s);
				}
				catch (Exception e)
				{
					if (outfile != null)
					{
						outfile.Close();
					}
					XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}

			/// <summary>
			/// This function tries to load the object of the building from a file (for opening a 3d-building-file), which is spesified in the argument .
			/// </summary>
			/// <param name="inStream">The file-stream, to load the data from.</param>
			/// <param name="fileversion">The version of the file being read.</param>
			/// <returns>Indicates if the function was successful</returns>
			virtual public bool Load(FileStream inStream, int fileversion)
			{
				// Versions 2 to 6 hold only the base values and bracing walls, so the angle and
				// covers keep their current values. Below version 2, nothing is read and true is
				// returned.
				BinaryReader infile = null;
				try
				{
					infile = new BinaryReader(inStream, Encoding.Unicode);
					if (fileversion >= 2 && fileversion <= 6)
					{
						_regularExcentricity = infile.ReadInt32();
						_regularExcMiddle = infile.ReadInt32();
						int nw = infile.ReadInt32();
						for (int i = 0; i < nw; i++)
						{
							_bracingWalls.Add(infile.ReadInt32());
						}
					}

					else if (fileversion >= 7)
					{
						_regularExcentricity = infile.ReadInt32();
						_regularExcMiddle = infile.ReadInt32();
						int nw = infile.ReadInt32();
						for (int i = 0; i < nw; i++)
						{
							_bracingWalls.Add(infile.ReadInt32());
						}
						angle = infile.ReadDouble();
						d1 = infile.ReadInt32();
						d2 = infile.ReadInt32();
						d1s = infile.ReadInt32();
						d2s = infile.ReadInt32();
					}
					return true;
				}
				catch (Exception e)
				{
					if (infile != null)
					{
						infile.Close();
					}
					XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
		}

		/// <summary>
		/// Per-joist data, written only in the version 9 layout. It has no base class and starts
		/// with every field zero.
		/// </summary>
		public class DIN4149_DIN1053_100_3D_JoistData
		{
			protected double lt;
			protected double lb;
			protected int bwo;
			protected int bwu;

			public DIN4149_DIN1053_100_3D_JoistData()
			{
			}

			public DIN4149_DIN1053_100_3D_JoistData(DIN4149_DIN1053_100_3D_JoistData orig)
			{
				bwo = orig.bwo;
				bwu = orig.bwu;
				lb = orig.lb;
				lt = orig.lt;
			}

			public double Lt { get { return lt; } set { lt = value; } }
			public double Lb { get { return lb; } set { lb = value; } }
			public int Bwo { get { return bwo; } set { bwo = value; } }
			public int Bwu { get { return bwu; } set { bwu = value; } }

			virtual public bool Save(FileStream outStream)
			{
				// Fixed record of 24 bytes: lt and lb as doubles, then bwo and bwu as Int32.
				BinaryWriter outfile = new BinaryWriter(outStream, Encoding.Unicode);
				try
				{
					outfile.Write(lt);
					outfile.Write(lb);
					outfile.Write(bwo);
					outfile.Write(bwu);
				}
				catch (Exception e)
				{
					if (outfile != null)
					{
						outfile.Close();
					}
					XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}

			virtual public bool Load(FileStream inStream, int fileversion)
			{
				// fileversion is not used here, because every stored joist record has the one
				// layout that Save writes.
				BinaryReader infile = null;
				try
				{
					infile = new BinaryReader(inStream, Encoding.Unicode);
					lt = infile.ReadDouble();
					lb = infile.ReadDouble();
					bwo = infile.ReadInt32();
					bwu = infile.ReadInt32();
					return true;
				}
				catch (Exception e)
				{
					// A failure is shown to the user and returned as false, which makes the
					// building Load close its reader and fail.
					if (infile != null)
					{
						infile.Close();
					}
					XtraMessageBox.Show(e.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
		}
	}
}
