// Stand-in for the DevExpress library: forms, containers, labels, buttons, pictures, bars and the message box of DevExpress.XtraEditors.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical, UseBounds }

    public class BaseFormIconOptions
    {
        readonly Form form;
        internal BaseFormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new BaseFormIconOptions(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BaseFormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl { }

    /// <summary>A label. With AllowHtmlString, &lt;href=link&gt;text&lt;/href&gt; shows as text and a click raises HyperlinkClick.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        static readonly Regex Href = new Regex(@"<href\s*=\s*""?([^"">]*)""?\s*>", RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex(@"</?[a-z][^>]*>", RegexOptions.IgnoreCase);

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public bool AllowHtmlString { get; set; }
        /// <summary>
        /// The label's BorderStyle is only stored here and no border is drawn, unlike DevExpress,
        /// where the label paints the chosen border.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }
        public event HyperlinkClickEventHandler HyperlinkClick;

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        void ApplyAppearance()
        {
            EditorHelper.Apply(this, Appearance);
            if (Appearance.Options.UseTextOptions || Appearance.TextOptions.HAlignment != HorzAlignment.Default) TextAlign = Appearance.TextOptions.ToContentAlignment();
            if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight();
        }

        void FitHeight()
        {
            if (Width <= 0) return;
            Size s = TextRenderer.MeasureText(base.Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            if (s.Height > 0 && s.Height != Height) Height = s.Height + Padding.Vertical;
        }

        public override string Text
        {
            get => base.Text;
            // With AllowHtmlString on, every tag is stripped and the plain text shown. DevExpress
            // instead renders formatting tags such as bold, italic and colour.
            set { rawText = value; base.Text = AllowHtmlString && value != null ? Tag.Replace(value, "") : value; if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight(); }
        }
        string rawText;

        protected override void OnResize(EventArgs e) { base.OnResize(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight(); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Match m = rawText == null ? Match.Empty : Href.Match(rawText);
            if (AllowHtmlString && m.Success) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs(m.Groups[1].Value));
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { ForeColor = Color.Blue; Cursor = Cursors.Hand; AllowHtmlString = true; }
    }

    public class SimpleButtonImageOptions
    {
        readonly SimpleButton button;
        internal SimpleButtonImageOptions(SimpleButton b) { button = b; }
        public Image Image { get => button.Image; set => button.Image = value; }
        public string ImageKey { get => button.ImageKey; set => button.ImageKey = value; }
        public ImageLocation Location { get => button.ImageLocation; set => button.ImageLocation = value; }
    }

    public class SimpleButton : Button
    {
        ImageLocation imageLocation;
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance.Changed += (s, e) => EditorHelper.Apply(this, Appearance);
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SimpleButtonImageOptions ImageOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// StyleController is only stored in this stub and does not change the button's look, as it
        /// would in DevExpress.
        /// </summary>
        public object StyleController { get; set; }
        /// <summary>
        /// The super tooltip appears here only as a plain Windows tooltip holding the object's
        /// ToString text, unlike DevExpress, which shows its title and content items in a rich
        /// tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; EditorHelper.SetToolTip(this, value?.ToString()); } }
        SuperToolTip superTip;

        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleLeft: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.TopLeft: ImageAlign = ContentAlignment.TopLeft; break;
                    default: ImageAlign = ContentAlignment.MiddleCenter; break;
                }
            }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => EditorHelper.Apply(this, Appearance);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            // Every style except NoBorder maps to a single flat line in this stub, while
            // DevExpress paints each border style in its own way.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        BorderStyles borderStyle;
        public object StyleController { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its Text as a caption bar at the top.</summary>
    public class GroupControl : PanelControl
    {
        const int CaptionHeight = 20;
        public GroupControl()
        {
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
            AppearanceCaption.Changed += (s, e) => Invalidate();
        }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle cap = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (Brush b = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(b, cap);
            Font f = AppearanceCaption.Font ?? new Font(Font, FontStyle.Bold);
            TextFormatFlags align = AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : AppearanceCaption.TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, f, Rectangle.Inflate(cap, -4, 0), AppearanceCaption.ForeColor.IsEmpty ? ForeColor : AppearanceCaption.ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            base.OnPaint(e);
        }
    }

    /// <summary>Two panels with a splitter; SplitterPosition is the splitter's distance.</summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        public int SplitterPosition { get => SplitterDistance; set { if (value > 0) SplitterDistance = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A picture box; EditValue is the image.</summary>
    public class PictureEdit : PictureBox, BaseEdit
    {
        readonly RepositoryItemPictureEdit props = new RepositoryItemPictureEdit();
        public PictureEdit()
        {
            props.PropertiesChanged += (s, e) => ApplyProperties();
            props.Appearance.Changed += (s, e) => EditorHelper.Apply(this, props.Appearance);
            ApplyProperties();
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemPictureEdit Properties => props;
        RepositoryItem BaseEdit.Properties => props;
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        void ApplyProperties()
        {
            switch (props.SizeMode)
            {
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: SizeMode = PictureBoxSizeMode.StretchImage; break;
                default: SizeMode = props.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; break;
            }
            BorderStyle = props.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
        }

        [Bindable(true)]
        public object EditValue
        {
            get => Image;
            set
            {
                Image img = value as Image;
                if (img == null && value is byte[] bytes && bytes.Length > 0) img = Image.FromStream(new System.IO.MemoryStream(bytes));
                Image = img;
            }
        }

        public new Image Image
        {
            get => base.Image;
            set { if (ReferenceEquals(base.Image, value)) return; base.Image = value; EditValueChanged?.Invoke(this, EventArgs.Empty); props.RaiseEditValueChanged(this); }
        }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); props.RaiseMouseWheel(this, e); }
    }

    public class TrackBarControl : TrackBar, BaseEdit
    {
        readonly RepositoryItemTrackBar props = new RepositoryItemTrackBar();
        public TrackBarControl()
        {
            props.PropertiesChanged += (s, e) => { Minimum = props.Minimum; Maximum = props.Maximum; };
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTrackBar Properties => props;
        RepositoryItem BaseEdit.Properties => props;
        public string ErrorText { get; set; } = "";
        public bool DoValidate() { CancelEventArgs ce = new CancelEventArgs(); OnValidating(ce); return !ce.Cancel; }
        public event EventHandler EditValueChanged;
        public object EditValue { get => Value; set => Value = Convert.ToInt32(value); }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            props.RaiseEditValueChanged(this);
        }
    }

    /// <summary>A progress bar that runs as a marquee until Properties.Stopped.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        readonly RepositoryItemMarqueeProgressBar props = new RepositoryItemMarqueeProgressBar();
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            props.PropertiesChanged += (s, e) => Style = props.Stopped ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemMarqueeProgressBar Properties => props;
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar { }

    /// <summary>Message boxes; they hand on to MessageBox.Show.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    }
}
