/*
 * Fills nine 32-bit words at offsets 452 to 484 of the structure whose address comes in A0, read
 * as three three-word rows, using the three words that A1 points to and the nine words at offsets
 * 240 to 272 of the same structure. The A1 words always become the middle row at 464. If bit value
 * 4 of the word at 608 is clear and A2 is above 58982, the outer rows are copied straight from 240
 * and 264. Otherwise each outer row is rebuilt from differences of fixedmult results in
 * cross-product order and handed to Math_NormalizeShortVector. The choice between starting from
 * the row at 264 or the row at 240 depends on A2 against 32767 and on a rounded dot product
 * compared as a double through __floatsidf and __gtdf2. All state lives in the shared CpuContext
 * registers and the PSMemory image, used the way the MIPS routine would use them.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Arguments arrive in registers. A0 is the structure base, A1 is the address of three
    /// consecutive words, and A2 is a signed value tested against two thresholds. Results go only
    /// to memory at base+452 through base+487. S0, S1, RA and SP are put back to their entry values
    /// before leaving. V0, V1, A0 to A3, T0 to T3, HI and LO are left changed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Newton_CalculateGroundShadowMatrix__FP13BO_tNewtonObjP8coorddefi_Orig(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory. Any other IMemory makes it throw
        // InvalidCastException before any register or memory has been touched.
        PSMemory b = (PSMemory)m;
        uint tmp;
        // Set only after the direct copy has written all nine words. After that, everything except
        // the epilogue is skipped.
        bool done = false;
        // Set only after the outer rows have been built from the row at 264. It skips the
        // alternative build from the row at 240, but the final normalize call at the end of the
        // general path still runs.
        bool rotated = false;
        // Opens a 32-byte frame. tmp holds the old SP only so the tracking call can report both
        // values.
        tmp = c.SP;
        c.SP = c.SP - 32u;
        // Each CpuTracking block reports the step just performed to PgxpCpu, using MIPS register
        // numbers (29 SP, 31 RA, 16 S0, 17 S1, 2 and 3 V0/V1, 4 to 7 A0 to A3, 8 to 11 T0 to T3)
        // and the values involved. The arithmetic of this method reads only c and b.
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, ((short)(int)-32), c.SP, tmp);
        // S1, RA and S0 go to SP+20, SP+24 and SP+16. S1 is reused as the base pointer, S0 carries
        // partial results, and RA is overwritten before every call. The epilogue reloads the same
        // three slots, so these offsets must stay paired with it.
        b.WriteU32((uint)((int)c.SP + (int)20), c.S1);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)((int)c.SP + (int)20), c.S1);
        // S1 keeps the structure base for the whole method, because A0 is reused for call
        // arguments. Every structure offset below is added to S1.
        c.S1 = c.A0;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32((uint)((int)c.SP + (int)24), c.RA);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)((int)c.SP + (int)24), c.RA);
        b.WriteU32((uint)((int)c.SP + (int)16), c.S0);
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.SP + (int)16), c.S0);
        // Loads the flag word at base+608. Only bit value 4 is tested.
        c.V0 = b.ReadU32((uint)((int)c.S1 + (int)608));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)c.S1 + (int)608), c.V0);
        // The tmp_ locals hold an operand's value before its register is overwritten, so the
        // tracking call can see both old and new values.
        uint tmp_1 = c.V0;
        c.V0 = c.V0 & 4u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 4, c.V0, tmp_1);
        // Bit set: the threshold is loaded but never compared with A2. The direct copy cannot
        // happen, and control reaches the general path with done still false, whatever A2 is.
        if (c.V0 != 0u)
        {
            tmp = 0u;
            c.V0 = 58982u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 58982, c.V0, tmp);
        }
        else
        {
            // Bit clear: the threshold 58982 is compared with A2 below.
            tmp = 0u;
            c.V0 = 58982u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 58982, c.V0, tmp);
            uint tmp_4 = c.V0;
            uint tmp_5 = c.A2;
            // Signed compare of 58982 < A2. A2 equal to 58982, or any negative A2, gives 0.
            c.V0 = (uint)(((int)tmp_4 < (int)tmp_5) ? (long)1ul : (long)0ul);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 6, c.V0, tmp_4, tmp_5);
            // A2 at or below the threshold goes to the general path. The V1 set here is replaced
            // from A1 there before any use.
            if (c.V0 == 0u)
            {
                tmp = c.S1;
                c.V1 = (uint)((int)c.S1 + (int)452);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, (short)452, c.V1, tmp);
            }
            else
            {
                // A2 above 58982 takes the direct copy. V1 walks the destination from base+452, V0
                // walks the source from base+240, and A0 marks the source stop at base+272.
                tmp = c.S1;
                c.V1 = (uint)((int)c.S1 + (int)452);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, (short)452, c.V1, tmp);
                tmp = c.S1;
                c.V0 = (uint)((int)c.S1 + (int)240);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, (short)240, c.V0, tmp);
                tmp = c.S1;
                c.A0 = (uint)((int)c.S1 + (int)272);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)272, c.A0, tmp);
                // Each pass moves four words (16 bytes). V0 goes from 240 to 256 to 272, so the
                // loop runs exactly twice and copies 240 to 271 into 452 to 483. The exit test is
                // for equality, so the span from V0's start to A0 must stay a multiple of 16.
                while (true)
                {
                    // Lets the runtime poll for interrupts once per pass, before the loads.
                    global::RecompOne.Runtime.Interrupts.Poll(c, m);
                    // All four words are loaded before any store, and each pass copies them to the
                    // same relative place at V1.
                    c.T0 = b.ReadU32(c.V0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V0, c.T0);
                    c.T1 = b.ReadU32((uint)((int)c.V0 + (int)4));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (uint)((int)c.V0 + (int)4), c.T1);
                    c.T2 = b.ReadU32((uint)((int)c.V0 + (int)8));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (uint)((int)c.V0 + (int)8), c.T2);
                    c.T3 = b.ReadU32((uint)((int)c.V0 + (int)12));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, (uint)((int)c.V0 + (int)12), c.T3);
                    b.WriteU32(c.V1, c.T0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.V1, c.T0);
                    b.WriteU32((uint)((int)c.V1 + (int)4), c.T1);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (uint)((int)c.V1 + (int)4), c.T1);
                    b.WriteU32((uint)((int)c.V1 + (int)8), c.T2);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (uint)((int)c.V1 + (int)8), c.T2);
                    b.WriteU32((uint)((int)c.V1 + (int)12), c.T3);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, (uint)((int)c.V1 + (int)12), c.T3);
                    // The source pointer advances first, and the stop test uses its new value.
                    uint tmp_2 = c.V0;
                    c.V0 = c.V0 + 16u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16, c.V0, tmp_2);
                    // The break comes before V1 advances. After the second pass V1 still points at
                    // base+468, not 484.
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    tmp = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, tmp);
                }
                // Advances V1 by hand to base+484 and copies the ninth word from base+272, making
                // the copy 36 bytes in total.
                tmp = c.V1;
                c.V1 = c.V1 + 16u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, tmp);
                c.T0 = b.ReadU32(c.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V0, c.T0);
                b.WriteU32(c.V1, c.T0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.V1, c.T0);
                // The A1 words overwrite 464, 468 and 472, which had just received the words from
                // 252, 256 and 260. As a result, 452 to 460 match 240 to 248, 476 to 484 match 264
                // to 272, and the middle row holds the A1 vector.
                c.V0 = b.ReadU32(c.A1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
                c.V1 = b.ReadU32((uint)((int)c.A1 + (int)4));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((int)c.A1 + (int)4), c.V1);
                c.A0 = b.ReadU32((uint)((int)c.A1 + (int)8));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.A1 + (int)8), c.A0);
                b.WriteU32((uint)((int)c.S1 + (int)464), c.V0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)c.S1 + (int)464), c.V0);
                b.WriteU32((uint)((int)c.S1 + (int)468), c.V1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)((int)c.S1 + (int)468), c.V1);
                b.WriteU32((uint)((int)c.S1 + (int)472), c.A0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((int)c.S1 + (int)472), c.A0);
                // No normalization or products on this path. The remaining work is skipped.
                done = true;
            }
        }
        // General path: reached when the flag bit is set or A2 is at most 58982. The A1 vector
        // becomes the middle row here too. The word at 472 is stored inside each arm of the A2
        // test rather than before it.
        if (!done)
        {
            c.V0 = b.ReadU32(c.A1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = b.ReadU32((uint)((int)c.A1 + (int)4));
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((int)c.A1 + (int)4), c.V1);
            c.A0 = b.ReadU32((uint)((int)c.A1 + (int)8));
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.A1 + (int)8), c.A0);
            b.WriteU32((uint)((int)c.S1 + (int)464), c.V0);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)((int)c.S1 + (int)464), c.V0);
            // Signed compare of 32767 < A2. Above it, the build goes straight to the one starting
            // from the row at 240. At or below it, a dot-product test chooses the build.
            c.V0 = 32767u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            uint tmp_3 = c.V0;
            uint tmp_6 = c.A2;
            c.V0 = (uint)(((int)tmp_3 < (int)tmp_6) ? (long)1ul : (long)0ul);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 6, c.V0, tmp_3, tmp_6);
            // The store at 468 sits between the compare and its use. It does not depend on the
            // compare result.
            b.WriteU32((uint)((int)c.S1 + (int)468), c.V1);
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, (uint)((int)c.S1 + (int)468), c.V1);
            // A2 above 32767: only the last vector word is stored, and rotated stays false.
            if (c.V0 != 0u)
            {
                b.WriteU32((uint)((int)c.S1 + (int)472), c.A0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((int)c.S1 + (int)472), c.A0);
            }
            else
            {
                // A2 at most 32767: after storing 472, the code forms the dot product of the row
                // at 240 to 248 with the A1 words. Each of the six operands is first divided by
                // 256, rounding toward zero.
                b.WriteU32((uint)((int)c.S1 + (int)472), c.A0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, (uint)((int)c.S1 + (int)472), c.A0);
                // Rounding toward zero: a negative value gets 255 added before the arithmetic
                // shift by 8. For example, -300 becomes -45, and -45 >> 8 is -1, which matches
                // -300/256 truncated. Without the bias, -300 >> 8 would give -2. A positive 300
                // simply shifts to 1.
                c.V1 = b.ReadU32((uint)((int)c.S1 + (int)240));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((int)c.S1 + (int)240), c.V1);
                if ((int)(uint)c.V1 < 0)
                {
                    tmp = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, tmp);
                }
                // The vector element is biased in the else arm after the row element has been
                // shifted, so each operand gets the 255 only when it is itself negative.
                c.V0 = b.ReadU32(c.A1);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
                if ((int)(uint)c.V0 >= 0)
                {
                    tmp = c.V1;
                    c.A0 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 8, c.A0, tmp);
                }
                else
                {
                    uint tmp_7 = c.V1;
                    c.A0 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 3, 8, c.A0, tmp_7);
                    uint tmp_8 = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_8);
                }
                // Both operands are now scaled. For example, a row word of 512 and a vector word
                // of 768 become 2 and 3.
                uint tmp_9 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, tmp_9);
                // Signed 64-bit product split into HI and LO. Only LO, the low 32 bits, is moved
                // out below, so a product that does not fit in 32 bits wraps. In the example, 2
                // times 3 leaves LO = 6.
                uint tmp_10 = c.A0;
                uint tmp_11 = c.V0;
                ulong tmp_25 = (ulong)((long)(int)tmp_10 * (long)(int)tmp_11);
                c.LO = (uint)tmp_25;
                c.HI = (uint)(tmp_25 >> 32);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 2, c.HI, c.LO, tmp_10, tmp_11, true);
                // Second term: the row word at 244 times the vector word at A1+4, scaled the same
                // way.
                c.V1 = b.ReadU32((uint)((int)c.S1 + (int)244));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((int)c.S1 + (int)244), c.V1);
                // The first product is taken from LO before the next multiply overwrites it.
                c.A0 = c.LO;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
                if ((int)(uint)c.V1 < 0)
                {
                    tmp = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, tmp);
                }
                c.V0 = b.ReadU32((uint)((int)c.A1 + (int)4));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)4), c.V0);
                if ((int)(uint)c.V0 >= 0)
                {
                    tmp = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, tmp);
                }
                else
                {
                    uint tmp_12 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, tmp_12);
                    uint tmp_13 = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_13);
                }
                uint tmp_14 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, tmp_14);
                uint tmp_15 = c.V1;
                uint tmp_16 = c.V0;
                ulong tmp_26 = (ulong)((long)(int)tmp_15 * (long)(int)tmp_16);
                c.LO = (uint)tmp_26;
                c.HI = (uint)(tmp_26 >> 32);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_15, tmp_16, true);
                // Third term starts with the row word at 248, which gets the same negative bias
                // inside the arm that also adds the second product.
                c.V1 = b.ReadU32((uint)((int)c.S1 + (int)248));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)((int)c.S1 + (int)248), c.V1);
                c.T0 = c.LO;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                // Both arms add the second product to the first. Only the negative arm also
                // applies the 255 bias to the row word at 248.
                if ((int)(uint)c.V1 >= 0)
                {
                    uint tmp_17 = c.A0;
                    uint tmp_18 = c.T0;
                    c.A0 = tmp_17 + tmp_18;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 8, c.A0, tmp_17, tmp_18);
                }
                else
                {
                    uint tmp_19 = c.A0;
                    uint tmp_20 = c.T0;
                    c.A0 = tmp_19 + tmp_20;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 8, c.A0, tmp_19, tmp_20);
                    tmp = c.V1;
                    c.V1 = c.V1 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)255, c.V1, tmp);
                }
                // The third vector word is read from A1+8. A1 still holds the caller's pointer
                // because no call has been made since entry.
                c.V0 = b.ReadU32((uint)((int)c.A1 + (int)8));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)((int)c.A1 + (int)8), c.V0);
                if ((int)(uint)c.V0 >= 0)
                {
                    tmp = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, tmp);
                }
                else
                {
                    uint tmp_21 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, tmp_21);
                    uint tmp_22 = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)255, c.V0, tmp_22);
                }
                uint tmp_23 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, tmp_23);
                // Third product, again low 32 bits only.
                uint tmp_24 = c.V1;
                uint tmp_27 = c.V0;
                ulong tmp_28 = (ulong)((long)(int)tmp_24 * (long)(int)tmp_27);
                c.LO = (uint)tmp_28;
                c.HI = (uint)(tmp_28 >> 32);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, tmp_24, tmp_27, true);
                c.T0 = c.LO;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, c.T0, c.LO);
                // A0 is now the sum of the three scaled products, wrapping in 32 bits.
                uint tmp_29 = c.A0;
                uint tmp_30 = c.T0;
                c.A0 = tmp_29 + tmp_30;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 8, c.A0, tmp_29, tmp_30);
                // Takes the absolute value. 0 minus x wraps in uint, so a sum of int.MinValue maps
                // to itself.
                if ((int)c.A0 < 0)
                {
                    tmp = c.A0;
                    c.A0 = 0u - tmp;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 0, 4, c.A0, 0u, tmp);
                }
                // RA is loaded with a fixed return address before each call, as a jump-and-link
                // from this spot would leave it. The caller's RA comes back from the stack in the
                // epilogue.
                c.RA = 2148151172u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // __floatsidf converts the signed int in A0 to a double, returned as the two words
                // in V0 and V1. They are passed on below as the first operand.
                __floatsidf(c, m);
                // A2 and A3 form the second double operand: a constant whose low word is zero.
                // This overwrites A2, which is not read again.
                c.A2 = 0u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.A3 = 1071644672u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
                // Moves the converted value into A0 and A1 as the first operand of the comparison.
                c.A0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                c.A1 = c.V1;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 3, c.A1);
                c.RA = 2148151192u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // __gtdf2 returns a value above zero only when the first double is greater than
                // the second. So the build from the row at 264 runs when the absolute dot product
                // exceeds the constant. Equal or smaller values fall through to the build from
                // 240.
                __gtdf2(c, m);
                if ((int)c.V0 > 0)
                {
                    // Build from the row at 264. Let u be the words at 464, 468, 472 and w the
                    // words at 264, 268, 272. Each result word is a difference of two fixedmult
                    // results in cross-product order; this first one is 452 = fixedmult(u1, w2) -
                    // fixedmult(u2, w1).
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)468));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)468), c.A0);
                    // fixedmult takes its operands in A0 and A1 and leaves its result in V0. S0
                    // holds the first result across the second call, and S1 holds the base across
                    // every call, so both must survive fixedmult unchanged.
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)272));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)272), c.A1);
                    c.RA = 2148151216u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)472));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)472), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)268));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)268), c.A1);
                    // Keeps fixedmult(u1, w2) in S0. A0 and A1 were already loaded for the second
                    // product, so the call that follows computes fixedmult(u2, w1).
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151232u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)472));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)472), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)264));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)264), c.A1);
                    // A0 and A1 for the next product, fixedmult(u2, w0), were loaded before this
                    // subtraction, so the store and the next call share no registers.
                    uint tmp_31 = c.S0;
                    uint tmp_32 = c.V0;
                    c.S0 = tmp_31 - tmp_32;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_31, tmp_32);
                    // First word of the new top row.
                    b.WriteU32((uint)((int)c.S1 + (int)452), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)452), c.S0);
                    c.RA = 2148151252u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // Second word: 456 = fixedmult(u2, w0) - fixedmult(u0, w2).
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)464));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)464), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)272));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)272), c.A1);
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151268u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)464));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)464), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)268));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)268), c.A1);
                    uint tmp_33 = c.S0;
                    uint tmp_34 = c.V0;
                    c.S0 = tmp_33 - tmp_34;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_33, tmp_34);
                    // Stores the second word. The next call computes fixedmult(u0, w1).
                    b.WriteU32((uint)((int)c.S1 + (int)456), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)456), c.S0);
                    c.RA = 2148151288u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)468));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)468), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)264));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)264), c.A1);
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151304u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // Third word: 460 = fixedmult(u0, w1) - fixedmult(u1, w0). A0 is set to
                    // base+452 before the store so the normalize call receives the row just built.
                    tmp = c.S1;
                    c.A0 = (uint)((int)c.S1 + (int)452);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)452, c.A0, tmp);
                    uint tmp_35 = c.S0;
                    uint tmp_36 = c.V0;
                    c.S0 = tmp_35 - tmp_36;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_35, tmp_36);
                    b.WriteU32((uint)((int)c.S1 + (int)460), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)460), c.S0);
                    c.RA = 2148151320u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // Math_NormalizeShortVector receives base+452. The products below read 452 to
                    // 460 again, so whatever it leaves there feeds the bottom row.
                    Math_NormalizeShortVector__FP8coorddef(c, m);
                    // Bottom row from r, the words at 452, 456, 460, and u: 476 = fixedmult(r1,
                    // u2) - fixedmult(r2, u1).
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)456));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)456), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)472));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)472), c.A1);
                    c.RA = 2148151336u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)460));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)460), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)468));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)468), c.A1);
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151352u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)460));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)460), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)464));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)464), c.A1);
                    // Finishes the first bottom word. The next call computes fixedmult(r2, u0).
                    uint tmp_37 = c.S0;
                    uint tmp_38 = c.V0;
                    c.S0 = tmp_37 - tmp_38;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_37, tmp_38);
                    // Stores the first bottom word.
                    b.WriteU32((uint)((int)c.S1 + (int)476), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)476), c.S0);
                    c.RA = 2148151372u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)452));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)452), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)472));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)472), c.A1);
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151388u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)452));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)452), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)468));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)468), c.A1);
                    // Second bottom word: 480 = fixedmult(r2, u0) - fixedmult(r0, u2).
                    uint tmp_39 = c.S0;
                    uint tmp_40 = c.V0;
                    c.S0 = tmp_39 - tmp_40;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_39, tmp_40);
                    // Stores it. The following pair gives 484 = fixedmult(r0, u1) - fixedmult(r1,
                    // u0).
                    b.WriteU32((uint)((int)c.S1 + (int)480), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)480), c.S0);
                    c.RA = 2148151408u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32((uint)((int)c.S1 + (int)456));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)456), c.A0);
                    c.A1 = b.ReadU32((uint)((int)c.S1 + (int)464));
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)464), c.A1);
                    c.S0 = c.V0;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 2148151424u;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // A0 is left as base+476 on purpose. The final normalize call after this
                    // branch reads it.
                    tmp = c.S1;
                    c.A0 = (uint)((int)c.S1 + (int)476);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)476, c.A0, tmp);
                    uint tmp_41 = c.S0;
                    uint tmp_42 = c.V0;
                    c.S0 = tmp_41 - tmp_42;
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_41, tmp_42);
                    b.WriteU32((uint)((int)c.S1 + (int)484), c.S0);
                    if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)484), c.S0);
                    // Marks that both outer rows were built from w, so the build from 240 below is
                    // skipped.
                    rotated = true;
                }
            }
            // Build from v, the words at 240, 244, 248. First the bottom row 476 to 484 is formed
            // from v and u in cross-product order, then normalized, then the top row is formed
            // from u and that bottom row.
            if (!rotated)
            {
                // 476 = fixedmult(v1, u2) - fixedmult(v2, u1). The next call computes
                // fixedmult(v2, u1).
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)244));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)244), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)472));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)472), c.A1);
                c.RA = 2148151456u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)248));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)248), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)468));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)468), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151472u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)248));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)248), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)464));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)464), c.A1);
                // Difference of the two products; the next call already has fixedmult(v2, u0) set
                // up.
                tmp = c.S0;
                uint tmp_43 = c.V0;
                c.S0 = tmp - tmp_43;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp, tmp_43);
                // First bottom word stored.
                b.WriteU32((uint)((int)c.S1 + (int)476), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)476), c.S0);
                c.RA = 2148151492u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // Second bottom word: 480 = fixedmult(v2, u0) - fixedmult(v0, u2).
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)240));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)240), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)472));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)472), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151508u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)240));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)240), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)468));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)468), c.A1);
                uint tmp_44 = c.S0;
                uint tmp_45 = c.V0;
                c.S0 = tmp_44 - tmp_45;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_44, tmp_45);
                // Stores it. The next pair forms 484 = fixedmult(v0, u1) - fixedmult(v1, u0).
                b.WriteU32((uint)((int)c.S1 + (int)480), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)480), c.S0);
                c.RA = 2148151528u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)244));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)244), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)464));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)464), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151544u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // A0 is set to base+476 before the store so the normalize call receives the bottom
                // row.
                tmp = c.S1;
                c.A0 = (uint)((int)c.S1 + (int)476);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)476, c.A0, tmp);
                uint tmp_46 = c.S0;
                uint tmp_47 = c.V0;
                c.S0 = tmp_46 - tmp_47;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_46, tmp_47);
                b.WriteU32((uint)((int)c.S1 + (int)484), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)484), c.S0);
                c.RA = 2148151560u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // The bottom row at 476 goes to Math_NormalizeShortVector before the top row uses
                // it as r.
                Math_NormalizeShortVector__FP8coorddef(c, m);
                // Top row from u and r, the words at 476, 480, 484: 452 = fixedmult(u1, r2) -
                // fixedmult(u2, r1).
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)468));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)468), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)484));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)484), c.A1);
                c.RA = 2148151576u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)472));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)472), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)480));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)480), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151592u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)472));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)472), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)476));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)476), c.A1);
                // Difference for the first top word. The next call computes fixedmult(u2, r0).
                uint tmp_48 = c.S0;
                uint tmp_49 = c.V0;
                c.S0 = tmp_48 - tmp_49;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_48, tmp_49);
                // First top word stored.
                b.WriteU32((uint)((int)c.S1 + (int)452), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)452), c.S0);
                c.RA = 2148151612u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Second top word: 456 = fixedmult(u2, r0) - fixedmult(u0, r2).
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)464));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)464), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)484));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)484), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151628u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)464));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)464), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)480));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)480), c.A1);
                tmp = c.S0;
                uint tmp_50 = c.V0;
                c.S0 = tmp - tmp_50;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp, tmp_50);
                // Stores it. The last pair forms 460 = fixedmult(u0, r1) - fixedmult(u1, r0).
                b.WriteU32((uint)((int)c.S1 + (int)456), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)456), c.S0);
                c.RA = 2148151648u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.A0 = b.ReadU32((uint)((int)c.S1 + (int)468));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (uint)((int)c.S1 + (int)468), c.A0);
                c.A1 = b.ReadU32((uint)((int)c.S1 + (int)476));
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (uint)((int)c.S1 + (int)476), c.A1);
                c.S0 = c.V0;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148151664u;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // A0 is left as base+452 for the final normalize call below.
                tmp = c.S1;
                c.A0 = (uint)((int)c.S1 + (int)452);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)452, c.A0, tmp);
                uint tmp_51 = c.S0;
                uint tmp_52 = c.V0;
                c.S0 = tmp_51 - tmp_52;
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 16, 2, c.S0, tmp_51, tmp_52);
                b.WriteU32((uint)((int)c.S1 + (int)460), c.S0);
                if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)((int)c.S1 + (int)460), c.S0);
            }
            // A0 arrives as base+476 from the build from 264, or as base+452 from the build from
            // 240. This call therefore normalizes whichever outer row was built last. Nothing
            // between those branches and this call may change A0.
            c.RA = 2148151684u;
            if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Math_NormalizeShortVector__FP8coorddef(c, m);
        }
        // Epilogue: reloads RA, S1 and S0 from the slots written at entry, then releases the
        // 32-byte frame. This runs on every path, including after the direct copy.
        c.RA = b.ReadU32((uint)((int)c.SP + (int)24));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)((int)c.SP + (int)24), c.RA);
        c.S1 = b.ReadU32((uint)((int)c.SP + (int)20));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)((int)c.SP + (int)20), c.S1);
        c.S0 = b.ReadU32((uint)((int)c.SP + (int)16));
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)((int)c.SP + (int)16), c.S0);
        // SP returns to its entry value. Any change to the frame size must match the 32 subtracted
        // at entry.
        uint tmp_53 = c.SP;
        c.SP = c.SP + 32u;
        if (global::RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp_53);
    }
}
