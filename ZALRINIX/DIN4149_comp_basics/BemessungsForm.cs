/*
 * Shows a fixed-size dialog with one zoomed picture and three labels whose text and placement come
 * from the form's resources. Clicking the picture or the bare form closes it. The constructor
 * builds the controls first and then passes the finished form to Global.SetScale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using reportGeneration;

namespace ZALRINIX
{
    public class BemessungsForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEditMain;
        private DevExpress.XtraEditors.LabelControl labelControlNote;
        private DevExpress.XtraEditors.LabelControl labelControlNote2;
        private DevExpress.XtraEditors.LabelControl labelControlCaption;

        /// <summary>
        /// KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN === KONSTRUKTOREN ===
        /// </summary>

        public BemessungsForm()
        {
            // Runs before Global.SetScale so that every control already exists when the form is
            // handed over.
            InitializeComponent();
            Global.SetScale(this);
        }

        /// <summary>
        /// METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN === METHODEN ===
        /// </summary>

#region Ereignisbehandlungsroutinen

        private void BemessungsForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A click on the picture does not raise the form's own Click event, so the picture needs
        /// its own handler to close the dialog.
        /// </summary>
        private void pictureEditMain_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BemessungsForm));
            pictureEditMain = new DevExpress.XtraEditors.PictureEdit();
            labelControlNote = new DevExpress.XtraEditors.LabelControl();
            labelControlNote2 = new DevExpress.XtraEditors.LabelControl();
            labelControlCaption = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(pictureEditMain.Properties)).BeginInit();
            SuspendLayout();
            // 
            // pictureEditMain
            // 
            pictureEditMain.EditValue = ZALRINIX.Properties.ImageResource.Achsabstände4;
            resources.ApplyResources(pictureEditMain, "pictureEditMain");
            pictureEditMain.Name = "pictureEditMain";
            pictureEditMain.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEditMain.Click += pictureEditMain_Click;
            // 
            // labelControlNote
            // 
            resources.ApplyResources(labelControlNote, "labelControlNote");
            labelControlNote.Name = "labelControlNote";
            // 
            // labelControlNote2
            // 
            resources.ApplyResources(labelControlNote2, "labelControlNote2");
            labelControlNote2.Name = "labelControlNote2";
            // 
            // labelControlCaption
            // 
            resources.ApplyResources(labelControlCaption, "labelControlCaption");
            labelControlCaption.Name = "labelControlCaption";
            // 
            // BemessungsForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labelControlCaption);
            Controls.Add(labelControlNote2);
            Controls.Add(labelControlNote);
            Controls.Add(pictureEditMain);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BemessungsForm";
            Click += new System.EventHandler(BemessungsForm_Click);
            ((System.ComponentModel.ISupportInitialize)(pictureEditMain.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

#endregion
    } //ENDE Klasse BemessungsForm

}
