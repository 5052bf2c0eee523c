/*
 * Programs a hardware root counter so that timer callbacks fire at a caller-chosen rate, and
 * undoes part of that setup later. inittimer_Orig does one-time setup guarded by the word at
 * GP+6164, picks a divisor, and passes the reload value to SetRCnt and StartRCnt inside a critical
 * section. restoretimer_Orig undoes part of the setup through the handle saved at GP+6544 and
 * clears the flag, so a later inittimer repeats it. tmrint_Orig bumps two counters and calls each
 * non-zero entry of an eight-word table in turn. The public wrappers run a hook from __HookSlots
 * in place of the real body when one is installed.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Bios;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>Real inittimer (hooked).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void inittimer_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The entry SP is kept so the PGXP tracker can be given both the old and new stack
            // pointer values.
            uint t = c.SP;
            c.SP = c.SP - 24u;
            // Each CpuTracking line mirrors the register or memory effect of the preceding
            // statement to PgxpCpu, using register numbers (29 is SP, 16 is S0, 31 is RA) and the
            // prior source value.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t);
            // S0 is callee-saved, so its value is stored at SP+16 before being reused and reloaded
            // at SP+16 just before return.
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // Both branches save RA at SP+20; they differ only in that a zero argument is replaced
            // by a default of 100, so S0 is never zero when the division runs.
            if (c.S0 != 0u)
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }
            else
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
                c.S0 = 100u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            // RA is loaded with a fixed return address before each call, the same way a MIPS jal
            // would set it, so callees and the tracker see a consistent link register.
            c.RA = 2148485996u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.EnterCriticalSection_nfs4(c, m);
            // The word at GP+6164 is a set-once flag: zero means the one-time setup below has not
            // run yet, or restoretimer_Orig has cleared it since.
            c.V0 = mem.ReadU32(c.GP + 6164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 6164u, c.V0);
            if (c.V0 == 0u)
            {
                uint u; uint v;
                // The address built here (base plus 18684) is the same eight-word table that
                // tmrint_Orig walks, and A1 = 32 matches its size of eight 4-byte entries.
                c.A0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                u = c.A0;
                c.A0 = c.A0 + 18684u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)18684, c.A0, u);
                c.A1 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148486028u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800F24D4(c, m);
                // A0, A1 and A2 (4096) here match the arguments later given to SetRCnt; A3 points
                // at a routine near the addexit argument.
                c.A0 = 4060086272u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                v = c.A0;
                c.A0 = c.A0 | 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)2, c.A0, v);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A2 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = 2148466688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                uint w = c.A3;
                c.A3 = c.A3 + 19588u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)19588, c.A3, w);
                c.RA = 2148486056u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_801077CC(c, m);
                // The V0 result of func_801077CC is kept at GP+6544; restoretimer_Orig reads it
                // back as its only argument to func_801077DC.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                mem.WriteU32(c.GP + 6544u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + 6544u, c.A0);
                c.RA = 2148486072u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_801077BC(c, m);
                c.A0 = 2148466688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The flag is set to 1 only after the setup calls succeed in order, so a repeat
                // call skips this block.
                mem.WriteU32(c.GP + 6164u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 6164u, c.V0);
                uint x = c.A0;
                c.A0 = c.A0 + 19552u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)19552, c.A0, x);
                c.RA = 2148486092u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.addexit(c, m);
            }
            c.RA = 2148486100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // initgp runs on every call, whether or not the one-time block ran.
            nfs4_nfs4.initgp(c, m);
            c.A1 = 4194304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint y = c.A1;
            // A1 becomes 4194304 | 39296 = 4233600, the dividend for the rate calculation.
            c.A1 = c.A1 | 39296u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)39296, c.A1, y);
            uint aa = c.A1;
            uint bb = c.S0;
            // This mirrors MIPS signed div: a zero divisor leaves LO and HI unchanged, and the
            // 0x80000000 / -1 case is pinned to LO = 0x80000000, HI = 0 instead of raising an
            // overflow in C#. For the default S0 = 100, LO = 42336 and HI = 0.
            if (bb != 0u) { if (aa == 0x80000000u && bb == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)aa / (int)bb); c.HI = (uint)((int)aa % (int)bb); } }
            if (Pgxp.CpuTracking) PgxpCpu.Div(5, 16, c.HI, c.LO, aa, bb, true);
            // The Break calls reproduce the trap checks that follow a MIPS division: one on a zero
            // divisor, one on the overflowing -1 case.
            if (c.S0 == 0u)
            {
                Bios.Break(c, m);
            }
            c.At = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            if (c.S0 != c.At)
            {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            }
            else
            {
                c.At = 2147483648u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                if (c.A1 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // The quotient is the reload count; only its low 16 bits are kept below, since the
            // counter target is 16 bits wide. With S0 = 100 the value 42336 passes unchanged; with
            // S0 = 1 the quotient 4233600 is cut to 39296.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            c.A0 = 4060086272u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint az = c.A0;
            c.A0 = c.A0 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)2, c.A0, az);
            c.A2 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The chosen divisor is stored at 0x80140000 - 4188, and the word at GP+6540 is
            // zeroed, before the counter is restarted.
            mem.WriteU32(c.At - 4188u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.At - 4188u, c.S0);
            mem.WriteU32(c.GP + 6540u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6540u, 0u);
            uint ba = c.A1;
            c.A1 = c.A1 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)65535, c.A1, ba);
            c.RA = 2148486184u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // SetRCnt receives counter id A0, the 16-bit target in A1 and mode 4096 in A2;
            // StartRCnt then receives the same id, rebuilt because A0 may be clobbered by the
            // call.
            nfs4_nfs4.SetRCnt(c, m);
            c.A0 = 4060086272u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint bc = c.A0;
            c.A0 = c.A0 | 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)2, c.A0, bc);
            c.RA = 2148486196u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.StartRCnt(c, m);
            c.RA = 2148486204u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The critical section opened before the flag check closes only after the counter is
            // programmed and started.
            nfs4_nfs4.ExitCriticalSection_nfs4(c, m);
            c.RA = 2148486212u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.resettick(c, m);
            c.A0 = 2148466688u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint bd = c.A0;
            c.A0 = c.A0 + 19552u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)19552, c.A0, bd);
            c.RA = 2148486224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.addexit(c, m);
            // RA and S0 are restored from the frame before SP is raised back by 24.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint ck = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ck);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2092)]
        public static void restoretimer(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 2092 fully replaces restoretimer_Orig; the original body
            // then does not run.
            var hook = __HookSlots[2092];
            if (hook != null) { hook(c, m); return; }
            restoretimer_Orig(c, m);
        }
        /// <summary>Real restoretimer (hooked).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void restoretimer_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A0 is loaded from GP+6544 before the frame is built, as the handle saved by
            // inittimer_Orig.
            c.A0 = mem.ReadU32(c.GP + 6544u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 6544u, c.A0);
            uint t = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, t);
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.RA = 2148486260u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_801077DC(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // Clearing the flag after func_801077DC makes the next inittimer_Orig rerun its
            // one-time setup.
            mem.WriteU32(c.GP + 6164u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 6164u, 0u);
            uint ck = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ck);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2093)]
        public static void tmrint(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2093];
            if (hook != null) { hook(c, m); return; }
            tmrint_Orig(c, m);
        }
        /// <summary>Real tmrint (hooked).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tmrint_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, t);
            uint u = c.SP;
            // A0 points at an 8-byte area at SP+16 that savegp fills, and that is read back at
            // SP+16 and handed to func_800EBA00 at the end.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, u);
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.RA = 2148486300u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.savegp(c, m);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The word at 0x80140000 - 4212 is a tick counter that grows by one on each interrupt.
            c.V0 = mem.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            uint v = c.V1;
            c.S0 = c.V1 + 18684u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)18684, c.S0, v);
            uint w = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, w);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 4212u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4212u, c.V0);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 4208u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4208u, c.V0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // The word at 0x80140000 - 4000 is set to 1 for the length of the callback loop and
            // cleared to 0 afterwards, so code reading it can tell whether a timer callback is
            // running.
            mem.WriteU32(c.At - 4000u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.At - 4000u, c.V1);
            uint x = c.V0;
            uint y = c.V1;
            // The word at 0x80140000 - 4208 grows by V1, which was just set to 1, so it is a
            // second per-interrupt counter.
            c.V0 = x + y;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x, y);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 4208u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At - 4208u, c.V0);

            // S0 walks the eight-word table and S1 counts from 0; after each entry S1 is
            // incremented and the loop exits when S1 reaches 8, before S0 is advanced, so exactly
            // eight slots are read.
            while (true)
            {
                // Interrupts are polled on each pass so pending events can be serviced while
                // callbacks run.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                // A zero slot is empty and skipped; a non-zero slot is treated as a code address
                // and run through Dispatcher.Call.
                if (c.V0 != 0u)
                {
                    c.RA = 2148486388u;
                    Dispatcher.Call(c, m, c.V0);
                }
                uint z = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, z);
                uint aa = c.S1;
                c.V0 = (uint)((int)c.S1 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)8, c.V0, aa);
                if (c.V0 == 0u) break;
                uint ab = c.S0;
                c.S0 = c.S0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, ab);
            }
            uint ac = c.S0;
            // This final advance mirrors a delay-slot instruction; S0 is reloaded from the frame
            // right after, so its value is not used.
            c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, ac);
            c.A0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(c.At - 4000u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At - 4000u, 0u);
            c.RA = 2148486424u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EBA00(c, m);
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            // The handler always reports 0 in V0.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint ad = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, ad);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2094)]
        public static void FlushCache(CpuContext c, IMemory m)
        {
            // Slot 2094 replaces FlushCache_Orig when a hook is installed.
            var hook = __HookSlots[2094];
            if (hook != null) { hook(c, m); return; }
            FlushCache_Orig(c, m);
        }
        /// <summary>Real FlushCache (hooked).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FlushCache_Orig(CpuContext c, IMemory m)
        {
            // FlushCache_Orig builds no frame and saves nothing; it sets T2 to address 160 and T1
            // to selector 68, then dispatches to that address.
            c.T2 = 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            c.T1 = 68u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            Dispatcher.Call(c, m, c.T2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2095)]
        public static void shapedepth(CpuContext c, IMemory m)
        {
            // Slot 2095 replaces shapedepth_Orig when a hook is installed; otherwise the real body
            // runs with the same context and memory.
            var hook = __HookSlots[2095];
            if (hook != null) { hook(c, m); return; }
            shapedepth_Orig(c, m);
        }
    }
}
