/*
 * Computes the view data for one camera, given its index in A0 and an output block pointer in A1.
 * The index selects a 272-byte record in a fixed array, and flag bits and fields in that record
 * decide which camera helpers run first. The method then copies the record's position and
 * nine-word block into the output and may negate part of the block. It transposes the block,
 * scales three of its words by a widescreen-dependent factor, and transposes again. Finally it
 * calls transform with the negated position. S0–S4 and RA are spilled to a 64-byte frame and
 * restored at the end, and every register step is mirrored to PgxpCpu while Pgxp.CpuTracking is
 * on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments arrive in A0 (camera index) and A1 (output block). The method writes output
        /// offsets 0–47 and 60–131, and passes offset 48 to transform as its third argument. No
        /// result is left in a defined register.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_GetViewInfo__FiP17DRender_tCalcViewi_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if m is not a PSMemory, so callers must pass that implementation.
            PSMemory mem = (PSMemory)m; // local cast
            uint prev;
            uint shift;

            // This opens a 64-byte frame. SP+40 to SP+60 hold the saved S0–S4 and RA, and SP+16 is
            // the stack slot for AcquireTarget's fifth argument. SP+24 to SP+32 later hold the
            // negated position passed to transform.
            prev = c.SP;
            c.SP = c.SP - 64;
            // With tracking on, each PgxpCpu call repeats the step just done on shadow state,
            // using MIPS register numbers: 29 is SP, 2 and 3 are V0 and V1, 4 to 7 are A0–A3, 8 to
            // 11 are T0–T3, 16 to 20 are S0–S4 and 31 is RA.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, prev);
            mem.WriteU32(c.SP + 44, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 44, c.S1);
            // S1 keeps the camera index for the whole method, because A0 is reloaded for every
            // call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // V0 holds the high half of a fixed base address. Adding 1392 gives the start of the
            // record array, which S4 keeps.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 56, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 56, c.S4);
            c.S4 = c.V0 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 1392, c.S4, c.V0);
            // The record offset is index*272, built as (index<<4)+index = 17*index and then <<4.
            // For example, index 2 gives 34 and then 544. S2 keeps this offset and S0 the record
            // address.
            c.V0 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, c.S1);
            prev = c.V0;
            c.V0 = c.V0 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
            mem.WriteU32(c.SP + 48, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 48, c.S2);
            c.S2 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 4, c.S2, c.V0);
            mem.WriteU32(c.SP + 40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
            c.S0 = c.S2 + c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 18, 20, c.S0, c.S2, c.S4);
            mem.WriteU32(c.SP + 60, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            mem.WriteU32(c.SP + 52, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 52, c.S3);
            // Bit 2 of the flag word at record+116 decides whether Camera_PitchAndRoll runs. It
            // receives the index, which is still in A0. For example, a flag word of 4 runs it and
            // 16 does not.
            c.V0 = mem.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            prev = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 == 0)
            {
                // S3 is loaded in both branches so that the output pointer is held in a saved
                // register for the rest of the method, since A1 is reused for later arguments.
                c.S3 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            }
            else
            {
                c.S3 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
                // RA gets the return address the callee would see after a jump-and-link. Callees
                // can read it, so each call sets its own value.
                c.RA = 2148031108;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_PitchAndRoll__Fi(c, m);
            }
            // Three words at record+8, +12 and +16 are copied to output offsets 0, 4 and 8. Every
            // later call gets this output copy, not the record's words.
            c.T0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0 + 8, c.T0);
            c.T1 = mem.ReadU32(c.S0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 12, c.T1);
            c.T2 = mem.ReadU32(c.S0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 16, c.T2);
            mem.WriteU32(c.S3 + 0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S3, c.T0);
            mem.WriteU32(c.S3 + 4, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S3 + 4, c.T1);
            mem.WriteU32(c.S3 + 8, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S3 + 8, c.T2);
            // Bit 4 of the flag word selects Camera_CheckWallCollisions(index, output). It runs
            // after the position copy, so it sees the copied words.
            c.V0 = mem.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116, c.V0);
            prev = c.V0;
            c.V0 = c.V0 >> 4;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 == 0)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 2148031164;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_CheckWallCollisions__FiP8coorddef(c, m);
            }
            // BWorldSm_FindClosestQuadRez runs on every path. It gets the output block in A0, the
            // address of the record's field at offset 140 in A1, and 1 in A2.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            // The address is record+140, computed as base+1392+140 plus the 272-byte offset in S2.
            c.A1 = c.S4 + 140;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 20, 140, c.A1, c.S4);
            prev = c.A1;
            c.A1 = c.S2 + c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 18, 5, c.A1, c.S2, prev);
            c.A2 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2148031184;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, m);
            // The signed byte at record+230 and the signed halfword at record+112 gate
            // Camera_SetAboveGround. It runs only when the byte is zero and the halfword is at
            // least 2. For example, a halfword of 1 or -3 skips the call and 2 makes it.
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 230);
            // The byte load has no mirrored PgxpCpu step, so V0's shadow tracking is invalidated
            // instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                // Every branch reloads V0 with the base high half, so the address rebuilt after
                // the join holds on each path, including after the SetAboveGround call.
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 112);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 112, c.V0);
                prev = c.V0;
                // The signed compare treats the halfword as an int, so negative values count as
                // less than 2.
                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, prev);
                if (c.V0 != 0)
                {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 2148031232;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Camera_SetAboveGround__FiP8coorddef(c, m);
                    c.V0 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // The record address is rebuilt after the calls with the roles swapped: S0 now holds
            // the 272-byte offset and S2 the record pointer. Later reads use S2 for the record.
            c.S4 = c.V0 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 1392, c.S4, c.V0);
            c.V0 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, c.S1);
            prev = c.V0;
            c.V0 = c.V0 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
            c.S0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 4, c.S0, c.V0);
            c.S2 = c.S0 + c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 16, 20, c.S2, c.S0, c.S4);
            // Bit 3 of the flag word triggers Camera_AcquireTarget(index, 0, output, record+48),
            // with a fifth argument of 1.
            c.V0 = mem.ReadU32(c.S2 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116, c.V0);
            prev = c.V0;
            c.V0 = c.V0 >> 3;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The fifth argument goes on the stack at SP+16, above the 16 bytes set aside for
                // the four register arguments.
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.A3 = c.S4 + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 20, 48, c.A3, c.S4);
                prev = c.A3;
                c.A3 = c.S0 + c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 16, 7, c.A3, c.S0, prev);
                c.RA = 2148031308;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi(c, m);
            }
            // When the signed halfword at record+112 equals 16, AcquireTarget is called again.
            // This time its second argument points into a table of 12-byte entries instead of
            // being 0.
            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 112, c.V1);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // V0 is 1 at this point, so the shift is by 1. The add then gives index*3 and the
                // <<2 gives index*12. For example, index 2 selects the entry 24 bytes past the
                // table start.
                shift = c.V0 & 31;
                c.V0 = c.S1 << (int)shift;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, (int)shift, c.V0, c.S1);
                prev = c.V0;
                c.V0 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                // The table start is the second base's high half minus 3336, and the index*12
                // offset is added to it.
                c.A1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                prev = c.A1;
                c.A1 = c.A1 - 3336;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -3336, c.A1, prev);
                prev = c.A1;
                c.A1 = c.V0 + c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, c.V0, prev);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.A3 = c.S4 + 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 20, 48, c.A3, c.S4);
                prev = c.A3;
                c.A3 = c.S0 + c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 16, 7, c.A3, c.S0, prev);
                c.RA = 2148031372;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi(c, m);
            }
            // When bit 5 of the flag word is clear, Camera_OpponentLookBehind(index, output, flag)
            // runs. Both paths leave A0 at output+12, which is the destination of the copy that
            // follows.
            c.V0 = mem.ReadU32(c.S2 + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 116, c.V0);
            prev = c.V0;
            c.V0 = c.V0 >> 5;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 5, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            if (c.V0 != 0)
            {
                c.A0 = c.S3 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
            }
            else
            {
                c.A0 = c.S3 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
                // This reads word[index] from a table of 4-byte entries at the second base minus
                // 6904. A zero word passes 1 as the third argument and any other value passes 0.
                // For example, index 3 reads the table start plus 12.
                c.V0 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, c.S1);
                c.V1 = 2148794368;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1;
                c.V1 = c.V1 - 6904;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -6904, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                if (c.V0 == 0)
                {
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                else
                {
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A2 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                }
                c.RA = 2148031456;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Camera_OpponentLookBehind__FiP8coorddefi(c, m);
                // A0 is reloaded after the call because it is an argument register and the copy
                // loop needs it as its destination.
                c.A0 = c.S3 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
            }
            // The record address is rebuilt again in V0 from the constants and S1. V1 becomes the
            // copy source at record+48 and V0 the stop address at record+80.
            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 + 1392;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1392, c.V1, prev);
            c.V0 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, c.S1);
            prev = c.V0;
            c.V0 = c.V0 + c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, prev, c.S1);
            prev = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
            c.V1 = c.V0 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 48, c.V1, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 80, c.V0, prev);
            // Each pass copies 16 bytes from V1 to A0. V1 reaches record+80 after two passes, so
            // the loop moves 32 bytes. Interrupts.Poll runs at the top of every pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                c.T1 = mem.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4, c.T1);
                c.T2 = mem.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8, c.T2);
                c.T3 = mem.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12, c.T3);
                mem.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                mem.WriteU32(c.A0 + 4, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4, c.T1);
                mem.WriteU32(c.A0 + 8, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8, c.T2);
                mem.WriteU32(c.A0 + 12, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12, c.T3);
                prev = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
                // The break comes before A0 advances, so after the last pass A0 still points at
                // the last 16 bytes written. The step after the loop adds that 16 itself.
                if (c.V1 == c.V0)
                {
                    break;
                }
                prev = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
            }
            // The ninth word, from record+80, is written to output+44. Together with the loop this
            // copies 36 bytes to output offsets 12–47.
            prev = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.T0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
            mem.WriteU32(c.A0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
            // If the global word at base+17616 is nonzero, the first three words of the copied
            // block (output+12, +16, +20) are negated in two's complement. For example, 5 becomes
            // 4294967291, which reads as -5 when signed, and 0 stays 0.
            c.V0 = mem.ReadU32(c.V0 + 17616);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17616, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = c.S3 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
            }
            else
            {
                c.A0 = c.S3 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
                c.V0 = mem.ReadU32(c.S3 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 12, c.V0);
                c.V1 = mem.ReadU32(c.S3 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S3 + 20, c.V1);
                prev = c.V0;
                c.V0 = 0u - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                mem.WriteU32(c.S3 + 12, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 12, c.V0);
                c.V0 = mem.ReadU32(c.S3 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 16, c.V0);
                prev = c.V1;
                c.V1 = 0u - c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, prev);
                mem.WriteU32(c.S3 + 20, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 20, c.V1);
                prev = c.V0;
                c.V0 = 0u - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
                mem.WriteU32(c.S3 + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 16, c.V0);
            }
            // transpose gets output+12 in A0 and output+60 in A1. S0 keeps output+60 as the source
            // of the copy that follows.
            c.S0 = c.S3 + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, 60, c.S0, c.S3);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148031616;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transpose(c, m);
            // The scale factor is 53760 when Nfs4Port.Enhancements.Widescreen is on and 56320 when
            // it is off. S1 keeps it through the three fixedmult calls.
            c.S1 = Nfs4Port.Enhancements.Widescreen ? 53760u : 56320u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 0, 56320, c.S1, 0u);
            // The 36 bytes at output+60 are copied to output+96 before any scaling. The loop stops
            // when S0 reaches output+92, after two 16-byte passes.
            c.V0 = c.S3 + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 96, c.V0, c.S3);
            c.V1 = c.S3 + 92;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 19, 92, c.V1, c.S3);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                c.T1 = mem.ReadU32(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 4, c.T1);
                c.T2 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 8, c.T2);
                c.T3 = mem.ReadU32(c.S0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.S0 + 12, c.T3);
                mem.WriteU32(c.V0, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
                mem.WriteU32(c.V0 + 4, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 4, c.T1);
                mem.WriteU32(c.V0 + 8, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 8, c.T2);
                mem.WriteU32(c.V0 + 12, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 12, c.T3);
                prev = c.S0;
                c.S0 = c.S0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, prev);
                if (c.S0 == c.V1)
                {
                    break;
                }
                prev = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
            }
            // The last word moves from output+92 to output+128, completing output offsets 96–131.
            prev = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
            c.T0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
            mem.WriteU32(c.V0, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V0, c.T0);
            // With widescreen on, the words at output+12, +16 and +20 are scaled; with it off, the
            // words at output+24, +28 and +32. Each goes through fixedmult with the factor in A1,
            // and the result comes back in V0.
            c.A0 = mem.ReadU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 12u : 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 12u : 24u), c.A0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148031696;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A0 = mem.ReadU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 16u : 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 16u : 28u), c.A0);
            // The first two results are parked in S2 and S0 because each fixedmult call returns in
            // V0. All three are written back only after the last call.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.RA = 2148031712;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A0 = mem.ReadU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 20u : 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 20u : 32u), c.A0);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148031728;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // A0 and A1 for the second transpose are set before the write-backs, which touch only
            // offsets inside the block.
            c.A0 = c.S3 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 19, 12, c.A0, c.S3);
            c.S1 = c.S3 + 60;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, 60, c.S1, c.S3);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            mem.WriteU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 12u : 24u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 12u : 24u), c.S2);
            mem.WriteU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 16u : 28u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 16u : 28u), c.S0);
            mem.WriteU32(c.S3 + (Nfs4Port.Enhancements.Widescreen ? 20u : 32u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + (Nfs4Port.Enhancements.Widescreen ? 20u : 32u), c.V0);
            // The second transpose rebuilds output+60 from the scaled block and overwrites the
            // first result there. Output+96 keeps the transpose of the unscaled block.
            c.RA = 2148031756;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transpose(c, m);
            // The output position words at offsets 0, 4 and 8 are negated into SP+24, +28 and +32.
            // transform is then called with A0 = SP+24, A1 = output+60 and A2 = output+48.
            c.V0 = mem.ReadU32(c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
            c.A0 = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, c.SP);
            prev = c.V0;
            c.V0 = 0u - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            c.V0 = mem.ReadU32(c.S3 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4, c.V0);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            prev = c.V0;
            c.V0 = 0u - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
            mem.WriteU32(c.SP + 28, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28, c.V0);
            c.V0 = mem.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8, c.V0);
            c.A2 = c.S3 + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 19, 48, c.A2, c.S3);
            prev = c.V0;
            c.V0 = 0u - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev);
            mem.WriteU32(c.SP + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32, c.V0);
            c.RA = 2148031808;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            transform(c, m);
            // RA and S0–S4 are restored from the frame and the 64 bytes are released, so the
            // caller gets its saved registers back as they were on entry.
            c.RA = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S4 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
            c.S3 = mem.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
            c.S2 = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
            c.S1 = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            prev = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, prev);
        }
    }
}
