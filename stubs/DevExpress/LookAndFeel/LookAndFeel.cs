// Stand-in for the DevExpress library: look-and-feel and skin settings. Skins are not drawn; the settings are kept only.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public string SkinName { get; set; } = "";
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        /// <summary>Form skins are not drawn by this stand-in; the call is accepted.</summary>
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>The bonus skins are not drawn by this stand-in; the call is accepted.</summary>
        public static void Register() { }
    }
}
