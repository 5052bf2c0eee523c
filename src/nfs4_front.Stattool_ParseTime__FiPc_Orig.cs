/*
 * Formats a signed integer time value into a caller-supplied text buffer, and provides a hookable
 * entry point. The integer is scaled through the software float helpers: it is converted to float,
 * divided by a constant, and truncated back to an int. The result is then split with multiply-high
 * reciprocal arithmetic into three parts: its quotient by 6000, the quotient of the remainder by
 * 100, and a final remainder below 100. These three numbers, plus two bytes picked from a pair of
 * tables by a shared global index, are passed to sprintf under the emulated MIPS calling
 * convention, with four register arguments and further arguments at SP+16, SP+20 and SP+24. Every
 * step is mirrored into PGXP tracking when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Expects A0 to hold the signed integer time and A1 the destination buffer address. The
        /// only output is what sprintf writes to that buffer, and V0 is left as sprintf returns it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public static void Stattool_ParseTime__FiPc_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            {
                // Opens a 40-byte frame. S0 and RA are saved at offsets 32 and 36 and restored
                // before the frame is released. Offsets 16 to 24 carry the stack-passed sprintf
                // arguments.
                uint var_sp = c.SP;
                c.SP = c.SP - 40u;
                if (Pgxp.CpuTracking) { Addi(29, 29, -40, c.SP, var_sp); }
                c.T2 = c.A0;
                if (Pgxp.CpuTracking) { Move(10, 4, c.T2); }
                mem.WriteU32(c.SP + 32u, c.S0);
                if (Pgxp.CpuTracking) { Sw(16, c.SP + 32u, c.S0); }
                mem.WriteU32(c.SP + 36u, c.RA);
                if (Pgxp.CpuTracking) { Sw(31, c.SP + 36u, c.RA); }
                // The buffer pointer moves into callee-saved S0 so it survives the three float
                // helper calls and can later become sprintf's first argument.
                c.S0 = c.A1;
                if (Pgxp.CpuTracking) { Move(16, 5, c.S0); }
                // RA is loaded with the guest return address before each call, as the helper would
                // see it after a jal.
                c.RA = 2147790476u;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                nfs4_nfs4.__floatsisf(c, m);
                // A1 is assembled as the bit pattern of a single-precision constant, with the
                // upper half set by lui and the lower half by ori. It is the divisor for __divsf3,
                // and the converted input in A0 is the dividend.
                c.A1 = 1059258368u;
                if (Pgxp.CpuTracking) { Lui(5, c.A1); }
                var var_A1 = c.A1;
                c.A1 = (uint)c.A1 | 55050u;
                if (Pgxp.CpuTracking) { Ori(5, 5, 55050, c.A1, var_A1); }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { Move(4, 2, c.A0); }
                c.RA = 2147790492u;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                nfs4_nfs4.__divsf3(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { Move(4, 2, c.A0); }
                c.RA = 2147790500u;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                // Truncates the float quotient toward zero back to a signed int in V0, which
                // becomes T2, the value split below.
                nfs4_nfs4.__fixsfsi(c, m);
                c.T2 = c.V0;
                if (Pgxp.CpuTracking) { Move(10, 2, c.T2); }
                // This reciprocal, followed by HI >> 7 and the sign correction, gives T2 / 6000.
                // The divisor 6000 is confirmed by the shift-and-add chain below that multiplies
                // the quotient back.
                c.V0 = 91619328u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                var var_V0 = c.V0;
                c.V0 = (uint)c.V0 | 6641u;
                if (Pgxp.CpuTracking) { Ori(2, 2, 6641, c.V0, var_V0); }
                {
                    var _reg_lhs = c.T2;
                    var _reg_rhs = c.V0;
                    var _product = (long)(int)_reg_lhs * (long)(int)_reg_rhs;
                    c.LO = (uint)_product;
                    c.HI = (uint)(_product >> 32);
                    if (Pgxp.CpuTracking) { Mult(10, 2, c.HI, c.LO, _reg_lhs, _reg_rhs, true); }
                }
                c.V1 = 1374355456u;
                if (Pgxp.CpuTracking) { Lui(3, c.V1); }
                var var_V1 = c.V1;
                c.V1 = (uint)c.V1 | 34079u;
                if (Pgxp.CpuTracking) { Ori(3, 3, 34079, c.V1, var_V1); }
                {
                    var _src = c.T2;
                    // V0 is -1 when T2 is negative and 0 otherwise. Subtracting it adds 1 for
                    // negative inputs, so the quotient truncates toward zero like C division.
                    c.V0 = (uint)((int)c.T2 >> 31);
                    if (Pgxp.CpuTracking) { Sra(2, 10, 31, c.V0, _src); }
                }
                c.T3 = c.HI;
                if (Pgxp.CpuTracking) { Mfhi(11, c.T3, c.HI); }
                {
                    var _src = c.T3;
                    c.A2 = (uint)((int)c.T3 >> 7);
                    if (Pgxp.CpuTracking) { Sra(6, 11, 7, c.A2, _src); }
                }
                {
                    var _lhs = c.A2;
                    var _rhs = c.V0;
                    c.A2 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(6, 6, 2, c.A2, _lhs, _rhs); }
                }
                {
                    var _src = c.A2;
                    // The left then arithmetic right shift by 16 keeps only the low 16 bits,
                    // sign-extended. A quotient outside -32768..32767 wraps, so 40000 becomes
                    // -25536.
                    c.A2 = c.A2 << 16;
                    if (Pgxp.CpuTracking) { Sll(6, 6, 16, c.A2, _src); }
                }
                {
                    var _src = c.A2;
                    c.A2 = (uint)((int)c.A2 >> 16);
                    if (Pgxp.CpuTracking) { Sra(6, 6, 16, c.A2, _src); }
                }
                {
                    var _src = c.A2;
                    // Multiplies the quotient q by 6000 with shifts: 2q+q = 3q, <<4 gives 48q, -q
                    // gives 47q, <<3 gives 376q, -q gives 375q, and <<4 gives 6000q.
                    c.V0 = c.A2 << 1;
                    if (Pgxp.CpuTracking) { Sll(2, 6, 1, c.V0, _src); }
                }
                {
                    var _lhs = c.V0;
                    var _rhs = c.A2;
                    c.V0 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) { Add(2, 2, 6, c.V0, _lhs, _rhs); }
                }
                {
                    var _src = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 4, c.V0, _src); }
                }
                {
                    var _lhs = c.V0;
                    var _rhs = c.A2;
                    c.V0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(2, 2, 6, c.V0, _lhs, _rhs); }
                }
                {
                    var _src = c.V0;
                    c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 3, c.V0, _src); }
                }
                {
                    var _lhs = c.V0;
                    var _rhs = c.A2;
                    c.V0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(2, 2, 6, c.V0, _lhs, _rhs); }
                }
                {
                    var _src = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) { Sll(2, 2, 4, c.V0, _src); }
                }
                {
                    // T2 becomes its remainder by 6000 and keeps the sign of T2. For T2 = 12345,
                    // A2 = 2 and T2 = 345.
                    var _lhs = c.T2;
                    var _rhs = c.V0;
                    c.T2 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(10, 10, 2, c.T2, _lhs, _rhs); }
                }
                {
                    // V1 is the reciprocal for division by 100. HI >> 5 with the same sign
                    // correction gives T0 = T2 / 100.
                    var _reg_lhs = c.T2;
                    var _reg_rhs = c.V1;
                    var _product = (long)(int)_reg_lhs * (long)(int)_reg_rhs;
                    c.LO = (uint)_product;
                    c.HI = (uint)(_product >> 32);
                    if (Pgxp.CpuTracking) { Mult(10, 3, c.HI, c.LO, _reg_lhs, _reg_rhs, true); }
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
                // A1 becomes the sprintf format string pointer. A3 and T1 are base addresses for
                // the table and index reads below.
                c.A1 = 2147549184u;
                if (Pgxp.CpuTracking) { Lui(5, c.A1); }
                var var_A1_2 = c.A1;
                c.A1 = c.A1 + 9424u;
                if (Pgxp.CpuTracking) { Addi(5, 5, 9424, c.A1, var_A1_2); }
                c.A3 = 2147811328u;
                if (Pgxp.CpuTracking) { Lui(7, c.A3); }
                c.T1 = 2148597760u;
                if (Pgxp.CpuTracking) { Lui(9, c.T1); }
                var var_T1 = c.T1;
                c.T1 = c.T1 + 22712u;
                if (Pgxp.CpuTracking) { Addi(9, 9, 22712, c.T1, var_T1); }
                var var_A3 = c.A3;
                c.A3 = c.A3 + 11824u;
                if (Pgxp.CpuTracking) { Addi(7, 7, 11824, c.A3, var_A3); }
                {
                    var _src = c.T2;
                    c.V0 = (uint)((int)c.T2 >> 31);
                    if (Pgxp.CpuTracking) { Sra(2, 10, 31, c.V0, _src); }
                }
                c.T3 = c.HI;
                if (Pgxp.CpuTracking) { Mfhi(11, c.T3, c.HI); }
                {
                    var _src = c.T3;
                    c.T0 = (uint)((int)c.T3 >> 5);
                    if (Pgxp.CpuTracking) { Sra(8, 11, 5, c.T0, _src); }
                }
                {
                    var _lhs = c.T0;
                    var _rhs = c.V0;
                    c.T0 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(8, 8, 2, c.T0, _lhs, _rhs); }
                }
                {
                    var _src = c.T0;
                    c.T0 = c.T0 << 16;
                    if (Pgxp.CpuTracking) { Sll(8, 8, 16, c.T0, _src); }
                }
                {
                    var _src = c.T0;
                    c.T0 = (uint)((int)c.T0 >> 16);
                    if (Pgxp.CpuTracking) { Sra(8, 8, 16, c.T0, _src); }
                }
                {
                    var _src = c.T0;
                    // Multiplies T0 by 100 with shifts: 3t, <<3 gives 24t, +t gives 25t, <<2 gives
                    // 100t. Subtracting this leaves the last two digits, so 345 gives T0 = 3 and
                    // T2 = 45.
                    c.V1 = c.T0 << 1;
                    if (Pgxp.CpuTracking) { Sll(3, 8, 1, c.V1, _src); }
                }
                {
                    var _lhs = c.V1;
                    var _rhs = c.T0;
                    c.V1 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) { Add(3, 3, 8, c.V1, _lhs, _rhs); }
                }
                {
                    var _src = c.V1;
                    c.V1 = c.V1 << 3;
                    if (Pgxp.CpuTracking) { Sll(3, 3, 3, c.V1, _src); }
                }
                {
                    var _lhs = c.V1;
                    var _rhs = c.T0;
                    c.V1 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) { Add(3, 3, 8, c.V1, _lhs, _rhs); }
                }
                {
                    var _src = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) { Sll(3, 3, 2, c.V1, _src); }
                }
                // A byte at a fixed offset from T1 serves as an index into two byte tables eight
                // bytes apart. The entry from the first table becomes A3, the fourth sprintf
                // argument.
                c.V0 = mem.ReadU8(c.T1 + 832u);
                // A loaded byte has no PGXP precision data, so the destination register is
                // invalidated rather than tracked.
                if (Pgxp.CpuTracking) { Invalidate(2); }
                {
                    var _lhs = c.T2;
                    var _rhs = c.V1;
                    c.T2 = _lhs - _rhs;
                    if (Pgxp.CpuTracking) { Sub(10, 10, 3, c.T2, _lhs, _rhs); }
                }
                {
                    var _lhs = c.V0;
                    var _rhs = c.A3;
                    c.V0 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) { Add(2, 2, 7, c.V0, _lhs, _rhs); }
                }
                c.A3 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { Invalidate(7); }
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { Lui(2, c.V0); }
                // T0, the quotient by 100 already sign-extended from 16 bits, is stored at SP+16
                // as the fifth sprintf argument.
                mem.WriteU32(c.SP + 16u, c.T0);
                if (Pgxp.CpuTracking) { Sw(8, c.SP + 16u, c.T0); }
                // The index byte is read again because the earlier copy in V0 was consumed as an
                // address. Its entry from the second table goes to SP+20 as the sixth argument.
                c.V1 = mem.ReadU8(c.T1 + 832u);
                if (Pgxp.CpuTracking) { Invalidate(3); }
                var var_V0_2 = c.V0;
                c.V0 = c.V0 + 11832u;
                if (Pgxp.CpuTracking) { Addi(2, 2, 11832, c.V0, var_V0_2); }
                {
                    var _lhs = c.V1;
                    var _rhs = c.V0;
                    c.V1 = _lhs + _rhs;
                    if (Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, _lhs, _rhs); }
                }
                {
                    var _src = c.T2;
                    // The final remainder is sign-extended from 16 bits and stored at SP+24 as the
                    // seventh argument.
                    c.V0 = c.T2 << 16;
                    if (Pgxp.CpuTracking) { Sll(2, 10, 16, c.V0, _src); }
                }
                c.V1 = mem.ReadU8(c.V1);
                if (Pgxp.CpuTracking) { Invalidate(3); }
                {
                    var _src = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { Sra(2, 2, 16, c.V0, _src); }
                }
                mem.WriteU32(c.SP + 24u, c.V0);
                if (Pgxp.CpuTracking) { Sw(2, c.SP + 24u, c.V0); }
                mem.WriteU32(c.SP + 20u, c.V1);
                if (Pgxp.CpuTracking) { Sw(3, c.SP + 20u, c.V1); }
                c.RA = 2147790716u;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                // sprintf receives A0 as the buffer, A1 as the format, A2 as the quotient by 6000
                // and A3 as the first table byte, then reads SP+16, SP+20 and SP+24. For a scaled
                // value of 12345 the numeric arguments are 2, 3 and 45.
                nfs4_nfs4.sprintf(c, m);
                // RA and S0 are restored from the frame only after the call, because sprintf may
                // clobber them, and then the 40 bytes are released.
                c.RA = mem.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) { Lw(31, c.SP + 36u, c.RA); }
                c.S0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { Lw(16, c.SP + 32u, c.S0); }
                {
                    var var_sp_end = c.SP;
                    c.SP = c.SP + 40u;
                    if (Pgxp.CpuTracking) { Addi(29, 29, 40, c.SP, var_sp_end); }
                }
            }
        }

        /// <summary>
        /// Dispatches hook slot 820. A non-null entry in __HookSlots replaces the routine entirely,
        /// and the early return keeps func_8004AF8C_Orig from also running. With no hook
        /// registered, the original routine runs unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(820)]
        public static void func_8004AF8C(CpuContext c, IMemory m) {
            var hook = __HookSlots[820];
            if (hook != null) { hook(c, m); return; }
            func_8004AF8C_Orig(c, m);
        }
    }
}
