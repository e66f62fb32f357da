/*
 * Keeps the grid's colours in private fields whose setters each call ApplyColors, which copies
 * them into the grid's default cell styles and repaints, while header cells are painted here with
 * a vertical gradient instead. The constructor turns header visual styles off first, because with
 * them on the grid draws headers in the system look and ignores the header style colours.
 * ColumnHeaderColor2 serves twice: as the bottom of the gradient and as the header style's back
 * colour.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace doremi.Controls
{
    /// <summary>
    /// A DataGridView with the skin's colours: column headers ColunmHeaderheigh high, shaded from
    /// ColumnHeaderColor1 (top) to ColumnHeaderColor2 (bottom); rows in PrimaryRowcolor1 and, when
    /// SecondaryLength is 2 or more, every second row in SecondaryRowColor1; the selection in
    /// SelectedRowColor1. Styles the forms set on single rows still win.
    /// The *2 row and selection colours are kept but not used.
    /// </summary>
    public class viewControl : DataGridView
    {
        private Color columnHeaderColor1 = Color.White;
        private Color columnHeaderColor2 = Color.FromArgb(240, 240, 240);
        private Color primaryRowcolor1 = Color.White;
        private Color secondaryRowColor1 = Color.White;
        private Color selectedRowColor1 = Color.FromArgb(51, 153, 255);
        /// <summary>
        /// Alternation is off below 2. At 0 or 1 the alternate style gets the primary colour, so
        /// every row looks the same.
        /// </summary>
        private int secondaryLength;

        public viewControl()
        {
            EnableHeadersVisualStyles = false;
            ApplyColors();
        }

        public Color ColumnHeaderColor1 { get { return columnHeaderColor1; } set { columnHeaderColor1 = value; ApplyColors(); } }
        public Color ColumnHeaderColor2 { get { return columnHeaderColor2; } set { columnHeaderColor2 = value; ApplyColors(); } }
        public Color PrimaryRowcolor1 { get { return primaryRowcolor1; } set { primaryRowcolor1 = value; ApplyColors(); } }
        public Color PrimaryRowcolor2 { get; set; }
        public Color SecondaryRowColor1 { get { return secondaryRowColor1; } set { secondaryRowColor1 = value; ApplyColors(); } }
        public Color SecondaryRowColor2 { get; set; }
        public Color SelectedRowColor1 { get { return selectedRowColor1; } set { selectedRowColor1 = value; ApplyColors(); } }
        public Color SelectedRowColor2 { get; set; }
        public int SecondaryLength { get { return secondaryLength; } set { secondaryLength = value; ApplyColors(); } }

        public int ColunmHeaderheigh
        {
            get { return ColumnHeadersHeight; }
            // The height is clamped to at least 4, so a value of 0 or below becomes 4. The grid
            // rejects header heights smaller than that.
            set { ColumnHeadersHeight = Math.Max(4, value); }
        }

        private void ApplyColors()
        {
            ColumnHeadersDefaultCellStyle.BackColor = columnHeaderColor2;
            RowsDefaultCellStyle.BackColor = primaryRowcolor1;
            RowsDefaultCellStyle.SelectionBackColor = selectedRowColor1;
            RowsDefaultCellStyle.SelectionForeColor = Color.White;
            // Switching alternation off also overwrites any alternate colour set earlier. It comes
            // back only when SecondaryLength returns to 2 or more.
            AlternatingRowsDefaultCellStyle.BackColor = secondaryLength >= 2 ? secondaryRowColor1 : primaryRowcolor1;
            Invalidate();
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Row index -1 is the header row, including the top-left corner cell. Empty bounds are
            // skipped because LinearGradientBrush throws on a rectangle of zero width or height.
            if (e.RowIndex == -1 && e.CellBounds.Width > 0 && e.CellBounds.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, columnHeaderColor1, columnHeaderColor2, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
                // Everything except the background is drawn over the gradient, so the text,
                // borders and sort glyph stay visible while the gradient is not painted over.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
                // Without Handled the grid would go on to draw its default header over the
                // gradient.
                e.Handled = true;
                return;
            }
            // Data cells paint normally, from the row styles that ApplyColors filled.
            base.OnCellPainting(e);
        }
    }
}
