namespace RecompOne.Runtime.Pgxp
{
    public static partial class PgxpCpu
    {
        // Register numbers as PgxpCpu.Reg.X; used by src/nfs4_nfs4.623.cs.
        public static class Reg { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T2 = 10, T3 = 11, T4 = 12, T5 = 13, T6 = 14, T7 = 15, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, T8 = 24, T9 = 25, SP = 29, RA = 31; }
    }
}
