/*
 * Shows the visible properties of a masonry material in a three-column grid (description, value,
 * unit). On Ok it writes the edited values back into those same property objects. Each grid row
 * keeps its MTypeProperty in Tag, which is how the Ok handler finds where a value belongs. The
 * Cancel button closes the form without writing anything.
 */
using System;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// Edits the property values of a DIN EN masonry used as confined masonry. Ok writes the
    /// edited values back into the material.
    /// </summary>
    public class ConfinedMasonry_EditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The material being edited; its property objects are changed in place, so the caller sees
        /// the edits on the material it passed in.
        /// </summary>
        private MaterialCommonMasonryDIN_EN material;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridViewProperties;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

        public ConfinedMasonry_EditForm(MaterialCommonMasonryDIN_EN material)
        {
            InitializeComponent();
            Global.SetScale(this);
            this.material = material;
            // With no material the form opens with an empty grid, and Ok only closes it with OK.
            if (material == null)
            {
                return;
            }
            Text = material.Name;
            foreach (MTypeProperty prop in material.Properties)
            {
                // Hidden properties get no row, so Ok never touches them.
                if (!prop.Visible)
                {
                    continue;
                }
                int row = dataGridViewProperties.Rows.Add(prop.Description, prop.Value, prop.Unit);
                dataGridViewProperties.Rows[row].Tag = prop;
                // Read-only properties are shown but locked, and Ok skips them as well.
                dataGridViewProperties.Rows[row].ReadOnly = prop.ReadOnly;
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewProperties.Rows)
                {
                    MTypeProperty prop = (MTypeProperty)row.Tag;
                    if (prop == null || prop.ReadOnly)
                    {
                        continue;
                    }
                    // Column 1 holds the value and is converted by the property's type name. For
                    // example, ValueTypeName "int" with the text "12" stores the int 12; any other
                    // type name stores the cell object as it is.
                    object value = row.Cells[1].Value;
                    if (prop.ValueTypeName == "double")
                    {
                        value = Convert.ToDouble(value);
                    }
                    else if (prop.ValueTypeName == "int")
                    {
                        value = Convert.ToInt32(value);
                    }
                    prop.Value = value;
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failed conversion lands here; DialogResult stays unset, so the form remains
                // open for correction.
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, ZALRINIX.Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns 0 and 2 are read-only, which leaves only the value column editable.
        /// </summary>
        private void InitializeComponent()
        {
            dataGridViewProperties = new DataGridView();
            simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // dataGridViewProperties
            // 
            dataGridViewProperties.AllowUserToAddRows = false;
            dataGridViewProperties.AllowUserToDeleteRows = false;
            dataGridViewProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewProperties.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewProperties.Columns.Add("Description", "");
            dataGridViewProperties.Columns.Add("Value", "");
            dataGridViewProperties.Columns.Add("Unit", "");
            dataGridViewProperties.Columns[0].ReadOnly = true;
            dataGridViewProperties.Columns[2].ReadOnly = true;
            dataGridViewProperties.Location = new System.Drawing.Point(12, 12);
            dataGridViewProperties.Name = "dataGridViewProperties";
            dataGridViewProperties.RowHeadersVisible = false;
            dataGridViewProperties.Size = new System.Drawing.Size(460, 300);
            // 
            // simpleButtonOk
            // 
            simpleButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonOk.Location = new System.Drawing.Point(316, 325);
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Size = new System.Drawing.Size(75, 23);
            simpleButtonOk.Text = "Ok";
            simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonCancel.Location = new System.Drawing.Point(397, 325);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.Text = "Abbrechen";
            // 
            // ConfinedMasonry_EditForm
            // 
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = simpleButtonCancel;
            ClientSize = new System.Drawing.Size(484, 360);
            Controls.Add(dataGridViewProperties);
            Controls.Add(simpleButtonOk);
            Controls.Add(simpleButtonCancel);
            Name = "ConfinedMasonry_EditForm";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
