// Replacement: members that single recompiled files spell their own way.
namespace RecompOne.Runtime.Context
{
    public sealed partial class CpuContext
    {
        // Register getters used by nfs4_nfs4.807.cs.
        public uint GetV0() => V0;
        public uint GetV1() => V1;
        public uint GetA0() => A0;
        public uint GetT0() => T0;
        public uint GetS0() => S0;
        public uint GetS1() => S1;
        public uint GetS2() => S2;
        public uint GetS3() => S3;
        public uint GetS6() => S6;
        public uint GetSP() => SP;
    }
}

namespace RecompOne.Runtime.Pgxp
{
    public static partial class Pgxp
    {
        // MIPS register numbers used by nfs4_nfs4.975.cs.
        public const int GPR_ZERO = 0, GPR_V0 = 2, GPR_V1 = 3, GPR_A0 = 4, GPR_A1 = 5, GPR_A2 = 6, GPR_A3 = 7,
            GPR_S0 = 16, GPR_S1 = 17, GPR_S2 = 18, GPR_S3 = 19, GPR_S4 = 20, GPR_S5 = 21, GPR_SP = 29, GPR_RA = 31;
    }
}
