/*
 * Checks that Program.CreateStartForm returns a Regist form and leaves ParamLists.IsRegist at
 * RegistStatus.Later, first with nothing stored under the current user's ParamLists.KeyPath, then
 * with a name and licence stored there.
 */
using brileDex.client.DataRecovery;
using Microsoft.Win32;
using PublicUntility;
using PublicUntility.RegistInfo;
using Xunit;

namespace DataRecovery.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsUnregisteredWithTheRegisterDialog()
        {
            // Passing false stops the delete from throwing when the key is absent, so the first
            // run starts with no stored values.
            Registry.CurrentUser.DeleteSubKeyTree(ParamLists.KeyPath, false);
            using (var form = Program.CreateStartForm())
            {
                Assert.IsType<Regist>(form);
                Assert.Equal((int)RegistStatus.Later, ParamLists.IsRegist);
            }

            // A stored registration still goes through the licence check, which refuses it.
            RegistryKeys regKeys = new RegistryKeys("CURRENT_USER");
            regKeys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, "user@example.com");
            regKeys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, "0123456789abcdef0123456789abcdef");
            try
            {
                using (var form = Program.CreateStartForm())
                {
                    Assert.IsType<Regist>(form);
                    Assert.Equal((int)RegistStatus.Later, ParamLists.IsRegist);
                }
            }
            finally
            {
                // This runs even when an assertion fails, so the stored name and licence are not
                // left behind.
                Registry.CurrentUser.DeleteSubKeyTree(ParamLists.KeyPath, false);
            }
        }
    }
}
