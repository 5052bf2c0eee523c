// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibCdStream
    {
        public static void StClearRing(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StClearRing");
        public static void StFreeRing(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StFreeRing");
        public static void StGetNext(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StGetNext");
        public static void StSetMask(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StSetMask");
        public static void StSetRing(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StSetRing");
        public static void StSetStream(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StSetStream");
        public static void StUnSetRing(CpuContext c, IMemory m) => throw new NotImplementedException("LibCdStream.StUnSetRing");
    }
}
