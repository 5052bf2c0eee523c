/*
 * Copies a pink-slip car's data into a save record and updates car-availability flags, working on
 * a manager object in emulated console memory. The save routine takes the manager, a save-record
 * pointer and two 16-bit indices in registers A0 to A3. It may take a car out of the manager's
 * list, block-copies a 128-byte slot, copies per-entry bytes, and may add a car and its upgrades
 * to a list at a fixed address. The class routine walks a table with a 204-byte stride and sets
 * flags for each entry of a given class. Each public entry point runs a registered hook handler if
 * one is set, and otherwise runs the `_Orig` routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes A0 = manager (kept in S3), A1 = save record (S4), A2 = slot index (S2 and S6) and
        /// A3 = list index (S5); only the sign-extended low 16 bits of each index are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss_Orig(CpuContext c, IMemory m)
        {
            // Every memory access in this routine goes through this cast, so the IMemory passed in
            // must really be a PSMemory.
            PSMemory memory = (PSMemory)m;
            uint temp_s3;
            uint temp_s4;
            uint temp_s2;
            uint temp_s6;
            uint temp_s5;
            uint temp_a3;
            uint temp_s0;
            uint temp_s0_2;
            uint temp_v0;
            uint temp_v0_2;
            uint temp_v0_3;
            uint temp_a0;
            uint temp_a1;
            uint temp_a2;
            uint temp_v0_4;
            uint temp_a0_2;
            uint temp_v0_5;
            uint temp_v0_6;
            uint temp_v0_7;
            uint temp_v0_8;
            uint temp_v0_9;
            uint temp_v0_10;
            uint temp_a1_2;
            uint temp_a2_2;
            uint temp_v0_12;
            uint temp_v0_13;
            uint temp_v0_16;
            // Opens a 256-byte frame. S0 to S6 and RA are saved at SP+224 to SP+252, and SP+16 up
            // to SP+223 is a scratch buffer filled by GetPinkSlipsCar.
            c.SP = c.SP - 256;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -256, c.SP, c.SP + 256);
            memory.WriteU32(c.SP + 236, c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 236, c.S3);
            c.S3 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            memory.WriteU32(c.SP + 240, c.S4);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 240, c.S4);
            c.S4 = c.A1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            memory.WriteU32(c.SP + 232, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 232, c.S2);
            c.S2 = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            memory.WriteU32(c.SP + 248, c.S6);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 248, c.S6);
            c.S6 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(22, 18, c.S6);
            memory.WriteU32(c.SP + 244, c.S5);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 244, c.S5);
            c.S5 = c.A3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the low half.
            // For example, A3 = 0x0000FFFF gives S1 = 0xFFFFFFFF, which is -1.
            temp_a3 = c.A3;
            c.A3 = c.A3 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, temp_a3);
            memory.WriteU32(c.SP + 228, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 228, c.S1);
            temp_a3 = c.A3;
            c.S1 = (uint)((int)c.A3 >> 16);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(17, 7, 16, c.S1, temp_a3);
            // -1 in the low half of A3 means there is no existing pink-slips entry, so the
            // fetch-and-remove block is skipped.
            c.V0 = uint.MaxValue;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.SP + 252, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 252, c.RA);
            memory.WriteU32(c.SP + 224, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 224, c.S0);
            if (c.S1 != c.V0)
            {
                // GetPinkSlipsCar is called with the manager still in A0, the list index in A1,
                // the stack buffer in A2 and the sign-extended slot index in A3.
                c.A1 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                temp_v0 = c.SP;
                c.A2 = c.SP + 16;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, temp_v0);
                temp_s2 = c.S2;
                c.S0 = c.S2 << 16;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(16, 18, 16, c.S0, temp_s2);
                temp_v0_2 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if(Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, temp_v0_2);
                c.A3 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                // Each RA constant is the return address a MIPS jal would have stored here, so
                // callees that read or save RA see the same value.
                c.RA = 2147577268;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The bytes this call writes at SP+16 and SP+212/213 are read by the add block
                // further down. That block is guarded by the same low-16 test of A3, so it reads
                // the buffer only when this call has run.
                GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);
                c.A0 = c.S3;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                c.RA = 2147577284;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with the same manager, list index and slot index as the fetch.
                RemoveFromPinkSlipsList__11tCarManagerss(c, m);
            }
            // The slot index is sign-extended again here because the block above is skipped when
            // the list index is -1, and S0 would then still hold a stale value.
            temp_s2 = c.S2;
            c.V0 = c.S2 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, temp_s2);
            temp_v0_3 = c.V0;
            c.S0 = (uint)((int)c.V0 >> 16);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 16, c.S0, temp_v0_3);
            temp_v0_4 = c.S0;
            // The slot address is manager + slot*128 + 264. For example, slot 2 gives manager+520.
            c.A0 = c.S0 << 7;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 7, c.A0, temp_v0_4);
            temp_a0 = c.A0;
            c.A0 = c.A0 + 264;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 264, c.A0, temp_a0);
            temp_a0_2 = c.S3;
            temp_a0 = c.A0;
            c.A0 = temp_a0_2 + temp_a0;
            if(Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, temp_a0_2, temp_a0);
            c.A1 = c.S4;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.A2 = 128;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147577316;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // blockmove gets the slot address, the save record and a length of 128 bytes.
            nfs4_nfs4.blockmove(c, m);
            // The first word of the manager is the entry count. The loop copies one byte per entry
            // and stops when the count is zero.
            c.V0 = memory.ReadU32(c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
            c.A1 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            if (c.V0 != 0)
            {
                temp_s0 = c.S0;
                // A2 = slot*48, computed as (slot*2 + slot) << 4. It is the base offset of this
                // slot's rows in two byte tables at manager+616 and manager+712.
                c.V0 = c.S0 << 1;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, temp_s0);
                temp_v0_5 = c.V0;
                temp_s0_2 = c.S0;
                c.V0 = temp_v0_5 + temp_s0_2;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_5, temp_s0_2);
                temp_v0_6 = c.V0;
                c.A2 = c.V0 << 4;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 4, c.A2, temp_v0_6);
                temp_a1_2 = c.A1;
                temp_a2_2 = c.A2;
                c.V0 = temp_a1_2 + temp_a2_2;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, temp_a1_2, temp_a2_2);
                // This is a do-while loop with index A1 that runs while A1 < count, comparing
                // unsigned. The count is re-read on every pass.
                while (true)
                {
                    // Polls for pending emulated interrupts once per iteration so they are
                    // serviced during long loops.
                    Interrupts.Poll(c, m);
                    temp_s3 = c.S3;
                    temp_v0_7 = c.V0;
                    c.V0 = temp_s3 + temp_v0_7;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, temp_s3, temp_v0_7);
                    // V0 is manager + slot*48 + i. For example, slot 1 and i 3 read manager+667
                    // here and manager+763 below, and write save+131 and save+179.
                    c.V1 = memory.ReadU8(c.V0 + 616);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    temp_s4 = c.S4;
                    temp_a1 = c.A1;
                    c.A0 = temp_s4 + temp_a1;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(4, 20, 5, c.A0, temp_s4, temp_a1);
                    memory.WriteU8(c.A0 + 128, (byte)c.V1);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 128, c.V1);
                    c.V0 = memory.ReadU8(c.V0 + 712);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    memory.WriteU8(c.A0 + 176, (byte)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 176, c.V0);
                    c.V0 = memory.ReadU32(c.S3);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                    temp_a1 = c.A1;
                    c.A1 = c.A1 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, temp_a1);
                    temp_a1 = c.A1;
                    temp_v0_7 = c.V0;
                    c.V0 = (uint)(temp_a1 < temp_v0_7 ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 5, 2, c.V0, temp_a1, temp_v0_7);
                    // The loop exits once i reaches the freshly loaded count.
                    if (c.V0 == 0) break;
                    temp_a1 = c.A1;
                    temp_a2 = c.A2;
                    c.V0 = temp_a1 + temp_a2;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, temp_a1, temp_a2);
                }
                temp_a1 = c.A1;
                temp_a2 = c.A2;
                c.V0 = temp_a1 + temp_a2;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 6, c.V0, temp_a1, temp_a2);
            }
            // The list index is sign-extended again, because S1 was reused above and is about to
            // be overwritten.
            temp_s5 = c.S5;
            c.V0 = c.S5 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, temp_s5);
            temp_v0_8 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_8);
            c.V1 = uint.MaxValue;
            if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Loads a fixed global base address. 21804 is added to it to form the first argument
            // of both list calls, so those calls do not use the manager passed in A0.
            c.S1 = 2148597760;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            if (c.V0 != c.V1)
            {
                temp_v0_9 = c.S1;
                c.S1 = c.S1 + 21804;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 21804, c.S1, temp_v0_9);
                c.A0 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                temp_s6 = c.S6;
                c.S0 = c.S6 << 16;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(16, 22, 16, c.S0, temp_s6);
                temp_v0_10 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 16);
                if(Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, temp_v0_10);
                // The first byte of the stack buffer is loaded sign-extended, while SP+213 and
                // SP+212 are loaded zero-extended.
                c.A1 = (uint)(sbyte)memory.ReadU8(c.SP + 16);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A2 = memory.ReadU8(c.SP + 213);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                c.RA = 2147577448;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // AddToPinkSlipsList receives the global list object, the buffer's first byte,
                // buffer byte 213 and the slot index.
                AddToPinkSlipsList__11tCarManagersss(c, m);
                c.A0 = c.S1;
                if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // The upgrades call reads a byte at global + 22712 + slot + 293, so each slot
                // selects a different byte of that table.
                c.V0 = 2148597760;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                temp_v0_12 = c.V0;
                c.V0 = c.V0 + 22712;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22712, c.V0, temp_v0_12);
                temp_s0 = c.S0;
                temp_v0_13 = c.V0;
                c.V0 = temp_s0 + temp_v0_13;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, temp_s0, temp_v0_13);
                c.A1 = memory.ReadU8(c.V0 + 293);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A2 = memory.ReadU8(c.SP + 212);
                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = c.S0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                c.RA = 2147577480;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // AddUpgradesToPinkSlipsList receives the same global object, that table byte,
                // buffer byte 212 and the slot index.
                AddUpgradesToPinkSlipsList__11tCarManagersss(c, m);
            }
            // Restores RA and S0 to S6 from the frame before SP is moved back by 256.
            c.RA = memory.ReadU32(c.SP + 252);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 252, c.RA);
            c.S6 = memory.ReadU32(c.SP + 248);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 248, c.S6);
            c.S5 = memory.ReadU32(c.SP + 244);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 244, c.S5);
            c.S4 = memory.ReadU32(c.SP + 240);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 240, c.S4);
            c.S3 = memory.ReadU32(c.SP + 236);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 236, c.S3);
            c.S2 = memory.ReadU32(c.SP + 232);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 232, c.S2);
            c.S1 = memory.ReadU32(c.SP + 228);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 228, c.S1);
            c.S0 = memory.ReadU32(c.SP + 224);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 224, c.S0);
            temp_v0_16 = c.SP;
            c.SP = c.SP + 256;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 256, c.SP, temp_v0_16);
        }

        /// <summary>
        /// A handler registered in hook slot 46 replaces the original routine completely; the
        /// original runs only when that slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(46)]
        public static void SetClassAvailable__11tCarManager13tCarClassTypeb(CpuContext c, IMemory m)
        {
            var handler = __HookSlots[46];
            if (handler != null)
            {
                handler(c, m);
            }
            else
            {
                SetClassAvailable__11tCarManager13tCarClassTypeb_Orig(c, m);
            }
        }

        /// <summary>
        /// Takes A0 = manager, A1 = class value and A2 = flag. It scans the table pointed to by the
        /// word at manager+4, with one 204-byte row per entry counted by the word at manager.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetClassAvailable__11tCarManager13tCarClassTypeb_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint temp_a0;
            uint temp_v1;
            uint temp_a3;
            uint temp_a3_2;
            uint temp_v0_4;
            uint temp_t0;
            c.V0 = memory.ReadU32(c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            c.T0 = 0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            // When the count is zero nothing is written. Otherwise A3 holds the byte offset of the
            // current row, as i*204.
            if (c.V0 != 0)
            {
                c.T1 = 1;
                if(Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.A3 = c.T0;
                if(Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // The table pointer is re-read from manager+4 on each pass, and the row is
                    // pointer + A3.
                    c.V0 = memory.ReadU32(c.A0 + 4);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                    temp_a3 = c.A3;
                    temp_v0_4 = c.V0;
                    c.V0 = temp_a3 + temp_v0_4;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3, temp_v0_4);
                    // Row byte 0 is a signed index. Rows where it is negative are skipped
                    // entirely.
                    c.V1 = (uint)(sbyte)memory.ReadU8(c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if ((int)c.V1 >= 0)
                    {
                        // Row byte 2 is compared, zero-extended, with all 32 bits of A1, so it can
                        // only match when A1 is between 0 and 255.
                        c.V0 = memory.ReadU8(c.V0 + 2);
                        if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // The branch for rows that do not match only computes an address that
                        // nothing uses. Only matching rows change memory.
                        if (c.V0 != c.A1)
                        {
                            temp_a0 = c.A0;
                            temp_v1 = c.V1;
                            c.V0 = temp_a0 + temp_v1;
                            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, temp_a0, temp_v1);
                        }
                        else
                        {
                            temp_a0 = c.A0;
                            temp_v1 = c.V1;
                            c.V0 = temp_a0 + temp_v1;
                            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, temp_a0, temp_v1);
                            // The flag's low byte is stored at manager + 520 + index. For example,
                            // index 5 writes manager+525.
                            memory.WriteU8(c.V0 + 520, (byte)c.A2);
                            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 520, c.A2);
                            // A nonzero flag also sets the byte at manager + 568 + index to 1,
                            // which would be manager+573 for index 5. Clearing the flag leaves
                            // that byte unchanged.
                            if (c.A2 != 0)
                            {
                                c.V0 = memory.ReadU32(c.A0 + 4);
                                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                                temp_a3 = c.A3;
                                temp_v0_4 = c.V0;
                                c.V0 = temp_a3 + temp_v0_4;
                                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, temp_a3, temp_v0_4);
                                // Reloads the row's index byte from memory instead of reusing V1.
                                c.V0 = (uint)(sbyte)memory.ReadU8(c.V0);
                                if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                temp_a0 = c.A0;
                                temp_v0_4 = c.V0;
                                c.V0 = temp_a0 + temp_v0_4;
                                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, temp_a0, temp_v0_4);
                                memory.WriteU8(c.V0 + 568, (byte)c.T1);
                                if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 568, c.T1);
                            }
                        }
                    }
                    // The count is re-read from manager+0 and compared unsigned with the
                    // incremented i, so the loop stops as soon as i reaches it.
                    c.V0 = memory.ReadU32(c.A0);
                    if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    temp_t0 = c.T0;
                    c.T0 = c.T0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, temp_t0);
                    temp_t0 = c.T0;
                    temp_v0_4 = c.V0;
                    c.V0 = (uint)(temp_t0 < temp_v0_4 ? 1 : 0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sltu(2, 8, 2, c.V0, temp_t0, temp_v0_4);
                    if (c.V0 == 0) break;
                    temp_a3_2 = c.A3;
                    c.A3 = c.A3 + 204;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 204, c.A3, temp_a3_2);
                }
                temp_a3_2 = c.A3;
                c.A3 = c.A3 + 204;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 204, c.A3, temp_a3_2);
            }
        }

        /// <summary>
        /// Dispatches to the handler in hook slot 47 if one is registered, and otherwise to the
        /// original SetCarAvailable routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(47)]
        public static void SetCarAvailable__11tCarManager10tCarModelsb(CpuContext c, IMemory m)
        {
            var handler = __HookSlots[47];
            if (handler != null)
            {
                handler(c, m);
            }
            else
            {
                SetCarAvailable__11tCarManager10tCarModelsb_Orig(c, m);
            }
        }
    }
}
