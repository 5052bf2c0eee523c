/*
 * Sets up a car object's AI state from a table entry picked by an index, then places the car, with
 * a hook in front so a mod can replace the routine. The public entry checks hook slot 240 and
 * otherwise runs the _Orig body. The body works on the shared CpuContext under MIPS o32 rules: the
 * car pointer arrives in A0, the index in A1, more values in A2 and A3, and a flag in the fifth
 * stack slot. It chooses a value for fields 1360/1364 and works out a signed offset for field 1368
 * from bytes 29 to 31 of a 32-byte table entry. It may call AILife_RCSetSpeeds and always ends by
 * calling AILife_PlaceCarAtLocation. When Pgxp.CpuTracking is on, each register step is mirrored
 * into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatch point for slot 240, marked NoInlining so the hook lookup stays a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(240)]
        public static void AILife_ReencarnateCopBySlice__FP8Car_tObjiiii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[240];
            // An installed hook fully replaces the body: _Orig is not run, so the hook must do all
            // of its work itself.
            if (hook != null) { hook(c, m); return; }
            AILife_ReencarnateCopBySlice__FP8Car_tObjiiii_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_ReencarnateCopBySlice__FP8Car_tObjiiii_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the runtime to pass a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            // Holds a register's value from before an operation, because the Pgxp calls need both
            // the old and the new value.
            uint prev;
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the global word at 0x8013D8E0 (0x80140000 - 10016); its zero or nonzero state
            // decides below whether A2 passes through unchanged.
            c.V0 = mem.ReadU32(c.V0 - 10016);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 10016, c.V0);
            // Opens a 24-byte frame that saves S0 at +16 and RA at +20; both are restored, and the
            // frame is released at the end.
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the car pointer across both calls, because A0 gets reused for other values.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // Only the low 16 bits of the index are stored, as a halfword at car+8.
            mem.WriteU16(c.S0 + 8, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 8, c.A1);
            // With SP already lowered by 24, SP+40 is the caller's SP+16, the fifth-argument slot
            // under o32; this flag chooses the offset formula and whether RCSetSpeeds runs.
            c.T0 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 40, c.T0);
            // If the first global is zero, A2 keeps its incoming value; otherwise A2 is forced to
            // -1 or 1 by the word at 0x801144D4.
            if (c.V0 == 0)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 17620);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 17620, c.V0);
                // Nonzero second global gives A2 = -1; zero gives A2 = 1.
                if (c.V0 != 0)
                {
                    c.A2 = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
                else
                {
                    c.A2 = 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A2 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                }
            }
            // The same value goes to both fields; field 1364 is read again on the nonzero-flag
            // path.
            mem.WriteU32(c.S0 + 1364, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 1364, c.A2);
            mem.WriteU32(c.S0 + 1360, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S0 + 1360, c.A2);
            // Flag zero: the formula depends only on whether A3 is -1.
            if (c.T0 == 0)
            {
                c.V0 = 0xffffffff;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A3 == c.V0)
                {
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The word at 0x8013DAB4 is the table base; the entry address is base +
                    // index*32, so index 3 gives base+96.
                    c.V1 = mem.ReadU32(c.V1 - 9548);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                    c.V0 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 5, c.V0, c.A1);
                    prev = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    c.V1 = mem.ReadU8(c.V0 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU8(c.V0 + 29);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.V1;
                    c.V1 = c.V1 << 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, prev);
                    {
                        // A signed 64-bit product, as a MIPS mult; only LO is used. The operands
                        // are at most 255<<15 and 15, so the product fits in 32 bits.
                        long acc = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)acc;
                        c.HI = (uint)(acc >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    c.V0 = 0xfffe0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    prev = c.V0;
                    // Result is -0x20000 - (byte30<<15)*highNibble; for example byte30=4, nibble 3
                    // gives 0xFFFE0000 - 0x60000 = -0x80000.
                    c.V0 = c.V0 - c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 9, c.V0, prev, c.T1);
                }
                else
                {
                    // A3 other than -1 uses byte 31 and the low nibble of byte 29 instead, and
                    // adds 0x20000.
                    c.V1 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = mem.ReadU32(c.V1 - 9548);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548, c.V1);
                    c.V0 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 5, c.V0, c.A1);
                    prev = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                    c.V1 = mem.ReadU8(c.V0 + 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU8(c.V0 + 29);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.V1;
                    c.V1 = c.V1 << 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 15, c.V1, prev);
                    prev = c.V0;
                    c.V0 = c.V0 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, prev);
                    {
                        long acc = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)acc;
                        c.HI = (uint)(acc >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    c.V0 = 0x20000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    prev = c.V0;
                    // For example byte31=1, low nibble 2 gives 0x10000 + 0x20000 = 0x30000.
                    c.V0 = c.T1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, c.T1, prev);
                }
            }
            else
            {
                // Reads back the value just stored at 1364, which is A2 as chosen above.
                c.V1 = mem.ReadU32(c.S0 + 1364);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1364, c.V1);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool highNibbleSet = false;
                // When it is 1, the nibble test is skipped and the low-nibble branch runs; V1
                // holds only index*32 here, but that branch recomputes the full address.
                if (c.V1 == c.V0)
                {
                    c.V1 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, c.A1);
                }
                else
                {
                    c.V1 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, c.A1);
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 9548);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 29);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A0 = c.V0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 2, 4, c.A0, c.V0);
                    // A high nibble of zero also sends control to the low-nibble branch.
                    highNibbleSet = c.A0 != 0;
                }
                if (highNibbleSet)
                {
                    c.V0 = mem.ReadU8(c.V1 + 30);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.V0;
                    c.V0 = c.V0 << 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, prev);
                    c.V1 = 0;
                    // Negating byte30<<15 makes the product negative, so the result is
                    // -(byte30<<15)*nibble + (byte30<<14); byte30=2, nibble 3 gives -0x30000 +
                    // 0x8000 = -0x28000.
                    c.V1 = c.V1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0, c.V0);
                    {
                        long acc = (long)(int)c.V1 * (long)(int)c.A0;
                        c.LO = (uint)acc;
                        c.HI = (uint)(acc >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 4, c.HI, c.LO, c.V1, c.A0, true);
                    prev = c.V0;
                    // A logical shift is exact here because byte30<<15 never sets bit 31.
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    prev = c.V0;
                    c.V0 = c.T1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 2, c.V0, c.T1, prev);
                }
                else
                {
                    c.V0 = 0x80140000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 9548);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548, c.V0);
                    c.V1 = c.A1 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 5, c.V1, c.A1);
                    prev = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
                    // Mirror of the high branch with a positive sign: byte31=2, low nibble 3 gives
                    // 0x30000 - 0x8000 = 0x28000.
                    c.V0 = mem.ReadU8(c.V1 + 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = mem.ReadU8(c.V1 + 29);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    prev = c.V0;
                    c.V0 = c.V0 << 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 15, c.V0, prev);
                    prev = c.V1;
                    c.V1 = c.V1 & 15;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, prev);
                    {
                        long acc = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)acc;
                        c.HI = (uint)(acc >> 32);
                    }
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                    prev = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
                    c.T1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    prev = c.V0;
                    c.V0 = c.T1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, c.T1, prev);
                }
            }
            // Every path ends with V0 holding the offset, stored to field 1368.
            mem.WriteU32(c.S0 + 1368, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1368, c.V0);
            // Nonzero flag: RCSetSpeeds is called on the car; RA is set to the call's return
            // address in the emulated program so tracking and nested code see a proper link value.
            if (c.T0 != 0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80068aec;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AILife_RCSetSpeeds__FP8Car_tObj(c, m);
                // A0 is caller-saved under o32, so it is reloaded from S0 after the call.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            else
            {
                // Zero flag: fields 1372 and 1380 are cleared instead of calling RCSetSpeeds.
                mem.WriteU32(c.S0 + 1372, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1372, 0);
                mem.WriteU32(c.S0 + 1380, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 1380, 0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            // The offset is read from memory rather than reused from V0, so any value left in
            // field 1368 after RCSetSpeeds is what gets copied.
            c.V0 = mem.ReadU32(c.S0 + 1368);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1368, c.V0);
            // Second argument to PlaceCarAtLocation is 0.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            mem.WriteU32(c.A0 + 1816, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1816, c.V0);
            mem.WriteU32(c.A0 + 1396, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 1396, c.V0);
            c.RA = 0x80068b14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AILife_PlaceCarAtLocation__FP8Car_tObji(c, m);
            // Restores RA and S0 from the frame before releasing it, so the caller sees its
            // callee-saved S0 unchanged.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, c.SP - 24);
        }

        /// <summary>
        /// Slot 241 uses the same pattern for ReencarnateCopByPosition: an installed hook replaces
        /// the body, and otherwise its _Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(241)]
        public static void AILife_ReencarnateCopByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[241];
            if (hook != null) { hook(c, m); return; }
            AILife_ReencarnateCopByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef_Orig(c, m);
        }
    }
}
