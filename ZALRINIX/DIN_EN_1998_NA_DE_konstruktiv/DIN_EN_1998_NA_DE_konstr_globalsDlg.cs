/*
 * Edits the shared Globals object of the norm passed in, writing each control change straight into
 * it from the event handlers, and saves those settings to file only when OK is clicked. The
 * constructor fills the effective-length radio group and cuts the masonry type list down to its
 * first entry. It forces the masonry type to plain masonry and replaces the base OK handler with
 * its own. Several inherited controls are hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ZALRINIX.Properties;

namespace ZALRINIX {
    public class DIN_EN_1998_NA_DE_konstr_globalsDlg : NormGlobalsDlg
    {
        /// <summary>
        /// Set only in the parameterised constructor; all event handlers below read and write its
        /// Globals.
        /// </summary>
        private DIN_EN_1998_NA_DE_basics _norm;

        private System.ComponentModel.IContainer components;
        private LabelControl labelEffectiveLengthMethod;
        private RadioGroup radioGroupEffectiveLengthMethod;
        private ComboBoxEdit comboBoxEditMasonryType;
        protected LabelControl labelControlMasonryType;

        public DIN_EN_1998_NA_DE_konstr_globalsDlg()
        {
            InitializeComponent();
            Global.SetScale(this);
        }
        public DIN_EN_1998_NA_DE_konstr_globalsDlg(DIN_EN_1998_NA_DE_basics norm) : base(norm)
        {
            InitializeComponent();
            Global.SetScale(this);

            _norm = norm;

            // Each radio item's value is the enum member itself, which lets the change handler
            // cast EditValue straight back.
            radioGroupEffectiveLengthMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.Original, Properties.Text_DIN_EN_1998_NA_DE_basics.EffectiveLength_Method_DIN));
            radioGroupEffectiveLengthMethod.Properties.Items.Add(new RadioGroupItem(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.nci_Method, Properties.Text_DIN_EN_1998_NA_DE_basics.EffectiveLength_Method_DIN_NCI));

            // Setting EditValue raises EditValueChanged, so the handler writes the same value back
            // into Globals.
            radioGroupEffectiveLengthMethod.EditValue = _norm.Globals.EffectiveLengthMethod;

            // Plain masonry is forced on every opening, whatever value was loaded from the
            // settings file.
            _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.masonry;

            // Removes the second designer entry so that only the first choice remains; after this
            // the combo handler can only see index 0 or -1.
            if (comboBoxEditMasonryType.Properties.Items.Count > 1)
            {
                comboBoxEditMasonryType.Properties.Items.RemoveAt(1);
               
                comboBoxEditMasonryType.SelectedIndex = 0;
               

            }

         

            // Selects the index equal to the numeric value of the enum just set;
            // SelectedIndexChanged then maps that index back into Globals.
            comboBoxEditMasonryType.SelectedIndex = (int)_norm.Globals.masonryType;

            // The base handler is detached first so that only this class's handler runs on a
            // click.
            ok.Click -= new EventHandler(base.ok_Click);
            ok.Click += new EventHandler(ok_Click);


            //ausblenden
            checkCalcLoadAreas.Visible = false;
            checkWriteMquick.Visible = false;
            groupControlMassDist.Visible = false;
        }

        protected void ok_Click(object sender, EventArgs e)
        {
            // Globals already holds every change from the event handlers, so this call only writes
            // those values to the settings file.
            _norm.saveGlobalSettings(typeof(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals));
            // Assigning DialogResult closes a form that is shown modally.
            DialogResult = DialogResult.OK;
        }

      

        private void radioGroupCalcMethod_EditValueChanged(object sender, EventArgs e)
        {
            _norm.Globals.EffectiveLengthMethod = (DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method)radioGroupEffectiveLengthMethod.EditValue;
        }

        private void comboBoxEditMasonryType_SelectedIndexChanged(object sender, EventArgs e)
        {
          // Index 0 maps to plain masonry and 1 to confined masonry; any other index, such as -1
          // for no selection, falls back to plain masonry.
          if (comboBoxEditMasonryType.SelectedIndex == 0)
          {
              _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.masonry;
          }
          else if (comboBoxEditMasonryType.SelectedIndex == 1)
          {
              _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.confined_masonry;
          }
          else 
          {
              _norm.Globals.masonryType = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.masonry;
          }

        }

        #region DevExpress InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_konstr_globalsDlg));
            this.labelEffectiveLengthMethod = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupEffectiveLengthMethod = new DevExpress.XtraEditors.RadioGroup();
            this.comboBoxEditMasonryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlMasonryType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize) (this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.radioGroupEffectiveLengthMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditMasonryType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(408, 159);
            // 
            // ok
            // 
            this.ok.Location = new System.Drawing.Point(216, 159);
            // 
            // spinElementSize.Properties
            // 
            this.spinElementSize.Properties.Mask.EditMask = "N00";
            this.spinElementSize.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Visible = false;
            // 
            // infoButtonElSize
            // 
            this.infoButtonElSize.Visible = false;
            // 
            // labelEffectiveLengthMethod
            // 
            this.labelEffectiveLengthMethod.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelEffectiveLengthMethod.Location = new System.Drawing.Point(12, 11);
            this.labelEffectiveLengthMethod.Name = "labelEffectiveLengthMethod";
            this.labelEffectiveLengthMethod.Size = new System.Drawing.Size(50, 13);
            this.labelEffectiveLengthMethod.TabIndex = 18;
            this.labelEffectiveLengthMethod.Text = "Knicklänge";
            this.labelEffectiveLengthMethod.Visible = false;
            // 
            // radioGroupEffectiveLengthMethod
            // 
            this.radioGroupEffectiveLengthMethod.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioGroupEffectiveLengthMethod.Location = new System.Drawing.Point(12, 30);
            this.radioGroupEffectiveLengthMethod.Name = "radioGroupEffectiveLengthMethod";
            this.radioGroupEffectiveLengthMethod.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroupEffectiveLengthMethod.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupEffectiveLengthMethod.Properties.Appearance.Options.UseTextOptions = true;
            this.radioGroupEffectiveLengthMethod.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radioGroupEffectiveLengthMethod.Size = new System.Drawing.Size(698, 65);
            this.radioGroupEffectiveLengthMethod.TabIndex = 19;
            this.radioGroupEffectiveLengthMethod.Visible = false;
            this.radioGroupEffectiveLengthMethod.EditValueChanged += new System.EventHandler(this.radioGroupCalcMethod_EditValueChanged);
            // 
            // comboBoxEditMasonryType
            // 
            this.comboBoxEditMasonryType.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxEditMasonryType.Location = new System.Drawing.Point(12, 126);
            this.comboBoxEditMasonryType.Name = "comboBoxEditMasonryType";
            this.comboBoxEditMasonryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMasonryType.Properties.Items.AddRange(new object[] {
            "Unbewehrtes Mauerwerk nach DIN EN 1996-1-1:2010-12/NA:2012-05, DIN EN 1998-1:2010-" +
                "12/NA:2011-01 und DIN EN 1998-1:2010-12",
            "Eingefasstes Mauerwerk nach DIN EN 1996-1-1:2010-12/NA:2012-05, DIN EN 1998-1:2010-" +
                "12/NA:2011-01 und DIN EN 1998-1:2010-12"});
            this.comboBoxEditMasonryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMasonryType.Size = new System.Drawing.Size(698, 20);
            this.comboBoxEditMasonryType.TabIndex = 50;
            this.comboBoxEditMasonryType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMasonryType_SelectedIndexChanged);
            // 
            // labelControlMasonryType
            // 
            this.labelControlMasonryType.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControlMasonryType.Location = new System.Drawing.Point(12, 107);
            this.labelControlMasonryType.Name = "labelControlMasonryType";
            this.labelControlMasonryType.Size = new System.Drawing.Size(78, 13);
            this.labelControlMasonryType.TabIndex = 49;
            this.labelControlMasonryType.Text = "Mauerwerkstyp:";
            // 
            // DIN_EN_1998_NA_DE_konstr_globalsDlg
            // 
            this.ClientSize = new System.Drawing.Size(726, 194);
            this.Controls.Add(this.comboBoxEditMasonryType);
            this.Controls.Add(this.labelControlMasonryType);
            this.Controls.Add(this.radioGroupEffectiveLengthMethod);
            this.Controls.Add(this.labelEffectiveLengthMethod);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "DIN_EN_1998_NA_DE_konstr_globalsDlg";
            this.Controls.SetChildIndex(this.groupControlMassDist, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.labelEffectiveLengthMethod, 0);
            this.Controls.SetChildIndex(this.radioGroupEffectiveLengthMethod, 0);
            this.Controls.SetChildIndex(this.labelControlMasonryType, 0);
            this.Controls.SetChildIndex(this.comboBoxEditMasonryType, 0);
            ((System.ComponentModel.ISupportInitialize) (this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.radioGroupEffectiveLengthMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.comboBoxEditMasonryType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion

        #endregion

 
    }
}
