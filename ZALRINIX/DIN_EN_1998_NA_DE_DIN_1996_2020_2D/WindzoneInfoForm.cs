using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// The wind info window of WindDialog_2020 (button simpleButtonWindInfo); missing from the
    /// first commit, written from that caller. It shows the wind zone map ImageResource.windzone.
    /// </summary>
    public class WindzoneInfoForm : DevExpress.XtraEditors.XtraForm
    {
        public WindzoneInfoForm()
        {
            PictureBox picture = new PictureBox();
            picture.Dock = DockStyle.Fill;
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.Image = Properties.ImageResource.windzone;
            Controls.Add(picture);
            Text = "Wind Info";
            ClientSize = new Size(600, 700);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
