using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace ZALRINIX
{
    partial class MaterialSupportCommonMasonry_EditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialSupportCommonMasonry_EditControl));
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            this.jointMortared = new CheckEdit();
            this.stoneStrengthSpin = new SpinEdit();
            this.mortar = new TextEdit();
            this.brickType = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).BeginInit();
            this.propertyGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).BeginInit();
            SuspendLayout();
            // 
            // area
            //            
            resources.ApplyResources(this.area, "area");
            this.area.Properties.DisplayFormat.FormatString = "f1";
            this.area.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.area.Properties.EditFormat.FormatString = "f1";
            this.area.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // 
            // labelCm
            // 
            resources.ApplyResources(this.labelCm, "labelCm");
            // 
            // labelArea
            // 
            resources.ApplyResources(this.labelArea, "labelArea");
            // 
            // panelControlPropertyTree
            // 
            resources.ApplyResources(this.panelControlPropertyTree, "panelControlPropertyTree");
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            // 
            // MaterialSupportCommonMasonry_EditControl
            //
            this.propertyGroup.Controls.Add(this.jointMortared);
            this.propertyGroup.Controls.Add(this.stoneStrengthSpin);
            this.propertyGroup.Controls.Add(this.mortar);
            this.propertyGroup.Controls.Add(this.brickType);
            this.propertyGroup.Controls.Add(this.labelControl1);
            this.propertyGroup.Controls.Add(this.labelControl3);
            this.propertyGroup.Controls.Add(this.labelControl4);
            resources.ApplyResources(this.propertyGroup, "propertyGroup");
            this.propertyGroup.Controls.SetChildIndex(this.typeName, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl2, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelArea, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelCm, 0);
            this.propertyGroup.Controls.SetChildIndex(this.area, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl4, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl3, 0);
            this.propertyGroup.Controls.SetChildIndex(this.labelControl1, 0);
            this.propertyGroup.Controls.SetChildIndex(this.brickType, 0);
            this.propertyGroup.Controls.SetChildIndex(this.mortar, 0);
            this.propertyGroup.Controls.SetChildIndex(this.stoneStrengthSpin, 0);
            this.propertyGroup.Controls.SetChildIndex(this.jointMortared, 0);
            //            
            //jointMortared
            //            
            resources.ApplyResources(this.jointMortared, "jointMortared");
            this.jointMortared.Name = "jointMortared";
            this.jointMortared.Properties.Caption = resources.GetString("jointMortared.Properties.Caption");
            this.jointMortared.CheckedChanged += new System.EventHandler(this.jointMortared_CheckedChanged);
            // 
            // stoneStrengthSpin
            //             
            resources.ApplyResources(this.stoneStrengthSpin, "stoneStrengthSpin");
            this.stoneStrengthSpin.Name = "stoneStrengthSpin";
            this.stoneStrengthSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("stoneStrengthSpin.Properties.Buttons")),
                    resources.GetString("stoneStrengthSpin.Properties.Buttons1"),
                    ((int)resources.GetObject("stoneStrengthSpin.Properties.Buttons2")),
                    ((bool)resources.GetObject("stoneStrengthSpin.Properties.Buttons3")),
                    ((bool)resources.GetObject("stoneStrengthSpin.Properties.Buttons4")),
                    ((bool)resources.GetObject("stoneStrengthSpin.Properties.Buttons5")),
                    ((DevExpress.XtraEditors.ImageLocation)resources.GetObject("stoneStrengthSpin.Properties.Buttons6")),
                    ((System.Drawing.Image)resources.GetObject("stoneStrengthSpin.Properties.Buttons7")),
                    new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None),
                    serializableAppearanceObject1,
                    resources.GetString("stoneStrengthSpin.Properties.Buttons8"),
                    ((object)(resources.GetObject("stoneStrengthSpin.Properties.Buttons9"))),
                    ((DevExpress.Utils.SuperToolTip)(resources.GetObject("stoneStrengthSpin.Properties.Buttons10"))),
                    ((bool)(resources.GetObject("stoneStrengthSpin.Properties.Buttons11"))))});
            this.stoneStrengthSpin.Properties.IsFloatValue = false;
            this.stoneStrengthSpin.Properties.Mask.EditMask = resources.GetString("stoneStrengthSpin.Properties.Mask.EditMask");
            this.stoneStrengthSpin.Properties.MaxValue = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.stoneStrengthSpin.EditValueChanged += new System.EventHandler(this.stoneStrengthSpin_EditValueChanged);
            // 
            // mortar
            // 
            resources.ApplyResources(this.mortar, "mortar");
            this.mortar.Name = "mortar";
            this.mortar.EditValueChanged += new System.EventHandler(this.mortar_EditValueChanged);
            // 
            // brickType
            //
            resources.ApplyResources(this.brickType, "brickType");
            this.brickType.Name = "brickType";
            this.brickType.EditValueChanged += new System.EventHandler(this.brickType_EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            //
            // MaterialSupportCommonMasonry_EditControl
            // 
            this.Name = "MaterialSupportCommonMasonry_EditControl";
            resources.ApplyResources(this, "$this");

            ((System.ComponentModel.ISupportInitialize)(this.area.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlPropertyTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGroup)).EndInit();
            this.propertyGroup.ResumeLayout(false);
            this.propertyGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jointMortared.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stoneStrengthSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mortar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brickType.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        protected CheckEdit jointMortared;
        protected SpinEdit stoneStrengthSpin;
        protected TextEdit mortar;
        protected TextEdit brickType;
        protected LabelControl labelControl1;
        protected LabelControl labelControl3;
        protected LabelControl labelControl4;
    }
}
