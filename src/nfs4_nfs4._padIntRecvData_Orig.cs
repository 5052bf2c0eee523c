/*
 * Performs one receive step over a serial link for the record whose address arrives in A0. It
 * mixes calls through function pointers held in globals with exchanges done by _padSioRW2 or
 * _padSioRW, each exchange followed by setRC2wait(60) and _padClrIntSio0. A mode flag taken from
 * the record may first run up to five preamble exchanges. If enough exchanges remain, a loop then
 * drives one of two state words through hook calls, and a drain loop spends the rest. All three
 * loops share a countdown held at offset -10760 from a common global base (written base-10760
 * below), and it decides when each loop stops. Finally one byte is appended to the record's
 * buffer, and the method returns 0, -3, or a negative transfer result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes its only argument, a record address, in c.A0 and returns its status in c.V0. m
        /// must be a PSMemory because of the cast. When Pgxp.CpuTracking is on, every register
        /// write is mirrored into PgxpCpu, using register numbers such as 2 for V0, 4 for A0 and 17
        /// for S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void _padIntRecvData_Orig(CpuContext c, IMemory m) {PSMemory b = (PSMemory)m;
            var LEA_22__ = c.SP;
            // Reserves a 48-byte frame whose offsets 16 through 40 hold S0–S5 and RA, so the
            // epilogue at L_00098B70 can restore them on every exit path.
            c.SP = c.SP - 48;if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, -48, c.SP, LEA_22__);}
            b.WriteU32((c.SP + 20), c.S1);if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the record address for the whole method, because A0 is reused as the
            // argument of every later call.
            c.S1 = c.A0;if(Pgxp.CpuTracking){PgxpCpu.Move(17, 4, c.S1);}
            // Builds a global address from this upper half plus a signed offset; every global
            // below uses the same base.
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28812));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28812, c.V0);
            b.WriteU32((c.SP + 40), c.RA);if(Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 40, c.RA);
            b.WriteU32((c.SP + 36), c.S5);if(Pgxp.CpuTracking)PgxpCpu.Sw(21, c.SP + 36, c.S5);
            b.WriteU32((c.SP + 32), c.S4);if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 32, c.S4);
            b.WriteU32((c.SP + 28), c.S3);if(Pgxp.CpuTracking)PgxpCpu.Sw(19, c.SP + 28, c.S3);
            b.WriteU32((c.SP + 24), c.S2);if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 24, c.S2);
            b.WriteU32((c.SP + 16), c.S0);if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Calls through the pointer just loaded, with RA set so the dispatcher has a return
            // address and with A0 still holding the record.
            c.RA = 2148585376;Dispatcher.Call(c, m, c.V0);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // When this global is zero, S4 stays 0 and the preamble loop is skipped.
            c.V0 = b.ReadU32((c.V0-28748));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28748, c.V0);
            if (c.V0 != 0) { goto L_000984D0;} 
            c.S4 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(20, 0, c.S4);}
            goto L_000984DC;
        L_000984D0:
            c.S4 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(20, 0, c.S4);}
            // Reads the buffer pointer at record offset 60 and takes the upper nibble of its first
            // byte. ReadU8 yields 0–255, so the arithmetic shift acts like a logical one: 0x83 >>
            // 4 = 8.
            c.V0 = b.ReadU32((c.S1 + 60));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 60, c.V0);
            c.V0 = b.ReadU8((c.V0+0));if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            c.V1 = 8;if(Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1);}
            var LEA_97__ = c.V0;
            c.V0 = (uint)(((int)(c.V0)) >> 4);if(Pgxp.CpuTracking){PgxpCpu.Sra(2, 2, 4, c.V0, LEA_97__);}
            if (c.V0 != c.V1) { goto L_000984DC;} 
            c.V0 = b.ReadU8((c.S1 + 54));if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            var LEA_117__ = c.V0;
            // S4 becomes 1 only when the nibble is 8 and the byte at record offset 54 is zero. S4
            // is later the second argument of the hook at base-28816 in the state and drain loops.
            c.S4 = ((c.V0 < 1) ? 1u : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(20, 2, 1, c.S4, LEA_117__);}
            goto L_000984DC;
        L_000984DC:
            if (c.S4 == 0) { goto L_000986A0;} 
            // S0 counts passes starting from -1, and S2 is a byte offset starting at -240
            // (4294967056 as unsigned). Both are stepped together, so S2 = S0 * 240 after each
            // step.
            c.S0 = 4294967295;if(Pgxp.CpuTracking){PgxpCpu.Const(16, c.S0);}
            c.S2 = 4294967056;if(Pgxp.CpuTracking){PgxpCpu.Const(18, c.S2);}
        L_000984F0:
            Interrupts.Poll(c, m);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // Decrements the shared countdown and stores it before testing, so a count of 1
            // becomes 0 and leaves through L_00098530 without an exchange.
            c.V0 = b.ReadU32((c.V0-10760));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 10760, c.V0);
            var LEA_129__ = c.V0;
            c.V0 = unchecked(c.V0 - 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, -1, c.V0, LEA_129__);}
            c.At = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
            if ((int)c.V0 <= 0) { goto L_00098530;} 
            b.WriteU32((c.At-10760), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.At - 10760, c.V0);
            // Only the first pass has S0 negative, so only it skips this call. Later passes call
            // the hook at base-28812 with the pointer at record offset 12 plus S2.
            if ((int)c.S0 < 0) { goto L_00098670;} 
            c.A0 = b.ReadU32((c.S1 + 12));if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S1 + 12, c.A0);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28812));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28812, c.V0);
            var LEA_139__ = c.A0;
            uint LEA_142__ = c.S2;
            c.A0 = LEA_139__ + LEA_142__;if(Pgxp.CpuTracking){PgxpCpu.Add(4, 4, 18, c.A0, LEA_139__, LEA_142__);}
            c.RA = 2148585512;Dispatcher.Call(c, m, c.V0);
            goto L_00098670;
        L_00098530:
            b.WriteU32((c.At-10760), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.At - 10760, c.V0);
            goto L_000986A0;
        L_00098670:
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28816));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28816, c.V0);
            c.A1 = 1;if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1);}
            c.RA = 2148585536;Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            var LEA_144__ = c.V0;
            c.A1 = c.V0 & 255;if(Pgxp.CpuTracking){PgxpCpu.Andi(5, 2, 255, c.A1, LEA_144__);}
            c.RA = 2148585548;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padSioRW2(c, m);
            if ((int)c.V0 < 0) { goto L_00098B70;} 
            // Waits with setRC2wait(60), then checks _padClrIntSio0. A zero result ends the method
            // with -3 (4294967293) via L_00098A54.
            c.A0 = 60;if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
            c.RA = 2148585564;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            setRC2wait(c, m);
            c.RA = 2148585572;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padClrIntSio0(c, m);
            if (c.V0 == 0) { goto L_0009856C;} 
            var LEA_194__ = c.S0;
            c.S0 = unchecked(c.S0 + 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(16, 16, 1, c.S0, LEA_194__);}
            goto L_0009858C;
        L_0009856C:
            var LEA_601__ = c.S0;
            c.S0 = unchecked(c.S0 + 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(16, 16, 1, c.S0, LEA_601__);}
            goto L_00098A54;
        L_0009858C:
            var LEA_605__ = c.S0;
            // Trace: unless the countdown runs out first, passes run with S0 = -1, 0, 1, 2 and 3,
            // and the four calls use offsets 0, 240, 480 and 720. After the fifth pass S0 reaches
            // 4 and control moves on with S2 = 960, which L_00098720 then overwrites.
            c.V0 = ((((int)(c.S0)) < 4) ? 1u : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 16, 4, c.V0, LEA_605__);}
            if (c.V0 == 0) { goto L_00098598;} 
            uint LEA_625__ = c.S2;
            c.S2 = unchecked(c.S2 + 240);if(Pgxp.CpuTracking){PgxpCpu.Addi(18, 18, 240, c.S2, LEA_625__);}
            goto L_000984F0;
        L_00098598:
            uint LEA_631__ = c.S2;
            c.S2 = unchecked(c.S2 + 240);if(Pgxp.CpuTracking){PgxpCpu.Addi(18, 18, 240, c.S2, LEA_631__);}
            goto L_000986A0;
        L_000986A0:
            c.V1 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
            // A0 becomes 1 when the global at base-28760 is zero and 0 otherwise. It picks which
            // state word and which 240-byte table offset the state loop uses.
            c.V1 = b.ReadU32((c.V1-28760));if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V1 - 28760, c.V1);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-10760));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 10760, c.V0);
            var LEA_619__ = c.V0;
            c.V0 = (uint)((((int)(c.V0)) < 2) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, 2, c.V0, LEA_619__);}
            // With fewer than 2 exchanges left, the state loop is skipped and only the drain at
            // L_00098B84 runs.
            if (c.V0 == 0) { goto L_00098714;} 
            var LEA_622__ = c.V1;
            c.A0 = ((c.V1 < 1) ? 1u : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(4, 3, 1, c.A0, LEA_622__);}
            goto L_00098B84;
        L_00098714:
            var LEA_628__ = c.V1;
            c.A0 = ((c.V1 < 1) ? 1u : 0);if(Pgxp.CpuTracking){PgxpCpu.Sltiu(4, 3, 1, c.A0, LEA_628__);}
            goto L_00098720;
        L_00098720:
            c.V1 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
            var LEA_634__ = c.V1;
            // S0 points at state word A0 of the two-word table at base-28736 (stride 4). S2 = ((A0
            // << 4) - A0) << 4 = A0 * 240, so index 1 gives offset 240 and index 0 gives 0.
            c.V1 = unchecked(c.V1 - 28736);if(Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, -28736, c.V1, LEA_634__);}
            var LEA_637__ = c.A0;
            c.V0 = c.A0 << 2;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 2, c.V0, LEA_637__);}
            var LEA_640__ = c.V0;
            uint LEA_643__ = c.V1;
            c.S0 = LEA_640__ + LEA_643__;if(Pgxp.CpuTracking){PgxpCpu.Add(16, 2, 3, c.S0, LEA_640__, LEA_643__);}
            var LEA_646__ = c.A0;
            c.V0 = c.A0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 4, c.V0, LEA_646__);}
            var LEA_649__ = c.V0;
            var LEA_652__ = c.A0;
            c.V0 = unchecked(LEA_649__ - LEA_652__);if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 4, c.V0, LEA_649__, LEA_652__);}
            var LEA_655__ = c.V0;
            c.S2 = c.V0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(18, 2, 4, c.S2, LEA_655__);}
            // S5 holds 3, the value compared against and stored into the state word below.
            c.S5 = 3;if(Pgxp.CpuTracking){PgxpCpu.Const(21, c.S5);}
        L_000986C0:
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32((c.S0+0));if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S0 + 0, c.A0);
            // A negative state word ends the state loop and moves to the drain.
            if ((int)c.A0 < 0) { goto L_00098B84;} 
            // For a positive state n, S3 = (pointer at offset 12 of the table entry at base-28772
            // plus S2) + (n - 1) * 240; for example, state 2 gives that pointer plus 240. The hook
            // at base-28792 is then called with S3. A zero state skips both the computation and
            // the call.
            if ((int)(c.A0) <= 0) { goto L_00098734;} 
            var LEA_658__ = c.A0;
            c.V0 = c.A0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 4, c.V0, LEA_658__);}
            c.V1 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(3, c.V1);}
            c.V1 = b.ReadU32((c.V1-28772));if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V1 - 28772, c.V1);
            var LEA_663__ = c.V0;
            uint LEA_666__ = c.A0;
            c.V0 = unchecked(LEA_663__ - LEA_666__);if(Pgxp.CpuTracking){PgxpCpu.Sub(2, 2, 4, c.V0, LEA_663__, LEA_666__);}
            uint LEA_669__ = c.S2;
            uint LEA_672__ = c.V1;
            c.V1 = LEA_669__ + LEA_672__;if(Pgxp.CpuTracking){PgxpCpu.Add(3, 18, 3, c.V1, LEA_669__, LEA_672__);}
            c.V1 = b.ReadU32((c.V1+12));if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V1 + 12, c.V1);
            var LEA_675__ = c.V0;
            c.V0 = c.V0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 2, 4, c.V0, LEA_675__);}
            var LEA_678__ = c.V1;
            var LEA_681__ = c.V0;
            c.V1 = LEA_678__ + LEA_681__;if(Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 2, c.V1, LEA_678__, LEA_681__);}
            var LEA_684__ = c.V1;
            c.S3 = unchecked(c.V1 - 240);if(Pgxp.CpuTracking){PgxpCpu.Addi(19, 3, -240, c.S3, LEA_684__);}
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28792));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28792, c.V0);
            c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
            c.RA = 2148585732;Dispatcher.Call(c, m, c.V0);
            goto L_0009873C;
        L_00098734:
            var LEA_659__ = c.A0;
            c.V0 = c.A0 << 4;if(Pgxp.CpuTracking){PgxpCpu.Sll(2, 4, 4, c.V0, LEA_659__);}
            goto L_0009873C;
        L_0009873C:
            c.V1 = b.ReadU32((c.S0+0));if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S0 + 0, c.V1);
            // In state 3, the code calls the hook at base-28792 with S3 - 240, then sets the state
            // to 1 at L_000988CC.
            if (c.V1 == c.S5) { goto L_0009880C;} 
            var LEA_689__ = c.V1;
            // States 0 and 1 go to L_00098920, while state 2 and negative values go straight to
            // the exchange.
            c.V0 = (uint)((((int)(c.V1)) < 4) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, 4, c.V0, LEA_689__);}
            if (c.V0 == 0) { goto L_000987C0;} 
            var LEA_695__ = c.V1;
            c.V0 = (uint)((((int)(c.V1)) < 2) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, 2, c.V0, LEA_695__);}
            if (c.V0 != 0) { goto L_000987A4;} 
            goto L_000987B0;
        L_000987A4:
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            if ((int)(c.V1) < 0) { goto L_00098940;} 
            goto L_00098920;
        L_000987B0:
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            goto L_00098940;
        L_000987C0:
            var LEA_698__ = c.V1;
            c.V0 = (uint)((((int)(c.V1)) < 2) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, 2, c.V0, LEA_698__);}
            // Among values of 4 or more, only 4 is acted on, being moved to 3; higher values go
            // straight to the exchange.
            c.V0 = 4;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            if (c.V1 != c.V0) { goto L_000987D8;} 
            goto L_000987E0;
        L_000987D8:
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            goto L_00098940;
        L_000987E0:
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            b.WriteU32((c.S0+0), c.S5);if(Pgxp.CpuTracking)PgxpCpu.Sw(21, c.S0 + 0, c.S5);
            goto L_00098940;
        L_0009880C:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28792));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28792, c.V0);
            var LEA_712__ = c.S3;
            c.A0 = unchecked(c.S3 - 240);if(Pgxp.CpuTracking){PgxpCpu.Addi(4, 19, -240, c.A0, LEA_712__);}
            c.RA = 2148585824;Dispatcher.Call(c, m, c.V0);
            c.V0 = 1;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            goto L_000988CC;
        L_00098920:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28772));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28772, c.V0);
            var LEA_685__ = c.V0;
            uint LEA_688__ = c.S2;
            c.S3 = LEA_685__ + LEA_688__;if(Pgxp.CpuTracking){PgxpCpu.Add(19, 2, 18, c.S3, LEA_685__, LEA_688__);}
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28792));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28792, c.V0);
            c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
            c.RA = 2148585868;Dispatcher.Call(c, m, c.V0);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28788));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28788, c.V0);
            c.A0 = c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 19, c.A0);}
            c.RA = 2148585888;Dispatcher.Call(c, m, c.V0);
            c.V0 = 4294967295;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            goto L_000988CC;
        L_000988CC:
            b.WriteU32((c.S0+0), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S0 + 0, c.V0);
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            goto L_00098940;
        L_00098940:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28816));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28816, c.V0);
            c.A1 = c.S4;if(Pgxp.CpuTracking){PgxpCpu.Move(5, 20, c.A1);}
            c.RA = 2148585920;Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            var LEA_721__ = c.V0;
            c.A1 = c.V0 & 255;if(Pgxp.CpuTracking){PgxpCpu.Andi(5, 2, 255, c.A1, LEA_721__);}
            c.RA = 2148585932;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padSioRW(c, m);
            if ((int)c.V0 < 0) { goto L_00098B70;} 
            c.A0 = 60;if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
            c.RA = 2148585948;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            setRC2wait(c, m);
            c.RA = 2148585956;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padClrIntSio0(c, m);
            if (c.V0 != 0) { goto L_00098A64;} 
            goto L_00098A54;
        L_00098A54:
            c.V0 = 4294967293;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            goto L_00098B70;
        L_00098A64:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // Here the countdown is decremented after the exchange, and the loop repeats only
            // while at least 2 remain: 3 becomes 2 and loops, while 2 becomes 1 and drains.
            c.V0 = b.ReadU32((c.V0-10760));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 10760, c.V0);
            var LEA_734__ = c.V0;
            c.V0 = unchecked(c.V0 - 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, -1, c.V0, LEA_734__);}
            c.At = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
            b.WriteU32((c.At-10760), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.At - 10760, c.V0);
            var LEA_737__ = c.V0;
            c.V0 = (uint)((((int)(c.V0)) < 2) ? 1 : 0);if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 2, 2, c.V0, LEA_737__);}
            if (c.V0 != 0) { goto L_00098B84;} 
            goto L_000986C0;
        L_00098B8C:
            Interrupts.Poll(c, m);
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            c.V0 = b.ReadU32((c.V0-28816));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28816, c.V0);
            c.A1 = c.S4;if(Pgxp.CpuTracking){PgxpCpu.Move(5, 20, c.A1);}
            c.RA = 2148586040;Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 17, c.A0);}
            var LEA_741__ = c.V0;
            c.A1 = c.V0 & 255;if(Pgxp.CpuTracking){PgxpCpu.Andi(5, 2, 255, c.A1, LEA_741__);}
            c.RA = 2148586052;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padSioRW(c, m);
            if ((int)c.V0 < 0) { goto L_00098B70;} 
            c.A0 = 60;if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0);}
            c.RA = 2148586068;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            setRC2wait(c, m);
            c.RA = 2148586076;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            _padClrIntSio0(c, m);
            // Both outcomes load -3, but only a zero result from _padClrIntSio0 returns it.
            // Otherwise control goes back to L_00098B84, which replaces V0, so the drain
            // continues.
            if (c.V0 == 0) { goto L_00098B50;} 
            goto L_00098B64;
        L_00098B50:
            c.V0 = 4294967293;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            goto L_00098B70;
        L_00098B64:
            c.V0 = 4294967293;if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0);}
            goto L_00098B84;
        L_00098B84:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // Decrement-then-test as in the preamble: 1 becomes 0 and goes to the final receive
            // without another exchange, and a count already at 0 or below also ends the drain.
            c.V0 = b.ReadU32((c.V0-10760));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 10760, c.V0);
            var LEA_752__ = c.V0;
            c.V0 = unchecked(c.V0 - 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, -1, c.V0, LEA_752__);}
            c.At = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(1, c.At);}
            if ((int)c.V0 <= 0) { goto L_00098C00;} 
            b.WriteU32((c.At-10760), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.At - 10760, c.V0);
            goto L_00098B8C;
        L_00098C00:
            b.WriteU32((c.At-10760), c.V0);if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.At - 10760, c.V0);
            c.RA = 2148586120;if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            // After _padWaitRXready, the byte at record offset 68 serves as a write index. Its old
            // value stays in V1, while the stored copy is incremented and wraps from 255 to 0
            // because only a byte is written.
            _padWaitRXready(c, m);
            c.V1 = b.ReadU8((c.S1 + 68));if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
            var LEA_789__ = c.V1;
            c.V0 = unchecked(c.V1 + 1);if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 3, 1, c.V0, LEA_789__);}
            b.WriteU8((c.S1 + 68), (byte)c.V0);if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S1 + 68, c.V0);
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // The byte read through the pointer held at base-10756 is stored at buffer (record
            // offset 60) plus the old index. Index 5, for example, fills the sixth byte and leaves
            // 6 stored.
            c.V0 = b.ReadU32((c.V0-10756));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 10756, c.V0);
            c.A0 = b.ReadU32((c.S1 + 60));if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.S1 + 60, c.A0);
            c.V0 = b.ReadU8((c.V0+0));if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
            var LEA_805__ = c.V1;
            uint LEA_808__ = c.A0;
            c.V1 = LEA_805__ + LEA_808__;if(Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 4, c.V1, LEA_805__, LEA_808__);}
            b.WriteU8((c.V1+0), (byte)c.V0);if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V1 + 0, c.V0);
            goto L_00098ACC;
        L_00098ACC:
            c.V0 = 2148794368;if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0);}
            // Calls the hook at base-28824 with 0, then returns 0, the method's only success
            // value.
            c.V0 = b.ReadU32((c.V0-28824));if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 - 28824, c.V0);
            c.A0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0);}
            c.RA = 2148586180;Dispatcher.Call(c, m, c.V0);
            c.V0 = 0;if(Pgxp.CpuTracking){PgxpCpu.Move(2, 0, c.V0);}
            goto L_00098B70;
        L_00098B70:
            c.RA = b.ReadU32((c.SP + 40));if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = b.ReadU32((c.SP + 36));if(Pgxp.CpuTracking)PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = b.ReadU32((c.SP + 32));if(Pgxp.CpuTracking)PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = b.ReadU32((c.SP + 28));if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = b.ReadU32((c.SP + 24));if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = b.ReadU32((c.SP + 20));if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = b.ReadU32((c.SP + 16));if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var LEA_846__ = c.SP;
            c.SP = unchecked(c.SP + 48);if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, 48, c.SP, LEA_846__);}
            return;
        }
    }
}
