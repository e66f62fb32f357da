// Stands in for the tri-state check-box tree library (namespace TriStateTreeView).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TriStateTreeView
{
    public class TriStateTreeView
    {
        /// <summary>
        /// Asked before a user's check-box click is applied; setting IsCanClick false refuses it.
        /// </summary>
        public delegate void NewClick(New_EventArgs e);
    }

    public class New_EventArgs
    {
        public bool IsCanClick = true;
    }

    public enum CheckBoxState
    {
        Checked,
        UnChecked,
        Indeterminate
    }

    public class CheckBoxStateChangedEventArgs : EventArgs
    {
        public CheckBoxStateChangedEventArgs(TreeNode node, CheckBoxState state)
        {
            Node = node;
            State = state;
        }

        public TreeNode Node { get; private set; }
        public CheckBoxState State { get; private set; }
    }

    /// <summary>
    /// A TreeView with three-state check boxes, drawn as state images: StateImageIndex 0 is
    /// unchecked, 1 checked and 2 indeterminate. node.Checked is true only for Checked.
    /// </summary>
    public class TriStateTreeViewCtrl : TreeView
    {
        private const int UnCheckedImage = 0;
        private const int CheckedImage = 1;
        private const int IndeterminateImage = 2;

        private readonly ImageList checkImages = new ImageList();
        private bool checkBoxes;

        public TriStateTreeViewCtrl()
        {
            checkImages.ColorDepth = ColorDepth.Depth32Bit;
            checkImages.ImageSize = new Size(16, 16);
            checkImages.Images.Add(DrawBox(CheckBoxState.UnChecked));
            checkImages.Images.Add(DrawBox(CheckBoxState.Checked));
            checkImages.Images.Add(DrawBox(CheckBoxState.Indeterminate));
        }

        /// <summary>
        /// Raised after a user's click has changed a node's box (and its children and parents).
        /// </summary>
        public event EventHandler<CheckBoxStateChangedEventArgs> CheckBoxStateChanged;

        public event TriStateTreeView.NewClick myClick;

        /// <summary>
        /// Set to 1 by the designers; the control does not read it.
        /// </summary>
        [DefaultValue(0)]
        public int TreeNodeFileCount { get; set; }

        /// <summary>
        /// Shows the three-state boxes. The TreeView's own two-state boxes stay off.
        /// </summary>
        [DefaultValue(false)]
        public new bool CheckBoxes
        {
            get { return checkBoxes; }
            set
            {
                checkBoxes = value;
                StateImageList = value ? checkImages : null;
            }
        }

        /// <summary>
        /// Creates a node from spec "Text|Tag|Name", adds it to nodes and returns it. key, like
        /// TreeNodeCollection.Add's key, becomes the Name when it is not empty.
        /// </summary>
        public TreeNode AddTreeNode(TreeNodeCollection nodes, string key, string spec, int imageIndex, bool isChecked)
        {
            string[] parts = spec.Split('|');
            TreeNode node = new TreeNode(parts[0]);
            node.Tag = parts.Length > 1 ? parts[1] : null;
            node.Name = !string.IsNullOrEmpty(key) ? key : (parts.Length > 2 ? parts[2] : parts[0]);
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            AddTreeNode(nodes, node, isChecked);
            return node;
        }

        /// <summary>
        /// Adds a made node, Checked or UnChecked.
        /// </summary>
        public void AddTreeNode(TreeNodeCollection nodes, TreeNode node, bool isChecked)
        {
            SetState(node, isChecked ? CheckBoxState.Checked : CheckBoxState.UnChecked);
            nodes.Add(node);
        }

        /// <summary>
        /// Sets this one node's state: no children, no parents, no event.
        /// </summary>
        public void SetNodeState(TreeNode node, CheckBoxState state)
        {
            SetState(node, state);
        }

        /// <summary>
        /// Gives every node below node the state (node itself is left as it is); no event.
        /// </summary>
        public void SetTreeNodeState(TreeNode node, CheckBoxState state)
        {
            BeginUpdate();
            SetChildren(node, state);
            EndUpdate();
        }

        /// <summary>
        /// Sets node to state and recomputes its parents up the tree; no event, children are left
        /// as they are. A Checked or UnChecked node whose children do not all share that state
        /// becomes Indeterminate.
        /// </summary>
        public void SetTreeNodeCheckBoxChecked(TreeNode node, CheckBoxState state)
        {
            if (state != CheckBoxState.Indeterminate)
            {
                foreach (TreeNode child in node.Nodes)
                {
                    if (GetState(child) != state)
                    {
                        state = CheckBoxState.Indeterminate;
                        break;
                    }
                }
            }
            SetState(node, state);
            UpdateParents(node);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (checkBoxes && e.Button == MouseButtons.Left)
            {
                TreeViewHitTestInfo hit = HitTest(e.Location);
                if (hit.Node != null && hit.Location == TreeViewHitTestLocations.StateImage)
                {
                    ClickCheckBox(hit.Node);
                }
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Keeps the box in step when a caller sets node.Checked directly.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            e.Node.StateImageIndex = e.Node.Checked ? CheckedImage : UnCheckedImage;
            base.OnAfterCheck(e);
        }

        /// <summary>
        /// A user's click on node's box: asks myClick, then Checked becomes UnChecked and anything
        /// else Checked, the children follow, the parents are recomputed and the event is raised.
        /// </summary>
        private void ClickCheckBox(TreeNode node)
        {
            New_EventArgs args = new New_EventArgs();
            if (myClick != null)
            {
                myClick(args);
            }
            if (!args.IsCanClick)
            {
                return;
            }
            CheckBoxState state = GetState(node) == CheckBoxState.Checked ? CheckBoxState.UnChecked : CheckBoxState.Checked;
            SetState(node, state);
            SetTreeNodeState(node, state);
            UpdateParents(node);
            if (CheckBoxStateChanged != null)
            {
                CheckBoxStateChanged(this, new CheckBoxStateChangedEventArgs(node, state));
            }
            // Handlers may set parents by rules of their own; the children decide.
            UpdateParents(node);
        }

        private void SetChildren(TreeNode node, CheckBoxState state)
        {
            foreach (TreeNode child in node.Nodes)
            {
                SetState(child, state);
                SetChildren(child, state);
            }
        }

        /// <summary>
        /// Each parent up the tree: Checked when all children are, UnChecked when none is checked
        /// or indeterminate, Indeterminate otherwise.
        /// </summary>
        private void UpdateParents(TreeNode node)
        {
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                CheckBoxState state = GetState(parent.Nodes[0]);
                foreach (TreeNode child in parent.Nodes)
                {
                    if (GetState(child) != state)
                    {
                        state = CheckBoxState.Indeterminate;
                        break;
                    }
                }
                SetState(parent, state);
            }
        }

        private static CheckBoxState GetState(TreeNode node)
        {
            if (node.StateImageIndex == IndeterminateImage)
            {
                return CheckBoxState.Indeterminate;
            }
            return node.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked;
        }

        private static void SetState(TreeNode node, CheckBoxState state)
        {
            node.Checked = state == CheckBoxState.Checked;
            node.StateImageIndex = state == CheckBoxState.Checked ? CheckedImage
                : state == CheckBoxState.UnChecked ? UnCheckedImage : IndeterminateImage;
        }

        private static Bitmap DrawBox(CheckBoxState state)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Transparent);
                g.FillRectangle(Brushes.White, 2, 2, 12, 12);
                g.DrawRectangle(Pens.DimGray, 2, 2, 12, 12);
                if (state == CheckBoxState.Checked)
                {
                    using (Pen pen = new Pen(Color.Black, 2))
                    {
                        g.DrawLines(pen, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 5) });
                    }
                }
                else if (state == CheckBoxState.Indeterminate)
                {
                    g.FillRectangle(Brushes.DimGray, 5, 5, 7, 7);
                }
            }
            return bitmap;
        }
    }
}
