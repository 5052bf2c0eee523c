// Replacement: runtime members under the spellings that single recompiled files use. Each does
// what its file's use implies; the PGXP ones are stand-ins like the other PGXP operations.

namespace RecompOne.Runtime.Pgxp
{
    // nfs4_front.GetCar__25tScreenCarSelectTwoPlayerR8tCarInfo.cs: the PGXP operations as
    // Pgxp.Track*, called without the CpuTracking test. Stand-ins like the PgxpCpu operations:
    // they keep nothing.
    public static partial class Pgxp
    {
        public static void TrackConst(int rt, uint v) { }
        public static void TrackLui(int rt, uint v) { }
        public static void TrackMove(int rd, int rs, uint v) { }
        public static void TrackLw(int rt, uint addr, uint v) { }
        public static void TrackSw(int rt, uint addr, uint v) { }
        public static void TrackInvalidate(int r) { }
        public static void TrackInvalidateMem(uint addr, uint v) { }
        public static void TrackAddi(int rt, int rs, int imm, uint value, uint source) { }
        // op: the MIPS function code; a shift gives (rd, rt, sa, value, source), an add
        // (rd, rs, rt, value, x, y).
        public static void TrackSignedBinary(int op, int rd, int rs, int rt, uint value, uint x, uint y = 0) { }
    }
}

namespace RecompOne.Runtime.Pgxp
{
    public static partial class PgxpCpu
    {
        // Register numbers as PgxpCpu.Reg.X; used by
        // src/nfs4_nfs4.DrawC_PrimMenu__FP10matrixtdefP8coorddefP16Transformer_zObjP20Transformer_zOverlayiP13Draw_CarCache_Orig.cs.
        public static class Reg { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, T3 = 11, T4 = 12, T5 = 13, T6 = 14, T7 = 15, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, T8 = 24, T9 = 25, SP = 29, RA = 31; }
    }
}

namespace RecompOne.Runtime.Pgxp
{
    public static partial class Pgxp
    {
        // MIPS register numbers used by nfs4_nfs4.__extendsfdf2.cs.
        public const int GPR_ZERO = 0, GPR_V0 = 2, GPR_V1 = 3, GPR_A0 = 4, GPR_A1 = 5, GPR_A2 = 6, GPR_A3 = 7,
            GPR_S0 = 16, GPR_S1 = 17, GPR_S2 = 18, GPR_S3 = 19, GPR_S4 = 20, GPR_S5 = 21, GPR_SP = 29, GPR_RA = 31;
    }
}
