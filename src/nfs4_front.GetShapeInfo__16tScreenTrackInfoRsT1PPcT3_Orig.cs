/*
 * Builds shape info for a track screen. It writes the constants 43 and 10 through the second and
 * third pointer arguments. It asks GetTrackToRace to fill the track record at offset 0x64 of the
 * object passed in A0. It then formats values derived from that record into a fixed buffer with
 * sprintf, and hands back two addresses: a fixed one through the fourth argument and the buffer
 * through the fifth, stack-passed argument. DrawBackground runs a hook from slot 726 when one is
 * installed, otherwise the original routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__16tScreenTrackInfoRsT1PPcT3_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory) m;
            uint temp_a0;
            uint temp_a0_2;
            uint temp_at;
            uint temp_at_2;
            uint temp_at_3;
            uint temp_at_4;
            // Reserves a 40-byte frame. S0–S3 and RA are saved in it because both calls below can
            // clobber them, and they are restored before the frame is released.
            c.SP = c.SP - 0x28;
            // Each Pgxp call mirrors the preceding register operation for precision tracking, and
            // only runs while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, c.SP + 40);
            memory.WriteU32((c.SP + 0x14), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_a0 = c.A0;
            c.A0 = c.A0 + 0x5D90;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)23952), c.A0, temp_a0);
            memory.WriteU32((c.SP + 0x1C), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            // SP+0x38 is the caller's SP+0x10, which is the fifth argument slot under the MIPS o32
            // convention. This pointer receives the buffer address at the end.
            c.S3 = memory.ReadU32((c.SP + 0x38));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x38, c.S3);
            c.V0 = 0x2B;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32((c.SP + 0x20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            memory.WriteU32((c.SP + 0x18), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            memory.WriteU32((c.SP + 0x10), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // A1 is still the caller's second argument here, so the store must come before A1 is
            // reused for the call.
            memory.WriteU16(c.A1, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            temp_at = c.S1;
            // The track record inside the object becomes GetTrackToRace's second argument. S1
            // keeps the object pointer across the call.
            c.A1 = c.S1 + 0x64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, unchecked((short)100), c.A1, temp_at);
            c.V0 = 0xA;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The fourth argument is parked in callee-saved S2, because A3 is overwritten before
            // it is used.
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            memory.WriteU16(c.A2, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
            c.RA = 0x8004261C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTrackToRace__18tTournamentManagerR10tTrackInfo(c, m);
            c.S0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            temp_at_2 = c.S0;
            c.S0 = c.S0 + 0x3148;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)12616), c.S0, temp_at_2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            temp_at_3 = c.A1;
            c.A1 = c.A1 + 0x1F10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)7952), c.A1, temp_at_3);
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            temp_at_4 = c.V0;
            c.V0 = c.V0 + 0x1F08;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)7944), c.V0, temp_at_4);
            // The fourth argument receives the fixed address 0x80011F08.
            memory.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            c.V0 = memory.ReadU8((c.S1 + 0x67));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A3 = memory.ReadU8((c.S1 + 0x68));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            // The byte at 0x64 is sign-extended, while the bytes at 0x67 and 0x68 are
            // zero-extended. Invalidate drops any tracked precision value for these registers.
            c.A2 = (uint)((sbyte)memory.ReadU8((c.S1 + 0x64)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // A3 becomes byte0x68 + 97 + 2 × byte0x67. For example, bytes 3 and 1 give 1 + 97 + 6
            // = 104.
            temp_at = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_at);
            temp_at = c.A3;
            c.A3 = c.A3 + 0x61;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 97, c.A3, temp_at);
            temp_at = c.V0;
            temp_at_2 = c.A3;
            c.A3 = temp_at + temp_at_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 7, c.A3, temp_at, temp_at_2);
            c.RA = 0x80042658;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called as sprintf(buffer at 0x80053148, format at 0x80011F10, A2, A3). Each call
            // overwrites the same fixed buffer.
            nfs4_nfs4.sprintf(c, m);
            // S0 is callee-saved, so it still holds the buffer address after sprintf. That address
            // goes out through the fifth argument.
            memory.WriteU32(c.S3, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3, c.S0);
            c.RA = memory.ReadU32((c.SP + 0x20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            c.S3 = memory.ReadU32((c.SP + 0x1C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            c.S2 = memory.ReadU32((c.SP + 0x18));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = memory.ReadU32((c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = memory.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            temp_a0_2 = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, temp_a0_2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(726)]
        public static void DrawBackground__16tScreenTrackInfo(CpuContext c, IMemory m)
        {
            // When a hook is registered, it replaces the original routine entirely.
            Action<CpuContext, IMemory> hook = __HookSlots[726];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__16tScreenTrackInfo_Orig(c, m);
        }
    }
}
