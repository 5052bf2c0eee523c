/*
 * Fills a fixed guest-memory block at 0x80130000 + 28304 from a structure whose address arrives in
 * A0, and reads big-endian integers of one to four bytes from guest memory. setfont_Orig copies
 * sign-extended header bytes, turns stored offsets into absolute pointers, and computes a rounded
 * size. It picks one of two fixed addresses for block+160, then calls func_800F24D4 and
 * inittextdraw. getm and geti look up hook slots 2062 and 2063 on every call, so an installed
 * handler replaces the _Orig body. Arguments and results travel through CpuContext registers
 * (A0/A1 in, V0 out), and each register or memory change is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects A0 to hold the structure's address; writes only to the fixed block and its own
        /// 32-byte stack frame, and returns nothing in V0 that callers can rely on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setfont_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
            PSMemory psM = (PSMemory)m;
            uint _gpr_oldvalue;
            
            // Reserves 32 bytes of stack and saves S0, S1, S2 and RA at SP+16..28, because this
            // method overwrites all four and the epilogue restores them.
            uint t_u1 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, t_u1); }
            psM.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            
            // S2 keeps the structure address for the whole method, since A0 is reused as the
            // argument register for each call below.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            c.V0 = 0x80130000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            psM.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            
            _gpr_oldvalue = c.V0;
            // S1 is the base of the fixed block; all block fields below are addressed as S1 +
            // offset.
            c.S1 = c.V0 + 28304;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, 28304, c.S1, _gpr_oldvalue); }
            psM.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28, c.RA); }
            
            psM.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            
            // S0 first holds a raw offset from the structure's word at +28, which becomes an
            // absolute pointer further down.
            c.S0 = psM.ReadU32(c.S2 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S2 + 28, c.S0); }
            
            c.V0 = 100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psM.WriteU32(c.S1 + 124, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 124, c.V0); }
            
            // Each byte is read unsigned and then cast through sbyte, so values of 128 and above
            // become negative words, e.g. 0xF0 is stored as -16 (0xFFFFFFF0).
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            psM.WriteU32(c.S1 + 12, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 12, c.V0); }
            
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 17);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            psM.WriteU32(c.S1 + 16, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 16, c.V0); }
            
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 18);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            psM.WriteU32(c.S1 + 28, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 28, c.V0); }
            
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 19);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            psM.WriteU32(c.S1 + 32, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 32, c.V0); }
            
            // Bytes +19 and +18 are read again and added as signed values, e.g. 5 and -2 give 3;
            // the same sum goes to both block+36 and block+40.
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 19);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = (uint)(sbyte)psM.ReadU8(c.S2 + 18);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint t_u2 = c.V0;
            uint t_u3 = c.V1;
            c.V0 = t_u2 + t_u3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t_u2, t_u3); }
            psM.WriteU32(c.S1 + 36, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 36, c.V0); }
            
            c.V0 = (uint)(sbyte)psM.ReadU8(c.S2 + 19);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.V1 = (uint)(sbyte)psM.ReadU8(c.S2 + 18);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            // Adding the structure address to the offset loaded earlier gives an absolute pointer,
            // e.g. base 0x80120000 plus offset 0x40 gives 0x80120040. It is stored at block+136
            // and used as the shapedepth argument.
            uint t_u4 = c.S2;
            uint t_u5 = c.S0;
            c.S0 = t_u4 + t_u5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 16, c.S0, t_u4, t_u5); }
            uint t_u6 = c.V0;
            uint t_u7 = c.V1;
            c.V0 = t_u6 + t_u7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t_u6, t_u7); }
            psM.WriteU32(c.S1 + 40, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 40, c.V0); }
            
            // This halfword is zero-extended, so block+116 holds a value from 0 to 65535; the
            // font-table choice below tests it against 256.
            c.V1 = psM.ReadU16(c.S2 + 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 10, c.V1); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psM.WriteU32(c.S1 + 24, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 24, c.V0); }
            
            // Block+176 and +172 are cleared, while +128 and +136 receive the structure address
            // and the derived pointer.
            psM.WriteU32(c.S1 + 176, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 176, 0); }
            psM.WriteU32(c.S1 + 172, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 172, 0); }
            psM.WriteU32(c.S1 + 128, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.S1 + 128, c.S2); }
            psM.WriteU32(c.S1 + 136, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1 + 136, c.S0); }
            psM.WriteU32(c.S1 + 116, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 116, c.V1); }
            
            // As with +28, the word at +20 is an offset from the structure start, and the sum is
            // stored at block+132 as an absolute pointer.
            c.V0 = psM.ReadU32(c.S2 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 20, c.V0); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            uint t_u8 = c.S2;
            uint t_u9 = c.V0;
            c.V0 = t_u8 + t_u9;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, t_u8, t_u9); }
            psM.WriteU32(c.S1 + 132, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 132, c.V0); }
            // RA is set to the guest address that follows the call site before each call, matching
            // what a jump-and-link would leave there.
            c.RA = 0x800F38A8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            // The V0 returned by this first call is stored at block+20, and A0 is reset to the
            // derived pointer for the second call.
            shapedepth(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            psM.WriteU32(c.S1 + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 20, c.V0); }
            c.RA = 0x800F38B4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            shapedepth(c, m);
            // The signed halfword at derived pointer +4 is multiplied by the second call's V0.
            // Only the low 32 bits (LO) are used.
            c.V1 = (uint)(short)psM.ReadU16(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 4, c.V1); }
            uint t_u10 = c.V1;
            uint t_u11 = c.V0;
            long t_m12 = (long)(int)t_u10 * (long)(int)t_u11;
            c.LO = (uint)t_m12;
            c.HI = (uint)((long)t_m12 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true); }
            // The product is rounded up to a multiple of 32, then arithmetically shifted right by
            // 3, giving a multiple of 4. For example, halfword 10 times 4 is 40, 40+31 = 71, 71 &
            // ~31 = 64, and 64 >> 3 = 8, which is stored at block+120.
            c.V1 = 0xFFFFFFE0;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            uint t_u13 = c.A2;
            c.V0 = c.A2 + 31;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, 31, c.V0, t_u13); }
            uint t_u14 = c.V0;
            uint t_u15 = c.V1;
            c.V0 = t_u14 & t_u15;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, t_u14, t_u15); }
            uint t_u16 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, t_u16); }
            psM.WriteU32(c.S1 + 120, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 120, c.V0); }
            // Only the low two bits of the signed halfword at +14 matter. The value 2 selects the
            // 29592 address directly, with no further checks.
            c.V0 = (uint)(short)psM.ReadU16(c.S2 + 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 14, c.V0); }
            c.V1 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            uint t_u17 = c.V0;
            c.V0 = c.V0 & 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 3, c.V0, t_u17); }
            
            // The address 0x80100000 + 29528 is chosen only when all three tests pass. The mode
            // bits must not be 2, block+116 must be below 256 as a signed value, and geti must
            // return below 256 as an unsigned value. Every other path stores 0x80100000 + 29592.
            if (c.V0 != c.V1)
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = psM.ReadU32(c.S1 + 116);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116, c.V0); }
                uint t_u18 = c.V0;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 256, c.V0, t_u18); }
                if (c.V0 != 0)
                {
                    uint t_u19 = c.S2;
                    c.A0 = c.S2 + 32;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, 32, c.A0, t_u19); }
                    c.A1 = 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.RA = 0x800F391C;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // geti receives the structure address + 32 in A0 and 2 in A1. Its V0 is
                    // compared unsigned, so a negative result counts as 256 or more.
                    geti(c, m);
                    uint t_u21 = c.V0;
                    c.V0 = (uint)(c.V0 < 256 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 256, c.V0, t_u21); }
                    if (c.V0 != 0)
                    {
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        _gpr_oldvalue = c.V0;
                        c.V0 = c.V0 + 29528;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29528, c.V0, _gpr_oldvalue); }
                    }
                    else
                    {
                        c.V0 = 0x80100000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        _gpr_oldvalue = c.V0;
                        c.V0 = c.V0 + 29592;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29592, c.V0, _gpr_oldvalue); }
                    }
                }
                else
                {
                    uint t_u20 = c.S2;
                    c.A0 = c.S2 + 32;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 18, 32, c.A0, t_u20); }
                    c.V0 = 0x80100000;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    _gpr_oldvalue = c.V0;
                    c.V0 = c.V0 + 29592;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29592, c.V0, _gpr_oldvalue); }
                }
            }
            else
            {
                c.V0 = 0x80100000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                _gpr_oldvalue = c.V0;
                c.V0 = c.V0 + 29592;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 29592, c.V0, _gpr_oldvalue); }
            }
            
            // Whichever address the branches left in V0 is stored at block+160.
            psM.WriteU32(c.S1 + 160, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 160, c.V0); }
            // S0 is reloaded with the block base because it held the derived pointer until now.
            // The store at +164 after both calls goes through it.
            c.S0 = 0x80130000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            _gpr_oldvalue = c.S0;
            c.S0 = c.S0 + 28304;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 28304, c.S0, _gpr_oldvalue); }
            uint t_u22 = c.S0;
            c.A0 = c.S0 + 52;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 52, c.A0, t_u22); }
            c.A1 = 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // Block+44, +48 and +180 are cleared before the two calls.
            psM.WriteU32(c.S0 + 44, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 44, 0); }
            psM.WriteU32(c.S0 + 48, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 48, 0); }
            psM.WriteU32(c.S0 + 180, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 180, 0); }
            c.RA = 0x800F395C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // func_800F24D4 is called with block+52 in A0 and 64 in A1.
            func_800F24D4(c, m);
            c.RA = 0x800F3964;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // inittextdraw runs after func_800F24D4, and block+164 is cleared only after both
            // return.
            inittextdraw(c, m);
            psM.WriteU32(c.S0 + 164, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 164, 0); }
            // Restores RA and S0–S2 from the frame and releases the 32 bytes, so the caller sees
            // its callee-saved registers unchanged.
            c.RA = psM.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28, c.RA); }
            c.S2 = psM.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = psM.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = psM.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint t_u23 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, t_u23); }
        }

        /// <summary>
        /// Dispatcher for slot 2062: a non-null handler in __HookSlots fully replaces getm_Orig,
        /// which then does not run at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2062)]
        public static void getm(CpuContext c, IMemory m)
        {
            // The slot is read on each call, so a handler installed or removed at run time takes
            // effect on the next call.
            Action<CpuContext, IMemory> hook = __HookSlots[2062];
            if (hook != null)
                hook(c, m);
            else
                getm_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void getm_Orig(CpuContext c, IMemory m)
        {
            PSMemory psM = (PSMemory)m;
            
            // Reads an unsigned big-endian value from A0 whose byte count is given in A1, and
            // returns it zero-extended in V0. For bytes 12 34 56 78, A1 of 4 gives 0x12345678, 3
            // gives 0x123456, 2 gives 0x1234 and 1 gives 0x12.
            c.T1 = psM.ReadU8(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            uint t_u1 = c.A1;
            c.T0 = c.A1 - 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 5, -3, c.T0, t_u1); }
            // A1 is compared as a signed number against 3. Values below 3, including zero and
            // negatives, take this branch.
            if ((int)c.T0 < 0)
            {
                uint t_u2 = c.T1;
                c.V0 = c.T1 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 8, c.V0, t_u2); }
                c.T2 = psM.ReadU8(c.A0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                uint t_u3 = c.A1;
                c.T0 = c.A1 - 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 5, -2, c.T0, t_u3); }
                // Only A1 == 2 reaches this test as non-negative. It joins the two bytes as (b0 <<
                // 8) | b1.
                if ((int)c.T0 >= 0)
                {
                    uint t_u4 = c.V0;
                    uint t_u5 = c.T2;
                    c.V0 = t_u4 | t_u5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, t_u4, t_u5); }
                }
                else
                {
                    // For A1 of 1 or less, the result is the first byte alone. The byte at A0+1
                    // has still been read.
                    c.V0 = c.T1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 9, c.V0); }
                }
            }
            else
            {
                uint t_u6 = c.T1;
                c.V0 = c.T1 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 9, 8, c.V0, t_u6); }
                c.T2 = psM.ReadU8(c.A0 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                // A1 == 3 builds a 24-bit value: ((b0 << 8 | b1) << 8) | b2.
                if (c.T0 == 0)
                {
                    uint t_u7 = c.V0;
                    uint t_u8 = c.T2;
                    c.V0 = t_u7 | t_u8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, t_u7, t_u8); }
                    c.T3 = psM.ReadU8(c.A0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    uint t_u9 = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, t_u9); }
                    uint t_u10 = c.V0;
                    uint t_u11 = c.T3;
                    c.V0 = t_u10 | t_u11;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 11, c.V0, t_u10, t_u11); }
                }
                else
                {
                    // Any A1 above 3 reads exactly four bytes, so values such as 8 still return a
                    // 32-bit big-endian word.
                    uint t_u12 = c.V0;
                    uint t_u13 = c.T2;
                    c.V0 = t_u12 | t_u13;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, t_u12, t_u13); }
                    c.T3 = psM.ReadU8(c.A0 + 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T4 = psM.ReadU8(c.A0 + 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    uint t_u20 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, t_u20); }
                    uint t_u21 = c.T3;
                    c.T3 = c.T3 << 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 11, 8, c.T3, t_u21); }
                    uint t_u22 = c.T3;
                    uint t_u23 = c.T4;
                    c.T3 = t_u22 | t_u23;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(11, 11, 12, c.T3, t_u22, t_u23); }
                    uint t_u24 = c.V0;
                    uint t_u25 = c.T3;
                    c.V0 = t_u24 | t_u25;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 11, c.V0, t_u24, t_u25); }
                }
            }
        }

        /// <summary>
        /// Dispatcher for slot 2063: it runs the installed handler if there is one, or falls back
        /// to geti_Orig otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2063)]
        public static void geti(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[2063];
            if (hook != null)
                hook(c, m);
            else
                geti_Orig(c, m);
        }
    }
}
