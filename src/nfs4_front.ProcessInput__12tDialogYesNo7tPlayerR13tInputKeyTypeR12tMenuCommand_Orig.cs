/*
 * Handles controller input for a yes/no dialog and two variants of it, working on one dialog
 * object whose pointer arrives in A0. The base handler acts only when the dialog's player field
 * matches the caller's player and its word at +132 is 1. It then turns four key codes into a
 * front-end sound and a write to the dialog's halfword at +138 or word at +152, and for two of
 * those keys it also hides the dialog. The Mem and Tri variants each run a check of their own
 * first: they either set +152 to 1 and +138 to 0xFFFF themselves or forward their unchanged
 * arguments to the base handler. Each hooked entry point runs a registered delegate from
 * __HookSlots in place of its _Orig body, and each guarded PgxpCpu call repeats the step just done
 * on the shadow tracker, using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_nfs4;
namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Base yes/no handler: A0 is the dialog, A1 the player and A2 points at the key code. Only
    /// keys 2048, 4096, 2 and 8192 do anything, and only after both guards pass. The stack frame
    /// holds S0 at SP+16 and RA at SP+20. Both are restored on every path through L_7100042C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__12tDialogYesNo7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint t;
        // The old SP is kept in t so the tracker can be given both the old and the new value of
        // register 29.
        t = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, t);
        }
        // S0 is saved before it is reused because the caller expects it unchanged after this
        // method returns.
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // The dialog pointer is kept in S0 rather than A0 so that it is still available after the
        // sound calls below, which are given other values in A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        b.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        // Reads the halfword at +100 as a signed value. A stored 0xFFFF therefore becomes
        // 0xFFFFFFFF and equals the -1 set just below.
        c.V1 = unchecked((uint)((short)b.ReadU16(c.S0 + 100)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.S0 + 100, c.V1);
        }
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        uint q;
        uint s;
        uint t2;
        // Input is taken when the dialog's player field is -1 (any player) or equals the player
        // passed in A1. Otherwise the method goes straight to the epilogue.
        if ((c.V1 == c.V0) || (c.A1 == c.V1))
        {
            c.V0 = b.ReadU32(c.S0 + 132);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 132, c.V0);
            }
            q = c.V0;
            // XOR with 1 gives zero only when the word at +132 is exactly 1. Any other value takes
            // the branch below and leaves without reading a key.
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, q);
            }
            if (c.V0 != 0)
            {
                c.V0 = 2048;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2048;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // A2 is replaced by the key code it points at, so from here on A2 holds a value
                // and no longer an address.
                c.A2 = b.ReadU32(c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.A2, c.A2);
                }
                // Key 2048 leaves this if/else and falls to the block that plays sound 5 and
                // stores 1 at +138.
                if (c.A2 == c.V0)
                {
                    s = c.A2;
                    c.V0 = ((int)c.A2 < 2049 ? 1u : 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 6, unchecked((short)2049), c.V0, s);
                    }
                }
                else
                {
                    t2 = c.A2;
                    c.V0 = ((int)c.A2 < 2049 ? 1u : 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 6, unchecked((short)2049), c.V0, t2);
                    }
                    // A zero here means the key is above 2048 when compared as a signed value, for
                    // example 4096 or 8192. Those keys are tested against 4096 and 8192 below.
                    if (c.V0 == 0)
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Among keys below 2049 other than 2048, only 2 reaches the sound-0 and
                        // hide path. For example, a key of 16 skips straight to the epilogue.
                        if (c.A2 != c.V0)
                        {
                            goto L_7100042C;
                        }

                        goto L_71000418;
                    }

                    c.V0 = 4096;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Key 4096 jumps to the sound-6 block. Any other key above 2048 is checked
                    // against 8192.
                    if (c.A2 == c.V0)
                    {
                        c.V0 = 8192;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        goto L_710003E8;
                    }
                    else
                    {
                        c.V0 = 8192;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // Key 8192 joins key 2 at L_71000418. Every other key ends the call with
                        // no effect.
                        if (c.A2 != c.V0)
                        {
                            goto L_7100042C;
                        }

                        goto L_71000418;
                    }
                }

                // Key 2048 path: plays front-end sound 5, then records 1 in the dialog's halfword
                // at +138.
                c.A0 = 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // RA is loaded with the address this call returns to, as a jump-and-link would do,
                // before the callee is entered.
                c.RA = 2147589780;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                AudioCmn_PlayFESFX__Fi(c, m);
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // S0 still holds the dialog pointer here because it is callee-saved across
                // AudioCmn_PlayFESFX__Fi.
                b.WriteU16(c.S0 + 138, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 138, c.V0);
                }
                goto L_7100042C;
                L_710003E8: ;
                // Key 4096 path: plays sound 6 and stores 0 at +138, the opposite of the 2048
                // path.
                c.A0 = 6;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                c.RA = 2147589800;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                AudioCmn_PlayFESFX__Fi(c, m);
                b.WriteU16(c.S0 + 138, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.S0 + 138, 0);
                }
                goto L_7100042C;
                L_71000418: ;
                // Keys 2 and 8192: play sound 0, set the word at +152 to 1 and hide the dialog.
                c.A0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.RA = 2147589816;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                AudioCmn_PlayFESFX__Fi(c, m);
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                b.WriteU32(c.S0 + 152, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 152, c.V0);
                }
                // A0 was set to 0 for the sound call, so the dialog pointer is copied back from S0
                // before Hide__11tDialogBase is called.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2147589832;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                Hide__11tDialogBase(c, m);
            }
        }

        // Common exit: RA and S0 are restored from the frame and SP is raised by the 24 bytes
        // taken at entry.
        L_7100042C: ;
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint u;
        u = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, u);
        }
    }

    /// <summary>
    /// Entry point for the Mem variant. If slot 97 holds a delegate, that delegate runs in place of
    /// the _Orig body and the body is skipped.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(97)]
    public static void ProcessInput__15tDialogYesNoMem7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[97];
        if (__hook != null) { __hook(c, m); return; }
        ProcessInput__15tDialogYesNoMem7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// Mem variant: asks the card handler for an event and may end the dialog before the base
    /// handler ever sees the key. The 48-byte frame saves S0–S5 and RA. The four arguments are kept
    /// in S2–S5 so that they survive the card calls and can be forwarded unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__15tDialogYesNoMem7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        // 2147811328 is 0x80050000. The word at offset 7920 from it selects the card slot used
        // below.
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = b.ReadU32(c.V0 + 7920);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 7920, c.V0);
        }
        uint __local_0;
        __local_0 = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __local_0);
        }
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }
        // S2–S5 take A0–A3 after each of those registers has been saved, so both the caller's
        // values and the arguments are preserved.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }
        b.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        }
        c.S4 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 6, c.S4);
        }
        b.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 36, c.S5);
        }
        c.S5 = c.A3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 7, c.S5);
        }
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // S0 serves as a flag: it becomes 1 when a card event or a card state of -1 means the
        // dialog should end without reading input.
        c.S0 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 0, c.S0);
        }
        b.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        }
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        uint q;
        q = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, q);
        }
        uint r;
        r = c.V0;
        // S1 = word × 4 + 1. For example, 0 gives 1 and 1 gives 5. The same S1 is passed to both
        // card calls.
        c.S1 = c.V0 + 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 2, unchecked((short)1), c.S1, r);
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2147589924;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        MCRD_handlecardevents(c, m);
        uint s;
        s = c.V0;
        // Subtracting 2 in unsigned arithmetic makes results 0 and 1 wrap to values near 2^32. The
        // single unsigned compare against 22 therefore admits only event results 2 through 23.
        c.V1 = c.V0 - 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 2, unchecked((short)-2), c.V1, s);
        }
        uint t;
        t = c.V1;
        c.V0 = (c.V1 < 22u ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 3, unchecked((ushort)22), c.V0, t);
        }
        uint u;
        uint v;
        uint w;
        uint x;
        uint acc;
        if (c.V0 == 0)
        {
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Builds the table address 0x80008000 + 592 + (result − 2) × 4. For example, result 5
            // reads the entry at offset 604.
            u = c.V0;
            c.V0 = c.V0 + 592;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, unchecked((short)592), c.V0, u);
            }
            v = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, v);
            }
            w = c.V1;
            x = c.V0;
            c.V1 = w + x;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, w, x);
            }
            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1, c.V0);
            }
            acc = c.V0;
            // The table entry is an address. One known address sets the flag, the other known
            // address continues without it.
            if (acc != 2147589968)
            {
                if (acc != 2147589972)
                {
                    // Any other entry is handed to Dispatcher.Call as a jump target, and this
                    // method returns right after it without running the steps below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            else
            {
                c.S0 = 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(16, c.S0);
                }
            }
        }

        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 17, c.A0);
        }
        c.RA = 2147589980;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // MCRD_getcard returns a pointer in V0, and the word it points at is compared against -1.
        MCRD_getcard(c, m);
        c.V0 = b.ReadU32(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0, c.V0);
        }
        c.V1 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 == c.V1)
        {
            c.S0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
        }

        // With the flag clear, the saved arguments are forwarded to the base handler. With it set,
        // the dialog is marked done here instead.
        if (c.S0 == 0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.S2 + 152, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2 + 152, c.V0);
            }
            // V1 still holds 0xFFFFFFFF from the card check, so the halfword stored at +138 is
            // 0xFFFF.
            b.WriteU16(c.S2 + 138, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.S2 + 138, c.V1);
            }
            goto L_71000880;
        }

        // Reloads A0–A3 from S2–S5 because the card calls may have changed the argument registers.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.A1 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 19, c.A1);
        }
        c.A2 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 20, c.A2);
        }
        c.A3 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 21, c.A3);
        }
        c.RA = 2147590040;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        ProcessInput__12tDialogYesNo7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
        L_71000880: ;
        // Exit for both paths: restores RA and S0–S5 from the frame and releases the 48 bytes.
        c.RA = b.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        }
        c.S5 = b.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 36, c.S5);
        }
        c.S4 = b.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint y;
        y = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, y);
        }
    }

    /// <summary>
    /// Entry point for the Tri variant. A delegate in slot 98 replaces the _Orig body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(98)]
    public static void ProcessInput__15tDialogYesNoTri7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[98];
        if (__hook != null) { __hook(c, m); return; }
        ProcessInput__15tDialogYesNoTri7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    /// <summary>
    /// Tri variant: key 16 closes the dialog by setting +152 to 1 and +138 to 0xFFFF. Every other
    /// key goes to the base handler. Only RA is saved, in a 24-byte frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__15tDialogYesNoTri7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint m2;
        m2 = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, m2);
        }
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // A2 is read but not overwritten, so the base handler still receives the key pointer and
        // reads the value again itself.
        c.V1 = b.ReadU32(c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A2, c.V1);
        }
        c.V0 = 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32(c.A0 + 152, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A0 + 152, c.V0);
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU16(c.A0 + 138, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, c.A0 + 138, c.V0);
            }
            goto L_71000A64;
        }

        c.RA = 2147590124;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0–A3 are untouched on this path, so the base handler gets exactly the arguments this
        // method received.
        ProcessInput__12tDialogYesNo7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
        L_71000A64: ;
        c.RA = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint n;
        n = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, n);
        }
    }

    /// <summary>
    /// Hookable entry using slot 99. With no delegate registered, the call reaches an empty body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(99)]
    public static void func_80019FFC(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[99];
        if (__hook != null) { __hook(c, m); return; }
        func_80019FFC_Orig(c, m);
    }

    /// <summary>
    /// The body is empty, so calling it changes no register or memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80019FFC_Orig(CpuContext c, IMemory m)
    {
    }

    /// <summary>
    /// Hookable entry using slot 100, which falls back to func_8001A004_Orig.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(100)]
    public static void func_8001A004(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[100];
        if (__hook != null) { __hook(c, m); return; }
        func_8001A004_Orig(c, m);
    }

    /// <summary>
    /// Calls ___7tScreen with the incoming argument registers left as they are. The 24-byte frame
    /// exists only to keep RA across that call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001A004_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint k;
        k = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, k);
        }
        b.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        c.RA = 2147590164;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0–A3 pass through untouched, so ___7tScreen acts on whatever object the caller
        // supplied.
        ___7tScreen(c, m);
        c.RA = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint l;
        l = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, l);
        }
    }
}
