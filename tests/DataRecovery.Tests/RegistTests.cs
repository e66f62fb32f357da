/*
 * Tests the Regist dialog's refusal path and the three search buttons of the main window. The
 * first test removes the licence registry key, presses Register with incomplete and then refused
 * input, and checks IsRegist and that no key was written. The second opens ChooseDrive from each
 * MainForm button and checks the mode it got, its owner, and which window is visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using brileDex.client.DataRecovery;
using Microsoft.Win32;
using PublicUntility;
using PublicUntility.RegistInfo;
using Xunit;

namespace DataRecovery.Tests
{
    public class RegistTests
    {
        private static void PressRegister(Regist form)
        {
            List<string> titles;
            // Register is pressed while the helper answers the box with OK, and exactly one box
            // titled Error must appear.
            TestUi.Answer("OK", () => TestUi.Call(form, "Register_Button_Click", null, EventArgs.Empty), out titles);
            Assert.Equal(new[] { "Error" }, titles);
        }

        [Fact]
        public void RefusedRegistrationStaysUnregisteredAndStoresNothing()
        {
            int oldRegist = ParamLists.IsRegist;
            // With false as the second argument, a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(ParamLists.KeyPath, false);
            try
            {
                using (Regist form = new Regist())
                {
                    // An empty field is refused before the licence check.
                    ParamLists.IsRegist = (int)RegistStatus.Success;
                    // Only the code field is filled and the e-mail stays empty. Success was set
                    // just before, so an unchanged IsRegist proves the licence check never ran.
                    TestUi.Get<TextBox>(form, "LicenseCode_TextBox").Text = "0123-4567";
                    PressRegister(form);
                    Assert.Equal((int)RegistStatus.Success, ParamLists.IsRegist);

                    TestUi.Get<TextBox>(form, "LicenseEmail_TextBox").Text = "user@example.com";
                    PressRegister(form);
                    // With both fields filled the check runs, refuses the code, and sets IsRegist
                    // to Later.
                    Assert.Equal((int)RegistStatus.Later, ParamLists.IsRegist);
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ParamLists.KeyPath))
                {
                    // A refused registration must not write the licence key.
                    Assert.Null(key);
                }
            }
            finally
            {
                ParamLists.IsRegist = oldRegist;
            }
        }

        [Fact]
        public void MainWindowOpensChooseDriveInEachMode()
        {
            // Mode is cast to SeachMode_Enum, so this order must match the enum's values 0, 1 and
            // 2.
            string[] clicks = { "Deleted_Button_Click", "Format_Button_Click", "ITunes_Button_Click" };
            using (MainForm main = new MainForm())
            {
                for (int mode = 0; mode < clicks.Length; mode++)
                {
                    // Each button hides the main window, so it is shown again before every click.
                    main.Show();
                    TestUi.Call(main, clicks[mode], null, EventArgs.Empty);
                    // Single also proves that the previous loop's ChooseDrive was really closed.
                    ChooseDrive choose = Application.OpenForms.OfType<ChooseDrive>().Single();
                    try
                    {
                        Assert.Equal((SeachMode_Enum)mode, TestUi.Get<SeachMode_Enum>(choose, "SearchType"));
                        Assert.Same(main, choose.objMainForm);
                        Assert.True(choose.Visible);
                        Assert.False(main.Visible);
                    }
                    finally
                    {
                        // ChooseDrive is closed and disposed in finally so a failed assertion does
                        // not leave it open for the next mode.
                        TestUi.Set(choose, "isClickBox", true);
                        choose.Close();
                        choose.Dispose();
                    }
                }
            }
        }
    }
}
