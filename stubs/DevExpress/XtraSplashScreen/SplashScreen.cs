// Stand-in for the DevExpress library: the splash screen form of DevExpress.XtraSplashScreen.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A borderless, centred form that a program shows while it starts.</summary>
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }

        /// <summary>Receives commands sent to the splash screen; the base does nothing with them.</summary>
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
