using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Hosts a VerformControl and sets the scale spinner from the control's FactMax after each
    /// load.
    /// </summary>
    public class VerformViewer : BaseVerformViewer
    {
        protected MeshResults mr;
        protected MeshEvidence me;
        private System.ComponentModel.IContainer components;

        public VerformViewer()
        {
            InitializeComponent();
        }

        protected override void InitControl()
        {
            try
            {
                // Init casts baseVerformControl1 to VerformControl, so this override must keep
                // creating that type.
                baseVerformControl1 = new VerformControl();
                panelControlMain.Controls.Add(baseVerformControl1);
                baseVerformControl1.Dock = DockStyle.Fill;
            }
            catch (Exception)
            {
            }
        }

        public void Init(BuildingDINfe building, int[] wallColors, DIN4149_fe norm, GenerateMesh gm, MeshResults mr, MeshEvidence me)
        {
            try
            {
                this.mr = mr;
                this.me = me;
                // The base Init runs first. The control's Init then loads the data and computes
                // FactMax, which is read right after.
                Init(building, wallColors, norm, gm);
                ((VerformControl)baseVerformControl1).Init(building, wallColors, mr, gm, me);
                // With FactMax at 1 or below, the spinner keeps its value. A finite FactMax above
                // 1 is a multiple of ten, so the int cast drops nothing.
                if (baseVerformControl1.FactMax > 1.0)
                {
                    spinEditScale.Value = (int)baseVerformControl1.FactMax;
                    simpleButtonScale_Click(null, null);
                }

            }
            catch (Exception)
            {
            }
        }

        protected override void comboBoxEditResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int type = comboBoxEditResultType.SelectedIndex;
                if (type > -1)
                {
                    int anzEigenform = ((BuildingDINfe)building).numberOfEigenmodes;
                    comboBoxEigenform.Properties.Items.Clear();
                    if (type == 0)//Dynamik
                    {
                        // Always eight load cases, whatever the building.
                        for (int i = 1; i < 9; i++)
                        {
                            comboBoxEigenform.Properties.Items.Add(DIN4149_1053_EvidenceBase.GetLoadcaseName(i - 1, true, 8));
                        }
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_loadcase;
                    }
                    else if (type == 1)//Eigenformen
                    {
                        // The list holds the x modes, two separators, the y modes and two more
                        // separators. Y mode k therefore sits at index anzEigenform + 1 + k.
                        for (int i = 0; i < anzEigenform; i++)
                        {
                            comboBoxEigenform.Properties.Items.Add((i + 1) + ". Eigenform x");
                        }
                        comboBoxEigenform.Properties.Items.Add("--------");
                        comboBoxEigenform.Properties.Items.Add("--------");
                        for (int i = 0; i < anzEigenform; i++)
                        {
                            comboBoxEigenform.Properties.Items.Add((i + 1) + ". Eigenform y");
                        }
                        comboBoxEigenform.Properties.Items.Add("--------");
                        comboBoxEigenform.Properties.Items.Add("--------");
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_eigenform;
                    }
                    else if (type == 2)
                    {
                        foreach (DIN4149_1053_EvidenceBase.VerformData verformData in me.verformData)
                        {
                            comboBoxEigenform.Properties.Items.Add(verformData.desc);
                        }
                        labelControlLoadcaseType.Text = Properties.Text_DIN4149_comp_common.VerformControl_description_comb;
                    }
                    comboBoxEigenform.SelectedIndex = 0;
                    // Set after the list is refilled and its first entry selected. The legend
                    // values below are read afterwards so they match the new result.
                    baseVerformControl1.ResultType = type;
                    if (baseVerformControl1.FactMax > 1.0)
                    {
                        spinEditScale.Value = (int)baseVerformControl1.FactMax;
                        simpleButtonScale_Click(null, null);
                    }
                    max = baseVerformControl1.ScaleMax;
                    min = baseVerformControl1.ScaleMin;
                    cb = baseVerformControl1.ScaleColor;
                    panelScale.Invalidate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt dieser Methode mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
