/*
 * A DevExpress editor panel for slab material types that shows the slab's thickness, two self
 * weights, live load, combination coefficient and psi_0_1 in editors and writes each edit back
 * into the inherited current type. Whenever CurType is set, the editors are filled from the
 * MaterialSlab, and each editor's EditValueChanged handler then stores its parsed value, with
 * empty text stored as 0. The self weight 1 field is computed rather than typed: it is recomputed
 * from thickness and the type's density property when the thickness changes or a density row in
 * the property tree is edited. The button editors open a dialog supplied by the current norm, and
 * an accepted value reaches the model through the normal EditValueChanged path. The decimal-input
 * handlers are shared by all numeric text editors to keep comma-culture input parseable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraPropertyGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid;

namespace ZALRINIX
{
    public class MaterialSlab_EditControl : Material_EditControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Integer spin editor: IsFloatValue is false and MaxValue is int.MaxValue, so the
		/// Convert.ToInt32 in its change handler stays in range for positive input.
		/// </summary>
		protected DevExpress.XtraEditors.SpinEdit thickness;
		protected DevExpress.XtraEditors.LabelControl labelmm;
		protected DevExpress.XtraEditors.LabelControl labelWidth;
		protected DevExpress.XtraEditors.LabelControl labelControl4;
		protected DevExpress.XtraEditors.LabelControl labelControl3;
		protected DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// Read-only result of the thickness and density formula; its EnabledChanged handler keeps
		/// it disabled.
		/// </summary>
		protected DevExpress.XtraEditors.TextEdit selfWeight1;
		protected System.Windows.Forms.Label label13;
		protected DevExpress.XtraEditors.ButtonEdit liveLoad1;
		protected DevExpress.XtraEditors.ButtonEdit slabWeightCoefficient1;
		protected DevExpress.XtraEditors.GroupControl loadGroup1;
		protected DevExpress.XtraEditors.TextEdit selfWeight2;
		protected System.Windows.Forms.Label label1;
        protected DevExpress.XtraEditors.ButtonEdit buttonEdit_psi0_1;
        protected DevExpress.XtraEditors.LabelControl labelControl5;
    
        /// <summary>
        /// Used without a type or norm, so no property tree hook is attached and no values are
        /// loaded.
        /// </summary>
        public MaterialSlab_EditControl()
        {
			InitializeComponent();
            //Wegen verschiedener Auflösungen.
            Global.SetScale(this);
        }

		/// <summary>
		/// When limited is true, the thickness can't be edited but the loads and coefficients
		/// remain editable.
		/// </summary>
		public MaterialSlab_EditControl( MaterialSlab selectedType, Norm usedNorm, bool limited ) : base( selectedType, usedNorm )
		{
            InitializeComponent();
            //Wegen verschiedener Auflösungen.
            Global.SetScale(this);
            // Edits to the density row in the inherited property tree must also refresh the
            // computed self weight 1.
            propertyTree.CellValueChanged += new CellValueChangedEventHandler(propertyTree_CellValueChanged);

            // curType is cast to MaterialSlab in every handler, so the type passed here must be a
            // slab. Thickness is set before self weight 1. If the thickness change recomputes self
            // weight 1, the following line still replaces it with the stored SelfWeight1.
            if (curType != null)
            {
                thickness.EditValue = ((MaterialSlab)curType).Thickness;
                selfWeight1.EditValue = ((MaterialSlab)curType).SelfWeight1;
                selfWeight2.EditValue = ((MaterialSlab)curType).SelfWeight2;
                liveLoad1.EditValue = ((MaterialSlab)curType).LiveLoad1;
                slabWeightCoefficient1.EditValue = ((MaterialSlab)curType).CombinationCoefficient1;
                buttonEdit_psi0_1.EditValue = ((MaterialSlab)curType).psi_0_1;
            }

            if (limited)
            {
                thickness.Enabled = false;
            }
		}

        /// <summary>
        /// The setter calls the base first so curType is current before the editors are filled.
        /// Each assignment that changes an editor fires its EditValueChanged handler, which writes
        /// the same value back to the slab.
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
                    thickness.EditValue = ((MaterialSlab)curType).Thickness;
                    selfWeight1.EditValue = ((MaterialSlab)curType).SelfWeight1;
                    selfWeight2.EditValue = ((MaterialSlab)curType).SelfWeight2;
                    liveLoad1.EditValue = ((MaterialSlab)curType).LiveLoad1;
                    slabWeightCoefficient1.EditValue = ((MaterialSlab)curType).CombinationCoefficient1;
                    buttonEdit_psi0_1.EditValue = ((MaterialSlab)curType).psi_0_1;
                }
            }
        }

		#region CLASS EVENTS
		#region GENERAL DATA INPUT EVENTS

		/// <summary>
		/// Stores the thickness, then derives self weight 1 as thickness / 1000 * density / 1000 *
		/// 10. For example, thickness 200 and density 2500 give 0.2 * 2500 / 1000 * 10 = 5.0, shown
		/// as "5.0" by the f1 format.
		/// </summary>
		protected void thickness_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (curType != null)
				{
					((MaterialSlab)curType).Thickness = Convert.ToInt32(thickness.EditValue);
				}

                // The type test is false for a null curType, so no density lookup is attempted
                // without a type.
                if (curType is MaterialSlab)
                {
                    if(thickness.EditValue != null )
                        selfWeight1.EditValue = (Convert.ToDouble(thickness.EditValue) / 1000) * Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000 * 10;
                    else
                        selfWeight1.EditValue = 0d;
                }
            }
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected void immediateEditors_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			try
			{
                if (e.NewValue != null && e.NewValue.ToString() != "" && System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
					if(e.NewValue.ToString().Contains("."))	e.Cancel = true;
				else
						Convert.ToDouble(e.NewValue.ToString()); 
			}
			catch (Exception) 
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// In a comma culture both '.' and ',' keystrokes are turned into ',', so a typed point
		/// becomes a valid separator instead of being cancelled by the changing handler. In other
		/// cultures the keystroke is left as typed.
		/// </summary>
		protected void textEdit_KeyPress( object sender, KeyPressEventArgs e )
		{ //funktioniert in verbindung mit ImmediateEditors_EditValueChanging
			if ( '.' == e.KeyChar || ',' == e.KeyChar)
			{ 	if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
				e.KeyChar = ',';
			}
		}

		/// <summary>
		/// Empty text is marked handled but stays an empty string, and the change handlers then
		/// store it as 0. When the double conversion throws, Handled stays false and the editor's
		/// own parsing is used.
		/// </summary>
		protected void textEdit_ParseEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
		{
			if(e.Value is string)
			{
				if (e.Value.ToString() == "") 
					e.Handled = true;
				else 
				{
					try
					{
						e.Value = Convert.ToDouble(e.Value);
						e.Handled = true;
					}
					catch  
					{ }
				}
			}
		}

		/// <summary>
		/// An empty edit value is stored as 0. Any conversion error is reported in a message box,
		/// and the slab keeps its old value.
		/// </summary>
		protected void selfWeight1_EditValueChanged(object sender, System.EventArgs e)
		{ 
			try	
			{
				double x = 0;
				if(string.Empty != selfWeight1.EditValue.ToString()) x = Convert.ToDouble(selfWeight1.EditValue);
				else x = 0;
				((MaterialSlab)curType).SelfWeight1 = x;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Assigning false here raises EnabledChanged again only if the value actually changes, so
		/// the re-entry stops after one pass.
		/// </summary>
		protected void selfWeight1_EnabledChanged(object sender, EventArgs e)
		{
			selfWeight1.Enabled = false;		//es ist immer disabled sein
		}

		/// <summary>
		/// Same parsing rule as self weight 1: empty text is stored as 0 and errors are shown in a
		/// message box.
		/// </summary>
		protected void selfWeight2_EditValueChanged( object sender, System.EventArgs e )
		{ 
			try	
			{
				double x = 0;
				if(string.Empty != selfWeight2.EditValue.ToString()) x = Convert.ToDouble(selfWeight2.EditValue);
				else x = 0;
				((MaterialSlab)curType).SelfWeight2 = x;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Also receives values accepted in the live load dialog, because that dialog writes into
		/// this editor.
		/// </summary>
		protected void liveLoad1_EditValueChanged( object sender, System.EventArgs e )
		{ 
			try	
			{
				double x = 0;
				if(string.Empty != liveLoad1.EditValue.ToString()) x = Convert.ToDouble(liveLoad1.EditValue);
				else x = 0;
				((MaterialSlab)curType).LiveLoad1 = x;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}


		/// <summary>
		/// Stores the editor value as CombinationCoefficient1. Empty text is stored as 0.
		/// </summary>
		protected void slabWeightCoefficient1_EditValueChanged( object sender, System.EventArgs e )
		{ 
			try	
			{
				double x = 0;
				if(string.Empty != slabWeightCoefficient1.EditValue.ToString()) x =Convert.ToDouble(slabWeightCoefficient1.EditValue);
				else x = 0;
				((MaterialSlab)curType).CombinationCoefficient1 = x;
			}
			catch (Exception exc)
			{
				XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

        /// <summary>
        /// Unlike the other load handlers, this one also treats a null edit value as 0.
        /// </summary>
        private void buttonEdit_psi0_1_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                double x = 0;
                if (buttonEdit_psi0_1.EditValue != null && string.Empty != buttonEdit_psi0_1.EditValue.ToString()) x = Convert.ToDouble(buttonEdit_psi0_1.EditValue);
                else x = 0;
                ((MaterialSlab)curType).psi_0_1 = x;
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The norm builds a dialog seeded with the current live load. A null result means the norm
        /// offers none, and nothing happens. On OK the value goes into the editor, and
        /// liveLoad1_EditValueChanged stores it. The form is disposed on both the normal path and
        /// the error path.
        /// </summary>
        protected void liveLoad1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm inputForm = null;
            try
            {
                inputForm = norm.GiveLiveLoadDlg(((MaterialSlab)curType).LiveLoad1);

                if (inputForm != null)
                {
                    if (inputForm.ShowDialog() == DialogResult.OK)
                    {
                        liveLoad1.EditValue = inputForm.Value;
                    }

                    inputForm.Dispose();
                }
            }
            catch (Exception exc)
            {
                if (inputForm != null) inputForm.Dispose();
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same dialog flow as the live load editor, using the norm's combination coefficient
        /// dialog.
        /// </summary>
        protected void slabWeightCoefficient1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm inputForm = null;
            try
            {
                inputForm = norm.GiveCombCoeffDlg(((MaterialSlab)curType).CombinationCoefficient1);

                if (inputForm != null)
                {
                    if (inputForm.ShowDialog() == DialogResult.OK)
                    {
                        slabWeightCoefficient1.EditValue = inputForm.Value;
                    }

                    inputForm.Dispose();
                }
            }
            catch (Exception exc)
            {
                if (inputForm != null) inputForm.Dispose();
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same dialog flow, using the norm's psi0 dialog. Accepted values are stored by
        /// buttonEdit_psi0_1_EditValueChanged.
        /// </summary>
        private void buttonEdit_psi0_1_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DoubleInputForm inputForm = null;
            try
            {
                inputForm = norm.Give_psi0Dlg(((MaterialSlab)curType).psi_0_1);

                if (inputForm != null)
                {
                    if (inputForm.ShowDialog() == DialogResult.OK)
                    {
                        buttonEdit_psi0_1.EditValue = inputForm.Value;
                    }

                    inputForm.Dispose();
                }
            }
            catch (Exception exc)
            {
                if (inputForm != null) inputForm.Dispose();
                XtraMessageBox.Show(exc.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        /// The density row is found by checking that the first column's display text starts with
        /// the density property key. The same formula as the thickness handler is then reapplied,
        /// with a null thickness giving 0.
        /// </summary>
        private void propertyTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Node.GetDisplayText(0).StartsWith(Properties.Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                if (curType is MaterialSlab)
                {
                    if (thickness.EditValue != null)
                        selfWeight1.EditValue = (Convert.ToDouble(thickness.EditValue) / 1000) * Convert.ToDouble(curType[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000 * 10;
                    else
                        selfWeight1.EditValue = 0d;
                }
                // Reloads the tree's data after the recompute.
                propertyTree.RefreshDataSource();
            }
        }
		#endregion
		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only during explicit disposal, then lets the base
            // release its own resources.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSlab_EditControl));
            this.thickness = new DevExpress.XtraEditors.SpinEdit();
            this.labelmm = new DevExpress.XtraEditors.LabelControl();
            this.labelWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.selfWeight1 = new DevExpress.XtraEditors.TextEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.liveLoad1 = new DevExpress.XtraEditors.ButtonEdit();
            this.slabWeightCoefficient1 = new DevExpress.XtraEditors.ButtonEdit();
            this.loadGroup1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit_psi0_1 = new DevExpress.XtraEditors.ButtonEdit();
            this.selfWeight2 = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).BeginInit();
            this.loadGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.propertyGroup.Controls.Add(this.labelControl5);
            this.propertyGroup.Controls.Add(this.label1);
            this.propertyGroup.Controls.Add(this.selfWeight2);
            this.propertyGroup.Controls.Add(this.loadGroup1);
            this.propertyGroup.Controls.Add(this.selfWeight1);
            this.propertyGroup.Controls.Add(this.label13);
            this.propertyGroup.Controls.Add(this.labelControl4);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl1);
            this.propertyGroup.Controls.Add(this.thickness);
            this.propertyGroup.Controls.Add(this.labelmm);
            this.propertyGroup.Controls.Add(this.labelWidth);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelWidth, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelmm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.thickness, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label13, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.loadGroup1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.selfWeight2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.label1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl5, 0);
            // 
            // thickness
            // 
            resources.ApplyResources(this.thickness, "thickness");
            this.thickness.Name = "thickness";
            this.thickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.thickness.Properties.IsFloatValue = false;
            this.thickness.Properties.Mask.EditMask = resources.GetString("thickness.Properties.Mask.EditMask");
            this.thickness.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.thickness.EditValueChanged += new System.EventHandler(this.thickness_EditValueChanged);
            // 
            // labelmm
            // 
            resources.ApplyResources(this.labelmm, "labelmm");
            this.labelmm.Name = "labelmm";
            // 
            // labelWidth
            // 
            resources.ApplyResources(this.labelWidth, "labelWidth");
            this.labelWidth.Name = "labelWidth";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // selfWeight1
            // 
            resources.ApplyResources(this.selfWeight1, "selfWeight1");
            this.selfWeight1.EnterMoveNextControl = true;
            this.selfWeight1.Name = "selfWeight1";
            this.selfWeight1.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight1.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.Properties.EditFormat.FormatString = "f1";
            this.selfWeight1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight1.Tag = "2";
            this.selfWeight1.EditValueChanged += new System.EventHandler(this.selfWeight1_EditValueChanged);
            this.selfWeight1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
            this.selfWeight1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.selfWeight1.EnabledChanged += new System.EventHandler(this.selfWeight1_EnabledChanged);
            this.selfWeight1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // liveLoad1
            // 
            resources.ApplyResources(this.liveLoad1, "liveLoad1");
            this.liveLoad1.EnterMoveNextControl = true;
            this.liveLoad1.Name = "liveLoad1";
            this.liveLoad1.Properties.Appearance.Options.UseTextOptions = true;
            this.liveLoad1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.liveLoad1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.liveLoad1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.liveLoad1.Properties.DisplayFormat.FormatString = "f2";
            this.liveLoad1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad1.Properties.EditFormat.FormatString = "f2";
            this.liveLoad1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.liveLoad1.Tag = "2";
            this.liveLoad1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.liveLoad1_ButtonPressed);
            this.liveLoad1.EditValueChanged += new System.EventHandler(this.liveLoad1_EditValueChanged);
            this.liveLoad1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
            this.liveLoad1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.liveLoad1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // slabWeightCoefficient1
            // 
            resources.ApplyResources(this.slabWeightCoefficient1, "slabWeightCoefficient1");
            this.slabWeightCoefficient1.Name = "slabWeightCoefficient1";
            this.slabWeightCoefficient1.Properties.Appearance.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.slabWeightCoefficient1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.slabWeightCoefficient1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient1.Properties.EditFormat.FormatString = "f1";
            this.slabWeightCoefficient1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.slabWeightCoefficient1.Tag = "2";
            this.slabWeightCoefficient1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.slabWeightCoefficient1_ButtonPressed);
            this.slabWeightCoefficient1.EditValueChanged += new System.EventHandler(this.slabWeightCoefficient1_EditValueChanged);
            this.slabWeightCoefficient1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
            this.slabWeightCoefficient1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.slabWeightCoefficient1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // loadGroup1
            // 
            this.loadGroup1.AppearanceCaption.Options.UseTextOptions = true;
            this.loadGroup1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.loadGroup1.Controls.Add(this.buttonEdit_psi0_1);
            this.loadGroup1.Controls.Add(this.slabWeightCoefficient1);
            this.loadGroup1.Controls.Add(this.liveLoad1);
            resources.ApplyResources(this.loadGroup1, "loadGroup1");
            this.loadGroup1.Name = "loadGroup1";
            // 
            // buttonEdit_psi0_1
            // 
            resources.ApplyResources(this.buttonEdit_psi0_1, "buttonEdit_psi0_1");
            this.buttonEdit_psi0_1.Name = "buttonEdit_psi0_1";
            this.buttonEdit_psi0_1.Properties.Appearance.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.buttonEdit_psi0_1.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.buttonEdit_psi0_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatString = "f1";
            this.buttonEdit_psi0_1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.buttonEdit_psi0_1.Tag = "2";
            this.buttonEdit_psi0_1.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_psi0_1_ButtonPressed);
            this.buttonEdit_psi0_1.EditValueChanged += new System.EventHandler(this.buttonEdit_psi0_1_EditValueChanged);
            this.buttonEdit_psi0_1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
            this.buttonEdit_psi0_1.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.buttonEdit_psi0_1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // selfWeight2
            // 
            this.selfWeight2.EnterMoveNextControl = true;
            resources.ApplyResources(this.selfWeight2, "selfWeight2");
            this.selfWeight2.Name = "selfWeight2";
            this.selfWeight2.Properties.Appearance.Options.UseTextOptions = true;
            this.selfWeight2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.selfWeight2.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.selfWeight2.Properties.DisplayFormat.FormatString = "f1";
            this.selfWeight2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.Properties.EditFormat.FormatString = "f1";
            this.selfWeight2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.selfWeight2.Tag = "2";
            this.selfWeight2.EditValueChanged += new System.EventHandler(this.selfWeight2_EditValueChanged);
            this.selfWeight2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.immediateEditors_EditValueChanging);
            this.selfWeight2.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.textEdit_ParseEditValue);
            this.selfWeight2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEdit_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // MaterialSlab_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MaterialSlab_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liveLoad1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slabWeightCoefficient1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadGroup1)).EndInit();
            this.loadGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_psi0_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selfWeight2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
