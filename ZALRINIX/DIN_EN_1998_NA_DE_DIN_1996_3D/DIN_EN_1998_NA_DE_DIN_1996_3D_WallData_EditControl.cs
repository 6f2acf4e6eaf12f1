/*
 * Edits the normative wall data of the currently selected walls, on top of the inherited base wall
 * editor. Assigning CurWalls first gives every wall a DIN_EN_1998_NA_DE_DIN_1996_3D_WallData
 * object. It then loads the shared support depth into the spin edit and shows that editor only for
 * all-masonry selections. For a single wall it copies that wall's dimension values into the text
 * boxes. The change handlers write edited values back: the spin edit to every selected wall, the
 * text boxes to the data object cached in wallData, which stays null until a single-wall selection
 * has been loaded.
 */
using System;
using Building_DIN_EN_1998_NA_DE_DIN_1996_3D;

namespace ZALRINIX
{
	public class DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl : DIN_EN_1998_NA_DE_basics_WallData_EditControl
    {
        /// <summary>
        /// NormVals of the wall loaded in the single-wall branch of the CurWalls setter; the
        /// text-box handlers write into this object and do nothing while it is null.
        /// </summary>
        protected DIN_EN_1998_NA_DE_DIN_1996_3D_WallData wallData;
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
        /// Global.SetScale is called only after InitializeComponent has created the controls.
        /// </summary>
        public DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Global.SetScale(this);
		}

        public override System.Collections.Generic.List<Wall> CurWalls
		{
			get
			{
				return base.CurWalls;
            }
			// Reads the new selection before handing it to the base class, then sets editor values
			// and visibility from it.
			set
			{
                var auflagerTiefen = new System.Collections.Generic.List<int>();
				Boolean allWallAreMason = true;
				foreach (Wall curWall in value)
				{
					// Missing or foreign NormVals are replaced by fresh default data, discarding
					// the old object; the casts below and in the spin edit handler depend on this
					// replacement.
					if ((curWall.NormVals == null) || !(curWall.NormVals is DIN_EN_1998_NA_DE_DIN_1996_3D_WallData))
					{
						curWall.NormVals = new DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
					}
					// Collects distinct support depths, e.g. walls with 50, 50 and 75 give {50,
					// 75}.
					if (!auflagerTiefen.Contains(((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)curWall.NormVals).AuflagerTiefe))
					{
						auflagerTiefen.Add(((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)curWall.NormVals).AuflagerTiefe);
					}
					// A single non-masonry wall clears the flag; an empty selection leaves it
					// true.
					allWallAreMason &= (curWall.Material is MaterialCommonMasonry) ||
									   (curWall.Material is MaterialCommonMasonryDIN_EN);
                }
                base.CurWalls = value;

				// Only a value shared by all walls is shown. Mixed or empty selections get null,
				// which the spin edit handler's guard skips, so differing wall values are not
				// overwritten.
				if (1 == auflagerTiefen.Count)
				{
					this.spinEditAuflagertiefe.EditValue = auflagerTiefen[0];
				}
				else
				{
					this.spinEditAuflagertiefe.EditValue = null;
                }

				if (!allWallAreMason)
				{
					this.labelControlAuflagertiefe.Visible = false;
					this.labelControlAuflagertiefeUnit.Visible = false;
                    this.spinEditAuflagertiefe.Visible = false;
				}
				else
				{
                    this.labelControlAuflagertiefe.Visible = true;
                    this.labelControlAuflagertiefeUnit.Visible = true;
                    this.spinEditAuflagertiefe.Visible = true;
                }

                // The dimension fields are loaded only for exactly one wall; the loop below
                // therefore runs once and caches that wall's data in wallData.
                if (curWalls.Count == 1)
				{
                    if (curWalls[0].Material is MaterialWallConcreteArbitrary)
                    {
                        this.groupControlWallDimensioning.Visible = false;
                    }
                    else
                    {
                        this.groupControlWallDimensioning.Visible = false;
                    }
                    this.groupControlWallDimensioning.Enabled = true;
                    try
                    {
                        foreach (Wall curWall in this.curWalls)
                        {
                            wallData = (DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)curWall.NormVals;
                            this.textEditAngleWall.Text = wallData.Angle.ToString();
                            this.textEditd1Wall.Text = wallData.D1.ToString();
                            this.textEditd1sWall.Text = wallData.D1s.ToString();
                            this.textEditd2Wall.Text = wallData.D2.ToString();
                            this.textEditd2sWall.Text = wallData.D2s.ToString();
                        }

                    }
                    catch (Exception)
                    {
                         
                    }
				}
				else
				{
					this.groupControlWallDimensioning.Enabled = false;
					this.groupControlWallDimensioning.Visible = false;
                }
			}
		}


