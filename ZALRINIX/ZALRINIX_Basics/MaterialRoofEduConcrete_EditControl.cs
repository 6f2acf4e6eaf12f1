/*
 * Edit control built on MaterialRoofConcrete_EditControl: each constructor runs the designer setup
 * and Global.SetScale, and the typed constructor also sets the concrete type combo to index 3 and
 * hides the property tree.
 */
using System.Windows.Forms;

using DevExpress.XtraReports;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace ZALRINIX
{
    public partial class MaterialRoofEduConcrete_EditControl : MaterialRoofConcrete_EditControl
    {
        public MaterialRoofEduConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        public MaterialRoofEduConcrete_EditControl(MaterialRoofEduConcrete selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);
            this.concreteType.SelectedIndex = 3;
            this.propertyTree.Visible = false;
        }

        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // Index 3 is set again after the base setter runs, but only for a non-null type; a
                // null leaves the selection as the base setter left it.
                base.CurType = value;
                if (curType != null)
                    this.concreteType.SelectedIndex = 3;
            }
        }
    }
}
