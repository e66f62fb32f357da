/*
 * Runs the native engine and the ChooseDrive window against a disk layout made of plain folders:
 * disk folders, partition letters below them, then the files. xUnit builds a new instance for each
 * test, so each test gets its own freshly written folder, and Dispose stops any running search
 * before deleting it. One test reads the partition lists ChooseDrive shows in two search modes.
 * The other calls the engine directly in the order the scan needs: set the mode, list the disks,
 * start, poll the status, then read each found item by index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using PublicUntility;
using Xunit;
using Engine = PublicUntility.ffPlayer.NativeMethods;

namespace DataRecovery.Tests
{
    // The engine reads DATARECOVERY_DISKS at each SearchDisk; SearchStart scans the disks listed last.
    public class EngineTests : IDisposable
    {
        private readonly TempFolder disks = new TempFolder("DATARECOVERY_DISKS");

        public EngineTests()
        {
            // Partition C of disk0 gets five files, D gets one, and disk1's E gets one, so the
            // scan of C expects a count of 5.
            disks.Write("disk0/C/docs/readme.txt", "hello\n");
            disks.Write("disk0/C/docs/Empty.TXT", "");
            // The scan test expects a file under $orphan to be reported with an empty path, and a
            // file under $other/E to be reported under E:.
            disks.Write("disk0/C/$orphan/o.txt", "lost\n");
            disks.Write("disk0/C/$other/E/lost/x.txt", "other\n");
            disks.Write("disk0/D/d.txt", "d\n");
            disks.Write("disk1/E/song.mp3", "e\n");
            // Write returns the full path it wrote. Only one byte is written, and SetLength then
            // extends the file to 1 MiB, so it has a logical size of 1048576 with almost no data.
            using (FileStream sparse = File.OpenWrite(disks.Write("disk0/C/docs/sparse.bin", "\u0001")))
            {
                sparse.SetLength(1 << 20);
            }
        }

        public void Dispose()
        {
            // Stops any search a test started before the folder it reads is removed.
            Engine.doremisDrcoverySearchStop();
            disks.Dispose();
        }

        // FS stands for the file system's type and SIZE for the size: they vary from machine to machine.
        private static void AssertTexts(TreeNode[] nodes, params string[] texts)
        {
            Assert.Equal(texts.Length, nodes.Length);
            for (int i = 0; i < texts.Length; i++)
            {
                // Regex.Escape runs first and the placeholders are replaced afterwards; FS and
                // SIZE are plain letters, so they survive escaping unchanged. For example
                // "C:\[FS](disk0,SIZE)" matches a text such as "C:\[NTFS](disk0,12.50 MB)".
                Assert.Matches("^" + Regex.Escape(texts[i]).Replace("FS", @"\w+").Replace("SIZE", @"\d+(\.\d\d)? (B|KB|MB|GB)") + "$", nodes[i].Text);
            }
        }

        private static TreeNode[] LoadDrives(SeachMode_Enum mode)
        {
            using (ChooseDrive form = new ChooseDrive(mode))
            {
                // The Load handler fills Drive_Tree; it is called directly because the form is
                // never shown.
                TestUi.Call(form, "ChooseDrive_Load", form, EventArgs.Empty);
                TreeView tree = TestUi.Get<TreeView>(form, "Drive_Tree");
                Assert.Equal("My Computer", tree.Nodes.Cast<TreeNode>().Single().Text);
                // The form is disposed on return, but the tree nodes it returns stay readable for
                // their Text, Name and Tag.
                return tree.Nodes[0].Nodes.Cast<TreeNode>().ToArray();
            }
        }

        [Fact]
        public void ChooseDriveListsThePartitions()
        {
            TreeNode[] nodes = LoadDrives(SeachMode_Enum.SearchMode_Deleted);
            AssertTexts(nodes, @"C:\[FS](disk0,SIZE)", @"D:\[FS](disk0,SIZE)", @"E:\[FS](disk1,SIZE)");
            // Search scans partition Name of disk Tag.
            Assert.Equal(new[] { "0", "1", "0" }, nodes.Select(n => n.Name));
            // Both C and D of disk0 carry Tag 0, and E carries Tag 1, while Name gives each
            // partition's index within its own disk.
            Assert.Equal(new object[] { 0, 0, 1 }, nodes.Select(n => n.Tag));

            // A format search offers the first disk only, its label before the file system.
            nodes = LoadDrives(SeachMode_Enum.SearchMode_KeepFormat);
            AssertTexts(nodes, "C:[disk0](FS,SIZE)", "D:[disk0](FS,SIZE)");
            Assert.Equal(new object[] { "C:", "D:" }, nodes.Select(n => n.Tag));
        }

        [Fact]
        public void ScanFindsEveryFileOfThePartition()
        {
            Assert.Equal(0, Engine.doremisDrcoverySetSeachMode((int)SeachMode_Enum.SearchMode_Deleted));
            // SearchDisk returns the number of disks it found: disk0 and disk1.
            Assert.Equal(2, Engine.doremisDrcoverySearchDisk());
            // The pair (2, 0) names nothing the engine listed and is refused with a non-zero
            // result. The pair (0, 0) then starts the scan of C.
            Assert.NotEqual(0, Engine.doremisDrcoverySearchStart(2, 0));
            Assert.Equal(0, Engine.doremisDrcoverySearchStart(0, 0));
            // Polls every 50 ms until the status reads 2, and fails once 10000 ms have passed.
            for (int waited = 0; Engine.doremisDrcoveryGetStatus() != 2; waited += 50)
            {
                Assert.True(waited < 10000, "the scan did not end");
                Thread.Sleep(50);
            }

            Assert.Equal(5UL, Engine.doremisDrcoveryCurrentSearchCount());
            var items = new Dictionary<string, Recovery_FileItemInfo>();
            // Result indexes run from 1 up to the count, not from 0.
            for (ulong i = 1; i <= 5; i++)
            {
                IntPtr info = IntPtr.Zero;
                // The engine sets info to a native structure, which PtrToStructure copies into
                // Recovery_FileItemInfo. Keying the items by file name keeps the assertions
                // independent of the order of finding.
                Assert.Equal(0, Engine.doremisDrcoveryGetSearchIndexdata(ref info, i));
                Recovery_FileItemInfo item = Marshal.PtrToStructure<Recovery_FileItemInfo>(info);
                items.Add(item.filename, item);
            }
            Assert.Equal(@"C:\docs\", items["readme.txt"].fullpath);
            Assert.Equal("", items["o.txt"].fullpath);
            Assert.Equal(@"E:\lost\", items["x.txt"].fullpath);
            // The extension comes back lower-cased and without the dot, so "Empty.TXT" gives
            // "txt".
            Assert.Equal("txt", items["Empty.TXT"].extension);
            // file_Size is the logical length, so the sparse file reports 1 << 20 even though only
            // one byte holds data.
            Assert.Equal(new ulong[] { 6, 0, 1 << 20 },
                new[] { items["readme.txt"].file_Size, items["Empty.TXT"].file_Size, items["sparse.bin"].file_Size });
            // modifytime is a number whose digits are the local last-write time in yyyyMMddHHmmss
            // form.
            Assert.Equal(File.GetLastWriteTime(Path.Combine(disks.Root, "disk0/C/docs/readme.txt")).ToString("yyyyMMddHHmmss"),
                items["readme.txt"].modifytime.ToString());
            // A full file reads 100 and an empty file 0. The sparse file, mostly unwritten, must
            // fall strictly between them.
            Assert.Equal(100, items["readme.txt"].recoveryProportion);
            Assert.Equal(0, items["Empty.TXT"].recoveryProportion);
            Assert.InRange(items["sparse.bin"].recoveryProportion, 1, 99);
        }
    }
}
