// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibApi
    {
        public static void PatchCard(CpuContext c, IMemory m) => throw new NotImplementedException("LibApi.PatchCard");
        public static void PatchCard2(CpuContext c, IMemory m) => throw new NotImplementedException("LibApi.PatchCard2");
    }
}
