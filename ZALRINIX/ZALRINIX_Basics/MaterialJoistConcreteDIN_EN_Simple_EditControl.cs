/*
 * Edits a concrete joist material that has a concrete grade but no steel choice. Picking a grade
 * stores the matching enum on the MaterialJoistConcreteDIN_EN_NA_DE_Simple and fills density, both
 * moduli, cylinder strength and thermal expansion from ConcreteDIN_EN_NA_DE. The full constructor
 * and the CurType setter select the grade already stored on the material. Editing the density row
 * of the property tree recomputes both moduli from the new density.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
	public partial class MaterialJoistConcreteDIN_EN_Simple_EditControl : MaterialJoist_EditControl
	{
		/// <summary>
		/// Builds the designer layout only; the grade list stays empty and density edits are not
		/// handled.
		/// </summary>
		public MaterialJoistConcreteDIN_EN_Simple_EditControl()
		{
			InitializeComponent();
			Global.SetScale(this);
		}

		public MaterialJoistConcreteDIN_EN_Simple_EditControl(MaterialJoistConcreteDIN_EN_NA_DE_Simple selectedType, ZALRINIX.Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			InitializeComponent();
			Global.SetScale(this);


			// Enum value 0 is skipped, so position i holds enum value i + 1. This is why the
			// stored grade is selected at value - 1 and read back at SelectedIndex + 1.
			foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA e in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
			{
				if (e != 0) {
					this.concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)e]);
				}
			}

			this.propertyTree.CellValueChanged += this.propertyTree_CellValueChanged;

			// Setting SelectedIndex raises SelectedIndexChanged when the index changes, so the
			// grade handler rewrites the derived properties. The cast needs a
			// MaterialJoistConcreteDIN_EN_NA_DE_Simple.
			if(curType != null)
			{
				this.concreteType.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE_Simple)curType).ConcreteType - 1;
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
				// The base setter runs first so curType holds the new material before its grade is
				// read.
				base.CurType = value;
				if(curType != null)
				{
					this.concreteType.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE_Simple)curType).ConcreteType - 1;
				}
			}
		}

		private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					((MaterialJoistConcreteDIN_EN_NA_DE_Simple)this.curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(this.concreteType.SelectedIndex + 1);
					// On -1 the enum at position 0 has been stored, and density, both moduli and
					// strength are set to 0.0.
					if (this.concreteType.SelectedIndex != -1)
					{
						// Density goes first because both moduli are computed from it. The lookups
						// take the zero-based list index.
						this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(this.concreteType.SelectedIndex);
						this.curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(this.concreteType.SelectedIndex, Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]));

						//Elastizitätsmodul
						this.curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(this.concreteType.SelectedIndex, Convert.ToDouble(this.curType[Text_NoTranslation.MaterialProperty_Rohdichte]));



						this.curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(this.concreteType.SelectedIndex);
						this.curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(this.concreteType.SelectedIndex);
					}
					else
					{
						this.curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
						this.curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;

						//Elastizitätsmodul
						this.curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;


						this.curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
					}
					this.propertyTree.RefreshDataSource();
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			// Matches the row whose first-column text starts with the density label. The tree is
			// refreshed even when no grade is selected.
			if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
			{
				if (this.concreteType.SelectedIndex != -1)
				{
					// Both moduli come from the ConcreteDIN_EN_NA_DE calls used when a grade is
					// picked, fed with the edited density.
					this.curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
					this.curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
				}
				this.propertyTree.RefreshDataSource();
			}
		}
	}
}
