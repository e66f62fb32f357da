/*
 * Drives the backup window end to end through private members reached with TestUi. Open replays
 * ChooseDrive's load, a click on the first backup and Search, then pumps the message loop while
 * the window's loader threads fill its photo group and tables. The tests check the tree counts,
 * how messages are paired with contacts, that Stop and Home end the loaders, that the wheel
 * scrolls the photos, and the licence-gated export. Dispose sets isClickBox on each opened window
 * before disposing it, then disposes the main window and the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using doremi.Controls;
using PublicUntility;
using PublicUntility.RegistInfo;
using TriStateTreeView;
using Xunit;

namespace DataRecovery.Tests
{
    // The backup window on a backup the test makes, opened as ChooseDrive opens it.
    public class BackupWindowTests : IDisposable
    {
        private readonly TempFolder store = new TempFolder("DATARECOVERY_BACKUPS");
        /// <summary>
        /// Passed to ChooseDrive as objMainForm, the same link MainForm.OpenChooseDrive sets in a
        /// real run.
        /// </summary>
        private readonly MainForm main = new MainForm();
        private ChooseDrive chooseDrive;
        private iTunes_Data window;

        public BackupWindowTests()
        {
            store.Write("phone/Info.txt", "DeviceName=Ann Phone\nProductType=iPhone9,1\nProductVersion=14.2\nSerialNumber=SN123\n");
            // The mobiles are stored with dashes and spaces. The messages below use +86 and packed
            // forms of the same digits, and the third number matches no contact.
            store.Write("phone/Contacts.txt", "Ann\tLee\t\t138-0000 0000\nBob\tKim\t\t139 1111-2222\n");
            store.Write("phone/Notes.txt", "Shopping\tmilk\t20261201100000\t20261202110000\tAnn\n");
            store.Write("phone/Messages.txt", "+86 138-0000-0000\t20261203120000\thi ann\t2\n+8613911112222\t20261203130000\thi bob\t3\n10086\t20261204140000\tad\t2\n");
            // c.jpg holds text rather than image data, so it is expected to be left out of the
            // photo group.
            store.Write("phone/c.jpg", "not a picture");
            using (Bitmap picture = new Bitmap(8, 6))
            {
                // a.png and b.png are real 8-by-6 PNG files, so they load as thumbnails.
                picture.Save(Path.Combine(store.Root, "phone", "a.png"), ImageFormat.Png);
                picture.Save(Path.Combine(store.Root, "phone", "b.png"), ImageFormat.Png);
            }
        }

        public void Dispose()
        {
            foreach (Form form in new Form[] { window, chooseDrive })
            {
                if (form != null)
                {
                    TestUi.Set(form, "isClickBox", true);
                    form.Dispose();
                }
            }
            main.Dispose();
            store.Dispose();
        }

        private void Open(bool finish = true)
        {
            chooseDrive = new ChooseDrive(SeachMode_Enum.SearchMode_ITunes) { objMainForm = main };
            TestUi.Call(chooseDrive, "ChooseDrive_Load", chooseDrive, EventArgs.Empty);
            TreeView drives = TestUi.Get<TreeView>(chooseDrive, "Drive_Tree");
            drives.SelectedNode = drives.Nodes[0].Nodes[0];
            TestUi.Call(chooseDrive, "Drive_Tree_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(drives.SelectedNode, MouseButtons.Left, 1, 0, 0));
            TestUi.Call(chooseDrive, "Search_Button_Click", null, EventArgs.Empty);
            // Search is expected to have opened exactly one backup window.
            window = Application.OpenForms.OfType<iTunes_Data>().Single();
            // The loop waits for notesThread to exist, taken as the sign that the loaders have
            // started. Open(false) returns right after this, while they may still be running.
            for (int i = 0; i < 1000 && TestUi.Get<Thread>(window, "notesThread") == null; i++)
            {
                Application.DoEvents();
            }
            if (!finish)
            {
                return;
            }
            DataTable messages = TestUi.Get<DataTable>(window, "dtSMessage");
            DataTable notes = TestUi.Get<DataTable>(window, "dtNote");
            // The loop waits up to about 20 seconds (1000 passes of 20 ms) for isFinish plus the
            // three messages and one note the fixture wrote.
            for (int i = 0; i < 1000 && !(MiddleForms.isFinish && messages.Rows.Count == 3 && notes.Rows.Count == 1); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // One last pump handles any work the loaders posted just before finishing.
            Application.DoEvents();
        }

        private string ClickNode(string text)
        {
            TreeView tree = TestUi.Get<TreeView>(window, "ITunes_TreeView");
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == text);
            TestUi.Call(window, "ITunes_TreeView_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            // Returns the count label as it reads after the click, which is the text each
            // assertion compares.
            return TestUi.Get<Label>(window, "treeNodeCount_Lable").Text;
        }

        [Fact]
        public void ShowsTheBackupsPhotosContactsNotesAndMessages()
        {
            Open();
            TreeView tree = TestUi.Get<TreeView>(window, "ITunes_TreeView");
            Assert.Equal(new[] { "Photo&Video", "Contacts", "Notes", "Messages" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

            // The broken picture is skipped; the others load as thumbnails, the first selected.
            PicGroup photos = TestUi.Get<PicGroup>(window, "DicmImage_PicGroup");
            Assert.Equal(new[] { "a.png", "b.png" }, photos.ListSubItem.Select(p => p.ImageName));
            Assert.True(photos.ListSubItem[0].IsMouseDown);

            // The counts follow the fixture: 2 loadable photos, 2 contacts, 1 note and 3 messages.
            // The broken picture is not counted.
            Assert.Equal("2 files of total are in the current node.", ClickNode("Photo&Video"));
            Assert.Equal("2 files of total are in the current node.", ClickNode("Contacts"));
            Assert.Equal("1 files of total are in the current node.", ClickNode("Notes"));
            Assert.Equal("3 files of total are in the current node.", ClickNode("Messages"));

            // A message is matched to the contact whose mobile, written with dashes and spaces,
            // is its +86 number; an unknown number has no name.
            DataTable messages = TestUi.Get<DataTable>(window, "dtSMessage");
            // The second number matches its contact even with no spacing. Flag 2 reads Received
            // and 3 reads Send. The unmatched number gives empty names, hence the two leading
            // spaces.
            Assert.Equal(new[] { "Ann Lee Received", "Bob Kim Send", "  Received" },
                messages.Rows.Cast<DataRow>().Select(r => r["FirstName"] + " " + r["LastName"] + " " + r["Flag"]));
            // The packed date text is expected back reformatted as year-month-day with a time.
            Assert.Equal("2026-12-03 12:00:00", messages.Rows[0]["Date"]);
        }

        // Stop ends the photo loader, and Home the loaders still at work, so none of them waits
        // on or reaches the window once it is gone.
        [Fact]
        public void StopAndHomeWhileLoadingEndTheLoaders()
        {
            Open(false);
            Thread photos = TestUi.Get<Thread>(window, "imageThread"), people = TestUi.Get<Thread>(window, "personThread");
            // Open(false) returns before the loaders finish, so both threads are expected to still
            // be running here.
            Assert.True(photos.IsAlive && people.IsAlive);
            TestUi.Call(window, "Stop_Button_Click", null, EventArgs.Empty);
            // Join returns false after 5 seconds if the photo loader is still running after Stop.
            Assert.True(photos.Join(5000));
            TestUi.Call(window, "Home_Button_Click", null, EventArgs.Empty);
            // After Home the contact loader is expected to end within the same 5-second limit.
            Assert.True(people.Join(5000));
        }

        // However often the photo node is clicked, one wheel notch over the tree scrolls the
        // photos one notch.
        [Fact]
        public void OneWheelNotchScrollsThePhotosOnce()
        {
            using (Bitmap picture = new Bitmap(8, 6))
            {
                // Forty more pictures make the photo group tall enough to scroll.
                for (int i = 0; i < 40; i++)
                {
                    picture.Save(Path.Combine(store.Root, "phone", "p" + i + ".png"), ImageFormat.Png);
                }
            }
            Open();
            // Three clicks and then one notch: a scroll of 120 rather than a multiple of it shows
            // the clicks did not multiply the effect.
            ClickNode("Photo&Video");
            ClickNode("Photo&Video");
            ClickNode("Photo&Video");
            PicGroup photos = TestUi.Get<PicGroup>(window, "DicmImage_PicGroup");
            // The wheel point is converted to window client coordinates at the centre of the photo
            // group.
            Point inPhotos = window.PointToClient(photos.PointToScreen(new Point(photos.Width / 2, photos.Height / 2)));
            // The wheel is sent to the tree, not the photo group, with a delta of -120, which is
            // one notch down.
            TestUi.Call(TestUi.Get<TreeView>(window, "ITunes_TreeView"), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, inPhotos.X, inPhotos.Y, -120));
            Assert.Equal(120, photos.VerticalScroll.Value);
        }

        [Fact]
        public void ExportsBehindTheLicenceCheck()
        {
            Open();
            // IsRegist and RecoveryPath are static, so the finally block restores them for the
            // other tests.
            int oldRegist = ParamLists.IsRegist;
            string output = Path.Combine(store.Root, "out");
            try
            {
                // Not registered: the Register dialog opens and nothing is exported.
                ParamLists.IsRegist = (int)RegistStatus.Later;
                bool registShown = false;
                // A Windows Forms timer ticks on this thread while the click below waits, closing
                // any Register dialog through OrderLater_Button_Click.
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Regist regist in Application.OpenForms.OfType<Regist>().ToList())
                        {
                            registShown = true;
                            TestUi.Call(regist, "OrderLater_Button_Click", null, EventArgs.Empty);
                        }
                    };
                    timer.Start();
                    TestUi.Call(window, "Recovery_Button_Click", null, EventArgs.Empty);
                }
                Assert.True(registShown);

                // Behind the check, with nothing ticked.
                ParamLists.IsRegist = (int)RegistStatus.Success;
                TriStateTreeViewCtrl tree = TestUi.Get<TriStateTreeViewCtrl>(window, "ITunes_TreeView");
                foreach (TreeNode node in tree.Nodes)
                {
                    // Unchecking every top-level node leaves nothing to export.
                    tree.SetNodeState(node, CheckBoxState.UnChecked);
                }
                List<string> titles;
                // The boxes raised by the click are answered OK, and exactly one titled Error is
                // expected.
                TestUi.Answer("OK", () => TestUi.Call(window, "Recovery_Button_Click", null, EventArgs.Empty), out titles);
                Assert.Equal(new[] { "Error" }, titles);

                // Every kind ticked: the Recovery dialog writes them into the chosen folder, as
                // Recovery_Button_Click hands them on once the folder is chosen.
                List<PicGroupItem> photos = TestUi.Get<PicGroup>(window, "DicmImage_PicGroup").ListSubItem;
                // Keys 1 to 4 carry messages, notes, contacts and photos, and fileTotalCount is 30
                // plus the photo count.
                Func<Recovery> export = () => new Recovery(1, output)
                {
                    DataList = new Dictionary<int, object>
                    {
                        { 1, TestUi.Get<DataTable>(window, "dtSMessage") }, { 2, TestUi.Get<DataTable>(window, "dtNote") },
                        { 3, TestUi.Get<DataTable>(window, "dtABPerson") }, { 4, photos }
                    },
                    fileTotalCount = 30 + photos.Count
                };
                Directory.CreateDirectory(output);
                ParamLists.RecoveryPath = output;
                using (Recovery recovery = export())
                {
                    // Any box raised while the dialog runs is answered No, and the file count
                    // label is read before disposal.
                    TestUi.Answer("No", () => recovery.ShowDialog(), out titles);
                    Assert.Equal("5", TestUi.Get<Label>(recovery, "FileCount_Label").Text);
                }
                Assert.Contains("hi ann", File.ReadAllText(Path.Combine(output, "Message.txt")));
                Assert.Contains("Shopping", File.ReadAllText(Path.Combine(output, "Notes.txt")));
                // Two contacts give two vCard records, counted by their BEGIN:VCARD lines.
                Assert.Equal(2, File.ReadAllLines(Path.Combine(output, "Contents.vcf")).Count(l => l == "BEGIN:VCARD"));

                // A second export into the same folder keeps the first photos: the names clash and
                // get a number before the extension.
                using (Recovery recovery = export())
                {
                    TestUi.Answer("No", () => recovery.ShowDialog(), out titles);
                }
                // Ordinal order puts '(' before '.', so a(1).png sorts ahead of a.png. The clash
                // numbers differ per file: 1 for a and 2 for b.
                Assert.Equal(new[] { "a(1).png", "a.png", "b(2).png", "b.png" },
                    Directory.GetFiles(Path.Combine(output, "Recovery Image")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            }
            finally
            {
                // Restored even when an assertion fails, since both values are shared by every
                // test.
                ParamLists.IsRegist = oldRegist;
                ParamLists.RecoveryPath = "";
            }
        }
    }
}
