/*
 * Edits a rigid-support material through five DevExpress spin editors: the area, Iy, Iz, the It
 * value (held by spinEditIx) and kappa. Values flow in from the bound material, kept in the base
 * class's curType, when the constructor runs or CurType is set. Each editor's EditValueChanged
 * handler then writes its value back as a double. InitializeComponent must run before any load,
 * because it creates the editors and attaches the handlers. Errors while writing are shown in a
 * message box and do not stop the control.
 */
using DevExpress.XtraEditors;
using ZALRINIX.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class MaterialSupportRigid_EditControl : Material_EditControl
    {
        private IContainer components;

        /// <summary>
        /// Writes to the typed Area property rather than the indexer, and is the only editor given
        /// an explicit MaxValue (1000000).
        /// </summary>
        protected SpinEdit area;

        protected LabelControl labelCm;

        protected LabelControl labelArea;

        protected SimpleButton buttonShortInfo;

        protected SpinEdit spinEditIy;

        protected LabelControl labelControlIyUnit;

        protected LabelControl labelControlIy;

        /// <summary>
        /// Despite its name, this editor reads and writes the It key.
        /// </summary>
        protected SpinEdit spinEditIx;

        protected LabelControl labelControlIxUnit;

        protected LabelControl labelControlIx;

        protected SpinEdit spinEditIz;

        protected LabelControl labelControlIzUnit;

        protected LabelControl labelControlIz;

        protected SpinEdit spinEditkappa;

        protected LabelControl labelControlkappaUnit;

        protected LabelControl labelControlkappa;

        /// <summary>
        /// Parameterless constructor: no material is bound, so the editors keep their designer
        /// defaults and the handlers store nothing.
        /// </summary>
        public MaterialSupportRigid_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// The base constructor receives the material upcast to Material and is expected to store
        /// it as curType, which this class then reads.
        /// </summary>
        public MaterialSupportRigid_EditControl(MaterialSupportRigid selectedType, Norm usedNorm) : base((Material)selectedType, usedNorm)
        {
            // The editor fields stay null until this call, so loading values before it would throw
            // NullReferenceException.
            InitializeComponent();
            Global.SetScale(this);
            // Assigning EditValue raises each editor's EditValueChanged, so every loaded value is
            // written straight back to curType by its handler before the next editor is filled.
            if (curType != null)
            {
                // Area is a typed property, while the other four values go through the
                // string-keyed indexer of the base material.
                area.EditValue = ((MaterialSupportRigid)curType).Area;
                spinEditIy.EditValue = curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy];
                spinEditIz.EditValue = curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz];
                spinEditIx.EditValue = curType[Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It];
                spinEditkappa.EditValue = curType[Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa];
            }
        }

        /// <summary>
        /// Lets the selected material be swapped after construction, refilling every editor from
        /// the new one.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                base.CurType = value;
                // Same load as the constructor; it runs after base.CurType so the handlers write
                // into the newly selected material, not the previous one.
                if (curType != null)
                {
                    // Unlike the handlers, this cast is not inside a try, so a material of another
                    // type throws InvalidCastException out of the setter.
                    area.EditValue = ((MaterialSupportRigid)curType).Area;
                    spinEditIy.EditValue = curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy];
                    spinEditIz.EditValue = curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz];
                    spinEditIx.EditValue = curType[Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It];
                    spinEditkappa.EditValue = curType[Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa];
                }
            }
        }

        /// <summary>
        /// Each spin editor is given the "f1" display and edit format and an increment of
        /// decimal(1,0,0,65536): 65536 sets the scale byte to 1, so the step is 1 × 10^-1 = 0.1.
        /// The SetChildIndex(…, 0) calls each move a control to the front, so the last one,
        /// spinEditkappa, ends at index 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZALRINIX.MaterialSupportRigid_EditControl));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            this.area = new DevExpress.XtraEditors.SpinEdit();
            this.labelCm = new DevExpress.XtraEditors.LabelControl();
            this.labelArea = new DevExpress.XtraEditors.LabelControl();
            this.buttonShortInfo = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditIy = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIyUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIy = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIz = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIzUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIz = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIx = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlIxUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlIx = new DevExpress.XtraEditors.LabelControl();
            this.spinEditkappa = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlkappaUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelControlkappa = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            resources.ApplyResources(this.typeName, "typeName");
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.propertyGroup.Controls.Add(this.spinEditkappa);
            this.propertyGroup.Controls.Add(this.labelControlkappaUnit);
            this.propertyGroup.Controls.Add(this.labelControlkappa);
            this.propertyGroup.Controls.Add(this.spinEditIx);
            this.propertyGroup.Controls.Add(this.labelControlIxUnit);
            this.propertyGroup.Controls.Add(this.labelControlIx);
            this.propertyGroup.Controls.Add(this.spinEditIz);
            this.propertyGroup.Controls.Add(this.labelControlIzUnit);
            this.propertyGroup.Controls.Add(this.labelControlIz);
            this.propertyGroup.Controls.Add(this.spinEditIy);
            this.propertyGroup.Controls.Add(this.labelControlIyUnit);
            this.propertyGroup.Controls.Add(this.labelControlIy);
            this.propertyGroup.Controls.Add(this.buttonShortInfo);
            this.propertyGroup.Controls.Add(this.area);
            this.propertyGroup.Controls.Add(this.labelCm);
            this.propertyGroup.Controls.Add(this.labelArea);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIyUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIzUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIxUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappa, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappaUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditkappa, 0);
            resources.ApplyResources(this.area, "area");
            this.area.Name = "area";
            editorButtonImageOptions.EnableTransparency = false;
            this.area.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("area.Properties.Buttons"), resources.GetString("area.Properties.Buttons1"), (int)resources.GetObject("area.Properties.Buttons2"), (bool)resources.GetObject("area.Properties.Buttons3"), (bool)resources.GetObject("area.Properties.Buttons4"), (bool)resources.GetObject("area.Properties.Buttons5"), editorButtonImageOptions, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("area.Properties.Buttons6"), resources.GetObject("area.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("area.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("area.Properties.Buttons9")) });
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            this.area.Properties.MaxValue = new decimal(new int[4] { 1000000, 0, 0, 0 });
            this.area.EditValueChanged += new System.EventHandler(area_EditValueChanged);
            resources.ApplyResources(this.labelCm, "labelCm");
            this.labelCm.Name = "labelCm";
            resources.ApplyResources(this.labelArea, "labelArea");
            this.labelArea.Name = "labelArea";
            this.buttonShortInfo.ImageOptions.Image = ZALRINIX.Properties.ImageResource.information_icon_stuart_klein;
            this.buttonShortInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.buttonShortInfo, "buttonShortInfo");
            this.buttonShortInfo.Name = "buttonShortInfo";
            this.buttonShortInfo.Click += new System.EventHandler(buttonShortInfo_Click);
            resources.ApplyResources(this.spinEditIy, "spinEditIy");
            this.spinEditIy.Name = "spinEditIy";
            editorButtonImageOptions2.EnableTransparency = false;
            this.spinEditIy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spinEditIy.Properties.Buttons"), resources.GetString("spinEditIy.Properties.Buttons1"), (int)resources.GetObject("spinEditIy.Properties.Buttons2"), (bool)resources.GetObject("spinEditIy.Properties.Buttons3"), (bool)resources.GetObject("spinEditIy.Properties.Buttons4"), (bool)resources.GetObject("spinEditIy.Properties.Buttons5"), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, resources.GetString("spinEditIy.Properties.Buttons6"), resources.GetObject("spinEditIy.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("spinEditIy.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("spinEditIy.Properties.Buttons9")) });
            this.spinEditIy.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIy.Properties.EditFormat.FormatString = "f1";
            this.spinEditIy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIy.Properties.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            this.spinEditIy.EditValueChanged += new System.EventHandler(spinEditIy_EditValueChanged);
            resources.ApplyResources(this.labelControlIyUnit, "labelControlIyUnit");
            this.labelControlIyUnit.Name = "labelControlIyUnit";
            resources.ApplyResources(this.labelControlIy, "labelControlIy");
            this.labelControlIy.Name = "labelControlIy";
            resources.ApplyResources(this.spinEditIz, "spinEditIz");
            this.spinEditIz.Name = "spinEditIz";
            editorButtonImageOptions3.EnableTransparency = false;
            this.spinEditIz.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spinEditIz.Properties.Buttons"), resources.GetString("spinEditIz.Properties.Buttons1"), (int)resources.GetObject("spinEditIz.Properties.Buttons2"), (bool)resources.GetObject("spinEditIz.Properties.Buttons3"), (bool)resources.GetObject("spinEditIz.Properties.Buttons4"), (bool)resources.GetObject("spinEditIz.Properties.Buttons5"), editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, resources.GetString("spinEditIz.Properties.Buttons6"), resources.GetObject("spinEditIz.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("spinEditIz.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("spinEditIz.Properties.Buttons9")) });
            this.spinEditIz.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIz.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIz.Properties.EditFormat.FormatString = "f1";
            this.spinEditIz.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIz.Properties.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            this.spinEditIz.EditValueChanged += new System.EventHandler(spinEditIz_EditValueChanged);
            resources.ApplyResources(this.labelControlIzUnit, "labelControlIzUnit");
            this.labelControlIzUnit.Name = "labelControlIzUnit";
            resources.ApplyResources(this.labelControlIz, "labelControlIz");
            this.labelControlIz.Name = "labelControlIz";
            resources.ApplyResources(this.spinEditIx, "spinEditIx");
            this.spinEditIx.Name = "spinEditIx";
            editorButtonImageOptions4.EnableTransparency = false;
            this.spinEditIx.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spinEditIx.Properties.Buttons"), resources.GetString("spinEditIx.Properties.Buttons1"), (int)resources.GetObject("spinEditIx.Properties.Buttons2"), (bool)resources.GetObject("spinEditIx.Properties.Buttons3"), (bool)resources.GetObject("spinEditIx.Properties.Buttons4"), (bool)resources.GetObject("spinEditIx.Properties.Buttons5"), editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("spinEditIx.Properties.Buttons6"), resources.GetObject("spinEditIx.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("spinEditIx.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("spinEditIx.Properties.Buttons9")) });
            this.spinEditIx.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIx.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIx.Properties.EditFormat.FormatString = "f1";
            this.spinEditIx.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIx.Properties.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            this.spinEditIx.EditValueChanged += new System.EventHandler(spinEditIx_EditValueChanged);
            resources.ApplyResources(this.labelControlIxUnit, "labelControlIxUnit");
            this.labelControlIxUnit.Name = "labelControlIxUnit";
            resources.ApplyResources(this.labelControlIx, "labelControlIx");
            this.labelControlIx.Name = "labelControlIx";
            resources.ApplyResources(this.spinEditkappa, "spinEditkappa");
            this.spinEditkappa.Name = "spinEditkappa";
            editorButtonImageOptions5.EnableTransparency = false;
            this.spinEditkappa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("spinEditkappa.Properties.Buttons"), resources.GetString("spinEditkappa.Properties.Buttons1"), (int)resources.GetObject("spinEditkappa.Properties.Buttons2"), (bool)resources.GetObject("spinEditkappa.Properties.Buttons3"), (bool)resources.GetObject("spinEditkappa.Properties.Buttons4"), (bool)resources.GetObject("spinEditkappa.Properties.Buttons5"), editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, resources.GetString("spinEditkappa.Properties.Buttons6"), resources.GetObject("spinEditkappa.Properties.Buttons7"), (DevExpress.Utils.SuperToolTip)resources.GetObject("spinEditkappa.Properties.Buttons8"), (DevExpress.Utils.ToolTipAnchor)resources.GetObject("spinEditkappa.Properties.Buttons9")) });
            this.spinEditkappa.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditkappa.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditkappa.Properties.EditFormat.FormatString = "f1";
            this.spinEditkappa.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditkappa.Properties.Increment = new decimal(new int[4] { 1, 0, 0, 65536 });
            this.spinEditkappa.EditValueChanged += new System.EventHandler(spinEditkappa_EditValueChanged);
            resources.ApplyResources(this.labelControlkappaUnit, "labelControlkappaUnit");
            this.labelControlkappaUnit.Name = "labelControlkappaUnit";
            resources.ApplyResources(this.labelControlkappa, "labelControlkappa");
            this.labelControlkappa.Name = "labelControlkappa";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = "MaterialSupportRigid_EditControl";
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Area is the one value written through a typed setter; the four other handlers use the
        /// indexer.
        /// </summary>
        private void area_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A null curType makes edits display-only. The cast throws InvalidCastException if
                // curType is not a MaterialSupportRigid, and the catch below shows it as a
                // message.
                if (curType != null)
                {
                    ((MaterialSupportRigid)curType).Area = Convert.ToDouble(area.EditValue);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the conversion or the setter is reported to the user. The
                // editor keeps the value it shows, so the display and the material may then
                // differ.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// SupportRigidInfoForm opens with no material passed in, so it cannot reflect the values
        /// being edited.
        /// </summary>
        private void buttonShortInfo_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal and is created anew on each click. Any exception from it is
                // caught here and nothing is shown to the user.
                SupportRigidInfoForm supportShortInfoForm = new SupportRigidInfoForm();
                supportShortInfoForm.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        private void spinEditIy_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Writes through the indexer under the same key the constructor and CurType
                    // read, so a value that is loaded and then written back lands in the same
                    // slot.
                    curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iy] = Convert.ToDouble(spinEditIy.EditValue);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern as the Iy handler, with the Iz key.
        /// </summary>
        private void spinEditIz_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    curType[Text_NoTranslation.MaterialProperty_Flaechentraegheitsmoment_Iz] = Convert.ToDouble(spinEditIz.EditValue);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void spinEditIx_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Ix is the editor for the torsion moment, so it writes the It key, not an Ix
                    // key.
                    curType[Text_NoTranslation.MaterialProperty_Torsionstraegheitsmoment_It] = Convert.ToDouble(spinEditIx.EditValue);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same pattern as the other indexer handlers, with the kappa key.
        /// </summary>
        private void spinEditkappa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // Only one decimal place is displayed, with spin steps of 0.1, so small kappa
                    // values are rounded on screen but not in storage.
                    curType[Text_NoTranslation.MaterialProperty_Schubkorrekturfaktor_kappa] = Convert.ToDouble(spinEditkappa.EditValue);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Calls base.Dispose last, so the base class's controls are released after this class's
        /// own components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so this branch only matters if designer
            // code adds components later.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
