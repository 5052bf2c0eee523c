// Replacement: the CD library's calls (libcd) as the game makes them. Each takes its arguments
// from A0..A3 (then the stack from SP+16) as the SDK function of that name does and returns in V0.
// The drive is the memory's CdController (CdDrive.cs). Commands complete at once; a read's data
// and the callbacks come at the next poll (OnPoll, called from Interrupts.Poll).
using System;
using System.Text;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Program.Tests")]

namespace RecompOne.Runtime.Sdk
{
    public static class LibCd
    {
        // Values the SDK returns.
        const uint CdlNoIntr = 0, CdlComplete = 2;

        static CdController Drive(IMemory m) => CdController.For(m);

        static string Bytes(IMemory m, uint address, int n)
        {
            if (address == 0) return "-";
            var sb = new StringBuilder();
            for (int i = 0; i < n; i++) sb.Append(i == 0 ? "" : " ").Append(m.ReadU8(address + (uint)i).ToString("X2"));
            return sb.ToString();
        }

        static int ParamLength(uint com) => com switch
        {
            0x02 or 0x03 or 0x06 or 0x15 or 0x16 or 0x1B => 3, 0x0D => 2, 0x0E or 0x14 or 0x19 => 1, _ => 0,
        };

        /// <summary>Delivers what the drive has due: a finished CdRead, the next sector of a reading
        /// drive (to the ready callback, to CdReady, or into the stream's ring), and the sync, ready
        /// and data callbacks, each run through the dispatcher on a copy of <paramref name="c"/>
        /// (A0 = the interrupt kind, A1 = the result bytes), which is left unchanged.</summary>
        internal static void OnPoll(CpuContext c, IMemory m) => CdController.Of(m)?.Poll(c, m);

        /// <summary>int CdInit(void): the drive reset, callbacks cleared; 1.</summary>
        public static void CdInit(CpuContext c, IMemory m)
        {
            Log.Cd("CdInit");
            Drive(m).Reset(true);
            c.V0 = 1;
        }

        /// <summary>int CdReset(int mode): the drive reset; 1.</summary>
        public static void CdReset(CpuContext c, IMemory m)
        {
            Log.Cd($"CdReset mode={c.A0}");
            Drive(m).Reset(false);
            c.V0 = 1;
        }

        /// <summary>void CdFlush(void): completions not yet delivered are dropped.</summary>
        public static void CdFlush(CpuContext c, IMemory m)
        {
            Log.Cd("CdFlush");
            Drive(m).Flush();
        }

        /// <summary>CdlFILE *CdSearchFile(CdlFILE *fp, char *name): fills fp (position as BCD
        /// minute/second/sector, track 0, size, name) and returns it; 0 when the disc lacks the file.</summary>
        public static void CdSearchFile(CpuContext c, IMemory m)
        {
            uint fp = c.A0;
            string name = Guest.CString(m, c.A1);
            if (!Drive(m).Disc.TryFind(name, out int lba, out int size))
            {
                Log.Cd($"CdSearchFile {name}: not found");
                c.V0 = 0;
                return;
            }
            Span<byte> loc = stackalloc byte[3];
            CdController.LbaToLoc(lba, loc);
            for (int i = 0; i < 3; i++) m.WriteU8(fp + (uint)i, loc[i]);
            m.WriteU8(fp + 3, 0);
            m.WriteU32(fp + 4, (uint)size);
            string path = DiscFs.Normalize(name);
            string file = path.Substring(path.LastIndexOf('\\') + 1).ToUpperInvariant() + ";1";
            for (int i = 0; i < 16; i++) m.WriteU8(fp + 8 + (uint)i, i < Math.Min(file.Length, 15) ? (byte)file[i] : (byte)0);
            Log.Cd($"CdSearchFile {name}: sector {lba} ({loc[0]:X2}:{loc[1]:X2}:{loc[2]:X2}), {size} bytes -> 0x{fp:X8}");
            c.V0 = fp;
        }

        static uint Control(CpuContext c, IMemory m, string call, uint result)
        {
            uint com = c.A0 & 0xFF, param = c.A1;
            Log.Cd($"{call} {CdController.CommandName(com)} param={Bytes(m, param, ParamLength(com))}");
            Drive(m).Command(m, com, ParamLength(com) > 0 ? param : 0, result);
            return 1;
        }

        /// <summary>int CdControl(u_char com, u_char *param, u_char *result): 1, the command taken
        /// (for CdlSetloc, CdlReadN/S, CdlSeekL/P and CdlPlay, a param sets the location first).</summary>
        public static void CdControl(CpuContext c, IMemory m) => c.V0 = Control(c, m, "CdControl", c.A2);

