using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// One phone backup. BackupPathchar is the backup folder's path, UTF-8 in a NUL-padded
    /// 1024-byte array (one char per decoded character, then NUL chars).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BackupDeviceNode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public char[] BackupPathchar;
        [MarshalAs(UnmanagedType.LPStr)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ProductType;
        [MarshalAs(UnmanagedType.LPStr)]
        public string ProductVersion;
        [MarshalAs(UnmanagedType.LPStr)]
        public string SerialNumber;
    }

    /// <summary>
    /// One camera-roll entry: PtrBackupFileNode points at its BackupFileNode.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DicmImageList
    {
        public IntPtr PtrBackupFileNode;
        public IntPtr NextDicmImageList;
    }

    /// <summary>
    /// A file in a backup: Key is its name in the backup folder, Name its path on the phone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct BackupFileNode
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string Key;
        [MarshalAs(UnmanagedType.LPStr)]
        public string Name;
    }

    /// <summary>
    /// A contact; every field points at a UTF-8 string.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ABPerson
    {
        public IntPtr PersonFirstName;
        public IntPtr PersonLastName;
        public IntPtr PersonNickName;
        public IntPtr PersonMobile;
        public IntPtr PersonHome;
        public IntPtr PersonMain;
        public IntPtr PersonWork;
        public IntPtr PersonIphone;
        public IntPtr PersonOhterMobile;
        public IntPtr PersonHomePage;
        public IntPtr PersonHomeEmail;
        public IntPtr PersonWorkEmail;
        public IntPtr PersonOtherEmail;
        public IntPtr PersonBirthDay;
        public IntPtr PersonGroup;
        public IntPtr PersonNote;
        public IntPtr PersonOrganzation;
        public IntPtr PersonDepartment;
        public IntPtr NextPerson;
    }

    /// <summary>
    /// A text message; SMessageFlags is "2" for received. Date is "yyyyMMddHHmmss".
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SMessage
    {
        public IntPtr Address;
        public IntPtr Date;
        public IntPtr Text;
        public IntPtr SMessageFlags;
        public IntPtr NextSmessage;
    }

    /// <summary>
    /// A note; the dates are "yyyyMMddHHmmss".
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct Notes
    {
        public IntPtr Title;
        public IntPtr Text;
        public IntPtr Createdate;
        public IntPtr Modifdate;
        public IntPtr Author;
        public IntPtr NextNotes;
    }
}
