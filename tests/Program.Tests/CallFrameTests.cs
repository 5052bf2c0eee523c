// Game functions that must return with the caller's stack frame and saved registers intact.
using System;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class CallFrameTests : IDisposable
    {
        public void Dispose() => Array.Clear(nfs4_nfs4.__HookSlots);

        [Fact]
        public void Collision_check_loop_init_stores_the_count_and_restores_SP_S0_and_RA()
        {
            var m = new PSMemory(0);
            var c = new CpuContext { SP = 0x801FFF00, RA = 0x80010000, S0 = 0x12345678 };
            // Record at A0 with index byte +117 = 0 and position 0; three-word list at A1; int at A2.
            c.A0 = 0x80100000; c.A1 = 0x80100100; c.A2 = 0x80100200;
            m.WriteU32(0x8013E79C, 0x80101000);   // 112-byte entry table; entry 0's +80 stays null
            m.WriteU32(0x8013DABC, 10);           // entry count
            m.WriteU32(0x8013DAB4, 0x80102000);   // 32-byte entries; position 0 picks entry 1
            m.WriteU8(0x80102000 + 32 + 28, 5);

            nfs4_nfs4.Object_InitCollisionCheckLoop__FP12BWorldSm_PosP18Object_tSimObjListPi_Orig(c, m);

            Assert.Equal(40u, m.ReadU32(0x80100200));
            Assert.Equal(0x801FFF00u, c.SP);
            Assert.Equal(0x12345678u, c.S0);
            Assert.Equal(0x80010000u, c.RA);
        }

        [Fact]
        public void Car_instantiation_with_the_flag_set_restores_SP_RA_and_S0_to_S7()
        {
            var m = new PSMemory(0);
            var c = new CpuContext
            {
                SP = 0x801FFF00, GP = 0x80108000, RA = 0x80010000,
                S0 = 0x50, S1 = 0x51, S2 = 0x52, S3 = 0x53, S4 = 0x54, S5 = 0x55, S6 = 0x56, S7 = 0x57,
            };
            m.WriteU32(c.GP + 0xdcc, 1);          // the flag path: no file is touched, no calls
            c.A0 = 0x80120000;
            m.WriteU32(0x80120288, 0x80121000);
            m.WriteU32(0x80121000, 5);

            nfs4_nfs4.R3DCar_Instantiate3DCar__FP8Car_tObji_Orig(c, m);

            Assert.Equal(0x801FFF00u, c.SP);
            Assert.Equal(0x80010000u, c.RA);
            Assert.Equal(new uint[] { 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57 },
                new[] { c.S0, c.S1, c.S2, c.S3, c.S4, c.S5, c.S6, c.S7 });
        }

        [Fact]
        public void Part_loop_steps_past_a_processed_last_part_and_its_exit_pops_the_frame()
        {
            var m = new PSMemory(0);
            var c = new CpuContext
            {
                SP = 0x801FFE00, GP = 0x80108000, S0 = 56, S5 = 0, FP = 0, S6 = 0x80100000,
                S1 = 0x80104000, S7 = 0x80105000,
            };
            m.WriteU32(0x80100000, 0x80100100);            // part table
            m.WriteU32(0x80100100 + 56 * 4, 0x80100400);   // part 56's record, nonzero at +2
            m.WriteU16(0x80100402, 1);
            m.WriteU8(0x80117B64 + 56, 1);
            m.WriteU32(c.GP + 0xE30, 0x80103000);          // copy destination
            m.WriteU32(c.GP + 3532, 0x80);                 // the exit projects only the base vertex
            m.WriteU32(c.SP + 328, 0x5000);                // the exit's saved S0 and RA
            m.WriteU32(c.SP + 364, 0x80010000);
            nfs4_nfs4.__HookSlots[1867] = (h, mem) => { };   // transform
            nfs4_nfs4.__HookSlots[0x680] = (h, mem) => { };  // TrsProj_TransformProjectVertex
            nfs4_nfs4.func_800B29D0(c, m);

            Assert.Equal(0x801FFE00u + 368, c.SP);
            Assert.Equal(0x5000u, c.S0);
            Assert.Equal(0x80010000u, c.RA);
        }
    }
}
