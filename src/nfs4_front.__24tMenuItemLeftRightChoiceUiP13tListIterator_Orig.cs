/*
 * Menu-item routines for a left/right choice control, run against an emulated MIPS CPU context and
 * PlayStation memory, with arguments in A0–A3 and results in V0. The Ui setup routine runs the
 * interactive-item setup, then stores a table address and the caller's third argument in the item.
 * ProcessInput reads that stored pointer to dispatch left or right key presses and play a sound.
 * Draw renders two text pieces, the second at X+180. Each public entry checks its __HookSlots
 * entry and falls back to the _Orig body, and when Pgxp.CpuTracking is on every register or memory
 * step is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __24tMenuItemLeftRightChoiceUiP13tListIterator_Orig(CpuContext c, IMemory m)
    {
            // Reserves a 32-byte frame and saves S0, S1 and RA. The base-class call below
            // overwrites RA, and the body still needs A0 and A2 after that call, so they are
            // copied into the callee-saved S0 and S1 first.
            PSMemory mem = (PSMemory)m;
            var sp_old = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp_old);
            mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 24, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.S1 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // RA gets a fixed return-address value before the call. Since RA is restored from the
            // frame at the end, that value only matters inside the callee.
            c.RA = 2147633472u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0, A1 and A2 are passed through unchanged, so the base setup sees the same item
            // pointer and arguments.
            __20tMenuItemInteractiveUi(c, m);
            // V0 keeps the item pointer, so it is also what the caller receives in V0.
            c.V0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.V1 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Reads the item's flag word at offset 0. It is modified in A0 and written back at the
            // end.
            c.A0 = mem.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);

            {
                var prev = c.V1;
                c.V1 += (uint)4472;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4472, c.V1, prev);
            }



            // Offset 24 receives the constant address built above. func_80024974_Orig writes the
            // same value.
            mem.WriteU32(c.V0 + 24, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 24, c.V1);
            // Offset 28 holds the third argument. ProcessInput and Draw later follow it, treating
            // the word at +12 of the pointed-to object as a table pointer.
            mem.WriteU32(c.V0 + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 28, c.S1);

            {
                var prev = c.A0;
                // Sets bit 0x400 in the flag word and leaves every other bit as read.
                c.A0 |= 0x400;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0x400, c.A0, prev);
            }



            mem.WriteU32(c.V0, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
            c.RA = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

            {
                var prev = c.SP;
                c.SP += 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prev);
            }

    }

    /// <summary>
    /// Hook wrapper: when slot 354 is filled the hook runs instead of the body, so the body and
    /// func_800248FC are skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(354)]
    public static void func_80024974(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[354];
        if (hook != null) { hook(c, m); return; }
        func_80024974_Orig(c, m);
    }

    /// <summary>
    /// Rewrites offset 24 of the object in A0 with the constant address, then tail-delegates to
    /// func_800248FC with A0 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80024974_Orig(CpuContext c, IMemory m)
    {
            PSMemory mem = (PSMemory)m;
            var sp_old = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_old);
            c.V0 = 2147549184u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            {
                var prev = c.V0;
                c.V0 += (uint)4472;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4472, c.V0, prev);
            }



            // The 24-byte frame exists only to save RA across the func_800248FC call.
            mem.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            mem.WriteU32(c.A0 + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);
            c.RA = 2147633548u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800248FC(c, m);
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);

            {
                var prev = c.SP;
                c.SP += 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev);
            }

    }

    /// <summary>
    /// Hook wrapper for slot 355; a non-null hook replaces the input handling entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(355)]
    public static void ProcessInput__24tMenuItemLeftRightChoice7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[355];
        if (hook != null) { hook(c, m); return; }
        ProcessInput__24tMenuItemLeftRightChoice7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ProcessInput__24tMenuItemLeftRightChoice7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
            // A0 is the item and A2 points to a key value. S0 is saved because it carries A2
            // across the dispatched call and the sound call.
            PSMemory mem = (PSMemory)m;
            var sp_old = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp_old);
            mem.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);

            {
                c.V0 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);

                {
                    var prev = c.V0;
                    // Bit 0 of the flag word acts as a gate. When it is set, the method returns
                    // without reading the key, dispatching or playing a sound.
                    c.V0 &= 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev);
                }



            }
            if (c.V0 != 0)
            {
                c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
                goto L2;
            }
        
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // Only key values 2048 and 4096 are handled. Any other value goes straight to the
            // epilogue, leaving the key value untouched.
            c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = 2048; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 4096; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) goto L2;
                goto L0;
            }

            // For key 2048, the field-28 object is followed to its table. The signed halfword at
            // table+40 is added to the object address to form the first argument, and the word at
            // table+44 is the routine called.
            c.V1 = mem.ReadU32(c.A0 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 28, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            // ReadU16 is cast through short, so a halfword of 0xFFF8 adds -8 rather than 65528 to
            // the object address.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 40); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 40, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 44, c.V0);

            {
                var lhs = c.V1;
                var rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
            }



            c.RA = 2147633664u;
            // The call goes through Dispatcher because the target address is read from memory at
            // run time, not fixed in this code.
            Dispatcher.Call(c, mem, c.V0);
            // A0 is reloaded after the call so it carries the sound number 5 into the shared tail
            // at L1.
            c.A0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

            goto L1;
        // Handles key 4096 the same way, but through table offsets +32 and +36, and selects sound
        // 6.
        L0:
            c.V1 = mem.ReadU32(c.A0 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 28, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 32, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 36, c.V0);

            {
                var lhs = c.V1;
                var rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, lhs, rhs);
            }



            c.RA = 2147633708u;
            Dispatcher.Call(c, mem, c.V0);
            c.A0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        L1:
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Replaces the key value at the A2 pointer with 1. This happens only on the two
            // handled keys.
            mem.WriteU32(c.S0, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            c.RA = 2147633724u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Plays sound 5 for key 2048 or sound 6 for key 4096; the number arrives in A0.
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
        L2:
            c.RA = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);

            {
                var prev = c.SP;
                c.SP += 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, prev);
            }

    }

    /// <summary>
    /// Hook wrapper for slot 356; a non-null hook replaces both text draws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(356)]
    public static void Draw__24tMenuItemLeftRightChoiceb(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[356];
        if (hook != null) { hook(c, m); return; }
        Draw__24tMenuItemLeftRightChoiceb_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw__24tMenuItemLeftRightChoiceb_Orig(CpuContext c, IMemory m)
    {
            // The 48-byte frame holds the saved S0–S4 and RA at offsets 24–44. Offset 16 is kept
            // for the fifth argument of the text calls.
            PSMemory mem = (PSMemory)m;
            var sp_old = c.SP;
            c.SP -= 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp_old);
            mem.WriteU32(c.SP + 28, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 44, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 40, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40, c.S4);
            mem.WriteU32(c.SP + 36, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36, c.S3);
            mem.WriteU32(c.SP + 32, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32, c.S2);
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // The word at item+4 is passed to two helpers. Their results, kept in S0 and V0,
            // become the X and Y of both text draws.
            c.A0 = mem.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4, c.A0);
            c.S3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            c.RA = 2147633784u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F58(c, m);
            c.A0 = mem.ReadU32(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 4, c.A0);
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147633796u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800B9F78(c, m);

            {
                var prev = c.S0;
                // Each result is shifted left then arithmetically right by 16, keeping its low 16
                // bits as a signed value. For example, 0x0001FFFF becomes -1.
                c.A1 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 16, 16, c.A1, prev);
            }


            {
                var prev = c.A1;
                c.A1 = (uint)((int)c.A1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
            }


            {
                var prev = c.V0;
                c.S2 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 16, c.S2, prev);
            }


            {
                var prev = c.S2;
                c.S2 = (uint)((int)c.S2 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 18, 16, c.S2, prev);
            }


            c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);

            {
                var lhs = 0u;
                var rhs = c.S3;
                // This is an unsigned "0 < value" test, so any nonzero A1 flag becomes 1 and zero
                // stays 0. For example, 0x100 becomes 1.
                c.S3 = (uint)(lhs < rhs ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(19, 0, 19, c.S3, lhs, rhs);
            }


            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            // Reads the halfword at item+4 as signed; on the little-endian PlayStation this is the
            // low half of the word given to the helpers.
            c.A0 = (uint)(short)mem.ReadU16(c.S1 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 4, c.A0);
            c.S4 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            // The constant 6 goes to SP+16 as the fifth argument, and S4 keeps it so the second
            // draw can store it again.
            mem.WriteU32(c.SP + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
            c.RA = 2147633840u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
            c.A2 = mem.ReadU32(c.S1 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 28, c.A2);
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU32(c.A2 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 12, c.V1);
            // The word at offset 7240 from the built constant is read as a global and passed as
            // the second argument of the dispatched call.
            c.A1 = mem.ReadU32(c.V0 + 7240); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 7240, c.A1);
            // The same table lookup as in ProcessInput, using offsets +24 and +28. The dispatched
            // routine's V0 result becomes the first argument of the second draw.
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 24, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 28, c.V0);

            {
                var lhs = c.A2;
                var rhs = c.A0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, lhs, rhs);
            }



            c.RA = 2147633876u;
            Dispatcher.Call(c, mem, c.V0);

            {
                var prev = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
            }


            {
                var prev = c.V0;
                c.A0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
            }



            {
                var prev = c.S0;
                // The second text goes 180 units right of the first. For example, a first helper
                // result of 100 places it at 280, with the same Y (S2), flag (S3) and stack
                // argument 6.
                c.S0 += 180;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, prev);
            }


            {
                var prev = c.S0;
                c.S0 = c.S0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, prev);
            }


            {
                var prev = c.S0;
                c.A1 = (uint)((int)c.S0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 16, 16, c.A1, prev);
            }



            c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            mem.WriteU32(c.SP + 16, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16, c.S4);
            c.RA = 2147633912u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_MenuTextPositioned__Fsss14tMenuTextState13tMenuTextType(c, m);
            // Restores every saved register and the stack pointer in the reverse of the prologue,
            // so the caller's S0–S4 survive both draws.
            c.RA = mem.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S4 = mem.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);

            {
                var prev = c.SP;
                c.SP += 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, prev);
            }

    }


}
