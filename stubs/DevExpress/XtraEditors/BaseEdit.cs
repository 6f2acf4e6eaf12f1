// Stand-in for the DevExpress library: the common editor surface and text-box based editors of DevExpress.XtraEditors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What every editor offers (EditValue, settings, error text, validation); in-place hosts such as
    /// TreeList use it. An interface here, since the editors derive from different Windows Forms controls.</summary>
    public interface BaseEdit
    {
        bool DoValidate();
        object EditValue { get; set; }
        RepositoryItem Properties { get; }
        string ErrorText { get; set; }
        event EventHandler EditValueChanged;
    }

    internal static class EditorHelper
    {
        static readonly ToolTip tips = new ToolTip();
        public static void SetToolTip(Control c, string text) { tips.SetToolTip(c, text); }

        /// <summary>Puts the used parts of an appearance on a control.</summary>
        public static void Apply(Control c, AppearanceObject a)
        {
            if (a == null) return;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty)
                try { c.BackColor = a.BackColor; } catch (ArgumentException) { c.BackColor = SystemColors.Window; } // no transparent back colour on this control
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) c.Font = a.Font;
        }

        public static HorizontalAlignment HAlign(AppearanceObject a)
        {
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return HorizontalAlignment.Center;
                case HorzAlignment.Far: return HorizontalAlignment.Right;
                default: return HorizontalAlignment.Left;
            }
        }

        public static object ToDecimal(object v)
        {
            if (v == null || v is decimal || v == DBNull.Value) return v;
            if (v is string s) return decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d) ? d : 0m;
            try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { return v; }
        }
    }

    /// <summary>A one-line text editor on a TextBox. EditValue follows the text (through ParseEditValue).</summary>
    public class TextEdit : TextBox, BaseEdit
    {
        RepositoryItem props;
        object editValue;
        bool settingText;

        public TextEdit() { SetProperties(CreateProperties()); }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        RepositoryItem BaseEdit.Properties => props;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)props;
        internal RepositoryItem PropertiesCore => props;

        /// <summary>Lets an in-place host give this editor the settings of a repository item.</summary>
        internal void SetProperties(RepositoryItem p)
        {
            if (props != null) { props.PropertiesChanged -= OnPropertiesChanged; props.Appearance.Changed -= OnPropertiesChanged; }
            props = p;
            props.PropertiesChanged += OnPropertiesChanged;
            props.Appearance.Changed += OnPropertiesChanged;
            ApplyProperties();
        }
        void OnPropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }

        protected virtual void ApplyProperties()
        {
            ReadOnly = props.ReadOnly;
            EditorHelper.Apply(this, props.Appearance);
            TextAlign = EditorHelper.HAlign(props.Appearance);
            ShowEditValue();
        }

        /// <summary>
        /// ErrorText is only stored in this stub, so nothing appears on the control; in DevExpress
        /// a non-empty ErrorText shows an error icon beside the editor, with the text as its
        /// tooltip.
        /// </summary>
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        /// <summary>
        /// StyleController is only stored and has no effect in this stub, unlike DevExpress, where
        /// an assigned style controller gives the editor its appearance settings.
        /// </summary>
        public object StyleController { get; set; }
        /// <summary>
        /// MenuManager is only stored in this stub, and the TextBox keeps its standard Windows
        /// context menu.
        /// </summary>
        public object MenuManager { get; set; }
        public bool EnterMoveNextControl { get; set; }
        /// <summary>
        /// SuperTip is only stored and is never shown here, unlike DevExpress, which shows the
        /// super tooltip when the pointer rests on the editor.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; EditorHelper.SetToolTip(this, value); } }
        string toolTip = "";

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set { if (SetEditValue(value)) ShowEditValue(); }
        }

        /// <summary>Converts a value to the type this editor keeps.</summary>
        protected virtual object ConvertEditValue(object value) { return value; }

        /// <summary>Stores a new value with the Changing/Changed events; false when it stays.</summary>
        protected bool SetEditValue(object value)
        {
            value = ConvertEditValue(value);
            if (Equals(value, editValue)) return false;
            ChangingEventArgs ce = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, ce);
            props.RaiseEditValueChanging(this, ce);
            if (ce.Cancel) { ShowEditValue(); SelectionStart = TextLength; return false; }
            editValue = ce.NewValue;
            OnEditValueChanged();
            return true;
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }

        /// <summary>The text shown for the current value (edit format while focused, display format else).</summary>
        protected virtual string GetDisplayText()
        {
            if (editValue == null || editValue == DBNull.Value) return "";
            if (Focused && props.EditFormat.FormatType != FormatType.None) return props.EditFormat.GetDisplayText(editValue);
            if (Focused && props is RepositoryItemTextEdit t && t.Mask.MaskType == MaskType.Numeric && !string.IsNullOrEmpty(t.Mask.EditMask) && editValue is IFormattable f)
                return f.ToString(t.Mask.EditMask, CultureInfo.CurrentCulture);
            return props.GetDisplayText(editValue);
        }

        protected void ShowEditValue()
        {
            string t = GetDisplayText();
            if (base.Text == t) return;
            settingText = true;
            try { base.Text = t; } finally { settingText = false; }
        }

        /// <summary>Turns typed text into the edit value (ParseEditValue may do it).</summary>
        protected virtual object ParseText(string text) { return text; }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingText)
            {
                ConvertEditValueEventArgs ce = new ConvertEditValueEventArgs(base.Text);
                ParseEditValue?.Invoke(this, ce);
                props.RaiseParseEditValue(this, ce);
                SetEditValue(ce.Handled ? ce.Value : ParseText(base.Text));
            }
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); ShowEditValue(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); ShowEditValue(); }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            props.RaiseValidating(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && !Multiline)
            {
                if (props is RepositoryItemTextEdit t && t.ValidateOnEnterKey) { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); }
                if (EnterMoveNextControl) Parent?.SelectNextControl(this, true, true, true, true);
            }
        }
    }

    /// <summary>A text editor with buttons at its side (ButtonClick/ButtonPressed).</summary>
    public class ButtonEdit : TextEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)PropertiesCore;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected internal virtual void PerformButtonClick(EditorButton b)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(b);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseButtonClick(this, e);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            // Any style other than Standard only makes the box read-only in this stub, so typing
            // stops but a click on the text opens nothing.
            if (Properties.TextEditStyle != TextEditStyles.Standard) { ReadOnly = true; BackColor = SystemColors.Window; }
            foreach (Control c in Controls.Find("dxButton", false)) { Controls.Remove(c); c.Dispose(); }
            CreateButtons();
        }

        /// <summary>One small button per visible EditorButton, docked right.</summary>
        protected virtual void CreateButtons()
        {
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                EditorButton eb = b;
                bool glyph = string.IsNullOrEmpty(b.Caption);
                AddButton(glyph ? Glyph(b.Kind) : b.Caption, b.Enabled, () => PerformButtonClick(eb), b.Width > 0 ? b.Width : glyph ? 18 : TextRenderer.MeasureText(b.Caption, Font).Width + 10);
            }
        }

        protected void AddButton(string text, bool enabled, Action click, int width = 18)
        {
            Button btn = new Button { Name = "dxButton", Text = text, Dock = DockStyle.Right, Width = width, Enabled = enabled, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default };
            if (width == 18) btn.Font = new Font(FontFamily.GenericSansSerif, 6f);
            btn.FlatAppearance.BorderSize = 0;
            btn.Click += (s, e) => click();
            Controls.Add(btn);
        }

        static string Glyph(ButtonPredefines k)
        {
            switch (k)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "\u25BC";
                case ButtonPredefines.Up: return "\u25B2";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.OK: return "OK";
                case ButtonPredefines.Glyph: return "?";
                default: return "...";
            }
        }
    }

    /// <summary>A number editor: EditValue and Value are decimal; arrow keys, the wheel and the side buttons step by Increment.</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)PropertiesCore;

        public SpinEdit() { EditValue = 0m; }

        public decimal Value
        {
            get { object v = EditValue; return v is decimal d ? d : 0m; }
            set => EditValue = value;
        }

        protected override object ConvertEditValue(object value)
        {
            object v = EditorHelper.ToDecimal(value);
            if (v is decimal d)
            {
                if (!Properties.IsFloatValue) d = Math.Round(d);
                if (Properties.MinValue != Properties.MaxValue) d = Math.Min(Properties.MaxValue, Math.Max(Properties.MinValue, d));
                return d;
            }
            return v;
        }

        protected override object ParseText(string text)
        {
            if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal d)) return d;
            return EditValue;
        }

        void Step(int dir)
        {
            if (ReadOnly && Properties.ReadOnly) return;
            EditValue = Value + dir * Properties.Increment;
        }

        protected override void CreateButtons()
        {
            AddButton("\u25BC", true, () => Step(-1));
            AddButton("\u25B2", true, () => Step(1));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) { Step(e.KeyCode == Keys.Up ? 1 : -1); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Focused) Step(Math.Sign(e.Delta));
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; WordWrap = true; }
        protected override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)PropertiesCore;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (PropertiesCore is RepositoryItemMemoEdit m) ScrollBars = m.ScrollBars;
        }
    }

    /// <summary>A colour editor: shows the colour, its button opens the colour dialog. EditValue is a Color (or its ARGB int).</summary>
    public class ColorEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemColorEdit(); }
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)PropertiesCore;

        public Color Color
        {
            get { object v = EditValue; return v is Color c ? c : v is int i ? Color.FromArgb(i) : Color.Empty; }
            set => EditValue = value;
        }

        protected override object ConvertEditValue(object value)
        {
            if (Properties.StoreColorAsInteger && value is Color c) return c.ToArgb();
            if (!Properties.StoreColorAsInteger && value is int i) return Color.FromArgb(i);
            return value;
        }

        protected override object ParseText(string text) { return EditValue; }

        protected override string GetDisplayText()
        {
            Color c = Color;
            return c.IsEmpty ? "" : c.IsNamedColor ? c.Name : string.Format("{0}, {1}, {2}", c.R, c.G, c.B);
        }

        protected override void OnEditValueChanged()
        {
            Color c = Color;
            if (!c.IsEmpty) { BackColor = Color.FromArgb(255, c); ForeColor = c.GetBrightness() < 0.5f ? Color.White : Color.Black; }
            base.OnEditValueChanged();
        }

        /// <summary>
        /// The side button opens the Windows colour dialog in this stub; the DevExpress ColorEdit
        /// instead drops down its own popup with colour palettes.
        /// </summary>
        protected override void CreateButtons() { AddButton("...", true, PickColor); }

        void PickColor()
        {
            using (ColorDialog d = new ColorDialog { Color = Color, FullOpen = true })
            {
                if (Properties.CustomColors != null && Properties.CustomColors.Length > 0)
                    d.CustomColors = Array.ConvertAll(Properties.CustomColors, c => c.R | c.G << 8 | c.B << 16);
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
            }
        }
    }
}
