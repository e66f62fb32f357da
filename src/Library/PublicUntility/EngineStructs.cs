using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// One item the recovery engine found. fullpath is "C:\dir\sub\" (a trailing backslash), ""
    /// when the folder is lost; extension is lower case without the dot; the dates are the local
    /// time as the number yyyyMMddHHmmss; recoveryProportion is the share (0-100) of the bytes
    /// still stored. Strings are UTF-8, never null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Recovery_FileItemInfo
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string filename;
        [MarshalAs(UnmanagedType.LPStr)]
        public string fullpath;
        [MarshalAs(UnmanagedType.LPStr)]
        public string extension;
        public ulong file_Size;
        public ulong createtime;
        public ulong modifytime;
        public int recoveryProportion;
    }

    /// <summary>
    /// One partition: partName "C:\", fsName the file system's type, info its label; sizes in bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Recoverty_Disk_Partition_Info
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string partName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string fsName;
        [MarshalAs(UnmanagedType.LPStr)]
        public string info;
        public ulong partTotalSize;
        public ulong partFreeSize;
    }
}
