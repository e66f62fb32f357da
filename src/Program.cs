/*
 * Starts the program with a window chosen by a registration check. The user name and licence code
 * stored under the current user's registry key, together with the product's company and product
 * values, go to checkRegCode. A result of 0 marks the program registered and opens MainForm with
 * its title updated. Anything else marks it Later and opens Regist.
 */
using System;
using System.Windows.Forms;
using PublicUntility;
using PublicUntility.RegistInfo;

namespace brileDex.client.DataRecovery
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(CreateStartForm());
        }

        /// <summary>
        /// Puts the registration Regist stored through the licence check and sets IsRegist: the
        /// main window when it passes, else the Register dialog.
        /// </summary>
        public static Form CreateStartForm()
        {
            RegistryKeys regKeys = new RegistryKeys("CURRENT_USER");
            RegistrationInfo regInfo = new RegistrationInfo();
            regInfo.companyName = ParamLists.objProduct.RegistCompanyMD5;
            regInfo.productName = ParamLists.objProduct.RegistProductNameMD5;
            regInfo.userName = regKeys.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname);
            regInfo.md5LicenseCode = regKeys.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License);
            // An empty stored licence code skips the native check entirely and goes straight to
            // the Later branch.
            if (regInfo.md5LicenseCode != "" && NativeMethods.checkRegCode(ref regInfo) == 0)
            {
                ParamLists.IsRegist = (int)RegistStatus.Success;
                MainForm mainForm = new MainForm();
                mainForm.UpdateTitleMiddle();
                return mainForm;
            }
            ParamLists.IsRegist = (int)RegistStatus.Later;
            return new Regist();
        }
    }
}
