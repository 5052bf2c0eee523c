// Runtime members under the spellings that single recompiled files use.
namespace RecompOne.Runtime.Pgxp
{
    // nfs4_front.284.cs: the PGXP operations as Pgxp.Track*, called without the CpuTracking
    // test. Stand-ins like the PgxpCpu operations: they keep nothing.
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

namespace RecompOne.Runtime.Memory
{
    public partial class PSMemory
    {
        // nfs4_front.355.cs: a word load read as signed.
        public int ReadI32(uint addr) => (int)ReadU32(addr);
    }
}
