using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CustControls;

namespace FaceManager
{
    /// <summary>
    /// Applies the program's skin. There is no skin art, so the skin is drawn: a quiet body colour
    /// with a darker band at the top, and "_" / "x" glyphs for the base buttons.
    /// </summary>
    public static class FaceOption
    {
        private static readonly Color BodyColor = Color.FromArgb(240, 243, 247);
        private static readonly Color BandColor = Color.FromArgb(96, 128, 160);

        public static void LoadFaceForFormBase(FormBase form)
        {
            form.FormBorderStyle = FormBorderStyle.None;
            form.BackColor = BodyColor;
            DrawFace(form);
            // The face is redrawn whenever pic_main (docked to fill the form) changes size.
            form.pic_main.SizeChanged -= pic_main_SizeChanged;
            form.pic_main.SizeChanged += pic_main_SizeChanged;

            form.btn_min.Image = DrawGlyph(false);
            form.btn_min.Size = form.btn_min.Image.Size;
            form.btn_close.Image = DrawGlyph(true);
            form.btn_close.Size = form.btn_close.Image.Size;
        }

        private static void pic_main_SizeChanged(object sender, EventArgs e)
        {
            FormBase form = ((Control)sender).Parent as FormBase;
            if (form != null)
            {
                DrawFace(form);
            }
        }

        /// <summary>
        /// The body colour with a darker band at the top and a thin border in the band colour.
        /// Wide, tall windows carry a toolbar of big buttons with white labels under them, so
        /// their band is a toolbar (112 high as designed); the others get a title strip (32).
        /// The designs are at a 12 pixel font, so both grow with the form's font.
        /// </summary>
        private static void DrawFace(FormBase form)
        {
            Size size = form.ClientSize;
            if (size.Width <= 0 || size.Height <= 0)
            {
                return;
            }
            float scale = form.Font.Height / 12f;
            bool toolbar = size.Width >= 700 * scale && size.Height >= 450 * scale;
            int bandHeight = (int)((toolbar ? 112 : 32) * scale);
            Bitmap face = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(face))
            using (SolidBrush band = new SolidBrush(BandColor))
            using (Pen border = new Pen(BandColor))
            {
                g.Clear(BodyColor);
                g.FillRectangle(band, 0, 0, size.Width, bandHeight);
                g.DrawRectangle(border, 0, 0, size.Width - 1, size.Height - 1);
            }
            Image old = form.pic_main.Image;
            form.pic_main.Image = face;
            if (old != null)
            {
                old.Dispose();
            }
        }

        /// <summary>
        /// A 28x22 transparent button face with a white "x" (close) or "_" (minimize).
        /// </summary>
        private static Bitmap DrawGlyph(bool close)
        {
            Bitmap glyph = new Bitmap(28, 22);
            using (Graphics g = Graphics.FromImage(glyph))
            using (Pen pen = new Pen(Color.White, 2))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                if (close)
                {
                    g.DrawLine(pen, 9, 6, 19, 16);
                    g.DrawLine(pen, 19, 6, 9, 16);
                }
                else
                {
                    g.DrawLine(pen, 9, 15, 19, 15);
                }
            }
            return glyph;
        }
    }
}
