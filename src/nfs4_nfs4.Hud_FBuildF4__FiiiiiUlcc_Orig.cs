/*
 * Recompiled MIPS routines that run against an emulated CPU context and memory, each hook
 * entrypoint running the handler in its __HookSlots entry or, when that is null, the matching
 * _Orig body. Hud_FBuildF4's body takes the next 24-byte packet from a cursor word, links it into
 * a list through 24-bit pointers, advances the cursor, and forwards its own arguments, shifted by
 * one, to Hud_BuildF4o. uppercase converts a string in place by walking it up to the length strlen
 * reports. Hud_Init0 reserves buffers whose addresses go into the words at GP+6356 and GP+6360,
 * and Hud_Kill purges whichever of them is non-zero and then clears both words. Every step that
 * changes a register or memory is followed by a PgxpCpu call made only when Pgxp.CpuTracking is
 * on; those calls use MIPS register numbers (2 V0, 4 to 7 A0 to A3, 16 S0, 29 SP, 31 RA).
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>Recompiled implementation, used when no hook is installed.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_FBuildF4__FiiiiiUlcc_Orig(CpuContext c, IMemory m)
    {
        // The double cast throws InvalidCastException if the supplied IMemory is not a PSMemory,
        // so these bodies only run against that memory type.
        var ram = (PSMemory)(object)m;
        var __pgxp__sp = (uint)(c.SP);
        // The 48-byte frame keeps RA at SP+44 and S0 at SP+40, and builds the callee's stack
        // arguments at SP+16 to SP+32; the caller's own stack arguments start 48+16 = 64 bytes
        // above the new SP.
        c.SP = c.SP - 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, __pgxp__sp); }
        c.T6 = (uint)c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(14, 4, c.T6); }
        c.T7 = (uint)c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(15, 5, c.T7); }
        ram.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        c.S0 = (uint)c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
        // 528482304 is 0x1F800000, so T5 becomes 0x1F800004; T0 becomes 0xFF0000 | 0xFFFF =
        // 0x00FFFFFF and T2 becomes 0xFF000000, the low-24-bit and top-byte masks used below.
        c.T5 = (uint)(long)528482304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(13, c.T5); }
        var __pgxp__ori_s0 = (uint)(c.T5);
        c.T5 = (uint)(c.T5 | 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(13, 13, 4, c.T5, __pgxp__ori_s0); }
        c.T0 = (uint)(long)16711680;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
        var __pgxp__ori_s2 = (uint)(c.T0);
        c.T0 = (uint)(c.T0 | 65535u);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, 65535, c.T0, __pgxp__ori_s2); }
        c.T2 = unchecked((uint)(long)-16777216);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
        ram.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 44u, c.RA); }
        // A0 is the packet pointer read from the word at T5, and T1 is the list-head pointer read
        // from the word at 0x1F800000.
        c.A0 = ram.ReadU32(c.T5);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.T5, c.A0); }
        c.T1 = (uint)(long)528482304;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
        c.T1 = (uint)ram.ReadU32((uint)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T1, c.T1); }
        c.V1 = ram.ReadU32(c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
        c.V0 = ram.ReadU32(c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1, c.V0); }
        // The packet's first word keeps its own top byte and takes the low 24 bits of the head's
        // word, e.g. packet 0x05000000 and head 0x00123456 give 0x05123456.
        var __pgxp__and_v1 = (uint)(c.V1);
        var __pgxp__and_t2 = (uint)(c.T2);
        c.V1 = (uint)(c.V1 & c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 10, c.V1, __pgxp__and_v1, __pgxp__and_t2); }
        var __pgxp__and_v0 = (uint)(c.V0);
        var __pgxp__and_t0 = (uint)(c.T0);
        c.V0 = (uint)(c.V0 & c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, __pgxp__and_v0, __pgxp__and_t0); }
        var __pgxp__or_v1 = (uint)(c.V1);
        var __pgxp__or_v0 = (uint)(c.V0);
        c.V1 = (uint)(c.V1 | c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __pgxp__or_v1, __pgxp__or_v0); }
        ram.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0, c.V1); }
        var __pgxp__addiu_s4 = (uint)(c.A0);
        c.V1 = c.A0 + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 4, 24, c.V1, __pgxp__addiu_s4); }
        // Loads the fifth to eighth incoming arguments from the caller's frame before the outgoing
        // slots at SP+16 onward are overwritten.
        c.T3 = ram.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 64u, c.T3); }
        c.T4 = ram.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, c.SP + 68u, c.T4); }
        c.A1 = ram.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 72u, c.A1); }
        c.A2 = ram.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 76u, c.A2); }
        c.V0 = ram.ReadU32(c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T1, c.V0); }
        // The head's word is read again here and, like the packet word above, keeps its top byte
        // and gets the packet address's low 24 bits, so it now points at the packet.
        var __pgxp__and_a0 = (uint)(c.A0);
        var __pgxp__and_t0b = (uint)(c.T0);
        c.T0 = (uint)(c.A0 & c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 4, 8, c.T0, __pgxp__and_a0, __pgxp__and_t0b); }
        // The cursor advances by 24 bytes to A0+24, so the next call gets a fresh packet; this
        // only holds if packets are 24 bytes, as the +24 assumes.
        ram.WriteU32(c.T5, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T5, c.V1); }
        var __pgxp__and_v0b = (uint)(c.V0);
        var __pgxp__and_t2b = (uint)(c.T2);
        c.V0 = (uint)(c.V0 & c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 10, c.V0, __pgxp__and_v0b, __pgxp__and_t2b); }
        var __pgxp__or_v0b = (uint)(c.V0);
        var __pgxp__or_t0b = (uint)(c.T0);
        c.V0 = (uint)(c.V0 | c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, __pgxp__or_v0b, __pgxp__or_t0b); }
        // Shifting left then arithmetic right by 24 sign-extends the low byte of the seventh and
        // eighth arguments, e.g. 0xFF becomes 0xFFFFFFFF (-1) and 0x7F stays 127.
        var __pgxp__sll_a1 = (uint)(c.A1);
        c.A1 = c.A1 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 24, c.A1, __pgxp__sll_a1); }
        var __pgxp__sra_a1 = (uint)(c.A1);
        c.A1 = (uint)((int)c.A1 >> 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 24, c.A1, __pgxp__sra_a1); }
        var __pgxp__sll_a2 = (uint)(c.A2);
        c.A2 = c.A2 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 24, c.A2, __pgxp__sll_a2); }
        var __pgxp__sra_a2 = (uint)(c.A2);
        c.A2 = (uint)((int)c.A2 >> 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 24, c.A2, __pgxp__sra_a2); }
        ram.WriteU32(c.T1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1, c.V0); }
        // Every original argument moves one position later (A0 to A1, A1 to A2, A2 to A3, A3 to
        // SP+16, stack values up by one slot) so A0 can carry the packet pointer as the first
        // argument of Hud_BuildF4o.
        ram.WriteU32(c.SP + 28u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 28u, c.A1); }
        c.A1 = (uint)c.T6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 14, c.A1); }
        ram.WriteU32(c.SP + 32u, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 32u, c.A2); }
        c.A2 = (uint)c.T7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 15, c.A2); }
        ram.WriteU32(c.SP + 16u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 16u, c.A3); }
        c.A3 = (uint)c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
        ram.WriteU32(c.SP + 20u, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 20u, c.T3); }
        ram.WriteU32(c.SP + 24u, c.T4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, c.SP + 24u, c.T4); }
        // RA is loaded with the guest return address a jump-and-link would set, so a callee that
        // saves and restores RA sees the same value as on the real CPU.
        c.RA = (uint)(long)2148349448;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Hud_BuildF4o__FP7POLY_F4iiiiiUlScSc(c, ram);
        // RA and S0 are restored from the frame before SP is released, since the callee may have
        // changed both registers.
        c.RA = ram.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 44u, c.RA); }
        c.S0 = ram.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        var __pgxp__sp_end = (uint)(c.SP);
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, __pgxp__sp_end); }
        return;
    }
    /// <summary>Default entrypoint for calls or jumps to uppercase__FPc.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1504)]
    public static void uppercase__FPc(CpuContext c, IMemory m)
    {
        // A non-null handler replaces the recompiled body entirely; the _Orig method runs only
        // when slot 1504 is empty.
        var handler = __HookSlots[1504];
        if (handler != null)
        {
            handler(c, m);
            return;
        }
        uppercase__FPc_Orig(c, m);
    }
    /// <summary>Recompiled implementation, used when no hook is installed.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void uppercase__FPc_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)(object)m;
        var __pgxp__sp = (uint)(c.SP);
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp__sp); }
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        ram.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20u, c.RA); }
        // The string pointer is kept in S0 because the loop needs it after strlen returns; S0's
        // old value is saved at SP+16 and restored on exit.
        c.S0 = (uint)c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.RA = (uint)(long)2148349484;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        strlen(c, ram);
        c.A2 = (uint)c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
        // A length of zero, or one that is negative as a signed int, skips the loop, leaving A0 at
        // 0 and the string untouched.
        if ((int)c.A2 <= 0)
        {
            c.A0 = (uint)(long)0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        }
        else
        {
            c.A0 = (uint)(long)0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            var __pgxp__addu_s0 = (uint)(c.S0);
            var __pgxp__addu_a0 = (uint)(c.A0);
            c.A1 = c.S0 + c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 16, 4, c.A1, __pgxp__addu_s0, __pgxp__addu_a0); }
            while (true)
            {
                // Interrupt poll point (backward edge).
                Interrupts.Poll(c, ram);
                // Subtracting 97 and comparing unsigned against 26 accepts only bytes 97 to 122;
                // for a byte below 97 the subtraction wraps to a huge value, e.g. 65 gives
                // 0xFFFFFFE0, which fails the test.
                c.V1 = ram.ReadU8(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = (uint)(c.V1 - 97u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -97, c.V0, (uint)(c.V1)); }
                var __pgxp__sltiu_v0 = (uint)(c.V0);
                c.V0 = (uint)(((uint)c.V0) < ((uint)26) ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 26, c.V0, __pgxp__sltiu_v0); }
                if (c.V0 == 0)
                {
                    // Both paths compute V1+224 so V0 ends the same either way, but only the
                    // lower-case path stores it; the byte write keeps the low 8 bits, e.g. 97+224
                    // = 321, and 321-256 = 65.
                    c.V0 = (uint)(c.V1 + 224u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 224, c.V0, (uint)(c.V1)); }
                }
                else
                {
                    c.V0 = (uint)(c.V1 + 224u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 224, c.V0, (uint)(c.V1)); }
                    // Writing back through A1 changes the caller's string in place.
                    ram.WriteU8(c.A1, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A1, c.V0); }
                }
                // The index grows by one and the loop stops once it is no longer below the length
                // under a signed compare, so a length of 3 visits offsets 0, 1 and 2.
                var __pgxp__addiu_a0 = (uint)(c.A0);
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, __pgxp__addiu_a0); }
                var __pgxp__slt_a0 = (uint)(c.A0);
                var __pgxp__slt_a2 = (uint)(c.A2);
                c.V0 = (uint)(((int)c.A0 < (int)c.A2) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 6, c.V0, __pgxp__slt_a0, __pgxp__slt_a2); }
                if (c.V0 == 0)
                    break;
                var __pgxp__addu_s0b = (uint)(c.S0);
                var __pgxp__addu_a0b = (uint)(c.A0);
                c.A1 = c.S0 + c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 16, 4, c.A1, __pgxp__addu_s0b, __pgxp__addu_a0b); }
            }
            // After the loop A1 holds the address one past the last byte visited, e.g. S0+3 for
            // length 3; no memory is touched through it.
            var __pgxp__addu_s0c = (uint)(c.S0);
            var __pgxp__addu_a0c = (uint)(c.A0);
            c.A1 = c.S0 + c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 16, 4, c.A1, __pgxp__addu_s0c, __pgxp__addu_a0c); }
        }
        c.RA = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20u, c.RA); }
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        var __pgxp__sp_end = (uint)(c.SP);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp__sp_end); }
        return;
    }
    /// <summary>Default entrypoint for calls or jumps to Hud_Kill__Fv.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1505)]
    public static void Hud_Kill__Fv(CpuContext c, IMemory m)
    {
        // Slot 1505 chooses between a hook and Hud_Kill__Fv_Orig in the same way as the other
        // entrypoints.
        var handler = __HookSlots[1505];
        if (handler != null)
        {
            handler(c, m);
            return;
        }
        Hud_Kill__Fv_Orig(c, m);
    }
    /// <summary>Recompiled implementation, used when no hook is installed.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_Kill__Fv_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)(object)m;
        var __pgxp__sp = (uint)(c.SP);
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp__sp); }
        ram.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.RA = (uint)(long)2148349576;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // HudPmx_Kill__Fv runs first, before either buffer word is inspected or cleared.
        HudPmx_Kill__Fv(c, ram);
        c.A0 = ram.ReadU32(c.GP + 6356u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 6356u, c.A0); }
        // A zero word means nothing is reserved, so purgememadr is called only with a non-zero
        // address in A0.
        if (c.A0 != 0)
        {
            c.RA = (uint)(long)2148349600;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, ram);
        }
        c.A0 = ram.ReadU32(c.GP + 6360u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 6360u, c.A0); }
        // The first word is cleared after its purge and the second word is read before that clear;
        // neither order matters to the other, and a repeated call finds both zero and purges
        // nothing.
        ram.WriteU32(c.GP + 6356u, (uint)(long)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 6356u, (uint)(long)0); }
        if (c.A0 != 0)
        {
            c.RA = (uint)(long)2148349624;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            purgememadr(c, ram);
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        // Clearing the second word last leaves both slots at zero on return, matching the state
        // Hud_Init0 expects to fill.
        ram.WriteU32(c.GP + 6360u, (uint)(long)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 6360u, (uint)(long)0); }
        var __pgxp__sp_end = (uint)(c.SP);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp__sp_end); }
        return;
    }
    /// <summary>Default entrypoint for calls or jumps to Hud_Init0__Fv.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1506)]
    public static void Hud_Init0__Fv(CpuContext c, IMemory m)
    {
        // Slot 1506 dispatches Hud_Init0__Fv, falling back to Hud_Init0__Fv_Orig when no handler
        // is set.
        var handler = __HookSlots[1506];
        if (handler != null)
        {
            handler(c, m);
            return;
        }
        Hud_Init0__Fv_Orig(c, m);
    }
    /// <summary>Recompiled implementation, used when no hook is installed.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_Init0__Fv_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)(object)m;
        var __pgxp__sp = (uint)(c.SP);
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __pgxp__sp); }
        // The first argument is 2148794368 - 5204 = 2148789164, passed with A1 = 2060 and A2 = 0
        // to reservememadr.
        c.A0 = (uint)(long)2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var __pgxp__addiu_s0 = (uint)(c.A0);
        c.A0 = c.A0 - 5204u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -5204, c.A0, __pgxp__addiu_s0); }
        c.A1 = (uint)(long)2060;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        ram.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        c.A2 = (uint)(long)0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = (uint)(long)2148349668;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        reservememadr(c, ram);
        // reservememadr's result in V0 is kept at GP+6356, the word Hud_Kill later purges and
        // clears.
        ram.WriteU32(c.GP + 6356u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 6356u, c.V0); }
        c.V0 = (uint)(long)2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The second buffer is reserved only when the word at 2148597760 + 17584 equals exactly 1;
        // any other value leaves GP+6360 as it was.
        c.V1 = ram.ReadU32(c.V0 + 17584u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 17584u, c.V1); }
        c.V0 = (uint)(long)1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            // On this path A0 gets only the base address and no call follows, so the register
            // changes but memory does not.
            c.A0 = (uint)(long)2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        }
        else
        {
            c.A0 = (uint)(long)2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var __pgxp__addiu_s0b = (uint)(c.A0);
            c.A0 = c.A0 - 5196u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, -5196, c.A0, __pgxp__addiu_s0b); }
            c.A1 = (uint)(long)2060;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = (uint)(long)0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            c.RA = (uint)(long)2148349708;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The second reservation uses the base minus 5196 with the same A1 and A2, and its
            // result goes to GP+6360.
            reservememadr(c, ram);
            ram.WriteU32(c.GP + 6360u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 6360u, c.V0); }
        }
        c.RA = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        var __pgxp__sp_end = (uint)(c.SP);
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __pgxp__sp_end); }
        return;
    }
    /// <summary>Default entrypoint for calls or jumps to Hud_InitMapFrame__Fii.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1507)]
    public static void Hud_InitMapFrame__Fii(CpuContext c, IMemory m)
    {
        // Slot 1507 picks a hook for Hud_InitMapFrame__Fii if one is set, otherwise its _Orig body
        // runs with the same context and memory.
        var handler = __HookSlots[1507];
        if (handler != null)
        {
            handler(c, m);
            return;
        }
        Hud_InitMapFrame__Fii_Orig(c, m);
    }
}
