// Replacement: the MIPS R3000A register file that the recompiled code reads and writes.
namespace RecompOne.Runtime.Context
{
    public sealed partial class CpuContext
    {
        // The zero register reads as 0 under each spelling the code uses.
        public uint ZERO => 0;
        public uint Zero => 0;
        public uint R0 => 0;

        public uint At, V0, V1, A0, A1, A2, A3;
        public uint T0, T1, T2, T3, T4, T5, T6, T7, T8, T9;
        public uint S0, S1, S2, S3, S4, S5, S6, S7;
        public uint K0, K1, GP, SP, FP, RA;
        public uint HI, LO;
        // Coprocessor 0: status, exception PC and cause.
        public uint SR, EPC, Cause;

        /// <summary>A copy of every register, for running a handler on saved state.</summary>
        public CpuContext Clone() => (CpuContext)MemberwiseClone();

        /// <summary>Takes every register from another context.</summary>
        public void CopyFrom(CpuContext o)
        {
            At = o.At; V0 = o.V0; V1 = o.V1; A0 = o.A0; A1 = o.A1; A2 = o.A2; A3 = o.A3;
            T0 = o.T0; T1 = o.T1; T2 = o.T2; T3 = o.T3; T4 = o.T4; T5 = o.T5; T6 = o.T6; T7 = o.T7; T8 = o.T8; T9 = o.T9;
            S0 = o.S0; S1 = o.S1; S2 = o.S2; S3 = o.S3; S4 = o.S4; S5 = o.S5; S6 = o.S6; S7 = o.S7;
            K0 = o.K0; K1 = o.K1; GP = o.GP; SP = o.SP; FP = o.FP; RA = o.RA; HI = o.HI; LO = o.LO;
            SR = o.SR; EPC = o.EPC; Cause = o.Cause;
        }
    }
}
