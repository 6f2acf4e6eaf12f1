namespace ZALRINIX
{
	/// <summary>
	/// How walls are coupled to each other and to the slabs in the FE mesh.
	/// </summary>
	public static class EqGeometriesBasics
	{
		public enum WallCouplingMode { None, Flexible, Rigid }

		public enum SlabCouplingMode { Flexible, Rigid }
	}

	public enum WallMeshMode { Surface, SurfaceWithSpring, MakroElement }

	public enum SupportMeshMode { None, Mesh }

	/// <summary>
	/// Calculation model of the FE mesh; Standard is the linear model.
	/// </summary>
	public enum CalcMode { Linear, SimpleNonLinear, NonLinear, Standard = Linear }
}
