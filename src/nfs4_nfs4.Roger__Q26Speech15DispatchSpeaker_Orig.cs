/*
 * Runs a speaker object's reply step on MIPS register state held in CpuContext and memory held in
 * PSMemory, then always ends in speech playback. The first method takes the speaker pointer in A0,
 * keeps it in S1 for the whole body and clears a word reached through a global pointer. It then
 * picks one of five paths from the linked object at speaker offset 72, its words at offsets 20, 40
 * and 44, and the results of table-dispatched calls. Those paths fill speaker fields at offsets
 * 28, 32, 48 and 60 for the helper they call, and every path reaches SPCH_PlaySpeech before the
 * saved registers and stack are restored. The second method runs the handler in hook slot 825 when
 * one is installed and otherwise runs StatusReply__Q26Speech15DispatchSpeaker_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// The speaker pointer goes into callee-saved S1 so it survives the many calls below; S0 and RA
    /// are overwritten here, so they are saved in the frame first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Roger__Q26Speech15DispatchSpeaker_Orig(CpuContext c, IMemory m)
    {
        // The cast expects a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint prev;
        // skipSet becomes true only when the first dispatched call returns nonzero and word 20 of
        // the linked object is zero, and that is the only way S0 stays 0 below.
        bool skipSet = false;
        // V0 gets a pointer stored at GP+2108; it is used once, to clear the word at offset 908 of
        // that block.
        c.V0 = b.ReadU32(c.GP + 2108);
        // Each PgxpCpu call mirrors the step before it and runs only while Pgxp.CpuTracking is on;
        // its numbers are MIPS register indices, e.g. 2 = V0, 3 = V1, 4 = A0, 16 = S0, 17 = S1, 29
        // = SP, 31 = RA.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108, c.V0);
        prev = c.SP;
        // Reserves a 40-byte frame: S0, S1 and RA go to offsets 24, 28 and 32, and offset 16 is
        // the fifth-argument slot used by func_80093E84 and func_80093DA4.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);
        b.WriteU32(c.SP + 28, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        b.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        b.WriteU32(c.SP + 24, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
        // The clear happens before any branch, so every path starts with that word at zero.
        b.WriteU32(c.V0 + 908, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 908, 0);
        // A zero linked-object pointer skips the test call, leaves skipSet false and so leads
        // straight to the S0 = 1 path.
        c.V1 = b.ReadU32(c.S1 + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
        if (c.V1 == 0)
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else
        {
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // Table dispatch: the linked object's table pointer is at its offset 76, and each
            // entry pairs a 16-bit adjustment (here at 216) added to the object pointer to form A0
            // with a target address (here at 220) called through Dispatcher; entries 136/140,
            // 192/196 and 240/244 follow the same pattern.
            c.V0 = b.ReadU32(c.V1 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
            // The (short) cast sign-extends the adjustment, so a negative value moves A0 below the
            // object.
            c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 216));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
            c.V0 = b.ReadU32(c.V0 + 220);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
            prev = c.A0;
            c.A0 = c.V1 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
            // RA is set to the return address the callee expects before dispatching, and the
            // result comes back in V0.
            c.RA = 0x80096A60;
            Dispatcher.Call(c, m, c.V0);
            // Example: a nonzero result with word 20 equal to zero sets skipSet and leaves S0 at
            // 0; a zero result or a nonzero word 20 gives S0 = 1.
            if (c.V0 != 0)
            {
                c.V0 = b.ReadU32(c.S1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 72, c.V0);
                c.V0 = b.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);
                skipSet = c.V0 == 0;
            }
        }
        if (!skipSet)
        {
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        // S0 = 1: only func_80094D48 runs, with A0 pointing at speaker offset 28, before the
        // shared tail.
        if (c.S0 != 0)
        {
            c.A0 = c.S1 + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)28, c.A0, c.S1);
            c.RA = 0x80096A94;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80094D48(c, m);
        } else
        {
            // V1 is not kept across the dispatched call, so the linked object is loaded again from
            // offset 72.
            c.V1 = b.ReadU32(c.S1 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
            c.V0 = b.ReadU32(c.V1 + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
            // A nonzero word 44 of the linked object selects the path ending in
            // SPCHNFS_D_C_PERP_APPREHENSION_REPLY; otherwise word 40 chooses between the remaining
            // paths.
            if (c.V0 != 0)
            {
                // This dispatch uses the speaker's own table at its offset 76, entry 240/244, with
                // A0 = speaker plus the adjustment.
                c.V0 = b.ReadU32(c.S1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 240));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                c.V0 = b.ReadU32(c.V0 + 244);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                prev = c.A0;
                c.A0 = c.S1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, c.S1, prev);
                c.RA = 0x80096AD0;
                Dispatcher.Call(c, m, c.V0);
                c.V1 = b.ReadU32(c.S1 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                c.A1 = b.ReadU32(c.V1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76, c.A1);
                c.A0 = unchecked((uint)(short)b.ReadU16(c.A1 + 136));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136, c.A0);
                prev = c.A0;
                c.A0 = c.V1 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
                c.V1 = b.ReadU32(c.A1 + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140, c.V1);
                // The first result is kept in S0 because the next call replaces V0.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 0x80096AFC;
                Dispatcher.Call(c, m, c.V1);
                c.A1 = c.S1 + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)28, c.A1, c.S1);
                prev = c.V0;
                // The second result is scaled by 4 and added to the first, and the word at offset
                // 8 of that sum is read, e.g. base B with index 3 reads B+20.
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                prev = c.S0;
                c.S0 = c.S0 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, prev, c.V0);
                c.A0 = b.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8, c.A0);
                c.A2 = c.S1 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, (short)32, c.A2, c.S1);
                // The chosen word is stored at speaker offset 60 and also passed on in A0.
                b.WriteU32(c.S1 + 60, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 60, c.A0);
                c.RA = 0x80096B18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Arguments here: A0 the chosen word, A1 speaker+28, A2 speaker+32.
                SPCHNFS_D_C_PERP_APPREHENSION_REPLY(c, m);
            } else
            {
                // V1 still holds the linked object loaded above, since no call has run on this
                // path.
                c.V0 = b.ReadU32(c.V1 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 40, c.V0);
                // A zero word 40 resets through func_80094D48, plays speech, rebinds the car and
                // then calls func_800943E4.
                if (c.V0 == 0)
                {
                    c.A0 = c.S1 + 28;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)28, c.A0, c.S1);
                    c.RA = 0x80096B38;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80094D48(c, m);
                    c.RA = 0x80096B40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // SPCH_PlaySpeech is called here and again in the shared tail, so this path
                    // calls it twice.
                    SPCH_PlaySpeech(c, m);
                    c.V1 = b.ReadU32(c.S1 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                    c.V0 = b.ReadU32(c.V1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 216));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 220);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                    prev = c.A0;
                    c.A0 = c.V1 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
                    c.RA = 0x80096B64;
                    // The value returned through entry 216/220 is passed to SetCar in A1, with the
                    // speaker in A0.
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 0x80096B70;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                    c.A1 = b.ReadU32(c.S1 + 48);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 48, c.A1);
                    c.A0 = c.S1 + 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)8, c.A0, c.S1);
                    c.RA = 0x80096B7C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800943E4 receives speaker+8 in A0 and the word at speaker offset 48 in
                    // A1.
                    func_800943E4(c, m);
                } else
                {
                    // A nonzero word 40 runs the same SetCar step, then the table pick into offset
                    // 60, then a threshold test on the result of entry 192/196.
                    c.V0 = b.ReadU32(c.V1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 216));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 220);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                    prev = c.A0;
                    c.A0 = c.V1 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
                    c.RA = 0x80096BA0;
                    Dispatcher.Call(c, m, c.V0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 0x80096BAC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                    c.V0 = b.ReadU32(c.S1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 240));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 244);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                    prev = c.A0;
                    c.A0 = c.S1 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, c.S1, prev);
                    c.RA = 0x80096BC8;
                    Dispatcher.Call(c, m, c.V0);
                    c.V1 = b.ReadU32(c.S1 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                    c.A1 = b.ReadU32(c.V1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 76, c.A1);
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.A1 + 136));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 136, c.A0);
                    prev = c.A0;
                    c.A0 = c.V1 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
                    c.V1 = b.ReadU32(c.A1 + 140);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 140, c.V1);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.RA = 0x80096BF4;
                    Dispatcher.Call(c, m, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    prev = c.S0;
                    c.S0 = c.S0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, prev, c.V0);
                    c.V0 = b.ReadU32(c.S0 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                    c.V1 = b.ReadU32(c.S1 + 72);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                    b.WriteU32(c.S1 + 60, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 60, c.V0);
                    c.V0 = b.ReadU32(c.V1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 192));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 192, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 196);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 196, c.V0);
                    prev = c.A0;
                    c.A0 = c.V1 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, c.V1, prev);
                    c.RA = 0x80096C24;
                    Dispatcher.Call(c, m, c.V0);
                    // 0x270000 | 0xFFFF gives 2621439 (0x27FFFF); the signed compare sets V1 when
                    // the result is above it, so 2621440 goes to func_80093E84 and 2621439 goes to
                    // func_80093DA4.
                    c.V1 = 2555904;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 | 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, prev);
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, prev, c.V0);
                    if (c.V1 != 0)
                    {
                        // Both helpers get the same five arguments: speaker+8, the word at
                        // speaker+48, the word at speaker+60 stored just above, speaker+28, and
                        // speaker+32 passed on the stack at SP+16.
                        c.A0 = c.S1 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)8, c.A0, c.S1);
                        c.A3 = c.S1 + 28;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)28, c.A3, c.S1);
                        c.A1 = b.ReadU32(c.S1 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 48, c.A1);
                        c.A2 = b.ReadU32(c.S1 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 60, c.A2);
                        c.V0 = c.S1 + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)32, c.V0, c.S1);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.RA = 0x80096C70;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80093E84(c, m);
                    } else
                    {
                        // Argument setup matches the other branch; only the helper called differs.
                        c.A0 = c.S1 + 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)8, c.A0, c.S1);
                        c.A3 = c.S1 + 28;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)28, c.A3, c.S1);
                        c.A1 = b.ReadU32(c.S1 + 48);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 48, c.A1);
                        c.A2 = b.ReadU32(c.S1 + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 60, c.A2);
                        c.V0 = c.S1 + 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)32, c.V0, c.S1);
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.RA = 0x80096C50;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_80093DA4(c, m);
                    }
                }
            }
        }

        c.RA = 0x80096C78;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Shared tail: every path, including the one with no linked object, reaches
        // SPCH_PlaySpeech before the registers are restored.
        SPCH_PlaySpeech(c, m);
        // RA, S1 and S0 are reloaded from the frame slots written at entry, and SP is raised by
        // 40, so the caller gets its callee-saved registers back unchanged.
        c.RA = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S1 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        prev = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
    }

    /// <summary>
    /// Entry point for hook slot 825 of __HookSlots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(825)]
    public static void StatusReply__Q26Speech15DispatchSpeaker(CpuContext c, IMemory m)
    {
        // A non-null handler replaces the default body completely; the default StatusReply body
        // runs only when the slot is empty.
        var hook = __HookSlots[825];
        if (hook != null)
        {
            hook.Invoke(c, m);
        } else
        {
            // Call the original routine body directly
            StatusReply__Q26Speech15DispatchSpeaker_Orig(c, m);
        }
    }

}
