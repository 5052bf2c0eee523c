/*
 * Runs translated MIPS routines against a CpuContext register set and PSMemory, and reports each
 * register and memory step to PgxpCpu when Pgxp.CpuTracking is on. transform_Orig multiplies a
 * three-word vector by a 3x3 word matrix through nine fixedmult calls and writes the three sums to
 * an output address. addtimer_Orig and deltimer_Orig manage an eight-slot word table at
 * 0x801248FC, where a zero word marks a free slot. initgp_Orig records GP at 0x801247D8,
 * savegp_Orig stores the current GP to a caller's word and reloads the recorded value, and
 * func_800EBA00_Orig sets GP from A0. addtimer, deltimer, initgp, savegp and func_800EBA00 each
 * hand the call to a delegate in __HookSlots when one is set, and run their _Orig body otherwise.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A0 points to three 32-bit words v, A1 to nine words M stored row by row at 12 bytes per
        /// row, and A2 to a three-word output. Output word j is fixedmult(v0,M[0][j]) +
        /// fixedmult(v1,M[1][j]) + fixedmult(v2,M[2][j]), so matrix offsets 0/12/24 feed output 0,
        /// 4/16/28 feed output 1 and 8/20/32 feed output 2. S0–S4 and RA are restored before
        /// return, while A0, A1, V0, V1, A3 and T0 are left holding working values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void transform_Orig(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            uint old_sp = c.SP;
            // Opens a 56-byte frame: bytes 32 to 52 hold the saved S0–S4 and RA, and bytes 16 to
            // 24 stage the three results.
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking) {
                // The PgxpCpu calls use MIPS register numbers: 29 is SP, 16 to 20 are S0–S4, 31 is
                // RA, 2 is V0 and 4 to 6 are A0–A2.
                PgxpCpu.Addi(29, 29, (short)(-56), c.SP, old_sp);
            }
            _mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, (uint)((int)(c.SP) + (short)(40)), c.S2);
            }
            // The vector and matrix pointers move into saved registers S2 and S3 because A0 and A1
            // are reloaded with operands before every fixedmult call.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 4, c.S2);
            }
            _mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, (uint)((int)(c.SP) + (short)(44)), c.S3);
            }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            _mem.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, (uint)((int)(c.SP) + (short)(52)), c.RA);
            }
            _mem.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, (uint)((int)(c.SP) + (short)(48)), c.S4);
            }
            _mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, (uint)((int)(c.SP) + (short)(36)), c.S1);
            }
            _mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (uint)((int)(c.SP) + (short)(32)), c.S0);
            }
            // First product for output 0 is v[0] times M[0][0]. fixedmult takes its operands in A0
            // and A1 and returns the result in V0.
            c.A0 = _mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            c.A1 = _mem.ReadU32(c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S3, c.A1);
            }
            // A2 is copied to S4 before the first call because argument registers are not
            // preserved across calls under the MIPS calling convention.
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 6, c.S4);
            }
            // RA gets the address just after this call site, as a jal would set it, so any code
            // that reads RA during fixedmult sees that address.
            c.RA = 0x800EB868u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(4)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(4)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(12)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(12)), c.A1);
            }
            // Each product is moved out of V0 into S0 or S1 because the next fixedmult call
            // overwrites V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 0x800EB878u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(8)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(8)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(24)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(24)), c.A1);
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 0x800EB888u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            // The three products are summed with uint addition, which wraps modulo 2^32. For
            // example, products 0x10000, 0x20000 and 0xFFFF0000 give 0x20000.
            uint _temp_s0_0 = c.S0;
            uint _temp_s1_0 = c.S1;
            c.S0 = _temp_s0_0 + _temp_s1_0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 17, c.S0, _temp_s0_0, _temp_s1_0);
            }
            uint _temp_s0_1 = c.S0;
            uint _temp_v0_0 = c.V0;
            c.S0 = _temp_s0_1 + _temp_v0_0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 2, c.S0, _temp_s0_1, _temp_v0_0);
            }
            // Output 0 is staged on the stack instead of being written to S4. Later products
            // therefore still read the unmodified inputs even when the output overlaps the vector
            // or the matrix.
            _mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (uint)((int)(c.SP) + (short)(16)), c.S0);
            }
            // Output 1 uses the matrix's second column, at offsets 4, 16 and 28.
            c.A0 = _mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(4)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(4)), c.A1);
            }
            c.RA = 0x800EB8A4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(4)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(4)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(16)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(16)), c.A1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 0x800EB8B4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(8)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(8)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(28)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(28)), c.A1);
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 0x800EB8C4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            uint _temp_s0_2 = c.S0;
            uint _temp_s1_2 = c.S1;
            c.S0 = _temp_s0_2 + _temp_s1_2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 17, c.S0, _temp_s0_2, _temp_s1_2);
            }
            uint _temp_s0_3 = c.S0;
            uint _temp_v0_1 = c.V0;
            c.S0 = _temp_s0_3 + _temp_v0_1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 2, c.S0, _temp_s0_3, _temp_v0_1);
            }
            _mem.WriteU32(c.SP + 20u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (uint)((int)(c.SP) + (short)(20)), c.S0);
            }
            // Output 2 uses the third column, at offsets 8, 20 and 32.
            c.A0 = _mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S2, c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(8)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(8)), c.A1);
            }
            c.RA = 0x800EB8E0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(4)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(4)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(20)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(20)), c.A1);
            }
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 0x800EB8F0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            c.A0 = _mem.ReadU32((uint)((int)(c.S2) + (short)(8)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, (uint)((int)(c.S2) + (short)(8)), c.A0);
            }
            c.A1 = _mem.ReadU32((uint)((int)(c.S3) + (short)(32)));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, (uint)((int)(c.S3) + (short)(32)), c.A1);
            }
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(17, 2, c.S1);
            }
            c.RA = 0x800EB900u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            fixedmult(c, m);
            uint _temp_s0_4 = c.S0;
            uint _temp_s1_4 = c.S1;
            c.S0 = _temp_s0_4 + _temp_s1_4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 17, c.S0, _temp_s0_4, _temp_s1_4);
            }
            uint _temp_s0_5 = c.S0;
            uint _temp_v0_3 = c.V0;
            c.S0 = _temp_s0_5 + _temp_v0_3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16, 16, 2, c.S0, _temp_s0_5, _temp_v0_3);
            }
            _mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (uint)((int)(c.SP) + (short)(24)), c.S0);
            }
            // The results are copied out only after all nine products are done. For example, if A2
            // equals A0, v[0] is replaced only here, after every product that used it.
            c.V1 = _mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, (uint)((int)(c.SP) + (short)(16)), c.V1);
            }
            c.A3 = _mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(7, (uint)((int)(c.SP) + (short)(20)), c.A3);
            }
            c.T0 = _mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(8, (uint)((int)(c.SP) + (short)(24)), c.T0);
            }
            _mem.WriteU32(c.S4 + 0u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, (uint)((int)(c.S4) + (short)(0)), c.V1);
            }
            _mem.WriteU32(c.S4 + 4u, c.A3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(7, (uint)((int)(c.S4) + (short)(4)), c.A3);
            }
            _mem.WriteU32(c.S4 + 8u, c.T0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(8, (uint)((int)(c.S4) + (short)(8)), c.T0);
            }
            // The restore offsets must match the saves at the top of the frame, or callers get
            // back the wrong saved registers.
            c.RA = _mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, (uint)((int)(c.SP) + (short)(52)), c.RA);
            }
            c.S4 = _mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, (uint)((int)(c.SP) + (short)(48)), c.S4);
            }
            c.S3 = _mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, (uint)((int)(c.SP) + (short)(44)), c.S3);
            }
            c.S2 = _mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, (uint)((int)(c.SP) + (short)(40)), c.S2);
            }
            c.S1 = _mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, (uint)((int)(c.SP) + (short)(36)), c.S1);
            }
            c.S0 = _mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, (uint)((int)(c.SP) + (short)(32)), c.S0);
            }
            uint _temp_sp_1 = c.SP;
            // Releases the 56-byte frame, so SP returns to its value on entry.
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, (short)56, c.SP, _temp_sp_1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1868)]
        public static void addtimer(CpuContext c, IMemory m)
        {
            // When hook slot 1868 holds a delegate, that delegate gets the same context and memory
            // and fully replaces addtimer_Orig.
            var hook = __HookSlots[1868];
            if (hook != null) {
                hook(c, m);
                return;
            }
            addtimer_Orig(c, m);
        }

        /// <summary>
        /// Adds the word in A0 to an eight-slot table at 0x801248FC (0x80120000 + 0x48fc). The
        /// first scan returns early if A0 is already present, so a value is never stored twice. The
        /// second scan writes A0 into the first zero slot. If all eight slots are non-zero, the
        /// call returns without writing. An A0 of zero makes the first scan stop at the first free
        /// slot, and if no slot is free the second scan finds nothing either, so zero is never
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void addtimer_Orig(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            // A1 counts the slots examined, and V1 walks the table one word at a time.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint _temp_v0_0 = c.V0;
            c.V1 = _temp_v0_0 + 0x48fcu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, (short)18684, c.V1, _temp_v0_0);
            }
            while (true) {
                // Interrupts.Poll is called once for each slot examined, before that slot is read.
                Interrupts.Poll(c, m);
                c.V0 = _mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (uint)((int)(c.V1) + (short)(0)), c.V0);
                }
                uint _temp_a1_0 = c.A1;
                c.A1 = _temp_a1_0 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, _temp_a1_0);
                }
                // A0 is already registered, so the method returns without writing. For example,
                // with table {5,0,9,...} and A0 = 9, it returns at the third slot.
                if (c.V0 == c.A0) {
                    return;
                }
                uint _temp_a1_1 = c.A1;
                // A1 was incremented before this signed test, so the loop stops once A1 reaches 8,
                // after slots 0 to 7 have been checked.
                c.V0 = (int)c.A1 < (int)8 ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)8, c.V0, _temp_a1_1);
                }
                if (c.V0 == 0) {
                    break;
                }
                uint _temp_v1_0 = c.V1;
                c.V1 = _temp_v1_0 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_0);
                }
            }
            // After the scan, V1 is stepped one word past the last slot read. It is reset to the
            // table start before it is used again.
            uint _temp_v1_1 = c.V1;
            c.V1 = _temp_v1_1 + 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_1);
            }
            // The second scan restarts at slot 0 and looks for a free, zero-valued slot.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint _temp_v0_1 = c.V0;
            c.V1 = _temp_v0_1 + 0x48fcu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, (short)18684, c.V1, _temp_v0_1);
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = _mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (uint)((int)(c.V1) + (short)(0)), c.V0);
                }
                uint _temp_a1_2 = c.A1;
                c.A1 = _temp_a1_2 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, _temp_a1_2);
                }
                // The first free slot takes A0. For example, with table {5,0,9,0,...} and A0 = 7,
                // 7 is stored at slot 1 and slot 3 stays free.
                if (c.V0 == 0u) {
                    _mem.WriteU32(c.V1 + 0u, c.A0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(4, (uint)((int)(c.V1) + (short)(0)), c.A0);
                    }
                    return;
                }
                uint _temp_a1_3 = c.A1;
                c.V0 = (int)c.A1 < (int)8 ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)8, c.V0, _temp_a1_3);
                }
                if (c.V0 == 0) {
                    break;
                }
                uint _temp_v1_2 = c.V1;
                c.V1 = _temp_v1_2 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_2);
                }
            }
            // Reached only when all eight slots are non-zero, in which case A0 is not stored.
            uint _temp_v1_3 = c.V1;
            c.V1 = _temp_v1_3 + 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_3);
            }
        }

        /// <summary>
        /// When hook slot 1869 holds a delegate, it replaces deltimer_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1869)]
        public static void deltimer(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1869];
            if (hook != null) {
                hook(c, m);
                return;
            }
            deltimer_Orig(c, m);
        }

        /// <summary>
        /// Frees the first of the eight table slots that equals A0 by writing zero to it, which
        /// lets addtimer_Orig reuse the slot. A value that is not present leaves the table
        /// unchanged, and an A0 of zero just rewrites a free slot with zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void deltimer_Orig(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            uint _temp_v0_0 = c.V0;
            c.V1 = _temp_v0_0 + 0x48fcu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 2, (short)18684, c.V1, _temp_v0_0);
            }
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = _mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (uint)((int)(c.V1) + (short)(0)), c.V0);
                }
                uint _temp_a1_2 = c.A1;
                c.A1 = _temp_a1_2 + 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)1, c.A1, _temp_a1_2);
                }
                // Only the first matching slot is cleared, and the scan stops there.
                if (c.V0 == c.A0) {
                    _mem.WriteU32(c.V1 + 0u, 0u);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, (uint)((int)(c.V1) + (short)(0)), 0u);
                    }
                    return;
                }
                uint _temp_a1_3 = c.A1;
                c.V0 = (int)c.A1 < (int)8 ? 1u : 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 5, (short)8, c.V0, _temp_a1_3);
                }
                if (c.V0 == 0) {
                    break;
                }
                uint _temp_v1_0 = c.V1;
                c.V1 = _temp_v1_0 + 4u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_0);
                }
            }
            // Reached when none of the eight slots matches A0.
            uint _temp_v1_1 = c.V1;
            c.V1 = _temp_v1_1 + 4u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, (short)4, c.V1, _temp_v1_1);
            }
        }

        /// <summary>
        /// When hook slot 1870 holds a delegate, it replaces initgp_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1870)]
        public static void initgp(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1870];
            if (hook != null) {
                hook(c, m);
                return;
            }
            initgp_Orig(c, m);
        }

        /// <summary>
        /// Records the current GP in the word at 0x801247D8 (0x80120000 + 0x47d8), using AT as
        /// scratch. savegp_Orig later reads GP back from that same word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void initgp_Orig(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            c.At = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(1, c.At);
            }
            _mem.WriteU32(c.At + 0x47d8u, c.GP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(28, (uint)((int)(c.At) + (short)(18392)), c.GP);
            }
        }

        /// <summary>
        /// When hook slot 1871 holds a delegate, it replaces savegp_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1871)]
        public static void savegp(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1871];
            if (hook != null) {
                hook(c, m);
                return;
            }
            savegp_Orig(c, m);
        }

        /// <summary>
        /// Stores the caller's GP at the address in A0, then loads GP from 0x801247D8, the value
        /// initgp_Orig last recorded. If initgp_Orig has not run, GP receives whatever that word
        /// holds. Calling func_800EBA00_Orig with A0 set to the stored word puts the caller's GP
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void savegp_Orig(CpuContext c, IMemory m)
        {
            var _mem = (PSMemory)m;
            _mem.WriteU32(c.A0, c.GP);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(28, (uint)((int)(c.A0) + (short)(0)), c.GP);
            }
            // The old GP must be written out before this point, because building the table base in
            // GP overwrites it.
            c.GP = 0x80120000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(28, c.GP);
            }
            uint _temp_gp_0 = c.GP;
            c.GP = _mem.ReadU32(_temp_gp_0 + 0x47d8u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(28, (uint)((int)(_temp_gp_0) + (short)(18392)), c.GP);
            }
        }

        /// <summary>
        /// When hook slot 1872 holds a delegate, it replaces func_800EBA00_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1872)]
        public static void func_800EBA00(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1872];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_800EBA00_Orig(c, m);
        }

        /// <summary>
        /// Copies A0 into GP and touches no memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EBA00_Orig(CpuContext c, IMemory m)
        {
            c.GP = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(28, 4, c.GP);
            }
        }
    }
}
