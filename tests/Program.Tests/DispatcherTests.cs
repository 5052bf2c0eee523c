/*
 * Checks how Dispatcher resolves a call address against the tables that are resident. An address
 * that belongs only to a registered but unloaded table fails with the address in the message. A
 * hook slot that is set runs in place of the function at that address. Each test resets the static
 * dispatcher first.
 */
using System;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class DispatcherTests
    {
        [Fact]
        public void An_address_that_no_resident_table_holds_fails_naming_it()
        {
            Dispatcher.Reset();
            Dispatcher.Register("main", new MainDispatchTable());
            Dispatcher.Register("front", new FrontDispatchTable());
            // Only main is loaded; front is registered but not resident.
            Dispatcher.Load("main");

            // 0x800111F0 is in the front overlay's table, but front is not resident.
            var e = Assert.Throws<InvalidOperationException>(() => Dispatcher.Call(new CpuContext(), new PSMemory(0), 0x800111F0));
            Assert.Contains("0x800111F0", e.Message);
        }

        [Fact]
        public void A_set_hook_slot_runs_instead_of_the_original_function()
        {
            Dispatcher.Reset();
            Dispatcher.Register("main", new MainDispatchTable());
            Dispatcher.Load("main");
            var memory = new PSMemory(0);
            var ctx = new CpuContext { SP = 0x801FFF00 };
            int calls = 0;
            // Slot 2 of main is the function at 0x801D0404. The assertion inside checks that the
            // hook receives the caller's own context.
            nfs4_main.__HookSlots[2] = (c, m) => { calls++; Assert.Same(ctx, c); };
            try
            {
                Dispatcher.Call(ctx, memory, 0x801D0404);
            }
            finally { nfs4_main.__HookSlots[2] = null; }

            Assert.Equal(1, calls);
            // The original would have opened a stack frame and written to RAM.
            Assert.Equal(0x801FFF00u, ctx.SP);
            // The word just below SP is still zero.
            Assert.Equal(0u, memory.ReadU32(0x801FFEFC));
        }
    }
}
