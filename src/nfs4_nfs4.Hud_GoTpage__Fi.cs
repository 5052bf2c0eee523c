/*
 * Fills small records in emulated memory using MIPS conventions: arguments arrive in A0–A3, extra
 * arguments sit on the stack at SP+16 and up, and RA is saved and restored around calls. Each
 * public method is a dispatcher that runs a delegate from __HookSlots if one is set, and otherwise
 * runs its _Orig body. Hud_GoTpage__Fi takes a 12-byte block from a cursor at 0x1f800004, links it
 * after the word the pointer at 0x1f800000 addresses, and passes it to SetDrawMode_nfs4.
 * Hud_BuildSprite2 reads two GP-relative globals and forwards them to Hud_BuildSprite, which fills
 * a 20-byte record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {

public static partial class nfs4_nfs4 {

    /// <summary>
    /// The slot number in the attribute matches the __HookSlots index read below. When a delegate
    /// is registered, it fully replaces Hud_GoTpage__Fi_Orig, which is then not called at all.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1486)]
    public static void Hud_GoTpage__Fi(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1486];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        Hud_GoTpage__Fi_Orig(c, m);
    }

    /// <summary>
    /// Operates only on the register file in c and on memory, so callers must set A0 before the
    /// call. Every CpuTracking-guarded line reports the same operation, with MIPS register numbers,
    /// to the Pgxp helpers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_GoTpage__Fi_Orig(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory) m;
        uint t6;
        uint t7;
        t7 = c.SP;
        c.SP = c.SP - 32;
        if (CpuTracking) {Addi(29, 29, -32, c.SP, t7);}
        // These three constants are T1 = 0x1f800004 (the free-block cursor), A1 = 0x00ffffff (low
        // 24-bit mask) and T0 = 0xff000000 (top-byte mask).
        c.T1 = 0x1f800000;
        if (CpuTracking) {Lui(9, c.T1);}
        t7 = c.T1;
        c.T1 = c.T1 | 4;
        if (CpuTracking) {Ori(9, 9, 4, c.T1, t7);}
        c.A1 = 0xff0000;
        if (CpuTracking) {Lui(5, c.A1);}
        t7 = c.A1;
        c.A1 = c.A1 | 0xffff;
        if (CpuTracking) {Ori(5, 5, 0xffff, c.A1, t7);}
        c.T0 = 0xff000000;
        if (CpuTracking) {Lui(8, c.T0);}
        mm.WriteU32(c.SP + 24, c.RA);
        if (CpuTracking) {Sw(31, c.SP + 24, c.RA);}
        // A2 is the block the cursor currently points at, and A3 is the pointer stored at
        // 0x1f800000; the word that A3 points at is the list entry the block is linked after.
        c.A2 = mm.ReadU32(c.T1);
        if (CpuTracking) {Lw(6, c.T1, c.A2);}
        c.A3 = 0x1f800000;
        if (CpuTracking) {Lui(7, c.A3);}
        c.A3 = mm.ReadU32(c.A3);
        if (CpuTracking) {Lw(7, c.A3, c.A3);}
        c.V1 = mm.ReadU32(c.A2);
        if (CpuTracking) {Lw(3, c.A2, c.V1);}
        c.V0 = mm.ReadU32(c.A3);
        if (CpuTracking) {Lw(2, c.A3, c.V0);}
        // The new block's first word keeps its own top byte and takes the low 24 bits of the
        // entry's word. In effect it inherits whatever that entry linked to next.
        t7 = c.V1;
        t6 = c.T0;
        c.V1 = t7 & t6;
        if (CpuTracking) {Bitwise(3, 3, 8, c.V1, t7, t6);}
        t7 = c.V0;
        t6 = c.A1;
        c.V0 = t7 & t6;
        if (CpuTracking) {Bitwise(2, 2, 5, c.V0, t7, t6);}
        t7 = c.V1;
        t6 = c.V0;
        c.V1 = t7 | t6;
        if (CpuTracking) {Bitwise(3, 3, 2, c.V1, t7, t6);}
        mm.WriteU32(c.A2, c.V1);
        if (CpuTracking) {Sw(3, c.A2, c.V1);}
        t6 = c.A2;
        // The cursor moves past the 12-byte block, so the next call gets fresh memory. The entry
        // word is re-read only after the block's word has been stored.
        c.V1 = c.A2 + 12;
        if (CpuTracking) {Addi(3, 6, 12, c.V1, t6);}
        c.V0 = mm.ReadU32(c.A3);
        if (CpuTracking) {Lw(2, c.A3, c.V0);}
        t6 = c.A2;
        t7 = c.A1;
        c.A1 = t6 & t7;
        if (CpuTracking) {Bitwise(5, 6, 5, c.A1, t6, t7);}
        mm.WriteU32(c.T1, c.V1);
        if (CpuTracking) {Sw(3, c.T1, c.V1);}
        // The entry's word keeps its top byte, but its low 24 bits now hold the block address
        // masked with 0x00ffffff. The list is therefore entry → new block → old successor.
        t7 = c.V0;
        t6 = c.T0;
        c.V0 = t7 & t6;
        if (CpuTracking) {Bitwise(2, 2, 8, c.V0, t7, t6);}
        t7 = c.V0;
        t6 = c.A1;
        c.V0 = t7 | t6;
        if (CpuTracking) {Bitwise(2, 2, 5, c.V0, t7, t6);}
        mm.WriteU32(c.A3, c.V0);
        if (CpuTracking) {Sw(2, c.A3, c.V0);}
        t7 = c.A0;
        // Computes A3 = ((A0 << 6) + 128 & 0x3ff) >> 6, which equals (A0 + 2) mod 16. For example,
        // A0 = 3 gives 192 + 128 = 320, and 320 >> 6 = 5. A0 = 14 gives 1024 & 0x3ff = 0, so the
        // result wraps to 0.
        c.A3 = c.A0 << 6;
        if (CpuTracking) {Sll(7, 4, 6, c.A3, t7);}
        t7 = c.A3;
        c.A3 = c.A3 + 128;
        if (CpuTracking) {Addi(7, 7, 128, c.A3, t7);}
        t7 = c.A3;
        c.A3 = c.A3 & 0x3ff;
        if (CpuTracking) {Andi(7, 7, 0x3ff, c.A3, t7);}
        // Arguments for SetDrawMode_nfs4 are the new block in A0, zero in A1 and A2, the computed
        // value in A3, and a fifth argument of zero at SP+16.
        c.A0 = c.A2;
        if (CpuTracking) {Move(4, 6, c.A0);}
        c.A1 = 0;
        if (CpuTracking) {Move(5, 0, c.A1);}
        c.A2 = c.A1;
        if (CpuTracking) {Move(6, 5, c.A2);}
        t7 = c.A3;
        c.A3 = c.A3 >> 6;
        if (CpuTracking) {Srl(7, 7, 6, c.A3, t7);}
        mm.WriteU32(c.SP + 16, 0);
        if (CpuTracking) {Sw(0, c.SP + 16, 0);}
        // RA is set to the return address a real jal would leave, and the saved RA is reloaded
        // afterwards because the callee may overwrite it.
        c.RA = 0x800d2b4c;
        if (CpuTracking) {Const(31, c.RA);}
        SetDrawMode_nfs4(c, m);
        c.RA = mm.ReadU32(c.SP + 24);
        if (CpuTracking) {Lw(31, c.SP + 24, c.RA);}
        t7 = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) {Addi(29, 29, 32, c.SP, t7);}
    }

    /// <summary>
    /// With slot 1487 empty, the _Orig body below is empty, so the call changes neither registers
    /// nor memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1487)]
    public static void func_800D2B5C(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1487];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        func_800D2B5C_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800D2B5C_Orig(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Like the one above, this has no effect unless slot 1488 holds a delegate.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1488)]
    public static void func_800D2B64(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1488];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        func_800D2B64_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800D2B64_Orig(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Dispatcher for slot 1489. Hud_BuildSprite2 calls through here, so a hook installed in this
    /// slot also changes its result.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1489)]
    public static void Hud_BuildSprite__FP4SPRTiiiUli(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1489];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        Hud_BuildSprite__FP4SPRTiiiUli_Orig(c, m);
    }

    /// <summary>
    /// A0 is the 20-byte record, A1 is a table index, and A2 and A3 are two 16-bit values. The
    /// fifth argument (at caller SP+16) is a colour-like word, and the sixth (at caller SP+20) is
    /// passed to SetSemiTrans. S0–S4 and RA are saved at SP+16..36 and restored at the end, as
    /// callee-saved registers require.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_BuildSprite__FP4SPRTiiiUli_Orig(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory) m;
        uint t7;
        uint t8;
        t8 = c.SP;
        c.SP = c.SP - 40;
        if (CpuTracking) {Addi(29, 29, -40, c.SP, t8);}
        mm.WriteU32(c.SP + 28, c.S3);
        if (CpuTracking) {Sw(19, c.SP + 28, c.S3);}
        c.S3 = c.A0;
        if (CpuTracking) {Move(19, 4, c.S3);}
        mm.WriteU32(c.SP + 32, c.S4);
        if (CpuTracking) {Sw(20, c.SP + 32, c.S4);}
        c.S4 = c.A2;
        if (CpuTracking) {Move(20, 6, c.S4);}
        mm.WriteU32(c.SP + 24, c.S2);
        if (CpuTracking) {Sw(18, c.SP + 24, c.S2);}
        c.S2 = c.A3;
        if (CpuTracking) {Move(18, 7, c.S2);}
        mm.WriteU32(c.SP + 16, c.S0);
        if (CpuTracking) {Sw(16, c.SP + 16, c.S0);}
        // S0 = A1 * 5 * 4 = A1 * 20, which is the byte offset of entry A1 in a table of 20-byte
        // entries.
        t8 = c.A1;
        c.S0 = c.A1 << 2;
        if (CpuTracking) {Sll(16, 5, 2, c.S0, t8);}
        t8 = c.S0;
        t7 = c.A1;
        c.S0 = t8 + t7;
        if (CpuTracking) {Add(16, 16, 5, c.S0, t8, t7);}
        t8 = c.S0;
        c.S0 = c.S0 << 2;
        if (CpuTracking) {Sll(16, 16, 2, c.S0, t8);}
        // The table base is 0x80110000 + 8028 = 0x80111F5C. For example, index 3 gives 0x80111F5C
        // + 60 = 0x80111F98.
        c.V0 = 0x80110000;
        if (CpuTracking) {Lui(2, c.V0);}
        t7 = c.V0;
        c.V0 = c.V0 + 8028;
        if (CpuTracking) {Addi(2, 2, 8028, c.V0, t7);}
        // After the 40-byte frame, the caller's SP+16 and SP+20 are at SP+56 and SP+60. A1 is
        // loaded here so SetSemiTrans receives the sixth argument, while A0 still holds the record
        // pointer.
        c.A1 = mm.ReadU32(c.SP + 60);
        if (CpuTracking) {Lw(5, c.SP + 60, c.A1);}
        mm.WriteU32(c.SP + 20, c.S1);
        if (CpuTracking) {Sw(17, c.SP + 20, c.S1);}
        c.S1 = mm.ReadU32(c.SP + 56);
        if (CpuTracking) {Lw(17, c.SP + 56, c.S1);}
        mm.WriteU32(c.SP + 36, c.RA);
        if (CpuTracking) {Sw(31, c.SP + 36, c.RA);}
        t8 = c.S0;
        t7 = c.V0;
        c.S0 = t8 + t7;
        if (CpuTracking) {Add(16, 16, 2, c.S0, t8, t7);}
        c.RA = 0x800d2bb8;
        if (CpuTracking) {Const(31, c.RA);}
        SetSemiTrans(c, m);
        // The byte at +3 is set to 4, which matches the four words written next at +4, +8, +12 and
        // +16.
        c.V0 = 4;
        if (CpuTracking) {Const(2, c.V0);}
        mm.WriteU8(c.S3 + 3, (byte) c.V0);
        if (CpuTracking) {InvalidateMem(c.S3 + 3, c.V0);}
        // Word +4 is the fifth argument with 0x66 forced into its top byte. Word +8 packs A3 into
        // the upper half and A2 into the lower half, so A2 = 0x10 and A3 = 0x20 give 0x00200010.
        c.V0 = 0x66000000;
        if (CpuTracking) {Lui(2, c.V0);}
        t8 = c.S1;
        t7 = c.V0;
        c.S1 = t8 | t7;
        if (CpuTracking) {Bitwise(17, 17, 2, c.S1, t8, t7);}
        t8 = c.S2;
        c.S2 = c.S2 << 16;
        if (CpuTracking) {Sll(18, 18, 16, c.S2, t8);}
        t8 = c.S2;
        t7 = c.S4;
        c.S2 = t8 | t7;
        if (CpuTracking) {Bitwise(18, 18, 20, c.S2, t8, t7);}
        mm.WriteU32(c.S3 + 4, c.S1);
        if (CpuTracking) {Sw(17, c.S3 + 4, c.S1);}
        mm.WriteU32(c.S3 + 8, c.S2);
        if (CpuTracking) {Sw(18, c.S3 + 8, c.S2);}
        // Word +12 is copied unchanged from the table entry's first word.
        c.V0 = mm.ReadU32(c.S0);
        if (CpuTracking) {Lw(2, c.S0, c.V0);}
        mm.WriteU32(c.S3 + 12, c.V0);
        if (CpuTracking) {Sw(2, c.S3 + 12, c.V0);}
        // Both halfwords are sign-extended. Word +16 is built as (halfword at entry+18 << 16) |
        // halfword at entry+16.
        c.V0 = (uint)(short) mm.ReadU16(c.S0 + 18);
        if (CpuTracking) {Lh(2, c.S0 + 18, c.V0);}
        c.V1 = (uint)(short) mm.ReadU16(c.S0 + 16);
        if (CpuTracking) {Lh(3, c.S0 + 16, c.V1);}
        t8 = c.V0;
        c.V0 = c.V0 << 16;
        if (CpuTracking) {Sll(2, 2, 16, c.V0, t8);}
        t8 = c.V0;
        t7 = c.V1;
        c.V0 = t8 | t7;
        if (CpuTracking) {Bitwise(2, 2, 3, c.V0, t8, t7);}
        mm.WriteU32(c.S3 + 16, c.V0);
        if (CpuTracking) {Sw(2, c.S3 + 16, c.V0);}
        c.RA = mm.ReadU32(c.SP + 36);
        if (CpuTracking) {Lw(31, c.SP + 36, c.RA);}
        c.S4 = mm.ReadU32(c.SP + 32);
        if (CpuTracking) {Lw(20, c.SP + 32, c.S4);}
        c.S3 = mm.ReadU32(c.SP + 28);
        if (CpuTracking) {Lw(19, c.SP + 28, c.S3);}
        c.S2 = mm.ReadU32(c.SP + 24);
        if (CpuTracking) {Lw(18, c.SP + 24, c.S2);}
        c.S1 = mm.ReadU32(c.SP + 20);
        if (CpuTracking) {Lw(17, c.SP + 20, c.S1);}
        c.S0 = mm.ReadU32(c.SP + 16);
        if (CpuTracking) {Lw(16, c.SP + 16, c.S0);}
        t8 = c.SP;
        c.SP = c.SP + 40;
        if (CpuTracking) {Addi(29, 29, 40, c.SP, t8);}
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1490)]
    public static void Hud_BuildSprite2__FP4SPRTiii(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1490];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        Hud_BuildSprite2__FP4SPRTiii_Orig(c, m);
    }

    /// <summary>
    /// Takes A0–A3 unchanged from its caller and fills in the two stack arguments Hud_BuildSprite
    /// needs from globals.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_BuildSprite2__FP4SPRTiii_Orig(CpuContext c, IMemory m) {
        PSMemory mm = (PSMemory) m;
        uint t8;
        // The word at GP+0x18e0 becomes the fifth argument, and the zero-extended byte at
        // GP+0x18dc becomes the sixth argument, the one passed on to SetSemiTrans.
        c.V0 = mm.ReadU32(c.GP + 0x18e0);
        if (CpuTracking) {Lw(2, c.GP + 0x18e0, c.V0);}
        c.V1 = mm.ReadU8(c.GP + 0x18dc);
        // A byte load is reported by invalidating V1's tracking instead of recording a load.
        if (CpuTracking) {Invalidate(3);}
        t8 = c.SP;
        c.SP = c.SP - 32;
        if (CpuTracking) {Addi(29, 29, -32, c.SP, t8);}
        mm.WriteU32(c.SP + 24, c.RA);
        if (CpuTracking) {Sw(31, c.SP + 24, c.RA);}
        // These stores go to SP+16 and SP+20 of this 32-byte frame, which Hud_BuildSprite reads as
        // SP+56 and SP+60 after pushing its own 40-byte frame.
        mm.WriteU32(c.SP + 16, c.V0);
        if (CpuTracking) {Sw(2, c.SP + 16, c.V0);}
        mm.WriteU32(c.SP + 20, c.V1);
        if (CpuTracking) {Sw(3, c.SP + 20, c.V1);}
        c.RA = 0x800d2c34;
        if (CpuTracking) {Const(31, c.RA);}
        Hud_BuildSprite__FP4SPRTiiiUli(c, m);
        c.RA = mm.ReadU32(c.SP + 24);
        if (CpuTracking) {Lw(31, c.SP + 24, c.RA);}
        t8 = c.SP;
        c.SP = c.SP + 32;
        if (CpuTracking) {Addi(29, 29, 32, c.SP, t8);}
    }

    /// <summary>
    /// Dispatcher for slot 1491. When no delegate is set, it runs Hud_FBuildSprite__FiiiUli_Orig
    /// with the same context and memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1491)]
    public static void Hud_FBuildSprite__FiiiUli(CpuContext c, IMemory m) {
        System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookSlot = __HookSlots[1491];
        if (hookSlot != null) {
            hookSlot(c, m);
            return;
        }
        Hud_FBuildSprite__FiiiUli_Orig(c, m);
    }
}

}
