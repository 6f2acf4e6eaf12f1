/*
 * Keeps the combo box selections of a masonry material editor in step with the material's
 * table-derived properties. Choosing a brick type, mortar group, stone strength or bond type, or
 * toggling the mortared butt joint, writes the choice onto the current material and calls
 * SetPropertyVals. SetPropertyVals looks up DIN1053_1_Tables by row index, writes the results into
 * the material's property list and refreshes the property tree. Loading a material, through the
 * second constructor or the CurType setter, sets the same combo boxes and so fires those handlers;
 * both paths therefore save four stored values first and write them back afterwards. The bond type
 * is not stored on the material and is inferred from the ratio of Steinzugfestigkeit to stone
 * strength.
 */
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System.Drawing;
using System;
using System.Windows.Forms;

using ZALRINIX.Properties;
using static ZALRINIX.Masonry_Definitions;

namespace ZALRINIX
{
	/// <summary>
	/// Editor panel for a masonry material. Brick, mortar, stone strength, bulk density class and
	/// bond type are picked here, and the dependent properties are filled in from DIN1053_1_Tables.
	/// </summary>
	public class MaterialDIN1053_1_EditControl : MaterialCommonMasonry_EditControl
	{
		#region constructors

		// Variant 1 Construktor
		public MaterialDIN1053_1_EditControl()
		{
			// InitializeComponent adds the stone strength items from resources and hooks the event
			// handlers, so it must run before any item is removed below.
			InitializeComponent();
			Global.SetScale(this);            

            // Variant 1 get German maximum stone strength value and eliminate the other ones
            try
            {
                // The table lookups use comboBoxStoneStrength.SelectedIndex as the row, so the
                // list left after these removals must match the table's row order.
                comboBoxStoneStrength.Properties.Items.Remove("10");
                comboBoxStoneStrength.Properties.Items.Remove("16");
            }
            catch (Exception)
            {
                // Nothing follows the try block in this constructor, so returning here ends
                // construction the same way as falling through would.
                return;
            }
        }

		/// <summary>
		/// Designer-independent constructor: fills the combo boxes, then shows the selections
		/// stored on the given material.
		/// </summary>
		public MaterialDIN1053_1_EditControl(MaterialDIN1053_1 selectedType, Norm usedNorm) : base(selectedType, usedNorm)
		{
			// The handlers are hooked inside InitializeComponent, so every selection made further
			// down this constructor already runs them.
			InitializeComponent();
			Global.SetScale(this);			
			
                // Variant 2 remove stone strength values
                try
                {
                    // The removals happen before any selection is made, so every SelectedIndex
                    // used later refers to the reduced list.
                    comboBoxStoneStrength.Properties.Items.Remove("10");
                    comboBoxStoneStrength.Properties.Items.Remove("16");
                }
                catch (Exception)
                {
                }
         
			// add all brick types to combobox
			foreach(BuildingBrickType foo in Enum.GetValues(typeof(BuildingBrickType)))
			{
				// none means "nothing selected" and is shown as an empty selection (index -1), not
				// as a list entry.
				if(foo != BuildingBrickType.none)
				{
					// The enum values themselves are the items, so the handler casts SelectedItem
					// straight back to BuildingBrickType, and SetPropertyVals turns it into a
					// table row with (int)value - 1.
					comboBoxBrick.Properties.Items.Add(foo);
				}
			}

			// add all mortar types to combobox
			foreach(MortarGroup foo in Enum.GetValues(typeof(MortarGroup)))
			{
				if(foo != MortarGroup.none)
				{
					// Same scheme as the brick list: the item is the MortarGroup value, and its
					// row in the tables is (int)value - 1.
					comboBoxMortar.Properties.Items.Add(foo);
				}
			}

			// The four values are read before the combo boxes are set, because setting a selection
			// fires the SelectedIndexChanged handlers. Those call SetPropertyVals, which
			// overwrites them from the tables; they are written back at the end so the stored
			// values survive loading.
			if (curType != null)
			{
                double querkontraktion = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                double tempKoeff = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                double SteinzugGrenzwert = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                double EndKriech = Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Endkriechzahl]);

