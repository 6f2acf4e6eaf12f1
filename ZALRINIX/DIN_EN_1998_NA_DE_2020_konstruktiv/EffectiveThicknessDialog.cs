using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Windows.Forms;

namespace ZALRINIX {
    /// <summary>
    /// Class for a dialog asking, if effective thickness per floor is to be used.
    /// </summary>
    public partial class EffectiveThicknessDialog : DevExpress.XtraEditors.XtraForm {

        private Building building;
        private double ag;

        /// <summary>
        /// Constructor, sets building and average site acceleration.
        /// </summary>
        /// <param name="b">Reference to building data.</param>
        /// <param name="ag">Average site acceleration.</param>
        public EffectiveThicknessDialog(Building b, double ag)
        {
            InitializeComponent();
            Global.SetScale(this);
            // Any failure while filling is swallowed, so the dialog still opens, possibly with an
            // empty list.
            try {
                building = b;
                this.ag = ag;
                Init();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Fills tree list with necessary data.
        /// </summary>
        private void Init()
        {
            try {
                // Clearing first keeps rows from an earlier fill from appearing twice.
                data.Clear();
                // Only the ground floor's walls are listed, in their stored order.
                foreach (Wall w in building.floors[0].walls) {
                    wallDataThickness wd = new wallDataThickness();
                    wd.wallName = w.NameText;
                    wd.thickness = w.Width;
                    // The cast throws unless CalcVals is a DIN_EN_CompSpecifics_Wall; the catch
                    // below then leaves the list with only the walls added before it.
                    wd.h_k = ((DIN_EN_CompSpecifics_Wall)w.CalcVals).h_k;
                    // The effective thickness starts equal to the full wall width, so the shown
                    // slenderness uses the full thickness.
                    wd.t_ef = w.Width;
                    data.Add(wd);
                }
                treeListWallData.DataSource = data;
                treeListWallData.RefreshDataSource();
                int wt = 0;
                // Minimum wall thickness in mm by site acceleration: up to 0.6 gives 115, above
                // 0.6 to 0.9 gives 150, above 0.9 to 2.5 gives 175. Above 2.5, wt stays 0 and 0 is
                // formatted into the question.
                if (ag <= 0.6) {
                    wt = 115;
                }
                else if ((0.6 < ag) && (ag <= 0.9)) {
                    wt = 150;
                }
                else if ((0.9 < ag) && (ag <= 2.5)) {
                    wt = 175;
                }
                // Only the middle band (above 0.6 to 0.9) uses the question text that carries the
                // extra note.
                if ((0.6 < ag) && (ag <= 0.9)) {
                    labelControlQuestion.Text = string.Format(ZALRINIX.Properties.SE_DIN_EN_2020.Question_9_5_5a_Note_b, wt);
                }
                else {
                    labelControlQuestion.Text = string.Format(ZALRINIX.Properties.SE_DIN_EN_2020.Question_9_5_5a, wt);
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Class with data to be placed in tree list.
    /// </summary>
    public class wallDataThickness {
        /// <summary>
        /// Thickness of structural element.
        /// </summary>
        public int thickness;
        /// <summary>
        /// Height between supports.
        /// </summary>
        public double h_k;
        /// <summary>
        /// Effective thickness of the cracked cross section.
        /// </summary>
        public int t_ef;
        /// <summary>
        /// Wall element name.
        /// </summary>
        public string wallName = "";
        /// <summary>
        /// Reference to wall element name.
        /// </summary>
        public string WallName { get { return wallName; } }
        /// <summary>
        /// Reference to thickness of structural element.
        /// </summary>
        public int Thickness { get { return thickness; } }
        /// <summary>
        /// Reference to height between supports.
        /// </summary>
        public double H_k { get { return h_k; } }
        /// <summary>
        /// Reference to effective thickness of the cracked cross section.
        /// </summary>
        public int T_ef { get { return t_ef; } }
        /// <summary>
        /// Height-to-thickness ratio.
        /// </summary>
        public double Hk_tef { get { return (h_k * 1000.0 / t_ef); } } 
    }
}
