/*
 * Checks ParamLists' formatting helpers: size strings, durations and timestamps, file-name
 * cleaning and trimming, the file-group lookup, and two DataTable exports. Export gives each
 * exporter a temporary file path and returns the lines it wrote. It deletes the file even when the
 * exporter throws.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using PublicUntility;
using Xunit;

namespace DataRecovery.Tests
{
    public class ParamListsTests
    {
        private static string[] Export(Action<string> write)
        {
            // GetTempFileName creates an empty file, so the exporter writes over an existing file
            // rather than creating one.
            string path = Path.GetTempFileName();
            try
            {
                write(path);
                return File.ReadAllLines(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SizesChangeUnitAt1024()
        {
            // The unit changes at exactly 1024: 1023 stays in bytes with no decimals, while 1024
            // becomes "1.00 KB". GB is the largest unit, so 2 TiB prints as "2048.00 GB".
            Assert.Equal("1023 B", ParamLists.GetDisksizeString(1023));
            Assert.Equal("1.00 KB", ParamLists.GetDisksizeString(1024));
            Assert.Equal("1.00 MB", ParamLists.GetDisksizeString(1024L * 1024));
            Assert.Equal("1.00 GB", ParamLists.GetDisksizeString(1024L * 1024 * 1024));
            Assert.Equal("2048.00 GB", ParamLists.GetDisksizeString(2048L * 1024 * 1024 * 1024));
        }

        [Fact]
        public void TimesAndDatesAsTheListsShowThem()
        {
            // Seconds become hh:mm:ss, so 59 gives 00:00:59, 60 rolls over to 00:01:00, and 3600
            // to 01:00:00.
            Assert.Equal("00:00:59", ParamLists.returnFullTimes(59));
            Assert.Equal("00:01:00", ParamLists.returnFullTimes(60));
            Assert.Equal("00:59:59", ParamLists.returnFullTimes(3599));
            Assert.Equal("01:00:00", ParamLists.returnFullTimes(3600));

            Assert.Equal("2026-12-13 09:30:05", ParamLists.returnfllYearMonthDay("20261213093005"));
            // A 14-digit stamp becomes "yyyy-MM-dd HH:mm:ss". One whose month and day are out of
            // range is returned unchanged instead of throwing.
            Assert.Equal("20261332093005", ParamLists.returnfllYearMonthDay("20261332093005"));
        }

        [Fact]
        public void DatesDoNotDependOnTheCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            try
            {
                // fi-FI writes times with '.' and ar-SA uses a non-Gregorian calendar by default.
                // Either would change the text if the date were formatted with the current
                // culture.
                foreach (string culture in new[] { "fi-FI", "ar-SA" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    Assert.Equal("2026-12-13 09:30:05", ParamLists.returnfllYearMonthDay("20261213093005"));
                }
            }
            finally
            {
                // Puts the thread's culture back so later tests on this thread are not affected.
                Thread.CurrentThread.CurrentCulture = old;
            }
        }

        [Fact]
        public void NamesAreMadeSafeAndCut()
        {
            // Each of the nine characters Windows forbids in names, \ / : * ? " < > |, becomes
            // '_'.
            Assert.Equal("a_b_c_d_e_f_g_h_i_j.txt", ParamLists.dealWithPath("a\\b/c:d*e?f\"g<h>i|j.txt"));

            // A limit of 6 keeps three of the six characters, while a limit of 12 keeps all six,
            // so the limit is not a plain character count.
            Assert.Equal("abc", ParamLists.TrimString("abcdef", 6));
            Assert.Equal("abcdef", ParamLists.TrimString("abcdef", 12));

            Assert.Equal("Archive", ParamLists.GetFileGroupByFileType(6));
            // Numbers outside the group table, such as 7 and -1, give an empty string rather than
            // an exception.
            Assert.Equal("", ParamLists.GetFileGroupByFileType(7));
            Assert.Equal("", ParamLists.GetFileGroupByFileType(-1));
        }

        [Fact]
        public void ContactsExportAsOneVCardEach()
        {
            DataTable table = new DataTable();
            // The exporter reads all eighteen columns by name; only filled fields show up in a
            // card.
            foreach (string column in new[] { "FirstName", "LastName", "NickName", "Mobile", "Home", "Main", "Work", "Iphone",
                "OtherMobile", "HomePage", "HomeEmail", "WorkEmail", "OtherEmail", "BirthDay", "Group", "Note", "Organization", "Department" })
            {
                table.Columns.Add(column);
            }
            table.Rows.Add("Ann", "Lee", "", "138-0000 0000", "", "", "", "", "", "", "ann@example.com", "", "", "", "", "", "Acme", "Sales");
            table.Rows.Add("Bob", "", "", "", "", "", "020-1", "", "", "", "", "", "", "", "", "", "", "");
            // Each row becomes one version 3.0 card. N is last;first;;; and FN is the names joined
            // with a space. ORG is Organization;Department even when both are empty. Only
            // non-empty phones and e-mails appear, with Mobile as CELL and Work as WORK.
            Assert.Equal(("BEGIN:VCARD|VERSION:3.0|N:Lee;Ann;;;|FN:Ann Lee|ORG:Acme;Sales|TEL;TYPE=CELL:138-0000 0000|"
                + "EMAIL;TYPE=HOME:ann@example.com|END:VCARD|BEGIN:VCARD|VERSION:3.0|N:;Bob;;;|FN:Bob|ORG:;|TEL;TYPE=WORK:020-1|END:VCARD")
                .Split('|'), Export(path => ParamLists.DataTableToVCF(table, path)));
        }

        [Fact]
        public void MessagesExportAsColumnAndValueLines()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Address");
            table.Columns.Add("Text");
            table.Rows.Add("+86 138", "hi ann");
            table.Rows.Add("10086", "ok");
            // Each row becomes one "Column: value" line per column, followed by a blank line.
            Assert.Equal(new[] { "Address: +86 138", "Text: hi ann", "", "Address: 10086", "Text: ok", "" },
                Export(path => ParamLists.DataTableToTextByMessage(table, path)));
        }
    }
}
