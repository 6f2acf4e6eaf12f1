/*
 * Edits the DIN 1053-1 excentricities and bracing walls for one or more selected walls at once.
 * Only the middle excentricity stays visible, and only when every selected wall is masonry. The
 * head and foot inputs are always hidden, and the middle row is moved up into the head row's
 * place. Assigning CurWalls gives every wall a wall-data object, passes the list to the base, and
 * then fills the foot spinner when all walls agree. The spinner's change handler writes a non-null
 * value back to every selected wall. The tooltip summarises the values the walls share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using ZALRINIX.Properties;

namespace ZALRINIX
{
    public partial class DIN4149_DIN1053_1_base_WallData_EditControl : DIN4149_comp_base_WallData_EditControl
    {
        /// <summary>
        /// Scaling runs after InitializeComponent, so it sees the designer's controls; the layout
        /// changes below come after it.
        /// </summary>
        public DIN4149_DIN1053_1_base_WallData_EditControl()
        {
            InitializeComponent();
            // DevExpress-Skalierung
            Global.SetScale(this);

            // Alle überflüssigen Controls im Design ausschalten, sind dann auch nicht im Code vorhanden
            try
            {
                // Wandfußausmitte
                bool visible = labelRegExcFoot_mm.Visible = labelRegularExcFoot.Visible = spinRegularExcFoot.Visible = false;
                // Wandkopfausmitte
                visible = labelRegExc_mm.Visible = labelRegularExcentricity.Visible = spinRegularExcentricity.Visible = false;

                // Wandmitten- gegenüber Wandkopfausmitte nach oben ziehen
                labelRegExcMid_mm.Top = labelRegExc_mm.Top;
                // The middle row goes to the head row's position, and the info button is placed 39
                // pixels below the middle spinner.
                labelRegularExcMiddle.Top = labelRegularExcentricity.Top;
                spinRegularExcMiddle.Top = spinRegularExcentricity.Top;
                // Info-Button angepasst nach unten verschieben
                simpleButtonInfoExc.Top = spinRegularExcMiddle.Top + 39;
            }
            catch (Exception) { }
        }


        //=====================
        // Eigenschaft - Props 
        //=====================
        public override System.Collections.Generic.List<Wall> CurWalls
        {
            get
            {
                return base.CurWalls;
            }
            // All head and foot controls start out hidden, so a previous selection cannot leave
            // them visible.
            set
            {
                // Zunächst alle Elemente ausschalten, da abhängig vom Material nur einige Eingaben zulässig sind
                bool visible;
                visible = labelRegExcFoot_mm.Visible = labelRegularExcFoot.Visible = spinRegularExcFoot.Visible = false;
                visible = labelRegExc_mm.Visible = labelRegularExcentricity.Visible = spinRegularExcentricity.Visible = false;

                // Für alle Wände NormVals-Property verfügbar machen 
                if (value != null) foreach (Wall wl in value) if (wl.NormVals == null) wl.NormVals = new Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData();


                // Vor dem Aufruf der Methode, denn sonst erfolgt Update einzelner Controls mit nicht zum Programmablauf passenden Feldern
                base.CurWalls = value;

                // Reads curWalls rather than value, which assumes the base setter has stored the
                // list by now.
                if (curWalls != null)
                {
                    System.Collections.Generic.List<int> wallRegularExcFoot = new List<int> { };
                    bool typeNotMC = false;
                    // Gathers distinct foot values. A single wall of any non-masonry material
                    // marks the whole selection as non-masonry.
                    foreach (Wall wl in curWalls)
                    {
                        if (!wallRegularExcFoot.Contains(((Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)wl.NormVals).RegularExcentricityFoot))
                            wallRegularExcFoot.Add(((Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)wl.NormVals).RegularExcentricityFoot);
                        // Wenn mind. eine Wand nicht aus einem gemauerten Material, gibt es keine Wandkopfausmitte
                        typeNotMC |= !(wl.Material is MaterialCommonMasonry);
                    }

                    // A mixed or non-masonry selection hides all three excentricity groups. An
                    // all-masonry selection shows only the middle one.
                    if (typeNotMC)
                    {
                        // Wandfußausmitte
                        labelRegExcFoot_mm.Visible = labelRegularExcFoot.Visible = spinRegularExcFoot.Visible = false;
                        // Wandkopfausmitte
                        labelRegExc_mm.Visible = labelRegularExcentricity.Visible = spinRegularExcentricity.Visible = false;
                        // Mittenausmitte
                        labelRegExcMid_mm.Visible = labelRegularExcMiddle.Visible = spinRegularExcMiddle.Visible = false;
                    }
                    else
                    {
                        // Mittenausmitte
                        labelRegExcMid_mm.Visible = labelRegularExcMiddle.Visible = spinRegularExcMiddle.Visible = true;
                        // Wandfußausmitte
                        labelRegExcFoot_mm.Visible = labelRegularExcFoot.Visible = spinRegularExcFoot.Visible = false;
                        // Wandkopfausmitte
                        labelRegExc_mm.Visible = labelRegularExcentricity.Visible = spinRegularExcentricity.Visible = false;
                    }

                    // Walls with foot values 5 and 5 show 5, while 5 and 10 leave the spinner
                    // empty. An empty spinner triggers no write-back in the change handler, so
                    // each wall keeps its own value.
                    if (1 == wallRegularExcFoot.Count)
                        spinRegularExcFoot.EditValue = wallRegularExcFoot[0];
                    else
                        spinRegularExcFoot.EditValue = null;    // Kein Wert anzeigen
                }
            }
        }

        /// <summary>
        /// Builds one line per excentricity only when all selected walls share it. The head value
        /// is listed even though its input is hidden.
        /// </summary>
        public override string allDataToolTip
        {
            get
            {
                StringBuilder tooltext = new StringBuilder();
                if (curWalls != null)
                {
                    List<int> wallRegularExc = new List<int> { };
                    List<int> wallRegularExcMiddle = new List<int> { };
                    List<int> wallRegularExcFoot = new List<int> { };
                    foreach (Wall wl in curWalls)
                    {
                        // Walls are given wall-data here as well, because the tooltip can be read
                        // for walls that never passed through the CurWalls setter.
                        if (wl.NormVals == null) wl.NormVals = new Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData();

                        if (!wallRegularExc.Contains(((BuildingDINcomp_base.DINcomp_base_WallData)wl.NormVals).RegularExcentricity))
                            wallRegularExc.Add(((BuildingDINcomp_base.DINcomp_base_WallData)wl.NormVals).RegularExcentricity);
                        if (!wallRegularExcMiddle.Contains(((BuildingDINcomp_base.DINcomp_base_WallData)wl.NormVals).RegularExcMiddle))
                            wallRegularExcMiddle.Add(((BuildingDINcomp_base.DINcomp_base_WallData)wl.NormVals).RegularExcMiddle);
                        if (!wallRegularExcFoot.Contains(((Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)wl.NormVals).RegularExcentricityFoot))
                            wallRegularExcFoot.Add(((Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)wl.NormVals).RegularExcentricityFoot);
                    }

                    if (1 == wallRegularExc.Count)
                    {
                        tooltext.AppendLine(string.Format(Text_DIN1053_1_base.WallDataEdit_ToolTipLine_Ausmitte_Wandkopf, wallRegularExc[0]));
                    }
                    if (1 == wallRegularExcMiddle.Count)
                    {
                        tooltext.AppendLine(string.Format(Text_DIN1053_1_base.WallDataEdit_ToolTipLine_Ausmitte_Wandmitte, wallRegularExcMiddle[0]));
                    }
                    if (1 == wallRegularExcFoot.Count)
                    {
                        tooltext.AppendLine(string.Format(Text_DIN1053_1_base.WallDataEdit_ToolTipLine_Ausmitte_Wandfuss, wallRegularExcFoot[0]));
                    }
                    // Bracing walls are listed only for a single selected wall. Each stored ID is
                    // matched against the Name of the walls in the checked list box, and the
                    // NameText of each match is written.
                    if (1 == curWalls.Count)  // Halternde Wände nur für einzelnen Wand darstellen
                    {
                        List<int> wallBracingWalls = ((BuildingDINcomp_base.DINcomp_base_WallData)curWalls[0].NormVals).BracingWalls;
                        if (wallBracingWalls.Count > 0)
                        {
                            tooltext.Append(Text_DIN1053_1_base.WallDataEdit_ToolTipLinePrefix_Haltende_Waende);
                            // Every ID except the last is followed by ", ". For IDs 4 and 9 this
                            // gives the prefix, then "NameText4, NameText9". An ID with no
                            // matching list item adds nothing.
                            for (int i = 0; i < wallBracingWalls.Count - 1; i++)
                            {
                                foreach (CheckedListBoxItem it in checkedListBoxBracingWalls.Items)
                                    if (((Wall)it.Value).Name == wallBracingWalls[i])
                                        tooltext.AppendFormat("{0}, ", ((Wall)(it.Value)).NameText);
                            }
                            foreach (CheckedListBoxItem it in checkedListBoxBracingWalls.Items)
                                if (((Wall)it.Value).Name == wallBracingWalls[wallBracingWalls.Count - 1])
                                    tooltext.Append(((Wall)(it.Value)).NameText);
                        }
                    }
                }
                return tooltext.ToString();
            }
        }


        //=======================================////
        //	Control-Modifizierung				 ////
        //=======================================////
        #region Special
        private void spinRegularExcFoot_EditValueChanged(object sender, EventArgs e)
        {
            // A null spinner value means the walls disagree, so nothing is written and each wall
            // keeps its foot value. Otherwise the decimal value is truncated to int and stored on
            // every selected wall.
            if (curWalls != null)
            {
                if (spinRegularExcFoot.EditValue != null)
                {
                    foreach (Wall wl in curWalls)
                        ((Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData)wl.NormVals).RegularExcentricityFoot = (int)spinRegularExcFoot.Value;
                }
            }
        }
        #endregion
    }
}
