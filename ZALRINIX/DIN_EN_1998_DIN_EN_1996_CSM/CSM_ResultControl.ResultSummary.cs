/*
 * Holds one named summary entry for the result control: a double value, a success flag and, in its
 * longer form, an angle and a reference point, each exposed through a read-only property.
 */
using System.Windows.Forms; 

using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;



namespace ZALRINIX
{
    #region TALDAREN_ResultControl
    public partial class CSM_ResultControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region ResultSummary
		public class ResultSummary
		{
        #region Public
        /// <summary>
        /// Keeps the field defaults, so the name is empty and the entry counts as successful.
        /// </summary>
        public ResultSummary()
			{
			}

			/// <summary>
			/// Leaves angle and both reference coordinates at 0.
			/// </summary>
			public ResultSummary(string name, double dEg, bool success)
			{
				this.name = name;
				this.dEg = dEg;
				this.success = success;
			}

			public ResultSummary(string name, double dEg, bool success, double angle, double ref_x, double ref_y)
			{
				this.name = name;
				this.dEg = dEg;
				this.success = success;
				this.angle = angle;
				this.refpoint_x = ref_x;
				this.refpoint_y = ref_y;
			}

			public string Name { get { return name; } }
			public double DeG { get { return dEg; } }
			public bool Success { get { return success; } }
			public double Angle { get { return angle; } }
			public double Ref_x { get { return refpoint_x; } }
			public double Ref_y { get { return refpoint_y; } }
			#endregion

		#region Private
		public double dEg;
		public double angle;
		public double refpoint_x;
		public double refpoint_y;
		public string name = "";
		/// <summary>
		/// Defaults to true, so an entry counts as failed only when a constructor passes false.
		/// </summary>
		public bool success = true;
		#endregion
		}
		#endregion
    }
    #endregion
}
