/*
 * Runs a status-report sequence for the speaker object whose address arrives in A0, working on the
 * emulated registers in CpuContext and the memory behind IMemory. It first calls a function from
 * the object's table and returns at once if that call yields zero. Otherwise fields of the object
 * and the results of further table calls choose one of several sentence-building paths. Each path
 * loads arguments into A0–A3 and the outgoing stack slots, calls the SPCH and func_ routines, and
 * usually ends with SPCH_PlaySpeech. S1 holds the object for the whole method, and S0 holds either
 * a yes/no flag or the pointer S1+80 passed as the first argument. When Pgxp.CpuTracking is on,
 * register and memory operations are mirrored to PgxpCpu, using the register numbers 2–7, 16, 17,
 * 29 and 31.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Entry contract: c.A0 holds the speaker object's address. On exit S0, S1, RA and SP have
        /// their entry values again, because they are reloaded from the frame. NoInlining keeps
        /// this large body from being inlined into its callers by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Status__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m) {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException before the stack pointer is touched.
            var b = (PSMemory)m;
            { var s = c.SP; c.SP -= 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, s); }
            // The prologue reserves 48 bytes and saves S1 at +36, RA at +40 and S0 at +32. Offsets
            // +16, +20 and +24 are the outgoing argument slots used by the five-, six- and
            // seven-argument calls below.
            b.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            // S1 is a callee-saved register under the MIPS o32 convention, so it still holds the
            // object after every call below. That is why each later field access and argument is
            // built from it.
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 40, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            b.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // Table-call pattern used throughout: the word at S1+76 points to a table of pairs.
            // The signed halfword at offset N is added to the object address to form A0, and the
            // word at N+4 is the code address handed to Dispatcher.Call. For example, a halfword
            // of 0xFFF8 sign-extends to 0xFFFFFFF8, and the uint add wraps to S1-8. This call uses
            // the pair at 216/220.
            c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 216); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
            c.V0 = b.ReadU32(c.V0 + 220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
            { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
            // RA is loaded with the return point before the jump, and Dispatcher.Call runs the
            // code at the address in V0. The callee's result comes back in V0, which the next line
            // tests.
            c.RA = 0x800976A8;
            Dispatcher.Call(c, m, c.V0);
            // A zero result skips every speech path and falls straight through to the epilogue.
            if (c.V0 != 0u) {
                // speak is cleared only by the two paths that end with their own table call. Every
                // other path gets one more SPCH_PlaySpeech after the branch tree.
                var speak = true;
                // The word at GP+2108 is a pointer to a global block. The object's word at +96 is
                // copied into that block's +908 before any branch, so the copy happens whenever
                // the first check passes.
                c.V1 = b.ReadU32(c.GP + 2108); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2108, c.V1);
                c.V0 = b.ReadU32(c.S1 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                b.WriteU32(c.V1 + 908, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 908, c.V0);
                // A word at S1+44 equal to 1 selects the short path: an intro, then func_800944A4.
                // Any other value, including 0, takes the large else branch.
                c.V1 = b.ReadU32(c.S1 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 44, c.V1);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    // The table pair at 240/244 returns a pointer in V0. Its word at +4 becomes
                    // the intro's second argument.
                    c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 244); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                    { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                    c.RA = 0x800976EC;
                    Dispatcher.Call(c, m, c.V0);
                    { var x = c.S1; c.S0 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 80, c.S0, x); }
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // Arguments for SPCHNFS_C_A_INTRO: A0=S1+80, A1=word at V0+4, A2=word at
                    // S1+56, A3=S1+24. A1 is also stored into S1+60 before the call.
                    c.A1 = b.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
                    c.A2 = b.ReadU32(c.S1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                    { var x = c.S1; c.A3 = c.S1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 24, c.A3, x); }
                    b.WriteU32(c.S1 + 60, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                    c.RA = 0x80097708; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCHNFS_C_A_INTRO(c, m);
                    c.RA = 0x80097710; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // No argument registers are loaded for SPCH_PlaySpeech here; it runs on
                    // whatever state SPCHNFS_C_A_INTRO left behind.
                    SPCH_PlaySpeech(c, m);
                    c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    { var x = c.S1; c.A1 = c.S1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 32, c.A1, x); }
                    c.RA = 0x8009771C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_800944A4 gets A0=S1+80 and A1=S1+32. speak is still true, so the final
                    // SPCH_PlaySpeech follows.
                    func_800944A4(c, m);
                } else {
                    // The table pair at 200/204 yields a pointer. Bit 0x200 of the word at +608 of
                    // that pointer decides the next test.
                    c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 200); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 204); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204, c.V0);
                    { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                    c.RA = 0x80097740;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                    { var x = c.V0; c.V0 = c.V0 & 0x200; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x200, c.V0, x); }
                    // S0 becomes a flag: 1 only when bit 0x200 is set and the word at S1+40 is
                    // zero. Sltiu against 1 is an equals-zero test: 0 gives 1, and any other value
                    // gives 0. Example: flags 0x0204 & 0x200 = 0x200, which is nonzero; if S1+40
                    // is then 0, S0=1.
                    if (c.V0 == 0u) {
                        c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    } else {
                        c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
                        { var x = c.V0; c.S0 = c.V0 < 0x1u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, 0x1, c.S0, x); }
                    }
                    if (c.S0 != 0u) {
                        c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        // This path plays an intro at once, then builds and plays a second
                        // sentence with func_8009435C. It ends by calling a table entry of the
                        // object returned by Dispatch__6Speech.
                        c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                        c.A0 = (uint)(short)b.ReadU16(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 244); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                        { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                        c.RA = 0x80097784;
                        Dispatcher.Call(c, m, c.V0);
                        { var x = c.S1; c.S0 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 80, c.S0, x); }
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = b.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
                        c.A2 = b.ReadU32(c.S1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                        { var x = c.S1; c.A3 = c.S1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 24, c.A3, x); }
                        // S1+60 receives the same word passed as A1, so the object keeps the last
                        // intro argument.
                        b.WriteU32(c.S1 + 60, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                        c.RA = 0x800977A0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SPCHNFS_C_A_INTRO(c, m);
                        c.RA = 0x800977A8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SPCH_PlaySpeech(c, m);
                        c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                        // The pair at 216/220 is called again here, and its result is handed to
                        // SetCar as A1 with A0=S1.
                        c.A0 = (uint)(short)b.ReadU16(c.V0 + 216); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                        { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                        c.RA = 0x800977C4;
                        Dispatcher.Call(c, m, c.V0);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.RA = 0x800977D0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                        // FindLocation receives the word at S1+96, the same word copied into the
                        // global block's +908 earlier.
                        c.A1 = b.ReadU32(c.S1 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 96, c.A1);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x800977DC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
                        // func_8009435C takes seven arguments: A0=S1+80, A1=S1+8, A2=word at
                        // S1+48, A3=S1, plus stack slots +16=word at S1+52, +20=S1+4 and
                        // +24=S1+32. The o32 convention reserves SP+0..+15 for the four register
                        // arguments, which is why the extra arguments start at +16.
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        { var x = c.S1; c.A1 = c.S1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 8, c.A1, x); }
                        c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                        c.A2 = b.ReadU32(c.S1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                        c.V1 = b.ReadU32(c.S1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 52, c.V1);
                        { var x = c.S1; c.V0 = c.S1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 4, c.V0, x); }
                        b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        { var x = c.S1; c.V0 = c.S1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 32, c.V0, x); }
                        b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        b.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                        c.RA = 0x80097808; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        func_8009435C(c, m);
                        c.RA = 0x80097810; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SPCH_PlaySpeech(c, m);
                        c.RA = 0x80097818; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Dispatch__6Speech returns an object pointer in V0. Its word at +72 is
                        // saved into S0, a saved register, so it survives the calls that follow.
                        Dispatch__6Speech(c, m);
                        c.S0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0 + 72, c.S0);
                        c.RA = 0x80097824; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This speaker is written into +72 of the returned object for the duration
                        // of the table call below. The saved value is written back afterwards.
                        // That restore depends on S0 being unchanged across the intervening calls.
                        Dispatch__6Speech(c, m);
                        b.WriteU32(c.V0 + 72, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 72, c.S1);
                        c.RA = 0x8009782C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatch__6Speech(c, m);
                        // The returned object is called through its own table at +76 using the
                        // pair at 112/116. Its own address plus the halfword forms A0.
                        c.V1 = b.ReadU32(c.V0 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 76, c.V1);
                        c.A0 = (uint)(short)b.ReadU16(c.V1 + 112); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 112, c.A0);
                        c.V1 = b.ReadU32(c.V1 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 116, c.V1);
                        { var x = c.V0; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, x, y); }
                        c.RA = 0x80097848;
                        Dispatcher.Call(c, m, c.V1);
                        c.RA = 0x80097850; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatch__6Speech(c, m);
                        b.WriteU32(c.V0 + 72, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0 + 72, c.S0);
                        // SPCH_PlaySpeech already ran after func_8009435C, so clearing speak skips
                        // the final call.
                        speak = false;
                    } else {
                        // S0 starts at 0, so any of the nested checks that fails leaves the flag
                        // clear.
                        c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                        // The flag is set only when all of the following hold: the pair at 160/164
                        // returns nonzero, the word at S1+40 is 0, the word at S1+72 is a nonzero
                        // object address, and bit 0x40 is clear in +608 of the value returned by
                        // that object's own 200/204 entry. Example: a flag word of 0x40 gives
                        // S0=0.
                        c.A0 = (uint)(short)b.ReadU16(c.V0 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 160, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 164); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 164, c.V0);
                        { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                        c.RA = 0x80097874;
                        Dispatcher.Call(c, m, c.V0);
                        if (c.V0 != 0u) {
                            c.V0 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
                            if (c.V0 == 0u) {
                                c.V1 = b.ReadU32(c.S1 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 72, c.V1);
                                if (c.V1 != 0u) {
                                    // Here the second object at S1+72 supplies both the table and
                                    // the base address for A0, not S1.
                                    c.V0 = b.ReadU32(c.V1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 200); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200, c.A0);
                                    c.V0 = b.ReadU32(c.V0 + 204); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204, c.V0);
                                    { var x = c.V1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, x, y); }
                                    c.RA = 0x800978B8;
                                    Dispatcher.Call(c, m, c.V0);
                                    c.V0 = b.ReadU32(c.V0 + 608); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                                    { var x = c.V0; c.V0 = c.V0 & 0x40; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x40, c.V0, x); }
                                    { var x = c.V0; c.S0 = c.V0 < 0x1u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, 0x1, c.S0, x); }
                                }
                            }
                        }
                        // A set flag plays an intro and then calls func_80094800 with A0=S1+80.
                        if (c.S0 != 0u) {
                            c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                            c.A0 = (uint)(short)b.ReadU16(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                            c.V0 = b.ReadU32(c.V0 + 244); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                            { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                            c.RA = 0x800978EC;
                            Dispatcher.Call(c, m, c.V0);
                            { var x = c.S1; c.S0 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 80, c.S0, x); }
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            // Unlike the other intro calls, A1 here is the word at offset 0 of the
                            // table-call result, not the word at +4.
                            c.A1 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                            c.A2 = b.ReadU32(c.S1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                            { var x = c.S1; c.A3 = c.S1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 24, c.A3, x); }
                            b.WriteU32(c.S1 + 60, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                            c.RA = 0x80097908; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SPCHNFS_C_A_INTRO(c, m);
                            c.RA = 0x80097910; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            SPCH_PlaySpeech(c, m);
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x80097918; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80094800(c, m);
                        } else {
                            // S0 defaults to 0 and becomes 1 only when the Speech object's +72 is
                            // nonzero and that object's own +72 equals S1. XOR of equal values is
                            // 0, and Sltiu 1 turns that 0 into 1.
                            c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                            c.RA = 0x80097928; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatch__6Speech(c, m);
                            c.V0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                            if (c.V0 != 0u) {
                                c.RA = 0x80097940; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Dispatch__6Speech(c, m);
                                c.V0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                                c.V0 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                                { var x = c.V0; var y = c.S1; c.V0 = x ^ y; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, x, y); }
                                { var x = c.V0; c.S0 = c.V0 < 0x1u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(16, 2, 0x1, c.S0, x); }
                            }
                            // In that case func_80094238 runs with A0=S1+80 and A1=word at S1+56.
                            // Then the object stored at the Speech object's +72 is called through
                            // its 112/116 table pair, and speak is cleared.
                            if (c.S0 != 0u) {
                                c.A1 = b.ReadU32(c.S1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 56, c.A1);
                                { var x = c.S1; c.A0 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, 80, c.A0, x); }
                                c.RA = 0x8009796C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                func_80094238(c, m);
                                c.RA = 0x80097974; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Dispatch__6Speech(c, m);
                                c.V1 = b.ReadU32(c.V0 + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 72, c.V1);
                                c.V0 = b.ReadU32(c.V1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 112); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 112, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 116, c.V0);
                                { var x = c.V1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, x, y); }
                                c.RA = 0x80097998;
                                Dispatcher.Call(c, m, c.V0);
                                speak = false;
                            } else {
                                // Main path: intro and play, then the car from pair 216/220 and
                                // the location from pair 200/204. After that, SetSpeed receives
                                // the word at S1+100, and the result of pair 192/196 chooses
                                // between two groups of reports.
                                c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 240); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 244); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                                { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                                c.RA = 0x800979BC;
                                Dispatcher.Call(c, m, c.V0);
                                { var x = c.S1; c.S0 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, 80, c.S0, x); }
                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = b.ReadU32(c.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
                                c.A2 = b.ReadU32(c.S1 + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                                { var x = c.S1; c.A3 = c.S1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 24, c.A3, x); }
                                b.WriteU32(c.S1 + 60, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                                c.RA = 0x800979D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SPCHNFS_C_A_INTRO(c, m);
                                c.RA = 0x800979E0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SPCH_PlaySpeech(c, m);
                                c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 216); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                                { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                                c.RA = 0x800979FC;
                                Dispatcher.Call(c, m, c.V0);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                c.RA = 0x80097A08; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
                                c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 200); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 204); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204, c.V0);
                                { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                                c.RA = 0x80097A24;
                                Dispatcher.Call(c, m, c.V0);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                c.RA = 0x80097A30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
                                // SetSpeed receives the object in A0 and the word at S1+100 in A1.
                                c.A1 = b.ReadU32(c.S1 + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 100, c.A1);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 0x80097A3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj(c, m);
                                c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                                c.A0 = (uint)(short)b.ReadU16(c.V0 + 192); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 192, c.A0);
                                c.V0 = b.ReadU32(c.V0 + 196); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 196, c.V0);
                                { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                                c.RA = 0x80097A58;
                                Dispatcher.Call(c, m, c.V0);
                                // V1 = 0x270000 | 0xFFFF = 0x27FFFF, and Slt compares signed
                                // values: 0x27FFFF < V0. Example: V0=0x280000 gives V1=1 and the
                                // S1+68 branch. V0=0x27FFFF gives V1=0 and this branch. So does
                                // V0=0x80000000, which is negative as a signed value.
                                c.V1 = 0x270000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                { var x = c.V1; c.V1 = c.V1 | 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0xFFFF, c.V1, x); }
                                { var x = c.V1; var y = c.V0; c.V1 = (int)x < (int)y ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, x, y); }
                                if (c.V1 == 0u) {
                                    c.V0 = b.ReadU32(c.S1 + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 216); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216, c.A0);
                                    c.V0 = b.ReadU32(c.V0 + 220); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220, c.V0);
                                    { var x = c.S1; var y = c.A0; c.A0 = x + y; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, x, y); }
                                    c.RA = 0x80097A88;
                                    Dispatcher.Call(c, m, c.V0);
                                    // The halfword at +380 of the pair-216 result is read
                                    // zero-extended, as 0..65535, and then compared unsigned with
                                    // 0x41. Example: 64 gives V0=1 and the S1+40 branch; 65 gives
                                    // V0=0 and func_80094AAC with A0=S0.
                                    c.V0 = b.ReadU16(c.V0 + 380); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 380, c.V0);
                                    { var x = c.V0; c.V0 = c.V0 < 0x41u ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x41, c.V0, x); }
                                    if (c.V0 == 0u) {
                                        c.V0 = 0x1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                        c.RA = 0x80097AA4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        func_80094AAC(c, m);
                                    } else {
                                        c.V0 = 0x1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // The word at S1+40 picks the report: 1 gives
                                        // func_80094848, 8 gives ReportPursuitSpeed, and any other
                                        // value gives SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_STS. The
                                        // constants 1 and 8 in V0 serve only as comparison values.
                                        c.V1 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 40, c.V1);
                                        if (c.V1 == c.V0) {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // func_80094848 takes A0=S1+80, A1=S1, A2=word at
                                            // S1+52 and A3=S1+4.
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            c.A2 = b.ReadU32(c.A1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 52, c.A2);
                                            { var x = c.A1; c.A3 = c.A1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, 4, c.A3, x); }
                                            c.RA = 0x80097AD0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            func_80094848(c, m);
                                        } else {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            // A0 is loaded before the value-8 test, so both
                                            // outcomes receive S1+80.
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            if (c.V1 == c.V0) {
                                                ReportPursuitSpeed();
                                            } else {
                                                { var x = c.S1; c.A1 = c.S1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 8, c.A1, x); }
                                                c.A2 = b.ReadU32(c.S1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                                                c.V0 = b.ReadU32(c.S1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 52, c.V0);
                                                { var x = c.S1; c.A3 = c.S1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 4, c.A3, x); }
                                                // Six-argument call: A0=S1+80, A1=S1+8, A2=word at
                                                // S1+48, A3=S1+4, SP+16=S1 and SP+20=word at S1+52.
                                                b.WriteU32(c.SP + 16, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                                                b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                                                c.RA = 0x80097AFC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_STS(c, m);
                                            }
                                        }
                                    }
                                } else {
                                    // A nonzero word at S1+68 selects the AWAY report group, and
                                    // zero selects the LOOK group. Each group then splits again on
                                    // S1+40 being 1, 8 or anything else.
                                    c.V0 = b.ReadU32(c.S1 + 68); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68, c.V0);
                                    if (c.V0 != 0u) {
                                        c.V0 = 0x1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V1 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 40, c.V1);
                                        if (c.V1 == c.V0) {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            // Seven-argument call: A1=S1, A2=word at S1+52,
                                            // A3=S1+4, SP+16=S1+8, SP+20=word at S1+48 and
                                            // SP+24=S1+32.
                                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            { var x = c.A1; c.A3 = c.A1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, 4, c.A3, x); }
                                            c.A2 = b.ReadU32(c.A1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 52, c.A2);
                                            c.V1 = b.ReadU32(c.A1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 48, c.V1);
                                            { var x = c.A1; c.V0 = c.A1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 8, c.V0, x); }
                                            b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                            { var x = c.A1; c.V0 = c.A1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 32, c.V0, x); }
                                            b.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                                            b.WriteU32(c.SP + 20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
                                            c.RA = 0x80097B50; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SPCHNFS_C_D_IN_PURS_AWAY_PERP_REPLY_LOC(c, m);
                                        } else {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            if (c.V1 == c.V0) {
                                                ReportPursuitSpeed();
                                            } else {
                                                { var x = c.S1; c.A1 = c.S1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 8, c.A1, x); }
                                                // func_80093E10 takes A1=S1+8, A2=word at S1+48,
                                                // A3=S1, SP+16=word at S1+52 and SP+20=S1+4.
                                                c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                                                c.A2 = b.ReadU32(c.A3 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A3 + 48, c.A2);
                                                c.V1 = b.ReadU32(c.A3 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 52, c.V1);
                                                { var x = c.A3; c.V0 = c.A3 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, 4, c.V0, x); }
                                                b.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                                                b.WriteU32(c.SP + 16, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                                                c.RA = 0x80097B80; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                func_80093E10(c, m);
                                            }
                                        }
                                    } else {
                                        c.V0 = 0x1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V1 = b.ReadU32(c.S1 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 40, c.V1);
                                        if (c.V1 == c.V0) {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            // The LOOK location report takes six arguments: A1=S1,
                                            // A2=word at S1+52, A3=S1+4, SP+16=S1+8 and SP+20=word
                                            // at S1+48.
                                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                            { var x = c.A1; c.A3 = c.A1 + 4; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 5, 4, c.A3, x); }
                                            c.A2 = b.ReadU32(c.A1 + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A1 + 52, c.A2);
                                            c.V1 = b.ReadU32(c.A1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 48, c.V1);
                                            { var x = c.A1; c.V0 = c.A1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 8, c.V0, x); }
                                            b.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                                            b.WriteU32(c.SP + 20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
                                            c.RA = 0x80097BBC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_LOC(c, m);
                                        } else {
                                            c.V0 = 0x8u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                            if (c.V1 == c.V0) {
                                                ReportPursuitSpeed();
                                            } else {
                                                { var x = c.S1; c.A1 = c.S1 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 8, c.A1, x); }
                                                // The LOOK status report uses only the four register
                                                // arguments: S1+80, S1+8, the word at S1+48 and
                                                // S1+32.
                                                c.A2 = b.ReadU32(c.S1 + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 48, c.A2);
                                                { var x = c.S1; c.A3 = c.S1 + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 32, c.A3, x); }
                                                c.RA = 0x80097BF4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                                SPCHNFS_C_D_IN_PURS_LOOK_PERP_REPLY_STS(c, m);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Every path that left speak set gets one last SPCH_PlaySpeech before the
                // registers are restored.
                if (speak) {
                    c.RA = 0x80097BFC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCH_PlaySpeech(c, m);
                }
            }
            // The epilogue reloads RA, S1 and S0 from the same frame offsets used in the prologue.
            // It must run before SP is raised by 48, because each load is addressed from the
            // current SP.
            c.RA = b.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S1 = b.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = b.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            { var s = c.SP; c.SP += 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, s); }

            // Shared by the three branches where the word at S1+40 is 8. It captures c and b,
            // passes A0=S0 (S1+80), A1=word at S1+88 and A2=S1+84, then returns into the branch
            // tree with speak still set. Being declared after the epilogue does not matter, since
            // it runs only when called.
            void ReportPursuitSpeed() {
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = b.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                { var x = c.S1; c.A2 = c.S1 + 84; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, 84, c.A2, x); }
                c.RA = 0x80097BDC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_SPD(c, m);
            }
        }
    }
}
