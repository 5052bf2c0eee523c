/*
 * Menu-command handlers and small flag setters, written as MIPS-style routines that work on a
 * shared CpuContext and PlayStation memory. Each public entry checks its numbered hook slot and,
 * if a hook is set, runs that hook in place of the default body held in the matching _Orig method.
 * The garage and tourney-exit handlers take a command record in A0 and keep it in S1. They write
 * the record's first word and, on some paths, its word at offset 4. The garage handler then calls
 * SetState__16tScreenCarSelecti, while the tourney handler builds, runs and tears down a yes/no
 * dialog on its own stack frame. The other routines each write a single byte flag at a fixed
 * address.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Hook dispatch for slot 506: a registered hook fully replaces the body, so the hook must
        /// do its own stack handling and register saving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(506)]
        public static void MenuExtended_GoToGarage__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[506];
            if (hook != null) { hook(c, m); return; }
            MenuExtended_GoToGarage__FR12tMenuCommand_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_GoToGarage__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                // Opens a 32-byte frame; S0, S1 and RA are saved at SP+16, SP+20 and SP+24 and
                // restored in reverse before the frame is released.
                uint t = c.SP; c.SP = c.SP - 32u;
                // Every PgxpCpu call copies the step just before it into the Pgxp tracker, only
                // while CpuTracking is on; keep each one next to the step it mirrors.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE0), c.SP, t);
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The command record pointer moves to S1, a saved register, so it survives the three
            // calls below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            c.A1 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // S0 holds 0x80050000 for the whole routine, so the word at S0+7904 can be reloaded
            // after each call without rebuilding the base.
            c.A0 = mem.ReadU32(c.S0 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 7904u, c.A0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Stores 1 into the byte at 0x80110000+23010 before any call is made.
            mem.WriteU8(c.V1 + 23010u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 23010u, c.V0);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            { uint t = c.A0; c.A0 = c.A0 + 4812u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4812, c.A0, t); }
            // Writes 64 into the word at offset 16 of the block at pointer+4812, which is also the
            // block passed in A0 to func_800181F4.
            mem.WriteU32(c.A0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
            c.RA = 2147672612u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800181F4(c, m);
            // A0 and A1 are argument registers that the callee may overwrite, so both the pointer
            // and the -1 in A1 are loaded again for func_800181D4.
            c.A0 = mem.ReadU32(c.S0 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 7904u, c.A0);
            c.A1 = unchecked((uint)-1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            { uint t = c.A0; c.A0 = c.A0 + 4812u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4812, c.A0, t); }
            c.RA = 2147672628u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800181D4(c, m);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Sets the command record's first word to 1.
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 23964u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 23964u, c.V0);
            // The flag word at 0x80110000+23964 chooses the value for the record's offset-4 field:
            // pointer+4968 when the flag is zero, pointer+5092 otherwise.
            if (c.V0 == 0u)
            {
                c.V0 = mem.ReadU32(c.S0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 7904u, c.V0);
                { uint t = c.V0; c.V0 = c.V0 + 4968u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4968, c.V0, t); }
            }
            else
            {
                c.V0 = mem.ReadU32(c.S0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 7904u, c.V0);
                { uint t = c.V0; c.V0 = c.V0 + 5092u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)5092, c.V0, t); }
            }
            mem.WriteU32(c.S1 + 4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // SetState__16tScreenCarSelecti gets the word at 0x80050000+9420 in A0 and 1 in A1.
            c.A0 = mem.ReadU32(c.V0 + 9420u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 9420u, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147672700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetState__16tScreenCarSelecti(c, m);
            // Restores RA, S1 and S0 from the slots written in the prologue, then releases the 32
            // bytes.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint t = c.SP; c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(507)]
        public static void func_8002E290(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[507];
            if (hook != null) { hook(c, m); return; }
            func_8002E290_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002E290_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Clears the byte at 0x80110000+23002; func_8002E29C sets the same byte to 1.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V0 + 23002u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 23002u, 0u);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(508)]
        public static void func_8002E29C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[508];
            if (hook != null) { hook(c, m); return; }
            func_8002E29C_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002E29C_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 23002u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 23002u, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(509)]
        public static void func_8002E2AC(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[509];
            if (hook != null) { hook(c, m); return; }
            func_8002E2AC_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002E2AC_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Clears the byte at 0x80110000+22718; func_8002E2B8 and func_8002E2C8 store 1 and 2
            // there, so these three routines set that byte to 0, 1 or 2.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V0 + 22718u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 22718u, 0u);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(510)]
        public static void func_8002E2B8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[510];
            if (hook != null) { hook(c, m); return; }
            func_8002E2B8_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002E2B8_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 22718u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 22718u, c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(511)]
        public static void func_8002E2C8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[511];
            if (hook != null) { hook(c, m); return; }
            func_8002E2C8_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002E2C8_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 + 22718u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 22718u, c.V0);
        }
        /// <summary>
        /// Hook dispatch for slot 512; a registered hook replaces the whole dialog sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(512)]
        public static void MenuExtended_ExitTourney__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[512];
            if (hook != null) { hook(c, m); return; }
            MenuExtended_ExitTourney__FR12tMenuCommand_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_ExitTourney__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            {
                // Opens a 200-byte frame. SP+16 through SP+183 (168 bytes) hold the dialog object,
                // and S0, S1 and RA are saved at SP+184, SP+188 and SP+192, right after it.
                uint t = c.SP; c.SP = c.SP - 200u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFF38), c.SP, t);
            }
            mem.WriteU32(c.SP + 188u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 188u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            { uint t = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t); }
            mem.WriteU32(c.SP + 192u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 192u, c.RA);
            mem.WriteU32(c.SP + 184u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 184u, c.S0);
            c.RA = 2147672820u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __12tDialogYesNo(c, m);
            c.A0 = 158u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            { uint t = c.SP; c.S0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, t); }
            c.V0 = 802u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            c.V0 = 803u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S0 + 164u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
            // Stores the values 802 and 803 in the words at +160 and +164, and zero in the
            // halfword at +136.
            mem.WriteU16(c.S0 + 136u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 136u, 0u);
            c.RA = 2147672852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // TextSys_Word__Fi is called with 158 in A0; its result in V0 is stored at object+144.
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            mem.WriteU32(c.A0 + 144u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144u, c.V0);
            c.RA = 2147672864u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Run__18tDialogInteractive runs the dialog on the stack object and returns its result
            // in V0.
            Run__18tDialogInteractive(c, m);
            { uint t = c.V0; c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t); }
            if (c.V0 == 0u)
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // On a zero result, only the command record's first word is written (with 0), and
                // the word at offset 4 is left as it was.
                mem.WriteU32(c.S1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
            }
            else
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 7904u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
                c.V1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // On a nonzero result, the record becomes 2 with its offset-4 word set to the
                // pointer at 0x80050000+7904 plus 176.
                mem.WriteU32(c.S1, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                { uint t = c.V0; c.V0 = c.V0 + 176u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)176, c.V0, t); }
                mem.WriteU32(c.S1 + 4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 4u, c.V0);
            }
            { uint t = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t); }
            c.A1 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147672916u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 192u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 188u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184u, c.S0);
            { uint t = c.SP; c.SP = c.SP + 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)200, c.SP, t); }
        }
        /// <summary>
        /// Hook dispatch for slot 513; when no hook is registered, control passes to the matching
        /// _Orig body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(513)]
        public static void MenuExtended_ExitPinkSlipsEarly__FR12tMenuCommand(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[513];
            if (hook != null) { hook(c, m); return; }
            MenuExtended_ExitPinkSlipsEarly__FR12tMenuCommand_Orig(c, m);
        }
    }
}
