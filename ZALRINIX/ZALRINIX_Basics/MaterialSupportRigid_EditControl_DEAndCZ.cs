/*
 * Defines two WinForms pieces built on DevExpress controls: a fixed-size dialog that shows a
 * stored picture and a note, and an edit control for a rigid concrete support material. The edit
 * control lists concrete classes in a combo box; picking one writes density, both moduli, cylinder
 * strength and thermal expansion into the current type's properties and refreshes the property
 * tree. Editing the density row in the tree recomputes the elastic modulus for the selected class.
 * Both handlers work on the shared curType from the base control and do nothing useful until a
 * type is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZALRINIX.Properties;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    #region SupportRigidInfoForm

    /// <summary>
    /// Read-only picture of section values with a note below. OK is the accept button and closes
    /// the dialog with DialogResult.OK.
    /// </summary>
    public class SupportRigidInfoForm : DevExpress.XtraEditors.XtraForm
    {
        //Form override dispose to clean up the component list.
        #region Methods

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; the base call runs in both
            // cases.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Auto-Generated Code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Picture, note and button are created in InitializeComponent and carry no logic beyond
        /// layout.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.LabelControl labelControlInfo2;
        private DevExpress.XtraEditors.PictureEdit pictureEditInfo;

        /// <summary>
        /// The picture and its note are read from the form's resource file, and the picture anchors
        /// to all sides so it grows with the form while the button and note stay at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SupportRigidInfoForm));
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            labelControlInfo2 = new DevExpress.XtraEditors.LabelControl();
            pictureEditInfo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(pictureEditInfo.Properties)).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            simpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButtonOk.Location = new System.Drawing.Point(12, 666);
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            simpleButtonOk.TabIndex = 0;
            simpleButtonOk.Text = "Ok";
            // 
            // labelControlInfo2
            // 
            labelControlInfo2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            labelControlInfo2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlInfo2.Location = new System.Drawing.Point(12, 543);
            labelControlInfo2.Name = "labelControlInfo2";
            labelControlInfo2.Size = new System.Drawing.Size(658, 91);
            labelControlInfo2.TabIndex = 3;
            labelControlInfo2.Text = resources.GetString("labelControlInfo2.Text");
            // 
            // pictureEditInfo
            // 
            pictureEditInfo.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            pictureEditInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pictureEditInfo.EditValue = resources.GetObject("pictureEditInfo.EditValue");
            pictureEditInfo.Location = new System.Drawing.Point(12, 12);
            pictureEditInfo.Name = "pictureEditInfo";
            pictureEditInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditInfo.Properties.ReadOnly = true;
            pictureEditInfo.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEditInfo.Properties.ShowMenu = false;
            pictureEditInfo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEditInfo.Size = new System.Drawing.Size(658, 525);
            pictureEditInfo.TabIndex = 2;
            // 
            // SupportRigidInfoForm
            // 
            AcceptButton = simpleButtonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(682, 701);
            Controls.Add(labelControlInfo2);
            Controls.Add(pictureEditInfo);
            Controls.Add(simpleButtonOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SupportRigidInfoForm.IconOptions.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SupportRigidInfoForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Querschnittswerte für übliche Profiltypen";
            ((System.ComponentModel.ISupportInitialize)(pictureEditInfo.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// No data is passed in; the dialog only displays fixed resources and returns OK when
        /// closed by the button.
        /// </summary>
        public SupportRigidInfoForm()
        {
            InitializeComponent();

            //Add any constructor code after InitializeComponent call
        }

        #endregion
    }

    #endregion

    #region Concrete
    /// <summary>
    /// Adds a concrete class selector to the rigid support editor and keeps derived material values
    /// in step with it.
    /// </summary>
    public class MaterialSupportConcreteDIN_EN_Rigid_EditControl : MaterialSupportRigid_EditControl
    {
        #region Constructors

        /// <summary>
        /// Fills no concrete classes and does not subscribe to CellValueChanged, so only the
        /// designer-wired selection handler is active.
        /// </summary>
        public MaterialSupportConcreteDIN_EN_Rigid_EditControl()
        {
            InitializeComponent();
            Global.SetScale(this);

        }

        /// <summary>
        /// The base constructor runs first, so curType may already be set when the combo index is
        /// chosen below.
        /// </summary>
        public MaterialSupportConcreteDIN_EN_Rigid_EditControl(MaterialSupportConcreteDIN_EN_NA_DERigid selectedType, Norm usedNorm)
            : base(selectedType, usedNorm)
        {
            InitializeComponent();
            Global.SetScale(this);

            // NotSpecified is left out, so combo index i stands for the enum value at position i +
            // 1 of Enum.GetValues. CurType and the selection handler both rely on this offset.
            foreach (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA type in Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)))
                if (type != ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA.none)
                    concreteType.Properties.Items.Add(ConcreteDIN_EN_NA_DE.ConcreteTypeNames[(int)type]);

            // Subscribed only in this constructor.
            propertyTree.CellValueChanged += propertyTree_CellValueChanged;

            if (curType != null)
            {
                // For example, a class with value 3 selects index 2, and a value of 0 gives -1,
                // which clears the selection. Changing the index raises SelectedIndexChanged,
                // which rewrites the derived values.
                concreteType.SelectedIndex = (int)((MaterialSupportConcreteDIN_EN_NA_DERigid)curType).ConcreteType - 1;
            }
        }
        #endregion
        /// <summary>
        /// The getter adds nothing; the override exists so that assigning a type also moves the
        /// combo to its class.
        /// </summary>
        public override MType CurType
        {
            get
            {
                return base.CurType;
            }
            set
            {
                // The base setter runs first, so curType already holds the new type when the index
                // is set.
                base.CurType = value;
                if (curType != null)
                {
                    concreteType.SelectedIndex = (int)((MaterialSupportConcreteDIN_EN_NA_DERigid)curType).ConcreteType - 1;
                }
            }
        }

        /// <summary>
        /// Changing the selection writes the enum value back to the type, then either fills the
        /// derived values from lookup tables or zeroes them.
        /// </summary>
        private void concreteType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    ((MaterialSupportConcreteDIN_EN_NA_DERigid)curType).ConcreteType = (ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)Enum.GetValues(typeof(ConcreteDIN_EN_NA_DE.ConcreteTypesDIN_EN_NA)).GetValue(concreteType.SelectedIndex + 1);
                    if (concreteType.SelectedIndex != -1)
                    {
                        // Density is stored first because both moduli are computed from the value
                        // read back from curType. The lookups take the combo index, not the enum
                        // value.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = ConcreteDIN_EN_NA_DE.GetRhoVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = ConcreteDIN_EN_NA_DE.GetE0ModVal(concreteType.SelectedIndex,Convert.ToDouble(curType[Text_NoTranslation.MaterialProperty_Rohdichte]));
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = ConcreteDIN_EN_NA_DE.GetFckVal(concreteType.SelectedIndex);
                        curType[Text_NoTranslation.MaterialProperty_Temperaturausdehnungskoeff] = ConcreteDIN_EN_NA_DE.GetAlphaTVal(concreteType.SelectedIndex);
                    }
                    else
                    {
                        // With no class selected the derived values are reset to 0.0.
                        curType[Text_NoTranslation.MaterialProperty_Rohdichte] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Elastizitäts_Modul] = 0.0;
                        curType[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit] = 0.0;
                    }
                    // The tree shows the derived values only after this refresh.
                    propertyTree.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user instead of propagating out of the event handler.
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }


        void propertyTree_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Rows are matched by the text prefix of column 0. A new density recomputes the
            // elastic modulus from e.Value; without a selected class the modulus stays unchanged.
            if (e.Node.GetDisplayText(0).StartsWith(Text_NoTranslation.MaterialProperty_Rohdichte))
            {
                if (concreteType.SelectedIndex != -1)
                    curType[Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = ConcreteDIN_EN_NA_DE.GetEModVal(concreteType.SelectedIndex, Convert.ToDouble(e.Value));

                // The refresh runs for every density edit, even when no class is selected.
                propertyTree.RefreshDataSource();
            }
        }

        #region Auto-Generated Code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Items are added in enum order, so an item's position is the index the lookup methods
        /// expect.
        /// </summary>
        protected DevExpress.XtraEditors.ComboBoxEdit concreteType;
        protected DevExpress.XtraEditors.LabelControl labelConcrete;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts controls inherited from the base editor: area and the spin edits show one
        /// decimal ("f1"), and each SetChildIndex(…, 0) moves a control to the front, so
        /// buttonShortInfo, set last, ends up on top of the group.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportConcreteDIN_EN_Rigid_EditControl));
            this.concreteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelConcrete = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // area
            // 
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // buttonShortInfo
            // 
            this.buttonShortInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonShortInfo.ImageOptions.Image")));
            this.buttonShortInfo.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            // 
            // spinEditIy
            // 
            this.spinEditIy.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIy.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIy.Properties.EditFormat.FormatString = "f1";
            this.spinEditIy.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // spinEditIx
            // 
            this.spinEditIx.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIx.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIx.Properties.EditFormat.FormatString = "f1";
            this.spinEditIx.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // spinEditIz
            // 
            this.spinEditIz.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditIz.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditIz.Properties.EditFormat.FormatString = "f1";
            this.spinEditIz.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // spinEditkappa
            // 
            this.spinEditkappa.Properties.DisplayFormat.FormatString = "f1";
            this.spinEditkappa.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditkappa.Properties.EditFormat.FormatString = "f1";
            this.spinEditkappa.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // propertyGroup
            // 
            this.propertyGroup.Controls.Add(this.concreteType);
            this.propertyGroup.Controls.Add(this.labelConcrete);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappa, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlkappaUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditkappa, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIyUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIy, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIzUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIz, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControlIxUnit, 0);
            this.propertyGroup.Controls.SetChildIndex(this.spinEditIx, 0);
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelConcrete, 0);
            this.propertyGroup.Controls.SetChildIndex(this.concreteType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.buttonShortInfo, 0);
            // 
            // concreteType
            // 
            resources.ApplyResources(this.concreteType, "concreteType");
            this.concreteType.Name = "concreteType";
            this.concreteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("concreteType.Properties.Buttons"))))});
            this.concreteType.SelectedIndexChanged += new System.EventHandler(this.concreteType_SelectedIndexChanged);
            // 
            // labelConcrete
            // 
            resources.ApplyResources(this.labelConcrete, "labelConcrete");
            this.labelConcrete.Name = "labelConcrete";
            // 
            // MaterialSupportConcreteDIN_EN_Rigid_EditControl
            // 
            this.Name = "MaterialSupportConcreteDIN_EN_Rigid_EditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIz.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditkappa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.concreteType.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
    #endregion
}
