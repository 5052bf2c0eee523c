using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Dispatches hook slot 436. When a delegate is registered there, it fully replaces the routine
    /// and the original body is skipped. Otherwise the original body runs with the same context and
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(436)]
    public static void func_80028BA8(CpuContext c, IMemory m) {
        if (__HookSlots[436] is {} __HookDel) {
            __HookDel(c, m);
            return;
        }
        func_80028BA8_Orig(c, m);
    }
    
    /// <summary>
    /// Original body. A0 points at a record whose signed halfword at +0x6 counts 204-byte entries
    /// starting at the record itself. The routine scans those entries, then passes pointers to the
    /// fields at +0x258 and +0x25C into the two mission-manager calls. Callee-saved S0–S3 and RA
    /// are spilled to a 0x28-byte frame and reloaded at L_80028FB0, which every path reaches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80028BA8_Orig(CpuContext c, IMemory m) {
        // All reads and writes below go through the cast PSMemory, so the cast throws if m is a
        // different IMemory implementation.
        var mem = (PSMemory)m;
        var oldSP = c.SP;
        // Each register change is mirrored to Pgxp when CpuTracking is on, which keeps the
        // precision-tracking shadow state in step with the real registers. The Pgxp lines can be
        // ignored when following the logic.
        c.SP -= 0x28;
        // @pgxp: SP + [$-0x28]
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, oldSP);
        mem.WriteU32(c.SP + 0x14, c.S1);
        // @pgxp: [$14 + SP] = S1
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
        c.S1 = c.A0;
        // @pgxp: S1 = 1-level precise from A0
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 0x80110000;
        // @pgxp: V0 = (@8011 << 16) + 0000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 0x20, c.RA);
        // @pgxp: [$20 + SP] = RA
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
        mem.WriteU32(c.SP + 0x1C, c.S3);
        // @pgxp: [$1C + SP] = S3
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
        mem.WriteU32(c.SP + 0x18, c.S2);
        // @pgxp: [$18 + SP] = S2
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x10, c.S0);
        // @pgxp: [$10 + SP] = S0
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        // Both output fields are zeroed up front, so every early exit to L_80028FB0 leaves them 0
        // rather than holding earlier contents.
        mem.WriteU32(c.S1 + 0x258, 0);
        // @pgxp: [$258 + S1] = zr
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x258, 0);
        mem.WriteU32(c.S1 + 0x25C, 0);
        // @pgxp: [$25C + S1] = zr
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x25C, 0);
        // Gate byte at 0x801158BC: any value other than 1 skips all work and returns with only the
        // two fields cleared.
        c.V1 = mem.ReadU8(c.V0 + 0x58BC);
        // @pgxp: V1 = [+58BC + V0]
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x00000001;
        // @pgxp: V0 = (zr << 16) + 0001
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.A3 = 0;
            // @pgxp: A3 = zr
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            goto L_80028FB0;
        }
        // A3 holds the running maximum of the per-entry signed bytes and starts at 0, so negative
        // entry values never raise it.
        c.A3 = 0;
        // @pgxp: A3 = zr
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // The entry count is a sign-extended halfword. A count of 0 or less skips the loop and
        // continues with A3 = 0.
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x6, c.V1);
        var restSlti_0000 = c.A3; var restSlti_0001 = c.V1; c.V0 = (int)restSlti_0000 < (int)restSlti_0001 ? 1u : 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, restSlti_0000, restSlti_0001);
        if (c.V0 == 0) {
            c.A0 = c.A3;
            // @pgxp: A0 = 1-level precise from A3
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
            goto L_80028C84;
        }
        c.A0 = c.A3;
        // @pgxp: A0 = 1-level precise from A3
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
        // A2 is the value every entry must carry at +0xA, A1 keeps the count as the loop bound,
        // and A0 is the entry index.
        c.A2 = 0x7;
        // @pgxp: A2 = 00000007
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A1 = c.V1;
        // @pgxp: A1 = 1-level precise from V1
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
        var restSll_0002 = c.A0; c.V1 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, restSll_0002);
        // Loop head. Interrupts are polled once per iteration so pending ones are serviced during
        // the scan.
        L_80028C10: Interrupts.Poll(c, m);
        // The index is sign-extended from 16 bits, then scaled by 204 through shifts and adds:
        // 2i+i = 3i, 3i<<4 = 48i, 3i+48i = 51i, 51i<<2 = 204i. For index 2 this gives 408 (0x198),
        // so entry 2 begins at S1 + 0x198.
        var restSra_0003 = c.V1; c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, restSra_0003);
        var restSll_0004 = c.V1; c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, restSll_0004);
        var restAddu_0005 = c.V0; var restAddu_0006 = c.V1; c.V0 = restAddu_0005 + restAddu_0006;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, restAddu_0005, restAddu_0006);
        var restSll_0007 = c.V0; c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, restSll_0007);
        var restAddu_0008 = c.V0; var restAddu_0009 = c.V1; c.V0 = restAddu_0008 + restAddu_0009;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, restAddu_0008, restAddu_0009);
        var restSll_0010 = c.V0; c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, restSll_0010);
        var restAddu_0011 = c.S1; var restAddu_0012 = c.V0; c.V1 = restAddu_0011 + restAddu_0012;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 2, c.V1, restAddu_0011, restAddu_0012);
        c.V0 = mem.ReadU8(c.V1 + 0xA);
        // @pgxp: V0 = [+A + V1]
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The first entry whose byte at +0xA is not 7 aborts the whole routine, not just the loop.
        // No calls are made and the output fields stay 0.
        if (c.V0 != c.A2) goto L_80028FB0;
        // Reads the signed byte at +0x8; if it exceeds the running maximum in A3, it replaces it.
        // For entries holding 5, -3 and 9, A3 ends at 9.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        var restSlti_0013 = c.A3; var restSlti_0014 = c.V1; c.V0 = (int)restSlti_0013 < (int)restSlti_0014 ? 1u : 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 3, c.V0, restSlti_0013, restSlti_0014);
        if (c.V0 != 0) goto L_80028C70;
        var restToMove_0015 = c.A0; c.V0 = c.A0 + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, restToMove_0015);
        goto L_80028C74;
        L_80028C70: var restToMove_0016 = c.A0; c.V0 = c.A0 + 0x1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)1, c.V0, restToMove_0016);
        c.A3 = c.V1;
        // @pgxp: A3 = 1-level precise from V1
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        // Both branches increment the index; they differ only in whether A3 was updated.
        L_80028C74: c.A0 = c.V0;
        // @pgxp: A0 = 1-level precise from V0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        // The next index is compared as a 16-bit signed value against the count, matching the sign
        // extension used when it is scaled.
        var restSll_0017 = c.V0; c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, restSll_0017);
        var restSra_0018 = c.V0; c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, restSra_0018);
        var restSlti_0019 = c.V0; var restSlti_0020 = c.A1; c.V0 = (int)restSlti_0019 < (int)restSlti_0020 ? 1u : 0x0;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, restSlti_0019, restSlti_0020);
        if (c.V0 != 0) {
            // V1 is preloaded with the shifted index because the loop head expects it there before
            // the arithmetic shift.
            var restSll_0031 = c.A0; c.V1 = c.A0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, restSll_0031);
            goto L_80028C10;
        }
        var restSll_0021 = c.A0; c.V1 = c.A0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 16, c.V1, restSll_0021);
        // Reached when every entry passed the check, or there were none. A1 = 0 is the default
        // flag argument for func_800341B4.
        L_80028C84: c.A1 = 0;
        // @pgxp: A1 = zr
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.V0 = 0x80110000;
        // @pgxp: V0 = (@8011 << 16) + 0000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var restAddiu_0022 = c.V0; c.A2 = c.V0 + 0x58B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)22712, c.A2, restAddiu_0022);
        // The current bytes at 0x801159E3 and 0x801159E4 are saved in S2/S3 so they can be put
        // back after the calls, making the override below temporary.
        c.S2 = mem.ReadU8(c.A2 + 0x12B);
        // @pgxp: S2 = [+12B + A2]
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
        c.S3 = mem.ReadU8(c.A2 + 0x12C);
        // @pgxp: S3 = [+12C + A2]
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(19);
        // Byte +0x12B is set to the maximum minus 22, truncated to 8 bits. A maximum of 25 stores
        // 3, and a maximum of 0 stores 0xEA. Byte +0x12C is then set to 0.
        var restAddiu_0023 = c.A3; c.V0 = c.A3 - 0x16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)(-22), c.V0, restAddiu_0023);
        mem.WriteU8(c.A2 + 0x12B, (byte)(c.V0));
        // @pgxp: [+12B + A2] = V0_u8
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x12B, c.V0);
        c.V0 = 0x80140000;
        // @pgxp: V0 = (@8014 << 16) + 0000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU8(c.A2 + 0x12C, (byte)0);
        // @pgxp: [+12C + A2] = zr_u8
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 0x12C, 0);
        // A1 becomes 1 when the signed halfword at +0x244 is positive, or otherwise when the byte
        // at 0x801158BB equals 1; in every other case it stays 0. On both paths A0 = 0x8013E594,
        // the same object later passed to the two mission-manager calls.
        c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x244);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 0x244, c.V1);
        if ((int)c.V1 <= 0) goto L_80028D90;
        var restAddiu_0024 = c.V0; c.A0 = c.V0 - 0x1A6C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-6764), c.A0, restAddiu_0024);
        goto L_80028D94;
        L_80028D90: var restAddiu_0025 = c.V0; c.A0 = c.V0 - 0x1A6C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-6764), c.A0, restAddiu_0025);
        c.V1 = mem.ReadU8(c.A2 + 0x3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x00000001;
        // @pgxp: V0 = (zr << 16) + 0001
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80028D98;
        L_80028D94: c.A1 = 0x1;
        // @pgxp: A1 = 00000001
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        // S0's upper half is loaded before the call and completed after it, which relies on the
        // callee preserving S0 as the MIPS convention requires. RA is set to the return address
        // the callee would use.
        L_80028D98: c.S0 = 0x80140000;
        // @pgxp: S0 = (@8014 << 16) + 0000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.RA = 0x80028CAC;
        // @pgxp: RA = 80028CAC
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800341B4(c, m);
        var restAddiu_0026 = c.S0; c.S0 = c.S0 - 0x1A6C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-6764), c.S0, restAddiu_0026);
        c.A0 = c.S0;
        // @pgxp: A0 = 1-level precise from S0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // A1 points at the field at +0x258 and A0 is again 0x8013E594.
        var restAddiu_0027 = c.S1; c.A1 = c.S1 + 0x258;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)600, c.A1, restAddiu_0027);
        c.RA = 0x80028CBC;
        // @pgxp: RA = 80028CBC
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetMissionToRace__15tMissionManagerPP12tMissionInfo(c, m);
        c.A0 = c.S0;
        // @pgxp: A0 = 1-level precise from S0
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.S0 = 0x80110000;
        // @pgxp: S0 = (@8011 << 16) + 0000
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        var restAddiu_0028 = c.S0; c.S0 = c.S0 + 0x58B8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)22712, c.S0, restAddiu_0028);
        // The overridden bytes are reloaded from memory and passed as A1 and A2, with A3 pointing
        // at the field at +0x25C.
        c.A1 = mem.ReadU8(c.S0 + 0x12B);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        c.A2 = mem.ReadU8(c.S0 + 0x12C);
        // @pgxp: A2 = [+12C + S0]
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
        var restAddiu_0029 = c.S1; c.A3 = c.S1 + 0x25C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)604, c.A3, restAddiu_0029);
        c.RA = 0x80028CD8;
        // @pgxp: RA = 80028CD8
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetMissionStages__15tMissionManagerssPP10tStageInfo(c, m);
        // The original byte values saved in S2/S3 are restored, so the override is visible only
        // during the three calls above.
        mem.WriteU8(c.S0 + 0x12B, (byte)(c.S2));
        // @pgxp: [+12B + S0] = S2_u8
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x12B, c.S2);
        mem.WriteU8(c.S0 + 0x12C, (byte)(c.S3));
        // @pgxp: [+12C + S0] = S3_u8
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x12C, c.S3);
        // Common exit: reloads the callee-saved registers and RA from the frame, then pops the
        // 0x28 bytes to restore the caller's SP.
        L_80028FB0: c.RA = mem.ReadU32(c.SP + 0x20);
        // @pgxp: RA = [$20 + SP]
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        // @pgxp: S3 = [$1C + SP]
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        // @pgxp: S2 = [$18 + SP]
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        // @pgxp: S1 = [$14 + SP]
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        // @pgxp: S0 = [$10 + SP]
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
        var restAddiu_0030 = c.SP; c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, restAddiu_0030);
    }
    
    /// <summary>
    /// Same hook dispatch as above, on slot 437. A registered delegate replaces the original;
    /// otherwise Front_InitCopCars__FR9tFEStream_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(437)]
    public static void Front_InitCopCars__FR9tFEStream(CpuContext c, IMemory m) {
        if (__HookSlots[437] is {} __HookDel) {
            __HookDel(c, m);
            return;
        }
        Front_InitCopCars__FR9tFEStream_Orig(c, m);
    }
}
