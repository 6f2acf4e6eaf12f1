/*
 * Editing panel for a licensed masonry material, built on the common masonry panel. Group names
 * are loaded once in the typed constructor. Each user or code change of a selection runs its
 * handler, which writes the value into curType (cast to MaterialLicencedMasonry) and, for
 * approval, strength, width and mortar, calls SetPropertyVals. SetPropertyVals looks the derived
 * values up in LicencedMasonry_Data and writes them into curType's property list. Restoring a
 * stored type, in the typed constructor or in the CurType setter, must snapshot every stored value
 * first, because the selection handlers reset the values further down the chain.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ZALRINIX
{
	/// <summary>
	/// Editing panel for a licensed masonry material. Choices cascade from approval group to
	/// approval, then to unit strength, width, mortar and density class. Each level's item list is
	/// rebuilt from LicencedMasonry_Data when the level above changes.
	/// </summary>
	public class MaterialLicencedMasonry_EditControl : MaterialCommonMasonry_EditControl
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the approval names of the selected group. Its selection decides the items of the
		/// strength, width, mortar and density combo boxes.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenseNr;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxMortar;
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxWidth;
		protected DevExpress.XtraEditors.SimpleButton buttonShortInfo;
		protected DevExpress.XtraEditors.SimpleButton buttonLicence;
		protected DevExpress.XtraEditors.LabelControl labelControl6;
		/// <summary>
		/// Its items are strings made with ToString("f2"), not numbers, so code that selects a
		/// class must assign an identically formatted string.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxBulkDensitiyClass;
		protected DevExpress.XtraEditors.LabelControl labelLicenseName;
		/// <summary>
		/// Forced on and hidden for approvals where GetFvkFactorAlways is true. Its CheckedChanged
		/// handler stores the state in curType without recalculating.
		/// </summary>
		protected DevExpress.XtraEditors.CheckEdit checkReducedAmountOfOffset;
		protected DevExpress.XtraEditors.LabelControl labelLicGroup;
		/// <summary>
		/// Top of the chain. Filled only by the typed constructor, so an instance made with the
		/// parameterless constructor starts with no groups.
		/// </summary>
		protected DevExpress.XtraEditors.ComboBoxEdit comboBoxLicenceGroup;

		/// <summary>
		/// No material or norm is passed, and no items are filled, so every combo box starts empty.
		/// </summary>
		public MaterialLicencedMasonry_EditControl()
		{
			InitializeComponent();
			// Scaling runs after InitializeComponent so that it covers the controls that were just
			// created.
			Global.SetScale(this);
		}

		/// <summary>
		/// curType is read only after base(selectedType, usedNorm) has run. The restore block is
		/// skipped when it is null.
		/// </summary>
		public MaterialLicencedMasonry_EditControl(MaterialLicencedMasonry selectedType, Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			InitializeComponent();
			Global.SetScale(this);

			// Unit strengths depend on the chosen approval. The base class list is dropped here
			// and refilled when an approval is selected.
			comboBoxStoneStrength.Properties.Items.Clear();

			// Must come before the restore, because selecting the stored group needs its name
			// among the items.
			foreach (string s in LicencedMasonry_Data.GetLicenceGroupNames())
			{
				comboBoxLicenceGroup.Properties.Items.Add(s);
			}

			if (curType != null)
			{
				// Read every stored value before touching any combo box. Selecting the group and
				// then the approval fires handlers that clear dependent selections and write
				// empty, 0 or none back into curType, which would lose these values.
				string LicenseName = ((MaterialLicencedMasonry)curType).LicenseName;
				int Width = ((MaterialLicencedMasonry)curType).Width;
				int Stonestrength = ((MaterialLicencedMasonry)curType).Stonestrength;
				// The indexer returns an object, so the density is converted to double before it
				// is saved.
				double Rohdichte = Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
				Masonry_Definitions.MortarGroup Mortar = ((MaterialLicencedMasonry)curType).MortarVal;
				bool reducedAmount = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;

				// This fires comboBoxLicenceGroup_SelectedIndexChanged. It refills the approval
				// list and resets the approval selection, which blanks LicenseName, so the saved
				// name is written back before it is selected.
				comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry)curType).LicenceGroup;

				((MaterialLicencedMasonry)curType).LicenseName = LicenseName;
				// Selecting the approval runs comboBoxLicenseNr_SelectedIndexChanged. It refills
				// the strength, width, mortar and density lists, writes 0 or none for each of
				// those values into curType, sets the checkbox from GetFvkFactorAlways and
				// recalculates. This is why each of those values is written back below before it
				// is selected.
				comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry)curType).LicenseName;

				((MaterialLicencedMasonry)curType).Width = Width;
				// A width of 0 means "not chosen". Clear the selection instead of looking for a 0
				// item.
				if (((MaterialLicencedMasonry)curType).Width > 0)
				{
					// Width items were added as ints, so the int value is assigned. Selecting it
					// runs comboBoxWidth_SelectedIndexChanged, which stores the width again and
					// recalculates.
					comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry)curType).Width;
				}
				else
				{
					comboBoxWidth.SelectedIndex = -1;
					comboBoxWidth.SelectedItem = null;
				}

				((MaterialLicencedMasonry)curType).Stonestrength = Stonestrength;
				if (((MaterialLicencedMasonry)curType).Stonestrength > 0)
				{
					// Selecting the strength recalculates, but mortar in curType is still none at
					// this point, so fk and Emod stay 0 until the mortar step further down.
					comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry)curType).Stonestrength;
				}
				else
				{
					comboBoxStoneStrength.SelectedIndex = -1;
					comboBoxStoneStrength.SelectedItem = null;
				}

				// Written back because deselecting the density class in the approval handler set
				// it to 0.0.
				curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = Rohdichte;
				if (Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
				{
					// The stored value is a bulk density, not a class. Map it back to its class
					// and format it with "f2", so it matches the item strings added in
					// comboBoxLicenseNr_SelectedIndexChanged.
					comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonry)curType).LicenceGroup, ((MaterialLicencedMasonry)curType).LicenseName, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
				}
				else
				{
					comboBoxBulkDensitiyClass.SelectedItem = null;
					comboBoxBulkDensitiyClass.SelectedIndex = -1;
				}

				((MaterialLicencedMasonry)curType).MortarVal = Mortar;
				// Mortar is restored last among the lookups. Its handler runs SetPropertyVals once
				// approval and strength are both selected, so the final Emod, fk and fvk0 are
				// computed here.
				comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry)curType).MortarVal;

				((MaterialLicencedMasonry)curType).AmountOfOffsetReduced = reducedAmount;
				// Must follow the approval step, because that step sets Checked from
				// GetFvkFactorAlways and CheckedChanged writes the result into curType.
				checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;
			}
		}

		/// <summary>
		/// Same restore sequence as the constructor, for a type assigned after construction. Keep
		/// both in step when changing the order of steps.
		/// </summary>
		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
				// Runs first so that curType refers to the newly assigned type before it is read
				// below.
				base.CurType = value;
				// When the new type is null, none of this control's selections are changed here.
				if (curType != null)
				{
					string LicenseName = ((MaterialLicencedMasonry)curType).LicenseName;
					int Width = ((MaterialLicencedMasonry)curType).Width;
					int Stonestrength = ((MaterialLicencedMasonry)curType).Stonestrength;
					double Rohdichte = Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]);
					Masonry_Definitions.MortarGroup Mortar = ((MaterialLicencedMasonry)curType).MortarVal;
					bool reducedAmount = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;

					// Group items are not added in this setter. The selection uses whatever items
					// the typed constructor loaded.
					comboBoxLicenceGroup.SelectedItem = ((MaterialLicencedMasonry)curType).LicenceGroup;

					((MaterialLicencedMasonry)curType).LicenseName = LicenseName;
					comboBoxLicenseNr.SelectedItem = ((MaterialLicencedMasonry)curType).LicenseName;

					((MaterialLicencedMasonry)curType).Width = Width;
					if (((MaterialLicencedMasonry)curType).Width > 0)
					{
						comboBoxWidth.SelectedItem = ((MaterialLicencedMasonry)curType).Width;
					}
					else
					{
						comboBoxWidth.SelectedIndex = -1;
						comboBoxWidth.SelectedItem = null;
					}

					((MaterialLicencedMasonry)curType).Stonestrength = Stonestrength;
					if (((MaterialLicencedMasonry)curType).Stonestrength > 0)
					{
						comboBoxStoneStrength.SelectedItem = ((MaterialLicencedMasonry)curType).Stonestrength;
					}
					else
					{
						comboBoxStoneStrength.SelectedIndex = -1;
						comboBoxStoneStrength.SelectedItem = null;
					}

					curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = Rohdichte;
					if (Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) != 0)
					{
						comboBoxBulkDensitiyClass.SelectedItem = LicencedMasonry_Data.GetBulkDensityClass(((MaterialLicencedMasonry)curType).LicenceGroup, ((MaterialLicencedMasonry)curType).LicenseName, Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte])).ToString("f2");
					}
					else
					{
						comboBoxBulkDensitiyClass.SelectedItem = null;
						comboBoxBulkDensitiyClass.SelectedIndex = -1;
					}

					((MaterialLicencedMasonry)curType).MortarVal = Mortar;
					comboBoxMortar.SelectedItem = ((MaterialLicencedMasonry)curType).MortarVal;

					((MaterialLicencedMasonry)curType).AmountOfOffsetReduced = reducedAmount;
					checkReducedAmountOfOffset.Checked = ((MaterialLicencedMasonry)curType).AmountOfOffsetReduced;
				}
			}
		}

		/// <summary>
		/// Handles the first step of the chain: it clears and refills the approval list for the
		/// chosen group and stores the group name in curType.
		/// </summary>
		private void comboBoxLicenceGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// Clearing the approval selection fires
					// comboBoxLicenseNr_SelectedIndexChanged. That resets every dependent combo
					// box and blanks LicenseName before the list is rebuilt.
					comboBoxLicenseNr.SelectedItem = null;
					comboBoxLicenseNr.SelectedIndex = -1;
					// Items are cleared only after deselecting, so the approval handler has
					// already reset the dependent values before the list empties.
					comboBoxLicenseNr.Properties.Items.Clear();

					// -1 means no group is selected. In that case the approval list stays empty
					// and the stored group becomes an empty string.
					if (comboBoxLicenceGroup.SelectedIndex != -1)
					{
						string LicenceGroup = comboBoxLicenceGroup.SelectedItem.ToString();
						((MaterialLicencedMasonry)curType).LicenceGroup = LicenceGroup;

						foreach (string s in LicencedMasonry_Data.GetLicenceNames(LicenceGroup))
						{
							comboBoxLicenseNr.Properties.Items.Add(s);
						}
					}
					else
					{
						((MaterialLicencedMasonry)curType).LicenceGroup = string.Empty;
					}
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Handles the second step of the chain: it rebuilds every list that depends on the
		/// approval, updates the info buttons, the short name label and the checkbox, and
		/// recalculates.
		/// </summary>
		private void comboBoxLicenseNr_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					// Deselect before clearing items. Each deselect fires its own handler, which
					// writes 0 or none into curType, so no stale value from the previous approval
					// survives.
					comboBoxStoneStrength.SelectedItem = null;
					comboBoxStoneStrength.SelectedIndex = -1;
					comboBoxWidth.SelectedItem = null;
					comboBoxWidth.SelectedIndex = -1;
					comboBoxMortar.SelectedItem = null;
					comboBoxMortar.SelectedIndex = -1;
					comboBoxBulkDensitiyClass.SelectedItem = null;
					comboBoxBulkDensitiyClass.SelectedIndex = -1;

					comboBoxStoneStrength.Properties.Items.Clear();
					comboBoxWidth.Properties.Items.Clear();
					comboBoxMortar.Properties.Items.Clear();
					comboBoxBulkDensitiyClass.Properties.Items.Clear();

					if (comboBoxLicenseNr.SelectedIndex != -1)
					{
						// The group comes from curType, not from the group combo box. The group
						// handler stores it there before it fills this list.
						string LicenceGroup = ((MaterialLicencedMasonry)curType).LicenceGroup;
						string LicenceName = comboBoxLicenseNr.SelectedItem.ToString();
						((MaterialLicencedMasonry)curType).LicenseName = LicenceName;

						// The item order matters. SetPropertyVals passes strength and mortar to
						// LicencedMasonry_Data by their index in these lists, so the items must
						// keep the order the getters return.
						foreach (int x in LicencedMasonry_Data.GetPermittedStoneStrengths(LicenceGroup, LicenceName))
						{
							comboBoxStoneStrength.Properties.Items.Add(x);
						}

						foreach (int x in LicencedMasonry_Data.GetPermittedWidths(LicenceGroup, LicenceName))
						{
							comboBoxWidth.Properties.Items.Add(x);
						}

						foreach (Masonry_Definitions.MortarGroup x in LicencedMasonry_Data.GetPermittedMortars(LicenceGroup, LicenceName))
						{
							comboBoxMortar.Properties.Items.Add(x);
						}

						foreach (double x in LicencedMasonry_Data.GetPermittedBulkDensityClasses(LicenceGroup, LicenceName))
						{
							// Formatted with "f2" in the current culture. The density handler
							// parses the string back, and the restore code builds the same string
							// to select a class.
							comboBoxBulkDensitiyClass.Properties.Items.Add(x.ToString("f2"));
						}

						buttonShortInfo.Enabled = true;
						buttonLicence.Enabled = true;
						// Shows the approval's short name. The empty branch below clears it when
						// no approval is selected.
						labelLicenseName.Text = LicencedMasonry_Data.GetShortName(LicenceGroup, LicenceName);

						// Some approvals always apply the reduced factor. The box is forced on and
						// hidden so the user cannot turn it off.
						if (LicencedMasonry_Data.GetFvkFactorAlways(LicenceGroup, LicenceName))
						{
							// Setting Checked runs checkReducedAmountOfOffset_CheckedChanged, so
							// curType.AmountOfOffsetReduced follows this value.
							checkReducedAmountOfOffset.Checked = true;
							checkReducedAmountOfOffset.Visible = false;
						}
						else
						{
							checkReducedAmountOfOffset.Checked = false;
							checkReducedAmountOfOffset.Visible = true;
						}
					}
					else
					{
						((MaterialLicencedMasonry)curType).LicenseName = string.Empty;
						buttonShortInfo.Enabled = false;
						buttonLicence.Enabled = false;
						labelLicenseName.Text = string.Empty;
						checkReducedAmountOfOffset.Visible = true;
						checkReducedAmountOfOffset.Checked = false;
					}

					// Recalculate even when the approval was cleared, so the derived properties
					// drop to 0.
					SetPropertyVals();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows the approval's short information for the selected group and approval. Without a
		/// selected approval it does nothing.
		/// </summary>
		private void buttonShortInfo_Click(object sender, EventArgs e)
		{
			try
			{
				if (comboBoxLicenseNr.SelectedIndex != -1)
				{
					XtraMessageBox.Show(LicencedMasonry_Data.GetShortInfo(((MaterialLicencedMasonry)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString()),
						Text_Common.MsgHeader_Kurzinformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Opens the approval document for the selected approval. Without a selected approval it
		/// does nothing.
		/// </summary>
		private void buttonLicence_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process zulassung = new System.Diagnostics.Process();
			try
			{
				if (comboBoxLicenseNr.SelectedIndex != -1)
				{
					// Approval documents are expected in the Zulassungen folder beside the
					// executable. The file is opened by the shell with its associated program.
					zulassung.StartInfo.FileName = System.Windows.Forms.Application.StartupPath + "\\Zulassungen\\"
						+ LicencedMasonry_Data.GetFileName(((MaterialLicencedMasonry)curType).LicenceGroup, comboBoxLicenseNr.SelectedItem.ToString());
					zulassung.Start();
				}
			}
			catch (Exception exc)
			{
				// zulassung is never null here because it is created before the try. Close
				// releases the Process object if Start threw.
				if (zulassung != null)
				{
					zulassung.Close();
				}

				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Convert.ToInt32 turns a null SelectedItem into 0, so deselecting stores width 0, the
		/// "not chosen" value. SetPropertyVals does not read the width, but it still refreshes the
		/// tree.
		/// </summary>
		private void comboBoxWidth_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialLicencedMasonry)curType).Width = Convert.ToInt32(comboBoxWidth.SelectedItem);

					SetPropertyVals();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// A null SelectedItem converts to 0. SetPropertyVals then treats the strength as not
		/// chosen and sets Emod, fk, fx2 and the unit tensile value to 0.
		/// </summary>
		private void comboBoxStoneStrength_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialLicencedMasonry)curType).Stonestrength = Convert.ToInt32(comboBoxStoneStrength.SelectedItem);

					SetPropertyVals();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Stores a bulk density, not a class, and only refreshes the tree without calling
		/// SetPropertyVals. It reads comboBoxLicenseNr.SelectedItem, which is set whenever class
		/// items exist, because those items are filled only once an approval is selected.
		/// </summary>
		private void comboBoxBulkDensitiyClass_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					if (comboBoxBulkDensitiyClass.SelectedIndex != -1)
					{
						// The class string was produced with ToString("f2") in the current culture
						// and is parsed back with the same culture. The stored value is the
						// density that the approval assigns to that class.
						curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = LicencedMasonry_Data.GetBulkDensity(
							((MaterialLicencedMasonry)curType).LicenceGroup,
							comboBoxLicenseNr.SelectedItem.ToString(),
							Convert.ToDouble(comboBoxBulkDensitiyClass.SelectedItem.ToString()));
					}
					else
					{
						// A density of 0.0 marks "no class chosen". The restore code relies on
						// this to leave the combo box empty.
						curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
					}

					propertyTree.RefreshDataSource();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// The cast works because the items were added as MortarGroup values. SetPropertyVals
		/// treats a mortar whose integer value is 0 as not chosen.
		/// </summary>
		private void comboBoxMortar_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					if (comboBoxMortar.SelectedIndex != -1)
					{
						((MaterialLicencedMasonry)curType).MortarVal = (Masonry_Definitions.MortarGroup)comboBoxMortar.SelectedItem;
					}
					else
					{
						((MaterialLicencedMasonry)curType).MortarVal = Masonry_Definitions.MortarGroup.none;
					}

					SetPropertyVals();
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Only stores the flag. The derived values do not depend on it in SetPropertyVals, so
		/// nothing is recalculated.
		/// </summary>
		private void checkReducedAmountOfOffset_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialLicencedMasonry)curType).AmountOfOffsetReduced = checkReducedAmountOfOffset.Checked;
				}
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes all derived values into curType's properties from the current selections. A value
		/// whose inputs are incomplete becomes 0, and the property tree is refreshed afterwards.
		/// </summary>
		private void SetPropertyVals()
		{
			// A direct cast. It assumes curType is a MaterialLicencedMasonry and throws otherwise,
			// which the calling handler reports in a message box.
			MaterialLicencedMasonry licmasonryType = (MaterialLicencedMasonry)curType;

			// Every value starts at 0, so any case where an input is missing leaves 0 in the
			// matching property.
			double Emod = 0;
			double fk = 0;
			double fvk0 = 0;
			double fx2 = 0;
			double mue = 0;
			double alphaT = 0;
			double fea = 0;

			// LicenseName empty, mortar value 0 or unit strength 0 mean "not chosen". In that case
			// Emod stays 0 instead of being looked up.
			if (string.Empty == licmasonryType.LicenseName ||
				0 == (int)licmasonryType.MortarVal ||
				0 == licmasonryType.Stonestrength)
			{
				Emod = 0;
			}
			else if (comboBoxLicenseNr.SelectedIndex != -1 && comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
			{
				// Unit strength and mortar are passed by SelectedIndex, not by value. The combo
				// box item order must match the order GetPermittedStoneStrengths and
				// GetPermittedMortars return. Emod is the approval's factor times fk, e.g. factor
				// 1000 and fk 5.0 give 5000.
				Emod = LicencedMasonry_Data.GetEModFactor(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString())
					* LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(),
						comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);
			}
			else
			{
				Emod = 0;
			}

			// fk and fvk0 need a mortar. Without one both are 0, whatever the strength.
			if (0 == (int)licmasonryType.MortarVal)
			{
				fk = 0;
				fvk0 = 0;
			}
			else if (comboBoxStoneStrength.SelectedIndex != -1 && comboBoxMortar.SelectedIndex != -1)
			{
				// The shear value fvk0 depends only on the mortar, so it is still set when only
				// the unit strength is missing.
				if (0 == licmasonryType.Stonestrength)
				{
					fk = 0;
				}
				else
				{
					fk = LicencedMasonry_Data.GetFkValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(),
						comboBoxStoneStrength.SelectedIndex, comboBoxMortar.SelectedIndex);
				}

				// Looked up by the mortar's index in the permitted list and the approval. The
				// strength value is not used.
				fvk0 = LicencedMasonry_Data.GetFvk0Value(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxMortar.SelectedIndex);
			}
			else
			{
				fk = 0;
				fvk0 = 0;
			}

			if (0 == licmasonryType.Stonestrength)
			{
				fx2 = 0;
			}
			else if (comboBoxStoneStrength.SelectedIndex != -1)
			{
				// fx2 needs only the unit strength, again passed by its index in the permitted
				// list.
				fx2 = LicencedMasonry_Data.GetFx2Value(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString(), comboBoxStoneStrength.SelectedIndex);
			}
			else
			{
				fx2 = 0;
			}

			// These three values depend only on the approval, not on strength, width or mortar.
			if (comboBoxLicenseNr.SelectedIndex != -1)
			{
				mue = LicencedMasonry_Data.GetMueValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString());
				alphaT = LicencedMasonry_Data.GetAlphaTValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString());
				fea = LicencedMasonry_Data.GetFinalCreepValue(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString());
			}

			// Properties are matched by name. Any property not named below keeps its current
			// value.
			foreach (MTypeProperty property in licmasonryType.Properties)
			{
				if (Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul == property.Name)
				{
					property.Value = Emod;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Querkontraktionszahl == property.Name)
				{
					property.Value = mue;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff == property.Name)
				{
					property.Value = alphaT;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit == property.Name)
				{
					property.Value = fk;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit == property.Name)
				{
					property.Value = fvk0;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Zugf_p_z_Lagerfuge == property.Name)
				{
					property.Value = fx2;
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit == property.Name)
				{
					// With an approval but strength 0, the product is 0, e.g. factor 0.03 and
					// strength 0 give 0.
					if (comboBoxLicenseNr.SelectedIndex != -1)
					{
						// Scales with the actual unit strength value, not its index, e.g. factor
						// 0.03 and strength 12 give 0.36.
						property.Value = LicencedMasonry_Data.GetStoneGripFactor(comboBoxLicenceGroup.SelectedItem.ToString(), comboBoxLicenseNr.SelectedItem.ToString()) * licmasonryType.Stonestrength;
					}
					else
					{
						property.Value = 0d;
					}
				}
				else if (Properties.Text_NoTranslation.MaterialProperty_Endkriechzahl == property.Name)
				{
					property.Value = fea;
				}
			}

			// Refreshes the tree so that the new values are shown. The values are written to the
			// property objects directly, not through the tree.
			propertyTree.RefreshDataSource();
		}

		/// <summary>
		/// Disposes components when it is set, then lets the base panel dispose its own controls.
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
		/// Creates the approval controls, applies text and layout from the resources, and attaches
		/// the SelectedIndexChanged, CheckedChanged and Click handlers, including the strength
		/// handler on the inherited combo box. BeginInit/EndInit and SuspendLayout/ResumeLayout
		/// hold back the editors' updates until setup is done. Because the handlers are attached
		/// here, each later selection change made in code also runs them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialLicencedMasonry_EditControl));
			this.comboBoxLicenseNr = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxWidth = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxMortar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
			this.buttonLicence = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxBulkDensitiyClass = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelLicenseName = new DevExpress.XtraEditors.LabelControl();
			this.checkReducedAmountOfOffset = new DevExpress.XtraEditors.CheckEdit();
			this.labelLicGroup = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxLicenceGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxStoneStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.masonryWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
			this.propertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).BeginInit();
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
			this.propertyGroup.Controls.Add(this.labelLicGroup);
			this.propertyGroup.Controls.Add(this.comboBoxLicenceGroup);
			this.propertyGroup.Controls.Add(this.checkReducedAmountOfOffset);
			this.propertyGroup.Controls.Add(this.labelControl6);
			this.propertyGroup.Controls.Add(this.comboBoxBulkDensitiyClass);
			this.propertyGroup.Controls.Add(this.buttonLicence);
			this.propertyGroup.Controls.Add(this.buttonShortInfo);
			this.propertyGroup.Controls.Add(this.comboBoxMortar);
			this.propertyGroup.Controls.Add(this.comboBoxWidth);
			this.propertyGroup.Controls.Add(this.comboBoxLicenseNr);
			this.propertyGroup.Controls.Add(this.labelLicenseName);
			resources.ApplyResources(this.propertyGroup, "propertyGroup");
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
			this.propertyGroup.Controls.SetChildIndex(this.checkReducedAmountOfOffset, 0);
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
			// checkReducedAmountOfOffset
			// 
			resources.ApplyResources(this.checkReducedAmountOfOffset, "checkReducedAmountOfOffset");
			this.checkReducedAmountOfOffset.Name = "checkReducedAmountOfOffset";
			this.checkReducedAmountOfOffset.Properties.Caption = resources.GetString("checkReducedAmountOfOffset.Properties.Caption");
			this.checkReducedAmountOfOffset.CheckedChanged += new System.EventHandler(this.checkReducedAmountOfOffset_CheckedChanged);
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
			// MaterialLicencedMasonry_EditControl
			// 
			this.Name = "MaterialLicencedMasonry_EditControl";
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
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenseNr.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxMortar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxBulkDensitiyClass.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReducedAmountOfOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxLicenceGroup.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
