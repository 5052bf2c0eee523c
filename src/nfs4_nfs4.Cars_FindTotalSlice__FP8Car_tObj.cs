/*
 * Provides hookable entry points and default bodies for three routines that work on a car object
 * whose address arrives in A0, operating directly on emulated MIPS registers in CpuContext and on
 * emulated RAM. Each public entry checks its slot in __HookSlots and runs a registered replacement
 * instead of the default body when one is present. One default body computes a 16-bit value from
 * car fields and two global words and stores it at car+6. Another compares car fields against
 * fixed thresholds, may call Cars_SetAudioCalls__FP8Car_tObjiiiiii with one of two argument sets,
 * adjusts the word at car+1216 by OR-ing in 4 or subtracting 4, and on one branch calls
 * Car_TireSkiddingStuff__FP8Car_tObj. Every register operation is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on, so those calls must stay paired with the operations they describe.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatch entry for slot 683. A non-null delegate in __HookSlots[683] fully replaces the
        /// default body, which then does not run at all. Otherwise control passes to the default
        /// body with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(683)]
        public static void Cars_FindTotalSlice__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[683];
            if (__slot != null) {
                __slot(c, m);
                return;
            }
            Cars_FindTotalSlice__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_FindTotalSlice__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The unchecked cast means the IMemory passed in must be a PSMemory, or the cast
            // throws InvalidCastException.
            PSMemory ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.A0+ 616);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0+ 616, c.V0); }
            // Signed test of the word at car+616. A positive value takes the else path, which
            // stores 0 into the halfword at car+6 and returns. Zero or negative goes on to the
            // computation below.
            if ((int)(c.V0) <= 0)
            {
                // Both paths load the same upper address half 0x80110000 into V0. Only this path
                // uses it, as the base for the global word at +17620.
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                ram.WriteU16(c.A0+ 6, (ushort)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0+ 6, 0); }
                return;
            }
            // This global word selects which formula runs below. V1 then receives a second global
            // word at 0x80140000-9540, which serves as the multiplier in both formulas.
            c.V0 = ram.ReadU32(c.V0+ 17620);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0+ 17620, c.V0); }
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V1 = ram.ReadU32(c.V1-9540);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1-9540, c.V1); }
            // When the flag is nonzero, the stored value is word612*V1 + (V1 - half8 - 1). When it
            // is zero, the value is word612*V1 + half8. Example: word612 = 2, V1 = 10 and half at
            // +8 = 3 give 20+6 = 26 in the first case and 20+3 = 23 in the second.
            if (c.V0!= 0)
            {
                c.V0 = ram.ReadU32(c.A0+ 612);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0+ 612, c.V0); }
                var s1 = c.V0;
                var v1 = c.V1;
                // This is a signed 32x32 to 64-bit multiply split into LO and HI, like the MIPS
                // mult. Only LO is read later, so any product bits above 32 are dropped.
                long _product = (long)(int)(s1) * (long)(int)(v1);
                c.LO = (uint)_product;
                c.HI = (uint)(_product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, s1, v1, true); }
                // ReadU16 zero-extends the halfword at car+8 into V0.
                c.V0 = ram.ReadU16(c.A0+ 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0+ 8, c.V0); }
                var s3 = c.V1;
                var v0 = c.V0;
                // The subtraction and the -1 are unchecked uint arithmetic and wrap. For example,
                // V1 = 2 and half8 = 5 give 0xFFFFFFFC, which still adds correctly in the low 16
                // bits.
                c.V0 = s3 - v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, s3, v0); }
                var s2 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, s2); }
            }
            else
            {
                c.V0 = ram.ReadU32(c.A0+ 612);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0+ 612, c.V0); }
                var v1 = c.V0;
                var a0 = c.V1;
                long _product = (long)(int)(v1) * (long)(int)(a0);
                c.LO = (uint)_product;
                c.HI = (uint)(_product >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, v1, a0, true); }
                c.V0 = ram.ReadU16(c.A0+ 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0+ 8, c.V0); }
            }
            // A1 takes the low product word from LO, as mflo does. Both paths join here with V0
            // holding either the adjusted count or the halfword.
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(5, c.A1, c.LO); }
            var acc = c.V0;
            var a1 = c.A1;
            c.V0 = acc + a1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, acc, a1); }
            // Only the low 16 bits of the sum reach car+6. For example, a sum of 70000 is stored
            // as 4464.
            ram.WriteU16(c.A0+ 6, (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0+ 6, c.V0); }
        }
        /// <summary>
        /// Dispatch entry for slot 684, following the same pattern: a registered delegate runs
        /// instead of the default body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(684)]
        public static void Car_DoSkiddingStuff__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[684];
            if (__slot != null) {
                __slot(c, m);
                return;
            }
            Car_DoSkiddingStuff__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Car_DoSkiddingStuff__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            // Builds a 40-byte frame. S0 is saved at SP+32 and RA at SP+36, because the calls
            // below overwrite RA and S0 must keep the car pointer across them. SP+16 to SP+24
            // carry extra call arguments.
            var sp = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, sp); }
            ram.WriteU32(c.SP+32, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP+32, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            ram.WriteU32(c.SP+36, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP+36, c.RA); }
            // The word at car+300 is compared signed against 13108. Below that, the first branch
            // runs. At 13108 or above, the else branch runs, which may subtract 4 from car+1216
            // and always calls the tire routine.
            c.V0 = ram.ReadU32(c.S0+ 300);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0+ 300, c.V0); }
            var v1 = c.V0;
            c.V0 = (uint)((int)c.V0 < 13108 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 13108, c.V0, v1); }
            if (c.V0!= 0)
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // Base of a word table at 0x80110000+3076. The entry is chosen by the word at
                // car+448 times 4; for example, index 3 reads the word at base+12.
                var tableBase = c.V0;
                c.V0 = c.V0 + 3076;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3076, c.V0, tableBase); }
                c.V1 = ram.ReadU32(c.S0+ 448);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0+ 448, c.V1); }
                c.A0 = ram.ReadU32(c.S0+ 392);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0+ 392, c.A0); }
                c.A1 = ram.ReadU32(c.S0+ 192);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0+ 192, c.A1); }
                var index = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, index); }
                var offset = c.V1;
                var table = c.V0;
                c.V1 = offset + table;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, offset, table); }
                var a0 = c.A0;
                // A0 becomes 1 when the word at car+392 is below 13107 (signed). The argument-4
                // call requires this and also requires 131072 < the word at car+192.
                c.A0 = (uint)((int)c.A0 < 13107 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(4, 4, 13107, c.A0, a0); }
                c.V1 = ram.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1, c.V1); }
                // Records whether the argument-4 call ran, so the argument-5 path below runs only
                // when it did not.
                var skidStarted = false;
                if (c.A0 == 0)
                {
                    c.V0 = 131072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                }
                else
                {
                    c.V0 = 131072;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    var v0 = c.V0;
                    var a1 = c.A1;
                    // Signed compare: 131072 < the word at car+192 selects the call with A1=4.
                    // Equal or smaller falls into the argument-5 path.
                    c.V0 = (uint)((int)v0 < (int)a1 ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 5, c.V0, v0, a1); }
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                        c.A1 = 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        c.A2 = 20;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                        c.A3 = 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                        c.V0 = 655360;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // Under the o32 convention, the first four arguments travel in A0-A3 and
                        // the next three at SP+16, +20 and +24. Here those three are the table
                        // entry, 655360 and 0.
                        ram.WriteU32(c.SP+16, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP+16, c.V1); }
                        ram.WriteU32(c.SP+20, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP+20, c.V0); }
                        ram.WriteU32(c.SP+24, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+24, 0); }
                        // RA gets a fixed constant before each call. The saved RA is restored from
                        // the frame at exit, so this value does not leak to the caller.
                        c.RA = 2148049588;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        Cars_SetAudioCalls__FP8Car_tObjiiiiii(c, m);
                        c.V0 = ram.ReadU32(c.S0+ 1216);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0+ 1216, c.V0); }
                        var flags = c.V0;
                        // OR sets 4 in the word at car+1216. The store itself happens once, after
                        // both paths join.
                        c.V0 = c.V0 | 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 4, c.V0, flags); }
                        skidStarted = true;
                    }
                }
                // Reached when car+392 is 13107 or more, or when car+192 is at most 131072. It
                // calls with A1=5, A2=20, A3=1 and zeros on the stack, then subtracts 4 from the
                // word at car+1216.
                if (!skidStarted)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.A1 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    ram.WriteU32(c.SP+16, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+16, 0); }
                    ram.WriteU32(c.SP+20, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+20, 0); }
                    ram.WriteU32(c.SP+24, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+24, 0); }
                    c.RA = 2148049632;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    Cars_SetAudioCalls__FP8Car_tObjiiiiii(c, m);
                    c.V0 = ram.ReadU32(c.S0+ 1216);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0+ 1216, c.V0); }
                    var oldFlags = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, oldFlags); }
                }
                // A single store writes whichever value V0 holds from the path taken: the OR
                // result or the decremented word.
                ram.WriteU32(c.S0+ 1216, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0+ 1216, c.V0); }
            }
            else
            {
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = ram.ReadU32(c.S0+ 1216);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0+ 1216, c.V0); }
                var flags = c.V0;
                // Only when 4 is set in the word at car+1216 does this path call with A1=5 and
                // subtract 4, which then clears exactly that bit. For example, 0x0C becomes 0x08.
                c.V0 = c.V0 & 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4, c.V0, flags); }
                if (c.V0 == 0)
                {
                    c.A1 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
                else
                {
                    c.A1 = 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    c.A2 = 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.A3 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    ram.WriteU32(c.SP+16, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+16, 0); }
                    ram.WriteU32(c.SP+20, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+20, 0); }
                    ram.WriteU32(c.SP+24, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP+24, 0); }
                    c.RA = 2148049472;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // A0 still holds the car pointer from entry, because nothing in this branch
                    // changes it before the call.
                    Cars_SetAudioCalls__FP8Car_tObjiiiiii(c, m);
                    c.V0 = ram.ReadU32(c.S0+ 1216);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0+ 1216, c.V0); }
                    var oldFlags = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, oldFlags); }
                    ram.WriteU32(c.S0+ 1216, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0+ 1216, c.V0); }
                }
                // The tire routine runs on this branch whether or not 4 was set, after any audio
                // call and flag update.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2148049496;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Car_TireSkiddingStuff__FP8Car_tObj(c, m);
            }
            // Restores RA and S0 from the frame and pops 40 bytes, so the caller sees RA, S0 and
            // SP as they were on entry.
            c.RA = ram.ReadU32(c.SP+36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP+36, c.RA); }
            c.S0 = ram.ReadU32(c.SP+32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP+32, c.S0); }
            var frameSp = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, frameSp); }
        }
        /// <summary>
        /// Dispatch entry for slot 685. It runs the registered delegate if present, and otherwise
        /// runs its default body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(685)]
        public static void func_8008A300(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[685];
            if (__slot != null) {
                __slot(c, m);
                return;
            }
            func_8008A300_Orig(c, m);
        }
    }
}
