/*
 * Splits a file handle by its top byte to pick a device for size queries and read stops, and sets
 * up a memory class. Each routine is a hookable entry plus an _Orig body that replays MIPS
 * instructions on CpuContext registers and PSMemory. Each public entry looks up its __HookSlots
 * index and, if a hook is set, runs it instead of the _Orig body, so a hook replaces the body
 * rather than wrapping it. Shown _Orig bodies take arguments in A0–A3, return in V0, keep their
 * frame on the emulated stack below SP, and restore SP and RA before returning. When
 * Pgxp.CpuTracking is on, each step is also reported to PgxpCpu by MIPS register number (2 is V0,
 * 4 is A0, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2087)]
        public static void getfilesize(CpuContext c, IMemory m)
        {
            // A non-null slot is called in place of getfilesize_Orig, and no part of the original
            // body runs in that case.
            var hook = __HookSlots[2087];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                getfilesize_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void getfilesize_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t = c.SP;
            // Reserves a 32-byte frame: SP+16 holds the result and SP+24 the saved RA.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t);
            // V0 becomes the 0x00FFFFFF mask that separates the low 24 bits of the handle in A0.
            c.V0 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = c.V0 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t);
            t = c.A0;
            // The arithmetic shift keeps the sign, so a handle like 0xFF000001 gives -1 here and
            // matches neither device branch. For 0x02000005, V1 is 2 and A0 becomes 5.
            c.V1 = unchecked((uint)((int)c.A0 >> 24));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 24, c.V1, t);
            t = c.A0;
            uint t_33 = c.V0;
            c.A0 = t & t_33;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, t, t_33);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // The result defaults to 0, and that is what a handle whose top byte is neither 1 nor
            // 2 returns.
            mem.WriteU32(c.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            // Top byte 1 calls CD_Getinfo with the low 24 bits, 0, and the address of the result
            // slot. Whatever the slot holds after the call is returned.
            if (c.V1 == c.V0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                t = c.SP;
                c.A2 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, t);
                // RA is set to the emulated return address before each call, because the callee
                // may save and restore it on its own frame.
                c.RA = 2148485672;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CD_Getinfo(c, m);
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // Top byte 2 calls PClseek with the low bits, offset 0 and mode 2 (A2 reuses V0),
                // and stores its V0 as the result.
                if (c.V1 == c.V0)
                {
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                    c.RA = 2148485700;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PClseek(c, m);
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
            }
            // The result is reloaded from the slot so that all three paths return it through V0
            // the same way.
            c.V0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            t = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2088)]
        public static void stopreadfile(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2088];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                stopreadfile_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void stopreadfile_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t = c.SP;
            // Reserves a 24-byte frame that holds only the saved RA at SP+16.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
            c.V0 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = c.V0 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 65535, c.V0, t);
            t = c.A0;
            // Uses the same split as getfilesize: the top byte picks the device, and A0 keeps the
            // low 24 bits.
            c.V1 = unchecked((uint)((int)c.A0 >> 24));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 24, c.V1, t);
            t = c.A0;
            uint t_34 = c.V0;
            c.A0 = t & t_34;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, t, t_34);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // Top byte 1 stops the read through CD_Stopread, with the low bits in A0.
            if (c.V1 == c.V0)
            {
                c.RA = 2148485764;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CD_Stopread(c, m);
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    // Top byte 2 checks a two-word record at 2148794368+5948. It goes on only if
                    // the first word is nonzero and the second word equals the low 24 bits of the
                    // handle.
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = mem.ReadU32(c.V1 + 5948);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 5948, c.V0);
                    t = c.V1;
                    c.A1 = c.V1 + 5948;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, 5948, c.A1, t);
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU32(c.A1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
                        if (c.V0 == c.A0)
                        {
                            // The first word is cleared before the callback runs, so a repeat call
                            // for the same handle finds it zero and skips the callback.
                            // iFILE_CommandCompleteCallback receives 1 in A0.
                            mem.WriteU32(c.V1 + 5948, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 5948, 0);
                            c.A0 = 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2148485828;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            iFILE_CommandCompleteCallback(c, m);
                        }
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            t = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2089)]
        public static void func_800F4AD4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2089];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_800F4AD4_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800F4AD4_Orig(CpuContext c, IMemory m)
        {
            // Always returns 0 in V0 and touches no memory or stack.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2090)]
        public static void initmemadr(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2090];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                initmemadr_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void initmemadr_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint t = c.SP;
            // Reserves a 56-byte frame: SP+16 through SP+44 are the outgoing stack arguments for
            // creatememclass, and SP+48 is the saved RA.
            c.SP = c.SP - 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, t);
            // The caller's two arguments move to A2 and A3 and become creatememclass's third and
            // fourth arguments. Under the MIPS convention, arguments after the fourth go on the
            // stack starting at SP+16.
            c.A2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // The fifth and sixth arguments are 8 and 32, the seventh through eleventh are zero,
            // and the twelfth is the address built in V0 below.
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            c.V0 = 2148466688;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t = c.V0;
            c.V0 = c.V0 + 19156;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 19156, c.V0, t);
            // The first two arguments are 0 in A0 and the address 2148794368-4020 in A1.
            c.A1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            t = c.A1;
            c.A1 = c.A1 - 4020;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -4020, c.A1, t);
            mem.WriteU32(c.SP + 48, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 24, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0);
            mem.WriteU32(c.SP + 28, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 28, 0);
            mem.WriteU32(c.SP + 32, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 32, 0);
            mem.WriteU32(c.SP + 36, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 36, 0);
            mem.WriteU32(c.SP + 40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 40, 0);
            mem.WriteU32(c.SP + 44, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44, c.V0);
            c.RA = 2148485932;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            creatememclass(c, m);
            // After creatememclass returns, the word at 2148794368-964 is copied into the
            // following word at -960.
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = mem.ReadU32(c.V1 - 964);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 964, c.A0);
            t = c.V1;
            c.V1 = c.V1 - 964;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -964, c.V1, t);
            mem.WriteU32(c.V1 + 4, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 4, c.A0);
            // RA is restored from the frame only after the copy, since the call to creatememclass
            // overwrote it.
            c.RA = mem.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            t = c.SP;
            c.SP = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, t);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2091)]
        public static void inittimer(CpuContext c, IMemory m)
        {
            // With no hook registered, inittimer_Orig runs with the same context and memory.
            var hook = __HookSlots[2091];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                inittimer_Orig(c, m);
            }
        }
    }
}
