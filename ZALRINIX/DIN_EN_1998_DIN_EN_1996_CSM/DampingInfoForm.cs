/*
 * Shows a fixed-size dialog that explains a damping mode. Its read-only text and its picture are
 * chosen from resources by the DampingMode passed to the constructor.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using CSMBasics;

namespace ZALRINIX
{   
    public partial class DampingInfoForm : DevExpress.XtraEditors.XtraForm
    {
        public DampingInfoForm(DampingMode mode)
        {
            InitializeComponent();
            // A failure while setting text or image is caught, so construction still completes and
            // the dialog can be shown.
            try
            {
                // Toma and Toma5p share one text and one image. A mode that matches no branch
                // keeps whatever InitializeComponent set.
                if (mode == DampingMode.Hysteretic)
                {
                    this.memoEditInfo.Text = Properties.Text_DIN1998_CSM_basics.DampInfo_Hysteretic;
                    this.pictureEditInfo.Image = Properties.ImageResource.Hysteretische_Dämpfung;                    
                }
                else if(mode == DampingMode.Hysteretic5p)
                {
                    this.memoEditInfo.Text = Properties.Text_DIN1998_CSM_basics.DampInfo_Hysteritic5;
                    this.pictureEditInfo.Image = Properties.ImageResource.Hysteretische_Dämpfung_5_;
                }
                else if (mode == DampingMode.Viscous)
                {
                    this.memoEditInfo.Text = Properties.Text_DIN1998_CSM_basics.DampInfo_viscos;
                    this.pictureEditInfo.Image = Properties.ImageResource.Nur_viskose_Dämpfung;
                }
                else if(mode == DampingMode.fromExperiment)
                {
                    this.memoEditInfo.Text = Properties.Text_DIN1998_CSM_basics.DampInfo_experiment;  
                    this.pictureEditInfo.Image = Properties.ImageResource.Hysteretische_Dämpfung_aus_Versuchen;
                }
                else if (mode == DampingMode.Toma5p || mode == DampingMode.Toma)
                {
                    this.memoEditInfo.Text = Properties.Text_DIN1998_CSM_basics.DampInfo_Toma;
                    this.pictureEditInfo.Image = Properties.ImageResource.Hysteretische_Dämpfung_StB_Priestley;
                }

                // Clears any selection after the text is set, so the memo opens with nothing
                // selected.
                memoEditInfo.SelectedText = "";
                memoEditInfo.DeselectAll();
            }
            catch (Exception) { }
        }
    }
}
