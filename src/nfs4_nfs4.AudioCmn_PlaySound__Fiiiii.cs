/*
 * Dispatches a sound-play call to hook slot 520 if one is set, otherwise runs the MIPS body. That
 * body opens a 32-byte frame, forwards A0–A3 unchanged plus two stack arguments to func_80078AF8,
 * then restores RA and the frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(520)]
    public static void AudioCmn_PlaySound__Fiiiii(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[520];
        // A registered hook replaces the original body completely; the original is not called
        // after it.
        if (__hook != null) { __hook(c, m); return; }
        AudioCmn_PlaySound__Fiiiii_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_PlaySound__Fiiiii_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint _old = c.SP;
        c.SP -= 32u;
        if (CpuTracking) { Addi(29, 29, unchecked((short)(-32)), c.SP, _old); }
        // addiu $sp, $sp, -0x20
        c.V1 = mem.ReadU32(c.SP + 48u); // 0x00000030(29)
        if (CpuTracking) { Lw(3, c.SP + 48u, c.V1); }
        // lw $v1, 0x30($sp)
        c.V0 = 65536u; // 0x00010000
        if (CpuTracking) { Lui(2, c.V0); }
        // lui $v0, 0x1
        mem.WriteU32(c.SP + 24u, c.RA); // 0x00000018(29)
        if (CpuTracking) { Sw(31, c.SP + 24u, c.RA); }
        // sw $ra, 0x18($sp)
        mem.WriteU32(c.SP + 20u, c.V0); // 0x00000014(29)
        if (CpuTracking) { Sw(2, c.SP + 20u, c.V0); }
        // sw $v0, 0x14($sp)
        mem.WriteU32(c.SP + 16u, c.V1); // 0x00000010(29)
        if (CpuTracking) { Sw(3, c.SP + 16u, c.V1); }
        // sw $v1, 0x10($sp)
        c.RA = 0x80078D78u; // 0x80078D78
        if (CpuTracking) { Const(31, c.RA); }
        // jal 0x80078AF8
        func_80078AF8(c, mem);
        // RA is reloaded because the call overwrote it.
        c.RA = mem.ReadU32(c.SP + 24u); // 0x00000018(29)
        if (CpuTracking) { Lw(31, c.SP + 24u, c.RA); }
        // lw $ra, 0x18($sp)
        uint _old_delay = c.SP;
        // This is the jr delay slot, so the frame is popped before returning.
        c.SP += 32u;
        if (CpuTracking) { Addi(29, 29, (short)(32), c.SP, _old_delay); }
        // jr $ra
        // addiu $sp, $sp, 0x20
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(521)]
    public static void func_80078D88(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[521];
        if (__hook != null) { __hook(c, m); return; }
        func_80078D88_Orig(c, m);
    }
}
