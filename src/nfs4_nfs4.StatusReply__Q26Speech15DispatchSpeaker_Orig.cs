using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Handles a dispatcher status reply for the speaker passed in $a0, which is kept in $s1
    /// throughout. Nothing is spoken unless the speaker's object at +0x48 (the unit) is non-null
    /// and that unit's +0xd8 virtual call returns nonzero. After that, the unit's status word at
    /// +0x14 picks the script. Status 0 goes straight to the intro. Any other status first plays a
    /// line prepared by func_80094D48, unless the global word at +0x384 is set. After the intro,
    /// status 1 adds the spike-belt confirmation and 2 the roadblock confirmation. Any other status
    /// adds a backup grant, but only when the unit has its own object at +0x48.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StatusReply__Q26Speech15DispatchSpeaker_Orig(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        
        uint __r0_98838 = c.SP + 0;
        // The frame is 40 bytes. +0..+15 is the o32 home area for $a0-$a3, +16 carries the fifth
        // argument of the spike-belt call, and +24..+36 hold the saved $s0, $s1, $s2 and $ra.
        // Every path leaves through L_80095DE0, which undoes exactly this.
        c.SP = c.SP - 40u;
        // Each Pgxp call mirrors the step just performed into the precision tracker, and only when
        // CpuTracking is set. It must stay next to the operation it shadows, with the same
        // register numbers and values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, __r0_98838);
        // sw        $s1, 0x1c($sp)
        memory.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // move      $s1, $a0
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        // sw        $ra, 0x24($sp)
        memory.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        // sw        $s2, 0x20($sp)
        memory.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        // sw        $s0, 0x18($sp)
        memory.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // lw        $v1, 0x48($s1)
        c.V1 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
        if (c.V1 == 0u) {
            // move      $s0, $zero
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            // move      $s0, $zero
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // lw        $v0, 0x4c($v1)
            c.V0 = memory.ReadU32(c.V1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
            // lh        $a0, 0xd8($v0)
            c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 216u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
            // lw        $v0, 0xdc($v0)
            c.V0 = memory.ReadU32(c.V0 + 220u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
            // addu      $a0, $v1, $a0
            uint __rs__98958 = c.V1;
            uint __rt__98958 = c.A0;
            c.A0 = __rs__98958 + __rt__98958;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__98958, __rt__98958);
            // jal       Dispatch
            c.RA = 0x80096CD0;
            // A nonzero result skips the li below, leaving $s0 = 0, which is the only way into the
            // main body.
            Dispatcher.Call(c, m, c.V0);
            // bnez      $v0, L_80095624
            if (c.V0 != 0u) {
                goto L_80095624;
            }
        }
        // li        $s0, 0x1
        c.S0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
    L_80095624:;
        // Main body. Every path through it ends at L_80095DE0.
        if (c.S0 == 0u) {
            // lw        $a0, 0x83c($gp)
            c.A0 = memory.ReadU32(c.GP + 2108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2108u, c.A0);
            // sw        $zero, 0x38c($a0)
            memory.WriteU32(c.A0 + 908u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 908u, 0u);
            // lw        $v1, 0x48($s1)
            c.V1 = memory.ReadU32(c.S1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
            // lw        $v0, 0x14($v1)
            c.V0 = memory.ReadU32(c.V1 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
            // beqz      $v0, L_8009578C
            if (c.V0 == 0u) {
                // move      $s2, $zero
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                goto L_8009578C;
            }
            // move      $s2, $zero
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // lw        $v0, 0x384($a0)
            c.V0 = memory.ReadU32(c.A0 + 904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 904u, c.V0);
            if (c.V0 != 0u) {
                // lw        $v0, 0x4c($v1)
                c.V0 = memory.ReadU32(c.V1 + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
                // lh        $a0, 0x68($v0)
                c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 104u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
                // lw        $v0, 0x6c($v0)
                c.V0 = memory.ReadU32(c.V0 + 108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
                // addu      $a0, $v1, $a0
                uint __rs__99390 = c.V1;
                uint __rt__99390 = c.A0;
                c.A0 = __rs__99390 + __rt__99390;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__99390, __rt__99390);
                // jal       Dispatch
                c.RA = 0x80096D34;
                Dispatcher.Call(c, m, c.V0);
                goto L_80095DE0;
            }
            // lw        $a0, 0x48($v1)
            c.A0 = memory.ReadU32(c.V1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 72u, c.A0);
            // beqz      $a0, L_80095710
            if (c.A0 == 0u) {
                // move      $v0, $zero
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L_80095710;
            }
            // move      $v0, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // lw        $v0, 0x14($a0)
            c.V0 = memory.ReadU32(c.A0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
            // sltu      $v0, $zero, $v0
            uint __rs__99534 = 0u;
            uint __rt__99534 = c.V0;
            c.V0 = (uint)(__rs__99534 < __rt__99534 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, __rs__99534, __rt__99534);
        L_80095710:;
            // beqz      $v0, L_80095744
            if (c.V0 == 0u) {
                // move      $s2, $a0
                c.S2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
                goto L_80095744;
            }
            // move      $s2, $a0
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // lw        $v0, 0x4c($s1)
            c.V0 = memory.ReadU32(c.S1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
            // lh        $a0, 0xf0($v0)
            c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 240u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
            // lw        $v0, 0xf4($v0)
            c.V0 = memory.ReadU32(c.V0 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
            // addu      $a0, $s1, $a0
            uint __rs__99680 = c.S1;
            uint __rt__99680 = c.A0;
            c.A0 = __rs__99680 + __rt__99680;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __rs__99680, __rt__99680);
            // jal       Dispatch
            c.RA = 0x80096D7C;
            Dispatcher.Call(c, m, c.V0);
            // lw        $v1, 0x48($s1)
            c.V1 = memory.ReadU32(c.S1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
            // lw        $a1, 0x4c($v1)
            c.A1 = memory.ReadU32(c.V1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76u, c.A1);
            // lh        $a0, 0x88($a1)
            c.A0 = (uint)(short)(memory.ReadU16(c.A1 + 136u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136u, c.A0);
            // addu      $a0, $v1, $a0
            uint __rs__99816 = c.V1;
            uint __rt__99816 = c.A0;
            c.A0 = __rs__99816 + __rt__99816;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__99816, __rt__99816);
            // lw        $v1, 0x8c($a1)
            c.V1 = memory.ReadU32(c.A1 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
            // move      $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // jal       Dispatch
            c.RA = 0x80096DA8;
            Dispatcher.Call(c, m, c.V1);
            // sll       $v0, $v0, 2
            uint __rt_value__99862 = 2u;
            uint __rt__99856 = c.V0;
            c.V0 = ((uint)((int)__rt__99856) << (int)(int)((int)__rt_value__99862 & 0x1F));

            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt__99856);
            // addu      $s0, $s0, $v0
            uint __rs__99871 = c.S0;
            uint __rt__99871 = c.V0;
            c.S0 = __rs__99871 + __rt__99871;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __rs__99871, __rt__99871);
            // lw        $v0, 0x8($s0)
            c.V0 = memory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
            // sw        $v0, 0x3c($s1)
            memory.WriteU32(c.S1 + 60u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60u, c.V0);
            goto L_800957B0;
        } else {
            goto L_80095DE0;
        }
    // Here the nested object is absent or has zero status. The first word at the table base
    // becomes +0x3c with no index applied, and $s2 is the unit.
    L_80095744:;
        // lw        $v0, 0x4c($s1)
        c.V0 = memory.ReadU32(c.S1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
        // move      $s2, $v1
        c.S2 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
        // lh        $a0, 0xf0($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 240u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
        // lw        $v0, 0xf4($v0)
        c.V0 = memory.ReadU32(c.V0 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
        // addu      $a0, $s1, $a0
        uint __rs__100040 = c.S1;
        uint __rt__100040 = c.A0;
        c.A0 = __rs__100040 + __rt__100040;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __rs__100040, __rt__100040);
        // jal       Dispatch
        c.RA = 0x80096DD8;
        Dispatcher.Call(c, m, c.V0);
        // lw        $v0, 0x0($v0)
        c.V0 = memory.ReadU32(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
        // sw        $v0, 0x3c($s1)
        memory.WriteU32(c.S1 + 60u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60u, c.V0);
    L_800957B0:;
        // lw        $v0, 0x4c($s2)
        c.V0 = memory.ReadU32(c.S2 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 76u, c.V0);
        // lh        $a0, 0x68($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 104u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
        // lw        $v0, 0x6c($v0)
        c.V0 = memory.ReadU32(c.V0 + 108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
        // addu      $a0, $s2, $a0
        uint __rs__100109 = c.S2;
        uint __rt__100109 = c.A0;
        c.A0 = __rs__100109 + __rt__100109;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, __rs__100109, __rt__100109);
        // jal       Dispatch
        c.RA = 0x80096E00;
        // The +0x68 call on $s2, i.e. the nested object or the unit.
        Dispatcher.Call(c, m, c.V0);
        // lw        $v0, 0x83c($gp)
        c.V0 = memory.ReadU32(c.GP + 2108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
        // sw        $zero, 0x38c($v0)
        memory.WriteU32(c.V0 + 908u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 908u, 0u);
        // addiu     $a0, $s1, 0x1c
        uint __rs__100148 = c.S1;
        uint __rt__100148 = 28u;
        // func_80094D48 receives speaker + 0x1c. SPCH_PlaySpeech runs right after it, ahead of the
        // intro.
        c.A0 = (uint)((int)((int)(int)__rs__100148 + (int)(short)__rt__100148));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)28, c.A0, __rs__100148);
        // jal       func_80094D48
        c.RA = 0x80096E10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80094D48(c, m);
        // jal       SPCH_PlaySpeech
        c.RA = 0x80096E18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_PlaySpeech(c, m);
        // lw        $a0, 0x3c($s1)
        c.A0 = memory.ReadU32(c.S1 + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 60u, c.A0);
        // lw        $a1, 0x38($s1)
        c.A1 = memory.ReadU32(c.S1 + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 56u, c.A1);
        // addiu     $a2, $s1, 0x18
        uint __rs__100214 = c.S1;
        uint __rt__100214 = 24u;
        c.A2 = (uint)((int)((int)(int)__rs__100214 + (int)(short)__rt__100214));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)24, c.A2, __rs__100214);
        goto L_800959C8;
    // Status-0 path. $s2 stays 0, and +0x3c takes base + 8 + 4*index with the index from the
    // unit's +0x88 call.
    L_8009578C:;
        // lw        $v0, 0x4c($s1)
        c.V0 = memory.ReadU32(c.S1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
        // lh        $a0, 0xf0($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 240u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
        // lw        $v0, 0xf4($v0)
        c.V0 = memory.ReadU32(c.V0 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
        // addu      $a0, $s1, $a0
        uint __rs__100266 = c.S1;
        uint __rt__100266 = c.A0;
        c.A0 = __rs__100266 + __rt__100266;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __rs__100266, __rt__100266);
        // jal       Dispatch
        c.RA = 0x80096E44;
        Dispatcher.Call(c, m, c.V0);
        // lw        $v1, 0x48($s1)
        c.V1 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
        // lw        $a1, 0x4c($v1)
        c.A1 = memory.ReadU32(c.V1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76u, c.A1);
        // lh        $a0, 0x88($a1)
        c.A0 = (uint)(short)(memory.ReadU16(c.A1 + 136u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136u, c.A0);
        // addu      $a0, $v1, $a0
        uint __rs__100342 = c.V1;
        uint __rt__100342 = c.A0;
        c.A0 = __rs__100342 + __rt__100342;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__100342, __rt__100342);
        // lw        $v1, 0x8c($a1)
        c.V1 = memory.ReadU32(c.A1 + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
        // move      $s0, $v0
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // jal       Dispatch
        c.RA = 0x80096E70;
        Dispatcher.Call(c, m, c.V1);
        // sll       $v0, $v0, 2
        uint __rt_value__100388 = 2u;
        uint __rt__100382 = c.V0;
        c.V0 = ((uint)((int)__rt__100382) << (int)(int)((int)__rt_value__100388 & 0x1F));

        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt__100382);
        // addu      $s0, $s0, $v0
        uint __rs__100397 = c.S0;
        uint __rt__100397 = c.V0;
        c.S0 = __rs__100397 + __rt__100397;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __rs__100397, __rt__100397);
        // lw        $a0, 0x8($s0)
        c.A0 = memory.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
        // lw        $a1, 0x38($s1)
        c.A1 = memory.ReadU32(c.S1 + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 56u, c.A1);
        // addiu     $a2, $s1, 0x18
        uint __rs__100422 = c.S1;
        uint __rt__100422 = 24u;
        c.A2 = (uint)((int)((int)(int)__rs__100422 + (int)(short)__rt__100422));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)24, c.A2, __rs__100422);
        // sw        $a0, 0x3c($s1)
        memory.WriteU32(c.S1 + 60u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 60u, c.A0);
    L_800959C8:;
        // jal       SPCHNFS_D_C_INTRO_CALL
        c.RA = 0x80096E90;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCHNFS_D_C_INTRO_CALL(c, m);
        // jal       SPCH_PlaySpeech
        c.RA = 0x80096E98;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_PlaySpeech(c, m);
        // lw        $v1, 0x48($s1)
        c.V1 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
        // lw        $v0, 0x4c($v1)
        c.V0 = memory.ReadU32(c.V1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
        // lh        $a0, 0xc8($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 200u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200u, c.A0);
        // lw        $v0, 0xcc($v0)
        c.V0 = memory.ReadU32(c.V0 + 204u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204u, c.V0);
        // addu      $a0, $v1, $a0
        uint __rs__100516 = c.V1;
        uint __rt__100516 = c.A0;
        c.A0 = __rs__100516 + __rt__100516;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__100516, __rt__100516);
        // jal       Dispatch
        c.RA = 0x80096EBC;
        Dispatcher.Call(c, m, c.V0);
        // move      $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // move      $a1, $v0
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
        // jal       FindLocation__Q26Speech7SpeakerP8Car_tObj
        c.RA = 0x80096EC8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
        // lw        $a0, 0x48($s1)
        c.A0 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72u, c.A0);
        // lw        $v1, 0x14($a0)
        c.V1 = memory.ReadU32(c.A0 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
        // li        $v0, 0x1
        c.V0 = 1u;
        // Status 1 leads to SPCHNFS_D_C_SPBLT_CONFIRMED, 2 to SPCHNFS_D_C_RDBLK_CONFIRMED, and
        // anything else to the backup check at L_80095B70.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // bne       $v1, $v0, L_80095A6C
        if (c.V1 != c.V0) {
            // li        $v0, 0x2
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            goto L_80095A6C;
        }
        // li        $v0, 0x2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // lw        $v0, 0x4c($s1)
        c.V0 = memory.ReadU32(c.S1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
        // lh        $a0, 0xf0($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 240u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
        // lw        $v0, 0xf4($v0)
        c.V0 = memory.ReadU32(c.V0 + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
        // addu      $a0, $s1, $a0
        uint __rs__100592 = c.S1;
        uint __rt__100592 = c.A0;
        c.A0 = __rs__100592 + __rt__100592;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __rs__100592, __rt__100592);
        // jal       Dispatch
        c.RA = 0x80096EFC;
        Dispatcher.Call(c, m, c.V0);
        // lw        $v1, 0x4c($s2)
        c.V1 = memory.ReadU32(c.S2 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 76u, c.V1);
        // move      $s0, $v0
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        // lh        $a0, 0x88($v1)
        c.A0 = (uint)(short)(memory.ReadU16(c.V1 + 136u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 136u, c.A0);
        // lw        $v1, 0x8c($v1)
        c.V1 = memory.ReadU32(c.V1 + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 140u, c.V1);
        // addu      $a0, $s2, $a0
        uint __rs__100683 = c.S2;
        uint __rt__100683 = c.A0;
        c.A0 = __rs__100683 + __rt__100683;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, __rs__100683, __rt__100683);
        // jal       Dispatch
        c.RA = 0x80096F18;
        Dispatcher.Call(c, m, c.V1);
        // move      $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // addiu     $a2, $s1, 0x4
        uint __rs__100707 = c.S1;
        uint __rt__100707 = 4u;
        c.A2 = (uint)((int)((int)(int)__rs__100707 + (int)(short)__rt__100707));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)4, c.A2, __rs__100707);
        // sll       $v0, $v0, 2
        uint __rt_value__100713 = 2u;
        uint __rt__100709 = c.V0;
        c.V0 = ((uint)((int)__rt__100709) << (int)(int)((int)__rt_value__100713 & 0x1F));

        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt__100709);
        // addu      $s0, $s0, $v0
        uint __rs__100718 = c.S0;
        uint __rt__100718 = c.V0;
        c.S0 = __rs__100718 + __rt__100718;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __rs__100718, __rt__100718);
        // lw        $v1, 0x8($s0)
        c.V1 = memory.ReadU32(c.S0 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
        // lw        $a1, 0x34($s1)
        c.A1 = memory.ReadU32(c.S1 + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 52u, c.A1);
        // li        $v0, 0x4
        c.V0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw        $v0, 0x24($s1)
        memory.WriteU32(c.S1 + 36u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36u, c.V0);
        // addiu     $v0, $s1, 0x24
        uint __rs__100761 = c.S1;
        uint __rt__100761 = 36u;
        c.V0 = (uint)((int)((int)(int)__rs__100761 + (int)(short)__rt__100761));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)36, c.V0, __rs__100761);
        // sw        $v1, 0x40($s1)
        memory.WriteU32(c.S1 + 64u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 64u, c.V1);
        // move      $a3, $v1
        c.A3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
        // sw        $v0, 0x10($sp)
        memory.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        // jal       SPCHNFS_D_C_SPBLT_CONFIRMED
        c.RA = 0x80096F4C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCHNFS_D_C_SPBLT_CONFIRMED(c, m);
        goto L_80095CAC;
    L_80095A6C:;
        // bne       $v1, $v0, L_80095B70
        if (c.V1 != c.V0) {
            goto L_80095B70;
        }
        // move      $a0, $s1
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // lw        $a1, 0x34($s1)
        c.A1 = memory.ReadU32(c.S1 + 52u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 52u, c.A1);
        // addiu     $a2, $s1, 0x4
        uint __rs__100827 = c.S1;
        uint __rt__100827 = 4u;
        c.A2 = (uint)((int)((int)(int)__rs__100827 + (int)(short)__rt__100827));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)4, c.A2, __rs__100827);
        // jal       SPCHNFS_D_C_RDBLK_CONFIRMED
        c.RA = 0x80096F6C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCHNFS_D_C_RDBLK_CONFIRMED(c, m);
    // Shared by both confirmation lines: play the line, then run the unit's +0x70 call only if $s2
    // is not the current unit.
    L_80095CAC:;
        // jal       SPCH_PlaySpeech
        c.RA = 0x80096F74;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SPCH_PlaySpeech(c, m);
        // lw        $v1, 0x48($s1)
        c.V1 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
        // beq       $s2, $v1, L_80095D70
        if (c.S2 == c.V1) {
            goto L_80095D70;
        }
        // lw        $v0, 0x4c($v1)
        c.V0 = memory.ReadU32(c.V1 + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
        // lh        $a0, 0x70($v0)
        c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 112u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 112u, c.A0);
        // lw        $v0, 0x74($v0)
        c.V0 = memory.ReadU32(c.V0 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 116u, c.V0);
        // addu      $a0, $v1, $a0
        uint __rs__100933 = c.V1;
        uint __rt__100933 = c.A0;
        c.A0 = __rs__100933 + __rt__100933;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__100933, __rt__100933);
        // jal       Dispatch
        c.RA = 0x80096FA0;
        Dispatcher.Call(c, m, c.V0);
        goto L_80095D70;
    L_80095B70:;
        // lw        $v0, 0x48($a0)
        c.V0 = memory.ReadU32(c.A0 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 72u, c.V0);
        if (c.V0 != 0u) {
            // lw        $v0, 0x4c($s1)
            c.V0 = memory.ReadU32(c.S1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76u, c.V0);
            // lh        $a0, 0xf0($v0)
            c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 240u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
            // lw        $v0, 0xf4($v0)
            c.V0 = memory.ReadU32(c.V0 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
            // addu      $a0, $s1, $a0
            uint __rs__100983 = c.S1;
            uint __rt__100983 = c.A0;
            c.A0 = __rs__100983 + __rt__100983;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __rs__100983, __rt__100983);
            // jal       Dispatch
            c.RA = 0x80096FD4;
            Dispatcher.Call(c, m, c.V0);
            // lw        $v1, 0x48($s1)
            c.V1 = memory.ReadU32(c.S1 + 72u);
            // The index for the grant comes from the nested object's +0x88 call, and the base
            // comes from the speaker's +0xf0 call as before.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
            // lw        $v1, 0x48($v1)
            c.V1 = memory.ReadU32(c.V1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 72u, c.V1);
            // lw        $a1, 0x4c($v1)
            c.A1 = memory.ReadU32(c.V1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76u, c.A1);
            // lh        $a0, 0x88($a1)
            c.A0 = (uint)(short)(memory.ReadU16(c.A1 + 136u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136u, c.A0);
            // addu      $a0, $v1, $a0
            uint __rs__101037 = c.V1;
            uint __rt__101037 = c.A0;
            c.A0 = __rs__101037 + __rt__101037;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__101037, __rt__101037);
            // lw        $v1, 0x8c($a1)
            c.V1 = memory.ReadU32(c.A1 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140u, c.V1);
            // move      $s0, $v0
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // jal       Dispatch
            c.RA = 0x80097008;
            Dispatcher.Call(c, m, c.V1);
            // addiu     $a0, $s1, 0x4
            uint __rs__101066 = c.S1;
            uint __rt__101066 = 4u;
            c.A0 = (uint)((int)((int)(int)__rs__101066 + (int)(short)__rt__101066));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)4, c.A0, __rs__101066);
            // sll       $v0, $v0, 2
            uint __rt_value__101080 = 2u;
            uint __rt__101074 = c.V0;
            c.V0 = ((uint)((int)__rt__101074) << (int)(int)((int)__rt_value__101080 & 0x1F));

            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rt__101074);
            // addu      $s0, $s0, $v0
            uint __rs__101085 = c.S0;
            uint __rt__101085 = c.V0;
            c.S0 = __rs__101085 + __rt__101085;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __rs__101085, __rt__101085);
            // lw        $a3, 0x8($s0)
            c.A3 = memory.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 8u, c.A3);
            // lw        $a2, 0x34($s1)
            c.A2 = memory.ReadU32(c.S1 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 52u, c.A2);
            // move      $a1, $s1
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            // sw        $a3, 0x40($s1)
            memory.WriteU32(c.S1 + 64u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.S1 + 64u, c.A3);
            // jal       SPCHNFS_D_C_BKUP_REQUEST_GRANT_REPLY
            c.RA = 0x80097028;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCHNFS_D_C_BKUP_REQUEST_GRANT_REPLY(c, m);
            // jal       SPCH_PlaySpeech
            c.RA = 0x80097030;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            // lw        $v1, 0x48($s1)
            c.V1 = memory.ReadU32(c.S1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72u, c.V1);
            // lw        $v0, 0x4c($v1)
            c.V0 = memory.ReadU32(c.V1 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76u, c.V0);
            // lh        $a0, 0x70($v0)
            c.A0 = (uint)(short)(memory.ReadU16(c.V0 + 112u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 112u, c.A0);
            // lw        $v0, 0x74($v0)
            c.V0 = memory.ReadU32(c.V0 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 116u, c.V0);
            // addu      $a0, $v1, $a0
            uint __rs__101156 = c.V1;
            uint __rt__101156 = c.A0;
            c.A0 = __rs__101156 + __rt__101156;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __rs__101156, __rt__101156);
            // jal       Dispatch
            c.RA = 0x80097054;
            Dispatcher.Call(c, m, c.V0);
            // lw        $v0, 0x48($s1)
            c.V0 = memory.ReadU32(c.S1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72u, c.V0);
            // lw        $a0, 0x48($v0)
            c.A0 = memory.ReadU32(c.V0 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 72u, c.A0);
            // lw        $v0, 0x58($s1)
            c.V0 = memory.ReadU32(c.S1 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
            // li        $v1, 0x140
            c.V1 = 320u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // sw        $v1, 0x50($s1)
            memory.WriteU32(c.S1 + 80u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 80u, c.V1);
            // addiu     $v0, $v0, 0x1
            uint __rs__101255 = c.V0;
            uint __rt__101255 = 1u;
            c.V0 = (uint)((int)((int)(int)__rs__101255 + (int)(short)__rt__101255));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __rs__101255);
            // sw        $v0, 0x58($s1)
            memory.WriteU32(c.S1 + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
            // sw        $a0, 0x54($s1)
            memory.WriteU32(c.S1 + 84u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 84u, c.A0);
        }
    L_80095D70:;
        // lw        $a0, 0x48($s1)
        c.A0 = memory.ReadU32(c.S1 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 72u, c.A0);
        // lw        $v1, 0x48($a0)
        c.V1 = memory.ReadU32(c.A0 + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 72u, c.V1);
        // beqz      $v1, L_80095DC8
        if (c.V1 == 0u) {
            // move      $v0, $zero
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            goto L_80095DC8;
        }
        // move      $v0, $zero
        c.V0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // lw        $v0, 0x14($v1)
        c.V0 = memory.ReadU32(c.V1 + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
        // sltu      $v0, $zero, $v0
        uint __rs__101333 = 0u;
        uint __rt__101333 = c.V0;
        c.V0 = (uint)(__rs__101333 < __rt__101333 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, __rs__101333, __rt__101333);
    L_80095DC8:;
        // beqz      $v0, L_80095DE0
        if (c.V0 != 0u) {
            // sw        $zero, 0x14($a0)
            memory.WriteU32(c.A0 + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 20u, 0u);
        }
    L_80095DE0:;
        // lw        $ra, 0x24($sp)
        c.RA = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        // lw        $s2, 0x20($sp)
        c.S2 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        // lw        $s1, 0x1c($sp)
        c.S1 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        // lw        $s0, 0x18($sp)
        c.S0 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint __r0_101460 = c.SP + 0;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __r0_101460);
        return;
    }
}
