/*
 * Fills small fixed-layout packets in emulated memory at the address passed in A0: each writes the
 * byte 2 at offset 3 and 32-bit words at offsets 4 and 8, taken from helper routines or constants.
 * Public entry points check a numbered hook slot and run the hook instead of the body when one is
 * set. Bodies work on the shared CpuContext registers and emulated stack; those that call helpers
 * reserve a frame, save RA and the S registers they use, and restore them before returning. Each
 * register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so the tracker stays
 * in step with the integer values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Packet address comes in A0 and the argument for _get_tw in A1. The packet pointer is
        /// parked in S0 so it survives the call. The result goes to +4 and zero to +8. Uses a
        /// 24-byte frame with S0 at +16 and RA at +20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetTexWindow_nfs4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint uSP14 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-24, c.SP, uSP14);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+16u,c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
            c.V0 = 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,5,c.A0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+20u,c.RA);
            // Only the low byte of V0 is stored, so the byte at +3 becomes 0x02.
            mem.WriteU8((c.S0 +3)+0, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 +3)+0, c.V0);
            // RA is loaded with a fixed value before each helper call so that helper code which
            // saves or reads RA sees a consistent value; control still comes back through the
            // ordinary C# return.
            c.RA = 0x800EEC58;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            _get_tw(c,m);
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.S0+4)+0,c.V0);
            mem.WriteU32(c.S0 + 8, 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0,(c.S0+8)+0,0x00000000);
            // Restores run in reverse of the saves, so the caller gets back its S0 and RA and the
            // frame is released only after both are read.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+20u,c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+16u,c.S0);
            uint uSP7 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,24,c.SP,uSP7);
        }

        [RecompOne.Runtime.Modding.HookSlot(1945)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawArea_nfs4(CpuContext c, IMemory m)
        {
            // A non-null hook replaces the whole body, including the packet writes, and control
            // returns without running SetDrawArea_nfs4_Orig.
            var hook = __HookSlots[1945];
            if (hook != null) { hook(c, m); return; }
            SetDrawArea_nfs4_Orig(c, m);
        }
        /// <summary>
        /// A1 points at four 16-bit values at +0, +2, +4 and +6. The first helper call gets the
        /// values at +0 and +2, and the second gets first plus third minus one and second plus
        /// fourth minus one. S1 holds the packet pointer and S0 the source pointer across both
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawArea_nfs4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint uSP28 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-32, c.SP, uSP28);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP+20u,c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17,4,c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+16u,c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,5,c.S0);
            c.V0 = 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+24u,c.RA);
            mem.WriteU8((c.S1 +3)+0, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S1 +3)+0, c.V0);
            // The short cast sign-extends, so 0xFFF0 becomes 0xFFFFFFF0, which is -16.
            c.A0 = (uint)(short)mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4,c.S0,c.A0);
            c.A1 = (uint)(short)mem.ReadU16((c.S0 +2)+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5,(c.S0+2)+0,c.A1);
            c.RA = 0x800EECA0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            func_800EF1F4(c,m);
            mem.WriteU32(c.S1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.S1+4)+0,c.V0);
            // These reads are zero-extended; the shift pair below brings each sum back into signed
            // 16-bit range.
            c.A0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4,c.S0,c.A0);
            c.V0 = mem.ReadU16((c.S0 +4)+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,(c.S0+4)+0,c.V0);
            c.A1 = mem.ReadU16((c.S0 +2)+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5,(c.S0+2)+0,c.A1);
            uint uA08 = c.A0;
            uint uV08 = c.V0;
            // Example: +0 = 16 and +4 = 320 give 16 + 320 - 1 = 335, the last position covered
            // inclusively.
            c.A0 = c.A0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2, c.A0, uA08, uV08);
            uint uA19 = c.A0;
            c.A0 = c.A0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,-1, c.A0, uA19);
            uint uA1 = c.A0;
            // Shifting left 16 and then arithmetic right 16 keeps the low 16 bits and sign-extends
            // them: +0 = 0 and +4 = 0 give 0xFFFFFFFF, which stays -1.
            c.A0 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4,4,16, c.A0, uA1);
            c.V0 = mem.ReadU16((c.S0 +6)+0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2,(c.S0+6)+0,c.V0);
            uint uA05 = c.A0;
            c.A0 = (uint)((int)c.A0 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4,4,16, c.A0, uA05);
            uint uA18 = c.A1;
            uint uV18 = c.V0;
            c.A1 = c.A1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5,5,2, c.A1, uA18, uV18);
            uint uA110 = c.A1;
            c.A1 = c.A1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,-1, c.A1, uA110);
            uint uA16 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5,5,16, c.A1, uA16);
            uint uA15 = c.A1;
            c.A1 = (uint)((int)c.A1 >> (int)(16 & 31));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5,5,16, c.A1, uA15);
            c.RA = 0x800EECD8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            func_800EF28C(c,m);
            // The second helper result lands at +8, after the first one at +4.
            mem.WriteU32(c.S1 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.S1+8)+0,c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+24u,c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+20u,c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+16u,c.S0);
            uint uSP11 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,32,c.SP,uSP11);
        }

        [RecompOne.Runtime.Modding.HookSlot(1946)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawStp_nfs4(CpuContext c, IMemory m)
        {
            // Slot 1946 overrides SetDrawStp_nfs4_Orig when set.
            var hook = __HookSlots[1946];
            if (hook != null) { hook(c, m); return; }
            SetDrawStp_nfs4_Orig(c, m);
        }
        /// <summary>
        /// Leaf routine with no frame: it writes through A0 directly and calls nothing. The word at
        /// +4 is 0xE6000000 when A1 is zero and 0xE6000001 otherwise, and +8 is always zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawStp_nfs4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            // Any nonzero A1 takes the else branch, so A1 = 2 gives the same packet as A1 = 1.
            if ((c.A1 == 0))
            {
                mem.WriteU8((c.A0 +3)+0, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 +3)+0, c.V0);
                c.V0 = 0xE6000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            }
            else
            {
                mem.WriteU8((c.A0 +3)+0, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 +3)+0, c.V0);
                c.V0 = 0xE6000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                uint uV04 = c.V0;
                c.V0 = c.V0 | 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,1, c.V0, uV04);
            }
            mem.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.A0+4)+0,c.V0);
            mem.WriteU32(c.A0 + 8, 0x00000000);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0,(c.A0+8)+0,0x00000000);
        }

        [RecompOne.Runtime.Modding.HookSlot(1947)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawMode_nfs4(CpuContext c, IMemory m)
        {
            // Slot 1947 overrides SetDrawMode_nfs4_Orig when set.
            var hook = __HookSlots[1947];
            if (hook != null) { hook(c, m); return; }
            SetDrawMode_nfs4_Orig(c, m);
        }
        /// <summary>
        /// Packet address comes in A0. A1, A2 and the low half of A3 shift down into A0–A2 for
        /// _set_draw_mode, whose result goes to +4. A fifth argument read from the caller's stack
        /// is passed to _get_tw, whose result goes to +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawMode_nfs4_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint uSP17 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-32, c.SP, uSP17);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP+16u,c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16,4,c.S0);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,5,c.A0);
            c.V0 = 0x00000002;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5,6,c.A1);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP+20u,c.S1);
            // With the 32-byte frame already reserved, SP+48 is the caller's SP+16, the first
            // stack argument slot after the 16 bytes kept for A0–A3; reading it before the
            // decrement would need offset 16.
            c.S1 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+48u,c.S1);
            uint uA37 = c.A3;
            // Keeps only the low 16 bits, for example 0x12345678 becomes 0x5678; the result is
            // never negative.
            c.A2 = (uint)((int)c.A3 & 0xFFFF);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(6,7,65535, c.A2, uA37);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP+24u,c.RA);
            mem.WriteU8((c.S0 +3)+0, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S0 +3)+0, c.V0);
            c.RA = 0x800EED48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            _set_draw_mode(c,m);
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.S0+4)+0,c.V0);
            // S1 is callee-saved, so the fifth argument loaded earlier is still intact after
            // _set_draw_mode.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
            c.RA = 0x800EED54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            _get_tw(c,m);
            mem.WriteU32(c.S0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,(c.S0+8)+0,c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP+24u,c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP+20u,c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP+16u,c.S0);
            uint uSP3 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,32,c.SP,uSP3);
        }

        [RecompOne.Runtime.Modding.HookSlot(1948)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDrawEnv_nfs4(CpuContext c, IMemory m)
        {
            // Slot 1948 overrides SetDrawEnv_nfs4_Orig when set; otherwise the call passes the
            // same context and memory through.
            var hook = __HookSlots[1948];
            if (hook != null) { hook(c, m); return; }
            SetDrawEnv_nfs4_Orig(c, m);
        }
    }
}
