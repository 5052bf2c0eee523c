// Placeholder until its issue: each call that is reached throws, naming itself.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibPad
    {
        public static void PadGetState(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadGetState");
        public static void PadInfoAct(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadInfoAct");
        public static void PadInfoMode(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadInfoMode");
        public static void PadInitDirect(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadInitDirect");
        public static void PadSetAct(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadSetAct");
        public static void PadSetActAlign(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadSetActAlign");
        public static void PadSetMainMode(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadSetMainMode");
        public static void PadStartCom(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadStartCom");
        public static void PadStopCom(CpuContext c, IMemory m) => throw new NotImplementedException("LibPad.PadStopCom");
    }
}
