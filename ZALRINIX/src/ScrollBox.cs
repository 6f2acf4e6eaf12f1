/*
 * Scrolls a list of text lines and pictures upward over an animated gradient inside a user
 * control. A Windows Forms timer drives every step: it swings the gradient angle and the blue
 * channel of the end colour, redraws everything into an off-screen bitmap sized to the control
 * minus its margins, and copies that bitmap onto the control. Each item keeps its own vertical
 * offset, which the redraw moves up on every tenth tick and wraps to the bottom once the item
 * leaves the top. Showing the control starts the timer, and hiding or clicking it stops the timer.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
	public class ScrollBox : System.Windows.Forms.UserControl
	{
		#region Member Variables
		/// <summary>
		/// The timer is created inside this container, so disposing the container disposes the
		/// timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerScroll;

		/// <summary>
		/// Timer interval in milliseconds, kept within 10..2000 by ScrollingTime.
		/// </summary>
		int _scrollTime = 70;
		/// <summary>
		/// Vertical gap in pixels between consecutive items, used both by the YOffset layout and by
		/// the wrap-around in BuildScrollingBitMap.
		/// </summary>
		int _offset = 40;
		int _step = 1;
		/// <summary>
		/// The frame bitmap is Width-2*_xmargin by Height-2*_ymargin and is drawn at (_xmargin,
		/// _ymargin).
		/// </summary>
		int _xmargin = 3;
		int _ymargin = 3;

		bool _isScrolling = false;

		Color _startColor = Color.Gray;
		Color _endColor = Color.Gray;
		float _angle = 90;
		int _Yoffset = 0;
		int _totalHeight = 0;
		ScrollObjectList sol = new ScrollObjectList();

		/// <summary>
		/// Off-screen frame; this 10x10 bitmap is replaced by DimensionCaculate on load and on
		/// every resize.
		/// </summary>
		System.Drawing.Bitmap bitmapTemp = new Bitmap(10, 10);
		Bitmap _backgroundImage = null;

		/// <summary>
		/// Items move only when this count is a multiple of 10; it is reset at 1000 inside the item
		/// loop.
		/// </summary>
		int _tickCounter = 0;

		/// <summary>
		/// Direction steps for the gradient angle and the blue channel, flipped at their bounds in
		/// timerScroll_Tick.
		/// </summary>
		float _anglestep = 1f;
		int _colorstep = 1;

		#endregion
		#region Class Definitions
		/// <summary>
		/// One scroll item, either text or a bitmap. displayHeight starts at 0 and must be set to
		/// give the item room in the layout.
		/// </summary>
		public class Test123
		{
			string _text = "";
			FontStyle _fontStyle = FontStyle.Bold | FontStyle.Italic;
			string _fontName = "Arial";
			Font _font;
			int _fontSize = 14;
			Brush _textColor = Brushes.DarkRed;
			HorizontalAlignment _hAlignment = HorizontalAlignment.Center;

			bool _isBitmap = false;
			int _displayHeight = 0;
			int _displayYoffset = 0;
			Bitmap _bitmap = null;

			public string text { get { return _text; } set { _text = value; } }
			public Font font { get { return _font; } set { _font = value; } }
			public FontStyle fontstyle { get { return _fontStyle; } set { _fontStyle = value; } }
			public string fontname { get { return _fontName; } set { _fontName = value; } }
			public int fontsize { get { return _fontSize; } set { _fontSize = value; } }
			public HorizontalAlignment hAlignment { get { return _hAlignment; } set { _hAlignment = value; } }
			public Brush brush { get { return _textColor; } set { _textColor = value; } }
			public bool isBitmap { get { return _isBitmap; } set { _isBitmap = value; } }
			public int displayHeight { get { return _displayHeight; } set { _displayHeight = value; } }
			public int displayYoffset { get { return _displayYoffset; } set { _displayYoffset = value; } }
			public Bitmap bitmap { get { return _bitmap; } }

			/// <summary>
			/// The font is built once from the default name, size and style, so later changes to
			/// fontname, fontsize or fontstyle have no effect unless font is reassigned.
			/// </summary>
			public Test123(string text)
			{
				this.text = text;
				font = new Font(fontname, fontsize, fontstyle);

            }
			/// <summary>
			/// A bitmap item keeps empty text and a null font, and is drawn at the bitmap's own
			/// size.
			/// </summary>
			public Test123(Bitmap bitmap)
			{
				_bitmap = bitmap;
				isBitmap = true;
            }

        }

		public class ScrollObjectList : System.Collections.CollectionBase
		{
			public int Add(Test123 data)
			{
				return List.Add(data);
			}
			public Test123 this[int index]
			{
				get { return (Test123)List[index]; }
				set { List[index] = value; }
			}
		}
		#endregion
		#region Properties
		/// <summary>
		/// The colour and angle setters rebuild the frame at once, which also applies the item
		/// movement for the current tick.
		/// </summary>
		public Color startColor
		{
			get { return _startColor; }
			set { _startColor = value; BuildScrollingBitMap(); }
		}
		public Color endColor
		{
			get { return _endColor; }
			set { _endColor = value; BuildScrollingBitMap(); }
		}
		public float angle
		{
			get { return _angle; }
			set { _angle = value; BuildScrollingBitMap(); }
		}
		public bool IsScrolling
		{
			get { return _isScrolling; }
		}
		public int ScrollingTime
		{
			get { return _scrollTime; }
			set
			{
				// Values outside 10..2000 fall back to 100 instead of being clamped; the timer is
				// paused while Interval changes and then restored.
				_scrollTime = value;
				if (_scrollTime > 2000 || _scrollTime < 10)
					_scrollTime = 100;
				bool flagold = timerScroll.Enabled;
				timerScroll.Enabled = false;
				timerScroll.Interval = _scrollTime;
				timerScroll.Enabled = flagold;
			}
		}
		public int ScrollingStep
		{
			get { return _step; }
			set
			{
				// Values outside 0..100 become 1; a value of 0 stops vertical motion.
				_step = value;
				if (_step > 100 || _step < 0)
					_step = 1;
			}
		}
		public int XMargin
		{
			get { return _xmargin; }
			set
			{
				// Clamped to 0..Width/2, then the frame is recreated, which also zeroes the layout
				// offset.
				_xmargin = value;
				if (_xmargin > this.Width / 2)
					_xmargin = this.Width / 2;
				else if (_xmargin < 0)
					_xmargin = 0;
				DimensionCaculate();
			}
		}
		public int YMargin
		{
			get { return _ymargin; }
			set
			{
				_ymargin = value;
				if (_ymargin > this.Height / 2)
					_ymargin = this.Height / 2;
				else if (_ymargin < 0)
					_ymargin = 0;
				DimensionCaculate();
			}
		}
		public int LineSpacing
		{
			get { return _offset; }
			set
			{
				// Clamped to 0..Height/2; it affects only later layouts and wraps, not items
				// already placed.
				_offset = value;
				if (_offset < 0)
					_offset = 0;
				if (_offset > this.Height / 2)
					_offset = this.Height / 2;
			}
		}
		public int YOffset
		{
			get { return _Yoffset; }
			set
			{
				// Stacks the items from the clamped offset; for example, an offset of 10, heights
				// of 20 and a spacing of 40 put the items at 10, 70 and 130 and leave _totalHeight
				// at 190.
				_Yoffset = value;
				if (_Yoffset < 0)
					_Yoffset = 0;
				else if (_Yoffset > bitmapTemp.Height)
					_Yoffset = bitmapTemp.Height;

				int offset = _Yoffset;

				for (int i = 0; i < sol.Count; i++)
				{
					sol[i].displayYoffset = offset;
					offset += sol[i].displayHeight + _offset;
				}

				_totalHeight = offset;
			}
		}
		public ScrollObjectList DisplayItems
		{
			get { return sol; }
			set
			{
				// Replacing the list does not lay it out or redraw it.
				sol = value;
			}
		}
		public Bitmap BackgroundImage
		{
			get { return _backgroundImage; }
			set
			{
				_backgroundImage = value;
			}
		}
		#endregion
		public ScrollBox()
		{
			InitializeComponent();
			Global.SetScale(this);

            // UserPaint with AllPaintingInWmPaint means the control is drawn only through its
            // Paint handler.
            SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true);
			UpdateStyles();

			this.TabStop = false;
		}

		/// <summary>
		/// Releases the timer and the frame bitmap; the background image and the item bitmaps are
		/// left to their owner.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
				if (bitmapTemp != null)
					bitmapTemp.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollBox));
			this.timerScroll = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timerScroll
			// 
			this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
			// 
			// ScrollBox
			// 
			this.BackColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this, "$this");
			this.Name = "ScrollBox";
			this.Load += new System.EventHandler(this.ScrollBox_Load);
			this.VisibleChanged += new System.EventHandler(this.ScrollBox_VisibleChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScrollBox_Paint);
			this.Click += new System.EventHandler(this.ScrollBox_Click);
			this.SizeChanged += new System.EventHandler(this.ScrollBox_SizeChanged);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Recreates the frame at the current size; it neither lays out the items nor draws.
		/// </summary>
		public void InitScrollingView()
		{
			DimensionCaculate();
		}

		public void StartScrolling()
		{
			timerScroll.Enabled = true;
			_isScrolling = true;
		}

		public void StopScrolling()
		{
			timerScroll.Enabled = false;
			_isScrolling = false;
		}

		/// <summary>
		/// The cleared frame stays off-screen until the next tick or Paint copies it.
		/// </summary>
		public void ResetDisplayList()
		{
			sol.Clear();
			BuildScrollingBitMap();
		}

		/// <summary>
		/// The new item starts at offset 0 with height 0; set YOffset afterwards to stack it below
		/// the others.
		/// </summary>
		public void AddText(string text)
		{
			sol.Add(new Test123(text));
			BuildScrollingBitMap();
		}

		private void DimensionCaculate()
		{
			// The timer is paused so that a tick cannot draw into the bitmap while it is being
			// replaced. The _Yoffset field is zeroed directly, so the item offsets stay where they
			// are.
			bool flagold = timerScroll.Enabled;
			timerScroll.Enabled = false;

			_Yoffset = 0;

			if (bitmapTemp != null)
				bitmapTemp.Dispose();

			bitmapTemp = new Bitmap(this.Width - 2 * _xmargin, this.Height - 2 * _ymargin, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
			timerScroll.Enabled = flagold;
		}

		private void ScrollBox_Load(object sender, System.EventArgs e)
		{
			DimensionCaculate();
		}

		/// <summary>
		/// Paints black, then the gradient over the whole frame, then the centred background image,
		/// then every item that is at least partly inside the frame, and finally moves or wraps
		/// each item's offset for the next frame.
		/// </summary>
		private void BuildScrollingBitMap()
		{
			Graphics g = Graphics.FromImage(bitmapTemp);
			g.Clear(Color.Black);
			GraphicsUnit units = GraphicsUnit.Pixel;
			System.Drawing.Drawing2D.LinearGradientBrush lb = new System.Drawing.Drawing2D.LinearGradientBrush(bitmapTemp.GetBounds(ref units), _startColor, _endColor, _angle);
			g.FillRectangle(lb, bitmapTemp.GetBounds(ref units));

			int ytemp;
			float xtemp = 0;
			RectangleF rectf = new RectangleF();

			if (_backgroundImage != null)
			{
				// The background image is centred using the control's size rather than the
				// frame's.
				float ytemp2 = this.Height / 2 - _backgroundImage.Height / 2;
				xtemp = this.Width / 2 - _backgroundImage.Width / 2;
				g.DrawImage(_backgroundImage, xtemp, ytemp2, _backgroundImage.Width, _backgroundImage.Height);
			}

			for (int i = 0; i < sol.Count; i++)
			{
				// For example, with _step 3 an item at 50 is drawn at 47 on ticks 0, 10, 20 and so
				// on, and stays put on the ticks between them.
				if (_tickCounter % 10 == 0)
					ytemp = sol[i].displayYoffset - _step;
				else
					ytemp = sol[i].displayYoffset;

				if (_tickCounter == 1000)
					_tickCounter = 0;

				// An item counts as gone once its offset is at or below minus its height, meaning
				// its bottom edge has reached the top.
				if (ytemp > -sol[i].displayHeight)
				{
					if (ytemp < bitmapTemp.Height)
					{
						//draw
						if (sol[i].isBitmap == true)
						{
							switch (sol[i].hAlignment)
							{
								case HorizontalAlignment.Left:
									xtemp = 0;
									break;
								case HorizontalAlignment.Center:
									xtemp = this.Width / 2 - sol[i].bitmap.Width / 2;
									break;
								case HorizontalAlignment.Right:
									xtemp = this.Width - sol[i].bitmap.Width;
									break;
							}
							g.DrawImage(sol[i].bitmap, xtemp, ytemp, sol[i].bitmap.Width, sol[i].bitmap.Height);
						}
						else
						{
							StringFormat sf = new StringFormat();

							switch (sol[i].hAlignment)
							{
								case HorizontalAlignment.Left:
									sf.Alignment = StringAlignment.Near;
									break;
								case HorizontalAlignment.Center:
									sf.Alignment = StringAlignment.Center;
									break;
								case HorizontalAlignment.Right:
									sf.Alignment = StringAlignment.Far;
									break;
							}
							rectf.Location = new Point(0, ytemp);
							rectf.Size = new Size(this.Width, sol[i].displayHeight);

							g.DrawString(sol[i].text, sol[i].font, sol[i].brush, rectf, sf);
						}
					}
					// Only items that have not wrapped store their new offset here.
					sol[i].displayYoffset = ytemp;
				}
				else	//item has scrolled out above the top
				{
					// A wrapped first item goes a full frame height plus the spacing below the
					// last item; any other item goes just under its predecessor, for example a
					// predecessor at 200 with height 20 and spacing 40 gives 260.
					if (i == 0)
						sol[i].displayYoffset = sol[sol.Count - 1].displayYoffset + bitmapTemp.Height + _offset;
					else
						sol[i].displayYoffset = sol[i - 1].displayYoffset + sol[i - 1].displayHeight + _offset;
				}
			}

			g.Dispose();
		}

		private void timerScroll_Tick(object sender, System.EventArgs e)
		{
			// The angle climbs by 1 to 180, then falls back to -180 and repeats.
			_angle += _anglestep;
			if (_angle >= 180)
				_anglestep = -1f;
			if (_angle <= -180)
				_anglestep = 1f;


			// FromArgb(r,g,b) yields an opaque colour, and assigning endColor already rebuilds the
			// frame through its setter before the explicit rebuild below.
			int cr = 0, cg = 0, cb = 0;
			cr = endColor.R;
			cg = endColor.G;
			cb = endColor.B;
			// Blue runs between 0 and 254; an endColor starting with blue 255 steps down.
			if (cb >= 254) _colorstep = -1;
			if (cb == 0) _colorstep = 1;
			cb += _colorstep;
			endColor = System.Drawing.Color.FromArgb(cr, cg, cb);

			BuildScrollingBitMap();

			Draw_ScrollingBitMap();

			_tickCounter++;
		}

		/// <summary>
		/// Copies the frame straight to the screen, outside the Paint cycle, on every tick.
		/// </summary>
		private void Draw_ScrollingBitMap()
		{
			using (Graphics g = this.CreateGraphics())
				g.DrawImage(bitmapTemp, _xmargin, _ymargin, bitmapTemp.Width, bitmapTemp.Height);
		}

		/// <summary>
		/// Paint copies the last built frame through a buffer sized to the control; it does not
		/// rebuild the frame.
		/// </summary>
		private void ScrollBox_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = this.CreateGraphics();
			BufferedGraphicsContext context = BufferedGraphicsManager.Current;
			context.MaximumBuffer = this.Size;
			BufferedGraphics buffer = context.Allocate(g, this.ClientRectangle);
			buffer.Graphics.DrawImage(bitmapTemp, _xmargin, _ymargin, bitmapTemp.Width, bitmapTemp.Height);
			buffer.Render();
		}

		private void ScrollBox_SizeChanged(object sender, System.EventArgs e)
		{
			DimensionCaculate();
		}

		private void ScrollBox_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible == true)
			{
				StartScrolling();
			}
			else
			{
				StopScrolling();
			}
		}

		/// <summary>
		/// Hiding the control also raises VisibleChanged, which calls StopScrolling again.
		/// </summary>
		private void ScrollBox_Click(object sender, System.EventArgs e)
		{
			StopScrolling();
			this.Visible = false;
		}
	}
}
