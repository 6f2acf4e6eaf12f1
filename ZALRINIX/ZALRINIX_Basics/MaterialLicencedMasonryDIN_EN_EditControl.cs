/*
 * Edits a licensed masonry material type through a chain of DevExpress combo boxes. The user picks
 * a licence group, then a licence number, then width, stone strength, mortar group and bulk
 * density class, and each list is filled from LicencedMasonry_Data. Every choice is written
 * straight into curType, cast to MaterialLicencedMasonryDIN_EN, and SetPropertyVals then derives
 * the mechanical properties and refreshes the property tree. Choosing a group clears and refills
 * the licence numbers, and choosing a licence clears and refills the four dependent lists, so
 * earlier choices must be made before later ones. When a type is loaded, its values are saved
 * first, because setting the combos fires these handlers and they overwrite the type.
 */
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;


namespace ZALRINIX
{
    public class MaterialLicencedMasonryDIN_EN_EditControl : ZALRINIX.MaterialCommonMasonryDIN_EN_EditControl
    {
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Licence number chooser, filled only after a group is chosen; its selection drives the
        /// width, stone strength, mortar and bulk density lists and enables the two buttons.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
        /// <summary>
        /// Holds Masonry_Definitions.MortarGroup values, so SelectedItem is cast straight back to
        /// that enum in comboBoxMortar_SelectedIndexChanged.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Holds boxed int widths, so SelectedItem can be set from the type's int Width and still
        /// match an entry.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
        protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
        protected DevExpress.XtraEditors.SimpleButton buttonLicence;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Holds bulk density classes as strings formatted with "f2", so any value selected in code
        /// must be formatted the same way to match an entry.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        protected DevExpress.XtraEditors.LabelControl labelLicenseName;
        protected DevExpress.XtraEditors.LabelControl labelLicGroup;
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;

