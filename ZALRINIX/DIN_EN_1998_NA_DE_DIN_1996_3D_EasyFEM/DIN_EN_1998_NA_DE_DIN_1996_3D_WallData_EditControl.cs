/*
 * A WinForms user control that edits this norm's per-wall data for one or more selected walls. It
 * also sets up the bracing and eccentricity controls it inherits from its base editor. Assigning
 * CurWalls first makes sure each wall carries this norm's data, then loads the shared values into
 * the editors and shows or hides controls by material and by selection size. The change handlers
 * write edits back: support depth and the full-length flag go to every selected wall, while angle
 * and the d values go only to the single wall held in wallData. Loading an editor also raises its
 * handler, so showing a value and writing it back happen in the same pass.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{
    public class DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl
        : DIN_EN_1998_NA_DE_basics_WallData_EditControl
    {
        /// <summary>
        /// Set only while exactly one wall is selected; the text handlers write into it and do
        /// nothing while it is null.
        /// </summary>
        protected Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData wallData;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null here, which Dispose checks for.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlWallDimensioning;
        protected DevExpress.XtraEditors.SimpleButton simpleButtonInfoSlab;
        private DevExpress.XtraEditors.TextEdit textEditd2sWall;
        private DevExpress.XtraEditors.LabelControl labelControld2sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd1sWall;
        private DevExpress.XtraEditors.LabelControl labelControld1sSlab;
        private DevExpress.XtraEditors.TextEdit textEditd2Wall;
        private DevExpress.XtraEditors.LabelControl labelControld2Slab;
        private DevExpress.XtraEditors.TextEdit textEditd1Wall;
        private DevExpress.XtraEditors.LabelControl labelControld1Slab;
        private DevExpress.XtraEditors.LabelControl labelControlAngleSlab;
        private DevExpress.XtraEditors.TextEdit textEditAngleWall;
        public DevExpress.XtraEditors.SpinEdit spinEditAuflagertiefe;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefeUnit;
        public DevExpress.XtraEditors.LabelControl labelControlAuflagertiefe;
        /// <summary>
        /// Uses three states, where indeterminate stands for selected walls that disagree on the
        /// flag.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditUseFullWallLength;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that every child control exists when scaling is
            // applied.
            Global.SetScale(this);
        }

        /// <summary>
        /// Only the setter adds behaviour; the getter passes the base list through unchanged.
        /// </summary>
        public override List<Wall> CurWalls
        {
            set
            {
                // The distinct values across all selected walls are collected so one shared value
                // can be shown; with more than one distinct value the editor shows an empty or
                // mixed state instead.
                List<int> auflagerTiefenList = new List<int>();
                // Like the depth list, this keeps each distinct value once, so its Count tells
                // whether all selected walls agree.
                List<bool> UseFullWallLengthList = new List<bool>();
                bool mauerwerkKomplett = true;
                foreach (Wall wall in value)
                {
                    // Walls without data of this norm get a fresh default instance here, so every
                    // later cast of NormVals to this type in the setter and the change handlers
                    // holds; the selected walls are changed just by being shown.
                    if (wall.NormVals == null ||
                        !(wall.NormVals is Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData))
                        wall.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();

                    // For example, three walls with depths 60, 60 and 80 give the list {60, 80},
                    // whose Count of 2 leaves the depth editor empty.
                    if (!auflagerTiefenList.Contains(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).AuflagerTiefe))
                        auflagerTiefenList.Add(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).AuflagerTiefe);

                    if (!UseFullWallLengthList.Contains(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).UseFullWallLength))
                        UseFullWallLengthList.Add(((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).UseFullWallLength);


                    // Support depth is offered only when every selected wall is masonry; a single
                    // other material hides it. An empty selection counts as all masonry.
                    mauerwerkKomplett = mauerwerkKomplett &&
                        ((wall.Material is MaterialCommonMasonry) ||
                        (wall.Material is MaterialCommonMasonryDIN_EN));
                }
                // The base setter runs after the data is ensured, so the base control and curWalls
                // see walls that already hold this norm's data.
                base.CurWalls = value;

                // Setting the editor raises its change handler, which writes the value back to
                // every wall; with one distinct value that rewrites what is already stored, and
                // null is skipped by the handler so mixed walls keep their own depths.
                if (auflagerTiefenList.Count == 1)
                    spinEditAuflagertiefe.EditValue = auflagerTiefenList[0];
                else
                    spinEditAuflagertiefe.EditValue = null;

                // The indeterminate state marks differing values; a Checked change still fires the
                // handler, so when all walls agree the same value is written back to each of them.
                if (UseFullWallLengthList.Count == 1) 
                    checkEditUseFullWallLength.Checked = UseFullWallLengthList[0];
                else
                    checkEditUseFullWallLength.CheckState = System.Windows.Forms.CheckState.Indeterminate;

                // Example: a masonry wall selected together with a concrete wall sets
                // mauerwerkKomplett to false, so all three depth controls are hidden.
                if (!mauerwerkKomplett)
                {
                    labelControlAuflagertiefe.Visible = false;
                    labelControlAuflagertiefeUnit.Visible = false;
                    spinEditAuflagertiefe.Visible = false;
                }
                else
                {
                    labelControlAuflagertiefe.Visible = true;
                    labelControlAuflagertiefeUnit.Visible = true;
                    spinEditAuflagertiefe.Visible = true;
                }

                // With exactly one wall the per-wall fields are filled from its data and edits
                // write back to it; with several walls the group is disabled and hidden so no
                // single wall's values are shown for all.
                if (curWalls.Count == 1)
                {
                    if (curWalls[0].Material is MaterialWallConcreteArbitrary)
                        groupControlWallDimensioning.Visible = false;
                    else
                        groupControlWallDimensioning.Visible = false;
                    // Enabled is restored here because a previous multi-wall selection turns the
                    // group off.
                    groupControlWallDimensioning.Enabled = true;

                    // Any exception while filling stops the remaining boxes from being filled and
                    // is dropped without a message.
                    try
                    {
                        // Only one wall is here, so wallData ends up pointing at that wall's data,
                        // which the text handlers write into. Filling the text boxes raises those
                        // handlers, which parse the shown text straight back.
                        foreach (Wall wall in curWalls)
                        {
                            // The text handlers hold no reference to curWalls, so this field must
                            // be set before the boxes are filled, or their handlers would write
                            // into the previous wall's data.
                            wallData = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals;
                            // ToString and the handlers' Convert calls both use the current
                            // culture, so the text round-trips; for example, 12.5 shows as "12,5"
                            // under a German culture and parses back to 12.5.
                            textEditAngleWall.Text = wallData.Angle.ToString();
                            textEditd1Wall.Text = wallData.D1.ToString();
                            textEditd1sWall.Text = wallData.D1s.ToString();
                            textEditd2Wall.Text = wallData.D2.ToString();
                            textEditd2sWall.Text = wallData.D2s.ToString();
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                else //nicht editierbar -> ausblenden
                {
                    // Setting Enabled to false keeps the text boxes from taking input even if the
                    // group is made visible elsewhere.
                    groupControlWallDimensioning.Enabled = false;
                    groupControlWallDimensioning.Visible = false;
                }
            }
            get
            {
                return base.CurWalls;
            }
        }

        /// <summary>
        /// Angle is parsed as a double, while the four d fields are parsed as whole numbers.
        /// </summary>
        private void textEditAngleWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that does not parse as a number is dropped by the empty catch, so the
                // stored value keeps its last valid state while the box shows the invalid text.
                if (wallData != null)
                    wallData.Angle = Convert.ToDouble(textEditAngleWall.Text);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Convert.ToInt32 rejects text such as "12.5" or an empty box with a FormatException, so
        /// clearing the box leaves D1 at its last whole-number value.
        /// </summary>
        private void textEditd1Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                    wallData.D1 = Convert.ToInt32(textEditd1Wall.Text);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Follows the same parse-and-keep rule as the D1 handler, applied to D1s.
        /// </summary>
        private void textEditd1sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                    wallData.D1s = Convert.ToInt32(textEditd1sWall.Text);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Follows the same rule for D2: only whole-number text reaches the stored value.
        /// </summary>
        private void textEditd2Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                    wallData.D2 = Convert.ToInt32(textEditd2Wall.Text);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Follows the same rule for D2s: whole-number text is stored, and anything else is
        /// dropped.
        /// </summary>
        private void textEditd2sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                    wallData.D2s = Convert.ToInt32(textEditd2sWall.Text);
            }
            catch (Exception)
            {

            }
        }

        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unlike the text handlers, this writes to every selected wall, so one edit sets the same
        /// depth on the whole selection.
        /// </summary>
        private void spinEditAuflagertiefe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null edit value means the walls differ; nothing is written then, so each wall
                // keeps its own depth. The spin editor limits input to whole numbers from 50 to
                // 100.
                if (curWalls != null && spinEditAuflagertiefe.EditValue != null)
                    foreach (Wall wall in curWalls)
                        ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).AuflagerTiefe = Convert.ToInt32(spinEditAuflagertiefe.Value);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This also fires while the CurWalls setter loads the box, so the value shown is written
        /// to all selected walls at that moment.
        /// </summary>
        private void checkEditUseFullWallLength_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checked is false for the indeterminate state, so nothing is written then and
                // each selected wall keeps its own value.
                if (curWalls != null && checkEditUseFullWallLength.CheckState != System.Windows.Forms.CheckState.Indeterminate)
                    foreach (Wall wall in curWalls)
                        ((Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)wall.NormVals).UseFullWallLength = checkEditUseFullWallLength.Checked;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Releases designer components before the base control disposes its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization, and
            // the base class then disposes its own.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this class's controls and applies localized resources to them and to the
        /// inherited controls, all inside BeginInit/EndInit and SuspendLayout brackets so that
        /// layout runs once at the end. Each SetChildIndex call moves a control to position 0, so
        /// the last one called, the full-length check box, ends up on top of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl));
            this.groupControlWallDimensioning = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonInfoSlab = new DevExpress.XtraEditors.SimpleButton();
            this.textEditd2sWall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1sWall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1sSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd2Wall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld2Slab = new DevExpress.XtraEditors.LabelControl();
            this.textEditd1Wall = new DevExpress.XtraEditors.TextEdit();
            this.labelControld1Slab = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAngleSlab = new DevExpress.XtraEditors.LabelControl();
            this.textEditAngleWall = new DevExpress.XtraEditors.TextEdit();
            this.spinEditAuflagertiefe = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlAuflagertiefeUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAuflagertiefe = new DevExpress.XtraEditors.LabelControl();
            this.checkEditUseFullWallLength = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallDimensioning)).BeginInit();
            this.groupControlWallDimensioning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Wall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Wall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleWall.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseFullWallLength.Properties)).BeginInit();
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
            resources.ApplyResources(this.simpleButtonInfoExc, "simpleButtonInfoExc");
            this.simpleButtonInfoExc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoExc.ImageOptions.Image")));
            this.simpleButtonInfoExc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            // 
            // groupControlWallDimensioning
            // 
            resources.ApplyResources(this.groupControlWallDimensioning, "groupControlWallDimensioning");
            this.groupControlWallDimensioning.Controls.Add(this.simpleButtonInfoSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd2sWall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld2sSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd1sWall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld1sSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd2Wall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld2Slab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditd1Wall);
            this.groupControlWallDimensioning.Controls.Add(this.labelControld1Slab);
            this.groupControlWallDimensioning.Controls.Add(this.labelControlAngleSlab);
            this.groupControlWallDimensioning.Controls.Add(this.textEditAngleWall);
            this.groupControlWallDimensioning.Name = "groupControlWallDimensioning";
            // 
            // simpleButtonInfoSlab
            // 
            resources.ApplyResources(this.simpleButtonInfoSlab, "simpleButtonInfoSlab");
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoSlab.ImageOptions.Image")));
            this.simpleButtonInfoSlab.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // textEditd2sWall
            // 
            resources.ApplyResources(this.textEditd2sWall, "textEditd2sWall");
            this.textEditd2sWall.Name = "textEditd2sWall";
            this.textEditd2sWall.EditValueChanged += new System.EventHandler(this.textEditd2sWall_EditValueChanged);
            // 
            // labelControld2sSlab
            // 
            resources.ApplyResources(this.labelControld2sSlab, "labelControld2sSlab");
            this.labelControld2sSlab.Name = "labelControld2sSlab";
            // 
            // textEditd1sWall
            // 
            resources.ApplyResources(this.textEditd1sWall, "textEditd1sWall");
            this.textEditd1sWall.Name = "textEditd1sWall";
            this.textEditd1sWall.EditValueChanged += new System.EventHandler(this.textEditd1sWall_EditValueChanged);
            // 
            // labelControld1sSlab
            // 
            resources.ApplyResources(this.labelControld1sSlab, "labelControld1sSlab");
            this.labelControld1sSlab.Name = "labelControld1sSlab";
            // 
            // textEditd2Wall
            // 
            resources.ApplyResources(this.textEditd2Wall, "textEditd2Wall");
            this.textEditd2Wall.Name = "textEditd2Wall";
            this.textEditd2Wall.EditValueChanged += new System.EventHandler(this.textEditd2Wall_EditValueChanged);
            // 
            // labelControld2Slab
            // 
            resources.ApplyResources(this.labelControld2Slab, "labelControld2Slab");
            this.labelControld2Slab.Name = "labelControld2Slab";
            // 
            // textEditd1Wall
            // 
            resources.ApplyResources(this.textEditd1Wall, "textEditd1Wall");
            this.textEditd1Wall.Name = "textEditd1Wall";
            this.textEditd1Wall.EditValueChanged += new System.EventHandler(this.textEditd1Wall_EditValueChanged);
            // 
            // labelControld1Slab
            // 
            resources.ApplyResources(this.labelControld1Slab, "labelControld1Slab");
            this.labelControld1Slab.Name = "labelControld1Slab";
            // 
            // labelControlAngleSlab
            // 
            resources.ApplyResources(this.labelControlAngleSlab, "labelControlAngleSlab");
            this.labelControlAngleSlab.Name = "labelControlAngleSlab";
            // 
            // textEditAngleWall
            // 
            resources.ApplyResources(this.textEditAngleWall, "textEditAngleWall");
            this.textEditAngleWall.Name = "textEditAngleWall";
            this.textEditAngleWall.EditValueChanged += new System.EventHandler(this.textEditAngleWall_EditValueChanged);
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
            // checkEditUseFullWallLength
            // 
            resources.ApplyResources(this.checkEditUseFullWallLength, "checkEditUseFullWallLength");
            this.checkEditUseFullWallLength.Name = "checkEditUseFullWallLength";
            this.checkEditUseFullWallLength.Properties.Caption = resources.GetString("checkEditUseFullWallLength.Properties.Caption");
            this.checkEditUseFullWallLength.Properties.DisplayValueChecked = resources.GetString("checkEditUseFullWallLength.Properties.DisplayValueChecked");
            this.checkEditUseFullWallLength.Properties.DisplayValueGrayed = resources.GetString("checkEditUseFullWallLength.Properties.DisplayValueGrayed");
            this.checkEditUseFullWallLength.Properties.DisplayValueUnchecked = resources.GetString("checkEditUseFullWallLength.Properties.DisplayValueUnchecked");
            this.checkEditUseFullWallLength.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEditUseFullWallLength.Properties.GlyphVerticalAlignment")));
            this.checkEditUseFullWallLength.CheckedChanged += new System.EventHandler(this.checkEditUseFullWallLength_CheckedChanged);
            // 
            // DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEditUseFullWallLength);
            this.Controls.Add(this.spinEditAuflagertiefe);
            this.Controls.Add(this.labelControlAuflagertiefeUnit);
            this.Controls.Add(this.labelControlAuflagertiefe);
            this.Controls.Add(this.groupControlWallDimensioning);
            this.Name = "DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl";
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
            this.Controls.SetChildIndex(this.groupControlWallDimensioning, 0);
            this.Controls.SetChildIndex(this.labelControlAuflagertiefe, 0);
            this.Controls.SetChildIndex(this.labelControlAuflagertiefeUnit, 0);
            this.Controls.SetChildIndex(this.spinEditAuflagertiefe, 0);
            this.Controls.SetChildIndex(this.checkEditUseFullWallLength, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlWallDimensioning)).EndInit();
            this.groupControlWallDimensioning.ResumeLayout(false);
            this.groupControlWallDimensioning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2sWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1sWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd2Wall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditd1Wall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAngleWall.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAuflagertiefe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseFullWallLength.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
