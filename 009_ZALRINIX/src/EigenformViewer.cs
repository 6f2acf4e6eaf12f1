using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Viewer that hosts an EigenformControl and lets the user choose the eigenform from a
    /// combobox.
    /// </summary>
    public class EigenformViewer : BaseEigenformViewer
    {
        protected MeshResults mr;
        private IContainer components = null;

        public EigenformViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control created here must be an EigenformControl, because Init casts
        /// baseEigenformControl1 to it. On failure, the panel stays empty.
        /// </summary>
        protected override void InitControl()
        {
            try
            {
                baseEigenformControl1 = new EigenformControl();
                panelControlMain.Controls.Add(baseEigenformControl1);
                baseEigenformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes all internal variables 
        /// </summary>
        /// <param name="building"></param>
        /// <param name="wallColors">The column array</param>
        /// <param name="norm"></param>
        /// <param name="gm"></param>
        /// <param name="mr"></param>
        public void Init(BuildingDINfe building, int[] wallColors, DIN4149_fe norm, GenerateMesh gm, MeshResults mr)
        {
            try
            {
                // mr is stored before the base and control initialisation. The control then loads
                // the deformation data from mr.
                this.mr = mr;
                Init(building, wallColors, norm, gm);
                ((EigenformControl) baseEigenformControl1).Init(building, wallColors, mr, gm);
            }
            catch (Exception)
            {
            }
        }

        protected override void InitEigenformCombobox()
        {
            try
            {
                comboBoxEditEigenform.Properties.Items.Clear();
                // One entry per eigenmode, numbered from 1 for display. Zero modes leave the list
                // empty.
                for (var i = 0; i < ((BuildingDINfe) building).numberOfEigenmodes; ++i)
                    comboBoxEditEigenform.Properties.Items.Add(
                        string.Format(Text_DIN4149_fe.FormatStr_n_Eigenform, i + 1));
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
