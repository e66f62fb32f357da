using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace doremi.Controls
{
    /// <summary>
    /// A scrolling panel of picture items, SubItemCount to a row in the order they were added.
    /// WithGap and HeightGap are the left and top margins, WithInterval and HeightInterval the
    /// space between items.
    /// </summary>
    public class PicGroup : Panel
    {
        private List<PicGroupItem> listSubItem;

        public int HeightGap { get; set; }
        public int HeightInterval { get; set; }
        public int WithGap { get; set; }
        public int WithInterval { get; set; }
        public int SubItemCount { get; set; }

        /// <summary>
        /// The items in order. Never null: a list is made when none is set.
        /// </summary>
        public List<PicGroupItem> ListSubItem
        {
            get { return listSubItem ?? (listSubItem = new List<PicGroupItem>()); }
            set { listSubItem = value; }
        }

        /// <summary>
        /// The item last selected (PicGroupItem.IsMouseDown sets it) or given by the caller.
        /// </summary>
        public PicGroupItem NextSelectSubItem { get; set; }

        /// <summary>
        /// Adds the item at the next place of the grid. Callable from any thread: the work is
        /// done on the window's thread.
        /// </summary>
        public void AddSubItem(PicGroupItem item)
        {
            Control window = TopLevelControl ?? this;
            if (window.InvokeRequired)
            {
                window.Invoke(new Action<PicGroupItem>(AddSubItem), item);
                return;
            }
            int perRow = Math.Max(1, SubItemCount);
            int index = ListSubItem.Count;
            Point scroll = AutoScrollPosition;
            item.Location = new Point(
                WithGap + index % perRow * (item.Width + WithInterval) + scroll.X,
                HeightGap + index / perRow * (item.Height + HeightInterval) + scroll.Y);
            ListSubItem.Add(item);
            Controls.Add(item);
        }
    }

    /// <summary>
    /// One picture of a PicGroup: its thumbnail with its name below, highlighted while selected.
    /// </summary>
    public class PicGroupItem : Control
    {
        private readonly Image thumbnail;
        private readonly bool showName;
        private bool isMouseDown;

        /// <param name="index">Unused (callers pass 0).</param>
        /// <param name="showName">Whether the name is drawn under the thumbnail.</param>
        /// <param name="selected">Whether the item starts selected.</param>
        public PicGroupItem(int index, Image thumbnail, int width, int height, string filePath, string imageName, bool showName, bool selected)
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.thumbnail = thumbnail;
            this.showName = showName;
            Size = new Size(width, height);
            FilePath = filePath;
            ImageName = imageName;
            isMouseDown = selected;
            BackColor = Color.White;
        }

        public string FilePath { get; set; }
        public string ImageName { get; set; }

        /// <summary>
        /// Whether the item is selected. Selecting it deselects the other items of its group.
        /// </summary>
        public bool IsMouseDown
        {
            get { return isMouseDown; }
            set
            {
                PicGroup group = Parent as PicGroup;
                if (value && group != null)
                {
                    foreach (PicGroupItem other in group.ListSubItem)
                    {
                        if (other != this && other.isMouseDown)
                        {
                            other.IsMouseDown = false;
                        }
                    }
                    group.NextSelectSubItem = this;
                }
                isMouseDown = value;
                Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            IsMouseDown = true;
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle box = new Rectangle(3, 3, Width - 7, Height - 7);
            if (isMouseDown)
            {
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(204, 228, 247)))
                using (Pen border = new Pen(Color.FromArgb(51, 153, 255)))
                {
                    g.FillRectangle(fill, box);
                    g.DrawRectangle(border, box);
                }
            }
            int nameHeight = showName ? Font.Height + 4 : 0;
            if (thumbnail != null)
            {
                int x = (Width - thumbnail.Width) / 2;
                int y = Math.Max(6, (Height - nameHeight - thumbnail.Height) / 2);
                g.DrawImage(thumbnail, x, y, thumbnail.Width, thumbnail.Height);
            }
            if (showName && !string.IsNullOrEmpty(ImageName))
            {
                Rectangle text = new Rectangle(4, Height - nameHeight - 4, Width - 8, nameHeight);
                TextRenderer.DrawText(g, ImageName, Font, text, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
