/*
 * Draws the foreground of a two-player screen as five rows, each a text item from a 16-bit table
 * plus a slider, laid out down the screen in a 296-byte stack frame. It first reads a flag byte at
 * offset 556 of an object reached through a global pointer, and that byte picks the starting Y. It
 * then makes an indirect call through the screen object, which fills a stack buffer at SP+56 and
 * returns a value kept in S4. That result and the buffer set or clear bit 0 of a word in a second
 * global object. The loop then draws the rows, giving each slider a value summed from the buffer,
 * or 0 when the call returned 0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawForeground__25tScreenCarSelectTwoPlayer_Orig(CpuContext c, IMemory m)
    {
        // The memory is cast to PSMemory once so that every later load and store in this method
        // goes through the same typed view.
        var memory = (PSMemory)m;
        {
            var pgxpTmp_31790_31_1_0 = c.SP;
            // Opens a 296-byte frame. Bytes 16..48 hold the stack arguments for the two draw
            // calls, SP+56 up to 264 is the buffer the indirect call fills, and 264..295 hold the
            // saved registers. Each PgxpCpu call in this method mirrors the register operation
            // next to it when precision tracking is on, using the numbering 29=SP, 31=RA,
            // 16..22=S0..S6.
            c.SP = c.SP - 296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-296), c.SP, pgxpTmp_31790_31_1_0);
            }
        }
        // S0 to S6 and RA are saved because this method keeps its loop state in them across calls,
        // and restores them just before returning.
        memory.WriteU32(c.SP + 264u, c.S0);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 264u, c.S0);
        }
        // S0 is set to the base address 0x80050000, which the global pointers at offsets 6568 and
        // 7904 are read from. The table addresses at 9192 and 9224 are built from the same base.
        c.S0 = 2147811328u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }
        // Loads the global object pointer whose byte at offset 556 is tested twice in this method,
        // once here and again after the indirect call.
        c.V0 = memory.ReadU32(c.S0 + 6568u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S0 + 6568u, c.V0);
        }
        // The first argument, the screen object pointer, is copied into A2 because A0 is reused to
        // pass the adjusted pointer to the indirect call.
        c.A2 = c.A0;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 4, c.A2);
        }
        memory.WriteU32(c.SP + 268u, c.S1);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 268u, c.S1);
        }
        memory.WriteU32(c.SP + 292u, c.RA);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 292u, c.RA);
        }
        memory.WriteU32(c.SP + 288u, c.S6);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 288u, c.S6);
        }
        memory.WriteU32(c.SP + 284u, c.S5);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 284u, c.S5);
        }
        memory.WriteU32(c.SP + 280u, c.S4);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 280u, c.S4);
        }
        memory.WriteU32(c.SP + 276u, c.S3);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 276u, c.S3);
        }
        memory.WriteU32(c.SP + 272u, c.S2);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 272u, c.S2);
        }
        // Reads the byte that chooses the layout. It is compared against 1 here, and later only
        // checked for zero.
        c.V1 = memory.ReadU8(c.V0 + 556u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 1u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // S1 is the Y of the current row. It starts at 150 when the byte is 1 and at 45 otherwise,
        // then grows by 15 per row, so the five rows sit at 45..105 or at 150..210.
        if (c.V1 != c.V0) {
            c.S1 = 45u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
        } else {
            c.S1 = 45u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            c.S1 = 150u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
        }
        // Indirect call setup. The word at offset 96 of the screen object points to a table. The
        // signed halfword at table+104 is added to the object pointer to form the first argument,
        // and the word at table+108 is the code address to call.
        c.V0 = memory.ReadU32(c.A2 + 96u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A2 + 96u, c.V0);
        }
        {
            var pgxpTmp_31791_73_1_0 = c.SP;
            // The second argument points at the stack buffer at SP+56. The callee fills it, and
            // the loop later reads it through S3.
            c.A1 = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, unchecked((short)56), c.A1, pgxpTmp_31791_73_1_0);
            }
        }
        c.A0 = (uint)(short)memory.ReadU16(c.V0 + 104u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, c.V0 + 104u, c.A0);
        }
        c.V0 = memory.ReadU32(c.V0 + 108u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 108u, c.V0);
        }
        {
            var pgxpTmp_31792_36_1_0 = c.A2;
            var pgxpTmp_31792_36_4_0 = c.A0;
            // Example: if the halfword is -8, A0 becomes the object pointer minus 8.
            c.A0 = pgxpTmp_31792_36_1_0 + pgxpTmp_31792_36_4_0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 6, 4, c.A0, pgxpTmp_31792_36_1_0, pgxpTmp_31792_36_4_0);
            }
        }
        // RA is set to the return address before the dispatcher jumps to the code address held in
        // V0. The callee's result comes back in V0 and is kept in S4.
        c.RA = 2147741172u;
        Dispatcher.Call(c, m, c.V0);
        // The flag byte is read again after the call, so any change the callee made to it is seen
        // here. A non-zero byte selects the word at offset 6032 of the second global object, and
        // zero selects the word at 5784.
        c.V1 = memory.ReadU32(c.S0 + 6568u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S0 + 6568u, c.V1);
        }
        c.V1 = memory.ReadU8(c.V1 + 556u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        // bitCleared is true only when bit 0 of the chosen word must stay cleared. That happens
        // when the call returned non-zero and the buffer byte at SP+58 is not 7. In every other
        // case the write after the branch sets the bit.
        bool bitCleared = false;
        // S4 keeps the call result for the rest of the method. It also decides, per row, whether
        // the slider value is read from the buffer or forced to 0.
        if (c.V1 != 0u) {
            c.S4 = c.V0;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 2, c.S4);
            }
            c.V0 = 2147811328u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // A0 is the second global object, read from base+7904. Its word at 6032 is updated in
            // this branch.
            c.A0 = memory.ReadU32(c.V0 + 7904u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
            }
            c.V1 = memory.ReadU32(c.A0 + 6032u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 6032u, c.V1);
            }
            // Masking with 0xFFFFFFFE clears only bit 0, and every other bit of the word is
            // written back unchanged.
            c.V0 = 4294967294u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            {
                var pgxpTmp_31798_29_1_0 = c.V1;
                var pgxpTmp_31798_29_4_0 = c.V0;
                c.A1 = pgxpTmp_31798_29_1_0 & pgxpTmp_31798_29_4_0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(5, 3, 2, c.A1, pgxpTmp_31798_29_1_0, pgxpTmp_31798_29_4_0);
                }
            }
            // The word is first stored with bit 0 cleared on both paths. When S4 is 0, bitCleared
            // stays false and the block below sets the bit again.
            if (c.S4 == 0u) {
                memory.WriteU32(c.A0 + 6032u, c.A1);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 6032u, c.A1);
                }
            } else {
                memory.WriteU32(c.A0 + 6032u, c.A1);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 6032u, c.A1);
                }
                // SP+58 is byte 2 of the buffer the indirect call filled. A value of 7 sets bit 0,
                // and any other value leaves it cleared.
                c.V1 = memory.ReadU8(c.SP + 58u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 7u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    c.S2 = 0u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                    bitCleared = true;
                } else {
                    c.S2 = 0u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                }
            }
            // Sets bit 0 by storing the masked value ORed with 1. Example: a stored word of 6
            // becomes 7, while 7 would first mask to 6 and then return to 7.
            if (!bitCleared) {
                {
                    var pgxpTmp_31799_34_3_0 = c.A1;
                    c.V0 = c.A1 | 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 5, (ushort)1, c.V0, pgxpTmp_31799_34_3_0);
                    }
                }
                memory.WriteU32(c.A0 + 6032u, c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 6032u, c.V0);
                }
            }
        } else {
            // The same steps as the branch above, applied to the word at offset 5784 when the flag
            // byte is zero.
            c.S4 = c.V0;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 2, c.S4);
            }
            c.V0 = 2147811328u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = memory.ReadU32(c.V0 + 7904u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
            }
            c.V1 = memory.ReadU32(c.A0 + 5784u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 5784u, c.V1);
            }
            c.V0 = 4294967294u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            {
                var pgxpTmp_31796_31_1_0 = c.V1;
                var pgxpTmp_31796_31_4_0 = c.V0;
                c.A1 = pgxpTmp_31796_31_1_0 & pgxpTmp_31796_31_4_0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(5, 3, 2, c.A1, pgxpTmp_31796_31_1_0, pgxpTmp_31796_31_4_0);
                }
            }
            if (c.S4 == 0u) {
                memory.WriteU32(c.A0 + 5784u, c.A1);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 5784u, c.A1);
                }
            } else {
                memory.WriteU32(c.A0 + 5784u, c.A1);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.A0 + 5784u, c.A1);
                }
                c.V1 = memory.ReadU8(c.SP + 58u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                c.V0 = 7u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    c.S2 = 0u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                    bitCleared = true;
                } else {
                    c.S2 = 0u;

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(18, 0, c.S2);
                    }
                }
            }
            if (!bitCleared) {
                {
                    var pgxpTmp_31797_34_3_0 = c.A1;
                    c.V0 = c.A1 | 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(2, 5, (ushort)1, c.V0, pgxpTmp_31797_34_3_0);
                    }
                }
                memory.WriteU32(c.A0 + 5784u, c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 5784u, c.V0);
                }
            }
        }
        // S2 is the row counter. It is zeroed on every path before the loop: here when bitCleared
        // is false, and inside the branches otherwise.
        if (!bitCleared) {
            c.S2 = 0u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 0, c.S2);
            }
        }
        c.V0 = 2147811328u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            var pgxpTmp_31800_31_1_0 = c.V0;
            // S6 is the address of a table of signed 16-bit values, one per row, that give the
            // first argument of the text call.
            c.S6 = c.V0 + 9224u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(22, 2, unchecked((short)9224), c.S6, pgxpTmp_31800_31_1_0);
            }
        }
        c.V0 = 2147811328u;

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        {
            var pgxpTmp_31801_31_1_0 = c.V0;
            // S5 is the address of a table of 32-bit offsets, one per row, that are added to the
            // buffer address to find that row's slider bytes.
            c.S5 = c.V0 + 9192u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(21, 2, unchecked((short)9192), c.S5, pgxpTmp_31801_31_1_0);
            }
        }
        {
            var pgxpTmp_31802_43_1_0 = c.SP;
            // S3 keeps the buffer address in a register that the draw calls preserve, so it is
            // still valid on each pass.
            c.S3 = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 29, unchecked((short)56), c.S3, pgxpTmp_31802_43_1_0);
            }
        }
        // Runs once for each row index 0..4, and leaves when the index reaches 5.
        while (true)
        {
            // Interrupts are polled once per pass before any work on the row.
            Interrupts.Poll(c, m);
            {
                var pgxpTmp_31803_31_1_0 = c.S2;
                c.V0 = c.S2 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 18, 16, c.V0, pgxpTmp_31803_31_1_0);
                }
            }
            {
                var pgxpTmp_31803_36_1_0 = c.V0;
                // Shifting left and then arithmetically right by 16 sign-extends the low half of
                // S2. The row index is therefore treated as a signed 16-bit value, so 0x0000FFFF
                // would read as -1.
                c.S0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(16, 2, 16, c.S0, pgxpTmp_31803_36_1_0);
                }
            }
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 16, (short)5, c.V0, c.S0);
            }
            // The loop ends when the index is no longer below 5. Both paths load A1 with 500, but
            // only the path that continues uses it as an argument.
            if (c.V0 == 0u) {
                c.A1 = 500u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                break;
            }
            c.A1 = 500u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            {
                var pgxpTmpSrc = c.S1;
                // The text Y is the row Y plus 4, sign-extended to 16 bits. For example, the first
                // row at 45 puts its text at 49.
                c.A2 = c.S1 + 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 17, unchecked((short)4), c.A2, pgxpTmpSrc);
                }
            }
            {
                var pgxpTmpSrc = c.A2;
                c.A2 = c.A2 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(6, 6, 16, c.A2, pgxpTmpSrc);
                }
            }
            {
                var pgxpTmpSrc = c.A2;
                c.A2 = (uint)((int)c.A2 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(6, 6, 16, c.A2, pgxpTmpSrc);
                }
            }
            {
                var pgxpTmp_31805_28_1_0 = c.S0;
                // Each table entry is 2 bytes wide, so the index is doubled. For example, row 3
                // reads the halfword at S6+6.
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 16, 1, c.V0, pgxpTmp_31805_28_1_0);
                }
            }
            {
                var pgxpTmp_31806_30_1_0 = c.V0;
                var pgxpTmp_31806_30_4_0 = c.S6;
                c.V0 = pgxpTmp_31806_30_1_0 + pgxpTmp_31806_30_4_0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 22, c.V0, pgxpTmp_31806_30_1_0, pgxpTmp_31806_30_4_0);
                }
            }
            c.A3 = 1u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            c.A0 = (uint)(short)memory.ReadU16(c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, c.V0, c.A0);
            }
            c.V0 = 14u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Under the o32 calling convention, SP+16 and SP+20 carry the fifth and sixth
            // arguments. Here they are 0 and 14, after A0..A3.
            memory.WriteU32(c.SP + 16u, 0u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 16u, 0u);
            }
            memory.WriteU32(c.SP + 20u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147741400u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Draws the row's text. The call may change only caller-saved registers, so S0..S6
            // still hold the row state afterwards.
            FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);
            // When the indirect call returned 0, the slider value in A0 is 0 and the buffer is not
            // read for this row.
            if (c.S4 == 0u) {
                {
                    var pgxpTmpSrc = c.S0;
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 16, 2, c.V0, pgxpTmpSrc);
                    }
                }
                c.A0 = 0u;

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
            } else {
                {
                    var pgxpTmpSrc = c.S0;
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 16, 2, c.V0, pgxpTmpSrc);
                    }
                }
                {
                    var pgxpTmpLhs = c.V0;
                    var pgxpTmpRhs = c.S5;
                    c.V0 = pgxpTmpLhs + pgxpTmpRhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 21, c.V0, pgxpTmpLhs, pgxpTmpRhs);
                    }
                }
                // Row offsets are 4 bytes wide. Row 2 reads the word at S5+8, and that word, added
                // to the buffer address, gives the row's record.
                c.V0 = memory.ReadU32(c.V0);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }
                // The byte at buffer+196 is a flag set. Bits 0, 1 and 2 each add one more byte of
                // the row's record to the base value.
                c.A0 = memory.ReadU8(c.S3 + 196u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(4);
                }
                {
                    var pgxpTmpLhs = c.S3;
                    var pgxpTmpRhs = c.V0;
                    // A1 is the start of this row's record inside the buffer. The base byte is at
                    // +48, and the optional bytes are at +53, +58 and +63.
                    c.A1 = pgxpTmpLhs + pgxpTmpRhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(5, 19, 2, c.A1, pgxpTmpLhs, pgxpTmpRhs);
                    }
                }
                {
                    var pgxpTmpSrc = c.A0;
                    c.V0 = c.A0 & 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 4, (ushort)1, c.V0, pgxpTmpSrc);
                    }
                }
                // V1 accumulates the slider value, starting from the byte at record+48.
                c.V1 = memory.ReadU8(c.A1 + 48u);

                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // Flag bit 0 adds the byte at +53. Both branches compute flag&2 so that the next
                // test can use it.
                if (c.V0 == 0u) {
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)2, c.V0, pgxpTmpSrc);
                        }
                    }
                } else {
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)2, c.V0, pgxpTmpSrc);
                        }
                    }
                    c.V0 = memory.ReadU8(c.A1 + 53u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    {
                        var pgxpTmpLhs = c.V1;
                        var pgxpTmpRhs = c.V0;
                        c.V1 = pgxpTmpLhs + pgxpTmpRhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, pgxpTmpLhs, pgxpTmpRhs);
                        }
                    }
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 2u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)2, c.V0, pgxpTmpSrc);
                        }
                    }
                }
                // Flag bit 1 adds the byte at +58. Both branches leave flag&4 in V0 for the next
                // test.
                if (c.V0 == 0u) {
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)4, c.V0, pgxpTmpSrc);
                        }
                    }
                } else {
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)4, c.V0, pgxpTmpSrc);
                        }
                    }
                    c.V0 = memory.ReadU8(c.A1 + 58u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    {
                        var pgxpTmpLhs = c.V1;
                        var pgxpTmpRhs = c.V0;
                        c.V1 = pgxpTmpLhs + pgxpTmpRhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, pgxpTmpLhs, pgxpTmpRhs);
                        }
                    }
                    {
                        var pgxpTmpSrc = c.A0;
                        c.V0 = c.A0 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 4, (ushort)4, c.V0, pgxpTmpSrc);
                        }
                    }
                }
                // Flag bit 2 adds the byte at +63. Example: with flags 5, a base of 10, +53
                // holding 3 and +63 holding 2, the sum is 15.
                if (c.V0 == 0u) {
                    {
                        var pgxpTmpSrc = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 16, c.V0, pgxpTmpSrc);
                        }
                    }
                } else {
                    {
                        var pgxpTmpSrc = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 16, c.V0, pgxpTmpSrc);
                        }
                    }
                    c.V0 = memory.ReadU8(c.A1 + 63u);

                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    {
                        var pgxpTmpLhs = c.V1;
                        var pgxpTmpRhs = c.V0;
                        c.V1 = pgxpTmpLhs + pgxpTmpRhs;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 2, c.V1, pgxpTmpLhs, pgxpTmpRhs);
                        }
                    }
                    {
                        var pgxpTmpSrc = c.V1;
                        c.V0 = c.V1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 16, c.V0, pgxpTmpSrc);
                        }
                    }
                }
                {
                    var pgxpTmpSrc = c.V0;
                    // The sum is sign-extended from 16 bits and becomes the slider call's first
                    // argument.
                    c.A0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(4, 2, 16, c.A0, pgxpTmpSrc);
                    }
                }
            }
            // Slider arguments: A1=0, A2=11 and A3=417 in registers. The stack words at SP+16..48
            // hold the row Y, then 73, 3, 4, 3, 1, 0, 128, 0.
            c.A1 = 0u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = 11u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 417u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            {
                var pgxpTmpSrc = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 17, 16, c.V0, pgxpTmpSrc);
                }
            }
            {
                var pgxpTmp_31808_36_1_0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, pgxpTmp_31808_36_1_0);
                }
            }
            // Unlike the text call, the slider gets the row Y itself, sign-extended to 16 bits,
            // without the +4.
            memory.WriteU32(c.SP + 16u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 73u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = 3u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            memory.WriteU32(c.SP + 20u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.V0 = 4u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU32(c.SP + 28u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            }
            c.V0 = 1u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU32(c.SP + 36u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 36u, c.V0);
            }
            c.V0 = 128u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            memory.WriteU32(c.SP + 24u, c.V1);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 24u, c.V1);
            }
            memory.WriteU32(c.SP + 32u, c.V1);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.SP + 32u, c.V1);
            }
            memory.WriteU32(c.SP + 40u, 0u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 40u, 0u);
            }
            memory.WriteU32(c.SP + 44u, c.V0);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            }
            memory.WriteU32(c.SP + 48u, 0u);

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 48u, 0u);
            }
            c.RA = 2147741596u;

            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Draws the row's slider. It relies on the nine stack words written just before it, so
            // those stores must stay ahead of the call.
            DrawSlider__FsssssssssbT9ss(c, m);
            {
                var pgxpTmp_31812_36_1_0 = c.S1;
                // Moves to the next row 15 units lower, so five rows starting at 45 end at Y 105.
                c.S1 = c.S1 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, unchecked((short)15), c.S1, pgxpTmp_31812_36_1_0);
                }
            }
            {
                var pgxpTmp_31813_36_1_0 = c.S2;
                // Advances the row index. The sign-extension at the top of the loop then compares
                // it against 5.
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, pgxpTmp_31813_36_1_0);
                }
            }
        }
        // Restores RA and S0..S6 from the slots saved on entry, so the caller sees its own values
        // again.
        c.RA = memory.ReadU32(c.SP + 292u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 292u, c.RA);
        }
        c.S6 = memory.ReadU32(c.SP + 288u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 288u, c.S6);
        }
        c.S5 = memory.ReadU32(c.SP + 284u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 284u, c.S5);
        }
        c.S4 = memory.ReadU32(c.SP + 280u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 280u, c.S4);
        }
        c.S3 = memory.ReadU32(c.SP + 276u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 276u, c.S3);
        }
        c.S2 = memory.ReadU32(c.SP + 272u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 272u, c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 268u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 268u, c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 264u);

        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 264u, c.S0);
        }
        {
            var pgxpTmp_31817_31_1_0 = c.SP;
            // Releases the 296-byte frame by the same amount the prologue subtracted.
            c.SP = c.SP + 296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)296), c.SP, pgxpTmp_31817_31_1_0);
            }
        }
        return;
    }
}
