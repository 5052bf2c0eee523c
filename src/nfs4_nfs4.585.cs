/*
 * Sets up the first batch of textures by running a fixed sequence of calls on an emulated MIPS
 * register context (CpuContext) and memory (IMemory), and sends Track_AnimateTextures__Fv through
 * a replaceable hook. TexturesLoadInitial__Fv_Orig chooses one of four addresses from two flag
 * words and passes it through func_800B9FD0 and then loadshapeadr. It builds pixmaps from the
 * result with LoadShapesAndMakePmx, appends a 16-byte record to a table, and hands the buffer to
 * purgememadr. It then repeats the same two-step load for a second address, and that result goes
 * to the environment-map loader. Arguments travel in A0–A3 plus one stack slot, and results come
 * back in V0. S0 carries a base pointer across calls, and each register or memory step is mirrored
 * into PgxpCpu while Pgxp.CpuTracking is on.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Runs inside a 32-byte stack frame: RA is saved at SP+0x1C, S0 at SP+0x18, and SP+0x10
        /// serves as the fifth-argument slot for LoadShapesAndMakePmx. On the normal path it ends
        /// by reloading RA and S0 and releasing the frame. When the first loadshapeadr returns
        /// zero, control stays in an endless polling loop and never reaches that epilogue.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TexturesLoadInitial__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory pSMemory = (RecompOne.Runtime.Memory.PSMemory)(m);
            // The pre-decrement SP is kept only so the tracking call can record both the old and
            // the new stack pointer.
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            // Each CpuTracking block repeats the step just before it for PgxpCpu, using MIPS
            // register numbers: 0 = zero, 2 = V0, 3 = V1, 4–7 = A0–A3, 8–11 = T0–T3, 16 = S0, 29 =
            // SP, 31 = RA.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            }
            c.V0 = 0x80110000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint oldV0 = c.V0;
            // V1 = 0x80110000 + 0x44A4 = 0x801144A4. The two flag words read next therefore sit at
            // V1+0x54 = 0x801144F8 and V1+0x48 = 0x801144EC.
            c.V1 = c.V0 + 0x44A4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 17572, c.V1, oldV0);
            }
            // RA and S0 are saved because every call below overwrites RA and this method reuses S0
            // as a base pointer. Both are reloaded from these slots just before the frame is
            // popped.
            pSMemory.WriteU32(c.SP + 0x1Cu, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x1Cu, c.RA);
            }
            pSMemory.WriteU32(c.SP + 0x18u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x18u, c.S0);
            }
            c.V0 = pSMemory.ReadU32(c.V1 + 0x54u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x54u, c.V0);
            }
            uint oldA0;
            // The two flag words select A0 from four addresses spaced 8 bytes apart. Both nonzero
            // gives 0x80140000-6324 = 0x8013E74C; only the word at +0x54 nonzero gives 0x8013E754;
            // only the word at +0x48 nonzero gives 0x8013E75C; both zero gives 0x8013E764.
            if (c.V0 != 0u)
            {
                c.V0 = pSMemory.ReadU32(c.V1 + 0x48u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x48u, c.V0);
                }
                if (c.V0 != 0u)
                {
                    c.A0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }
                    oldA0 = c.A0;
                    c.A0 = c.A0 - 6324u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6324, c.A0, oldA0);
                    }
                }
                else
                {
                    c.A0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }
                    oldA0 = c.A0;
                    c.A0 = c.A0 - 6316u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6316, c.A0, oldA0);
                    }
                }
            }
            else
            {
                c.V0 = pSMemory.ReadU32(c.V1 + 0x48u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0x48u, c.V0);
                }
                if (c.V0 == 0u)
                {
                    c.A0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }
                    oldA0 = c.A0;
                    c.A0 = c.A0 - 6300u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6300, c.A0, oldA0);
                    }
                }
                else
                {
                    c.A0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    }
                    oldA0 = c.A0;
                    c.A0 = c.A0 - 6308u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6308, c.A0, oldA0);
                    }
                }
            }
            // Before each call, RA is set to the address just past the call site, as a
            // jump-and-link would do. A callee that reads or saves RA therefore sees the return
            // address it expects.
            c.RA = 0x800BA56Cu;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // func_800B9FD0 receives the selected address in A0. Its V0 result becomes
            // loadshapeadr's A0, and A1 is forced to 0.
            func_800B9FD0(c, m);
            c.A0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 0x800BA578u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            loadshapeadr(c, m);
            // V1 = 0x80120000, so the result of loadshapeadr is stored at 0x80120000-2996 =
            // 0x8011F44C on both branches. That address is also S0+4 once S0 is set up below.
            c.V1 = 0x80120000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // A zero from loadshapeadr is still stored, but control then enters a loop with no
            // exit that only calls Interrupts.Poll. From this path, neither the pixmap build nor
            // the second load is reached.
            if (c.V0 == 0u)
            {
                pSMemory.WriteU32(c.V1 - 2996u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 2996u, c.V0);
                }
                for (;;)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                }
            }
            else
            {
                pSMemory.WriteU32(c.V1 - 2996u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 2996u, c.V0);
                }
                // After the subtraction below, S0 = 0x80120000-3000 = 0x8011F448. The block at S0
                // is read at +4 (the loaded buffer), +8 (a counter) and +0xC (a table pointer),
                // and written at +8, +0x10 and +0x14.
                c.S0 = 0x80120000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
                }
                c.RA = 0x800BA58Cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Texture_ResetPaletteSharing__Fv(c, m);
                // The subtraction comes after Texture_ResetPaletteSharing__Fv, so the code relies
                // on that callee keeping S0 intact, as MIPS saved registers require.
                uint oldS0 = c.S0;
                c.S0 = c.S0 - 3000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, -3000, c.S0, oldS0);
                }
                // The buffer stored at S0+4 is passed to func_800F17E0. Its V0 result is kept at
                // S0+8 and later serves as the record index.
                c.A0 = pSMemory.ReadU32(c.S0 + 0x4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x4u, c.A0);
                }
                c.RA = 0x800BA59Cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                func_800F17E0(c, m);
                // Argument setup for LoadShapesAndMakePmx: A0 = buffer from S0+4, A1 = word at
                // S0+0xC, A2 = 64, A3 = 256, and a fifth argument of 0 written to SP+0x10, the
                // first stack argument slot.
                c.A2 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                c.A0 = pSMemory.ReadU32(c.S0 + 0x4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x4u, c.A0);
                }
                c.A1 = pSMemory.ReadU32(c.S0 + 0xCu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 0xCu, c.A1);
                }
                c.A3 = 256u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }
                // The func_800F17E0 result is stored to S0+8 before the call because the call
                // overwrites V0. It is reread from memory afterwards.
                pSMemory.WriteU32(c.S0 + 0x8u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x8u, c.V0);
                }
                pSMemory.WriteU32(c.SP + 0x10u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 0x10u, 0u);
                }
                c.RA = 0x800BA5B8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                LoadShapesAndMakePmx__FPcP12Draw_tPixMapiii(c, m);
                // The index and the table base are reloaded from S0+8 and S0+0xC because V0 and V1
                // do not survive the preceding call.
                c.V0 = pSMemory.ReadU32(c.S0 + 0x8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x8u, c.V0);
                }
                c.V1 = pSMemory.ReadU32(c.S0 + 0xCu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 0xCu, c.V1);
                }
                // A0 = 0x80140000-6984 = 0x8013E4B8, the start of the 16-byte record copied below.
                c.A0 = 0x80140000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }
                oldA0 = c.A0;
                c.A0 = c.A0 - 6984u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6984, c.A0, oldA0);
                }
                // Destination = index*16 + table base, a table with 16-byte entries. For example,
                // index 3 with base 0x80100000 gives 0x30 + 0x80100000 = 0x80100030.
                uint shifted = c.V0;
                c.V0 = c.V0 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, shifted);
                }
                uint left = c.V0;
                uint right = c.V1;
                c.V0 = left + right;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                }
                // The 16 bytes are copied as four words using left/right partial loads and stores,
                // which read and write whole words at any byte alignment of source or destination.
                // All four loads finish before any store, and the tracking calls mark T0–T3 and
                // the written bytes invalid instead of tracking their values.
                c.T0 = pSMemory.ReadWordLeft(c.T0, c.A0 + 0x3u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                }
                c.T0 = pSMemory.ReadWordRight(c.T0, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                }
                c.T1 = pSMemory.ReadWordLeft(c.T1, c.A0 + 0x7u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                }
                c.T1 = pSMemory.ReadWordRight(c.T1, c.A0 + 0x4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9);
                }
                c.T2 = pSMemory.ReadWordLeft(c.T2, c.A0 + 0xBu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                }
                c.T2 = pSMemory.ReadWordRight(c.T2, c.A0 + 0x8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10);
                }
                c.T3 = pSMemory.ReadWordLeft(c.T3, c.A0 + 0xFu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                c.T3 = pSMemory.ReadWordRight(c.T3, c.A0 + 0xCu);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                // Each word is written as a left part ending at offset+3 and a right part starting
                // at offset, matching how it was loaded. The whole record lands at V0 through
                // V0+15.
                pSMemory.WriteWordLeft(c.V0 + 0x3u, c.T0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x3u, c.T0);
                }
                pSMemory.WriteWordRight(c.V0, c.T0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.T0);
                }
                pSMemory.WriteWordLeft(c.V0 + 0x7u, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x7u, c.T1);
                }
                pSMemory.WriteWordRight(c.V0 + 0x4u, c.T1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x4u, c.T1);
                }
                pSMemory.WriteWordLeft(c.V0 + 0xBu, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0xBu, c.T2);
                }
                pSMemory.WriteWordRight(c.V0 + 0x8u, c.T2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0x8u, c.T2);
                }
                pSMemory.WriteWordLeft(c.V0 + 0xFu, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0xFu, c.T3);
                }
                pSMemory.WriteWordRight(c.V0 + 0xCu, c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 0xCu, c.T3);
                }
                // The counter at S0+8 is incremented and the new value is written to S0+8, S0+0x10
                // and S0+0x14. An index of 3 therefore leaves 4 in all three words.
                c.V0 = pSMemory.ReadU32(c.S0 + 0x8u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 0x8u, c.V0);
                }
                // The buffer address is read from S0+4 into A0 and passed to purgememadr.
                c.A0 = pSMemory.ReadU32(c.S0 + 0x4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x4u, c.A0);
                }
                uint count = c.V0;
                c.V0 = c.V0 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, count);
                }
                pSMemory.WriteU32(c.S0 + 0x8u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x8u, c.V0);
                }
                pSMemory.WriteU32(c.S0 + 0x10u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x10u, c.V0);
                }
                pSMemory.WriteU32(c.S0 + 0x14u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 0x14u, c.V0);
                }
                c.RA = 0x800BA62Cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                purgememadr(c, m);
                c.V0 = 0x80120000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            }
            // This point is reached only after the nonzero branch, which left V0 = 0x80120000. The
            // load therefore reads 0x8011F454, the same S0+0xC table pointer given to
            // LoadShapesAndMakePmx as A1, and passes it to Hrz_GetHorizonPixMap in A0.
            c.A0 = pSMemory.ReadU32(c.V0 - 2988u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 2988u, c.A0);
            }
            c.RA = 0x800BA648u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            Hrz_GetHorizonPixMap__FP12Draw_tPixMap(c, m);
            c.A0 = 0x80140000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }
            uint baseA0 = c.A0;
            // A0 = 0x80140000-6292 = 0x8013E76C, 8 bytes past the highest of the four addresses
            // chosen earlier. It goes through the same func_800B9FD0 then loadshapeadr sequence as
            // the first load.
            c.A0 = c.A0 - 6292u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -6292, c.A0, baseA0);
            }
            c.RA = 0x800BA654u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            func_800B9FD0(c, m);
            c.A0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 0x800BA660u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            loadshapeadr(c, m);
            // S0 keeps the second buffer across the following calls. Unlike the first load, a zero
            // result here simply skips the block and the method returns normally.
            c.S0 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
            }
            if (c.S0 != 0u)
            {
                c.RA = 0x800BA674u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Texture_ResetPaletteSharing__Fv(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
                // Arguments for the environment-map loader: A0 = buffer, A1 = 0x80120000-2976 =
                // 0x8011F460 (0x18 past the block base used earlier), A2 = 992, A3 = 0.
                c.A1 = 0x80120000u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                }
                uint baseA1 = c.A1;
                c.A1 = c.A1 - 2976u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, -2976, c.A1, baseA1);
                }
                c.A2 = 992u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                c.A3 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                }
                c.RA = 0x800BA68Cu;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                LoadShapesAndMakePmx_EnvMap__FPcP12Draw_tPixMapii(c, m);
                // The same buffer, still held in S0, is passed to purgememadr once the
                // environment-map loader returns.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x800BA694u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                purgememadr(c, m);
            }
            // RA and S0 are restored from the frame and SP is moved back up by 32, so the caller
            // gets its own values back. V0, A0–A3 and T0–T3 keep whatever the last call or copy
            // left in them.
            c.RA = pSMemory.ReadU32(c.SP + 0x1Cu);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x1Cu, c.RA);
            }
            c.S0 = pSMemory.ReadU32(c.SP + 0x18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x18u, c.S0);
            }
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, frameSp);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 1269. If __HookSlots[1269] holds a delegate, that delegate
        /// runs with the same context and memory and Track_AnimateTextures__Fv_Orig is not called.
        /// Otherwise the _Orig method runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(1269)]
        public static void Track_AnimateTextures__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot is read on every call, so a hook set or cleared between calls takes effect
            // on the next one. Copying it into a local means the null test and the invocation use
            // the same delegate, even if the slot changes in between.
            global::System.Action<global::RecompOne.Runtime.Context.CpuContext, global::RecompOne.Runtime.Memory.IMemory> __hook = __HookSlots[1269];
            if (__hook != null) {
                __hook(c, m);
                return;
            }
            Track_AnimateTextures__Fv_Orig(c, m);
        }
    }
}
