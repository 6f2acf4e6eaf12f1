/*
 * Edits the per-wall data of one or more selected walls: two integer eccentricity values and, for
 * a single wall, the list of walls on the same floor that brace it. Setting building fills the
 * checklist with every wall of the current floor, and setting CurWalls afterwards loads the walls'
 * shared values into the spin editors, takes the selected wall out of the checklist and ticks its
 * stored bracing walls. The change handlers write each edit straight into the walls' NormVals.
 * internalUpdate stops the checklist handler from writing while the setter ticks items.
 * allDataToolTip reads the same data, and ReactToWallDel renumbers the bracing lists.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class DIN4149_comp_base_WallData_EditControl : NormWallData_EditControl_Base
    {
        /// <summary>
        /// Set only while the CurWalls setter ticks checklist items, so
        /// checkedListBoxBracingWalls_ItemCheck ignores those ticks instead of adding the stored
        /// numbers to BracingWalls a second time.
        /// </summary>
        private bool internalUpdate = false;


        public DIN4149_comp_base_WallData_EditControl()
        {
            InitializeComponent();

            Global.SetScale(this);
        }

        public override Building building
        {
            get => base.building;
            set
            {
                base.building = value;
                // The items are cleared even when the value is null, so the checklist never keeps
                // walls of an earlier building. Each item holds the Wall object as its value and
                // NameText as its caption, and later lookups compare that value's Name.
                checkedListBoxBracingWalls.Items.Clear();
                if (building != null)
                {
                    checkedListBoxBracingWalls.BeginUpdate();
                    foreach (Wall w in building.floors[_curFloor].walls)
                    {
                        checkedListBoxBracingWalls.Items.Add(w, w.NameText);
                    }
                    checkedListBoxBracingWalls.EndUpdate();
                }
            }
        }

        public override List<Wall> CurWalls
        {
            get => base.CurWalls;
            set
            {
                base.CurWalls = value;
                if (curWalls != null)
                {
                    // These lists collect distinct values, so a count of 1 means every selected
                    // wall holds the same value. A wall without NormVals first gets a default
                    // DINcomp_base_WallData, so the casts in the handlers always find an object.
                    List<int> regularExcentricity = new List<int>();
                    List<int> regularExcMiddle = new List<int>();
                    // Stays true only if every selected wall's material is MaterialCommonMasonry.
                    // One wall of any other material hides all of this control's editors.
                    bool localAnalysisNeeded = true;
                    // gemeinsame Eigenschaften holen
                    foreach (Wall w in curWalls)
                    {
                        if (null == w.NormVals)
                        {
                            w.NormVals = new BuildingDINcomp_base.DINcomp_base_WallData();
                        }
                        if (!regularExcentricity.Contains((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcentricity))
                        {
                            regularExcentricity.Add((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcentricity);
                        }
                        if (!regularExcMiddle.Contains((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcMiddle))
                        {
                            regularExcMiddle.Add((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcMiddle);
                        }
                        localAnalysisNeeded &= (w.Material is MaterialCommonMasonry);
                    }

                    #region darstellen

                    if (!localAnalysisNeeded)
                    {
                        checkedListBoxBracingWalls.Visible = labelBracingWalls.Visible = labelRegExc_mm.Visible = labelRegExcMid_mm.Visible = labelRegularExcentricity.Visible = labelRegularExcMiddle.Visible = simpleButtonInfoExc.Visible = spinRegularExcentricity.Visible = spinRegularExcMiddle.Visible = false;
                    }
                    else
                    {
                        checkedListBoxBracingWalls.Visible = labelBracingWalls.Visible = labelRegExc_mm.Visible = labelRegExcMid_mm.Visible = labelRegularExcentricity.Visible = labelRegularExcMiddle.Visible = simpleButtonInfoExc.Visible = spinRegularExcentricity.Visible = spinRegularExcMiddle.Visible = true;
                    }

                    // For example, eccentricities 10 and 10 give the list {10} and the spin shows
                    // 10, while 10 and 20 give {10, 20} and the spin is blanked. Assigning
                    // EditValue fires the EditValueChanged handler. A single value is written back
                    // unchanged, and null makes the handler skip, so the walls keep their mixed
                    // values.
                    if (1 == regularExcentricity.Count)
                    {
                        spinRegularExcentricity.EditValue = regularExcentricity[0];
                    }
                    else
                    {
                        spinRegularExcentricity.EditValue = null;
                    }

                    if (1 == regularExcMiddle.Count)
                    {
                        spinRegularExcMiddle.EditValue = regularExcMiddle[0];
                    }
                    else
                    {
                        spinRegularExcMiddle.EditValue = null;
                    }

                    internalUpdate = true;
                    if (1 == curWalls.Count)
                    {
                        checkedListBoxBracingWalls.Enabled = true;
                        // The selected wall is removed by its index in the floor's wall list, so
                        // it cannot be ticked as bracing itself. This works only while the
                        // checklist order still matches the floor's wall order set by the building
                        // setter.
                        checkedListBoxBracingWalls.Items.RemoveAt(building.floors[_curFloor].walls.IndexOf(curWalls[0]));
                        // Stored bracing entries are wall Name numbers and are matched against
                        // each item's Wall.Name.
                        foreach (int w in (curWalls[0].NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls)
                        {
                            foreach (CheckedListBoxItem cbi in checkedListBoxBracingWalls.Items)
                            {
                                if (((cbi.Value as Wall).Name == w))
                                {
                                    cbi.CheckState = CheckState.Checked;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With several walls selected, the checklist is disabled because the
                        // bracing list is edited for one wall at a time.
                        checkedListBoxBracingWalls.Enabled = false;
                    }
                    internalUpdate = false;
                    #endregion
                }
            }
        }

        /// <summary>
        /// Renumbers every stored bracing list on the current floor after the wall at zero-based
        /// oldIndex is removed. The code treats number oldIndex + 1 as the deleted wall: it drops
        /// that number, keeps smaller numbers and lowers larger ones by one. For example, oldIndex
        /// 2 turns the list {1, 3, 5} into {1, 4}. Walls without NormVals are skipped.
        /// </summary>
        public override void ReactToWallDel(int oldIndex)
        {
            foreach (Wall w in building.floors[_curFloor].walls)
            {
                if (w.NormVals != null)
                {
                    List<int> l = new List<int>();
                    foreach (int bw in (w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls)
                    {
                        if (bw < oldIndex + 1)
                        {
                            l.Add(bw);
                        }
                        else if (bw != oldIndex + 1)
                        {
                            l.Add(bw - 1);
                        }
                    }
                    (w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls = l;
                }
            }
        }

        /// <summary>
        /// Gives one line for each eccentricity value only when all selected walls share it. For a
        /// single wall it adds a line that names its bracing walls. Like the setter, it gives a
        /// default NormVals to any wall that lacks one.
        /// </summary>
        public override string allDataToolTip
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (curWalls != null)
                {
                    #region gemeinsame Eigenschaften holen

                    List<int> regularExcentricity = new List<int>();
                    List<int> regularExcMiddle = new List<int>();

                    // gemeinsame Eigenschaften holen
                    foreach (Wall w in curWalls)
                    {
                        if (null == w.NormVals)
                        {
                            w.NormVals = new BuildingDINcomp_base.DINcomp_base_WallData();
                        }
                        if (!regularExcentricity.Contains((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcentricity))
                        {
                            regularExcentricity.Add((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcentricity);
                        }
                        if (!regularExcMiddle.Contains((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcMiddle))
                        {
                            regularExcMiddle.Add((w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcMiddle);
                        }
                    }
                    #endregion

                    if (1 == regularExcentricity.Count)
                    {
                        sb.AppendLine(string.Format(Properties.Text_DIN_comp_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandkopf, regularExcentricity[0]));
                    }

                    if (1 == regularExcMiddle.Count)
                    {
                        sb.AppendLine(string.Format(Properties.Text_DIN_comp_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandmitte, regularExcMiddle[0]));
                    }

                    if (1 == curWalls.Count)
                    {
                        List<int> l = (curWalls[0].NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls;
                        if (l.Count > 0)
                        {
                            sb.Append(Properties.Text_DIN_comp_basics.WallDataEdit_ToolTipLinePrefix_Haltende_Waende);
                            // Names are found through the checklist items. Every entry except the
                            // last is followed by ", ", so the list {2, 5} gives the prefix, then
                            // the name of wall 2, a comma and the name of wall 5. An entry with no
                            // matching item adds nothing.
                            for (int i = 0; i < l.Count - 1; ++i)
                            {
                                foreach (CheckedListBoxItem cbi in checkedListBoxBracingWalls.Items)
                                {
                                    if (((cbi.Value as Wall).Name == l[i]))
                                    {
                                        sb.AppendFormat("{0}, ", (cbi.Value as Wall).NameText);
                                    }
                                }
                            }
                            foreach (CheckedListBoxItem cbi in checkedListBoxBracingWalls.Items)
                            {
                                if (((cbi.Value as Wall).Name == l[l.Count - 1]))
                                {
                                    sb.Append((cbi.Value as Wall).NameText);
                                }
                            }
                        }
                    }
                }

                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Writes the spin value to every selected wall. A null EditValue, which the setter uses
        /// when the walls disagree, leaves each wall's own value untouched. The cast to int fits
        /// the editor's IsFloatValue = false.
        /// </summary>
        private void spinRegularExcentricity_EditValueChanged(object sender, EventArgs e)
        {
            if (null != curWalls)
            {
                if (spinRegularExcentricity.EditValue != null)
                {
                    foreach (Wall w in curWalls)
                    {
                        (w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcentricity = (int)spinRegularExcentricity.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Works like the head eccentricity handler, but writes RegularExcMiddle.
        /// </summary>
        private void spinRegularExcMiddle_EditValueChanged(object sender, EventArgs e)
        {
            if (null != curWalls)
            {
                if (spinRegularExcMiddle.EditValue != null)
                {
                    foreach (Wall w in curWalls)
                    {
                        (w.NormVals as BuildingDINcomp_base.DINcomp_base_WallData).RegularExcMiddle = (int)spinRegularExcMiddle.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only outside internalUpdate and only when exactly one wall is selected. Ticking an
        /// item adds that item's wall Name to BracingWalls, and unticking removes its first
        /// occurrence.
        /// </summary>
        private void checkedListBoxBracingWalls_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if ((!internalUpdate) && (null != curWalls) && (1 == curWalls.Count))
            {
                if (CheckState.Checked == e.State)
                {
                    (curWalls[0].NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls.Add((checkedListBoxBracingWalls.Items[e.Index].Value as Wall).Name);
                }
                else
                {
                    (curWalls[0].NormVals as BuildingDINcomp_base.DINcomp_base_WallData).BracingWalls.Remove((checkedListBoxBracingWalls.Items[e.Index].Value as Wall).Name);
                }
            }
        }

        private void simpleButtonInfoExc_Click(object sender, EventArgs e)
        {
            // Shows a fixed information text in a modal message box with an OK button.
            DevExpress.XtraEditors.XtraMessageBox.Show(ZALRINIX.Properties.Text_DIN_comp_basics.WallDataEdit_InfoTxt_Ausmitte_Knicklaenge, ZALRINIX.Properties.Text_DIN_comp_basics.WallDataEdit_InfoTxtHeader_Ausmitte_Knicklaenge, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
