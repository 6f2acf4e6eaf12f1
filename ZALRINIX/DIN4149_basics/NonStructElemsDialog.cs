/*
 * Lets the user pick the kind of non-structural element from a radio group. The constructor fills
 * the group and lets BuildInputForm add the caption and OK/Cancel. It then enlarges the form and
 * moves the buttons below the taller group before preselecting the passed kind.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ZALRINIX
{
    /// <summary>
    /// Dialog for the kind of non-structural elements (spröde, duktil, entkoppelt); ElementType is
    /// ungültig (0) while nothing is chosen.
    /// </summary>
    public class NonStructElemsDialog : DevExpress.XtraEditors.XtraForm
    {
        private RadioGroup elementTypeGroup = new RadioGroup();

        public NonStructElemsDialog(BuildingDIN_base.NonstrElementType elementType)
        {
            elementTypeGroup.Height = 70;
            foreach (BuildingDIN_base.NonstrElementType t in new[] { BuildingDIN_base.NonstrElementType.spröde, BuildingDIN_base.NonstrElementType.duktil, BuildingDIN_base.NonstrElementType.entkoppelt })
                elementTypeGroup.Properties.Items.Add(new RadioGroupItem(t, t.ToString()));
            // The increment is ignored, because the editor is not a SpinEdit.
            SigniFactorDialog.BuildInputForm(this, Properties.Text_DIN4149_common.BuildingTreeEntry_nichtstrukturelle_Elemente, elementTypeGroup, 0m);
            // Overrides the 280x110 size set by BuildInputForm. The buttons move from 74 to 114,
            // since the group spans 36 to 106.
            ClientSize = new System.Drawing.Size(280, 150);
            foreach (System.Windows.Forms.Control c in Controls)
                if (c is SimpleButton) c.Top = 114;
            elementTypeGroup.EditValue = elementType;
        }

        public BuildingDIN_base.NonstrElementType ElementType
        {
            // Returns ungültig when EditValue is null or not of this enum.
            get { return elementTypeGroup.EditValue is BuildingDIN_base.NonstrElementType ? (BuildingDIN_base.NonstrElementType)elementTypeGroup.EditValue : BuildingDIN_base.NonstrElementType.ungültig; }
        }
    }
}
