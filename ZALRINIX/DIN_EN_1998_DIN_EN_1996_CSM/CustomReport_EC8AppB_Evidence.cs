/*
 * Sets up a band that starts a new page, holding labels and a three-series chart.
 */
namespace ZALRINIX
{
    public partial class CustomReport_EC8AppB_Evidence : reportGeneration.ReportDinA4
    {
        public CustomReport_EC8AppB_Evidence()
        {
            InitializeComponent();
        }
    }
}
