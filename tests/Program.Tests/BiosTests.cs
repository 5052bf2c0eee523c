// Tests of the BIOS replacement (stubs/RecompOne.Runtime/BiosCore.cs, Interrupts.cs), called
// through the game's own BIOS thunks in nfs4_nfs4.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class BiosTests
    {
        readonly PSMemory m = new PSMemory(0);
        readonly CpuContext c = new CpuContext { SP = 0x801FFF00, RA = 0x80010000 };

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own PSMemory and
        /// context, and Bios.Init runs against that memory before the test body.
        /// </summary>
        public BiosTests() => Bios.Init(m);

        /// <summary>
        /// Writes the string as ASCII plus a trailing zero byte, so "racer" takes six bytes and the
        /// string functions under test find their terminator.
        /// </summary>
        void Put(uint addr, string s)
        {
            var bytes = Encoding.ASCII.GetBytes(s + "\0");
            for (int i = 0; i < bytes.Length; i++) m.WriteU8(addr + (uint)i, bytes[i]);
        }

        [Fact]
        public void Memcpy_copies_the_bytes_and_returns_the_destination()
        {
            Put(0x80100000, "racer");
            // A0 is the destination, A1 the source and A2 the byte count. The copy must come back
            // in V0 as the destination address.
            c.A0 = 0x80100100; c.A1 = 0x80100000; c.A2 = 5;
            nfs4_nfs4.func_800EB420(c, m);
            Assert.Equal(0x80100100u, c.V0);
            Assert.Equal((byte)'r', m.ReadU8(0x80100100));
            // "racer"[4] is 'r', so this byte shows that all five bytes arrived, not just the
            // first.
            Assert.Equal((byte)'r', m.ReadU8(0x80100104));
            Assert.Equal(0, m.ReadU8(0x80100105));
        }

        [Fact]
        public void Strcmp_orders_two_strings()
        {
            Put(0x80100000, "TRACK1");
            Put(0x80100100, "TRACK2");
            // The strings first differ at index 5, where '1' (0x31) is below '2' (0x32), so the
            // result must be negative. V0 is cast to int because the 32-bit register holds a
            // signed result.
            c.A0 = 0x80100000; c.A1 = 0x80100100;
            nfs4_nfs4.func_800E6968(c, m);
            Assert.True((int)c.V0 < 0);
        }

        [Fact]
        public void Strlen_counts_up_to_the_terminator()
        {
            Put(0x80100000, "SLUS_008.26");
            c.A0 = 0x80100000;
            nfs4_nfs4.strlen(c, m);
            // "SLUS_008.26" has 11 characters, and the terminator that Put adds is not counted.
            Assert.Equal(11u, c.V0);
        }

        [Fact]
        public void Event_opened_enabled_and_delivered_is_tested_ready_once()
        {
            c.A0 = 0xF4000001; c.A1 = 4; c.A2 = 0x2000; c.A3 = 0;   // card event, "ready" mode
            nfs4_nfs4.func_801077CC(c, m);                           // OpenEvent
            uint handle = c.V0;
            c.A0 = handle;
            nfs4_nfs4.func_801077BC(c, m);                           // EnableEvent
            c.A0 = 0xF4000001; c.A1 = 4;
            nfs4_nfs4.func_8010D354(c, m);                           // DeliverEvent

            // The first TestEvent after the delivery reports 1, and the second reports 0, so a
            // test consumes the delivered state.
            c.A0 = handle;
            nfs4_nfs4.func_8010D4D0(c, m);                           // TestEvent
            Assert.Equal(1u, c.V0);
            c.A0 = handle;
            nfs4_nfs4.func_8010D4D0(c, m);
            Assert.Equal(0u, c.V0);
        }

        /// <summary>
        /// Registered with the Dispatcher, this overlay maps the one address 0x80300000 inside
        /// Base..Base+Size to a C# handler, so the BIOS can call a game routine there.
        /// </summary>
        sealed class HandlerOverlay : IOverlay
        {
            public string Name => "bios-tests";
            public int LbaStart => -1;
            public uint Base => 0x80300000;
            public uint Size => 0x100;
            public IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; set; }
        }

        /// <summary>
        /// Snapshots every register in a fixed order, so two snapshots compare element by element
        /// with Assert.Equal.
        /// </summary>
        static uint[] Registers(CpuContext x) => new[]
        {
            x.At, x.V0, x.V1, x.A0, x.A1, x.A2, x.A3, x.T0, x.T1, x.T2, x.T3, x.T4, x.T5, x.T6, x.T7,
            x.T8, x.T9, x.S0, x.S1, x.S2, x.S3, x.S4, x.S5, x.S6, x.S7, x.K0, x.K1, x.GP, x.SP, x.FP,
            x.RA, x.HI, x.LO, x.SR, x.EPC, x.Cause,
        };

        [Fact]
        public void A_handler_queued_with_SysEnqIntRP_runs_on_the_next_blank_and_the_interrupted_registers_are_unchanged()
        {
            int ran = 0;
            Dispatcher.Register("bios-tests", new HandlerOverlay
            {
                Functions = new Dictionary<uint, Action<CpuContext, IMemory>>
                {
                    // func1: acknowledges the vertical blank and clobbers registers.
                    [0x80300000] = (h, mem) => { ran++; mem.WriteU32(0x1F801070, ~1u); h.S0 = h.SP = h.RA = 0xDEAD; h.V0 = 0; },
                },
            });
            Dispatcher.Load("bios-tests");
            // The chain entry: next, func2, func1, spare.
            m.WriteU32(0x80100000, 0); m.WriteU32(0x80100004, 0); m.WriteU32(0x80100008, 0x80300000); m.WriteU32(0x8010000C, 0);
            c.A0 = 2; c.A1 = 0x80100000;
            nfs4_nfs4.func_8010CC34(c, m);                           // SysEnqIntRP(2, entry)
            m.WriteU32(0x1F801074, 1);                               // I_MASK: the vertical blank
            c.SR = 0x401;                                            // interrupts enabled
            // These distinctive values differ from what the handler writes (0xDEAD and 0). Equal
            // snapshots afterwards therefore show that the interrupted registers were put back
            // after the handler ran.
            c.S0 = 0x1234; c.V0 = 0x5678;
            var before = Registers(c);

            // Polls in a busy loop for up to two seconds and stops at the handler's first run. If
            // no blank arrives in that time, ran stays 0 and the next assert fails.
            var clock = Stopwatch.StartNew();
            while (ran == 0 && clock.ElapsedMilliseconds < 2000) Interrupts.Poll(c, m);

            Assert.Equal(1, ran);
            Assert.Equal(before, Registers(c));
        }
    }
}
