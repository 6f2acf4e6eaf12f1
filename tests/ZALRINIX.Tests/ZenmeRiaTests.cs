/*
 * Checks three seismic helpers against hand values: a class lookup at a coordinate, a four-node
 * map interpolation, and spectrum points read off curves built from GetS_T results.
 */
using System.Collections.Generic;
using DevExpress.XtraCharts;
using Xunit;
using ZenmeRia;

namespace ZALRINIX.Tests
{
	public class ZenmeRiaTests
	{
		[Fact]
		public void GroundClassMapGivesTheClassOfTheNearestSamplePoint()
		{
			List<UgData> near = new List<UgData>();
			// The near list is passed by ref, but only the returned class is checked.
			UgData found = new UgClassMap(true).FindUgClass(7.0, 50.9, ref near);
			Assert.Equal('T', found.UgClass);
		}

		[Fact]
		public void SaprMapInterpolatesBilinearlyBetweenItsFourNodes()
		{
			EqZoneMap map = new EqZoneMap(true);
			// The degree-minute-second string becomes a decimal value, so 50° 51' gives 50.85.
			double lat = EqZoneMap.ParseStringToCoord("50° 51' 0.00\" N");
			List<EqData> nodes = map.FindInterpolationNodesWithoutExceptions(6.95, lat);
			// Mean of the sample nodes 0.6, 0.7, 0.9 and 1.0 m/s² around the cell centre.
			Assert.Equal(0.8, map.InterpolateWithoutException(nodes, 6.95, lat).Val475a, 6);
		}

		[Fact]
		public void SpectrumPlateauIsImportanceTimesSoilFactorTimesSapr()
		{
			// All four start at zero and are filled in by GetS_T through ref.
			double S = 0, Tb = 0, Tc = 0, Td = 0;
			NormSpectDIN_EN_2020.GetS_T(4, 1.5, ref S, ref Tb, ref Tc, ref Td); // C-T: S 1.25, TB 0.1, TC 0.4
			List<SeriesPoint> elastic = NormSpectDIN_EN_2020.getElasticSpect(S, Tb, Tc, Td, 4.0, 1.5, 1.2, 5.0, false);
			// The design curve differs from the elastic one only in its eighth argument, 1.5
			// instead of 5.0.
			List<SeriesPoint> design = NormSpectDIN_EN_2020.getDesignSpect(S, Tb, Tc, Td, 4.0, 1.5, 1.2, 1.5, false);
			double plateau = 0, descending = 0, designPlateau = 0;
			NormSpectDIN_EN_2020.InterpolateSdVal(elastic, 0.25, ref plateau);
			// At 0.75 s, past TC = 0.4, the elastic value falls in proportion to 1/T.
			NormSpectDIN_EN_2020.InterpolateSdVal(elastic, 0.75, ref descending);
			NormSpectDIN_EN_2020.InterpolateSdVal(design, 0.25, ref designPlateau);
			Assert.Equal(2.25, plateau, 6);        // 1.2 * 1.25 * 1.5
			Assert.Equal(1.2, descending, 6);      // 2.25 * 0.4 / 0.75
			Assert.Equal(1.5, designPlateau, 6);   // 1.2 * 1.25 * 1.5 / 1.5
		}
	}
}
