/*
 * Draws an object held in emulated memory, using a MIPS-style register context (CpuContext) and
 * memory (IMemory) rather than C# parameters. It first asks
 * GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef for a pose, and its return value picks
 * one of two paths. One path moves a pointer from the object into a global slot table and makes up
 * to two indirect calls through Dispatcher. The other path scales three offsets by a clamped
 * elapsed time and may build and scale a 3x3 matrix. It then loops over a count of entries: it
 * fetches each entry's pose, transforms it, searches a global record list for the next matching
 * record, and calls
 * DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis.
 * Callee-saved registers sit on a 208-byte stack frame, and the incoming A1, A2 and A3 are reused
 * as arguments for the later calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Inputs arrive in registers: A0 is the object pointer, and A1, A2 and A3 are passed on to
        /// the draw calls. The result is left in V0. It is 4 on the looping path; on the other path
        /// it is whatever the last dispatched call left there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__15ObjectMultiAnimP13DRender_tViewP11Draw_DCachei_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory object is a PSMemory, since the unaligned
            // ReadWordLeft/ReadWordRight and WriteWordLeft/WriteWordRight calls further down exist
            // only there.
            var b = (PSMemory)m;
            uint _sp = c.SP;
            // Frame layout: SP+16..27 holds outgoing stack arguments and SP+32 and SP+72 are pose
            // buffers. SP+88 holds three position words, SP+104..112 the scaled offsets,
            // SP+120..152 a 3x3 word matrix, SP+160 an 8-byte copy, and SP+168..204 the saved
            // registers. Every PgxpCpu call mirrors the operation next to it into PGXP tracking,
            // only when tracking is on.
            c.SP -= 208; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-208), c.SP, _sp);
            b.WriteU32(c.SP + 188u, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 188u, c.S5);
            // S5 holds the object pointer for the whole function, because S registers survive
            // calls. Every later field access goes through it.
            c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            b.WriteU32(c.SP + 200u, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 200u, c.FP);
            // FP keeps the incoming A1 so it can be passed as the first argument to the draw calls
            // later. A1 is then cleared as the index argument for the first pose query.
            c.FP = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // A2 and A3 go into the caller's argument slots just above this frame (208+8 and
            // 208+12). They are reloaded from there before each draw call, because the calls in
            // between overwrite the argument registers.
            b.WriteU32(c.SP + 216u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 216u, c.A2);
            uint _sp2 = c.SP;
            c.A2 = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, _sp2);
            b.WriteU32(c.SP + 204u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 204u, c.RA);
            b.WriteU32(c.SP + 196u, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 196u, c.S7);
            b.WriteU32(c.SP + 192u, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 192u, c.S6);
            b.WriteU32(c.SP + 184u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 184u, c.S4);
            b.WriteU32(c.SP + 180u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 180u, c.S3);
            b.WriteU32(c.SP + 176u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 176u, c.S2);
            b.WriteU32(c.SP + 172u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172u, c.S1);
            b.WriteU32(c.SP + 168u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168u, c.S0);
            b.WriteU32(c.SP + 220u, c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 220u, c.A3);
            // First pose query: A0 is the word at object+40, A1 is index 0, A2 is the buffer at
            // SP+72 and A3 is the buffer at SP+32.
            c.A0 = b.ReadU32(c.S5 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 40u, c.A0);
            uint _sp3 = c.SP;
            c.A3 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)32), c.A3, _sp3);
            // RA is loaded with the return address before each direct call, so a callee that saves
            // or inspects RA sees a consistent value.
            c.RA = 0x800A6EC0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(c, m);
            // Adding 1 and testing unsigned below 2 is true only for a result of 0 or 0xFFFFFFFF.
            // Traced: 0 gives 1<2, true; 0xFFFFFFFF wraps to 0, true; 1 gives 2, false; 7 gives 8,
            // false.
            uint _V00 = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, _V00);
            uint _val = c.V0; c.V0 = (uint)(c.V0 < 2u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, _val);
            if (c.V0 != 0u)
            {
                // Slot path. The signed halfword at offset 14 of the record at object+16 indexes a
                // global table of 4-byte slots. For example, an index of 3 gives slot address
                // base+12, kept in S1.
                c.V0 = b.ReadU32(c.S5 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 16u, c.V0);
                c.S0 = b.ReadU32(c.S5 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S5 + 44u, c.S0);
                c.V1 = (uint)(short)b.ReadU16(c.V0 + 14u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 14u, c.V1);
                c.V0 = 0x80110000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _val3 = c.V0; c.V0 = c.V0 + 28696u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)28696), c.V0, _val3);
                // The object+44 field is cleared here, while its old value stays in S0 and is
                // written into the slot after the first dispatch. The field ends up 0 and the slot
                // ends up holding the old pointer.
                b.WriteU32(c.S5 + 44u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S5 + 44u, 0u);
                uint _val4 = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _val4);
                uint _val5 = c.V1; uint _val6 = c.V0; c.S1 = _val5 + _val6; if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, _val5, _val6);
                c.V1 = b.ReadU32(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                // An empty slot skips the first indirect call. Either way, A1 is 3.
                if (c.V1 == 0u)
                {
                    c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // The slot's object starts with a pointer to a table. The signed halfword at
                    // entry+8 is added to the object pointer to form A0, and the word at entry+12
                    // is the call target.
                    c.V0 = b.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8u, c.A0);
                    c.V0 = b.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                    uint _val7 = c.V1; uint _val8 = c.A0; c.A0 = _val7 + _val8; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _val7, _val8);
                    c.RA = 0x800A6F1C;
                    Dispatcher.Call(c, m, c.V0);
                }
                // The second dispatch restores the caller's A1, A2 and A3 and stores the saved
                // pointer into the slot before the call. It then calls through that pointer's own
                // table, using the halfword at +16 as the A0 adjustment and the word at +20 as the
                // target.
                c.A2 = b.ReadU32(c.SP + 216u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 216u, c.A2);
                c.A1 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                b.WriteU32(c.S1, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1, c.S0);
                c.V0 = b.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
                c.A3 = b.ReadU32(c.SP + 220u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 220u, c.A3);
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                c.V0 = b.ReadU32(c.V0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
                uint _val9 = c.S0; uint _val10 = c.A0; c.A0 = _val9 + _val10; 
                	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _val9, _val10);
                c.RA = 0x800A6F44;
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                // Looping path. The word at object+40 leads through its field at +16 to a record
                // whose signed halfwords at +8 and +10 are multiplied into a 64-bit HI/LO pair.
                // Only the low 32 bits are used afterward.
                c.A0 = b.ReadU32(c.S5 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 40u, c.A0);
                c.V0 = b.ReadU32(c.A0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
                c.V0 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = (uint)(short)b.ReadU16(c.V0 + 10u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 10u, c.V1);
                c.V0 = (uint)(short)b.ReadU16(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 8u, c.V0);
                uint _val11 = c.V1; uint _val12 = c.V0; long _prod = (long)(int)_val11 * (long)(int)_val12;
                	c.LO = (uint)_prod;
                	c.HI = (uint)(_prod >> 32);
                 	if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _val11, _val12, true);
                c.V0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A0 becomes a global word minus the first word of the object+40 record.
                c.V1 = b.ReadU32(c.V0 - 3224u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 3224u, c.V1);
                c.V0 = b.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                uint _val13 = c.V1; uint _val14 = c.V0; c.A0 = _val13 - _val14; 
                	if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 2, c.A0, _val13, _val14);
                // S7 is the entry count for the draw loop, read from offset 4 of the record at
                // object+28.
                c.V0 = b.ReadU32(c.S5 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 28u, c.V0);
                c.S7 = b.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.V0 + 4u, c.S7);
                c.T0 = c.LO;
                	if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                // A0 is clamped to half the product using an arithmetic shift and a signed
                // compare. Example: halfwords 10 and 20 give 200, so the limit is 100. A
                // difference of 150 becomes 100, while a difference of 60 stays 60.
                uint _val15 = c.T0; c.A1 = (uint)((int)c.T0 >> 1); 
                	if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 8, 1, c.A1, _val15);
                uint _val16 = c.A1; uint _val17 = c.A0; c.V1 = (uint)((int)_val16 < (int)_val17 ? 1 : 0); 
                	if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 5, 4, c.V1, _val16, _val17);
                if (c.V1 == 0u)
                {
                    c.S6 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                }
                else
                {
                    // S6 is the loop index, starting at 0 on both sides of the branch.
                    c.S6 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                    c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
                }
                // Each of the three words at object+4, +8 and +12 is multiplied by the clamped A0.
                // The low 32 bits go to SP+104, SP+108 and SP+112. For example, a word of 2 with
                // A0=100 stores 200.
                c.V0 = b.ReadU32(c.S5 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 4u, c.V0);
                uint _val18 = c.V0; uint _val19 = c.A0; long _prod2 = (long)(int)_val18 * (long)(int)_val19;
                	c.LO = (uint)_prod2;
                	c.HI = (uint)(_prod2 >> 32);
                 	if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _val18, _val19, true);
                c.T0 = c.LO;
                	if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                b.WriteU32(c.SP + 104u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 104u, c.T0);
                c.V0 = b.ReadU32(c.S5 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 8u, c.V0);
                uint _val20 = c.V0; uint _val21 = c.A0; long _prod3 = (long)(int)_val20 * (long)(int)_val21;
                	c.LO = (uint)_prod3;
                	c.HI = (uint)(_prod3 >> 32);
                 	if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _val20, _val21, true);
                c.T0 = c.LO;
                	if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                b.WriteU32(c.SP + 108u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 108u, c.T0);
                c.V0 = b.ReadU32(c.S5 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 12u, c.V0);
                uint _val22 = c.V0; uint _val23 = c.A0; long _prod4 = (long)(int)_val22 * (long)(int)_val23;
                	c.LO = (uint)_prod4;
                	c.HI = (uint)(_prod4 >> 32);
                 	if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, _val22, _val23, true);
                c.T0 = c.LO;
                	if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
                b.WriteU32(c.SP + 112u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 112u, c.T0);
                // A type byte of 6 at offset 2 of the object+20 record skips the matrix build. In
                // that case only A0 is set, and the matrix at SP+120 is left as it was.
                c.A2 = b.ReadU32(c.S5 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S5 + 20u, c.A2);
                c.V1 = b.ReadU8(c.A2 + 2u);
                 	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    uint _sp4 = c.SP;
                    c.A0 = c.SP + 160u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)160), c.A0, _sp4);
                }
                else
                {
                    uint _sp5 = c.SP;
                    c.A0 = c.SP + 160u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)160), c.A0, _sp5);
                    // Each pair of left and right partial reads or writes moves one 32-bit word
                    // that may not be aligned. Together they copy bytes 20..27 of the record into
                    // SP+160..167.
                    c.T1 = b.ReadWordLeft(c.T1, c.A2 + 23u);
                        	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = b.ReadWordRight(c.T1, c.A2 + 20u);
                        	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = b.ReadWordLeft(c.T2, c.A2 + 27u);
                        	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = b.ReadWordRight(c.T2, c.A2 + 24u);
                        	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    b.WriteWordLeft(c.SP + 163u, c.T1);
                        	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 163u, c.T1);
                    b.WriteWordRight(c.SP + 160u, c.T1);
                        	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 160u, c.T1);
                    b.WriteWordLeft(c.SP + 167u, c.T2);
                        	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 167u, c.T2);
                    b.WriteWordRight(c.SP + 164u, c.T2);
                        	if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 164u, c.T2);
                    uint _sp6 = c.SP;
                    c.A1 = c.SP + 120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)120), c.A1, _sp6);
                    c.RA = 0x800A7028;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Quatern_QuatToMat__FP5tQuatP10matrixtdef is given the 8-byte copy at SP+160
                    // as input and SP+120 as the output buffer.
                    Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);
                    c.V0 = b.ReadU32(c.S5 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 20u, c.V0);
                    c.A0 = b.ReadU32(c.SP + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 120u, c.A0);
                    // Three signed halfwords at record offsets 28, 30 and 32 are shifted left by
                    // 8, so 2 becomes 512. They are kept in S0, S1 and S2 because S registers
                    // survive the fixedmult calls.
                    c.S0 = (uint)(short)b.ReadU16(c.V0 + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lh(16, c.V0 + 28u, c.S0);
                    c.S1 = (uint)(short)b.ReadU16(c.V0 + 30u); if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.V0 + 30u, c.S1);
                    c.S2 = (uint)(short)b.ReadU16(c.V0 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.V0 + 32u, c.S2);
                    uint _val24 = c.S0; c.S0 = c.S0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 8, c.S0, _val24);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    uint _val25 = c.S1; c.S1 = c.S1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 8, c.S1, _val25);
                    uint _val26 = c.S2; c.S2 = c.S2 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 8, c.S2, _val26);
                    c.RA = 0x800A7050;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Each fixedmult call takes a matrix word in A0 and a factor in A1 and returns
                    // the result in V0. The first two results are parked in S4 and S3 until the
                    // group's third call is done.
                    fixedmult(c, m);
                    c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    c.A0 = b.ReadU32(c.SP + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 132u, c.A0);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800A7060;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    c.A0 = b.ReadU32(c.SP + 144u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 144u, c.A0);
                    c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x800A7070;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32(c.SP + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 124u, c.A0);
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    // The matrix rows are 12 bytes apart. This group rewrites the words at 120,
                    // 132 and 144, which is the first word of each row, using the first factor.
                    b.WriteU32(c.SP + 120u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 120u, c.S4);
                    b.WriteU32(c.SP + 132u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 132u, c.S3);
                    b.WriteU32(c.SP + 144u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 144u, c.V0);
                    c.RA = 0x800A7088;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    c.A0 = b.ReadU32(c.SP + 136u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 136u, c.A0);
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x800A7098;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    c.A0 = b.ReadU32(c.SP + 148u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 148u, c.A0);
                    c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 0x800A70A8;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.A0 = b.ReadU32(c.SP + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 128u, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // The second group rewrites the words at 124, 136 and 148 using the second
                    // factor.
                    b.WriteU32(c.SP + 124u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 124u, c.S4);
                    b.WriteU32(c.SP + 136u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 136u, c.S3);
                    b.WriteU32(c.SP + 148u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 148u, c.V0);
                    c.RA = 0x800A70C0;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S4 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                    c.A0 = b.ReadU32(c.SP + 140u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 140u, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800A70D0;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    c.S3 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                    c.A0 = b.ReadU32(c.SP + 152u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 152u, c.A0);
                    c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 0x800A70E0;
                     	if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    fixedmult(c, m);
                    // The third group rewrites the words at 128, 140 and 152 using the third
                    // factor. This completes the in-place scaling of all nine words.
                    b.WriteU32(c.SP + 128u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128u, c.S4);
                    b.WriteU32(c.SP + 140u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 140u, c.S3);
                    b.WriteU32(c.SP + 152u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152u, c.V0);
                }
                // S0 becomes a cursor 4 bytes past a global pointer, at the first record of a
                // list. It is not reset between loop iterations, so each search continues after
                // the last drawn record.
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 6236u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6236u, c.V0);
                uint _val27 = c.V0; c.S0 = c.V0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)4), c.S0, _val27);
                // The signed compare skips the loop when the count is 0 or negative.
                uint _val28 = c.S6; uint _val29 = c.S7; c.V0 = (uint)((int)_val28 < (int)_val29 ? 1 : 0); 
                	if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 23, c.V0, _val28, _val29);
                if (c.V0 == 0u)
                {
                    c.S1 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                else
                {
                    // The constants 6, 8 and 5 are the type byte values compared inside the loop.
                    // They are kept in S registers so they survive every call.
                    c.S1 = 6u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.S3 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S2 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    while (true)
                    {
                     	// Interrupts.Poll runs on each pass of both loops, so interrupt work is
                     	// not held off during a long draw sequence.
                     	Interrupts.Poll(c, m);
                        uint _sp7 = c.SP;
                        // The pose for entry S6 (passed in A1) is written into the same buffers,
                        // SP+72 and SP+32, as the first query.
                        c.A2 = c.SP + 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)72), c.A2, _sp7);
                        c.A0 = b.ReadU32(c.S5 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S5 + 40u, c.A0);
                        uint _sp8 = c.SP;
                        c.A3 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)32), c.A3, _sp8);
                        c.RA = 0x800A7124; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(c, m);
                        c.V0 = b.ReadU32(c.S5 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 20u, c.V0);
                        c.V0 = b.ReadU8(c.V0 + 2u);
                         	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // When the object+20 record's type byte is 6, the entry's SP+32 buffer is
                        // left untransformed.
                        if (c.V0 == c.S1)
                        {
                            uint _spa = c.SP;
                            c.A0 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, _spa);
                        }
                        else
                        {
                            uint _sp9 = c.SP;
                            c.A0 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)32), c.A0, _sp9);
                            uint _spb = c.SP;
                            c.A1 = c.SP + 120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)120), c.A1, _spb);
                            c.A2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                            c.RA = 0x800A7148; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Math_fasttransmult__FP10matrixtdefN20 gets SP+32 as both its first
                            // argument and its third, with the scaled matrix at SP+120 between
                            // them.
                            Math_fasttransmult__FP10matrixtdefN20(c, m);
                        }
                        // Three words from the start of the object+16 record are copied to SP+88,
                        // SP+92 and SP+96, as a fresh base position for each entry.
                        c.V0 = b.ReadU32(c.S5 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 16u, c.V0);
                        c.T1 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0, c.T1);
                        c.T2 = b.ReadU32(c.V0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 4u, c.T2);
                        c.T3 = b.ReadU32(c.V0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 8u, c.T3);
                        b.WriteU32(c.SP + 88u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 88u, c.T1);
                        b.WriteU32(c.SP + 92u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 92u, c.T2);
                        b.WriteU32(c.SP + 96u, c.T3); if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 96u, c.T3);
                        // The sums are: SP+88 gains the words at SP+72 and SP+104; SP+92 gains
                        // only the word at SP+76; SP+96 gains the words at SP+80 and SP+112. For
                        // example, 1000 + 50 + 200 gives 1250.
                        c.A0 = b.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 72u, c.A0);
                        c.V0 = b.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
                        c.V1 = b.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 92u, c.V1);
                        c.A1 = b.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76u, c.A1);
                        uint _val30 = c.A0; uint _val31 = c.V0; c.A0 = _val30 + _val31; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _val30, _val31);
                        c.V0 = b.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
                        uint _val32 = c.V1; uint _val33 = c.A1; c.V1 = _val32 + _val33; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _val32, _val33);
                        b.WriteU32(c.SP + 92u, c.V1);
                         	if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 92u, c.V1);
                        c.V1 = b.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80u, c.V1);
                        uint _val34 = c.V0; uint _val35 = c.A0; c.V0 = _val34 + _val35; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _val34, _val35);
                        c.A0 = b.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 112u, c.A0);
                        b.WriteU32(c.SP + 88u, c.V0);
                         	if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88u, c.V0);
                        c.V0 = b.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 96u, c.V0);
                        uint _val36 = c.V1; uint _val37 = c.A0; c.V1 = _val36 + _val37; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, _val36, _val37);
                        uint _val38 = c.V0; uint _val39 = c.V1; c.V0 = _val38 + _val39; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _val38, _val39);
                        b.WriteU32(c.SP + 96u, c.V0);
                         	if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
                        // The search keeps stepping through records until one matches. A match
                        // needs a record type byte of 8, checked against the object+20 record
                        // (A1).
                        while (true)
                        {
                         	Interrupts.Poll(c, m);
                            c.V0 = b.ReadU8(c.S0 + 2u);
                             	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.S3)
                            {
                                c.A1 = b.ReadU32(c.S5 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S5 + 20u, c.A1);
                                c.A0 = b.ReadU8(c.A1 + 2u);
                                 	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                bool matched = true;
                                // When the object record's type is 5, byte 13 of the list record
                                // must equal byte 35 of the object record.
                                if (c.A0 == c.S2)
                                {
                                    c.V1 = b.ReadU8(c.S0 + 13u);
                                     	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = b.ReadU8(c.A1 + 35u);
                                     	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    matched = c.V1 == c.V0;
                                }
                                if (matched)
                                {
                                    // For a matched pair, a type other than 6 is accepted at once.
                                    // For type 6, byte 13 of both records must also be equal.
                                    if (c.A0 != c.S1)
                                    {
                                        c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                                        break;
                                    }
                                    c.A0 = c.FP; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 30, c.A0);
                                    c.V1 = b.ReadU8(c.S0 + 13u);
                                     	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = b.ReadU8(c.A1 + 13u);
                                     	if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    if (c.V1 == c.V0) break;
                                }
                            }
                            // Each record starts with its own signed halfword length, and adding
                            // it to the cursor reaches the next record.
                            c.V0 = (uint)(short)b.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                            uint _val40 = c.S0; uint _val41 = c.V0; c.S0 = _val40 + _val41; 
                            	if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _val40, _val41);
                        }
                        uint _spc = c.SP;
                        c.A2 = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)32), c.A2, _spc);
                        // The draw call's arguments are: A0 is the caller's A1, A1 is the caller's
                        // A2, A2 is the pose buffer at SP+32, and A3 is a global table entry
                        // indexed by the halfword at record+6 times 4.
                        c.A1 = b.ReadU32(c.SP + 216u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 216u, c.A1);
                        c.V0 = (uint)(short)b.ReadU16(c.S0 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6u, c.V0);
                        c.V1 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V1 = b.ReadU32(c.V1 - 6212u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                        c.T1 = b.ReadU32(c.SP + 220u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 220u, c.T1);
                        uint _val42 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _val42);
                        uint _val43 = c.V0; uint _val44 = c.V1; c.V0 = _val43 + _val44; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _val43, _val44);
                        c.A3 = b.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
                        uint _spd = c.SP;
                        c.V0 = c.SP + 88u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)88), c.V0, _spd);
                        // Stack arguments go above the 16-byte register home area. SP+16 holds the
                        // position at SP+88, SP+20 holds the caller's A3, and SP+24 holds -1.
                        b.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.SP + 20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 20u, c.T1);
                        b.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                        c.RA = 0x800A7248; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);
                        // The cursor moves past the drawn record before the next search, so one
                        // record is not matched twice. Then the index is incremented.
                        c.V0 = (uint)(short)b.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                        uint _val45 = c.S6; c.S6 = c.S6 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)1), c.S6, _val45);
                        uint _val46 = c.S0; uint _val47 = c.V0; c.S0 = _val46 + _val47; 
                        	if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, _val46, _val47);
                        // The loop repeats while the signed index is below the count. For example,
                        // a count of 3 draws entries 0, 1 and 2.
                        uint _val48 = c.S6; uint _val49 = c.S7; c.V0 = (uint)((int)_val48 < (int)_val49 ? 1 : 0); 
                        	if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 22, 23, c.V0, _val48, _val49);
                        if (c.V0 == 0u) break;
                        c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    }
                    c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                }
                // The looping path returns 4 in V0.
                c.V0 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // The saved RA, FP and S0-S7 are reloaded from their frame slots, and the 208-byte
            // frame is released before returning to the caller.
            c.RA = b.ReadU32(c.SP + 204u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 204u, c.RA);
            c.FP = b.ReadU32(c.SP + 200u); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 200u, c.FP);
            c.S7 = b.ReadU32(c.SP + 196u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 196u, c.S7);
            c.S6 = b.ReadU32(c.SP + 192u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 192u, c.S6);
            c.S5 = b.ReadU32(c.SP + 188u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 188u, c.S5);
            c.S4 = b.ReadU32(c.SP + 184u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 184u, c.S4);
            c.S3 = b.ReadU32(c.SP + 180u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 180u, c.S3);
            c.S2 = b.ReadU32(c.SP + 176u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 176u, c.S2);
            c.S1 = b.ReadU32(c.SP + 172u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172u, c.S1);
            c.S0 = b.ReadU32(c.SP + 168u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168u, c.S0);
            uint _spe = c.SP;
            c.SP = c.SP + 208u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)208), c.SP, _spe);
        }
    }
}
