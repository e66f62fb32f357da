using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// A progress bar that fills Value out of MaxValue of its track. The track starts
    /// ElementOffset_h from the left, is ProgressWidth wide and ProgressHeight high (0 means the
    /// control's width less the offsets, or its height) and is centred vertically. The images,
    /// when set, replace the plain colours; the value button is drawn at the end of the fill
    /// when ShowProgressBtn is set and the mouse is over the bar (or AlwayShowProgressBtn).
    /// The value is only shown: the mouse does not change it.
    /// </summary>
    public class ImageProcessBar : Control
    {
        private int value;
        private int maxValue = 100;

        public ImageProcessBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ValueBtnColor = Color.White;
        }

        public bool AlwayChangeValue { get; set; }
        public bool AlwayShowProgressBtn { get; set; }
        public bool CanChangeProgressByMouse { get; set; }
        public bool IsMouseDown { get; set; }
        public bool IsMouseEnter { get; set; }
        public bool IsMouseEnterForBtn { get; set; }
        public bool ShowProgressBtn { get; set; }
        public int ElementOffset_h { get; set; }
        public int ProgressHeight { get; set; }
        public int ProgressWidth { get; set; }
        public Image ForeImage { get; set; }
        public Image ProgressBackImage { get; set; }
        public Color ValueBtnColor { get; set; }
        /// <summary>
        /// The value button's image is the first of these; none draws a ValueBtnColor dot.
        /// </summary>
        public Image[] ValueBtnImages { get; set; }

        /// <summary>
        /// The shown value, kept within 0..MaxValue.
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                int clamped = Math.Max(0, Math.Min(maxValue, value));
                if (clamped != this.value)
                {
                    this.value = clamped;
                    Invalidate();
                }
            }
        }

        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = Math.Max(0, value);
                this.value = Math.Min(this.value, maxValue);
                Invalidate();
            }
        }

        private Rectangle TrackBounds()
        {
            int width = ProgressWidth > 0 ? ProgressWidth : Width - 2 * ElementOffset_h;
            int height = ProgressHeight > 0 ? Math.Min(ProgressHeight, Height) : Height;
            width = Math.Min(width, Width - ElementOffset_h);
            return new Rectangle(ElementOffset_h, (Height - height) / 2, Math.Max(0, width), height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle track = TrackBounds();
            if (track.Width <= 0 || track.Height <= 0)
            {
                return;
            }
            int fill = maxValue > 0 ? (int)((long)track.Width * value / maxValue) : 0;

            if (ProgressBackImage != null)
            {
                g.DrawImage(ProgressBackImage, track);
            }
            else
            {
                using (SolidBrush back = new SolidBrush(Color.FromArgb(225, 230, 236)))
                {
                    g.FillRectangle(back, track);
                }
            }

            if (fill > 0)
            {
                Rectangle filled = new Rectangle(track.X, track.Y, fill, track.Height);
                if (ForeImage != null)
                {
                    g.SetClip(filled);
                    g.DrawImage(ForeImage, track);
                    g.ResetClip();
                }
                else
                {
                    using (SolidBrush fore = new SolidBrush(Color.FromArgb(51, 153, 255)))
                    {
                        g.FillRectangle(fore, filled);
                    }
                }
            }

            if (ProgressBackImage == null)
            {
                using (Pen border = new Pen(Color.FromArgb(160, 170, 182)))
                {
                    g.DrawRectangle(border, track.X, track.Y, track.Width - 1, track.Height - 1);
                }
            }

            if (ShowProgressBtn && (AlwayShowProgressBtn || IsMouseEnter))
            {
                Rectangle button = new Rectangle(track.X + fill - track.Height / 2, track.Y, track.Height, track.Height);
                if (ValueBtnImages != null && ValueBtnImages.Length > 0)
                {
                    g.DrawImage(ValueBtnImages[0], button);
                }
                else
                {
                    using (SolidBrush knob = new SolidBrush(ValueBtnColor))
                    {
                        g.FillEllipse(knob, button);
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            IsMouseEnter = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            IsMouseEnter = false;
            Invalidate();
            base.OnMouseLeave(e);
        }
    }
}
