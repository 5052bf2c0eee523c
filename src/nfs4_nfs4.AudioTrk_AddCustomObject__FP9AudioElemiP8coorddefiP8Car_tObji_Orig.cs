/*
 * Manages one object's claim on a table of 16 sixteen-byte slots, whose base pointer is the word
 * at GP+0x20c, and starts or re-triggers the object's sound with a computed volume, pitch value
 * and extra parameter. The public entry saves the callee-saved registers in a 0xc8-byte frame and
 * spills A2 and A3 to the caller's home slots. It calls AudioTrk_AddCustomObject_Update only when
 * the table pointer is nonzero. The helper measures the object's distance to the fixed record at
 * 0x8010F6EC, then releases, claims, steals or refreshes a slot, reading the spilled and stacked
 * arguments back through SP. A slot is linked to its owner both ways: slot+0 points at the owner,
 * and the owner's byte at +0x15 holds the slot index; freeVoiceChannel__Fi and func_80078D88 both
 * receive that index plus 0x37.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Entry point. S4 keeps the first argument (the object record) and S0 keeps the second,
    /// because the helper reads both registers and shares this frame. With a zero table word,
    /// nothing but the spills happens. S0–S7, FP and RA are restored on both paths, so the caller
    /// gets them back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioTrk_AddCustomObject__FP9AudioElemiP8coorddefiP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        // memory is the PSMemory view used for every read and write here; m is still passed on to
        // callees that take IMemory.
        var memory = (PSMemory)m;
        // The table pointer is loaded before the frame is built; its zero test at the end of the
        // prologue decides whether the helper runs.
        c.V0 = memory.ReadU32(c.GP + 0x20c);
        // When Pgxp.CpuTracking is on, each step is also reported to PgxpCpu with MIPS register
        // numbers (2 = V0, 29 = SP, 31 = RA), so tracked values follow the same data flow as the
        // registers.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20c, c.V0);
        uint temp_sp = c.SP;
        // Allocates 0xc8 bytes (PGXP sees the immediate as -200). Offsets 0xa0–0xc4 hold saved
        // registers, 0x18 is scratch for a BWorldSm_Pos, and 0x10/0x14 carry the fifth and sixth
        // arguments of func_80078D88. Offsets from 0xc8 up lie in the caller's frame, so 0xd8 and
        // 0xdc are this function's own fifth and sixth arguments.
        c.SP = c.SP - 0xc8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xff38), c.SP, temp_sp);
        memory.WriteU32(c.SP + 0xb0, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0xb0, c.S4);
        // Each callee-saved register is stored before it is overwritten; S4 is saved first and
        // only then replaced by the object pointer.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        memory.WriteU32(c.SP + 0xa0, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xa0, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        memory.WriteU32(c.SP + 0xc4, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xc4, c.RA);
        memory.WriteU32(c.SP + 0xc0, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0xc0, c.FP);
        memory.WriteU32(c.SP + 0xbc, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0xbc, c.S7);
        memory.WriteU32(c.SP + 0xb8, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0xb8, c.S6);
        memory.WriteU32(c.SP + 0xb4, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0xb4, c.S5);
        memory.WriteU32(c.SP + 0xac, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xac, c.S3);
        memory.WriteU32(c.SP + 0xa8, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xa8, c.S2);
        memory.WriteU32(c.SP + 0xa4, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xa4, c.S1);
        // A2 goes to the caller's third home slot (old SP+8); the helper later passes it as the
        // second argument of AudioClc_CalcDopplerShiftRatio.
        memory.WriteU32(c.SP + 0xd0, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0xd0, c.A2);
        // Both branches store A3 to the fourth home slot at SP+0xd4, which the helper reads as the
        // volume scale in the full-radius falloff.
        if (c.V0 == 0)
        {
            memory.WriteU32(c.SP + 0xd4, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0xd4, c.A3);
        }
        else
        {
            memory.WriteU32(c.SP + 0xd4, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 0xd4, c.A3);
            AudioTrk_AddCustomObject_Update(c, m, memory);
        }
        // The helper may change any of S0–S7 and FP, so these reloads from the prologue slots keep
        // them intact for the caller.
        c.RA = memory.ReadU32(c.SP + 0xc4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0xc4, c.RA);
        c.FP = memory.ReadU32(c.SP + 0xc0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0xc0, c.FP);
        c.S7 = memory.ReadU32(c.SP + 0xbc);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0xbc, c.S7);
        c.S6 = memory.ReadU32(c.SP + 0xb8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0xb8, c.S6);
        c.S5 = memory.ReadU32(c.SP + 0xb4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0xb4, c.S5);
        c.S4 = memory.ReadU32(c.SP + 0xb0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0xb0, c.S4);
        c.S3 = memory.ReadU32(c.SP + 0xac);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0xac, c.S3);
        c.S2 = memory.ReadU32(c.SP + 0xa8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0xa8, c.S2);
        c.S1 = memory.ReadU32(c.SP + 0xa4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0xa4, c.S1);
        c.S0 = memory.ReadU32(c.SP + 0xa0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0xa0, c.S0);
        uint temp_sp_4 = c.SP;
        // Pops the frame, returning SP to the caller's value before control goes back.
        c.SP = c.SP + 0xc8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xc8), c.SP, temp_sp_4);
    }

    /// <summary>
    /// Body of the entry point, sharing its frame. S4 is the object, S0 the second argument, and
    /// SP+0xd0 to SP+0xdc are the spilled and stacked arguments. It ends by releasing the object's
    /// slot, returning with no change, requesting a deferred sound through AudioCmn_GetAsyncSfx, or
    /// computing volume and pitch and storing the result of func_80078D88 at slot+4. A -1 marks an
    /// empty voice (slot+4) or an unset slice (slot+8); a zero owner word at slot+0 marks a free
    /// slot.
    /// </summary>
    private static void AudioTrk_AddCustomObject_Update(CpuContext c, IMemory m, PSMemory memory)
    {
        // A1 = 0x80110000 - 0x914 = 0x8010F6EC, the fixed second point for Math_Dist3D. A0 still
        // holds the object pointer from entry, so the distance is measured from the object to that
        // point.
        c.A1 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint temp_at = c.A1;
        c.A1 = c.A1 - 0x914;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)0xf6ec), c.A1, temp_at);
        // RA is loaded with the return-site address before each call, so callees that save or
        // compare it see the expected value.
        c.RA = 0x8007D148;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Math_Dist3D__FP8coorddefT0(c, m);
        // The signed halfword at +0x10 is the outer radius. Adding 0x64 and shifting left 16 puts
        // it on the same scale as the distance. Example: radius 200 gives 300 << 16 = 0x012C0000,
        // so a distance of 0x01000000 counts as near.
        c.V1 = (uint)(short)memory.ReadU16(c.S4 + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 0x10, c.V1);
        // S7 keeps this distance for every later comparison in the helper.
        c.S7 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 2, c.S7);
        uint temp_v1 = c.V1;
        c.V1 = c.V1 + 0x64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x64, c.V1, temp_v1);
        uint temp_v1_2 = c.V1;
        c.V1 = c.V1 << 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 0x10, c.V1, temp_v1_2);
        uint temp_s7 = c.S7;
        uint temp_v1_3 = c.V1;
        c.V1 = (uint)((int)temp_s7 < (int)temp_v1_3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 23, 3, c.V1, temp_s7, temp_v1_3);
        bool inRange = false;
        // A near object must also have its byte at +0xe below the word at 0x8013E3A8 (0x80140000 -
        // 0x1c58); otherwise it takes the release path as if far. S2 is cleared here to mean no
        // slot has been found yet.
        if (c.V1 != 0)
        {
            c.V0 = memory.ReadU8(c.S4 + 0xe);
            // Byte loads mark the target register as untracked for PGXP instead of reporting a
            // load.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = memory.ReadU32(c.V1 - 0x1c58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 0x1c58, c.V1);
            uint temp_v0 = c.V0;
            uint temp_v1_4 = c.V1;
            c.V0 = (uint)((int)temp_v0 < (int)temp_v1_4 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0, temp_v1_4);
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            inRange = c.V0 != 0;
        }

        // Far, or failing the +0xe test: release any slot the object holds. The slot index is the
        // sign-extended byte at +0x15, so 0xff reads as -1, meaning no slot, and the method
        // returns.
        if (!inRange)
        {
            c.A0 = (uint)(sbyte)memory.ReadU8(c.S4 + 0x15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint temp_a0 = c.A0;
            c.V1 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, temp_a0);
            if ((int)c.A0 < 0) return;
            c.V0 = memory.ReadU32(c.GP + 0x20c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20c, c.V0);
            uint temp_v0_2 = c.V0;
            uint temp_v1_5 = c.V1;
            // Slots are 16 bytes each, so index 3 gives table+0x30.
            c.S0 = temp_v0_2 + temp_v1_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 3, c.S0, temp_v0_2, temp_v1_5);
            c.V0 = memory.ReadU32(c.S0 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0x4, c.V0);
            c.S1 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // A voice is live while slot+4 is not -1. It is freed on channel index+0x37 (index 3
            // gives 0x3A), and the field is set back to -1 before the slot is cleared.
            if (c.V0 != c.S1)
            {
                uint temp_a0_3 = c.A0;
                c.A0 = c.A0 + 0x37;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x37, c.A0, temp_a0_3);
                c.RA = 0x8007D1B4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                freeVoiceChannel__Fi(c, m);
                memory.WriteU32(c.S0 + 0x4, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 0x4, c.S1);
            }
            // The owner's +0x15 is reset through the slot's owner pointer, not through S4. The
            // owner word is zeroed so the slot counts as free. The halfword at +0xc becomes
            // 0xffff, which reads back as -1 and so can never equal a byte value; the next
            // claimant therefore always takes the sound-changed path.
            c.V0 = memory.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            memory.WriteU8(c.V0 + 0x15, (byte)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x15, c.S1);
            memory.WriteU32(c.S0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0);
            memory.WriteU16(c.S0 + 0xc, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.S0 + 0xc, c.S1);
            return;
        }

        // Near: an object that already owns a slot (byte +0x15 ≥ 0) reuses it directly. S6 carries
        // the slot index used for channel numbers from here on.
        c.V0 = (uint)(sbyte)memory.ReadU8(c.S4 + 0x15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S6 = 0xffffffff;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        if ((int)c.V0 >= 0)
        {
            c.S6 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
            c.V1 = memory.ReadU32(c.GP + 0x20c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x20c, c.V1);
            uint temp_s6 = c.S6;
            c.V0 = c.S6 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, temp_s6);
            uint temp_v1_6 = c.V1;
            uint temp_v0_3 = c.V0;
            c.S2 = temp_v1_6 + temp_v0_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, temp_v1_6, temp_v0_3);
        }
        else
        {
            // No slot yet: a claim is allowed only when the object's halfword at +0xc is zero or
            // equals the second argument held in S0; any other value returns with no change.
            c.V0 = memory.ReadU16(c.S4 + 0xc);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0xc, c.V0);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            if (c.V0 != 0 && c.V0 != c.S0) return;
            c.S3 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            // Scans the 16 slots for the first free one (owner word zero) and polls interrupts on
            // each pass. The loop ends after a claim, because S2 becomes nonzero, or when S1
            // reaches 16.
            while (true)
            {
                Interrupts.Poll(c, m);
                uint temp_s1 = c.S1;
                c.V0 = (uint)((int)c.S1 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)0x10, c.V0, temp_s1);
                uint temp_s1_2 = c.S1;
                c.V1 = c.S1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, temp_s1_2);
                if (c.V0 == 0) break;
                c.V0 = memory.ReadU32(c.GP + 0x20c);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20c, c.V0);
                uint temp_v0_4 = c.V0;
                uint temp_v1_7 = c.V1;
                c.V1 = temp_v0_4 + temp_v1_7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, temp_v0_4, temp_v1_7);
                c.V0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // Claiming: the slot records its owner, and slice word +8 is set to -1 so that
                // mode 1 looks the slice up later.
                if (c.V0 == 0)
                {
                    c.S2 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 3, c.S2);
                    memory.WriteU32(c.V1, c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.V1, c.S4);
                    memory.WriteU32(c.S2 + 0x8, c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 0x8, c.S3);
                    c.V0 = memory.ReadU8(c.S4 + 0x17);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The repeat counter stored at slot+0xe is the byte at +0x16 plus, when byte
                    // +0x17 is nonzero, random() modulo (byte17 + 1). Example: +0x16 = 10 and
                    // +0x17 = 3 give 10 to 13. The divisor runs from 1 to 256, so the zero-divisor
                    // break never fires here.
                    c.S0 = memory.ReadU8(c.S4 + 0x16);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                    c.S6 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 17, c.S6);
                    if (c.V0 != 0)
                    {
                        c.RA = 0x8007D25C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        random(c, m);
                        c.V1 = memory.ReadU8(c.S4 + 0x17);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint temp_v1_8 = c.V1;
                        c.V1 = c.V1 + 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, temp_v1_8);
                        uint temp_v0_5 = c.V0;
                        uint temp_v1_9 = c.V1;
                        if (temp_v1_9 != 0)
                        {
                            // Unsigned division. On a zero divisor LO and HI are left untouched,
                            // and the check two lines later raises the break instead.
                            c.LO = temp_v0_5 / temp_v1_9;
                            c.HI = temp_v0_5 % temp_v1_9;
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, temp_v0_5, temp_v1_9, false);
                        if (c.V1 == 0) Bios.Break(c, m);
                        c.V1 = c.HI;
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                        uint temp_s0 = c.S0;
                        uint temp_v1_10 = c.V1;
                        c.S0 = temp_s0 + temp_v1_10;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, temp_s0, temp_v1_10);
                    }
                    c.V0 = memory.ReadU32(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                    memory.WriteU16(c.S2 + 0xe, (ushort)c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 0xe, c.S0);
                    // V0 is re-read from the slot, which now holds S4, so this stores the new slot
                    // index into the object's own +0x15.
                    memory.WriteU8(c.V0 + 0x15, (byte)c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x15, c.S6);
                }
                uint temp_s1_3 = c.S1;
                c.S1 = c.S1 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, temp_s1_3);
                // S1 is still incremented on the claiming pass, but S6 was copied beforehand, so
                // the recorded index is the one claimed.
                if (c.S2 != 0) break;
            }
        }

        // S5 starts at 0 as the index of the candidate slot to take over when no slot was
        // obtained.
        c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        // No free slot: search for an occupied slot to take over. S3 holds the largest qualifying
        // owner distance seen so far, and S5 holds that slot's index.
        if (c.S2 == 0)
        {
            c.S3 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
            c.S0 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
            c.FP = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
            while (true)
            {
                Interrupts.Poll(c, m);
                uint temp_s0_2 = c.S0;
                c.V0 = (uint)((int)c.S0 < 16 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)0x10, c.V0, temp_s0_2);
                if (c.S2 != 0) break;
                uint temp_s0_3 = c.S0;
                c.V1 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, temp_s0_3);
                if (c.V0 == 0) break;
                c.V0 = memory.ReadU32(c.GP + 0x20c);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 0x20c, c.V0);
                c.T0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                uint temp_v0_6 = c.V0;
                uint temp_v1_11 = c.V1;
                c.V0 = temp_v0_6 + temp_v1_11;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_6, temp_v1_11);
                // Each slot's distance is measured from its owner pointer (slot+0) to the same
                // fixed point 0x8010F6EC used for this object.
                c.A0 = memory.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                uint temp_t0 = c.T0;
                c.A1 = c.T0 - 0x914;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 8, unchecked((short)0xf6ec), c.A1, temp_t0);
                c.RA = 0x8007D2D4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Math_Dist3D__FP8coorddefT0(c, m);
                c.A0 = memory.ReadU32(c.S2 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                // Only when the word read at S2+4 differs from -1 is SNDover consulted. A nonzero
                // result combined with a distance larger than the current maximum records this
                // slot as the candidate.
                if (c.A0 != c.FP)
                {
                    c.RA = 0x8007D2EC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SNDover(c, m);
                    uint temp_over = c.V0;
                    uint temp_s3 = c.S3;
                    uint temp_s1_4 = c.S1;
                    c.V0 = (uint)((int)temp_s3 < (int)temp_s1_4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 17, c.V0, temp_s3, temp_s1_4);
                    if (temp_over != 0 && c.V0 != 0)
                    {
                        c.S5 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 16, c.S5);
                        c.S3 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 17, c.S3);
                    }
                }
                uint temp_s0_4 = c.S0;
                c.S0 = c.S0 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, temp_s0_4);
            }
            // The object takes over only if it is strictly nearer than the candidate found. With
            // no candidate, S3 stays 0 and a distance of 0 or more never passes.
            uint temp_s7_2 = c.S7;
            uint temp_s3_2 = c.S3;
            c.V0 = (uint)((int)temp_s7_2 < (int)temp_s3_2 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 19, c.V0, temp_s7_2, temp_s3_2);
            if (c.V0 != 0)
            {
                // Takeover repeats the claim steps on slot S5: new owner, slice word reset to -1,
                // a fresh repeat counter, and the object's +0x15 set to S5.
                c.S6 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 21, c.S6);
                c.V1 = memory.ReadU32(c.GP + 0x20c);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 0x20c, c.V1);
                uint temp_s6_3 = c.S6;
                c.V0 = c.S6 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 4, c.V0, temp_s6_3);
                uint temp_v1_22 = c.V1;
                uint temp_v0_7 = c.V0;
                c.S2 = temp_v1_22 + temp_v0_7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 2, c.S2, temp_v1_22, temp_v0_7);
                c.V0 = 0xffffffff;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S2, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S2, c.S4);
                memory.WriteU32(c.S2 + 0x8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x8, c.V0);
                c.V0 = memory.ReadU8(c.S4 + 0x17);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.S0 = memory.ReadU8(c.S4 + 0x16);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                if (c.V0 != 0)
                {
                    c.RA = 0x8007D34C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    random(c, m);
                    c.V1 = memory.ReadU8(c.S4 + 0x17);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint temp_v1_25 = c.V1;
                    c.V1 = c.V1 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, temp_v1_25);
                    uint temp_v0_8 = c.V0;
                    uint temp_v1_26 = c.V1;
                    if (temp_v1_26 != 0)
                    {
                        c.LO = temp_v0_8 / temp_v1_26;
                        c.HI = temp_v0_8 % temp_v1_26;
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, temp_v0_8, temp_v1_26, false);
                    if (c.V1 == 0) Bios.Break(c, m);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    uint temp_s0_5 = c.S0;
                    uint temp_v1_27 = c.V1;
                    c.S0 = temp_s0_5 + temp_v1_27;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, c.S0, temp_s0_5, temp_v1_27);
                }
                c.V0 = memory.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                memory.WriteU16(c.S2 + 0xe, (ushort)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 0xe, c.S0);
                memory.WriteU8(c.V0 + 0x15, (byte)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x15, c.S6);
            }
            // Still no slot, so there is nothing to play.
            if (c.S2 == 0) return;
        }

        // Slot+0xc caches the sound byte from the object's +0xe. When they differ, any live voice
        // is freed before the new value is stored, so a changed sound never keeps playing on the
        // old channel.
        c.V1 = (uint)(short)memory.ReadU16(c.S2 + 0xc);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 0xc, c.V1);
        c.V0 = memory.ReadU8(c.S4 + 0xe);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.S0 = 0xffffffff;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        if (c.V1 != c.V0)
        {
            c.V0 = memory.ReadU32(c.S2 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x4, c.V0);
            if (c.V0 != c.S0)
            {
                uint temp_s6_4 = c.S6;
                c.A0 = c.S6 + 0x37;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, (short)0x37, c.A0, temp_s6_4);
                c.RA = 0x8007D3B4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                freeVoiceChannel__Fi(c, m);
                memory.WriteU32(c.S2 + 0x4, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x4, c.S0);
            }
            c.V0 = memory.ReadU8(c.S4 + 0xe);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            memory.WriteU16(c.S2 + 0xc, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0xc, c.V0);
        }

        // S1 becomes 1 only when a finished sound is re-armed below; mode 1 later reads it as a
        // just-restarted flag.
        c.A0 = memory.ReadU32(c.S2 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
        c.S0 = 0xffffffff;
        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // With a live voice, SNDover's result decides what happens next; a zero result leaves the
        // slot as it is.
        if (c.A0 != c.S0)
        {
            c.RA = 0x8007D3DC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDover(c, m);
            if (c.V0 != 0)
            {
                c.V0 = (uint)(short)memory.ReadU16(c.S2 + 0xe);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0xe, c.V0);
                // Counter at slot+0xe used up: the slot is released unless the mode byte at +0x14
                // is 1 and the distance is not beyond the +0x10 radius. That radius is shifted
                // left 16 without the +0x64 margin used at the start.
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = memory.ReadU8(c.S4 + 0x14);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    bool release = true;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x10, c.V0);
                        uint temp_v0_9 = c.V0;
                        c.V0 = c.V0 << 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, temp_v0_9);
                        uint temp_v0_10 = c.V0;
                        uint temp_s7_3 = c.S7;
                        c.V0 = (uint)((int)temp_v0_10 < (int)temp_s7_3 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, c.V0, temp_v0_10, temp_s7_3);
                        release = c.V0 != 0;
                    }
                    if (release)
                    {
                        uint temp_s6_5 = c.S6;
                        c.A0 = c.S6 + 0x37;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, (short)0x37, c.A0, temp_s6_5);
                        c.RA = 0x8007D43C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        freeVoiceChannel__Fi(c, m);
                        // Release frees the channel, resets the voice and cached sound fields,
                        // clears the owner's +0x15 through slot+0, and zeroes slot+0. The
                        // owner-word test that follows then returns.
                        c.V1 = memory.ReadU32(c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                        c.V0 = 0xffffffff;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        memory.WriteU32(c.S2 + 0x4, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x4, c.S0);
                        memory.WriteU16(c.S2 + 0xc, (ushort)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.S2 + 0xc, c.S0);
                        memory.WriteU8(c.V1 + 0x15, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x15, c.V0);
                        memory.WriteU32(c.S2, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2, 0);
                    }
                }
                else
                {
                    // Counter not yet zero: the voice field is reset to -1 and the counter drops
                    // by one (adding S0 = -1). A counter of 2 therefore allows two more starts
                    // before release.
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = memory.ReadU16(c.S2 + 0xe);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 0xe, c.V0);
                    c.S1 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    memory.WriteU32(c.S2 + 0x4, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 0x4, c.S0);
                    uint temp_v0_11 = c.V0;
                    uint temp_s0_6 = c.S0;
                    c.V0 = temp_v0_11 + temp_s0_6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_11, temp_s0_6);
                    memory.WriteU16(c.S2 + 0xe, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 0xe, c.V0);
                }
            }
        }

        // Re-reads the owner word, which is zero after a release and ends the call. S3 then
        // defaults to 0x10000, and S0 and S5 to 0, as the sound parameters used below.
        c.V0 = memory.ReadU32(c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
        c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        if (c.V0 == 0) return;
        c.S3 = 0x10000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.V1 = memory.ReadU8(c.S4 + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S0 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 21, c.S0);
        // Mode 1 only. Unless the sound was just re-armed, a live voice with a nonzero SNDover
        // result returns early. Inside the inner radius, the slot's slice word is then filled once
        // from the fifth argument and the object's position.
        if (c.V1 == c.V0)
        {
            uint temp_restarted = c.S1;
            c.S1 = 0xffffffff;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (temp_restarted == 0)
            {
                c.A0 = memory.ReadU32(c.S2 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
                if (c.A0 != c.S1)
                {
                    c.RA = 0x8007D498;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SNDover(c, m);
                    if (c.V0 != 0) return;
                }
                c.V0 = memory.ReadU8(c.S4 + 0xf);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint temp_v0_12 = c.V0;
                c.V0 = c.V0 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, temp_v0_12);
                uint temp_s7_4 = c.S7;
                uint temp_v0_13 = c.V0;
                c.V0 = (uint)((int)temp_s7_4 < (int)temp_v0_13 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 2, c.V0, temp_s7_4, temp_v0_13);
                if (c.V0 != 0)
                {
                    c.V0 = memory.ReadU32(c.S2 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x8, c.V0);
                    // The slice lookup runs only while slot+8 is -1. It seeds the scratch
                    // BWorldSm_Pos at SP+0x18 from the signed halfword at +8 of the fifth
                    // argument, lets BWorldSm_FindClosestSlice update it from the object, and
                    // keeps the halfword left at SP+0x18.
                    if (c.V0 == c.S1)
                    {
                        c.T0 = memory.ReadU32(c.SP + 0xd8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0xd8, c.T0);
                        c.A0 = (uint)(short)memory.ReadU16(c.T0 + 0x8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T0 + 0x8, c.A0);
                        uint temp_sp_2 = c.SP;
                        c.A1 = c.SP + 0x18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, c.A1, temp_sp_2);
                        c.RA = 0x8007D4DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
                        c.A0 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                        uint temp_sp_3 = c.SP;
                        c.A1 = c.SP + 0x18;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x18, c.A1, temp_sp_3);
                        c.RA = 0x8007D4E8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
                        c.V0 = (uint)(short)memory.ReadU16(c.SP + 0x18);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x18, c.V0);
                        memory.WriteU32(c.S2 + 0x8, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x8, c.V0);
                    }
                }
                // If the fifth argument's halfword at +8 matches the stored slice and the distance
                // is not beyond the inner radius, execution falls through to a direct start.
                // Otherwise AudioCmn_GetAsyncSfx gets (0, sound halfword, 0) and the call ends.
                c.T0 = memory.ReadU32(c.SP + 0xd8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0xd8, c.T0);
                c.V0 = memory.ReadU32(c.S2 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x8, c.V0);
                c.V1 = (uint)(short)memory.ReadU16(c.T0 + 0x8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + 0x8, c.V1);
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                bool playAsync = true;
                if (c.V1 == c.V0)
                {
                    c.V0 = memory.ReadU8(c.S4 + 0xf);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint temp_v0_14 = c.V0;
                    c.V0 = c.V0 << 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, temp_v0_14);
                    uint temp_v0_15 = c.V0;
                    uint temp_s7_5 = c.S7;
                    c.V0 = (uint)((int)temp_v0_15 < (int)temp_s7_5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 23, c.V0, temp_v0_15, temp_s7_5);
                    playAsync = c.V0 != 0;
                }
                if (playAsync)
                {
                    c.A1 = (uint)(short)memory.ReadU16(c.S2 + 0xc);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 0xc, c.A1);
                    c.A2 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                    c.RA = 0x8007D530;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioCmn_GetAsyncSfx__Fiib(c, m);
                    return;
                }
            }
        }

        // Beyond the +0x10 radius the defaults stand: volume 0, extra parameter 0 and pitch
        // 0x10000.
        c.V0 = (uint)(short)memory.ReadU16(c.S4 + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x10, c.V0);
        uint temp_v0_16 = c.V0;
        c.V0 = c.V0 << 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, temp_v0_16);
        uint temp_s7_6 = c.S7;
        uint temp_v0_17 = c.V0;
        c.V0 = (uint)((int)temp_s7_6 < (int)temp_v0_17 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 2, c.V0, temp_s7_6, temp_v0_17);
        if (c.V0 == 0)
        {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            // Mode 3 adds the sixth argument to S5. Mode 2 keeps S5 = 0 and S3 = 0x10000. Every
            // other mode takes S5 from func_800754C8 (fixed point, object) and S3 from
            // AudioClc_CalcDopplerShiftRatio (object, third argument).
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = memory.ReadU8(c.S4 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 != c.V0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint temp_a0_5 = c.A0;
                    c.A0 = c.A0 - 0x914;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xf6ec), c.A0, temp_a0_5);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.RA = 0x8007D584;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800754C8(c, m);
                    c.S5 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
                    c.A1 = memory.ReadU32(c.SP + 0xd0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0xd0, c.A1);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    c.RA = 0x8007D594;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AudioClc_CalcDopplerShiftRatio__FP8coorddefT0(c, m);
                    c.S3 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                }
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = memory.ReadU32(c.SP + 0xdc);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0xdc, c.V0);
                uint temp_s5 = c.S5;
                uint temp_v0_18 = c.V0;
                c.S5 = temp_s5 + temp_v0_18;
                if (Pgxp.CpuTracking) PgxpCpu.Add(21, 21, 2, c.S5, temp_s5, temp_v0_18);
            }

            // Modes 1 and 4–35 use the full-radius falloff. Subtracting 4 wraps lower modes to
            // large unsigned values, so a single unsigned compare covers the range. Example: mode
            // 2 gives 0xFFFFFFFE, which is not below 0x20.
            c.V1 = memory.ReadU8(c.S4 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint temp_v1_12 = c.V1;
            c.V0 = c.V1 - 0x4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xfffc), c.V0, temp_v1_12);
            uint temp_v0_19 = c.V0;
            c.V0 = (uint)(c.V0 < 0x20 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)0x20, c.V0, temp_v0_19);
            uint temp_in_band = c.V0;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (temp_in_band != 0 || c.V1 == c.V0)
            {
                // Full-radius falloff: q = ((((r*r) >> 4) << 16) - fixedmult(d/4, d/4)) / (r*r),
                // where r is the +0x10 halfword and d the distance. S0 keeps r*r as the divisor.
                c.S0 = (uint)(short)memory.ReadU16(c.S4 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 0x10, c.S0);
                uint temp_s0_7 = c.S0;
                uint lo = c.S0;
                long mult_result = (long)(int)temp_s0_7 * (long)(int)lo;
                c.LO = (uint)mult_result;
                c.HI = (uint)(mult_result >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, temp_s0_7, lo, true);
                uint temp_s7_7 = c.S7;
                c.A0 = (uint)((int)c.S7 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 23, 2, c.A0, temp_s7_7);
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 0x8007D5D4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                uint temp_s0_8 = c.S0;
                c.V1 = (uint)((int)c.S0 >> 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 16, 4, c.V1, temp_s0_8);
                uint temp_v1_13 = c.V1;
                c.V1 = c.V1 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 0x10, c.V1, temp_v1_13);
                uint temp_v1_14 = c.V1;
                uint temp_v0_20 = c.V0;
                c.V1 = temp_v1_14 - temp_v0_20;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_14, temp_v0_20);
                uint temp_v1_15 = c.V1;
                uint temp_s0_9 = c.S0;
                // Signed division guarded against a zero divisor and against 0x80000000 / -1,
                // which would throw OverflowException in C#. Both cases then raise the break
                // checked just below.
                if (temp_s0_9 != 0)
                {
                    if (temp_v1_15 == 0x80000000 && temp_s0_9 == 0xffffffff)
                    {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else
                    {
                        c.LO = (uint)((int)temp_v1_15 / (int)temp_s0_9);
                        c.HI = (uint)((int)temp_v1_15 % (int)temp_s0_9);
                    }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(3, 16, c.HI, c.LO, temp_v1_15, temp_s0_9, true);
                if (c.S0 == 0) Bios.Break(c, m);
                c.At = 0xffffffff;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                c.At = 0x80000000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.S0 == 0xffffffff && c.V1 == c.At) Bios.Break(c, m);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // Volume = q * A3 * 127 >> 19, where A3 is the fourth argument read from SP+0xd4
                // and 127 is formed as (A3 << 7) - A3. Example: q = 4096 and A3 = 128 give
                // 66584576 >> 19 = 127.
                c.T0 = memory.ReadU32(c.SP + 0xd4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 0xd4, c.T0);
                uint temp_t0_2 = c.T0;
                c.V0 = c.T0 << 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 7, c.V0, temp_t0_2);
                uint temp_v0_21 = c.V0;
                uint temp_t0_3 = c.T0;
                c.V0 = temp_v0_21 - temp_t0_3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, temp_v0_21, temp_t0_3);
                uint temp_v1_16 = c.V1;
                uint temp_v0_22 = c.V0;
                long mult_result_2 = (long)(int)temp_v1_16 * (long)(int)temp_v0_22;
                c.LO = (uint)mult_result_2;
                c.HI = (uint)(mult_result_2 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, temp_v1_16, temp_v0_22, true);
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                uint temp_v1_17 = c.V1;
                c.S0 = c.V1 >> 0x13;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 3, 19, c.S0, temp_v1_17);
                // Negative products get 0xffff added before the same logical shift; only the low
                // byte of S0 is passed on later.
                if ((int)c.V1 < 0)
                {
                    c.V0 = 0xffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xffff, c.V0, 0);
                    uint temp_v1_18 = c.V1;
                    uint temp_v0_23 = c.V0;
                    c.V1 = temp_v1_18 + temp_v0_23;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_18, temp_v0_23);
                    uint temp_v1_19 = c.V1;
                    c.S0 = c.V1 >> 0x13;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 3, 19, c.S0, temp_v1_19);
                }
            }
            else
            {
                // Other modes play at full volume 0x7f inside the inner radius (byte +0xf << 16).
                // Beyond it, the same falloff runs over the band between the inner and outer
                // radii, using r - inner and d - (inner << 16).
                c.V1 = memory.ReadU8(c.S4 + 0xf);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint temp_v1_20 = c.V1;
                c.A0 = c.V1 << 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 0x10, c.A0, temp_v1_20);
                uint temp_s7_8 = c.S7;
                uint temp_a0_6 = c.A0;
                c.V0 = (uint)((int)temp_s7_8 < (int)temp_a0_6 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 23, 4, c.V0, temp_s7_8, temp_a0_6);
                c.S0 = 0x7f;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                if (c.V0 == 0)
                {
                    c.S0 = (uint)(short)memory.ReadU16(c.S4 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.S4 + 0x10, c.S0);
                    uint temp_s0_10 = c.S0;
                    uint temp_v1_21 = c.V1;
                    c.S0 = temp_s0_10 - temp_v1_21;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, temp_s0_10, temp_v1_21);
                    uint temp_s0_11 = c.S0;
                    uint lo_2 = c.S0;
                    long mult_result_3 = (long)(int)temp_s0_11 * (long)(int)lo_2;
                    c.LO = (uint)mult_result_3;
                    c.HI = (uint)(mult_result_3 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 16, c.HI, c.LO, temp_s0_11, lo_2, true);
                    uint temp_s7_9 = c.S7;
                    uint temp_a0_7 = c.A0;
                    c.A0 = temp_s7_9 - temp_a0_7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 23, 4, c.A0, temp_s7_9, temp_a0_7);
                    uint temp_a0_8 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, c.A0, temp_a0_8);
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    c.RA = 0x8007D678;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    uint temp_s0_12 = c.S0;
                    c.V1 = (uint)((int)c.S0 >> 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 16, 4, c.V1, temp_s0_12);
                    uint temp_v1_23 = c.V1;
                    c.V1 = c.V1 << 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 0x10, c.V1, temp_v1_23);
                    uint temp_v1_24 = c.V1;
                    uint temp_v0_24 = c.V0;
                    c.V1 = temp_v1_24 - temp_v0_24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_24, temp_v0_24);
                    uint temp_v1_28 = c.V1;
                    uint temp_s0_13 = c.S0;
                    if (temp_s0_13 != 0)
                    {
                        if (temp_v1_28 == 0x80000000 && temp_s0_13 == 0xffffffff)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)temp_v1_28 / (int)temp_s0_13);
                            c.HI = (uint)((int)temp_v1_28 % (int)temp_s0_13);
                        }
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Div(3, 16, c.HI, c.LO, temp_v1_28, temp_s0_13, true);
                    if (c.S0 == 0) Bios.Break(c, m);
                    c.At = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.S0 == 0xffffffff && c.V1 == c.At) Bios.Break(c, m);
                    // Volume = (q * 127 << 4) >> 16. Example: q = 4096 gives 520192 << 4 =
                    // 8323072, and 8323072 >> 16 = 127.
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                    uint temp_v1_29 = c.V1;
                    c.V0 = c.V1 << 0x7;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 7, c.V0, temp_v1_29);
                    uint temp_v0_25 = c.V0;
                    uint temp_v1_30 = c.V1;
                    c.V0 = temp_v0_25 - temp_v1_30;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0_25, temp_v1_30);
                    uint temp_v0_26 = c.V0;
                    c.V1 = c.V0 << 0x4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_26);
                    uint temp_v1_31 = c.V1;
                    c.S0 = c.V1 >> 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 3, 16, c.S0, temp_v1_31);
                    if ((int)c.V1 < 0)
                    {
                        c.V0 = 0xffff;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)0xffff, c.V0, 0);
                        uint temp_v1_32 = c.V1;
                        uint temp_v0_27 = c.V0;
                        c.V1 = temp_v1_32 + temp_v0_27;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_32, temp_v0_27);
                        uint temp_v1_33 = c.V1;
                        c.S0 = c.V1 >> 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 3, 16, c.S0, temp_v1_33);
                    }
                }
            }
        }

        // Clamps the pitch value to at most 0xA0000 and forces values of 0 or below to 1. Example:
        // 0xC0000 becomes 0xA0000, and -5 becomes 1.
        c.V0 = 0xa0000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint temp_v0_28 = c.V0;
        uint temp_s3_4 = c.S3;
        c.A0 = (uint)((int)temp_v0_28 < (int)temp_s3_4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(4, 2, 19, c.A0, temp_v0_28, temp_s3_4);
        c.V1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 19, c.V1);
        if (c.A0 != 0)
        {
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        }
        c.V0 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
        if (c.A0 != 0)
        {
            c.V0 = 0xa0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.S3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        if ((int)c.V0 <= 0)
        {
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        }
        c.A0 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x8007D70C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_800E4DA4 is called with 4, and bit 0x400 of its result gates the start: when that
        // bit is set nothing is played and slot+4 keeps its value.
        func_800E4DA4(c, m);
        uint temp_v0_29 = c.V0;
        c.V0 = c.V0 & 0x400;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x400, c.V0, temp_v0_29);
        uint temp_s6_6 = c.S6;
        c.A0 = c.S6 + 0x37;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 22, (short)0x37, c.A0, temp_s6_6);
        if (c.V0 == 0)
        {
            // Starts the sound with A0 = slot index + 0x37, A1 = sound halfword from slot+0xc, A2
            // = 0x40 and A3 = pitch. The stack words at SP+0x10 and SP+0x14 carry the volume's low
            // byte and S5's low 16 bits.
            c.A2 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A1 = (uint)(short)memory.ReadU16(c.S2 + 0xc);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S2 + 0xc, c.A1);
            uint temp_s0_14 = c.S0;
            c.V0 = c.S0 & 0xff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, (ushort)0xff, c.V0, temp_s0_14);
            memory.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            uint temp_s5_2 = c.S5;
            c.V0 = c.S5 & 0xffff;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 21, (ushort)0xffff, c.V0, temp_s5_2);
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            memory.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            c.RA = 0x8007D738;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80078D88(c, m);
            // The returned value becomes the slot's voice, the field that later SNDover tests and
            // freeVoiceChannel__Fi calls depend on.
            memory.WriteU32(c.S2 + 0x4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0x4, c.V0);
        }
    }
}
