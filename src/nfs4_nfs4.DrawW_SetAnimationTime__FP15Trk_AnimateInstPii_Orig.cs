/*
 * Advances or resets per-slot animation counters for up to 16 track animation instances.
 * DrawW_DoObjectAnimations__Fv reads a mode word to pick a bounds table; a value of 0 or 4 selects
 * a table, and any other value skips the work. It then walks a 16-entry pointer table and calls
 * DrawW_SetAnimationTime__FP15Trk_AnimateInstPii for each instance whose byte at offset 3 is
 * nonzero, passing the instance, the bounds table and a global word. In the _Orig body, that byte
 * minus one indexes a 32-bit counter at 0x80120A08 and an 8-byte lower/upper pair in the bounds
 * table, and each entry of a record list is tested against that pair to zero, increment or keep
 * the counter. All state lives in emulated MIPS registers in CpuContext and in PSMemory, and each
 * register change is mirrored into PGXP when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Expects A0 = instance pointer and A1 = base of the bounds table; the result is only the
        /// write to the slot's counter. Example: byte 3 at A0+3 gives index 2, so the counter is at
        /// 0x80120A10 and the bounds are at A1+16 and A1+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_SetAnimationTime__FP15Trk_AnimateInstPii_Orig(CpuContext c, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            // DrawW_SetAnimationTime__FP15Trk_AnimateInstPii(class Trk_AnimateInst*,int*,int)
            uint prev;
            // The byte at offset 3 is a 1-based slot number; index 0 comes from byte 1, and a byte
            // of 0 would give index 0xFFFFFFFF.
            c.V0 = mem.ReadU8(c.A0 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = c.V0 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)0xFFFF), c.A0, c.V0);
            c.V0 = 0x8012_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 0xA08;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0A08), c.V0, prev);
            // Index times 4 selects this slot's 32-bit counter in the table at 0x80120A08.
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, c.A0);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            prev = c.V0;
            // Signed test: counters of 0xF01 (3841) or more take the reset scan below, and
            // anything smaller, including negative values, goes to the increment path after this
            // if/else.
            c.V0 = (int)c.V0 < 0xF01 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x0F01), c.V0, prev);
            if (c.V0 != 0)
            {
                c.V0 = 0x8012_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x8012_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A3 is the loop index over the record list.
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.T0 = 0x8014_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                // T0 is the record count from the word at 0x8013DAF4; because the loop test is
                // signed, a count of zero or less ends the scan at once.
                c.T0 = mem.ReadU32(c.T0 - 0x250C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 0x250C, c.T0);
                // Index times 8 steps to this slot's bound pair, with the lower bound at A1 and
                // the upper bound at A1+4.
                c.V0 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, c.A0);
                prev = c.A1;
                c.A1 = c.V0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, c.V0, prev);
                c.V0 = 0x8011_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A2 walks a table of 32-bit record pointers starting at 0x80110D0C, reading one
                // pointer for each of the T0 records.
                c.A2 = c.V0 + 0xD0C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)0x0D0C), c.A2, c.V0);
                while (true)
                {
                    // Polled on every pass, so emulated interrupts can still be serviced during
                    // the scan.
                    Interrupts.Poll(c, memory);
                    c.V0 = (int)c.A3 < (int)c.T0 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 8, c.V0, c.A3, c.T0);
                    if (c.V0 == 0)
                    {
                        return;
                    }
                    c.V0 = mem.ReadU32(c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                    // The signed halfword at offset 8 of each record is the value tested; sign
                    // extension keeps negative values negative in the signed compares.
                    c.A0 = (uint)((short)mem.ReadU16(c.V0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8, c.A0);
                    c.V0 = mem.ReadU32(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                    prev = c.V0;
                    c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, c.A0, prev);
                    // clear is set when the value is below the lower bound, or, tested only
                    // otherwise, above the upper bound; values equal to a bound count as inside.
                    // With bounds 10..20, values 9 and 21 clear the counter, while 10, 15 and 20
                    // do not.
                    bool clear = c.V0 != 0;
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                        prev = c.V0;
                        c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, prev, c.A0);
                        clear = c.V0 != 0;
                    }
                    if (clear)
                    {
                        // The loop does not stop after the counter is zeroed; later out-of-range
                        // records just write zero again.
                        mem.WriteU32(c.V1, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0);
                    }
                    prev = c.A2;
                    c.A2 = c.A2 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, prev);
                    prev = c.A3;
                    c.A3 = c.A3 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
                }
            }
            // V0 still holds 0x80120000 from the branch above, so the same counter address is
            // rebuilt here.
            prev = c.V0;
            c.V0 = c.V0 + 0xA08;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x0A08), c.V0, prev);
            c.V1 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 2, c.V1, c.A0);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // A positive counter advances by exactly one per call and skips the scan; for example,
            // 5 becomes 6.
            if (((int)(c.V0)) <= 0)
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                prev = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                return;
            }
            // For a counter of zero or less, the same record scan runs, but here each record
            // inside the bounds adds one.
            c.T0 = 0x8014_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.T0 = mem.ReadU32(c.T0 - 0x250C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T0 - 0x250C, c.T0);
            c.V0 = c.A0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, c.A0);
            prev = c.A1;
            c.A1 = c.V0 + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, c.V0, prev);
            c.V0 = 0x8011_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = c.V0 + 0xD0C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)0x0D0C), c.A2, c.V0);
            while (true)
            {
                Interrupts.Poll(c, memory);
                c.V0 = (int)c.A3 < (int)c.T0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 7, 8, c.V0, c.A3, c.T0);
                if (c.V0 == 0)
                {
                    return;
                }
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                c.A0 = (uint)((short)mem.ReadU16(c.V0 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8, c.A0);
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                prev = c.V0;
                c.V0 = (int)c.A0 < (int)c.V0 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, c.A0, prev);
                if (c.V0 == 0)
                {
                    c.V0 = mem.ReadU32(c.A1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                    prev = c.V0;
                    c.V0 = (int)c.V0 < (int)c.A0 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, prev, c.A0);
                    // Reached only when lower <= value <= upper. The counter is re-read on each
                    // hit, so several in-range records add several; a counter of 0 with three of
                    // five records in range ends at 3, and later calls then take the positive
                    // path.
                    if (c.V0 == 0)
                    {
                        c.V0 = mem.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        prev = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                        mem.WriteU32(c.V1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                    }
                }
                prev = c.A2;
                c.A2 = c.A2 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, prev);
                prev = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, c.A3, prev);
            }
        }
        /// <summary>
        /// Runs the handler registered in hook slot 1396 in place of the body when one is set, and
        /// otherwise runs the _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1396)]
        public static void DrawW_DoObjectAnimations__Fv(CpuContext c, IMemory memory)
        {
            var __hook = __HookSlots[1396];
            if (__hook != null) { __hook(c, memory); return; }
            DrawW_DoObjectAnimations__Fv_Orig(c, memory);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_DoObjectAnimations__Fv_Orig(CpuContext c, IMemory memory)
        {
            PSMemory mem = (PSMemory)memory;
            // DrawW_DoObjectAnimations__Fv()
            uint prev;
            bool animate = true;
            // The word at 0x801144E0 selects the bounds table: 0 uses 0x80120880, 4 uses
            // 0x801208C8, and any other value leaves animate false so that only the prologue and
            // epilogue run.
            c.V0 = 0x8011_0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.V0 + 0x44E0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x44E0, c.V1);
            prev = c.SP;
            // The 0x28-byte frame holds RA and S0..S3 so the loop state survives the calls; S0 is
            // saved inside each branch, before any path changes it.
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, prev);
            mem.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            mem.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            if (c.V1 != 0)
            {
                mem.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x8012_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    animate = false;
                }
                else
                {
                    c.V0 = 0x8012_0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.S2 = c.V0 + 0x8C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)0x08C8), c.S2, c.V0);
                }
            }
            else
            {
                mem.WriteU32(c.SP + 0x10, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
                c.V0 = 0x8012_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.S2 = c.V0 + 0x880;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, unchecked((short)0x0880), c.S2, c.V0);
            }
            if (animate)
            {
                c.V0 = 0x8012_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S3 is the word at 0x8011F368, passed unchanged as the third argument of every
                // call.
                c.S3 = mem.ReadU32(c.V0 - 0xC98);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 - 0xC98, c.S3);
                c.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 0x8011_0000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // S0 walks a 16-entry table of instance pointers starting at 0x8010F490, and S1
                // counts the entries visited.
                c.S0 = c.V0 - 0xB70;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)0xF490), c.S0, c.V0);
                while (true)
                {
                    Interrupts.Poll(c, memory);
                    c.A0 = mem.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                    c.V0 = mem.ReadU8(c.A0 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // Instances whose byte at offset 3 is zero are skipped, so the callee never
                    // forms index 0xFFFFFFFF from this loop.
                    if (c.V0 == 0)
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    }
                    else
                    {
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        c.A2 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                        // RA is given the return address the emulated call would leave. Loop state
                        // stays in S registers because the shown _Orig body of the callee writes
                        // only V0, V1, A0..A3 and T0.
                        c.RA = 0x800C_85DC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        DrawW_SetAnimationTime__FP15Trk_AnimateInstPii(c, memory);
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                    // The loop ends after S1 reaches 16, so entries 0 through 15 are visited.
                    c.V0 = (int)c.S1 < 16 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 16, c.V0, c.S1);
                    if (c.V0 == 0) break;
                    prev = c.S0;
                    c.S0 = c.S0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
                }
                prev = c.S0;
                c.S0 = c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, prev);
            }
            // The epilogue restores RA and S0..S3 and releases the frame on both the animate and
            // skip paths.
            c.RA = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            prev = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
        }
        /// <summary>
        /// Runs the handler in hook slot 1397 when one is registered, and otherwise runs the
        /// matching _Orig method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1397)]
        public static void DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo(CpuContext c, IMemory memory)
        {
            var __hook = __HookSlots[1397];
            if (__hook != null) { __hook(c, memory); return; }
            DrawW_BuildObjectFacets__FP13DRender_tViewP15ChunkObjectInfo_Orig(c, memory);
        }
    }
}
