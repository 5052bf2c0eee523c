// Placeholder until its issue: the geometry coprocessor; each call that is reached throws, naming itself.
using System;

namespace RecompOne.Runtime
{
    public static class Gte
    {
        public static uint Read(int reg) => throw new NotImplementedException("Gte.Read");
        public static void Write(int reg, uint value) => throw new NotImplementedException("Gte.Write");
        public static void WriteControl(int reg, uint value) => throw new NotImplementedException("Gte.WriteControl");
        public static void Rtps(int sf, bool flag = false) => throw new NotImplementedException("Gte.Rtps");
        public static void Rtpt(int sf, bool flag = false) => throw new NotImplementedException("Gte.Rtpt");
        public static void Nclip() => throw new NotImplementedException("Gte.Nclip");
        public static void Avsz3() => throw new NotImplementedException("Gte.Avsz3");
        public static void Avsz4() => throw new NotImplementedException("Gte.Avsz4");
        public static void MvmvaOp(int sf, bool lm, int mx, int v, int cv) => throw new NotImplementedException("Gte.MvmvaOp");
        public static void Dpcs(int sf, bool lm) => throw new NotImplementedException("Gte.Dpcs");
        public static void Dpct(int sf, bool lm) => throw new NotImplementedException("Gte.Dpct");
        public static void Gpf(int sf, bool lm) => throw new NotImplementedException("Gte.Gpf");
        public static void Sqr(int sf, bool lm) => throw new NotImplementedException("Gte.Sqr");
    }
}
