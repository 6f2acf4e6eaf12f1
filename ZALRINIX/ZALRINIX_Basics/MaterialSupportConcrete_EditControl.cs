/*
 * Edit panel for concrete material supports with a combo box of concrete types. Choosing a type
 * writes it into the MaterialSupportConcrete in curType and fills its density, moduli, cylinder
 * strength and thermal expansion coefficient from the Concrete lookup methods. A combo list
 * position is the enum value minus one, and the constructor, the CurType setter and the selection
 * handler all rely on this. Editing the density in the property tree recomputes both moduli for
 * the selected type.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MaterialSupportConcrete_EditControl : MaterialSupport_EditControl
    {
        public MaterialSupportConcrete_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialSupportConcrete_EditControl(MaterialSupportConcrete selectedType,
                                                   Norm usedNorm) :
            base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);


            // The none value is skipped, so the list holds one entry per remaining type, each
            // named by ConcreteTypeNames at the enum's integer value.
            foreach (Concrete.ConcreteTypes ct in Enum.GetValues(typeof(Concrete.ConcreteTypes)))
            {
                if (ct != Concrete.ConcreteTypes.none)
                {
                    concreteType.Properties.Items.Add(ZALRINIX.Concrete.ConcreteTypeNames[(int)ct]);
                }
            }

            // Only this constructor subscribes to tree edits, so a control built with the
            // parameterless constructor never recomputes moduli after density edits.
            propertyTree.CellValueChanged += new CellValueChangedEventHandler(propertyTree_CellValueChanged);

            if (curType != null)
            {
                // A stored value of 3 selects list item 2. A change of index raises the selection
                // handler, which rewrites the type and its property values.
                concreteType.SelectedIndex = (int)((MaterialSupportConcrete)curType).ConcreteType - 1;
            }
        }

        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first, so the selection handler raised below fills the new
                // object.
                base.CurType = value;


                if (curType != null)
                {
                    concreteType.SelectedIndex = (int)((MaterialSupportConcrete)curType).ConcreteType - 1;
                }
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // List index 2 reads element 3 of Enum.GetValues, which lists the values in
                // ascending order; this undoes the minus one used when selecting. With no
                // selection (-1), element 0 is taken.
                if (curType != null)
                {
                    ((MaterialSupportConcrete)curType).ConcreteType = (Concrete.ConcreteTypes)Enum.GetValues(typeof(Concrete.ConcreteTypes)).GetValue(concreteType.SelectedIndex + 1);


                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density is stored first because both moduli are computed from it. The
                        // lookups take the list index, not the enum value.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Concrete.GetRhoVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = Concrete.GetFckVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = Concrete.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                    }

                    // The refresh makes the tree show the values just written into curType.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (System.Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary> 
        /// Wert im Propertytree geändert
        /// </summary>
        /// <remarks> 
        /// Bei geänderter Rohdichte wird der Elastizitätsmodul neu berechnet
        /// </remarks>
        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The density row is found because its first-column text starts with the density name.
            // Both moduli are then recomputed from e.Value, the density just entered, using the
            // current list index.
            if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                if (concreteType.SelectedIndex != -1)
                {
                    curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                    curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = Concrete.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }
                propertyTree.RefreshDataSource();
            }
        }
    }
}
