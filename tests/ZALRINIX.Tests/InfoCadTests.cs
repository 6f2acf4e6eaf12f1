using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace ZALRINIX.Tests
{
	public class InfoCadTests
	{
		[Fact]
		public void InitWithoutBuildingWritesNoFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "infocad_" + Guid.NewGuid().ToString("N") + ".fem");
			Assert.False(new InfoCad().Init(path, null));
			Assert.False(File.Exists(path));
		}

		// The .fem file is a chain of blocks in 512-byte records: each block's header holds its own
		// record number (from 1) and the number of its last record, and the next block starts after it.
		[Fact]
		public void FemFileIsAChainOfNumbered512ByteBlocks()
		{
			BuildingDINfe building = new BuildingDINfe();
			building.gm = new GenerateMesh();
			building.gm.nodeList.Add(new GenerateMesh.Node { newNumber = 0, x = 0, y = 0, z = 0 });
			building.gm.nodeList.Add(new GenerateMesh.Node { newNumber = 1, x = 500, y = 0, z = 0 });
			string path = Path.Combine(Path.GetTempPath(), "infocad_" + Guid.NewGuid().ToString("N") + ".fem");
			try
			{
				InfoCad it = new InfoCad();
				Assert.True(it.Init(path, building));
				it.CreateFile();

				byte[] file = File.ReadAllBytes(path);
				Assert.Equal(0, file.Length % 512);
				List<string> descs = new List<string>();
				int offset = 0;
				while (offset < file.Length)
				{
					descs.Add(Encoding.ASCII.GetString(file, offset, 12).TrimEnd());
					Assert.Equal(offset / 512 + 1, BitConverter.ToInt32(file, offset + 12));
					int last = BitConverter.ToInt32(file, offset + 16);
					Assert.True(last * 512 > offset);
					offset = last * 512;
				}
				Assert.Equal(file.Length, offset);
				Assert.Equal(new[] { "InfoGraph", "QUERSW", "QUGUID", "INFOCAD.INI", "LAYERNAMEN", "TEILSICHTEN", "SYSTEM_AR", "MAT", "MAT2", "ELEMENTE" }, descs);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
