// Stand-in: the PGXP precision tracker. It follows each register and memory write to give the
// renderer sub-pixel vertex positions; no renderer is rebuilt here, so its operations keep
// nothing. Pgxp.CpuTracking comes from the pgxp.enable setting.
namespace RecompOne.Runtime.Pgxp
{
    public static partial class Pgxp
    {
        public static bool CpuTracking;
    }

    public static partial class PgxpCpu
    {
        public static void Lw(int rt, uint addr, uint v) { }
        public static void Lh(int rt, uint addr, uint v) { }
        public static void Sw(int rt, uint addr, uint v) { }
        public static void Sh(int rt, uint addr, uint v) { }
        public static void Lwc2(int rd, uint address, uint value) { }
        public static void Swc2(int rd, uint address, uint value) { }
        public static void Const(int rt, uint v) { }
        public static void Lui(int rt, uint v) { }
        public static void Move(int rd, int rs, uint v) { }
        public static void Invalidate(int r) { }
        public static void InvalidateMem(uint addr, uint v) { }
        public static void Addi(int rt, int rs, int imm, uint value, uint source) { }
        public static void Andi(int rt, int rs, int imm, uint value, uint source) { }
        public static void Ori(int rt, int rs, int imm, uint value, uint source) { }
        public static void Slti(int rt, int rs, int imm, uint value, uint source) { }
        public static void Sltiu(int rt, int rs, int imm, uint value, uint source) { }
        public static void Sll(int rd, int rt, int sa, uint value, uint source) { }
        public static void Srl(int rd, int rt, int sa, uint value, uint source) { }
        public static void Sra(int rd, int rt, int sa, uint value, uint source) { }
        public static void Add(int rd, int rs, int rt, uint val, uint _oldRs, uint _oldRt) { }
        public static void Sub(int rd, int rs, int rt, uint val, uint _oldRs, uint _oldRt) { }
        public static void Slt(int rd, int rs, int rt, uint value, uint x, uint y) { }
        public static void Sltu(int rd, int rs, int rt, uint value, uint x, uint y) { }
        public static void Bitwise(int type, int rd, int rs, uint value, uint x, uint y) { }
        public static void Mult(int rs, int rt, uint hiVal, uint loVal, uint _oldRs, uint _oldRt, bool signed = true) { }
        public static void Div(int rs, int rt, uint hiVal, uint loVal, uint _oldRs, uint _oldRt, bool signed = true) { }
        public static void Mflo(int rd, uint val, uint source) { }
        public static void Mfhi(int rd, uint val, uint source) { }
        public static void Mtc2(int rt, int rd, uint value) { }
        public static void Mfc2(int rt, int rd, uint value) { }
    }
    // The same operations for the callers that give register numbers as uint.
    public static partial class PgxpCpu
    {
        public static void Lw(uint rt, uint addr, uint v) { }
        public static void Lh(uint rt, uint addr, uint v) { }
        public static void Sw(uint rt, uint addr, uint v) { }
        public static void Sh(uint rt, uint addr, uint v) { }
        public static void Lwc2(uint rd, uint address, uint value) { }
        public static void Swc2(uint rd, uint address, uint value) { }
        public static void Const(uint rt, uint v) { }
        public static void Lui(uint rt, uint v) { }
        public static void Move(uint rd, uint rs, uint v) { }
        public static void Invalidate(uint r) { }
        public static void Addi(uint rt, uint rs, int imm, uint value, uint source) { }
        public static void Andi(uint rt, uint rs, int imm, uint value, uint source) { }
        public static void Ori(uint rt, uint rs, int imm, uint value, uint source) { }
        public static void Slti(uint rt, uint rs, int imm, uint value, uint source) { }
        public static void Sltiu(uint rt, uint rs, int imm, uint value, uint source) { }
        public static void Sll(uint rd, uint rt, int sa, uint value, uint source) { }
        public static void Srl(uint rd, uint rt, int sa, uint value, uint source) { }
        public static void Sra(uint rd, uint rt, int sa, uint value, uint source) { }
        public static void Add(uint rd, uint rs, uint rt, uint val, uint _oldRs, uint _oldRt) { }
        public static void Sub(uint rd, uint rs, uint rt, uint val, uint _oldRs, uint _oldRt) { }
        public static void Slt(uint rd, uint rs, uint rt, uint value, uint x, uint y) { }
        public static void Sltu(uint rd, uint rs, uint rt, uint value, uint x, uint y) { }
        public static void Bitwise(int type, uint rd, uint rs, uint value, uint x, uint y) { }
        public static void Mult(uint rs, uint rt, uint hiVal, uint loVal, uint _oldRs, uint _oldRt, bool signed = true) { }
        public static void Div(uint rs, uint rt, uint hiVal, uint loVal, uint _oldRs, uint _oldRt, bool signed = true) { }
        public static void Mflo(uint rd, uint val, uint source) { }
        public static void Mfhi(uint rd, uint val, uint source) { }
        public static void Mtc2(uint rt, uint rd, uint value) { }
        public static void Mfc2(uint rt, uint rd, uint value) { }
    }
}
