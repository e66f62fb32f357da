/*
 * Tests the native backup reader and ChooseDrive against a temporary folder holding two backups.
 * One has device info, contacts, notes, messages and two pictures; the other has only a device
 * name. The reader keeps state: ScanBackupDeviceByIndex selects a backup, and the Get calls then
 * return a count and a linked list of structures for that backup. Walk follows those lists and
 * Utf8 decodes their strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using PublicUntility;
using Xunit;
using Reader = PublicUntility.ffPlayer.NativeMethods;

namespace DataRecovery.Tests
{
    // The reader reads DATARECOVERY_BACKUPS at each BackUpCount.
    public class BackupReaderTests : IDisposable
    {
        private readonly TempFolder store = new TempFolder("DATARECOVERY_BACKUPS");

        public BackupReaderTests()
        {
            // The folder name holds a non-ASCII character, and so does one contact. The assertions
            // below expect both back unchanged.
            store.Write("phone-李/Info.txt", "DeviceName=Ann Phone\nProductType=iPhone9,1\nProductVersion=14.2\nSerialNumber=SN123\n");
            // Contacts are tab-separated first, last, nick, mobile and department fields. The
            // blank line and the CRLF ending are expected to yield exactly two people.
            store.Write("phone-李/Contacts.txt", "Ann\tLee\t\t138-0000 0000\n\n李\t雷\r\n");
            store.Write("phone-李/Notes.txt", "Shopping\tmilk\t20261201100000\t20261202110000\tAnn\n");
            store.Write("phone-李/Messages.txt", "+86 138\t20261203120000\thi ann\t2\n");
            store.Write("phone-李/b.JPG", "jpg");
            store.Write("phone-李/a.png", "png");
            // This backup has only DeviceName, so its tree text below has an empty type, version
            // and serial.
            store.Write("phone2/Info.txt", "DeviceName=Bob\n");
        }

        public void Dispose()
        {
            store.Dispose();
        }

        [Fact]
        public void ChooseDriveListsTheBackups()
        {
            using (ChooseDrive form = new ChooseDrive(SeachMode_Enum.SearchMode_ITunes))
            {
                TestUi.Call(form, "ChooseDrive_Load", form, EventArgs.Empty);
                TreeNode[] nodes = TestUi.Get<TreeView>(form, "Drive_Tree").Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                // Node text is name[type](version,serial), and node names are the backup indices.
                // Ordinal order puts "phone-" before "phone2", because '-' sorts before '2'.
                Assert.Equal(new[] { "Ann Phone[iPhone9,1](14.2,SN123)", "Bob[](,)" }, nodes.Select(n => n.Text));
                Assert.Equal(new[] { "0", "1" }, nodes.Select(n => n.Name));
                Assert.Equal(Path.Combine(store.Root, "phone-李"), nodes[0].Tag.ToString());
                // Right after load, with no node chosen, the filter button is expected to be
                // disabled.
                Assert.False(TestUi.Get<Control>(form, "FilterFile_Button").Enabled);
            }
        }

        /// <summary>
        /// Each native node is copied into a T, and the next pointer is read from the copy just
        /// added. A zero first pointer gives an empty list; nodes a, b, c with c's next pointer
        /// zero give [a, b, c].
        /// </summary>
        private static List<T> Walk<T>(IntPtr first, Func<T, IntPtr> next)
        {
            var list = new List<T>();
            for (IntPtr p = first; p != IntPtr.Zero; p = next(list[list.Count - 1]))
            {
                list.Add(Marshal.PtrToStructure<T>(p));
            }
            return list;
        }

        private static string Utf8(IntPtr p)
        {
            return ParamLists.GetStringByIntPtr(p);
        }

        [Fact]
        public void ScanGivesTheBackupsRecords()
        {
            Assert.Equal(2, Reader.doremiSoftITRCBackUpCount());
            // Index 2 is past the two backups and returns -1. A valid index returns 0.
            Assert.Equal(-1, Reader.doremiSoftITRCScanBackupDeviceByIndex(2));
            Assert.Equal(0, Reader.doremiSoftITRCScanBackupDeviceByIndex(0));

            IntPtr list = IntPtr.Zero, total = IntPtr.Zero;
            // Pictures come back sorted by name, so a.png comes first although b.JPG was written
            // first. Key holds the file name and Name a media path.
            Assert.Equal(2, Reader.doremiSoftITRCGetDICMImage(ref list, ref total));
            var files = Walk<DicmImageList>(list, d => d.NextDicmImageList)
                .Select(d => Marshal.PtrToStructure<BackupFileNode>(d.PtrBackupFileNode)).ToList();
            Assert.Equal(new[] { "a.png", "b.JPG" }, files.Select(f => f.Key));
            Assert.Equal("Media/DCIM/100APPLE/a.png", files[0].Name);

            Assert.Equal(2, Reader.doremiSoftITRCGetPerson(ref list));
            var persons = Walk<ABPerson>(list, p => p.NextPerson);
            Assert.Equal("Ann|Lee||138-0000 0000|", string.Join("|", Utf8(persons[0].PersonFirstName), Utf8(persons[0].PersonLastName),
                Utf8(persons[0].PersonNickName), Utf8(persons[0].PersonMobile), Utf8(persons[0].PersonDepartment)));
            // The CR of the second contact line is expected to be stripped, leaving the first and
            // last name as written.
            Assert.Equal("李 雷", Utf8(persons[1].PersonFirstName) + " " + Utf8(persons[1].PersonLastName));

            Assert.Equal(1, Reader.doremiSoftITRCGetNotes(ref list));
            Notes note = Walk<Notes>(list, n => n.NextNotes).Single();
            Assert.Equal("Shopping|milk|20261201100000|20261202110000|Ann",
                string.Join("|", Utf8(note.Title), Utf8(note.Text), Utf8(note.Createdate), Utf8(note.Modifdate), Utf8(note.Author)));

            Assert.Equal(1, Reader.doremiSoftITRCGetSMS(ref list));
            SMessage message = Walk<SMessage>(list, m => m.NextSmessage).Single();
            Assert.Equal("+86 138|20261203120000|hi ann|2",
                string.Join("|", Utf8(message.Address), Utf8(message.Date), Utf8(message.Text), Utf8(message.SMessageFlags)));

            // A backup without a kind of record gives a zero pointer for it.
            Assert.Equal(0, Reader.doremiSoftITRCScanBackupDeviceByIndex(1));
            // Scanning index 1 replaces the records of index 0. Its note count is 0, and list,
            // which still held the message pointer, is overwritten.
            Assert.Equal(0, Reader.doremiSoftITRCGetNotes(ref list));
            Assert.Equal(IntPtr.Zero, list);
        }
    }
}
