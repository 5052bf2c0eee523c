/*
 * Loads a whole file into freshly reserved memory and returns a pointer to it in V0, or 0 when the
 * reservation fails. The routine works in two async read passes. First it reads the file's 16-byte
 * header into the stack frame and byte-reverses three of its words. Then it reserves a block of
 * one header field plus 32 bytes, reads that many bytes from offset 0 into the block, and
 * byte-reverses words 0, 2 and 3 of the block's copy of the header. The public entry points
 * consult a hook slot first, so a registered hook replaces the whole routine. All state is passed
 * through the shared CpuContext registers and the emulated stack.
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
        /// Public entry point for slot 28. When a hook is installed in that slot, the hook runs
        /// instead of the built-in body and that body is not called at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(28)]
        public static void FeAudio_InitViv__FPc(CpuContext c, IMemory m)
        {
            // A null slot means no hook is registered, so control falls through to the built-in
            // body below.
            var hook = __HookSlots[28];
            if (hook != null) { hook(c, m); return; }
            FeAudio_InitViv__FPc_Orig(c, m);
        }

        /// <summary>
        /// Built-in body. It expects A0 to hold the argument for setasyncfile, and it returns the
        /// buffer pointer or 0 in V0. Every Pgxp call just mirrors the preceding register or memory
        /// operation into the tracker when CpuTracking is on, using MIPS register numbers (29 = SP,
        /// 31 = RA).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FeAudio_InitViv__FPc_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Opens a 48-byte frame. Offsets 16..31 hold the 16-byte header buffer, and offsets
            // 32..47 hold the saved registers.
            var _sp0 = c.SP; c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, _sp0); }
            // RA, S1 and S0 are saved because the calls below overwrite them. They are restored
            // from the same offsets at the exit label, on both the success path and the failure
            // path.
            ps.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
            ps.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }
            ps.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }
            // RA is loaded with a fixed link value before each call, as a MIPS jal would do, so a
            // callee that saves RA sees a consistent value.
            c.RA = 2147573856u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds the caller's argument here, so it reaches setasyncfile unchanged.
            nfs4_nfs4.setasyncfile(c, m);
            // First read: source offset 0, destination SP+16, length 16. This pulls the header
            // into the stack frame.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            var _sp1 = c.SP; c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)(16), c.A1, _sp1); }
            c.A2 = 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2147573872u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.asyncloadsegment(c, m);
            // The handle returned by asyncloadsegment is kept in S0 because A0 to V1 are clobbered
            // by the polling calls.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // Busy-waits until getasyncreadstatus reports a nonzero status for the handle. There
            // is no timeout, so the loop spins until the read completes.
            while (true)
            {
                // Services pending interrupts on each pass, and systemtask(0) is run as well,
                // before the status is checked.
                Interrupts.Poll(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 2147573884u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.systemtask(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147573892u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.getasyncreadstatus(c, m);
                if (c.V0 != 0) break;
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            }
            // The first argument for reservememadr is built as the upper-half constant plus 296.
            // A0 is not written again before that call.
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A3 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 16u, c.A3); }
            var _a0 = c.A0; c.A0 = c.A0 + 296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(296), c.A0, _a0); }
            // T0 holds the byte mask 0x00FF0000, which is used by the swaps of the three header
            // words.
            c.T0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            // Reverses the byte order of the header word at SP+16: (x<<24) | ((x&0xFF00)<<8) |
            // ((x&0xFF0000)>>8) | (x>>24). For example, 0x11223344 gives 0x44000000 | 0x330000 |
            // 0x2200 | 0x11 = 0x44332211.
            var _a31 = c.A3; c.V1 = c.A3 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 24, c.V1, _a31); }
            var _a32 = c.A3; c.V0 = c.A3 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, (ushort)(65280), c.V0, _a32); }
            var _v032 = c.V0; c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v032); }
            var _v1579 = c.V1;            var _v01643 = c.V0; c.V1 = _v1579 | _v01643;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1579, _v01643); }
            var _a33 = c.A3;            var _t0a0 = c.T0; c.V0 = _a33 & _t0a0;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 7, 8, c.V0, _a33, _t0a0); }
            var _v033 = c.V0; c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, _v033); }
            var _v1580 = c.V1;            var _v01644 = c.V0; c.V1 = _v1580 | _v01644;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1580, _v01644); }
            var _a34 = c.A3; c.A3 = c.A3 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 24, c.A3, _a34); }
            var _v1581 = c.V1;            var _a3581 = c.A3; c.V1 = _v1581 | _a3581;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 7, c.V1, _v1581, _a3581); }
            // The words at SP+28 and SP+24 are loaded before SP+16 is overwritten. The word at
            // SP+20 is never swapped.
            c.A1 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 28u, c.A1); }
            c.A3 = ps.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 24u, c.A3); }
            c.A2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // The swapped result is written back over the raw word in the stack buffer.
            ps.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
            // Same byte reversal, applied to the word at SP+28.
            var _a135 = c.A1; c.V1 = c.A1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 24, c.V1, _a135); }
            var _a136 = c.A1; c.V0 = c.A1 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 5, (ushort)(65280), c.V0, _a136); }
            var _v036 = c.V0; c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v036); }
            var _v1582 = c.V1;            var _v01645 = c.V0; c.V1 = _v1582 | _v01645;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1582, _v01645); }
            var _a137 = c.A1;            var _t0a1 = c.T0; c.V0 = _a137 & _t0a1;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 5, 8, c.V0, _a137, _t0a1); }
            var _v037 = c.V0; c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, _v037); }
            var _v1583 = c.V1;            var _v01646 = c.V0; c.V1 = _v1583 | _v01646;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1583, _v01646); }
            var _a138 = c.A1; c.A1 = c.A1 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 24, c.A1, _a138); }
            var _v1584 = c.V1;            var _a1584 = c.A1; c.V1 = _v1584 | _a1584;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 5, c.V1, _v1584, _a1584); }
            // The size argument for reservememadr is the swapped SP+28 field plus 32. For example,
            // a field of 0x1000 reserves 0x1020 bytes.
            var _v139 = c.V1; c.A1 = c.V1 + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 3, (short)(32), c.A1, _v139); }
            // The swapped field is stored back so the second read can reload it as its byte count.
            ps.WriteU32(c.SP + 28u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 28u, c.V1); }
            // Same byte reversal for the word at SP+24. This version reuses T0 itself as the
            // masked temporary, which is harmless because T0 is not needed afterward.
            var _a139 = c.A3; c.V1 = c.A3 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 7, 24, c.V1, _a139); }
            var _a140 = c.A3; c.V0 = c.A3 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 7, (ushort)(65280), c.V0, _a140); }
            var _v040 = c.V0; c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _v040); }
            var _v1585 = c.V1;            var _v01647 = c.V0; c.V1 = _v1585 | _v01647;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1585, _v01647); }
            var _a141 = c.A3;            var _t0141 = c.T0; c.T0 = _a141 & _t0141;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 7, 8, c.T0, _a141, _t0141); }
            var _t041 = c.T0; c.T0 = c.T0 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(8, 8, 8, c.T0, _t041); }
            var _v1586 = c.V1;            var _t0586 = c.T0; c.V1 = _v1586 | _t0586;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 8, c.V1, _v1586, _t0586); }
            var _a142 = c.A3; c.A3 = c.A3 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 24, c.A3, _a142); }
            var _v1587 = c.V1;            var _a3587 = c.A3; c.V1 = _v1587 | _a3587;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 7, c.V1, _v1587, _a3587); }
            ps.WriteU32(c.SP + 24u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 24u, c.V1); }
            c.RA = 2147574052u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called with A0 set to the constant above, A1 set to size plus 32, and A2 set to 0.
            // The returned address goes to S1 so that it survives the second read.
            nfs4_nfs4.reservememadr(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            // A zero address skips the second read entirely. V0 is then forced to 0 and control
            // jumps straight to the epilogue, so the caller receives 0.
            if (c.S1 != 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            }
            else
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                goto L_80016DC0;
            }
            // Second read: source offset 0 again, destination is the reserved block, and length is
            // the swapped field plus 32. This matches the reserved size, so the read fills the
            // block exactly.
            c.A2 = ps.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 28u, c.A2); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            var _a2143 = c.A2; c.A2 = c.A2 + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(32), c.A2, _a2143); }
            c.RA = 2147574088u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.asyncloadsegment(c, m);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            // Same polling wait as the first read, now on the second handle. The A3 load inside
            // the loop is repeated after the loop, so A3 holds the 0x00FF0000 mask whichever way
            // the loop exits.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 2147574100u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.systemtask(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                c.RA = 2147574108u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.getasyncreadstatus(c, m);
                if (c.V0 != 0) break;
                c.A3 = 16711680u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            }
            c.A3 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
            // The block now holds its own unswapped copy of the header at its start. Word 0 is
            // byte-reversed in place here with the same shift-and-mask sequence.
            c.A1 = ps.ReadU32(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }
            // V0 is set to the block address here and is not changed again, so it becomes the
            // return value on the success path.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            var _a145 = c.A1; c.A0 = c.A1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 24, c.A0, _a145); }
            var _a146 = c.A1; c.V1 = c.A1 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, (ushort)(65280), c.V1, _a146); }
            var _v1147 = c.V1; c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _v1147); }
            var _a01588 = c.A0;            var _v11588 = c.V1; c.A0 = _a01588 | _v11588;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 3, c.A0, _a01588, _v11588); }
            var _a147 = c.A1;            var _a3a147 = c.A3; c.V1 = _a147 & _a3a147;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 5, 7, c.V1, _a147, _a3a147); }
            var _v148 = c.V1; c.V1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 8, c.V1, _v148); }
            var _a01589 = c.A0;            var _v11589 = c.V1; c.A0 = _a01589 | _v11589;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 3, c.A0, _a01589, _v11589); }
            var _a149 = c.A1; c.A1 = c.A1 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 24, c.A1, _a149); }
            var _a01590 = c.A0;            var _a11590 = c.A1; c.A0 = _a01590 | _a11590;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 5, c.A0, _a01590, _a11590); }
            // Words 3 and 2 are read before word 0 is stored back. Word 1, at offset 4, is left in
            // file byte order.
            c.A2 = ps.ReadU32(c.V0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0 + 12u, c.A2); }
            c.A1 = ps.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 8u, c.A1); }
            // Writes the reversed word 0 back into the block.
            ps.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0, c.A0); }
            var _a150 = c.A2; c.A0 = c.A2 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 6, 24, c.A0, _a150); }
            var _a151 = c.A2; c.V1 = c.A2 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 6, (ushort)(65280), c.V1, _a151); }
            var _v1152 = c.V1; c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _v1152); }
            var _a01591 = c.A0;            var _v11591 = c.V1; c.A0 = _a01591 | _v11591;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 3, c.A0, _a01591, _v11591); }
            var _a152 = c.A2;            var _a3a152 = c.A3; c.V1 = _a152 & _a3a152;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 6, 7, c.V1, _a152, _a3a152); }
            var _v153 = c.V1; c.V1 = c.V1 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 8, c.V1, _v153); }
            var _a01592 = c.A0;            var _v11592 = c.V1; c.A0 = _a01592 | _v11592;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 3, c.A0, _a01592, _v11592); }
            var _a154 = c.A2; c.A2 = c.A2 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(6, 6, 24, c.A2, _a154); }
            var _a01593 = c.A0;            var _a11593 = c.A2; c.A0 = _a01593 | _a11593;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 6, c.A0, _a01593, _a11593); }
            // Stores the reversed word 3 at block offset 12.
            ps.WriteU32(c.V0 + 12u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 12u, c.A0); }
            var _a155 = c.A1; c.A0 = c.A1 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 24, c.A0, _a155); }
            var _a156 = c.A1; c.V1 = c.A1 & 65280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 5, (ushort)(65280), c.V1, _a156); }
            var _v1157 = c.V1; c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, _v1157); }
            var _a01594 = c.A0;            var _v11594 = c.V1; c.A0 = _a01594 | _v11594;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 3, c.A0, _a01594, _v11594); }
            // In this last swap A3 itself takes the masked byte, which consumes the mask register.
            var _a157 = c.A1;            var _a3a157 = c.A3; c.A3 = _a157 & _a3a157;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(7, 5, 7, c.A3, _a157, _a3a157); }
            var _a3158 = c.A3; c.A3 = c.A3 >> 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 8, c.A3, _a3158); }
            var _a01595 = c.A0;            var _a31595 = c.A3; c.A0 = _a01595 | _a31595;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 7, c.A0, _a01595, _a31595); }
            var _a159 = c.A1; c.A1 = c.A1 >> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(5, 5, 24, c.A1, _a159); }
            var _a01596 = c.A0;            var _a11596 = c.A1; c.A0 = _a01596 | _a11596;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 5, c.A0, _a01596, _a11596); }
            // Stores the reversed word 2 at block offset 8. This completes the in-place fix-up.
            ps.WriteU32(c.V0 + 8u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 + 8u, c.A0); }
            // This is the shared exit for both outcomes. It restores RA, S1 and S0 and pops the
            // 48-byte frame, and it leaves V0 as set by whichever path ran.
            L_80016DC0:
            c.RA = ps.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
            c.S1 = ps.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }
            c.S0 = ps.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }
            var _sp160 = c.SP; c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(48), c.SP, _sp160); }
        }

        /// <summary>
        /// Entry point for slot 29, using the same dispatch as slot 28. A registered hook fully
        /// replaces FeAudio_InitCommentary__Fii_Orig, and a null slot calls that routine with the
        /// unchanged context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(29)]
        public static void FeAudio_InitCommentary__Fii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[29];
            if (hook != null) { hook(c, m); return; }
            FeAudio_InitCommentary__Fii_Orig(c, m);
        }
    }
}
