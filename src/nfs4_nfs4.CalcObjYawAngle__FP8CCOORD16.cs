/*
 * Derives an angle value from coordinate differences via fixedatan. It also builds two offset
 * points from a base record, a halfword record and a quaternion-derived matrix, and assembles a
 * matrix from three integers through fixedmult, fixedxformy and Math_fasttransmult. All of this
 * works on emulated MIPS registers in CpuContext and on guest memory through PSMemory. Arguments
 * arrive in A0–A3, and results come back in V0 or in caller-supplied memory. Saved S registers and
 * RA are spilled to a frame carved from SP and restored before return. Each public entry runs the
 * delegate in __HookSlots at its slot in place of the _Orig body, and every step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Recompiled object helper functions: yaw angle, extent points, collision matrix and instance lookup.
    /// </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Near-forwarder to <see cref="CalcObjYawAngle__FP8CCOORD16_Orig"/>. Runs the hook in slot 1002 instead when one is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1002)]
        public static void CalcObjYawAngle__FP8CCOORD16(CpuContext c, IMemory m) { var del = __HookSlots[1002]; if (del != null) { del(c, m); } else { CalcObjYawAngle__FP8CCOORD16_Orig(c, m); } }
        /// <summary>
        /// Recompilation of function CalcObjYawAngle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcObjYawAngle__FP8CCOORD16_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory mem = (PSMemory) m;
            uint t0; uint t1; uint t2;

            // Reserves a 24-byte frame whose only used slot, SP+16, keeps the caller's RA across
            // the fixedatan call, which overwrites RA.
            c.SP = c.SP - 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            mem.WriteU32(c.SP + 16, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // Four halfwords at offsets 0, 4, 8 and 12 of the record at A0 are sign-extended to 32
            // bits before use, so negative coordinates subtract correctly.
            c.A2 = (uint)((short)mem.ReadU16(c.A0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 8, c.A2);
            c.V0 = (uint)((short)mem.ReadU16(c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            c.V1 = (uint)((short)mem.ReadU16(c.A0 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 12, c.V1);
            c.A1 = (uint)((short)mem.ReadU16(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 4, c.A1);
            // The fixedatan arguments are A0 = half[8] - half[0] and A1 = half[12] - half[4]; for
            // example 100, 50, 300, 20 at offsets 0, 4, 8, 12 give A0 = 200 and A1 = -30.
            t2 = c.A2; t1 = c.V0; c.A0 = c.A2 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 2, c.A0, t2, t1);
            t2 = c.V1; t1 = c.A1; c.A1 = c.V1 - c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 5, c.A1, t2, t1);
            // RA is loaded with a fixed guest address before each call, as a MIPS jal would leave
            // it, so callees that save or inspect RA see a consistent value; the C# call itself
            // returns normally.
            c.RA = 0x800A567C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A567C);
            fixedatan(c, m);

            // The fixedatan result in V0 has 16384 subtracted and is then arithmetically shifted
            // right by 8, keeping the sign: 32768 yields (32768-16384)>>8 = 64, while 0 yields
            // -16384>>8 = -64. The final value is returned in V0.
            t0 = c.V0; c.V0 = c.V0 - 16384; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16384, c.V0, t0);
            c.RA = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0);
            t0 = c.SP; c.SP = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t0);

            return;
        }

        /// <summary>
        /// Near-forwarder to <see cref="CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat_Orig"/>. Runs the hook in slot 1003 instead when one is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1003)]
        public static void CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat(CpuContext c, IMemory m) { var del = __HookSlots[1003]; if (del != null) { del(c, m); } else { CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat_Orig(c, m); } }
        /// <summary>
        /// Recompilation of function CalcObjExtentPoints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            uint t0; uint t1; uint t2; uint t3;
            uint t6; uint t7; uint t9;

            // The 104-byte frame holds a matrix buffer at SP+16 for Quatern_QuatToMat, vectors
            // starting at SP+56 and SP+72, and saved S0–S2 and RA at offsets 88 to 100.
            c.SP = c.SP - 0x68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, c.SP + 104);
            mem.WriteU32(c.SP + 100, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
            mem.WriteU32(c.SP + 96, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
            mem.WriteU32(c.SP + 92, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
            mem.WriteU32(c.SP + 88, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
            // S1 and S2 take the 32-bit words at offsets 0 and 8 of the A0 record. They live in
            // saved registers because they are needed after the calls, both as copied values and
            // as offsets added to the transformed points.
            c.S1 = mem.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0, c.S1);
            // Each halfword of the A1 record is sign-extended and shifted left 10 bits before
            // storing, so 3 becomes 3072 and -2 becomes -2048. Offsets 0 and 4 land at SP+56 and
            // SP+64, and offsets 8 and 12 land at SP+72 and SP+80.
            c.V0 = (uint)((short)mem.ReadU16(c.A1)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
            c.S2 = mem.ReadU32(c.A0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.A0 + 8, c.S2);
            t1 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t1);
            mem.WriteU32(c.SP + 56, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.A1 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 4, c.V0);
            // S0 keeps the output pointer from A2, since A2 is reused as a call argument later.
            c.S0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            t0 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t0);
            mem.WriteU32(c.SP + 64, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.A1 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 8, c.V0);
            // The fourth argument moves to A0, and A1 becomes the stack buffer at SP+16, forming
            // the Quatern_QuatToMat arguments.
            c.A0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 7, c.A0);
            t6 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t6);
            mem.WriteU32(c.SP + 72, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.A1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 12, c.V0);
            t7 = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, t7);
            t7 = c.V0; c.V0 = c.V0 << 10; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 10, c.V0, t7);
            mem.WriteU32(c.SP + 80, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
            // The two base words are copied to offsets 0 and 8 of the output before any call, so
            // they are in place even if the later steps only touch offsets 12 to 32.
            mem.WriteU32(c.S0, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0, c.S1);
            mem.WriteU32(c.S0 + 8, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 8, c.S2);
            c.RA = 0x800A56F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A56F4);
            Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);

            // transform gets the vector at SP+56, the matrix buffer at SP+16 and S0+12. The words
            // at S0+12 and S0+20 are then offset below, and the second call does the same with
            // SP+72 and S0+24.
            t9 = c.SP; c.A0 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, t9);
            t9 = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, t9);
            t9 = c.S0; c.A2 = c.S0 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 12, c.A2, t9);
            c.RA = 0x800A5704; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A5704);
            transform(c, m);

            t9 = c.SP; c.A0 = c.SP + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 72, c.A0, t9);
            t9 = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, t9);
            t9 = c.S0; c.A2 = c.S0 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, 24, c.A2, t9);
            c.RA = 0x800A5714; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A5714);
            transform(c, m);

            // S1 is added to the words at S0+12 and S0+24, and S2 to those at S0+20 and S0+32,
            // shifting both points by the base words; a base of 1000 and a word of 250 at S0+12
            // give 1250. The additions wrap on overflow, as unchecked uint arithmetic does.
            c.V0 = mem.ReadU32(c.S0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20, c.V1);
            t2 = c.V0; t1 = c.S1; c.V0 = t2 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t2, t1);
            mem.WriteU32(c.S0 + 12, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 24, c.V0);
            t1 = c.V1; t0 = c.S2; c.V1 = t1 + t0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, t1, t0);
            mem.WriteU32(c.S0 + 20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20, c.V1);
            c.V1 = mem.ReadU32(c.S0 + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 32, c.V1);
            t0 = c.V0; t2 = c.S1; c.V0 = t0 + t2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, t0, t2);
            t0 = c.V1; t1 = c.S2; c.V1 = t0 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, t0, t1);
            mem.WriteU32(c.S0 + 24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 24, c.V0);
            mem.WriteU32(c.S0 + 32, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 32, c.V1);
            // Restores RA and S0–S2 from the frame and releases its 104 bytes, so the caller's
            // saved registers are unchanged on return.
            c.RA = mem.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
            c.S2 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
            c.S1 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
            c.S0 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
            t3 = c.SP; c.SP = c.SP + 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, t3);

            return;
        }

        /// <summary>
        /// Near-forwarder to <see cref="BuildObjCollisionMatrix__FiiiP10matrixtdef_Orig"/>. Runs the hook in slot 1004 instead when one is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1004)]
        public static void BuildObjCollisionMatrix__FiiiP10matrixtdef(CpuContext c, IMemory m) { var del = __HookSlots[1004]; if (del != null) { del(c, m); } else { BuildObjCollisionMatrix__FiiiP10matrixtdef_Orig(c, m); } }
        /// <summary>
        /// Recompilation of function BuildObjCollisionMatrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BuildObjCollisionMatrix__FiiiP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory) m;
            uint t0; uint t1; uint t2;
            uint t7;

            // The 160-byte frame holds buffers at SP+16 and SP+56 passed to fixedxformy, a buffer
            // at SP+96 for the Math_fasttransmult chain, and saved S0–S3 and RA at offsets 136 to
            // 152.
            c.SP = c.SP - 0xA0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -160, c.SP, c.SP + 160);
            mem.WriteU32(c.SP + 136, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136, c.S0);
            // The four arguments move into S0–S3 so they survive the calls, and each S register is
            // saved to the frame just before it is overwritten.
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 140, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mem.WriteU32(c.SP + 144, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 144, c.S2);
            c.S2 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            mem.WriteU32(c.SP + 148, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 148, c.S3);
            c.S3 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            // The first fixedmult gets -A2 and 65536 - A0; the Lui call records the constant
            // 0x10000. For example, an incoming A0 of 16384 makes A1 = 49152.
            t2 = 0; t1 = c.S2; c.A0 = 0 - c.S2; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 18, c.A0, t2, t1);
            c.A1 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, 65536);
            mem.WriteU32(c.SP + 152, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 152, c.RA);
            t0 = c.A1; t2 = c.S0; c.A1 = c.A1 - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 16, c.A1, t0, t2);
            c.RA = 0x800A5794; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A5794);
            fixedmult(c, m);

            // The second fixedmult gets -A1 and the incoming A0. A1 must be copied from S0 before
            // the next line overwrites S0 with the first product, or this call would receive the
            // product instead.
            t2 = 0; t1 = c.S1; c.A0 = 0 - c.S1; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 17, c.A0, t2, t1);
            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x800A57A4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A57A4);
            fixedmult(c, m);

            // The sum of the two products goes to fixedxformy with the buffer at SP+56. S1 is
            // reused to hold that buffer address, since the incoming A1 is no longer needed.
            t0 = c.SP; c.S1 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, t0);
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            t7 = c.S0; t1 = c.V0; c.A1 = t7 + t1; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, t7, t1);
            c.RA = 0x800A57B4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A57B4);
            fixedxformy(c, m);

            // A second fixedxformy call passes the incoming A2, still held in S2, with the buffer
            // at SP+16.
            t0 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
            c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 0x800A57C0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A57C0);
            fixedxformy(c, m);

            // Math_fasttransmult is called first with SP+56, the caller's matrix in S3 and SP+96,
            // then with SP+96, SP+16 and S3. The caller's matrix is thus a second argument before
            // it is the final third argument, so its incoming contents feed the first step.
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            t0 = c.SP; c.S0 = c.SP + 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 96, c.S0, t0);
            c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.RA = 0x800A57D4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A57D4);
            Math_fasttransmult__FP10matrixtdefN20(c, m);

            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            t0 = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, t0);
            c.A2 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
            c.RA = 0x800A57E4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800A57E4);
            Math_fasttransmult__FP10matrixtdefN20(c, m);

            // Restores RA and S0–S3 and frees the 160-byte frame; nothing is returned in V0 for
            // the caller to rely on.
            c.RA = mem.ReadU32(c.SP + 152); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 152, c.RA);
            c.S3 = mem.ReadU32(c.SP + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 148, c.S3);
            c.S2 = mem.ReadU32(c.SP + 144); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144, c.S2);
            c.S1 = mem.ReadU32(c.SP + 140); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140, c.S1);
            c.S0 = mem.ReadU32(c.SP + 136); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136, c.S0);
            t1 = c.SP; c.SP = c.SP + 160; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)160, c.SP, t1);

            return;
        }

        /// <summary>
        /// Near-forwarder to FindObjInstanceFromSerialNum__FP5Groupi_Orig. Runs the hook in slot 1005 instead when one is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1005)]
        public static void FindObjInstanceFromSerialNum__FP5Groupi(CpuContext c, IMemory m) { var del = __HookSlots[1005]; if (del != null) { del(c, m); } else { FindObjInstanceFromSerialNum__FP5Groupi_Orig(c, m); } }
    }
}
