using MINEA.DataSetResults;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALRINIX
{
    partial class EigenformViewer_v2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void InitEigenformCombobox()
        {
            try
            {
                comboBoxEditEigenform.Properties.Items.Clear();

                for (int loop = 0; loop < ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)building).numberOfEigenmodes; loop++)
                    comboBoxEditEigenform.Properties.Items.Add(
                        string.Format(
                        Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatStr_n_Eigenform, loop + 1)
                        );
            }
            catch (Exception)
            { }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EigenformViewer_v2));
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
            this.panelControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEigenform.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // baseEigenformControl1
            // 
            resources.ApplyResources(this.baseEigenformControl1, "baseEigenformControl1");
            // 
            // panelControlMain
            // 
            resources.ApplyResources(this.panelControlMain, "panelControlMain");
            // 
            // comboBoxEditEigenform
            // 
            resources.ApplyResources(this.comboBoxEditEigenform, "comboBoxEditEigenform");
            // 
            // EigenformViewer_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EigenformViewer_v2";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
            this.panelControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEigenform.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
