/*
 * Shows a material's property list in a two-column tree, one row per property with its caption and
 * value, and lets the user edit values unless the material is a standard type. The constructor
 * that takes a material, or setting CurType, binds the tree to curType.Properties and switches the
 * value column between editable and greyed read-only. The tree's event handlers then find each
 * row's property by using the node Id as an index into that same list, so node Ids must line up
 * with list positions. For each row they pick a spin editor, set alignment and colour, block focus
 * and editing of read-only properties, and hide invisible ones.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ZALRINIX;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    public partial class Material_EditControl : MTypeEditControlBase
    {
        #region Members

        /// <summary>
        /// Norm handed to the second constructor; the parameterless constructor leaves it null.
        /// </summary>
        protected Norm norm;

        #endregion

        #region Constructors

        public Material_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
            norm = null;
        }

        public Material_EditControl(Material selectedType, Norm usedNorm)
            : base(selectedType)
        {
            // The controls must exist before scaling and before the tree is bound below; curType,
            // checked next, is read after the base constructor has run with selectedType.
            InitializeComponent();
            Global.SetScale(this);

            norm = usedNorm;

            // A standard material shows its values greyed, and its value column cannot be focused
            // or edited; any other material gets normal text and full editing.
            if (curType != null)
            {
                propertyTree.DataSource = curType.Properties;
                propertyTree.RefreshDataSource();

                colValue.OptionsColumn.ReadOnly = curType.IsStandard;
                colValue.OptionsColumn.AllowEdit = !curType.IsStandard;
                colValue.OptionsColumn.AllowFocus = !curType.IsStandard;
                if (curType.IsStandard)
                {
                    colValue.AppearanceCell.ForeColor = SystemColors.GrayText;
                    propertyTree.Appearance.FocusedCell.ForeColor = SystemColors.GrayText;
                }
                else
                {
                    colValue.AppearanceCell.ForeColor = SystemColors.ControlText;
                    propertyTree.Appearance.FocusedCell.ForeColor = SystemColors.ControlText;
                }

            }
        }

        #endregion

        #region Properties

        public override MType CurType
        {
            get { return base.CurType; }
            set
            {
                // The base setter runs first, so curType holds the new value before the tree is
                // rebound; a null value leaves the previous binding and column settings in place.
                base.CurType = value;

                if (curType != null)
                {
                    propertyTree.DataSource = curType.Properties;
                    propertyTree.RefreshDataSource();

                    // Unlike the constructor, this also turns off editing for the whole tree when
                    // the material is standard.
                    propertyTree.OptionsBehavior.Editable = !curType.IsStandard;
                    colValue.OptionsColumn.ReadOnly = curType.IsStandard;
                    colValue.OptionsColumn.AllowEdit = !curType.IsStandard;
                    colValue.OptionsColumn.AllowFocus = !curType.IsStandard;
                    if (curType.IsStandard)
                    {
                        colValue.AppearanceCell.ForeColor = SystemColors.GrayText;
                        propertyTree.Appearance.FocusedCell.ForeColor = SystemColors.GrayText;
                    }
                    else
                    {
                        colValue.AppearanceCell.ForeColor = SystemColors.ControlText;
                        propertyTree.Appearance.FocusedCell.ForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        #endregion

        #region Methods

        private void propertyTree_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            // Only the second visible column, which the designer sets up as the value column, gets
            // a custom editor.
            if (curType != null && e.Column.VisibleIndex == 1)
            {
                switch (curType.Properties[e.Node.Id].ValueTypeName)
                {
                    case "double":
                        RepositoryItemSpinEdit rie2 = null;

                        // A range of 0..0 means unbounded, so the shared editor is used. Any
                        // non-zero bound gets a copy of the shared editor with its own limits:
                        // MinVal 0 and MaxVal 100 gives a spin editor limited to 0..100 and leaves
                        // reposDoubleEdit unchanged for other rows.
                        if (curType.Properties[e.Node.Id].MinVal != 0 || curType.Properties[e.Node.Id].MaxVal != 0)
                        {
                            rie2 = new RepositoryItemSpinEdit();
                            rie2.Assign(reposDoubleEdit);
                            rie2.MinValue = curType.Properties[e.Node.Id].MinVal;
                            rie2.MaxValue = curType.Properties[e.Node.Id].MaxVal;
                        }
                        else
                        {
                            rie2 = reposDoubleEdit; ;
                        }
                        e.RepositoryItem = rie2;
                        break;

                    case "int":
                        RepositoryItemSpinEdit rie3 = null;

                        // Same rule for integers, based on reposIntEdit, which the designer sets
                        // up for whole-number input.
                        if (curType.Properties[e.Node.Id].MinVal != 0 || curType.Properties[e.Node.Id].MaxVal != 0)
                        {
                            rie3 = new RepositoryItemSpinEdit();
                            rie3.Assign(reposIntEdit);
                            rie3.MinValue = curType.Properties[e.Node.Id].MinVal;
                            rie3.MaxValue = curType.Properties[e.Node.Id].MaxVal;
                        }
                        else
                        {
                            rie3 = reposIntEdit;
                        }
                        e.RepositoryItem = rie3;
                        break;

                    // Other value types keep the tree's default editor.
                    default:
                        break;
                }
            }
        }

        private void propertyTree_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (curType != null)
            {
                // Alignment comes from the property and applies only to the value column.
                if (e.Column.VisibleIndex == 1)
                {
                    e.Appearance.TextOptions.HAlignment = curType.Properties[e.Node.Id].CellAlignment;
                }

                // Read-only properties are greyed in every column, independent of the colouring
                // used for standard materials.
                if (curType.Properties[e.Node.Id].ReadOnly)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
        }

        private void propertyTree_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            // Read-only rows cannot receive focus, so keyboard navigation skips them.
            if (curType != null && curType.Properties[e.Node.Id].ReadOnly)
                e.CanFocus = false;
        }

        private void propertyTree_ShowingEditor(object sender, CancelEventArgs e)
        {
            // A second guard for read-only rows: it cancels the in-place editor when one is about
            // to open on the focused node.
            if (curType != null && curType.Properties[propertyTree.FocusedNode.Id].ReadOnly)
                e.Cancel = true;
        }

        private void propertyTree_FilterNode(object sender, FilterNodeEventArgs e)
        {
            // This runs because filtering is enabled in the designer. Marking the event handled
            // makes the tree apply this result instead of its default filtering; visible
            // properties fall through to the default.
            if (curType != null && !curType.Properties[e.Node.Id].Visible)
            {
            	e.Node.Visible = false;
            	e.Handled = true;
            }
        }

        #endregion

    }
}
