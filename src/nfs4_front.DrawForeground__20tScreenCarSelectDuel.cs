/*
 * Draws two groups of five rows, each row being one positioned-text call and one slider call. The
 * public method runs the hook registered in slot 669 if there is one, and otherwise runs the
 * translated MIPS body, which works directly on the emulated registers in c and on memory. The
 * body first makes an indirect call through a table reached from the object in A0, passing the
 * address of a stack buffer at SP+56, and keeps the result in S4. A zero result makes every slider
 * value 0; otherwise each row's slider value is summed from buffer bytes, chosen by a flag byte.
 * After each pass GetStockCar is called with the same buffer. Callee-saved registers are stored in
 * the frame on entry and reloaded before the frame is released.
 */
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Public entry point. A hook in slot 669, if present, runs instead of the translated body;
        /// otherwise the _Orig method runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(669)]
        public static void DrawForeground__20tScreenCarSelectDuel(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The slot number matches the HookSlot attribute above. A null entry means no override
            // is installed.
            var __hook = __HookSlots[669];

            if (__hook is not null)
            {
                // The hook gets the same CPU context and memory. Because of the early return, the
                // translated body does not also run, so a hook that wants the default drawing
                // would have to call the _Orig method itself.
                __hook(c, m);
                return;
            }

            // Default native call
            DrawForeground__20tScreenCarSelectDuel_Orig(c, m);
        }

        /// <summary>
        /// Translated body. A0 must point to readable memory whose word at offset 96 leads to the
        /// call table. SP must leave at least 304 bytes of writable stack below it. When PGXP CPU
        /// tracking is on, each emulated instruction is followed by a matching tracker update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawForeground__20tScreenCarSelectDuel_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Direct cast. An IMemory that is not a PSMemory throws InvalidCastException here,
            // before any register or stack change.
            var ram = (RecompOne.Runtime.Memory.PSMemory)m;

            // 00100 _DrawForeground__20tScreenCarSelectDuel:
            var __t3 = c.SP;
            // Reserves a 304-byte frame. Outgoing stack arguments use SP+16..48. A working buffer
            // starts at SP+56, and its flag byte sits at SP+252. S0..S7 are saved at SP+264..292
            // and RA at SP+296.
            c.SP = c.SP - 304;
            // The tracker is given MIPS register numbers (29 is SP, 31 is RA) along with the old
            // and new values, so its data follows the emulated registers. These blocks never
            // change emulated state.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xfed0), c.SP, __t3);
            }
            // 00104 sw        $s2,$o272($sp)
            ram.WriteU32(c.SP + 272u , c.S2);
            // S2 is saved before it is overwritten with the row position below. The other
            // callee-saved registers are stored the same way so the epilogue can put them back.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 272u, c.S2);
            }

            // 00108 move      $s2,0x2d
            c.S2 = 45u;
            // S2 is the row position: 45 for the first row, then 15 more for each later row.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            }

            // 00110 addiu     $a1,$sp,56
            var __t13 = c.SP;
            // Second argument to the indirect call below: the address of the buffer at SP+56. The
            // same address is later read for slider values and handed to GetStockCar.
            c.A1 = c.SP + 56u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 56, c.A1, __t13);
            }

            // 00114 sw        $s3,$o276($sp)
            ram.WriteU32(c.SP + 276u , c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 276u, c.S3);
            }

            // 00118 move      $s3,$zero
            c.S3 = 0u;
            // S3 counts outer passes. The loop stops once its signed low 16 bits reach 2, so
            // exactly two passes run, with S3 = 0 and then S3 = 1.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            }

            // 00120 sw        $ra,$o296($sp)
            ram.WriteU32(c.SP + 296u , c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 296u, c.RA);
            }

            // 00124 sw        $s7,$o292($sp)
            ram.WriteU32(c.SP + 292u , c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP + 292u, c.S7);
            }

            // 00128 sw        $s6,$o288($sp)
            ram.WriteU32(c.SP + 288u , c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 288u, c.S6);
            }

            // 00132 sw        $s5,$o284($sp)
            ram.WriteU32(c.SP + 284u , c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 284u, c.S5);
            }

            // 00136 sw        $s4,$o280($sp)
            ram.WriteU32(c.SP + 280u , c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 280u, c.S4);
            }

            // 00140 sw        $s1,$o268($sp)
            ram.WriteU32(c.SP + 268u , c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 268u, c.S1);
            }

            // 00144 sw        $s0,$o264($sp)
            ram.WriteU32(c.SP + 264u , c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 264u, c.S0);
            }

            // 00148 lw        $v0,$o96($a0)
            c.V0 = ram.ReadU32(c.A0 + 96u);
            // V0 now holds the table pointer. From that table, the signed halfword at +104 is
            // added to A0, and the word at +108 is the address that gets called.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 96u, c.V0);
            }

            // 00152 move      $s5,4
            c.S5 = 4u;
            // S5 holds the constant 4. It is stored as a stack argument for both the text call
            // (SP+20) and the slider call (SP+28).
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
            }

            // 00156 lh        $v1,$o104($v0)
            c.V1 = unchecked((uint)(short)(ram.ReadU16(c.V0 + 104u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.V0 + 104u, c.V1);
            }

            // 00160 lw        $v0,$o108($v0)
            c.V0 = ram.ReadU32(c.V0 + 108u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
            }

            // 00164 addu      $a0,$a0,$v1
            var __t45 = c.A0;
            var __t46 = c.V1;
            // Adjusts the object pointer by the signed 16-bit table offset before the call. For
            // example, an offset of -8 makes the callee see A0-8.
            c.A0 = __t45 + __t46;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, __t45, __t46);
            }

            // 00168 jalr      $v0
            c.RA = 2147738088u;
            // RA is set to the return address the original jump-and-link would leave. The
            // dispatcher then runs whatever translated code matches the address in V0. The result
            // is copied into S4, a callee-saved register, so it lasts across the later calls.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);

            // 00172 move      $s4,$v0
            c.S4 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 2, c.S4);
            }

            // 00176 lui       $v0,$8010
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }

            // 00180 addiu     $s7,$v0,$o9224
            var __t59 = c.V0;
            // S7 is the base of a table of signed 16-bit values, one per row, read at row index
            // times 2.
            c.S7 = c.V0 + 9224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(23, 2, unchecked((short)9224), c.S7, __t59);
            }

            // 00184 sll       $v0,$s3,16
            var __t64 = c.S3;
            // Shifting S3 left 16 here lets the loop head's arithmetic right shift by 16 yield
            // S3's sign-extended low half. The same pair is repeated at the end of each pass.
            c.V0 = c.S3 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, unchecked(16), c.V0, __t64);
            }

            // Outer loop. Each pass draws five rows, sets the row position to 150 and calls
            // GetStockCar.
            while (true)
            {
                // Pending interrupts are polled once per outer pass. The inner loop polls the same
                // way once per row.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // 00192 sra       $v0,$v0,16
                var __t66 = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, unchecked(16), c.V0, __t66);
                }

                // 00196 slti      $v0,$v0,$0002
                var __t68 = c.V0;
                // Keeps looping while the signed count is below 2. With S3 = 2 the test yields 0
                // and control leaves the loop.
                c.V0 = unchecked((int)c.V0 < unchecked((int)unchecked(2)) ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked(2), c.V0, __t68);
                }

                // 00200 beq       $v0,$zero,$000f8
                if (c.V0 == 0)
                {
                    // 00204 move      $s1,$zero
                    c.S1 = 0u;
                    // The branch delay-slot instruction runs on both paths, so the zeroing of S1
                    // is duplicated here on the exit path. The epilogue then reloads S1 from the
                    // frame.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
                    }

                    break;
                }

                // 00208 move      $s1,$zero
                c.S1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
                }

                // 00212 lui       $v0,$8010
                c.V0 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }

                // 00216 addiu     $s6,$v0,$o9192
                var __t75 = c.V0;
                // S6 is the base of a table of 32-bit offsets into the stack buffer, one per row,
                // read at row index times 4. It is set again on each pass to the same value.
                c.S6 = c.V0 + 9192u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(22, 2, unchecked((short)9192), c.S6, __t75);
                }

                // Inner loop over rows. S1 counts 0..4, and S0 holds its sign-extended low 16
                // bits, used as the table index.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // 00220 sll       $v0,$s1,16
                    var __t80 = c.S1;
                    c.V0 = c.S1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, unchecked(16), c.V0, __t80);
                    }

                    // 00228 sra       $s0,$v0,16
                    var __t82 = c.V0;
                    // S0 is callee-saved, so the row index stays valid across the text and slider
                    // calls.
                    c.S0 = unchecked((uint)((int)c.V0 >> 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 2, unchecked(16), c.S0, __t82);
                    }

                    // 00232 slti      $v0,$s0,$0005
                    var __t84 = c.S0;
                    // Exits once the row index reaches 5, so five rows are drawn per pass.
                    c.V0 = unchecked((int)c.S0 < unchecked((int)unchecked(5)) ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked(5), c.V0, __t84);
                    }

                    // 00236 beq       $v0,$zero,$000b0
                    if (c.V0 == 0)
                    {
                        // 00240 li        $a1,$01f4
                        c.A1 = 500u;
                        // Delay-slot copy of the A1 load. On the exit path A1 is replaced before
                        // GetStockCar uses it.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        }

                        break;
                    }

                    // 00244 li        $a1,$01f4
                    c.A1 = 500u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }

                    // 00248 addiu     $a2,$s2,4
                    var __t95 = c.S2;
                    // Text call arguments: A0 = the S7 table entry for this row, A1 = 500, A2 =
                    // row position + 4 cut to a signed 16-bit value, A3 = 1, and stack words 0 at
                    // SP+16 and 4 at SP+20. For the first row S2 = 45, so A2 = 49.
                    c.A2 = c.S2 + 4u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 18, 4, c.A2, __t95);
                    }

                    // 00256 sll       $a2,$a2,16
                    var __t97 = c.A2;
                    c.A2 = c.A2 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, unchecked(16), c.A2, __t97);
                    }

                    // 00260 sra       $a2,$a2,16
                    var __t99 = c.A2;
                    c.A2 = unchecked((uint)((int)c.A2 >> 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, unchecked(16), c.A2, __t99);
                    }

                    // 00264 sll       $v0,$s0,1
                    var __t103 = c.S0;
                    // Row index times 2 gives the byte offset into the halfword table. Row 3 reads
                    // S7+6.
                    c.V0 = c.S0 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, unchecked(1), c.V0, __t103);
                    }

                    // 00272 addu      $v0,$v0,$s7
                    var __t105 = c.V0;
                    var __t106 = c.S7;
                    c.V0 = __t105 + __t106;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 23, c.V0, __t105, __t106);
                    }

                    // 00276 lh        $a0,0($v0)
                    c.A0 = unchecked((uint)(short)(ram.ReadU16(c.V0)));
                    // The halfword load is sign-extended, so a stored 0xFFFF reaches the text call
                    // as -1.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0, c.A0);
                    }

                    // 00280 move      $a3,1
                    c.A3 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }

                    // 00284 sw        $zero,$o16($sp)
                    ram.WriteU32(c.SP + 16u , 0u);
                    // Arguments past the fourth go on the caller's stack from SP+16, above the 16
                    // bytes the MIPS calling convention reserves for A0..A3.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16u, 0u);
                    }

                    // 00288 sw        $s5,$o20($sp)
                    ram.WriteU32(c.SP + 20u , c.S5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 20u, c.S5);
                    }

                    // 00292 jal       $000798dc
                    c.RA = 2147738188u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The text call may change V0, V1, A0..A3 and the argument slots, so every
                    // slider argument is rebuilt afterward. Only S registers are relied on across
                    // it.
                    FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);

                    // 00296 beq       $s4,$zero,$0019c
                    if (c.S4 == 0)
                    {
                        // 00304 sll       $v0,$s0,2
                        var __t114 = c.S0;
                        // If the indirect call returned 0, the slider value A0 is 0 and the buffer
                        // is not read. The shift is the branch delay instruction shared by both
                        // paths.
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, unchecked(2), c.V0, __t114);
                        }

                        // 00408 move      $a0,$zero
                        c.A0 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                        }
                    }
                    else
                    {
                        // 00312 sll       $v0,$s0,2
                        var __t116 = c.S0;
                        // Non-zero S4: the slider value is built from buffer bytes. The row's
                        // 32-bit offset is read from the S6 table at row index times 4.
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, unchecked(2), c.V0, __t116);
                        }

                        // 00316 addu      $v0,$v0,$s6
                        var __t118 = c.V0;
                        var __t119 = c.S6;
                        c.V0 = __t118 + __t119;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 22, c.V0, __t118, __t119);
                        }

                        // 00320 lw        $v1,$v0
                        c.V1 = ram.ReadU32(c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1);
                        }

                        // 00324 addiu     $v0,$sp,56
                        var __t122 = c.SP;
                        // Buffer base SP+56. Adding the row's offset to it gives A1, the row's
                        // base address, from which bytes at +48, +53, +58 and +63 may be read.
                        c.V0 = c.SP + 56u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, 56, c.V0, __t122);
                        }

                        // 00328 lbu       $a0,$o196($v0)
                        c.A0 = ram.ReadU8(c.V0 + 196u);
                        // The byte at SP+252 is one flag mask shared by all rows. Its bits 0, 1
                        // and 2 decide which extra bytes are added. Byte loads invalidate the
                        // tracker's value for the target register instead of recording a load.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                        }

                        // 00332 addu      $a1,$v0,$v1
                        var __t127 = c.V0;
                        var __t128 = c.V1;
                        c.A1 = __t127 + __t128;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 2, 3, c.A1, __t127, __t128);
                        }

                        // 00336 andi      $v0,$a0,1
                        var __t131 = c.A0;
                        c.V0 = c.A0 & 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)1), c.V0, __t131);
                        }

                        // 00340 lbu       $v1,$o48($a1)
                        c.V1 = ram.ReadU8(c.A1 + 48u);
                        // The byte at row base + 48 is always loaded as the starting sum, whatever
                        // the flags.
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                        }

                        // 00344 beq       $v0,$zero,$0015c
                        if (c.V0 == 0)
                        {
                            // 00348 andi      $v0,$a0,2
                            var __t136 = c.A0;
                            c.V0 = c.A0 & 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, __t136);
                            }
                        }
                        else
                        {
                            // 00352 andi      $v0,$a0,2
                            var __t138 = c.A0;
                            // Bit 0 set: the byte at +53 is added. The bit-1 test is recomputed
                            // after the addition because the byte load reuses V0.
                            c.V0 = c.A0 & 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, __t138);
                            }

                            // 00356 lbu       $v0,$o53($a1)
                            c.V0 = ram.ReadU8(c.A1 + 53u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            }

                            // 00364 addu      $v1,$v1,$v0
                            var __t142 = c.V1;
                            var __t143 = c.V0;
                            c.V1 = __t142 + __t143;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __t142, __t143);
                            }

                            // 00368 andi      $v0,$a0,2
                            var __t145 = c.A0;
                            c.V0 = c.A0 & 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)2), c.V0, __t145);
                            }
                        }

                        // beq       $v0,$zero,$00178
                        if (c.V0 == 0)
                        {
                            // andi      $v0,$a0,4
                            var __t147 = c.A0;
                            c.V0 = c.A0 & 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)4), c.V0, __t147);
                            }
                        }
                        else
                        {
                            // andi      $v0,$a0,4
                            var __t150 = c.A0;
                            // Bit 1 set: the byte at +58 is added, and again the following bit
                            // test is recomputed after V0 is reused.
                            c.V0 = c.A0 & 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)4), c.V0, __t150);
                            }

                            // lbu       $v0,$o58($a1)
                            c.V0 = ram.ReadU8(c.A1 + 58u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            }

                            // addu      $v1,$v1,$v0
                            var __t157 = c.V1;
                            var __t158 = c.V0;
                            c.V1 = __t157 + __t158;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __t157, __t158);
                            }

                            // andi      $v0,$a0,4
                            var __t160 = c.A0;
                            c.V0 = c.A0 & 4u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, unchecked((ushort)4), c.V0, __t160);
                            }
                        }

                        // beq       $v0,$zero,$0018c
                        if (c.V0 == 0)
                        {
                            // sll       $v0,$v1,16
                            var __t162 = c.V1;
                            c.V0 = c.V1 << 16;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, unchecked(16), c.V0, __t162);
                            }
                        }
                        else
                        {
                            // sll       $v0,$v1,16
                            var __t164 = c.V1;
                            // Bit 2 set: the byte at +63 is added. Example: mask 5 (bits 0 and 2)
                            // with bytes 10 at +48, 20 at +53 and 30 at +63 gives 60; +58 is
                            // skipped.
                            c.V0 = c.V1 << 16;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, unchecked(16), c.V0, __t164);
                            }

                            // lbu       $v0,$o63($a1)
                            c.V0 = ram.ReadU8(c.A1 + 63u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                            }

                            // addu      $v1,$v1,$v0
                            var __t166 = c.V1;
                            var __t167 = c.V0;
                            c.V1 = __t166 + __t167;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __t166, __t167);
                            }

                            // sll       $v0,$v1,16
                            var __t169 = c.V1;
                            c.V0 = c.V1 << 16;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            {
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, unchecked(16), c.V0, __t169);
                            }
                        }

                        // sra       $a0,$v0,16
                        var __t171 = c.V0;
                        // The shift pair cuts the sum to a signed 16-bit value. Four bytes total
                        // at most 4 × 255 = 1020, so the value is never changed by it.
                        c.A0 = unchecked((uint)((int)c.V0 >> 16));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, unchecked(16), c.A0, __t171);
                        }
                    }

                    // move      $a1,$zero
                    c.A1 = 0u;
                    // Slider call arguments: A0 = value chosen above, A1 = 0, A2 = 11, A3 = 417.
                    // Stack words follow: SP+16 = row position, SP+20 = 73, SP+24 = 3, SP+28 = 4,
                    // SP+32 = 3, SP+36 = 1, SP+40 = 0, SP+44 = 128, SP+48 = 0.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    }

                    // move      $a2,11
                    c.A2 = 11u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }

                    // move      $a3,417
                    c.A3 = 417u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    }

                    // sll       $v0,$s2,16
                    var __t183 = c.S2;
                    // The row position is passed here as its sign-extended 16-bit value with no
                    // offset, whereas the text call received it plus 4.
                    c.V0 = c.S2 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, unchecked(16), c.V0, __t183);
                    }

                    // sra       $v0,$v0,16
                    var __t185 = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, unchecked(16), c.V0, __t185);
                    }

                    // sw        $v0,$o16($sp)
                    ram.WriteU32(c.SP + 16u , c.V0);
                    // Overwrites the 0 the text call got at SP+16. That is safe only because the
                    // text call has already returned, since both calls use the same argument
                    // slots.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }

                    // li        $v0,$0049
                    c.V0 = 73u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    // sw        $v0,$o20($sp)
                    ram.WriteU32(c.SP + 20u , c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                    }

                    // li        $v0,$0003
                    c.V0 = 3u;
                    // V0 = 3 is written to both SP+24 and SP+32 before V0 is reused.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    // sw        $v0,$o24($sp)
                    ram.WriteU32(c.SP + 24u , c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                    }

                    // sw        $v0,$o32($sp)
                    ram.WriteU32(c.SP + 32u , c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32u, c.V0);
                    }

                    // li        $v0,$0001
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    // sw        $v0,$o36($sp)
                    ram.WriteU32(c.SP + 36u , c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 36u, c.V0);
                    }

                    // li        $v0,$0080
                    c.V0 = 128u;
                    // V0 = 128 is loaded here but stored at SP+44 only after S5 and the zero at
                    // SP+40 are written. The store order does not change the values.
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }

                    // sw        $s5,$o28($sp)
                    ram.WriteU32(c.SP + 28u , c.S5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 28u, c.S5);
                    }

                    // sw        $zero,$o40($sp)
                    ram.WriteU32(c.SP + 40u , 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 40u, 0u);
                    }

                    // sw        $v0,$o44($sp)
                    ram.WriteU32(c.SP + 44u , c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 44u, c.V0);
                    }

                    // sw        $zero,$o48($sp)
                    ram.WriteU32(c.SP + 48u , 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 48u, 0u);
                    }

                    // jal       $00082270
                    c.RA = 2147738384u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The slider call uses the row value chosen above: 0 when the indirect call
                    // returned 0, else the byte sum.
                    DrawSlider__FsssssssssbT9ss(c, m);

                    // addiu     $s2,$s2,15
                    var __t208 = c.S2;
                    // First-pass rows sit at 45, 60, 75, 90 and 105. After the fifth row S2 is
                    // 120, which the outer loop then replaces with 150.
                    c.S2 = c.S2 + 15u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)15), c.S2, __t208);
                    }

                    // addiu     $s1,$s1,1
                    var __t210 = c.S1;
                    // S0 is recomputed from the new S1 at the top of the next inner iteration.
                    c.S1 = c.S1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, __t210);
                    }
                }

                // li        $s2,$0096
                c.S2 = 150u;
                // The second group of rows is at 150, 165, 180, 195 and 210. The value is also set
                // after the final pass, where the epilogue overwrites it.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
                }

                // lui       $a0,$8025
                c.A0 = 2148597760u;
                // GetStockCar arguments: A0 = a fixed address built from the upper half 0x8025
                // plus 21804, A1 = a byte read at another fixed address in the same range, A2 =
                // the stack buffer at SP+56.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                }

                // addiu     $a0,$a0,$o21804
                var __t213 = c.A0;
                c.A0 = c.A0 + 21804u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)21804), c.A0, __t213);
                }

                // lui       $v0,$8025
                c.V0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }

                // lbu       $a1,$o23509($v0)
                c.A1 = ram.ReadU8(c.V0 + 23509u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
                }

                // addiu     $a2,$sp,56
                var __t221 = c.SP;
                c.A2 = c.SP + 56u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 56, c.A2, __t221);
                }

                // addiu     $s3,$s3,1
                var __t223 = c.S3;
                // S3 is incremented before the call so the loop test sees the new count.
                // GetStockCar runs after both passes, including the last, so it is called twice
                // per invocation.
                c.S3 = c.S3 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)1), c.S3, __t223);
                }

                // jal       $00057830
                c.RA = 2147738428u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // The buffer is passed by address. Any change this call makes to it is what the
                // second pass reads through the S6 offsets and the SP+252 flags.
                GetStockCar__11tCarManagersR8tCarInfo(c, m);

                // sll       $v0,$s3,16
                var __t225 = c.S3;
                // Prepares S3<<16 for the sign-extending test at the loop head.
                c.V0 = c.S3 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, unchecked(16), c.V0, __t225);
                }
            }

            // lw        $ra,$o296($sp)
            c.RA = ram.ReadU32(c.SP + 296u);
            // Epilogue: RA and S0..S7 are reloaded from the same frame slots used on entry, so the
            // caller sees its callee-saved registers as they were.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 296u, c.RA);
            }

            // lw        $s7,$o292($sp)
            c.S7 = ram.ReadU32(c.SP + 292u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP + 292u, c.S7);
            }

            // lw        $s6,$o288($sp)
            c.S6 = ram.ReadU32(c.SP + 288u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 288u, c.S6);
            }

            // lw        $s5,$o284($sp)
            c.S5 = ram.ReadU32(c.SP + 284u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 284u, c.S5);
            }

            // lw        $s4,$o280($sp)
            c.S4 = ram.ReadU32(c.SP + 280u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 280u, c.S4);
            }

            // lw        $s3,$o276($sp)
            c.S3 = ram.ReadU32(c.SP + 276u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 276u, c.S3);
            }

            // lw        $s2,$o272($sp)
            c.S2 = ram.ReadU32(c.SP + 272u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 272u, c.S2);
            }

            // lw        $s1,$o268($sp)
            c.S1 = ram.ReadU32(c.SP + 268u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 268u, c.S1);
            }

            // lw        $s0,$o264($sp)
            c.S0 = ram.ReadU32(c.SP + 264u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 264u, c.S0);
            }

            // jr        $ra
            // addiu     $sp,$sp,304
            var __t251 = c.SP;
            // The stack adjustment from the return jump's delay slot runs last, after every reload
            // that addresses through SP. Returning from this C# method stands in for the jump to
            // RA.
            c.SP = c.SP + 304u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)304), c.SP, __t251);
            }
        }
    }
}
