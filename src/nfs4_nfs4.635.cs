/*
 * Fills four 16-byte working vertices inside the caller's structure and passes them, with that
 * structure, to the subdivision routine. Each working vertex is first filled by the precision
 * loader from one of four source vertices. It then takes two words and a halfword from a
 * per-corner table. When its source vertex's word at +8 is below a cutoff, its +8 word is replaced
 * by a GTE perspective projection of its first eight bytes. A clip byte at +0xF of each working
 * vertex is then set from its screen coordinates and depth before the call. Every guest register
 * step is mirrored to the PGXP tracker while CPU tracking is on, and the callee-saved registers
 * and RA are kept on a 0x40-byte frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {

    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Guest arguments: A0 is only tested for zero, and A1 is the structure pointer, kept in
        /// S0. The working vertices are at S0+0x14C, +0x15C, +0x16C and +0x17C, held in S4, S3, S1
        /// and S2. They are paired with source vertices at S0+0x98, +0xA8, +0xB8 and +0xC8 in that
        /// order. All results go into the structure or through the subdivision call, and V0 is left
        /// as that call leaves it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawW_SetUpSubdividFacet__FiP25Draw_tGiveDorrivoMoreCache_Orig(CpuContext c, IMemory m) {
            // Direct reads and writes go through the concrete PSMemory, while every callee
            // receives the original IMemory m.
            var mem = (PSMemory)m;
            uint varSP;
            uint prev;
            uint word;
            bool setClip;
            // Reserve a 0x40-byte frame. Offsets 0x10 to 0x1C hold the outgoing stack arguments of
            // the subdivision call, above the 16-byte register home area of the MIPS o32
            // convention. Offsets 0x20 to 0x38 hold the saved S0 to S5 and RA.
            varSP = c.SP;
            c.SP = (uint)((int)c.SP + 0xFFFFFFC0);
            // Each PgxpCpu call records the guest instruction just emulated, passing register
            // numbers (29 SP, 31 RA, 16 to 21 S0 to S5, 2 to 7 V0 to A3) and the new and previous
            // values. These calls run only while CpuTracking is on, unless noted otherwise.
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)0xFFFFFFC0), c.SP, varSP);
            }
            mem.WriteU32(c.SP + 0x00000034, c.S5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(21, unchecked(c.SP + 0x00000034), c.S5);
            }
            // S5 keeps the first argument across all the calls. It is read again only at the end,
            // to build the zero flag passed on the stack.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(21, 4, c.S5);
            }
            mem.WriteU32(c.SP + 0x00000020, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, unchecked(c.SP + 0x00000020), c.S0);
            }
            // S0 keeps the structure pointer, and every structure offset below is relative to it.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 5, c.S0);
            }
            mem.WriteU32(c.SP + 0x00000030, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, unchecked(c.SP + 0x00000030), c.S4);
            }
            prev = c.S0;
            // Working vertex 0 is at S0+0x14C. It is also the loader's A0 for the first call, with
            // source vertex 0 at S0+0x98 in A1.
            c.S4 = (uint)((int)c.S0 + 0x0000014C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(20, 16, unchecked((short)0x0000014C), c.S4, prev);
            }
            c.A0 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 20, c.A0);
            }
            prev = c.S0;
            c.A1 = (uint)((int)c.S0 + 0x00000098);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 16, unchecked((short)0x00000098), c.A1, prev);
            }
            mem.WriteU32(c.SP + 0x0000002C, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, unchecked(c.SP + 0x0000002C), c.S3);
            }
            prev = c.S0;
            // The working vertices are 16 bytes apart. For S0 = 0x1000, S4, S3, S1 and S2 point at
            // 0x114C, 0x115C, 0x116C and 0x117C.
            c.S3 = (uint)((int)c.S0 + 0x0000015C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(19, 16, unchecked((short)0x0000015C), c.S3, prev);
            }
            mem.WriteU32(c.SP + 0x00000024, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, unchecked(c.SP + 0x00000024), c.S1);
            }
            prev = c.S0;
            c.S1 = (uint)((int)c.S0 + 0x0000016C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(17, 16, unchecked((short)0x0000016C), c.S1, prev);
            }
            mem.WriteU32(c.SP + 0x00000028, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, unchecked(c.SP + 0x00000028), c.S2);
            }
            // RA is saved before the first call overwrites it and is reloaded just before the
            // frame is released.
            mem.WriteU32(c.SP + 0x00000038, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, unchecked(c.SP + 0x00000038), c.RA);
            }
            prev = c.S0;
            c.S2 = (uint)((int)c.S0 + 0x0000017C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18, 16, unchecked((short)0x0000017C), c.S2, prev);
            }
            // Before each call RA is set to a fixed guest return address, the value a jal at that
            // site would leave. Each call site has its own value.
            c.RA = 0x800C69B4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The loader runs four times, pairing working vertex i in A0 with source vertex i in
            // A1. It must run before the table copy and the projection below, which overwrite
            // parts of the working vertices.
            Recompiled.nfs4_nfs4.DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            // S0 to S4 are callee-saved under the o32 convention, which is why the pointers are
            // still valid after each loader call.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 19, c.A0);
            }
            prev = c.S0;
            c.A1 = (uint)((int)c.S0 + 0x000000A8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 16, unchecked((short)0x000000A8), c.A1, prev);
            }
            c.RA = 0x800C69C0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Recompiled.nfs4_nfs4.DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, c.A0);
            }
            prev = c.S0;
            c.A1 = (uint)((int)c.S0 + 0x000000B8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 16, unchecked((short)0x000000B8), c.A1, prev);
            }
            c.RA = 0x800C69CC;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Recompiled.nfs4_nfs4.DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 18, c.A0);
            }
            prev = c.S0;
            c.A1 = (uint)((int)c.S0 + 0x000000C8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 16, unchecked((short)0x000000C8), c.A1, prev);
            }
            c.RA = 0x800C69D8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Recompiled.nfs4_nfs4.DrawW_LoadPrecVECTOR__FP12Draw_SVertexP6VECTOR(c, m);
            prev = c.S0;
            // A2 points at a per-corner table. Entry i starts at A2+4+12*i and holds a word at +0,
            // a word at +4 and a halfword at +8. Entries 0 and 1 go to S4 and S3, but entry 2 goes
            // to S2 and entry 3 to S1.
            c.A2 = (uint)((int)c.S0 + 0x00000110);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 16, unchecked((short)0x00000110), c.A2, prev);
            }
            c.V0 = mem.ReadU32(c.A2 + 0x00000008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.A2 + 0x00000008), c.V0);
            }
            c.V1 = mem.ReadU32(c.A2 + 0x00000014);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, unchecked(c.A2 + 0x00000014), c.V1);
            }
            c.A0 = mem.ReadU32(c.A2 + 0x0000002C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, unchecked(c.A2 + 0x0000002C), c.A0);
            }
            c.A1 = mem.ReadU32(c.A2 + 0x00000020);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, unchecked(c.A2 + 0x00000020), c.A1);
            }
            // Each working vertex's +8 word receives its entry's second word, from A2+8, +0x14,
            // +0x20 and +0x2C. The projection below may overwrite it.
            mem.WriteU32(c.S4 + 0x00000008, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, unchecked(c.S4 + 0x00000008), c.V0);
            }
            mem.WriteU32(c.S3 + 0x00000008, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, unchecked(c.S3 + 0x00000008), c.V1);
            }
            mem.WriteU32(c.S1 + 0x00000008, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, unchecked(c.S1 + 0x00000008), c.A0);
            }
            mem.WriteU32(c.S2 + 0x00000008, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, unchecked(c.S2 + 0x00000008), c.A1);
            }
            // Projection gate for working vertex 0. The signed word at source+8 (S0+0xA0) is
            // compared with 320, or with 1344 while PGXP CPU tracking is on; the tracker is still
            // given the immediate 320. Example: a value of 500 is skipped normally but projected
            // under tracking, and any negative value passes in both modes.
            c.V0 = mem.ReadU32(c.S0 + 0x000000A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 0x000000A0), c.V0);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < (Pgxp.CpuTracking ? 1344 : 320) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 320, c.V0, prev);
            }
            if (c.V0 != 0) {
                // RTPS takes VXY0 from GTE data register 0 and VZ0 from the low half of register
                // 1. So the working vertex's first word is its packed X/Y input and its halfword
                // at +4 is its Z. These GTE loads and the Lwc2/Swc2 tracker calls run whether or
                // not tracking is on.
                word = mem.ReadU32(c.S4 + 0x00000000);
                Gte.Write(0, word);
                PgxpCpu.Lwc2(0, unchecked(c.S4 + 0x00000000), word);
                word = mem.ReadU32(c.S4 + 0x00000004);
                Gte.Write(1, word);
                PgxpCpu.Lwc2(1, unchecked(c.S4 + 0x00000004), word);
                Gte.Rtps(12, false);
                prev = c.S0;
                c.V0 = (uint)((int)c.S0 + 0x00000154);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 16, unchecked((short)0x00000154), c.V0, prev);
                }
                // Data register 14 is SXY2, the projected screen X/Y pair. It replaces the +8 word
                // at S0+0x154 (S4+8), which the table copy just wrote. If the gate fails, the
                // table word stays.
                word = Gte.Read(14);
                mem.WriteU32(c.V0 + 0x00000000, word);
                PgxpCpu.Swc2(14, unchecked(c.V0 + 0x00000000), word);
            }
            // Same gate and projection for working vertex 1: source word at S0+0xB0, result to
            // S3+8 (S0+0x164).
            c.V0 = mem.ReadU32(c.S0 + 0x000000B0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 0x000000B0), c.V0);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < (Pgxp.CpuTracking ? 1344 : 320) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 320, c.V0, prev);
            }
            if (c.V0 != 0) {
                word = mem.ReadU32(c.S3 + 0x00000000);
                Gte.Write(0, word);
                PgxpCpu.Lwc2(0, unchecked(c.S3 + 0x00000000), word);
                word = mem.ReadU32(c.S3 + 0x00000004);
                Gte.Write(1, word);
                PgxpCpu.Lwc2(1, unchecked(c.S3 + 0x00000004), word);
                Gte.Rtps(12, false);
                prev = c.S0;
                c.V0 = (uint)((int)c.S0 + 0x00000164);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 16, unchecked((short)0x00000164), c.V0, prev);
                }
                word = Gte.Read(14);
                mem.WriteU32(c.V0 + 0x00000000, word);
                PgxpCpu.Swc2(14, unchecked(c.V0 + 0x00000000), word);
            }
            // Same gate and projection for working vertex 2: source word at S0+0xC0, result to
            // S1+8 (S0+0x174).
            c.V0 = mem.ReadU32(c.S0 + 0x000000C0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 0x000000C0), c.V0);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < (Pgxp.CpuTracking ? 1344 : 320) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 320, c.V0, prev);
            }
            if (c.V0 != 0) {
                word = mem.ReadU32(c.S1 + 0x00000000);
                Gte.Write(0, word);
                PgxpCpu.Lwc2(0, unchecked(c.S1 + 0x00000000), word);
                word = mem.ReadU32(c.S1 + 0x00000004);
                Gte.Write(1, word);
                PgxpCpu.Lwc2(1, unchecked(c.S1 + 0x00000004), word);
                Gte.Rtps(12, false);
                prev = c.S0;
                c.V0 = (uint)((int)c.S0 + 0x00000174);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 16, unchecked((short)0x00000174), c.V0, prev);
                }
                word = Gte.Read(14);
                mem.WriteU32(c.V0 + 0x00000000, word);
                PgxpCpu.Swc2(14, unchecked(c.V0 + 0x00000000), word);
            }
            // Same gate and projection for working vertex 3: source word at S0+0xD0, result to
            // S2+8 (S0+0x184).
            c.V0 = mem.ReadU32(c.S0 + 0x000000D0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.S0 + 0x000000D0), c.V0);
            }
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < (Pgxp.CpuTracking ? 1344 : 320) ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 320, c.V0, prev);
            }
            if (c.V0 != 0) {
                word = mem.ReadU32(c.S2 + 0x00000000);
                Gte.Write(0, word);
                PgxpCpu.Lwc2(0, unchecked(c.S2 + 0x00000000), word);
                word = mem.ReadU32(c.S2 + 0x00000004);
                Gte.Write(1, word);
                PgxpCpu.Lwc2(1, unchecked(c.S2 + 0x00000004), word);
                Gte.Rtps(12, false);
                prev = c.S0;
                c.V0 = (uint)((int)c.S0 + 0x00000184);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 16, unchecked((short)0x00000184), c.V0, prev);
                }
                word = Gte.Read(14);
                mem.WriteU32(c.V0 + 0x00000000, word);
                PgxpCpu.Swc2(14, unchecked(c.V0 + 0x00000000), word);
            }
            // Each working vertex's +0xC word receives its entry's first word, using the same
            // entry-to-vertex mapping as the +8 copy. This word is not part of the projection
            // input.
            c.V0 = mem.ReadU32(c.A2 + 0x00000004);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, unchecked(c.A2 + 0x00000004), c.V0);
            }
            c.V1 = mem.ReadU32(c.A2 + 0x00000010);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, unchecked(c.A2 + 0x00000010), c.V1);
            }
            c.A0 = mem.ReadU32(c.A2 + 0x00000028);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, unchecked(c.A2 + 0x00000028), c.A0);
            }
            c.A1 = mem.ReadU32(c.A2 + 0x0000001C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, unchecked(c.A2 + 0x0000001C), c.A1);
            }
            mem.WriteU32(c.S4 + 0x0000000C, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, unchecked(c.S4 + 0x0000000C), c.V0);
            }
            mem.WriteU32(c.S3 + 0x0000000C, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, unchecked(c.S3 + 0x0000000C), c.V1);
            }
            mem.WriteU32(c.S1 + 0x0000000C, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, unchecked(c.S1 + 0x0000000C), c.A0);
            }
            mem.WriteU32(c.S2 + 0x0000000C, c.A1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(5, unchecked(c.S2 + 0x0000000C), c.A1);
            }
            // The entry halfwords are read zero-extended, but only their low 16 bits are stored,
            // at +6 of each working vertex. The Z halfword at +4 that fed RTPS is not touched.
            c.V1 = mem.ReadU16(c.A2 + 0x0000000C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, unchecked(c.A2 + 0x0000000C), c.V1);
            }
            c.A0 = mem.ReadU16(c.A2 + 0x00000018);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, unchecked(c.A2 + 0x00000018), c.A0);
            }
            c.A1 = mem.ReadU16(c.A2 + 0x00000024);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5, unchecked(c.A2 + 0x00000024), c.A1);
            }
            c.V0 = mem.ReadU16(c.A2 + 0x00000030);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, unchecked(c.A2 + 0x00000030), c.V0);
            }
            mem.WriteU16(c.S4 + 0x00000006, unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, unchecked(c.S4 + 0x00000006), c.V1);
            }
            mem.WriteU16(c.S3 + 0x00000006, unchecked((ushort)c.A0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(4, unchecked(c.S3 + 0x00000006), c.A0);
            }
            mem.WriteU16(c.S1 + 0x00000006, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, unchecked(c.S1 + 0x00000006), c.V0);
            }
            mem.WriteU16(c.S2 + 0x00000006, unchecked((ushort)c.A1));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(5, unchecked(c.S2 + 0x00000006), c.A1);
            }
            // Clip flag for working vertex 0, at byte +0xF. X is the signed low half of the +8
            // word and Y is its high half at +0xA; that is the projected screen pair if the
            // projection ran, otherwise the table word. The flag ends as 1 when X or Y lies
            // outside -1000..1000 (0xFFFFFC18 is -1000) or when the Z halfword at +4 is 100 or
            // less. Otherwise it ends as 0.
            c.A0 = (uint)(short)mem.ReadU16(c.S4 + 0x00000008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, unchecked(c.S4 + 0x00000008), c.A0);
            }
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 1001 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, prev);
            }
            // setClip starts true, so any path that does not reach the final Z test ends with the
            // flag at 1. On every path the byte is first cleared to 0.
            setClip = true;
            // X of 1001 or more takes this branch. Example: X = 1200 writes 0 here and then 1
            // below.
            if (c.V0 == 0) {
                mem.WriteU8(c.S4 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S4 + 0x0000000F), 0);
                }
            } else {
                mem.WriteU8(c.S4 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S4 + 0x0000000F), 0);
                }
                // Y is read only once X is at most 1000. A Y of 1001 or more leaves setClip true,
                // so the flag becomes 1.
                c.V1 = (uint)(short)mem.ReadU16(c.S4 + 0x0000000A);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.S4 + 0x0000000A), c.V1);
                }
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 1001 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 1001, c.V0, prev);
                }
                if (c.V0 == 0) {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                } else {
                    // With X and Y both at most 1000, an X below -1000 (for example -1500) keeps
                    // setClip true and sets the flag.
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // A Y below -1000 likewise keeps setClip true. Only X and Y both in
                        // -1000..1000 reach the depth test.
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, unchecked((short)0xFFFFFC18), c.V0, prev);
                        }
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // Depth test on the Z halfword at +4, against 101. Example: Z = 50
                            // gives flag 1 and Z = 300 gives flag 0; Z = 101 is the smallest value
                            // that leaves the flag clear.
                            c.V0 = (uint)(short)mem.ReadU16(c.S4 + 0x00000004);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, unchecked(c.S4 + 0x00000004), c.V0);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 2, 101, c.V0, prev);
                            }
                            setClip = c.V0 != 0;
                        }
                    }
                }
            }
            // Write the final flag of 1. When setClip is false, the 0 written above stays.
            if (setClip) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S4 + 0x0000000F, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S4 + 0x0000000F), c.V0);
                }
            }
            // Same clip rules for working vertex 1 (S3): X at +8, Y at +0xA, Z at +4, flag byte at
            // +0xF.
            c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x00000008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, unchecked(c.S3 + 0x00000008), c.A0);
            }
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 1001 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, prev);
            }
            setClip = true;
            if (c.V0 == 0) {
                mem.WriteU8(c.S3 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S3 + 0x0000000F), 0);
                }
            } else {
                mem.WriteU8(c.S3 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S3 + 0x0000000F), 0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x0000000A);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.S3 + 0x0000000A), c.V1);
                }
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 1001 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 1001, c.V0, prev);
                }
                if (c.V0 == 0) {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                } else {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, unchecked((short)0xFFFFFC18), c.V0, prev);
                        }
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x00000004);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, unchecked(c.S3 + 0x00000004), c.V0);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 2, 101, c.V0, prev);
                            }
                            setClip = c.V0 != 0;
                        }
                    }
                }
            }
            if (setClip) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S3 + 0x0000000F, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S3 + 0x0000000F), c.V0);
                }
            }
            // Same clip rules for working vertex 2 (S1), with its flag byte at S1+0xF.
            c.A0 = (uint)(short)mem.ReadU16(c.S1 + 0x00000008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, unchecked(c.S1 + 0x00000008), c.A0);
            }
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 1001 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, prev);
            }
            setClip = true;
            if (c.V0 == 0) {
                mem.WriteU8(c.S1 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S1 + 0x0000000F), 0);
                }
            } else {
                mem.WriteU8(c.S1 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S1 + 0x0000000F), 0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S1 + 0x0000000A);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.S1 + 0x0000000A), c.V1);
                }
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 1001 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 1001, c.V0, prev);
                }
                if (c.V0 == 0) {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                } else {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, unchecked((short)0xFFFFFC18), c.V0, prev);
                        }
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 0x00000004);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, unchecked(c.S1 + 0x00000004), c.V0);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 2, 101, c.V0, prev);
                            }
                            setClip = c.V0 != 0;
                        }
                    }
                }
            }
            if (setClip) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S1 + 0x0000000F, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S1 + 0x0000000F), c.V0);
                }
            }
            // Same clip rules for working vertex 3 (S2), with its flag byte at S2+0xF.
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 0x00000008);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4, unchecked(c.S2 + 0x00000008), c.A0);
            }
            prev = c.A0;
            c.V0 = (uint)((int)c.A0 < 1001 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 4, 1001, c.V0, prev);
            }
            setClip = true;
            if (c.V0 == 0) {
                mem.WriteU8(c.S2 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S2 + 0x0000000F), 0);
                }
            } else {
                mem.WriteU8(c.S2 + 0x0000000F, 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S2 + 0x0000000F), 0);
                }
                c.V1 = (uint)(short)mem.ReadU16(c.S2 + 0x0000000A);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, unchecked(c.S2 + 0x0000000A), c.V1);
                }
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 1001 ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2, 3, 1001, c.V0, prev);
                }
                if (c.V0 == 0) {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                } else {
                    prev = c.A0;
                    c.V0 = (uint)((int)c.A0 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Slti(2, 4, unchecked((short)0xFFFFFC18), c.V0, prev);
                    }
                    if (c.V0 == 0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        prev = c.V1;
                        c.V0 = (uint)((int)c.V1 < unchecked((int)0xFFFFFC18) ? 1 : 0);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, unchecked((short)0xFFFFFC18), c.V0, prev);
                        }
                        if (c.V0 == 0) {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Const(2, c.V0);
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0x00000004);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lh(2, unchecked(c.S2 + 0x00000004), c.V0);
                            }
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 < 101 ? 1 : 0);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 2, 101, c.V0, prev);
                            }
                            setClip = c.V0 != 0;
                            // On this path, and on the setClip path below, A0 ends as S0, so the
                            // subdivision call always gets the structure pointer first.
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Move(4, 16, c.A0);
                            }
                        }
                    }
                }
            }
            if (setClip) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S2 + 0x0000000F, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(unchecked(c.S2 + 0x0000000F), c.V0);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
            }
            // Arguments of the subdivision call: A0 is the structure, A1 is 0, and A2 and A3 are
            // working vertices 0 and 1. Stack words 0x10 and 0x14 hold working vertices 2 and 3,
            // 0x18 holds 0, and 0x1C holds the zero flag. The vertices go in source order (0x98,
            // 0xA8, 0xB8, 0xC8), not in the table order used for the copies.
            c.A1 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            prev = c.S5;
            // Unsigned S5 < 1 holds only when S5 == 0. So the flag is 1 for a zero first argument
            // and 0 for any other value; for example, 5 gives 0, and so does 0xFFFFFFFF.
            c.V0 = (uint)(c.S5 < 1 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 21, 1, c.V0, prev);
            }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(6, 20, c.A2);
            }
            c.A3 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 19, c.A3);
            }
            // The last two working vertices go on the stack at 0x10 and 0x14. They follow the
            // 16-byte home area that o32 reserves for the four register arguments.
            mem.WriteU32(c.SP + 0x00000010, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, unchecked(c.SP + 0x00000010), c.S1);
            }
            mem.WriteU32(c.SP + 0x00000014, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, unchecked(c.SP + 0x00000014), c.S2);
            }
            mem.WriteU32(c.SP + 0x00000018, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, unchecked(c.SP + 0x00000018), 0);
            }
            mem.WriteU32(c.SP + 0x0000001C, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, unchecked(c.SP + 0x0000001C), c.V0);
            }
            c.RA = 0x800C6C84;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The frame is still live during this call, so its stack arguments at SP+0x10 to
            // SP+0x1C are readable from the callee's view of the caller frame.
            Recompiled.nfs4_nfs4.DrawW_SubdividFacet__FP25Draw_tGiveShelbyMoreCacheiP12Draw_SVertexN32ss(c, m);
            // Restore RA and S0 to S5 from the frame, then release it. V0 is not written here, so
            // it keeps whatever the subdivision call left.
            c.RA = mem.ReadU32(c.SP + 0x00000038);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, unchecked(c.SP + 0x00000038), c.RA);
            }
            c.S5 = mem.ReadU32(c.SP + 0x00000034);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(21, unchecked(c.SP + 0x00000034), c.S5);
            }
            c.S4 = mem.ReadU32(c.SP + 0x00000030);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, unchecked(c.SP + 0x00000030), c.S4);
            }
            c.S3 = mem.ReadU32(c.SP + 0x0000002C);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, unchecked(c.SP + 0x0000002C), c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 0x00000028);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, unchecked(c.SP + 0x00000028), c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 0x00000024);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, unchecked(c.SP + 0x00000024), c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 0x00000020);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, unchecked(c.SP + 0x00000020), c.S0);
            }
            prev = c.SP;
            // Adding 0x40 returns SP to its entry value, matching the earlier subtraction. The
            // frame has to be released last, after every saved register has been reloaded from it.
            c.SP = (uint)((int)c.SP + 0x00000040);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)0x00000040), c.SP, prev);
            }
        }
    }
}
