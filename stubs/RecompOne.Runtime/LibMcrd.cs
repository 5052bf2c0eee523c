// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibMcrd
    {
        public static void MemCardAccept(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardAccept");
        public static void MemCardCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardCallback");
        public static void MemCardCreateFile(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardCreateFile");
        public static void MemCardDeleteFile(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardDeleteFile");
        public static void MemCardEnd(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardEnd");
        public static void MemCardExist(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardExist");
        public static void MemCardFormat(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardFormat");
        public static void MemCardGetDirentry(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardGetDirentry");
        public static void MemCardInit(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardInit");
        public static void MemCardReadData(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardReadData");
        public static void MemCardReadFile(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardReadFile");
        public static void MemCardStart(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardStart");
        public static void MemCardStop(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardStop");
        public static void MemCardSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardSync");
        public static void MemCardUnformat(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardUnformat");
        public static void MemCardWriteData(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardWriteData");
        public static void MemCardWriteFile(CpuContext c, IMemory m) => throw new NotImplementedException("LibMcrd.MemCardWriteFile");
    }
}
