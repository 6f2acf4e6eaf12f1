/*
 * Edits a masonry material of type MaterialDIN_EN_1996_NA_DE_Approx_NEW through a chain of combo
 * boxes. The chosen brick type fills the stone type list. Brick and stone type together fill the
 * mortar list. Brick type, stone type and mortar then decide whether the second stone type list is
 * offered and which entries it holds. Most change handlers write the selection into the shared
 * curType object and then call SetPropertyVals, which looks up derived values in
 * DIN_EN_1996_1_1_NA_DE_Tables and stores them in curType's properties shown in propertyTree.
 * Because refilling a list drops its selection, saved selections are restored in the order brick
 * type, stone type, mortar, then second stone type.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraRichEdit.Fields.Expression;
using DevExpress.XtraTreeList.Data;
using ZALRINIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Material editor built on MaterialCommonMasonryDIN_EN_EditControl, which supplies curType,
    /// propertyTree, comboBoxStoneStrength, jointMortared and checkElementMasonry used here.
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_Approx_NEW_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        /// 
        #region Windows-Steuerelement-Designer

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds every MaterialType except none; its handler refills the stone type list and sets
        /// the Querkontraktionszahl default.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;
        /// <summary>
        /// Filled only by comboBoxStoneType_SelectedIndexChanged, with the mortars allowed for the
        /// current brick and stone type pair; it stays empty until a stone type is chosen.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Holds four fixed items from resources; item index i stands for BrickSubType value i + 1,
        /// and no selection stands for none.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Enabled and filled only by CheckStoneType2 when brick type, stone type and mortar form
        /// one of the combinations it handles; otherwise it is empty and disabled.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;
        protected DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Filled by the brick type handler from the stoneComb entry for the selected brick type.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;
        protected DevExpress.XtraEditors.LabelControl labelControlBulkDensity;
        /// <summary>
        /// Its value is copied into the Rohdichte property of curType whenever it changes,
        /// including when the constructor or the CurType setter assign it.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditBulkDensity;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is true, Dispose was called explicitly, so the contained components
            // can be released before the base class cleans up the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Parameterless constructor: builds the controls but neither fills the brick type list nor
        /// loads material values.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Approx_NEW_EditControl()
            : base()
        {
            /// <summary>
            /// Standard-Konstruktor
            /// </summary>

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Runs after InitializeComponent, so every child control already exists when the
            // control is passed in.
            Global.SetScale(this);
        }

        /// <summary>
        /// Builds the controls, lists the brick types and then shows curType if the base
        /// constructor left one. Selections are made in dependency order, so each list is filled
        /// before its item is selected.
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_Approx_NEW_EditControl(MaterialDIN_EN_1996_NA_DE_Approx_NEW selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            /// <summary>
            /// Parameter-Konstruktor
            /// </summary>

            foreach (Masonry_DefinitionsDIN_EN.MaterialType act_Val in Enum.GetValues(typeof(Masonry_DefinitionsDIN_EN.MaterialType)))
            {
                // none is left out of the list because an empty selection already stands for it.
                if (act_Val == Masonry_DefinitionsDIN_EN.MaterialType.none)
                {
                    continue;
                }
                comboBoxBrickType.Properties.Items.Add(act_Val);
            }

            // The stone type and mortar combos were just created with no items, so this call
            // clears and disables the second stone type list.
            CheckStoneType2();

            if (curType != null)
            {
                // These values are read before any selection is made, because the handlers
                // triggered below overwrite them with table values. Seven are read. Six are
                // written back at the end, and density is restored through the spin edit.
                double nuVal = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double alphaTVal = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double fmVal = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                double fstVal = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                double fkVal = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double bondStrength = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                double density = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                // When this changes the spin edit's value, its EditValueChanged handler writes the
                // same density into the Rohdichte property.
                spinEditBulkDensity.EditValue = density;

                // Selecting the brick type fires comboBoxBrickType_SelectedIndexChanged, which
                // fills the stone type list; for none the combo is left explicitly without a
                // selection.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                {
                    comboBoxBrickType.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal;
                }
                else
                {
                    comboBoxBrickType.SelectedItem = null;
                    comboBoxBrickType.SelectedIndex = -1;
                }

                // The stone type can only be selected after the brick type has filled this list;
                // selecting it fills the mortar list through
                // comboBoxStoneType_SelectedIndexChanged.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal != Masonry_DefinitionsDIN_EN.StoneType.none)
                {
                    comboBoxStoneType.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal;
                }
                else
                {
                    comboBoxStoneType.SelectedItem = null;
                    comboBoxStoneType.SelectedIndex = -1;
                }

                // Stone strengths are matched by their string form; for example a strength of 12
                // selects only an item equal to the string "12".
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Stonestrength > 0)
                {
                    comboBoxStoneStrength.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Stonestrength.ToString();
                }
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }

                // Choosing the mortar after the stone type lets the mortar handler run
                // CheckStoneType2 with all three lists chosen, which can fill the second stone
                // type list.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal != Masonry_DefinitionsDIN_EN.MortarType.none)
                {
                    comboBoxMortar.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal;
                }
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                // Set after the mortar because each CheckStoneType2 run clears this list.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneType2Val != Masonry_DefinitionsDIN_EN.StoneType2.none)
                {
                    comboBoxStoneType2.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneType2Val;
                }
                else
                {
                    comboBoxStoneType2.SelectedItem = null;
                    comboBoxStoneType2.SelectedIndex = -1;
                }

                // Subtype value n selects item n - 1, the inverse of
                // comboBoxGripType_SelectedIndexChanged; for example, subtype 2 selects the second
                // item.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                {
                    comboBoxGripType.SelectedIndex = ((int)(curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal) - 1;
                }
                else
                {
                    comboBoxGripType.SelectedItem = null;
                    comboBoxGripType.SelectedIndex = -1;
                }

                // Writes the values read above back over the ones derived during the selections.
                // Elastizitätsmodul and Endkriechwert keep whatever the handlers last assigned.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nuVal;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = alphaTVal;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fmVal;
                curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fstVal;
                curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fkVal;
                curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = bondStrength;
            }
        }

        /// <summary>
        /// Loading another material runs the same chain as the constructor. The difference is that
        /// stone type, mortar and second stone type are captured from the incoming value before
        /// base.CurType is set. Clearing lists during the chain can reset these fields to none on
        /// curType, and the captured copies survive that.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                double nuVal = 0;
                double alphaTVal = 0;
                double fmVal = 0;
                double fstVal = 0;
                double fkVal = 0;
                double bondStrength = 0;
                double density = 0;
                Masonry_DefinitionsDIN_EN.StoneType stoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                Masonry_DefinitionsDIN_EN.MortarType mortarTypeVal = Masonry_DefinitionsDIN_EN.MortarType.none;
                Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;

                // Reads from value before the base setter runs. The as-casts require value to be a
                // MaterialDIN_EN_1996_NA_DE_Approx_NEW; for any other MType these member accesses
                // throw.
                if (value != null)
                {
                    nuVal = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    alphaTVal = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    fmVal = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                    fstVal = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                    fkVal = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    bondStrength = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                    density = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Rohdichte]);
                    stoneTypeVal = (value as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal;
                    mortarTypeVal = (value as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal;
                    stoneType2Val = (value as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneType2Val;
                }

                // Everything below reads and writes curType after the base setter has run.
                base.CurType = value;

                if (curType != null)
                {
                    // Density comes from the captured value, 0 when value was null, and reaches
                    // the Rohdichte property through the spin edit handler.
                    spinEditBulkDensity.EditValue = density;

                    // Brick type is read from curType. Selecting it triggers the brick type
                    // handler, which clears and refills the stone type list and sets the
                    // Querkontraktionszahl default.
                    if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    {
                        comboBoxBrickType.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal;
                    }
                    else
                    {
                        comboBoxBrickType.SelectedItem = null;
                        comboBoxBrickType.SelectedIndex = -1;
                    }

                    // Uses the captured stone type, because the brick type handler may already
                    // have set curType's value to none while clearing the list.
                    if (stoneTypeVal != Masonry_DefinitionsDIN_EN.StoneType.none)
                    {
                        comboBoxStoneType.SelectedItem = stoneTypeVal;
                    }
                    else
                    {
                        comboBoxStoneType.SelectedItem = null;
                        comboBoxStoneType.SelectedIndex = -1;
                    }

                    // Stonestrength is read from curType; none of the handlers triggered above
                    // assign it.
                    if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Stonestrength > 0)
                    {
                        comboBoxStoneStrength.SelectedItem = (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Stonestrength.ToString();
                    }
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    // The captured mortar is used for the same reason: the stone type handler
                    // clears the mortar list, which can reset MortarTypeVal.
                    if (mortarTypeVal != Masonry_DefinitionsDIN_EN.MortarType.none)
                    {
                        comboBoxMortar.SelectedItem = mortarTypeVal;
                    }
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // Captured second stone type. Each CheckStoneType2 run clears its list, and
                    // the resulting handler can set StoneType2Val to none.
                    if (stoneType2Val != Masonry_DefinitionsDIN_EN.StoneType2.none)
                    {
                        comboBoxStoneType2.SelectedItem = stoneType2Val;
                    }
                    else
                    {
                        comboBoxStoneType2.SelectedItem = null;
                        comboBoxStoneType2.SelectedIndex = -1;
                    }

                    // Grip type is read from curType; no handler in the chain clears or changes
                    // this list.
                    if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                    {
                        comboBoxGripType.SelectedIndex = ((int)(curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal) - 1;
                    }
                    else
                    {
                        comboBoxGripType.SelectedItem = null;
                        comboBoxGripType.SelectedIndex = -1;
                    }

                    // Writes the captured values back over what SetPropertyVals and the brick type
                    // handler derived during the selections; when value was null, they are zeros.
                    curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = nuVal;
                    curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = alphaTVal;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fmVal;
                    curType[Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fstVal;
                    curType[Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fkVal;
                    curType[Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = bondStrength;
                }
            }
        }

        /// <summary>
        /// Applies a new brick type. It resets the stone type and mortar lists, refills the stone
        /// type list, and writes a Querkontraktionszahl default for that brick type. Then it
        /// rebuilds the second stone type list and recomputes the derived values. Errors are shown
        /// in a message box.
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Default used for an empty selection and for any brick type not matched
                    // below.
                    double querkontraktionszahl = 0.1;

                    if (comboBoxBrickType.SelectedIndex != -1)
                    {
                        // Clearing both lists first drops any earlier stone type or mortar choice;
                        // their own handlers can then reset StoneTypeVal and MortarTypeVal to
                        // none.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;

                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal = (Masonry_DefinitionsDIN_EN.MaterialType)comboBoxBrickType.SelectedItem;

                        // Only the first stoneComb entry whose mat equals the brick type is used;
                        // each of its mortarComb entries contributes one stone type.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes mType in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (mType.mat == (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal)
                            {
                                foreach (var mortarType in mType.mortarComb)
                                {
                                    comboBoxStoneType.Properties.Items.Add(mortarType.stone);
                                }
                                break;
                            }
                        }

                        // For example, Porenbetonsteine gives 0.25, Betonsteine and
                        // Leichtbetonsteine give 0.2, and Kalksandsteine and Mauerziegel give 0.1.
                        if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                        {
                            querkontraktionszahl = 0.2;
                        }
                        else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                        {
                            querkontraktionszahl = 0.1;
                        }
                        else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                        {
                            querkontraktionszahl = 0.2;
                        }
                        else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                        {
                            querkontraktionszahl = 0.1;
                        }
                        else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                        {
                            querkontraktionszahl = 0.25;
                        }
                    }
                    else
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal = Masonry_DefinitionsDIN_EN.MaterialType.none;

                        // Without a brick type, the stone type list is emptied, while the mortar
                        // list is left as it is in this branch.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                    }

                    // Runs in both branches, so clearing the brick type writes the 0.1 default
                    // into the Querkontraktionszahl property.
                    foreach (var Mateigenschaft in (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Properties)
                    {
                        if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == Mateigenschaft.Name)
                        {
                            Mateigenschaft.Value = querkontraktionszahl;
                        }
                    }

                    propertyTree.RefreshDataSource();

                    // CheckStoneType2 runs before SetPropertyVals so that SetPropertyVals sees the
                    // second stone type list's enabled state and selection for the new brick type.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decides from curType's brick type, stone type and mortar whether the second stone type
        /// list is offered and which entries it holds. Each run clears the list, so a previous
        /// selection is dropped and comboBoxStoneType2_SelectedIndexChanged can set StoneType2Val
        /// to none. Exceptions are swallowed.
        /// </summary>
        private void CheckStoneType2()
        {
            try
            {
                // All three combos must show a selection; the combo indexes are checked here, not
                // the stored enum values.
                if (comboBoxBrickType.SelectedIndex == -1 || comboBoxStoneType.SelectedIndex == -1 || comboBoxMortar.SelectedIndex == -1)
                {
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    comboBoxStoneType2.Enabled = false;
                    return;
                }

                // Mauerziegel with Lochstein and a mortar that isNormalMortar accepts offers the
                // ZiegelLochsteinList entries.
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel && (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein && DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal))
                {
                    comboBoxStoneType2.Enabled = true;

                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;

                    foreach (var stone2Type in Masonry_DefinitionsDIN_EN.ZiegelLochsteinList)
                    {
                        comboBoxStoneType2.Properties.Items.Add(stone2Type);
                    }
                }
                else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine && (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                {
                    // Kalksandsteine with DM: the entry list depends on the stone type and, for
                    // Vollstein, on checkElementMasonry.
                    comboBoxStoneType2.Enabled = true;

                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;

                    // Vollstein with checkElementMasonry checked uses KsDmPlan; Vollstein with the
                    // box unchecked falls through to KsDm in the last branch.
                    if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein && checkElementMasonry.Checked)
                    {
                        foreach (var stone2Type in Masonry_DefinitionsDIN_EN.KsDmPlan)
                        {
                            comboBoxStoneType2.Properties.Items.Add(stone2Type);
                        }
                    }
                    else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein || (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                    {
                        // Lochstein and Hohlblockstein share the KsDmLoch entries.
                        foreach (var stone2Type in Masonry_DefinitionsDIN_EN.KsDmLoch)
                        {
                            comboBoxStoneType2.Properties.Items.Add(stone2Type);
                        }
                    }
                    else
                    {
                        // Any other stone type, including Vollstein when checkElementMasonry is
                        // unchecked, uses KsDm.
                        foreach (var stone2Type in Masonry_DefinitionsDIN_EN.KsDm)
                        {
                            comboBoxStoneType2.Properties.Items.Add(stone2Type);
                        }
                    }
                }
                else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine || (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    // Betonsteine and Leichtbetonsteine offer the list only with a mortar that
                    // isNormalMortar accepts.
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal))
                    {
                        comboBoxStoneType2.Enabled = true;

                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        // Vollstein uses BetonVollNm for both brick types.
                        if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                        {
                            foreach (var stone2Type in Masonry_DefinitionsDIN_EN.BetonVollNm)
                            {
                                comboBoxStoneType2.Properties.Items.Add(stone2Type);
                            }
                        }
                        else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {
                            // Hohlblockstein chooses BetonHohlNm or LeichtBetonHohlNm by brick
                            // type.
                            if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                            {
                                foreach (var stone2Type in Masonry_DefinitionsDIN_EN.BetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(stone2Type);
                                }
                            }
                            else if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                            {
                                foreach (var stone2Type in Masonry_DefinitionsDIN_EN.LeichtBetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(stone2Type);
                                }
                            }
                        }
                        else
                        {
                            // Other stone types disable the list after it was enabled and cleared
                            // above, so it stays empty.
                            comboBoxStoneType2.Enabled = false;
                        }
                    }
                    else
                    {
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        comboBoxStoneType2.Enabled = false;
                    }
                }
                else
                {
                    // Every other combination, for example Porenbetonsteine or Kalksandsteine with
                    // a mortar other than DM, ends with an empty, disabled list.
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;

                    comboBoxStoneType2.Enabled = false;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Stores the selected stone strength as an integer. Convert.ToInt32 turns a missing
        /// selection (null) into 0, which SetPropertyVals treats as no stone strength.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen mortar, or none without a selection, then rebuilds the second stone
        /// type list and recomputes the derived values.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxMortar.SelectedIndex != -1)
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal = (Masonry_DefinitionsDIN_EN.MortarType)comboBoxMortar.SelectedItem;
                    }
                    else
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal = Masonry_DefinitionsDIN_EN.MortarType.none;
                    }

                    // Rebuilding before SetPropertyVals matters because SetPropertyVals checks
                    // whether the second stone type list is enabled and has a selection.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores whether butt joints are mortared on curType and recomputes the derived values.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).ButtJointMortared = jointMortared.Checked;
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Item index i becomes BrickSubType i + 1, so the first item is subtype 1; no selection
        /// gives none.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxGripType.SelectedIndex != -1)
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal = (Masonry_Definitions.BrickSubType)(comboBoxGripType.SelectedIndex + 1);
                    }
                    else
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickSubTypeVal = Masonry_Definitions.BrickSubType.none;
                    }

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A value of none here is what a CheckStoneType2 rebuild leads to, since the rebuild
        /// clears the list and its selection.
        /// </summary>
        private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxStoneType2.SelectedIndex > -1)
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneType2Val = (Masonry_DefinitionsDIN_EN.StoneType2)comboBoxStoneType2.SelectedItem;
                    }
                    else
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;
                    }

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes the derived values from brick type, mortar, stone strength and second stone
        /// type, writes them into curType's properties and refreshes propertyTree. curType must be
        /// a MaterialDIN_EN_1996_NA_DE_Approx_NEW; each caller in this class checks it for null
        /// first. Each of the six written values falls back to 0.0 when an input it depends on is
        /// missing.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialDIN_EN_1996_NA_DE_Approx_NEW matDINType = curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW;

            double eModVal = 0.0;
            double fkVal = 0.0;
            double alphaTVal = 0.0;
            double bondStrength = 0;
            double fmVal = 0.0;
            double fstVal = 0.0;

            // Kalksandsteine or Betonsteine with LM21 or LM36: the Endkriechwert property is made
            // editable and its current value is kept, so it is entered by hand.
            if ((matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine || matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine) &&
                (matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM21 || matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM36))
            {
                foreach (var Mateigenschaft in matDINType.Properties)
                {
                    if (Mateigenschaft.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        Mateigenschaft.ReadOnly = false;
                    }
                }
            }
            else
            {
                // Otherwise Endkriechwert is fixed from brick type and mortar group and locked,
                // and unlisted combinations get 0.0. For example, Mauerziegel with a mortar that
                // isLmMortar accepts gives 2.0, and Porenbetonsteine with DM gives 0.5.
                double endkriechwert = 0.0;

                if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 1.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 2.0;
                    }
                }
                else if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 1.5;
                    }
                    else if (matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        endkriechwert = 1.5;
                    }
                }
                else if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 1.0;
                    }
                }
                else if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 2.0;
                    }
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(matDINType.MortarTypeVal))
                    {
                        endkriechwert = 2.0;
                    }
                }
                else if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                {
                    if (matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        endkriechwert = 0.5;
                    }
                }

                foreach (var Mateigenschaft in matDINType.Properties)
                {
                    if (Mateigenschaft.Name == Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        Mateigenschaft.ReadOnly = true;
                        Mateigenschaft.Value = endkriechwert;
                    }
                }
            }

            // GetFstValue receives the stone strength combo's SelectedIndex, not the strength
            // number, so the third item reads table entry 2.
            if (matDINType.Stonestrength == 0)
            {
                fstVal = 0.0;
            }
            else
            {
                if (comboBoxStoneStrength.SelectedIndex != -1)
                {
                    fstVal = DIN_EN_1996_1_1_NA_DE_Tables.GetFstValue(comboBoxStoneStrength.SelectedIndex);
                }
                else
                {
                    fstVal = 0.0;
                }
            }

            // alphaTVal is set only when the brick type combo shows a selection; the enum value
            // minus one indexes the table, so a brick type with value 3 reads entry 2.
            if (comboBoxBrickType.SelectedIndex != -1)
            {
                if (matDINType.BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                {
                    alphaTVal = DIN_EN_1996_1_1_NA_DE_Tables.GetAlphaTValue(((int)matDINType.BrickTypeVal) - 1);
                }
                else
                {
                    alphaTVal = 0.0;
                }
            }

            // bondStrength and fmVal use the same enum-minus-one index into their tables and need
            // both a stored mortar and a mortar selection.
            if (matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none)
            {
                bondStrength = 0.0;
                fmVal = 0.0;
            }
            else
            {
                if (comboBoxMortar.SelectedIndex != -1)
                {
                    bondStrength = DIN_EN_1996_1_1_NA_DE_Tables.GetFvk0Value(((int)matDINType.MortarTypeVal) - 1);
                    fmVal = DIN_EN_1996_1_1_NA_DE_Tables.GetFmValue(((int)matDINType.MortarTypeVal) - 1);
                }
                else
                {
                    bondStrength = 0.0;
                    fmVal = 0.0;
                }
            }

            // fkVal and eModVal need brick type, mortar and a non-zero stone strength stored on
            // curType, and also a selection in each of the three matching combos.
            if (matDINType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.none || 
                matDINType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none || 
                matDINType.Stonestrength == 0.0)
            {
                fkVal = 0.0;
                eModVal = 0.0;
            }
            else
            {
                if (comboBoxBrickType.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
                {
                    var curStoneType2 = matDINType.StoneType2Val;

                    // When the second stone type list is offered but nothing is chosen, none is
                    // passed instead of the stored StoneType2Val; when the list is disabled, the
                    // stored value is passed unchanged.
                    if (comboBoxStoneType2.Enabled)
                    {
                        if (comboBoxStoneType2.SelectedIndex == -1)
                        {
                            curStoneType2 = Masonry_DefinitionsDIN_EN.StoneType2.none;
                        }
                    }

                    // GetFkValue receives the fstVal and fmVal already looked up above, not the
                    // combo positions.
                    fkVal = DIN_EN_1996_1_1_NA_DE_Tables.GetFkValue(
                                matDINType.BrickTypeVal,
                                matDINType.StoneTypeVal,
                                matDINType.MortarTypeVal,
                                curStoneType2,
                                matDINType.BrickSubTypeVal,
                                fstVal,
                                fmVal,
                                matDINType.BrickVariety);

                    // eModVal is the per-brick-type factor times fk; if the factor were 1000 and
                    // fk 5.0, 5000 would be stored.
                    eModVal = DIN_EN_1996_1_1_NA_DE_Tables.GetEModFactor(((int)matDINType.BrickTypeVal) - 1) * fkVal;
                }
                else
                {
                    fkVal = 0.0;
                    eModVal = 0.0;
                }
            }

            // Properties are matched by name, and each of the six values goes only to the property
            // with the matching Text_NoTranslation name.
            foreach (var Mateigenschaft in matDINType.Properties)
            {
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = eModVal;
                }
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = alphaTVal;
                }
                else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = fkVal;
                }
                else if (Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = bondStrength;
                }
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = fmVal;
                }
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == Mateigenschaft.Name)
                {
                    Mateigenschaft.Value = fstVal;
                }
            }

            // The refresh makes the tree show the new values and the changed ReadOnly state of
            // Endkriechwert.
            propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Applies a new stone type. It empties the mortar list, adds the mortars stoneComb lists
        /// for this brick and stone type pair, and rebuilds the second stone type list before
        /// recomputing. Exceptions are ignored silently here, unlike in the brick type handler.
        /// </summary>
        private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxStoneType.SelectedIndex != -1)
                    {
                        // Clearing first drops any earlier mortar choice; the mortar handler can
                        // then set MortarTypeVal to none.
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal = (Masonry_DefinitionsDIN_EN.StoneType)comboBoxStoneType.SelectedItem;

                        // Every stoneComb entry for the brick type is scanned; within one entry,
                        // the first mortarComb match for the stone type adds its mortarList and
                        // ends the search in that entry.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes mType in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (mType.mat == (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal)
                            {
                                foreach (var mortarType in mType.mortarComb)
                                {
                                    if (mortarType.stone == (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal)
                                    {
                                        foreach (var mortarList in mortarType.mortarList)
                                        {
                                            comboBoxMortar.Properties.Items.Add(mortarList);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;

                        // With the stone type now none, the mortar list is emptied as well.
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // The mortar list was just cleared in both branches, so this call disables the
                    // second stone type list until a mortar is chosen.
                    CheckStoneType2();
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Only the Kalksandsteine, DM, Vollstein combination chooses between KsDmPlan and KsDm by
        /// this checkbox, so only then is the second stone type list rebuilt. The rebuild drops its
        /// current selection, and SetPropertyVals is not called here.
        /// </summary>
        private void checkElementMasonry_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if ((curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine 
                    && (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM
                    && (curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                {
                    CheckStoneType2();
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Copies the spin edit value into the property named Rohdichte and refreshes the tree;
        /// conversion or lookup failures are ignored.
        /// </summary>
        private void spinEditBulkDensity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                MaterialDIN_EN_1996_NA_DE_Approx_NEW matDINType = curType as MaterialDIN_EN_1996_NA_DE_Approx_NEW;
                double valThickness = Convert.ToDouble(spinEditBulkDensity.EditValue);

                foreach (var Mateigenschaft in matDINType.Properties)
                {
                    if (Text_NoTranslation.MaterialProperty_Rohdichte == Mateigenschaft.Name)
                    {
                        Mateigenschaft.Value = valThickness;
                    }
                }

                propertyTree.RefreshDataSource();
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Creates this control's editors and applies layout and texts from the resources of
        /// MaterialDIN_EN_1996_NA_DE_EditControl. It also wires the change handlers and adds the
        /// new editors to propertyGroup. Each SetChildIndex(…, 0) moves a control to the front, so
        /// labelControlBulkDensity, set last, ends on top. Because the handlers are wired here, the
        /// constructors call this before filling lists or selecting items.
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
            this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
