/*
 * Dialog that takes a longitude and a latitude as text and closes with OK only when
 * ZenmeRia.EqZoneMap parses both and finds interpolation nodes for that point. Each text box
 * copies its text into a public string field on every edit, and the accept handler reads those
 * fields rather than the controls. Cancel closes through the button's DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class CoordinatesSelectForm : DevExpress.XtraEditors.XtraForm
    {
        public double longVal = 0.0;
        public double latVal = 0.0;
        public string longStr = "";
        public string latStr = "";

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupControlCoordinates;
        private DevExpress.XtraEditors.TextEdit textEditLongitude;
        private DevExpress.XtraEditors.LabelControl labelControlLongitude;
        private DevExpress.XtraEditors.TextEdit textEditLatitude;
        private DevExpress.XtraEditors.LabelControl labelControlLatitude;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept;

        public CoordinatesSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Parses both strings, builds a new EqZoneMap(true) and asks it for interpolation nodes. A
        /// null or empty node list shows an error box and leaves the dialog open. Any exception is
        /// swallowed, so input that fails to parse neither closes the form nor shows a message.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            try
            {
                double interpLongVal = ZenmeRia.EqZoneMap.ParseStringToCoord(longStr);
                double interpLatVal = ZenmeRia.EqZoneMap.ParseStringToCoord(latStr);
                ZenmeRia.EqZoneMap eqZoneMap = new ZenmeRia.EqZoneMap(true);
                var interpNodes = eqZoneMap.FindInterpolationNodesWithoutExceptions(interpLongVal, interpLatVal);

                if(interpNodes != null && interpNodes.Count > 0)
                {
                    // Setting DialogResult on a modal form closes it and returns OK to the
                    // ShowDialog caller.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Ungültige Koordinaten für Interpolation", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Left empty because the cancel button's DialogResult, set to Cancel in
        /// InitializeComponent, already closes the dialog.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {

        }

        private void textEditLatitude_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The accept handler parses this field, not the control text.
                latStr = textEditLatitude.Text;
            }
            catch (Exception)
            {
            }
        }

        private void textEditLongitude_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                longStr = textEditLongitude.Text;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Frees the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CoordinatesSelectForm));
            this.groupControlCoordinates = new DevExpress.XtraEditors.GroupControl();
            this.textEditLongitude = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLongitude = new DevExpress.XtraEditors.LabelControl();
            this.textEditLatitude = new DevExpress.XtraEditors.TextEdit();
            this.labelControlLatitude = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCoordinates)).BeginInit();
            this.groupControlCoordinates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLongitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLatitude.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlCoordinates
            // 
            resources.ApplyResources(this.groupControlCoordinates, "groupControlCoordinates");
            this.groupControlCoordinates.Controls.Add(this.textEditLongitude);
            this.groupControlCoordinates.Controls.Add(this.labelControlLongitude);
            this.groupControlCoordinates.Controls.Add(this.textEditLatitude);
            this.groupControlCoordinates.Controls.Add(this.labelControlLatitude);
            this.groupControlCoordinates.Name = "groupControlCoordinates";
            // 
            // textEditLongitude
            // 
            resources.ApplyResources(this.textEditLongitude, "textEditLongitude");
            this.textEditLongitude.Name = "textEditLongitude";
            this.textEditLongitude.EditValueChanged += new System.EventHandler(this.textEditLongitude_EditValueChanged);
            // 
            // labelControlLongitude
            // 
            resources.ApplyResources(this.labelControlLongitude, "labelControlLongitude");
            this.labelControlLongitude.Name = "labelControlLongitude";
            // 
            // textEditLatitude
            // 
            resources.ApplyResources(this.textEditLatitude, "textEditLatitude");
            this.textEditLatitude.Name = "textEditLatitude";
            this.textEditLatitude.EditValueChanged += new System.EventHandler(this.textEditLatitude_EditValueChanged);
            // 
            // labelControlLatitude
            // 
            resources.ApplyResources(this.labelControlLatitude, "labelControlLatitude");
            this.labelControlLatitude.Name = "labelControlLatitude";
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonCancel.ImageOptions.Image")));
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonAccept
            // 
            resources.ApplyResources(this.simpleButtonAccept, "simpleButtonAccept");
            this.simpleButtonAccept.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonAccept.ImageOptions.Image")));
            this.simpleButtonAccept.Name = "simpleButtonAccept";
            this.simpleButtonAccept.Click += new System.EventHandler(this.simpleButtonAccept_Click);
            // 
            // CoordinatesSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonAccept);
            this.Controls.Add(this.groupControlCoordinates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("CoordinatesSelectForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CoordinatesSelectForm";
            ((System.ComponentModel.ISupportInitialize)(this.groupControlCoordinates)).EndInit();
            this.groupControlCoordinates.ResumeLayout(false);
            this.groupControlCoordinates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLongitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLatitude.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
