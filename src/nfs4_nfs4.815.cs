/*
 * Picks one 264-byte record out of a buffer and copies it into a fixed memory block, or fills that
 * block through TrackSpec_SetDefault when the record is unavailable, then derives two word fields
 * from the copied record. Each method works on an emulated CPU context, whose registers carry
 * arguments and results, and a memory object addressed by 32-bit values. Each public method runs
 * its __HookSlots entry in place of the _Orig body when that entry is set. TrackSpec_Load chooses
 * a value from a 2-by-2 table and passes it to TrackSpec_Read, which formats a name with sprintf,
 * gets a buffer from func_800E63D4, reads a header and a record through read__FPPcPvi, and runs
 * TrackSpec_SetUp on success. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored to the Pgxp tracker with its register numbers.
 */
namespace Recompiled;

using global::RecompOne.Runtime;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Modding;
using global::RecompOne.Runtime.Pgxp;
using static global::RecompOne.Runtime.Pgxp.PgxpCpu;
using global::System.Runtime.CompilerServices;

public static partial class nfs4_nfs4 {


    /// <summary>
    /// A non-null __HookSlots[1650] replaces the body entirely. Otherwise TrackSpec_SetUp__Fv_Orig
    /// runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1650)]
    public static void TrackSpec_SetUp__Fv(CpuContext c, IMemory m) { var h = __HookSlots[1650]; if (h != null) { h(c, m); return; }
        TrackSpec_SetUp__Fv_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrackSpec_SetUp__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The upper-half constants plus signed 16-bit offsets place the record base at 0x8012456C
        // in V0 and the destination base at 0x801144A4 in V1.
        c.V1 = 0x8011_0000;
        if (Pgxp.CpuTracking) { Lui(3, c.V1); }
        c.V0 = 0x8012_0000;
        if (Pgxp.CpuTracking) { Lui(2, c.V0); }
        uint _pgxp_t5 = c.V0;
        c.V0 = unchecked(c.V0 + 0x456C);
        if (Pgxp.CpuTracking) { Addi(2, 2, unchecked((short)0x456C), c.V0, _pgxp_t5); }
        // This is a signed halfword load, so the value is sign-extended. For example, 0xFFFE
        // becomes 0xFFFFFFFE (-2) before it is stored as a full word.
        c.A0 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V0 + 0x8)));
        if (Pgxp.CpuTracking) { Lh(4, unchecked(c.V0 + 0x8), c.A0); }
        uint _pgxp_addr2 = unchecked(c.V0 + 0x2);
        c.V0 = unchecked((uint)(short)mem.ReadU16(_pgxp_addr2));
        if (Pgxp.CpuTracking) { Lh(2, _pgxp_addr2, c.V0); }
        uint _pgxp_t6 = c.V1;
        c.V1 = unchecked(c.V1 + 0x44A4);
        if (Pgxp.CpuTracking) { Addi(3, 3, unchecked((short)0x44A4), c.V1, _pgxp_t6); }
        // The halfword from record+8 goes to destination+0x54 and the one from record+2 goes to
        // destination+0x48. TrackSpec_Read calls this right after copying a new record into the
        // record base.
        mem.WriteU32(unchecked(c.V1 + 0x54), c.A0);
        if (Pgxp.CpuTracking) { Sw(4, unchecked(c.V1 + 0x54), c.A0); }
        mem.WriteU32(unchecked(c.V1 + 0x48), c.V0);
        if (Pgxp.CpuTracking) { Sw(2, unchecked(c.V1 + 0x48), c.V0); }
        return;
    }


    /// <summary>
    /// A non-null __HookSlots[1651] replaces the copy loop below. Otherwise read__FPPcPvi_Orig
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1651)]
    public static void read__FPPcPvi(CpuContext c, IMemory m) { var h = __HookSlots[1651]; if (h != null) { h(c, m); return; }
        read__FPPcPvi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void read__FPPcPvi_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // A0 points at a word holding the source cursor, A1 is the destination and A2 is the byte
        // count. The cursor is loaded once, advanced locally in A3 and written back at the end.
        c.A3 = mem.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { Lw(7, c.A0, c.A3); }
        c.V1 = 0;
        if (Pgxp.CpuTracking) { Move(3, 0, c.V1); }
        // The test is signed, so a zero or negative count copies nothing. The unchanged cursor is
        // still written back.
        if ((int)c.A2 > 0) {
            while (true) {
                // Interrupts are polled once per copied byte, so long copies still give pending
                // interrupts a chance to run.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.A3);
                // For a byte load the tracked value of V0 is invalidated rather than recorded as a
                // load.
                if (Pgxp.CpuTracking) { Invalidate(2); }
                uint _pgxp_t7 = c.A3;
                c.A3 = unchecked(c.A3 + 1);
                if (Pgxp.CpuTracking) { Addi(7, 7, unchecked((short)1), c.A3, _pgxp_t7); }
                uint _pgxp_t8 = c.V1;
                c.V1 = unchecked(c.V1 + 1);
                if (Pgxp.CpuTracking) { Addi(3, 3, unchecked((short)1), c.V1, _pgxp_t8); }
                mem.WriteU8(c.A1, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { InvalidateMem(c.A1, c.V0); }
                uint t7 = c.V1;
                uint t8 = c.A2;
                // The loop exits once the counter reaches the count. For example, A2=3 copies the
                // bytes at cursor, cursor+1 and cursor+2 and leaves A3 three past the start.
                c.V0 = (uint)((int)t7 < (int)t8 ? 1 : 0);
                if (Pgxp.CpuTracking) { Slt(2, 3, 6, c.V0, t7, t8); }
                if (c.V0 == 0) {
                    break;
                }
                // A1 advances only when another byte follows. The extra increment after the loop
                // leaves A1 one past the last byte written.
                uint __old = (uint)c.A1;
                uint __new = unchecked(c.A1 + 1);
                if (Pgxp.CpuTracking) { Addi(5, 5, unchecked((short)1), __new, __old); }
                c.A1 = __new;
            }
            uint _pgxp_t9 = c.A1;
            c.A1 = unchecked(c.A1 + 1);
            if (Pgxp.CpuTracking) { Addi(5, 5, unchecked((short)1), c.A1, _pgxp_t9); }
        }
        // Writing the advanced cursor back lets consecutive calls on the same cursor read a buffer
        // in sequence, as TrackSpec_Read does with its header read and then its record read.
        mem.WriteU32(c.A0, c.A3);
        if (Pgxp.CpuTracking) { Sw(7, c.A0, c.A3); }
        return;
    }


    /// <summary>
    /// A non-null __HookSlots[1652] replaces the whole load sequence. Otherwise
    /// TrackSpec_Read__Fi_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1652)]
    public static void TrackSpec_Read__Fi(CpuContext c, IMemory m) { var h = __HookSlots[1652]; if (h != null) { h(c, m); return; }
        TrackSpec_Read__Fi_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrackSpec_Read__Fi_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _pgxp_t10 = c.SP;
        // The 0x78-byte frame is laid out as follows: SP+0x10 holds the formatted name,
        // SP+0x50..0x57 the 8-byte header, SP+0x58 the buffer cursor, and SP+0x60..0x70 the saved
        // S0–S3 and RA.
        c.SP = unchecked(c.SP - 0x78);
        if (Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)-0x78), c.SP, _pgxp_t10); }
        mem.WriteU32(unchecked(c.SP + 0x68), c.S2);
        if (Pgxp.CpuTracking) { Sw(18, unchecked(c.SP + 0x68), c.S2); }
        // S2 keeps the incoming A0 value, used below as the record index, across every call in
        // this method.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { Move(18, 4, c.S2); }
        uint _pgxp_t11 = c.SP;
        c.A0 = unchecked(c.SP + 0x10);
        if (Pgxp.CpuTracking) { Addi(4, 29, unchecked((short)0x10), c.A0, _pgxp_t11); }
        c.V0 = 0x8011_0000;
        if (Pgxp.CpuTracking) { Lui(2, c.V0); }
        // sprintf receives buffer SP+0x10, the format at 0x80057268, and as A2/A3 the two words
        // loaded from 0x80117738 and 0x801144E0.
        c.A2 = mem.ReadU32(unchecked(c.V0 + 0x7738));
        if (Pgxp.CpuTracking) { Lw(6, unchecked(c.V0 + 0x7738), c.A2); }
        c.V0 = 0x8011_0000;
        if (Pgxp.CpuTracking) { Lui(2, c.V0); }
        c.A1 = 0x8005_0000;
        if (Pgxp.CpuTracking) { Lui(5, c.A1); }
        c.A3 = mem.ReadU32(unchecked(c.V0 + 0x44E0));
        if (Pgxp.CpuTracking) { Lw(7, unchecked(c.V0 + 0x44E0), c.A3); }
        uint _pgxp_t12 = c.A1;
        c.A1 = unchecked(c.A1 + 0x7268);
        if (Pgxp.CpuTracking) { Addi(5, 5, unchecked((short)0x7268), c.A1, _pgxp_t12); }
        mem.WriteU32(unchecked(c.SP + 0x70), c.RA);
        if (Pgxp.CpuTracking) { Sw(31, unchecked(c.SP + 0x70), c.RA); }
        mem.WriteU32(unchecked(c.SP + 0x6C), c.S3);
        if (Pgxp.CpuTracking) { Sw(19, unchecked(c.SP + 0x6C), c.S3); }
        mem.WriteU32(unchecked(c.SP + 0x64), c.S1);
        if (Pgxp.CpuTracking) { Sw(17, unchecked(c.SP + 0x64), c.S1); }
        mem.WriteU32(unchecked(c.SP + 0x60), c.S0);
        if (Pgxp.CpuTracking) { Sw(16, unchecked(c.SP + 0x60), c.S0); }
        c.RA = 0x800E_2418;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        sprintf(c, m);
        uint _pgxp_t13 = c.SP;
        c.A0 = unchecked(c.SP + 0x10);
        if (Pgxp.CpuTracking) { Addi(4, 29, unchecked((short)0x10), c.A0, _pgxp_t13); }
        c.A1 = 0;
        if (Pgxp.CpuTracking) { Move(5, 0, c.A1); }
        c.RA = 0x800E_2424;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        // func_800E63D4 is called with the formatted name and 0. Its result is kept in S0, in S3
        // and at SP+0x58, where that stack copy serves as the read cursor.
        func_800E63D4(c, m);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { Move(16, 2, c.S0); }
        c.S3 = c.S0;
        if (Pgxp.CpuTracking) { Move(19, 16, c.S3); }
        mem.WriteU32(unchecked(c.SP + 0x58), c.V0);
        if (Pgxp.CpuTracking) { Sw(2, unchecked(c.SP + 0x58), c.V0); }
        // A zero result skips everything else: no record is copied, neither SetUp nor SetDefault
        // runs, and purgememadr is not called.
        if (c.S0 != 0) {
            uint _pgxp_t14 = c.SP;
            c.S1 = unchecked(c.SP + 0x58);
            if (Pgxp.CpuTracking) { Addi(17, 29, unchecked((short)0x58), c.S1, _pgxp_t14); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
            uint _pgxp_t15 = c.SP;
            c.A1 = unchecked(c.SP + 0x50);
            if (Pgxp.CpuTracking) { Addi(5, 29, unchecked((short)0x50), c.A1, _pgxp_t15); }
            // The index is stored at both GP+0x1638 and GP+0x1634 before any data is read.
            mem.WriteU32(unchecked(c.GP + 0x1638), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, unchecked(c.GP + 0x1638), c.S2); }
            mem.WriteU32(unchecked(c.GP + 0x1634), c.S2);
            if (Pgxp.CpuTracking) { Sw(18, unchecked(c.GP + 0x1634), c.S2); }
            // The first read copies 8 bytes into SP+0x50 and moves the cursor at SP+0x58 past
            // them. The word at SP+0x54 is then compared to the index.
            c.A2 = 8;
            if (Pgxp.CpuTracking) { Const(6, c.A2); }
            c.RA = 0x800E_2450;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            read__FPPcPvi(c, m);
            c.V1 = mem.ReadU32(unchecked(c.SP + 0x54));
            if (Pgxp.CpuTracking) { Lw(3, unchecked(c.SP + 0x54), c.V1); }
            uint t15 = c.S2;
            uint t16 = c.V1;
            // The comparison is signed. The record is used only when index < the header word at
            // SP+0x54; otherwise TrackSpec_SetDefault fills the record base instead.
            c.V0 = (uint)((int)t15 < (int)t16 ? 1 : 0);
            if (Pgxp.CpuTracking) { Slt(2, 18, 3, c.V0, t15, t16); }
            c.A1 = 0x8012_0000;
            if (Pgxp.CpuTracking) { Lui(5, c.A1); }
            if (c.V0 != 0) {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { Move(4, 17, c.A0); }
                uint _pgxp_t17 = c.A1;
                c.A1 = unchecked(c.A1 + 0x456C);
                if (Pgxp.CpuTracking) { Addi(5, 5, unchecked((short)0x456C), c.A1, _pgxp_t17); }
                c.A2 = 0x108;
                if (Pgxp.CpuTracking) { Const(6, c.A2); }
                uint _pgxp_t18 = c.V1;
                c.V0 = unchecked(c.V1 + 1);
                if (Pgxp.CpuTracking) { Addi(2, 3, unchecked((short)1), c.V0, _pgxp_t18); }
                // The header word plus one is stored at GP+0x163C, so a header value of 5 stores
                // 6.
                mem.WriteU32(unchecked(c.GP + 0x163C), c.V0);
                if (Pgxp.CpuTracking) { Sw(2, unchecked(c.GP + 0x163C), c.V0); }
                uint t17 = c.S2;
                // The shift-add computes index*0x108: (i<<5)+i gives 33i, then <<3 gives 264i. For
                // i=2 that is 528, so the cursor moves from buffer+8 to buffer+536.
                c.V0 = unchecked(c.S2 << 5);
                if (Pgxp.CpuTracking) { Sll(2, 18, 5, c.V0, t17); }
                uint _pgxp_t19 = c.V0;
                uint t18 = c.S2;
                c.V0 = unchecked(_pgxp_t19 + t18);
                if (Pgxp.CpuTracking) { Add(2, 2, 18, c.V0, _pgxp_t19, t18); }
                c.V1 = mem.ReadU32(unchecked(c.SP + 0x58));
                if (Pgxp.CpuTracking) { Lw(3, unchecked(c.SP + 0x58), c.V1); }
                uint t19 = c.V0;
                c.V0 = unchecked(c.V0 << 3);
                if (Pgxp.CpuTracking) { Sll(2, 2, 3, c.V0, t19); }
                uint t20 = c.V1;
                uint t21 = c.V0;
                c.V1 = unchecked(t20 + t21);
                if (Pgxp.CpuTracking) { Add(3, 3, 2, c.V1, t20, t21); }
                mem.WriteU32(unchecked(c.SP + 0x58), c.V1);
                if (Pgxp.CpuTracking) { Sw(3, unchecked(c.SP + 0x58), c.V1); }
                c.RA = 0x800E_24A8;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                // This copies one 0x108-byte record into the base at 0x8012456C, which
                // TrackSpec_SetUp then reads from.
                read__FPPcPvi(c, m);
                c.RA = 0x800E_24B0;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                TrackSpec_SetUp__Fv(c, m);
                // S3 and S0 both hold the original buffer address. In either branch, purgememadr
                // therefore receives the unadvanced pointer rather than the cursor.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { Move(4, 19, c.A0); }
            } else {
                c.A0 = 0x8012_0000;
                if (Pgxp.CpuTracking) { Lui(4, c.A0); }
                uint _pgxp_t16 = c.A0;
                c.A0 = unchecked(c.A0 + 0x456C);
                if (Pgxp.CpuTracking) { Addi(4, 4, unchecked((short)0x456C), c.A0, _pgxp_t16); }
                c.RA = 0x800E_2470;
                if (Pgxp.CpuTracking) { Const(31, c.RA); }
                TrackSpec_SetDefault__FP10CTrackSpec(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { Move(4, 16, c.A0); }
            }
            c.RA = 0x800E_24BC;
            if (Pgxp.CpuTracking) { Const(31, c.RA); }
            purgememadr(c, m);
        }
        c.RA = mem.ReadU32(unchecked(c.SP + 0x70));
        if (Pgxp.CpuTracking) { Lw(31, unchecked(c.SP + 0x70), c.RA); }
        c.S3 = mem.ReadU32(unchecked(c.SP + 0x6C));
        if (Pgxp.CpuTracking) { Lw(19, unchecked(c.SP + 0x6C), c.S3); }
        c.S2 = mem.ReadU32(unchecked(c.SP + 0x68));
        if (Pgxp.CpuTracking) { Lw(18, unchecked(c.SP + 0x68), c.S2); }
        c.S1 = mem.ReadU32(unchecked(c.SP + 0x64));
        if (Pgxp.CpuTracking) { Lw(17, unchecked(c.SP + 0x64), c.S1); }
        c.S0 = mem.ReadU32(unchecked(c.SP + 0x60));
        if (Pgxp.CpuTracking) { Lw(16, unchecked(c.SP + 0x60), c.S0); }
        uint _pgxp_t20 = c.SP;
        c.SP = unchecked(c.SP + 0x78);
        if (Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)0x78), c.SP, _pgxp_t20); }
        return;
    }


    /// <summary>
    /// A non-null __HookSlots[1653] replaces the table lookup. Otherwise TrackSpec_Load__Fii_Orig
    /// runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1653)]
    public static void TrackSpec_Load__Fii(CpuContext c, IMemory m) { var h = __HookSlots[1653]; if (h != null) { h(c, m); return; }
        TrackSpec_Load__Fii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void TrackSpec_Load__Fii_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _pgxp_t21 = c.SP;
        c.SP = unchecked(c.SP - 0x28);
        if (Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)-0x28), c.SP, _pgxp_t21); }
        c.V0 = 0x8005_0000;
        if (Pgxp.CpuTracking) { Lui(2, c.V0); }
        // The byte offset is A0*8 + A1*4, which indexes a 2x2 table of words as [A0][A1]. For
        // example, A0=1 and A1=0 give offset 8, the third word.
        uint t22 = c.A1;
        c.A1 = unchecked(c.A1 << 2);
        if (Pgxp.CpuTracking) { Sll(5, 5, 2, c.A1, t22); }
        uint t23 = c.A0;
        c.A0 = unchecked(c.A0 << 3);
        if (Pgxp.CpuTracking) { Sll(4, 4, 3, c.A0, t23); }
        uint t24 = c.A1;
        uint t25 = c.A0;
        c.A1 = unchecked(t24 + t25);
        if (Pgxp.CpuTracking) { Add(5, 5, 4, c.A1, t24, t25); }
        mem.WriteU32(unchecked(c.SP + 0x20), c.RA);
        if (Pgxp.CpuTracking) { Sw(31, unchecked(c.SP + 0x20), c.RA); }
        uint _pgxp_t22 = c.V0;
        // The four words at 0x80057278 are copied to SP+0x10..0x1C and indexed there. Only pairs
        // with A0*2+A1 in 0..3 land inside the copy.
        c.T0 = unchecked(c.V0 + 0x7278);
        if (Pgxp.CpuTracking) { Addi(8, 2, unchecked((short)0x7278), c.T0, _pgxp_t22); }
        c.V1 = mem.ReadU32(c.T0);
        if (Pgxp.CpuTracking) { Lw(3, c.T0, c.V1); }
        c.A2 = mem.ReadU32(unchecked(c.T0 + 0x4));
        if (Pgxp.CpuTracking) { Lw(6, unchecked(c.T0 + 0x4), c.A2); }
        c.A3 = mem.ReadU32(unchecked(c.T0 + 0x8));
        if (Pgxp.CpuTracking) { Lw(7, unchecked(c.T0 + 0x8), c.A3); }
        mem.WriteU32(unchecked(c.SP + 0x10), c.V1);
        if (Pgxp.CpuTracking) { Sw(3, unchecked(c.SP + 0x10), c.V1); }
        mem.WriteU32(unchecked(c.SP + 0x14), c.A2);
        if (Pgxp.CpuTracking) { Sw(6, unchecked(c.SP + 0x14), c.A2); }
        mem.WriteU32(unchecked(c.SP + 0x18), c.A3);
        if (Pgxp.CpuTracking) { Sw(7, unchecked(c.SP + 0x18), c.A3); }
        c.V1 = mem.ReadU32(unchecked(c.T0 + 0xC));
        if (Pgxp.CpuTracking) { Lw(3, unchecked(c.T0 + 0xC), c.V1); }
        mem.WriteU32(unchecked(c.SP + 0x1C), c.V1);
        if (Pgxp.CpuTracking) { Sw(3, unchecked(c.SP + 0x1C), c.V1); }
        uint t26 = c.SP;
        uint t27 = c.A1;
        c.V0 = unchecked(t26 + t27);
        if (Pgxp.CpuTracking) { Add(2, 29, 5, c.V0, t26, t27); }
        // The selected word becomes the single A0 argument to TrackSpec_Read, which uses it as its
        // record index.
        c.A0 = mem.ReadU32(unchecked(c.V0 + 0x10));
        if (Pgxp.CpuTracking) { Lw(4, unchecked(c.V0 + 0x10), c.A0); }
        c.RA = 0x800E_2528;
        if (Pgxp.CpuTracking) { Const(31, c.RA); }
        TrackSpec_Read__Fi(c, m);
        c.RA = mem.ReadU32(unchecked(c.SP + 0x20));
        if (Pgxp.CpuTracking) { Lw(31, unchecked(c.SP + 0x20), c.RA); }
        uint _pgxp_t23 = c.SP;
        c.SP = unchecked(c.SP + 0x28);
        if (Pgxp.CpuTracking) { Addi(29, 29, unchecked((short)0x28), c.SP, _pgxp_t23); }
        return;
    }


    /// <summary>
    /// A non-null __HookSlots[1654] replaces the store below. Otherwise func_800E2538_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1654)]
    public static void func_800E2538(CpuContext c, IMemory m) { var h = __HookSlots[1654]; if (h != null) { h(c, m); return; }
        func_800E2538_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800E2538_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Stores A0 in the word at GP+0x1640 and touches no other register or memory.
        mem.WriteU32(unchecked(c.GP + 0x1640), c.A0);
        if (Pgxp.CpuTracking) { Sw(4, unchecked(c.GP + 0x1640), c.A0); }
        return;
    }


    /// <summary>
    /// A non-null __HookSlots[1655] overrides TrsProj_ResetTransPrecision__Fv. Without a hook,
    /// TrsProj_ResetTransPrecision__Fv_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1655)]
    public static void TrsProj_ResetTransPrecision__Fv(CpuContext c, IMemory m) { var h = __HookSlots[1655]; if (h != null) { h(c, m); return; }
        TrsProj_ResetTransPrecision__Fv_Orig(c, m);
    }

}
