namespace ZALRINIX
{
    partial class SigniLantatraDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SigniLantatraDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.signiLantatra1Check = new DevExpress.XtraEditors.CheckEdit();
            this.signiLantatra2Check = new DevExpress.XtraEditors.CheckEdit();
            this.signiLantatra3Check = new DevExpress.XtraEditors.CheckEdit();
            this.signiLantatra4Check = new DevExpress.XtraEditors.CheckEdit();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra1Check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra2Check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra3Check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra4Check.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Name = "label10";
            // 
            // signiLantatra1Check
            // 
            resources.ApplyResources(this.signiLantatra1Check, "signiLantatra1Check");
            this.signiLantatra1Check.Name = "signiLantatra1Check";
            this.signiLantatra1Check.Properties.AutoHeight = ((bool)(resources.GetObject("signiLantatra1Check.Properties.AutoHeight")));
            this.signiLantatra1Check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.signiLantatra1Check.Properties.Caption = resources.GetString("signiLantatra1Check.Properties.Caption");
            this.signiLantatra1Check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.signiLantatra1Check.Properties.DisplayValueChecked = resources.GetString("signiLantatra1Check.Properties.DisplayValueChecked");
            this.signiLantatra1Check.Properties.DisplayValueGrayed = resources.GetString("signiLantatra1Check.Properties.DisplayValueGrayed");
            this.signiLantatra1Check.Properties.DisplayValueUnchecked = resources.GetString("signiLantatra1Check.Properties.DisplayValueUnchecked");
            this.signiLantatra1Check.Properties.FullFocusRect = true;
            this.signiLantatra1Check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("signiLantatra1Check.Properties.GlyphAlignment")));
            this.signiLantatra1Check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("signiLantatra1Check.Properties.GlyphVerticalAlignment")));
            this.signiLantatra1Check.Properties.RadioGroupIndex = 1;
            this.signiLantatra1Check.TabStop = false;
            // 
            // signiLantatra2Check
            // 
            resources.ApplyResources(this.signiLantatra2Check, "signiLantatra2Check");
            this.signiLantatra2Check.Name = "signiLantatra2Check";
            this.signiLantatra2Check.Properties.AutoHeight = ((bool)(resources.GetObject("signiLantatra2Check.Properties.AutoHeight")));
            this.signiLantatra2Check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.signiLantatra2Check.Properties.Caption = resources.GetString("signiLantatra2Check.Properties.Caption");
            this.signiLantatra2Check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.signiLantatra2Check.Properties.DisplayValueChecked = resources.GetString("signiLantatra2Check.Properties.DisplayValueChecked");
            this.signiLantatra2Check.Properties.DisplayValueGrayed = resources.GetString("signiLantatra2Check.Properties.DisplayValueGrayed");
            this.signiLantatra2Check.Properties.DisplayValueUnchecked = resources.GetString("signiLantatra2Check.Properties.DisplayValueUnchecked");
            this.signiLantatra2Check.Properties.FullFocusRect = true;
            this.signiLantatra2Check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("signiLantatra2Check.Properties.GlyphAlignment")));
            this.signiLantatra2Check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("signiLantatra2Check.Properties.GlyphVerticalAlignment")));
            this.signiLantatra2Check.Properties.RadioGroupIndex = 1;
            this.signiLantatra2Check.TabStop = false;
            // 
            // signiLantatra3Check
            // 
            resources.ApplyResources(this.signiLantatra3Check, "signiLantatra3Check");
            this.signiLantatra3Check.Name = "signiLantatra3Check";
            this.signiLantatra3Check.Properties.AutoHeight = ((bool)(resources.GetObject("signiLantatra3Check.Properties.AutoHeight")));
            this.signiLantatra3Check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.signiLantatra3Check.Properties.Caption = resources.GetString("signiLantatra3Check.Properties.Caption");
            this.signiLantatra3Check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.signiLantatra3Check.Properties.DisplayValueChecked = resources.GetString("signiLantatra3Check.Properties.DisplayValueChecked");
            this.signiLantatra3Check.Properties.DisplayValueGrayed = resources.GetString("signiLantatra3Check.Properties.DisplayValueGrayed");
            this.signiLantatra3Check.Properties.DisplayValueUnchecked = resources.GetString("signiLantatra3Check.Properties.DisplayValueUnchecked");
            this.signiLantatra3Check.Properties.FullFocusRect = true;
            this.signiLantatra3Check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("signiLantatra3Check.Properties.GlyphAlignment")));
            this.signiLantatra3Check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("signiLantatra3Check.Properties.GlyphVerticalAlignment")));
            this.signiLantatra3Check.Properties.RadioGroupIndex = 1;
            this.signiLantatra3Check.TabStop = false;
            // 
            // signiLantatra4Check
            // 
            resources.ApplyResources(this.signiLantatra4Check, "signiLantatra4Check");
            this.signiLantatra4Check.Name = "signiLantatra4Check";
            this.signiLantatra4Check.Properties.AutoHeight = ((bool)(resources.GetObject("signiLantatra4Check.Properties.AutoHeight")));
            this.signiLantatra4Check.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.signiLantatra4Check.Properties.Caption = resources.GetString("signiLantatra4Check.Properties.Caption");
            this.signiLantatra4Check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.signiLantatra4Check.Properties.DisplayValueChecked = resources.GetString("signiLantatra4Check.Properties.DisplayValueChecked");
            this.signiLantatra4Check.Properties.DisplayValueGrayed = resources.GetString("signiLantatra4Check.Properties.DisplayValueGrayed");
            this.signiLantatra4Check.Properties.DisplayValueUnchecked = resources.GetString("signiLantatra4Check.Properties.DisplayValueUnchecked");
            this.signiLantatra4Check.Properties.FullFocusRect = true;
            this.signiLantatra4Check.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("signiLantatra4Check.Properties.GlyphAlignment")));
            this.signiLantatra4Check.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("signiLantatra4Check.Properties.GlyphVerticalAlignment")));
            this.signiLantatra4Check.Properties.RadioGroupIndex = 1;
            this.signiLantatra4Check.TabStop = false;
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok.Name = "ok";
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // SigniLantatraDialog
            // 
            this.AcceptButton = this.ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.signiLantatra4Check);
            this.Controls.Add(this.signiLantatra3Check);
            this.Controls.Add(this.signiLantatra2Check);
            this.Controls.Add(this.signiLantatra1Check);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SigniLantatraDialog.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SigniLantatraDialog";
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra1Check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra2Check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra3Check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.signiLantatra4Check.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.CheckEdit signiLantatra1Check;
        private DevExpress.XtraEditors.CheckEdit signiLantatra2Check;
        private DevExpress.XtraEditors.CheckEdit signiLantatra3Check;
        private DevExpress.XtraEditors.CheckEdit signiLantatra4Check;
        private DevExpress.XtraEditors.SimpleButton ok;
        private DevExpress.XtraEditors.SimpleButton cancel;
    }
}
