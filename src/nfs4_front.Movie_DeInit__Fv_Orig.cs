/*
 * Shuts down movie playback, fills and clears the two movie rectangles, and routes two movie
 * routines through replaceable hook slots. Each routine works only on emulated CPU registers in
 * CpuContext and on emulated memory, and builds and pops its own stack frame around the calls it
 * makes. Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so the
 * two stay in step. The routines share fixed variables at 0x80050000 plus offsets between 12684
 * and 12788, read and written directly. The hook wrappers run an installed hook instead of the
 * _Orig body, never both.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // ----------------------------------------------------------------
        // Movie_DeInit__Fv
        // ----------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_DeInit__Fv_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            uint sp = c.SP;
            // Reserves a 32-byte frame: the caller's RA goes at SP+24 and a one-byte parameter
            // buffer at SP+16. The +32 at the end must match or the caller's SP is corrupted.
            c.SP = c.SP - 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, sp);
            // These are the arguments for the first CdControlB call: command 0xE, a pointer to the
            // SP+16 buffer, and a null result pointer. The buffer byte is stored further down,
            // before the call is made.
            c.A0 = 0xE; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint a1tmp = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, a1tmp);
            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Zeroes the word at 0x80050000+12708 before any teardown call runs.
            psm.WriteU32(c.V0 + 12708, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12708, 0);
            c.V0 = 0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // Only the low byte 0x80 is written, so the buffer holds one parameter byte.
            psm.WriteU8(c.SP + 16, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.V0);
            // RA is loaded with the next step's address before each call, so callees see the same
            // return address they would expect. The caller's RA saved at SP+24 is reloaded at the
            // end.
            c.RA = 0x8004CCE0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CCE0);
            nfs4_nfs4.CdControlB(c, m);
            // Passing 0 to each callback setter clears that callback, so no handler fires while
            // the buffers are being released below.
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004CCE8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CCE8);
            nfs4_nfs4.DecDCToutCallback(c, m);
            c.RA = 0x8004CCF0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CCF0);
            nfs4_nfs4.StUnSetRing(c, m);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004CCF8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CCF8);
            nfs4_nfs4.CdDataCallback(c, m);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004CD00; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD00);
            nfs4_nfs4.CdReadyCallback(c, m);
            // Three more CdControlB commands run in the order 0xB, 0x9, 0xC, each with no
            // parameter buffer and no result pointer (A1 and A2 both 0).
            c.A0 = 0xB; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x8004CD10; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD10);
            nfs4_nfs4.CdControlB(c, m);
            c.A0 = 0x9; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x8004CD20; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD20);
            nfs4_nfs4.CdControlB(c, m);
            c.A0 = 0xC; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.RA = 0x8004CD30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD30);
            nfs4_nfs4.CdControlB(c, m);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The four words at 12776, 12780, 12784 and 12788 are each passed to purgememadr. Each
            // is reloaded just before its call because the callee may overwrite V0 and A0.
            c.A0 = psm.ReadU32(c.V0 + 12776); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12776, c.A0);
            c.RA = 0x8004CD40; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD40);
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 12780); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12780, c.A0);
            c.RA = 0x8004CD50; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD50);
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 12784); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12784, c.A0);
            c.RA = 0x8004CD60; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD60);
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = psm.ReadU32(c.V0 + 12788); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 12788, c.A0);
            c.RA = 0x8004CD70; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD70);
            nfs4_nfs4.purgememadr(c, m);
            c.RA = 0x8004CD78; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD78);
            // The DCT buffer is reset only after all four purgememadr calls, and CD_Restart(0)
            // runs last.
            nfs4_nfs4.Platform_ResetDCTBuffer__Fv(c, m);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004CD80; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CD80);
            nfs4_nfs4.CD_Restart(c, m);
            // Restores the caller's RA and pops the frame, undoing the setup in reverse.
            c.RA = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            uint spb = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, spb);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(849)]
        public static void Movie_SetDecodeOffset__Fssss(CpuContext c, IMemory m)
        {
            // A non-null slot 849 fully replaces the body; the _Orig routine then does not run.
            var _s = __HookSlots[849]; // Movie_SetDecodeOffset__Fssss
            if (_s != null) { _s(c, m); return; }
            Movie_SetDecodeOffset__Fssss_Orig(c, m);
        }

        // _Orig: sets the film decode planes / rectangles and clears the
        // draw plane to black.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Movie_SetDecodeOffset__Fssss_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Width is computed as the signed product of the halfwords at 12698 and 12684, divided
            // by the halfword at 12686. For example, 256*320/256 gives 320.
            c.T0 = (uint)(short)psm.ReadU16(c.V0 + 12698); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.V0 + 12698, c.T0);
            c.V0 = (uint)(short)psm.ReadU16(c.V1 + 12684); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 12684, c.V0);
            // The product is formed in 64 bits, but only its low 32 bits (LO) feed the division.
            uint mA_T0=c.T0, mA_V0=c.V0; long mr_t0=(long)(int)mA_T0*(long)(int)mA_V0; c.LO=(uint)mr_t0; c.HI=(uint)(mr_t0>>32); if (Pgxp.CpuTracking) PgxpCpu.Mult(8, 2, c.HI, c.LO, mA_T0, mA_V0, true);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            c.V1 = (uint)(short)psm.ReadU16(c.V0 + 12686); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 12686, c.V1);
            uint mD_T0=c.T0, mD_V1=c.V1;
            // If the divisor is 0, LO and HI keep the values from the multiply. The overflowing
            // case 0x80000000 / -1 gives LO 0x80000000 and HI 0. Both cases then reach Bios.Break
            // further down.
            if (mD_V1 != 0)
            {
                if (mD_T0 == 0x80000000u && mD_V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                else { c.LO = (uint)((int)mD_T0 / (int)mD_V1); c.HI = (uint)((int)mD_T0 % (int)mD_V1); }
            }
            if (Pgxp.CpuTracking) PgxpCpu.Div(8, 3, c.HI, c.LO, mD_T0, mD_V1, true);
            if (c.V1 == 0) { Bios.Break(c, m); }
            c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.V1 != c.At) { c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); }
            else { c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At); if (c.T0 == c.At) { Bios.Break(c, m); } }
            // The quotient becomes the width stored into both rectangles.
            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            // S0 is saved because it holds the second rectangle's address across the first
            // ClearImage call.
            uint s0 = c.SP; c.SP = c.SP - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, s0);
            psm.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            psm.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The first rectangle starts at 12744. Its halfwords at +0 and +2 take the caller's A0
            // and A1.
            psm.WriteU16(c.V0 + 12744, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 12744, c.A0);
            uint v1 = c.V0; c.V0 = c.V0 + 12744; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)12744, c.V0, v1);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            psm.WriteU16(c.A0 + 2, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 2, c.A1);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // The caller's A2 goes to 12752, the start of the second rectangle. A3 is written to
            // +2 of that rectangle just below.
            psm.WriteU16(c.A0 + 8, (ushort)c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 8, c.A2);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The height at 12696 is read with ReadU16 and has no sign cast, unlike the signed
            // loads above.
            c.V0 = psm.ReadU16(c.V0 + 12696); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 12696, c.V0);
            uint a0 = c.A0; c.S0 = c.A0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, (short)8, c.S0, a0);
            psm.WriteU16(c.S0 + 2, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.S0 + 2, c.A3);
            c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // Both rectangles share one height at +6 and one width at +4. They differ only in
            // their first two halfwords.
            psm.WriteU16(c.A0 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 6, c.V0);
            psm.WriteU16(c.S0 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 6, c.V0);
            psm.WriteU16(c.A0 + 4, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 4, c.V1);
            psm.WriteU16(c.S0 + 4, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 4, c.V1);
            c.RA = 0x8004CE38; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CE38);
            // ClearImage gets the rectangle in A0 and zero in A1 to A3. The same call is then
            // repeated for the rectangle held in S0.
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            c.RA = 0x8004CE4C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CE4C);
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x8004CE54; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x8004CE54);
            // DrawSync(0) waits for both queued clears before the routine returns.
            nfs4_nfs4.DrawSync_nfs4(c, m);
            // Restores RA and S0 and pops the 24-byte frame.
            c.RA = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint s1 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, s1);
        }

        // ----------------------------------------------------------------
        // Movie_Load__Fc
        // ----------------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(850)]
        public static void Movie_Load__Fc(CpuContext c, IMemory m)
        {
            // A non-null slot 850 fully replaces Movie_Load__Fc_Orig.
            var _s = __HookSlots[850]; // Movie_Load__Fc
            if (_s != null) { _s(c, m); return; }
            Movie_Load__Fc_Orig(c, m);
        }
    }
}
