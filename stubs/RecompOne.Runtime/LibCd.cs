// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibCd
    {
        public static void CdGetSector(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdGetSector");
        public static void CdDataSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdDataSync");
        public static void CdReady(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdReady");
        public static void CdSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdSync");
        public static void CdControl(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdControl");
        public static void CdControlB(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdControlB");
        public static void CdControlF(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdControlF");
        public static void CdDataCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdDataCallback");
        public static void CdFlush(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdFlush");
        public static void CdInit(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdInit");
        public static void CdRead(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdRead");
        public static void CdReadSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdReadSync");
        public static void CdReadyCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdReadyCallback");
        public static void CdReset(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdReset");
        public static void CdSearchFile(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdSearchFile");
        public static void CdSyncCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibCd.CdSyncCallback");
    }
}
