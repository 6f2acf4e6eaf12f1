/*
 * Edits a licensed masonry material through a chain of dependent combo boxes whose lists come from
 * LicencedMasonry_Data lookups. Choosing a licence group fills the licence list, and choosing a
 * licence refills the width, stone strength, mortar and bulk density class lists. The width, stone
 * strength and mortar choices write into the material held in curType and then rerun
 * SetPropertyVals, which recomputes the derived mechanical values, writes them into the material's
 * named properties and refreshes the property tree. Assigning a combo selection fires these same
 * handlers, so the constructor and the CurType setter cache the material's values first and
 * restore each one before selecting it. The selected indices of the stone strength and mortar
 * combos also serve as lookup indices, so those lists must keep the order the lookups return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

using System.Xml;

using reportGeneration;

using SAF;
using ZALRINIX.Properties;

using static ZALRINIX.Masonry_Definitions;

namespace ZALRINIX
{
    #region CLASS MaterialLicencedMasonryDIN_EN_EditControl
    public class MaterialLicencedMasonryDIN_EN_CSM_EditControl : MaterialCommonMasonryDIN_EN_EditControl
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Fields related to ComboBoxes
        /// <summary>
        /// The selected licence, together with the licence group stored on the material, is the key
        /// for every LicencedMasonry_Data lookup in this control.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
        /// <summary>
        /// Holds MortarGroup values; its SelectedIndex is passed to the strength lookups as a
        /// position, so items must stay in the order GetPermittedMortars returns them.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
        /// <summary>
        /// Holds boxed int widths, so a stored width re-selects only if it equals one of the listed
        /// values.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
        protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
        protected DevExpress.XtraEditors.SimpleButton buttonLicence;
        protected DevExpress.XtraEditors.LabelControl labelControl6;
        /// <summary>
        /// Items are bulk density classes stored as strings formatted "f2"; code that selects an
        /// item must produce a string in that same format or nothing matches.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
        /// <summary>
        /// Shows the short name of the selected licence and is emptied when no licence is selected.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelLicenseName;

        //LicenceGroup
        protected DevExpress.XtraEditors.LabelControl labelLicGroup;
        /// <summary>
        /// Filled once in the material constructor; selecting an entry drives the whole chain of
        /// dependent lists.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;
        #endregion

        public MaterialLicencedMasonryDIN_EN_CSM_EditControl()
        {
            // Builds the controls and wires the change handlers without a material, so no lists
            // are filled and nothing is loaded here.
            this.InitializeComponent();

            Global.SetScale(this);
        }


        #region CONSTRUCTOR
        //CONSTRUCTOR
        public MaterialLicencedMasonryDIN_EN_CSM_EditControl(MaterialLicencedMasonryDIN_EN_CSM selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            // Handlers are wired inside InitializeComponent, so every selection assigned below
            // already fires its change handler.
            this.InitializeComponent();

            Global.SetScale(this);

            // Drops any stone strength entries from the base control; this list is filled only
            // from the selected licence's permitted strengths.
            this.comboBoxStoneStrength.Properties.Items.Clear();

            // Every lookup in this control passes 2 as its third argument, unchanged.
            foreach (string licGroup in LicencedMasonry_Data.GetLicenceGroupNames(2))
            {
                this.comboBoxLicenceGroup.Properties.Items.Add(licGroup);
            }

            this.checkElementMasonry.Visible = false;

            // Each combo assignment below fires a handler that clears dependent lists and
            // overwrites material fields, so all values are read first and each is written back
            // just before its combo is selected.
            if (this.curType != null)
            {
                string licenseName = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName; //before properties are set, license name has to be kept. Otherwise properties will be deleted
                int width = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width; //before properties are set, width has to be kept. Otherwise properties will be deleted
                int stoneStrength = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength; //before properties are set, stone strength has to be kept. Otherwise properties will be deleted

                // The bulk density lives in the material's property indexer rather than a typed
                // field, so it is converted from the stored object.
                double bulkDensity = System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                MortarGroup mortar = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal;
                bool Rho_reduziert = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).AmountOfOffsetReduced;
                
                // Selecting the group fires the group handler, which stores the group, refills the
                // licence list and clears the licence selection; that clearing can fire the
                // licence handler, which empties LicenseName.
                this.comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup;

                ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName = licenseName;
                // Selecting the licence fires the licence handler, which clears and refills the
                // width, strength, mortar and density lists and resets their values; that is why
                // each of those values is restored and re-selected one at a time below.
                this.comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName;
                ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width = width;
                // A width of 0 means none was chosen, so the combo is left blank instead of
                // looking for a 0 item.
                if (((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width > 0)
                {
                    this.comboBoxWidth.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width;
                }
                else
                {
                    // Index -1 leaves the width combo blank; its handler then writes
                    // Convert.ToInt32(null), which is 0, so the material still holds 0.
                    this.comboBoxWidth.SelectedIndex = -1;
                    this.comboBoxWidth.SelectedItem = null;
                }
                ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength = stoneStrength;
                // A stone strength of 0 is treated as unset, in the same way as the width.
                if (((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength > 0)
                {
                    this.comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength;
                }
                else
                {
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxStoneStrength.SelectedItem = null;
                }

                // The density is restored first because selecting the class below fires the
                // density handler, which writes a density again from the class table.
                this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = bulkDensity;
                // A density of 0 means no class is chosen, so the class combo is cleared instead
                // of looked up.
                if (System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
                {
                    // The class is derived back from the stored density and formatted "f2" so it
                    // equals one of the list strings; for example, a class of 1.2 becomes "1.20".
                    this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup, ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName, 2, System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                }
                else
                {
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }
                ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal = mortar;
                // Restored before selection so the mortar handler reads a real MortarGroup;
                // selecting it then reruns SetPropertyVals with all values in place.
                this.comboBoxMortar.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal;

                ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).AmountOfOffsetReduced = Rho_reduziert;
            }
        }

        #endregion
        #region CUSTOM PROPERTIES
        //CustomProperties
        public override MType CurType
        {
            // Returns the base value unchanged; all the extra work happens in the setter.
            get
            {
                return base.CurType;
            }

            // Repeats the constructor's load sequence for a newly assigned material, so the two
            // must be changed together. The licence group list is not refilled here; it keeps the
            // entries the constructor added.
            set
            {
                // The base setter runs first so curType already refers to the new material when
                // its values are cached below.
                base.CurType = (MType)value;

                // A null material leaves the combos as they were.
                if (this.curType != null)
                {
                    // Cached for the same reason as in the constructor: the selections below fire
                    // handlers that reset these fields.
                    string licenseName = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName; //before properties are set, license name has to be kept. Otherwise properties will be deleted
                    int width = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width; //before properties are set, width has to be kept. Otherwise properties will be deleted
                    int stoneStrength = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength; //before properties are set, stone strength has to be kept. Otherwise properties will be deleted

                    double bulkDensity = System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]);
                    MortarGroup mortar = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal;
                    bool Rho_reduziert = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).AmountOfOffsetReduced;

                    // Fires the group handler, which refills the licence list for this group.
                    this.comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup;

                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName = licenseName;
                    // Fires the licence handler, which refills and resets every dependent list
                    // before the cached values are restored below.
                    this.comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName;
                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width = width;
                    if (((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width > 0)
                    {
                        this.comboBoxWidth.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width;
                    }
                    else
                    {
                        this.comboBoxWidth.SelectedIndex = -1;
                        this.comboBoxWidth.SelectedItem = null;
                    }
                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength = stoneStrength;
                    if (((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength > 0)
                    {
                        this.comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength;
                    }
                    else
                    {
                        this.comboBoxStoneStrength.SelectedIndex = -1;
                        this.comboBoxStoneStrength.SelectedItem = null;
                    }

                    // Restored before the class is derived from it; the "f2" text must match the
                    // list items exactly.
                    this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = bulkDensity;
                    if (System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup, ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName, 2, System.Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
                    }
                    else
                    {
                        this.comboBoxBulkDensitiyClass.SelectedItem = null;
                        this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    }
                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal = mortar;
                    // Selecting the mortar last reruns SetPropertyVals with licence, width,
                    // strength and mortar all restored.
                    this.comboBoxMortar.SelectedItem = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal;

                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).AmountOfOffsetReduced = Rho_reduziert;
                }
            }
        }
        #endregion
        #region EVENTS related to comboBoxes
        //called if a new licence group is selected
        private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Errors from the lookups are shown in a message box instead of leaving the event
            // handler.
            try
            {
                // Without a material there is nowhere to store the group, so the licence list is
                // left untouched.
                if (this.curType != null)
                {
                    // The licence selection is cleared before its items, so the licence handler,
                    // when it fires, empties LicenseName and the dependent lists.
                    this.comboBoxLicenseNr.SelectedItem = null;
                    this.comboBoxLicenseNr.SelectedIndex = -1;
                    this.comboBoxLicenseNr.Properties.Items.Clear();

                    // Index -1 occurs when the group is cleared; the material then gets an empty
                    // group and the licence list stays empty.
                    if (this.comboBoxLicenceGroup.SelectedIndex != -1) //if Group is selected
                    {
                        // The group text is stored on the material because the later handlers read
                        // the group from there, not from this combo.
                        String strLicGroup = this.comboBoxLicenceGroup.SelectedItem.ToString();
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup = strLicGroup;
                        //Ausgabe aller Zulassungen der ausgewählten Zulassungsgruppe
                        foreach (String strLicense in LicencedMasonry_Data.GetLicenceNames(strLicGroup,2))
                        {
                            // Licence names are added in the order the lookup returns them.
                            this.comboBoxLicenseNr.Properties.Items.Add(strLicense);
                        }
                    }
                    else
                    {
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup = System.String.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any lookup failure ends the handler here, so the lists can be left partly
                // filled.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //called if a new licence nr is selected
        private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same error handling as the group handler.
            try
            {
                if (this.curType != null)
                {
                    // Clearing the selections first fires each dependent handler, which sets width
                    // and strength to 0, mortar to none and density to 0 before the item lists are
                    // emptied.
                    this.comboBoxStoneStrength.SelectedItem = null;
                    this.comboBoxStoneStrength.SelectedIndex = -1;
                    this.comboBoxWidth.SelectedItem = null;
                    this.comboBoxWidth.SelectedIndex = -1;
                    this.comboBoxMortar.SelectedItem = null;
                    this.comboBoxMortar.SelectedIndex = -1;
                    this.comboBoxBulkDensitiyClass.SelectedItem = null;
                    this.comboBoxBulkDensitiyClass.SelectedIndex = -1;
                    // The old licence's entries are removed so the lists show only what the new
                    // licence allows.
                    this.comboBoxStoneStrength.Properties.Items.Clear();
                    this.comboBoxWidth.Properties.Items.Clear();
                    this.comboBoxMortar.Properties.Items.Clear();
                    this.comboBoxBulkDensitiyClass.Properties.Items.Clear();

                    // With no licence the dependent lists stay empty, and the buttons and name
                    // label are turned off.
                    if (this.comboBoxLicenseNr.SelectedIndex != -1) //if Nr is selected
                    {
                        // The group comes from the material, set earlier by the group handler.
                        String strLicGroup = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup;
                        String strLicNr = this.comboBoxLicenseNr.SelectedItem.ToString();
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName = strLicNr;
                        //Ausgabe aller erlaubten Wanddicken der ausgewählten Zulassung
                        foreach (int entry in LicencedMasonry_Data.GetPermittedWidths(strLicGroup, strLicNr,2))
                        {
                            this.comboBoxWidth.Properties.Items.Add(entry);
                        }
                        //Ausgabe aller erlaubten Steinfestigkeitsklassen der ausgewählten Zulassung
                        foreach (int entry in LicencedMasonry_Data.GetPermittedStoneStrengths(strLicGroup, strLicNr,2))
                        {
                            // Items go in the lookup's order; SetPropertyVals later passes the
                            // selected index of this list straight to the strength lookups.
                            this.comboBoxStoneStrength.Properties.Items.Add(entry);
                        }
                        //Ausgabe aller erlaubter Mörtelgruppen der ausgewählten Zulassung
                        foreach (MortarGroup entry in LicencedMasonry_Data.GetPermittedMortars(strLicGroup, strLicNr,2))
                        {
                            this.comboBoxMortar.Properties.Items.Add(entry);
                        }
                        //Ausgabe aller erlaubten Rohdichteklassen der ausgewählten Zulassung
                        foreach (double entry in LicencedMasonry_Data.GetPermittedBulkDensityClasses(strLicGroup, strLicNr,2))
                        {
                            // Formatted "f2" so the constructor and CurType setter can match these
                            // strings when restoring a class.
                            this.comboBoxBulkDensitiyClass.Properties.Items.Add(entry.ToString("f2"));
                        }
                        // The info and document buttons work only with a licence selected, so they
                        // are enabled here and disabled in the other branch.
                        this.buttonShortInfo.Enabled = true;
                        this.buttonLicence.Enabled = true;
                        // Shows the licence's short name next to the licence combo.
                        this.labelLicenseName.Text = LicencedMasonry_Data.GetShortName(strLicGroup, strLicNr,2);
                    }
                    else
                    {
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenseName = System.String.Empty;
                        this.buttonShortInfo.Enabled = false;
                        this.buttonLicence.Enabled = false;
                        this.labelLicenseName.Text = System.String.Empty;
                    }

                    // Recomputes at once: with the dependent combos now blank, the strength-based
                    // values become 0 and only the licence-only values (Poisson ratio, thermal
                    // coefficient and final creep) are filled.
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //click on shortinfo button
        private void buttonShortInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // With no licence selected the click does nothing.
                if (this.comboBoxLicenseNr.SelectedIndex != -1) //if Nr is selected
                {
                    String strLicGroup = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup;
                    String strLicNr = this.comboBoxLicenseNr.SelectedItem.ToString();
                    //Anzeige der Kurzinformationen des ausgewählten Mauerwerks in einem neuen Fenster
                    XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(strLicGroup, strLicNr, 2), Text_Common.MsgHeader_Kurzinformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //click on licence button
        private void buttonLicence_Click(object sender, EventArgs e)
        {
            //Zulassung wird angezeigt, wobei die Datei aus dem Ordner "Zulassungen" geladen wird
            System.Diagnostics.Process exe = new System.Diagnostics.Process();
            try
            {
                if (this.comboBoxLicenseNr.SelectedIndex != -1) //if Nr is selected
                {
                    String strLicGroup = ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup;
                    String strLicNr = this.comboBoxLicenseNr.SelectedItem.ToString();
                    // The document path is the application start folder, then the Zulassungen
                    // folder, then the file name the lookup returns for this licence.
                    exe.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\Zulassungen\\" + LicencedMasonry_Data.GetFileName(strLicGroup, strLicNr, 2);
                    // Opens the file named above as a new process.
                    exe.Start();
                }
            }
            catch (Exception ex)
            {
                if (exe != null)
                {
                    // Releases the process object before the error is shown.
                    exe.Close();
                }                
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //event for selecting a new width
        private void comboBoxWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A width is stored even when the combo was cleared.
                if (this.curType != null)
                {
                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Width = System.Convert.ToInt32(this.comboBoxWidth.SelectedItem);
                    // Width is not an input to any derived value, but the recompute keeps the
                    // property tree in step with the other handlers.
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //event for selecting a new stone strength
        private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).Stonestrength = System.Convert.ToInt32(this.comboBoxStoneStrength.SelectedItem);
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //event for selecting a new bulk density class
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    if (this.comboBoxBulkDensitiyClass.SelectedIndex != -1)
                    {
                        // The class text is parsed back to a double and mapped to a density
                        // through the licence's table; SelectedIndex is not -1 here only after the
                        // licence handler has filled the list, so a licence is selected.
                        this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = LicencedMasonry_Data.GetBulkDensity(((MaterialLicencedMasonryDIN_EN_CSM)this.curType).LicenceGroup, this.comboBoxLicenseNr.SelectedItem.ToString(), 2, System.Convert.ToDouble(this.comboBoxBulkDensitiyClass.SelectedItem.ToString()));
                    }
                    else
                    {
                        // Clearing the class sets the density to 0, which the load code reads as
                        // no class chosen.
                        this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                    }
                    // Only the tree is refreshed; none of the values computed by SetPropertyVals
                    // depend on the density.
                    this.propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //event for selecting a new mortar
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.curType != null)
                {
                    // A cleared mortar combo maps to MortarGroup.none, which SetPropertyVals
                    // treats as no mortar.
                    if (this.comboBoxMortar.SelectedIndex != -1)
                    {
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal = (MortarGroup)this.comboBoxMortar.SelectedItem;
                    }
                    else
                    {
                        ((MaterialLicencedMasonryDIN_EN_CSM)this.curType).MortarVal = MortarGroup.none;
                    }
                    // Recomputes the modulus and strengths that depend on the mortar.
                    this.SetPropertyVals();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region METHODS
        //Extration of coherent calculation of properties
        //setting of latered properties
        private void SetPropertyVals()
        {
            // Recomputes the derived values from the current selections and writes them into the
            // material's matching named properties, then refreshes the tree. Each value starts at
            // 0 and keeps 0 unless every input it needs is present, both on the material and as a
            // selected combo entry.
            MaterialLicencedMasonryDIN_EN_CSM curMaterial = (MaterialLicencedMasonryDIN_EN_CSM)this.curType;
            //Elastizitätsmodul
            Double value_E = 0.0;
            //Druckfestigkeit
            Double value_f = 0.0;
            //Haftscherfestigkeit
            Double value_fvk0 = 0.0;
            //Querkontraktionszahl
            Double value_mue = 0.0;
            //Wärmedehnzahl
            Double value_alphaT = 0.0;
            //druckfestigkeitstein
            Double value_f_st = 0.0;
            //Steinzugfestigkeit
            Double value_fbtcal = 0.0;
            //Endkriechwert
            Double value_finalcreep = 0.0;
            //Berechnung der Elastizitätsmoduls als Zwischenwert
            if ((System.String.Empty == curMaterial.LicenseName)
              || (curMaterial.MortarVal == MortarGroup.none)
              || (curMaterial.Stonestrength == 0))
            {
                // Any missing licence, mortar or stone strength on the material gives a modulus of
                // 0.
                value_E = 0.0;
            }
            else if ((this.comboBoxLicenseNr.SelectedIndex != -1)
                 && (this.comboBoxStoneStrength.SelectedIndex != -1)
                 && (this.comboBoxMortar.SelectedIndex != -1))
            {
                // The modulus is the licence's factor times its characteristic strength for the
                // chosen strength and mortar positions; for example, a factor of 1000 and a
                // strength of 5 give 5000. Passing SelectedIndex makes these positions depend on
                // the combos' item order.
                value_E = LicencedMasonry_Data.GetEModFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2) * LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
                LicencedMasonry_Data.Get_ShearReduceType(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2);
                LicencedMasonry_Data.Get_ReduceFactor(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                // The material has values but a combo is blank, as happens during reloading, so
                // the modulus stays 0.
                value_E = 0.0;
            }
            //Berechnung des Drucksfestigkseitswerts
            if (curMaterial.MortarVal == MortarGroup.none)
            {
                // Without a mortar, both compressive strength and shear strength are 0.
                value_f = 0.0;
                value_fvk0 = 0.0;
            }
            else if ((this.comboBoxStoneStrength.SelectedIndex != -1)
                    && (this.comboBoxMortar.SelectedIndex != -1))
            {
                // A stone strength of 0 zeroes only the compressive strength; the shear strength
                // below depends on the mortar alone.
                if (curMaterial.Stonestrength == 0)
                {
                    value_f = 0.0;
                }
                else
                {
                    value_f = LicencedMasonry_Data.GetFkValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxStoneStrength.SelectedIndex, this.comboBoxMortar.SelectedIndex);
                }
                // Shear strength is looked up by the mortar position only.
                value_fvk0 = LicencedMasonry_Data.GetFvk0Value(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxMortar.SelectedIndex);
            }
            else
            {
                value_f = 0.0;
                value_fvk0 = 0.0;
            }
            //Berechnung der Druckfestigkeit des Steins
            if (curMaterial.Stonestrength == 0)
            {
                // Without a stone strength, the stone compressive and tensile values are 0.
                value_f_st = 0.0;
                value_fbtcal = 0.0;
            }
            else if (this.comboBoxStoneStrength.SelectedIndex != -1)
            {
                // Both stone values are looked up by the stone strength position in its combo.
                value_f_st = LicencedMasonry_Data.GetF_StValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxStoneStrength.SelectedIndex);
                value_fbtcal = LicencedMasonry_Data.Get_fbtcal(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2, this.comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                value_f_st = 0.0;
                value_fbtcal = 0.0;
            }
            // Berechnung der restlichen Werte, wenn Zulassungsauswahl vorhanden
            if (this.comboBoxLicenseNr.SelectedIndex != -1)
            {
                // These three depend only on the licence, so they are filled as soon as a licence
                // is selected, whatever the other combos hold.
                value_mue = LicencedMasonry_Data.GetMueValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2);
                value_alphaT = LicencedMasonry_Data.GetAlphaTValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2);
                value_finalcreep = LicencedMasonry_Data.GetFinalCreepValue(this.comboBoxLicenceGroup.SelectedItem.ToString(), this.comboBoxLicenseNr.SelectedItem.ToString(), 2);
            }
            // Only properties whose names match one of these eight are overwritten; the rest,
            // including the bulk density, are left unchanged.
            foreach (MTypeProperty temp in curMaterial.Properties)
            {
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == temp.Name)
                {
                    temp.Value = value_E;
                }
                else if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == temp.Name)
                {
                    temp.Value = value_mue;
                }
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == temp.Name)
                {
                    temp.Value = value_alphaT;
                }
                else if (Text_NoTranslation.MaterialProperty_Druckfestigkeit == temp.Name)
                {
                    temp.Value = value_f;
                }
                else if (Text_NoTranslation.MaterialProperty_Haftscherfestigkeit == temp.Name)
                {
                    temp.Value = value_fvk0;
                }
                else if (Text_NoTranslation.MaterialProperty_DruckfestigkeitStein == temp.Name)
                {
                    temp.Value = value_f_st;
                }
                else if (Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit == temp.Name)
                {
                    temp.Value = value_fbtcal;
                }
                else if (Text_NoTranslation.MaterialProperty_Endkriechwert == temp.Name)
                {
                    temp.Value = value_finalcreep;
                }
            }
            // The tree is refreshed so the new values are displayed.
            this.propertyTree.RefreshDataSource();
        }

        #endregion

        /// <summary>
        /// Disposes the component container when disposing, then lets the base control release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the added controls, applies localized resources to them and the inherited ones,
        /// and wires every change and click handler, so those handlers are already active when the
        /// material constructor assigns selections. The new controls are added to propertyGroup,
        /// and SetChildIndex(…, 0) is applied in sequence, so the last control set ends up on top.
        /// BeginInit and EndInit bracket the setup so property changes are applied together.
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
            // 
            // simpleButtonConfinedMasonry
            // 
            resources.ApplyResources(this.simpleButtonConfinedMasonry, "simpleButtonConfinedMasonry");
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
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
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
            // 
            // comboBoxLicenseNr
            // 
            resources.ApplyResources(this.comboBoxLicenseNr, "comboBoxLicenseNr");
            this.comboBoxLicenseNr.Name = "comboBoxLicenseNr";
            this.comboBoxLicenseNr.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxLicenseNr.Properties.Buttons"))))});
            this.comboBoxLicenseNr.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLicenseNr.SelectedIndexChanged += new System.EventHandler(this.comboBoxLicenseNr_SelectedIndexChanged);
            // 
            // comboBoxWidth
            // 
            resources.ApplyResources(this.comboBoxWidth, "comboBoxWidth");
            this.comboBoxWidth.Name = "comboBoxWidth";
            this.comboBoxWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxWidth.Properties.Buttons"))))});
            this.comboBoxWidth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxWidth_SelectedIndexChanged);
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
            // buttonShortInfo
            // 
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(this.buttonShortInfo_Click);
            // 
            // buttonLicence
            // 
            resources.ApplyResources(this.buttonLicence, "buttonLicence");
            this.buttonLicence.Name = "buttonLicence";
            this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // comboBoxBulkDensitiyClass
            // 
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
            // 
            // labelLicenseName
            // 
            resources.ApplyResources(this.labelLicenseName, "labelLicenseName");
            this.labelLicenseName.Name = "labelLicenseName";
            // 
            // labelLicGroup
            // 
            resources.ApplyResources(this.labelLicGroup, "labelLicGroup");
            this.labelLicGroup.Name = "labelLicGroup";
            // 
            // comboBoxLicenceGroup
            // 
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
            // 
            // MaterialLicencedMasonryDIN_EN_CSM_EditControl
            // 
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
    }
    #endregion
}
