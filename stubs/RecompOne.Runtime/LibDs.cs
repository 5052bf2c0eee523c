// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibDs
    {
        public static void DsDataCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibDs.DsDataCallback");
        public static void DsReadyCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibDs.DsReadyCallback");
    }
}
