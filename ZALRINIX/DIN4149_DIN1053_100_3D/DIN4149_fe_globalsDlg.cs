/*
 * A settings dialog that extends the base globals dialog with a calculation folder, two
 * delete-on-calc flags and a distance limit, all stored on the norm's Globals object. The
 * constructor copies the current Globals values into the controls and swaps the OK handler for
 * this class's own. Each control handler writes its value straight back to Globals as soon as it
 * changes. The OK handler then saves those settings and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
	public class DIN4149_fe_globalsDlg : ZALRINIX.DIN4149_comp_globalsDlg
	{
        /// <summary>
        /// Norm whose Globals this dialog edits in place; set in the constructor and read by every
        /// handler.
        /// </summary>
        DIN4149_fe				_norm;
		private System.ComponentModel.IContainer components;
        private TextEdit textEditcalcPath;
        private LabelControl labelControlcalcPath;
        private SimpleButton simpleButtoncalcTemp;
        private CheckEdit checkEditdeleteBeforeCalc;
        private CheckEdit checkEditdeleteAfterCalc;
        private LabelControl labelControlNote;
        private LabelControl labelControlWarning;
        private LabelControl labelControlDistLimit;
        private SpinEdit spinEditDistLimit;
		
		public DIN4149_fe_globalsDlg(DIN4149_fe norm):base(norm)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Global.SetScale(this);

            try 
            {
                _norm = norm;

                // Hides two controls inherited from the base dialog.
                this.checkCalcLoadAreas.Visible = false;
                this.checkWriteMquick.Visible = false;

                this.textEditcalcPath.Text = _norm.Globals.calcPath;
                checkEditdeleteBeforeCalc.Checked = _norm.Globals.deleteBeforeCalc;
                checkEditdeleteAfterCalc.Checked = _norm.Globals.deleteAfterCalc;
                spinEditDistLimit.Value = (decimal)_norm.Globals.distLimit;
                // Detaches the base OK handler and attaches this class's one, so OK saves the fe
                // globals type instead.
                ok.Click -= new EventHandler(base.ok_Click);
                ok.Click += new EventHandler(this.ok_Click);

                // Debug builds show the distance limit and enlarge the form to fit it; otherwise
                // distLimit is reset to 0.01 whatever was loaded, and its spin edit is hidden.
                if(Global.IsDebug)
                {
                    labelControlDistLimit.Visible = true;
                    spinEditDistLimit.Visible = true;
                    this.Height = 341;
                }
                else
                {
                    _norm.Globals.distLimit = 0.01;
                    labelControlDistLimit.Visible = false;
                    spinEditDistLimit.Visible = false;
                    this.Height = 296;
                }
            }
            catch(Exception)
            {
            }
		}	

        // eventHandler
        protected void ok_Click(object sender, EventArgs e)
        {
            // Edits already reached _norm.Globals through the handlers below; this call persists
            // them.
            _norm.saveGlobalSettings(typeof(DIN4149_fe.DIN4149_fe_globals));
        
            this.DialogResult = DialogResult.OK;
        }
       
        private void simpleButtoncalcTemp_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The path text box is read-only, so this button is the only way to change the path;
            // cancelling leaves it unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _norm.Globals.calcPath = dlg.SelectedPath;
                this.textEditcalcPath.Text = dlg.SelectedPath;
            }
        }

        private void checkEditdeleteBeforeCalc_CheckedChanged(object sender, System.EventArgs e)
        {
            _norm.Globals.deleteBeforeCalc = checkEditdeleteBeforeCalc.Checked;
        }

        private void checkEditdeleteAfterCalc_CheckedChanged(object sender, System.EventArgs e)
        {
            _norm.Globals.deleteAfterCalc = checkEditdeleteAfterCalc.Checked;
        }

        /// <summary>
        /// The spin edit is limited to 0.01 through 1 in steps of 0.01; a failing conversion is
        /// ignored and the previous distLimit stays.
        /// </summary>
        private void spinEditDistLimit_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                _norm.Globals.distLimit = (double)this.spinEditDistLimit.Value;
            }
            catch (Exception)
            {
            }

        }
       
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_fe_globalsDlg));
            this.textEditcalcPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControlcalcPath = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtoncalcTemp = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditdeleteBeforeCalc = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditdeleteAfterCalc = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWarning = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDistLimit = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDistLimit = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreExcentricities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditcalcPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteBeforeCalc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteAfterCalc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDistLimit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // infoButton
            // 
            resources.ApplyResources(this.infoButton, "infoButton");
            // 
            // buttonInfoGamma
            // 
            resources.ApplyResources(this.buttonInfoGamma, "buttonInfoGamma");
            // 
            // labelGammaCaption
            // 
            resources.ApplyResources(this.labelGammaCaption, "labelGammaCaption");
            // 
            // labelLCEQ
            // 
            resources.ApplyResources(this.labelLCEQ, "labelLCEQ");
            // 
            // labelLCWind
            // 
            resources.ApplyResources(this.labelLCWind, "labelLCWind");
            // 
            // labelMasonryCaption
            // 
            this.labelMasonryCaption.Appearance.Options.UseTextOptions = true;
            this.labelMasonryCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelMasonryCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelMasonryCaption, "labelMasonryCaption");
            // 
            // labelConcreteC_Caption
            // 
            this.labelConcreteC_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteC_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteC_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelConcreteC_Caption, "labelConcreteC_Caption");
            // 
            // labelConcreteS_Caption
            // 
            this.labelConcreteS_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteS_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteS_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelConcreteS_Caption, "labelConcreteS_Caption");
            // 
            // spin_Wind_gamma_M
            // 
            resources.ApplyResources(this.spin_Wind_gamma_M, "spin_Wind_gamma_M");
            // 
            // spin_EQ_gamma_M
            // 
            resources.ApplyResources(this.spin_EQ_gamma_M, "spin_EQ_gamma_M");
            // 
            // spin_EQ_gamma_C
            // 
            resources.ApplyResources(this.spin_EQ_gamma_C, "spin_EQ_gamma_C");
            // 
            // spin_Wind_gamma_C
            // 
            resources.ApplyResources(this.spin_Wind_gamma_C, "spin_Wind_gamma_C");
            // 
            // spin_EQ_gamma_S
            // 
            resources.ApplyResources(this.spin_EQ_gamma_S, "spin_EQ_gamma_S");
            // 
            // spin_Wind_gamma_S
            // 
            resources.ApplyResources(this.spin_Wind_gamma_S, "spin_Wind_gamma_S");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            // 
            // radioGroupAlphaS
            // 
            resources.ApplyResources(this.radioGroupAlphaS, "radioGroupAlphaS");
            // 
            // checkEditUseTorsionFactor
            // 
            this.checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkEditUseTorsionFactor, "checkEditUseTorsionFactor");
            // 
            // checkEditIgnoreExcentricities
            // 
            this.checkEditIgnoreExcentricities.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.checkEditIgnoreExcentricities, "checkEditIgnoreExcentricities");
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            // 
            // checkCalcLoadAreas
            // 
            resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
            // 
            // spinElementSize
            // 
            resources.ApplyResources(this.spinElementSize, "spinElementSize");
            this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // checkWriteMquick
            // 
            resources.ApplyResources(this.checkWriteMquick, "checkWriteMquick");
            // 
            // infoButtonElSize
            // 
            resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
            // 
            // groupControlMassDist
            // 
            resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
            // 
            // textEditcalcPath
            // 
            resources.ApplyResources(this.textEditcalcPath, "textEditcalcPath");
            this.textEditcalcPath.Name = "textEditcalcPath";
            this.textEditcalcPath.Properties.ReadOnly = true;
            // 
            // labelControlcalcPath
            // 
            resources.ApplyResources(this.labelControlcalcPath, "labelControlcalcPath");
            this.labelControlcalcPath.Name = "labelControlcalcPath";
            // 
            // simpleButtoncalcTemp
            // 
            resources.ApplyResources(this.simpleButtoncalcTemp, "simpleButtoncalcTemp");
            this.simpleButtoncalcTemp.Name = "simpleButtoncalcTemp";
            this.simpleButtoncalcTemp.Click += new System.EventHandler(this.simpleButtoncalcTemp_Click);
            // 
            // checkEditdeleteBeforeCalc
            // 
            resources.ApplyResources(this.checkEditdeleteBeforeCalc, "checkEditdeleteBeforeCalc");
            this.checkEditdeleteBeforeCalc.Name = "checkEditdeleteBeforeCalc";
            this.checkEditdeleteBeforeCalc.Properties.Caption = resources.GetString("checkEditdeleteBeforeCalc.Properties.Caption");
            this.checkEditdeleteBeforeCalc.CheckedChanged += new System.EventHandler(this.checkEditdeleteBeforeCalc_CheckedChanged);
            // 
            // checkEditdeleteAfterCalc
            // 
            resources.ApplyResources(this.checkEditdeleteAfterCalc, "checkEditdeleteAfterCalc");
            this.checkEditdeleteAfterCalc.Name = "checkEditdeleteAfterCalc";
            this.checkEditdeleteAfterCalc.Properties.Caption = resources.GetString("checkEditdeleteAfterCalc.Properties.Caption");
            this.checkEditdeleteAfterCalc.CheckedChanged += new System.EventHandler(this.checkEditdeleteAfterCalc_CheckedChanged);
            // 
            // labelControlNote
            // 
            resources.ApplyResources(this.labelControlNote, "labelControlNote");
            this.labelControlNote.Name = "labelControlNote";
            // 
            // labelControlWarning
            // 
            resources.ApplyResources(this.labelControlWarning, "labelControlWarning");
            this.labelControlWarning.Name = "labelControlWarning";
            // 
            // labelControlDistLimit
            // 
            resources.ApplyResources(this.labelControlDistLimit, "labelControlDistLimit");
            this.labelControlDistLimit.Name = "labelControlDistLimit";
            // 
            // spinEditDistLimit
            // 
            resources.ApplyResources(this.spinEditDistLimit, "spinEditDistLimit");
            this.spinEditDistLimit.Name = "spinEditDistLimit";
            this.spinEditDistLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditDistLimit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditDistLimit.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDistLimit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditDistLimit.EditValueChanged += new System.EventHandler(this.spinEditDistLimit_EditValueChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.spinEditDistLimit);
            this.Controls.Add(this.labelControlDistLimit);
            this.Controls.Add(this.labelControlcalcPath);
            this.Controls.Add(this.textEditcalcPath);
            this.Controls.Add(this.labelControlNote);
            this.Controls.Add(this.simpleButtoncalcTemp);
            this.Controls.Add(this.labelControlWarning);
            this.Controls.Add(this.checkEditdeleteAfterCalc);
            this.Controls.Add(this.checkEditdeleteBeforeCalc);
            this.Name = "DIN4149_fe_globalsDlg";
            this.Controls.SetChildIndex(this.groupControlMassDist, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.radioGroupAlphaS, 0);
            this.Controls.SetChildIndex(this.checkEditUseTorsionFactor, 0);
            this.Controls.SetChildIndex(this.checkEditIgnoreExcentricities, 0);
            this.Controls.SetChildIndex(this.infoButton, 0);
            this.Controls.SetChildIndex(this.labelGammaCaption, 0);
            this.Controls.SetChildIndex(this.labelLCEQ, 0);
            this.Controls.SetChildIndex(this.labelLCWind, 0);
            this.Controls.SetChildIndex(this.labelMasonryCaption, 0);
            this.Controls.SetChildIndex(this.labelConcreteC_Caption, 0);
            this.Controls.SetChildIndex(this.labelConcreteS_Caption, 0);
            this.Controls.SetChildIndex(this.spin_Wind_gamma_M, 0);
            this.Controls.SetChildIndex(this.spin_EQ_gamma_M, 0);
            this.Controls.SetChildIndex(this.spin_EQ_gamma_C, 0);
            this.Controls.SetChildIndex(this.spin_Wind_gamma_C, 0);
            this.Controls.SetChildIndex(this.spin_EQ_gamma_S, 0);
            this.Controls.SetChildIndex(this.spin_Wind_gamma_S, 0);
            this.Controls.SetChildIndex(this.checkEditdeleteBeforeCalc, 0);
            this.Controls.SetChildIndex(this.checkEditdeleteAfterCalc, 0);
            this.Controls.SetChildIndex(this.buttonInfoGamma, 0);
            this.Controls.SetChildIndex(this.labelControlWarning, 0);
            this.Controls.SetChildIndex(this.simpleButtoncalcTemp, 0);
            this.Controls.SetChildIndex(this.labelControlNote, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.textEditcalcPath, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.labelControlcalcPath, 0);
            this.Controls.SetChildIndex(this.labelControlDistLimit, 0);
            this.Controls.SetChildIndex(this.spinEditDistLimit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreExcentricities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditcalcPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteBeforeCalc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditdeleteAfterCalc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDistLimit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
