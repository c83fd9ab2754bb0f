/*
 * Checks that FileRecord marshals to the expected unmanaged layout, and that a mutex stored in
 * SingleInstanceGuard.InstanceMutex stays alive so its name stays taken.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using App.FileRecords;
using Xunit;

public class FileRecordsTests
{
    [Fact]
    public void RecordMatchesNativeLayout()
    {
        IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf<FileRecord>());
        try
        {
            Marshal.StructureToPtr(new FileRecord { Index = 7, FileName = new string('a', 300) }, pointer, false);
            Assert.Equal(7, Marshal.ReadInt32(pointer, 40));
            // The 300-character name is cut to 259 characters by marshaling rather than rejected.
            Assert.Equal(259, Marshal.PtrToStructure<FileRecord>(pointer).FileName.Length);
        }
        finally { Marshal.FreeHGlobal(pointer); }
    }

    [Fact]
    public void HeldMutexKeepsSecondInstanceOut()
    {
        string name = "FileRecordsTests" + Guid.NewGuid();
        SingleInstanceGuard.InstanceMutex = new Mutex(true, name);
        // Forcing a collection shows the static field keeps the mutex alive; otherwise the named
        // mutex could vanish and createdNew would be true.
        GC.Collect();
        using var second = new Mutex(false, name, out bool createdNew);
        Assert.False(createdNew);
    }
}
