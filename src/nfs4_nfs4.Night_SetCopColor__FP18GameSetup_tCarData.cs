/*
 * Picks the two cop-light color words for a car and stores them in the globals at GP+5360 and
 * GP+5364. It works on emulated registers and guest memory. The public entry calls a hook
 * registered in slot 1561 in place of the body when one is present, and otherwise runs the _Orig
 * body. The body maps a byte selected by the car data's first word, together with the word at
 * offset 160, to a 2-byte entry in a table at 0x80122008. The two bytes of that entry each choose
 * one of the color words held at GP+5260 and GP+5264.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// A hook in __HookSlots[1561] fully replaces the body, and the _Orig method then does not run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1561)]
    public static void Night_SetCopColor__FP18GameSetup_tCarData(CpuContext c, IMemory m) {
        var hook = __HookSlots[1561];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        Night_SetCopColor__FP18GameSetup_tCarData_Orig(c, m);
    }

    /// <summary>
    /// Expects A0 to point at the car data and uses a 16-byte frame as a small local array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Night_SetCopColor__FP18GameSetup_tCarData_Orig(CpuContext c, IMemory m) {
        PSMemory b = (PSMemory) m;
        { uint __old = c.SP; c.SP = c.SP - 16; if (CpuTracking) Addi(29, 29, -16, c.SP, __old); }
        // 0x80140000 - 4926 is the byte table at 0x8013ECC2. It is indexed by the car data's first
        // word.
        c.V1 = 0x80140000; if (CpuTracking) Lui(3, c.V1);
        { uint __val = c.V1, __val2 = c.V1 - 4926; c.V1 = __val2; if (CpuTracking) Addi(3, 3, -4926, __val2, __val); }
        c.V0 = b.ReadU32(c.A0); if (CpuTracking) Lw(2, c.A0, c.V0);
        c.A1 = b.ReadU32(c.A0 + 160); if (CpuTracking) Lw(5, c.A0 + 160, c.A1);
        { uint __val = c.V0, __val2 = c.V1, __r = __val + __val2; c.V0 = __r; if (CpuTracking) Add(2, 2, 3, __r, __val, __val2); }
        c.A0 = b.ReadU8(c.V0); if (CpuTracking) Invalidate(4);
        // The two candidate color words are copied to SP+8/SP+12 and then to SP+0/SP+4. This gives
        // a word array that a byte index times 4 can address.
        c.V0 = b.ReadU32(c.GP + 5260); if (CpuTracking) Lw(2, c.GP + 5260, c.V0);
        c.V1 = b.ReadU32(c.GP + 5264); if (CpuTracking) Lw(3, c.GP + 5264, c.V1);
        b.WriteU32(c.SP + 8, c.V0); if (CpuTracking) Sw(2, c.SP + 8, c.V0);
        c.V0 = 0x80120000; if (CpuTracking) Lui(2, c.V0);
        { uint __val = c.V0, __val2 = c.V0 + 8200; c.V0 = __val2; if (CpuTracking) Addi(2, 2, 8200, __val2, __val); }
        b.WriteU32(c.SP + 12, c.V1); if (CpuTracking) Sw(3, c.SP + 12, c.V1);
        { uint __val = c.A0, __r = c.A0 << 2; c.V1 = __r; if (CpuTracking) Sll(3, 4, 2, __r, __val); }
        { uint __val = c.V1, __val2 = c.A0, __r = __val + __val2; c.V1 = __r; if (CpuTracking) Add(3, 3, 4, __r, __val, __val2); }
        { uint __val = c.V1, __val2 = c.A1, __r = __val + __val2; c.V1 = __r; if (CpuTracking) Add(3, 3, 5, __r, __val, __val2); }
        { uint __val = c.V1, __r = c.V1 << 1; c.V1 = __r; if (CpuTracking) Sll(3, 3, 1, __r, __val); }
        { uint __val = c.V1, __val2 = c.V0, __r = __val + __val2; c.V1 = __r; if (CpuTracking) Add(3, 3, 2, __r, __val, __val2); }
        // The entry address is 0x80122008 + (tableByte*5 + [car+160])*2, so each row holds five
        // 2-byte entries. For example, byte 3 with value 2 gives offset 34.
        c.A2 = b.ReadU32(c.SP + 8); if (CpuTracking) Lw(6, c.SP + 8, c.A2);
        c.A3 = b.ReadU32(c.SP + 12); if (CpuTracking) Lw(7, c.SP + 12, c.A3);
        b.WriteU32(c.SP, c.A2); if (CpuTracking) Sw(6, c.SP, c.A2);
        b.WriteU32(c.SP + 4, c.A3); if (CpuTracking) Sw(7, c.SP + 4, c.A3);
        // A byte of 0 picks the word from GP+5260, and 1 picks the word from GP+5264.
        c.V0 = b.ReadU8(c.V1); if (CpuTracking) Invalidate(2);
        { uint __val = c.V0, __r = c.V0 << 2; c.V0 = __r; if (CpuTracking) Sll(2, 2, 2, __r, __val); }
        { uint __val = c.SP, __val2 = c.V0, __r = __val + __val2; c.V0 = __r; if (CpuTracking) Add(2, 29, 2, __r, __val, __val2); }
        c.A0 = b.ReadU32(c.V0); if (CpuTracking) Lw(4, c.V0, c.A0);
        // The entry's second byte chooses the color word stored at GP+5364 in the same way.
        c.V0 = b.ReadU8(c.V1 + 1); if (CpuTracking) Invalidate(2);
        { uint __val = c.V0, __r = c.V0 << 2; c.V0 = __r; if (CpuTracking) Sll(2, 2, 2, __r, __val); }
        { uint __val = c.SP, __val2 = c.V0, __r = __val + __val2; c.V0 = __r; if (CpuTracking) Add(2, 29, 2, __r, __val, __val2); }
        b.WriteU32(c.GP + 5360, c.A0); if (CpuTracking) Sw(4, c.GP + 5360, c.A0);
        c.V0 = b.ReadU32(c.V0); if (CpuTracking) Lw(2, c.V0, c.V0);
        b.WriteU32(c.GP + 5364, c.V0); if (CpuTracking) Sw(2, c.GP + 5364, c.V0);
        { uint __old = c.SP; c.SP = c.SP + 16; if (CpuTracking) Addi(29, 29, 16, c.SP, __old); }
    }
}
