using System;
namespace ZALRINIX
{
	/// <summary>
	/// to be delivered from an Norm and transported to the GUI
    /// holds various information
	/// </summary>
	public class ConditionResult
	{
        /// <summary> indicator for success or fault </summary>
		private bool passed;

        /// <summary>display text on UI </summary>
		private string dialogOutput;

        // optional infos for report/result

        /// <summary>modified variable to use in an loop in the report</summary>
        private int reportOutputIndex;

        /// <summary>if the report index changes the new value for this report value </summary>
        private Object[] reportOutputVals;

        /// <summary> modify report extension on norm depending report values  </summary>
        private string reportOutputExtension;

        #region Constructors
		/// <param name="pass"> true if condition passed</param>
		public ConditionResult(bool pass)
		{
            passed = pass;
			dialogOutput = String.Empty;
            reportOutputIndex = 0;
            reportOutputVals = null;
            reportOutputExtension = String.Empty;
		}
        #endregion;

        #region Konstruktoren/Destruktoren
        /// <summary>
        /// indicator for success or fault
        /// </summary>
        public bool Passed
		{
			get
			{
				return passed;
			}
			
			set
			{
				this.passed = value;
			}
		}

        /// <summary>
        /// display text on UI 
        /// </summary>
        public string DialogOutput
		{
			get
			{
				return dialogOutput;
			}
			set
			{
				this.dialogOutput = value;
			}
		}

        // optional infos for report/result

        public int ReportOutputIndex
        {
            get { return reportOutputIndex; }
            set { reportOutputIndex = value; }
        }
        public Object [] ReportOutputValues
        {
            get { return reportOutputVals; }
            set { reportOutputVals = value; }
        }
        public string ReportOutputExtension
        {
            get { return reportOutputExtension; }
            set { reportOutputExtension = value; }
        }

        /// <summary>
		/// Initialized. Condition passed.
		/// </summary>
		public static readonly ConditionResult condPassed = new ConditionResult(true);
		/// <summary>
		/// Initialized. Condition failed.
		/// </summary>
		public static readonly ConditionResult condFailed = new ConditionResult(false);
        #endregion
    }
}
