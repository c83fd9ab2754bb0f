/*
 * Declares data shapes: a struct whose field order sets its marshaled layout, an abstract class
 * holding private fields, and a static class exposing one shared mutex field.
 */
using System;
using System.Runtime.InteropServices;

namespace App.FileRecords
{
    public struct FileRecord
    {
        public uint Attributes;
        public uint CreatedTime;
        public uint AccessedTime;
        public IntPtr ReservedHandle;
        public uint SizeHigh;
        public uint SizeLow;
        public uint Reserved0;
        public int Reserved1;
        public uint Index;
        /// <summary>
        /// When marshaled, the name is stored as a fixed inline buffer of 260 characters instead of
        /// a pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string FileName;
    }
    
    abstract class RecordSourceBase
    {
        int number;
        string name;
        long size;
        int kind;
        string path;
        bool enabled;
    }

    public static class SingleInstanceGuard
    {
        public static System.Threading.Mutex InstanceMutex;
    }
}
