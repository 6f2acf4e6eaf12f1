/*
 * An edit control for a concrete wall material type that adds a concrete grade list and a
 * reinforcing steel list to the base material editor. The typed constructor fills both lists from
 * their enumerations, leaving out the none entry, so a list position is the enum value minus one.
 * Choosing a grade or steel stores the enum on the current type, writes the looked-up
 * characteristic values through its property indexer and refreshes the property tree. Editing the
 * density row in that tree recomputes the elastic modulus. Assigning CurType re-selects both lists
 * from the stored enums, which runs the selection handlers again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Columns;
using ZALRINIX.Properties;
using DevExpress.XtraEditors.Repository;

namespace ZALRINIX
{
    public partial class MaterialWallConcreteDIN_EN_EditControl : MaterialWall_EditControl
    {
        /// <summary>
        /// Only builds the layout: the lists stay empty and the tree handler is not attached.
        /// </summary>
        public MaterialWallConcreteDIN_EN_EditControl()
            : base()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MaterialWallConcreteDIN_EN_EditControl(MaterialWallConcreteDIN_EN_NA_DE selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Because none is left out, each grade sits one position before its enum value, which
            // the minus one below relies on.
            foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA enumElement in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
            {
                if (enumElement != ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none)
                {
                    this.concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)enumElement]);
                }
            }

            // combobox fill with steel names
            this.comboBoxEditSteel.Properties.Items.Clear();
            foreach (SteelDIN_EN.SteelTypes enumElement in Enum.GetValues(typeof(SteelDIN_EN.SteelTypes)))
            {
                if (enumElement != SteelDIN_EN.SteelTypes.none)
                {
                    this.comboBoxEditSteel.Properties.Items.Add(SteelDIN_EN.SteelNames[(int)enumElement]);
                }
            }

            // Attached only in this constructor, so density edits recompute the modulus only in
            // controls built with a type.
            propertyTree.CellValueChanged += propertyTree_CellValueChanged;
            if (curType != null)
            {
                // Setting SelectedIndex raises SelectedIndexChanged when the index changes, which
                // copies the grade's and steel's table values into curType.
                this.concreteType.SelectedIndex = (int)((MaterialWallConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
                this.comboBoxEditSteel.SelectedIndex = (int)((MaterialWallConcreteDIN_EN_NA_DE)curType).SteelType - 1;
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
                // The base setter runs first, so curType already holds the new object when the
                // lists are re-selected.
                base.CurType = value;

                if (curType != null)
                {
                    this.concreteType.SelectedIndex = (int)((MaterialWallConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;
                    this.comboBoxEditSteel.SelectedIndex = (int)((MaterialWallConcreteDIN_EN_NA_DE)curType).SteelType - 1;
                }
            }
        }

        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The enum is read back at position SelectedIndex + 1 of Enum.GetValues, which
                // skips the first value. With no selection (-1) this reads position 0.
                if (curType != null)
                {
                    ((MaterialWallConcreteDIN_EN_NA_DE)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);
                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density is stored before both moduli because each of them reads it back
                        // from curType. All lookups take the list index, not the enum value.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        // With no grade, density, both moduli and compressive strength are set to
                        // 0. The thermal expansion coefficient keeps its previous value.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0d;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0d;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0d;
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0d;
                    }
                    // Makes the tree show the values just written through the indexer.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception exc)
            {
                // An exception from a lookup or cast is shown to the user instead of leaving the
                // event handler.
                XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // A row matches by the start of its first-column text, so any caption beginning with
            // the density key triggers this.
            if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                if (concreteType.SelectedIndex != -1)
                {
                    // Uses the entered value e.Value rather than the stored density. Only the
                    // first modulus is recomputed here.
                    curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
                }
                propertyTree.RefreshDataSource();
            }
        }

        private void comboBoxEditSteel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same index-to-enum mapping as the concrete handler, using the steel enumeration.
                if (curType != null)
                {
                    ((MaterialWallConcreteDIN_EN_NA_DE)curType).SteelType = (SteelDIN_EN.SteelTypes)Enum.GetValues(typeof(SteelDIN_EN.SteelTypes)).GetValue(comboBoxEditSteel.SelectedIndex + 1);
                    if (comboBoxEditSteel.SelectedIndex != -1)
                    {
                        // Yield strength and ultimate strain come from the steel tables by list
                        // index.
                        curType[Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = SteelDIN_EN.GetFykVal(comboBoxEditSteel.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Stahldehnung] = SteelDIN_EN.GetEpsUkVal(comboBoxEditSteel.SelectedIndex);
                    }
                    else
                    {
                        curType[Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = 0d;
                        curType[Text_NoTranslation.MaterialProperty_Stahldehnung] = 0d;
                    }
                    // Unlike the concrete handler, an exception in this block is discarded without
                    // any message.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