        /// <summary>int CdControlB(u_char com, u_char *param, u_char *result): the same, waiting for completion.</summary>
        public static void CdControlB(CpuContext c, IMemory m) => c.V0 = Control(c, m, "CdControlB", c.A2);

        /// <summary>int CdControlF(u_char com, u_char *param): the same, without a result buffer.</summary>
        public static void CdControlF(CpuContext c, IMemory m) => c.V0 = Control(c, m, "CdControlF", 0);

        /// <summary>int CdSync(int mode, u_char *result): commands complete at once, so CdlComplete (2);
        /// the last command's result bytes go to result.</summary>
        public static void CdSync(CpuContext c, IMemory m)
        {
            Log.Cd($"CdSync mode={c.A0}");
            Drive(m).WriteResult(m, c.A1);
            c.V0 = CdlComplete;
        }

        /// <summary>int CdReady(int mode, u_char *result): CdlDataReady (1) when a sector is there to
        /// take (mode 0 waits for it while the drive reads; CdlDiskError (5) when that wait runs off the
        /// disc), else CdlNoIntr (0).</summary>
        public static void CdReady(CpuContext c, IMemory m)
        {
            c.V0 = Drive(m).Ready(m, c.A0, c.A1);
            Log.Cd($"CdReady mode={c.A0} -> {c.V0}");
        }

        /// <summary>int CdGetSector(void *madr, int size): copies size words of the current sector,
        /// going on from where the last copy stopped; 1.</summary>
        public static void CdGetSector(CpuContext c, IMemory m)
        {
            Log.Cd($"CdGetSector 0x{c.A0:X8} {c.A1} words");
            Drive(m).GetSector(m, c.A0, (int)c.A1);
            c.V0 = 1;
        }

        /// <summary>int CdGetSector2(void *madr, int size): the same copy, which CdDataSync would wait
        /// for; here it is done at once; 1.</summary>
        public static void CdGetSector2(CpuContext c, IMemory m) => CdGetSector(c, m);

        /// <summary>int CdDataSync(int mode): the copy is done at once; 0.</summary>
        public static void CdDataSync(CpuContext c, IMemory m)
        {
            Log.Cd($"CdDataSync mode={c.A0}");
            c.V0 = 0;
        }

        /// <summary>int CdRead(int sectors, u_long *buf, int mode): reads from the set location at the
        /// next poll (or CdReadSync(0)); 1 when started, 0 for no sectors.</summary>
        public static void CdRead(CpuContext c, IMemory m)
        {
            Log.Cd($"CdRead {(int)c.A0} sectors -> 0x{c.A1:X8} mode=0x{c.A2:X2}");
            c.V0 = Drive(m).StartRead((int)c.A0, c.A1, c.A2 & 0xFF) ? 1u : 0u;
        }

        /// <summary>int CdReadSync(int mode, u_char *result): mode 0 waits for the read; returns the
        /// sectors still to read (0 when done, -1 after an error); the status byte goes to result.</summary>
        public static void CdReadSync(CpuContext c, IMemory m)
        {
            var drive = Drive(m);
            if (c.A0 == 0) drive.CompleteRead();
            drive.WriteStatus(m, c.A1);
            c.V0 = (uint)drive.ReadRemaining;
            Log.Cd($"CdReadSync mode={c.A0} -> {(int)c.V0}");
        }

        /// <summary>CdlCB CdSyncCallback(CdlCB func): told (status, result) when a command completes; the old one.</summary>
        public static void CdSyncCallback(CpuContext c, IMemory m)
        {
            var drive = Drive(m);
            Log.Cd($"CdSyncCallback 0x{c.A0:X8}");
            (c.V0, drive.SyncCallback) = (drive.SyncCallback, c.A0);
        }

        /// <summary>CdlCB CdReadyCallback(CdlCB func): told (status, result) when a sector is ready; the old one.</summary>
        public static void CdReadyCallback(CpuContext c, IMemory m)
        {
            var drive = Drive(m);
            Log.Cd($"CdReadyCallback 0x{c.A0:X8}");
            (c.V0, drive.ReadyCallback) = (drive.ReadyCallback, c.A0);
        }

        /// <summary>void (*CdDataCallback(void (*func)()))(): told when a CdGetSector copy is done; the old one.</summary>
        public static void CdDataCallback(CpuContext c, IMemory m)
        {
            var drive = Drive(m);
            Log.Cd($"CdDataCallback 0x{c.A0:X8}");
            (c.V0, drive.DataCallback) = (drive.DataCallback, c.A0);
        }
    }
}
