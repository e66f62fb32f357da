using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PublicUntility.RegistInfo
{
    /// <summary>
    /// What the licence check is given: the company's and product's hashes, the licence e-mail
    /// and the hash of the licence code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RegistrationInfo
    {
        public string companyName;
        public string productName;
        public string userName;
        public string md5LicenseCode;
    }

    /// <summary>
    /// ParamLists.IsRegist holds one of these; 1 reads as not registered.
    /// </summary>
    public enum RegistStatus
    {
        Success = 0,
        Later = 1
    }

    public static class BuyInfo
    {
        /// <summary>
        /// The product site's buy page, or its renewal page.
        /// </summary>
        public static string getBuyNowUrl(bool isRenow)
        {
            return ParamLists.objProduct.Product_Page + (isRenow ? "renew.html" : "buy.html");
        }
    }

    /// <summary>
    /// Keys and values under one registry hive, named as "CURRENT_USER" or "LOCAL_MACHINE".
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey hive;

        public RegistryKeys(string hiveName)
        {
            hive = hiveName == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        public void CreateRegKey(string path)
        {
            hive.CreateSubKey(path).Close();
        }

        public void SetRegVal(string path, string name, string value)
        {
            using (RegistryKey key = hive.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// The value, or "" when the key or value is not there.
        /// </summary>
        public string GetRegVal(string path, string name)
        {
            using (RegistryKey key = hive.OpenSubKey(path))
            {
                return key == null ? "" : (key.GetValue(name) ?? "").ToString();
            }
        }
    }

    public static class NativeMethods
    {
        /// <summary>
        /// The licence check: 0 when the code is registered for the product.
        /// </summary>
        [DllImport("RegCheck.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int checkRegCode(ref RegistrationInfo regInfo);
    }
}
