/*
 * Base user control for result views: the hooks FormShown, FormClosed and ParentTabChanged do
 * nothing here and are meant to be overridden by derived controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ZALRINIX
{
    public partial class BaseResultControl : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BaseResultControl()
        {
            InitializeComponent();
        }
        public virtual void FormClosed()
        { }
        public virtual void FormShown()
        { }
        public virtual void ParentTabChanged(int index)
        { }

        /// <summary>
        /// Disposes the components container created in InitializeComponent before the base cleanup
        /// runs.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
