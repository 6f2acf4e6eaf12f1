/*
 * Lets the user choose which report parts are output and in what order. The left tree shows every
 * entry of Basics.extendedBuildingData.availableReportSettings with its nesting. The right tree is
 * a flat list that mirrors Basics.extendedBuildingData.reportSettings, the list all handlers read
 * and change. The constructor only prepares that shared list: an empty one is filled with the
 * norm's standard settings, a non-empty one is pruned by UpdateUserSettings. UpdateControls must
 * be called afterwards to build both trees. Edits and checks run delegates from norm.editSubDict
 * and norm.verifySubDict, and needSave tells the caller the list should be persisted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraPrinting;

namespace ZALRINIX
{
    /// <summary>
    /// Steuerung für Reportausfüllung. Stellt alle verfügbaren Reporteinstellungen dar und 
    /// ermöglicht die Auswahl der auszugebenden Reportteile. Grundlage sind die im EBD definierten Einstellungen.
    /// </summary> 
    public class ReportContentControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The building.
        /// </summary>
        protected Building building;
        /// <summary>
        /// The norm.
        /// </summary>
        protected Norm norm;
        /// <summary>
        /// The options.
        /// </summary>
        protected Options options;
        /// <summary>
        /// True if need to save the ebd
        /// </summary>
        public bool needSave;
        /// <summary>
        /// Holds the available settings as a nested tree; each node's only value is the
        /// ReportGenerationSetting itself, which every handler reads back with GetValue(0).
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListAvailable;
        private DevExpress.XtraEditors.LabelControl labelControlAvailable;
        /// <summary>
        /// After each UpdateSelectionTree this tree has one root node per entry of reportSettings,
        /// in list order, so node index and list index match; the move, delete and insert handlers
        /// rely on that to restore focus.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeListSelected;
        private DevExpress.XtraEditors.LabelControl labelControlSelected;
        private DevExpress.XtraEditors.SimpleButton simpleButtonInsert;
        private DevExpress.XtraEditors.ButtonEdit buttonEditUp;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDown;
        private DevExpress.XtraEditors.ButtonEdit buttonEditDelete;
        private DevExpress.XtraEditors.LabelControl labelControlSelectedHint;
        private TreeListColumn treeListColumnDesc;
        private MemoEdit memoEditlongDesc;
        private LabelControl labelControllongDesc;
        private TreeListColumn treeListColumnDesc2;
        private SimpleButton simpleButtonStandard;
        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportContentControl"/> class.
        /// </summary>
        /// <param name="building">The building.</param>
        /// <param name="options">The options.</param>
        /// <param name="norm">The norm.</param>
        public ReportContentControl(Building building, Options options, Norm norm)
        {
            // Must run first: it creates the child controls and wires all event handlers used
            // below.
            InitializeComponent();
            Global.SetScale(this);
            // Building, options and norm are kept because the edit and verify delegates and
            // FillReportStandardSettings all take them as arguments.
            this.building = building;
            this.options = options;
            this.norm = norm;
            //
            // Auswahlbaum befüllen
            // - reportSettings (aus dem EBD) enthalten bereits die RS aus der availableReportsettings aus der XML - Datei
            // - durchlaufe die reportSettingsn und überprüfe ob ein RS nicht mehr vorhanden ist
            //   -> falls ja überspringen
            //   -> falls nein überprüfe mit der EditierbarkeitsRoutine, ob der Report noch dem Standard entspricht
            //      (falls es Optionen gibt) - falls nein löschen


            if (Basics.extendedBuildingData.reportSettings.Count == 0)
            {
                // No selection exists yet, so the norm fills in its standard settings for this
                // building and these options; needSave is raised so the filled list gets stored.
                norm.FillReportStandardSettings(building, options);
                needSave = true;
            }
            else
            {
                // An existing selection is checked against the current available settings and
                // verify routines, and entries that no longer fit are removed. Neither tree is
                // built here; that happens in UpdateControls.
                UpdateUserSettings();
            }            
        }

        /// <summary>
        /// Adds the sub nodes.
        /// </summary>
        /// <param name="subNodes">The sub nodes.</param>
        /// <param name="parentNode">The parent node.</param>
        private void AddSubNodes(List<ReportGenerationSetting> subNodes, TreeListNode parentNode)
        {
            // Recursive, depth first: each setting becomes a node under parentNode and its own
            // children are appended under that new node, so the tree depth equals the nesting
            // depth of the settings.
            try
            {
                foreach (ReportGenerationSetting rgs in subNodes)
                {
                    // The setting object is stored as the node value, not a copy, so selecting a
                    // node gives direct access to the entry in availableReportSettings including
                    // its parent chain.
                    TreeListNode newNode = treeListAvailable.AppendNode(new object[] { rgs }, parentNode);
                    if (rgs.settings.Count > 0)
                    {
                        AddSubNodes(rgs.settings, newNode);
                    }
                }
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Updates the user settings.
        /// </summary>
        public void UpdateUserSettings()
        {
            try
            {
                // Entries to remove are collected first and removed after the loop, because
                // removing from reportSettings while a foreach walks it would throw
                // InvalidOperationException.
                List<ReportGenerationSetting> rgsToDelete = new List<ReportGenerationSetting>();
                foreach (ReportGenerationSetting rgs in Basics.extendedBuildingData.reportSettings)
                {
                    // A selected setting whose id no longer appears in availableReportSettings, as
                    // reported by Norm.SearchRgs, is dropped without further checks.
                    if (!Norm.SearchRgs(Basics.extendedBuildingData.availableReportSettings, rgs.id))
                    {
                        rgsToDelete.Add(rgs);
                    }
                    else
                    {
                        // Only settings with at least one option are verified; settings without
                        // options are kept as they are.
                        if (rgs.options.Count > 0)
                        {
                            // The verify routine is looked up by the full id, or, when
                            // useRootForVerifyEdit is set, by the first segment of the id. If no
                            // routine is registered under that key, the setting is kept.
                            if (!rgs.useRootForVerifyEdit)
                            {
                                // Überprüfe ob die Edierbarkeitsroutine die angegebene Rubrik noch kennt und ruf diese
                                // falls true -> Report kann bearbeitet werden und somit Änderungen im Status entstanden sind -> löschen
                                if (norm.verifySubDict.ContainsKey(rgs.id))
                                {
                                    // A registered routine returning false means the stored
                                    // setting no longer matches what the routine accepts, so it is
                                    // removed.
                                    if (!norm.verifySubDict[rgs.id](building, options, rgs))
                                    {
                                        rgsToDelete.Add(rgs);
                                    }
                                }
                            }
                            else
                            {
                                // The id is split on backslashes with empty parts dropped, so
                                // "A\B\C" and "\A\B\C" both give "A" as parts[0], which is the key
                                // used for the lookup.
                                string[] parts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                                if (parts.Length > 0)
                                {
                                    if (norm.verifySubDict.ContainsKey(parts[0]))
                                    {
                                        if (!norm.verifySubDict[parts[0]](building, options, rgs))
                                        {
                                            rgsToDelete.Add(rgs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // needSave is only raised when at least one entry was found to remove; a selection
                // that passes all checks leaves the flag unchanged.
                if (rgsToDelete.Count > 0)
                {
                    needSave = true;
                }
                foreach (ReportGenerationSetting rgs in rgsToDelete)
                {
                    Basics.extendedBuildingData.reportSettings.Remove(rgs);
                }
            }
            catch (Exception exc)
            {

            }
        }
        /// <summary>
        /// Wird zu Updates, Erstellen und Löschen von Reportsettings im Nutzerbereich aufgerufen.
        /// </summary>
        public void UpdateControls()
        {
            //Baum "verfügbare Einstellungen" erstellen -> aus availableReportSettings
            treeListAvailable.ClearNodes();
            // Rebuilds the available tree from scratch, then the selection tree, so it can be
            // called again after the shared lists change.
            try
            {
                // BeginUpdate and EndUpdate group all the appends into a single redraw of the
                // tree.
                treeListAvailable.BeginUpdate();
                // Only top-level settings become root nodes here; AddSubNodes adds their children.
                foreach (ReportGenerationSetting rgs in Basics.extendedBuildingData.availableReportSettings)
                {
                    TreeListNode newNode = treeListAvailable.AppendNode(new object[] {rgs}, null);
                    if (rgs.settings.Count > 0)
                    {
                        AddSubNodes(rgs.settings, newNode);
                    }
                }
                // The next steps index Nodes[0] and Nodes[1] directly. With no root setting, the
                // exception is caught before UpdateSelectionTree runs. With exactly one root
                // setting, only the final focus step is skipped. Setting the focus fires
                // FocusedNodeChanged, which fills the long-description memo.
                treeListAvailable.EndUpdate();
                //Baum öffnen
                treeListAvailable.Nodes[0].Expanded = true;
                //Auswahlbaum erstellen
                UpdateSelectionTree();                   
                //Standardmäßige Auswahl des Einfügepfeils
                treeListAvailable.FocusedNode = treeListAvailable.Nodes[1];
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Aktualisiert den Nutzer-Auswahlbaum. Wird aufgerufen, wenn sich dieser verändert hat.
        /// </summary>
        public void UpdateSelectionTree()
        {
            //Baum "gewählte Einstellungen" erstellen
            try
            {
                // Rebuilds the tree flat from reportSettings, one root node per entry and no child
                // nodes, which clears the previous focus; callers that want a focused item set it
                // again afterwards.
                treeListSelected.ClearNodes();
                treeListSelected.BeginUpdate();   

                foreach (ReportGenerationSetting rgs in Basics.extendedBuildingData.reportSettings)
                {
                    treeListSelected.AppendNode(new object[] { rgs }, null);
                }
                treeListSelected.EndUpdate();
            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Handles the NodeCellStyle event of the treeListAvailable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs"/> instance containing the event data.</param>
        private void treeListAvailable_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node != null)
            {
                // Every node under the root whose setting id is "Layout", including that root,
                // gets a light sky blue background, except the focused node, which keeps its
                // normal focus look.
                if ("Layout" == (e.Node.RootNode.GetValue(0) as ReportGenerationSetting).id)
                {
                    if (e.Node != treeListAvailable.FocusedNode)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightSkyBlue;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the FocusedNodeChanged event of the treeListAvailable control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraTreeList.FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
        private void treeListAvailable_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                // A null node means focus was cleared; the memo is then left as it is.
                if (e.Node == null)
                {
                    return;
                }
                // Builds the text from the top ancestor down to the focused setting, one long
                // description per line. For example, a focused C whose parent is B, whose parent
                // is A, gives "A\r\nB\r\nC".
                ReportGenerationSetting setting = e.Node.GetValue(0) as ReportGenerationSetting;
                string longDescr = setting.longDescription;
                while (setting.parent != null)
                {
                    setting = setting.parent;
                    longDescr = setting.longDescription + "\r\n" + longDescr;
                }
                memoEditlongDesc.Text = longDescr;

            }
            catch (Exception exc)
            {

            }
        }

        /// <summary>
        /// Das gewählte Element aus der Liste der Verfügbaren in die Liste der gewählten einfügen
        /// </summary>    
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void simpleButtonInsert_Click(object sender, EventArgs e)
        {
            // currentNodeUser is the focused node of the available tree and currentNodeAdmin that
            // of the selected tree. Without focus in the available tree nothing is inserted.
            TreeListNode currentNodeUser = treeListAvailable.FocusedNode;
            TreeListNode currentNodeAdmin = treeListSelected.FocusedNode;
            if (currentNodeUser != null)
            {
                int index = -1;
                ReportGenerationSetting rgs = currentNodeUser.GetValue(0) as ReportGenerationSetting;
                // The "Layout" root itself is never copied into the selection, and this early
                // return leaves needSave unchanged; its child nodes can still be inserted.
                if (rgs.id == "Layout")
                {
                    return; // nur für nutzlose Vorgabeelemente (Layout) gesperrt
                }
                // Erzeuge Kopie des ausgewählten Einstellung aus dem  Administratorbaum                
                ReportGenerationSetting newRgs = new ReportGenerationSetting(rgs);

                // falls Focus im Administratorbaum in das Element einfügen
                // falls nicht am ende anhängen
                // falls untermenü vorhaden alle untermenüs einfügen
                if (currentNodeAdmin != null)
                {
                    // The new entry goes right after the focused selected entry. If that entry is
                    // not found, IndexOf gives -1 and the insert lands at position 0.
                    index = Basics.extendedBuildingData.reportSettings.IndexOf(currentNodeAdmin.GetValue(0) as ReportGenerationSetting);

                    // With addAllChildren, the clicked setting itself is not inserted. Copies of
                    // its direct children are inserted one after the other instead. For example,
                    // focus at index 2 and three children give new entries at 3, 4 and 5. The copy
                    // constructor does not copy child settings, so deeper levels are not included.
                    if (!newRgs.addAllChildren)
                    {
                        Basics.extendedBuildingData.reportSettings.Insert(index + 1, newRgs);
                    }
                    else
                    {
                        for (int i = 0; i < rgs.settings.Count; i++)
                        {
                            ReportGenerationSetting newRgs2 = new ReportGenerationSetting(rgs.settings[i]);
                            Basics.extendedBuildingData.reportSettings.Insert(index + 1 + i, newRgs2);
                        }
                    }
                }
                else
                {
                    // With nothing focused in the selected tree, the new entry or child copies are
                    // appended at the end of the list.
                    if (!newRgs.addAllChildren)
                    {
                        Basics.extendedBuildingData.reportSettings.Add(newRgs);
                    }
                    else
                    {
                        for (int i = 0; i < rgs.settings.Count; i++)
                        {
                            ReportGenerationSetting newRgs2 = new ReportGenerationSetting(rgs.settings[i]);
                            Basics.extendedBuildingData.reportSettings.Add(newRgs2);
                        }
                    }
                }
                UpdateSelectionTree();   // passt den Auswahlbaum (EBD) an die neuen Änderungen an
                // After the rebuild, Nodes[index] is the entry that was focused before, not the
                // inserted one, because the insert went to index + 1. When index is 0 or -1, no
                // focus is set here.
                if (index > 0)
                {
                    treeListSelected.FocusedNode = treeListSelected.Nodes[index];
                }
                // needSave is raised for every insert that gets past the Layout check, even when
                // addAllChildren is set and the setting has no children.
                needSave = true;
            }

        }

        /// <summary>
        /// Handles the ButtonClick event of the buttonEditDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void buttonEditDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Löscht das gewählte Element aus dem Auswahlbaum (nicht aber aus dem Administraorbaum)
            TreeListNode currentNodeAdmin = treeListSelected.FocusedNode;
            if (currentNodeAdmin != null)
            {
                ReportGenerationSetting rgs = currentNodeAdmin.GetValue(0) as ReportGenerationSetting;
                // Entries with allowDelete false are kept and the user gets an information
                // message. needSave is still raised below in both branches.
                if (rgs.allowDelete)
                {
                    // The index is taken before the removal so focus can move to the entry that
                    // moves up into that place. When the last entry is removed, for example index
                    // 3 of 4 entries, 3 is not below the new count 3 and no focus is set.
                    int index = Basics.extendedBuildingData.reportSettings.IndexOf(rgs);
                    Basics.extendedBuildingData.reportSettings.Remove(rgs);
                    UpdateSelectionTree();
                    if (index < Basics.extendedBuildingData.reportSettings.Count)
                    {
                        treeListSelected.FocusedNode = treeListSelected.Nodes[index];
                    }
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Text_MINEA_Basics.ReportContentControlInfoMsg_Element_nicht_loeschbar,
                                                               Properties.Text_MINEA_Basics.ReportContentControlInfoHeader_Element_nicht_loeschbar,
                                                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                needSave = true;
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the buttonEditDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void buttonEditDown_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // verschiebt das Element im Auswahlbaum um eins nach hinten (nicht im Administratorbaum)
            TreeListNode currentNodeAdmin = treeListSelected.FocusedNode;
            if (currentNodeAdmin != null)
            {
                ReportGenerationSetting rgs = currentNodeAdmin.GetValue(0) as ReportGenerationSetting;
                int index = Basics.extendedBuildingData.reportSettings.IndexOf(rgs);
                // The last entry cannot move down. For [A, B, C], moving B at 1 removes it to give
                // [A, C], then inserts it at 2 to give [A, C, B]; focus follows B to its new node.
                if (index < Basics.extendedBuildingData.reportSettings.Count - 1)
                {
                    Basics.extendedBuildingData.reportSettings.Remove(rgs);
                    Basics.extendedBuildingData.reportSettings.Insert(index + 1, rgs);
                    UpdateSelectionTree();
                    treeListSelected.FocusedNode = treeListSelected.Nodes[index + 1];
                }
                // Raised even when the entry was already last and nothing moved.
                needSave = true;
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the buttonEditUp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void buttonEditUp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // verschiebt das Element im Auswahlbaum um eins nach vorne (nicht im Administratorbaum)
            TreeListNode currentNodeAdmin = treeListSelected.FocusedNode;
            if (currentNodeAdmin != null)
            {
                ReportGenerationSetting rgs = currentNodeAdmin.GetValue(0) as ReportGenerationSetting;
                int index = Basics.extendedBuildingData.reportSettings.IndexOf(rgs);
                // The first entry cannot move up. For [A, B, C], moving B at 1 gives [B, A, C],
                // and focus follows B to node 0.
                if (index > 0)
                {
                    Basics.extendedBuildingData.reportSettings.Remove(rgs);
                    Basics.extendedBuildingData.reportSettings.Insert(index - 1, rgs);
                    UpdateSelectionTree();
                    treeListSelected.FocusedNode = treeListSelected.Nodes[index - 1];
                }
                // Raised even when the entry was already first and nothing moved.
                needSave = true;
            }
        }


        /// <summary>
        /// Handles the Click event of the simpleButtonStandard control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void simpleButtonStandard_Click(object sender, EventArgs e)
        {
            // fügt standardmäßige Reporteinstellungen für das Projekt ein
            norm.FillReportStandardSettings(building, options);
            // passt den Auswahlbaum (EBD) an die neuen Änderungen an
            UpdateSelectionTree();
            needSave = true;
        }

        /// <summary>
        /// Handles the dragdrop events from the ausgewählten Reporteinstellungen column
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void treeListSelected_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates; PointToClient turns them into coordinates of
            // treeListSelected, which CalcHitInfo needs to find the node under the mouse.
            var screenPoint = treeListSelected.PointToClient(
                new System.Drawing.Point(e.X, e.Y)
                );

            // The dragged node is read from the drag data as a TreeListNode.
            TreeListNode nodeToMoveItem = e.Data.GetData(typeof(TreeListNode)) as TreeListNode;
            TreeListNode nodeToTargetItem = treeListSelected.CalcHitInfo(screenPoint).Node;
            // A drop on empty space is rejected, and neither the tree nor the list changes.
            if (nodeToTargetItem == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // The tree node is moved directly, without a rebuild; the reportSettings list is
            // brought into the same order afterwards, so node order and list order match again.
            treeListSelected.SetNodeIndex(nodeToMoveItem, treeListSelected.GetNodeIndex(nodeToTargetItem));

            //Must be zeroed otherwise, the context menu of the FlyOut menu will continue executing actions
            e.Effect = DragDropEffects.None;

            //update eBD reportSettings list
            int origIndex = Basics.extendedBuildingData.reportSettings.IndexOf(nodeToMoveItem.GetValue(0) as ReportGenerationSetting);
            // Both positions are looked up in the list by the settings stored in the two nodes.
            int targetIndex = Basics.extendedBuildingData.reportSettings.IndexOf(nodeToTargetItem.GetValue(0) as ReportGenerationSetting);
            // Both directions remove the entry and insert it at the target index. For [A, B, C,
            // D], dragging A at 0 onto C at 2 gives [B, C, D] and then [B, C, A, D]. When both
            // indexes are equal, nothing changes and needSave is not raised.
            if (targetIndex > origIndex)
            {
                ReportGenerationSetting rgs = Basics.extendedBuildingData.reportSettings[origIndex];
                Basics.extendedBuildingData.reportSettings.RemoveAt(origIndex);
                Basics.extendedBuildingData.reportSettings.Insert(targetIndex, rgs);
                needSave = true;
            }
            else if (targetIndex < origIndex)
            {
                ReportGenerationSetting rgs = Basics.extendedBuildingData.reportSettings[origIndex];
                Basics.extendedBuildingData.reportSettings.RemoveAt(origIndex);
                Basics.extendedBuildingData.reportSettings.Insert(targetIndex, rgs);
                needSave = true;
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the treeListSelected control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void treeListSelected_DoubleClick(object sender, EventArgs e)
        {
            // Bearbeitet das Element im Auswahlbaum, falls eine Editroutine vorhanden
            try
            {
                // Double-clicking a selected entry runs its edit routine. The key is the full id,
                // or, with useRootForVerifyEdit, the first id segment. If no routine is found
                // under that key, the commonEdit name is tried. If neither key is registered,
                // nothing happens.
                TreeListNode currentNodeAdmin = treeListSelected.FocusedNode;
                if (currentNodeAdmin != null)
                {
                    ReportGenerationSetting rgs = currentNodeAdmin.GetValue(0) as ReportGenerationSetting;
                    if (!rgs.useRootForVerifyEdit)
                    {
                        if (norm.editSubDict.ContainsKey(rgs.id)) // Spezielle Editierroutine vorhanden
                        {
                            // The routine gets the stored setting itself and may change it in
                            // place; a true result means something changed and needs saving. The
                            // tree is not rebuilt afterwards.
                            if (norm.editSubDict[rgs.id]( building, options, rgs))
                            {
                                needSave = true;
                            }
                        }
                        else if(norm.editSubDict.ContainsKey(rgs.commonEdit)) // allgemeine Editierroutine vorhanden
                        {
                            if (norm.editSubDict[rgs.commonEdit](building, options, rgs))
                            {
                                needSave = true;
                            }
                        }
                    }
                    else
                    {
                        // Same backslash split as in UpdateUserSettings, so the edit routine and
                        // the verify routine of one setting are looked up under the same key.
                        string[] parts = rgs.id.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                        // An id with no segments, for example one made only of backslashes, cannot
                        // name a routine, so the double-click does nothing.
                        if (parts.Length == 0) { return; }
                        if (norm.editSubDict.ContainsKey(parts[0])) // Spezielle Editierroutine vorhanden
                        {
                            if (norm.editSubDict[parts[0]](building, options, rgs))
                            {
                                needSave = true;
                            }
                        }
                        else if (norm.editSubDict.ContainsKey(rgs.commonEdit)) // allgemeine Editierroutine vorhanden
                        {
                            if (norm.editSubDict[rgs.commonEdit](building, options, rgs))
                            {
                                needSave = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {

            }
        }

        #region Vom Designer generierter Code
        /// <summary> 
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose call, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportContentControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.treeListAvailable = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlAvailable = new DevExpress.XtraEditors.LabelControl();
            this.treeListSelected = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnDesc2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControlSelected = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonInsert = new DevExpress.XtraEditors.SimpleButton();
            this.buttonEditUp = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditDown = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEditDelete = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlSelectedHint = new DevExpress.XtraEditors.LabelControl();
            this.memoEditlongDesc = new DevExpress.XtraEditors.MemoEdit();
            this.labelControllongDesc = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonStandard = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.treeListAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDelete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditlongDesc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListAvailable
            // 
            this.treeListAvailable.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnDesc});
            resources.ApplyResources(this.treeListAvailable, "treeListAvailable");
            this.treeListAvailable.Name = "treeListAvailable";
            this.treeListAvailable.OptionsSelection.InvertSelection = true;
            this.treeListAvailable.OptionsView.ShowIndicator = false;
            this.treeListAvailable.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeListAvailable_NodeCellStyle);
            this.treeListAvailable.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListAvailable_FocusedNodeChanged);
            // 
            // treeListColumnDesc
            // 
            resources.ApplyResources(this.treeListColumnDesc, "treeListColumnDesc");
            this.treeListColumnDesc.FieldName = "Beschreibung";
            this.treeListColumnDesc.Name = "treeListColumnDesc";
            this.treeListColumnDesc.OptionsColumn.AllowEdit = false;
            this.treeListColumnDesc.OptionsColumn.AllowMove = false;
            this.treeListColumnDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDesc.OptionsColumn.AllowSort = false;
            this.treeListColumnDesc.OptionsColumn.ReadOnly = true;
            // 
            // labelControlAvailable
            // 
            resources.ApplyResources(this.labelControlAvailable, "labelControlAvailable");
            this.labelControlAvailable.Name = "labelControlAvailable";
            // 
            // treeListSelected
            // 
            this.treeListSelected.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnDesc2});
            resources.ApplyResources(this.treeListSelected, "treeListSelected");
            this.treeListSelected.Name = "treeListSelected";
            this.treeListSelected.OptionsNavigation.AutoFocusNewNode = true;
            this.treeListSelected.OptionsBehavior.CanCloneNodesOnDrop = true;
            this.treeListSelected.OptionsBehavior.DragNodes = true;
            this.treeListSelected.OptionsSelection.InvertSelection = true;
            this.treeListSelected.OptionsView.ShowIndicator = false;
            this.treeListSelected.OptionsView.ShowRoot = false;
            this.treeListSelected.DoubleClick += new System.EventHandler(this.treeListSelected_DoubleClick);
            this.treeListSelected.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListSelected_DragDrop);
            // 
            // treeListColumnDesc2
            // 
            resources.ApplyResources(this.treeListColumnDesc2, "treeListColumnDesc2");
            this.treeListColumnDesc2.FieldName = "Beschreibung";
            this.treeListColumnDesc2.Name = "treeListColumnDesc2";
            this.treeListColumnDesc2.OptionsColumn.AllowEdit = false;
            this.treeListColumnDesc2.OptionsColumn.AllowMove = false;
            this.treeListColumnDesc2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDesc2.OptionsColumn.AllowSort = false;
            this.treeListColumnDesc2.OptionsColumn.ReadOnly = true;
            // 
            // labelControlSelected
            // 
            resources.ApplyResources(this.labelControlSelected, "labelControlSelected");
            this.labelControlSelected.Name = "labelControlSelected";
            // 
            // simpleButtonInsert
            // 
            resources.ApplyResources(this.simpleButtonInsert, "simpleButtonInsert");
            this.simpleButtonInsert.Name = "simpleButtonInsert";
            resources.ApplyResources(toolTipItem1, "toolTipItem1");
            superToolTip1.Items.Add(toolTipItem1);
            this.simpleButtonInsert.SuperTip = superToolTip1;
            this.simpleButtonInsert.Click += new System.EventHandler(this.simpleButtonInsert_Click);
            // 
            // buttonEditUp
            // 
            resources.ApplyResources(this.buttonEditUp, "buttonEditUp");
            this.buttonEditUp.Name = "buttonEditUp";
            this.buttonEditUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditUp.Properties.Buttons"))))});
            this.buttonEditUp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            resources.ApplyResources(toolTipItem2, "toolTipItem2");
            superToolTip2.Items.Add(toolTipItem2);
            this.buttonEditUp.SuperTip = superToolTip2;
            this.buttonEditUp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditUp_ButtonClick);
            // 
            // buttonEditDown
            // 
            resources.ApplyResources(this.buttonEditDown, "buttonEditDown");
            this.buttonEditDown.Name = "buttonEditDown";
            this.buttonEditDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditDown.Properties.Buttons"))))});
            this.buttonEditDown.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            resources.ApplyResources(toolTipItem3, "toolTipItem3");
            superToolTip3.Items.Add(toolTipItem3);
            this.buttonEditDown.SuperTip = superToolTip3;
            this.buttonEditDown.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDown_ButtonClick);
            // 
            // buttonEditDelete
            // 
            resources.ApplyResources(this.buttonEditDelete, "buttonEditDelete");
            this.buttonEditDelete.Name = "buttonEditDelete";
            this.buttonEditDelete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("buttonEditDelete.Properties.Buttons"))))});
            this.buttonEditDelete.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            resources.ApplyResources(toolTipItem4, "toolTipItem4");
            superToolTip4.Items.Add(toolTipItem4);
            this.buttonEditDelete.SuperTip = superToolTip4;
            this.buttonEditDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditDelete_ButtonClick);
            // 
            // labelControlSelectedHint
            // 
            resources.ApplyResources(this.labelControlSelectedHint, "labelControlSelectedHint");
            this.labelControlSelectedHint.Name = "labelControlSelectedHint";
            // 
            // memoEditlongDesc
            // 
            resources.ApplyResources(this.memoEditlongDesc, "memoEditlongDesc");
            this.memoEditlongDesc.Name = "memoEditlongDesc";
            this.memoEditlongDesc.Properties.ReadOnly = true;
            // 
            // labelControllongDesc
            // 
            resources.ApplyResources(this.labelControllongDesc, "labelControllongDesc");
            this.labelControllongDesc.Name = "labelControllongDesc";
            // 
            // simpleButtonStandard
            // 
            resources.ApplyResources(this.simpleButtonStandard, "simpleButtonStandard");
            this.simpleButtonStandard.Name = "simpleButtonStandard";
            this.simpleButtonStandard.Click += new System.EventHandler(this.simpleButtonStandard_Click);
            // 
            // ReportContentControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonStandard);
            this.Controls.Add(this.labelControllongDesc);
            this.Controls.Add(this.memoEditlongDesc);
            this.Controls.Add(this.labelControlSelectedHint);
            this.Controls.Add(this.buttonEditDelete);
            this.Controls.Add(this.buttonEditDown);
            this.Controls.Add(this.buttonEditUp);
            this.Controls.Add(this.simpleButtonInsert);
            this.Controls.Add(this.labelControlSelected);
            this.Controls.Add(this.treeListSelected);
            this.Controls.Add(this.labelControlAvailable);
            this.Controls.Add(this.treeListAvailable);
            this.Name = "ReportContentControl";
            ((System.ComponentModel.ISupportInitialize)(this.treeListAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditDelete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditlongDesc.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
