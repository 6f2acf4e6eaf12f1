/*
 * Settings dialog for OptimizationBevelWalls: the constructor loads both distance limits and three
 * switches into the controls, and the OK handler writes them back to the same instance.
 */
using System;
using DIN4149_basics;
using System.Windows.Forms;


namespace ZALRINIX
{
    #region diverse Optimierungen
    /// <summary>
    /// Einstellungsdialog für die Optimierung der abgeschrägten Wände.
    /// </summary>
    public partial class DIN4149fe_BevelWallOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The instance is edited in place; Cancel changes nothing because only the OK handler
        /// writes to it.
        /// </summary>
        DIN4149_fe.OptimizationBevelWalls optimization;

        public DIN4149fe_BevelWallOptionsForm(DIN4149_fe.OptimizationBevelWalls optimization)
        {
            InitializeComponent();
            Global.SetScale(this);
            try
            {
                // Stored first, so the OK handler still reaches this instance even if loading a
                // control below throws.
                this.optimization = optimization;
                spinEditMaxDist.Value = optimization.MaxDist;
                spinEditMaxPointDist.Value = optimization.MaxPointDist;
                checkEditBevelWall.Checked = optimization.BevelWall;
                checkEditNormalWall.Checked = optimization.NormalWall;
                checkEditWallLengthChange.Checked = optimization.WallLengthChange;
            }
            catch (Exception ex)
            {
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the dialog closes with DialogResult.OK. The (int) cast drops any
                // fraction of the spin value.
                optimization.MaxDist = (int)spinEditMaxDist.Value;
                optimization.MaxPointDist = (int)spinEditMaxPointDist.Value;
                optimization.BevelWall = checkEditBevelWall.Checked;
                optimization.NormalWall = checkEditNormalWall.Checked;
                optimization.WallLengthChange = checkEditWallLengthChange.Checked;
            }
            catch (Exception ex)
            {
            }
        }
    }
    #endregion diverse Optimierungen


}