        private void textEditAngleWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                {
                    wallData.Angle = Convert.ToDouble(this.textEditAngleWall.Text);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Non-integer text such as "12.5" makes Convert.ToInt32 throw, which is caught, so D1
        /// keeps its previous value; the three handlers below behave the same for their fields.
        /// </summary>
        private void textEditd1Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                {
                    wallData.D1 = Convert.ToInt32(this.textEditd1Wall.Text);
                }
            }
            catch (Exception)
            {

            }
        }

        private void textEditd1sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                {
                    wallData.D1s = Convert.ToInt32(this.textEditd1sWall.Text);
                }
            }
            catch (Exception)
            {

            }
        }

        private void textEditd2Wall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                {
                    wallData.D2 = Convert.ToInt32(this.textEditd2Wall.Text);
                }
            }
            catch (Exception)
            {

            }
        }

        private void textEditd2sWall_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (wallData != null)
                {
                    wallData.D2s = Convert.ToInt32(this.textEditd2sWall.Text);
                }
            }
            catch (Exception)
            {

            }
        }

        private void simpleButtonInfoSlab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the spin value to every selected wall, not just one, so a multi-wall selection
        /// gets a common support depth once the user picks a value.
        /// </summary>
        private void spinEditAuflagertiefe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((curWalls != null) && (null != this.spinEditAuflagertiefe.EditValue))
                {
                    foreach (Wall curWall in this.curWalls)
                    {
                        ((DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)curWall.NormVals).AuflagerTiefe = Convert.ToInt32(this.spinEditAuflagertiefe.Value);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Releases designer components before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Besides building the new group box and support-depth editor, this moves and masks
		/// inherited base controls. SetChildIndex(…, 0) brings each control to the front in turn,
		/// so the last one handled, spinEditAuflagertiefe, ends on top.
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
            ((System.ComponentModel.ISupportInitialize)this.checkedListBoxBracingWalls).BeginInit();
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
            this.SuspendLayout();
            // 
            // checkedListBoxBracingWalls
            // 
            this.checkedListBoxBracingWalls.Size = new System.Drawing.Size(84, 176);
            // 
            // spinRegularExcMiddle
            // 
            this.spinRegularExcMiddle.Location = new System.Drawing.Point(129, 77);
            this.spinRegularExcMiddle.Properties.Mask.EditMask = "N00";
            // 
            // labelRegExcMid_mm
            // 
            this.labelRegExcMid_mm.Location = new System.Drawing.Point(216, 80);
            // 
            // labelRegularExcMiddle
            // 
            this.labelRegularExcMiddle.Location = new System.Drawing.Point(8, 72);
            // 
            // spinRegularExcentricity
            // 
            this.spinRegularExcentricity.Location = new System.Drawing.Point(129, 45);
            this.spinRegularExcentricity.Properties.Mask.EditMask = "N00";
            // 
            // labelRegExc_mm
            // 
            this.labelRegExc_mm.Location = new System.Drawing.Point(216, 48);
            // 
            // labelRegularExcentricity
            // 
            this.labelRegularExcentricity.Location = new System.Drawing.Point(8, 40);
            // 
            // spinEditRegularExcFoot
            // 
            this.spinEditRegularExcFoot.Location = new System.Drawing.Point(129, 109);
            this.spinEditRegularExcFoot.Properties.Mask.EditMask = "N00";
            // 
            // labelControlRegularExcFoot
            // 
            this.labelControlRegularExcFoot.Location = new System.Drawing.Point(216, 112);
            // 
            // labelRegularExcFoot
            // 
            this.labelRegularExcFoot.Location = new System.Drawing.Point(8, 106);
            // 
            // simpleButtonInfoExc
            // 
            this.simpleButtonInfoExc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoExc.ImageOptions.Image")));
            this.simpleButtonInfoExc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoExc.Location = new System.Drawing.Point(99, 138);
            // 
            // groupControlWallDimensioning
            // 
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
            this.groupControlWallDimensioning.Location = new System.Drawing.Point(375, 3);
            this.groupControlWallDimensioning.Name = "groupControlWallDimensioning";
            this.groupControlWallDimensioning.Size = new System.Drawing.Size(212, 196);
            this.groupControlWallDimensioning.TabIndex = 23;
            this.groupControlWallDimensioning.Text = "Bemessung";
            this.groupControlWallDimensioning.Visible = false;
            // 
            // simpleButtonInfoSlab
            // 
            this.simpleButtonInfoSlab.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoSlab.ImageOptions.Image = global::ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.simpleButtonInfoSlab.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonInfoSlab.Location = new System.Drawing.Point(80, 165);
            this.simpleButtonInfoSlab.Name = "simpleButtonInfoSlab";
            this.simpleButtonInfoSlab.Size = new System.Drawing.Size(23, 21);
            this.simpleButtonInfoSlab.TabIndex = 18;
            this.simpleButtonInfoSlab.Click += new System.EventHandler(this.simpleButtonInfoSlab_Click);
            // 
            // textEditd2sWall
            // 
            this.textEditd2sWall.Location = new System.Drawing.Point(107, 132);
            this.textEditd2sWall.Name = "textEditd2sWall";
            this.textEditd2sWall.Size = new System.Drawing.Size(74, 20);
            this.textEditd2sWall.TabIndex = 17;
            this.textEditd2sWall.EditValueChanged += new System.EventHandler(this.textEditd2sWall_EditValueChanged);
            // 
            // labelControld2sSlab
            // 
            this.labelControld2sSlab.Location = new System.Drawing.Point(107, 113);
            this.labelControld2sSlab.Name = "labelControld2sSlab";
            this.labelControld2sSlab.Size = new System.Drawing.Size(53, 13);
            this.labelControld2sSlab.TabIndex = 16;
            this.labelControld2sSlab.Text = "d2,2 [mm]:";
            // 
            // textEditd1sWall
            // 
            this.textEditd1sWall.Location = new System.Drawing.Point(5, 132);
            this.textEditd1sWall.Name = "textEditd1sWall";
            this.textEditd1sWall.Size = new System.Drawing.Size(74, 20);
            this.textEditd1sWall.TabIndex = 15;
            this.textEditd1sWall.EditValueChanged += new System.EventHandler(this.textEditd1sWall_EditValueChanged);
            // 
            // labelControld1sSlab
            // 
            this.labelControld1sSlab.Location = new System.Drawing.Point(5, 113);
            this.labelControld1sSlab.Name = "labelControld1sSlab";
            this.labelControld1sSlab.Size = new System.Drawing.Size(53, 13);
            this.labelControld1sSlab.TabIndex = 14;
            this.labelControld1sSlab.Text = "d1,2 [mm]:";
            // 
            // textEditd2Wall
            // 
            this.textEditd2Wall.Location = new System.Drawing.Point(107, 87);
            this.textEditd2Wall.Name = "textEditd2Wall";
            this.textEditd2Wall.Size = new System.Drawing.Size(74, 20);
            this.textEditd2Wall.TabIndex = 13;
            this.textEditd2Wall.EditValueChanged += new System.EventHandler(this.textEditd2Wall_EditValueChanged);
            // 
            // labelControld2Slab
            // 
            this.labelControld2Slab.Location = new System.Drawing.Point(107, 68);
            this.labelControld2Slab.Name = "labelControld2Slab";
            this.labelControld2Slab.Size = new System.Drawing.Size(53, 13);
            this.labelControld2Slab.TabIndex = 12;
            this.labelControld2Slab.Text = "d2,1 [mm]:";
            // 
            // textEditd1Wall
            // 
            this.textEditd1Wall.Location = new System.Drawing.Point(5, 87);
            this.textEditd1Wall.Name = "textEditd1Wall";
            this.textEditd1Wall.Size = new System.Drawing.Size(74, 20);
            this.textEditd1Wall.TabIndex = 11;
            this.textEditd1Wall.EditValueChanged += new System.EventHandler(this.textEditd1Wall_EditValueChanged);
            // 
            // labelControld1Slab
            // 
            this.labelControld1Slab.Location = new System.Drawing.Point(5, 68);
            this.labelControld1Slab.Name = "labelControld1Slab";
            this.labelControld1Slab.Size = new System.Drawing.Size(53, 13);
            this.labelControld1Slab.TabIndex = 10;
            this.labelControld1Slab.Text = "d1,1 [mm]:";
            // 
            // labelControlAngleSlab
            // 
            this.labelControlAngleSlab.Location = new System.Drawing.Point(5, 23);
            this.labelControlAngleSlab.Name = "labelControlAngleSlab";
            this.labelControlAngleSlab.Size = new System.Drawing.Size(179, 13);
            this.labelControlAngleSlab.TabIndex = 2;
            this.labelControlAngleSlab.Text = "Winkel Alpha der 1. Bewehrungsr. [°]";
            this.labelControlAngleSlab.Visible = false;
            // 
            // textEditAngleWall
            // 
            this.textEditAngleWall.Location = new System.Drawing.Point(5, 42);
            this.textEditAngleWall.Name = "textEditAngleWall";
            this.textEditAngleWall.Size = new System.Drawing.Size(74, 20);
            this.textEditAngleWall.TabIndex = 3;
            this.textEditAngleWall.Visible = false;
            this.textEditAngleWall.EditValueChanged += new System.EventHandler(this.textEditAngleWall_EditValueChanged);
            // 
            // spinEditAuflagertiefe
            // 
            this.spinEditAuflagertiefe.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinEditAuflagertiefe.Location = new System.Drawing.Point(129, 14);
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
            this.spinEditAuflagertiefe.Size = new System.Drawing.Size(81, 20);
            this.spinEditAuflagertiefe.TabIndex = 38;
            this.spinEditAuflagertiefe.EditValueChanged += new System.EventHandler(this.spinEditAuflagertiefe_EditValueChanged);
            // 
            // labelControlAuflagertiefeUnit
            // 
            this.labelControlAuflagertiefeUnit.Location = new System.Drawing.Point(216, 17);
            this.labelControlAuflagertiefeUnit.Name = "labelControlAuflagertiefeUnit";
            this.labelControlAuflagertiefeUnit.Size = new System.Drawing.Size(11, 13);
            this.labelControlAuflagertiefeUnit.TabIndex = 37;
            this.labelControlAuflagertiefeUnit.Text = "%";
            // 
            // labelControlAuflagertiefe
            // 
            this.labelControlAuflagertiefe.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.UseBounds;
            this.labelControlAuflagertiefe.Location = new System.Drawing.Point(8, 8);
            this.labelControlAuflagertiefe.Name = "labelControlAuflagertiefe";
            this.labelControlAuflagertiefe.Size = new System.Drawing.Size(115, 26);
            this.labelControlAuflagertiefe.TabIndex = 36;
            this.labelControlAuflagertiefe.Text = "Bezogene Auflagertiefe a/t:";
            // 
            // DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditAuflagertiefe);
            this.Controls.Add(this.labelControlAuflagertiefeUnit);
            this.Controls.Add(this.labelControlAuflagertiefe);
            this.Controls.Add(this.groupControlWallDimensioning);
            this.Name = "DIN_EN_1998_NA_DE_DIN_1996_3D_WallData_EditControl";
            this.Size = new System.Drawing.Size(591, 205);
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
            ((System.ComponentModel.ISupportInitialize)this.checkedListBoxBracingWalls).EndInit();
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
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
