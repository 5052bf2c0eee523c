/*
 * Runs a weather intensity kept as a signed 16-bit value at 0x80120000+18178 (2148663296 is
 * 0x80120000). The init routine picks a start index, loads the intensity from a word table at
 * 0x80120000+18052, sets the per-step rate at GP+5792 to zero and sets a threshold at GP+5800.
 * Each later step checks a limit and, once it is reached, calls Weather_ChangeIntensityState__Fv.
 * The limit is the table entry at the current index, chosen by the rate's sign, or the threshold
 * when the rate is zero. The step then adds the rate to the intensity and sets the GP+5776 flag
 * when the result is below -32. The hooked entry points run a delegate from __HookSlots when one
 * is set, and each emulated register operation is mirrored to PgxpCpu while CPU tracking is on,
 * using MIPS register numbers (2=V0, 3=V1, 4=A0, 29=SP, 31=RA).
 */
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// One intensity step: a three-way branch on the sign of the rate word at GP+5792 picks the
        /// limit test, any state change runs at l29f60, and the shared tail at l29f68 applies the
        /// rate and sets the GP+5776 flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_ChangeIntensityBasedOnTime__Fv_Orig(CpuContext c, IMemory m) {
            // Cast to PSMemory so reads and writes go through the concrete PlayStation memory
            // type; any other IMemory throws here.
            PSMemory mem = (PSMemory)m;
            // The rate is read before the stack frame is made because the first branch depends on
            // it.
            c.V0 = mem.ReadU32(c.GP + 5792);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 5792, c.V0);
            }
            uint t2;
            uint t1;
            uint v1;
            uint v0;
            uint a0;
            // Opens a 24-byte frame; RA is saved at SP+16 on every path and restored just before
            // SP is put back.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            }
            // A rate of zero or below goes to l29fbc; a positive rate takes the rising test below.
            if ((int)c.V0 <= 0) {
                goto l29fbc_e;
            }
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Current table index; each table entry is 4 bytes wide.
            c.V1 = mem.ReadU32(c.GP + 5784);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.GP + 5784, c.V1);
            }
            t2 = c.V0;
            c.V0 = c.V0 + 18052;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 18052, c.V0, t2);
            }
            t1 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 2, c.V1, t1);
            }
            v1 = c.V1;
            v0 = c.V0;
            // Entry address is base+18052+index*4, e.g. index 3 gives 0x80120000+18064.
            c.V1 = v1 + v0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v1, v0);
            }
            // The short cast sign-extends the intensity, so the comparison below is signed.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 18178);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.A0 + 18178, c.V0);
            }
            c.V1 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V1, c.V1);
            }
            a0 = c.V0;
            v1 = c.V1;
            // Rising case: while intensity < table[index], the intensity keeps climbing without a
            // state change. Example: intensity 200 and entry 256 skip the call, while 256 and 256
            // make the call.
            c.V0 = (((int)a0 < (int)v1) ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, a0, v1);
            }
            if (c.V0 != 0) {
                c.V0 = 2148663296;
                if (!Pgxp.CpuTracking) {
                    goto l29f68_e;
                }
                PgxpCpu.Lui(2, c.V0);
                goto l29f68_e;
            }
            c.V0 = 2148663296;
            if (!Pgxp.CpuTracking) {
                goto l29f60_e;
            }
            PgxpCpu.Lui(2, c.V0);
            goto l29f60_e;
        // RA is stored here as well because the store in the positive branch was skipped.
        l29fbc_e:
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            // A rate of exactly zero goes to the threshold test at l2a03c; a negative rate falls
            // through to the falling test.
            if ((int)c.V0 >= 0) {
                goto l2a03c_e;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = mem.ReadU32(c.GP + 5784);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 5784, c.V0);
            }
            t2 = c.V1;
            c.V1 = c.V1 + 18052;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 18052, c.V1, t2);
            }
            t1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, t1);
            }
            v0 = c.V0;
            v1 = c.V1;
            c.V0 = v0 + v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
            }
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 18178);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.A0 + 18178, c.V1);
            }
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            v0 = c.V0;
            v1 = c.V1;
            // Falling case with the operands swapped: when table[index] < intensity, the call is
            // skipped. Example: entry -64 and intensity -10 skip the call, while -64 and -64 make
            // the call.
            c.V0 = (((int)v0 < (int)v1) ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
            }
            if (c.V0 != 0) {
                c.V0 = 2148663296;
                if (!Pgxp.CpuTracking) {
                    goto l29f68_e;
                }
                PgxpCpu.Lui(2, c.V0);
                goto l29f68_e;
            }
            c.V0 = 2148663296;
            if (!Pgxp.CpuTracking) {
                goto l29f60_e;
            }
            PgxpCpu.Lui(2, c.V0);
            goto l29f60_e;
        // Zero-rate case: compares the threshold at GP+5800 against the word at 0x80120000-3224
        // instead of the table.
        l2a03c_e:
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 - 3224, c.V1);
            }
            c.V0 = mem.ReadU32(c.GP + 5800);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.GP + 5800, c.V0);
            }
            v0 = c.V0;
            v1 = c.V1;
            c.V0 = (((int)v0 < (int)v1) ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
            }
            // When the threshold >= that word, the call is skipped. The call happens only once the
            // word is above the threshold.
            if (c.V0 == 0) {
                c.V0 = 2148663296;
                if (!Pgxp.CpuTracking) {
                    goto l29f68_e;
                }
                PgxpCpu.Lui(2, c.V0);
                goto l29f68_e;
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        l29f60_e:
            c.RA = 2148413348;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Weather_ChangeIntensityState__Fv(c, m);
            // Reloads the base so the tail does not rely on what the call left in V0.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        // Shared tail: 18168+10 addresses the same intensity halfword that was compared above.
        l29f68_e:
            t1 = c.V0;
            c.V0 = c.V0 + 18168;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 18168, c.V0, t1);
            }
            // ReadU16 zero-extends the value, and only the first halfword of the rate word at
            // GP+5792 is read into A0.
            c.V1 = mem.ReadU16(c.V0 + 10);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 + 10, c.V1);
            }
            c.A0 = mem.ReadU16(c.GP + 5792);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, c.GP + 5792, c.A0);
            }
            v0 = c.V1;
            v1 = c.A0;
            // The sum can exceed 16 bits; the WriteU16 below keeps only the low 16 bits. Example:
            // 0xFFF0 (-16) + 0xFFE0 (-32) = 0x1FFD0, stored as 0xFFD0 (-48).
            c.V1 = v0 + v1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 4, c.V1, v0, v1);
            }
            mem.WriteU16(c.V0 + 10, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 + 10, c.V1);
            }
            v0 = c.V1;
            // Shifting left then arithmetic right by 16 sign-extends the low half, so 0xFFD0
            // becomes -48 for the signed test.
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3, 3, 16, c.V1, v0);
            }
            a0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3, 3, 16, c.V1, a0);
            }
            v1 = c.V1;
            // The flag at GP+5776 becomes 1 when the new intensity is below -32 and 0 otherwise;
            // with -48 it is 1, and at -32 exactly it is 0.
            c.V1 = (((int)c.V1 < -32) ? 1u : 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(3, 3, -32, c.V1, v1);
            }
            if (c.V1 != 0) {
                goto l2a598_e;
            }
            // V0 is set to 1 on this path too, but the value stored is 0.
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5776, 0);
            if (!Pgxp.CpuTracking) {
                goto l2a5a4_e;
            }
            PgxpCpu.Sw(0, c.GP + 5776, 0);
            goto l2a5a4_e;
        l2a598_e:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5776, c.V0);
            if (!Pgxp.CpuTracking) {
                goto l2a5a4_e;
            }
            PgxpCpu.Sw(2, c.GP + 5776, c.V0);
        l2a5a4_e:
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            t2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, 24, c.SP, t2);
            }
        }
        
        /// <summary>
        /// When the delegate in hook slot 1676 is set it replaces the whole routine and returns;
        /// otherwise the _Orig body runs.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(1676)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_InitStateControls__Fv(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory> slot = __HookSlots[1676];
            if (slot != null) {
                slot(c, m);
                return;
            }
            Weather_InitStateControls__Fv_Orig(c, m);
        }
        /// <summary>
        /// Sets up the state read by the intensity step. The start index, starting intensity,
        /// flags, rate and threshold are all written here, so it must run before the first step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_InitStateControls__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // Selector word at 0x80110000+17632 (2148597760); it picks the start index and also
            // indexes a second table.
            c.A0 = mem.ReadU32(c.V0 + 17632);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V0 + 17632, c.A0);
            }
            uint t0;
            // The second table at 0x80120000+18068 uses the same 4-byte stride; the selected entry
            // goes to GP+5808.
            c.V1 = c.V1 + 18068;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 18068, c.V1, c.V1 - 18068);
            }
            uint t1;
            uint t2;
            uint v1;
            uint v0;
            t0 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 4, 2, c.V0, t0);
            }
            t2 = c.V0;
            t1 = c.V1;
            c.V0 = t2 + t1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, t2, t1);
            }
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.V0, c.V0);
            }
            mem.WriteU32(c.GP + 5808, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 5808, c.V0);
            }
            // Selector 0 or 4 leads to l2954c, giving start index 3 and GP+5804 = 1. Any other
            // value leads to l29530, giving index 0 and GP+5804 = 0.
            if (c.A0 != 0) {
                goto l2951c_e;
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            goto l2954c_e;
        l2951c_e:
            c.V0 = 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            v1 = c.A0;
            v0 = c.V0;
            if (v1 != v0) {
                goto l29530_e;
            }
            // V1 is loaded with the base here because l2a644 adds 18052 to it.
            c.V1 = 2148663296;
            if (!Pgxp.CpuTracking) {
                goto l2954c_e;
            }
            PgxpCpu.Lui(3, c.V1);
            goto l2954c_e;
        l2954c_e:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5804, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 5804, c.V0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5784, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 5784, c.V0);
            }
            // Loads the base into V1 on this path too before joining l2a644.
            c.V1 = 2148663296;
            if (!Pgxp.CpuTracking) {
                goto l2a644_e;
            }
            PgxpCpu.Lui(3, c.V1);
            goto l2a644_e;
        l29530_e:
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            mem.WriteU32(c.GP + 5804, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5804, 0);
            }
            mem.WriteU32(c.GP + 5784, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5784, 0);
            }
        l2a644_e:
            c.A0 = mem.ReadU32(c.GP + 5784);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.GP + 5784, c.A0);
            }
            c.V1 = c.V1 + 18052;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 18052, c.V1, c.V1 - 18052);
            }
            t0 = c.A0;
            c.V0 = c.A0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 4, 2, c.V0, t0);
            }
            t2 = c.V0;
            t1 = c.V1;
            c.V0 = t2 + t1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, t2, t1);
            }
            // Takes the first halfword of the chosen entry in the same table the step compares
            // against; it becomes the starting intensity at 18178.
            c.V1 = mem.ReadU16(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0, c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU16(c.V0 + 18178, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.V0 + 18178, c.V1);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Start index 3 stores 0 at GP+5776; index 0 stores 1.
            v1 = c.A0;
            v0 = c.V0;
            if (v1 != v0) {
                goto l2a754_e;
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5776, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5776, 0);
            }
            c.V0 = 2148663296;
            if (!Pgxp.CpuTracking) {
                goto l2a770_e;
            }
            PgxpCpu.Lui(2, c.V0);
            goto l2a770_e;
        l2a754_e:
            c.V0 = 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU32(c.GP + 5776, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 5776, c.V0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        l2a770_e:
            c.A1 = mem.ReadU32(c.V0 - 3224);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.V0 - 3224, c.A1);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // GP+5780 is always set to 3 here, whatever the selector.
            mem.WriteU32(c.GP + 5780, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.GP + 5780, c.V0);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // The word at 0x80120000+18048 is copied to the word at +18168, which holds the
            // intensity halfword at +10. That halfword is written again by this copy.
            c.V1 = mem.ReadU32(c.V0 + 18048);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.V0 + 18048, c.V1);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A zero rate means the first step after init takes the zero-rate threshold test.
            mem.WriteU32(c.GP + 5792, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5792, 0);
            }
            mem.WriteU32(c.GP + 5788, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.GP + 5788, 0);
            }
            t1 = c.A1;
            // The threshold is the word plus 1024. Example: a word of 5000 gives 6024, and a step
            // calls the state change once the word exceeds 6024.
            c.A0 = c.A1 + 1024;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 5, 1024, c.A0, t1);
            }
            mem.WriteU32(c.GP + 5800, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.GP + 5800, c.A0);
            }
            mem.WriteU32(c.V0 + 18168, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.V0 + 18168, c.V1);
            }
            // The same threshold value is also stored at GP+5796.
            mem.WriteU32(c.GP + 5796, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.GP + 5796, c.A0);
            }
            // Keeps the unmodified word at GP+6424.
            mem.WriteU32(c.GP + 6424, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, c.GP + 6424, c.A1);
            }
        }
        
        /// <summary>
        /// When the delegate in hook slot 1677 is set it handles the call and returns; otherwise
        /// Weather_Restart__Fv_Orig runs.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(1677)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Weather_Restart__Fv(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory> slot = __HookSlots[1677];
            if (slot != null) {
                slot(c, m);
                return;
            }
            Weather_Restart__Fv_Orig(c, m);
        }
    }
}
