// Stand-in for the DevExpress library: the editor settings ("Properties") objects of DevExpress.XtraEditors.Repository.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The mask settings of newer versions: Set("mask", m) sets the edit mask.</summary>
    public class MaskSettings
    {
        readonly MaskProperties mask;
        internal MaskSettings(MaskProperties mask) { this.mask = mask; }
        public void Set(string name, object value)
        {
            if (name == "mask") { mask.EditMask = Convert.ToString(value); if (mask.MaskType == MaskType.None) mask.MaskType = MaskType.Numeric; }
        }
    }

    /// <summary>Settings of an editor; an editor control or an in-place editor (TreeList, bars) reads them.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        /// <summary>Raised when a setting that an editor shows has changed.</summary>
        internal event EventHandler PropertiesChanged;
        protected void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CancelEventHandler Validating;
        public event ConvertEditValueEventHandler ParseEditValue;
        internal void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e) { EditValueChanging?.Invoke(editor, e); }
        internal void RaiseValidating(object editor, CancelEventArgs e) { Validating?.Invoke(editor, e); }
        internal void RaiseParseEditValue(object editor, ConvertEditValueEventArgs e) { ParseEditValue?.Invoke(editor, e); }

        /// <summary>
        /// BeginInit does nothing in this stub, so every setter called before EndInit still raises
        /// PropertiesChanged at once, and EndInit raises it one more time; DevExpress instead holds
        /// change notifications back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnPropertiesChanged(); }

        /// <summary>Copies the settings of another item: its values, formats, mask, appearances and buttons.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            CopySettings(this, item);
            OnPropertiesChanged();
        }

        static void CopySettings(object to, object from)
        {
            foreach (var p in to.GetType().GetProperties())
            {
                if (p.GetIndexParameters().Length > 0 || p.DeclaringType == typeof(Component) || !p.DeclaringType.IsInstanceOfType(from)) continue;
                object v = p.GetValue(from);
                if (p.CanWrite) p.SetValue(to, v);
                else if (v is System.Collections.IList src && p.GetValue(to) is System.Collections.IList dst) { dst.Clear(); foreach (object o in src) dst.Add(o); }
                else if (v is FormatInfo || v is MaskProperties || v is AppearanceObject || v is AppearanceOptions || v is TextOptions) CopySettings(p.GetValue(to), v);
            }
        }

        /// <summary>The text an in-place editor shows for a value.</summary>
        public virtual string GetDisplayText(object editValue) { return DisplayFormat.GetDisplayText(editValue); }

        /// <summary>A new editor control that uses these settings (for in-place editing).</summary>
        public virtual Control CreateEditor() { TextEdit e = new TextEdit(); if (this is RepositoryItemTextEdit) e.SetProperties(this); return e; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit() { MaskSettings = new MaskSettings(Mask); }
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public bool ValidateOnEnterKey { get; set; }
        public string NullText { get; set; } = "";

        public override string GetDisplayText(object editValue)
        {
            if (DisplayFormat.FormatType == FormatType.None && Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Mask.EditMask) && editValue is IFormattable f)
                return f.ToString(Mask.EditMask, null);
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { Buttons.Changed = OnPropertiesChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// In this stub one call raises ButtonPressed and then ButtonClick for the same press,
        /// whereas DevExpress raises ButtonPressed when the mouse button goes down and ButtonClick
        /// only after a full click.
        /// </summary>
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(editor, e); ButtonClick?.Invoke(editor, e); }
        public override Control CreateEditor() { ButtonEdit e = new ButtonEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public override Control CreateEditor() { SpinEdit e = new SpinEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public override Control CreateEditor() { MemoEdit e = new MemoEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public event CloseUpEventHandler CloseUp;

        /// <summary>A button editor whose button opens a multi-line text popup; closing it raises CloseUp.</summary>
        public override Control CreateEditor()
        {
            ButtonEdit e = new ButtonEdit();
            e.SetProperties(this);
            e.ButtonClick += (s, a) => ShowPopup(e);
            return e;
        }

        /// <summary>
        /// In this stub the popup is a modal form with a multi-line text box and an OK button.
        /// Closing it any other way counts as a cancel, and the editor keeps its old value.
        /// DevExpress instead drops a memo down under the editor.
        /// </summary>
        void ShowPopup(ButtonEdit e)
        {
            using (Form f = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, Size = new Size(Math.Max(e.Width, 250), 160) })
            {
                TextBox text = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = Convert.ToString(e.EditValue) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                f.Controls.Add(text);
                f.Controls.Add(ok);
                f.Location = e.PointToScreen(new Point(0, e.Height));
                bool accept = f.ShowDialog(e.FindForm()) == DialogResult.OK;
                CloseUpEventArgs a = new CloseUpEventArgs(accept ? text.Text : e.EditValue, accept, accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
                CloseUp?.Invoke(e, a);
                if (a.AcceptValue && !e.IsDisposed) e.EditValue = a.Value;
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnPropertiesChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public DefaultBoolean ShowToolTipForTrimmedText { get; set; }
        public override Control CreateEditor() { ComboBoxEdit e = new ComboBoxEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox() { Items.Changed = OnPropertiesChanged; }
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;

        /// <summary>Adds one item per value of the enum, its description being the value's name.</summary>
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues)
        {
            foreach (object v in Enum.GetValues(enumType))
                Items.Add(new ImageComboBoxItem(Enum.GetName(enumType, v), addEnumeratorIntegerValues ? Convert.ChangeType(v, Enum.GetUnderlyingType(enumType)) : v));
        }

        public override string GetDisplayText(object editValue)
        {
            foreach (ImageComboBoxItem i in Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
        public override Control CreateEditor() { ImageComboBoxEdit e = new ImageComboBoxEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember = "", valueMember = "";
        public RepositoryItemLookUpEdit() { Columns.Changed = OnPropertiesChanged; }
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public int DropDownRows { get; set; } = 7;
        public int PopupWidth { get; set; }
        public bool ShowLines { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public override Control CreateEditor() { LookUpEdit e = new LookUpEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;
        public bool StoreColorAsInteger { get; set; }
        public Color[] CustomColors { get; set; } = new Color[0];
        public override Control CreateEditor() { ColorEdit e = new ColorEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
        public object DisplayValueChecked { get; set; }
        public object DisplayValueUnchecked { get; set; }
        public object DisplayValueGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public VertAlignment GlyphVerticalAlignment { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public bool FullFocusRect { get; set; }
        public override string GetDisplayText(object editValue)
        {
            bool? v = editValue is bool b ? b : (bool?)null;
            object t = v == true ? DisplayValueChecked : v == false ? DisplayValueUnchecked : DisplayValueGrayed;
            return t != null ? t.ToString() : v == true ? "Checked" : v == false ? "Unchecked" : "";
        }
        public override Control CreateEditor() { CheckEdit e = new CheckEdit(); e.SetProperties(this); return e; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RepositoryItemRadioGroup() { Items.Changed = OnPropertiesChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }
        public override string GetDisplayText(object editValue)
        {
            foreach (RadioGroupItem i in Items) if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowScrollBars { get; set; }
        public ContentAlignment PictureAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public event MouseEventHandler MouseWheel;
        internal void RaiseMouseWheel(object editor, MouseEventArgs e) { MouseWheel?.Invoke(editor, e); }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int maximum = 10, minimum;
        public int Maximum { get => maximum; set { maximum = value; OnPropertiesChanged(); } }
        public int Minimum { get => minimum; set { minimum = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        bool stopped;
        public DevExpress.Utils.Drawing.ProgressAnimationMode ProgressAnimationMode { get; set; }
        public bool Stopped { get => stopped; set { stopped = value; OnPropertiesChanged(); } }
    }
}
