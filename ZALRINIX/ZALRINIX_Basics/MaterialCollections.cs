using System;
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// Materiallisten eines Projekts (Wände, Unterzüge, Stützen, Decken, Dach). Written with
	/// XmlSerializer together with Basics.AvailableMats as extra types; Material sorts by Id.
	/// </summary>
	public class MaterialCollections
	{
		public List<Material> materials = new List<Material>();
		public List<Material> materialsJoist = new List<Material>();
		public List<Material> materialsSupport = new List<Material>();
		public List<Material> materialsSlab = new List<Material>();
		public List<Material> materialsRoof = new List<Material>();
	}
}
