/*
 * Builds, sets up, destroys and handles input for menu objects, working on emulated MIPS registers
 * in the CpuContext and on emulated memory. Each public method first checks its numbered hook slot
 * and runs the registered hook instead of the translated body when one is present. The methods
 * share one layout: the item pointers sit at offset 16 + 4 * index and end at a null entry, the
 * current index is at offset 8, and bit 0 of an item's first word marks an item that
 * Initialize__5tMenu skips and that the button input handler ignores. __5tMenuUi zeroes the index,
 * tMenuConstructor fills the item slots, and both must run before Initialize__5tMenu reads them.
 */
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Hook slot 366
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(366)]
        public static void ProcessInput__23tMenuItemGoToMenuButton7tPlayerR13tInputKeyTypeR12tMenuCommand(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // __HookSlots is indexed by the number in the HookSlot attribute. A registered entry
            // gets the same context and memory and replaces the _Orig body entirely, so the body's
            // stack, register and memory effects happen only if the hook does them itself.
            var hook = __HookSlots[366];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            // With no hook registered, the translated body runs directly. Every wrapper in this
            // class follows this pattern with its own slot number.
            ProcessInput__23tMenuItemGoToMenuButton7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }



        /// <summary>
        /// A0 is the item, whose first word holds flag bits; A2 points to a word that is compared
        /// with 2; A3 points to a two-word output record. Only when flag bit 0 is clear and that
        /// word equals 2 does the method fill the record, call the item's optional callback and set
        /// the A2 word to 1. Otherwise it writes nothing outside its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ProcessInput__23tMenuItemGoToMenuButton7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The memory interface is cast to PSMemory for the typed reads and writes, so passing
            // another IMemory implementation throws InvalidCastException here.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            // Reserves a 32-byte frame. RA and S0 are saved at offsets 28 and 24 because the
            // dispatched callback below may overwrite both, and they are reloaded from the same
            // slots before SP is released.
            uint _80057A5C = (uint)(c.SP - 32);
            // Each Pgxp call runs only while CPU tracking is on and repeats the register numbers,
            // address and values of the operation beside it, so any edit to an operation needs the
            // matching edit to its Pgxp line.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29/*sp*/, 29/*sp*/, unchecked((short)-32), c.SP - 32, c.SP);
            c.SP = _80057A5C;
            mem.WriteU32((c.SP + 28), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31/*ra*/, c.SP + 28, c.RA);
            mem.WriteU32((c.SP + 24), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16/*s0*/, c.SP + 24, c.S0);
            // A1 keeps the item's flag word for both bit tests below. Bit 0 skips all handling,
            // and bit 6 (value 64) later picks the first word of the output record.
            c.A1 = mem.ReadU32(c.A0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5/*a1*/, c.A0 + 0, c.A1);
            uint _80057A80 = (uint)c.A1;
            c.V0 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2/*v0*/, 5/*a1*/, unchecked((ushort)1), c.V0, _80057A80);
            if (c.V0 != 0)
            {
                // S0 takes A2 on this path as well, but nothing here uses it; control goes
                // straight to restoring RA and S0.
                c.S0 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16/*s0*/, 6/*a2*/, c.A2);
            }
            else
            {
                // A2 is copied into the callee-saved S0 so that the pointer survives the callback
                // call, which may overwrite argument registers.
                c.S0 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16/*s0*/, 6/*a2*/, c.A2);
                c.V1 = mem.ReadU32(c.A2 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3/*v1*/, c.A2 + 0, c.V1);
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2/*v0*/, c.V0);
                // Handling continues only when the word at A2 equals 2. Any other value leaves the
                // record, the callback and the word unchanged.
                if (c.V1 == c.V0)
                {
                    // The word at item offset 20 decides whether the output record is written; a
                    // zero value skips to the callback check.
                    c.V0 = mem.ReadU32(c.A0 + 20);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.A0 + 20, c.V0);
                    if (c.V0 == 0)
                    {
                        uint _80057BA0 = (uint)c.A1;
                        c.V0 = c.A1 & 64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2/*v0*/, 5/*a1*/, unchecked((ushort)64), c.V0, _80057BA0);
                    }
                    else
                    {
                        uint _80057AA4 = (uint)c.A1;
                        c.V0 = c.A1 & 64;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2/*v0*/, 5/*a1*/, unchecked((ushort)64), c.V0, _80057AA4);
                        // When bit 6 is clear, the first record word is 1; when it is set, the
                        // first word is V1, which is 2 here because of the equality test above.
                        // Example: flags 0x40 and a nonzero offset-20 word give the record {2,
                        // that word}.
                        if (c.V0 == 0)
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2/*v0*/, c.V0);
                            mem.WriteU32(c.A3 + 0, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.A3 + 0, c.V0);
                        }
                        else
                        {
                            c.V0 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2/*v0*/, c.V0);
                            mem.WriteU32(c.A3 + 0, c.V1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3/*v1*/, c.A3 + 0, c.V1);
                        }
                        // The second record word is a fresh read of item offset 20, the nonzero
                        // value tested above.
                        c.V0 = mem.ReadU32(c.A0 + 20);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.A0 + 20, c.V0);
                        mem.WriteU32(c.A3 + 4, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.A3 + 4, c.V0);
                    }
                    // Item offset 28 holds an optional code address. When it is nonzero, it is
                    // called through the dispatcher with A0 set to the output record from A3 and
                    // RA set to the return address of the translated call site.
                    c.V0 = mem.ReadU32(c.A0 + 28);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.A0 + 28, c.V0);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.A3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4/*a0*/, 7/*a3*/, c.A3);
                        c.RA = 0x8002543C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, mem, c.V0);
                    }
                    // After the record and the optional callback, the word at the saved A2 pointer
                    // is set to 1, so a second call with the same word no longer passes the
                    // equals-2 test.
                    c.V0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2/*v0*/, c.V0);
                    mem.WriteU32(c.S0 + 0, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.S0 + 0, c.V0);
                }
            }
            // The epilogue reloads RA and S0 from the frame and releases the 32 bytes, so SP ends
            // as it was on entry.
            c.RA = mem.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31/*ra*/, c.SP + 28, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16/*s0*/, c.SP + 24, c.S0);
            uint _80057AE0 = (uint)(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29/*sp*/, 29/*sp*/, unchecked((short)32), c.SP + 32, c.SP);
            c.SP = _80057AE0;
        }



        /// <summary>
        /// Hook slot 367
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(367)]
        public static void tMenuConstructor__5tMenuP9tMenuItemPv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[367];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            tMenuConstructor__5tMenuP9tMenuItemPv_Orig(c, m);
        }



        /// <summary>
        /// A0 is the menu, A1 its first item and A2 a pointer to a zero-terminated list of further
        /// item pointers. The halfword at offset 100 is cleared and A1 goes into slot 0 at offset
        /// 16. Each list entry, including the final zero, is then copied into the next slot at 16 +
        /// 4 * index. Example: A2 pointing at {p, q, 0} fills slots 1, 2 and 3 with p, q and 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void tMenuConstructor__5tMenuP9tMenuItemPv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2/*v0*/, 0/*zero*/, c.V0);
            mem.WriteU16((c.A0 + 100), (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0/*zero*/, c.A0 + 100, 0);
            mem.WriteU32((c.A0 + 16), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5/*a1*/, c.A0 + 16, c.A1);
            // The loop ends only when it copies a zero word from the list, so callers must supply
            // that terminator.
            while (true)
            {
                // Interrupts.Poll runs at the top of every pass, as in the other loop in this
                // class, so pending emulated interrupts can be serviced while the loop runs.
                RecompOne.Runtime.Interrupts.Poll(c, mem);
                uint _80057B74 = (uint)c.A2;
                // A2 is advanced before the load, so the word read at A2 - 4 is the entry the
                // pointer named at the start of this pass.
                c.A2 = c.A2 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6/*a2*/, 6/*a2*/, unchecked((short)4), c.A2, _80057B74);
                uint _80057B7C = (uint)c.V0;
                // A1 is the slot index being filled, 1 on the first pass. V0 becomes the menu
                // address plus 4 * A1, which is the slot address minus 16.
                c.A1 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5/*a1*/, 2/*v0*/, unchecked((short)1), c.V0 + 1, _80057B7C);
                uint _80057B90 = (uint)c.A1;
                c.V0 = c.A1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2/*v0*/, 5/*a1*/, 2, c.V0, _80057B90);
                c.V1 = mem.ReadU32(c.A2 - 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3/*v1*/, c.A2 - 4, c.V1);
                uint _80057B8C = (uint)c.A0;
                uint _80057B94 = (uint)c.V0;
                c.V0 = c.A0 + c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2/*v0*/, 4/*a0*/, 2/*v0*/, c.V0, _80057B8C, _80057B94);
                if (c.V1 == 0)
                {
                    // The zero terminator is stored as well; it is the null slot at which
                    // Initialize__5tMenu wraps its index back to 0.
                    mem.WriteU32((c.V0 + 16), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3/*v1*/, c.V0 + 16, c.V1);
                    return;
                }
                else
                {
                    mem.WriteU32((c.V0 + 16), c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3/*v1*/, c.V0 + 16, c.V1);
                    // V0 carries the slot index into the next pass, where it is incremented again.
                    c.V0 = c.A1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2/*v0*/, 5/*a1*/, c.A1);
                }
            }
        }



        /// <summary>
        /// Hook slot 368
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(368)]
        public static void __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[368];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(c, m);
        }



        /// <summary>
        /// A leaf routine with no frame: it stores its arguments into the object at A0 and returns
        /// that pointer in V0. The fifth to seventh arguments are read from SP + 16, 20 and 24, the
        /// caller's stack slots after the 16 bytes that the MIPS calling convention reserves for
        /// the four register arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2/*v0*/, 4/*a0*/, c.A0);
            // V1 becomes 0x80010000 + 4208 = 0x80011070, the same fixed address that ___5tMenu
            // writes to offset 104.
            c.V1 = 0x80010000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3/*v1*/, c.V1);
            c.A0 = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4/*a0*/, c.SP + 16, c.A0);
            c.T0 = mem.ReadU32(c.SP + 20);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8/*t0*/, c.SP + 20, c.T0);
            c.T1 = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9/*t1*/, c.SP + 24, c.T1);
            uint _80059C50 = (uint)c.V1;
            c.V1 = c.V1 + 4208;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3/*v1*/, 3/*v1*/, unchecked((short)4208), c.V1, _80059C50);
            // Offset 104 gets the fixed address, offset 0 gets A1, offsets 80 and 84 get A2 and
            // A3, and offsets 92 and 96 get the fifth and sixth arguments.
            mem.WriteU32((c.V0 + 104), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3/*v1*/, c.V0 + 104, c.V1);
            mem.WriteU32((c.V0 + 0), c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5/*a1*/, c.V0 + 0, c.A1);
            // Offset 8 is the current-item index that Initialize__5tMenu reads, so zeroing it
            // makes a fresh menu start its search at slot 0.
            mem.WriteU32((c.V0 + 8), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0/*zero*/, c.V0 + 8, 0);
            mem.WriteU32((c.V0 + 80), c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6/*a2*/, c.V0 + 80, c.A2);
            mem.WriteU32((c.V0 + 84), c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7/*a3*/, c.V0 + 84, c.A3);
            mem.WriteU32((c.V0 + 12), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0/*zero*/, c.V0 + 12, 0);
            mem.WriteU32((c.V0 + 88), 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0/*zero*/, c.V0 + 88, 0);
            mem.WriteU32((c.V0 + 92), c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4/*a0*/, c.V0 + 92, c.A0);
            mem.WriteU32((c.V0 + 96), c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8/*t0*/, c.V0 + 96, c.T0);
            // Only the low 16 bits of the seventh argument are kept, as the halfword at offset 4;
            // for example, 0x00012345 stores 0x2345.
            mem.WriteU16((c.V0 + 4), (ushort)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(9/*t1*/, c.V0 + 4, c.T1);
        }



        /// <summary>
        /// Hook slot 369
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(369)]
        public static void ___5tMenu(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[369];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            ___5tMenu_Orig(c, m);
        }



        /// <summary>
        /// Takes the object in A0 and a flag word in A1. On both paths it stores 0x80011070
        /// (0x80010000 + 4208) at offset 104. It calls nfs4_nfs4.func_800A4910, with A0 still
        /// holding the object, only when bit 0 of A1 is set; for example, A1 = 3 makes the call and
        /// A1 = 2 does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___5tMenu_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            // The 24-byte frame holds RA at SP + 16 across the optional call, and RA is reloaded
            // from it on both paths.
            uint _80057F20 = (uint)(c.SP - 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29/*sp*/, 29/*sp*/, unchecked((short)-24), c.SP - 24, c.SP);
            c.SP = _80057F20;
            c.V0 = 0x80010000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2/*v0*/, c.V0);
            uint _80057F2C = (uint)c.V0;
            c.V0 = c.V0 + 4208;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2/*v0*/, 2/*v0*/, unchecked((short)4208), c.V0, _80057F2C);
            uint _80057F24 = (uint)c.A1;
            // Only bit 0 of A1 is kept, so higher bits in the flag word have no effect.
            c.A1 = c.A1 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5/*a1*/, 5/*a1*/, unchecked((ushort)1), c.A1, _80057F24);
            mem.WriteU32((c.SP + 16), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31/*ra*/, c.SP + 16, c.RA);
            if (c.A1 == 0)
            {
                mem.WriteU32((c.A0 + 104), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.A0 + 104, c.V0);
            }
            else
            {
                mem.WriteU32((c.A0 + 104), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.A0 + 104, c.V0);
                // RA is set before the direct call so the callee sees the same RA value as at the
                // translated call site.
                c.RA = 0x800254F4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31/*ra*/, c.RA);
                nfs4_nfs4.func_800A4910(c, mem);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31/*ra*/, c.SP + 16, c.RA);
            uint _80057F50 = (uint)(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29/*sp*/, 29/*sp*/, unchecked((short)24), c.SP + 24, c.SP);
            c.SP = _80057F50;
        }



        /// <summary>
        /// Hook slot 370
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(370)]
        public static void Initialize__5tMenu(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[370];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            Initialize__5tMenu_Orig(c, m);
        }



        /// <summary>
        /// Moves the current-item index at offset 8 forward to an item whose flag bit 0 is clear;
        /// item pointers sit at 16 + 4 * index. If the current item already qualifies, the method
        /// returns with the index unchanged. Otherwise it steps forward, wrapping to 0 at a null
        /// slot, until it finds a qualifying item or returns to the starting index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize__5tMenu_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;

            // V1 holds the starting index, which is then kept in A1 as the loop's stop value.
            c.V1 = mem.ReadU32(c.A0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3/*v1*/, c.A0 + 8, c.V1);
            uint _8005A7D4 = (uint)c.V1;
            c.V0 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2/*v0*/, 3/*v1*/, 2, c.V0, _8005A7D4);
            uint _8005A7D0 = (uint)c.A0;
            uint _8005A7D8 = (uint)c.V0;
            c.V0 = c.A0 + c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2/*v0*/, 4/*a0*/, 2/*v0*/, c.V0, _8005A7D0, _8005A7D8);
            c.V0 = mem.ReadU32(c.V0 + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.V0 + 16, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.V0 + 0, c.V0);
            uint _8005A7E8 = (uint)c.V0;
            // XOR with 1 and then AND with 1 invert bit 0 of the item's flag word, so V0 is
            // nonzero exactly when the current item does not have bit 0 set.
            c.V0 = c.V0 ^ 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2/*v0*/, 2/*v0*/, unchecked((ushort)1), c.V0, _8005A7E8);
            uint _8005A7EC = (uint)c.V0;
            c.V0 = c.V0 & 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2/*v0*/, 2/*v0*/, unchecked((ushort)1), c.V0, _8005A7EC);
            if (c.V0 != 0)
            {
                // Fast path: the current item is usable, so the index stays as it was and V0
                // returns 1.
                c.A1 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5/*a1*/, 3/*v1*/, c.V1);
            }
            else
            {
                c.A1 = c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5/*a1*/, 3/*v1*/, c.V1);
                // Each pass rereads the index and re-tests the item it names. The first pass
                // re-tests the item just found to have bit 0 set.
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, mem);
                    c.V1 = mem.ReadU32(c.A0 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3/*v1*/, c.A0 + 8, c.V1);
                    uint _8005A81C = (uint)c.V1;
                    c.V0 = c.V1 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2/*v0*/, 3/*v1*/, 2, c.V0, _8005A81C);
                    uint _8005A818 = (uint)c.A0;
                    uint _8005A820 = (uint)c.V0;
                    c.V0 = c.A0 + c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2/*v0*/, 4/*a0*/, 2/*v0*/, c.V0, _8005A818, _8005A820);
                    c.V0 = mem.ReadU32(c.V0 + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.V0 + 16, c.V0);
                    c.V0 = mem.ReadU32(c.V0 + 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.V0 + 0, c.V0);
                    uint _8005A834 = (uint)c.V0;
                    c.V0 = c.V0 & 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2/*v0*/, 2/*v0*/, unchecked((ushort)1), c.V0, _8005A834);
                    // Found: the index at offset 8 stays on this item and V0 returns index + 1.
                    // Example: items {A set, B set, C clear, null} starting from index 0 step to
                    // 1, then to 2, and stop with index 2 and V0 = 3.
                    if (c.V0 == 0)
                    {
                        uint _8005A840 = (uint)c.V1;
                        c.V0 = c.V1 + 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2/*v0*/, 3/*v1*/, unchecked((short)1), c.V1 + 1, _8005A840);
                        return;
                    }
                    uint _8005A844 = (uint)c.V1;
                    c.V0 = c.V1 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2/*v0*/, 3/*v1*/, unchecked((short)1), c.V1 + 1, _8005A844);
                    // The incremented index is written back before its slot is checked, so that a
                    // null slot can reset it to 0.
                    mem.WriteU32((c.A0 + 8), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2/*v0*/, c.A0 + 8, c.V0);
                    uint _8005A85C = (uint)c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2/*v0*/, 2/*v0*/, 2, c.V0, _8005A85C);
                    uint _8005A858 = (uint)c.A0;
                    uint _8005A860 = (uint)c.V0;
                    c.V0 = c.A0 + c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2/*v0*/, 4/*a0*/, 2/*v0*/, c.V0, _8005A858, _8005A860);
                    c.V0 = mem.ReadU32(c.V0 + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.V0 + 16, c.V0);
                    // A null slot marks the end of the list, so the index wraps to slot 0.
                    if (c.V0 == 0)
                    {
                        mem.WriteU32((c.A0 + 8), 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0/*zero*/, c.A0 + 8, 0);
                    }
                    // The loop ends when the index comes back to the start value in A1. If every
                    // item has bit 0 set, the index ends at its start and V0 holds it; for
                    // example, three flagged items starting from index 0 go to 1 and 2, then wrap
                    // to 0 and stop.
                    c.V0 = mem.ReadU32(c.A0 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2/*v0*/, c.A0 + 8, c.V0);
                } while (c.A1 != c.V0);
            }
        }



        /// <summary>
        /// Hook slot 371
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(371)]
        public static void ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Hook slot 371 is checked as in the other wrappers; without a hook, the call goes to
            // ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig.
            var hook = __HookSlots[371];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }
            ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }
    }
}
