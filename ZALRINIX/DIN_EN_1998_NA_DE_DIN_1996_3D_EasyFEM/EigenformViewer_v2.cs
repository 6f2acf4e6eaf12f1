/*
 * Embeds an EigenformControl_v2 in the viewer's panel and forwards initialisation to it.
 * InitControl creates and docks the control; Init first runs the base viewer setup, then hands
 * building, colours, mesh and evidence source to the control.
 */
using MINEA.DataSetResults;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class EigenformViewer_v2 : BaseEigenformViewer_v2
    {
        public EigenformViewer_v2()
        {
            InitializeComponent();
        }

        // Member functions.
        protected override void InitControl()
        {
            try
            {
                baseEigenformControl1 = new EigenformControl_v2();

                panelControlMain.Controls.Add(baseEigenformControl1);
                baseEigenformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception)
            { }
        }

        // Inits and loads.
        public void Init(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int[] wallColors,
            DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm,
            GenerateMesh_v2 gm,
            DIN_EN_EvidenceBase evidenceBase)
        {
            // The cast assumes InitControl created an EigenformControl_v2; if it fails, the
            // exception is swallowed after the base is already initialised.
            try
            {
                // Init base viewer.
                base.Init(building, wallColors, norm, gm);

                // Init own control to fill.
                ((EigenformControl_v2)baseEigenformControl1).Init(
                    building, wallColors, gm, evidenceBase);
            }
            catch (Exception)
            { }
            
            return;
        }
    }
}
