/*
 * A DevExpress user control that edits per-wall seismic masonry data for one or more selected
 * walls at once. Assigning CurWalls first refreshes which spin editors are enabled from the global
 * calculation type, then collects the distinct values across the selection, shows a value only
 * when all walls agree, and hides the editors if any wall is not masonry. For a single wall it
 * also ticks the walls stored as its bracing walls. Each EditValueChanged handler then writes the
 * edited value back to every wall in curWalls, so one edit applies to the whole selection.
 */
namespace ZALRINIX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using static BuildingDIN_EN_1998_NA_DE_base;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;

    /// <summary>
    /// Builds on the base wall-data editor, from which curWalls, building, _curFloor,
    /// internalUpdate, isSE and the eccentricity and bracing-wall controls are inherited.
    /// </summary>
    public class DIN_EN_1998_NA_DE_2020_WallData_EditControl_CSM : DIN_EN_1998_NA_DE_basics_WallData_EditControl
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SpinEdit spinEditPsi;
        private DevExpress.XtraEditors.LabelControl labelControlPsi;
        private DevExpress.XtraEditors.LabelControl labelControlPsiUnit;
        private DevExpress.XtraEditors.LabelControl labelControlPlattenbreiteUnit;
        private DevExpress.XtraEditors.SpinEdit spinEditPlattenbreite;
        private DevExpress.XtraEditors.LabelControl labelControlPlattenbreite;
        private DevExpress.XtraEditors.LabelControl labelControlFreieWandlaengeUnit;
        private DevExpress.XtraEditors.SpinEdit spinEditFreieWandlaenge;
        private DevExpress.XtraEditors.LabelControl labelControlFreieWandlaenge;
        public DevExpress.XtraEditors.SimpleButton simpleButtonPlattenbreiteInfo;
        public DevExpress.XtraEditors.SpinEdit spinEditAuflagertiefe;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefeUnit;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefe;

        /// <summary>
        /// Creates all child controls; the bool overload chains here first so the controls exist
        /// before it changes their visibility.
        /// </summary>
        public DIN_EN_1998_NA_DE_2020_WallData_EditControl_CSM()
        {
            this.InitializeComponent();
        }

        public DIN_EN_1998_NA_DE_2020_WallData_EditControl_CSM(bool isSE)
            : this()
        {
            // Scaling runs after InitializeComponent, so it also applies to the controls created
            // there.
            Global.SetScale(this);
            try
            {
                this.isSE = isSE;
                // When isSE is true, the middle and foot eccentricity label, editor and unit
                // controls are hidden; otherwise they are shown. Any exception here is swallowed,
                // leaving the control in whatever state it reached.
                if (isSE)
                {
                    this.labelRegularExcMiddle.Visible = false;
                    this.spinRegularExcMiddle.Visible = false;
                    this.labelRegExcMid_mm.Visible = false;
                    this.labelControlRegularExcFoot.Visible = false;
                    this.labelRegularExcFoot.Visible = false;
                    this.spinEditRegularExcFoot.Visible = false;
                }
                else
                {
                    this.labelRegularExcMiddle.Visible = true;
                    this.spinRegularExcMiddle.Visible = true;
                    this.labelRegExcMid_mm.Visible = true;
                    this.labelControlRegularExcFoot.Visible = true;
                    this.labelRegularExcFoot.Visible = true;
                    this.spinEditRegularExcFoot.Visible = true;
                }


            }
            catch (Exception e)
            {
            }


        }


        /// <summary>
        /// Only for a DIN1998_DIN1996_CSM norm: the MAUERWERKSBAU calc type enables Psi alone, and
        /// SEISCON enables slab width and free wall length instead of Psi. Any other calc type or
        /// norm leaves every Enabled flag as it was.
        /// </summary>
        private void InitSpinEdits()
        {
            try
            {
                if (Global.norm != null && Global.norm is DIN1998_DIN1996_CSM)
                {
                    if (((DIN1998_DIN1996_CSM)Global.norm).Globals.einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.EINSPANNGRAD_CALC_MAUERWERKSBAU)
                    {
                        this.spinEditPsi.Enabled = true;
                        this.spinEditPlattenbreite.Enabled = false;
                        this.spinEditFreieWandlaenge.Enabled = false;
                    }
                    else if (((DIN1998_DIN1996_CSM)Global.norm).Globals.einspanngradCalcType == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.EINSPANNGRAD_CALC_SEISCON)
                    {
                        this.spinEditPsi.Enabled = false;
                        this.spinEditPlattenbreite.Enabled = true;
                        this.spinEditFreieWandlaenge.Enabled = true;
                    }
                }
            }
            catch (Exception e)
            {
            }
        }


        /// <summary>
        /// The getter returns the stored list unchanged; all loading work happens in the setter.
        /// </summary>
        public override List<Wall> CurWalls
        {
            set
            {
                // Runs before any value is loaded, so the enabled state matches the current
                // calculation type even when value is null.
                this.InitSpinEdits();

                curWalls = value;

                // Each list keeps one entry per distinct value, so a count of 1 means every
                // selected wall shares that value.
                List<double> psi = new List<double>();
                List<double> plattenbreite = new List<double>();
                List<double> wandlaenge = new List<double>();
                bool onlyCorrectTypes = true;

                if (curWalls != null)
                {
                    foreach (Wall w in curWalls)
                    {
                        // Walls without norm data get fresh 2020 wall data, so the casts below
                        // succeed; this changes the wall objects themselves.
                        if (w.NormVals == null)
                            w.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_2020_WallData();

                        // Contains compares doubles exactly: Psi values 0.5, 0.5 give one entry,
                        // but 0.5, 0.55 give two.
                        if (!psi.Contains(((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(w.NormVals)).Psi))
                            psi.Add(((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(w.NormVals)).Psi);

                        if (!plattenbreite.Contains(((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).MitwPlattenbreite))
                            plattenbreite.Add(((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).MitwPlattenbreite);

                        if (!wandlaenge.Contains(((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).FreieWandlaenge))
                            wandlaenge.Add(((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).FreieWandlaenge);

                        // Stays true only if every wall's material is one of the two masonry
                        // types; a single other material hides all Psi, slab width and wall length
                        // controls.
                        onlyCorrectTypes &= (w.Material is MaterialCommonMasonry || w.Material is MaterialCommonMasonryDIN_EN);
                    }

                    if (!onlyCorrectTypes)
                    {
                        this.labelControlPsi.Visible = this.labelControlPlattenbreite.Visible = this.labelControlFreieWandlaenge.Visible = this.labelControlPlattenbreiteUnit.Visible = this.labelControlFreieWandlaengeUnit.Visible = 
                            this.simpleButtonPlattenbreiteInfo.Visible = this.labelControlPsiUnit.Visible = false;
                        this.spinEditPsi.Visible = this.spinEditPlattenbreite.Visible = this.spinEditFreieWandlaenge.Visible = false;
                    }
                    else
                    {
                        this.labelControlPsi.Visible = this.labelControlPlattenbreite.Visible = this.labelControlFreieWandlaenge.Visible = this.labelControlPlattenbreiteUnit.Visible = this.labelControlFreieWandlaengeUnit.Visible = 
                            this.simpleButtonPlattenbreiteInfo.Visible = this.labelControlPsiUnit.Visible = true;
                        this.spinEditPsi.Visible = this.spinEditPlattenbreite.Visible = this.spinEditFreieWandlaenge.Visible = true;
                    }

                    // Example: three walls with Psi 0.5, 0.5, 0.75 give a count of 2, so the
                    // editor is blanked. An empty selection gives a count of 0 and also blanks it.
                    // Setting EditValue raises EditValueChanged, which rewrites the shared value
                    // or skips on null.
                    if (1 == psi.Count)
                        this.spinEditPsi.EditValue = psi[0];
                    else
                        this.spinEditPsi.EditValue = null;

                    if (1 == plattenbreite.Count)
                        this.spinEditPlattenbreite.EditValue = plattenbreite[0];
                    else
                        this.spinEditPlattenbreite.EditValue = null;

                    if (1 == wandlaenge.Count)
                        this.spinEditFreieWandlaenge.EditValue = wandlaenge[0];
                    else
                        this.spinEditFreieWandlaenge.EditValue = null; ;

                    // internalUpdate is true only while the bracing list is changed here and is
                    // reset afterwards.
                    this.internalUpdate = true;
                    if (1 == curWalls.Count)
                    {
                        this.checkedListBoxBracingWalls.Enabled = true;
                        // Removes the item at the wall's index in the current floor's wall list,
                        // so the wall cannot be ticked as its own bracing; this relies on the list
                        // items being in the same order as that floor's walls.
                        this.checkedListBoxBracingWalls.Items.RemoveAt(this.building.floors[_curFloor].walls.IndexOf(curWalls[0]));
                        // BracingWalls holds wall Name numbers; each item whose wall has a
                        // matching Name is ticked, and no item is unticked here.
                        foreach (int num in ((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(curWalls[0].NormVals)).BracingWalls)
                        {
                            foreach (CheckedListBoxItem item in this.checkedListBoxBracingWalls.Items)
                            {
                                if (((Wall)(item.Value)).Name == num)
                                    item.CheckState = System.Windows.Forms.CheckState.Checked;
                            }
                        }
                    }
                    else
                    {
                        // With several walls, or none, the bracing list cannot be edited, because
                        // bracing walls are stored per wall.
                        this.checkedListBoxBracingWalls.Enabled = false;
                    }
                    this.internalUpdate = false;
                }
            }

            get
            {
                return curWalls;
            }
        }

        /// <summary>
        /// A null EditValue means the selected walls had mixed values, so nothing is written;
        /// otherwise the decimal Value is converted to double and assigned to every selected wall.
        /// </summary>
        private void spinEditPsi_EditValueChanged(object sender, EventArgs e)
        {
            if (null != curWalls && null != this.spinEditPsi.EditValue)
            {
                foreach (Wall w in curWalls)
                    ((DIN_EN_1998_NA_DE_DIN_1996_base_WallData)(w.NormVals)).Psi = Convert.ToDouble(this.spinEditPsi.Value);
            }
        }

        /// <summary>
        /// Same pattern as Psi: a blank editor writes nothing, and a value is applied to all
        /// selected walls.
        /// </summary>
        private void spinEditPlattenbreite_EditValueChanged(object sender, EventArgs e)
        {
            if (null != curWalls && null != this.spinEditPlattenbreite.EditValue)
            {
                foreach (Wall w in curWalls)
                    ((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).MitwPlattenbreite = Convert.ToDouble(this.spinEditPlattenbreite.Value);
            }
        }

        /// <summary>
        /// Same pattern as Psi, applied to the free wall length of every selected wall.
        /// </summary>
        private void spinEditFreieWandlaenge_EditValueChanged(object sender, EventArgs e)
        {
            if (null != curWalls && null != this.spinEditFreieWandlaenge.EditValue)
            {
                foreach (Wall w in curWalls)
                    ((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).FreieWandlaenge = Convert.ToDouble(this.spinEditFreieWandlaenge.Value);
            }
        }

        /// <summary>
        /// Shows the slab-width info dialog modally; any error is ignored.
        /// </summary>
        private void simpleButtonPlattenbreiteInfo_Click(object sender, EventArgs e)
        {
            try
            {
                PlattenbreiteInfoForm form = new PlattenbreiteInfoForm();
                form.ShowDialog();
            }
            catch (Exception err)
            {
            }
        }

        /// <summary>
        /// The editor is set for whole numbers from 50 to 100, and the value is converted to int
        /// before it is written to every selected wall; a blank editor writes nothing, and
        /// exceptions are swallowed.
        /// </summary>
        private void spinEditAuflagertiefe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != curWalls && null != this.spinEditAuflagertiefe.EditValue)
                {
                    foreach (Wall w in curWalls)
                        ((DIN_EN_1998_NA_DE_DIN_1996_2020_WallData)(w.NormVals)).AuflagerTiefe = Convert.ToInt32(this.spinEditAuflagertiefe.Value);
                }
            }
            catch (Exception err)
            {
            }
        }


        /// <summary>
        /// Disposes the designer container when present, then lets the base class release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code generiert vom Komponenten-Designer

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der in dieser Methode enthaltene Code darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_2020_WallData_EditControl_CSM));
            this.labelControlPsi = new DevExpress.XtraEditors.LabelControl();
            this.spinEditPsi = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlPsiUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlPlattenbreiteUnit = new DevExpress.XtraEditors.LabelControl();
            this.spinEditPlattenbreite = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlPlattenbreite = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFreieWandlaengeUnit = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFreieWandlaenge = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFreieWandlaenge = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPlattenbreiteInfo = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditAuflagertiefe = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlAuflagertiefeUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAuflagertiefe = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPsi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPlattenbreite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreieWandlaenge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkedListBoxBracingWalls
            // 
            resources.ApplyResources(this.checkedListBoxBracingWalls, "checkedListBoxBracingWalls");
            // 
            // labelBracingWalls
            // 
            resources.ApplyResources(this.labelBracingWalls, "labelBracingWalls");
            // 
            // spinRegularExcMiddle
            // 
            resources.ApplyResources(this.spinRegularExcMiddle, "spinRegularExcMiddle");
            this.spinRegularExcMiddle.Properties.MaskSettings.Set("mask", "N00");
            // 
            // labelRegExcMid_mm
            // 
            resources.ApplyResources(this.labelRegExcMid_mm, "labelRegExcMid_mm");
            // 
            // labelRegularExcMiddle
            // 
            resources.ApplyResources(this.labelRegularExcMiddle, "labelRegularExcMiddle");
            // 
            // spinRegularExcentricity
            // 
            resources.ApplyResources(this.spinRegularExcentricity, "spinRegularExcentricity");
            this.spinRegularExcentricity.Properties.MaskSettings.Set("mask", "N00");
            // 
            // labelRegExc_mm
            // 
            resources.ApplyResources(this.labelRegExc_mm, "labelRegExc_mm");
            // 
            // labelRegularExcentricity
            // 
            resources.ApplyResources(this.labelRegularExcentricity, "labelRegularExcentricity");
            // 
            // spinEditRegularExcFoot
            // 
            resources.ApplyResources(this.spinEditRegularExcFoot, "spinEditRegularExcFoot");
            this.spinEditRegularExcFoot.Properties.MaskSettings.Set("mask", "N00");
            // 
            // labelControlRegularExcFoot
            // 
            resources.ApplyResources(this.labelControlRegularExcFoot, "labelControlRegularExcFoot");
            // 
            // labelRegularExcFoot
            // 
            resources.ApplyResources(this.labelRegularExcFoot, "labelRegularExcFoot");
            // 
            // simpleButtonInfoExc
            // 
            this.simpleButtonInfoExc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.simpleButtonInfoExc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonInfoExc, "simpleButtonInfoExc");
            // 
            // labelControlPsi
            // 
            resources.ApplyResources(this.labelControlPsi, "labelControlPsi");
            this.labelControlPsi.Name = "labelControlPsi";
            // 
            // spinEditPsi
            // 
            resources.ApplyResources(this.spinEditPsi, "spinEditPsi");
            this.spinEditPsi.Name = "spinEditPsi";
            this.spinEditPsi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons"))))});
            this.spinEditPsi.Properties.DisplayFormat.FormatString = "f2";
            this.spinEditPsi.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditPsi.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.spinEditPsi.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditPsi.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditPsi.EditValueChanged += new System.EventHandler(this.spinEditPsi_EditValueChanged);
            // 
            // labelControlPsiUnit
            // 
            resources.ApplyResources(this.labelControlPsiUnit, "labelControlPsiUnit");
            this.labelControlPsiUnit.Name = "labelControlPsiUnit";
            // 
            // labelControlPlattenbreiteUnit
            // 
            resources.ApplyResources(this.labelControlPlattenbreiteUnit, "labelControlPlattenbreiteUnit");
            this.labelControlPlattenbreiteUnit.Name = "labelControlPlattenbreiteUnit";
            // 
            // spinEditPlattenbreite
            // 
            resources.ApplyResources(this.spinEditPlattenbreite, "spinEditPlattenbreite");
            this.spinEditPlattenbreite.Name = "spinEditPlattenbreite";
            this.spinEditPlattenbreite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons1"))))});
            this.spinEditPlattenbreite.Properties.DisplayFormat.FormatString = "f2";
            this.spinEditPlattenbreite.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditPlattenbreite.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.spinEditPlattenbreite.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditPlattenbreite.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditPlattenbreite.EditValueChanged += new System.EventHandler(this.spinEditPlattenbreite_EditValueChanged);
            // 
            // labelControlPlattenbreite
            // 
            resources.ApplyResources(this.labelControlPlattenbreite, "labelControlPlattenbreite");
            this.labelControlPlattenbreite.Name = "labelControlPlattenbreite";
            // 
            // labelControlFreieWandlaengeUnit
            // 
            resources.ApplyResources(this.labelControlFreieWandlaengeUnit, "labelControlFreieWandlaengeUnit");
            this.labelControlFreieWandlaengeUnit.Name = "labelControlFreieWandlaengeUnit";
            // 
            // spinEditFreieWandlaenge
            // 
            resources.ApplyResources(this.spinEditFreieWandlaenge, "spinEditFreieWandlaenge");
            this.spinEditFreieWandlaenge.Name = "spinEditFreieWandlaenge";
            this.spinEditFreieWandlaenge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("resource.Buttons2"))))});
            this.spinEditFreieWandlaenge.Properties.DisplayFormat.FormatString = "f2";
            this.spinEditFreieWandlaenge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditFreieWandlaenge.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.spinEditFreieWandlaenge.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinEditFreieWandlaenge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.spinEditFreieWandlaenge.EditValueChanged += new System.EventHandler(this.spinEditFreieWandlaenge_EditValueChanged);
            // 
            // labelControlFreieWandlaenge
            // 
            resources.ApplyResources(this.labelControlFreieWandlaenge, "labelControlFreieWandlaenge");
            this.labelControlFreieWandlaenge.Name = "labelControlFreieWandlaenge";
            // 
            // simpleButtonPlattenbreiteInfo
            // 
            this.simpleButtonPlattenbreiteInfo.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonPlattenbreiteInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.simpleButtonPlattenbreiteInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.simpleButtonPlattenbreiteInfo, "simpleButtonPlattenbreiteInfo");
            this.simpleButtonPlattenbreiteInfo.Name = "simpleButtonPlattenbreiteInfo";
            this.simpleButtonPlattenbreiteInfo.Click += new System.EventHandler(this.simpleButtonPlattenbreiteInfo_Click);
            // 
            // spinEditAuflagertiefe
            // 
            resources.ApplyResources(this.spinEditAuflagertiefe, "spinEditAuflagertiefe");
            this.spinEditAuflagertiefe.Name = "spinEditAuflagertiefe";
            this.spinEditAuflagertiefe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAuflagertiefe.Properties.IsFloatValue = false;
            this.spinEditAuflagertiefe.Properties.MaskSettings.Set("mask", "N00");
            this.spinEditAuflagertiefe.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditAuflagertiefe.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinEditAuflagertiefe.EditValueChanged += new System.EventHandler(this.spinEditAuflagertiefe_EditValueChanged);
            // 
            // labelControlAuflagertiefeUnit
            // 
            resources.ApplyResources(this.labelControlAuflagertiefeUnit, "labelControlAuflagertiefeUnit");
            this.labelControlAuflagertiefeUnit.Name = "labelControlAuflagertiefeUnit";
            // 
            // labelControlAuflagertiefe
            // 
            resources.ApplyResources(this.labelControlAuflagertiefe, "labelControlAuflagertiefe");
            this.labelControlAuflagertiefe.Name = "labelControlAuflagertiefe";
            // 
            // DIN_EN_1998_NA_DE_2020_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditAuflagertiefe);
            this.Controls.Add(this.labelControlAuflagertiefeUnit);
            this.Controls.Add(this.labelControlAuflagertiefe);
            this.Controls.Add(this.simpleButtonPlattenbreiteInfo);
            this.Controls.Add(this.labelControlFreieWandlaengeUnit);
            this.Controls.Add(this.spinEditFreieWandlaenge);
            this.Controls.Add(this.labelControlFreieWandlaenge);
            this.Controls.Add(this.labelControlPlattenbreiteUnit);
            this.Controls.Add(this.spinEditPlattenbreite);
            this.Controls.Add(this.labelControlPlattenbreite);
            this.Controls.Add(this.labelControlPsiUnit);
            this.Controls.Add(this.spinEditPsi);
            this.Controls.Add(this.labelControlPsi);
            this.Name = "DIN_EN_1998_NA_DE_2020_WallData_EditControl";
            this.Controls.SetChildIndex(this.labelRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelRegExc_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcentricity, 0);
            this.Controls.SetChildIndex(this.labelBracingWalls, 0);
            this.Controls.SetChildIndex(this.checkedListBoxBracingWalls, 0);
            this.Controls.SetChildIndex(this.labelRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.labelRegExcMid_mm, 0);
            this.Controls.SetChildIndex(this.spinRegularExcMiddle, 0);
            this.Controls.SetChildIndex(this.simpleButtonInfoExc, 0);
            this.Controls.SetChildIndex(this.labelRegularExcFoot, 0);
            this.Controls.SetChildIndex(this.labelControlRegularExcFoot, 0);
            this.Controls.SetChildIndex(this.spinEditRegularExcFoot, 0);
            this.Controls.SetChildIndex(this.labelControlPsi, 0);
            this.Controls.SetChildIndex(this.spinEditPsi, 0);
            this.Controls.SetChildIndex(this.labelControlPsiUnit, 0);
            this.Controls.SetChildIndex(this.labelControlPlattenbreite, 0);
            this.Controls.SetChildIndex(this.spinEditPlattenbreite, 0);
            this.Controls.SetChildIndex(this.labelControlPlattenbreiteUnit, 0);
            this.Controls.SetChildIndex(this.labelControlFreieWandlaenge, 0);
            this.Controls.SetChildIndex(this.spinEditFreieWandlaenge, 0);
            this.Controls.SetChildIndex(this.labelControlFreieWandlaengeUnit, 0);
            this.Controls.SetChildIndex(this.simpleButtonPlattenbreiteInfo, 0);
            this.Controls.SetChildIndex(this.labelControlAuflagertiefe, 0);
            this.Controls.SetChildIndex(this.labelControlAuflagertiefeUnit, 0);
            this.Controls.SetChildIndex(this.spinEditAuflagertiefe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPsi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPlattenbreite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreieWandlaenge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
