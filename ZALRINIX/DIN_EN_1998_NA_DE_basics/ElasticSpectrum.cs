/*
 * Builds seismic response spectra from the tables in ec8nadeParams. eqFactors gives ag by zone
 * index, ugParameters gives S, Tb, Tc and Td for a subsoil/bedrock class pair, and
 * signiLantatraFactors gives gamma. Se (elastic) and Sd (design) are four-branch formulas in the
 * period T. The giveSpectrum variants sample them at 1024 periods into chart points. GetSeVal and
 * GetSdVal return single values, Get_ag_Val inverts the elastic formula for ag, and
 * InterpolateSdVal reads values back from a sampled list.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraCharts;

namespace ZALRINIX
{
	public class ElasticSpectrum
	{
		/// <summary>
		/// The step is 0.00390625 s (1/256), so the 1024 samples run from 0.0039 s up to exactly
		/// 4.0 s.
		/// </summary>
		private const Int32 SpecPointNumber = 1024;

		private const Double Beta0 = 2.5;

		/// <summary>
		/// The branches meet at their bounds: at T = Tb the rising branch equals the plateau
		/// ag·gamma·S·eta·beta. For example, with ag 0.4 and gamma, S and eta all 1, the plateau is
		/// 1.0 and at T = 2·Tc the value is 0.5.
		/// </summary>
		private static Double Se(Double ag, Double gamma, Double beta, Double eta, Double S, Double Tb, Double Tc, Double Td, Double T)
		{
			Double res;

			if (T < Tb)
			{
				res = ag * gamma * S * (1 + (T / Tb) * (eta * beta - 1));
			}
			else if (T >= Tb && T < Tc)
			{
				res = ag * gamma * S * eta * beta;
			}
			else if (T >= Tc && T < Td)
			{
				res = ag * gamma * S * eta * beta * (Tc / T);
			}
			else
			{
				res = ag * gamma * S * eta * beta * (Tc * Td / Math.Pow(T, 2));
			}
			return res;
		}

		/// <summary>
		/// This has the same shape as Se with eta replaced by 1/q, and it starts at ag·gamma·S when
		/// T = 0 whatever q is. For example, q = 1.5 gives a plateau of 2.5/1.5 ≈ 1.667 ×
		/// ag·gamma·S.
		/// </summary>
		private static Double Sd(Double ag, Double gamma, Double beta, Double q, Double S, Double Tb, Double Tc, Double Td, Double T)
		{
			Double res = 0;

			if (T < Tb)
			{
				res = ag * gamma * S * (1 + (T / Tb) * (beta / q - 1));
			}
			else if (T >= Tb && T < Tc)
			{
				res = ag * gamma * S * beta / q;
			}
			else if (T >= Tc && T < Td)
			{
				res = ag * gamma * S * (beta / q) * (Tc / T);
			}
			else
			{
				res = ag * gamma * S * (beta / q) * (Tc * Td / Math.Pow(T, 2));
			}
			return res;
		}

		/// <summary>
		/// When several table entries match, the last one wins; when none matches, the result is 0.
		/// </summary>
		public static Double Get_T_c(Char ssclass, Char brclass)
		{
			Double Tc = 0;

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					Tc = item.Tc;
				}
			}

			return Tc;
		}

		public static Double Get_S(Char ssclass, Char brclass)
		{
			Double F_S = 0;

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					F_S = item.S;
				}
			}
			return F_S;
		}

		public static List<SeriesPoint> giveSpectrum(Int32 eqzone, Char ssclass, Char brclass, Double vdamp, Int32 sigLantatra, Double sigFactor, Boolean expandPlateau)
		{
			Double ag;
			Double eta;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			// eqzone indexes eqFactors directly from 0, whereas sigLantatra below is shifted by
			// one.
			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];
			// When no entry matches, S, Tb, Tc and Td stay 0, and every sample then falls into the
			// last Se branch and evaluates to 0.
			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			// vdamp is a fraction: 0.05 gives eta = 1, and 0.10 gives sqrt(10/15) ≈ 0.816. The
			// 0.55 floor takes over above about 0.28.
			eta = Math.Sqrt(10 / (5 + vdamp * 100));
			if (eta < 0.55)
				eta = 0.55;

			// sigLantatra is 1-based into signiLantatraFactors; 0 or less uses sigFactor as given.
			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			List<SeriesPoint> res = new List<SeriesPoint>(SpecPointNumber);

			for (UInt32 i = 0; i < SpecPointNumber; i++)
			{
				Double period = 0.00390625 * (i + 1);
				// With expandPlateau set, periods below Tb are evaluated at Tb, so the rising
				// branch is replaced by the plateau value.
				if (expandPlateau && period < Tb)
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, Tb)));
				}
				else
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, period)));
				}
			}

			return res;
		}

		/// <summary>
		/// This is the same as the overload above, except that the table Tc is replaced by the
		/// caller's tc; Tb and Td still come from the table.
		/// </summary>
		public static List<SeriesPoint> giveSpectrum(Int32 eqzone, Char ssclass, Char brclass, Double vdamp, Int32 sigLantatra, Double sigFactor, Boolean expandPlateau, Double tc)
		{
			Double ag;
			Double eta;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];
			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			Tc = tc;

			eta = Math.Sqrt(10 / (5 + vdamp * 100));
			if (eta < 0.55)
				eta = 0.55;

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			List<SeriesPoint> res = new List<SeriesPoint>(SpecPointNumber);

			for (UInt32 i = 0; i < SpecPointNumber; i++)
			{
				Double period = 0.00390625 * (i + 1);
				if (expandPlateau && period < Tb)
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, Tb)));
				}
				else
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, period)));
				}
			}

			return res;
		}

		/// <summary>
		/// This uses a different damping correction, eta = sqrt(7/(2 + 100·vdamp)), with no 0.55
		/// floor. vdamp 0.05 gives 1, and vdamp 0.30 gives sqrt(7/32) ≈ 0.468.
		/// </summary>
		public static List<SeriesPoint> giveSpectrumCSM(Int32 eqzone, Char ssclass, Char brclass, Double vdamp, Int32 sigLantatra, Double sigFactor, Boolean expandPlateau)
		{
			Double ag;
			Double eta;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];
			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			eta = Math.Sqrt(7 / (2 + vdamp * 100));

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			List<SeriesPoint> res = new List<SeriesPoint>(SpecPointNumber);

			for (UInt32 i = 0; i < SpecPointNumber; i++)
			{
				Double period = 0.00390625 * (i + 1);
				if (expandPlateau && period < Tb)
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, Tb)));
				}
				else
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, period)));
				}
			}

			return res;
		}

		/// <summary>
		/// This combines the CSM damping correction with the caller-supplied Tc.
		/// </summary>
		public static List<SeriesPoint> giveSpectrumCSM(Int32 eqzone, Char ssclass, Char brclass, Double vdamp, Int32 sigLantatra, Double sigFactor, Boolean expandPlateau, Double tc)
		{
			Double ag;
			Double eta;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];
			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}
			Tc = tc;

			eta = Math.Sqrt(7 / (2 + vdamp * 100));

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			List<SeriesPoint> res = new List<SeriesPoint>(SpecPointNumber);

			for (UInt32 i = 0; i < SpecPointNumber; i++)
			{
				Double period = 0.00390625 * (i + 1);
				if (expandPlateau && period < Tb)
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, Tb)));
				}
				else
				{
					res.Add(new SeriesPoint(period, Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, period)));
				}
			}

			return res;
		}

		/// <summary>
		/// ag is passed in directly instead of being looked up by zone. Only one period is
		/// evaluated, with no plateau expansion.
		/// </summary>
		public static Double GetSeVal(Double period, Double ag, Char ssclass, Char brclass, Double vdamp, Int32 sigLantatra, Double sigFactor)
		{
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			Double eta = Math.Sqrt(10 / (5 + vdamp * 100));
			if (eta < 0.55)
				eta = 0.55;

			return Se(ag, gamma, Beta0, eta, S, Tb, Tc, Td, period);
		}

		/// <summary>
		/// This solves Se for ag by dividing the given Se by the same branch factor that Se
		/// multiplies ag with. Here damp enters as a percentage, so 5 gives eta = 1, unlike vdamp
		/// elsewhere.
		/// </summary>
		public static Double Get_ag_Val(Double period, Double Se, Char ssclass, Char brclass, Double damp, Int32 sigLantatra, Double sigFactor)
		{
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			Double eta = Math.Sqrt(10 / (5 + damp));

			if (eta < 0.55)
				eta = 0.55;

			Double res = 0;
			// For example, with Se = 1.0, gamma, S and eta all 1, and a period on the plateau, the
			// result is 1.0 / 2.5 = 0.4.
			if (period < Tb)
			{
				res = Se / ((gamma * S) * (1 + (period / Tb) * (eta * Beta0 - 1)));
			}
			else if (period >= Tb && period < Tc)
			{
				res = Se / ((gamma * S) * eta * Beta0);
			}
			else if (period >= Tc && period < Td)
			{
				res = Se / ((gamma * S) * eta * Beta0 * (Tc / period));
			}
			else
			{
				res = Se / ((gamma * S) * eta * Beta0 * (Tc * Td / Math.Pow(period, 2)));
			}

			return res;
		}

		/// <summary>
		/// This samples the design spectrum Sd with the behaviour factor q. No damping correction
		/// is applied, and the table's Tb is overridden below.
		/// </summary>
		public static List<SeriesPoint> giveDesignSpectrum(Int32 eqzone, Char ssclass, Char brclass, Int32 sigLantatra, Double sigFactor, Double q, Boolean expandPlateau)
		{
			Double ag;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			// Because Tb is forced to 0.01, only the first two samples (0.0039 and 0.0078) lie in
			// the rising branch; with expandPlateau set, both take the plateau value.
			Tb = 0.01;

			List<SeriesPoint> res = new List<SeriesPoint>(SpecPointNumber);

			for (UInt32 i = 0; i < SpecPointNumber; i++)
			{
				Double period = 0.00390625 * (i + 1);
				if (expandPlateau && period < Tb)
				{
					res.Add(new SeriesPoint(period, Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, Tb)));
				}
				else
				{
					res.Add(new SeriesPoint(period, Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, period)));
				}
			}

			return res;
		}

		/// <summary>
		/// This is the single-period counterpart of giveDesignSpectrum, with the same Tb override
		/// and plateau expansion.
		/// </summary>
		public static Double GetSdVal(Double period, Int32 eqzone, Char ssclass, Char brclass, Int32 sigLantatra, Double sigFactor, Double q, Boolean expandPlateau)
		{
			Double ag;
			Double gamma;
			Double S = 0;
			Double Tb = 0;
			Double Tc = 0;
			Double Td = 0;

			ag = DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[eqzone];

			foreach (DIN_EN_1998_basics.UGClass item in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
			{
				if (item.SubSoilClass == ssclass && item.BedrockClass == brclass)
				{
					S = item.S;
					Tb = item.Tb;
					Tc = item.Tc;
					Td = item.Td;
				}
			}

			if (sigLantatra > 0)
			{
				gamma = DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[sigLantatra - 1];
			}
			else
			{
				gamma = sigFactor;
			}

			Tb = 0.01;

			if (expandPlateau && period < Tb)
			{
				return Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, Tb);
			}
			else
			{
				return Sd(ag, gamma, Beta0, q, S, Tb, Tc, Td, period);
			}
		}

		/// <summary>
		/// Linear interpolation needs arguments in ascending order. It returns false for fewer than
		/// two points, for a period beyond the last argument, and for a period at or below the
		/// first argument, because i is then 0.
		/// </summary>
		public static Boolean InterpolateSdVal(List<SeriesPoint> spectrum, Double period, ref Double result)
		{
			// On every false return, result is left at 0.
			result = 0;
			if (spectrum == null || spectrum.Count <= 1)
			{
				return false;
			}

			Int32 i = 0;

			for (; i < spectrum.Count; i++)
			{
				if (spectrum[i].NumericalArgument >= period)
					break;
			}

			if (i == spectrum.Count || i == 0)
			{
				return false;
			}

			// For example, with points (0.5, 2.0) and (0.75, 1.0) and a period of 0.6, the slope
			// is −4, and 2.0 − 4·0.1 gives 1.6. Only the first value series of each point is used.
			result = (spectrum[i].Values[0] - spectrum[i - 1].Values[0]) / (spectrum[i].NumericalArgument - spectrum[i - 1].NumericalArgument) * (period - spectrum[i - 1].NumericalArgument) + spectrum[i - 1].Values[0];

			return true;
		}
	}
}
