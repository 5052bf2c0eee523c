/*
 * Builds a set of lighting tables in emulated memory in four passes. First, it copies the first
 * three bytes of each of 256 four-byte entries into a packed three-byte-per-entry buffer. The
 * table's address is read from a fixed word, and the buffer's address is stored at GP+5432. Next,
 * for each index below the count saved at GP+5380, it calls the weather, player headlight and cop
 * light color routines. Then it copies the saved bytes back into the same entries. Last, it fills
 * a 16-entry table with three source bytes scaled by k/15. The save has to come before the calls
 * and the restore after them, and both copies read the two pointer words again on every step.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Night_GenerateAllLightTables__Fv_Orig(CpuContext c, IMemory m){
    // Every read and write below goes through this cast, so the memory object passed in must
    // actually be a PSMemory, or the cast throws before anything is written.
    var b = (PSMemory)m;
    // t and u hold each operation's inputs as they were before the target register changes, so the
    // guarded tracker calls get both the old operands and the new result.
    uint t;
    uint u;
    t = c.SP;
    // Reserves 40 bytes of stack: RA goes at SP+36 and S4 down to S0 at SP+32 through SP+16.
    c.SP = c.SP-40;
    // Each call guarded by CpuTracking repeats the operation just performed for the PGXP tracker.
    // The program's own values come from the unguarded line before it.
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,unchecked((short)(-40)),c.SP,t);
    // A2 is the entry index for the first copy loop, and A1 is the running byte offset into the
    // packed buffer. Both start at zero.
    c.A2 = 0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6,0,c.A2);
    c.A1 = c.A2;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,6,c.A1);
    c.V1 = 2148794368;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
    // This word becomes the number of outer passes in the color-setup loop, once it is stored at
    // GP+5380 below.
    c.V1 = b.ReadU32(c.V1-6188);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-6188,c.V1);
    c.V0 = 528482304;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0);
    // The callee-saved registers are stored before any of them is reused. The epilogue reloads
    // them from the same offsets.
    b.WriteU32(c.SP+36,c.RA);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31,c.SP+36,c.RA);
    b.WriteU32(c.SP+32,c.S4);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20,c.SP+32,c.S4);
    b.WriteU32(c.SP+28,c.S3);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19,c.SP+28,c.S3);
    b.WriteU32(c.SP+24,c.S2);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18,c.SP+24,c.S2);
    b.WriteU32(c.SP+20,c.S1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17,c.SP+20,c.S1);
    b.WriteU32(c.SP+16,c.S0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16,c.SP+16,c.S0);
    // GP+5428 and GP+5432 both get the same base address. The copy loops use only GP+5432,
    // reloading it every time they touch the buffer.
    b.WriteU32(c.GP+5428,c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.GP+5428,c.V0);
    b.WriteU32(c.GP+5432,c.V0);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.GP+5432,c.V0);
    // The count is parked in a global word, and the outer loop reads it back on every pass instead
    // of keeping it in a register.
    b.WriteU32(c.GP+5380,c.V1);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3,c.GP+5380,c.V1);
    while(true){
        // Polling once per iteration lets pending interrupts be serviced during each long loop.
        RecompOne.Runtime.Interrupts.Poll(c,m);
        t = c.A2;
        // A0 is the source offset: the index times 4, because table entries are four bytes apart.
        // A2 is incremented here already, so the end test below checks the next index.
        c.A0 = c.A2<<2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4,6,2,c.A0,t);
        t = c.A2;
        c.A2 = c.A2+1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6,6,unchecked((short)1),c.A2,t);
        c.V1 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
        // The table pointer is fetched fresh for each byte copied, as is the buffer pointer at
        // GP+5432.
        c.V1 = b.ReadU32(c.V1-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-9460,c.V1);
        c.V0 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5432,c.V0);
        t = c.A0;
        u = c.V1;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,4,3,c.V1,t,u);
        c.V1 = b.ReadU8(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        t = c.A1;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,5,2,c.V0,t,u);
        // Byte 0 of entry A2 goes to buffer offset A1. With a stride of 3, entry 5 lands at buffer
        // offsets 15 to 17.
        b.WriteU8(c.V0,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0,c.V1);
        c.V1 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-9460,c.V1);
        c.V0 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5432,c.V0);
        t = c.A0;
        u = c.V1;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,4,3,c.V1,t,u);
        c.V1 = b.ReadU8(c.V1+1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        t = c.A1;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,5,2,c.V0,t,u);
        b.WriteU8(c.V0+1,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0+1,c.V1);
        c.V0 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5432,c.V0);
        c.V1 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-9460,c.V1);
        t = c.A1;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,5,2,c.V0,t,u);
        t = c.A0;
        u = c.V1;
        c.A0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4,4,3,c.A0,t,u);
        // This reuses A0 as an absolute address for the third byte, which is safe because A0 is
        // recomputed at the top of the next iteration. Byte 3 of each entry is never copied.
        c.V1 = b.ReadU8(c.A0+2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        b.WriteU8(c.V0+2,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0+2,c.V1);
        t = c.A2;
        // A2 has already been incremented, so after copying entry 255 it equals 256 and the loop
        // stops, having done exactly 256 entries.
        c.V0 = ((int)t<256)?1u:0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,6,(short)256,c.V0,t);
        if (c.V0==0) break;
        // Advancing A1 only when the loop continues, plus the same step after the exit, leaves A1
        // at 768. A1 is reset to zero before it is read again.
        t = c.A1;
        c.A1 = c.A1+3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)3),c.A1,t);
    }
    t = c.A1;
    c.A1 = c.A1+3;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)3),c.A1,t);
    // S2 is the outer index, and S3 and S4 hold two fixed base addresses. All three are S
    // registers, so they are expected to keep their values across the calls inside the loop.
    c.S2 = 0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18,0,c.S2);
    c.V0 = 2148597760;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0);
    t = c.V0;
    c.S3 = c.V0+17572;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19,2,unchecked((short)17572),c.S3,t);
    c.V0 = 2148663296;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0);
    t = c.V0;
    c.S4 = c.V0+8348;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20,2,unchecked((short)8348),c.S4,t);
    while(true){
        RecompOne.Runtime.Interrupts.Poll(c,m);
        // The count is re-read and compared as signed on every pass. A count of zero or a negative
        // count means no calls at all. A count of 3 runs S2 = 0, 1 and 2.
        c.V0 = b.ReadU32(c.GP+5380);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5380,c.V0);
        t = c.S2;
        u = c.V0;
        c.V0 = ((int)t<(int)u)?1u:0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2,18,2,c.V0,t,u);
        if (c.V0==0){
            // V0 = 1 is set on the exit path too. Nothing reads V0 before the restore loop
            // overwrites it.
            c.V0 = 1;
            if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) break;
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0);
            break;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2,c.V0);
        // The weather routine runs only when the word at S3+72 is exactly 1. Any other value skips
        // it, but S0 is still reset for the inner loop.
        c.V1 = b.ReadU32(c.S3+72);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.S3+72,c.V1);
        if (c.V1!=c.V0){
            c.S0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,0,c.S0);
        } else {
            c.S0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,0,c.S0);
            c.A0 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,18,c.A0);
            // RA is loaded with the return address that the original call instruction would have
            // produced. This happens before every call.
            c.RA = 2148386852;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31,c.RA);
            // The weather routine gets the outer index S2 in A0.
            Night_SetWeatherColors__Fi(c,m);
            c.S0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16,0,c.S0);
        }
        // The inner loop runs 16 times per outer index, with S0 going from 0 to 15.
        while(true){
            RecompOne.Runtime.Interrupts.Poll(c,m);
            t = c.S0;
            c.V0 = ((int)t<16)?1u:0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,(short)16,c.V0,t);
            if (c.V0==0){
                // A0 is cleared on the exit path as well as when continuing. Nothing reads A0
                // again until the next call sets it.
                c.A0 = 0;
                if (!RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) break;
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,0,c.A0);
                break;
            }
            c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,0,c.A0);
            t = c.S0;
            u = c.S4;
            c.V0 = t+u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,16,20,c.V0,t,u);
            // S1 is the byte at S4+S0. S4 never advances, so every outer index uses the same 16
            // bytes.
            c.S1 = b.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(17);
            c.A1 = c.S2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,18,c.A1);
            c.A2 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6,17,c.A2);
            c.RA = 2148386888;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31,c.RA);
            // The headlight routine is called with A0 = 0, A1 = the outer index and A2 = the table
            // byte. S1 is kept because the cop light call may need it again.
            Night_SetPlayerHeadLightColor__Fiii(c,m);
            // The word at S3+20 is read again on every inner iteration. When it is zero, the
            // comparison below is computed but nothing uses it, and no cop light call is made.
            c.V0 = b.ReadU32(c.S3+20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.S3+20,c.V0);
            if (c.V0==0){
                t = c.S0;
                c.V0 = ((int)t<8)?1u:0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,(short)8,c.V0,t);
            } else {
                t = c.S0;
                c.V0 = ((int)t<8)?1u:0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,(short)8,c.V0,t);
                // When the word is nonzero, only S0 from 0 to 7 calls the cop light routine. For
                // S0 of 8 to 15, only A0 is set and no call is made.
                if (c.V0==0){
                    c.A0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,18,c.A0);
                } else {
                    c.A0 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,18,c.A0);
                    c.A1 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,17,c.A1);
                    c.RA = 2148386920;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31,c.RA);
                    // The cop light routine gets the outer index in A0 and the same table byte in
                    // A1. For example, outer index 2 with byte 40 at S0 = 3 gives the arguments
                    // (2, 40).
                    Night_SetCopLightColors__Fii(c,m);
                }
            }
            t = c.S0;
            // S0 advances after the calls, so the test at the top of the inner loop sees the next
            // value.
            c.S0 = c.S0+1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,unchecked((short)1),c.S0,t);
        }
        t = c.S2;
        // S2 advances once all 16 inner iterations for the current index are done.
        c.S2 = c.S2+1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18,18,unchecked((short)1),c.S2,t);
    }
    // The third loop mirrors the first, with the direction reversed: buffer offset A1 is read and
    // entry A2 of the table is written.
    c.A2 = 0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6,0,c.A2);
    c.A1 = c.A2;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,6,c.A1);
    while(true){
        RecompOne.Runtime.Interrupts.Poll(c,m);
        t = c.A2;
        c.A0 = c.A2<<2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4,6,2,c.A0,t);
        t = c.A2;
        c.A2 = c.A2+1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6,6,unchecked((short)1),c.A2,t);
        c.V1 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.GP+5432,c.V1);
        c.V0 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0);
        c.V0 = b.ReadU32(c.V0-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.V0-9460,c.V0);
        t = c.A1;
        u = c.V1;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,5,3,c.V1,t,u);
        // The source here is the packed buffer at GP+5432 plus A1. The destination is the table
        // entry at the pointer word plus the index times 4.
        c.V1 = b.ReadU8(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        t = c.A0;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,4,2,c.V0,t,u);
        b.WriteU8(c.V0,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0,c.V1);
        c.V0 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5432,c.V0);
        c.V1 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-9460,c.V1);
        t = c.A1;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,5,2,c.V0,t,u);
        c.V0 = b.ReadU8(c.V0+1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        t = c.A0;
        u = c.V1;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,4,3,c.V1,t,u);
        // Byte 1 goes back to entry offset 1. The byte layout matches the save loop exactly, so
        // each entry's first three bytes return to where they came from.
        b.WriteU8(c.V1+1,(byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1+1,c.V0);
        c.V0 = b.ReadU32(c.GP+5432);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2,c.GP+5432,c.V0);
        c.V1 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1);
        c.V1 = b.ReadU32(c.V1-9460);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.V1-9460,c.V1);
        t = c.A1;
        u = c.V0;
        c.V0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,5,2,c.V0,t,u);
        c.V0 = b.ReadU8(c.V0+2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        t = c.A0;
        u = c.V1;
        c.A0 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4,4,3,c.A0,t,u);
        // A0 becomes an absolute address only for this last store. It is recomputed from A2 at the
        // top of the next iteration.
        b.WriteU8(c.A0+2,(byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0+2,c.V0);
        t = c.A2;
        // The exit test is the same as in the save loop: 256 entries, indices 0 to 255.
        c.V0 = ((int)t<256)?1u:0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,6,(short)256,c.V0,t);
        if (c.V0==0) break;
        t = c.A1;
        c.A1 = c.A1+3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)3),c.A1,t);
    }
    t = c.A1;
    // This trailing step leaves A1 at 768, and the next setup overwrites it.
    c.A1 = c.A1+3;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)3),c.A1,t);
    // The final pass uses these registers: A0 is the step k from 0 to 15, A3 is the source base,
    // A2 is the multiplier, and A1 is the destination pointer.
    c.A0 = 0;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4,0,c.A0);
    c.A3 = 2148794368;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7,c.A3);
    t = c.A3;
    c.A3 = c.A3-4768;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7,7,unchecked((short)(-4768)),c.A3,t);
    // A2 ends up as the constant used below to divide a signed product by 15 with a high multiply,
    // a shift and a sign fix, instead of a divide instruction.
    c.A2 = 2290614272;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6,c.A2);
    t = c.A2;
    c.A2 = c.A2|34953;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6,6,(ushort)34953,c.A2,t);
    c.V0 = 2148663296;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0);
    t = c.V0;
    c.A1 = c.V0+8364;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,2,unchecked((short)8364),c.A1,t);
    while(true){
        RecompOne.Runtime.Interrupts.Poll(c,m);
        // The first channel comes from the byte at GP+5412. The other two come from A3+1 and A3+2,
        // and the byte at A3 itself is never read.
        c.V0 = b.ReadU8(c.GP+5412);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        t = c.V0;
        uint s = c.A0;
        // The channel byte times k is at most 255 × 15 = 3825, so the product's low word holds it
        // exactly.
        long v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,4,c.HI,c.LO,t,s,true);
        c.V0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2,c.V0,c.LO);
        t = c.V0;
        s = c.A2;
        // Taking the high word of the product with A2, adding back the value and shifting right by
        // 3 gives the value divided by 15. For 3825, the high word is -1785, adding 3825 gives
        // 2040, and 2040 >> 3 = 255.
        v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,6,c.HI,c.LO,t,s,true);
        c.V1 = c.HI;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3,c.V1,c.HI);
        t = c.V1;
        u = c.V0;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,2,c.V1,t,u);
        t = c.V1;
        c.V1 = (uint)((int)c.V1>>3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3,3,3,c.V1,t);
        t = c.V0;
        // For negative values this adds the one needed to round toward zero. The product here is
        // never negative, so the shifted word is 0 and the subtraction changes nothing.
        c.V0 = (uint)((int)c.V0>>31);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2,2,31,c.V0,t);
        t = c.V1;
        u = c.V0;
        c.V1 = t-u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3,3,2,c.V1,t,u);
        // The quotient is at most 255, so storing its low byte loses nothing. For a byte of 200 at
        // k = 3, the entry gets 600 / 15 = 40.
        b.WriteU8(c.A1,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1,c.V1);
        c.V0 = b.ReadU8(c.A3+1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        t = c.V0;
        s = c.A0;
        v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,4,c.HI,c.LO,t,s,true);
        c.V0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2,c.V0,c.LO);
        t = c.V0;
        s = c.A2;
        v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,6,c.HI,c.LO,t,s,true);
        c.V1 = c.HI;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3,c.V1,c.HI);
        t = c.V1;
        u = c.V0;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,2,c.V1,t,u);
        t = c.V1;
        c.V1 = (uint)((int)c.V1>>3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3,3,3,c.V1,t);
        t = c.V0;
        c.V0 = (uint)((int)c.V0>>31);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2,2,31,c.V0,t);
        t = c.V1;
        u = c.V0;
        c.V1 = t-u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3,3,2,c.V1,t,u);
        // The second channel follows the same steps. Entry 0 is always zero and entry 15 equals
        // the source byte.
        b.WriteU8(c.A1+1,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1+1,c.V1);
        c.V0 = b.ReadU8(c.A3+2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        t = c.V0;
        s = c.A0;
        v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,4,c.HI,c.LO,t,s,true);
        c.V0 = c.LO;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2,c.V0,c.LO);
        t = c.V0;
        s = c.A2;
        v = (long)(int)t * (int)s;
        c.LO = (uint)v;
        c.HI = (uint)(v>>32);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2,6,c.HI,c.LO,t,s,true);
        t = c.A0;
        // A0 advances here, between the multiply and reading HI. HI already holds the result, so
        // the order has no effect on this channel.
        c.A0 = c.A0+1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4,4,unchecked((short)1),c.A0,t);
        c.V1 = c.HI;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3,c.V1,c.HI);
        t = c.V1;
        u = c.V0;
        c.V1 = t+u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,2,c.V1,t,u);
        t = c.V1;
        c.V1 = (uint)((int)c.V1>>3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3,3,3,c.V1,t);
        t = c.V0;
        c.V0 = (uint)((int)c.V0>>31);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2,2,31,c.V0,t);
        t = c.V1;
        u = c.V0;
        c.V1 = t-u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3,3,2,c.V1,t,u);
        // Only bytes 0 to 2 of each four-byte destination entry are written, and byte 3 keeps
        // whatever it held before.
        b.WriteU8(c.A1+2,(byte)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A1+2,c.V1);
        t = c.A0;
        // A0 has already advanced, so the loop stops after k = 15 and writes 16 entries in all.
        c.V0 = ((int)t<16)?1u:0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,4,(short)16,c.V0,t);
        if (c.V0==0) break;
        t = c.A1;
        c.A1 = c.A1+4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)4),c.A1,t);
    }
    t = c.A1;
    // This trailing advance is not used afterwards.
    c.A1 = c.A1+4;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5,5,unchecked((short)4),c.A1,t);
    // Restores RA and S4 to S0 from the same frame offsets they were saved to, then releases the
    // 40 bytes.
    c.RA = b.ReadU32(c.SP+36);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31,c.SP+36,c.RA);
    c.S4 = b.ReadU32(c.SP+32);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20,c.SP+32,c.S4);
    c.S3 = b.ReadU32(c.SP+28);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19,c.SP+28,c.S3);
    c.S2 = b.ReadU32(c.SP+24);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18,c.SP+24,c.S2);
    c.S1 = b.ReadU32(c.SP+20);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17,c.SP+20,c.S1);
    c.S0 = b.ReadU32(c.SP+16);
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16,c.SP+16,c.S0);
    t = c.SP;
    c.SP = c.SP+40;
    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,unchecked((short)40),c.SP,t);
    return;
}
}
