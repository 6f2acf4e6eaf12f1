using System;
using System.Collections.Generic;

using DevExpress.XtraReports.UI;

using reportGeneration;

using ZALRINIX.Properties;

namespace ZALRINIX
{
    public class CustomReport_EffLength_DIN1053_1 : CustomReport_EffectiveLength
    {
        public CustomReport_EffLength_DIN1053_1()
        {
            // Only the Detail band is added here, and PDF export leaves Arial and Courier New
            // unembedded.
            InitializeComponent();
        }

        /// <summary>
        /// Hands the two norm-specific comment texts from Text_DIN1053_1_base to the shared
        /// effective-length fill, which does the rest.
        /// </summary>
        public override void FillEffLength(ZALRINIX.Building building, int wallId, Options opts)
        {
            base.FillEffLength(building, wallId, opts, Text_DIN1053_1_base.CR_EffLength_Comment_Auflagertiefe, Text_DIN1053_1_base.CR_EffLength_Comment_min_Auflagertiefe_verletzt);
        }

        #region Vom Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components=null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does real work.
            if (disposing && (components != null))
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
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "10.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion
    }
}
