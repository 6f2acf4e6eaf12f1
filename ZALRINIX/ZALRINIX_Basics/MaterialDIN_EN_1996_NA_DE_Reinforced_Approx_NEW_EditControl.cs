/*
 * Edits a reinforced masonry material through a chain of DevExpress combo boxes and writes derived
 * design values into the material's property list. Choosing a brick type fills the stone type list
 * from Masonry_DefinitionsDIN_EN.stoneComb, and choosing a stone type fills the mortar list.
 * Brick, stone and mortar together decide, through CheckStoneType2, whether the second stone type
 * box is offered and with which entries. Most handlers store their choice on curType and then call
 * SetPropertyVals, which looks up table values for creep, stone, mortar, bond and masonry
 * strength, elastic modulus and thermal expansion, then refreshes the property tree. When a
 * material is loaded through the constructor or CurType, the boxes are set in dependency order,
 * which fires the same handlers, so stored numeric properties are read first and written back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// EditControl for masonry according to DIN EN 1996
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {
        #region controls
        /// <summary>
        /// Disposed in Dispose when non-null; InitializeComponent does not assign it, so it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Offers every MaterialType except none, added by the parameterised constructor in enum
        /// order; its selection drives the stone type list and the Querkontraktionszahl value.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        /// <summary>
        /// Filled only by comboBoxStoneType_SelectedIndexChanged with the mortars allowed for the
        /// current brick and stone type, so it is empty until a stone type is chosen.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Holds four resource strings; list index i stands for BrickSubType value i + 1, so index
        /// 0 is BrickSubType 1, and no selection stands for none.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Enabled and filled only by CheckStoneType2 for the brick, stone and mortar combinations
        /// it lists; otherwise it is cleared and disabled.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;
        protected DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Filled by comboBoxBrickType_SelectedIndexChanged with one item per mortarComb entry of
        /// the stoneComb entry for the chosen brick type.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;
        protected DevExpress.XtraEditors.LabelControl labelControlBulkDensity;
        /// <summary>
        /// Edits the Rohdichte property directly; its handler writes the value without recomputing
        /// any other property.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditBulkDensity;
        #endregion

        #region constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW_EditControl()
            : base()
        {
            // Without a material the boxes get no items, since the brick type list is filled only
            // by the other constructor.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// EditControl for MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW object
        /// </summary>
        /// <param name="selectedType"></param>
        public MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW_EditControl(MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // InitializeComponent attaches the SelectedIndexChanged handlers, so every selection
            // made below already runs them.
            InitializeComponent();
            Global.SetScale(this);

            // Mauerwerkstyp in Combobox hinzufügen
            foreach (Masonry_DefinitionsDIN_EN.MaterialType matType in Enum.GetValues(typeof(Masonry_DefinitionsDIN_EN.MaterialType)))
            {
                // none is left out, so an empty selection (index -1) is the only way the box
                // expresses no brick type.
                if(matType != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    comboBoxBrickType.Properties.Items.Add(matType);
            }

            // No brick type is selected yet, so this takes the first branch: the stone type 2 box
            // is cleared and disabled before any material values are shown.
            CheckStoneType2();
            if (this.curType != null)
            {
                double QuerKontraktionszahlBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double TemperaturausdehnungskoeffBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double DruckfestigkeitMoertelBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                double DruckfestigkeitSteinBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                double DruckfestigkeitBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double HaftscherfestigkeitsBufferwert = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                double RohdichteBuffer = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);

                // Setting EditValue runs spinEditBulkDensity_EditValueChanged, which is how the
                // Rohdichte property gets this value back.
                spinEditBulkDensity.EditValue = RohdichteBuffer;

                //Fill Input-Boxes
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal;
                else
                {
                    // Clearing both SelectedItem and SelectedIndex leaves the box visibly empty;
                    // if it already had no selection, no handler runs.
                    comboBoxBrickType.SelectedItem = null;
                    comboBoxBrickType.SelectedIndex = -1;
                }
                // The stone type is set after the brick type because the brick handler is what
                // fills this list; an item that is not in the list cannot be selected.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal != Masonry_DefinitionsDIN_EN.StoneType.none)
                    comboBoxStoneType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal;
                else
                {
                    comboBoxStoneType.SelectedItem = null;
                    comboBoxStoneType.SelectedIndex = -1;
                }
                // Stonestrength is matched as text against the base class's strength items, so a
                // strength of 12 selects the item "12" if the list holds that string; 0 or less
                // counts as not set.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Stonestrength > 0)
                    comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Stonestrength.ToString();
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }
                // Set after the stone type because comboBoxStoneType_SelectedIndexChanged fills
                // the mortar list for the chosen brick and stone.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal != Masonry_DefinitionsDIN_EN.MortarType.none)
                    comboBoxMortar.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal;
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }
                // Set after the mortar because the mortar handler's call to CheckStoneType2
                // decides whether this box has items at all.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneType2Val != Masonry_DefinitionsDIN_EN.StoneType2.none)
                    comboBoxStoneType2.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneType2Val;
                else
                {
                    comboBoxStoneType2.SelectedItem = null;
                    comboBoxStoneType2.SelectedIndex = -1;
                }
                // BrickSubType value minus 1 gives the list index, so value 2 selects the second
                // of the four grip items.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                    comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal) - 1;
                else
                {
                    comboBoxGripType.SelectedItem = null;
                    comboBoxGripType.SelectedIndex = -1;
                }

                // Restores six of the buffered values that SetPropertyVals and the brick handler
                // replaced during the selections above; the elastic modulus and creep value keep
                // what SetPropertyVals computed.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = QuerKontraktionszahlBuffer;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TemperaturausdehnungskoeffBuffer;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = DruckfestigkeitMoertelBuffer;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = DruckfestigkeitSteinBuffer;
                curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = DruckfestigkeitBuffer;
                curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = HaftscherfestigkeitsBufferwert;
            }
        }
        #endregion

        /// <summary>
        /// Reading passes through to the base. Setting a new material buffers its numeric
        /// properties, lets the base store it, refills every box in dependency order and then
        /// restores the buffered properties.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The zero defaults remain only when value is null.
                double QuerKontraktionszahlBuffer = 0;
                double TemperaturausdehnungskoeffBuffer = 0;
                double DruckfestigkeitMoertelBuffer = 0;
                double DruckfestigkeitSteinBuffer = 0;
                double DruckfestigkeitBuffer = 0;
                double HaftscherfestigkeitsBufferwert = 0;
                double RohdichteBuffer = 0;

                if (value != null)
                {
                    // Read from value before the base setter runs, since the selections below run
                    // handlers that overwrite these properties on the stored material.
                    QuerKontraktionszahlBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    TemperaturausdehnungskoeffBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    DruckfestigkeitMoertelBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                    DruckfestigkeitSteinBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                    DruckfestigkeitBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    HaftscherfestigkeitsBufferwert = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                    RohdichteBuffer = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Rohdichte]);
                }

                base.CurType = value;

                // Nothing is filled or restored when no material is set.
                if (this.curType != null)
                {
                    // The brick, stone and mortar handlers reset the stored choices to none, so they
                    // are read before the boxes are filled.
                    Masonry_DefinitionsDIN_EN.StoneType stoneTypeBuffer = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal;
                    Masonry_DefinitionsDIN_EN.MortarType mortarTypeBuffer = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal;
                    // StoneType2Val is buffered as well: CheckStoneType2, called from the brick
                    // and mortar handlers, resets the stone type 2 box, and its handler can then
                    // store none.
                    Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Buffer = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneType2Val;

                    // Runs the bulk density handler, which puts Rohdichte back on the material.
                    spinEditBulkDensity.EditValue = RohdichteBuffer;

                    //Fill Input-Boxes
                    if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                        comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrickType.SelectedItem = null;
                        comboBoxBrickType.SelectedIndex = -1;
                    }
                    // Uses the buffered value because selecting the brick type cleared the stone
                    // type box, and the stone type handler then stored none.
                    if (stoneTypeBuffer != Masonry_DefinitionsDIN_EN.StoneType.none)
                        comboBoxStoneType.SelectedItem = stoneTypeBuffer;
                    else
                    {
                        comboBoxStoneType.SelectedItem = null;
                        comboBoxStoneType.SelectedIndex = -1;
                    }
                    // Stone strength is not buffered: none of the handlers triggered before this
                    // point change Stonestrength or the strength box.
                    if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }
                    // Uses the buffer because the brick and stone type selections cleared the
                    // mortar box, whose handler stored none.
                    if (mortarTypeBuffer != Masonry_DefinitionsDIN_EN.MortarType.none)
                        comboBoxMortar.SelectedItem = mortarTypeBuffer;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }
                    // Selected after the mortar so that CheckStoneType2 has already filled this
                    // box for the loaded brick, stone and mortar.
                    if (stoneType2Buffer != Masonry_DefinitionsDIN_EN.StoneType2.none)
                        comboBoxStoneType2.SelectedItem = stoneType2Buffer;
                    else
                    {
                        comboBoxStoneType2.SelectedItem = null;
                        comboBoxStoneType2.SelectedIndex = -1;
                    }
                    // No other handler touches the grip box, so its place in this order does not
                    // affect the result.
                    if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                        comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal) - 1;
                    else
                    {
                        comboBoxGripType.SelectedItem = null;
                        comboBoxGripType.SelectedIndex = -1;
                    }

                    // Puts back what SetPropertyVals wrote during the selections, so a loaded
                    // material keeps its stored values until the user changes a box.
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = QuerKontraktionszahlBuffer;
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TemperaturausdehnungskoeffBuffer;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = DruckfestigkeitMoertelBuffer;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = DruckfestigkeitSteinBuffer;
                    curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = DruckfestigkeitBuffer;
                    curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = HaftscherfestigkeitsBufferwert;
                }
            }
        }
        /// <summary>
        /// set values for quertkontraktionszahl (1/5) and temperature ausdehnungszahl (absteigend bei nicht einheitlichem MW)
        /// set comboboxes for stone types and for mortar types depending on brick type
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors raised while reacting to the selection are shown in a message box instead of
            // leaving the event handler.
            try
            {
                if (this.curType != null)
                {
                    // Default used when no brick type is selected or the type is none of the five
                    // listed below; Porenbetonsteine gives 0.25, Betonsteine and Leichtbetonsteine
                    // 0.2.
                    double queerkontraktionszahl = 0.1;
                    #region BrickType Combobox
                    // Selecting a brick type rebuilds the stone and mortar lists from scratch, so
                    // choices made for the previous brick type never carry over.
                    if (comboBoxBrickType.SelectedIndex != -1)
                    {
                        //Stone Types und Mortar Types aktualisieren, Auswahl löschen
                        comboBoxStoneType.Properties.Items.Clear();
                        // Resetting the index runs the stone type handler if it had a selection,
                        // which stores StoneTypeVal none; the mortar reset likewise leads the
                        // mortar handler to store MortarTypeVal none.
                        comboBoxStoneType.SelectedIndex = -1;
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        //BrickType aktualisieren
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal = (Masonry_DefinitionsDIN_EN.MaterialType)comboBoxBrickType.SelectedItem;

                        //StoneType hinzufügen
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes combination in Masonry_DefinitionsDIN_EN.stoneComb)
                            if (combination.mat == ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal)
                            {
                                // Each mortarComb entry contributes its stone, so the stone list
                                // follows the order of that table; the break stops at the first
                                // stoneComb entry for this brick type.
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType mortarcomb in combination.mortarComb)
                                {
                                    comboBoxStoneType.Properties.Items.Add(mortarcomb.stone);
                                }
                                break;
                            }

                        if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)//Leerer Stein im Mauerwerk, anderer Wert als für Vollstein, deshalb
                            queerkontraktionszahl = 0.2;
                        else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                            queerkontraktionszahl = 0.1;
                        else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)//Leerer Stein im Mauerwerk, anderer Wert als für Vollstein, deshalb
                            queerkontraktionszahl = 0.2;
                        else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                            queerkontraktionszahl = 0.1;
                        else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                            queerkontraktionszahl = 0.25;
                    }
                    else
                    {
                        //Bricktype löschen, StoneTypes aktualisieren, Auswahl löschen
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal = Masonry_DefinitionsDIN_EN.MaterialType.none;
                        // Only the stone type list is cleared in this branch; the mortar list and
                        // MortarTypeVal keep their current values.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;

                        //StoneType Löschen
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                    }

                    #endregion

                    #region Aktualisieren der Property-Werte
                    //QueerKontraktionszahl
                    foreach (MTypeProperty prop in ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Properties)
                        if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                            prop.Value = queerkontraktionszahl;
                    // Refreshes the tree so the new Querkontraktionszahl shows before the stone
                    // type 2 check and recalculation.
                    propertyTree.RefreshDataSource();
                    #endregion

                    // CheckStoneType2 runs first because SetPropertyVals reads the enabled state
                    // and the selection of the stone type 2 box.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }


        /// <summary>
        /// Check if Stone Type2 has an impact to the maertial and set stone type 2 and his comboboxes if true
        /// </summary>
        private void CheckStoneType2()
        {
            // Any exception ends the method silently, for instance when curType is null while all
            // three boxes hold a selection.
            try
            {
                // Without brick, stone and mortar choices no stone type 2 applies; the box is
                // cleared and disabled, which also resets StoneType2Val through its handler if it
                // had a selection.
                if (comboBoxBrickType.SelectedIndex == -1 || comboBoxStoneType.SelectedIndex == -1 || comboBoxMortar.SelectedIndex == -1)
                {
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    comboBoxStoneType2.Enabled = false;
                    return;
                }

                // Mauerziegel with Lochstein and a mortar that isNormalMortar accepts offers the
                // ZiegelLochsteinList entries.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel
                    && ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein
                    && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal))
                {
                    // The box is enabled before being cleared; the selection reset runs the stone
                    // type 2 handler, so a previous choice is dropped from the material and must
                    // be picked again.
                    comboBoxStoneType2.Enabled = true;
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.ZiegelLochsteinList)
                        comboBoxStoneType2.Properties.Items.Add(st);
                    // Returning here skips the later rules; they test other brick types, so they
                    // could not match anyway.
                    return;
                }

                // Kalksandsteine with DM mortar offers stone type 2 for every stone type; which
                // list is used depends on the stone type and the checkbox.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine
                    && ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                {
                    comboBoxStoneType2.Enabled = true;
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;

                    // Vollstein with checkElementMasonry checked gives KsDmPlan, Vollstein
                    // unchecked falls through to KsDm, and Lochstein or Hohlblockstein gives
                    // KsDmLoch.
                    if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein
                        && this.checkElementMasonry.Checked == true)
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.KsDmPlan)
                            comboBoxStoneType2.Properties.Items.Add(st);
                    else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein ||
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.KsDmLoch)
                            comboBoxStoneType2.Properties.Items.Add(st);
                    else
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.KsDm)
                            comboBoxStoneType2.Properties.Items.Add(st);

                    return;
                }

                // Betonsteine or Leichtbetonsteine with a mortar that isNormalMortar accepts; the
                // list depends on stone and brick type.
                if ((((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine ||
                    ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                    && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal))
                {
                    comboBoxStoneType2.Enabled = true;
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;

                    // Vollstein gives BetonVollNm for both brick types, Hohlblockstein gives
                    // BetonHohlNm or LeichtBetonHohlNm by brick type, and any other stone type
                    // leaves the box empty and disabled.
                    if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.BetonVollNm)
                            comboBoxStoneType2.Properties.Items.Add(st);

                    else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                    {
                        if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.BetonHohlNm)
                                comboBoxStoneType2.Properties.Items.Add(st);
                        else if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 st in Masonry_DefinitionsDIN_EN.LeichtBetonHohlNm)
                                comboBoxStoneType2.Properties.Items.Add(st);
                    }
                    else
                        comboBoxStoneType2.Enabled = false;

                    return;
                }
                else
                {
                    // No combination matched, so stone type 2 plays no part and the box is emptied
                    // and disabled.
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    comboBoxStoneType2.Enabled = false;
                    return;
                }
                }
            catch (Exception) { }
        }

        /// <summary>
        /// Updates strenght of used stone
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 turns a null SelectedItem into 0, which SetPropertyVals treats
                // as no stone strength; a non-numeric item throws and lands in the message box.
                if (this.curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    // Recalculates right away so fst, masonry strength and elastic modulus follow
                    // the new strength.
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Set reaction to value change of mortar type combobox
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // No selection is stored as none, so SetPropertyVals zeroes the
                    // mortar-dependent values.
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal = (Masonry_DefinitionsDIN_EN.MortarType)comboBoxMortar.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal = Masonry_DefinitionsDIN_EN.MortarType.none;

                    // Stone type 2 is re-evaluated before the recalculation because several of its
                    // rules depend on the mortar.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// set new value if checkbox "stone butt jointmortared" has been selected
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the flag on the material and then recalculates the derived properties.
                if (this.curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Set new type of brick subtype
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // Inverse of the mapping used when loading: list index 2 becomes BrickSubType
                    // 3.
                    if (comboBoxGripType.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal = ((Masonry_Definitions.BrickSubType)comboBoxGripType.SelectedIndex + 1);
                    else
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickSubTypeVal = Masonry_Definitions.BrickSubType.none;

                    // The subtype is one of the inputs to GetFkValue, so the recalculation can
                    // change masonry strength and elastic modulus.
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// set new type of stone type 2
        /// </summary>
        private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // Any selected index stores the chosen StoneType2; no selection, including the
                    // reset done by CheckStoneType2, stores none.
                    if (comboBoxStoneType2.SelectedIndex > -1)
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneType2Val = (Masonry_DefinitionsDIN_EN.StoneType2)comboBoxStoneType2.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;

                    // The recalculation picks up the new choice through usedStoneType2 in
                    // SetPropertyVals.
                    SetPropertyVals();
                }
            }
            catch (Exception ex) { DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Set values of modulus of elasticity, mortar strenght, bond strength, temperature expansion coefficient and masonry strenght
        /// depending of given parameters like brick type, stone strength and so on, also set final creep coefficient
        /// </summary>
        private void SetPropertyVals()
        {
            // Typed local for the field; every caller checks curType for null first, since a null
            // material would throw at the first property access.
            MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW curType = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)this.curType);

            // For Kalksandsteine or Betonsteine with LM21 or LM36 the creep value is not computed;
            // it is only made editable and keeps its current value.
            if ((curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine || curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                && (curType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM21 || curType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM36))
            {
                foreach (MTypeProperty prop in curType.Properties)
                    if (prop.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                        prop.ReadOnly = false;
            }
            else
            {
                // 0 stays for any brick and mortar pair without an entry below, for example
                // Porenbetonsteine with any mortar other than DM.
                double endKriechValue = 0;
                // Mauerziegel with a mortar that isLmMortar accepts gives 2.0; with a normal
                // mortar it gives 1.0.
                if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curType.MortarTypeVal))
                        endKriechValue = 1.0;
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(curType.MortarTypeVal))
                        endKriechValue = 2.0;
                }
                else if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curType.MortarTypeVal))
                        endKriechValue = 1.5;
                    else if(curType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                        endKriechValue = 1.5;
                }
                else if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curType.MortarTypeVal))
                        endKriechValue = 1.0;
                }
                else if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curType.MortarTypeVal))
                        endKriechValue = 2.0;
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(curType.MortarTypeVal))
                        endKriechValue = 2.0;
                }
                else if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                {
                    if (curType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                        endKriechValue = 0.5;
                }

                // Computed creep values are made read-only, unlike the LM21/LM36 case above, where
                // the user enters the value.
                foreach (MTypeProperty prop in curType.Properties)
                    if (prop.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        prop.ReadOnly = true;
                        prop.Value = endKriechValue;
                    }
            }

            #region Berechnung der Druckfestigkeiten
            //Stone-Druckfestigkeit
            double fst = 0.0;
            // A stored strength of 0 forces fst to 0; otherwise the value comes from the table
            // entry at the box's index, not from the number itself, so the box items and the
            // GetFstValue table must line up.
            if (curType.Stonestrength == 0)
                fst = 0.0;
            else if (comboBoxStoneStrength.SelectedIndex != -1)
                fst = DIN_EN_1996_1_1_NA_DE_Tables.GetFstValue(comboBoxStoneStrength.SelectedIndex);
            else
                fst = 0.0;

            //Temperature expansion coefficient
            double temperatureExpansionCoefficient = 0;
            // The table index is the brick type value minus 1, so MaterialType value 1 reads entry
            // 0; both the box and the stored type must be set.
            if (comboBoxBrickType.SelectedIndex != -1 && curType.BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                temperatureExpansionCoefficient = DIN_EN_1996_1_1_NA_DE_Tables.GetAlphaTValue(((int)curType.BrickTypeVal) - 1);

            //Mortar-Druckfestigkeit und Haftscherfestigkeit
            double mortarStrength = 0.0;
            double bondStrength = 0.0;
            // Mortar value 0 means no mortar; otherwise both lookups use mortar value minus 1 as
            // index, so value 3 reads entry 2, provided the mortar box has a selection.
            if (((int)curType.MortarTypeVal) == 0)
            {
                bondStrength = 0.0;
                mortarStrength = 0.0;
            }
            else if (comboBoxMortar.SelectedIndex != -1)
            {
                bondStrength = DIN_EN_1996_1_1_NA_DE_Tables.GetFvk0Value(((int)curType.MortarTypeVal) - 1);
                mortarStrength = DIN_EN_1996_1_1_NA_DE_Tables.GetFmValue(((int)curType.MortarTypeVal) - 1);
            }
            else
            {
                bondStrength = 0.0;
                mortarStrength = 0.0;
            }

            //Masonry-Druckfestigkeit und Elastizitätsmodul
            double modulusOfElasticity = 0;
            double compressionStrenght = 0.0;
            // Masonry strength needs brick type, mortar type, a non-zero stone strength and a
            // selection in the three matching boxes; the stone type itself is passed on without a
            // check.
            if (curType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.none
                || curType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none
                || curType.Stonestrength == 0)
            {
                compressionStrenght = 0.0;
                modulusOfElasticity = 0;
            }
            else if (comboBoxBrickType.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // A stone type 2 box that is enabled but empty passes none, even if StoneType2Val
                // still holds an older value.
                Masonry_DefinitionsDIN_EN.StoneType2 usedStoneType2 = curType.StoneType2Val;
                if (comboBoxStoneType2.Enabled == true && comboBoxStoneType2.SelectedIndex == -1)
                    usedStoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
                // fst and mortarStrength computed above feed into this lookup together with the
                // type choices, so they must be settled first.
                compressionStrenght = DIN_EN_1996_1_1_NA_DE_Tables.GetFkValue(curType.BrickTypeVal, curType.StoneTypeVal, curType.MortarTypeVal,
                                                                              usedStoneType2, curType.BrickSubTypeVal,
                                                                              fst, mortarStrength, curType.BrickVariety);
                // The elastic modulus is the brick type's factor times the masonry strength, so it
                // is 0 whenever fk is 0.
                modulusOfElasticity = DIN_EN_1996_1_1_NA_DE_Tables.GetEModFactor(((int)curType.BrickTypeVal) - 1) * compressionStrenght;
            }
            else
            {
                compressionStrenght = 0.0;
                modulusOfElasticity = 0;
            }
            #endregion
            #region set properties
            // property tree
            foreach (MTypeProperty prop in curType.Properties)
            {
                // Only these six properties are written here; Querkontraktionszahl, Rohdichte and
                // the creep value are set elsewhere.
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                    prop.Value = modulusOfElasticity;
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                    prop.Value = temperatureExpansionCoefficient;
                else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name)
                    prop.Value = compressionStrenght;
                else if (Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                    prop.Value = bondStrength;
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name)
                    prop.Value = mortarStrength;
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name)
                    prop.Value = fst;
            }
            // Refresh makes the tree show the recalculated values.
            propertyTree.RefreshDataSource();
            #endregion
        }

        /// <summary>
        /// Update Stone Type 2 and set properties
        /// </summary>
        private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike most handlers, this one ends silently on an exception without a message box.
            try
            {
                if (this.curType != null)
                {
                    // A chosen stone type refills the mortar list; clearing the mortar index first
                    // runs the mortar handler if a mortar was selected, which stores MortarTypeVal
                    // none.
                    if (comboBoxStoneType.SelectedIndex != -1)
                    {
                        //Mortar Types aktualisieren, Nicht aktuelle MortarTypes löschen
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        //StoneType aktualisieren
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal = (Masonry_DefinitionsDIN_EN.StoneType)comboBoxStoneType.SelectedItem;

                        //MortarType hinzufügen
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes combination in Masonry_DefinitionsDIN_EN.stoneComb)
                            if (combination.mat == ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal)
                            {
                                // The break leaves only the inner loop, so the outer loop still
                                // scans later stoneComb entries.
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType mortarcomb in combination.mortarComb)
                                    if (mortarcomb.stone == ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal)
                                    {
                                        foreach (Masonry_DefinitionsDIN_EN.MortarType mortarList in mortarcomb.mortarList)
                                        {
                                            comboBoxMortar.Properties.Items.Add(mortarList);
                                        }
                                        break;
                                    }
                            }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                        //Mortar Types aktualisieren, Nicht aktuelle MortarTypes löschen
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;
                    }
                    // Runs after the stone type and mortar have been updated, so stone type 2
                    // reflects the new combination before recalculation.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Update Stone Type 2 and set properties
        /// </summary>
        private void checkElementMasonry_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Kalksandsteine with DM and Vollstein depends on the checkbox, so other
                // combinations keep their stone type 2 list; with no material the property access
                // throws and the empty catch ends the method.
                if (((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine
                        && ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM
                        && ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                {
                    // Rebuilding the list drops any chosen stone type 2; recalculation follows
                    // only if that reset fires the stone type 2 handler.
                    CheckStoneType2();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Set new value of bulk density
        /// </summary>
        private void spinEditBulkDensity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Rohdichte is written; SetPropertyVals does not read it, so no recalculation
                // follows.
                MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW curType = ((MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW)this.curType);
                double bulkDensity = Convert.ToDouble(spinEditBulkDensity.EditValue);
                foreach (MTypeProperty prop in curType.Properties)
                    if (Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                        prop.Value = bulkDensity;
                propertyTree.RefreshDataSource();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it exists, before the base control disposes its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the controls and attaches the event handlers before any constructor code fills
        /// the boxes. Texts and layout come from the resources of
        /// MaterialDIN_EN_1996_NA_DE_EditControl, whose name the control also takes. The base
        /// class's controls such as mortar, brickType and comboBoxStoneStrength are configured here
        /// too, and SetChildIndex(…, 0) moves each listed control to the front of propertyGroup in
        /// turn.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDIN_EN_1996_NA_DE_EditControl));
            this.comboBoxBrickType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxStoneType2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxStoneType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditBulkDensity = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBulkDensity = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBulkDensity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // 
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            // 
            // brickType
            // 
            resources.ApplyResources(this.brickType, "brickType");
            // 
            // jointMortared
            // 
            resources.ApplyResources(this.jointMortared, "jointMortared");
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // comboBoxStoneStrength
            // 
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // 
            // checkElementMasonry
            // 
            resources.ApplyResources(this.checkElementMasonry, "checkElementMasonry");
            this.checkElementMasonry.Properties.Appearance.Options.UseTextOptions = true;
            this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkElementMasonry.CheckedChanged += new System.EventHandler(this.checkElementMasonry_CheckedChanged);
            // 
            // labelmm
            // 
            resources.ApplyResources(this.labelmm, "labelmm");
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // 
            // masonryWidth
            // 
            resources.ApplyResources(this.masonryWidth, "masonryWidth");
            this.masonryWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // typeName
            // 
            resources.ApplyResources(this.typeName, "typeName");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.labelControlBulkDensity);
            this.propertyGroup.Controls.Add(this.spinEditBulkDensity);
            this.propertyGroup.Controls.Add(this.labelControl7);
            this.propertyGroup.Controls.Add(this.comboBoxStoneType);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxStoneType2);
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.comboBoxGripType);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxBrickType);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxGripType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl7, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditBulkDensity, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlBulkDensity, 0);
            // 
            // comboBoxBrickType
            // 
            resources.ApplyResources(this.comboBoxBrickType, "comboBoxBrickType");
            this.comboBoxBrickType.Name = "comboBoxBrickType";
            this.comboBoxBrickType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrickType.Properties.Buttons"))))});
            this.comboBoxBrickType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxBrickType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrickType_SelectedIndexChanged);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);
            // 
            // comboBoxGripType
            // 
            resources.ApplyResources(this.comboBoxGripType, "comboBoxGripType");
            this.comboBoxGripType.Name = "comboBoxGripType";
            this.comboBoxGripType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxGripType.Properties.Buttons"))))});
            this.comboBoxGripType.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxGripType.Properties.Items"),
            resources.GetString("comboBoxGripType.Properties.Items1"),
            resources.GetString("comboBoxGripType.Properties.Items2"),
            resources.GetString("comboBoxGripType.Properties.Items3")});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxStoneType2
            // 
            resources.ApplyResources(this.comboBoxStoneType2, "comboBoxStoneType2");
            this.comboBoxStoneType2.Name = "comboBoxStoneType2";
            this.comboBoxStoneType2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType2.Properties.Buttons"))))});
            this.comboBoxStoneType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneType2.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType2_SelectedIndexChanged);
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // comboBoxStoneType
            // 
            resources.ApplyResources(this.comboBoxStoneType, "comboBoxStoneType");
            this.comboBoxStoneType.Name = "comboBoxStoneType";
            this.comboBoxStoneType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxStoneType.Properties.Buttons"))))});
            this.comboBoxStoneType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxStoneType.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneType_SelectedIndexChanged);
            // 
            // spinEditBulkDensity
            // 
            resources.ApplyResources(this.spinEditBulkDensity, "spinEditBulkDensity");
            this.spinEditBulkDensity.Name = "spinEditBulkDensity";
            this.spinEditBulkDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBulkDensity.EditValueChanged += new System.EventHandler(this.spinEditBulkDensity_EditValueChanged);
            // 
            // labelControlBulkDensity
            // 
            resources.ApplyResources(this.labelControlBulkDensity, "labelControlBulkDensity");
            this.labelControlBulkDensity.Name = "labelControlBulkDensity";
            // 
            // MaterialDIN_EN_1996_NA_DE_Reinforced_Approx_NEW_EditControl
            // 
            this.Name = "MaterialDIN_EN_1996_NA_DE_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkElementMasonry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBulkDensity.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
