// Plain stand-in for the combiner and SFC hardware modules and their resource manager, which are
// devices not available here. Each module is a memory of 4096 bytes read by address: the bytes of
// one file in the device folder (COMBUTIL_DEVICES, else stubs/devices under the working directory),
// padded with 0xFF; a missing file is a blank memory.
using System;
using System.Collections.Generic;
using System.IO;

public static class CombDevice
{
    public const int MemorySize = 4096;

    private static readonly List<string> modules = new List<string>();

    public static int OpenResourceManager(out uint session)
    {
        session = 1;
        return 0;
    }

    /// <summary>
    /// Opens "combiner" or "sfc"; handle receives a non-zero session for it.
    /// </summary>
    public static int Open(uint session, string module, out uint handle)
    {
        modules.Add(module == "sfc" ? "sfc_eeprom.txt" : module + ".txt");
        handle = (uint)modules.Count;
        return 0;
    }

    public static string GetResourceName(uint handle)
    {
        return FilePath(handle);
    }

    /// <summary>
    /// Reads count bytes from addr; a read outside the memory fails with a negative status.
    /// </summary>
    public static int Read(uint handle, int addr, int count, out byte[] data)
    {
        data = null;
        if (addr < 0 || count < 0 || addr + count > MemorySize)
        {
            return -1;
        }
        byte[] memory = new byte[MemorySize];
        for (int i = 0; i < MemorySize; i++)
        {
            memory[i] = 0xFF;
        }
        string path = FilePath(handle);
        if (File.Exists(path))
        {
            byte[] content = File.ReadAllBytes(path);
            Array.Copy(content, memory, Math.Min(content.Length, MemorySize));
        }
        data = new byte[count];
        Array.Copy(memory, addr, data, 0, count);
        return count;
    }

    private static string FilePath(uint handle)
    {
        string folder = Environment.GetEnvironmentVariable("COMBUTIL_DEVICES");
        if (string.IsNullOrEmpty(folder))
        {
            folder = Path.Combine("stubs", "devices");
        }
        return Path.Combine(folder, modules[(int)handle - 1]);
    }
}
