// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibGpu
    {
        public static void ClearImage(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.ClearImage");
        public static void DrawOTag(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.DrawOTag");
        public static void DrawSync(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.DrawSync");
        public static void LoadImage(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.LoadImage");
        public static void MoveImage(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.MoveImage");
        public static void PutDispEnv(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.PutDispEnv");
        public static void PutDrawEnv(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.PutDrawEnv");
        public static void StoreImage(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.StoreImage");
        public static void DrawPrim(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.DrawPrim");
        public static void GetVideoMode(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.GetVideoMode");
        public static void SetVideoMode(CpuContext c, IMemory m) => throw new NotImplementedException("LibGpu.SetVideoMode");
    }
}
