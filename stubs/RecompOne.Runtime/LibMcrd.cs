// Stand-in for the memory card library (no card is rebuilt): both slots are empty. Each call
// answers as the library does when no card is inserted: the asynchronous ones are accepted and
// end at once with "no card" (McErrCardNotExist), which MemCardSync then reports once, and the
// callback set by MemCardCallback is run with that result; the synchronous ones return "no card".
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibMcrd
    {
        // The library's command numbers (what MemCardSync reports as finished) and its result codes.
        const uint FuncExist = 1, FuncAccept = 2, FuncReadFile = 3, FuncWriteFile = 4, FuncReadData = 5, FuncWriteData = 6;
        const uint ErrCardNotExist = 1;

        static uint callback;
        // The asynchronous command that has ended and not yet been reported by MemCardSync.
        static bool finished;
        static uint finishedCommand, finishedResult;

        static void Trace(string line) { if (Log.SdkOn) Log.Sdk(line); }

        /// <summary>An asynchronous command is accepted (1) and ends at once with "no card".</summary>
        static void Async(CpuContext c, IMemory m, uint command)
        {
            finished = true;
            finishedCommand = command;
            finishedResult = ErrCardNotExist;
            c.V0 = 1;
            if (callback != 0)
            {
                // The callback gets the command and its result, on its own copy of the registers.
                var handler = c.Clone();
                handler.A0 = command;
                handler.A1 = ErrCardNotExist;
                Dispatcher.Call(handler, m, callback);
            }
        }

        /// <summary>MemCardInit(val).</summary>
        public static void MemCardInit(CpuContext c, IMemory m) => Trace($"MemCardInit {(int)c.A0}");

        /// <summary>MemCardEnd().</summary>
        public static void MemCardEnd(CpuContext c, IMemory m) { Trace("MemCardEnd"); finished = false; }

        /// <summary>MemCardStart().</summary>
        public static void MemCardStart(CpuContext c, IMemory m) => Trace("MemCardStart");

        /// <summary>MemCardStop().</summary>
        public static void MemCardStop(CpuContext c, IMemory m) => Trace("MemCardStop");

        /// <summary>MemCardExist(chan): accepted; ends with "no card".</summary>
        public static void MemCardExist(CpuContext c, IMemory m)
        {
            Trace($"MemCardExist 0x{c.A0:X2}");
            Async(c, m, FuncExist);
        }

        /// <summary>MemCardAccept(chan): accepted; ends with "no card".</summary>
        public static void MemCardAccept(CpuContext c, IMemory m)
        {
            Trace($"MemCardAccept 0x{c.A0:X2}");
            Async(c, m, FuncAccept);
        }

        /// <summary>MemCardReadFile(chan, name, adrs, ofs, bytes): accepted; ends with "no card", nothing read.</summary>
        public static void MemCardReadFile(CpuContext c, IMemory m)
        {
            Trace($"MemCardReadFile 0x{c.A0:X2} \"{Guest.CString(m, c.A1)}\" -> 0x{c.A2:X8} +{(int)c.A3} {(int)Guest.Arg(c, m, 4)} bytes");
            Async(c, m, FuncReadFile);
        }

        /// <summary>MemCardWriteFile(chan, name, adrs, ofs, bytes): accepted; ends with "no card", nothing written.</summary>
        public static void MemCardWriteFile(CpuContext c, IMemory m)
        {
            Trace($"MemCardWriteFile 0x{c.A0:X2} \"{Guest.CString(m, c.A1)}\" <- 0x{c.A2:X8} +{(int)c.A3} {(int)Guest.Arg(c, m, 4)} bytes");
            Async(c, m, FuncWriteFile);
        }

        /// <summary>MemCardReadData(adrs, ofs, bytes): accepted; ends with "no card".</summary>
        public static void MemCardReadData(CpuContext c, IMemory m)
        {
            Trace($"MemCardReadData -> 0x{c.A0:X8} +{(int)c.A1} {(int)c.A2} bytes");
            Async(c, m, FuncReadData);
        }

        /// <summary>MemCardWriteData(adrs, ofs, bytes): accepted; ends with "no card".</summary>
        public static void MemCardWriteData(CpuContext c, IMemory m)
        {
            Trace($"MemCardWriteData <- 0x{c.A0:X8} +{(int)c.A1} {(int)c.A2} bytes");
            Async(c, m, FuncWriteData);
        }

        /// <summary>MemCardSync(mode, long *cmds, long *rslt): 1 with the ended command and its result
        /// (each stored where its pointer is not null) when one is unreported, else -1 (nothing registered).
        /// Commands end at once, so it never answers 0 (still running).</summary>
        public static void MemCardSync(CpuContext c, IMemory m)
        {
            if (!finished)
            {
                Trace($"MemCardSync {(int)c.A0} = -1");
                c.V0 = unchecked((uint)-1);
                return;
            }
            finished = false;
            if (c.A1 != 0) m.WriteU32(c.A1, finishedCommand);
            if (c.A2 != 0) m.WriteU32(c.A2, finishedResult);
            Trace($"MemCardSync {(int)c.A0} = 1 (command {finishedCommand}, result {finishedResult})");
            c.V0 = 1;
        }

        /// <summary>MemCardCallback(func): sets the end-of-command callback (0 removes it) and returns the one before.</summary>
        public static void MemCardCallback(CpuContext c, IMemory m)
        {
            Trace($"MemCardCallback 0x{c.A0:X8}");
            uint previous = callback;
            callback = c.A0;
            c.V0 = previous;
        }

        /// <summary>MemCardGetDirentry(chan, name, dir, long *files, ofs, max): "no card", no files.</summary>
        public static void MemCardGetDirentry(CpuContext c, IMemory m)
        {
            Trace($"MemCardGetDirentry 0x{c.A0:X2} \"{Guest.CString(m, c.A1)}\" ofs={(int)Guest.Arg(c, m, 4)} max={(int)Guest.Arg(c, m, 5)} = no card");
            if (c.A3 != 0) m.WriteU32(c.A3, 0);
            c.V0 = ErrCardNotExist;
        }

        /// <summary>MemCardCreateFile(chan, name, blocks): "no card".</summary>
        public static void MemCardCreateFile(CpuContext c, IMemory m)
        {
            Trace($"MemCardCreateFile 0x{c.A0:X2} \"{Guest.CString(m, c.A1)}\" {(int)c.A2} blocks = no card");
            c.V0 = ErrCardNotExist;
        }

        /// <summary>MemCardDeleteFile(chan, name): "no card".</summary>
        public static void MemCardDeleteFile(CpuContext c, IMemory m)
        {
            Trace($"MemCardDeleteFile 0x{c.A0:X2} \"{Guest.CString(m, c.A1)}\" = no card");
            c.V0 = ErrCardNotExist;
        }

        /// <summary>MemCardFormat(chan): "no card".</summary>
        public static void MemCardFormat(CpuContext c, IMemory m)
        {
            Trace($"MemCardFormat 0x{c.A0:X2} = no card");
            c.V0 = ErrCardNotExist;
        }

        /// <summary>MemCardUnformat(chan): "no card".</summary>
        public static void MemCardUnformat(CpuContext c, IMemory m)
        {
            Trace($"MemCardUnformat 0x{c.A0:X2} = no card");
            c.V0 = ErrCardNotExist;
        }
    }
}
