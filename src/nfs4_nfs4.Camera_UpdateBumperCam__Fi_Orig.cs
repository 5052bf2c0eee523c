/*
 * Updates one camera record in emulated memory for the index passed in A0. It finds a 272-byte
 * record from that index, copies a 12-byte vector chosen by a halfword in the record, and passes
 * it to transform along with offset 240 of the object the record points to. It then writes the
 * sums of the object's words at +160..+168 and the transform results back into the record. A flag
 * bit and a per-index word decide three things: whether a second result, with the vector's third
 * word negated, is also computed; whether record+48 onward is copied directly; or whether
 * Camera_LookBack__FP10matrixtdefT0 fills it instead. Camera_UpdateTailCam__Fii lets a delegate in
 * hook slot 638 replace Camera_UpdateTailCam__Fii_Orig.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the index in A0 and spills S0–S4 and RA into a 72-byte stack frame, restoring them
        /// before returning, so callers keep their saved registers. Frame layout: SP+16..24 holds
        /// the 12-byte input vector, SP+32..40 is where transform's result is read from, and
        /// SP+48..68 holds the saved registers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_UpdateBumperCam__Fi_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint spBefore = c.SP;
            // Every frame store below uses an offset under 72, and the epilogue adds the same 72
            // back, so the frame size and those offsets must change together.
            c.SP = c.SP - 72u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                // Each tracking call passes register numbers (29 is SP) plus the new and old
                // values, so PgxpCpu can follow the same data flow as the plain code. Leaving one
                // out while keeping the plain operation would put its per-register state out of
                // step.
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-72, c.SP, spBefore);
            }
            mem.WriteU32(c.SP + 52u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 52u, c.S1);
            }
            // S1 becomes the mode selector. It stays 0 when bit 5 of the word at record+116 is
            // set. Otherwise it is 1 only if the per-index word read further down is nonzero.
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            }
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.SP + 64u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 64u, c.S4);
            }
            uint carTableHi = c.V0;
            // S4 is a fixed table base plus 1392. It sits in a saved register because the LookBack
            // arm still needs it after both transform calls.
            c.S4 = c.V0 + 1392u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 2, (short)1392, c.S4, carTableHi);
            }
            uint carIndex = c.A0;
            // The record offset is index*272, built from shifts and an add: A0<<4 gives 16*index,
            // adding A0 gives 17*index, and the later <<4 gives 272*index. For index 2 this is 32,
            // then 34, then 544.
            c.V0 = c.A0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 4, c.V0, carIndex);
            }
            uint carIndexTimes16 = c.V0;
            uint carIndexAddend = c.A0;
            c.V0 = carIndexTimes16 + carIndexAddend;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, carIndexTimes16, carIndexAddend);
            }
            mem.WriteU32(c.SP + 60u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 60u, c.S3);
            }
            uint carIndexTimes17 = c.V0;
            c.S3 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(19, 2, 4, c.S3, carIndexTimes17);
            }
            mem.WriteU32(c.SP + 48u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 48u, c.S0);
            }
            uint carOffset = c.S3;
            uint carTable = c.S4;
            // S0 is the record address, used for every record read and write below. It lives in a
            // saved register so it is still valid after the calls to transform.
            c.S0 = carOffset + carTable;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 19, 20, c.S0, carOffset, carTable);
            }
            c.V1 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            mem.WriteU32(c.SP + 68u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            }
            mem.WriteU32(c.SP + 56u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 56u, c.S2);
            }
            // The halfword at record+112 is sign-extended, so a negative value gives a negative
            // offset. It selects a 16-byte entry in the table at a fixed base plus 2068; for
            // example, value 3 gives offset 48.
            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 112u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 112u, c.V0);
            }
            uint viewTableHi = c.V1;
            c.V1 = c.V1 + 2068u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)2068, c.V1, viewTableHi);
            }
            uint viewIndex = c.V0;
            c.V0 = c.V0 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, viewIndex);
            }
            uint viewOffset = c.V0;
            uint viewTable = c.V1;
            c.V0 = viewOffset + viewTable;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, viewOffset, viewTable);
            }
            // Only the first 12 bytes of the 16-byte entry are copied, into SP+16..24. This stack
            // copy is transform's input and may be negated in place later, so the table entry
            // itself is not written.
            c.A3 = mem.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V0, c.A3);
            }
            c.T0 = mem.ReadU32(c.V0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V0 + 4u, c.T0);
            }
            c.T1 = mem.ReadU32(c.V0 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.V0 + 8u, c.T1);
            }
            mem.WriteU32(c.SP + 16u, c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.SP + 16u, c.A3);
            }
            mem.WriteU32(c.SP + 20u, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.SP + 20u, c.T0);
            }
            mem.WriteU32(c.SP + 24u, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 24u, c.T1);
            }
            c.V0 = mem.ReadU32(c.S0 + 116u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
            }
            uint flagsWord = c.V0;
            // Extracts bit 5 of the word at record+116 by shifting right 5 and masking with 1. For
            // example, a word of 32 gives 1 and a word of 31 gives 0.
            c.V0 = c.V0 >> 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 5, c.V0, flagsWord);
            }
            uint flagsShifted = c.V0;
            c.V0 = c.V0 & 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)1, c.V0, flagsShifted);
            }
            uint spForVector, spForVectorAlt, playerIndex, lookTableHi, lookOffset, lookTable, zeroValue, lookBackValue;
            // Both arms set S2 to SP+16. Only the clear-bit arm goes on to read the per-index
            // word, so when bit 5 is set, S1 keeps its initial 0.
            if (c.V0 != 0u) {
                spForVector = c.SP;
                c.S2 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, (short)16, c.S2, spForVector);
                }
            } else {
                spForVectorAlt = c.SP;
                c.S2 = c.SP + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, (short)16, c.S2, spForVectorAlt);
                }
                playerIndex = c.A0;
                // The per-index word table uses 4-byte entries at a fixed base minus 6904, indexed
                // by the same A0 as the record, so index 2 reads offset 8.
                c.V0 = c.A0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 2, c.V0, playerIndex);
                }
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                }
                lookTableHi = c.V1;
                c.V1 = c.V1 - 6904u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-6904), c.V1, lookTableHi);
                }
                lookOffset = c.V0;
                lookTable = c.V1;
                c.V0 = lookOffset + lookTable;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lookOffset, lookTable);
                }
                c.V0 = mem.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
                }
                zeroValue = c.S1;
                lookBackValue = c.V0;
                // Unsigned 0 < value yields 1 for any nonzero word and 0 only for zero, so S1
                // records whether the word is nonzero.
                c.S1 = (uint)(zeroValue < lookBackValue ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(17, 17, 2, c.S1, zeroValue, lookBackValue);
                }
            }
            uint spForResult, matrixBase, originX, offsetX, originY, offsetY, originZ, offsetZ, zeroOperand, negatedZ;
            // When S1 is nonzero, an extra transform runs first and its sums go to record+32..40.
            // When S1 is zero, that part of the record is left unchanged by this method.
            if (c.S1 == 0u) {
                // A0 is set to S2 again on the shared path before the call, so this assignment
                // does not change the call's inputs.
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                }
            } else {
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                }
                // The word at record+0 is a pointer to another object. The call gets A0 = input
                // vector at SP+16, A1 = that object + 240, and A2 = SP+32. The three words read
                // from SP+32..40 right after the call are taken as its result.
                c.A1 = mem.ReadU32(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0, c.A1);
                }
                spForResult = c.SP;
                c.A2 = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)32, c.A2, spForResult);
                }
                matrixBase = c.A1;
                c.A1 = c.A1 + 240u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)240, c.A1, matrixBase);
                }
                // RA is set to a fixed return address before each call, as a jump-and-link would
                // do. The caller's RA saved at SP+68 is what the epilogue restores.
                c.RA = 2148013696u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                transform(c, m);
                // A1 was advanced by 240 for the call and is not a saved register, so the object
                // pointer is read again from record+0 rather than reused.
                c.V0 = mem.ReadU32(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
                }
                c.V1 = mem.ReadU32(c.SP + 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 32u, c.V1);
                }
                // Each component sum is the object's word at +160, +164 or +168 plus the matching
                // result word at SP+32, +36 or +40. The sums go to record+32, +36 and +40 in that
                // order.
                c.V0 = mem.ReadU32(c.V0 + 160u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
                }
                c.A0 = mem.ReadU32(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
                }
                originX = c.V0;
                offsetX = c.V1;
                c.V0 = originX + offsetX;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, originX, offsetX);
                }
                mem.WriteU32(c.S0 + 32u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                }
                c.V0 = mem.ReadU32(c.A0 + 164u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
                }
                c.V1 = mem.ReadU32(c.SP + 36u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 36u, c.V1);
                }
                originY = c.V0;
                offsetY = c.V1;
                c.V0 = originY + offsetY;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, originY, offsetY);
                }
                mem.WriteU32(c.S0 + 36u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 36u, c.V0);
                }
                c.V0 = mem.ReadU32(c.A0 + 168u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
                }
                c.V1 = mem.ReadU32(c.SP + 40u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 40u, c.V1);
                }
                originZ = c.V0;
                offsetZ = c.V1;
                c.V0 = originZ + offsetZ;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, originZ, offsetZ);
                }
                mem.WriteU32(c.S0 + 40u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                }
                c.V0 = mem.ReadU32(c.SP + 24u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 24u, c.V0);
                }
                // Negates the third word of the stack vector (0 minus value), so 100 becomes -100.
                // This must happen after the first transform and before the shared one, so only
                // the second result sees the flipped component.
                zeroOperand = 0u;
                negatedZ = c.V0;
                c.V0 = zeroOperand - negatedZ;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, zeroOperand, negatedZ);
                }
                mem.WriteU32(c.SP + 24u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                }
            }
            // Shared path for both modes: transform runs again with the same argument layout, on
            // the vector as it now stands. Its sums with the object's +160..+168 words go to
            // record+8, +12 and then +16.
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            }
            c.A1 = mem.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0, c.A1);
            }
            uint spForPosition = c.SP;
            c.A2 = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)32, c.A2, spForPosition);
            }
            uint positionMatrixBase = c.A1;
            c.A1 = c.A1 + 240u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)240, c.A1, positionMatrixBase);
            }
            c.RA = 2148013796u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            transform(c, m);
            c.V0 = mem.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
            }
            c.V1 = mem.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 32u, c.V1);
            }
            c.V0 = mem.ReadU32(c.V0 + 160u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 160u, c.V0);
            }
            // A0 holds the object pointer from here on. The LookBack arm adds 240 to it to form
            // its first argument, so nothing may overwrite A0 before that branch.
            c.A0 = mem.ReadU32(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0, c.A0);
            }
            uint posX = c.V0;
            uint deltaX = c.V1;
            c.V0 = posX + deltaX;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, posX, deltaX);
            }
            mem.WriteU32(c.S0 + 8u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 164u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 164u, c.V0);
            }
            c.V1 = mem.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 36u, c.V1);
            }
            uint posY = c.V0;
            uint deltaY = c.V1;
            c.V0 = posY + deltaY;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, posY, deltaY);
            }
            mem.WriteU32(c.S0 + 12u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            }
            c.V0 = mem.ReadU32(c.A0 + 168u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 168u, c.V0);
            }
            c.V1 = mem.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 40u, c.V1);
            }
            uint posZ = c.V0;
            uint deltaZ = c.V1;
            c.V0 = posZ + deltaZ;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, posZ, deltaZ);
            }
            uint camTable, camOffset, camTableEntry, objectBase;
            // Both arms store the third sum at record+16 first. They differ in how record+48
            // onward is filled: by a direct copy when S1 is 0, or by
            // Camera_LookBack__FP10matrixtdefT0 otherwise.
            if (c.S1 == 0u) {
                mem.WriteU32(c.S0 + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                }
                c.V0 = mem.ReadU32(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0, c.V0);
                }
                uint destBase = c.S0;
                // Copies 36 bytes from object+240..275 to record+48..83. The loop moves 16 bytes
                // per pass until the source cursor reaches object+272, and then one trailing word
                // is copied.
                c.A0 = c.S0 + 48u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)48, c.A0, destBase);
                }
                uint srcBase = c.V0;
                c.V1 = c.V0 + 240u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)240, c.V1, srcBase);
                }
                uint srcEnd = c.V0;
                // End marker for the loop: object+272, 32 bytes past the source start, which makes
                // exactly two passes. The remaining 4 bytes are copied after the loop.
                c.V0 = c.V0 + 272u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)272, c.V0, srcEnd);
                }
                uint srcCursor, destCursor;
                while (true) {
                    // Polls for emulated interrupts once per pass, so they can be serviced while
                    // the copy loop runs.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A3 = mem.ReadU32(c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V1, c.A3);
                    }
                    c.T0 = mem.ReadU32(c.V1 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V1 + 4u, c.T0);
                    }
                    c.T1 = mem.ReadU32(c.V1 + 8u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, c.V1 + 8u, c.T1);
                    }
                    c.T2 = mem.ReadU32(c.V1 + 12u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, c.V1 + 12u, c.T2);
                    }
                    mem.WriteU32(c.A0, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A0, c.A3);
                    }
                    mem.WriteU32(c.A0 + 4u, c.T0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.A0 + 4u, c.T0);
                    }
                    mem.WriteU32(c.A0 + 8u, c.T1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, c.A0 + 8u, c.T1);
                    }
                    mem.WriteU32(c.A0 + 12u, c.T2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, c.A0 + 12u, c.T2);
                    }
                    srcCursor = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, srcCursor);
                    }
                    // The exit test sits between the source and destination advances. Trace: pass
                    // 1 copies 240..255 to record+48..63 and the source becomes 256; pass 2 copies
                    // 256..271 to record+64..79, the source becomes 272 and equals the end, so the
                    // loop breaks with A0 still at record+64.
                    if (c.V1 == c.V0) {
                        break;
                    }
                    destCursor = c.A0;
                    c.A0 = c.A0 + 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)16, c.A0, destCursor);
                    }
                }
                uint destLast = c.A0;
                // Moves the destination from record+64 to record+80, matching the source word at
                // object+272 that is still unread.
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)16, c.A0, destLast);
                }
                c.A3 = mem.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V1, c.A3);
                }
                mem.WriteU32(c.A0, c.A3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A0, c.A3);
                }
            } else {
                mem.WriteU32(c.S0 + 16u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
                }
                camTable = c.S4;
                // A1 = S4 + 48 + S3, which is record+48, the same area the copy arm fills. A0 =
                // object+240, the copy arm's source. These two pointers are the arguments passed
                // to Camera_LookBack__FP10matrixtdefT0.
                c.A1 = c.S4 + 48u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 20, (short)48, c.A1, camTable);
                }
                camOffset = c.S3;
                camTableEntry = c.A1;
                c.A1 = camOffset + camTableEntry;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 19, 5, c.A1, camOffset, camTableEntry);
                }
                objectBase = c.A0;
                c.A0 = c.A0 + 240u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)240, c.A0, objectBase);
                }
                c.RA = 2148013880u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Camera_LookBack__FP10matrixtdefT0(c, m);
            }
            // The epilogue runs after both arms. It restores RA and S0–S4 from the offsets they
            // were saved at and releases the 72-byte frame. Any new exit point above would need
            // the same restores to keep the caller's registers intact.
            c.RA = mem.ReadU32(c.SP + 68u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            }
            c.S4 = mem.ReadU32(c.SP + 64u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 64u, c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 60u, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 56u, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 52u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 48u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            }
            uint spAfter = c.SP;
            c.SP = c.SP + 72u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)72, c.SP, spAfter);
            }
        }

        /// <summary>
        /// Dispatch entry for hook slot 638. If __HookSlots[638] holds a delegate, it receives the
        /// same context and memory and runs in place of Camera_UpdateTailCam__Fii_Orig, which is
        /// then skipped entirely. Otherwise the call falls through to
        /// Camera_UpdateTailCam__Fii_Orig unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(638)]
        public static void Camera_UpdateTailCam__Fii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot is read once into a local, so the null check and the invoke use the same
            // delegate even if the array entry is replaced in between.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[638];
            if (hook != null) {
                hook.Invoke(c, m);
                return;
            }
            Camera_UpdateTailCam__Fii_Orig(c, m);
        }
    }
}
