namespace ZALRINIX
{
    partial class DIN4149_comp_globalsDlg
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN4149_comp_globalsDlg));
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupAlphaS = new DevExpress.XtraEditors.RadioGroup();
            this.infoButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditUseTorsionFactor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIgnoreExcentricities = new DevExpress.XtraEditors.CheckEdit();
            this.labelGammaCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelLCEQ = new DevExpress.XtraEditors.LabelControl();
            this.labelLCWind = new DevExpress.XtraEditors.LabelControl();
            this.labelMasonryCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelConcreteC_Caption = new DevExpress.XtraEditors.LabelControl();
            this.labelConcreteS_Caption = new DevExpress.XtraEditors.LabelControl();
            this.spin_Wind_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_M = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            this.spin_Wind_gamma_C = new DevExpress.XtraEditors.SpinEdit();
            this.spin_EQ_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            this.spin_Wind_gamma_S = new DevExpress.XtraEditors.SpinEdit();
            this.buttonInfoGamma = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreExcentricities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            // 
            // spinElementSize
            // 
            this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            // 
            // groupControlMassDist
            // 
            resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // radioGroupAlphaS
            // 
            resources.ApplyResources(this.radioGroupAlphaS, "radioGroupAlphaS");
            this.radioGroupAlphaS.Name = "radioGroupAlphaS";
            this.radioGroupAlphaS.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroupAlphaS.Properties.Items"))), resources.GetString("radioGroupAlphaS.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("radioGroupAlphaS.Properties.Items2"))), resources.GetString("radioGroupAlphaS.Properties.Items3"))});
            this.radioGroupAlphaS.EditValueChanged += new System.EventHandler(this.radioGroupAlphaS_EditValueChanged);
            // 
            // infoButton
            // 
            this.infoButton.Cursor = System.Windows.Forms.Cursors.Help;
            this.infoButton.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.infoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.infoButton, "infoButton");
            this.infoButton.Name = "infoButton";
            this.infoButton.Click += new System.EventHandler(this.infoButton_Click);
            // 
            // checkEditUseTorsionFactor
            // 
            resources.ApplyResources(this.checkEditUseTorsionFactor, "checkEditUseTorsionFactor");
            this.checkEditUseTorsionFactor.Name = "checkEditUseTorsionFactor";
            this.checkEditUseTorsionFactor.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditUseTorsionFactor.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditUseTorsionFactor.Properties.Caption = resources.GetString("checkEditUseTorsionFactor.Properties.Caption");
            this.checkEditUseTorsionFactor.CheckedChanged += new System.EventHandler(this.checkEditUseTorsionFactor_CheckedChanged);
            // 
            // checkEditIgnoreExcentricities
            // 
            resources.ApplyResources(this.checkEditIgnoreExcentricities, "checkEditIgnoreExcentricities");
            this.checkEditIgnoreExcentricities.Name = "checkEditIgnoreExcentricities";
            this.checkEditIgnoreExcentricities.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceFocused.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.checkEditIgnoreExcentricities.Properties.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEditIgnoreExcentricities.Properties.Caption = resources.GetString("checkEditIgnoreExcentricities.Properties.Caption");
            this.checkEditIgnoreExcentricities.CheckedChanged += new System.EventHandler(this.checkEditIgnoreExcentricities_CheckedChanged);
            // 
            // labelGammaCaption
            // 
            resources.ApplyResources(this.labelGammaCaption, "labelGammaCaption");
            this.labelGammaCaption.Name = "labelGammaCaption";
            // 
            // labelLCEQ
            // 
            resources.ApplyResources(this.labelLCEQ, "labelLCEQ");
            this.labelLCEQ.Name = "labelLCEQ";
            // 
            // labelLCWind
            // 
            resources.ApplyResources(this.labelLCWind, "labelLCWind");
            this.labelLCWind.Name = "labelLCWind";
            // 
            // labelMasonryCaption
            // 
            this.labelMasonryCaption.Appearance.Options.UseTextOptions = true;
            this.labelMasonryCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelMasonryCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelMasonryCaption, "labelMasonryCaption");
            this.labelMasonryCaption.Name = "labelMasonryCaption";
            // 
            // labelConcreteC_Caption
            // 
            this.labelConcreteC_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteC_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteC_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelConcreteC_Caption, "labelConcreteC_Caption");
            this.labelConcreteC_Caption.Name = "labelConcreteC_Caption";
            // 
            // labelConcreteS_Caption
            // 
            this.labelConcreteS_Caption.Appearance.Options.UseTextOptions = true;
            this.labelConcreteS_Caption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelConcreteS_Caption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labelConcreteS_Caption, "labelConcreteS_Caption");
            this.labelConcreteS_Caption.Name = "labelConcreteS_Caption";
            // 
            // spin_Wind_gamma_M
            // 
            resources.ApplyResources(this.spin_Wind_gamma_M, "spin_Wind_gamma_M");
            this.spin_Wind_gamma_M.Name = "spin_Wind_gamma_M";
            this.spin_Wind_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_Wind_gamma_M.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_Wind_gamma_M.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_M_EditValueChanged);
            // 
            // spin_EQ_gamma_M
            // 
            resources.ApplyResources(this.spin_EQ_gamma_M, "spin_EQ_gamma_M");
            this.spin_EQ_gamma_M.Name = "spin_EQ_gamma_M";
            this.spin_EQ_gamma_M.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_EQ_gamma_M.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_EQ_gamma_M.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_M_EditValueChanged);
            // 
            // spin_EQ_gamma_C
            // 
            resources.ApplyResources(this.spin_EQ_gamma_C, "spin_EQ_gamma_C");
            this.spin_EQ_gamma_C.Name = "spin_EQ_gamma_C";
            this.spin_EQ_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_EQ_gamma_C.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_EQ_gamma_C.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_C_EditValueChanged);
            // 
            // spin_Wind_gamma_C
            // 
            resources.ApplyResources(this.spin_Wind_gamma_C, "spin_Wind_gamma_C");
            this.spin_Wind_gamma_C.Name = "spin_Wind_gamma_C";
            this.spin_Wind_gamma_C.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_Wind_gamma_C.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_Wind_gamma_C.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_C_EditValueChanged);
            // 
            // spin_EQ_gamma_S
            // 
            resources.ApplyResources(this.spin_EQ_gamma_S, "spin_EQ_gamma_S");
            this.spin_EQ_gamma_S.Name = "spin_EQ_gamma_S";
            this.spin_EQ_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_EQ_gamma_S.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_EQ_gamma_S.EditValueChanged += new System.EventHandler(this.spin_EQ_gamma_S_EditValueChanged);
            // 
            // spin_Wind_gamma_S
            // 
            resources.ApplyResources(this.spin_Wind_gamma_S, "spin_Wind_gamma_S");
            this.spin_Wind_gamma_S.Name = "spin_Wind_gamma_S";
            this.spin_Wind_gamma_S.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_Wind_gamma_S.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_Wind_gamma_S.EditValueChanged += new System.EventHandler(this.spin_Wind_gamma_S_EditValueChanged);
            // 
            // buttonInfoGamma
            // 
            this.buttonInfoGamma.Cursor = System.Windows.Forms.Cursors.Help;
            this.buttonInfoGamma.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.buttonInfoGamma.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.buttonInfoGamma, "buttonInfoGamma");
            this.buttonInfoGamma.Name = "buttonInfoGamma";
            this.buttonInfoGamma.Click += new System.EventHandler(this.buttonInfoGamma_Click);
            // 
            // DIN4149_comp_globalsDlg
            // 
            this.AcceptButton = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.Controls.Add(this.buttonInfoGamma);
            this.Controls.Add(this.spin_Wind_gamma_S);
            this.Controls.Add(this.spin_EQ_gamma_S);
            this.Controls.Add(this.spin_Wind_gamma_C);
            this.Controls.Add(this.spin_EQ_gamma_C);
            this.Controls.Add(this.spin_EQ_gamma_M);
            this.Controls.Add(this.spin_Wind_gamma_M);
            this.Controls.Add(this.labelConcreteS_Caption);
            this.Controls.Add(this.labelConcreteC_Caption);
            this.Controls.Add(this.labelMasonryCaption);
            this.Controls.Add(this.labelLCWind);
            this.Controls.Add(this.labelLCEQ);
            this.Controls.Add(this.labelGammaCaption);
            this.Controls.Add(this.checkEditIgnoreExcentricities);
            this.Controls.Add(this.checkEditUseTorsionFactor);
            this.Controls.Add(this.infoButton);
            this.Controls.Add(this.radioGroupAlphaS);
            this.Controls.Add(this.labelControl3);
            this.Name = "DIN4149_comp_globalsDlg";
            this.Controls.SetChildIndex(this.groupControlMassDist, 0);
            this.Controls.SetChildIndex(this.ok, 0);
            this.Controls.SetChildIndex(this.cancel, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.radioGroupAlphaS, 0);
            this.Controls.SetChildIndex(this.infoButton, 0);
            this.Controls.SetChildIndex(this.checkEditUseTorsionFactor, 0);
            this.Controls.SetChildIndex(this.checkEditIgnoreExcentricities, 0);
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
            this.Controls.SetChildIndex(this.buttonInfoGamma, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAlphaS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseTorsionFactor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIgnoreExcentricities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_M.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_C.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_EQ_gamma_S.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Wind_gamma_S.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
