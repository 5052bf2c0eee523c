using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using Xunit;

namespace Program.Tests
{
    // The geometry unit driven by the game's own horizon code: TrsProj_SetMenuProjection sets the
    // screen, HrzSetPsxMatrix / HrzSetPsxTranslation the camera, Hrz_RotProj16 runs RTPS per vertex
    // and stores screen XY and MAC3.
    public class GteTests
    {
        const uint Matrix = 0x80100000, Trans = 0x80100040, Verts = 0x80100080, OutZ = 0x80100100, OutXY = 0x80100140;
        readonly PSMemory mem = new PSMemory(0);
        readonly CpuContext c = new CpuContext { SP = 0x801FFF00 };

        // Screen 320x240 at distance H = 512 (OFX 160, OFY 120). The 1.16 matrix words become, after
        // HrzSetPsxMatrix's >>4, transpose and Y negation, RT = [[4096, 0, 0], [-2048, -4096, 0],
        // [0, 0, 4096]]. Translation words >>10 give TR = (10, 20, 1000). DQA 0x100, DQB 0x400000.
        public GteTests()
        {
            c.A0 = 0; c.A1 = 0; c.A2 = 320; c.A3 = 240;
            nfs4_nfs4.TrsProj_SetMenuProjection__Fiiii(c, mem);
            uint[] matrixWords = { 0x10000, 0x8000, 0, 0, 0x10000, 0, 0, 0, 0x10000 };
            for (uint i = 0; i < 9; i++) mem.WriteU32(Matrix + 4 * i, matrixWords[i]);
            c.A0 = Matrix;
            nfs4_nfs4.HrzSetPsxMatrix__FP10matrixtdef(c, mem);
            mem.WriteU32(Trans, 10 << 10); mem.WriteU32(Trans + 4, 20 << 10); mem.WriteU32(Trans + 8, 1000 << 10);
            c.A0 = Trans;
            nfs4_nfs4.HrzSetPsxTranslation__FP8coorddef(c, mem);
            c.A0 = 0x100; nfs4_nfs4.SetDQA(c, mem);
            c.A0 = 0x400000; nfs4_nfs4.SetDQB(c, mem);
        }

        // Projects vertices given as x, y, z triples through Hrz_RotProj16.
        void Project(params short[] xyz)
        {
            for (int i = 0; i < xyz.Length; i++) mem.WriteU16(Verts + (uint)(i / 3 * 8 + i % 3 * 2), (ushort)xyz[i]);
            c.A0 = (uint)(xyz.Length / 3); c.A1 = Verts; c.A2 = OutZ; c.A3 = OutXY;
            nfs4_nfs4.Hrz_RotProj16__FiP7SVECTORPiP7DVECTOR(c, mem);
        }

        [Fact]
        public void Rtps_projects_vertex_by_the_formula()
        {
            Project(100, 50, 24);
            // MAC = TR + RT*V >> 12 = (110, -80, 1024); H/SZ3 = 512/1024 = 0.5;
            // SX = 160 + 110*0.5 = 215, SY = 120 - 80*0.5 = 80; IR0 = (0.5*0x100*0x10000 + DQB) >> 12.
            Assert.Equal((80u << 16) | 215u, mem.ReadU32(OutXY));
            Assert.Equal(1024u, mem.ReadU32(OutZ));
            Assert.Equal(1024u, Gte.Read(19));
            Assert.Equal(110, (int)Gte.Read(9));
            Assert.Equal(-80, (int)Gte.Read(10));
            Assert.Equal(1024, (int)Gte.Read(11));
            Assert.Equal(0xC00u, Gte.Read(8));
            Assert.Equal(0u, Gte.ReadControl(31));
        }

        [Fact]
        public void Rtps_saturates_screen_X_and_flags_it()
        {
            Project(3000, 0, 24);
            // SX = 160 + 3010/2 = 1665 is past 0x3FF; SY = 120 + (20 - 1500)/2 = -620 fits.
            Assert.Equal(((uint)(-620 & 0xFFFF) << 16) | 0x3FFu, mem.ReadU32(OutXY));
            Assert.Equal(0x80000000u | (1u << 14), Gte.ReadControl(31));
        }

        [Fact]
        public void Nclip_sign_follows_winding()
        {
            // Screen points (165,130), (215,105), (165,80): twice the signed area is -2500.
            Project(0, 0, 24, 100, 0, 24, 0, 100, 24);
            Gte.Nclip();
            Assert.Equal(-2500, (int)Gte.Read(24));
            Project(0, 0, 24, 0, 100, 24, 100, 0, 24);
            Gte.Nclip();
            Assert.Equal(2500, (int)Gte.Read(24));
        }

        [Fact]
        public void Avsz3_averages_the_last_three_depths()
        {
            Project(0, 0, 24, 0, 0, 524, 0, 0, 1024);
            Gte.WriteControl(29, 0x555);
            Gte.Avsz3();
            // ZSF3 * (1024 + 1524 + 2024) = 6240780; OTZ = 6240780 >> 12.
            Assert.Equal(6240780u, Gte.Read(24));
            Assert.Equal(1523u, Gte.Read(7));
        }

        [Fact]
        public void Mvmva_rotates_IR_without_translation()
        {
            Gte.Write(9, 100); Gte.Write(10, 50); Gte.Write(11, 24);
            Gte.MvmvaOp(12, false, 0, 3, 3);
            Assert.Equal(100, (int)Gte.Read(25));
            Assert.Equal(-100, (int)Gte.Read(26));
            Assert.Equal(24, (int)Gte.Read(27));
            Assert.Equal(-100, (int)Gte.Read(10));
        }
    }
}
