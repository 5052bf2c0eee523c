// The game's own tables, lists, heap, streams, voices and names, with its callees hooked out.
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
        /// <summary>
        /// Each test fills many nfs4 hook slots, so all of them are cleared after every test.
        /// </summary>
        public void Dispose() => Array.Clear(nfs4_nfs4.__HookSlots);

        [Fact]
        public void Restarting_the_sound_stops_only_the_live_slot_and_copies_the_GP_264_word_to_0x8011457C()
        {
            var m = new PSMemory(0);
            // GP is placed so that GP + 264 is 0x80180108.
            var c = new CpuContext { SP = 0x801FFF00, GP = 0x80180000 };
            // 71 slots of 8 bytes from 0x8010FBC0; -1 marks an empty slot.
            for (uint a = 0x8010FBC0; a < 0x8010FDF8; a += 4) m.WriteU32(a, 0xFFFFFFFF);
            // Only the first of the 71 slots is live; the rest hold -1.
            m.WriteU32(0x8010FBC0, 0x1234);
            m.WriteU32(0x80180108, 0xCAFE0108); // GP+264
            var stopped = new List<uint>();
            // SPCH_ClearEventQueue, func_8009A5AC, SNDmastervol, AudioCmn_DeInitAsyncSfx, AudioMus_StopSong, AudioCmn_Init.
            int[] noOps = { 1779, 894, 1797, 501, 559, 505 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            nfs4_nfs4.__HookSlots[1790] = (ctx, mem) => ctx.V0 = 1;          // SNDover: the voices are done
            nfs4_nfs4.__HookSlots[1795] = (ctx, mem) => stopped.Add(ctx.A0); // SNDstop
            // The function body is called directly, while the calls it makes still go through the
            // hook slots set above.
            nfs4_nfs4.AudioCmn_UnPauseAndRestart__Fv_Orig(c, m);

            // SNDstop runs once, for 0x1234 only, so the -1 slots are skipped.
            Assert.Equal(new[] { 0x1234u }, stopped);
            Assert.Equal(0xCAFE0108u, m.ReadU32(0x8011457C));
        }

        [Fact]
        public void Deleting_the_first_of_two_listed_files_leaves_the_second_at_the_head()
        {
            var m = new PSMemory(0);
            const uint first = 0x80100000, second = 0x80100020, entry = 0x80100040;
            m.WriteU32(0x8013FDE8, first); // the list head, table base 0x8013FDC4 + 36
            // The list node holds its file entry at +4 and the next node at +12.
            m.WriteU32(first + 4, entry);
            m.WriteU32(first + 12, second);
            var c = new CpuContext { SP = 0x801FFF00, A0 = entry };
            // purgememadr, FILE_close, FILE_callbackop.
            int[] noOps = { 1726, 1911, 1905 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            // Hands back a record address in unused RAM for the delete to fill.
            nfs4_nfs4.__HookSlots[1923] = (ctx, mem) => ctx.V0 = 0x80100080; // reserveop: the operation record
            nfs4_nfs4.FILE_delbig_Orig(c, m);

            // Removing the head node moves its +12 link into the head.
            Assert.Equal(second, m.ReadU32(0x8013FDE8));
        }

        [Fact]
        public void A_block_grown_over_its_free_neighbour_becomes_the_back_link_of_the_block_after()
        {
            var m = new PSMemory(0);
            const uint a = 0x80100000, b = 0x80100040, after = 0x80100100, pool = 0x80100200;
            // Block a's +8 word is the next block, b.
            m.WriteU32(a + 8, b);
            m.WriteU16(b + 2, 0x4000); // free
            m.WriteU32(b + 8, after);
            // The block after links back to b through its +12 word.
            m.WriteU32(after + 12, b);
            m.WriteU32(0x8013FC3C, pool); // pool 0 of the pool table
            m.WriteU32(pool + 40, 16);    // its alignment
            // 240 bytes up to the block after; 208 leaves 32, too little to split off.
            var c = new CpuContext { SP = 0x801FFF00, A0 = a + 16, A1 = 208 };
            // FREE_remove, getblockname, blockmove.
            int[] noOps = { 1717, 1724, 1753 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            nfs4_nfs4.__HookSlots[1720] = (ctx, mem) => ctx.V0 = 0; // MEM_tailsize: no tail
            // A0 is the data address, 16 past the block header, and A1 is the new size. The 240
            // bytes come from 0x80100100 - 0x80100010.
            nfs4_nfs4.resizememadr_Orig(c, m);

            // Once b is absorbed, the back link of the block after must name a.
            Assert.Equal(a, m.ReadU32(after + 12));
        }

        [Fact]
        public void A_started_stream_request_whose_check_returns_zero_is_closed_not_restarted()
        {
            var m = new PSMemory(0);
            const uint stream = 0x80100000, request = 0x80101000;
            // The stream's +80 word points at its current request.
            m.WriteU32(stream + 80, request);
            m.WriteU32(request + 4, 1); // pending: started as is; type 0 at +16
            var c = new CpuContext { SP = 0x801FFF00, A0 = stream };
            var closed = new List<uint>();
            bool restarted = false;
            // The check returns 0, which selects the close path.
            nfs4_nfs4.__HookSlots[1742] = (ctx, mem) => ctx.V0 = 0;             // func_800E6968
            nfs4_nfs4.__HookSlots[1911] = (ctx, mem) => { closed.Add(ctx.A0); ctx.V0 = 0; }; // FILE_close
            nfs4_nfs4.__HookSlots[2234] = (ctx, mem) => restarted = true;      // restartstream
            nfs4_nfs4.startnextrequest_Orig(c, m);

            // FILE_close runs once, on the address 92 bytes into the stream.
            Assert.Equal(new[] { stream + 92 }, closed);
            Assert.False(restarted);
        }

        [Fact]
        public void Voices_rotate_for_cars_with_flag_128_and_stay_0_for_cars_with_neither_flag()
        {
            var m = new PSMemory(0);
            const uint speech = 0x80100000, car = 0x80101000;
            // The stream's rotating voice counter.
            m.WriteU32(speech + 896, 20);
            m.WriteU32(car + 608, 128);
            var c = new CpuContext { A0 = speech, A1 = car };
            nfs4_nfs4.PickVoice__6SpeechP8Car_tObj_Orig(c, m);
            // With flag 128, the result is the counter reduced modulo 9 (20 - 18 = 2), and the
            // counter then advances by one.
            Assert.Equal(2u, c.V0);                    // 20 - 9*2
            Assert.Equal(21u, m.ReadU32(speech + 896));

            m.WriteU32(car + 608, 0);
            c = new CpuContext { A0 = speech, A1 = car };
            nfs4_nfs4.PickVoice__6SpeechP8Car_tObj_Orig(c, m);
            Assert.Equal(0u, c.V0);
            // With neither flag set, the result is 0 and the counter is left at 21.
            Assert.Equal(21u, m.ReadU32(speech + 896));
        }

        [Fact]
        public void A_packet_position_past_the_window_but_inside_the_length_is_latched_not_restarted()
        {
            var m = new PSMemory(0);
            // The record sits 216 bytes into the table.
            const uint table = 0x80150000 - 29612, entry = 0x80100000, record = table + 216;
            m.WriteU32(table + 1272, entry); // slot index 0 at 0x801498B4
            m.WriteU16(entry + 64, 4);       // start; record 0 at +66
            m.WriteU32(entry + 12, 100);     // length
            const uint position = 97u << 12; // at or past length - start, below length
            m.WriteU32(record + 12, position);
            m.WriteU8(record + 32, 0x80);    // no linked record
            // A fresh context is enough here, because the routine reads everything it needs from
            // memory.
            nfs4_nfs4.iSNDpacketgetirq_Orig(new CpuContext(), m);

            Assert.Equal(position, m.ReadU32(record + 12));
            // The position is kept at +12 and also latched into +16, instead of being reset.
            Assert.Equal(position, m.ReadU32(record + 16));
        }

        [Fact]
        public void A_chunk_line_entry_without_flag_4_still_builds_its_centre_line_facets()
        {
            var m = new PSMemory(0);
            const uint view = 0x80104000, entries = 0x80100000, cache = 0x80105000;
            m.WriteU32(0x8013DA9C, 1);             // one entry
            // Flag byte 0 means flag 4 is clear.
            m.WriteU8(entries + 2, 4);             // chunk 0, kind 4, flag byte 0
            m.WriteU32(0x8013E79C, 0x80101000);    // chunk table
            m.WriteU32(0x80101000 + 88, 0x80102000);
            m.WriteU32(0x8013DB10, 0x80103000);    // centre-line records
            int built = 0;
            nfs4_nfs4.__HookSlots[1408] = (ctx, mem) => built++; // DrawW_BuildChunkCenterLineFacets
            var c = new CpuContext { SP = 0x801FFF00, A0 = view, A1 = entries, A2 = cache };
            nfs4_nfs4.DrawW_DoLines__FP13DRender_tViewP11tBuildEntryP11Draw_DCache_Orig(c, m);

            // The centre-line facets are built once even though the entry lacks flag 4.
            Assert.Equal(1, built);
        }

        [Fact]
        public void A_car_model_below_8_names_its_last_texture_with_the_other_string()
        {
            // GetCarName, func_800E6714, strcat, LoadFileAdr, CalcCarDimensions, locatebig, CarIO_ReadInCarTextureData.
            int[] noOps = { 1147, 1738, 1785, 1146, 1142, 1750, 1319 };
            foreach (int s in noOps) nfs4_nfs4.__HookSlots[s] = (ctx, mem) => { };
            // These two hooks return fixed addresses in free RAM for the car data and the reserved
            // block.
            nfs4_nfs4.__HookSlots[1139] = (ctx, mem) => ctx.V0 = 0x80130000; // R3DCar_ReadInCarData
            nfs4_nfs4.__HookSlots[1725] = (ctx, mem) => ctx.V0 = 0x80138000; // reservememadr
            uint last = 0;
            // Captures the name pointer passed in A2; the last call made wins.
            nfs4_nfs4.__HookSlots[1145] = (ctx, mem) => last = ctx.A2;      // R3DCar_GetFileName
            uint LastName(ushort model)
            {
                // Memory and context are rebuilt for each model, while the hook slots set above
                // stay in place.
                var m = new PSMemory(0);
                var c = new CpuContext { SP = 0x801FFE00, GP = 0x80108000, A0 = 0x80120000 };
                m.WriteU32(0x80120288, 0x80121000); // record; first word 0
                m.WriteU16(0x80114884, model);      // +0x840 source for A1 = 0
                nfs4_nfs4.R3DCar_Instantiate3DCar__FP8Car_tObji_Orig(c, m);
                return last;
            }

            // Model 3 and model 9 get name pointers four bytes apart, so each group is given a
            // different string.
            Assert.Equal(0x80140000u - 0x19a0, LastName(3));
            Assert.Equal(0x80140000u - 0x19a4, LastName(9));
        }
    }
}
