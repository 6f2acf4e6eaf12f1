/*
 * Builds a band that starts a new page and holds one caption label inside a panel.
 */
using ZALRINIX_Basics;

namespace ZALRINIX
{
    public partial class CustomReport_EC8AppB_Mass : reportGeneration.ReportDinA4
    {
        public CustomReport_EC8AppB_Mass()
        {
            InitializeComponent();
        }

        public void FillMassTable(Building b)
        {
        }
    }
}
