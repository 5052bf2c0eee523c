/*
 * Two routines read a tournament manager object in emulated PlayStation memory through the
 * MIPS-style registers in c. One returns in V0 a 32-bit entry chosen by a small index in A1, from
 * a table reached through fields of the object at A0. The other copies a 68-byte block from the
 * object at A0 into the buffer at A1. Each public entry point checks its numbered hook slot and
 * runs that delegate instead of the body when one is set; otherwise it runs the _Orig body. Every
 * register step is paired with a PgxpCpu call under CpuTracking, passing MIPS register numbers (2
 * V0, 3 V1, 4 A0, 5 A1, 6 A2), so precision tracking follows the same values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(544)]
        public static void GetTournamentFinishPrize__18tTournamentManagers(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A delegate in slot 544 fully replaces the body below. It receives the same context
            // and memory, and _Orig is not called for it.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[544];
            if (hook is not null) { hook(c, m); }
            else { GetTournamentFinishPrize__18tTournamentManagers_Orig(c, m); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetTournamentFinishPrize__18tTournamentManagers_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The body reads through PSMemory, so the cast throws if m is any other IMemory
            // implementation.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___saved_V0;
            uint ___saved_V1;
            uint ___saved_A0;
            uint ___saved_A1;
            ___saved_A1 = c.A1;
            // Only the low 16 bits of A1 serve as the index; higher bits are ignored for the range
            // check.
            c.V0 = (uint)((int)((int)c.A1) & 65535);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)(65535), c.V0, ___saved_A1); }
            ___saved_V0 = c.V0;
            // The comparison is unsigned, so only indices 0 to 5 pass; 6 to 65535 take the early
            // return.
            c.V0 = (uint)(___saved_V0 < 6u ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)(6), c.V0, ___saved_V0); }
            // Both branches copy A0 into A2. The lookups below address the object through A2,
            // because A0 is reused as a running pointer.
            if (c.V0 != 0) {
                ___saved_A0 = c.A0;
                c.A2 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, ___saved_A0); }
            }
            else {
                ___saved_A0 = c.A0;
                c.A2 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 4, ___saved_A0); }
                // An out-of-range index yields 0 in V0 without touching memory.
                c.V0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            // The word at object+4 selects a 12-byte record in the table whose base pointer is the
            // word at object+24.
            c.V1 = mem.ReadU32(c.A2 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2 + 4, c.V1); }
            c.A0 = mem.ReadU32(c.A2 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A2 + 24, c.A0); }
            uint ___saved_v1_0;
            uint ___saved_v1_1;
            ___saved_V1 = c.V1;
            // V1*2 + V1, then shifted left by 2, gives V1*12. For example, V1=1 gives an offset of
            // 12.
            c.V0 = (uint)(c.V1 << 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, (byte)(1), c.V0, ___saved_V1); }
            ___saved_v1_0 = c.V1;
            ___saved_V0 = c.V0;
            c.V0 = (uint)((int)(___saved_V0) + (int)(___saved_v1_0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___saved_V0, ___saved_v1_0); }
            ___saved_V0 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (byte)(2), c.V0, ___saved_V0); }
            ___saved_A0 = c.A0;
            ___saved_V0 = c.V0;
            c.V0 = (uint)((int)(___saved_A0) + (int)(___saved_V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, c.V0, ___saved_A0, ___saved_V0); }
            // Reads the byte at offset 2 of the chosen record, zero-extended. The Invalidate call
            // below drops tracking for V1 because a byte load carries no tracked value.
            c.V1 = mem.ReadU8(c.V0 + 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            c.V0 = mem.ReadU32(c.A2 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2 + 8, c.V0); }
            ___saved_v1_1 = c.V1;
            ___saved_V0 = c.V0;
            // Adds the word at object+8 to that byte, giving a row number n.
            c.V1 = (uint)((int)(___saved_v1_1) + (int)(___saved_V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, ___saved_v1_1, ___saved_V0); }
            uint ___saved_v1_2;
            ___saved_V0 = c.V1;
            // Starting from n, the next steps compute n*4+n, then *4+n, then *4, which is n*84.
            // For n=3 this runs 12, 15, 60, 63, 252.
            c.V0 = (uint)(c.V1 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, (byte)(2), c.V0, ___saved_V0); }
            ___saved_V0 = c.V0;
            ___saved_v1_2 = c.V1;
            c.V0 = (uint)((int)(___saved_V0) + (int)(___saved_v1_2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___saved_V0, ___saved_v1_2); }
            ___saved_V0 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (byte)(2), c.V0, ___saved_V0); }
            ___saved_V0 = c.V0;
            ___saved_v1_1 = c.V1;
            c.V0 = (uint)((int)(___saved_V0) + (int)(___saved_v1_1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, ___saved_V0, ___saved_v1_1); }
            ___saved_V0 = c.V0;
            c.V0 = (uint)(c.V0 << 2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (byte)(2), c.V0, ___saved_V0); }
            ___saved_V0 = c.V0;
            // Adding 36 places the row 36 bytes past the table base in A0, so row n starts at
            // base+n*84+36.
            c.V0 = (uint)((int)(___saved_V0) + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(36), c.V0, ___saved_V0); }
            ___saved_A0 = c.A0;
            ___saved_V0 = c.V0;
            c.A0 = (uint)((int)(___saved_A0) + (int)(___saved_V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, ___saved_A0, ___saved_V0); }
            ___saved_A1 = c.A1;
            // A left shift by 16 followed by an arithmetic right shift by 14 sign-extends the low
            // half of A1 and multiplies it by 4. Because that half is below 6 here, it adds 0 to
            // 20 bytes.
            c.V0 = (uint)(___saved_A1 << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, (byte)(16), c.V0, ___saved_A1); }
            ___saved_V0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 14);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, (byte)(14), c.V0, ___saved_V0); }
            ___saved_A0 = c.A0;
            ___saved_V0 = c.V0;
            c.A0 = (uint)((int)(___saved_A0) + (int)(___saved_V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, ___saved_A0, ___saved_V0); }
            // The result is the word at base+n*84+60+index*4. With base B, n=3 and index 2, that
            // is B+252+36+8+24, the word at B+320.
            c.V0 = mem.ReadU32(c.A0 + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 24, c.V0); }
            ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(545)]
        public static void GetAwardInformation__18tTournamentManagerR17tAwardInformation(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A delegate in slot 545 runs instead of the copy body when one is set.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[545];
            if (hook is not null) { hook(c, m); }
            else { GetAwardInformation__18tTournamentManagerR17tAwardInformation_Orig(c, m); }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetAwardInformation__18tTournamentManagerR17tAwardInformation_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint ___saved_a0_0;
            uint ___saved_v0_1;
            uint ___saved_a1_0;
            uint ___saved_a1_1;
            uint ___saved_a0_1;
            ___saved_a0_0 = c.A0;
            // The source range runs from object+576 up to the exclusive end object+640, which is
            // 64 bytes and takes four 16-byte passes.
            c.V0 = (uint)((int)(___saved_a0_0) + 576);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(576), c.V0, ___saved_a0_0); }
            ___saved_a0_1 = c.A0;
            c.A0 = (uint)((int)(___saved_a0_1) + 640);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(640), c.A0, ___saved_a0_1); }
            while (true) {
                // Interrupts are polled on every pass, so a pending interrupt can run between
                // chunks of the copy.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V1 = mem.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1); }
                c.A2 = mem.ReadU32(c.V0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.V0 + 4, c.A2); }
                c.A3 = mem.ReadU32(c.V0 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V0 + 8, c.A3); }
                c.T0 = mem.ReadU32(c.V0 + 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V0 + 12, c.T0); }
                // Four words are read first and then written to A1, so each pass moves one 16-byte
                // chunk.
                mem.WriteU32(c.A1, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1, c.V1); }
                mem.WriteU32(c.A1 + 4, c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.A1 + 4, c.A2); }
                mem.WriteU32(c.A1 + 8, c.A3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.A1 + 8, c.A3); }
                mem.WriteU32(c.A1 + 12, c.T0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.A1 + 12, c.T0); }
                ___saved_v0_1 = c.V0;
                c.V0 = (uint)((int)(___saved_v0_1) + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(16), c.V0, ___saved_v0_1); }
                // The end test comes before A1 advances. After the last pass, A1 still points at
                // the last chunk it wrote, destination+48.
                if (c.V0 == c.A0) { break; }
                ___saved_a1_0 = c.A1;
                c.A1 = (uint)((int)(___saved_a1_0) + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(16), c.A1, ___saved_a1_0); }
            }
            ___saved_a1_1 = c.A1;
            // This step moves A1 to destination+64. The single word read from object+640 lands
            // there, so the destination receives 68 bytes in total.
            c.A1 = (uint)((int)(___saved_a1_1) + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(16), c.A1, ___saved_a1_1); }
            c.V1 = mem.ReadU32(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0, c.V1); }
            mem.WriteU32(c.A1, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A1, c.V1); }
            ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(546)]
        public static void UpdateAwardInformation__18tTournamentManager(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A delegate in slot 546 runs when set; otherwise the call goes to
            // UpdateAwardInformation__18tTournamentManager_Orig with the same context and memory.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook = __HookSlots[546];
            if (hook is not null) { hook(c, m); }
            else { UpdateAwardInformation__18tTournamentManager_Orig(c, m); }
        }

    }
}
