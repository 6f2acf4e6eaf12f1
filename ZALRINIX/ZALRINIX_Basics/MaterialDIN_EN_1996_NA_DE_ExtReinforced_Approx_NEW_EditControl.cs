/*
 * A material edit control whose chained combo boxes choose a masonry material, stone type, mortar,
 * stone strength, perforation type and grip type. Each selection handler stores its choice on
 * curType and then recomputes the derived values. The lists cascade: the material picks stone
 * types from Masonry_DefinitionsDIN_EN.stoneComb, the stone type picks mortars from the same
 * table, and CheckStoneType2 fills or disables the perforation combo once all three are set.
 * SetPropertyVals reads the DIN_EN_1996_1_1_NA_DE_Tables lookups, writes creep value, strengths,
 * thermal expansion, fk and elastic modulus into the material's named properties, and refreshes
 * the property tree. Loading a material, in the second constructor or the CurType setter, captures
 * the stored numbers, replays the selections in cascade order, and writes the captured numbers
 * back over what the handlers computed.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.ComponentModel;

namespace ZALRINIX
{
    /// <summary>
    /// MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl
    /// </summary>
    public class MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {
        /// <summary>
        /// Container for non-visual designer components; Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Liste der Steinarten
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrickType;

        /// <summary>
        /// Liste der Mörtelarten
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;

        /// <summary>
        /// Liste der Griffarten
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;

        /// <summary>
        /// Anordnung der Lochung
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelControl5;

        /// <summary>
        /// Liste der Lochungen der Steine
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelControl6;

        /// <summary>
        /// comboBoxStoneType2
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType2;

        /// <summary>
        /// Steinart
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelControl7;

        /// <summary>
        /// comboBoxStoneType
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxStoneType;

        /// <summary>
        /// Rohwichte
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelControlBulkDensity;
        /// <summary>
        /// Bulk density editor. Its EditValueChanged handler copies the value into the material's
        /// Rohdichte property. The constructor and the CurType setter rely on that handler: they
        /// put density back only by setting EditValue here.
        /// </summary>
        private SpinEdit spinEditBulkDensity;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl()
            : base()
        {
            // This constructor loads no material. The brick type combo gets no items and no
            // selection is restored, so the control starts empty.
            InitializeComponent();

            // Scaling is applied only after InitializeComponent has created the child controls and
            // added them to the control.
            Global.SetScale(this);
        }

        /// <summary>
        /// MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl
        /// </summary>
        /// <param name="selectedType"></param>
        /// <param name="usedNorm"></param>
        public MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW_EditControl(MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW selectedType, Norm usedNorm) : base(selectedType, usedNorm)
        {
            // InitializeComponent wires the selection handlers, and the base constructor has
            // already set curType. From here on, every combo change made further down writes into
            // the loaded material.
            InitializeComponent();

            Global.SetScale(this);

            // MaterialType.none is skipped, so the combo lists only real material types. That is
            // why SetPropertyVals can look up table rows by enum value minus one.
            foreach (Masonry_DefinitionsDIN_EN.MaterialType type in Enum.GetValues(typeof(Masonry_DefinitionsDIN_EN.MaterialType)))
            {
                if (type == Masonry_DefinitionsDIN_EN.MaterialType.none)
                    continue;
                // The enum values themselves are the items, so the brick type handler can cast
                // SelectedItem straight back to MaterialType.
                comboBoxBrickType.Properties.Items.Add(type);
            }

            // This runs before any selection is restored, so the perforation combo starts empty
            // and disabled.
            CheckStoneType2();

            // The base constructor sets curType from selectedType. It is null when nothing was
            // passed.
            if (curType != null)
            {
                // Setting the combo selections below fires their SelectedIndexChanged handlers,
                // which recompute and overwrite these properties through SetPropertyVals. The
                // stored values are read first so they can be written back afterwards, and the
                // loaded material keeps its own numbers.
                double QuerKontraktSave = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double TempKoeffAllg = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);

                double fmValue = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                double fbExtReinforced = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                double fK = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                double fvk0 = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                double Dichte = Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);

                // Bulk density is not derived by SetPropertyVals. Setting the spin editor writes
                // it back to Rohdichte through its change handler.
                spinEditBulkDensity.EditValue = Dichte;

                // Each selection is made only after the previous handler has filled the list it
                // picks from. The brick type handler fills the stone type list, and the stone type
                // handler fills the mortar list. The mortar handler then lets CheckStoneType2
                // build the perforation list. Changing this order would leave a later combo
                // picking from an empty list.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                    comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal;
                else
                {
                    // Both the item and the index are reset so the combo shows nothing selected.
                    comboBoxBrickType.SelectedItem = null;
                    comboBoxBrickType.SelectedIndex = -1;
                }

                // StoneTypeVal is read from curType after the brick type handler has run.
                // Selecting the stone type fills the mortar list from the stoneComb entry that
                // matches both the material and the stone type.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal != Masonry_DefinitionsDIN_EN.StoneType.none)
                    comboBoxStoneType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal;
                else
                {
                    comboBoxStoneType.SelectedItem = null;
                    comboBoxStoneType.SelectedIndex = -1;
                }

                // A strength of 0 means none is chosen. The stored number is shown by matching its
                // text against the combo items.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Stonestrength > 0)
                    comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Stonestrength.ToString();
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }

                // Mortar must be restored before the perforation type. Its handler calls
                // CheckStoneType2, which fills comboBoxStoneType2 only once material, stone type
                // and mortar are all selected.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal != Masonry_DefinitionsDIN_EN.MortarType.none)
                    comboBoxMortar.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal;
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }

                //StoneType2
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneType2Val != Masonry_DefinitionsDIN_EN.StoneType2.none)
                    comboBoxStoneType2.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneType2Val;
                else
                {
                    comboBoxStoneType2.SelectedItem = null;
                    comboBoxStoneType2.SelectedIndex = -1;
                }

                //GripType
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                    comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal)-1;
                else
                {
                    comboBoxGripType.SelectedItem = null;
                    comboBoxGripType.SelectedIndex = -1;
                }

                // This restores the values saved before the combos were filled, replacing whatever
                // the selection handlers computed. Rohdichte is not in this list because it only
                // goes back through spinEditBulkDensity.
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = QuerKontraktSave;
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TempKoeffAllg;
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fmValue;
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fbExtReinforced;
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fK;
                // Elastizitätsmodul and Endkriechwert are not part of this write-back, so they
                // keep whatever the selection handlers last wrote to them.
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvk0;

            }
        }

        /// <summary>
        /// CurType
        /// </summary>
        public override MType CurType
        {
            // The getter adds nothing to the base property; only the setter is extended.
            get
            {
                return base.CurType;
            }
            // The setter repeats the constructor's restore sequence. Here, though, the combos may
            // still show an earlier material. Selecting the new brick type can therefore clear the
            // dependent lists and reset the values already stored on the incoming curType.
            set
            {
                double QuerKontraktSave = 0;
                double TempKoeffAllg = 0;

                double fmValue = 0;
                double fbExtReinforced = 0;
                double fK = 0;
                double fvk0 = 0;
                double Dichte = 0;

                if (value != null)
                {
                    // These are read from the incoming value before base.CurType is assigned and
                    // before the combos change. The selection handlers below rewrite the same
                    // properties, so the values must be captured first. They stay 0 when value is
                    // null.
                    QuerKontraktSave = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    TempKoeffAllg = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);

                    fmValue = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel]);
                    fbExtReinforced = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein]);
                    fK = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit]);
                    fvk0 = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit]);
                    Dichte = Convert.ToDouble(value[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                }

                // The base setter has to run first, because the checks below test curType rather
                // than value.
                base.CurType = value;

                // When curType is null after the base setter, the combos and the spin editor keep
                // their previous contents.
                if (curType != null)
                {
                    // The selection handlers below reset these on curType, so they are read first.
                    Masonry_DefinitionsDIN_EN.StoneType stoneTypeSave = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal;
                    Masonry_DefinitionsDIN_EN.MortarType mortarTypeSave = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal;
                    Masonry_DefinitionsDIN_EN.StoneType2 stoneType2Save = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneType2Val;

                    // The density comes from the value captured before the base setter ran.
                    // Setting EditValue runs the spin editor's handler, which copies it into
                    // Rohdichte on curType.
                    spinEditBulkDensity.EditValue = Dichte;

                    // A real brick type change clears the stone type and mortar lists with
                    // SelectedIndex = -1. Where that drops an existing selection, their handlers
                    // write none to StoneTypeVal and MortarTypeVal and rebuild the perforation
                    // list. That is why the three selections after this one use the saved copies
                    // rather than curType.
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                        comboBoxBrickType.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal;
                    else
                    {
                        comboBoxBrickType.SelectedItem = null;
                        comboBoxBrickType.SelectedIndex = -1;
                    }

                    if (stoneTypeSave != Masonry_DefinitionsDIN_EN.StoneType.none)
                        comboBoxStoneType.SelectedItem = stoneTypeSave;
                    else
                    {
                        comboBoxStoneType.SelectedItem = null;
                        comboBoxStoneType.SelectedIndex = -1;
                    }

                    // Stonestrength and BrickSubTypeVal are read from curType directly, because
                    // none of the handlers in this class run by the brick type cascade change
                    // them.
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Stonestrength > 0)
                        comboBoxStoneStrength.SelectedItem = ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Stonestrength.ToString();
                    else
                    {
                        comboBoxStoneStrength.SelectedItem = null;
                        comboBoxStoneStrength.SelectedIndex = -1;
                    }

                    if (mortarTypeSave != Masonry_DefinitionsDIN_EN.MortarType.none)
                        comboBoxMortar.SelectedItem = mortarTypeSave;
                    else
                    {
                        comboBoxMortar.SelectedItem = null;
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    //StoneType2
                    if (stoneType2Save != Masonry_DefinitionsDIN_EN.StoneType2.none)
                        comboBoxStoneType2.SelectedItem = stoneType2Save;
                    else
                    {
                        comboBoxStoneType2.SelectedItem = null;
                        comboBoxStoneType2.SelectedIndex = -1;
                    }

                    //GripType
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal != Masonry_Definitions.BrickSubType.none)
                        comboBoxGripType.SelectedIndex = ((int)((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal) - 1;
                    else
                    {
                        comboBoxGripType.SelectedItem = null;
                        comboBoxGripType.SelectedIndex = -1;
                    }

                    // This writes back the values captured from the incoming material. Without it,
                    // the ones recomputed by the selection handlers would replace them.
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = QuerKontraktSave;
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = TempKoeffAllg;
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel] = fmValue;
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = fbExtReinforced;
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = fK;
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = fvk0;
                }
            }
        }

        /// <summary>
        /// Handles a new material choice: it stores BrickTypeVal, rebuilds the stone type list,
        /// sets the Poisson ratio, rebuilds the perforation list and recomputes the derived values.
        /// Clearing the combo stores none for both material and stone type instead.
        /// </summary>
        private void comboBoxBrickType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no material loaded, a selection change is ignored and nothing is written.
                if (curType != null)
                {
                    // Poisson ratio defaults to 0.1. It stays 0.1 when the material combo is
                    // cleared or the material matches none of the branches below.
                    double querKontraktSave = 0.1;

                    // A real selection starts the cascade. The stone types are refilled for the
                    // new material, but the mortar list stays empty until a stone type is chosen.
                    if (comboBoxBrickType.SelectedIndex != -1)
                    {
                        // Clearing these lists resets the stone type and mortar selections, so a
                        // type chosen for the previous material cannot stay selected.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal = (Masonry_DefinitionsDIN_EN.MaterialType)comboBoxBrickType.SelectedItem;

                        // stoneComb is searched for the chosen material. Each entry of that
                        // material's mortarComb contributes its stone as one stone type item, in
                        // table order.
                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes item in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (item.mat == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType item2 in item.mortarComb)
                                {
                                    comboBoxStoneType.Properties.Items.Add(item2.stone);
                                }
                                // Only the first stoneComb entry for the material is used. Any
                                // later duplicate entries for the same material are ignored.
                                break;
                            }
                        }

                        // Worked values: Betonsteine and Leichtbetonsteine give 0.2,
                        // Kalksandsteine and Mauerziegel give 0.1, Porenbetonsteine gives 0.25,
                        // and any other material keeps 0.1. When the constructor or the CurType
                        // setter triggers this handler, the saved Querkontraktionszahl overwrites
                        // this ratio afterwards, so only a change made by the user keeps it.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                        {
                            querKontraktSave = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                        {
                            querKontraktSave = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                        {
                            querKontraktSave = 0.2;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                        {
                           querKontraktSave = 0.1;
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                        {
                            querKontraktSave = 0.25;
                        }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal = Masonry_DefinitionsDIN_EN.MaterialType.none;
                        // StoneTypeVal is also set to none explicitly, so it is cleared even when
                        // the stone type combo had no selection to lose.
                        comboBoxStoneType.Properties.Items.Clear();
                        comboBoxStoneType.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                    }

                    // The Poisson ratio is written to every property with that name, including
                    // duplicates.
                    foreach (var prop in ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Properties)
                    {
                        if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                        {
                            prop.Value = querKontraktSave;
                        }
                    }
                    // Refreshing here shows the new ratio even if CheckStoneType2 or
                    // SetPropertyVals then fails; SetPropertyVals refreshes again when it
                    // succeeds.
                    propertyTree.RefreshDataSource();

                    // This runs after the material and stone lists change, because the perforation
                    // options depend on material, stone type and mortar together.
                    CheckStoneType2();

                    // This recomputes the derived values from the new material.
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                // Errors from the cascade, the table lookups or the casts land here and are shown
                // in an error box. Values already written to curType before the failure stay as
                // they are.
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This rebuilds and enables or disables the perforation combo from the current material,
        /// stone type and mortar. Any exception is swallowed, which leaves the combo as it was at
        /// that point.
        /// </summary>
        private void CheckStoneType2()
        {
            try
            {
                // Perforation options are only offered once material, stone type and mortar are
                // all chosen. Until then the combo is emptied and disabled.
                if (comboBoxBrickType.SelectedIndex == -1 || comboBoxStoneType.SelectedIndex == -1 || comboBoxMortar.SelectedIndex == -1)
                {
                    // This branch touches only the controls, so the constructor can call
                    // CheckStoneType2 before any selection or material exists. The branches below
                    // cast curType and need it set.
                    comboBoxStoneType2.Properties.Items.Clear();
                    comboBoxStoneType2.SelectedIndex = -1;
                    comboBoxStoneType2.Enabled = false;
                }
                else
                {
                    // Clay units with perforated stones and normal mortar use the clay perforation
                    // list.
                    if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel &&
                    ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein &&
                    DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal))
                    {
                        // Enabling matters beyond the display. In SetPropertyVals, an enabled
                        // combo with no selection sends StoneType2.none to the fk lookup, while a
                        // disabled one passes StoneType2Val as stored.
                        comboBoxStoneType2.Enabled = true;
                        // Clearing the items drops any earlier perforation choice, so after any
                        // rebuild the user has to pick again from the new list.
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;
                        foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.ZiegelLochsteinList)
                        {
                            comboBoxStoneType2.Properties.Items.Add(item);
                        }
                    }
                    else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                    {
                        // Sand-lime units with DM mortar are always offered a perforation list,
                        // whatever the stone type; each sub-branch below fills one.
                        comboBoxStoneType2.Enabled = true;
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        // The element masonry check box matters only here. Sand-lime solid units
                        // with DM mortar get KsDmPlan when it is checked and fall through to KsDm
                        // when it is not.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein && checkElementMasonry.Checked)
                        {
                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.KsDmPlan)
                            {
                                comboBoxStoneType2.Properties.Items.Add(item);
                            }
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Lochstein || ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {
                            // Perforated and hollow-block sand-lime units with DM share the
                            // KsDmLoch list.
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
                    else if ((((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine ||
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine) &&
                        DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal))
                    {
                        comboBoxStoneType2.Enabled = true;
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;

                        // For concrete and lightweight concrete with normal mortar, solid units
                        // share BetonVollNm, hollow blocks get a list per material, and any other
                        // stone type disables the combo.
                        if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                        {

                            foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.BetonVollNm)
                            {
                                comboBoxStoneType2.Properties.Items.Add(item);
                            }
                        }
                        else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Hohlblockstein)
                        {
                            // The outer condition already limits the material to Betonsteine or
                            // Leichtbetonsteine, so one of these two branches always runs.
                            if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.BetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(item);
                                }
                            }
                            else if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.StoneType2 item in Masonry_DefinitionsDIN_EN.LeichtBetonHohlNm)
                                {
                                    comboBoxStoneType2.Properties.Items.Add(item);
                                }
                            }
                        }
                        else
                        {
                            // Other stone types for concrete get no perforation options. The list
                            // was already cleared above.
                            comboBoxStoneType2.Enabled = false;
                        }
                    }
                    else
                    {
                        // Every other combination lands here. Examples are any Porenbetonsteine
                        // unit, Mauerziegel with a stone type other than Lochstein or with
                        // non-normal mortar, and Kalksandsteine with a mortar other than DM.
                        comboBoxStoneType2.Properties.Items.Clear();
                        comboBoxStoneType2.SelectedIndex = -1;
                        comboBoxStoneType2.Enabled = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the chosen stone strength and recomputes. Restoring a material selects the
        /// strength by its text, so this handler also runs then and stores the number parsed back
        /// from that text.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);

                    // The item text is parsed, so an item "12" stores 12. A cleared combo has a
                    // null item, which Convert.ToInt32 turns into 0, the value SetPropertyVals
                    // treats as no strength.
                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the chosen mortar. Mortar items exist only after a stone type has been chosen,
        /// because the stone type handler fills this list.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A change can also arrive when the stone type handler clears this list; the
                // mortar is then stored as none.
                if (curType != null)
                {
                    // A cleared mortar combo stores none, which zeroes the mortar strength, bond
                    // shear strength and fk.
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal = (Masonry_DefinitionsDIN_EN.MortarType)comboBoxMortar.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal= Masonry_DefinitionsDIN_EN.MortarType.none;

                    // The perforation options depend on the mortar, so they are rebuilt before the
                    // values are recomputed.
                    CheckStoneType2();

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores whether the butt joints are mortared and recomputes the derived values.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).ButtJointMortared = jointMortared.Checked;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Grip type items map to BrickSubType by position plus one. Index 0 stores value 1, and
        /// the fourth item, index 3, stores 4. The restore code uses the reverse, value minus one,
        /// to select the item.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    if (comboBoxGripType.SelectedIndex != -1)
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal = (Masonry_Definitions.BrickSubType)(comboBoxGripType.SelectedIndex+1);
                    else
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickSubTypeVal = Masonry_Definitions.BrickSubType.none;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the perforation type, which SetPropertyVals passes to the fk lookup. The item is
        /// cast directly, so the items must be StoneType2 values, as CheckStoneType2 adds them.
        /// </summary>
        private void comboBoxStoneType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Any item counts as a selection. A cleared combo stores none.
                    if (comboBoxStoneType2.SelectedIndex > -1)
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneType2Val = (Masonry_DefinitionsDIN_EN.StoneType2)comboBoxStoneType2.SelectedItem;
                    else
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneType2Val = Masonry_DefinitionsDIN_EN.StoneType2.none;

                    SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This recomputes creep, unit and mortar strength, bond shear strength, thermal expansion,
        /// fk and the elastic modulus, then writes them to the material's properties. curType must
        /// be non-null; every caller checks that first, except the element-masonry path, which does
        /// not reach here.
        /// </summary>
        private void SetPropertyVals()
        {
            MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW localType = (MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType;

            // All six results start at 0. Every branch below that cannot look a value up leaves
            // them at 0 or sets 0, so a partly defined material gets zeros rather than stale
            // numbers.
            double emod = 0.0;
            double fkValue = 0.0;
            // The unit strength is looked up by the strength combo's position, not by the
            // Stonestrength number. With the fourth item selected, row 3 is read whatever number
            // it shows. The value is 0 when Stonestrength is 0 or nothing is selected.
            double fbExtReinforced = 0.0;
            double fvk0 = 0.0;
            double fmValue = 0.0;
            // alphaT stays 0 unless a material is both selected in the combo and stored on
            // curType. Its table row is the MaterialType value minus one, so value 1 reads row 0.
            double alphaT = 0.0;

            //Ausnahme KS Dm, Ignorieren...
            bool endkriechwertEditable = false;
            // Only the inner if depends on the outer one. Sand-lime or concrete units with LM21 or
            // LM36 mortar unlock the creep property and keep whatever value it already holds.
            if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine || localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                if (localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM21 || localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.LM36)
                {
                    foreach (MTypeProperty prop in localType.Properties)
                    {
                        if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert)
                        {
                            prop.ReadOnly = false;
                        }
                    }
                    // The flag skips the derived-creep block below, so a creep value typed in by
                    // the user is not overwritten on the next recompute.
                    endkriechwertEditable = true;
                }

            // In every other case the creep value is derived and locked. Combinations not listed
            // below leave it at 0.
            if (!endkriechwertEditable)
            {
                double Endkriechwert = 0.0;
                // Derived creep values: Mauerziegel gives 1 with normal and 2 with LM mortar.
                // Kalksandsteine gives 1.5 with normal or DM mortar, Betonsteine 1 with normal
                // mortar, Leichtbetonsteine 2 with normal or LM mortar, and Porenbetonsteine 0.5
                // with DM.
                if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Mauerziegel)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(localType.MortarTypeVal))
                        Endkriechwert = 1;
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(localType.MortarTypeVal))
                        Endkriechwert = 2;
                }
                else if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine)
                {
                    // Kalksandsteine with LM21 or LM36 never reach this block, because they took
                    // the editable path above.
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(localType.MortarTypeVal))
                        Endkriechwert = 1.5;
                    else if (localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                        Endkriechwert = 1.5;
                }
                else if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Betonsteine)
                {
                    // Betonsteine with LM21 or LM36 also skip this block, so here only normal
                    // mortar gives them a derived value and any other mortar leaves 0.
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(localType.MortarTypeVal))
                        Endkriechwert = 1;
                }
                else if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Leichtbetonsteine)
                {
                    if (DIN_EN_1996_1_1_NA_DE_Tables.isNormalMortar(localType.MortarTypeVal))
                        Endkriechwert = 2;
                    else if (DIN_EN_1996_1_1_NA_DE_Tables.isLmMortar(localType.MortarTypeVal))
                        Endkriechwert = 2;
                }
                else if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Porenbetonsteine)
                {
                    if (localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM)
                        Endkriechwert = 0.5;
                }

                foreach (MTypeProperty prop in localType.Properties)
                {
                    if (prop.Name == ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert)
                    {
                        // Derived creep is locked so the property tree cannot change it.
                        prop.ReadOnly = true;
                        prop.Value = Endkriechwert;
                    }
                }
            }

            //Steindruckfestigkeit
            if (localType.Stonestrength == 0)
                fbExtReinforced = 0;
            else if (comboBoxStoneStrength.SelectedIndex != -1)
                fbExtReinforced = DIN_EN_1996_1_1_NA_DE_Tables.GetFstValue(comboBoxStoneStrength.SelectedIndex);
            else
                fbExtReinforced = 0;

            //Linearer Wärmeausdehnungskoeffizient
            if (comboBoxBrickType.SelectedIndex != -1 && localType.BrickTypeVal != Masonry_DefinitionsDIN_EN.MaterialType.none)
                alphaT = DIN_EN_1996_1_1_NA_DE_Tables.GetAlphaTValue(((int)localType.BrickTypeVal)-1);
            
            //Mörteldruckfestigkeit
            if (localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none)
            {
                fvk0 = 0;
                fmValue = 0;
            }
            else if (comboBoxMortar.SelectedIndex != -1)
            {
                // Mortar table rows are indexed by MortarType value minus one. Value 3, for
                // example, reads row 2.
                fvk0 = DIN_EN_1996_1_1_NA_DE_Tables.GetFvk0Value(((int)localType.MortarTypeVal) -1);
                fmValue = DIN_EN_1996_1_1_NA_DE_Tables.GetFmValue(((int)localType.MortarTypeVal) -1);
            }
            else
            {
                fvk0 = 0;
                fmValue = 0;
            }

            //Rechenwert der Druckfestigkeit
            if (localType.BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.none || localType.MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.none || localType.Stonestrength == 0)
            {
                // A missing material, mortar or strength on curType zeroes fk and the modulus even
                // when the combos still show selections. For example, Stonestrength 0 gives fk 0
                // and E 0 with brick type and mortar both set.
                fkValue = 0;
                emod = 0;
            }
            else if (comboBoxBrickType.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                Masonry_DefinitionsDIN_EN.StoneType2 stoneType = localType.StoneType2Val;
                // When the perforation combo is offered but nothing is picked, none is passed.
                // This keeps a StoneType2Val left over from an earlier combination out of the fk
                // lookup.
                if (comboBoxStoneType2.Enabled && comboBoxStoneType2.SelectedIndex == -1)
                    stoneType = Masonry_DefinitionsDIN_EN.StoneType2.none;

                // GetFkValue receives the unit and mortar strengths computed above, the material,
                // stone, mortar, perforation and grip types, and BrickVariety. Changing any of
                // these selections therefore changes fk, and through it the modulus.
                fkValue = DIN_EN_1996_1_1_NA_DE_Tables.GetFkValue(localType.BrickTypeVal, localType.StoneTypeVal, localType.MortarTypeVal, stoneType, localType.BrickSubTypeVal, fbExtReinforced, fmValue, localType.BrickVariety);
                
                    // The elastic modulus is the material's factor times the characteristic
                    // strength. A factor of 1100 with fk = 4.0 gives 4400, and fk = 0 always gives
                    // 0.
                    emod = DIN_EN_1996_1_1_NA_DE_Tables.GetEModFactor(((int)localType.BrickTypeVal) - 1) * fkValue;
            }
            else
            {
                // This branch is reached when curType holds values but one of the three combos
                // shows no selection, as happens part-way through restoring a material.
                fkValue = 0;
                emod = 0;
            }

            //Zuweisung neuer Parameter
            foreach (MTypeProperty prop in localType.Properties)
            {
                
                // Properties whose names match none of these keep their values, so the Poisson
                // ratio, bulk density and creep value are not touched by this loop.
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                {
                        prop.Value = emod;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                {
                    prop.Value = alphaT;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name)
                {
                    prop.Value = fkValue;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                {
                    prop.Value = fvk0;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitMoertel == prop.Name)
                {
                    prop.Value = fmValue;
                }
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name)
                {
                    prop.Value = fbExtReinforced;
                }
            }
            
            // The tree is refreshed so the newly written values are shown.
            propertyTree.RefreshDataSource();
        }

        /// <summary>
        /// Stores the chosen stone type, rebuilds the mortar list for the material and stone type,
        /// then rebuilds the perforation list and recomputes. Errors here are swallowed without a
        /// message, unlike the other selection handlers.
        /// </summary>
        private void comboBoxStoneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // A new stone type resets the mortar list, because the allowed mortars depend
                    // on material and stone type.
                    if (comboBoxStoneType.SelectedIndex != -1)
                    {
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;

                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal = (Masonry_DefinitionsDIN_EN.StoneType)comboBoxStoneType.SelectedItem;

                        foreach (Masonry_DefinitionsDIN_EN.AllowedStoneTypes item in Masonry_DefinitionsDIN_EN.stoneComb)
                        {
                            if (item.mat == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal)
                            {
                                foreach (Masonry_DefinitionsDIN_EN.AllowedMortarType item2 in item.mortarComb)
                                {
                                    // Mortar options come from the entry matching both the
                                    // material and the stone type. The break ends only the inner
                                    // loop, so further stoneComb entries for the same material are
                                    // still scanned.
                                    if (item2.stone == ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal)
                                    {
                                        foreach (Masonry_DefinitionsDIN_EN.MortarType item3 in item2.mortarList)
                                        {
                                            comboBoxMortar.Properties.Items.Add(item3);
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal = Masonry_DefinitionsDIN_EN.StoneType.none;
                        // Clearing the stone type also empties the mortar list, so a mortar chosen
                        // for the previous stone type cannot stay selected.
                        comboBoxMortar.Properties.Items.Clear();
                        comboBoxMortar.SelectedIndex = -1;
                    }

                    // The perforation options depend on the stone type, so they are rebuilt before
                    // the values are recomputed.
                    CheckStoneType2();

                    SetPropertyVals();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reacts to the element masonry check box. CheckStoneType2 reads that box only for
        /// sand-lime solid units with DM mortar, so only that combination triggers a rebuild.
        /// </summary>
        private void checkElementMasonry_CheckedChanged(object sender, EventArgs e)
        {
            // curType is cast without a null check; with no material loaded, the resulting
            // exception is caught and ignored.
            try
            {
                // Element masonry only changes the perforation list for sand-lime solid units with
                // thin-bed mortar. For any other combination nothing needs rebuilding.
                if (((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).BrickTypeVal == Masonry_DefinitionsDIN_EN.MaterialType.Kalksandsteine && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).MortarTypeVal == Masonry_DefinitionsDIN_EN.MortarType.DM && ((MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType).StoneTypeVal == Masonry_DefinitionsDIN_EN.StoneType.Vollstein)
                {
                    // The rebuilt list clears any perforation choice made before the box was
                    // toggled, so the user must pick again.
                    CheckStoneType2();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the spin editor's value into the Rohdichte property and refreshes the tree.
        /// </summary>
        private void spinEditBulkDensity_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                // The spin value changes only Rohdichte. No derived value depends on it here, so
                // SetPropertyVals is not called. Exceptions, including a null curType, are
                // swallowed.
                MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW localType = (MaterialDIN_EN_1996_NA_DE_ExtReinforced_Approx_NEW)curType;

                double Dichte = Convert.ToDouble(spinEditBulkDensity.EditValue);


                foreach (MTypeProperty prop in localType.Properties)
                {
                    if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte == prop.Name)
                    {
                            prop.Value = Dichte;
                    }
                }

                propertyTree.RefreshDataSource();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is only present when components were added.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.masonryWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.masonryWidth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.masonryWidth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
