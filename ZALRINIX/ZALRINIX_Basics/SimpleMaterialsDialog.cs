/*
 * Lets the user edit one base type's list of materials in place, and copy materials to and from a
 * second list of standard materials. The caller's two lists are bound directly to two list boxes
 * and change as the user works. Load snapshots both lists; Cancel, Escape or a title-bar close put
 * the snapshots back, while OK keeps the edits. Selecting an item in either list clears the
 * selection in the other and sets a pattern lookup, whose change handler builds an edit control
 * for the selected material in a panel. Picking another pattern for a project material replaces it
 * with a new instance of that pattern under the same Id and name, and two flags keep the selection
 * and pattern handlers from re-entering each other.
 */
namespace ZALRINIX
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using ZALRINIX.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Implements IMTypeDialog and exposes the selected project material's index through
    /// SelectedMaterialIndex.
    /// </summary>
    public class SimpleMaterialsDialog : XtraForm, IMTypeDialog
    {
        protected DevExpress.XtraEditors.SimpleButton cancel;
        /// <summary>
        /// Norm that supplies the usable material types, the default type for new materials, and
        /// the context each material's edit control is built for.
        /// </summary>
        protected Norm usedNorm;
        /// <summary>
        /// Only this type and its subclasses become patterns; its simple name also picks the header
        /// of the project group.
        /// </summary>
        protected System.Type baseType;
        /// <summary>
        /// Index selected in the project list on load, applied only when that list is not empty.
        /// </summary>
        protected int initialMatIndex;
        /// <summary>
        /// The caller's list, bound to materialList and edited in place; matCopy holds the
        /// instances put back on cancel.
        /// </summary>
        protected List<Material> materials;
        protected List<Material> matCopy;
        /// <summary>
        /// The caller's standard list, bound to materialStdList and edited in place the same way,
        /// with matStdCopy as its snapshot.
        /// </summary>
        protected List<Material> materialsStd;
        protected List<Material> matStdCopy;
        protected DevExpress.XtraEditors.SimpleButton delMaterial;
        protected DevExpress.XtraEditors.SimpleButton newMaterial;
        protected DevExpress.XtraEditors.ListBoxControl materialList;
        protected DevExpress.XtraEditors.LabelControl labelControl2;
        protected DevExpress.XtraEditors.GroupControl groupMaterials;
        /// <summary>
        /// Current editor for the selected material, hosted docked in panelControlMaterial and
        /// replaced on each pattern change.
        /// </summary>
        protected MTypeEditControlBase editControl;
        protected DevExpress.XtraEditors.SimpleButton saveAsStd;
        public DevExpress.XtraEditors.GroupControl groupStdMaterials;
        protected DevExpress.XtraEditors.SimpleButton loadStdMaterial;
        protected DevExpress.XtraEditors.SimpleButton delStdMaterial;
        protected DevExpress.XtraEditors.ListBoxControl materialStdList;
        /// <summary>
        /// Runtime type the editor was last built for. A newly selected item of the same type
        /// reuses the editor through CurType; any other type resets the lookup and a new editor is
        /// built.
        /// </summary>
        protected System.Type lastSelectedType;
        /// <summary>
        /// True while the pattern handler swaps the selected material and reselects it, so the
        /// selection handlers do not write the lookup again.
        /// </summary>
        protected bool internalPatternUpdate;
        /// <summary>
        /// True while a selection handler points the lookup at an existing material's pattern, so
        /// the pattern handler only builds an editor and does not replace that material.
        /// </summary>
        protected bool internalMatListUpdate;

        protected DevExpress.XtraEditors.SimpleButton ok;

        /// <summary>
        /// One default-constructed instance per usable type, used as the lookup's items and matched
        /// by MaterialPatternName.
        /// </summary>
        protected List<Material> matPatterns;
        private IContainer components;

        private DevExpress.XtraEditors.LookUpEdit materialPattern;
        private PanelControl panelControlMaterial;

        /// <summary>
        /// Keeps references to the lists instead of copying them, so every change in the dialog
        /// lands in the caller's lists until a cancel restores them.
        /// </summary>
        public SimpleMaterialsDialog(Norm norm, List<Material> matList, List<Material> matStdList, System.Type basicType, int selMatIndex)
        {
            this.InitializeComponent();
            Global.SetScale(this);
            this.usedNorm = norm;
            this.materials = matList;
            this.materialsStd = matStdList;
            this.baseType = basicType;
            this.initialMatIndex = selMatIndex;

            this.panelControlMaterial.BorderStyle = BorderStyles.NoBorder;
        }


        protected void SimpleMaterialsDialog_Load(object sender, EventArgs e)
        {
            // Patterns are the norm's types equal to or derived from baseType, each made through
            // its parameterless constructor.
            this.matPatterns = new List<Material>();
            foreach (System.Type type in this.usedNorm.getUsableMaterialTypes())
            {
                if (type.IsSubclassOf(this.baseType) || type == this.baseType)
                    this.matPatterns.Add((Material)Activator.CreateInstance(type));
            }
            this.materialPattern.Properties.DataSource = this.matPatterns;
            this.materialPattern.Properties.DisplayMember = "MaterialPatternName";
            // Snapshots for cancel: each item is rebuilt by the constructor of its own runtime
            // type that takes the item.
            this.matCopy = new List<Material>(this.materials.Count);
            foreach (Material material in this.materials)
                this.matCopy.Add((Material)Activator.CreateInstance(material.GetType(), (object)material));
            this.matStdCopy = new List<Material>(this.materialsStd.Count);
            foreach (Material material in this.materialsStd)
                this.matStdCopy.Add((Material)Activator.CreateInstance(material.GetType(), (object)material));
            // Both list boxes bind to the live lists, showing Name with Id as the value.
            this.materialList.DataSource = (object)this.materials;
            this.materialList.DisplayMember = "Name";
            this.materialList.ValueMember = "Id";
            this.materialStdList.DataSource = (object)this.materialsStd;
            this.materialStdList.DisplayMember = "Name";
            this.materialStdList.ValueMember = "Id";
            // Setting the index raises the selection handler; lastSelectedType is still null, so
            // it sets the lookup, which builds the first editor.
            if (this.materials.Count > 0)
                this.materialList.SelectedIndex = this.initialMatIndex;
            // With an empty project list there is nothing to delete, copy or retype.
            if (this.materials.Count == 0)
            {
                this.delMaterial.Enabled = false;
                this.saveAsStd.Enabled = false;
                this.materialPattern.Enabled = false;
            }
            // No standard item is selected at the start, so its buttons stay off until the user
            // picks one.
            this.materialStdList.SelectedItem = (object)null;
            this.materialStdList.SelectedIndex = -1;
            this.delStdMaterial.Enabled = false;
            this.loadStdMaterial.Enabled = false;
            // Any base type name not listed here keeps the header text from the designer.
            switch (this.baseType.Name)
            {
                case "MaterialWall":
                    this.groupMaterials.Text = Text_MINEA_Basics.MaterialsDlg_MatGroupHeader_Wandscheibentyp;
                    break;
                case "MaterialJoist":
                    this.groupMaterials.Text = Text_MINEA_Basics.MaterialsDlg_MatGroupHeader_Unterzugtyp;
                    break;
                case "MaterialSupport":
                    this.groupMaterials.Text = Text_MINEA_Basics.MaterialsDlg_MatGroupHeader_Stuetzentyp;
                    break;
                case "MaterialSlab_intermediate":
                    this.groupMaterials.Text = Text_MINEA_Basics.MaterialsDlg_MatGroupHeader_Deckentyp;
                    break;
                case "MaterialSlab_roof":
                    this.groupMaterials.Text = Text_MINEA_Basics.MaterialsDlg_MatGroupHeader_Dachtyp;
                    break;
            }
        }

        /// <summary>
        /// Is -1 when nothing in the project list is selected, which includes while a standard item
        /// is selected.
        /// </summary>
        public int SelectedMaterialIndex => this.materialList.SelectedIndex;

        /// <summary>
        /// Repaints both lists so they show changed item texts.
        /// </summary>
        public void refreshLists()
        {
            this.materialList.Refresh();
            this.materialStdList.Refresh();
        }

        /// <summary>
        /// True if any material with a different Id has exactly this name, so an item never clashes
        /// with itself. The whole list is scanned, and an empty list gives false.
        /// </summary>
        public bool nameFound(int matId, string name)
        {
            bool flag = false;
            foreach (Material material in this.materials)
            {
                if (material.Id != matId)
                    flag |= material.Name == name;
            }
            return flag;
        }

        /// <summary>
        /// Same test against the standard list, used by saveAsStd_Click to make copied names
        /// unique.
        /// </summary>
        private bool stdNameFound(int matId, string name)
        {
            bool flag = false;
            foreach (Material material in this.materialsStd)
            {
                if (material.Id != matId)
                    flag |= material.Name == name;
            }
            return flag;
        }

        /// <summary>
        /// Returns the first pattern whose MaterialPatternName equals name, or null; a null sent to
        /// the lookup empties it and removes the editor.
        /// </summary>
        protected virtual Material getPatternByName(string name)
        {
            foreach (Material matPattern in this.matPatterns)
            {
                if (matPattern.MaterialPatternName == name)
                    return matPattern;
            }
            return (Material)null;
        }

        /// <summary>
        /// Refills the caller's lists in place with the snapshot instances, so the caller keeps its
        /// list objects but gets their state from load. Escape also runs this, through the form's
        /// CancelButton.
        /// </summary>
        protected virtual void cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.materials.Clear();
                foreach (Material mat in this.matCopy)
                    this.materials.Add(mat);
                this.materialsStd.Clear();
                foreach (Material mat in this.matStdCopy)
                    this.materialsStd.Add(mat);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the two selections exclusive: selecting here clears the standard list, whose
        /// handler then runs with -1, sees this list selected and enables the lookup.
        /// </summary>
        protected virtual void materialList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.materialList.SelectedIndex != -1)
                {
                    this.materialStdList.SelectedItem = (object)null;
                    this.materialStdList.SelectedIndex = -1;
                    this.delMaterial.Enabled = true;
                    this.materialPattern.Enabled = true;
                    this.saveAsStd.Enabled = true;
                    // Same type as the current editor: hand the new item to that editor instead of
                    // rebuilding it.
                    if (this.materialList.SelectedItem.GetType() == this.lastSelectedType)
                    {
                        this.editControl.CurType = (Material)this.materialList.SelectedItem;
                    }
                    else
                    {
                        // Different type: point the lookup at the item's pattern under
                        // internalMatListUpdate, so the pattern handler builds a new editor
                        // without replacing the item. This is skipped while the pattern handler
                        // itself reselects the item.
                        this.internalMatListUpdate = true;
                        if (!this.internalPatternUpdate)
                            this.materialPattern.EditValue = (object)this.getPatternByName(((Material)this.materialList.SelectedItem).MaterialPatternName);
                        this.internalMatListUpdate = false;
                        this.lastSelectedType = this.materialList.SelectedItem.GetType();
                    }
                }
                else
                {
                    // With no selection in either list, clearing the lookup removes the editor,
                    // and forgetting the type makes the next pick rebuild it.
                    if (-1 == this.materialStdList.SelectedIndex)
                    {
                        if (!this.internalPatternUpdate)
                            this.materialPattern.EditValue = (object)null;
                        this.lastSelectedType = (System.Type)null;
                        this.materialPattern.Enabled = false;
                    }
                    this.delMaterial.Enabled = false;
                    this.saveAsStd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Mirrors the project list handler for standard items, but keeps the lookup disabled so a
        /// standard item's pattern cannot be changed; such an item can only be loaded into the
        /// project list or deleted.
        /// </summary>
        protected void materialStdList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.materialStdList.SelectedIndex != -1)
                {
                    this.materialList.SelectedItem = (object)null;
                    this.materialList.SelectedIndex = -1;
                    this.delStdMaterial.Enabled = true;
                    this.loadStdMaterial.Enabled = true;
                    if (this.materialStdList.SelectedItem.GetType() == this.lastSelectedType)
                    {
                        this.editControl.CurType = (Material)this.materialStdList.SelectedItem;
                    }
                    else
                    {
                        this.internalMatListUpdate = true;
                        if (!this.internalPatternUpdate)
                            this.materialPattern.EditValue = (object)this.getPatternByName(((Material)this.materialStdList.SelectedItem).MaterialPatternName);
                        this.internalMatListUpdate = false;
                        this.lastSelectedType = this.materialStdList.SelectedItem.GetType();
                    }
                    this.materialPattern.Enabled = false;
                }
                else
                {
                    // Once the standard selection is gone, the lookup stays enabled only if a
                    // project item is still selected.
                    if (-1 == this.materialList.SelectedIndex)
                    {
                        if (!this.internalPatternUpdate)
                            this.materialPattern.EditValue = (object)null;
                        this.lastSelectedType = (System.Type)null;
                        this.materialPattern.Enabled = false;
                    }
                    else
                        this.materialPattern.Enabled = true;
                    this.delStdMaterial.Enabled = false;
                    this.loadStdMaterial.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Builds the editor for whichever list has a selection. When the user picked the pattern,
        /// it first swaps the selected material for a new one of that pattern.
        /// </summary>
        protected void materialPattern_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.materialPattern.EditValue != null)
                {
                    if (this.materialList.SelectedIndex != -1 || this.materialStdList.SelectedIndex != -1)
                    {
                        // The old editor is detached and disposed before a new one is made.
                        if (this.editControl != null)
                        {
                            this.editControl.CurType = (Material)null;
                            this.panelControlMaterial.Controls.Remove((Control)this.editControl);
                            this.editControl.Dispose();
                        }
                        
                        ListBoxControl listBoxControl = (ListBoxControl)null;
                        List<Material> materialList = (List<Material>)null;
                        // The project list wins when both lists report a selection.
                        if (this.materialList.SelectedIndex != -1)
                        {
                            listBoxControl = this.materialList;
                            materialList = this.materials;
                        }
                        else
                        {
                            listBoxControl = this.materialStdList;
                            materialList = this.materialsStd;
                        }
                        // A user's pick creates a new instance that keeps the old Id and name.
                        // Inserting it before the old item and removing index+1 keeps its
                        // position: at index 2 the new item goes to 2 and the old one, pushed to
                        // 3, is removed.
                        if (!this.internalMatListUpdate)
                        {
                            this.internalPatternUpdate = true;
                            int selectedIndex = listBoxControl.SelectedIndex;
                            Material selectedItem = (Material)listBoxControl.SelectedItem;
                            materialList.Insert(selectedIndex, ((Material)this.materialPattern.EditValue).CreateNewInstance(selectedItem.Id, selectedItem.Name));
                            materialList.RemoveAt(selectedIndex + 1);
                            listBoxControl.Refresh();
                            listBoxControl.SelectedIndex = selectedIndex;
                            this.internalPatternUpdate = false;
                            this.lastSelectedType = listBoxControl.SelectedItem.GetType();
                        }
                        // The editor comes from the item now selected, which after a swap is the
                        // new instance.
                        this.editControl = ((Material)listBoxControl.SelectedItem).GetEditControl(this.usedNorm);
                        this.panelControlMaterial.Controls.Add((Control)this.editControl);
                        this.editControl.Dock = DockStyle.Fill;
                        this.editControl.Show();
                        this.materialPattern.ToolTip = ((Material)this.materialPattern.EditValue).MaterialPatternName;
                    }
                }
                else
                {
                    // With the lookup cleared, the editor is removed and the form shrinks to its
                    // minimum size.
                    if (this.editControl != null)
                    {
                        this.editControl.CurType = (Material)null;
                        this.panelControlMaterial.Controls.Remove((Control)this.editControl);
                        this.editControl.Dispose();
                    }
                    this.Size = this.MinimumSize;
                    this.materialPattern.ToolTip = string.Empty;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Adds a project material of the norm's standard type for baseType, constructed with its
        /// new Id, and selects it, which builds its editor.
        /// </summary>
        protected virtual void newMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                // The new Id is the last item's Id plus one, or 1 for an empty list: Ids 1, 2, 5
                // give 6. It comes from the last item, not the largest Id.
                if (this.materials.Count != 0)
                {
                    List<Material> materials = this.materials;
                    num = materials[materials.Count - 1].Id + 1;
                }
                else
                    num = 1;
                this.materials.Add((Material)Activator.CreateInstance(this.usedNorm.getStandardMaterialType(this.baseType), (object)num));
                this.materialList.Refresh();
                this.materialList.SelectedIndex = this.materials.Count - 1;
            }
            catch (ApplicationException ex)
            {
                // An ApplicationException during creation gets its own header; anything else is
                // shown as a serious error.
                XtraMessageBox.Show(ex.Message, Text_MINEA_Basics.MaterialsDlgErrHeader_Typ_hinzufuegen, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes the selected project material from the caller's list and moves the selection.
        /// </summary>
        protected virtual void delMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = this.materialList.SelectedIndex;
                if (selectedIndex != -1)
                {
                    this.materials.RemoveAt(selectedIndex);
                    this.materialList.Refresh();
                    // After removal the selection steps one item up if the control's index is
                    // above zero; at zero it is cleared only when it points past the end.
                    if (this.materialList.SelectedIndex - 1 >= 0)
                        --this.materialList.SelectedIndex;
                    else if (this.materialList.SelectedIndex >= this.materialList.ItemCount)
                        this.materialList.SelectedIndex = -1;
                    // Deleting the first item can leave the index unchanged, so no
                    // SelectedIndexChanged is raised. The handler is called directly to update
                    // buttons and editor for the new top item or the empty list.
                    if (selectedIndex == 0)
                        this.materialList_SelectedIndexChanged((object)null, (EventArgs)null);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Copies the selected project material into the standard list through the constructor of
        /// its own type, marks it IsStandard and gives it the last standard Id plus one, or 1.
        /// </summary>
        protected void saveAsStd_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                if (this.materialsStd.Count != 0)
                {
                    List<Material> materialsStd = this.materialsStd;
                    num = materialsStd[materialsStd.Count - 1].Id + 1;
                }
                else
                    num = 1;
                this.materialsStd.Add((Material)Activator.CreateInstance(this.materialList.SelectedItem.GetType(), this.materialList.SelectedItem));
                this.materialsStd[this.materialsStd.Count - 1].Id = num;
                this.materialsStd[this.materialsStd.Count - 1].IsStandard = true;
                string name = this.materialsStd[this.materialsStd.Count - 1].Name;
                string str = name;
                int num1 = 1;
                // Makes the name unique among other standard items by adding a suffix to the
                // original name: if "Wall" is taken it becomes "Wall_1", then "Wall_2" if that is
                // taken too. Suffixes are never stacked.
                while (this.stdNameFound(num, str))
                {
                    str = string.Format("{0}_{1}", (object)name, (object)num1++);
                    this.materialsStd[this.materialsStd.Count - 1].Name = str;
                }
                // The standard list is only repainted; the project item stays selected.
                this.materialStdList.Refresh();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reverse of saveAsStd_Click: copies the selected standard item into the project list with
        /// a new Id, IsStandard false and a name unique among project materials. It then selects
        /// the copy, which clears the standard selection and builds the editor.
        /// </summary>
        protected void loadStdMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                int num;
                if (this.materials.Count != 0)
                {
                    List<Material> materials = this.materials;
                    num = materials[materials.Count - 1].Id + 1;
                }
                else
                    num = 1;
                this.materials.Add((Material)Activator.CreateInstance(this.materialStdList.SelectedItem.GetType(), this.materialStdList.SelectedItem));
                this.materials[this.materials.Count - 1].Id = num;
                this.materials[this.materials.Count - 1].IsStandard = false;
                string name = this.materials[this.materials.Count - 1].Name;
                string str = name;
                int num1 = 1;
                while (this.nameFound(num, str))
                {
                    str = string.Format("{0}_{1}", (object)name, (object)(num1++));
                    this.materials[this.materials.Count - 1].Name = str;
                }
                this.materialList.Refresh();
                this.materialList.SelectedIndex = this.materials.Count - 1;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Removes the selected standard item with the same reselection steps as delMaterial_Click.
        /// </summary>
        protected void delStdMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                int selectedIndex = this.materialStdList.SelectedIndex;
                if (selectedIndex != -1)
                {
                    this.materialsStd.RemoveAt(selectedIndex);
                    this.materialStdList.Refresh();
                    if (this.materialStdList.SelectedIndex - 1 >= 0)
                        --this.materialStdList.SelectedIndex;
                    else if (this.materialStdList.SelectedIndex >= this.materialStdList.ItemCount)
                        this.materialStdList.SelectedIndex = -1;
                    if (selectedIndex == 0)
                        this.materialStdList_SelectedIndexChanged((object)null, (EventArgs)null);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A title-bar close without OK refills both lists from the snapshots, as cancel_Click
        /// does. Any exception here is swallowed, so closing is never blocked.
        /// </summary>
        private void SimpleMaterialsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a close by the user (title bar close) restores the copies; closes from the
                // OK and Cancel buttons are handled elsewhere, with Cancel already restoring in
                // cancel_Click. Mono reports a close by the OK button as UserClosing too.
                if (e.CloseReason != CloseReason.UserClosing || this.DialogResult == DialogResult.OK)
                    return;
                this.materials.Clear();
                foreach (Material mat in this.matCopy)
                    this.materials.Add(mat);
                this.materialsStd.Clear();
                foreach (Material mat in this.matStdCopy)
                    this.materialsStd.Add(mat);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the designer's components before the base form disposes itself and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ok button has DialogResult.OK and no click handler, so it closes and keeps the
        /// edits; cancel has DialogResult.Cancel plus cancel_Click. They are the form's
        /// AcceptButton and CancelButton, so Enter and Escape act the same way.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SimpleMaterialsDialog));
            this.cancel = new DevExpress.XtraEditors.SimpleButton();
            this.ok = new DevExpress.XtraEditors.SimpleButton();
            this.delMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.newMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.materialList = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.materialPattern = new DevExpress.XtraEditors.LookUpEdit();
            this.groupMaterials = new DevExpress.XtraEditors.GroupControl();
            this.saveAsStd = new DevExpress.XtraEditors.SimpleButton();
            this.groupStdMaterials = new DevExpress.XtraEditors.GroupControl();
            this.loadStdMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.delStdMaterial = new DevExpress.XtraEditors.SimpleButton();
            this.materialStdList = new DevExpress.XtraEditors.ListBoxControl();
            this.panelControlMaterial = new DevExpress.XtraEditors.PanelControl();
            ((ISupportInitialize)this.materialList).BeginInit();
            ((ISupportInitialize)this.materialPattern.Properties).BeginInit();
            ((ISupportInitialize)this.groupMaterials).BeginInit();
            this.groupMaterials.SuspendLayout();
            ((ISupportInitialize)this.groupStdMaterials).BeginInit();
            this.groupStdMaterials.SuspendLayout();
            ((ISupportInitialize)this.materialStdList).BeginInit();
            ((ISupportInitialize)this.panelControlMaterial).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.DialogResult = DialogResult.Cancel;
            this.cancel.Name = "cancel";
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            resources.ApplyResources(this.ok, "ok");
            this.ok.DialogResult = DialogResult.OK;
            this.ok.Name = "ok";
            resources.ApplyResources(this.delMaterial, "delMaterial");
            this.delMaterial.Name = "delMaterial";
            this.delMaterial.Click += new System.EventHandler(this.delMaterial_Click);
            resources.ApplyResources(this.newMaterial, "newMaterial");
            this.newMaterial.Name = "newMaterial";
            this.newMaterial.Click += new System.EventHandler(this.newMaterial_Click);
            resources.ApplyResources(this.materialList, "materialList");
            this.materialList.Name = "materialList";
            this.materialList.SelectedIndexChanged += new System.EventHandler(this.materialList_SelectedIndexChanged);
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            resources.ApplyResources(this.materialPattern, "materialPattern");
            this.materialPattern.Name = "materialPattern";
            this.materialPattern.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            this.materialPattern.Properties.Buttons.AddRange(new EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("materialPattern.Properties.Buttons")) });
            this.materialPattern.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("materialPattern.Properties.Columns"), resources.GetString("materialPattern.Properties.Columns1"))});
            this.materialPattern.Properties.NullText = resources.GetString("materialPattern.Properties.NullText");
            this.materialPattern.Properties.ShowFooter = false;
            this.materialPattern.Properties.ShowHeader = false;
            this.materialPattern.Properties.ShowLines = false;
            this.materialPattern.EditValueChanged += new System.EventHandler(this.materialPattern_EditValueChanged);
            this.groupMaterials.Controls.Add((Control)this.saveAsStd);
            this.groupMaterials.Controls.Add((Control)this.materialList);
            this.groupMaterials.Controls.Add((Control)this.newMaterial);
            this.groupMaterials.Controls.Add((Control)this.delMaterial);
            resources.ApplyResources(this.groupMaterials, "groupMaterials");
            this.groupMaterials.Name = "groupMaterials";
            resources.ApplyResources(this.saveAsStd, "saveAsStd");
            this.saveAsStd.Name = "saveAsStd";
            this.saveAsStd.Click += new System.EventHandler(this.saveAsStd_Click);
            this.groupStdMaterials.Controls.Add((Control)this.loadStdMaterial);
            this.groupStdMaterials.Controls.Add((Control)this.delStdMaterial);
            this.groupStdMaterials.Controls.Add((Control)this.materialStdList);
            resources.ApplyResources(this.groupStdMaterials, "groupStdMaterials");
            this.groupStdMaterials.Name = "groupStdMaterials";
            this.loadStdMaterial.Appearance.Options.UseTextOptions = true;
            this.loadStdMaterial.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(this.loadStdMaterial, "loadStdMaterial");
            this.loadStdMaterial.Name = "loadStdMaterial";
            this.loadStdMaterial.Click += new System.EventHandler(this.loadStdMaterial_Click);
            this.delStdMaterial.Appearance.Options.UseTextOptions = true;
            this.delStdMaterial.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            resources.ApplyResources(this.delStdMaterial, "delStdMaterial");
            this.delStdMaterial.Name = "delStdMaterial";
            this.delStdMaterial.Click += new System.EventHandler(this.delStdMaterial_Click);
            resources.ApplyResources(this.materialStdList, "materialStdList");
            this.materialStdList.Name = "materialStdList";
            this.materialStdList.SelectedIndexChanged += new System.EventHandler(this.materialStdList_SelectedIndexChanged);
            resources.ApplyResources(this.panelControlMaterial, "panelControlMaterial");
            this.panelControlMaterial.Name = "panelControlMaterial";
            this.AcceptButton = (IButtonControl)this.ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl)this.cancel;
            this.Controls.Add((Control)this.panelControlMaterial);
            this.Controls.Add((Control)this.groupStdMaterials);
            this.Controls.Add((Control)this.groupMaterials);
            this.Controls.Add((Control)this.materialPattern);
            this.Controls.Add((Control)this.labelControl2);
            this.Controls.Add((Control)this.cancel);
            this.Controls.Add((Control)this.ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.IconOptions.Icon = (Icon)resources.GetObject("SimpleMaterialsDialog.IconOptions.Icon");
            this.Name = nameof(SimpleMaterialsDialog);
            this.FormClosing += new FormClosingEventHandler(this.SimpleMaterialsDialog_FormClosing);
            this.Load += new System.EventHandler(this.SimpleMaterialsDialog_Load);
            ((ISupportInitialize)this.materialList).EndInit();
            ((ISupportInitialize)this.materialPattern.Properties).EndInit();
            ((ISupportInitialize)this.groupMaterials).EndInit();
            this.groupMaterials.ResumeLayout(false);
            ((ISupportInitialize)this.groupStdMaterials).EndInit();
            this.groupStdMaterials.ResumeLayout(false);
            ((ISupportInitialize)this.materialStdList).EndInit();
            ((ISupportInitialize)this.panelControlMaterial).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
