/*
 * Edits one masonry material through a chain of combo boxes. The brick type fills the stone-type
 * list, the stone type fills the mortar list, and brick, stone and mortar together decide whether
 * the StoneType2 box is enabled and which list it holds. Every selection handler writes its choice
 * into curType, which this class shares with its base editor, and SetPropertyVals then recomputes
 * the derived values from DIN_EN_1996_1_1_NA_DE_Tables and refreshes propertyTree. Setting a combo
 * in code also runs its handler, so the constructor and the CurType setter read the stored numbers
 * first and write them back once the combos are set.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZALRINIX.Properties;
using NLog;


namespace ZALRINIX
{
    /// <summary>
    /// Builds on the masonry base editor and uses its inherited curType, propertyTree,
    /// comboBoxStoneStrength, jointMortared and checkElementMasonry. It adds the brick, stone,
    /// mortar, grip and StoneType2 boxes and a bulk-density field.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {

        /// <summary>
        /// Builds the controls only and binds no material, so every list stays empty except the
        /// grip box, whose four entries come from resources.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        /// <summary>
        /// Binds an existing material. It fills the brick-type list, selects each combo from the
        /// stored enum values, and keeps the stored numbers that the selection handlers would
        /// otherwise overwrite.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA_EditControl(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA selectedType, Norm usedNorm)
           : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Each MaterialType except none becomes an entry, and the items are the enum values
            // themselves, so the handler can cast SelectedItem straight back to MaterialType.
            foreach (Masonry_DefinitionsDIN_EN.MaterialType materialTypeVal in Enum.GetValues(typeof(Masonry_DefinitionsDIN_EN.MaterialType)))
            {
                if (materialTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                {
                    comboBoxBrickType.Properties.Items.Add(materialTypeVal);
                }
            }

            // No brick type is selected at this point, so CheckStoneType2 takes its first branch
            // and leaves the StoneType2 box empty and disabled.
            CheckStoneType2();

            if (curType != null)
            {
                double nue = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double alphaT = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double fM = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                double fst = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                double f = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double fv0 = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                double roh = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);

                // Setting the spin edit runs spinEditBulkDensity_EditValueChanged, which writes
                // the value back into the Rohdichte property, so roh is not restored at the end.
                spinEditBulkDensity.EditValue = roh;

                // The brick type is selected first because its handler refills the stone-type list
                // and resets Querkontraktionszahl. The stone type, mortar and StoneType2
                // selections below depend on that list.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                {
                    comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal;
                }
                else
                {
                    // Both SelectedItem and SelectedIndex are cleared, so a stored none leaves the
                    // box with no visible entry.
                    comboBoxBrickType.SelectedItem = null;
                    comboBoxBrickType.SelectedIndex = -1;
                }

                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal != Masonry_DefinitionsDIN_EN.StoneType.none)
                {
                    comboBoxStoneType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal;
                }
                else
                {
                    comboBoxStoneType.SelectedItem = null;
                    comboBoxStoneType.SelectedIndex = -1;
                }

                // The strength items are strings, so the stored integer is matched by its ToString
                // form. A value of 0 or less counts as no strength and clears the box.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Stonestrength > 0)
                {
                    comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Stonestrength.ToString();
                }
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }

                // The stone-type handler fills the mortar list, so the mortar can only be chosen
                // after the stone type has been set above.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal != Masonry_DefinitionsDIN_EN.MortarType.none)
                {
                    comboBoxMortar.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal;
                }
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                // StoneType2 is set last because brick, stone and mortar decide, through
                // CheckStoneType2, whether this box is enabled and which entries it has.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneType2Val != Masonry_DefinitionsDIN_EN.StoneType2.none)
                {
                    comboBoxStoneType2.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneType2Val;
                }
                else
                {
                    comboBoxStoneType2.SelectedItem = null;
                    comboBoxStoneType2.SelectedIndex = -1;
                }

                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                {
                    // A grip entry maps to BrickSubType as the value minus one. A stored value of
                    // 1 selects index 0, and a value of 4 selects index 3, the last of the four
                    // resource entries. comboBoxGripType_SelectedIndexChanged adds the one back.
                    comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal) - 1;
                }
                else
                {
                    comboBoxGripType.SelectedItem = null;
                    comboBoxGripType.SelectedIndex = -1;
                }

                // Writes back the values read before the selections. The material therefore keeps
                // its stored strengths, coefficient and Querkontraktionszahl instead of the values
                // the handlers just computed.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nue;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = alphaT;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fM;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fst;
                curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = f;
                curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fv0;
            }
        }

        /// <summary>
        /// Replacing the bound material reruns the constructor's selection sequence, with the
        /// stored numbers saved before it and restored after it.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // All seven stay 0 when value is null. They are then never written, because the
                // restore below runs only for a non-null curType.
                double nue = 0.0;
                double alphaT = 0.0;
                double fM = 0.0;
                double fst = 0.0;
                double f = 0.0;
                double fv0 = 0.0;
                double roh = 0.0;

                if (value != null)
                {
                    nue = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    alphaT = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    fM = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                    fst = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                    f = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    fv0 = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                    roh = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Rohdichte]);
                }

                // The base setter runs only after the numbers have been read, so the values taken
                // belong to the incoming material.
                base.CurType = value;

                if (curType != null)
                {
                    // The selection handlers below reset these on curType, so they are read first.
                    Masonry_DefinitionsDIN_EN.StoneType stoneTypeSave = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal;
                    Masonry_DefinitionsDIN_EN.MortarType mortarTypeSave = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal;
                    Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Save = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneType2Val;

                    // As in the constructor, the spin edit's handler writes the bulk density into
                    // Rohdichte.
                    spinEditBulkDensity.EditValue = roh;

                    // Unlike the constructor, the stone, mortar and StoneType2 selections below
                    // use the saved copies instead of reading curType again.
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    {
                        comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal;
                    }
                    else
                    {
                        comboBoxBrickType.SelectedItem = null;
                        comboBoxBrickType.SelectedIndex = -1;
                    }

                    if (stoneTypeSave != Masonry_DefinitionsDIN_EN.StoneType.none)
                    {
                        comboBoxStoneType.SelectedItem = stoneTypeSave;
                    }
                    else
                    {
                        comboBoxStoneType.SelectedItem = null;
                        comboBoxStoneType.SelectedIndex = -1;
                    }

                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Stonestrength > 0)
                    {
                        comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Stonestrength.ToString();
                    }
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    if (mortarTypeSave != Masonry_DefinitionsDIN_EN.MortarType.none)
                    {
                        comboBoxMortar.SelectedItem = mortarTypeSave;
                    }
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    if (stoneType2Save != Masonry_DefinitionsDIN_EN.StoneType2.none)
                    {
                        comboBoxStoneType2.SelectedItem = stoneType2Save;
                    }
                    else
                    {
                        comboBoxStoneType2.SelectedItem = null;
                        comboBoxStoneType2.SelectedIndex = -1;
                    }

                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                    {
                        comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal) - 1;
                    }
                    else
                    {
                        comboBoxGripType.SelectedItem = null;
                        comboBoxGripType.SelectedIndex = -1;
                    }

                    // Restores the six properties that SetPropertyVals and the brick handler
                    // recompute. Rohdichte has already been written through the spin edit.
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nue;
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = alphaT;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fM;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fst;
                    curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = f;
                    curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fv0;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets the base
        /// editor release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These boxes form a chain: brick type refills the stone list, stone type refills the
        /// mortar list, and the three choices together decide the StoneType2 list.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Its four items come from resources in InitializeComponent, and the selected index plus
        /// one is stored as BrickSubType.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;
        protected DevExpress.XtraEditors.LabelControl labelControl7;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;
        protected DevExpress.XtraEditors.LabelControl labelControlBulkDensity;
        /// <summary>
        /// Edits only the Rohdichte property and plays no part in SetPropertyVals.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditBulkDensity;
        /// <summary>
        /// InitializeComponent as shown never assigns this container, which is why Dispose checks
        /// it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stores the chosen brick type, rebuilds the stone list from stoneComb, clears the mortar
        /// list, sets Querkontraktionszahl for the brick type, and recomputes the derived values.
        /// Any exception is shown in an error message box.
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Default Poisson value. It is kept when no brick type is selected or the type
                    // matches none of the branches below.
                    double poisson = 0.1;
                    if (comboBoxBrickType.SelectedIndex != -1)
                    {
                        // The stone and mortar lists are cleared before the new brick type is
                        // stored, because both depend on it. Resetting their indexes can run their
                        // handlers, which then store none for stone type and mortar.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;

                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal = (Masonry_DefinitionsDIN_EN.MaterialType)comboBoxBrickType.SelectedItem;

                        // Only the first stoneComb entry for the brick type is used. Each of its
                        // mortarComb entries adds its stone, so the stone list follows that
                        // entry's order.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes allowedStone in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (allowedStone.mat == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType mortarType in allowedStone.mortarComb)
                                {
                                    comboBoxStoneType.Properties.Items.Add(mortarType.stone);
                                }
                                break;
                            }
                        }

                        // Betonsteine and Leichtbetonsteine get 0.2, Porenbetonsteine 0.25, and
                        // Kalksandsteine and Mauerziegel 0.1.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                        {
                            poisson = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                        {
                            poisson = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                        {
                            poisson = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                        {
                            poisson = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                        {
                            poisson = 0.25;
                        }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal = Masonry_DefinitionsDIN_EN.MaterialType.none;
                        // Deselecting the brick type clears the stone list and stores none for
                        // both brick type and stone type. The mortar list and MortarTypeVal are
                        // not touched on this path.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                    }
                    // The value is written by property name on every pass, so deselecting the
                    // brick type also sets Querkontraktionszahl back to 0.1.
                    foreach (MTypeProperty prop in ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Properties)
                    {
                        if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                        {
                            prop.Value = poisson;
                        }
                    }
                    // CheckStoneType2 must run before SetPropertyVals, because SetPropertyVals
                    // reads whether the StoneType2 box is enabled and has a selection.
                    propertyTree.RefreshDataSource();
                    CheckStoneType2();
                    SetPropertyVals();
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Decides from the brick, stone and mortar on curType whether the StoneType2 box is
        /// enabled and which Masonry_DefinitionsDIN_EN list fills it. Exceptions are swallowed, so
        /// a failure leaves the box in whatever state it had reached.
        /// </summary>
        private void CheckStoneType2()
        {
            try
            {
                // If any of the three boxes has no selection, StoneType2 is cleared and disabled.
                // This branch never reads curType.
                if (comboBoxBrickType.SelectedIndex == -1 || comboBoxStoneType.SelectedIndex == -1 || comboBoxMortar.SelectedIndex == -1)
                {
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    comboBoxStoneType2.Enabled = false;
                }
                else
                {
                    //Hochlochziegel ?
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel
                        && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein
                        && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal))
                    {
                        // Mauerziegel with Lochstein and a normal mortar offers
                        // ZiegelLochsteinList. Mauerziegel with any other stone or mortar falls
                        // through to the last branch and disables the box. Clearing and resetting
                        // here drops the previous StoneType2 choice every time this runs, which is
                        // why the callers select it again afterwards.
                        comboBoxStoneType2.Enabled = true;
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Val in Masonry_DefinitionsDIN_EN.ZiegelLochsteinList)
                        {
                            comboBoxStoneType2.Properties.Items.Add(stoneType2Val);
                        }
                    }
                    //KSDM?
                    else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine
                        && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        comboBoxStoneType2.Enabled = true;
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        // For Kalksandsteine with DM, Vollstein with checkElementMasonry checked
                        // gives KsDmPlan, Lochstein or Hohlblockstein gives KsDmLoch, and any
                        // other stone, including an unchecked Vollstein, gives KsDm.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein && checkElementMasonry.Checked)
                        {
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.KsDmPlan)
                            {
                                comboBoxStoneType2.Properties.Items.Add(item);
                            }
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein || ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.KsDmLoch)
                            {
                                comboBoxStoneType2.Properties.Items.Add(item);
                            }
                        }
                        else
                        {
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.KsDm)
                            {
                                comboBoxStoneType2.Properties.Items.Add(item);
                            }
                        }
                    }
                    //Normalbeton oder Leichtbeton?
                    else if ((((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine || ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                        && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal))
                    {
                        comboBoxStoneType2.Enabled = true;
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;
                        // Betonsteine and Leichtbetonsteine with a normal mortar both use
                        // BetonVollNm for Vollstein. For Hohlblockstein the list depends on the
                        // brick type, and any other stone leaves the box empty and disabled.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                        {
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 stoneType2 in Masonry_DefinitionsDIN_EN.BetonVollNm)
                            {
                                comboBoxStoneType2.Properties.Items.Add(stoneType2);
                            }
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {

                            if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.BetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(item);
                                }
                            }
                            else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.LeichtBetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(item);
                                }
                            }
                        }
                        else
                        {
                            comboBoxStoneType2.Enabled = false;
                        }
                    }
                    else
                    {
                        // Every other brick and mortar pairing has no StoneType2 list.
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;
                        comboBoxStoneType2.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores the selected strength as an integer. Convert.ToInt32 on a null SelectedItem gives
        /// 0, which SetPropertyVals treats as no strength and turns into zero strengths and
        /// modulus.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the mortar, or none when the box is deselected. StoneType2 is checked again
        /// before the recompute because the mortar choice decides that box.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1)
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal = (Masonry_DefinitionsDIN_EN.MortarType)comboBoxMortar.SelectedItem;
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal = Masonry_DefinitionsDIN_EN.MortarType.none;
                    }
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Stores whether butt joints are mortared, then recomputes the derived values.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The index plus one gives the BrickSubType value: index 0 stores 1, and no selection
        /// stores none.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxGripType.SelectedIndex != -1)
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal = (Masonry_Definitions.BrickSubType)(comboBoxGripType.SelectedIndex + 1);
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickSubTypeVal = Masonry_Definitions.BrickSubType.none;
                    }
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Stores the chosen StoneType2. When CheckStoneType2 clears the list, this runs with index
        /// -1 and stores none.
        /// </summary>
        private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxStoneType2.SelectedIndex > -1)
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneType2Val = (Masonry_DefinitionsDIN_EN.StoneType2)comboBoxStoneType2.SelectedItem;
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;
                    }
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the derived values from the enums on curType and the current combo indexes,
        /// writes them into curType.Properties by name, and refreshes propertyTree. It has no try
        /// block of its own, so the calling handlers catch its exceptions. It never changes
        /// Querkontraktionszahl or Rohdichte.
        /// </summary>
        private void SetPropertyVals()
        {
            // Every caller checks curType for null before calling, so the cast here always has a
            // material to work on.
            MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA curMasonry = (MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType;
            double eMod = 0;
            double knApprox = 0;
            double FstValue = 0;
            double ASMoert = 0;
            double alphaT = 0;
            double fvk0 = 0;


            // For Kalksandsteine or Betonsteine with LM21 or LM36, Endkriechwert becomes editable
            // and keeps its current value.
            if (((curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine) || (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine))
                && ((curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM21) || (curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM36)))
            {
                foreach (MTypeProperty prop in curMasonry.Properties)
                {
                    if (prop.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        prop.ReadOnly = false;
                    }
                }
            }
            else
            {
                // In every other case Endkriechwert is read-only and set from brick and mortar.
                // For example, Mauerziegel with an LM mortar gives 2.0, Porenbetonsteine with DM
                // gives 0.5, and any pair not listed, such as Porenbetonsteine with a normal
                // mortar, gives 0.
                double val = 0;
                if (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curMasonry.MortarTypeVal))
                    {
                        val = 1.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(curMasonry.MortarTypeVal))
                    {
                        val = 2.0;
                    }
                }
                else if (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curMasonry.MortarTypeVal))
                    {
                        val = 1.5;
                    }
                    else if (curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        val = 1.5;
                    }
                }
                else if (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curMasonry.MortarTypeVal))
                    {
                        val = 1.0;
                    }
                }
                else if (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(curMasonry.MortarTypeVal))
                    {
                        val = 2.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(curMasonry.MortarTypeVal))
                    {
                        val = 2.0;
                    }
                }
                else if (curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                {
                    if (curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        val = 0.5;
                    }
                }

                foreach (MTypeProperty prop in curMasonry.Properties)
                {
                    if (prop.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        prop.ReadOnly = true;
                        prop.Value = val;
                    }
                }
            }

            // The stone strength is looked up by the position of the selected strength entry, not
            // by the stored number. If either the stored strength or the selection is missing, the
            // value is 0.
            if (curMasonry.Stonestrength == 0)
            {
                FstValue = 0;
            }
            else
            {
                if (comboBoxStoneStrength.SelectedIndex != -1)
                {
                    FstValue = DIN_EN_1996_1_1_NA_DE_Tables.GetFstValue(comboBoxStoneStrength.SelectedIndex);
                }
                else
                {
                    FstValue = 0;
                }
            }

            // Table lookups use the enum value minus one, so a brick type with value 1 reads entry
            // 0. The box and the stored value must both be set, otherwise alphaT stays 0.
            if ((comboBoxBrickType.SelectedIndex != -1) && (curMasonry.BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none))
            {
                alphaT = DIN_EN_1996_1_1_NA_DE_Tables.GetAlphaTValue(((int)curMasonry.BrickTypeVal) - 1);
            }

            // The bond shear strength and mortar strength use the same value-minus-one index into
            // the mortar tables. Both are 0 when the mortar is none or its box has no selection.
            if (curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none)
            {
                fvk0 = 0;
                ASMoert = 0;
            }
            else
            {
                if (comboBoxMortar.SelectedIndex != -1)
                {
                    fvk0 = DIN_EN_1996_1_1_NA_DE_Tables.GetFvk0Value(((int)curMasonry.MortarTypeVal) - 1);
                    ASMoert = DIN_EN_1996_1_1_NA_DE_Tables.GetFmValue(((int)curMasonry.MortarTypeVal) - 1);
                }
                else
                {
                    fvk0 = 0;
                    ASMoert = 0;
                }
            }

            // The compressive strength and modulus need a brick type, a mortar and a strength. If
            // any is missing, or any of the three boxes is unselected, both are 0.
            if ((curMasonry.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.none) || (curMasonry.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none) || (curMasonry.Stonestrength == 0))
            {
                knApprox = 0;
                eMod = 0;
            }
            else
            {
                if ((comboBoxBrickType.SelectedIndex != -1) && (comboBoxStoneStrength.SelectedIndex != -1) && (comboBoxMortar.SelectedIndex != -1))
                {
                    var Stonetype2val = curMasonry.StoneType2Val;

                    // An enabled StoneType2 box with no choice counts as none for the lookup, so
                    // the stored StoneType2Val is ignored until the user picks an entry.
                    if (comboBoxStoneType2.Enabled && (comboBoxStoneType2.SelectedIndex == -1))
                    {
                        Stonetype2val = Masonry_DefinitionsDIN_EN.StoneType2.none;
                    }

                    // GetFkValue combines every choice with the stone and mortar strengths. The
                    // modulus is the brick type's factor times that result, so a factor of 1000
                    // and an fk of 4.0 give 4000.
                    knApprox = DIN_EN_1996_1_1_NA_DE_Tables.GetFkValue(curMasonry.BrickTypeVal, curMasonry.StoneTypeVal, curMasonry.MortarTypeVal, Stonetype2val, curMasonry.BrickSubTypeVal, FstValue, ASMoert, curMasonry.BrickVariety);
                    eMod = DIN_EN_1996_1_1_NA_DE_Tables.GetEModFactor(((int)curMasonry.BrickTypeVal) - 1) * knApprox;
                }
                else
                {
                    knApprox = 0;
                    eMod = 0;
                }
            }

            // Values are matched to properties by name, and any property not named here keeps its
            // value.
            foreach (MTypeProperty prop in curMasonry.Properties)
            {
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                    prop.Value = eMod;
                }
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                {
                    prop.Value = alphaT;
                }
                else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name)
                {
                    prop.Value = knApprox;//f
                }
                else if (Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                {
                    prop.Value = fvk0;
                }
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name)
                {
                    prop.Value = ASMoert;
                }
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name)
                {
                    prop.Value = FstValue;
                }
            }
            propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Stores the stone type and rebuilds the mortar list from the mortarComb entries for this
        /// stone under the current brick type. Deselecting stores none and empties the mortar list.
        /// Unlike most handlers here, it swallows exceptions without showing a message.
        /// </summary>
        private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxStoneType.SelectedIndex != -1)
                    {
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal = (Masonry_DefinitionsDIN_EN.StoneType)comboBoxStoneType.SelectedItem;

                        // Only the inner loop breaks, so every stoneComb entry with the current
                        // brick type is searched, and each matching entry adds its mortars.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes allowedStone in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (allowedStone.mat == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType mortarType in allowedStone.mortarComb)
                                {
                                    if (mortarType.stone == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal)
                                    {
                                        foreach (Masonry_DefinitionsDIN_EN.MortarType mortarVal in mortarType.mortarList)
                                        {
                                            comboBoxMortar.Properties.Items.Add(mortarVal);
                                        }
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;
                    }
                    // This also runs on deselection, where the empty stone and mortar boxes make
                    // CheckStoneType2 clear and disable StoneType2.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// The element-masonry check matters only for Kalksandsteine with DM and Vollstein, the one
        /// CheckStoneType2 case that reads it, so other combinations skip the refresh.
        /// </summary>
        private void checkElementMasonry_CheckedChanged(object sender, EventArgs e)
        {

            try
            {
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine
                    && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM
                    && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                {
                    CheckStoneType2();
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void spinEditBulkDensity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA selectedTypeVal = (MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_FEMA)curType;
                double roh = Convert.ToDouble(spinEditBulkDensity.EditValue);

                foreach (MTypeProperty prop in selectedTypeVal.Properties)
                {
                    if (Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                    {
                        prop.Value = roh;
                    }
                }
                propertyTree.RefreshDataSource();
            }
            catch (Exception ex)
            {

            }


        }
        /// <summary>
        /// Designer setup. It creates the editors this class adds, applies texts and layout from
        /// the resources of MaterialDIN_EN_1996_NA_DE_EditControl, configures the inherited
        /// controls, and wires the handlers, so any value set after this call runs its handler.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the changes.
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
            this.comboBoxBrickType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrickType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrickType_SelectedIndexChanged);
            // 
            // comboBoxMortar
            // 
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.comboBoxStoneType2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.comboBoxStoneType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            // MaterialDIN_EN_1996_NA_DE_EditControl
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
    }
}