                // Every cast here requires curType to be a MaterialDIN1053_1; any other type
                // throws, and this constructor does not catch it.
                if (((MaterialDIN1053_1)curType).BrickTypeVal != BuildingBrickType.none)
                {
                    // Assigning the item fires comboBoxBrick_SelectedIndexChanged, which writes
                    // the value back onto the material and runs SetPropertyVals with the fields
                    // that are still loaded from storage.
                    comboBoxBrick.SelectedItem = ((MaterialDIN1053_1)curType).BrickTypeVal;
                }
                else
                {
                    // Both the item and the index are cleared, so the list shows no selection and
                    // the handler maps index -1 to BuildingBrickType.none.
                    comboBoxBrick.SelectedItem = null;
                    comboBoxBrick.SelectedIndex = -1;
                }
                if (((MaterialDIN1053_1)curType).Stonestrength > 0)
                {
                    // The items are strings, so the integer strength is matched by its text, e.g.
                    // a strength of 12 selects the item "12".
                    comboBoxStoneStrength.SelectedItem = (((MaterialDIN1053_1)curType).Stonestrength).ToString();
                }
                else
                {
                    comboBoxStoneStrength.SelectedItem = null;
                    comboBoxStoneStrength.SelectedIndex = -1;
                }                                
                if (((MaterialDIN1053_1)curType).BulkDensityClass != string.Empty)
                {
                    // This fires the density handler, which recomputes Rohdichte from the class
                    // text; Rohdichte is not among the four saved values, so after loading it
                    // always follows the selected class.
                    comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_1)curType).BulkDensityClass;
                }
                else
                {
                    comboBoxBulkDensitiyClass.SelectedItem = null;
                    comboBoxBulkDensitiyClass.SelectedIndex = -1;
                }
                if (((MaterialDIN1053_1)curType).MortarVal != MortarGroup.none)
                {
                    // Mortar is selected last of the four, so its SetPropertyVals call is the
                    // first one that sees brick, strength and mortar together.
                    comboBoxMortar.SelectedItem = ((MaterialDIN1053_1)curType).MortarVal;
                }
                else
                {
                    comboBoxMortar.SelectedItem = null;
                    comboBoxMortar.SelectedIndex = -1;
                }
                // Steinzugfestigkeit must be restored before the bond type is inferred below,
                // since the inference reads it back.
                curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = SteinzugGrenzwert;
                // Set Masonry type
                double SteinzugVal = Convert.ToDouble(((MaterialDIN1053_1)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                // The bond type is not stored, so it is recovered from the ratio
                // Steinzugfestigkeit / Stonestrength. Rounding to 6 digits absorbs floating error,
                // e.g. 0.033 * 12 = 0.396 and 0.396 / 12 rounds back to 0.033. A Stonestrength of
                // 0 gives a non-finite ratio, which matches no factor and clears the selection.
                if (0.025 == Math.Round((SteinzugVal / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                {
                    // Indices 0, 1 and 2 must stay paired with the factors 0.025, 0.033 and 0.04
                    // used in SetPropertyVals.
                    comboBoxGripType.SelectedIndex = 0;
                }
                else if (0.033 == Math.Round((SteinzugVal / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                {
                    comboBoxGripType.SelectedIndex = 1;
                }
                else if (0.04 == Math.Round((SteinzugVal / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                {
                    comboBoxGripType.SelectedIndex = 2;
                }
				else
				{
					// Setting index -1 also fires comboBoxGripType_SelectedIndexChanged;
					// SetPropertyVals then takes the default branch and leaves the restored
					// Steinzugfestigkeit untouched.
					comboBoxGripType.SelectedIndex = -1;
					comboBoxGripType.SelectedItem = null;
				}                
                // Elastizitätsmodul and the stress values are not restored, so after loading they
                // hold freshly looked-up table values while these three keep what was stored.
                curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = querkontraktion;
                curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempKoeff;
                curType[Text_NoTranslation.MaterialProperty_Endkriechzahl] = EndKriech;
            }
		}
		#endregion

		#region properties

		/// <summary>
		/// Setting a material shows its selections without losing the stored values that the
		/// selection handlers would recompute.
		/// </summary>
		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
                // These are captured from the incoming value before base.CurType is assigned.
                // Selecting items below triggers SetPropertyVals, which overwrites these
                // properties with table values; they are written back afterwards in the same order
                // as in the constructor.
                double tempQuerk = 0;
                // With a null value the four stay 0, but they are only written back inside the
                // curType != null branch further down.
                double tempqWarmeAend = 0;
                double TempSteinKoData = 0;
                double EndKriech = 0;
                if (value != null)
                {
                    tempQuerk = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Querkontraktionszahl]);
                    tempqWarmeAend = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff]);
                    TempSteinKoData = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                    EndKriech = Convert.ToDouble(value[Text_NoTranslation.MaterialProperty_Endkriechzahl]);
                }
                #region changes for Input Changes

                base.CurType = value;

                if (curType != null)
				{
                    // The order brick, strength, density, mortar matches the constructor; each
                    // selection reruns SetPropertyVals, and only the last call sees all inputs at
                    // once.
                    if (((MaterialDIN1053_1)curType).BrickTypeVal != BuildingBrickType.none)
					{
						comboBoxBrick.SelectedItem = ((MaterialDIN1053_1)curType).BrickTypeVal;
					}
					else
					{
						comboBoxBrick.SelectedItem = null;
						comboBoxBrick.SelectedIndex = -1;
					}
					// A strength of 0 or less counts as unset and clears the selection instead of
					// searching for a matching item.
					if (((MaterialDIN1053_1)curType).Stonestrength > 0)
					{
						comboBoxStoneStrength.SelectedItem = (((MaterialDIN1053_1)curType).Stonestrength).ToString();
					}
					else
					{
						comboBoxStoneStrength.SelectedItem = null;
						comboBoxStoneStrength.SelectedIndex = -1;
					}
					// The density handler fired by this selection rewrites Rohdichte, which is why
					// it is not saved and restored like the other values.
					if (((MaterialDIN1053_1)curType).BulkDensityClass != string.Empty)
					{
						comboBoxBulkDensitiyClass.SelectedItem = ((MaterialDIN1053_1)curType).BulkDensityClass;
					}
					else
					{
						comboBoxBulkDensitiyClass.SelectedItem = null;
						comboBoxBulkDensitiyClass.SelectedIndex = -1;
					}
					if (((MaterialDIN1053_1)curType).MortarVal != MortarGroup.none)
					{
						comboBoxMortar.SelectedItem = ((MaterialDIN1053_1)curType).MortarVal;
					}
					else
					{
						comboBoxMortar.SelectedItem = null;
						comboBoxMortar.SelectedIndex = -1;
					}
					// Restored before the ratio check below, which depends on it.
					curType[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = TempSteinKoData;

                    // Set Masonry type
                    double steinzugMaterial = Convert.ToDouble(((MaterialDIN1053_1)curType)[Text_NoTranslation.MaterialProperty_Steinzugfestigkeit]);
                    // Same ratio test as in the constructor; both copies must use the same factors
                    // and index order.
                    if (0.025 == Math.Round((steinzugMaterial / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 0;
                    }
                    else if (0.033 == Math.Round((steinzugMaterial / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 1;
                    }
                    else if (0.04 == Math.Round((steinzugMaterial / ((MaterialDIN1053_1)curType).Stonestrength), 6))
                    {
                        comboBoxGripType.SelectedIndex = 2;
                    }
                    else
                    {
                        // When the ratio matches none of the three factors, the bond type is
                        // cleared and SetPropertyVals keeps the restored Steinzugfestigkeit, since
                        // it only writes that value for indices 0 to 2.
                        comboBoxGripType.SelectedIndex = -1;
                        comboBoxGripType.SelectedItem = null;
                    }
					// Written last so that the handler-driven recalculation above does not replace
					// the stored values.
					curType[Text_NoTranslation.MaterialProperty_Querkontraktionszahl] = tempQuerk;
					curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = tempqWarmeAend;
					curType[Text_NoTranslation.MaterialProperty_Endkriechzahl] = EndKriech;
				}
                #endregion
            }
		}
		#endregion

		#region event handler

		// was called when a brick type was selected
		private void comboBoxBrick_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
		}

		// was called when the selected index changed
		private void comboBoxBrick_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every handler reports exceptions in a message box instead of letting them escape the
			// UI event.
			try
			{
				// Selections made while no material is attached change nothing, which also covers
				// events raised before a material is assigned.
				if (curType != null)
				{
					// Index -1 maps to BuildingBrickType.none, which makes SetPropertyVals zero
					// the modulus and the brick-dependent values.
					if (comboBoxBrick.SelectedIndex != -1)
						((MaterialDIN1053_1)curType).BrickTypeVal = (BuildingBrickType)((ComboBoxEdit)comboBoxBrick).SelectedItem;
					else
						((MaterialDIN1053_1)curType).BrickTypeVal = BuildingBrickType.none;

                    // set the values of the properties
                    SetPropertyVals();
                }
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// A null SelectedItem converts to 0, which SetPropertyVals treats as "no stone strength".
		/// </summary>
		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// Variant 1
					((MaterialDIN1053_1)curType).Stonestrength = Convert.ToInt32(((ComboBoxEdit)sender).SelectedItem);
                    // set the values of the properties
                    SetPropertyVals();
                }
            }
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Only the raw density is updated here; the table-derived values do not depend on the
        /// density class, so SetPropertyVals is not called.
        /// </summary>
        private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				if (curType != null)
				{
					// de-DE erzwingen
                    var culture = new CultureInfo("de-DE", false);
					// When the list is cleared the class becomes an empty string, which the
					// loading code treats as no selection.
					if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
					{
                        ((MaterialDIN1053_1)curType).BulkDensityClass = ((ComboBoxEdit)comboBoxBulkDensitiyClass).SelectedItem.ToString();
						// The items use a German decimal comma, so parsing is forced to de-DE
						// regardless of the user's culture.
						var dichte = Math.Round(Convert.ToDouble(((ComboBoxEdit)comboBoxBulkDensitiyClass).SelectedItem, culture.NumberFormat), 2);
						// Classes above 1.5 map directly, e.g. 1.8 gives 1800. Lower classes add
						// 0.20 first, e.g. 1.2 gives (1.2 + 0.20) * 1000 = 1400.
						if (dichte > 1.5)
                        {
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round(dichte * 1000);
                        }
                        else
                        {
                            curType[Text_NoTranslation.MaterialProperty_Rohdichte] = Math.Round((dichte + 0.20) * 1000);
                        }
					}
					else
					{
						((MaterialDIN1053_1)curType).BulkDensityClass = string.Empty;
						// Without a density class the density is reset to 0 rather than kept from
						// an earlier selection.
						curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
					}
					// set the values of the properties
                    propertyTree.RefreshDataSource();
                }
            }
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Clearing the mortar stores MortarGroup.none, so SetPropertyVals sets the modulus,
        /// compressive and adhesive shear values to 0.
        /// </summary>
        private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				if (curType != null)
				{
					if (comboBoxMortar.SelectedIndex != -1)
						((MaterialDIN1053_1)curType).MortarVal = (MortarGroup)((ComboBoxEdit)comboBoxMortar).SelectedItem;
					else
						((MaterialDIN1053_1)curType).MortarVal = MortarGroup.none;
					// set the values of the properties
                    SetPropertyVals();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// The checkbox feeds only the adhesive shear lookup, but the whole property set is
        /// recomputed so the tree and warnings stay consistent.
        /// </summary>
        private void jointMortared_CheckedChanged(object sender, EventArgs e)
        {
			try
			{
				if (curType != null)
				{
                    ((MaterialDIN1053_1)curType).ButtJointMortared = jointMortared.Checked;
                    // set the values of the properties
                    SetPropertyVals();
                }
            }
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// The bond type only affects Steinzugfestigkeit, which is recalculated in SetPropertyVals.
        /// </summary>
        private void comboBoxGripType_SelectedIndexChanged(object sender, EventArgs e)
        {
			try
			{
				if (curType != null)
				{
                    // set the values of the properties
					SetPropertyVals();
                }
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        
        /// <summary>
        /// Recomputes all table-derived properties from the current selections and updates the
        /// warning labels. Any value whose inputs are missing is set to 0. Both the material field
        /// and the combo box index are checked, because during loading they can disagree.
        /// </summary>
        private void SetPropertyVals()
        {
            // Every caller checks curType for null first, so this cast is only reached with a
            // material attached.
            MaterialDIN1053_1 TypeDIN = (MaterialDIN1053_1)curType;
            double E_Mauerwerk = 0;
            double sigma_Druck = 0;
            double sigma_Haft = 0;
            double sigma_Zug = 0;
            double querkontraktion = 0;
            double temp_Expan = 0;
            // Each local starts at 0, so any value whose branch skips its lookup is written into
            // the material as 0.
            double endkriechzahl = 0;
            // The material fields are tested first; the index tests in the next branch catch the
            // loading case where a field is set but its combo box still shows no selection.
            if (TypeDIN.BrickTypeVal == BuildingBrickType.none || TypeDIN.MortarVal == MortarGroup.none || TypeDIN.Stonestrength == 0)
            {
                E_Mauerwerk = 0;
            }
            else if (comboBoxBrick.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // Table rows are indexed by the enum value minus one. The stone strength row is
                // the combo box index, not the strength itself. The modulus is the brick factor
                // times the allowable compressive stress.
                E_Mauerwerk = DIN1053_1_Tables.GetEModFactor((int)TypeDIN.BrickTypeVal - 1) * DIN1053_1_Tables.Get_sigma_o_Value(comboBoxStoneStrength.SelectedIndex, (int)TypeDIN.MortarVal - 1);
            }
            else
            {
                E_Mauerwerk = 0;
            }
            // Without a mortar group neither the compressive nor the adhesive shear value can be
            // looked up, whatever the stone strength.
            if (TypeDIN.MortarVal == MortarGroup.none)
            {
                sigma_Druck = 0;
                sigma_Haft = 0;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
            {
                // The stone strength field can be 0 while its index is valid during loading, so
                // the compressive stress is zeroed while the adhesive shear value is still read.
                if (TypeDIN.Stonestrength == 0)
                {
                    sigma_Druck = 0;
                }
                else
                {
                    sigma_Druck = DIN1053_1_Tables.Get_sigma_o_Value(comboBoxStoneStrength.SelectedIndex, (int)TypeDIN.MortarVal - 1);
                }
                // The adhesive shear value depends only on the mortar group and on whether butt
                // joints are mortared.
                sigma_Haft = DIN1053_1_Tables.Get_sigma_oHS_Value((int)TypeDIN.MortarVal - 1, jointMortared.Checked);
            }
            else
            {
                sigma_Druck = 0;
                sigma_Haft = 0;
            }
            // The flexural tensile value depends only on the stone strength row, e.g. index 0
            // reads the first row of that table.
            if (TypeDIN.Stonestrength == 0)
            {
                sigma_Zug = 0;
            }
            else if (comboBoxStoneStrength.SelectedIndex != -1)
            {
                sigma_Zug = DIN1053_1_Tables.Get_sigma_Z_Value(comboBoxStoneStrength.SelectedIndex);
            }
            else
            {
                sigma_Zug = 0;
            }
            // Without a brick type these three stay 0.
            if (comboBoxBrick.SelectedIndex != -1 && TypeDIN.BrickTypeVal != BuildingBrickType.none)
            {
                // These three come from the brick row alone, so they are set even when mortar or
                // stone strength is missing.
                querkontraktion = DIN1053_1_Tables.GetMueValue((int)TypeDIN.BrickTypeVal - 1);
                temp_Expan = DIN1053_1_Tables.GetAlphaTValue((int)TypeDIN.BrickTypeVal - 1);
                endkriechzahl = DIN1053_1_Tables.GetPhi_infValue((int)TypeDIN.BrickTypeVal - 1);
            }
            // This brick and mortar combination is marked with NaN in all strength values and the
            // modulus, and gets its own warning text. This check comes after all the lookups so
            // that it overrides them.
            if (BuildingBrickType.Mauerziegel == TypeDIN.BrickTypeVal && MortarGroup.Dünnbettmörtel == TypeDIN.MortarVal)
            {
                double NaN = double.NaN;
                sigma_Zug = NaN;
                sigma_Haft = NaN;
                sigma_Druck = NaN;
                E_Mauerwerk = NaN;
                // labelWarning stays visible for both warning cases; only the text label beside it
                // differs.
                labelWarning.Visible = true;
                labelWarnTextAdobe.Visible = true;
                labelWarnText.Visible = false;
            }
            else
            {
                labelWarning.Visible = false;
                labelWarnTextAdobe.Visible = false;
                // NaN can also come from the tables themselves for other unsupported combinations;
                // that case shows the general warning text.
                if (Double.IsNaN(E_Mauerwerk) || Double.IsNaN(sigma_Druck) || Double.IsNaN(sigma_Haft) || Double.IsNaN(sigma_Zug))
                {
                    labelWarning.Visible = true;
                    labelWarnText.Visible = true;
                    labelWarnTextAdobe.Visible = false;
                }
                else
                {
                    labelWarning.Visible = false;
                    labelWarnText.Visible = false;
                }
            }
            // Properties are matched by name, so a name missing from the list is simply not
            // written, and properties not named here, such as Rohdichte, keep their values.
            foreach (MTypeProperty property in TypeDIN.Properties)
            {
                if (Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name)
                {
                    // For the flagged brick and mortar pair this writes NaN into the material, not
                    // 0.
                    property.Value = E_Mauerwerk;
                }
                else if (Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name)
                {
                    property.Value = querkontraktion;
                }
                else if (Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name)
                {
                    property.Value = temp_Expan;
                }
                else if (Text_NoTranslation.MaterialProperty_Zul_Druckspannung == property.Name)
                {
                    property.Value = sigma_Druck;
                }
                else if (Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == property.Name)
                {
                    property.Value = sigma_Haft;
                }
                else if (Text_NoTranslation.MaterialProperty_Zul_Biegezugspannung == property.Name)
                {
                    property.Value = sigma_Zug;
                }
                else if (Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == property.Name)
                {
                    // With no bond type selected, the existing Steinzugfestigkeit is left
                    // unchanged instead of being reset. For example, index 1 with strength 12
                    // gives 0.033 * 12 = 0.396.
                    switch (comboBoxGripType.SelectedIndex)
                    {
                        case 0:
                            // For example, a strength of 12 gives 0.025 * 12 = 0.3.
                            property.Value = (0.025 * TypeDIN.Stonestrength);
                            break;
                        case 1:
                            property.Value = (0.033 * TypeDIN.Stonestrength);
                            break;
                        case 2:
                            property.Value = (0.04 * TypeDIN.Stonestrength);
                            break;
                        default:
                            break;
                    }
                }
                else if (Text_NoTranslation.MaterialProperty_Endkriechzahl == property.Name)
                {
                    property.Value = endkriechzahl;
                }
            }
            // Property values are changed in place, so the tree is refreshed explicitly to show
            // them.
            propertyTree.RefreshDataSource();
        }

        #endregion

        #region Layout

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The container is only disposed on an explicit Dispose call, not when disposing is
			// false.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class always gets its own cleanup, whatever the disposing flag is.
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds BuildingBrickType values added in the constructor; none is never an item.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBrick;
		/// <summary>
		/// Holds MortarGroup values added in the constructor; none is never an item.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
		/// <summary>
		/// Its three items are filled from resources in InitializeComponent, and no code here adds
		/// to them or removes from them.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxGripType;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// SetPropertyVals shows this text when a table lookup itself returns NaN.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarnText;
        /// <summary>
        /// SetPropertyVals shows this label in both warning cases and hides it otherwise.
        /// </summary>
        protected DevExpress.XtraEditors.LabelControl labelWarning;
		protected DevExpress.XtraEditors.LabelControl labelControl6;
		/// <summary>
		/// The items are strings with a German decimal comma, which the density handler parses with
		/// de-DE.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
		/// <summary>
		/// SetPropertyVals shows this text only for the Mauerziegel with Dünnbettmörtel
		/// combination, and hides labelWarnText at the same time.
		/// </summary>
		protected DevExpress.XtraEditors.LabelControl labelWarnTextAdobe;
		#region Designer generated code

		/// <summary>
		/// Configures both the inherited controls and the ones declared here inside BeginInit and
		/// EndInit pairs, and hooks the SelectedIndexChanged and CheckedChanged handlers, so they
		/// are active from construction on.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialDIN1053_1_EditControl));
            this.comboBoxBrick = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxGripType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelWarnText = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelWarnTextAdobe = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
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
            this.comboBoxStoneStrength.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxStoneStrength.Properties.Items"),
            resources.GetString("comboBoxStoneStrength.Properties.Items1")});
            this.comboBoxStoneStrength.SelectedIndexChanged += new System.EventHandler(this.comboBoxStoneStrength_SelectedIndexChanged);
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
            this.propertyGroup.Controls.Add(this.labelWarnTextAdobe);
            this.propertyGroup.Controls.Add(this.labelControl6);
            this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
            this.propertyGroup.Controls.Add(this.labelWarnText);
            this.propertyGroup.Controls.Add(this.labelWarning);
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.comboBoxGripType);
            this.propertyGroup.Controls.Add(this.comboBoxMortar);
            this.propertyGroup.Controls.Add(this.comboBoxBrick);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBrick, 0);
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
            this.propertyGroup.Controls.SetChildIndex(this.labelWarning, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarnText, 0);
            this.propertyGroup.Controls.SetChildIndex(this.comboBoxBulkDensitiyClass, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl6, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWarnTextAdobe, 0);
            // 
            // comboBoxBrick
            // 
            resources.ApplyResources(this.comboBoxBrick, "comboBoxBrick");
            this.comboBoxBrick.Name = "comboBoxBrick";
            this.comboBoxBrick.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxBrick.Properties.Buttons"))))});
            this.comboBoxBrick.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBrick.SelectedIndexChanged += new System.EventHandler(this.comboBoxBrick_SelectedIndexChanged);
            this.comboBoxBrick.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxBrick_EditValueChanging);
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
            resources.GetString("comboBoxGripType.Properties.Items2")});
            this.comboBoxGripType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxGripType.SelectedIndexChanged += new System.EventHandler(this.comboBoxGripType_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelWarning
            // 
            this.labelWarning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelWarning.Appearance.Font")));
            this.labelWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelWarning.Appearance.ForeColor")));
            resources.ApplyResources(this.labelWarning, "labelWarning");
            this.labelWarning.Name = "labelWarning";
            // 
            // labelWarnText
            // 
            this.labelWarnText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnText, "labelWarnText");
            this.labelWarnText.Name = "labelWarnText";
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
            this.comboBoxBulkDensitiyClass.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items1"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items2"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items3"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items4"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items5"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items6"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items7"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items8"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items9"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items10"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items11"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items12"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items13"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items14"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items15"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items16"),
            resources.GetString("comboBoxBulkDensitiyClass.Properties.Items17")});
            this.comboBoxBulkDensitiyClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxBulkDensitiyClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxBulkDensitiyClass_SelectedIndexChanged);
            // 
            // labelWarnTextAdobe
            // 
            this.labelWarnTextAdobe.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelWarnTextAdobe, "labelWarnTextAdobe");
            this.labelWarnTextAdobe.Name = "labelWarnTextAdobe";
            // 
            // MaterialDIN1053_1_EditControl
            // 
            this.Name = "MaterialDIN1053_1_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBrick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxGripType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
