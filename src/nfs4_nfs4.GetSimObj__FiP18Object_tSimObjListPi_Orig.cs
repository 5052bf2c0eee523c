/*
 * Maps a signed index over a list header to a 20-byte record address and, for collision queries,
 * copies that record's position and scaled radius into caller buffers. The code runs translated
 * MIPS steps against the CpuContext registers and PSMemory. GetSimObj's original body reads a
 * four-word header at A1 and sorts the index A0 into one of three ranges. It writes a group
 * number, or -1, to the int at A2 and returns a record address or 0 in V0.
 * Object_GetRadiusCollisionData's original reorders its arguments for that call, keeps the group
 * number in a stack local, and may call into animation code before copying data out. Each public
 * entry point first checks its slot in __HookSlots, and every step is mirrored to PgxpCpu by MIPS
 * register number while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs are A0 as a signed index, A1 as a header whose words sit at offsets 0, 4, 8 and
        /// 12, and A2 as a pointer to an int that receives the group number. A3 holds the result
        /// until the final move into V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetSimObj__FiP18Object_tSimObjListPi_Orig(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            c.V1 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            // Header words 0 and 8 are added below to give the bound between the grouped indices
            // and the overflow indices.
            c.T0 = psm.ReadU32(c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A1 + 8u, c.T0);
            uint t_v1_0 = c.V1;
            uint t_t0_0 = c.T0;
            c.V0 = t_v1_0 + t_t0_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 8, c.V0, t_v1_0, t_t0_0);
            uint t_a0_0 = c.A0;
            uint t_v0_0 = c.V0;
            // The compare is signed. With header {3, 2, 5, 7}, index 4 is below 3+5=8 and takes
            // the grouped path, while index 9 takes the overflow path.
            c.V0 = (int)t_a0_0 < (int)t_v0_0 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, t_a0_0, t_v0_0);
            if (c.V0 != 0u)
            {
                // A3 starts at 0 and stays 0 if the chosen group has no record array.
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            }
            else
            {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                uint t_a0_1 = c.A0;
                uint t_v1_1 = c.V1;
                c.V0 = t_a0_1 - t_v1_1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, t_a0_1, t_v1_1);
                uint t_v0_1 = c.V0;
                uint t_t0_1 = c.T0;
                // A0 becomes index minus word 0 minus word 8, so for index 9 with header {3, 2, 5,
                // 7} it is 1.
                c.A0 = t_v0_1 - t_t0_1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 8, c.A0, t_v0_1, t_t0_1);
                // The base for overflow records comes from a GP-relative global, not from the
                // header.
                c.V1 = psm.ReadU32(c.GP + 3436u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3436u, c.V1);
                c.V0 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writing -1 to *A2 tells the caller that no group number applies.
                psm.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                uint t_a0_2 = c.A0;
                // Multiplies A0 by 20 in three steps: (A0<<2)+A0 gives 5*A0, then <<2 gives 20*A0.
                // For A0=1 the result is 20.
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t_a0_2);
                uint t_v0_2 = c.V0;
                uint t_a0_3 = c.A0;
                c.V0 = t_v0_2 + t_a0_3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t_v0_2, t_a0_3);
                uint t_v0_3 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_v0_3);
                uint t_v1_2 = c.V1;
                c.A3 = c.V1 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 3, 4, c.A3, t_v1_2);
                uint t_a3_0 = c.A3;
                uint t_v0_4 = c.V0;
                // Returns base+4+20*A0 at once and skips the byte-19 check that the grouped path
                // applies.
                c.V0 = t_a3_0 + t_v0_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, t_a3_0, t_v0_4);
                return;
            }
            c.V0 = psm.ReadU32(c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4u, c.V0);
            // Indices below word 0 use group word 4 and keep their index unchanged.
            psm.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            c.V1 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
            uint t_a0_4 = c.A0;
            uint t_v1_3 = c.V1;
            c.V0 = (int)t_a0_4 < (int)t_v1_3 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, t_a0_4, t_v1_3);
            // Indices from word 0 up to the bound use group word 12 and are rebased by subtracting
            // word 0. For index 4 with header {3, 2, 5, 7}, A0 becomes 1 and *A2 becomes 7.
            if (c.V0 == 0u)
            {
                c.V0 = psm.ReadU32(c.A1 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 12u, c.V0);
                uint t_a0_5 = c.A0;
                uint t_v1_4 = c.V1;
                c.A0 = t_a0_5 - t_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, t_a0_5, t_v1_4);
                psm.WriteU32(c.A2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            }
            // Reads back the group number that was just stored and scales it by 112: (g<<3)-g
            // gives 7g, then <<4 gives 112g. Group 7 lands 784 bytes into the table.
            c.V0 = psm.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            uint t_v0_5 = c.V0;
            c.V1 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, t_v0_5);
            uint t_v1_5 = c.V1;
            uint t_v0_6 = c.V0;
            c.V1 = t_v1_5 - t_v0_6;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t_v1_5, t_v0_6);
            // The group table base is loaded from a global word at 0x80140000-6244.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 6244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6244u, c.V0);
            uint t_v1_6 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_v1_6);
            uint t_v1_7 = c.V1;
            uint t_v0_7 = c.V0;
            c.V1 = t_v1_7 + t_v0_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_v1_7, t_v0_7);
            // Word 80 of the group entry points to that group's record array. If it is zero, the
            // result stays 0.
            c.V0 = psm.ReadU32(c.V1 + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 80u, c.V0);
            if (c.V0 != 0u)
            {
                uint t_v0_8 = c.V0;
                // The record address is array+4+20*A0, so A0=1 gives array+24.
                c.A3 = c.V0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 4, c.A3, t_v0_8);
                uint t_a0_6 = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, t_a0_6);
                uint t_v0_9 = c.V0;
                uint t_a0_7 = c.A0;
                c.V0 = t_v0_9 + t_a0_7;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t_v0_9, t_a0_7);
                uint t_v0_10 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t_v0_10);
                uint t_a3_1 = c.A3;
                uint t_v0_11 = c.V0;
                c.A3 = t_a3_1 + t_v0_11;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, t_a3_1, t_v0_11);
                // A record whose byte 19 equals exactly 16 is reported as 0. Any other value,
                // including other flag bits, is returned as is.
                c.V1 = psm.ReadU8(c.A3 + 19u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                }
            }
            // V0 gets whichever A3 value survived: 0 or a record address.
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        }

        /// <summary>
        /// The slot is read on every call. A non-null delegate replaces the original body entirely
        /// and receives the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1007)]
        public static void GetSimObj__FiP18Object_tSimObjListPi(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1007];
            if (__h != null) { __h(c, m); return; }
            GetSimObj__FiP18Object_tSimObjListPi_Orig(c, m);
        }

        /// <summary>
        /// Slot 1008 dispatches the same way. The _Orig body runs only when no hook is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1008)]
        public static void Object_GetRadiusCollisionData__FP18Object_tSimObjListiP8coorddefPi(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1008];
            if (__h != null) { __h(c, m); return; }
            Object_GetRadiusCollisionData__FP18Object_tSimObjListiP8coorddefPi_Orig(c, m);
        }

        /// <summary>
        /// Inputs are A0 as the list header, A1 as the index, A2 as a 12-byte position output and
        /// A3 as an int radius output. V0 is set to 0 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_GetRadiusCollisionData__FP18Object_tSimObjListiP8coorddefPi_Orig(CpuContext c, IMemory m)
        {
            PSMemory psm = (PSMemory)m;
            uint t_sp_0 = c.SP;
            // The 48-byte frame holds outgoing stack arguments at 16 and 20, GetSimObj's group
            // number at 24, a scratch word at 28, and the saved S0, S1, S2 and RA at 32 through
            // 44.
            c.SP = c.SP - 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t_sp_0);
            // Swaps A0 and A1 through V0 so the arguments match GetSimObj's order of index, list,
            // out-pointer.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            psm.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // The output pointers move into S2 and S1 because the calls below overwrite the
            // argument registers.
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            uint t_sp_1 = c.SP;
            // Points GetSimObj's group output at the stack local at SP+24.
            c.A2 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 24, c.A2, t_sp_1);
            psm.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            c.S1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            psm.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            psm.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // RA holds the guest return address before each call, in the form the translated code
            // expects.
            c.RA = 0x800A5B8Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetSimObj__FiP18Object_tSimObjListPi(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // A null record writes radius 0 and leaves the position output untouched.
            if (c.S0 != 0u)
            {
                c.V0 = psm.ReadU8(c.S0 + 19u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint t_v0_0 = c.V0;
                // Bit 0x80 of byte 19 selects the path that may consult the animation code.
                c.V0 = c.V0 & 0x80u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x80, c.V0, t_v0_0);
                if (c.V0 == 0u)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The signed halfword at +14 indexes a table of 4-byte words at 0x80117018;
                    // for example, 3 reads 0x80117024. Only a zero word there leads to the
                    // animation lookup.
                    c.V1 = (uint)(short)psm.ReadU16(c.S0 + 14u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 14u, c.V1);
                    uint t_v0_1 = c.V0;
                    c.V0 = c.V0 + 0x7018u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 28696, c.V0, t_v0_1);
                    uint t_v1_0 = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t_v1_0);
                    uint t_v1_1 = c.V1;
                    uint t_v0_2 = c.V0;
                    c.V1 = t_v1_1 + t_v0_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_v1_1, t_v0_2);
                    c.V0 = psm.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    if (c.V0 == 0u)
                    {
                        // The group number at SP+24 indexes the same 112-byte group table that
                        // GetSimObj used. Word 64 of that entry becomes A0, and record byte 18
                        // becomes A1.
                        c.V1 = psm.ReadU32(c.SP + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 24u, c.V1);
                        c.A1 = psm.ReadU8(c.S0 + 18u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                        uint t_v1_2 = c.V1;
                        c.V0 = c.V1 << 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t_v1_2);
                        uint t_v0_3 = c.V0;
                        uint t_v1_3 = c.V1;
                        c.V0 = t_v0_3 - t_v1_3;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t_v0_3, t_v1_3);
                        c.V1 = 0x80140000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = psm.ReadU32(c.V1 - 6244u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
                        uint t_v0_4 = c.V0;
                        c.V0 = c.V0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t_v0_4);
                        uint t_v1_4 = c.V1;
                        uint t_v0_5 = c.V0;
                        c.V1 = t_v1_4 + t_v0_5;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_v1_4, t_v0_5);
                        c.A0 = psm.ReadU32(c.V1 + 64u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 64u, c.A0);
                        c.RA = 0x800A5BF8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        FindObjInstanceFromSerialNum__FP5Groupi(c, m);
                        // The found instance becomes A0 for Anim_GetPos, with A1 set to 1, A2 set
                        // to a global word and A3 set to the record. Both stack arguments point at
                        // the scratch word at SP+28.
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        c.A1 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A2 = psm.ReadU32(c.V0 - 3224u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 - 3224u, c.A2);
                        uint t_sp_2 = c.SP;
                        c.V0 = c.SP + 28u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 28, c.V0, t_sp_2);
                        c.A3 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                        psm.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        psm.WriteU32(c.SP + 20u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                        c.RA = 0x800A5C1Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Anim_GetPos__FP15Trk_AnimateInstiiP8coorddefPiT4(c, m);
                    }
                }
                // Copies record words 0, 4 and 8 to the position output. This happens after
                // Anim_GetPos, so the copy reflects anything that call wrote into the record.
                c.T0 = psm.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                c.T1 = psm.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 4u, c.T1);
                c.T2 = psm.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 8u, c.T2);
                psm.WriteU32(c.S2, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S2, c.T0);
                psm.WriteU32(c.S2 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2 + 4u, c.T1);
                psm.WriteU32(c.S2 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S2 + 8u, c.T2);
                // The radius is the signed halfword at +12 times 128: 5 gives 640, and -2 gives
                // 0xFFFFFF00.
                c.V0 = (uint)(short)psm.ReadU16(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12u, c.V0);
                uint t_v0_6 = c.V0;
                c.V0 = c.V0 << 7;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, t_v0_6);
                psm.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            }
            else
            {
                psm.WriteU32(c.S1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
            }
            // Restores RA and S0 through S2 from the frame before releasing it. Both paths reach
            // this point, so V0 is always 0.
            c.RA = psm.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S2 = psm.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = psm.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = psm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint t_sp_3 = c.SP;
            c.SP = c.SP + 0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t_sp_3);
        }

        /// <summary>
        /// Slot 1009 dispatches the same way, falling back to the _Orig body when the slot is
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1009)]
        public static void Object_GetPointsCollisionData__FP18Object_tSimObjListiPiP8coorddef(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[1009];
            if (__h != null) { __h(c, m); return; }
            Object_GetPointsCollisionData__FP18Object_tSimObjListiPiP8coorddef_Orig(c, m);
        }
    }
}
