using System.Collections.Generic;
using System.Windows.Forms;
using TriStateTreeView;
using Xunit;

namespace DataRecovery.Tests
{
    public class TriStateTreeTests
    {
        [Fact]
        public void ClicksSetChildrenAndParentsUnlessRefused()
        {
            using (TriStateTreeViewCtrl tree = new TriStateTreeViewCtrl { CheckBoxes = true })
            {
                TreeNode root = tree.AddTreeNode(tree.Nodes, "", "C:|10|C:", 0, true);
                TreeNode dir = tree.AddTreeNode(root.Nodes, "", "docs|docs", 0, true);
                TreeNode a = tree.AddTreeNode(dir.Nodes, "", "a.txt", 0, true);
                TreeNode b = tree.AddTreeNode(dir.Nodes, "", "b.txt", 0, true);
                var raised = new List<CheckBoxStateChangedEventArgs>();
                tree.CheckBoxStateChanged += (s, e) =>
                {
                    raised.Add(e);
                    // A handler's own rule for the parent does not have the last word.
                    tree.SetNodeState(e.Node.Parent, e.State);
                };
                bool refuse = false;
                tree.myClick += e => e.IsCanClick = !refuse;

                // One child unchecked: its parents up the tree show Indeterminate.
                TestUi.Call(tree, "ClickCheckBox", a);
                Assert.Equal("IIUC", TestUi.States(root, dir, a, b));
                Assert.False(dir.Checked);
                Assert.Same(a, raised[0].Node);
                Assert.Equal(CheckBoxState.UnChecked, raised[0].State);

                // A click on a parent gives every node below it the parent's new state.
                TestUi.Call(tree, "ClickCheckBox", dir);
                Assert.Equal("CCCC", TestUi.States(root, dir, a, b));
                TestUi.Call(tree, "ClickCheckBox", dir);
                Assert.Equal("UUUU", TestUi.States(root, dir, a, b));
                Assert.Equal(3, raised.Count);

                // A refused click changes nothing and raises nothing.
                refuse = true;
                TestUi.Call(tree, "ClickCheckBox", root);
                Assert.Equal("UUUU", TestUi.States(root, dir, a, b));
                Assert.Equal(3, raised.Count);
            }
        }
    }
}
