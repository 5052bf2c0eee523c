// Replacement: the two libds calls the game makes. libds drives the same drive as libcd, so its
// callbacks are the drive's ready and data callbacks.
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibDs
    {
        /// <summary>DslCB DsReadyCallback(DslCB func): told (status, result) when a sector is ready; the old one.</summary>
        public static void DsReadyCallback(CpuContext c, IMemory m)
        {
            var drive = CdController.For(m);
            Log.Cd($"DsReadyCallback 0x{c.A0:X8}");
            (c.V0, drive.ReadyCallback) = (drive.ReadyCallback, c.A0);
        }

        /// <summary>void (*DsDataCallback(void (*func)()))(): told when a sector copy is done; the old one.</summary>
        public static void DsDataCallback(CpuContext c, IMemory m)
        {
            var drive = CdController.For(m);
            Log.Cd($"DsDataCallback 0x{c.A0:X8}");
            (c.V0, drive.DataCallback) = (drive.DataCallback, c.A0);
        }
    }
}
