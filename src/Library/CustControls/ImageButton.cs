using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustControls
{
    /// <summary>
    /// A button drawn from the image for its state: Disabled, MouseDown, MouseEnter, Selected
    /// (focused) or Default. A state without an image shows Default.
    /// </summary>
    public class ImageButton : Control
    {
        private readonly BackgroundImages background;
        private bool isMouseEnter;
        private bool isMouseDown;

        public ImageButton()
        {
            // All drawing happens in OnPaint into a buffer, which prevents flicker. ResizeRedraw
            // repaints on resize, and SupportsTransparentBackColor allows a Transparent BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            background = new BackgroundImages(this);
        }

        /// <summary>
        /// The state images; setting one repaints the button.
        /// </summary>
        public BackgroundImages ButtonBackground
        {
            get { return background; }
        }

        public class BackgroundImages
        {
            private readonly Control owner;
            private Image defaultImage, mouseEnter, mouseDown, selected, disabled;

            internal BackgroundImages(Control owner)
            {
                this.owner = owner;
            }

            public Image Default { get { return defaultImage; } set { defaultImage = value; owner.Invalidate(); } }
            public Image MouseEnter { get { return mouseEnter; } set { mouseEnter = value; owner.Invalidate(); } }
            public Image MouseDown { get { return mouseDown; } set { mouseDown = value; owner.Invalidate(); } }
            public Image Selected { get { return selected; } set { selected = value; owner.Invalidate(); } }
            public Image Disabled { get { return disabled; } set { disabled = value; owner.Invalidate(); } }
        }

        /// <summary>
        /// Precedence runs disabled, then pressed, then hover, then focused, then default. A
        /// disabled button never shows hover or pressed.
        /// </summary>
        private Image CurrentImage()
        {
            Image image;
            if (!Enabled)
            {
                image = background.Disabled;
            }
            else if (isMouseDown)
            {
                image = background.MouseDown;
            }
            else if (isMouseEnter)
            {
                image = background.MouseEnter;
            }
            else if (Focused)
            {
                image = background.Selected;
            }
            else
            {
                image = background.Default;
            }
            // A missing state image falls back to Default. If Default is null too, OnPaint draws
            // nothing.
            return image ?? background.Default;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = CurrentImage();
            if (image != null)
            {
                // The image is stretched to the whole client area whatever its own size.
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseEnter = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseEnter = false;
            // Leaving also clears the pressed state, so a press released outside does not stay
            // drawn pressed.
            isMouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button presses. Taking focus makes the Selected image show after
            // release.
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                Focus();
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button's release clears the pressed state.
            isMouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Focus changes repaint the button so the Selected image appears or goes away.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }
    }
}
