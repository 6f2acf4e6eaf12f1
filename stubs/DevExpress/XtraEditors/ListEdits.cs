// Stand-in for the DevExpress library: combo box, look-up, check, radio and list editors of DevExpress.XtraEditors.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Common part of the drop-down editors on a ComboBox: EditValue is the value of the selected item.</summary>
    public abstract class PopupBaseEdit : ComboBox, BaseEdit
    {
        RepositoryItem props;
        object editValue;
        protected bool sync;

        protected PopupBaseEdit() { SetProperties(CreateProperties()); }

        protected abstract RepositoryItem CreateProperties();
        internal RepositoryItem PropertiesCore => props;
        RepositoryItem BaseEdit.Properties => props;

        internal void SetProperties(RepositoryItem p)
        {
            if (props != null) props.PropertiesChanged -= OnPropertiesChanged;
            props = p;
            props.PropertiesChanged += OnPropertiesChanged;
            ApplyProperties();
        }
        void OnPropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }

        /// <summary>Fills the list from the settings.</summary>
        protected abstract void FillItems();
        /// <summary>The edit value that the list item at index stands for.</summary>
        protected virtual object ValueAt(int index) { return Items[index]; }
        protected virtual int IndexOfValue(object value)
        {
            for (int i = 0; i < Items.Count; i++) if (Equals(ValueAt(i), value)) return i;
            return -1;
        }

        protected virtual void ApplyProperties()
        {
            bool s = sync;
            sync = true;
            try
            {
                if (props is RepositoryItemButtonEdit b)
                    DropDownStyle = b.TextEditStyle == TextEditStyles.Standard && !(this is LookUpEdit) ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                EditorHelper.Apply(this, props.Appearance);
                BeginUpdate();
                try { FillItems(); } finally { EndUpdate(); }
            }
            finally { sync = s; }
            ShowEditValue();
        }

        /// <summary>
        /// ErrorText is only stored in this stub, while in DevExpress setting it shows an error
        /// icon with that text next to the editor.
        /// </summary>
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        /// <summary>
        /// StyleController and MenuManager are only stored here, while in DevExpress a style
        /// controller supplies the editor's look and a menu manager supplies its context menus.
        /// </summary>
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>
        /// SuperTip is only stored in this stub, while DevExpress shows it as the editor's rich
        /// tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; EditorHelper.SetToolTip(this, value); } }
        string toolTip = "";

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The index of the selected item; an index outside the list selects nothing and clears the edit value.</summary>
        public new int SelectedIndex
        {
            get => base.SelectedIndex;
            set { if (value >= 0 && value < Items.Count) base.SelectedIndex = value; else EditValue = null; }
        }

        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                int old = base.SelectedIndex;
                if (!SetEditValue(value)) return;
                ShowEditValue();
                if (base.SelectedIndex != old) base.OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        bool SetEditValue(object value)
        {
            if (Equals(value, editValue)) return false;
            ChangingEventArgs ce = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, ce);
            props.RaiseEditValueChanging(this, ce);
            if (ce.Cancel) return false;
            editValue = ce.NewValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
            return true;
        }

        /// <summary>Selects the item of the edit value (or shows its text) without raising events.</summary>
        protected void ShowEditValue()
        {
            bool s = sync;
            sync = true;
            try
            {
                int i = IndexOfValue(editValue);
                if (base.SelectedIndex != i) base.SelectedIndex = i;
                if (i < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = props.GetDisplayText(editValue);
            }
            finally { sync = s; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (sync) return;
            object nv = base.SelectedIndex >= 0 ? ValueAt(base.SelectedIndex) : null;
            if (!Equals(nv, editValue) && !SetEditValue(nv)) { ShowEditValue(); return; }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnSelectedValueChanged(EventArgs e) { if (!sync) base.OnSelectedValueChanged(e); }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!sync && DropDownStyle == ComboBoxStyle.DropDown && base.SelectedIndex < 0) SetEditValue(Text);
            base.OnTextChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            props.RaiseValidating(this, e);
        }
    }

    /// <summary>A combo box whose Properties.Items are the list; EditValue is the selected item (or the typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties => (RepositoryItemComboBox)PropertiesCore;

        protected override void FillItems()
        {
            RepositoryItemComboBox p = Properties;
            MaxDropDownItems = Math.Max(1, p.DropDownRows);
            if (Sorted != p.Sorted) Sorted = p.Sorted;
            Items.Clear();
            foreach (object o in p.Items) Items.Add(o);
        }

        /// <summary>The edit value; only null or an item of the list can be set, another value leaves the selection as it is.</summary>
        public new object SelectedItem { get => EditValue; set { if (value == null || IndexOfValue(value) >= 0) EditValue = value; } }
    }

    /// <summary>A combo box of ImageComboBoxItems; EditValue is the Value of the selected item.</summary>
    public class ImageComboBoxEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateProperties() { return new RepositoryItemImageComboBox(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)PropertiesCore;

        protected override void FillItems()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.Clear();
            foreach (ImageComboBoxItem o in Properties.Items) Items.Add(o);
        }
        protected override object ValueAt(int index) { return ((ImageComboBoxItem)Items[index]).Value; }
    }

    /// <summary>A look-up list over Properties.DataSource: shows DisplayMember, EditValue is the ValueMember of the row.
    /// The rows are copied into the list (no binding), so loading data or moving a BindingSource leaves EditValue alone.</summary>
    public class LookUpEdit : PopupBaseEdit
    {
        IBindingList boundList;

        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)PropertiesCore;

        protected override void FillItems()
        {
            RepositoryItemLookUpEdit p = Properties;
            MaxDropDownItems = Math.Max(1, p.DropDownRows);
            IList list = p.DataSource == null ? null : ListBindingHelper.GetList(p.DataSource) as IList;
            if (!ReferenceEquals(list, boundList))
            {
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                boundList = list as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
            }
            if (DisplayMember != p.DisplayMember) DisplayMember = p.DisplayMember;
            Items.Clear();
            if (list != null) foreach (object row in list) Items.Add(row);
        }

        protected override object ValueAt(int index)
        {
            object row = Items[index];
            return string.IsNullOrEmpty(Properties.ValueMember) ? row : FilterItemOnProperty(row, Properties.ValueMember);
        }

        /// <summary>Raised when the rows of the data source change.</summary>
        public event ListChangedEventHandler ListChanged;
        void OnListChanged(object sender, ListChangedEventArgs e) { ApplyProperties(); ListChanged?.Invoke(this, e); }

        public int ItemIndex { get => SelectedIndex; set => SelectedIndex = value; }
    }

    /// <summary>A check box; Properties.Caption is its text. With a RadioGroupIndex it acts as a radio button among its siblings.</summary>
    public class CheckEdit : CheckBox, BaseEdit
    {
        RepositoryItemCheckEdit props;

        public CheckEdit() { SetProperties(new RepositoryItemCheckEdit()); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties => props;
        RepositoryItem BaseEdit.Properties => props;

        internal void SetProperties(RepositoryItem p)
        {
            if (props != null) { props.PropertiesChanged -= OnPropertiesChanged; props.Appearance.Changed -= OnPropertiesChanged; }
            props = (RepositoryItemCheckEdit)p;
            props.PropertiesChanged += OnPropertiesChanged;
            props.Appearance.Changed += OnPropertiesChanged;
            ApplyProperties();
        }
        void OnPropertiesChanged(object sender, EventArgs e) { ApplyProperties(); }

        /// <summary>The caption (Properties.Caption).</summary>
        public override string Text { get => props != null ? props.Caption : base.Text; set { if (props != null) props.Caption = value; else base.Text = value; } }

        void ApplyProperties()
        {
            base.Text = props.Caption;
            AutoCheck = !props.ReadOnly && props.RadioGroupIndex < 0;
            EditorHelper.Apply(this, props.Appearance);
            if (props.Appearance.Options.UseTextOptions) TextAlign = props.Appearance.TextOptions.ToContentAlignment();
            CheckAlign = props.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : props.GlyphAlignment == HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// As in PopupBaseEdit, ErrorText is only stored here and shows no error icon, unlike in
        /// DevExpress.
        /// </summary>
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        public bool AutoSizeInLayoutControl { get; set; }

        /// <summary>
        /// Only EditValueChanged exists on this stub's CheckEdit, while in DevExpress the editor
        /// also raises EditValueChanging, whose handlers can cancel a change.
        /// </summary>
        public event EventHandler EditValueChanged;

        [Bindable(true)]
        public object EditValue
        {
            get => CheckState == CheckState.Indeterminate ? null : (object)Checked;
            set
            {
                if (value == null || value == DBNull.Value) CheckState = CheckState.Indeterminate;
                else Checked = Convert.ToBoolean(value);
            }
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && props.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit o && o.props.RadioGroupIndex == props.RadioGroupIndex) o.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (props.RadioGroupIndex >= 0 && !props.ReadOnly && !Checked) Checked = true;
            base.OnClick(e);
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the Value of the chosen item.</summary>
    public class RadioGroup : Panel, BaseEdit
    {
        readonly RepositoryItemRadioGroup props = new RepositoryItemRadioGroup();
        object editValue;
        bool sync;

        public RadioGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            props.PropertiesChanged += (s, e) => Build();
            props.Appearance.Changed += (s, e) => EditorHelper.Apply(this, props.Appearance);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemRadioGroup Properties => props;
        RepositoryItem BaseEdit.Properties => props;
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }

        public event EventHandler EditValueChanged;
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Setting EditValue raises no EditValueChanging here, so nothing can cancel the change,
        /// while in DevExpress EditValueChanging handlers can cancel it.
        /// </summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(value, editValue)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                props.RaiseEditValueChanged(this);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { for (int i = 0; i < props.Items.Count; i++) if (Equals(props.Items[i].Value, editValue)) return i; return -1; }
            set => EditValue = value >= 0 && value < props.Items.Count ? props.Items[value].Value : null;
        }

        void Build()
        {
            SuspendLayout();
            while (Controls.Count > 0) { Control c = Controls[0]; Controls.RemoveAt(0); c.Dispose(); }
            int n = props.Items.Count, cols = Math.Max(1, props.Columns), rows = Math.Max(1, (n + cols - 1) / cols);
            for (int i = 0; i < n; i++)
            {
                RadioGroupItem item = props.Items[i];
                RadioButton rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, Tag = item, AutoSize = false };
                rb.CheckedChanged += (s, e) => { if (!sync && rb.Checked) EditValue = item.Value; };
                Controls.Add(rb);
            }
            LayoutItems(cols, rows);
            ResumeLayout();
            ShowValue();
        }

        void LayoutItems(int cols, int rows)
        {
            int w = ClientSize.Width / cols, h = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].Bounds = new Rectangle((i / rows) * w + 4, (i % rows) * h, w - 4, h);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int cols = Math.Max(1, props.Columns);
            LayoutItems(cols, Math.Max(1, (Controls.Count + cols - 1) / cols));
        }

        void ShowValue()
        {
            sync = true;
            try { foreach (Control c in Controls) if (c is RadioButton rb) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, editValue); }
            finally { sync = false; }
        }
    }

    /// <summary>The list box base; its SelectedIndexCollection is the one of ListBox.</summary>
    public class BaseListBoxControl : ListBox, ISupportInitialize
    {
        public int ItemCount => Items.Count;
        bool refreshing;

        /// <summary>Re-reads a bound list (its items may have been added or removed) and keeps the selected index where it still exists, raising no change in between.</summary>
        public override void Refresh()
        {
            int i = SelectedIndex;
            refreshing = true;
            try { DataManager?.Refresh(); SelectedIndex = Math.Min(i, ItemCount - 1); }
            finally { refreshing = false; }
            if (SelectedIndex != i) OnSelectedIndexChanged(EventArgs.Empty);
            base.Refresh();
        }

        protected override void OnSelectedIndexChanged(EventArgs e) { if (!refreshing) base.OnSelectedIndexChanged(e); }
        public object StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public object GetItemValue(int index) { object o = Items[index]; return string.IsNullOrEmpty(ValueMember) ? o : FilterItemOnProperty(o, ValueMember); }
    }

    public class ListBoxControl : BaseListBoxControl { }

    /// <summary>A checked list of CheckedListBoxItems (Value, CheckState); ItemCheck reports the new state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        bool sync;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items.Changed = Fill;
        }

        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public int ItemCount => Items.Count;
        public object StyleController { get; set; }
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        public void BeginInit() { }
        public void EndInit() { }

        void Fill()
        {
            sync = true;
            try
            {
                base.BeginUpdate();
                base.Items.Clear();
                foreach (CheckedListBoxItem i in Items) { i.Owner = this; base.Items.Add(i, i.CheckState); }
                base.EndUpdate();
            }
            finally { sync = false; }
        }

        internal void ShowCheckState(CheckedListBoxItem item)
        {
            int i = base.Items.IndexOf(item);
            if (i < 0 || GetItemCheckState(i) == item.CheckState) return;
            sync = true;
            try { SetItemCheckState(i, item.CheckState); } finally { sync = false; }
        }

        public object GetItemValue(int index) { return Items[index].Value; }
        public new void SetItemChecked(int index, bool value) { Items[index].CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (sync) return;
            Items[ice.Index].SetStateSilently(ice.NewValue);
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }
    }
}