        #region Constructor
        public MaterialLicencedMasonryDIN_EN_EditControl()
        {
            InitializeComponent();

            // Scaling is applied only after InitializeComponent has created the controls it works
            // on.
            ZALRINIX.Global.SetScale(this);
        }
        public MaterialLicencedMasonryDIN_EN_EditControl(ZALRINIX.MaterialLicencedMasonryDIN_EN selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();

            ZALRINIX.Global.SetScale(this);

            // Die Liste der Zulassungsgruppen aus LicencedMasonryData holen und im Eingabefeld einfügen
            comboBoxStoneStrength.Properties.Items.Clear();
            // The argument 2 is passed unchanged to every LicencedMasonry_Data lookup in this
            // class.
            foreach (string name in LicencedMasonry_Data.GetLicenceGroupNames(2))
                comboBoxLicenceGroup.Properties.Items.Add(name);

            // The inherited element masonry check box is hidden for licensed masonry.
            checkElementMasonry.Visible = false;

            // Das Typ-Objekt durchlaufen und im Inputcontrol setzen
            // Abfragen auf NULL sind nicht nötig, da die Werte bereits im Konstruktor des Materialtyp-Objekts
            // initialisiert wurden
            if (curType != null) {
                // All stored values are captured before any combo is touched, because selecting
                // the group and licence below raises the change handlers, and those clear the
                // dependent lists and write cleared or zero values back into curType.
                string old_LicenseName = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName;
                int old_Width = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width;
                int old_Stonestrength = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength;
                double old_BulkDensity = System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                Masonry_Definitions.MortarGroup old_MortarVal = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal;
                bool old_AmountOfOffsetReduced = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).AmountOfOffsetReduced;

                // Setting the group fires comboBoxLicenceGroup_SelectedIndexChanged, which refills
                // the licence number list, so the licence can only be selected after this line.
                this.comboBoxLicenceGroup.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup;
                ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName = old_LicenseName;
                // Selecting the licence fires comboBoxLicenseNr_SelectedIndexChanged, which fills
                // the width, strength, mortar and bulk density lists that the following steps
                // select from.
                this.comboBoxLicenseNr.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName;

                ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width = old_Width;
                // A width of 0 means none was chosen, so the selection is cleared instead of
                // looking for a 0 entry.
                if (((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width > 0)
                    this.comboBoxWidth.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width;
                else {
                    // Both the index and the item are reset so that no stale entry stays shown.
                    this.comboBoxWidth.SelectedIndex = -1;
                    this.comboBoxWidth.SelectedItem = null;
                }

                ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength = old_Stonestrength;
                // Same rule as for width: a stone strength of 0 leaves the combo empty.
                if (((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength > 0)
                    this.comboBoxStoneStrength.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength;
                else {
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxStoneStrength.SelectedItem = null;
                }

                // The saved density is written back first, because the licence handler's cascade
                // may have reset it through comboBoxBulkDensitiyClass_SelectedIndexChanged.
                curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = old_BulkDensity;
                // The stored density is mapped back to its class and formatted with "f2" to match
                // the list's strings; for example, a class of 1.8 becomes the item "1.80". A
                // density of 0.0 means none and clears the selection.
                if (System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0.0)
                    this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup, ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName, 2, System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                else {
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }

                ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal = old_MortarVal;
                // The restored mortar group selects the equal enum entry in the mortar list.
                this.comboBoxMortar.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal;
                
                ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).AmountOfOffsetReduced = old_AmountOfOffsetReduced;

            } // IF
        }
        #endregion
        
        #region Methode CurType
        /// <summary>
        /// Whenever a new type is assigned, the combos are loaded from it with the same save,
        /// select and restore order as the typed constructor.
        /// </summary>
        public override MType CurType
        {
            get { return base.CurType; }
            set {
                // The base setter runs first, so curType already holds the new value when it is
                // read below.
                base.CurType = value;
                // Das Typ-Objekt durchlaufen und im Inputcontrol setzen
                // Abfragen auf NULL sind nicht nötig, da die Werte bereits im Konstruktor des Materialtyp-Objekts
                // initialisiert wurden
                if (curType != null)
                {
                    // Values are saved before the combos change, since each selection below raises
                    // a handler that overwrites parts of curType.
                    string old_LicenseName = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName;
                    int old_Width = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width;
                    int old_Stonestrength = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength;
                    double old_BulkDensity = System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
                    Masonry_Definitions.MortarGroup old_MortarVal = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal;
                    bool old_AmountOfOffsetReduced = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).AmountOfOffsetReduced;

                    // Selecting the group refills the licence numbers, and selecting the licence
                    // then refills the dependent lists, so this order must be kept.
                    this.comboBoxLicenceGroup.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup;
                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName = old_LicenseName;
                    this.comboBoxLicenseNr.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName;

                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width = old_Width;
                    // A width of 0 stands for no selection and clears the combo.
                    if (((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width > 0)
                        this.comboBoxWidth.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width;
                    else {
                        this.comboBoxWidth.SelectedIndex = -1;
                        this.comboBoxWidth.SelectedItem = null;
                    }

                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength = old_Stonestrength;
                    // A stone strength of 0 stands for no selection and clears the combo.
                    if (((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength > 0)
                        this.comboBoxStoneStrength.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength;
                    else {
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                        this.comboBoxStoneStrength.SelectedItem = null;
                    }

                    // The saved density is put back before it is read, so that a cascade reset
                    // cannot turn it into 0.0.
                    curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = old_BulkDensity;
                    // The density is converted to its class and formatted with "f2" to match the
                    // items added by the licence handler.
                    if (System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0.0)
                        this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup, ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName, 2, System.Convert.ToDouble(curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                    else {
                        this.comboBoxBulkDensitiyClass.SelectedItem = null;
                        this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }

                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal = old_MortarVal;
                    // The mortar combo is selected from the restored enum value.
                    this.comboBoxMortar.SelectedItem = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal;

                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).AmountOfOffsetReduced = old_AmountOfOffsetReduced;

                } // IF
            }

        }
        #endregion

        #region Eventhandling ComboBoxLicGroup / Flächenelement-Zulassungsnummer
        /// <summary>
        /// A group change makes any earlier licence choice invalid, so the licence number list is
        /// always emptied first; a nonempty group then refills it from LicencedMasonry_Data.
        /// </summary>
        private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Clearing the licence selection can raise
                    // comboBoxLicenseNr_SelectedIndexChanged, which in turn empties the four
                    // dependent lists and recalculates the properties.
                    comboBoxLicenseNr.SelectedItem = null;
                    comboBoxLicenseNr.SelectedIndex = -1;
                    comboBoxLicenseNr.Properties.Items.Clear();

                    // With no group selected, the type's LicenceGroup becomes string.Empty and the
                    // licence list stays empty.
                    if (comboBoxLicenceGroup.SelectedIndex != -1)
                    {
                        string licGroup = comboBoxLicenceGroup.SelectedItem.ToString();

                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup = licGroup;

                        // Die Liste der Zulassungsnummern aus LicencedMasonryData holen und im Eingabefeld einfügen
                        foreach (string name in LicencedMasonry_Data.GetLicenceNames(licGroup, 2))
                            comboBoxLicenseNr.Properties.Items.Add(name);

                    } // IF
                    else
                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup = string.Empty;

                } // IF
            }
            catch (System.Exception ex)
            {
                // Errors are only shown and not rethrown, so curType can keep whatever was written
                // to it before the failure.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        } // comboBoxLicenceGroup_SelectedIndexChanged
        
        
        /// <summary>
        /// A licence change empties all four dependent combos, both selections and items, then
        /// refills them for the new licence, or leaves them empty if the selection was cleared.
        /// </summary>
        private void comboBoxLicenseNr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Resetting these selections can fire their own handlers, which write 0 or
                    // MortarGroup.none into curType before the lists are refilled.
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                    comboBoxWidth.SelectedItem = null;
                    comboBoxWidth.SelectedIndex = -1;
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;

                    // Items are cleared only after the selections are reset, so no selected entry
                    // is left pointing at a removed item.
                    comboBoxStoneStrength.Properties.Items.Clear();
                    comboBoxWidth.Properties.Items.Clear();
                    comboBoxMortar.Properties.Items.Clear();
                    comboBoxBulkDensitiyClass.Properties.Items.Clear();

                    // The group is read from curType because
                    // comboBoxLicenceGroup_SelectedIndexChanged stored it there before this list
                    // was filled.
                    if (comboBoxLicenseNr.SelectedIndex != -1)
                    {
                        // The group and licence pair keys every lookup below, each with the same
                        // argument 2.
                        string selectedLicGroup = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup;
                        string selectedLicense = comboBoxLicenseNr.SelectedItem.ToString();

                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName = selectedLicense;

                        // Die Liste aller zulässigen Dicken aus LicencedMasonryData holen und im Eingabefeld einfügen
                        foreach (int dicke in LicencedMasonry_Data.GetPermittedWidths(selectedLicGroup, selectedLicense, 2))
                            comboBoxWidth.Properties.Items.Add(dicke);

                        // Die Liste aller zulässigen Steindruckfestigkeiten aus LicencedMasonryData holen und im Eingabefeld einfügen
                        foreach (int fst in LicencedMasonry_Data.GetPermittedStoneStrengths(selectedLicGroup, selectedLicense, 2))
                            comboBoxStoneStrength.Properties.Items.Add(fst);

                        // Die Liste der zulässigen Mörtelgruppen aus LicencedMasonryData holen und im Eingabefeld einfügen
                        foreach (Masonry_Definitions.MortarGroup m in LicencedMasonry_Data.GetPermittedMortars(selectedLicGroup, selectedLicense, 2))
                            comboBoxMortar.Properties.Items.Add(m);

                        // Die Liste der zulässigen Rohdichteklassen aus LicencedMasonryData holen und im Eingabefeld einfügen
                        foreach (double val in LicencedMasonry_Data.GetPermittedBulkDensityClasses(selectedLicGroup, selectedLicense, 2))
                            comboBoxBulkDensitiyClass.Properties.Items.Add(val.ToString("f2"));

                        // The short info and licence document buttons only make sense once a
                        // licence is chosen.
                        buttonShortInfo.Enabled = true;
                        buttonLicence.Enabled = true;

                        // Shows the licence's short name next to the combo.
                        labelLicenseName.Text = LicencedMasonry_Data.GetShortName(selectedLicGroup, selectedLicense, 2);
                    }
                    else
                    {
                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenseName = string.Empty;
                        // With no licence, both buttons are disabled and the name label is
                        // emptied.
                        buttonShortInfo.Enabled = false;
                        buttonLicence.Enabled = false;
                        labelLicenseName.Text = string.Empty;
                    } // IF
                    // Runs in both branches, so the derived properties always follow the current
                    // licence, or fall back to zeros when it is cleared.
                    SetPropertyVals();
                } // IF
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // comboBoxLicenseNr_SelectedIndexChanged


        /// <summary>
        /// Shows the licence's short information in a message box; nothing happens when no licence
        /// is selected.
        /// </summary>
        private void buttonShortInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The guard keeps SelectedItem.ToString() from running on a null item.
                if (comboBoxLicenseNr.SelectedIndex != -1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString(), 2), ZALRINIX.Properties.Text_Common.MsgHeader_Kurzinformation, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // buttonShortInfo_Click()


        /// <summary>
        /// Opens the licence document for the chosen licence by starting a process on a file in the
        /// Zulassungen folder under the application's startup path.
        /// </summary>
        private void buttonLicence_Click(object sender, System.EventArgs e)
        {
            // The process object is created outside the try block so that the catch block can
            // close it.
            Process myproc = new Process();
            try
            {
                if (comboBoxLicenseNr.SelectedIndex != -1)
                {
                    // The file name comes from LicencedMasonry_Data for the stored group and the
                    // selected licence number.
                    myproc.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\Zulassungen\\" + LicencedMasonry_Data.GetFileName(((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString(), 2);
                    myproc.Start();
                }
            }
            catch (System.Exception ex)
            {
                // A failed start closes the process object before the error is reported.
                if (myproc != null) myproc.Close();
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // buttonLicence_Click()
        #endregion

        #region Eventhandling Dicke / Steindruckfestigkeit
        /// <summary>
        /// Writes the chosen width into the type and recalculates; Convert.ToInt32 turns a null
        /// item into 0, so clearing the combo stores a width of 0.
        /// </summary>
        private void comboBoxWidth_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Übergabe der Mauerwerksdicke an das Materialobjekt
                if (curType != null)
                {
                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Width = System.Convert.ToInt32(comboBoxWidth.SelectedItem);
                    // Recalculation follows every width change, keeping the property tree in step
                    // with the combos.
                    SetPropertyVals();
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // comboBoxWidth_SelectedIndexChanged


        /// <summary>
        /// Writes the chosen stone strength; a cleared combo yields 0, and SetPropertyVals then
        /// zeroes E, fk, the stone strength and the tensile value.
        /// </summary>
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Übergabe der Steindruckfestigkeit an das Materialobjekt
                if (curType != null)
                {
                    ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).Stonestrength = System.Convert.ToInt32(comboBoxStoneStrength.SelectedItem);
                    // Recalculates, since fk, E and the stone values depend on the strength index.
                    SetPropertyVals();
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // comboBoxStoneStrength_SelectedIndexChanged
        #endregion
        #region Eventhandling BulkDensity / Mortar
        /// <summary>
        /// Converts the chosen class string back to a double and looks up the actual density for
        /// the licence; with no class chosen, the density is set to 0.0.
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Übergabe der Rohdichte an das Materialobjekt
                if (curType != null)
                {
                    if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = LicencedMasonry_Data.GetBulkDensity(((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString(), 2, System.Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString()));
                    else
                        curType[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    // SetPropertyVals does not read the density, so only the tree is refreshed
                    // here.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // comboBoxBulkDensitiyClass_SelectedIndexChanged
        /// <summary>
        /// Stores the chosen mortar group, or MortarGroup.none when the selection is cleared, and
        /// recalculates.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Übergabe des zulässigen Mörtels an das Materialobjekt
                if (curType != null)
                {
                    // Items are MortarGroup values, so the direct cast holds for any selected
                    // entry.
                    if (comboBoxMortar.SelectedIndex != -1)
                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
                    else
                        ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
                    // MortarGroup.none makes SetPropertyVals zero E, fk and fvk.
                    SetPropertyVals();
                }
            }
            catch (System.Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        } // comboBoxMortar_SelectedIndexChanged
        #endregion


        #region Hilfsmethoden
        /// <summary>
        /// Derives the mechanical properties from the current selections and writes them into the
        /// matching named properties of the type, then refreshes the tree. Each value starts at 0.0
        /// and keeps it unless its inputs are chosen. The lookups take the stone strength and
        /// mortar combo positions, not their values, so those lists must keep the order in which
        /// LicencedMasonry_Data returned them.
        /// </summary>
        private void SetPropertyVals()
        {
            // The cast assumes curType is a MaterialLicencedMasonryDIN_EN; every caller reaches
            // this only while curType is non-null.
            MaterialLicencedMasonryDIN_EN licMasType = ((ZALRINIX.MaterialLicencedMasonryDIN_EN)curType);
            
            // Berechnung der Druckfestigkeit
            double eValue = 0.0;
            // fk is the compressive strength and fvk the initial shear strength, both looked up
            // per licence.
            double fkValue = 0.0;
            double fvkValue = 0.0;
            // fSt is the stone compressive strength and ftCal the calculated stone tensile
            // strength.
            double fStValue = 0.0;
            // poi is the Poisson ratio, alpha the thermal expansion coefficient and psi_Et the
            // final creep value.
            double poiValue = 0.0;
            double alphaValue = 0.0;
            double ftCalValue = 0.0;
            double psi_Et = 0.0;

            // E needs a licence, a mortar and a nonzero strength both in the type and selected in
            // the combos; otherwise it stays 0.0.
            if ((string.Empty == licMasType.LicenseName) || (licMasType.MortarVal == Masonry_Definitions.MortarGroup.none) || (licMasType.Stonestrength == 0))
                eValue = 0.0;
            else if ((comboBoxLicenseNr.SelectedIndex != -1) && (comboBoxStoneStrength.SelectedIndex != -1) &&
                (comboBoxMortar.SelectedIndex != -1))
            {
                // E is the licence's E-modulus factor times fk; for example, a factor of 1000 and
                // an fk of 5.0 give an E of 5000.
                eValue = LicencedMasonry_Data.GetEModFactor(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2) *
                        LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);


               var _shearReduceType = LicencedMasonry_Data.Get_ShearReduceType(comboBoxLicenceGroup.SelectedItem.ToString(),
                    comboBoxLicenseNr.SelectedItem.ToString(),2);

                var _reduceFactor = LicencedMasonry_Data.Get_ReduceFactor(comboBoxLicenceGroup.SelectedItem.ToString(),
                        comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxStoneStrength.SelectedIndex);
            }
            else
                eValue = 0.0;

            // Without a mortar, neither fk nor fvk can be looked up, so both are zero.
            if (licMasType.MortarVal == Masonry_Definitions.MortarGroup.none)
            {
                fkValue = 0.0;
                fvkValue = 0.0;
            }
            else if ((comboBoxStoneStrength.SelectedIndex != -1) && (comboBoxMortar.SelectedIndex != -1))
            {
                // A zero strength zeroes fk, but fvk depends only on the mortar index and is still
                // looked up.
                if (licMasType.Stonestrength == 0)
                    fkValue = 0.0;
                else
                    fkValue = LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);
                // The strength and mortar lists are only filled after a licence is chosen, so the
                // licence SelectedItem is non-null here.
                fvkValue = LicencedMasonry_Data.GetFvk0Value(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxMortar.SelectedIndex);
            }
            else
            {
                fkValue = 0.0;
                fvkValue = 0.0;
            }

            // The stone values require a nonzero stored strength and a selected strength entry.
            if (licMasType.Stonestrength == 0)
            {
                fStValue = 0.0;
                ftCalValue = 0.0;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1)
            {
                // Both lookups are indexed by the stone strength position within the licence's
                // list.
                fStValue = LicencedMasonry_Data.GetF_StValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxStoneStrength.SelectedIndex);
                ftCalValue = LicencedMasonry_Data.Get_fbtcal(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2, comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                fStValue = 0.0;
                ftCalValue = 0.0;
            }

            // These three values depend only on the licence and remain 0.0 when none is selected.
            if (comboBoxLicenseNr.SelectedIndex != -1)
            {
                // A selected licence implies a selected group, since the licence list is emptied
                // whenever the group changes.
                poiValue = LicencedMasonry_Data.GetMueValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2);
                alphaValue = LicencedMasonry_Data.GetAlphaTValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2);                
                psi_Et = LicencedMasonry_Data.GetFinalCreepValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), 2);
            }

            // Belegen der Attribute                                
            foreach (ZALRINIX.MTypeProperty prop in licMasType.Properties)
            {
                // Elastizitätsmodul
                if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == prop.Name)
                    prop.Value = eValue;
                // Querkontraktionszahl
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == prop.Name)
                    prop.Value = poiValue;
                // Temperaturausdehnungskoeffizient
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == prop.Name)
                    prop.Value = alphaValue;
                // Druckfestigkeit
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == prop.Name)
                    prop.Value = fkValue;
                // Haftscherfestigkeit
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == prop.Name)
                    prop.Value = fvkValue;
                // Druckfestigkeit Steine
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == prop.Name)
                    prop.Value = fStValue;
                // Rechnerische Steinzugfestigkeit
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit == prop.Name)
                    prop.Value = ftCalValue;
                // Endkriechwert
                else if (ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Endkriechwert == prop.Name)
                    prop.Value = psi_Et;

            } // FOR

            // Properties whose names match none of the branches, the density among them, are left
            // unchanged; the refresh shows the new values.
            propertyTree.RefreshDataSource();
        } // SetPropertyVals
        #endregion

        #region Component Designer generated code

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, before the base class
            // disposes the inherited controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialLicencedMasonryDIN_EN_EditControl));
            this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxWidth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
            this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
            this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).BeginInit();

            this.SuspendLayout();

            // labelControl1
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // labelControl3
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // labelControl4
            resources.ApplyResources(this.labelControl4, "labelControl4");
            // mortar
            resources.ApplyResources(this.mortar, "mortar");
            // brickType
            resources.ApplyResources(this.brickType, "brickType");
            // jointMortared
            resources.ApplyResources(this.jointMortared, "jointMortared");
            // comboBoxStoneStrength
            resources.ApplyResources(this.comboBoxStoneStrength, "comboBoxStoneStrength");
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
            // checkElementMasonry
            resources.ApplyResources(this.checkElementMasonry, "checkElementMasonry");
            this.checkElementMasonry.Properties.Appearance.Options.UseTextOptions = true;
            this.checkElementMasonry.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            // simpleButtonConfinedMasonry
            resources.ApplyResources(this.simpleButtonConfinedMasonry, "simpleButtonConfinedMasonry");

            // labelmm
            resources.ApplyResources(this.labelmm, "labelmm");
            // labelWidth
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // masonryWidth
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
            // panelControlPropertyTree
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");

            // labelControl2
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // propertyGroup
            this.propertyGroup.Controls.Add(this.labelLicGroup);
            this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
            this.propertyGroup.Controls.Add(this.buttonLicence);
            this.propertyGroup.Controls.Add(this.buttonShortInfo);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxWidth);
            this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
            this.propertyGroup.Controls.Add(this.labelLicenseName);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            // Controls order
            this.propertyGroup.Controls.SetChildIndex(this.checkElementMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.simpleButtonConfinedMasonry, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelLicenseName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            this.propertyGroup.Controls.SetChildIndex(this.masonryWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenseNr, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxStoneStrength, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxMortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonLicence, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxLicenceGroup, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelLicGroup, 0);
            // comboBoxLicenseNr
            resources.ApplyResources(this.comboBoxLicenseNr, "comboBoxLicenseNr");
            this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
            this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenseNr.Properties.Buttons"))))});
            this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);

            // comboBoxWidth
            resources.ApplyResources(this.comboBoxWidth, "comboBoxWidth");
            this.comboBoxWidth.Name = "comboBoxWidth";
            this.comboBoxWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxWidth.Properties.Buttons"))))});
            this.comboBoxWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxWidth_SelectedIndexChanged);

            // comboBoxMortar
            resources.ApplyResources(this.comboBoxMortar, "comboBoxMortar");
            this.comboBoxMortar.Name = "comboBoxMortar";
            this.comboBoxMortar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxMortar.Properties.Buttons"))))});
            this.comboBoxMortar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxMortar.SelectedIndexChanged += new System.EventHandler(this.comboBoxMortar_SelectedIndexChanged);

            // buttonShortInfo
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");

            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);

            // buttonLicence
            resources.ApplyResources(this.buttonLicence, "buttonLicence");

            this.buttonLicence.Name = "buttonLicence";
            this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
            // labelControl6
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // comboBoxBulkDensitiyClass
            resources.ApplyResources(this.comboBoxBulkDensitiyClass, "comboBoxBulkDensitiyClass");
            this.comboBoxBulkDensitiyClass.Name = "comboBoxBulkDensitiyClass";
            this.comboBoxBulkDensitiyClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBulkDensitiyClass.Properties.Buttons"))))});
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxBulkDensitiyClass.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatString = "f1";
            this.comboBoxBulkDensitiyClass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
            // labelLicenseName
            resources.ApplyResources(this.labelLicenseName, "labelLicenseName");
            this.labelLicenseName.Name = "labelLicenseName";
            // labelLicGroup
            resources.ApplyResources(this.labelLicGroup, "labelLicGroup");
            this.labelLicGroup.Name = "labelLicGroup";
            // comboBoxLicenceGroup
            resources.ApplyResources(this.comboBoxLicenceGroup, "comboBoxLicenceGroup");
           
            this.comboBoxLicenceGroup.Name = "comboBoxLicenceGroup";
            this.comboBoxLicenceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenceGroup.Properties.Buttons"))))});
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatString = "f1";
            this.comboBoxLicenceGroup.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.comboBoxLicenceGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicenceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenceGroup_SelectedIndexChanged);
            
            // MaterialLicencedMasonryDIN_EN_EditControl
            this.Name = "MaterialLicencedMasonryDIN_EN_EditControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
            
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
