/*
 * Holds the results for one wall in public fields and exposes them through read-only properties.
 */
namespace ZALRINIX
{
	public class wallDataLength
	{
		public string WallName 
		{
			get {
				return wallName;
			}
		}
		public double H_k
		{
			get {
				return h_k;
			}
		}
		public double Rho {
			get {
				return rho;
			}
		}

		public double BLength {
			get {
				return bLength;
			}
		}
		/// <summary>
		/// Appends an asterisk when bLengthFailed is set, e.g. a count of 3 becomes "3*".
		/// </summary>
		public string BracingCount {
			get {
				string str = bracingCount.ToString ();
				if (this.bLengthFailed)
					str += "*";
				return str;
			}
		}

		public int OrigBracingCount {
			get {
				return origBracingCount;
			}
		}

		public int T_ef {
			get {
				return t_ef;
			}
		}

		/// <summary>
		/// Multiplies h_k by 1000 before dividing by t_ef, e.g. 2.5 and 175 give about 14.29. While
		/// t_ef is still 0, the double division gives infinity, or NaN if h_k is also 0.
		/// </summary>
		public double Hk_tef {
			get {
				return (h_k*1000.0) / t_ef;
			}
		}

		public int LambdaMax {
			get {
				return lambdaMax;
			}
		}

		public string wallName = "";
		public double h_k = 0.0;
		public double bLength = 0.0;
		public int bracingCount = -1;
		public int origBracingCount = -1;
		public double rho = 0.0;
		public int t_ef = 0;

		public bool bLengthFailed = false;

		public int lambdaMax = 0;

		public wallDataLength ()
		{
		}
	}
}
