/*
 * Edits a concrete joist material through a combo box of concrete grades and a combo box of steel
 * types. Each pick stores the chosen enum on the current MaterialJoistConcreteDIN_EN_NA_DE and
 * fills the matching material properties from the ConcreteDIN_EN_NA_DE and SteelDIN_EN tables. The
 * full constructor fills both lists and then selects the entries stored on the material, and the
 * CurType setter does the same for a newly assigned material. Editing the density row of the
 * property tree recomputes one modulus.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
	public partial class MaterialJoistConcreteDIN_EN_EditControl : MaterialJoist_EditControl
	{
		/// <summary>
		/// Builds the designer layout only; it fills neither list and does not hook the property
		/// tree.
		/// </summary>
		public MaterialJoistConcreteDIN_EN_EditControl()
		{
			InitializeComponent();
            Global.SetScale(this);
		}

		public MaterialJoistConcreteDIN_EN_EditControl(MaterialJoistConcreteDIN_EN_NA_DE selectedType, ZALRINIX.Norm usedNorm)
			: base(selectedType, usedNorm)
		{
			InitializeComponent();
			Global.SetScale(this);

			// Enum value 0 is skipped, so list position i stands for enum value i + 1 (value 3
			// sits at position 2). The handlers read Enum.GetValues at SelectedIndex + 1, which
			// matches only while the values run 0, 1, 2 … without gaps.
			foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA e in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
			{
				if (e != 0) {
					this.concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)e]);
				}
			}
			this.comboBoxEditSteel.Properties.Items.Clear();
			foreach (SteelDIN_EN.SteelTypes e in Enum.GetValues(typeof(SteelDIN_EN.SteelTypes)))
			{
				if (e != 0) {
					this.comboBoxEditSteel.Properties.Items.Add(SteelDIN_EN.SteelNames[(int)e]);
				}
			}

			// Subscribed here and not in the designer, so only this constructor reacts to density
			// edits.
			this.propertyTree.CellValueChanged += this.propertyTree_CellValueChanged;

			// Setting SelectedIndex raises SelectedIndexChanged when the index changes, so the
			// handlers below rewrite the derived properties from the tables. Both casts need the
			// material to be a MaterialJoistConcreteDIN_EN_NA_DE.
			if(curType != null)
			{
				this.concreteType.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;

				this.comboBoxEditSteel.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE)curType).SteelType - 1;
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
				// The base setter runs first so curType already holds the new material when its
				// enums are read.
				base.CurType = value;
				if(curType != null)
				{
					// The concrete grade and the steel type are re-applied when a new material
					// is assigned.
					this.concreteType.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE)curType).ConcreteType - 1;

					this.comboBoxEditSteel.SelectedIndex = (int)((MaterialJoistConcreteDIN_EN_NA_DE)curType).SteelType - 1;
				}
			}
		}

		private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.curType != null)
				{
					((MaterialJoistConcreteDIN_EN_NA_DE)this.curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(this.concreteType.SelectedIndex + 1);
					// On -1 the line above has stored the enum value at position 0, and the else
					// branch zeroes density, both moduli and the cylinder strength.
					if (this.concreteType.SelectedIndex != -1)
					{
						// Density is written first because both moduli are computed from the value
						// read back from it. The table calls take the zero-based list index, not
						// the enum value.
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
			// Matches the edited row by its first-column text starting with the density label.
			// Only the Elastizitätsmodul entry is recomputed, through Concrete.GetEModVal with the
			// new density, and the other modulus keeps its value.
			if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
			{
				if (this.concreteType.SelectedIndex != -1)
				{
					this.curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = Concrete.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));
				}
				this.propertyTree.RefreshDataSource();
			}
		}

		private void comboBoxEditSteel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An exception in this handler is caught and nothing is shown.
			try
			{
				if (this.curType != null)
				{
					((MaterialJoistConcreteDIN_EN_NA_DE)this.curType).SteelType = (SteelDIN_EN.SteelTypes)Enum.GetValues(typeof(SteelDIN_EN.SteelTypes)).GetValue(this.comboBoxEditSteel.SelectedIndex + 1);
					// Same mapping as the concrete list: position i stores enum value i + 1, and
					// -1 stores the value at position 0 and zeroes both steel properties.
					if (this.comboBoxEditSteel.SelectedIndex != -1)
					{
						this.curType[Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = SteelDIN_EN.GetFykVal(this.comboBoxEditSteel.SelectedIndex);
						this.curType[Text_NoTranslation.MaterialProperty_Stahldehnung] = SteelDIN_EN.GetEpsUkVal(this.comboBoxEditSteel.SelectedIndex);
					}
					else
					{
						this.curType[Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl] = 0.0;
						this.curType[Text_NoTranslation.MaterialProperty_Stahldehnung] = 0.0;
					}
					this.propertyTree.RefreshDataSource();
				}
			}
			catch (Exception)
			{

			}
		}


	}
}
