/*
 * Drives the scan window end to end. Each test writes files under disk0/C of its own disks folder,
 * opens ChooseDrive for MainForm, picks the first partition and presses Search. It then inspects
 * the LoseFileModeForm kept in MiddleForms.losefileForm through its private fields and handlers.
 * The waiting happens on the UI thread, so Pump calls DoEvents to keep the window handling its
 * messages. Answer runs an action while a timer answers the modal dialogs it opens, which lets
 * recoveries and saves run to their end. Shared ParamLists settings are captured by the field
 * initializers and put back in Dispose, after the engine and the window's worker thread have
 * stopped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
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
using Xunit;
using Engine = PublicUntility.ffPlayer.NativeMethods;

namespace DataRecovery.Tests
{
    // The scan window on partition C of a disks folder the test makes, opened as ChooseDrive opens it.
    public class ScanWindowTests : IDisposable
    {
        private readonly TempFolder disks = new TempFolder("DATARECOVERY_DISKS");
        private readonly MainForm main = new MainForm();
        /// <summary>
        /// Field initializers run before the constructor body, so these copies hold the values from
        /// before isSeacrchAllFileType is set below.
        /// </summary>
        private readonly int oldRegist = ParamLists.IsRegist;
        private readonly bool oldAllTypes = ParamLists.isSeacrchAllFileType, oldFinished = ParamLists.checkSearchFileIsFinished, oldSaved = ParamLists.isSaveScan;
        private ChooseDrive chooseDrive;
        private LoseFileModeForm window;

        public ScanWindowTests()
        {
            // Every test scans all types unless it narrows the filter itself.
            ParamLists.isSeacrchAllFileType = true;
        }

        public void Dispose()
        {
            // The engine is stopped first. CanLoop false then lets the window's worker thread end,
            // and Dispose waits up to 3 s for it.
            Engine.doremisDrcoverySearchStop();
            if (window != null)
            {
                TestUi.Set(window, "CanLoop", false);
                Pump(() => !ParamLists.threadUse.IsAlive, 3000);
            }
            // Where skips the forms a test never created.
            foreach (Form form in new Form[] { window, chooseDrive }.Where(f => f != null))
            {
                TestUi.Set(form, "isClickBox", true);
                form.Dispose();
            }
            Application.OpenForms.OfType<Regist>().ToList().ForEach(f => f.Dispose());
            main.Dispose();
            // Cleared so a later test's Scan sees only the window it opened itself.
            MiddleForms.losefileForm = null;
            ParamLists.IsRegist = oldRegist;
            ParamLists.isSeacrchAllFileType = oldAllTypes;
            // Cleared, not restored, which removes the png entry the filtered test adds.
            ParamLists.DicCheckFilterFileExtension.Clear();
            ParamLists.checkSearchFileIsFinished = oldFinished;
            ParamLists.isSaveScan = oldSaved;
            disks.Dispose();
        }

        private string C(string path) => Path.Combine(disks.Root, "disk0", "C", path);

        // Found in this order: o.txt, x.txt, Empty.txt, p.png, readme.txt, sparse.dat, tool.xyz.
        private void WriteFiles()
        {
            disks.Write("disk0/C/docs/readme.txt", "hello\n");
            disks.Write("disk0/C/docs/Empty.txt", "");
            disks.Write("disk0/C/docs/tool.xyz", "tool");
            disks.Write("disk0/C/$orphan/o.txt", "lost\n");
            disks.Write("disk0/C/$other/E/x/x.txt", "other\n");
            Directory.CreateDirectory(C("docs/pics"));
            using (Bitmap picture = new Bitmap(8, 8))
            {
                // A real 8 by 8 PNG, so the preview can decode it and the format scan can copy its
                // exact bytes.
                picture.Save(C("docs/pics/p.png"), ImageFormat.Png);
            }
            using (FileStream sparse = File.Create(C("docs/sparse.dat")))
            {
                // The first 4096 bytes hold 's' and the rest of the 1 MiB is unwritten. The status
                // assertion expects Poor for this file.
                sparse.Write(new byte[4096].Select(b => (byte)'s').ToArray(), 0, 4096);
                sparse.SetLength(1 << 20);
            }
        }

        private static void Pump(Func<bool> until, int milliseconds)
        {
            // The condition is tested before the time, and each DoEvents is followed by a 20 ms
            // sleep. On timeout the loop just returns, so callers assert the condition themselves.
            for (Stopwatch watch = Stopwatch.StartNew(); !until() && watch.ElapsedMilliseconds < milliseconds; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            // One last DoEvents handles messages posted right at the end, even when the condition
            // was already true on entry.
            Application.DoEvents();
        }

        // Picks the first partition in ChooseDrive and presses Search; finish waits for the scan's end.
        private void Scan(SeachMode_Enum mode, bool finish = true)
        {
            // The same steps a user takes: load, select the first partition of the first disk (C),
            // click it, then Search.
            chooseDrive = new ChooseDrive(mode) { objMainForm = main };
            TestUi.Call(chooseDrive, "ChooseDrive_Load", chooseDrive, EventArgs.Empty);
            TreeView drives = TestUi.Get<TreeView>(chooseDrive, "Drive_Tree");
            drives.SelectedNode = drives.Nodes[0].Nodes[0];
            TestUi.Call(chooseDrive, "Drive_Tree_NodeMouseClick", null, Click(drives.SelectedNode));
            TestUi.Call(chooseDrive, "Search_Button_Click", null, EventArgs.Empty);
            // Search stores the scan window it opens in MiddleForms.losefileForm.
            window = MiddleForms.losefileForm;
            if (finish)
            {
                Finish();
            }
        }

        private static void Finish()
        {
            // Waits up to 30 s; the assertion after it turns a timeout into a failure.
            Pump(() => ParamLists.checkSearchFileIsFinished, 30000);
            Assert.True(ParamLists.checkSearchFileIsFinished, "the scan did not finish");
        }

        private static TreeNodeMouseClickEventArgs Click(TreeNode node) => new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0);

        private T Get<T>(string field) => TestUi.Get<T>(window, field);

        private DataTable Files => Get<DataTable>("dtBaseModeFileInfo");

        private viewControl View => Get<viewControl>("BaseMode_View");

        /// <summary>
        /// Reads the bound DataRow of each grid row in the grid's current order, so sorting and
        /// filtering show in the result.
        /// </summary>
        private IEnumerable<object> Listed(string column) => View.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[column]);

        /// <summary>
        /// Ordinal order puts capitals first, so "Empty.txt" sorts before "o.txt".
        /// </summary>
        private static IEnumerable<string> Sorted(IEnumerable<object> names) => names.Cast<string>().OrderBy(n => n, StringComparer.Ordinal);

        /// <summary>
        /// Starts at the root node for C: and steps into one child per text; Single throws when a
        /// name is missing or repeated.
        /// </summary>
        private TreeNode PathNode(params string[] texts) =>
            texts.Aggregate(window.Path_Tree.Nodes[0], (node, text) => node.Nodes.Cast<TreeNode>().Single(n => n.Text == text));

        // Clicks the path node: the names listed, and the count label.
        private string ClickPath(TreeNode node)
        {
            TestUi.Call(window, "Path_Tree_NodeMouseClick", null, Click(node));
            // Gives, for example, "x.txt,y.txt / 2 files of total are in the current node." for a
            // folder holding two files.
            return string.Join(",", Sorted(Listed("FILESNAME"))) + " / " + Get<Label>("treeNodeCount_Lable").Text;
        }

        /// <summary>
        /// Children are sorted, so the text does not depend on insertion order, for example
        /// "docs[pics]".
        /// </summary>
        private static string Dump(TreeNode node) =>
            node.Text + (node.Nodes.Count == 0 ? "" : "[" + string.Join(",", Sorted(node.Nodes.Cast<TreeNode>().Select(Dump))) + "]");

        // Runs act while a timer answers the dialogs it opens: a message box by its answer button,
        // the Register dialog by Order Later, any other (a file or folder dialog) by closing it.
        // Lists the boxes' titles and the other dialogs' types.
        private static List<string> Answer(string answer, Action act)
        {
            var opened = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // A Windows Forms timer ticks on the UI thread, so it also fires inside the modal
                // loop that ShowDialog or a message box runs.
                timer.Tick += delegate
                {
                    // Recovery is left out so the progress dialog under test is not closed.
                    // Requiring DialogResult None keeps an already answered dialog from being
                    // counted twice. ToArray is needed because closing forms changes OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None && !(f is Recovery)).ToArray())
                    {
                        // The button is looked up by name, answer plus "_Button", anywhere in the
                        // box.
                        IButtonControl button = form is MsgBoxForm ? form.Controls.Find(answer + "_Button", true).FirstOrDefault() as IButtonControl : null;
                        opened.Add(form is MsgBoxForm ? form.Text : form.GetType().Name);
                        if (form is Regist)
                        {
                            TestUi.Call(form, "OrderLater_Button_Click", null, EventArgs.Empty);
                        }
                        else if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                timer.Start();
                act();
            }
            return opened;
        }

        [Fact]
        public void DeletedFileScanListsEachFileOnceUnderItsFolder()
        {
            WriteFiles();
            disks.Write("disk0/C/$other/E/x/y.txt", "other too\n");
            Scan(SeachMode_Enum.SearchMode_Deleted);

            DataRow[] rows = Files.Select();
            // Eight distinct FILEINDEX values for eight written files shows that each file is
            // listed once.
            Assert.Equal(8, rows.Select(r => r["FILEINDEX"]).Distinct().Count());
            Assert.Equal(new[] { "Empty.txt", "o.txt", "p.png", "readme.txt", "sparse.dat", "tool.xyz", "x.txt", "y.txt" }, Sorted(rows.Select(r => r["FILESNAME"])));
            Dictionary<object, object> status = rows.ToDictionary(r => r["FILESNAME"], r => r["STATUS"]);
            // The full file reads Good, the empty one Bad, and the mostly unwritten one Poor.
            Assert.Equal(new object[] { "Good", "Bad", "Poor", "Good" }, new[] { status["readme.txt"], status["Empty.txt"], status["sparse.dat"], status["x.txt"] });
            // Sums the real lengths on disk, so the sparse file counts as its full 1 MiB.
            long total = Directory.GetFiles(C(""), "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            Assert.Equal("File(s) Found:" + ParamLists.GetFileSizeString(total) + " in 8 file(s)", Get<Label>("Total_Label").Text);

            // Files under $orphan appear under Invalid Path/Missing Path, and those under $other/E
            // under Invalid Path/Incomplete Path/E:.
            Assert.Equal("C:[Invalid Path[Incomplete Path[E:[x]],Missing Path],docs[pics]]", Dump(window.Path_Tree.Nodes[0]));
            const string inNode = " files of total are in the current node.";
            // docs lists its own four files but not p.png of its subfolder pics.
            Assert.Equal("Empty.txt,readme.txt,sparse.dat,tool.xyz / 4" + inNode, ClickPath(PathNode("docs")));
            Assert.Equal("o.txt / 1" + inNode, ClickPath(PathNode("Invalid Path", "Missing Path")));
            Assert.Equal("x.txt,y.txt / 2" + inNode, ClickPath(PathNode("Invalid Path", "Incomplete Path", "E:", "x")));
        }

        // A folder's box marks its files and its subfolders' files, not those of a sibling whose
        // name starts the same.
        [Fact]
        public void PathTreeBoxMarksTheFoldersFilesOnly()
        {
            WriteFiles();
            disks.Write("disk0/C/doc/d.txt", "d");
            Scan(SeachMode_Enum.SearchMode_Deleted);
            // Every row starts marked, so a row whose FILEISPATH is 'False' is one a box click
            // unmarked.
            Func<string> unmarked = () => string.Join(",", Sorted(Files.Select("FILEISPATH = 'False'").Select(r => r["FILESNAME"])));

            TestUi.Call(window.Path_Tree, "ClickCheckBox", PathNode("doc"));
            // Unchecking doc leaves the files of docs marked, even though both names begin with
            // "doc".
            Assert.Equal("d.txt", unmarked());
            TestUi.Call(window.Path_Tree, "ClickCheckBox", PathNode("docs"));
            // Unchecking docs also unmarks p.png in docs/pics, while o.txt and x.txt stay marked.
            Assert.Equal("Empty.txt,d.txt,p.png,readme.txt,sparse.dat,tool.xyz", unmarked());
        }

        // The first extension the type tree sees pages like any other: NodeCount files a page.
        [Fact]
        public void TypeTreePagesAnExtensionByNodeCount()
        {
            Assert.Equal(100, ParamLists.NodeCount);
            // 101 log files, a000 to a100, need two pages of 100. z.txt gives the Document group a
            // second extension.
            for (int i = 0; i <= 100; i++)
            {
                disks.Write("disk0/C/a" + i.ToString("000") + ".log", "log");
            }
            disks.Write("disk0/C/z.txt", "z");
            Scan(SeachMode_Enum.SearchMode_Deleted);

            Func<TreeNode, int> click = node =>
            {
                TestUi.Call(window, "FileType_Tree_NodeMouseClick", null, Click(node));
                return View.Rows.Count;
            };
            TreeNode documents = window.FileType_Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Document");
            Assert.Equal("Document[log[1 - 100,101 - 200],txt]", Dump(documents));
            TreeNode log = documents.Nodes.Cast<TreeNode>().Single(n => n.Text == "log");
            // The first page lists 100 rows and the second the one file left over.
            Assert.Equal(new[] { 100, 1 }, log.Nodes.Cast<TreeNode>().Select(click));
        }

        [Fact]
        public void FormatScanNumbersTheFilesAndRecoversThemByGroup()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_KeepFormat);

            DataTable raw = Get<DataTable>("dtRAWModeFileInfo");
            // The format scan renames found files to their index in eight digits plus the
            // extension, in the order of finding, so p.png, found fourth, becomes 00000004.png.
            Assert.Equal(new[] { "00000001.txt", "00000002.txt", "00000003.txt", "00000004.png", "00000005.txt", "00000006.dat", "00000007.xyz" },
                raw.Select("", "FILEINDEX").Select(r => r["FILESNAME"]));
            // Extensions the groups do not know, dat and xyz, go under Other.
            Assert.Equal("Document[txt],Image[png],Other[dat,xyz]", string.Join(",", Sorted(window.FileType_Tree.Nodes.Cast<TreeNode>().Select(Dump))));

            string output = Directory.CreateDirectory(Path.Combine(disks.Root, "out")).FullName;
            using (Recovery recovery = new Recovery(0, output) { rows = raw.Select("CHECK = 'True'"), searchMode = SeachMode_Enum.RAWMode })
            {
                // The rows are recovered while the helper answers No on the box that follows; that
                // box is the only dialog allowed.
                Assert.Equal(new[] { "Information" }, Answer("No", () => recovery.ShowDialog()));
            }
            Assert.Equal(7, Directory.GetFiles(output, "*", SearchOption.AllDirectories).Length);
            // Format-mode output goes into group and extension folders, Image/png, holding the
            // byte-identical picture.
            Assert.Equal(File.ReadAllBytes(C("docs/pics/p.png")), File.ReadAllBytes(Path.Combine(output, "Image/png/00000004.png")));
        }

        [Fact]
        public void PreviewShowsTextOrPictureOrWhyNot()
        {
            WriteFiles();
            using (FileStream big = File.Create(C("docs/big.log")))
            {
                // 21 MiB, one MiB over the preview limit the error text gives.
                big.SetLength(21 << 20);
            }
            Scan(SeachMode_Enum.SearchMode_Deleted);
            RichTextBox text = Get<RichTextBox>("richTextBox1");
            Panel picture = Get<Panel>("ShowPicture_panel");
            Label error = Get<Label>("ShowError_Label");
            Action<string> preview = name =>
            {
                // Finds the file's row in the grid's current order, selects it, and sends a cell
                // click for that row.
                int row = Listed("FILESNAME").ToList().IndexOf(name);
                View.Rows[row].Selected = true;
                TestUi.Call(window, "View_CellClick", null, new DataGridViewCellEventArgs(3, row));
            };

            // pics is opened first because p.png is listed only there, not under docs.
            ClickPath(PathNode("docs", "pics"));
            preview("p.png");
            Assert.True(picture.Visible);
            Assert.False(text.Visible);
            Assert.NotNull(Get<PictureBox>("ShowPic_PicBox").Image);

            // The text replaces the picture.
            ClickPath(PathNode("docs"));
            preview("readme.txt");
            Assert.True(text.Visible);
            Assert.False(picture.Visible);
            Assert.Equal("hello", text.Text.TrimEnd());

            // The file that is too large shows the error and hides the text box that readme.txt
            // had shown.
            preview("big.log");
            Assert.Equal("The previewed file cannot exceed 20M.", error.Text);
            Assert.False(text.Visible);
            preview("tool.xyz");
            Assert.Equal("This type of file connot Preview.", error.Text);
            Assert.True(error.Visible);
        }

        // The File Size header sorts by size, ascending then descending; another header starts over.
        [Fact]
        public void SizeHeaderSortsTheListedFilesBySize()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);
            TestUi.Call(window, "Path_Button_Click", null, EventArgs.Empty);
            ClickPath(PathNode("docs"));
            Func<int, long[]> sortBy = column =>
            {
                // Row index -1 is the header row, which is how the grid reports a header click.
                TestUi.Call(window, "BaseMode_View_ColumnHeaderMouseClick", null,
                    new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // In docs the sizes are 0 for Empty.txt, 4 for tool.xyz, 6 for readme.txt and 1 <<
                // 20 for sparse.dat.
                return Listed("FILEFACTSIZE").Cast<long>().ToArray();
            };
            int size = View.Columns["FILESIZE"].Index;
            Assert.Equal(new long[] { 0, 4, 6, 1 << 20 }, sortBy(size));
            Assert.Equal(new long[] { 1 << 20, 6, 4, 0 }, sortBy(size));
            // Clicking a different header resets the size order, so the next size click sorts
            // ascending again.
            sortBy(View.Columns["colFileImage"].Index);
            Assert.Equal(new long[] { 0, 4, 6, 1 << 20 }, sortBy(size));
        }

        // Narrowed to png, the scan keeps the fourth item found; its row reads that item's bytes.
        [Fact]
        public void FilteredScanRecoversEachFileWithItsOwnBytes()
        {
            WriteFiles();
            ParamLists.isSeacrchAllFileType = false;
            // With the flag off, the scan keeps only extensions found in this map.
            ParamLists.DicCheckFilterFileExtension.Add(1, "png");
            Scan(SeachMode_Enum.SearchMode_Deleted);

            string output = Directory.CreateDirectory(Path.Combine(disks.Root, "out")).FullName;
            using (Recovery recovery = new Recovery(0, output) { rows = Files.Select(), searchMode = SeachMode_Enum.BaseMode })
            {
                Assert.Equal(new[] { "Information" }, Answer("No", () => recovery.ShowDialog()));
            }
            // The file is written back under its folder path, docs/pics, with its own bytes.
            Assert.Equal(File.ReadAllBytes(C("docs/pics/p.png")), File.ReadAllBytes(Path.Combine(output, "docs/pics/p.png")));
        }

        // A file of the folder's name in the target stays; the folder beside it gets a name that
        // Windows keeps (it drops a trailing dot).
        [Fact]
        public void RecoveryBesideAFileOfTheFoldersName()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);
            // Creates out/docs and uses out as the target, so docs already exists there.
            string output = Directory.CreateDirectory(Path.Combine(disks.Root, "out", "docs")).Parent.FullName;
            // A file named pics stands exactly where the recovered folder docs/pics would go.
            File.WriteAllText(Path.Combine(output, "docs", "pics"), "kept");
            using (Recovery recovery = new Recovery(0, output) { rows = Files.Select("FILESNAME = 'p.png'"), searchMode = SeachMode_Enum.BaseMode })
            {
                Assert.Equal(new[] { "Information" }, Answer("No", () => recovery.ShowDialog()));
            }
            Assert.Equal("kept", File.ReadAllText(Path.Combine(output, "docs", "pics")));
            string recovered = Directory.GetFiles(output, "p.png", SearchOption.AllDirectories).Single();
            Assert.False(Path.GetDirectoryName(recovered).EndsWith("."), recovered);
            Assert.Equal(File.ReadAllBytes(C("docs/pics/p.png")), File.ReadAllBytes(recovered));
        }

        // Stop's Yes cancels the recovery, and the scan window takes input again.
        [Fact]
        public void StopCancelsTheRecovery()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);
            string output = Directory.CreateDirectory(Path.Combine(disks.Root, "out")).FullName;
            using (Recovery recovery = new Recovery(0, output) { rows = Files.Select(), searchMode = SeachMode_Enum.BaseMode })
            using (System.Windows.Forms.Timer stop = new System.Windows.Forms.Timer { Interval = 250 })
            {
                stop.Tick += delegate
                {
                    stop.Stop();
                    TestUi.Call(recovery, "Stop_Button_Click", null, EventArgs.Empty);
                };
                stop.Start();
                Assert.Equal(new[] { "Warning" }, Answer("Yes", () => recovery.ShowDialog(window)));
            }
            Assert.True(window.Enabled);
            // Stopped partway, the recovery has written some but not all of the seven files.
            Assert.InRange(Directory.GetFiles(output, "*", SearchOption.AllDirectories).Length, 1, 6);
        }

        // After Back, a second scan with one more extension gives each extension node its own files.
        [Fact]
        public void SecondScanListsEachExtensionUnderItsOwnNode()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);
            // Back asks for confirmation in a Warning box answered No. Scan then makes a new
            // ChooseDrive, so the old one is disposed.
            Assert.Equal(new[] { "Warning" }, Answer("No", () => TestUi.Call(window, "Back_Button_Click", null, EventArgs.Empty)));
            chooseDrive.Dispose();
            // zz.doc adds an extension the first scan did not have.
            disks.Write("disk0/C/docs/zz.doc", "doc");
            Scan(SeachMode_Enum.SearchMode_Deleted);

            foreach (TreeNode node in window.FileType_Tree.Nodes.Cast<TreeNode>().SelectMany(group => group.Nodes.Cast<TreeNode>()))
            {
                TestUi.Call(window, "FileType_Tree_NodeMouseClick", null, Click(node));
                // The node lists only its own extension, for example a doc node shows doc rows
                // only.
                Assert.Equal(new[] { node.Text }, Listed("FILEEXTENSION").Distinct());
            }
        }

        [Fact]
        public void SaveScanWritesTheProjectOnce()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);
            string project = Path.Combine(disks.Root, "scan.DataRecoveryProj");

            // What the save dialog's OK runs, on its own thread as there. A save the engine
            // refuses leaves the scan unsaved.
            Func<string, List<string>> save = path => Answer("OK", () =>
            {
                // InvokeSaveProject runs on a worker thread, as the save dialog's OK runs it. Pump
                // keeps the UI thread handling messages so the box the thread opens can show and
                // be answered.
                Thread saving = new Thread(p => TestUi.Call(window, "InvokeSaveProject", p));
                saving.Start(path);
                Pump(() => !saving.IsAlive, 10000);
            });
            // The target's folder does not exist, so the save fails with a Warning and isSaveScan
            // stays false.
            Assert.Equal(new[] { "Warning" }, save(Path.Combine(disks.Root, "missing", "scan.DataRecoveryProj")));
            Assert.False(ParamLists.isSaveScan);
            Assert.Equal(new[] { "Information" }, save(project));
            Assert.True(ParamLists.isSaveScan);
            // Each project line is tab-separated with the file name third, and every found file
            // appears once.
            Assert.Equal(Sorted(Files.Select().Select(r => r["FILESNAME"])), Sorted(File.ReadAllLines(project).Select(l => l.Split('\t')[2])));

            // Saved already: an error, no dialog.
            Assert.Equal(new[] { "Error" }, Answer("OK", () => TestUi.Call(window, "SaveScan_Button_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void StopListsWhatTheEngineFound()
        {
            for (int i = 0; i < 60; i++)
            {
                disks.Write("disk0/C/f" + i.ToString("00") + ".txt", "f");
            }
            Scan(SeachMode_Enum.SearchMode_Deleted, false);
            // Pumps for 300 ms without waiting for the end, then checks that the scan of 60 files
            // is still running before Stop.
            Pump(() => false, 300);
            Assert.False(ParamLists.checkSearchFileIsFinished);
            TestUi.Call(window, "btnStop_Click", null, EventArgs.Empty);
            Finish();

            ulong found = Engine.doremisDrcoveryCurrentSearchCount();
            // Stop ends the scan partway, so the engine reports at least one file but not all 60.
            Assert.InRange(found, 1UL, 59UL);
            // The window's table holds exactly the count the engine reported, no more and no less.
            Assert.Equal((int)found, Files.Rows.Count);
        }

        [Fact]
        public void RecoversUnderTheFoldersBehindTheLicenceCheck()
        {
            WriteFiles();
            Scan(SeachMode_Enum.SearchMode_Deleted);

            // Not registered: the Register dialog, and no folder is asked for.
            ParamLists.IsRegist = (int)RegistStatus.Later;
            // Answer handles the Regist dialog through Order Later, and no folder dialog is
            // opened.
            Assert.Equal(new[] { "Regist" }, Answer("OK", () => TestUi.Call(window, "Recovery_Button_Click", null, EventArgs.Empty)));

            // Registered: the recovery the handler starts for the chosen folder; Yes opens it.
            ParamLists.IsRegist = (int)RegistStatus.Success;
            string output = Directory.CreateDirectory(Path.Combine(disks.Root, "out")).FullName;
            // The path of the log, and the old PATH, which the finally block restores.
            string log = Path.Combine(disks.Root, "open.log"), oldPath = Environment.GetEnvironmentVariable("PATH");
            // The file-manager stand-in, in the checkout's stubs folder (this assembly is in tests/DataRecovery.Tests/bin/Debug/net48).
            string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ScanWindowTests).Assembly.Location), "../../../../../stubs"));
            Environment.SetEnvironmentVariable("DATARECOVERY_OPEN_LOG", log);
            // Prepending the stubs folder to PATH makes the explorer.exe there be found first;
            // DATARECOVERY_OPEN_LOG gives the file it writes its command line to.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + oldPath);
            try
            {
                // Every row is still marked, so all seven found files are recovered.
                using (Recovery recovery = new Recovery(0, output) { rows = Files.Select("FILEISPATH = 'True'"), searchMode = SeachMode_Enum.BaseMode })
                {
                    Assert.Equal(new[] { "Information" }, Answer("Yes", () => recovery.ShowDialog()));
                }
                // Yes starts a separate process, so the test waits up to 5 s for its log file to
                // appear.
                Pump(() => File.Exists(log), 5000);
                Assert.Equal("explorer.exe " + output, File.ReadAllText(log).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("DATARECOVERY_OPEN_LOG", null);
                Environment.SetEnvironmentVariable("PATH", oldPath);
            }

            Assert.Equal(7, Directory.GetFiles(output, "*", SearchOption.AllDirectories).Length);
            // Pairs of source path and output path. An empty output means the same relative path,
            // while files from $orphan and $other move under the Invalid Path folders seen in the
            // path tree.
            string[] moves = { "docs/readme.txt", "", "docs/pics/p.png", "", "docs/sparse.dat", "",
                "$orphan/o.txt", "Invalid Path/Missing Path/o.txt", "$other/E/x/x.txt", "Invalid Path/Incomplete Path/E:/x/x.txt" };
            for (int i = 0; i < moves.Length; i += 2)
            {
                Assert.Equal(File.ReadAllBytes(C(moves[i])), File.ReadAllBytes(Path.Combine(output, moves[i + 1] == "" ? moves[i] : moves[i + 1])));
            }
        }
    }
}
