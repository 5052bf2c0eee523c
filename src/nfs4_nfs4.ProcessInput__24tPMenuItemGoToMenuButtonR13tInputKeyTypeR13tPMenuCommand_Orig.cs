/*
 * Menu item and menu routines that work on emulated CPU registers held in a CpuContext and on
 * guest memory reached through PSMemory. Arguments arrive in A0 to A2, and callee-saved registers
 * are spilled to a frame carved from SP and reloaded before return. Most register and memory steps
 * are also reported to PgxpCpu while Pgxp.CpuTracking is set. Each method without the _Orig suffix
 * looks up its slot in __HookSlots and runs an installed hook in place of the _Orig body. The item
 * setups write a fixed address at item+8, and the command button setup also keeps its third
 * argument at item+12. The input handlers act only when the word behind their second argument
 * equals 2, then fill the command record behind their third argument and rewrite that word to 1,
 * while the menu setup copies a zero-terminated word list into the menu and counts its entries.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Handles one input event for an item: A0 is the item, A1 points to the key word and A2
        /// points to the command record. When the key word is 2 it plays pause sound 4, calls
        /// through the item's table, possibly fills the command record, runs an optional callback
        /// from item+16 and sets the key word to 1. Any other key value leaves memory untouched
        /// apart from the stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__24tPMenuItemGoToMenuButtonR13tInputKeyTypeR13tPMenuCommand_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation makes it
            // throw InvalidCastException.
            PSMemory memory = (PSMemory)m;
            uint tmpAddr;
            uint tmpVal;
            // s keeps the SP from before the 32-byte frame is reserved, only so the Pgxp record of
            // the subtraction gets both values.
            uint s = c.SP;
            c.SP = c.SP - unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s);
            }

            // S0, S1, S2 and RA belong to the caller, so they are parked at frame offsets 16 to 28
            // before this method reuses them to hold its three pointers across the calls below.
            memory.WriteU32(c.SP + unchecked((ushort)(short)16), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            // S0 holds the item pointer for the whole method, because A0 is rewritten for every
            // call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)24), c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + unchecked((ushort)(short)24), c.S2);
            }

            // S2 keeps the key word pointer so the final write of 1 still reaches it after the
            // calls.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 5, c.S2);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)20), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)28), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + unchecked((ushort)(short)28), c.RA);
            }

            // The key word decides the branch: only a value of 2 takes the working path.
            c.V1 = memory.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S2, c.V1);
            }

            c.V0 = unchecked((uint)(short)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // Both branches copy A2 into S1, so S1 holds the command pointer either way; the
            // not-equal branch does nothing more and drops to the epilogue.
            if (c.V1 != c.V0)
            {
                c.S1 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 6, c.S1);
                }
            }
            else
            {
                c.S1 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 6, c.S1);
                }

                // The sound routine receives 4 in A0.
                c.A0 = unchecked((uint)(short)4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                // RA is loaded with a fixed guest return address before the call, which is what a
                // guest jump-and-link would leave there.
                c.RA = unchecked((uint)2148174532);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                AudioCmn_PlayPauseSound__Fi(c, m);

                // The word at item+8 points to a block. The signed halfword at block+16 is added
                // to the item pointer to form the call's first argument, and the word at block+20
                // is the guest address that is called.
                c.V0 = memory.ReadU32(c.S0 + unchecked((ushort)(short)8));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + unchecked((ushort)(short)8), c.V0);
                }

                // The halfword is sign-extended, so 0xFFFC adds -4, not 65532.
                c.A0 = unchecked((uint)((short)memory.ReadU16(c.V0 + unchecked((ushort)(short)16))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V0 + unchecked((ushort)(short)16), c.A0);
                }

                c.V0 = memory.ReadU32(c.V0 + unchecked((ushort)(short)20));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + unchecked((ushort)(short)20), c.V0);
                }

                // Example: an item at 1000 with a halfword of -4 gives A0 = 996.
                tmpAddr = c.S0;
                tmpVal = c.A0;
                c.A0 = tmpAddr + tmpVal;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 16, 4, c.A0, tmpAddr, tmpVal);
                }

                c.RA = unchecked((uint)2148174560);
                // Dispatcher.Call runs the guest function whose address is in V0, and the result
                // comes back in V0; that result decides whether the command record is filled.
                Dispatcher.Call(c, memory, c.V0);

                // A zero result leaves the command record unwritten and moves straight on to the
                // callback check at item+16.
                if (c.V0 == 0)
                {
                    c.V0 = unchecked((uint)(short)6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = unchecked((uint)(short)6);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // A nonzero result makes the command record's first word 6 before the table
                    // call is made a second time.
                    memory.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S1, c.V0);
                    }

                    // The block pointer and offset are read again because V0 and A0 are not
                    // preserved across the first call.
                    c.V0 = memory.ReadU32(c.S0 + unchecked((ushort)(short)8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + unchecked((ushort)(short)8), c.V0);
                    }

                    c.A0 = unchecked((uint)((short)memory.ReadU16(c.V0 + unchecked((ushort)(short)16))));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.V0 + unchecked((ushort)(short)16), c.A0);
                    }

                    c.V0 = memory.ReadU32(c.V0 + unchecked((ushort)(short)20));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + unchecked((ushort)(short)20), c.V0);
                    }

                    tmpAddr = c.S0;
                    tmpVal = c.A0;
                    c.A0 = tmpAddr + tmpVal;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 16, 4, c.A0, tmpAddr, tmpVal);
                    }

                    c.RA = unchecked((uint)2148174600);
                    Dispatcher.Call(c, memory, c.V0);

                    // The second call's result becomes the command record's second word, at
                    // command+4.
                    memory.WriteU32(c.S1 + unchecked((ushort)(short)4), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S1 + unchecked((ushort)(short)4), c.V0);
                    }
                }

                // The word at item+16 is an optional callback address. Zero skips it; otherwise it
                // is called with the command pointer in A0.
                c.V0 = memory.ReadU32(c.S0 + unchecked((ushort)(short)16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + unchecked((ushort)(short)16), c.V0);
                }

                if (c.V0 != 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 17, c.A0);
                    }

                    c.RA = unchecked((uint)2148174628);
                    Dispatcher.Call(c, memory, c.V0);
                }

                // Every pass through the equal-2 branch ends here. Setting the key word to 1 means
                // a second handler looking at the same key word finds 1 rather than 2 and does
                // nothing.
                c.V0 = unchecked((uint)(short)1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                memory.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2, c.V0);
                }
            }

            // Saved registers are reloaded from the same offsets they were written to. SP is
            // raised last because every one of these loads is addressed from it.
            c.RA = memory.ReadU32(c.SP + unchecked((ushort)(short)28));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked((ushort)(short)28), c.RA);
            }

            c.S2 = memory.ReadU32(c.SP + unchecked((ushort)(short)24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + unchecked((ushort)(short)24), c.S2);
            }

            c.S1 = memory.ReadU32(c.SP + unchecked((ushort)(short)20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + unchecked((ushort)(short)16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            // tmpOld keeps the pre-add SP only so the Pgxp record of the addition gets both
            // values.
            uint tmpOld = c.SP;
            c.SP = c.SP + unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmpOld);
            }

            return;
        }

        /// <summary>
        /// Entry for hook slot 1091. An installed hook runs in place of the _Orig body, and all of
        /// that body's register and memory effects are skipped; with no hook the body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1091)]
        public static void __23tPMenuItemCommandButtonUi17tPMenuCommandType(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1091];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            __23tPMenuItemCommandButtonUi17tPMenuCommandType_Orig(c, m);
            return;
        }

        /// <summary>
        /// Sets up a command button item, with A0 as the item and A2 as a value to keep. It first
        /// calls func_800A8168 with A0, A1 and A2 as received, then writes a fixed address at
        /// item+8 and the kept A2 at item+12. Both writes come after the call, so they replace
        /// anything the callee stored at those offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __23tPMenuItemCommandButtonUi17tPMenuCommandType_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint tmpAddr;
            uint s = c.SP;
            // A 32-byte frame is reserved, and only offsets 16, 20 and 24 are written, for S0, S1
            // and RA.
            c.SP = c.SP - unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)16), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)20), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)24), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + unchecked((ushort)(short)24), c.RA);
            }

            // A2 is copied into S1 before the call because argument registers do not survive
            // func_800A8168, and the value is needed for item+12 afterwards.
            c.S1 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 6, c.S1);
            }

            c.RA = unchecked((uint)2148174688);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // A0 to A2 still hold the caller's values here, so the callee receives the same item
            // and arguments.
            func_800A8168(c, m);

            c.V0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 16, c.V0);
            }

            // V1 is built in two steps, a high constant followed by a signed 16-bit add, and the
            // sum goes to item+8. The go-to button handler above reads its table pointer from that
            // same offset.
            c.V1 = unchecked((uint)2147811328);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            tmpAddr = c.V1;
            c.V1 = c.V1 + unchecked((uint)(short)26872);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, unchecked((short)26872), c.V1, tmpAddr);
            }

            // V0 is a copy of S0, the item pointer, so the stores below land in the item.
            memory.WriteU32(c.V0 + unchecked((ushort)(short)8), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.V0 + unchecked((ushort)(short)8), c.V1);
            }

            // item+12 receives the third argument kept in S1. The command button input handler
            // copies this field into the command record.
            memory.WriteU32(c.V0 + unchecked((ushort)(short)12), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.V0 + unchecked((ushort)(short)12), c.S1);
            }

            // The three saved registers are reloaded before SP is raised by 32.
            c.RA = memory.ReadU32(c.SP + unchecked((ushort)(short)24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked((ushort)(short)24), c.RA);
            }

            c.S1 = memory.ReadU32(c.SP + unchecked((ushort)(short)20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + unchecked((ushort)(short)16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            uint tmpOld = c.SP;
            c.SP = c.SP + unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmpOld);
            }

            return;
        }

        /// <summary>
        /// Entry for hook slot 1092; an installed hook is run instead of func_800A8B88_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1092)]
        public static void func_800A8B88(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1092];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800A8B88_Orig(c, m);
            return;
        }

        /// <summary>
        /// Writes the same fixed address as the command button setup at A0+8, then calls
        /// func_800A819C with the argument registers as received. Here the write comes before the
        /// call, so the callee sees it, and any write the callee makes at that offset stands. Only
        /// RA needs saving, at offset 16 of a 24-byte frame, because nothing else is used after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A8B88_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint tmpAddr;
            uint s = c.SP;
            c.SP = c.SP - unchecked((uint)(short)24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, s);
            }

            c.V0 = unchecked((uint)2147811328);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            tmpAddr = c.V0;
            c.V0 = c.V0 + unchecked((uint)(short)26872);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)26872), c.V0, tmpAddr);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)16), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + unchecked((ushort)(short)16), c.RA);
            }

            memory.WriteU32(c.A0 + unchecked((ushort)(short)8), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + unchecked((ushort)(short)8), c.V0);
            }

            c.RA = unchecked((uint)2148174752);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            func_800A819C(c, m);

            c.RA = memory.ReadU32(c.SP + unchecked((ushort)(short)16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked((ushort)(short)16), c.RA);
            }

            uint tmpOld = c.SP;
            c.SP = c.SP + unchecked((uint)(short)24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, tmpOld);
            }

            return;
        }

        /// <summary>
        /// Entry for hook slot 1093; an installed hook is run instead of the command button input
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1093)]
        public static void ProcessInput__23tPMenuItemCommandButtonR13tInputKeyTypeR13tPMenuCommand(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1093];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            ProcessInput__23tPMenuItemCommandButtonR13tInputKeyTypeR13tPMenuCommand_Orig(c, m);
            return;
        }

        /// <summary>
        /// Command button input handler, taking A0 as the item, A1 as the key word pointer and A2
        /// as the command pointer. When the key word is 2 it plays pause sound 4, copies item+12
        /// into the command record's first word and sets the key word to 1. Any other key value
        /// changes nothing outside the frame. Unlike the go-to handler, it writes only the first
        /// command word and makes no calls through the item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__23tPMenuItemCommandButtonR13tInputKeyTypeR13tPMenuCommand_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, s);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)16), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)20), c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            // S1 keeps the key word pointer across the sound call, for the read here and the write
            // of 1 at the end.
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)24), c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + unchecked((ushort)(short)24), c.S2);
            }

            memory.WriteU32(c.SP + unchecked((ushort)(short)28), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + unchecked((ushort)(short)28), c.RA);
            }

            c.V1 = memory.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1, c.V1);
            }

            c.V0 = unchecked((uint)(short)2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // Both branches move A2 into S2, so the command pointer is in a callee-saved register
            // before the sound call.
            if (c.V1 != c.V0)
            {
                c.S2 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 6, c.S2);
                }
            }
            else
            {
                c.S2 = c.A2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(18, 6, c.S2);
                }

                c.A0 = unchecked((uint)(short)4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }

                c.RA = unchecked((uint)2148174820);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }

                AudioCmn_PlayPauseSound__Fi(c, m);

                // item+12 is read after the sound call returns, and S0 keeps the item pointer
                // valid across it.
                c.V0 = memory.ReadU32(c.S0 + unchecked((ushort)(short)12));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + unchecked((ushort)(short)12), c.V0);
                }

                memory.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S2, c.V0);
                }

                c.V0 = unchecked((uint)(short)1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }

                // Rewriting the key word to 1 means no later handler that checks for 2 reacts to
                // the same key word.
                memory.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1, c.V0);
                }
            }

            // The saved registers are reloaded in reverse order of saving before the 32-byte frame
            // is released.
            c.RA = memory.ReadU32(c.SP + unchecked((ushort)(short)28));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + unchecked((ushort)(short)28), c.RA);
            }

            c.S2 = memory.ReadU32(c.SP + unchecked((ushort)(short)24));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + unchecked((ushort)(short)24), c.S2);
            }

            c.S1 = memory.ReadU32(c.SP + unchecked((ushort)(short)20));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + unchecked((ushort)(short)20), c.S1);
            }

            c.S0 = memory.ReadU32(c.SP + unchecked((ushort)(short)16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + unchecked((ushort)(short)16), c.S0);
            }

            uint tmpOld = c.SP;
            c.SP = c.SP + unchecked((uint)(short)32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmpOld);
            }

            return;
        }

        /// <summary>
        /// Entry for hook slot 1094; an installed hook is run instead of the menu setup body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1094)]
        public static void tPMenuConstructor__6tPMenuP10tPMenuItemPv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1094];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            tPMenuConstructor__6tPMenuP10tPMenuItemPv_Orig(c, m);
            return;
        }

        /// <summary>
        /// Fills a menu at A0. A1 is stored at menu+8, and A2 points to a word list ending in a
        /// zero word. Entries are copied to menu+12, menu+16 and onward, the final zero included,
        /// and menu+76 ends as the number of nonzero entries. Example: the list {P, Q, 0} gives +12
        /// = P, +16 = Q, +20 = 0 and +76 = 2, while the list {0} gives +12 = 0 and +76 = 0. No
        /// frame is reserved and no other routine is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void tPMenuConstructor__6tPMenuP10tPMenuItemPv_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint tmpAddr;
            uint rtNew;
            uint rsVal;
            // A2 is moved past an entry before that entry is read back at A2-4, and every loop
            // pass repeats this advance-then-read pattern.
            uint s = c.A2;
            c.A2 = c.A2 + unchecked((uint)(short)4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, s);
            }

            memory.WriteU32(c.A0 + unchecked((ushort)(short)8), c.A1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(5, c.A0 + unchecked((ushort)(short)8), c.A1);
            }

            // The count at menu+76 starts at zero before any entry is examined.
            memory.WriteU32(c.A0 + unchecked((ushort)(short)76), 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.A0 + unchecked((ushort)(short)76), 0);
            }

            c.V0 = memory.ReadU32(c.A2 - 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A2 - 4, c.V0);
            }

            // The first entry is stored at menu+12 on both paths, and a zero first entry ends the
            // work there.
            if (c.V0 == 0)
            {
                memory.WriteU32(c.A0 + unchecked((ushort)(short)12), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + unchecked((ushort)(short)12), c.V0);
                }
            }
            else
            {
                memory.WriteU32(c.A0 + unchecked((ushort)(short)12), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A0 + unchecked((ushort)(short)12), c.V0);
                }

                // Each store address is menu + A1 + 8. A1 starts at 4 and grows by 4 before each
                // use, so the first pass writes menu+16 and the second writes menu+20.
                c.A1 = unchecked((uint)(short)4);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }

                while (true)
                {
                    // Interrupts.Poll is called on every pass, so pending emulated interrupts are
                    // serviced while the loop runs.
                    Interrupts.Poll(c, m);

                    tmpAddr = c.A1;
                    c.A1 = c.A1 + unchecked((uint)(short)4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, tmpAddr);
                    }

                    // The count rises once per pass, including the pass that finds the zero.
                    // Because the first entry was nonzero, the final count equals the number of
                    // nonzero entries, for example 2 for {P, Q, 0}.
                    c.V0 = memory.ReadU32(c.A0 + unchecked((ushort)(short)76));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A0 + unchecked((ushort)(short)76), c.V0);
                    }

                    tmpAddr = c.A2;
                    c.A2 = c.A2 + unchecked((uint)(short)4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, tmpAddr);
                    }

                    tmpAddr = c.V0;
                    c.V0 = c.V0 + unchecked((uint)(short)1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, tmpAddr);
                    }

                    memory.WriteU32(c.A0 + unchecked((ushort)(short)76), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + unchecked((ushort)(short)76), c.V0);
                    }

                    c.V1 = memory.ReadU32(c.A2 - 4);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A2 - 4, c.V1);
                    }

                    rsVal = c.A0;
                    rtNew = c.A1;
                    c.V0 = rsVal + rtNew;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 4, 5, c.V0, rsVal, rtNew);
                    }

                    // On a zero entry the loop exits before its own store, leaving V0 at menu + A1
                    // for that pass.
                    if (c.V1 == 0)
                    {
                        break;
                    }

                    memory.WriteU32(c.V0 + unchecked((ushort)(short)8), c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.V0 + unchecked((ushort)(short)8), c.V1);
                    }
                }

                // The zero that ended the loop is written into the slot just computed, so the
                // copied list in the menu is zero-terminated too.
                memory.WriteU32(c.V0 + unchecked((ushort)(short)8), c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.V0 + unchecked((ushort)(short)8), c.V1);
                }
            }

            return;
        }

        /// <summary>
        /// Entry for hook slot 1095: an installed hook replaces the body, and otherwise
        /// __6tPMenuP10tPMenuIteme_Orig runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1095)]
        public static void __6tPMenuP10tPMenuIteme(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1095];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            __6tPMenuP10tPMenuIteme_Orig(c, m);
            return;
        }
    }
}
