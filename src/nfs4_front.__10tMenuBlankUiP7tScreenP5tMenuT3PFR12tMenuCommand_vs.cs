/*
 * Manages a menu object in emulated memory: it builds the object on top of the __9tMenuNFS4...
 * base, resets it and forwards to ___9tMenuNFS4, draws it, filters its input and runs a timed
 * on/off transition. Each method takes the register state and memory, works on the object whose
 * address arrives in A0, and leaves any result in V0, carving its stack frame from SP and
 * restoring it on exit. TransitionOn or TransitionOff arm the fields at offsets 112, 116 and 118,
 * Draw moves the counter at 116 each frame while 112 is set, and TransitionIsFinished reads that
 * counter to clear 112 and report completion. Each public entry first defers to a hook slot, and
 * each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [HookSlot(145)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __10tMenuBlankUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(CpuContext c, IMemory m)
        {
            // A non-null delegate in the slot replaces the whole method: it runs instead of the
            // _Orig body, which is skipped, so a hook that still wants the default behaviour must
            // call the _Orig method itself. The other wrappers below follow the same rule with
            // their own slot numbers.
            Action<CpuContext, IMemory> hook = __HookSlots[145];
            if (hook is not null) { hook(c, m); return; }
            __10tMenuBlankUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(c, m);
        }

        /// <summary>
        /// Builds the object at A0: forwards A0–A3 plus three stack arguments to __9tMenuNFS4...,
        /// then stores its own settings and returns the object address in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __10tMenuBlankUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint spIn;
            uint shlSrc;
            uint sraSrc;
            uint hiSrc;
            uint spOut;
            spIn = c.SP;
            // Reserves a 40-byte frame; bytes 16–27 become the outgoing stack arguments for the
            // base call, and 32 and 36 hold the saved S0 and RA.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, spIn);
            mem.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // S0 keeps the object address across the call, because A0 is reused below to carry an
            // argument.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // The caller's fifth, sixth and seventh arguments sit at the caller's SP+16..24, which
            // is SP+56..64 after the 40-byte drop.
            c.V1 = mem.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 56, c.V1);
            c.A0 = mem.ReadU32(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60, c.A0);
            c.V0 = mem.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
            mem.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            // The seventh argument is narrowed to a signed 16-bit value: shifting left and then
            // arithmetically right by 16 keeps only the low half with its sign, so 0x0001FFFF
            // becomes 0xFFFFFFFF (-1) while 0x00000064 stays 100.
            shlSrc = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, shlSrc);
            sraSrc = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, sraSrc);
            // The three stack arguments are rewritten into the same slots of this frame so the
            // base call finds them at its SP+16..24; A1–A3 pass through unchanged.
            mem.WriteU32(c.SP + 20, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20, c.A0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
            mem.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
            // RA is set to the address following this call site, as a jump-and-link would leave it
            // for the callee.
            c.RA = 0x8001BA30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __9tMenuNFS4UiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
            // After the base call, V0 is set to the object address as the return value, replacing
            // whatever the base left there.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // The word at +104 receives the fixed address 0x80010678 (0x80010000 + 1656); because
            // it is written after the base call, this value wins over anything the base stored
            // there. Draw later reads a call target and an offset through it.
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            hiSrc = c.V1;
            c.V1 = c.V1 + 1656;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1656, c.V1, hiSrc);
            mem.WriteU32(c.V0 + 104, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 104, c.V1);
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Word +12 is set to 1 and halfword +100 cleared; the transition fields at 112–118 are
            // not touched here.
            mem.WriteU32(c.V0 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12, c.V1);
            mem.WriteU16(c.V0 + 100, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 100, 0);
            // S0 and RA come back from the frame before SP is released, so the caller's S0
            // survives the call.
            c.RA = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S0 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            spOut = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spOut);
        }

        [HookSlot(146)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BA5C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[146];
            if (hook is not null) { hook(c, m); return; }
            func_8001BA5C_Orig(c, m);
        }

        /// <summary>
        /// Puts the same address 0x80010678 back into +104 of the object at A0, then forwards to
        /// ___9tMenuNFS4 with A0–A3 untouched; V0 is whatever that call leaves. The 24-byte frame
        /// only preserves RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BA5C_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint spIn;
            uint hiSrc;
            uint spOut;
            spIn = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spIn);
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            hiSrc = c.V0;
            c.V0 = c.V0 + 1656;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1656, c.V0, hiSrc);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.A0 + 104, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 104, c.V0);
            c.RA = 0x8001BA74;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___9tMenuNFS4(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            spOut = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOut);
        }

        [HookSlot(147)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__10tMenuBlank(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[147];
            if (hook is not null) { hook(c, m); return; }
            Draw__10tMenuBlank_Orig(c, m);
        }

        /// <summary>
        /// Draws only while the active flag at +112 is nonzero; otherwise it returns without
        /// drawing or moving the counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__10tMenuBlank_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint spIn;
            uint addBase;
            uint addOffset;
            uint shlSrc;
            uint sraSrc;
            uint sumBase;
            uint sumDelta;
            uint spOut;
            spIn = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spIn);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = mem.ReadU32(c.S0 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 112, c.V0);
            if (c.V0 != 0)
            {
                // Indirect call through the table whose address is stored at +104: the signed
                // halfword at table+56 is added to the object address to form A0, and the word at
                // table+60 is the target handed to Dispatcher.Call. An adjustment of 0 passes the
                // object itself, 8 passes object+8.
                c.V0 = mem.ReadU32(c.S0 + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 56, c.A0);
                c.V0 = mem.ReadU32(c.V0 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 60, c.V0);
                addBase = c.S0;
                addOffset = c.A0;
                c.A0 = addBase + addOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, addBase, addOffset);
                c.RA = 0x8001BAC0;
                Dispatcher.Call(c, m, c.V0);
                // The step byte at +118 is sign-extended through the 24-bit shift pair, so 0xF8
                // becomes -8 and 0x08 stays 8.
                c.V0 = mem.ReadU8(c.S0 + 118);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = mem.ReadU16(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 116, c.V1);
                shlSrc = c.V0;
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, shlSrc);
                sraSrc = c.V0;
                c.V0 = (uint)((int)c.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, sraSrc);
                // The step is added to the signed counter at +116 and only the low 16 bits are
                // written back. After TransitionOff the counter goes -112, -104, … and reaches 0
                // after 14 draws; after TransitionOn it goes 0, -8, … down to -112. Draw never
                // clears the flag itself, so if TransitionIsFinished is not called the counter
                // keeps moving and wraps within 16 bits.
                sumBase = c.V1;
                sumDelta = c.V0;
                c.V1 = sumBase + sumDelta;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, sumBase, sumDelta);
                mem.WriteU16(c.S0 + 116, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 116, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            spOut = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOut);
        }

        [HookSlot(148)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__10tMenuBlank7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[148];
            if (hook is not null) { hook(c, m); return; }
            ProcessInput__10tMenuBlank7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }

        /// <summary>
        /// The key value is read through the reference passed in A2, and RA is saved because the
        /// base handler call overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__10tMenuBlank7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint spIn;
            uint spOut;
            bool firstKeyMatched;
            spIn = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, spIn);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.V1 = mem.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Key values 512 and 1024 are both answered by writing 1 into that same reference and
            // returning, so the base handler never sees them.
            firstKeyMatched = c.V1 == c.V0;
            c.V0 = 1024;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (firstKeyMatched || c.V1 == c.V0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            }
            else
            {
                // Any other key clears the word at +16 of the object and is handed, with A0–A3
                // unchanged, to ProcessInput__5tMenu....
                mem.WriteU32(c.A0 + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 16, 0);
                c.RA = 0x8001BB1C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            spOut = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, spOut);
        }

        [HookSlot(149)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BB2C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[149];
            if (hook is not null) { hook(c, m); return; }
            func_8001BB2C_Orig(c, m);
        }

        /// <summary>
        /// Empty: does nothing and leaves every register and all memory untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BB2C_Orig(CpuContext c, IMemory m)
        {
        }

        [HookSlot(150)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BB34(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[150];
            if (hook is not null) { hook(c, m); return; }
            func_8001BB34_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001BB34_Orig(CpuContext c, IMemory m)
        {
            // Returns 0xFFFFFFFF (-1 when read as signed) in V0 without reading the object or
            // touching the stack.
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        [HookSlot(151)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__10tMenuBlank(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[151];
            if (hook is not null) { hook(c, m); return; }
            TransitionOff__10tMenuBlank_Orig(c, m);
        }

        /// <summary>
        /// Arms a rising transition: step +8 at +118, active flag 1 at +112, and counter -112 at
        /// +116.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__10tMenuBlank_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 118, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 118, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 112, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 112, c.V0);
            // 0xFFFFFF90 is -112; the halfword store keeps 0xFF90, which reads back as -112
            // through the signed load in Draw.
            c.V0 = 0xFFFFFF90;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A0 + 116, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 116, c.V0);
        }

        [HookSlot(152)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__10tMenuBlank(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[152];
            if (hook is not null) { hook(c, m); return; }
            TransitionOn__10tMenuBlank_Orig(c, m);
        }

        /// <summary>
        /// Arms the opposite, falling transition: step byte 0xF8 (-8 when read signed), active flag
        /// 1 and counter 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__10tMenuBlank_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 0xFFFFFFF8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 118, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 118, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 112, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 112, c.V0);
            mem.WriteU16(c.A0 + 116, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 116, 0);
        }

        [HookSlot(153)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__10tMenuBlank(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[153];
            if (hook is not null) { hook(c, m); return; }
            TransitionIsFinished__10tMenuBlank_Orig(c, m);
        }

        /// <summary>
        /// Recomputes the active flag at +112 from the counter and the step's sign, stores it so
        /// Draw stops once the end is reached, and returns its inverse in V0: 1 when finished, 0
        /// while running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__10tMenuBlank_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint shiftSrc;
            uint cmpSrc;
            uint flipSrc;
            uint resultSrc;
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A0 + 118);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A positive step means the counter rises toward 0: the flag is the counter's sign
            // bit, so -8 gives 1 (running) and 0 gives 0 (finished).
            if ((int)c.V0 > 0)
            {
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                shiftSrc = c.V0;
                c.V0 = c.V0 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, shiftSrc);
            }
            else
            {
                // A zero or negative step means the counter falls: the compare yields 1 only below
                // -111 and is then flipped, so the flag stays 1 at -104 and becomes 0 at -112.
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                cmpSrc = c.V0;
                c.V0 = (uint)((int)c.V0 < -111 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -111, c.V0, cmpSrc);
                flipSrc = c.V0;
                c.V0 = c.V0 ^ 1;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, flipSrc);
            }
            mem.WriteU32(c.A0 + 112, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 112, c.V0);
            // The flag just stored is read back and flipped with XOR 1 for the return value, so
            // flag 1 returns 0 and flag 0 returns 1.
            c.V0 = mem.ReadU32(c.A0 + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 112, c.V0);
            resultSrc = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, resultSrc);
        }
    }
}
