/*
 * Building model for the constructive DIN EN 1998 German-annex check, which appends its own block
 * to the building file after the base data. Save writes format 6: a version Int32, a second Int32,
 * four regularity flags and the spectrum data. It then writes, for every wall of every floor in
 * order, a presence flag and that wall's norm data. Load reads the base part first and then
 * branches on the version Int32 to read formats 1 to 6, each ending in the same per-wall loop. The
 * floors and walls set up by base.Load therefore fix how many wall records are read. Import
 * converts wall norm values to this check's wall type, and the plausibility overrides accept only
 * the SingleFPMode path.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;

using ZALRINIX.Properties;
using ZenmeRia;

namespace ZALRINIX
{
	public class BuildingDINEN1998_konstr: BuildingDIN_EN_1998_NA_DE_base
	{
		public SimpleEvidence_v2 se;

		public BuildingDINEN1998_konstr()
			: base("DIN_EN_1998_NA_DE_konstruktiv")
		{ }

		/// <summary>
		/// After the base import, joists and slab openings are removed from every floor; any
		/// exception ends this silently, so floors after the failing one keep theirs.
		/// </summary>
		public override void InitImportBuilding()
		{
			base.InitImportBuilding();

			try
			{
				foreach(Floor floor in floors)
				{
					floor.joists.Clear();
					floor.slab.openings.Clear();
				}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Returns false before writing anything of its own if the base part fails; the layout
		/// written here must stay in step with the version-6 branch of Load, which reads the same
		/// fields in the same order.
		/// </summary>
		public override bool Save(FileStream outStream, int bdFileVersion)
		{
			if(!base.Save(outStream, bdFileVersion))
				return false;

			BinaryWriter binWriter = new BinaryWriter(outStream, System.Text.Encoding.Unicode);

			try
			{
				// write FileVersion
				binWriter.Write(dinEN_fileVersion);
				// Load reads this back into bdFileVersion directly after the version Int32.
				binWriter.Write(eqDbVersion);

				binWriter.Write(_regularHorizontal);
				binWriter.Write(_regularCompact);
				binWriter.Write(_regularDistribute);
				binWriter.Write(_regularConstantMass);

				// Layout 2 here matches LoadSpectData(binReader, 2) in the version-6 branch of
				// Load.
				if(!SaveSpectData(binWriter, 2))
					return false;

				foreach(Floor floor in floors)
				{
					foreach(Wall wall in floor.walls)
					{
						// Each wall gets one Boolean so Load can tell, wall by wall, whether a
						// data record follows; the cast throws for any other NormVals type, and
						// the catch below turns that into an error message and false.
						if(wall.NormVals != null)
						{
							binWriter.Write(true);

							if(!((DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)wall.NormVals).Save(outStream))
							{
								if(binWriter != null)
									binWriter.Close();

								return false;
							}
						}
						else
							binWriter.Write((bool)false);
					}
				}
			}
			catch(Exception e)
			{
				if(binWriter != null)
					binWriter.Close();

				XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}

			return true;
		}

		public override bool Load(FileStream inStream)
		{
			int version = 0;

			BinaryReader binReader = new BinaryReader(inStream, System.Text.Encoding.Unicode);

			try
			{
				if(!base.Load(inStream))
				{
					if(binReader != null)
						binReader.Close();

					return false;
				}

				binReader = new BinaryReader(inStream, System.Text.Encoding.Unicode);

				// This value decides the layout of everything that follows; a file written by Save
				// starts with 6 and takes the version-6 branch.
				version = binReader.ReadInt32();

				// For this value the stream is moved back 4 bytes, so the Int32 just read stays
				// unconsumed, and no norm data is read; every wall gets fresh base wall data
				// instead.
				if(1836597052 == version)
				{
					inStream.Seek(-4, SeekOrigin.Current);

					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
					}

					return true;
				}
				else if(version == 1)
				{
					// import pre v2.0 version
					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
						{
							// Version 1 has no building fields, only per-wall records in the base
							// wall format; each record is loaded into a base object and converted,
							// and walls without a record still get an empty konstr object.
							bool readNormVals = binReader.ReadBoolean();

							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();

							if(readNormVals)
							{
								DIN_EN_1998_NA_DE_DIN_1996_base_WallData normVal = new DIN_EN_1998_NA_DE_DIN_1996_base_WallData();

								if(!normVal.Load(inStream))
								{
									if(binReader != null)
										binReader.Close();

									return false;
								}

								wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData(normVal);
							}
						}
					}

					// The note about the old file format is not shown in batch mode, so no dialog
					// appears there.
					if(!Global.singleBatchMode)
						XtraMessageBox.Show(Text_DIN_EN_1998_NA_DE_common.Old_EqData_file_Msg, Text_Common.InfoMsg_Header, MessageBoxButtons.OK, MessageBoxIcon.Information);

					return true;
				}
				else if(version == 2)
				{
					// Versions 2 to 4 store these building and spectrum fields inline rather than
					// through LoadSpectData.
					int bdFileVersion = binReader.ReadInt32();

					_regularHorizontal	= binReader.ReadBoolean();
					_regularCompact		= binReader.ReadBoolean();
					_regularDistribute	= binReader.ReadBoolean();
					_regularConstantMass = binReader.ReadBoolean();
					_longVal = binReader.ReadString();
					_latVal = binReader.ReadString();
					_ugIndex = binReader.ReadInt32();
					_sapr = binReader.ReadDouble();
					_town = binReader.ReadString();
					_street = binReader.ReadString();

					SignificanceCategory = binReader.ReadInt32();
					SignificanceFactor = binReader.ReadDouble();
					UseType = binReader.ReadInt32();

					// UseType outside 0..1 is replaced by 1; for example, a stored 3 becomes 1.
					if(UseType < 0 || UseType > 1) UseType = 1;

					ViscousDamping = binReader.ReadDouble();

					_spectrum_expandedPlateau = binReader.ReadBoolean();

					// True means a custom spectrum follows as a count and then that many (newT,
					// newAmp) pairs of doubles; a count of 0 gives an empty custom list.
					if(binReader.ReadBoolean())
					{
						// Benutzerdefiniert
						_spectType = SpectType.Custom;

						// Antwortspektrum
						int iSize = binReader.ReadInt32();

						_customSpectrum = new List<SeriesPoint>();

						for(int i = 0; i < iSize; i++)
						{
							double newT = binReader.ReadDouble();
							double newAmp = binReader.ReadDouble();

							_customSpectrum.Add(new SeriesPoint(newT, newAmp));
						}
					}
					else
					{
						_spectType = SpectType.Default;
						_customSpectrum = null;
					}

					// After this loop, version 2 derives _bedrockClass and _subSoilClass from
					// _ugIndex, since these files do not store them.
					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
						{
							bool readNormVals = binReader.ReadBoolean();

							// Each wall first gets a fresh konstr object, and when the flag is set
							// its data is loaded into that same object.
							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();

							if(readNormVals)
							{
								DIN_EN_1998_NA_DE_DIN_1996_base_WallData normVal = ((DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)wall.NormVals);

								if(!normVal.Load(inStream))
								{
									if(binReader != null)
										binReader.Close();

									return false;
								}
							}
						}
					}

					// Zone nachtragen
					NormSpectDIN_EN_2020.GetBedrockSubsoilFromIndex(_ugIndex, ref _bedrockClass, ref _subSoilClass);

					return true;
				}
				else if(version == 3 || version == 4)
				{
					int bdFileVersion = binReader.ReadInt32();

					_regularHorizontal	= binReader.ReadBoolean();
					_regularCompact		= binReader.ReadBoolean();
					_regularDistribute	= binReader.ReadBoolean();
					_regularConstantMass = binReader.ReadBoolean();
					_longVal = binReader.ReadString();
					_latVal = binReader.ReadString();
					_ugIndex = binReader.ReadInt32();
					_sapr = binReader.ReadDouble();
					_town = binReader.ReadString();
					_street = binReader.ReadString();
					// Versions 3 and 4 differ from 2 by this extra _forceEq flag after _street and
					// by not deriving the bedrock and subsoil classes from _ugIndex.
					_forceEq = binReader.ReadBoolean();

					SignificanceCategory = binReader.ReadInt32();
					SignificanceFactor = binReader.ReadDouble();
					UseType = binReader.ReadInt32();

					if(UseType < 0 || UseType > 1) UseType = 1;

					ViscousDamping = binReader.ReadDouble();

					_spectrum_expandedPlateau = binReader.ReadBoolean();

					if(binReader.ReadBoolean())
					{
						// Benutzerdefiniert
						_spectType = SpectType.Custom;

						// Antwortspektrum
						int iSize = binReader.ReadInt32();

						_customSpectrum = new List<SeriesPoint>();

						for(int i = 0; i < iSize; i++)
						{
							double newT = binReader.ReadDouble();
							double newAmp = binReader.ReadDouble();

							_customSpectrum.Add(new SeriesPoint(newT, newAmp));
						}
					}
					else
					{
						_spectType = SpectType.Default;
						_customSpectrum = null;
					}

					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
						{
							bool readNormVals = binReader.ReadBoolean();

							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();

							if(readNormVals)
							{
								DIN_EN_1998_NA_DE_DIN_1996_base_WallData normVal = ((DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)wall.NormVals);

								if(!normVal.Load(inStream))
								{
									if(binReader != null)
										binReader.Close();

									return false;
								}
							}
						}
					}

					return true;
				}
				else if(version == 5)
				{
					int bdFileVersion = binReader.ReadInt32();

					_regularHorizontal	= binReader.ReadBoolean();
					_regularCompact		= binReader.ReadBoolean();
					_regularDistribute	= binReader.ReadBoolean();
					_regularConstantMass = binReader.ReadBoolean();

					// Version 5 reads the spectrum block in layout 1; version 6 uses layout 2, the
					// one Save writes.
					if(!LoadSpectData(binReader, 1))
						return false;

					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
						{
							bool readNormVals = binReader.ReadBoolean();

							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();

							if(readNormVals)
							{
								DIN_EN_1998_NA_DE_DIN_1996_base_WallData normVal = ((DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)wall.NormVals);

								if(!normVal.Load(inStream))
								{
									if(binReader != null)
										binReader.Close();

									return false;
								}
							}
						}
					}

					return true;
				}
				else if(version == 6)
				{
					int bdFileVersion = binReader.ReadInt32();

					_regularHorizontal	= binReader.ReadBoolean();
					_regularCompact		= binReader.ReadBoolean();
					_regularDistribute	= binReader.ReadBoolean();
					_regularConstantMass = binReader.ReadBoolean();

					if(!LoadSpectData(binReader, 2))
						return false;

					foreach(Floor floor in floors)
					{
						foreach(Wall wall in floor.walls)
						{
							bool readNormVals = binReader.ReadBoolean();

							wall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();

							if(readNormVals)
							{
								DIN_EN_1998_NA_DE_DIN_1996_base_WallData normVal = ((DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)wall.NormVals);

								if(!normVal.Load(inStream))
								{
									if(binReader != null)
										binReader.Close();

									return false;
								}
							}
						}
					}

					return true;
				}
				else
				{
					// Any other version, including a higher one, closes the reader and is rejected
					// with a not-readable message.
					binReader.Close();
					binReader = null;

					XtraMessageBox.Show(Text_Common.ErrorMsg_Building_File_Not_Readable, Text_Common.ErrorMsgHeader_Building_File_Not_Readable, MessageBoxButtons.OK, MessageBoxIcon.Information);

					return false;
				}
			}
			catch(Exception e)
			{
				if(binReader != null)
					binReader.Close();

				XtraMessageBox.Show(e.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		/// <summary>
		/// Copies data from another building. After base.importNormVals the spectrum goes back to
		/// Default, and floor and slab norm values, calc values and joists are cleared. Each wall
		/// takes over its counterpart's data only if that is base DIN 1996 wall data, converted to
		/// this check's type. Indexes follow orig, so this building needs at least as many floors
		/// and walls per floor; otherwise the exception is swallowed and later floors stay
		/// unchanged.
		/// </summary>
		public override void importNormVals(Building orig)
		{
			try
			{
				// Erstmal die Etagen
				base.importNormVals(orig);

				SpectrumType = SpectType.Default;

				//Normwerte: Hier die normativ auszulegenden Elemente suchen um die Länge/Fläche zu überschreiben, die Bemessung somit neu auszuführen
				for(int i = 0; i < orig.floors.Count; i++)
				{
					floors[i].NormVals = null;
					floors[i].CalcVals = null;
					floors[i].joists.Clear();

					if(floors[i].slab != null)
						floors[i].slab.NormVals = null;

					for(int j = 0; j < orig.floors[i].walls.Count; j++)
					{
						if(orig.floors[i].walls[j].NormVals != null && orig.floors[i].walls[j].NormVals is DIN_EN_1998_NA_DE_DIN_1996_base_WallData)
							floors[i].walls[j].NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)orig.floors[i].walls[j].NormVals);
						else
							floors[i].walls[j].NormVals = null;

						floors[i].walls[j].CalcVals = null;
					}
				}
			}
			catch(Exception)
			{}
		}

		/// <summary>
		/// Load cases are checked only when the basic check gave CheckPassed; any worse state
		/// returns at once, with the base message left in s.
		/// </summary>
		public override Building.PlausibilityState SingleFPMode_isPlausible(ref string s)
		{
			Building.PlausibilityState status = Building.PlausibilityState.CheckPassed;

			s = "";

			//Grundlegendes Vorhandensein der Berechnungsbasis prüfen
			status = maxStatus(status, base.SingleFPMode_isPlausible(ref s, false));

			if(status.CompareTo(Building.PlausibilityState.CheckPassed) > 0)
				return status;

			//auf Vorhandensein der Lastfälle prüfen
			status = maxStatus(status, checkLoads(ref s));

			return status;
		}

		public override Building.PlausibilityState MultiFPMode_isPlausible(ref string s)
		{
			// Multi-FP mode is always rejected as a severe flaw for this check.
			s = Text_DIN_EN_1998_NA_DE_2020_konstruktiv.PlausibilityMsg_MFP_nicht_moeglich;

			return Building.PlausibilityState.SevereFlaw;
		}

		/// <summary>
		/// No zone check is done here; it always passes.
		/// </summary>
		public override Building.PlausibilityState CheckEqZone(ref string s)
		{
			return Building.PlausibilityState.CheckPassed;
		}

		/// <summary>
		/// Must equal the highest version Load handles, because Save writes this value and Load
		/// picks its branch from it.
		/// </summary>
		protected static readonly int dinEN_fileVersion = 6;
		protected static readonly int eqDbVersion = 1;
	}
}
