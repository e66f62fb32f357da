/*
 * Checks that the ChooseFileType dialog writes the checked file types into the static ParamLists
 * settings on OK, shows them again when reopened, and leaves them alone on Cancel. The one test
 * opens three dialogs in turn against the same static fields. The first is confirmed with every
 * type checked. The second is confirmed with only the Image group checked. The third reads that
 * choice back and is then cancelled after changes. Those fields are shared with other tests, so
 * they are copied first and put back in the finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using PublicUntility;
using TriStateTreeView;
using Xunit;

namespace DataRecovery.Tests
{
    public class ChooseFileTypeTests
    {
        /// <summary>
        /// The extensions expected when only Image is checked, in the order of their keys in
        /// DicCheckFilterFileExtension. The assertion orders the stored values by key, so this
        /// array must follow the key order the dialog assigns.
        /// </summary>
        private static readonly string[] ImageExtensions =
            { "jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "ico", "webp", "psd", "heic", "svg", "cr2", "nef", "raw" };

        /// <summary>
        /// Joins the flag, the extension map and the node map into one string so a single
        /// comparison catches a change to any of them. Each dictionary entry prints as a
        /// KeyValuePair, for example "[1, png]".
        /// </summary>
        private static string Stored()
        {
            return ParamLists.isSeacrchAllFileType + ";" + string.Join(",", ParamLists.DicCheckFilterFileExtension)
                + ";" + string.Join(",", ParamLists.DicCheckFilterNode);
        }

        [Fact]
        public void OkStoresTheCheckedTypesAndCancelNothing()
        {
            bool oldAll = ParamLists.isSeacrchAllFileType;
            // ToList copies the entries, so the finally block can restore them after the
            // dictionaries below are cleared.
            var oldExtensions = ParamLists.DicCheckFilterFileExtension.ToList();
            var oldNodes = ParamLists.DicCheckFilterNode.ToList();
            // The first dialog then opens with no stored node choice, and the assertions after its
            // OK expect every type checked.
            ParamLists.DicCheckFilterNode.Clear();
            try
            {
                using (ChooseFileType form = new ChooseFileType())
                {
                    TriStateTreeViewCtrl tree = TestUi.Get<TriStateTreeViewCtrl>(form, "FileType_Tree");
                    // The OK handler is called directly with a null sender, and it stores the
                    // tree's current checks into ParamLists.
                    TestUi.Call(form, "OK_Button_Click", null, EventArgs.Empty);
                    Assert.True(ParamLists.isSeacrchAllFileType);
                    // With every box left checked, each leaf under each group is stored, so the
                    // extension count equals the sum of all groups' child counts.
                    Assert.Equal(tree.Nodes.Cast<TreeNode>().Sum(g => g.Nodes.Count), ParamLists.DicCheckFilterFileExtension.Count);
                }

                using (ChooseFileType form = new ChooseFileType())
                {
                    // Only the Image group left checked.
                    TriStateTreeViewCtrl tree = TestUi.Get<TriStateTreeViewCtrl>(form, "FileType_Tree");
                    // The previous OK left every box checked, so one click on each group other
                    // than Image unchecks that whole group.
                    foreach (TreeNode group in tree.Nodes.Cast<TreeNode>().Where(g => g.Text != "Image"))
                    {
                        TestUi.Call(tree, "ClickCheckBox", group);
                    }
                    TestUi.Call(form, "OK_Button_Click", null, EventArgs.Empty);
                }
                Assert.False(ParamLists.isSeacrchAllFileType);
                Assert.Equal(ImageExtensions, ParamLists.DicCheckFilterFileExtension.OrderBy(p => p.Key).Select(p => p.Value));

                // Taken after the second OK, so the cancelled third dialog can be compared against
                // exactly this state.
                string stored = Stored();
                using (ChooseFileType form = new ChooseFileType())
                {
                    // The next dialog shows the stored choice.
                    TriStateTreeViewCtrl tree = TestUi.Get<TriStateTreeViewCtrl>(form, "FileType_Tree");
                    Assert.Equal(7, tree.Nodes.Count);
                    foreach (TreeNode group in tree.Nodes)
                    {
                        // States returns one letter per node, so a group with three extensions and
                        // all boxes checked reads "CCCC". Image must read all C and every other
                        // group all U.
                        char expected = group.Text == "Image" ? 'C' : 'U';
                        Assert.Equal(new string(expected, group.Nodes.Count + 1), TestUi.States(group.Nodes.Cast<TreeNode>().Concat(new[] { group }).ToArray()));
                    }

                    // Cancel after changing boxes keeps the stored choice.
                    TestUi.Call(tree, "ClickCheckBox", tree.Nodes[0]);
                    TestUi.Call(tree, "ClickCheckBox", tree.Nodes[3].Nodes[0]);
                    // Cancel has to throw away both clicks above: the one on a whole group and the
                    // one on a single extension of the fourth group.
                    TestUi.Call(form, "Cancel_Button_Click", null, EventArgs.Empty);
                }
                Assert.Equal(stored, Stored());
            }
            finally
            {
                // Restores the snapshot even when an assertion failed, so later tests see the
                // settings they started with.
                ParamLists.isSeacrchAllFileType = oldAll;
                ParamLists.DicCheckFilterFileExtension.Clear();
                oldExtensions.ForEach(p => ParamLists.DicCheckFilterFileExtension.Add(p.Key, p.Value));
                ParamLists.DicCheckFilterNode.Clear();
                oldNodes.ForEach(p => ParamLists.DicCheckFilterNode.Add(p.Key, p.Value));
            }
        }
    }
}
