using System;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using Xunit;
using ZenmeRia;

namespace ZALRINIX.Tests
{
	public class EqZoneTests
	{
		[Fact]
		public void SampleTownGivesItsZoneGroundClassAndSpectrum()
		{
			// The cascade of the earthquake-zone dialogs: state, district and town narrow the zone list
			// (sample data files/EQZones.csv).
			eqZoneDataSet zones = new eqZoneDataSet();
			int count = new eqZoneDataSetTableAdapters.EQZoneTableAdapter().FillByTownship(zones.EQZone, "Baden-Württemberg", "Zollernalbkreis", "Albstadt");
			Assert.Equal(1, count);
			int zone = Convert.ToInt32(zones.EQZone.Rows[0]["EZON"]);
			Assert.Equal(3, zone);

			bedrockDataSet bedrock = new bedrockDataSet();
			new bedrockDataSetTableAdapters.EQZoneTableAdapter().FillByTownship(bedrock.EQZone, "Baden-Württemberg", "Zollernalbkreis", "Albstadt");
			Assert.Equal(1, bedrock.EQZone.Count);
			char bedrockClass = ((EQZoneDataSetBase.EQZoneRow)bedrock.EQZone.Rows[0]).GUK[0];
			Assert.Equal('R', bedrockClass);

			// DIN 4149 spectrum of zone 3 on A-R, importance category II, 5 % damping: ag 0.8, S 1.0,
			// TB 0.05, TC 0.2, so the plateau is 0.8 * 1.0 * 1.0 * 2.5.
			List<SeriesPoint> spectrum = NormSpectDIN_4149.getElasticSpect(zone, 'A', bedrockClass, 5.0, 2, 1.0, false);
			double plateau = 0, descending = 0;
			NormSpectDIN_EN_2020.InterpolateSdVal(spectrum, 0.1, ref plateau);
			NormSpectDIN_EN_2020.InterpolateSdVal(spectrum, 0.4, ref descending);
			Assert.Equal(2.0, plateau, 6);
			Assert.Equal(1.0, descending, 3);    // 2.0 * 0.2 / 0.4, between two sample points
		}

		[Fact]
		public void DistrictListOfAStateHoldsEachDistrictOnce()
		{
			districtDataSet districts = new districtDataSet();
			new districtDataSetTableAdapters.EQZoneTableAdapter().FillDistinct(districts.EQZone, "Baden-Württemberg");
			Assert.Equal(2, districts.EQZone.Count);
		}
	}
}
