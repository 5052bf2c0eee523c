/*
 * Each call goes either to a handler registered in __HookSlots or to the recompiled body, which
 * works on the emulated CPU context and memory. The body projects six vertices from a fixed table
 * through the GTE. It stores the six screen words in a 32-byte stack frame. It then builds six
 * 28-byte records in a buffer whose cursor word sits at scratchpad address 0x1F800004. Each record
 * is linked into the list whose head is entry A1 of a table addressed by the word at 0x1F800000,
 * and takes two projected points, chosen by two halfword index tables walked from last entry to
 * first.
 */
#pragma warning disable CS0168
#pragma warning disable CS8625
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>Low-level hook dispatch; resolves __HookSlots at call time.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1442)]
        public static void func_800CD3F4(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so a handler installed or cleared at run time takes
            // effect on the next call.
            var h = __HookSlots[1442];
            if (h != null)
            {
                // A registered handler replaces the recompiled body for this call; the body runs
                // only if the handler itself calls it.
                h(c, m);
                return;
            }

            // With slot 1442 empty, the recompiled body runs with the same context and memory.
            func_800CD3F4_Orig(c, m);
        }

        /// <summary>Original recompiled body.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800CD3F4_Orig(CpuContext c, IMemory m)
        {
            // The body needs the concrete PSMemory; the cast throws InvalidCastException if a
            // different IMemory implementation is passed.
            PSMemory mem = (PSMemory)(object)m;

            // oldSP is reused throughout as the previous value of whichever register is being
            // changed, so each Pgxp tracking call gets both the old and the new value.
            uint oldSP = c.SP;

            // Reserves 32 bytes; the first 24 (SP+0 to SP+20) receive the six projected points
            // that the loop later reads back by index.
            c.SP = c.SP - 32;
            // Pgxp calls mirror each register change using MIPS register numbers (29 is SP, 13 is
            // T5, 4 is A0) and run only while CpuTracking is on.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, oldSP);
            }

            // T5 keeps the first argument, a pointer whose word is copied into offset 16 of every
            // record; T6 keeps the second argument, the index of the list head.
            c.T5 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(13, 4, c.T5);
            }

            c.T6 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(14, 5, c.T6);
            }

            // T7 is rebuilt as 0x80080000 plus an offset for each vertex; the six vertices are 8
            // bytes apart, from base+4568 to base+4608.
            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4568;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4568, c.T7, oldSP);
            }

            uint t4;
            // The two words at T7 and T7+4 fill GTE data registers 0 and 1 as one vertex before
            // the transform.
            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            // Gte.Rtps transforms the vertex in registers 0 and 1; the result is read from GTE
            // data register 14 and stored in stack slot 0.
            Gte.Rtps(12, false);
            t4 = Gte.Read(14);
            mem.WriteU32(c.SP, t4);
            PgxpCpu.Swc2(14, c.SP, t4);

            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4576;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4576, c.T7, oldSP);
            }

            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            // Each later vertex repeats the same load, transform and store, with the store at SP
            // plus 4 times the vertex number, so vertex k lands in slot k.
            Gte.Rtps(12, false);
            oldSP = c.SP;
            c.V0 = c.SP + 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, 4, c.V0, oldSP);
            }

            t4 = Gte.Read(14);
            mem.WriteU32(c.V0, t4);
            PgxpCpu.Swc2(14, c.V0, t4);

            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4584;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4584, c.T7, oldSP);
            }

            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            Gte.Rtps(12, false);
            oldSP = c.SP;
            c.V0 = c.SP + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, 8, c.V0, oldSP);
            }

            t4 = Gte.Read(14);
            mem.WriteU32(c.V0, t4);
            PgxpCpu.Swc2(14, c.V0, t4);

            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4592;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4592, c.T7, oldSP);
            }

            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            Gte.Rtps(12, false);
            oldSP = c.SP;
            c.V0 = c.SP + 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, 12, c.V0, oldSP);
            }

            t4 = Gte.Read(14);
            mem.WriteU32(c.V0, t4);
            PgxpCpu.Swc2(14, c.V0, t4);

            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4600;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4600, c.T7, oldSP);
            }

            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            Gte.Rtps(12, false);
            oldSP = c.SP;
            c.V0 = c.SP + 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, 16, c.V0, oldSP);
            }

            t4 = Gte.Read(14);
            mem.WriteU32(c.V0, t4);
            PgxpCpu.Swc2(14, c.V0, t4);

            c.T7 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(15, c.T7);
            }

            oldSP = c.T7;
            c.T7 = c.T7 + 4608;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(15, 15, 4608, c.T7, oldSP);
            }

            t4 = mem.ReadU32(c.T7);
            Gte.Write(0, t4);
            PgxpCpu.Lwc2(0, c.T7, t4);
            t4 = mem.ReadU32(c.T7 + 4);
            Gte.Write(1, t4);
            PgxpCpu.Lwc2(1, c.T7 + 4, t4);

            Gte.Rtps(12, false);
            oldSP = c.SP;
            c.V0 = c.SP + 20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 29, 20, c.V0, oldSP);
            }

            t4 = Gte.Read(14);
            mem.WriteU32(c.V0, t4);
            PgxpCpu.Swc2(14, c.V0, t4);
            // T1 counts the records and T4 holds 0xFFFFFFFF, the value T1 reaches when the loop
            // must stop.
            c.T1 = 6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(9, c.T1);
            }

            c.T4 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(12, c.T4);
            }

            // T2 is the address of the buffer cursor word, 0x1F800004; the word just below it, at
            // 0x1F800000, is reread each pass as the list table base.
            c.T2 = 0x1F800000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(10, c.T2);
            }

            oldSP = c.T2;
            c.T2 = c.T2 | 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(10, 10, 4, c.T2, oldSP);
            }

            // T0 (0x00FFFFFF) keeps the 24-bit link part of a word and T3 (0xFF000000) keeps its
            // top byte.
            c.T0 = 0x00FF0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(8, c.T0);
            }

            oldSP = c.T0;
            c.T0 = c.T0 | 0xFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(8, 8, 0xFFFF, c.T0, oldSP);
            }

            c.T3 = 0xFF000000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(11, c.T3);
            }

            c.V0 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            oldSP = c.V0;
            c.V0 = c.V0 + 4384;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 4384, c.V0, oldSP);
            }

            oldSP = c.V0;
            // A3 starts just past the first halfword table (base+4384 to base+4395) and A2 just
            // past the second (base+4396 to base+4407); each pass steps both back by 2 before
            // reading, so pass one reads entry 5 of each table and pass six reads entry 0.
            c.A3 = c.V0 + 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 2, 12, c.A3, oldSP);
            }

            c.V0 = 0x80080000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            oldSP = c.V0;
            c.V0 = c.V0 + 4396;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 4396, c.V0, oldSP);
            }

            oldSP = c.V0;
            c.A2 = c.V0 + 12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 2, 12, c.A2, oldSP);
            }

            uint lhs;
            uint rhs;
            while (true)
            {
                // Interrupts are polled at the top of every pass, including the final pass that
                // only exits.
                Interrupts.Poll(c, m);
                oldSP = c.A3;
                c.A3 = c.A3 - 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, -2, c.A3, oldSP);
                }

                oldSP = c.T1;
                c.T1 = c.T1 - 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(9, 9, -1, c.T1, oldSP);
                }

                // T1 runs 5, 4, ..., 0 on the six working passes; on the seventh it wraps to
                // 0xFFFFFFFF and the loop exits, so exactly six records are built.
                if (c.T1 == c.T4)
                {
                    // A2 is still stepped on the exit path, so both table pointers leave the loop
                    // moved back seven times: A3 at base+4382, A2 at base+4394.
                    oldSP = c.A2;
                    c.A2 = c.A2 - 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, -2, c.A2, oldSP);
                    }

                    break;
                }

                oldSP = c.A2;
                c.A2 = c.A2 - 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 6, -2, c.A2, oldSP);
                }

                oldSP = c.T6;
                // A1 becomes the list table base plus 4 times the second argument: with base B and
                // argument 3, the head word is at B+12.
                c.A1 = c.T6 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(5, 14, 2, c.A1, oldSP);
                }

                c.V0 = 0x1F800000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                // The word at 0x1F800000 is the base of the table of list heads, reread on every
                // pass.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }

                // A0 is the current cursor, the start of the free 28-byte record to fill on this
                // pass.
                c.A0 = mem.ReadU32(c.T2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.T2, c.A0);
                }

                lhs = c.A1;
                rhs = c.V0;
                c.A1 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                }

                // First link step: the record's first word keeps its own top byte and takes the
                // low 24 bits of the head, so the new record points to whatever the head pointed
                // to.
                c.V1 = mem.ReadU32(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A0, c.V1);
                }

                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.A1, c.V0);
                }

                lhs = c.V1;
                rhs = c.T3;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 11, c.V1, lhs, rhs);
                }

                lhs = c.V0;
                rhs = c.T0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 2, 8, c.V0, lhs, rhs);
                }

                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                }

                mem.WriteU32(c.A0, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }

                // Rereads the head, which is still unchanged, for the second link step.
                c.V1 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.A1, c.V1);
                }

                oldSP = c.A0;
                c.V0 = c.A0 + 28;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 4, 28, c.V0, oldSP);
                }

                // Advances the cursor by 28 before the record is finished, so the next pass fills
                // the next record; six passes use 168 bytes.
                mem.WriteU32(c.T2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.T2, c.V0);
                }

                // Second link step: the head keeps its top byte and its low 24 bits become the
                // record's address, making the new record the first in the list.
                lhs = c.A0;
                rhs = c.T0;
                c.V0 = lhs & rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 4, 8, c.V0, lhs, rhs);
                }

                lhs = c.V1;
                rhs = c.T3;
                c.V1 = lhs & rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 11, c.V1, lhs, rhs);
                }

                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs | rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
                }

                c.V0 = 0x32000000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }

                mem.WriteU32(c.A1, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A1, c.V1);
                }

                // Offset 4 gets the constant 0x32000000.
                mem.WriteU32(c.A0 + 4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                }

                // Offset 12 gets the word at GP+4888, read again on each pass.
                c.V1 = mem.ReadU32(c.GP + 4888);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.GP + 4888, c.V1);
                }

                c.V0 = 6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Offset 20 is cleared to zero.
                mem.WriteU32(c.A0 + 20, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.A0 + 20, 0);
                }

                // On the little-endian layout byte 3 is the top byte of the first word, so writing
                // 6 here replaces the top byte kept by the first link step and leaves the 24-bit
                // link intact.
                mem.WriteU8(c.A0 + 3, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
                }

                mem.WriteU32(c.A0 + 12, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0 + 12, c.V1);
                }

                // Offset 8 gets the projected point whose slot number is the current halfword of
                // the A2 table; the halfword is sign-extended and scaled by 4, so a value of 2
                // reads SP+8, and only values 0 to 5 address the six stored points.
                c.V0 = (uint)(short)mem.ReadU16(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A2, c.V0);
                }

                oldSP = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, oldSP);
                }

                lhs = c.SP;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                }

                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }

                mem.WriteU32(c.A0 + 8, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 8, c.V0);
                }

                // Offset 16 copies the word at the first argument's pointer, so every record gets
                // the word read there on its own pass.
                c.V0 = mem.ReadU32(c.T5);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.T5, c.V0);
                }

                mem.WriteU32(c.A0 + 16, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 16, c.V0);
                }

                // Offset 24 takes the point chosen by the current entry of the A3 table, addressed
                // the same way as offset 8.
                c.V0 = (uint)(short)mem.ReadU16(c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A3, c.V0);
                }

                oldSP = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, oldSP);
                }

                lhs = c.SP;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
                }

                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0, c.V0);
                }

                mem.WriteU32(c.A0 + 24, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + 24, c.V0);
                }
            }

            oldSP = c.SP;
            // Releases the 32-byte frame taken at entry, so SP is back at its value on entry.
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, oldSP);
            }
        }

        /// <summary>Low-level hook dispatch; resolves __HookSlots at call time.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1443)]
        public static void func_800CD5C8(CpuContext c, IMemory m)
        {
            // The same dispatch for slot 1443, read on every call.
            var h = __HookSlots[1443];
            if (h != null)
            {
                h(c, m);
                return;
            }

            // With slot 1443 empty, func_800CD5C8_Orig runs with the same context and memory.
            func_800CD5C8_Orig(c, m);
        }
    }
}
