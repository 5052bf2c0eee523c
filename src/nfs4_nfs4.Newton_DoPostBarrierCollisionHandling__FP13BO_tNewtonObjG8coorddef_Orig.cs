/*
 * Works on the object pointed to by A0 and three coordinate words passed in A1–A3. It takes the
 * dot product of those words with three object words at offsets 172, 176 and 180, both sides
 * divided by 256. It turns that into a negative, clamped magnitude and builds a nine-word block on
 * the stack, then passes the object, magnitude and block to Physics_AttenuateVelocity. It then
 * calls func_800A9F6C with 4, and hands the attenuation result and the original coordinate to
 * Physics_CorrectPostCollisionYaw. Every emulated MIPS step is mirrored to PgxpCpu with MIPS
 * register numbers when Pgxp.CpuTracking is set; the last method lets hook slot 980 replace
 * Newton_GenerateVector's _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    // Function: Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef_Orig(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        uint spPre = c.SP;
        // Opens a 112-byte frame; offsets 116, 120 and 124 lie just above it, in the caller's
        // argument home slots for A1–A3, and the frame is released at the end.
        c.SP -= 112;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-112)), c.SP, spPre); }
        mem.WriteU32(c.SP + 100u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 100u, c.S1); }
        // S1 keeps the object pointer for the whole function, because A0 is reused for products
        // and call arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        c.V0 = 65536;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 104u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 104u, c.RA); }
        mem.WriteU32(c.SP + 96u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 96u, c.S0); }
        mem.WriteU32(c.SP + 116u, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 116u, c.A1); }
        mem.WriteU32(c.SP + 120u, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 120u, c.A2); }
        mem.WriteU32(c.SP + 124u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 124u, c.A3); }
        // SP+40..48 becomes {0, 65536, 0}; these words are reloaded later to form the middle row
        // of the block passed to the velocity call.
        mem.WriteU32(c.SP + 40u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 40u, 0u); }
        mem.WriteU32(c.SP + 44u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 44u, c.V0); }
        mem.WriteU32(c.SP + 48u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 48u, 0u); }
        // Adding 255 to negative values before the arithmetic shift makes the shift round toward
        // zero, like C division by 256: -300 gives (-300+255)>>8 = -1 instead of -2.
        if ((int)(c.A3) < 0) {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            uint t6p = c.A3;
            c.V0 = c.A3 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)(255)), c.V0, t6p); }
        }
        else {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        }
        uint t4p = c.V0;
        c.V0 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, t4p); }
        uint s3p = c.V0;
        // Shifting back clears the low 8 bits, rounding the third coordinate word toward zero to a
        // multiple of 256; its negation goes to SP+24, so -300 ends up stored as 256.
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, s3p); }
        uint s6p = 0u;
        uint f0p = c.V0;
        c.V0 = s6p - f0p;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, s6p, f0p); }
        mem.WriteU32(c.SP + 24u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
        // A3 now holds the first coordinate word and keeps it until it is written to SP+56 as the
        // block's first entry.
        c.A3 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
        if ((int)(c.A3) < 0) {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            uint s4p = c.A3;
            c.V0 = c.A3 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, unchecked((short)(255)), c.V0, s4p); }
        }
        else {
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
        }
        mem.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 28u, 0u); }
        uint t5p = c.V0;
        c.V1 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 8, c.V1, t5p); }
        c.V0 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        if ((int)(c.A2) < 0) {
            uint v0p = c.V1;
            // T3 is the first coordinate word rounded toward zero to a multiple of 256; it is
            // stored at SP+32 and later at SP+88.
            c.T3 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 3, 8, c.T3, v0p); }
            uint a2p = c.A2;
            c.V0 = c.A2 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)(255)), c.V0, a2p); }
        }
        else {
            uint v0p = c.V1;
            c.T3 = c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 3, 8, c.T3, v0p); }
        }
        mem.WriteU32(c.SP + 32u, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 32u, c.T3); }
        uint v0p1 = c.V0;
        c.A1 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 2, 8, c.A1, v0p1); }
        // First dot-product term: object word 172 divided by 256, times the first coordinate word
        // divided by 256, for example 1024 and 512 give 4*2 = 8. Only LO is kept, so each product
        // wraps to 32 bits.
        c.V0 = mem.ReadU32(c.S1 + 172u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 172u, c.V0); }
        if ((int)(c.V0) < 0) {
            uint v0p2 = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, v0p2); }
        }
        uint v0p3 = c.V0;
        c.V0 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, v0p3); }
        uint v1p = c.V1;
        uint v0p4 = c.V0;
        {
            long p = (long)((long)(int)(v1p) * (long)(int)(v0p4));
            c.LO = (uint)(p);
            c.HI = (uint)(p >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, v1p, v0p4, true); }
        c.A0 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(4, c.A0, c.LO); }
        c.V0 = mem.ReadU32(c.S1 + 176u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 176u, c.V0); }
        if ((int)(c.V0) < 0) {
            uint v0p5 = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, v0p5); }
        }
        uint v0p6 = c.V0;
        c.V0 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, v0p6); }
        uint a1p = c.A1;
        uint v0p7 = c.V0;
        {
            long p = (long)((long)(int)(a1p) * (long)(int)(v0p7));
            c.LO = (uint)(p);
            c.HI = (uint)(p >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, a1p, v0p7, true); }
        // A3 was overwritten, so the third coordinate word is reloaded from its home slot; T2
        // keeps it for the block.
        c.T2 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.SP + 124u, c.T2); }
        c.V1 = c.T2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 10, c.V1); }
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
        if ((int)(c.T2) < 0) {
            uint a0p = c.A0;
            uint t4p2 = c.T4;
            c.A0 = a0p + t4p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, a0p, t4p2); }
            uint t2p = c.T2;
            c.V1 = c.T2 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 10, unchecked((short)(255)), c.V1, t2p); }
        }
        else {
            uint a0p = c.A0;
            uint t4p2 = c.T4;
            c.A0 = a0p + t4p2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 12, c.A0, a0p, t4p2); }
        }
        // Third term uses object word 180 and the third coordinate word, both divided by 256, and
        // is added to the running sum in A0.
        c.V0 = mem.ReadU32(c.S1 + 180u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 180u, c.V0); }
        if ((int)(c.V0) < 0) {
            uint v1p2 = c.V1;
            c.V1 = (uint)((int)(int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, v1p2); }
            uint v0p8 = c.V0;
            c.V0 = c.V0 + 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, v0p8); }
        }
        else {
            uint v1p2 = c.V1;
            c.V1 = (uint)((int)(int)c.V1 >> 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, v1p2); }
        }
        uint v0p9 = c.V0;
        c.V0 = (uint)((int)(int)c.V0 >> 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, v0p9); }
        uint v1p3 = c.V1;
        uint v0p10 = c.V0;
        {
            long p = (long)((long)(int)(v1p3) * (long)(int)(v0p10));
            c.LO = (uint)(p);
            c.HI = (uint)(p >> 32);
        }
        if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, v1p3, v0p10, true); }
        c.T4 = c.LO;
        if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
        uint a0p1 = c.A0;
        uint t4p3 = c.T4;
        c.V0 = a0p1 + t4p3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 12, c.V0, a0p1, t4p3); }
        // Taking the absolute value and then negating leaves -|sum|: 8 and -8 both become -8, and
        // 0 stays 0.
        if ((int)(c.V0) < 0) {
            uint t0p = 0u;
            uint v0p11 = c.V0;
            c.V0 = t0p - v0p11;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t0p, v0p11); }
        }
        uint t1p = 0u;
        uint v0p12 = c.V0;
        c.V0 = t1p - v0p12;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t1p, v0p12); }
        // Divides by 16 rounding toward zero: 0 takes the first branch and gives 0, and in the
        // second branch V1 ends up as (V0+15)>>4, so -100 gives -85>>4 = -6.
        if ((int)(c.V0) >= 0) {
            uint v0p13 = c.V0;
            c.V1 = (uint)((int)(int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, v0p13); }
        }
        else {
            uint v0p14 = c.V0;
            c.V1 = (uint)((int)(int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, v0p14); }
            uint v0p15 = c.V0;
            c.V0 = c.V0 + 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(15)), c.V0, v0p15); }
            uint v0p16 = c.V0;
            c.V1 = (uint)((int)(int)c.V0 >> 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 4, c.V1, v0p16); }
        }
        uint v1p4 = c.V1;
        // The net result is A1 = V1 when V1 is -1966 or lower, otherwise A1 = -1966 (4294965330 as
        // a signed word). So -6 becomes -1966 and -3000 stays -3000.
        c.V0 = (uint)((int)(v1p4) < -1965 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)(-1965)), c.V0, v1p4); }
        if (c.V0 == 0u) { unchecked {
            c.A1 = 4294965330u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        }}
        else {
            unchecked {
                c.A1 = 4294965330u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
        }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        // Fills the nine words at SP+56..88 in three rows. Row one is the three coordinate words,
        // row two is {0, 65536, 0}, and row three is the negated rounded third word, 0, and the
        // rounded first word. A2 points at the first word.
        mem.WriteU32(c.SP + 56u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 56u, c.A3); }
        c.V0 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 120u, c.V0); }
        c.V1 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 44u, c.V1); }
        c.A3 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 48u, c.A3); }
        c.T0 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 24u, c.T0); }
        c.T1 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 28u, c.T1); }
        uint spp = c.SP;
        c.A2 = c.SP + 56u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2, spp); }
        mem.WriteU32(c.SP + 64u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 64u, c.T2); }
        mem.WriteU32(c.SP + 68u, 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 68u, 0u); }
        mem.WriteU32(c.SP + 88u, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.SP + 88u, c.T3); }
        mem.WriteU32(c.SP + 60u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 60u, c.V0); }
        mem.WriteU32(c.SP + 72u, c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 72u, c.V1); }
        mem.WriteU32(c.SP + 76u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 76u, c.A3); }
        mem.WriteU32(c.SP + 80u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 80u, c.T0); }
        mem.WriteU32(c.SP + 84u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 84u, c.T1); }
        // RA gets a fixed return address before each call, as the original jump-and-link would set
        // it, for any callee that reads it.
        c.RA = 2148153192u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Called with A0 the object, A1 the clamped magnitude and A2 the block pointer; its V0
        // result is copied to S0 so it survives the next call.
        Physics_AttenuateVelocity__FP8Car_tObjiP10matrixtdef(c, m);
        c.A0 = 4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 2148153204u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Called with A0 = 4; whatever it returns in V0 is not used afterwards.
        func_800A9F6C(c, m);
        // The yaw correction takes the object in A0 and the attenuation result in A1. The first
        // two coordinate words come from their home slots in A2 and A3, and the third goes in
        // stack slot SP+16 as the fifth argument.
        c.V0 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 124u, c.V0); }
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        mem.WriteU32(c.SP + 16u, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
        c.A2 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 116u, c.A2); }
        c.A3 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 120u, c.A3); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148153232u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Physics_CorrectPostCollisionYaw__FP8Car_tObjiG8coorddef(c, m);
        // Restores RA, S1 and S0 from the frame and releases the 112 bytes; V0 keeps whatever the
        // last call left there.
        c.RA = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 104u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 100u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 96u, c.S0); }
        uint sppx = c.SP;
        c.SP = c.SP + 112u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(112)), c.SP, sppx); }
    }

    // Function: Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos
    [HookSlot(980)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m) {
        // A hook registered in slot 980 runs in place of the _Orig body, which is then not called
        // at all.
        var hook = __HookSlots[980];
        if (hook != null) { hook(c, m); return; }
        Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos_Orig(c, m);
    }
}
