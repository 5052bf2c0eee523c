/*
 * Sound routines that run on an emulated CPU state: each reads its arguments from A0/A1 and leaves
 * its result in V0. The public entries cSNDplay, SNDover, SNDbankheadersize and SNDbankheadercopy
 * first look in __HookSlots and call their _Orig body only when no hook is installed. The bodies
 * share a signed byte at 0x80148BD8 that gates the work (when it is zero they return -10) and a
 * pointer at 0x80148C34 to a table of 12-byte bank entries. Frames reserve 24 bytes on SP for the
 * saved RA and S0, and register changes are mirrored into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDplay_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 0x8015_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
 // The address 0x80150000 + 0xFFFF8BD8 wraps to 0x80148BD8, the gate byte; it is sign-extended, so
 // any nonzero value, including 0x80–0xFF, takes the play path.
 c.V0 = (uint)(sbyte)ram.ReadU8(c.V0 + 0xFFFF8BD8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
 uint __oldSP = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __oldSP);
 if (c.V0 != 0)
            {
// RA is stored before the call overwrites it, so the epilogue at L_8000A4F8 can restore the
// caller's return address on both paths.
ram.WriteU32(c.SP + 16, c.RA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

 // A1 is forced to zero while A0 passes through unchanged, so cSNDplay gets the caller's request
 // pointer.
 c.A1 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
 c.RA = 0x800E8638u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 cSNDplay(c, m);
goto L_8000A4F8;
            }
ram.WriteU32(c.SP + 16, c.RA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

 // When the gate byte is zero the result is -10 and no call is made.
 c.V0 = 0xFFFFFFF6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
L_8000A4F8:
 c.RA = ram.ReadU32(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }

 __oldSP = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __oldSP);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1789)]
        public static void cSNDplay(CpuContext c, IMemory m)
        {
            // A hook replaces the body entirely: after it runs, control returns at once, so a hook
            // that still wants the default behaviour must call cSNDplay_Orig itself.
            Action<CpuContext, IMemory> __hook = __HookSlots[1789];
            if (__hook != null) { __hook(c, m); return; }
            cSNDplay_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void cSNDplay_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint __oldSP = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __oldSP);
ram.WriteU32(c.SP + 16, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }

 // The request pointer is moved into S0, whose old value was saved above, so it survives the
 // iSNDvalidbank call. The byte at offset 4 is the bank index and the word at offset 0 is the
 // patch number.
 c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
ram.WriteU32(c.SP + 20, c.RA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }

 c.A0 = (uint)(sbyte)ram.ReadU8(c.S0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

 c.RA = 0x800E8670u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 iSNDvalidbank(c, m);
            // A negative result from iSNDvalidbank skips the lookup and falls through to the -8
            // result.
            if ((int)c.V0 < 0)
            {
c.A0 = 0x8015_0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);            }
            else
            {
c.A0 = 0x8015_0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.V1 = (uint)(sbyte)ram.ReadU8(c.S0 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
// These three steps compute the bank index times 12, the size of one table entry; for index 2:
// 2<<1 = 4, 4+2 = 6, 6<<2 = 24.
uint __t = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __t);
uint __t2 = c.V0, __t3 = c.V1; c.V0 = __t2 + __t3; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t2, __t3);
uint __t4 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t4);
 c.V1 = ram.ReadU32(c.A0 + 0xFFFF8C34);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0xFFFF8C34, c.V1);
 c.A0 = ram.ReadU32(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
uint __t5 = c.V0, __t6 = c.V1; c.V0 = __t5 + __t6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t5, __t6);
 // A1 becomes the bank header pointer read from the table entry.
 c.A1 = ram.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                // The patch number is checked to be non-negative and, by the signed compare, below
                // the halfword count at header offset 6; for example patch 5 with count 5 fails.
                // Every failed check leaves V0 = -8.
                if ((int)c.A0 >= 0)
                {
c.V0 = 0xFFFFFFF8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
 c.V0 = ram.ReadU16(c.A1 + 0x6);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 0x6, c.V0);
uint __t7 = c.A0, __t8 = c.V0; c.V0 = (int)__t7 < (int)__t8 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __t7, __t8);
                    if (c.V0 != 0)
                    {
c.V0 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// V0 = 4 is carried to L_8000A658 as the value to compare against the header's type byte.
goto L_8000A658;
                    }
c.V0 = 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
c.V0 = 0xFFFFFFF8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L_8000A714;
L_8000A658:
 c.V1 = ram.ReadU8(c.A1 + 0x4); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // Both branches index a 4-byte-per-patch array in the header, at base 0xC when
                    // the byte at offset 4 is not 4 and at base 0x14 when it is; patch 3 reads
                    // header+0x18 or header+0x20.
                    if (c.V1 != c.V0)
                    {
uint __t9 = c.A0; c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __t9);
uint __t13 = c.A1, __t14 = c.V0; c.V0 = __t13 + __t14; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __t13, __t14);
 c.A0 = ram.ReadU32(c.V0 + 0xC);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0xC, c.A0);
                    }
                    else
                    {
uint __t10 = c.A0; c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __t10);
uint __t11 = c.A1, __t12 = c.V0; c.V0 = __t11 + __t12; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, __t11, __t12);
 c.A0 = ram.ReadU32(c.V0 + 0x14);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x14, c.A0);
                    }
 // iSNDplaytaggedpatch gets the patch word in A0 and the request in A1, and its V0 becomes this
 // method's result.
 c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
 c.RA = 0x800E86F0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 iSNDplaytaggedpatch(c, m);
L_8000A714:
 c.RA = ram.ReadU32(c.SP + 20);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }

 c.S0 = ram.ReadU32(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

 __oldSP = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __oldSP);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1790)]
        public static void SNDover(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[1790];
            if (__hook != null) { __hook(c, m); return; }
            SNDover_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDover_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 0x8015_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
 c.V0 = (uint)(sbyte)ram.ReadU8(c.V0 + 0xFFFF8BD8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
 uint __oldSP = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __oldSP);
ram.WriteU32(c.SP + 16, c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }

 // The argument is kept in S0 because A0 is not preserved across the iSNDenteraudio call, and the
 // argument is needed again for iSNDgetchan.
 c.S0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                if (c.V0 != 0)
                {
ram.WriteU32(c.SP + 20, c.RA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }

                }
                else
                {
ram.WriteU32(c.SP + 20, c.RA);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }

 // When the gate byte is zero the result is -10, and enter/leave are never called.
 c.V0 = 0xFFFFFFF6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L_8000A85C;
                }
 c.RA = 0x800E872Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 // iSNDenteraudio and iSNDleaveaudio bracket the iSNDgetchan query, so the leave call must stay
 // after it on this path.
 iSNDenteraudio(c, m);
c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
 c.RA = 0x800E8734u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 iSNDgetchan(c, m);
// The shift keeps only the sign bit, so the result is 1 when iSNDgetchan returned a negative value
// and 0 otherwise. It is held in S0 while iSNDleaveaudio runs, because V0 may be overwritten
// there.
uint __t = c.V0; c.S0 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 31, c.S0, __t);
 c.RA = 0x800E873Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
 iSNDleaveaudio(c, m);
c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
L_8000A85C:
 c.RA = ram.ReadU32(c.SP + 20);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }

 c.S0 = ram.ReadU32(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }

 __oldSP = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __oldSP);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1791)]
        public static void SNDbankheadersize(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[1791];
            if (__hook != null) { __hook(c, m); return; }
            SNDbankheadersize_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDbankheadersize_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = 0x8015_0000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// The base 0x80150000 - 0x7464 = 0x80148B9C, so offset 0x3C reads the same gate byte at 0x80148BD8
// and offset 0x98 reads the table pointer at 0x80148C34. This method builds no stack frame and
// makes no calls.
uint __t = c.V0; c.V1 = c.V0 - 0x7464u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-29796)), c.V1, __t);
 c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
// The shift result is discarded, because V0 is overwritten with -10 straight after.
uint __t8 = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __t8);
c.V0 = 0xFFFFFFF6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
goto L_8000A9B4;
                }
// A0 is the bank index, scaled by 12 to reach its entry; index 1 gives offset 12, then the entry's
// header pointer is loaded and the word at header+8 is returned.
uint __t2 = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __t2);
uint __t3 = c.V0, __t4 = c.A0; c.V0 = __t3 + __t4; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __t3, __t4);
 c.V1 = ram.ReadU32(c.V1 + 0x98);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x98, c.V1);
uint __t5 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __t5);
uint __t6 = c.V0, __t7 = c.V1; c.V0 = __t6 + __t7; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __t6, __t7);
 c.V0 = ram.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
 c.V0 = ram.ReadU32(c.V0 + 0x8);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x8, c.V0);
L_8000A9B4:
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1792)]
        public static void SNDbankheadercopy(CpuContext c, IMemory m)
        {
            // Works like the other hook entries: an installed hook in slot 1792 runs instead of
            // SNDbankheadercopy_Orig.
            Action<CpuContext, IMemory> __hook = __HookSlots[1792];
            if (__hook != null) { __hook(c, m); return; }
            SNDbankheadercopy_Orig(c, m);
        }
    }
}
