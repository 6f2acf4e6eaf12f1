/*
 * Provides two editors for building data: a dialog for wall-endpoint optimisation settings, and a
 * floor control for slab and roof values. The dialog copies three settings from the caller's
 * object into its controls when it is built, and copies them back in its OK handler; any failure
 * in either direction is caught and ignored. The control's ValuesChanged picks which NormVals
 * objects belong to CurFloor, shows or hides the slab and roof groups, and fills their text boxes.
 * From then on, each box's EditValueChanged handler parses its text into the picked object as the
 * user types, so ValuesChanged must run before edits can reach the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using static ZALRINIX.BuildingDIN_EN_1998_NA_DE_base;
using Basics;
using EasyFEMCalc;

namespace ZALRINIX
{
    /// <summary>
    /// Summary description for DIN_EN_WallEndpointOptionsForm.
    /// </summary>
    public class DIN_EN_WallEndpointOptionsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This is the caller's own object. It is written only on OK, so spin edits made before a
        /// cancel never reach it.
        /// </summary>
        private DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationWallEndpoints optimization;

        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlMaxDist;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxDist;
        /// <summary>
        /// Has no handler of its own; its state reaches the options object only through the OK
        /// handler.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditWallLengthChange;
        private DevExpress.XtraEditors.SpinEdit spinEditMaxPointDist;
        private DevExpress.XtraEditors.LabelControl labelControlMaxPointDist;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The options object is kept by reference rather than copied, so the OK handler writes to
        /// the caller's instance.
        /// </summary>
        public DIN_EN_WallEndpointOptionsForm(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationWallEndpoints optimization)
        {
            // Must run first, because Global.SetScale and the value assignments below use the
            // controls it creates.
            InitializeComponent();

            Global.SetScale(this);

            try
            {
                // The field is stored before any display step, so the OK handler still has its
                // target even when showing a value throws.
                this.optimization = optimization;

                // If any value cannot be shown, the catch skips the remaining assignments and
                // those controls keep their designer defaults.
                this.spinEditMaxDist.Value = (decimal)optimization.MaxDist;

                // SpinEdit.Value is a decimal, so each setting is converted before display; the
                // whole-number spin edit then shows it without a fraction.
                this.spinEditMaxPointDist.Value = (decimal)optimization.MaxPointDist;

                this.checkEditWallLengthChange.Checked = optimization.WallLengthChange;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs before the OK DialogResult closes the form. Cancel has no handler, so closing by
        /// Cancel leaves the options object exactly as it was passed in.
        /// </summary>
        private void simpleButtonOk_Click(object sender, System.EventArgs e)
        {
            // The three writes are separate steps: if the second throws, MaxDist already holds its
            // new value while the other two keep their old ones.
            try
            {
                // The spin edit holds whole numbers (IsFloatValue is false), so the decimal-to-int
                // cast keeps the value as shown, e.g. 25 stays 25. A value outside the int range
                // throws, and the catch then leaves this and every later setting unchanged.
                optimization.MaxDist = (int)this.spinEditMaxDist.Value;

                optimization.MaxPointDist = (int)this.spinEditMaxPointDist.Value;

                optimization.WallLengthChange = this.checkEditWallLengthChange.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no container was created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_WallEndpointOptionsForm));
            this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMaxDist = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMaxDist = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditWallLengthChange = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditMaxPointDist = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMaxPointDist = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOk
            // 
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOk.Name = "simpleButtonOk";
            this.simpleButtonOk.Click += new System.EventHandler(this.simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // labelControlMaxDist
            // 
            resources.ApplyResources(this.labelControlMaxDist, "labelControlMaxDist");
            this.labelControlMaxDist.Name = "labelControlMaxDist";
            // 
            // spinEditMaxDist
            // 
            resources.ApplyResources(this.spinEditMaxDist, "spinEditMaxDist");
            this.spinEditMaxDist.Name = "spinEditMaxDist";
            this.spinEditMaxDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxDist.Properties.IsFloatValue = false;
            this.spinEditMaxDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxDist.Properties.Mask.EditMask");
            // 
            // checkEditWallLengthChange
            // 
            resources.ApplyResources(this.checkEditWallLengthChange, "checkEditWallLengthChange");
            this.checkEditWallLengthChange.Name = "checkEditWallLengthChange";
            this.checkEditWallLengthChange.Properties.Caption = resources.GetString("checkEditWallLengthChange.Properties.Caption");
            // 
            // spinEditMaxPointDist
            // 
            resources.ApplyResources(this.spinEditMaxPointDist, "spinEditMaxPointDist");
            this.spinEditMaxPointDist.Name = "spinEditMaxPointDist";
            this.spinEditMaxPointDist.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditMaxPointDist.Properties.IsFloatValue = false;
            this.spinEditMaxPointDist.Properties.Mask.EditMask = resources.GetString("spinEditMaxPointDist.Properties.Mask.EditMask");
            // 
            // labelControlMaxPointDist
            // 
            resources.ApplyResources(this.labelControlMaxPointDist, "labelControlMaxPointDist");
            this.labelControlMaxPointDist.Name = "labelControlMaxPointDist";
            // 
            // DIN_EN_WallEndpointOptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditMaxPointDist);
            this.Controls.Add(this.labelControlMaxPointDist);
            this.Controls.Add(this.checkEditWallLengthChange);
            this.Controls.Add(this.spinEditMaxDist);
            this.Controls.Add(this.labelControlMaxDist);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DIN_EN_WallEndpointOptionsForm";
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxDist.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWallLengthChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMaxPointDist.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Summary description for DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl.
    /// </summary>
    public class DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl : NormSlabData_EditControl_Base
    {
        /// <summary>
        /// Both fields point at the floors' own NormVals objects. Edits go straight into the
        /// building model with no OK or cancel step.
        /// </summary>
        protected DIN_EN_1998_NA_DE_DIN_1996_base_SlabData slabData;
        protected DIN_EN_1998_NA_DE_DIN_1996_base_SlabData roofData;
        private DevExpress.XtraEditors.LabelControl labelControlAngleSlab;
        private DevExpress.XtraEditors.TextEdit textEditAngleSlab;
        private DevExpress.XtraEditors.GroupControl groupControlSlab;
        private DevExpress.XtraEditors.GroupControl groupControlRoof;
        private DevExpress.XtraEditors.LabelControl labelControlAngleRoof;
        private DevExpress.XtraEditors.TextEdit textEditAngleRoof;
        /// <summary>
        /// Each of the d1, d1s, d2 and d2s boxes maps to the integer property of the same name; the
        /// slab and roof sets differ only in the object they write to.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditd2sSlab;
        private DevExpress.XtraEditors.LabelControl labelControld2sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd1sSlab;
        private DevExpress.XtraEditors.LabelControl labelControld1sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd2Slab;
        private DevExpress.XtraEditors.LabelControl labelControld2Slab;
        private DevExpress.XtraEditors.TextEdit textEditd1Slab;
        private DevExpress.XtraEditors.LabelControl labelControld1Slab;
        /// <summary>
        /// Unlike the other controls, these two buttons are protected, so derived controls can
        /// reach them.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoRoof;
        private DevExpress.XtraEditors.TextEdit textEditd2sRoof;
        private DevExpress.XtraEditors.LabelControl labelControld2sRoof;
        private DevExpress.XtraEditors.TextEdit textEditd1sRoof;
        private DevExpress.XtraEditors.LabelControl labelControld1sRoof;
        private DevExpress.XtraEditors.TextEdit textEditd2Roof;
        private DevExpress.XtraEditors.LabelControl labelControld2Roof;
        private DevExpress.XtraEditors.TextEdit textEditd1Roof;
        private DevExpress.XtraEditors.LabelControl labelControld1Roof;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Until ValuesChanged runs, slabData and roofData are null, so any edit made before then
        /// writes nothing.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl()
        {
            // Dieser Aufruf ist für den Komponenten-Designer erforderlich.
            InitializeComponent();

            // Runs after InitializeComponent, so the controls it is given already exist.
            Global.SetScale(this);
        }

        /// <summary>
        /// Reloads both groups for CurFloor. Example with three floors and separate plans: CurFloor
        /// 1 shows floor 1 in the slab group and hides the roof group, and CurFloor 2 shows floor 2
        /// in the roof group only. With a single plan and CurFloor 0, both groups show: slab from
        /// floor 0 and roof from floor 2.
        /// </summary>
        public override void ValuesChanged()
        {
            // An empty floor list or an out-of-range CurFloor throws at the first index, and the
            // method ends early; fields already assigned keep their new values.
            try
            {
                // Creates the norm values before the casts below, so a floor without them starts
                // from a fresh default object instead of null.
                if (building.floors[CurFloor].slab.NormVals == null)
                    building.floors[CurFloor].slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();

                // With a single floor plan the roof values always come from the last floor,
                // whichever floor is current.
                if (building.SingleFloorPlan)
                {
                    // When CurFloor is the top floor, this finds the object that the first check
                    // may just have created.
                    if (building.floors[building.floors.Count - 1].slab.NormVals == null)
                        building.floors[building.floors.Count - 1].slab.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();

                    // A NormVals object of another type makes this cast throw. The catch then
                    // leaves both groups as they were for the previous floor.
                    roofData = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[building.floors.Count - 1].slab.NormVals;

                    // When the current floor is the last floor its object is already the roof
                    // data, so the slab group is hidden.
                    if (CurFloor == building.floors.Count - 1)
                        slabData = null;
                    else
                        slabData = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[CurFloor].slab.NormVals;
                }
                else
                {
                    // With separate floor plans the top floor shows only the roof group and every
                    // other floor shows only the slab group.
                    if (CurFloor == building.floors.Count - 1)
                    {
                        // The top floor's own object is edited as roof data.
                        roofData = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[CurFloor].slab.NormVals;

                        slabData = null;
                    }
                    else
                    {
                        slabData = (DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)building.floors[CurFloor].slab.NormVals;

                        roofData = null;
                    }
                }

                // The edit handlers check for null as well, so a hidden group's text boxes never
                // write anything.
                if (slabData == null)
                {
                    this.groupControlSlab.Visible = false;
                }
                else
                {
                    this.groupControlSlab.Visible = true;

                    // Setting Text raises EditValueChanged, which parses the text straight back
                    // into the same object. Loading therefore rewrites each value from its own
                    // string form.
                    this.textEditAngleSlab.Text = slabData.Angle.ToString();

                    // Each setter fires its handler in turn, so D1 is rewritten before D1s, D2 and
                    // D2s are loaded.
                    this.textEditd1Slab.Text = slabData.D1.ToString();
                    this.textEditd1sSlab.Text = slabData.D1s.ToString();

                    this.textEditd2Slab.Text = slabData.D2.ToString();
                    this.textEditd2sSlab.Text = slabData.D2s.ToString();
                }

                // In single-plan mode with CurFloor below the top, this branch runs too, so both
                // groups are visible at once.
                if (roofData == null)
                {
                    this.groupControlRoof.Visible = false;
                }
                else
                {
                    this.groupControlRoof.Visible = true;

                    // In single-plan mode, the roof boxes write to the top floor's object even
                    // while another floor is current.
                    this.textEditAngleRoof.Text = roofData.Angle.ToString();

                    this.textEditd1Roof.Text = roofData.D1.ToString();
                    this.textEditd1sRoof.Text = roofData.D1s.ToString();

                    this.textEditd2Roof.Text = roofData.D2.ToString();
                    this.textEditd2sRoof.Text = roofData.D2s.ToString();

                }
            }
            catch (Exception)
            {
            }
        }

        private void textEditAngle_EditValueChanged(object sender, System.EventArgs e)
        {
            if (slabData != null)
            {
                try
                {
                    // Empty or partial text such as "-" throws FormatException, so the angle keeps
                    // its last parsed value while the user is still typing.
                    slabData.Angle = Convert.ToDouble(this.textEditAngleSlab.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditAngleRoof_EditValueChanged(object sender, System.EventArgs e)
        {
            if (roofData != null)
            {
                try
                {
                    // Same parsing as the slab angle, but the target is roofData, which in
                    // single-plan mode belongs to the top floor.
                    roofData.Angle = Convert.ToDouble(this.textEditAngleRoof.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd1Slab_EditValueChanged(object sender, System.EventArgs e)
        {
            if (slabData != null)
            {
                try
                {
                    // Only whole numbers parse, so "24.5" throws and D1 stays unchanged. The same
                    // rule applies to every depth handler below.
                    slabData.D1 = Convert.ToInt32(this.textEditd1Slab.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd1sSlab_EditValueChanged(object sender, System.EventArgs e)
        {
            if (slabData != null)
            {
                try
                {
                    // Typing "25" fires this handler twice, storing 2 and then 25, because each
                    // keystroke changes the edit value.
                    slabData.D1s = Convert.ToInt32(this.textEditd1sSlab.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd2Slab_EditValueChanged(object sender, System.EventArgs e)
        {
            if (slabData != null)
            {
                try
                {
                    slabData.D2 = Convert.ToInt32(this.textEditd2Slab.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd2sSlab_EditValueChanged(object sender, System.EventArgs e)
        {
            if (slabData != null)
            {
                try
                {
                    slabData.D2s = Convert.ToInt32(this.textEditd2sSlab.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd1Roof_EditValueChanged(object sender, System.EventArgs e)
        {
            if (roofData != null)
            {
                try
                {
                    // A number beyond the int range throws OverflowException, and D1 keeps its
                    // previous value.
                    roofData.D1 = Convert.ToInt32(this.textEditd1Roof.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd1sRoof_EditValueChanged(object sender, System.EventArgs e)
        {
            if (roofData != null)
            {
                try
                {
                    roofData.D1s = Convert.ToInt32(this.textEditd1sRoof.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd2Roof_EditValueChanged(object sender, System.EventArgs e)
        {
            if (roofData != null)
            {
                try
                {
                    roofData.D2 = Convert.ToInt32(this.textEditd2Roof.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        private void textEditd2sRoof_EditValueChanged(object sender, System.EventArgs e)
        {
            if (roofData != null)
            {
                try
                {
                    // Last of the eight depth handlers; every one parses its own box only, so a
                    // bad entry in one box never blocks the others.
                    roofData.D2s = Convert.ToInt32(this.textEditd2sRoof.Text);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// ShowDialog does not dispose the form when it closes, so it is disposed here. The slab
        /// and roof buttons open the same dialog.
        /// </summary>
        private void simpleButtonInfoSlab_Click(object sender, System.EventArgs e)
        {
            // A new dialog is built on each click, so nothing carries over between openings, and
            // its result is not read.
            BemessungsForm bform = new BemessungsForm();

            bform.ShowDialog();

            bform.Dispose();
        }

        private void simpleButtonInfoRoof_Click(object sender, System.EventArgs e)
        {
            BemessungsForm bform = new BemessungsForm();

            bform.ShowDialog();

            bform.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Same disposal pattern as the options form: contained components first, then the base
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl));
            this.labelControlAngleSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleSlab = new DevExpress.XtraEditors.TextEdit();
            this.groupControlSlab = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sSlab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sSlab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Slab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Slab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Slab = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Slab = new DevExpress.XtraEditors.LabelControl();
            this.groupControlRoof = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoRoof = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sRoof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sRoof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Roof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Roof = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Roof = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Roof = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleRoof = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleRoof = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSlab)).BeginInit();
            this.groupControlSlab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sSlab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Slab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Slab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRoof)).BeginInit();
            this.groupControlRoof.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sRoof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Roof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Roof.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleRoof.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlAngleSlab
            // 
            resources.ApplyResources(this.labelControlAngleSlab, "labelControlAngleSlab");
            this.labelControlAngleSlab.Name = "labelControlAngleSlab";
            // 
            // textEditAngleSlab
            // 
            resources.ApplyResources(this.textEditAngleSlab, "textEditAngleSlab");
            this.textEditAngleSlab.Name = "textEditAngleSlab";
            this.textEditAngleSlab.EditValueChanged += new System.EventHandler(this.textEditAngle_EditValueChanged);
            // 
            // groupControlSlab
            // 
            this.groupControlSlab.Controls.Add(this.simpleButtonInfoSlab);
            this.groupControlSlab.Controls.Add(this.textEditd2sSlab);
            this.groupControlSlab.Controls.Add(this.labelControld2sSlab);
            this.groupControlSlab.Controls.Add(this.textEditd1sSlab);
            this.groupControlSlab.Controls.Add(this.labelControld1sSlab);
            this.groupControlSlab.Controls.Add(this.textEditd2Slab);
            this.groupControlSlab.Controls.Add(this.labelControld2Slab);
            this.groupControlSlab.Controls.Add(this.textEditd1Slab);
            this.groupControlSlab.Controls.Add(this.labelControld1Slab);
            this.groupControlSlab.Controls.Add(this.labelControlAngleSlab);
            this.groupControlSlab.Controls.Add(this.textEditAngleSlab);
            resources.ApplyResources(this.groupControlSlab, "groupControlSlab");
            this.groupControlSlab.Name = "groupControlSlab";
            // 
            // simpleButtonInfoSlab
            // 
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // textEditd2sSlab
            // 
            resources.ApplyResources(this.textEditd2sSlab, "textEditd2sSlab");
            this.textEditd2sSlab.Name = "textEditd2sSlab";
            this.textEditd2sSlab.EditValueChanged += new System.EventHandler(this.textEditd2sSlab_EditValueChanged);
            // 
            // labelControld2sSlab
            // 
            resources.ApplyResources(this.labelControld2sSlab, "labelControld2sSlab");
            this.labelControld2sSlab.Name = "labelControld2sSlab";
            // 
            // textEditd1sSlab
            // 
            resources.ApplyResources(this.textEditd1sSlab, "textEditd1sSlab");
            this.textEditd1sSlab.Name = "textEditd1sSlab";
            this.textEditd1sSlab.EditValueChanged += new System.EventHandler(this.textEditd1sSlab_EditValueChanged);
            // 
            // labelControld1sSlab
            // 
            resources.ApplyResources(this.labelControld1sSlab, "labelControld1sSlab");
            this.labelControld1sSlab.Name = "labelControld1sSlab";
            // 
            // textEditd2Slab
            // 
            resources.ApplyResources(this.textEditd2Slab, "textEditd2Slab");
            this.textEditd2Slab.Name = "textEditd2Slab";
            this.textEditd2Slab.EditValueChanged += new System.EventHandler(this.textEditd2Slab_EditValueChanged);
            // 
            // labelControld2Slab
            // 
            resources.ApplyResources(this.labelControld2Slab, "labelControld2Slab");
            this.labelControld2Slab.Name = "labelControld2Slab";
            // 
            // textEditd1Slab
            // 
            resources.ApplyResources(this.textEditd1Slab, "textEditd1Slab");
            this.textEditd1Slab.Name = "textEditd1Slab";
            this.textEditd1Slab.EditValueChanged += new System.EventHandler(this.textEditd1Slab_EditValueChanged);
            // 
            // labelControld1Slab
            // 
            resources.ApplyResources(this.labelControld1Slab, "labelControld1Slab");
            this.labelControld1Slab.Name = "labelControld1Slab";
            // 
            // groupControlRoof
            // 
            this.groupControlRoof.Controls.Add(this.simpleButtonInfoRoof);
            this.groupControlRoof.Controls.Add(this.textEditd2sRoof);
            this.groupControlRoof.Controls.Add(this.labelControld2sRoof);
            this.groupControlRoof.Controls.Add(this.textEditd1sRoof);
            this.groupControlRoof.Controls.Add(this.labelControld1sRoof);
            this.groupControlRoof.Controls.Add(this.textEditd2Roof);
            this.groupControlRoof.Controls.Add(this.labelControld2Roof);
            this.groupControlRoof.Controls.Add(this.textEditd1Roof);
            this.groupControlRoof.Controls.Add(this.labelControld1Roof);
            this.groupControlRoof.Controls.Add(this.labelControlAngleRoof);
            this.groupControlRoof.Controls.Add(this.textEditAngleRoof);
            resources.ApplyResources(this.groupControlRoof, "groupControlRoof");
            this.groupControlRoof.Name = "groupControlRoof";
            // 
            // simpleButtonInfoRoof
            // 
            this.simpleButtonInfoRoof.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoRoof.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoRoof.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInfoRoof, "simpleButtonInfoRoof");
            this.simpleButtonInfoRoof.Name = "simpleButtonInfoRoof";
            this.simpleButtonInfoRoof.Click += new System.EventHandler(this.simpleButtonInfoRoof_Click);
            // 
            // textEditd2sRoof
            // 
            resources.ApplyResources(this.textEditd2sRoof, "textEditd2sRoof");
            this.textEditd2sRoof.Name = "textEditd2sRoof";
            this.textEditd2sRoof.EditValueChanged += new System.EventHandler(this.textEditd2sRoof_EditValueChanged);
            // 
            // labelControld2sRoof
            // 
            resources.ApplyResources(this.labelControld2sRoof, "labelControld2sRoof");
            this.labelControld2sRoof.Name = "labelControld2sRoof";
            // 
            // textEditd1sRoof
            // 
            resources.ApplyResources(this.textEditd1sRoof, "textEditd1sRoof");
            this.textEditd1sRoof.Name = "textEditd1sRoof";
            this.textEditd1sRoof.EditValueChanged += new System.EventHandler(this.textEditd1sRoof_EditValueChanged);
            // 
            // labelControld1sRoof
            // 
            resources.ApplyResources(this.labelControld1sRoof, "labelControld1sRoof");
            this.labelControld1sRoof.Name = "labelControld1sRoof";
            // 
            // textEditd2Roof
            // 
            resources.ApplyResources(this.textEditd2Roof, "textEditd2Roof");
            this.textEditd2Roof.Name = "textEditd2Roof";
            this.textEditd2Roof.EditValueChanged += new System.EventHandler(this.textEditd2Roof_EditValueChanged);
            // 
            // labelControld2Roof
            // 
            resources.ApplyResources(this.labelControld2Roof, "labelControld2Roof");
            this.labelControld2Roof.Name = "labelControld2Roof";
            // 
            // textEditd1Roof
            // 
            resources.ApplyResources(this.textEditd1Roof, "textEditd1Roof");
            this.textEditd1Roof.Name = "textEditd1Roof";
            this.textEditd1Roof.EditValueChanged += new System.EventHandler(this.textEditd1Roof_EditValueChanged);
            // 
            // labelControld1Roof
            // 
            resources.ApplyResources(this.labelControld1Roof, "labelControld1Roof");
            this.labelControld1Roof.Name = "labelControld1Roof";
            // 
            // labelControlAngleRoof
            // 
            resources.ApplyResources(this.labelControlAngleRoof, "labelControlAngleRoof");
            this.labelControlAngleRoof.Name = "labelControlAngleRoof";
            // 
            // textEditAngleRoof
            // 
            resources.ApplyResources(this.textEditAngleRoof, "textEditAngleRoof");
            this.textEditAngleRoof.Name = "textEditAngleRoof";
            this.textEditAngleRoof.EditValueChanged += new System.EventHandler(this.textEditAngleRoof_EditValueChanged);
            // 
            // DIN_EN_1998_NA_DE_DIN_1996_3D_SlabData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupControlRoof);
            this.Controls.Add(this.groupControlSlab);
            this.Name = "DIN4149_3D_SlabData_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSlab)).EndInit();
            this.groupControlSlab.ResumeLayout(false);
            this.groupControlSlab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sSlab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Slab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Slab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRoof)).EndInit();
            this.groupControlRoof.ResumeLayout(false);
            this.groupControlRoof.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sRoof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Roof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Roof.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleRoof.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
