/*
 * Adds roof-specific editing to the slab material editor: a roof self-weight and an optional
 * second live-load set made of live load, combination coefficient and psi_0. Values move from the
 * current material into the editors at construction and whenever CurType is set. Each of the four
 * editors' EditValueChanged handlers parses its value and writes it back to the material, storing
 * 0 for empty input. The check box controls the second set: checking enables the three editors and
 * reloads the stored values, while unchecking clears and disables them. Button presses open a
 * norm-supplied dialog whose accepted value goes into the editor and so reaches the material
 * through the change handler.
 */
using DevExpress.XtraEditors.Repository;
using ZALRINIX.Properties;
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
	public partial class MaterialRoof_EditControl : ZALRINIX.MaterialSlab_EditControl
	{
		/// <summary>
		/// Only builds and scales the controls; it wires none of the shared changing, parse or key
		/// handlers and loads no material.
		/// </summary>
		public MaterialRoof_EditControl()
		{
			InitializeComponent();
			ZALRINIX.Global.SetScale(this);
		}

		/// <summary>
		/// Hooks the four roof editors into the same EditValueChanging, ParseEditValue and KeyPress
		/// handlers used for the other numeric editors, so they validate and parse input the same
		/// way. Then it loads the material's values into them.
		/// </summary>
		public MaterialRoof_EditControl(ZALRINIX.MaterialSlab_roof selectedType, Norm usedNorm)
			: base(selectedType, usedNorm, false)
		{
			InitializeComponent();
			ZALRINIX.Global.SetScale(this);

			this.selfWeightRoof.EditValueChanging += immediateEditors_EditValueChanging;
			this.liveLoad2.EditValueChanging += immediateEditors_EditValueChanging;
			this.slabWeightCoefficient2.EditValueChanging += immediateEditors_EditValueChanging;
			this.buttonEdit_psi0_2.EditValueChanging += immediateEditors_EditValueChanging;
			this.selfWeightRoof.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
			this.liveLoad2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
			this.slabWeightCoefficient2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
			this.buttonEdit_psi0_2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
			this.selfWeightRoof.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
			this.liveLoad2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
			this.slabWeightCoefficient2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
			this.buttonEdit_psi0_2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);

			// Without a bound material the editors keep their designer defaults.
			if (curType != null)
			{
				this.selfWeightRoof.EditValue = ((MaterialSlab_roof)curType).RoofSelfWeight;

				// Setting Checked raises useSecondLLCheck_CheckedChanged when the state actually
				// changes, and that handler does the same enabling and filling. The branch below
				// makes sure this happens even when the state was already equal.
				useSecondLLCheck.Checked = ((MaterialSlab)curType).UseSecondLiveLoad;
				if (useSecondLLCheck.Checked)
				{
					this.liveLoad2.Enabled = true;
					this.slabWeightCoefficient2.Enabled = true;
					this.buttonEdit_psi0_2.Enabled = true;
					this.liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
					this.slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
					this.buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
				}
				else
				{
					// The values are cleared before the editors are disabled. Clearing an editor
					// that held a value raises its EditValueChanged handler, which stores 0 in the
					// material.
					this.liveLoad2.EditValue = null;
					this.slabWeightCoefficient2.EditValue = null;
					this.buttonEdit_psi0_2.EditValue = null;
					this.liveLoad2.Enabled = false;
					this.slabWeightCoefficient2.Enabled = false;
					this.buttonEdit_psi0_2.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The base setter runs first, so curType already refers to the new material when the roof
		/// fields are read. A value that is not a MaterialSlab_roof makes the cast throw.
		/// </summary>
		public override MType CurType
		{
			get
			{
				return base.CurType;
			}
			set
			{
				base.CurType = value;
				if (curType != null)
				{
					this.selfWeightRoof.EditValue = ((MaterialSlab_roof)curType).RoofSelfWeight;

					useSecondLLCheck.Checked = ((MaterialSlab)curType).UseSecondLiveLoad;
					if (useSecondLLCheck.Checked)
					{
						this.liveLoad2.Enabled = true;
						this.slabWeightCoefficient2.Enabled = true;
						this.buttonEdit_psi0_2.Enabled = true;
						this.liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
						this.slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
						this.buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
					}
					else
					{
						this.liveLoad2.EditValue = null;
						this.slabWeightCoefficient2.EditValue = null;
						this.buttonEdit_psi0_2.EditValue = null;
						this.liveLoad2.Enabled = false;
						this.slabWeightCoefficient2.Enabled = false;
						this.buttonEdit_psi0_2.Enabled = false;
					}
				}
			}
		}

		#region Eventhandling

		private void selfWeightRoof_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double selfWeight = 0;

				if (string.Empty != selfWeightRoof.EditValue.ToString())
				{
					selfWeight = System.Convert.ToDouble(selfWeightRoof.EditValue);
				}
				else
				{
					selfWeight = 0;
				}

				((MaterialSlab_roof)curType).RoofSelfWeight = selfWeight;

			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The flag is written to the material before the editors change. As a result, the stored
		/// state follows the check box even if reloading the values fails.
		/// </summary>
		private void useSecondLLCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				((MaterialSlab)curType).UseSecondLiveLoad = useSecondLLCheck.Checked;
				if (useSecondLLCheck.Checked)
				{
					this.liveLoad2.Enabled = true;
					this.slabWeightCoefficient2.Enabled = true;
					this.buttonEdit_psi0_2.Enabled = true;
					this.liveLoad2.EditValue = ((MaterialSlab)curType).LiveLoad2;
					this.slabWeightCoefficient2.EditValue = ((MaterialSlab)curType).CombinationCoefficient2;
					this.buttonEdit_psi0_2.EditValue = ((MaterialSlab)curType).psi_0_2;
				}
				else
				{
					// For example, with LiveLoad2 = 2.5, unchecking nulls liveLoad2, its handler
					// sees null and sets LiveLoad2 to 0. Checking again therefore shows 0, not
					// 2.5.
					this.liveLoad2.EditValue = null;
					this.slabWeightCoefficient2.EditValue = null;
					this.buttonEdit_psi0_2.EditValue = null;
					this.liveLoad2.Enabled = false;
					this.slabWeightCoefficient2.Enabled = false;
					this.buttonEdit_psi0_2.Enabled = false;
				}

			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// A null value, as left by unchecking, or empty text stores 0. Otherwise the value is
		/// converted to a double and becomes LiveLoad2.
		/// </summary>
		private void liveLoad2_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double liveLoad = 0;
				if (liveLoad2.EditValue != null && (string.Empty != liveLoad2.EditValue.ToString()))
				{
					liveLoad = System.Convert.ToDouble(liveLoad2.EditValue);
				}
				else
				{
					liveLoad = 0;
				}
				((MaterialSlab)curType).LiveLoad2 = liveLoad;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The norm builds the dialog, seeded with the stored LiveLoad2. A null form means no
		/// dialog is offered, and nothing happens. On OK the value goes into the editor, and
		/// liveLoad2_EditValueChanged stores it. The form is disposed on the normal path and on the
		/// error path.
		/// </summary>
		private void liveLoad2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			DoubleInputForm form = null;
			try
			{
				form = norm.GiveLiveLoadDlg(((MaterialSlab)curType).LiveLoad2);

				if (form != null)
				{
					if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						liveLoad2.EditValue = form.Value;
					}

					form.Dispose();
				}


			}
			catch (Exception ex)
			{
				if (form != null)
				{
					form.Dispose();
				}

				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Uses the same null-or-empty-to-0 rule as the live load, storing into
		/// CombinationCoefficient2.
		/// </summary>
		private void slabWeightCoefficient2_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double coeff = 0;
				if (slabWeightCoefficient2.EditValue != null && (string.Empty != slabWeightCoefficient2.EditValue.ToString()))
				{
					coeff = System.Convert.ToDouble(slabWeightCoefficient2.EditValue);
				}
				else
				{
					coeff = 0;
				}
				((MaterialSlab)curType).CombinationCoefficient2 = coeff;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Works like liveLoad2_ButtonPressed, but the norm's combination-coefficient dialog is
		/// seeded with CombinationCoefficient2.
		/// </summary>
		private void slabWeightCoefficient2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			DoubleInputForm form = null;
			try
			{
				form = norm.GiveCombCoeffDlg(((MaterialSlab)curType).CombinationCoefficient2);

				if (form != null)
				{
					if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						slabWeightCoefficient2.EditValue = form.Value;
					}

					form.Dispose();
				}


			}
			catch (Exception ex)
			{
				if (form != null)
				{
					form.Dispose();
				}

				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Uses the same null-or-empty-to-0 rule, storing into psi_0_2.
		/// </summary>
		private void buttonEdit_psi0_2_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				double psi_0 = 0;
				if (buttonEdit_psi0_2.EditValue != null && (string.Empty != buttonEdit_psi0_2.EditValue.ToString()))
				{
					psi_0 = System.Convert.ToDouble(buttonEdit_psi0_2.EditValue);
				}
				else
				{
					psi_0 = 0;
				}
				((MaterialSlab)curType).psi_0_2 = psi_0;
			}
			catch (Exception ex)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Works like liveLoad2_ButtonPressed, but the norm's psi_0 dialog is seeded with psi_0_2.
		/// </summary>
		private void buttonEdit_psi0_2_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			DoubleInputForm form = null;
			try
			{
				form = norm.Give_psi0Dlg(((MaterialSlab)curType).psi_0_2);

				if (form != null)
				{
					if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						buttonEdit_psi0_2.EditValue = form.Value;
					}

					form.Dispose();
				}


			}
			catch (Exception ex)
			{
				if (form != null)
				{
					form.Dispose();
				}

				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}


		/// <summary>
		/// Shows a fixed informational message. This handler reads no material state, so it needs
		/// no error handling.
		/// </summary>
		private void floorInfo_Click(object sender, EventArgs e)
		{
			DevExpress.XtraEditors.XtraMessageBox.Show(Text_MINEA_Basics.Msg_MaterialRoof_Info, Text_MINEA_Basics.MsgHeader_MaterialRoof_Info, System.Windows.Forms.MessageBoxButtons.OK);
		}
		#endregion

	}
}
