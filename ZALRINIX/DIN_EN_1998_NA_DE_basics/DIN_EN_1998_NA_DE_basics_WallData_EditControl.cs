/*
 * Shows and edits, for the walls currently selected, three whole-number eccentricity values and a
 * list of bracing walls, using DevExpress editors. Setting building fills the bracing checklist
 * with every wall of the current floor. Setting CurWalls then merges the selected walls' values,
 * shows a value only where all walls agree, shows or hides editors by material and the isSE flag,
 * and ticks the bracing walls of a single selected wall. The edit handlers write values back to
 * every selected wall. ReactToWallDel renumbers stored bracing references after a wall is deleted,
 * and allDataToolTip renders the same data as text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX{

  /// <summary>
  /// Stellt die Anzeige und Bearbeitung der Wanddaten für Schubwände-Daten dar.
  /// </summary>
  public class DIN_EN_1998_NA_DE_basics_WallData_EditControl : NormWallData_EditControl_Base
  {
        /// <summary>
        /// When true, the middle and foot eccentricity editors and their labels are hidden, both in
        /// the constructor and again each time CurWalls is set.
        /// </summary>
        protected bool isSE;
        /// <summary>
        /// Set only while CurWalls ticks checklist items itself, so that
        /// checkedListBoxBracingWalls_ItemCheck does not add the same bracing references to the
        /// model a second time.
        /// </summary>
        protected bool internalUpdate;
        #region Designer generated code
        /// <summary>
        /// Designer container for components; Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ){
            if( disposing && (components != null) ){
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Designer generated code
        protected CheckedListBoxControl checkedListBoxBracingWalls;
        protected LabelControl labelBracingWalls;
        public SpinEdit spinRegularExcentricity;
        public LabelControl labelRegExcMid_mm;
        public LabelControl labelRegularExcMiddle;
        public SpinEdit spinRegularExcMiddle;
        public LabelControl labelRegExc_mm;
        public LabelControl labelRegularExcentricity;
        public SimpleButton simpleButtonInfoExc;
        public SpinEdit spinEditRegularExcFoot;
        public LabelControl labelControlRegularExcFoot;
        public LabelControl labelRegularExcFoot;
        /// <summary>
        /// Creates every editor and label, loads their layout, texts, masks and image from the
        /// resource file, and wires the four change and click handlers; the BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs delay layout until all properties are set.
        /// </summary>
        private void InitializeComponent(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DIN_EN_1998_NA_DE_basics_WallData_EditControl));
            this.spinRegularExcMiddle = new DevExpress.XtraEditors.SpinEdit();
            this.labelRegExcMid_mm = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcMiddle = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxBracingWalls = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.labelBracingWalls = new DevExpress.XtraEditors.LabelControl();
            this.spinRegularExcentricity = new DevExpress.XtraEditors.SpinEdit();
            this.labelRegExc_mm = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcentricity = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonInfoExc = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditRegularExcFoot = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRegularExcFoot = new DevExpress.XtraEditors.LabelControl();
            this.labelRegularExcFoot = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinRegularExcMiddle
            // 
            resources.ApplyResources(this.spinRegularExcMiddle, "spinRegularExcMiddle");
            this.spinRegularExcMiddle.Name = "spinRegularExcMiddle";
            this.spinRegularExcMiddle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRegularExcMiddle.Properties.IsFloatValue = false;
            this.spinRegularExcMiddle.Properties.Mask.EditMask = resources.GetString("spinRegularExcMiddle.Properties.Mask.EditMask");
            this.spinRegularExcMiddle.EditValueChanged += new System.EventHandler(this.spinRegularExcMiddle_EditValueChanged);
            // 
            // labelRegExcMid_mm
            // 
            resources.ApplyResources(this.labelRegExcMid_mm, "labelRegExcMid_mm");
            this.labelRegExcMid_mm.Name = "labelRegExcMid_mm";
            // 
            // labelRegularExcMiddle
            // 
            resources.ApplyResources(this.labelRegularExcMiddle, "labelRegularExcMiddle");
            this.labelRegularExcMiddle.Name = "labelRegularExcMiddle";
            // 
            // checkedListBoxBracingWalls
            // 
            resources.ApplyResources(this.checkedListBoxBracingWalls, "checkedListBoxBracingWalls");
            this.checkedListBoxBracingWalls.Name = "checkedListBoxBracingWalls";
            this.checkedListBoxBracingWalls.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxBracingWalls_ItemCheck);
            // 
            // labelBracingWalls
            // 
            resources.ApplyResources(this.labelBracingWalls, "labelBracingWalls");
            this.labelBracingWalls.Name = "labelBracingWalls";
            // 
            // spinRegularExcentricity
            // 
            resources.ApplyResources(this.spinRegularExcentricity, "spinRegularExcentricity");
            this.spinRegularExcentricity.Name = "spinRegularExcentricity";
            this.spinRegularExcentricity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRegularExcentricity.Properties.IsFloatValue = false;
            this.spinRegularExcentricity.Properties.Mask.EditMask = resources.GetString("spinRegularExcentricity.Properties.Mask.EditMask");
            this.spinRegularExcentricity.EditValueChanged += new System.EventHandler(this.spinRegularExcentricity_EditValueChanged);
            // 
            // labelRegExc_mm
            // 
            resources.ApplyResources(this.labelRegExc_mm, "labelRegExc_mm");
            this.labelRegExc_mm.Name = "labelRegExc_mm";
            // 
            // labelRegularExcentricity
            // 
            resources.ApplyResources(this.labelRegularExcentricity, "labelRegularExcentricity");
            this.labelRegularExcentricity.Name = "labelRegularExcentricity";
            // 
            // simpleButtonInfoExc
            // 
            resources.ApplyResources(this.simpleButtonInfoExc, "simpleButtonInfoExc");
            this.simpleButtonInfoExc.Cursor = System.Windows.Forms.Cursors.Help;
            this.simpleButtonInfoExc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonInfoExc.ImageOptions.Image")));
            this.simpleButtonInfoExc.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.simpleButtonInfoExc.Name = "simpleButtonInfoExc";
            this.simpleButtonInfoExc.Click += new System.EventHandler(this.simpleButtonInfoExc_Click);
            // 
            // spinEditRegularExcFoot
            // 
            resources.ApplyResources(this.spinEditRegularExcFoot, "spinEditRegularExcFoot");
            this.spinEditRegularExcFoot.Name = "spinEditRegularExcFoot";
            this.spinEditRegularExcFoot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRegularExcFoot.Properties.IsFloatValue = false;
            this.spinEditRegularExcFoot.Properties.Mask.EditMask = resources.GetString("spinEditRegularExcFoot.Properties.Mask.EditMask");
            this.spinEditRegularExcFoot.EditValueChanged += new System.EventHandler(this.spinEditRegularExcFoot_EditValueChanged);
            // 
            // labelControlRegularExcFoot
            // 
            resources.ApplyResources(this.labelControlRegularExcFoot, "labelControlRegularExcFoot");
            this.labelControlRegularExcFoot.Name = "labelControlRegularExcFoot";
            // 
            // labelRegularExcFoot
            // 
            resources.ApplyResources(this.labelRegularExcFoot, "labelRegularExcFoot");
            this.labelRegularExcFoot.Name = "labelRegularExcFoot";
            // 
            // DIN_EN_1998_NA_DE_basics_WallData_EditControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.spinEditRegularExcFoot);
            this.Controls.Add(this.labelControlRegularExcFoot);
            this.Controls.Add(this.labelRegularExcFoot);
            this.Controls.Add(this.simpleButtonInfoExc);
            this.Controls.Add(this.spinRegularExcMiddle);
            this.Controls.Add(this.labelRegExcMid_mm);
            this.Controls.Add(this.labelRegularExcMiddle);
            this.Controls.Add(this.checkedListBoxBracingWalls);
            this.Controls.Add(this.labelBracingWalls);
            this.Controls.Add(this.spinRegularExcentricity);
            this.Controls.Add(this.labelRegExc_mm);
            this.Controls.Add(this.labelRegularExcentricity);
            this.Name = "DIN_EN_1998_NA_DE_basics_WallData_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcMiddle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxBracingWalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRegularExcentricity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRegularExcFoot.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    /// <summary>
    /// Leaves isSE false, so every editor keeps the visibility the designer gave it.
    /// </summary>
    public DIN_EN_1998_NA_DE_basics_WallData_EditControl(){
            InitializeComponent();
            Global.SetScale(this);
        }

    /// <summary>
    /// Same as the default constructor, but also stores isSE and hides the middle and foot
    /// eccentricity editors when it is true.
    /// </summary>
    public DIN_EN_1998_NA_DE_basics_WallData_EditControl(bool isSE){
            InitializeComponent();
            Global.SetScale(this);
            try{
                this.isSE = isSE;
                if (isSE){
                    labelRegularExcMiddle.Visible = false;
                    spinRegularExcMiddle.Visible = false;
                    labelRegExcMid_mm.Visible = false;
                    labelControlRegularExcFoot.Visible = false;
                    labelRegularExcFoot.Visible = false;
                    spinEditRegularExcFoot.Visible = false;
                }else{
                    labelRegularExcMiddle.Visible = true;
                    spinRegularExcMiddle.Visible = true;
                    labelRegExcMid_mm.Visible = true;
                    labelControlRegularExcFoot.Visible = true;
                    labelRegularExcFoot.Visible = true;
                    spinEditRegularExcFoot.Visible = true;
                }
            }catch (Exception){
            }
        }

        /// <summary>
        /// Rebuilds the checklist from scratch: each item's value is the Wall object and its text
        /// is NameText, in the floor's wall order. A null building leaves the list empty.
        /// </summary>
        public override Building building{
            get { return base.building; }
            set{
                base.building = value;
                checkedListBoxBracingWalls.Items.Clear();
                if (building != null){
                    checkedListBoxBracingWalls.BeginUpdate();
                    // The item order must match building.floors[_curFloor].walls, because the
                    // CurWalls setter removes an item by that list's index.
                    foreach (Wall w in building.floors[_curFloor].walls)
                        checkedListBoxBracingWalls.Items.Add(w, w.NameText);

                    checkedListBoxBracingWalls.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Requires building to be set first, since it indexes the checklist by the floor's wall
        /// list.
        /// </summary>
        public override List<Wall> CurWalls{
            get { return base.CurWalls; }
            set{
                base.CurWalls = value;
                if (curWalls != null){
                    // Each list gathers the distinct values across the selection; for walls with
                    // eccentricities 10, 10 and 20 it becomes {10, 20}.
                    List<int> regularExcentricityList, regularExcMiddleList, regularExcFootList;
                    regularExcentricityList = new List<int>();
                    regularExcMiddleList = new List<int>();
                    regularExcFootList = new List<int>();
                    bool allCommonMasonryByMaterial = true;
                    foreach (Wall w in curWalls){
                        // A wall without norm data gets a new default object here, so setting the
                        // selection changes the model. Norm data of any other type makes the casts
                        // below throw.
                        if (w.NormVals == null) w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                        if (!regularExcentricityList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity))
                            regularExcentricityList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity);
                        if (!regularExcMiddleList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcMiddle))
                            regularExcMiddleList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcMiddle);
                        if (!regularExcFootList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcFoot))
                            regularExcFootList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcFoot);

                        // A single wall whose material is neither common masonry type hides the
                        // whole section. An empty selection keeps this true.
                        allCommonMasonryByMaterial &= w.Material is MaterialCommonMasonry || w.Material is MaterialCommonMasonryDIN_EN;
                    }
                    if (!allCommonMasonryByMaterial){
                        checkedListBoxBracingWalls.Visible=labelBracingWalls.Visible=labelRegExc_mm.Visible=labelRegExcMid_mm.Visible=labelRegularExcentricity.Visible=labelRegularExcMiddle.Visible=simpleButtonInfoExc.Visible=spinRegularExcentricity.Visible=spinRegularExcMiddle.Visible=false;
                        labelControlRegularExcFoot.Visible=labelRegularExcFoot.Visible=spinEditRegularExcFoot.Visible=false;
                    }else{
                        checkedListBoxBracingWalls.Visible = labelBracingWalls.Visible = labelRegExc_mm.Visible=labelRegExcMid_mm.Visible=labelRegularExcentricity.Visible=labelRegularExcMiddle.Visible= simpleButtonInfoExc.Visible= spinRegularExcentricity.Visible= spinRegularExcMiddle.Visible= true;
                        labelControlRegularExcFoot.Visible=labelRegularExcFoot.Visible=spinEditRegularExcFoot.Visible = true;
                        if (isSE){
                            labelRegularExcMiddle.Visible = false;
                            spinRegularExcMiddle.Visible = false;
                            labelRegExcMid_mm.Visible = false;
                            simpleButtonInfoExc.Visible = false;
                            labelControlRegularExcFoot.Visible = labelRegularExcFoot.Visible= spinEditRegularExcFoot.Visible = false;
                        }
                    }
                    simpleButtonInfoExc.Visible = false;
                    // Exactly one distinct value shows that value; {10, 20} gives Count 2 and a
                    // blank editor. Setting EditValue raises the change handler, which writes the
                    // common value back to every wall and skips null.
                    if (1 == regularExcentricityList.Count)
                        spinRegularExcentricity.EditValue = regularExcentricityList[0];
                    else
                        spinRegularExcentricity.EditValue = null;
                    if (1 == regularExcMiddleList.Count)
                        spinRegularExcMiddle.EditValue = regularExcMiddleList[0];
                    else
                        spinRegularExcMiddle.EditValue = null;
                    if (1 == regularExcFootList.Count)
                        spinEditRegularExcFoot.EditValue = regularExcFootList[0];
                    else
                        spinEditRegularExcFoot.EditValue = null;

                    // Raised before any item is ticked so the ItemCheck handler ignores these
                    // programmatic changes.
                    internalUpdate = true;
                    if (1 == curWalls.Count){
                        checkedListBoxBracingWalls.Enabled = true;
                        // Removes the selected wall's own entry so it cannot be picked as its own
                        // bracing wall; this relies on the checklist order set by the building
                        // setter.
                        checkedListBoxBracingWalls.Items.RemoveAt(building.floors[_curFloor].walls.IndexOf(curWalls[0]));
                        // BracingWalls stores wall Name numbers, so each stored number is matched
                        // against every item's Wall.Name to tick it.
                        foreach (int i in ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)curWalls[0].NormVals).BracingWalls){
                            foreach (CheckedListBoxItem item in checkedListBoxBracingWalls.Items){
                                if (((Wall) item.Value).Name == i)
                                    item.CheckState = CheckState.Checked;
                            }
                        }
                    }else{
                        // Bracing walls are edited for one wall at a time, so a multiple selection
                        // makes the list read-only.
                        checkedListBoxBracingWalls.Enabled = false;   
                    }
                    internalUpdate = false;
                }
            }
        }

        /// <summary>
        /// Treats the deleted wall's reference as oldIndex + 1. Smaller references stay, that
        /// reference is dropped, and larger ones shift down by one: with oldIndex 2, the list {1,
        /// 3, 5} becomes {1, 4}. Walls without norm data are skipped.
        /// </summary>
        public override void ReactToWallDel(int oldIndex){
            //abhängige Werte updaten
            foreach (Wall w in building.floors[_curFloor].walls){
                if (w.NormVals != null){
                    List<int> newList = new List<int>();
                    foreach (int i in ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls){
                        //alle kleineren Werte übernehmen...
                        if (i < oldIndex + 1)
                            newList.Add(i);
                        //wenn der gelöschte Wert dabei war, diesen nicht übernehmen
                        else if (i != oldIndex + 1)
                            //alle anderen Werte One-Off übernehmen
                            newList.Add(i - 1);
                    }
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).BracingWalls = newList;
                }
            }
        }
        /// <summary>
        /// Gibt alle wichtigen Informationen der angezeigten Wände als Text zurück
        /// </summary>
        public override string allDataToolTip{
            // Works like the CurWalls setter, including creating missing norm data, but emits a
            // line only for values shared by all selected walls. With no selection it returns an
            // empty string.
            get{
                StringBuilder tmpBuffer = new StringBuilder();
                if (curWalls != null){
                    List<int> regularExcentricityList, regularExcMiddleList, regularExcFootList;
                    regularExcentricityList=new List<int>();
                    regularExcMiddleList=new List<int>();
                    regularExcFootList=new List<int>();
                    foreach (Wall w in curWalls){
                        if (w.NormVals == null) w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
                        if (!regularExcentricityList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity))
                            regularExcentricityList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity);
                        if (!regularExcMiddleList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcMiddle))
                            regularExcMiddleList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcMiddle);
                        if (!regularExcFootList.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcFoot))
                            regularExcFootList.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcFoot);
                    }
                    if (1 == regularExcentricityList.Count)
                        tmpBuffer.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandkopf,regularExcentricityList[0]));
                    if (1 == regularExcMiddleList.Count)
                        tmpBuffer.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandmitte, regularExcMiddleList[0]));
                    if (1 == regularExcFootList.Count)
                        tmpBuffer.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandfuß, regularExcFootList[0]));
                    // The bracing line is written only for a single selected wall with at least
                    // one reference, and names are taken from the checklist items.
                    if (1 == curWalls.Count){
                        List<int> curL = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)curWalls[0].NormVals).BracingWalls;
                        if (curL.Count > 0){
                            tmpBuffer.Append(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLinePrefix_Haltende_Waende);
                            // All references except the last get a trailing comma, and the last is
                            // appended alone; {2, 5} with names W2 and W5 gives the prefix
                            // followed by "W2, W5". References with no matching item are left out.
                            for (int i = 0; i < curL.Count-1; i++){
                                foreach (CheckedListBoxItem item in checkedListBoxBracingWalls.Items){
                                    if (((Wall)item.Value).Name == curL[i])
                                        tmpBuffer.AppendFormat("{0}, ", ((Wall)item.Value).NameText);
                                }
                            }
                            foreach (CheckedListBoxItem item in checkedListBoxBracingWalls.Items){
                                if (((Wall)item.Value).Name == curL[curL.Count-1])
                                    tmpBuffer.Append(((Wall)item.Value).NameText);
                            }
                        }
                    }
                }
                return tmpBuffer.ToString();
            }
        }

        /// <summary>
        /// A null EditValue is the blank, mixed-value state and writes nothing. Any other value is
        /// cast to int and stored on every selected wall, overwriting differing values.
        /// </summary>
        private void spinRegularExcentricity_EditValueChanged(object sender, EventArgs e){
            if (curWalls != null && spinRegularExcentricity.EditValue != null){
                foreach (Wall w in curWalls)
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcentricity = (int) (spinRegularExcentricity.Value);
            }
        }

        /// <summary>
        /// Same write-back rule as the head eccentricity, applied to the middle value.
        /// </summary>
        private void spinRegularExcMiddle_EditValueChanged(object sender, EventArgs e){
            if (curWalls != null && spinRegularExcMiddle.EditValue != null){
                foreach (Wall w in curWalls)
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcMiddle = (int) (spinRegularExcMiddle.Value);
            }
        }

        /// <summary>
        /// Same write-back rule, applied to the foot value.
        /// </summary>
        private void spinEditRegularExcFoot_EditValueChanged(object sender, EventArgs e){
            if (curWalls != null && spinEditRegularExcFoot.EditValue != null){
                foreach (Wall w in curWalls)
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)w.NormVals).RegularExcFoot = (int) (spinEditRegularExcFoot.Value);
            }
        }

        /// <summary>
        /// e.State is the item's new state: a tick appends the item's Wall.Name to the single
        /// selected wall's BracingWalls, and clearing the tick removes the first matching entry.
        /// Changes made while internalUpdate is set, or with more than one wall selected, are
        /// ignored.
        /// </summary>
        private void checkedListBoxBracingWalls_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e){
            if (!internalUpdate && curWalls != null && 1 == curWalls.Count){
                if (CheckState.Checked == e.State){
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)curWalls[0].NormVals).BracingWalls.Add(((Wall)checkedListBoxBracingWalls.Items[e.Index].Value).Name);
                }else{
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData)curWalls[0].NormVals).BracingWalls.Remove(((Wall)checkedListBoxBracingWalls.Items[e.Index].Value).Name);
                }
            }
        }

        /// <summary>
        /// Shows a fixed informational message box whose title and text come from the resource
        /// strings, and it changes no data.
        /// </summary>
        private void simpleButtonInfoExc_Click(object sender, EventArgs e){
            XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_InfoTxt_Ausmitte_Knicklaenge, Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_InfoTxtHeader_Ausmitte_Knicklaenge, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
