/*
 * Runs MIPS-style code against the CpuContext register file and PSMemory, and routes each entry
 * point through a hook slot so a mod can replace it. GetShapeInfo__16tScreenPinkSlipsRsT1PPcT3
 * runs the hook in slot 615 if one is set, otherwise its _Orig body. That body has
 * GetTrack__13tTrackManagersR17tTrackInformation fill a stack buffer, writes fixed values through
 * its four pointer arguments, and formats a string with nfs4_nfs4.sprintf into a fixed buffer
 * whose address goes out through a fifth, stack-passed argument. When Pgxp.CpuTracking is on, each
 * register or memory step is followed by a matching PgxpCpu call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(615)]
    public static void GetShapeInfo__16tScreenPinkSlipsRsT1PPcT3(CpuContext c, IMemory m) {
        // A non-null entry in __HookSlots replaces the whole body and returns at once, so none of
        // the _Orig register or memory effects happen unless the hook performs them itself.
        var hook = __HookSlots[615];
        if(hook != null) { hook(c, m); return; }
        GetShapeInfo__16tScreenPinkSlipsRsT1PPcT3_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetShapeInfo__16tScreenPinkSlipsRsT1PPcT3_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is not a PSMemory.
            var mem = (PSMemory) m;
            uint t = c.SP;
            // The 96-byte frame holds the saved registers at SP+64 to SP+88 and a local buffer
            // starting at SP+16 that is handed to GetTrack.
            c.SP = c.SP - 96;
            if (Pgxp.CpuTracking) {
                // PgxpCpu calls name registers by MIPS number: 29 is SP, 31 is RA, 16 to 21 are S0
                // to S5, 4 to 7 are A0 to A3 and 2 is V0.
                PgxpCpu.Addi(29, 29, (short) (-96), c.SP, t);
            }
            mem.WriteU32(c.SP + 84, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, c.SP + 84, c.S5);
            }
            // Each argument register is copied into a callee-saved S register, after that
            // register's old value is stored, so the arguments survive both calls.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 4, c.S5);
            }
            mem.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 68, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 5, c.S1);
            }
            mem.WriteU32(c.SP + 72, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 72, c.S2);
            }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            mem.WriteU32(c.SP + 80, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 80, c.S4);
            }
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 7, c.S4);
            }
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The byte is read through V0 before A0 gets its offset added, and it becomes the
            // second argument to GetTrack.
            c.A1 = mem.ReadU8(c.V0 + 22747);
            if (Pgxp.CpuTracking) {
                // A byte load leaves no tracked value, so the destination register's tracking is
                // cleared.
                PgxpCpu.Invalidate(5);
            }
            t = c.A0;
            c.A0 = c.A0 + 23816;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, (short) 23816, c.A0, t);
            }
            mem.WriteU32(c.SP + 76, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 76, c.S3);
            }
            // With the frame already pushed, SP+112 is the caller's SP+16, the stack slot holding
            // the fifth argument; it is a pointer written through once sprintf returns.
            c.S3 = mem.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 112, c.S3);
            }
            t = c.SP;
            c.A2 = c.SP + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, (short) 16, c.A2, t);
            }
            mem.WriteU32(c.SP + 88, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 88, c.RA);
            }
            mem.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 64, c.S0);
            }
            // RA is loaded with a fixed return address before each call, as a jal would leave it;
            // the saved value is restored from SP+88 at the end.
            c.RA = 2147718084;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            GetTrack__13tTrackManagersR17tTrackInformation(c, mem);
            c.S0 = 2147811328;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            t = c.S0;
            c.S0 = c.S0 + 12432;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, (short) 12432, c.S0, t);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.V0 = 57;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // The first pointer argument receives the halfword 57 and the second the halfword 4,
            // and the third pointer argument receives a 32-bit address.
            mem.WriteU16(c.S1 + 0, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S1, c.V0);
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.S2 + 0, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S2, c.V0);
            }
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            t = c.V0;
            c.V0 = c.V0 + 6340;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, (short) 6340, c.V0, t);
            }
            c.A1 = 2147549184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            mem.WriteU32(c.S4 + 0, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S4, c.V0);
            }
            // The sprintf arguments are A0 as the fixed destination buffer, A1 as a fixed address
            // and A2 as the sign-extended first byte of the GetTrack buffer.
            c.A2 = (uint) (sbyte) mem.ReadU8(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(6);
            }
            t = c.A1;
            c.A1 = c.A1 + 6348;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, (short) 6348, c.A1, t);
            }
            c.RA = 2147718140;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, mem);
            // This relies on S0 being callee-saved across sprintf, so it still holds the
            // destination buffer address.
            mem.WriteU32(c.S3 + 0, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.S3, c.S0);
            }
            c.V0 = mem.ReadU8(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            t = c.V0;
            // Shifting left 24 and then arithmetic right 24 sign-extends the byte: 0x80 becomes
            // 0x80000000 and then 0xFFFFFF80, so the halfword stored at offset 112 of the first
            // argument's object is 0xFF80, which is -128.
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 24, c.V0, t);
            }
            t = c.V0;
            c.V0 = (uint) ((int) c.V0 >> 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 24, c.V0, t);
            }
            mem.WriteU16(c.S5 + 112, (ushort) c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S5 + 112, c.V0);
            }
            // Registers are reloaded from their frame slots before SP is raised, because the loads
            // address the frame relative to the lowered SP.
            c.RA = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 88, c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, c.SP + 84, c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 80, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 76, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 72, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 68, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 64, c.S0);
            }
            t = c.SP;
            c.SP = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short) 96, c.SP, t);
            }
    }
    /// <summary>
    /// Dispatches Initialize__16tScreenPinkSlips through hook slot 616, falling back to
    /// Initialize__16tScreenPinkSlips_Orig when no hook is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(616)]
    public static void Initialize__16tScreenPinkSlips(CpuContext c, IMemory m) {
        var hook = __HookSlots[616];
        if(hook != null) { hook(c, m); return; }
        Initialize__16tScreenPinkSlips_Orig(c, m);
    }
}
