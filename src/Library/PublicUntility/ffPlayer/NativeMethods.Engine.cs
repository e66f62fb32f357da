using System;
using System.Runtime.InteropServices;

namespace PublicUntility.ffPlayer
{
    /// <summary>
    /// The recovery engine (RecoveryEngine.dll). Disks and partitions are indexed from 0, found
    /// items from 1 up to doremisDrcoveryCurrentSearchCount(). A partition struct stays valid until
    /// the next doremisDrcoverySearchDisk, an item struct until the next doremisDrcoverySearchStart.
    /// </summary>
    public static partial class NativeMethods
    {
        /// <summary>
        /// 0 finds deleted files with names and folders, 1 (RAW) finds them by content. 0, or -1.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySetSeachMode(int mode);

        /// <summary>
        /// Lists the disks again and returns how many there are.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySearchDisk();

        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetDiskPartCount(int disk);

        /// <summary>
        /// Points info at the partition's Recoverty_Disk_Partition_Info; 0, or -1 for none.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetDiskPartInfo(ref IntPtr info, int part, int disk);

        /// <summary>
        /// Starts scanning the partition in the background; 0 when started.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySearchStart(int part, int disk);

        /// <summary>
        /// Ends the scan, keeping what was found.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySearchStop();

        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySearchPause();

        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySearchResume();

        /// <summary>
        /// Ends the scan and drops the disk list; the found items stay, so a save still works.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryUnInit();

        /// <summary>
        /// 2 once the scan is over; 1 running, 3 paused, 0 never started.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetStatus();

        /// <summary>
        /// Percent (0-100) of the partition's files scanned.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetProgressValue();

        /// <summary>
        /// Estimated time left: microseconds (see VIDEO_TIME_BASE) in base mode, seconds in RAW mode.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern long doremisDrcoveryGetRemainingTime();

        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong doremisDrcoveryCurrentSearchCount();

        /// <summary>
        /// Points info at item index's Recovery_FileItemInfo; 0, or -1 (and zero) for none.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetSearchIndexdata(ref IntPtr info, ulong index);

        /// <summary>
        /// 0 Other, 1 Email, 2 Video, 3 Image, 4 Audio, 5 Document, 6 Archive.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoveryGetFileGrounpType([MarshalAs(UnmanagedType.LPStr)] string extension);

        /// <summary>
        /// Copies the item's first size bytes into buffer (zeros past its end); 0, or -1.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySaveItemBuffer(ulong index, IntPtr buffer, int size, int reserved);

        /// <summary>
        /// Writes the item to path, a UTF-16 string ("\" read as "/"); 0, or -1.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySaveItemFile(ulong index, IntPtr path);

        /// <summary>
        /// Writes the found items as tab-separated lines: index, folder, name, size, status; 0, or -1.
        /// </summary>
        [DllImport("RecoveryEngine.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremisDrcoverySaveProject([MarshalAs(UnmanagedType.LPStr)] string path);

        /// <summary>
        /// Windows only: -1, -1 trims the process's working set.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);
    }

    public static class NativeConstants
    {
        /// <summary>
        /// Units of the base-mode remaining time per second.
        /// </summary>
        public const long VIDEO_TIME_BASE = 1000000;
    }
}
