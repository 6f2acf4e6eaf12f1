/*
 * Edits the name of one MType and keeps the hosting dialog in step. Each text change is written
 * straight into the type, and the form, which must implement IMTypeDialog, is asked to refresh its
 * lists. Validation asks the same form whether the name is already used. Standard types get their
 * property group disabled, either on Load for a type passed to the constructor or at once through
 * the CurType setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALRINIX
{
    public partial class MTypeEditControlBase : UserControl
    {
        protected MType curType;
        
        public MTypeEditControlBase()
        {
            InitializeComponent();
            Global.SetScale(this);
        }

        public MTypeEditControlBase(MType selectedType)
        {
            InitializeComponent();
            Global.SetScale(this);
            curType = selectedType;
            if (curType != null) this.typeName.EditValue = curType.Name;
        }

        protected void MTypeEditControlBase_Load(object sender, EventArgs e)
        {
            if (curType != null) propertyGroup.Enabled = !curType.IsStandard;
        }

        public virtual MType CurType
        {
            get { return curType; }
            set 
            { 
                // Assigned before EditValue because setting EditValue fires
                // typeName_EditValueChanged, which writes the text into curType; in the other
                // order the new name would land in the previous type.
                curType = value;
                if (curType != null) 
                {
                    this.typeName.EditValue = curType.Name;
                    this.propertyGroup.Enabled = !curType.IsStandard;
                }
            }
        }

        protected void refreshParent()
        {
            if (this.Parent != null)
                ((IMTypeDialog)this.FindForm()).refreshLists();
        }

        protected void typeName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (curType != null)
                {
                    // A null EditValue makes ToString throw; the catch shows that, and a host form
                    // that is not an IMTypeDialog, as an error box.
                    curType.Name = this.typeName.EditValue.ToString(); 
                    refreshParent();
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message,
                    Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        private void typeName_Validating(object sender, CancelEventArgs e)
        {
            // Setting Cancel keeps focus in the editor while nameFound reports the entered name
            // for this type's Id.
            if ((this.Parent != null) && (curType != null)
                && (((IMTypeDialog)this.FindForm()).nameFound(curType.Id, this.typeName.EditValue.ToString())))
            {
                this.typeName.ErrorText = Properties.Text_MINEA_Basics.MTypeEditCtrl_ErrMsg_Name_vergeben;
                e.Cancel = true;
            }
        }
    }
}
