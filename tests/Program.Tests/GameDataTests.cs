// The game's own table, list and heap bookkeeping, called directly with its callees hooked out.
using System;
using System.Collections.Generic;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class GameDataTests : IDisposable
    {
        public void Dispose() => Array.Clear(nfs4_nfs4.__HookSlots);

        [Fact]
        public void Restarting_the_sound_stops_only_the_live_slot_and_copies_the_GP_264_word_to_0x8011457C()
        {
            var m = new PSMemory(0);
            var c = new CpuContext { SP = 0x801FFF00, GP = 0x80180000 };
            // 71 slots of 8 bytes from 0x8010FBC0; -1 marks an empty slot.
            for (uint a = 0x8010FBC0; a < 0x8010FDF8; a += 4) m.WriteU32(a, 0xFFFFFFFF);
            m.WriteU32(0x8010FBC0, 0x1234);
            m.WriteU32(0x80180108, 0xCAFE0108); // GP+264
            var stopped = new List<uint>();
            // SPCH_ClearEventQueue, func_8009A5AC, SNDmastervol, AudioCmn_DeInitAsyncSfx, AudioMus_StopSong, AudioCmn_Init.
            int[] noOps = { 1779, 894, 1797, 501, 559, 505 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            nfs4_nfs4.__HookSlots[1790] = (ctx, mem) => ctx.V0 = 1;          // SNDover: the voices are done
            nfs4_nfs4.__HookSlots[1795] = (ctx, mem) => stopped.Add(ctx.A0); // SNDstop
            nfs4_nfs4.AudioCmn_UnPauseAndRestart__Fv_Orig(c, m);

            Assert.Equal(new[] { 0x1234u }, stopped);
            Assert.Equal(0xCAFE0108u, m.ReadU32(0x8011457C));
        }

        [Fact]
        public void Deleting_the_first_of_two_listed_files_leaves_the_second_at_the_head()
        {
            var m = new PSMemory(0);
            const uint first = 0x80100000, second = 0x80100020, entry = 0x80100040;
            m.WriteU32(0x8013FDE8, first); // the list head, table base 0x8013FDC4 + 36
            m.WriteU32(first + 4, entry);
            m.WriteU32(first + 12, second);
            var c = new CpuContext { SP = 0x801FFF00, A0 = entry };
            // purgememadr, FILE_close, FILE_callbackop.
            int[] noOps = { 1726, 1911, 1905 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            nfs4_nfs4.__HookSlots[1923] = (ctx, mem) => ctx.V0 = 0x80100080; // reserveop: the operation record
            nfs4_nfs4.FILE_delbig_Orig(c, m);

            Assert.Equal(second, m.ReadU32(0x8013FDE8));
        }

        [Fact]
        public void A_block_grown_over_its_free_neighbour_becomes_the_back_link_of_the_block_after()
        {
            var m = new PSMemory(0);
            const uint a = 0x80100000, b = 0x80100040, after = 0x80100100, pool = 0x80100200;
            m.WriteU32(a + 8, b);
            m.WriteU16(b + 2, 0x4000); // free
            m.WriteU32(b + 8, after);
            m.WriteU32(after + 12, b);
            m.WriteU32(0x8013FC3C, pool); // pool 0 of the pool table
            m.WriteU32(pool + 40, 16);    // its alignment
            // 240 bytes up to the block after; 208 leaves 32, too little to split off.
            var c = new CpuContext { SP = 0x801FFF00, A0 = a + 16, A1 = 208 };
            // FREE_remove, getblockname, blockmove.
            int[] noOps = { 1717, 1724, 1753 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            nfs4_nfs4.__HookSlots[1720] = (ctx, mem) => ctx.V0 = 0; // MEM_tailsize: no tail
            nfs4_nfs4.resizememadr_Orig(c, m);

            Assert.Equal(a, m.ReadU32(after + 12));
        }
    }
}
