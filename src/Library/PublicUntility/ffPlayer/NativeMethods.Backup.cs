using System;
using System.Runtime.InteropServices;

namespace PublicUntility.ffPlayer
{
    /// <summary>
    /// The phone-backup reader (BackupReader.dll). Every list and node it hands out stays valid
    /// until the next doremiSoftITRCScanBackupDeviceByIndex (backup nodes: until the next
    /// doremiSoftITRCBackUpCount). Strings behind the pointers are NUL-terminated UTF-8.
    /// </summary>
    public static partial class NativeMethods
    {
        /// <summary>
        /// Lists the backups again and returns how many there are.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCBackUpCount();

        /// <summary>
        /// Points node at the BackupDeviceNode of the backup at index; 0, or -1 for no such backup.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCGetBackupDeviceByIndex(int index, ref IntPtr node);

        /// <summary>
        /// Reads the backup at index for the Get calls below; 0, or -1 for no such backup.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCScanBackupDeviceByIndex(int index);

        /// <summary>
        /// list: the first DicmImageList (zero for none); total: the number of pictures, held in
        /// the pointer-sized value itself. Returns the same number.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCGetDICMImage(ref IntPtr list, ref IntPtr total);

        /// <summary>
        /// list: the first ABPerson (zero for none). Returns the number of contacts.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCGetPerson(ref IntPtr list);

        /// <summary>
        /// list: the first Notes (zero for none). Returns the number of notes.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCGetNotes(ref IntPtr list);

        /// <summary>
        /// list: the first SMessage (zero for none). Returns the number of messages.
        /// </summary>
        [DllImport("BackupReader.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int doremiSoftITRCGetSMS(ref IntPtr list);
    }
}
