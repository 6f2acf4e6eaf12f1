/*
 * Lets the user edit the construction values of the selected walls on the current floor: the three
 * integer eccentricities (RegularExcentricity, RegularExcMiddle, RegularExcFoot), the
 * Auflagertiefe and a list of bracing walls. The building setter fills the checked list with every
 * wall of floor _curFloor. The CurWalls setter then reads the selected walls' NormVals into the
 * editors and sets the check marks, so building must be set first. Edits in the spin editors are
 * written back to every selected wall. Bracing walls can only be edited while exactly one wall is
 * selected. ReactToWallDel renumbers the stored bracing references after a wall is deleted.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;

namespace ZALRINIX
{
    using DevExpress.XtraEditors.Controls;
    using System.ComponentModel;

    public partial class DIN_EN_1998_NA_DE_2020_WallData_EditControl : NormWallData_EditControl_Base
    {
        /// <summary>
        /// Set only by the parameterized constructor; when true, the middle and foot eccentricity
        /// controls stay hidden. The CurWalls setter reapplies this because it turns those controls
        /// visible again for masonry.
        /// </summary>
        protected bool isSE;
        /// <summary>
        /// True while the CurWalls setter sets check marks in code, so
        /// checkedListBoxBracingWalls_ItemCheck ignores those events instead of adding the already
        /// stored names to BracingWalls a second time.
        /// </summary>
        protected bool internalUpdate;

        #region BASE_CONSTRUCTION
        /// <summary>
        /// Wird im Designer verwendet.
        /// </summary>
        public DIN_EN_1998_NA_DE_2020_WallData_EditControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the controls it scales already exist.
            Global.SetScale(this);
        }

        /// <summary>
        /// isSE bestimmt, welche Steuerelemente unsichtbar sind.
        /// </summary>
        public DIN_EN_1998_NA_DE_2020_WallData_EditControl(bool isSE)
        {
            InitializeComponent();
            Global.SetScale(this);

            // Any exception while switching visibility is swallowed, so construction never fails
            // here.
            try
            {
                this.isSE = isSE;

                // Only visibility differs between the two cases; the values and event wiring are
                // the same.
                if (isSE)
                {
                    labelRegularExcMiddle.Visible = false;
                    spinRegularExcMiddle.Visible = false;
                    labelRegExcMid_mm.Visible = false;

                    labelControlRegularExcFoot.Visible = false;
                    labelRegularExcFoot.Visible = false;
                    spinEditRegularExcFoot.Visible = false;
                }
                else
                {
                    labelRegularExcMiddle.Visible = true;
                    spinRegularExcMiddle.Visible = true;
                    labelRegExcMid_mm.Visible = true;

                    labelControlRegularExcFoot.Visible = true;
                    labelRegularExcFoot.Visible = true;
                    spinEditRegularExcFoot.Visible = true;
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region EVENTS

        public override Building building
        {		
            get
            {
                return base.building;
            }
            set
            {
				base.building = value;
                // Cleared on every assignment, including null, so the list never keeps walls of a
                // previous building.
                checkedListBoxBracingWalls.Items.Clear();
                
                if (building != null)
                {
                    checkedListBoxBracingWalls.BeginUpdate();
                    // Items are added in the floor's wall order with the Wall itself as value. The
                    // CurWalls setter relies on this order when it removes an item by the wall's
                    // index in floors[_curFloor].walls.
                    foreach (Wall wall in building.floors[_curFloor].walls)
                    {
                        checkedListBoxBracingWalls.Items.Add(wall,wall.NameText);
                    }
                    checkedListBoxBracingWalls.EndUpdate();
                }
            }		
        }

        public override List<Wall> CurWalls
        {		
            get
            {
                return base.CurWalls;
            }
            set
            {
                base.CurWalls = value;
				if (curWalls != null)
				{
					// Each list collects the distinct values of one field across the selection. A
					// count of exactly one means every selected wall agrees and the editor shows
					// that value; otherwise the editor is blanked. Example: RegularExcentricity
					// 10, 10, 20 gives exc = [10, 20], so spinRegularExcentricity gets null.
					List<int> exc = new List<int>();
                    List<int> excMid = new List<int>();
 					List<int> excFoot = new List<int>();				
					List<double> auflage = new List<double>();
                    bool isMasonry = true;

                    foreach (Wall w in curWalls)
                    {
                        // Walls without NormVals receive a default data object here, so the casts
                        // below and the edit handlers can read and write NormVals on every
                        // selected wall.
                        if (w.NormVals == null)
                        {
                            w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();
                        }

                        if (!exc.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcentricity))
							exc.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcentricity);

                        if (!excMid.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcMiddle))
                            excMid.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcMiddle);

                        if (!excFoot.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcFoot))
                            excFoot.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcFoot);

                        if (!auflage.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe))
                            auflage.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe);

                        // A single selected wall whose material is neither masonry type makes
                        // isMasonry false, which hides the eccentricity and bracing controls for
                        // the whole selection. The Auflagertiefe controls are not touched and stay
                        // visible.
                        if (!(w.Material is MaterialCommonMasonry) && !(w.Material is MaterialCommonMasonryDIN_EN))
                        {
                            isMasonry = false;
                        }

					}
                    if (!isMasonry)
                    {
                        checkedListBoxBracingWalls.Visible = labelBracingWalls.Visible = labelRegExc_mm.Visible = labelRegExcMid_mm.Visible = labelRegularExcentricity.Visible = labelRegularExcMiddle.Visible
                            = simpleButtonInfoExc.Visible = spinRegularExcentricity.Visible = spinRegularExcMiddle.Visible = false;
                        labelControlRegularExcFoot.Visible = labelRegularExcFoot.Visible = spinEditRegularExcFoot.Visible = false;
                    }
                    else
                    {
                        checkedListBoxBracingWalls.Visible = labelBracingWalls.Visible = labelRegExc_mm.Visible = labelRegExcMid_mm.Visible = labelRegularExcentricity.Visible = labelRegularExcMiddle.Visible
                            = simpleButtonInfoExc.Visible = spinRegularExcentricity.Visible = spinRegularExcMiddle.Visible = true;
                        labelControlRegularExcFoot.Visible = labelRegularExcFoot.Visible = spinEditRegularExcFoot.Visible = true;

                        if (isSE)
                        {
                            // siehe Konstruktor
                            labelRegularExcMiddle.Visible = false;
                            spinRegularExcMiddle.Visible = false;
                            labelRegExcMid_mm.Visible = false;
                            simpleButtonInfoExc.Visible = false;

                            labelControlRegularExcFoot.Visible = labelRegularExcFoot.Visible = spinEditRegularExcFoot.Visible = false;
                        }
                    }
                    // Applied after both branches, so the eccentricity info button ends hidden
                    // whatever the material or isSE.
                    simpleButtonInfoExc.Visible = false;


                    // The edit handlers skip a null EditValue, so blanking an editor for a mixed
                    // selection does not overwrite the walls' differing values.
                    if (1 == exc.Count)
                        spinRegularExcentricity.EditValue = exc[0];
                    else
                        spinRegularExcentricity.EditValue = null;
                    if (1 == excMid.Count)
                        spinRegularExcMiddle.EditValue = excMid[0];
                    else
                        spinRegularExcMiddle.EditValue = null;
                    if (1 == excFoot.Count)
                        spinEditRegularExcFoot.EditValue = excFoot[0];
                    else
                        spinEditRegularExcFoot.EditValue = null;

                    if (1 == auflage.Count)
                        spinEditAuflagertiefe.EditValue = auflage[0];
                    else
                        spinEditAuflagertiefe.EditValue = null;


                    
                    internalUpdate = true;							
					
					// Only a single selection can edit bracing walls. For several walls the list
					// is disabled, and its items and checks are left as they are.
					if (1 == curWalls.Count)
					{
						checkedListBoxBracingWalls.Enabled = true;						
						// Removes the selected wall's own item so it cannot be checked as its own
						// bracing wall. The index matches only while the list still holds every
						// floor wall in floor order, that is, after the building setter has
						// refilled it.
						checkedListBoxBracingWalls.Items.RemoveAt(building.floors[_curFloor].walls.IndexOf(curWalls[0]));

                        // BracingWalls stores Wall.Name values, not list positions. Every item
                        // whose wall has a stored Name is checked. Example: BracingWalls [3, 7]
                        // checks the items of the walls named 3 and 7.
                        foreach (int name in ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)curWalls[0].NormVals).BracingWalls)
                        {
                            foreach (CheckedListBoxItem item in checkedListBoxBracingWalls.Items)
                            {
                                if (((Wall)item.Value).Name == name)
                                    item.CheckState = CheckState.Checked;
                            }
                        }
					}
					else
					{
						checkedListBoxBracingWalls.Enabled = false;
					}				
					internalUpdate = false;
				}				
            }		
        }

        /// <summary>
        /// Updates BracingWalls on every wall of the current floor that has NormVals. Entries equal
        /// to oldIndex+1 are dropped, larger ones are decremented and smaller ones are kept.
        /// Example: oldIndex 2 with BracingWalls [1, 3, 5] gives [1, 4].
        /// </summary>
        public override void ReactToWallDel(int oldIndex)
        {
            // oldIndex ist Index der gelöschten Wand innerhalb des Gebäudes. Aber Index liegt um eins zu hoch, da im Index 0 immer 'Alle' steht...
            foreach (Wall w in building.floors[_curFloor].walls)
            {
                if (w.NormVals != null)
                {
                    List<int> newBracingList = new List<int>();
                    foreach (int wallID in ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).BracingWalls)
                    {
                        if (wallID < oldIndex + 1)
                        {
                            // keine Änderungen unterhalb des gelöschten Items 
                            newBracingList.Add(wallID);
                        }
                        else if (wallID != oldIndex+1)
                        {
                            // es können noch Items aus der Bracing-Liste herausfallen 
                            newBracingList.Add(wallID - 1);
                        }
                    }
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).BracingWalls = newBracingList;
                }
            }
        }

        /// <summary>
        /// Uses the same distinct-value rule as the CurWalls setter: a line is added only for a
        /// field that all selected walls share. Like the setter, it creates default NormVals for
        /// walls that have none.
        /// </summary>
        public override string allDataToolTip
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (curWalls != null)
                {
                    List<int> exc = new List<int>();
                    List<int> excMid = new List<int>();
                    List<int> excFoot = new List<int>();
                    List<double> auflage = new List<double>();


                    foreach (Wall w in curWalls)
                    {
                        if (w.NormVals == null)
                        {
                            w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData();
                        }
                        if (!exc.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcentricity))
                            exc.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcentricity);
                        if (!excMid.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcMiddle))
                            excMid.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcMiddle);
                        if (!excFoot.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcFoot))
                            excFoot.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcFoot);
                        if (!auflage.Contains(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe))
                            auflage.Add(((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe);
                    }

                    if (1 == exc.Count)
                        sb.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandkopf, exc[0]));

                    if (1 == excMid.Count)
                        sb.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandmitte, excMid[0]));

                    if (1 == excFoot.Count)
                        sb.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Ausmitte_Wandfuß, excFoot[0]));

                    if (1 == auflage.Count)
                        sb.AppendLine(string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLine_Auflagertiefe, auflage[0]));

                    //Brace Walls
                    if (1 == curWalls.Count)
                    {
                        // Bracing names are taken from the checked list items: all entries except
                        // the last are followed by ", ", and the last has none. Example: [3, 7]
                        // gives the prefix, the NameText of wall 3, ", ", then the NameText of
                        // wall 7. A stored Name with no matching item adds nothing.
                        List<int> haltWaende = ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)curWalls[0].NormVals).BracingWalls;
                        if (haltWaende.Count > 0)
                        {
                            sb.Append(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_ToolTipLinePrefix_Haltende_Waende);
                            for (int a = 0; a < haltWaende.Count - 1; a++)
                            {
                                foreach (CheckedListBoxItem wallItem in checkedListBoxBracingWalls.Items)
                                {
                                    if (((Wall)wallItem.Value).Name == haltWaende[a])
                                        sb.AppendFormat("{0}, ", ((Wall)wallItem.Value).NameText);
                                }
                            }

                            foreach (CheckedListBoxItem wallItem in checkedListBoxBracingWalls.Items)
                            {
                                if (((Wall)wallItem.Value).Name == haltWaende[haltWaende.Count - 1])
                                    sb.Append(((Wall)wallItem.Value).NameText);
                            }
                        }
                    }

                }
                // Empty when curWalls is null.
                return sb.ToString();
            }
        }

        /// <summary>
        /// Writes the editor value to every selected wall. The (int) cast truncates the decimal
        /// Value toward zero. It relies on the CurWalls setter having given every selected wall
        /// NormVals.
        /// </summary>
        private void spinRegularExcentricity_EditValueChanged(object sender, EventArgs e)
		{
			if (curWalls != null && spinRegularExcentricity.EditValue != null)
			{
				foreach (Wall w in curWalls)
				{
					((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcentricity = (int)spinRegularExcentricity.Value;					
				}
			}
        }

        /// <summary>
        /// Same write-back as the head eccentricity handler, applied to RegularExcMiddle.
        /// </summary>
        private void spinRegularExcMiddle_EditValueChanged(object sender, EventArgs e)
        {
            if (curWalls != null && spinRegularExcMiddle.EditValue != null)
            {
                foreach (Wall w in curWalls)
                {
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcMiddle = (int)spinRegularExcMiddle.Value;
                }
            }
        }

        /// <summary>
        /// Same write-back, applied to RegularExcFoot.
        /// </summary>
        private void spinEditRegularExcFoot_EditValueChanged(object sender, EventArgs e)
        {
            if (curWalls != null && spinEditRegularExcFoot.EditValue != null)
            {
                foreach (Wall w in curWalls)
                {
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).RegularExcFoot = (int)spinEditRegularExcFoot.Value;
                }
            }
        }

        /// <summary>
        /// e.State is the item's new state: Checked adds the wall's Name, anything else removes it.
        /// List.Remove deletes only the first matching entry. Events raised during internalUpdate
        /// or with no selection are ignored.
        /// </summary>
        private void checkedListBoxBracingWalls_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			if (!(internalUpdate || curWalls == null))
			{
				if (1 == curWalls.Count)
				{				
					if (CheckState.Checked == e.State)
					{
						((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)curWalls[0].NormVals).BracingWalls.Add(((Wall)checkedListBoxBracingWalls.Items[e.Index].Value).Name);
					}
					else
					{
						((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)curWalls[0].NormVals).BracingWalls.Remove(((Wall)checkedListBoxBracingWalls.Items[e.Index].Value).Name);
					}
				}				
			}
        }

        /// <summary>
        /// Shows a fixed informational message box with an OK button only; no data is changed.
        /// </summary>
        private void simpleButtonInfoExc_Click(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_InfoTxt_Ausmitte_Knicklaenge,
                                                      Properties.Text_DIN_EN_1998_NA_DE_basics.WallDataEdit_InfoTxtHeader_Ausmitte_Knicklaenge,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the decimal editor value, converted to double, to every selected wall's
        /// Auflagertiefe.
        /// </summary>
        private void spinEditAuflagertiefe_EditValueChanged(object sender, EventArgs e)
        {
            if ((curWalls != null) && (spinEditAuflagertiefe.EditValue != null))
            {
                foreach (Wall w in curWalls)
                {
                    ((BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_2020_konstr_WallData)w.NormVals).Auflagertiefe = Convert.ToDouble(spinEditAuflagertiefe.Value);
                }
            }
        }

        private void simpleButtonAuflagertiefeInfo_Click(object sender, EventArgs e)
        {
            // Any exception from creating or showing the dialog is swallowed, so a failing info
            // form leaves the editor running.
            try
            {
                AuflagertiefeInfoForm form = new AuflagertiefeInfoForm();
                form.ShowDialog();
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }
}
