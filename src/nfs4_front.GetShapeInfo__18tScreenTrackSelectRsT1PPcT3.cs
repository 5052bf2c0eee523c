/*
 * Runs a screen-object routine on an emulated MIPS CPU context, behind a hook-slot wrapper that
 * either calls a registered replacement or falls through to the original body. The body builds a
 * 96-byte stack frame and asks the track manager to fill a local struct. It then writes fixed
 * values, a constant address and a formatted string buffer through four caller-supplied pointers,
 * and stores a sign-extended byte on the object passed in A0. Registers live in the shared
 * CpuContext and memory goes through PSMemory. Callers supply A0–A3 plus a fifth pointer on the
 * stack. A second wrapper dispatches Initialize the same way through its own slot.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(716)]
        public static void GetShapeInfo__18tScreenTrackSelectRsT1PPcT3(CpuContext c, IMemory m) {
            // A non-null entry in slot 716 fully replaces the original body, so the original runs
            // only when no hook is registered.
            Action<CpuContext, IMemory> hook = nfs4_front.__HookSlots[716];
            if (hook != null) {
                hook(c, m);
                return;
            }
            GetShapeInfo__18tScreenTrackSelectRsT1PPcT3_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__18tScreenTrackSelectRsT1PPcT3_Orig(CpuContext c, IMemory m) {
            // The cast assumes the IMemory passed here is a PSMemory; any other implementation
            // throws InvalidCastException.
            PSMemory ram = (PSMemory)m;
            uint a;
            a = c.SP;
            // Reserves 96 bytes: offsets 64–88 hold the saved S0–S5 and RA, and offset 16 onward
            // is a local struct that the track call fills. Each PGXP call mirrors the operation
            // before it, and only when tracking is on.
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -96, c.SP, a); }
            ram.WriteU32(c.SP + 84u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 84u, c.S5); }
            // The arguments are copied into callee-saved S2–S5 so they survive the two calls
            // below.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 4, c.S5); }
            ram.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72u, c.S2); }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
            ram.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76u, c.S3); }
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
            ram.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 80u, c.S4); }
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 7, c.S4); }
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A1 = ram.ReadU8(c.V0 + 22747u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            uint a2;
            a2 = c.A0;
            c.A0 = c.A0 + 23816u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 23816, c.A0, a2); }
            ram.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
            // The fifth argument sits in the caller's outgoing area: 112 minus the 96-byte frame
            // is the old SP plus 16.
            c.S1 = ram.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 112u, c.S1); }
            uint a3;
            a3 = c.SP;
            // GetTrack receives A0 as the constant base plus offset, A1 as the byte just loaded,
            // and A2 pointing at the local struct at SP+16.
            c.A2 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 16, c.A2, a3); }
            ram.WriteU32(c.SP + 88u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 88u, c.RA); }
            ram.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
            // RA is overwritten before each call; its incoming value was saved at SP+88 and is
            // restored in the epilogue.
            c.RA = 2147753688u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_front.GetTrack__13tTrackManagersR17tTrackInformation(c, m);
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint a4;
            a4 = c.S0;
            c.S0 = c.S0 + 12592u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 12592, c.S0, a4); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint a5;
            a5 = c.A1;
            c.A1 = c.A1 + 7860u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 7860, c.A1, a5); }
            uint a6;
            a6 = c.SP;
            c.A2 = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 24, c.A2, a6); }
            c.V0 = 68u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Writes 68 and 10 as halfwords through the second and third argument pointers, then a
            // constant address through the fourth.
            ram.WriteU16(c.S2, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2, c.V0); }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.S3, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3, c.V0); }
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint a7;
            a7 = c.V0;
            c.V0 = c.V0 + 7852u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 7852, c.V0, a7); }
            ram.WriteU32(c.S4, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4, c.V0); }
            c.RA = 2147753744u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // sprintf formats into the buffer held in S0, with A2 = SP+24, eight bytes into the
            // struct GetTrack filled. S0 survives the call, so the buffer address is then stored
            // through the fifth-argument pointer.
            nfs4_nfs4.sprintf(c, m);
            ram.WriteU32(c.S1, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1, c.S0); }
            c.V0 = ram.ReadU8(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint a8;
            a8 = c.V0;
            // Shifting left 24 and then arithmetically right 24 sign-extends the struct's first
            // byte. For example, 0xFF becomes 0xFF000000 and then 0xFFFFFFFF, so halfword 0xFFFF
            // (-1) lands at offset 108 of the A0 object, while 0x05 stays 5.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, a8); }
            uint a9;
            a9 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, a9); }
            ram.WriteU16(c.S5 + 108u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S5 + 108u, c.V0); }
            // RA and S0–S5 are reloaded from their slots before the frame is popped, so the caller
            // sees them unchanged.
            c.RA = ram.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 88u, c.RA); }
            c.S5 = ram.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84u, c.S5); }
            c.S4 = ram.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80u, c.S4); }
            c.S3 = ram.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
            c.S2 = ram.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
            c.S1 = ram.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
            uint a10;
            a10 = c.SP;
            c.SP = c.SP + 96u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 96, c.SP, a10); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(717)]
        public static void Initialize__18tScreenTrackSelect(CpuContext c, IMemory m) {
            // Uses the same dispatch as above through slot 717: a registered hook replaces
            // Initialize's original body entirely.
            Action<CpuContext, IMemory> hook = nfs4_front.__HookSlots[717];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Initialize__18tScreenTrackSelect_Orig(c, m);
        }
    }
}
