// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibPress
    {
        public static void DecDCTin(CpuContext c, IMemory m) => throw new NotImplementedException("LibPress.DecDCTin");
        public static void DecDCTinSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibPress.DecDCTinSync");
        public static void DecDCTout(CpuContext c, IMemory m) => throw new NotImplementedException("LibPress.DecDCTout");
        public static void DecDCToutCallback(CpuContext c, IMemory m) => throw new NotImplementedException("LibPress.DecDCToutCallback");
    }
}
