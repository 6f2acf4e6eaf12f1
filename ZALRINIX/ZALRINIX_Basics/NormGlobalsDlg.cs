/*
 * Dialog that edits a Norm's Globals in place and rolls the edits back unless the user confirms
 * with OK. The constructor copies the current globals into a snapshot, then loads them into the
 * controls. Each control's change handler writes its value straight into _norm.Globals. OK saves
 * the settings and sets DialogResult.OK. Any other close copies the snapshot's properties back
 * onto the live object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Reflection;

namespace ZALRINIX
{
    public class NormGlobalsDlg : XtraForm
    {
        Norm _norm;
        /// <summary>
        /// Snapshot of the globals as they were on opening. It is the only source used to undo the
        /// edits.
        /// </summary>
        Norm.NormGlobals _origGlobals;

        public NormGlobalsDlg()
        {
            this.InitializeComponent();
            Global.SetScale(this);
        }

        public NormGlobalsDlg(Norm norm)
        {
            this.InitializeComponent();
            Global.SetScale(this);
            _norm = norm;
            // CreateInstance uses the runtime type and passes the live Globals as the constructor
            // argument. That type therefore needs a copy constructor. The copy keeps the subtype's
            // properties, so the rollback restores those too.
            _origGlobals = (Norm.NormGlobals)Activator.CreateInstance(norm.Globals.GetType(), new object[] { norm.Globals });

            // Assigning these may raise the change handlers, which only write the same values
            // back.
            checkCalcLoadAreas.Checked = _norm.Globals.CalcLoadAreas;
            spinElementSize.EditValue = _norm.Globals.ElemSize;
            checkWriteMquick.Checked = _norm.Globals.WriteMquick;
            if (Global.IsDebug)
            {
                // These two controls are made visible only in debug runs; otherwise their
                // visibility comes from the resources.
                checkCalcLoadAreas.Visible = true;
                checkWriteMquick.Visible = true;
            }
        }
        
        protected void ok_Click(object sender, EventArgs e)
        {
            // This sets OK only after saving, so FormClosed sees OK and skips the rollback.
            _norm.saveGlobalSettings(typeof(Norm.NormGlobals));
            DialogResult = DialogResult.OK;
        }

        #region "Property changed events"

        private void NormGlobalsDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Cancel button, the Escape key and the title-bar close all take this path.
            if (DialogResult != DialogResult.OK)
            {
                // Each public property is copied from the snapshot back onto the live Globals
                // object. Nothing is replaced, so other holders of that object see the restored
                // values.
                PropertyInfo[] propInfos = _origGlobals.GetType().GetProperties();
                foreach (var info in propInfos)
                    info.SetValue(_norm.Globals, info.GetValue(_origGlobals, null), null);                
            }
        }
        private void checkCalcLoadAreas_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.CalcLoadAreas = checkCalcLoadAreas.Checked;
        }
        private void spinElementSize_EditValueChanged(object sender, EventArgs e)
        {
            // The spin edit is integer-only and limited to 1 to 500 in InitializeComponent, so
            // this cast drops no fraction.
            _norm.Globals.ElemSize = (int)spinElementSize.Value;
        }
        private void checkWriteMquick_CheckedChanged(object sender, EventArgs e)
        {
            _norm.Globals.WriteMquick = checkWriteMquick.Checked;
        }
        private void infoButtonElSize_Click(object sender, EventArgs e)
        {
            XtraMessageBox.Show(Properties.Text_MINEA_Basics.NormGlobalsInfoMsg_Elementgroesse_Wandauflasten,
                Properties.Text_MINEA_Basics.NormGlobalsInfoHeader_Elementgroesse_Wandauflasten,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormGlobalsDlg));
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.checkCalcLoadAreas = new DevExpress.XtraEditors.CheckEdit();
            this.spinElementSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.checkWriteMquick = new DevExpress.XtraEditors.CheckEdit();
            this.infoButtonElSize = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlMassDist = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).BeginInit();
            this.groupControlMassDist.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancel
            // 
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Name = "cancel";
            // 
            // ok
            // 
            resources.ApplyResources(this.ok, "ok");
            this.ok.Name = "ok";
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // checkCalcLoadAreas
            // 
            resources.ApplyResources(this.checkCalcLoadAreas, "checkCalcLoadAreas");
            this.checkCalcLoadAreas.Name = "checkCalcLoadAreas";
            this.checkCalcLoadAreas.Properties.Caption = resources.GetString("checkCalcLoadAreas.Properties.Caption");
            this.checkCalcLoadAreas.CheckedChanged += new System.EventHandler(this.checkCalcLoadAreas_CheckedChanged);
            // 
            // spinElementSize
            // 
            resources.ApplyResources(this.spinElementSize, "spinElementSize");
            this.spinElementSize.Name = "spinElementSize";
            this.spinElementSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinElementSize.Properties.IsFloatValue = false;
            this.spinElementSize.Properties.Mask.EditMask = resources.GetString("spinElementSize.Properties.Mask.EditMask");
            this.spinElementSize.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinElementSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinElementSize.EditValueChanged += new System.EventHandler(this.spinElementSize_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // checkWriteMquick
            // 
            resources.ApplyResources(this.checkWriteMquick, "checkWriteMquick");
            this.checkWriteMquick.Name = "checkWriteMquick";
            this.checkWriteMquick.Properties.Caption = resources.GetString("checkWriteMquick.Properties.Caption");
            this.checkWriteMquick.CheckedChanged += new System.EventHandler(this.checkWriteMquick_CheckedChanged);
            // 
            // infoButtonElSize
            // 
            resources.ApplyResources(this.infoButtonElSize, "infoButtonElSize");
            this.infoButtonElSize.Cursor = System.Windows.Forms.Cursors.Help;
            this.infoButtonElSize.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.infoButtonElSize.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.infoButtonElSize.Name = "infoButtonElSize";
            this.infoButtonElSize.Click += new System.EventHandler(this.infoButtonElSize_Click);
            // 
            // groupControlMassDist
            // 
            this.groupControlMassDist.Controls.Add(this.spinElementSize);
            this.groupControlMassDist.Controls.Add(this.checkWriteMquick);
            this.groupControlMassDist.Controls.Add(this.infoButtonElSize);
            this.groupControlMassDist.Controls.Add(this.checkCalcLoadAreas);
            this.groupControlMassDist.Controls.Add(this.labelControl1);
            this.groupControlMassDist.Controls.Add(this.labelControl2);
            resources.ApplyResources(this.groupControlMassDist, "groupControlMassDist");
            this.groupControlMassDist.Name = "groupControlMassDist";
            // 
            // NormGlobalsDlg
            // 
            this.AcceptButton = this.ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.Controls.Add(this.groupControlMassDist);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormGlobalsDlg";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NormGlobalsDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.checkCalcLoadAreas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinElementSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkWriteMquick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMassDist)).EndInit();
            this.groupControlMassDist.ResumeLayout(false);
            this.groupControlMassDist.PerformLayout();
            this.ResumeLayout(false);
        }

        #region "Component definitions"
        protected DevExpress.XtraEditors.SimpleButton cancel;
        protected DevExpress.XtraEditors.SimpleButton ok;
        public DevExpress.XtraEditors.CheckEdit checkCalcLoadAreas;
        public DevExpress.XtraEditors.SpinEdit spinElementSize;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.CheckEdit checkWriteMquick;
        public DevExpress.XtraEditors.SimpleButton infoButtonElSize;
        public DevExpress.XtraEditors.GroupControl groupControlMassDist;
        #endregion
    }
}
