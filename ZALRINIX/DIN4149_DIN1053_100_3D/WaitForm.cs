using System.Windows.Forms;

namespace ZALRINIX
{
    /// <summary>
    /// A small window without buttons that shows one line of text while a longer job (import,
    /// export) runs.
    /// </summary>
    public class WaitForm : Form
    {
        public WaitForm(string text)
        {
            Label label = new Label { Text = text, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            Controls.Add(label);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Width = 320;
            Height = 100;
            Text = text;
            Global.SetScale(this);
        }
    }
}
