// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibEtc
    {
        public static void VSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibEtc.VSync");
    }
}
