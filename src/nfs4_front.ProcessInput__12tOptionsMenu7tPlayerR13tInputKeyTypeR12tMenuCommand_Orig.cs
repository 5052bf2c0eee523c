/*
 * Recompiled MIPS routines for front-end menus that work on a shared CpuContext register file and
 * PSMemory instead of C# arguments. Arguments arrive in A0–A3 and stack words, results leave in
 * V0, and each body builds and tears down its own stack frame around SP. Public entry points check
 * a numbered __HookSlots entry and run the _Orig body only when that slot is empty. The two
 * ProcessInput bodies filter or rewrite the command word that A2 points to before handing it to
 * the base tMenu handler, and the inside-box constructor clears the halfword at +110 that its
 * input handler later tests. Each register or memory step is mirrored to the Pgxp tracker when
 * CpuTracking is on, using MIPS register numbers (29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Dispatch.Dispatcher;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

#nullable disable

namespace Recompiled
{

    /// <summary>Functions with hook support. Mods can replace or wrap these via
    /// __HookSlots[ix].</summary>
    public static partial class nfs4_front
    {
#region Front End /////////////////////////////////////////
    /// <summary>
    /// The 40-byte frame keeps S0–S3 and RA. The four arguments are parked in S0–S3 so they survive
    /// the GetNumberEnabledItems call and can be put back into A0–A3 for the base handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__12tOptionsMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            var spIn = c.SP;
            c.SP = c.SP - 40; if (CpuTracking) Addi(29, 29, -40, c.SP, spIn); //addiu
            mem.WriteU32(c.SP + 16, c.S0); if (CpuTracking) Sw(16, c.SP + 16, c.S0); //sw
            c.S0 = c.A0; if (CpuTracking) Move(16, 4, c.S0); //move
            mem.WriteU32(c.SP + 24, c.S2); if (CpuTracking) Sw(18, c.SP + 24, c.S2); //sw
            c.S2 = c.A1; if (CpuTracking) Move(18, 5, c.S2); //move
            mem.WriteU32(c.SP + 20, c.S1); if (CpuTracking) Sw(17, c.SP + 20, c.S1); //sw
            c.S1 = c.A2; if (CpuTracking) Move(17, 6, c.S1); //move
            mem.WriteU32(c.SP + 28, c.S3); if (CpuTracking) Sw(19, c.SP + 28, c.S3); //sw
            mem.WriteU32(c.SP + 32, c.RA); if (CpuTracking) Sw(31, c.SP + 32, c.RA); //sw
            c.S3 = c.A3; if (CpuTracking) Move(19, 7, c.S3); //move
            // RA is set to the address a jal would have recorded, and then the callee is invoked
            // directly. A0 still holds the menu pointer from the caller.
            c.RA = 2147602068; if (CpuTracking) Const(31, c.RA); //jal
            GetNumberEnabledItems__5tMenu(c, m);
            var enabled = c.V0;
            // Only the low 16 bits of the returned count are tested, because shifting left by 16
            // discards the upper half. A return of 0x10000 therefore counts as zero.
            c.V0 = c.V0 << 16; if (CpuTracking) Sll(2, 2, 16, c.V0, enabled); //sll
            c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0); //move
            // With no enabled items, the word at +8 is cleared and the command is forced to 1
            // unless it is already 16 or 4. For example, command 512 becomes 1, while 4 passes
            // through untouched.
            if (c.V0 == 0) //bne
            {
              mem.WriteU32(c.S0 + 8, 0); if (CpuTracking) Sw(0, c.S0 + 8, 0); //sw
              c.V1 = mem.ReadU32(c.S1); if (CpuTracking) Lw(3, c.S1, c.V1); //lw
              c.V0 = 16; if (CpuTracking) Const(2, c.V0); //addiu
              var isSixteen = c.V1 == c.V0; //beq
              c.V0 = 4; if (CpuTracking) Const(2, c.V0); //addiu
              if (!isSixteen)
              {
                var isFour = c.V1 == c.V0; //beq
                c.V0 = 1; if (CpuTracking) Const(2, c.V0); //addiu
                if (!isFour)
                {
                  mem.WriteU32(c.S1, c.V0); if (CpuTracking) Sw(2, c.S1, c.V0); //sw
                  c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0); //move
                }
              }
            }
            // The arguments are restored from S0–S3, so the base handler receives the same player,
            // input key and command pointer, with the command possibly rewritten above.
            c.A1 = c.S2; if (CpuTracking) Move(5, 18, c.A1); //move
            c.A2 = c.S1; if (CpuTracking) Move(6, 17, c.A2); //move
            c.A3 = c.S3; if (CpuTracking) Move(7, 19, c.A3); //move
            c.RA = 2147602132; if (CpuTracking) Const(31, c.RA); //jal
            ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
            // The epilogue reloads the saved registers from the same frame offsets used in the
            // prologue before releasing the 40 bytes.
            c.RA = mem.ReadU32(c.SP + 32); if (CpuTracking) Lw(31, c.SP + 32, c.RA); //lw
            c.S3 = mem.ReadU32(c.SP + 28); if (CpuTracking) Lw(19, c.SP + 28, c.S3); //lw
            c.S2 = mem.ReadU32(c.SP + 24); if (CpuTracking) Lw(18, c.SP + 24, c.S2); //lw
            c.S1 = mem.ReadU32(c.SP + 20); if (CpuTracking) Lw(17, c.SP + 20, c.S1); //lw
            c.S0 = mem.ReadU32(c.SP + 16); if (CpuTracking) Lw(16, c.SP + 16, c.S0); //lw
            var spOut = c.SP;
            c.SP = c.SP + 40; if (CpuTracking) Addi(29, 29, 40, c.SP, spOut); //addiu
            return;
    }

    /// <summary>__14tInsideBoxMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme @ 0x0023CE48</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(187)]
    public static void __14tInsideBoxMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme(CpuContext c, IMemory m)
    {
        // A registered hook replaces the recompiled body outright. The _Orig body runs only when
        // slot 187 is null.
        var slot = __HookSlots[187];
        if (slot != null) { slot(c, m); return; }
        __14tInsideBoxMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __14tInsideBoxMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vsP9tMenuIteme_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            var spIn = c.SP;
            c.SP = c.SP - 40; if (CpuTracking) Addi(29, 29, -40, c.SP, spIn); //addiu
            mem.WriteU32(c.SP + 32, c.S0); if (CpuTracking) Sw(16, c.SP + 32, c.S0); //sw
            c.S0 = c.A0; if (CpuTracking) Move(16, 4, c.S0); //move
            // After this frame's 40-byte shift, SP+56 to SP+68 are the caller's outgoing stack
            // words at its SP+16 to SP+28, which are the fifth to eighth arguments.
            c.T0 = mem.ReadU32(c.SP + 56); if (CpuTracking) Lw(8, c.SP + 56, c.T0); //lw
            c.T1 = mem.ReadU32(c.SP + 60); if (CpuTracking) Lw(9, c.SP + 60, c.T1); //lw
            c.V0 = mem.ReadU32(c.SP + 64); if (CpuTracking) Lw(2, c.SP + 64, c.V0); //lw
            c.V1 = mem.ReadU32(c.SP + 68); if (CpuTracking) Lw(3, c.SP + 68, c.V1); //lw
            mem.WriteU32(c.SP + 36, c.RA); if (CpuTracking) Sw(31, c.SP + 36, c.RA); //sw
            var beforeSll = c.V0;
            // The third stack word is sign-extended from 16 bits by shifting left and then
            // arithmetically right. For example, 0x0001FFFF becomes 0xFFFFFFFF.
            c.V0 = c.V0 << 16; if (CpuTracking) Sll(2, 2, 16, c.V0, beforeSll); //sll
            var beforeSra = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16); if (CpuTracking) Sra(2, 2, 16, c.V0, beforeSra); //sra
            // The first three stack arguments are copied into this frame's outgoing slots, so the
            // base tMenu constructor sees them at its SP+16 to SP+24. A0–A3 pass through to it
            // unchanged.
            mem.WriteU32(c.SP + 16, c.T0); if (CpuTracking) Sw(8, c.SP + 16, c.T0); //sw
            mem.WriteU32(c.SP + 20, c.T1); if (CpuTracking) Sw(9, c.SP + 20, c.T1); //sw
            mem.WriteU32(c.SP + 24, c.V0); if (CpuTracking) Sw(2, c.SP + 24, c.V0); //sw
            c.RA = 2147602216; if (CpuTracking) Const(31, c.RA); //jal
            __5tMenuUiP7tScreenP5tMenuT3PFR12tMenuCommand_vs(c, m);
            c.A0 = c.S0; if (CpuTracking) Move(4, 16, c.A0); //move
            var spArgs = c.SP;
            // A2 points into the caller's stack just past the eighth argument slot, and A1 takes
            // the fourth stack word. With A0 = this, these become the arguments of
            // tMenuConstructor.
            c.A2 = c.SP + 72; if (CpuTracking) Addi(6, 29, 72, c.A2, spArgs); //addiu
            // The lui/addiu pair forms a fixed address that is stored at +104 after the base
            // constructor returns, so it replaces whatever that call left in the word. The
            // destructor stores the same value.
            c.V0 = 2147549184; if (CpuTracking) Lui(2, c.V0); //lui
            c.A1 = mem.ReadU32(c.SP + 68); if (CpuTracking) Lw(5, c.SP + 68, c.A1); //lw
            var upper = c.V0;
            c.V0 = c.V0 + 3744; if (CpuTracking) Addi(2, 2, 3744, c.V0, upper); //addiu
            mem.WriteU32(c.S0 + 104, c.V0); if (CpuTracking) Sw(2, c.S0 + 104, c.V0); //sw
            c.RA = 2147602244; if (CpuTracking) Const(31, c.RA); //jal
            tMenuConstructor__5tMenuP9tMenuItemPv(c, m);
            // V0 returns the object pointer. The halfwords at +108, +110 and +112 start at zero,
            // and +110 is the flag the inside-box input handler tests.
            c.V0 = c.S0; if (CpuTracking) Move(2, 16, c.V0); //move
            mem.WriteU16(c.V0 + 108, 0); if (CpuTracking) Sh(0, c.V0 + 108, 0); //sh
            mem.WriteU16(c.V0 + 110, 0); if (CpuTracking) Sh(0, c.V0 + 110, 0); //sh
            mem.WriteU16(c.V0 + 112, 0); if (CpuTracking) Sh(0, c.V0 + 112, 0); //sh
            c.RA = mem.ReadU32(c.SP + 36); if (CpuTracking) Lw(31, c.SP + 36, c.RA); //lw
            c.S0 = mem.ReadU32(c.SP + 32); if (CpuTracking) Lw(16, c.SP + 32, c.S0); //lw
            var spOut = c.SP;
            c.SP = c.SP + 40; if (CpuTracking) Addi(29, 29, 40, c.SP, spOut); //addiu
            return;
    }

    /// <summary>___14tInsideBoxMenu @ 0x0023D064</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(188)]
    public static void ___14tInsideBoxMenu(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[188];
        if (slot != null) { slot(c, m); return; }
        ___14tInsideBoxMenu_Orig(c, m);
    }

    /// <summary>
    /// The body re-stores the +104 address before chaining to the tMenu destructor with A0 and A1
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ___14tInsideBoxMenu_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            var spIn = c.SP;
            c.SP = c.SP - 24; if (CpuTracking) Addi(29, 29, -24, c.SP, spIn); //addiu
            c.V0 = 2147549184; if (CpuTracking) Lui(2, c.V0); //lui
            var upper = c.V0;
            c.V0 = c.V0 + 3744; if (CpuTracking) Addi(2, 2, 3744, c.V0, upper); //addiu
            mem.WriteU32(c.SP + 16, c.RA); if (CpuTracking) Sw(31, c.SP + 16, c.RA); //sw
            mem.WriteU32(c.A0 + 104, c.V0); if (CpuTracking) Sw(2, c.A0 + 104, c.V0); //sw
            c.RA = 2147602300; if (CpuTracking) Const(31, c.RA); //jal
            ___5tMenu(c, m);
            c.RA = mem.ReadU32(c.SP + 16); if (CpuTracking) Lw(31, c.SP + 16, c.RA); //lw
            var spOut = c.SP;
            c.SP = c.SP + 24; if (CpuTracking) Addi(29, 29, 24, c.SP, spOut); //addiu
            return;
    }

    /// <summary>ProcessInput__14tInsideBoxMenu7tPlayerR13tInputKeyTypeR12tMenuCommand @ 0x0023D0A4</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(189)]
    public static void ProcessInput__14tInsideBoxMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        // Slot 189 takes over the whole input handling when set.
        var slot = __HookSlots[189];
        if (slot != null) { slot(c, m); return; }
        ProcessInput__14tInsideBoxMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__14tInsideBoxMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            var spIn = c.SP;
            c.SP = c.SP - 24; if (CpuTracking) Addi(29, 29, -24, c.SP, spIn); //addiu
            mem.WriteU32(c.SP + 16, c.RA); if (CpuTracking) Sw(31, c.SP + 16, c.RA); //sw
            // The signed halfword at +110 is zero after construction, and a nonzero value turns on
            // the command remapping below.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 110); if (CpuTracking) Lh(2, c.A0 + 110, c.V0); //lh
            var locked = c.V0 != 0; //beq
            c.V0 = 512; if (CpuTracking) Const(2, c.V0); //addiu
            var reload = true;
            // While the flag is set, a select (512) or back (1024) command is rewritten to 1, so
            // it skips both special cases below and the base handler receives 1. Any other command
            // keeps its value.
            if (locked)
            {
              c.V1 = mem.ReadU32(c.A2); if (CpuTracking) Lw(3, c.A2, c.V1); //lw
              var isSelect = c.V1 == c.V0; //beq
              c.V0 = 1024; if (CpuTracking) Const(2, c.V0); //addiu
              var isBack = c.V1 == c.V0; //bne
              if (!isSelect)
              {
                c.V0 = 512; if (CpuTracking) Const(2, c.V0); //addiu
              }
              if (isSelect || isBack)
              {
                c.V0 = 1; if (CpuTracking) Const(2, c.V0); //addiu
                mem.WriteU32(c.A2, c.V0); if (CpuTracking) Sw(2, c.A2, c.V0); //sw
              }
              else
              {
                reload = false;
              }
            }
            // The command is reloaded after a possible rewrite. A rewritten value of 1 matches
            // neither 512 nor 1024.
            if (reload)
            {
              c.V1 = mem.ReadU32(c.A2); if (CpuTracking) Lw(3, c.A2, c.V1); //lw
              c.V0 = 512; if (CpuTracking) Const(2, c.V0); //addiu
            }
            var handled = false;
            // A 512 command is dispatched through the object pointer stored at +16 instead of the
            // base handler, but only while the word at +8 is zero.
            if (c.V1 == c.V0) //bne
            {
              c.V0 = mem.ReadU32(c.A0 + 8); if (CpuTracking) Lw(2, c.A0 + 8, c.V0); //lw
              if (c.V0 == 0) //bne
              {
                // The call goes through an entry at offset 24 of the table whose address sits at
                // +24 of that object. The entry's signed halfword at +24 is added to the object
                // pointer to form A0, and the word at +28 is the target passed to Call. A1–A3
                // reach that target unchanged.
                c.V1 = mem.ReadU32(c.A0 + 16); if (CpuTracking) Lw(3, c.A0 + 16, c.V1); //lw
                c.V0 = mem.ReadU32(c.V1 + 24); if (CpuTracking) Lw(2, c.V1 + 24, c.V0); //lw
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 24); if (CpuTracking) Lh(4, c.V0 + 24, c.A0); //lh
                c.V0 = mem.ReadU32(c.V0 + 28); if (CpuTracking) Lw(2, c.V0 + 28, c.V0); //lw
                var menuBase = c.V1;
                var thisOffset = c.A0;
                c.A0 = menuBase + thisOffset; if (CpuTracking) Add(4, 3, 4, c.A0, menuBase, thisOffset); //addu
                c.RA = 2147602440; Call(c, m, c.V0); //jalr
                handled = true;
              }
            }
            if (!handled)
            {
              // A back command is forwarded only if the word after the current one in the array at
              // +16 is nonzero. With +8 = 2, the offset is (2+1)*4 = 12, so +28 is read, and a
              // zero there drops the command.
              c.V1 = mem.ReadU32(c.A2); if (CpuTracking) Lw(3, c.A2, c.V1); //lw
              c.V0 = 1024; if (CpuTracking) Const(2, c.V0); //addiu
              var forward = true;
              if (c.V1 == c.V0) //bne
              {
                c.V0 = mem.ReadU32(c.A0 + 8); if (CpuTracking) Lw(2, c.A0 + 8, c.V0); //lw
                var index = c.V0;
                c.V0 = c.V0 + 1; if (CpuTracking) Addi(2, 2, 1, c.V0, index); //addiu
                var next = c.V0;
                c.V0 = c.V0 << 2; if (CpuTracking) Sll(2, 2, 2, c.V0, next); //sll
                var self = c.A0;
                var offset = c.V0;
                c.V0 = self + offset; if (CpuTracking) Add(2, 4, 2, c.V0, self, offset); //addu
                c.V0 = mem.ReadU32(c.V0 + 16); if (CpuTracking) Lw(2, c.V0 + 16, c.V0); //lw
                if (c.V0 == 0) forward = false; //beq
              }
              if (forward)
              {
                // Every other command, including one rewritten to 1, goes to the base tMenu
                // handler with A0 still set to the object.
                c.RA = 2147602508; if (CpuTracking) Const(31, c.RA); //jal
                ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
              }
            }
            c.RA = mem.ReadU32(c.SP + 16); if (CpuTracking) Lw(31, c.SP + 16, c.RA); //lw
            var spOut = c.SP;
            c.SP = c.SP + 24; if (CpuTracking) Addi(29, 29, 24, c.SP, spOut); //addiu
            return;
    }

    /// <summary>Draw__14tInsideBoxMenusssss @ 0x0023D154</summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(190)]
    public static void Draw__14tInsideBoxMenusssss(CpuContext c, IMemory m)
    {
        // Slot 190 replaces the draw routine when it is non-null.
        var slot = __HookSlots[190];
        if (slot != null) { slot(c, m); return; }
        Draw__14tInsideBoxMenusssss_Orig(c, m);
    }
#endregion
    }

}
