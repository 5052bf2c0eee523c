/*
 * Rebuilds a list of record pointers for every object counted by func_800A6B7C, working on the
 * emulated MIPS registers in CpuContext and the PSMemory address space. For object i the record
 * base is 0x80110000+5192-160+576*i. Each pass first calls
 * Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1 on the record, then
 * BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos. It then projects the record's position
 * onto the 32-byte table entry the second call picked. The counter word at GP+748 and the pointer
 * list at 0x80110000+7924 grow together, one step per object. Registers S0 to S6 and RA are saved
 * in an 80-byte stack frame and reloaded before returning.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Collide_ClearCollisionRegistry__Fv_Orig(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
        // here.
        var b = (PSMemory) m;
        uint src;
        uint lhs;
        uint rhs;
        long product;
        // Opens an 80-byte frame. Every Pgxp call mirrors the same step for precision tracking,
        // passing MIPS register numbers (29 is SP).
        src = c.SP;
        c.SP = c.SP - 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xffb0), c.SP, src); }
        b.WriteU32(c.SP + 60, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 60, c.S3); }
        // S3 is the loop index i. It starts at 0 and rises by 1 per pass.
        c.S3 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        b.WriteU32(c.SP + 72, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 72, c.S6); }
        // S6 is the fixed point record0+160. S2 starts here and walks as record+160, and S5 starts
        // 152 below as record+8.
        src = c.V0; c.S6 = c.V0 + 5192; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, 5192, c.S6, src); }
        b.WriteU32(c.SP + 68, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 68, c.S5); }
        src = c.S6; c.S5 = c.S6 - 152; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 22, unchecked((short)0xff68), c.S5, src); }
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        b.WriteU32(c.SP + 64, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 64, c.S4); }
        // S4 is the write cursor into the pointer list and advances 4 bytes per object.
        src = c.V0; c.S4 = c.V0 + 7924; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, 7924, c.S4, src); }
        b.WriteU32(c.SP + 56, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 56, c.S2); }
        c.S2 = c.S6;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 22, c.S2); }
        b.WriteU32(c.SP + 52, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 52, c.S1); }
        // S1 holds the byte offset 576*i, which is added to the fixed bases S6-160, S6+80 and
        // S6+12.
        c.S1 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 19, c.S1); }
        b.WriteU32(c.SP + 76, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76, c.RA); }
        b.WriteU32(c.SP + 48, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 48, c.S0); }
        // Resets the counter before any entry is appended. Each pass reads it, adds one and stores
        // it back.
        b.WriteU32(c.GP + 748, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 748, 0); }
        while (true) {
            // Lets the runtime service interrupts on every pass of the loop.
            Interrupts.Poll(c, m);
            c.RA = 2148081684;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The return value in V0 bounds the loop. Because the call repeats each pass, the
            // bound is read again every iteration.
            func_800A6B7C(c, m);
            // Signed compare: the loop stops once i >= count, so a count of 0 or a negative count
            // gives no passes.
            lhs = c.S3; rhs = c.V0; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 19, 2, c.V0, lhs, rhs); }
            if (c.V0 == 0) {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                break;
            }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            // For record base R, the arguments are index i, R+160, R+240 (A2) and R+172 (A3).
            src = c.S6; c.A2 = c.S6 + 80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 22, 80, c.A2, src); }
            src = c.S6; c.A3 = c.S6 + 12; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 22, 12, c.A3, src); }
            lhs = c.S1; rhs = c.A2; c.A2 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 17, 6, c.A2, lhs, rhs); }
            lhs = c.S1; rhs = c.A3; c.A3 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 17, 7, c.A3, lhs, rhs); }
            c.RA = 2148081720;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Object_GetIMassObjectMotion__FiP8coorddefP10matrixtdefT1(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 18, c.A0); }
            src = c.S6; c.V0 = c.S6 - 160; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 22, unchecked((short)0xff60), c.V0, src); }
            c.V1 = (b.ReadU32(c.GP + 748));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 748, c.V1); }
            // S0 = S6-160+S1 is this object's record base R.
            lhs = c.S1; rhs = c.V0; c.S0 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 17, 2, c.S0, lhs, rhs); }
            // Clears the three words at R+276, R+280 and R+284 before the record is listed.
            b.WriteU32(c.S0 + 276, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 276, 0); }
            b.WriteU32(c.S0 + 280, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 280, 0); }
            b.WriteU32(c.S0 + 284, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 284, 0); }
            // Appends R at the cursor and stores the counter value read above plus one.
            b.WriteU32(c.S4, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S4, c.S0); }
            src = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, src); }
            b.WriteU32(c.GP + 748, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.GP + 748, c.V1); }
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
            c.RA = 2148081768;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0 still holds R+160 from before, and A1 = S5 = R+8, the area this call fills.
            BWorldSm_FindClosestSlice__FP8coorddefP12BWorldSm_Pos(c, m);
            // The signed halfword at R+8, shifted left by 5, selects a 32-byte entry. The table's
            // base pointer is read from 0x80140000-9548.
            c.V1 = (uint)(short)(b.ReadU16(c.S0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 8, c.V1); }
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (b.ReadU32(c.V0 - 9548));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 9548, c.V0); }
            c.A1 = (b.ReadU32(c.S0 + 160));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 160, c.A1); }
            src = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 5, c.V1, src); }
            lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs); }
            c.V0 = (b.ReadU32(c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
            // Each coordinate difference R+160/164/168 minus entry+0/4/8 is kept in A1, T0 and T2
            // and also stored at SP+16/20/24.
            lhs = c.A1; rhs = c.V0; c.A1 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs); }
            b.WriteU32(c.SP + 16, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 16, c.A1); }
            c.A0 = (b.ReadU32(c.S0 + 164));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 164, c.A0); }
            c.V0 = (b.ReadU32(c.V1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
            lhs = c.A0; rhs = c.V0; c.T0 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 4, 2, c.T0, lhs, rhs); }
            b.WriteU32(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20, c.T0); }
            c.A0 = (b.ReadU32(c.S0 + 168));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 168, c.A0); }
            c.V0 = (b.ReadU32(c.V1 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 8, c.V0); }
            lhs = c.A0; rhs = c.V0; c.T2 = lhs - rhs; if (Pgxp.CpuTracking) { PgxpCpu.Sub(10, 4, 2, c.T2, lhs, rhs); }
            b.WriteU32(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.SP + 24, c.T2); }
            // The entry bytes at +18, +19 and +20 are sign-extended and multiplied by 512. This
            // gives a range of -65536 to 65024, stored at SP+32/36/40.
            c.V0 = (uint)(sbyte)(b.ReadU8(c.V1 + 18));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            src = c.V0; c.A2 = c.V0 << 9; if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 2, 9, c.A2, src); }
            b.WriteU32(c.SP + 32, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 32, c.A2); }
            c.V0 = (uint)(sbyte)(b.ReadU8(c.V1 + 19));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            src = c.V0; c.A3 = c.V0 << 9; if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 2, 9, c.A3, src); }
            b.WriteU32(c.SP + 36, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 36, c.A3); }
            c.V0 = (uint)(sbyte)(b.ReadU8(c.V1 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            src = c.V0; c.T1 = c.V0 << 9; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 2, 9, c.T1, src); }
            // Adding 255 to a negative value before the arithmetic shift by 8 divides by 256
            // rounding toward zero. For example, -300 becomes -45, and -45>>8 is -1, while a plain
            // shift of -300 would give -2.
            if ((int)(c.A1) >= 0) {
                b.WriteU32(c.SP + 40, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 40, c.T1); }
            }
            else {
                b.WriteU32(c.SP + 40, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 40, c.T1); }
                src = c.A1; c.A1 = c.A1 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 255, c.A1, src); }
            }
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
            // The same truncating division is applied to the scaled byte. For example, 64 becomes
            // 32768, then 128.
            if ((int)(c.V0) >= 0) {
                src = c.A1; c.A1 = (uint)((int)(c.A1) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, src); }
            }
            else {
                src = c.A1; c.A1 = (uint)((int)(c.A1) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, src); }
                src = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, src); }
            }
            src = c.V0; c.V0 = (uint)((int)(c.V0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, src); }
            // Only LO is kept, so each product, and their sum, wraps modulo 2^32. Example: -1*128
            // gives -128.
            lhs = c.A1; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, lhs, rhs, true); }
            c.A0 = c.T0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 8, c.A0); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // Same truncate-then-multiply step for the second component, using T0 and A3.
            if ((int)(c.A0) >= 0) {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
            }
            else {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 7, c.V0); }
                src = c.A0; c.A0 = c.A0 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 255, c.A0, src); }
            }
            if ((int)(c.V0) >= 0) {
                src = c.A0; c.A0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, src); }
            }
            else {
                src = c.A0; c.A0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, src); }
                src = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, src); }
            }
            src = c.V0; c.V0 = (uint)((int)(c.V0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, src); }
            lhs = c.A0; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true); }
            c.A0 = c.T2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 10, c.A0); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
            // The first two products are summed into A1 while the third component, T2 against T1,
            // is being scaled.
            if ((int)(c.A0) >= 0) {
                lhs = c.V1; rhs = c.T3; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 11, c.A1, lhs, rhs); }
            }
            else {
                lhs = c.V1; rhs = c.T3; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 3, 11, c.A1, lhs, rhs); }
                src = c.A0; c.A0 = c.A0 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 255, c.A0, src); }
            }
            c.V0 = c.T1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 9, c.V0); }
            if ((int)(c.V0) >= 0) {
                src = c.A0; c.A0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, src); }
            }
            else {
                src = c.A0; c.A0 = (uint)((int)(c.A0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, src); }
                src = c.V0; c.V0 = c.V0 + 255; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, src); }
            }
            src = c.V0; c.V0 = (uint)((int)(c.V0) >> 8); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, src); }
            lhs = c.A0; rhs = c.V0; product = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)product; c.HI = (uint)(product >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lhs, rhs, true); }
            // Advances the record pointers and the offset by the 576-byte stride, the list cursor
            // by 4 and the index by 1, ready for the next pass.
            src = c.S5; c.S5 = c.S5 + 576; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 576, c.S5, src); }
            src = c.S4; c.S4 = c.S4 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 4, c.S4, src); }
            src = c.S2; c.S2 = c.S2 + 576; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 576, c.S2, src); }
            src = c.S1; c.S1 = c.S1 + 576; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 576, c.S1, src); }
            src = c.S3; c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, src); }
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
            // The sum of the three truncated products is stored as a signed word at R+196.
            lhs = c.A1; rhs = c.T3; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 11, c.V0, lhs, rhs); }
            b.WriteU32(c.S0 + 196, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 196, c.V0); }
        }

        // Counts V1 up from 0 to the signed word at 0x80140000-9496. V1 ends at that value, or at
        // 0 when it is not positive. Nothing is written to memory.
        c.V1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = (b.ReadU32(c.A0 - 9496));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 - 9496, c.A0); }
        while (true) {
            Interrupts.Poll(c, m);
            lhs = c.V1; rhs = c.A0; c.V0 = (uint)((int)(lhs) < (int)(rhs) ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, lhs, rhs); }
            if (c.V0 == 0) {
                break;
            }
            src = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, src); }
        }
        // V1 leaves the method one higher than the loop's end value.
        src = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, src); }
        // Reloads RA and S0 to S6 from the frame slots the prologue filled.
        c.RA = (b.ReadU32(c.SP + 76));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76, c.RA); }
        c.S6 = (b.ReadU32(c.SP + 72));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 72, c.S6); }
        c.S5 = (b.ReadU32(c.SP + 68));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 68, c.S5); }
        c.S4 = (b.ReadU32(c.SP + 64));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 64, c.S4); }
        c.S3 = (b.ReadU32(c.SP + 60));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 60, c.S3); }
        c.S2 = (b.ReadU32(c.SP + 56));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 56, c.S2); }
        c.S1 = (b.ReadU32(c.SP + 52));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 52, c.S1); }
        c.S0 = (b.ReadU32(c.SP + 48));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 48, c.S0); }
        // Releases the 80-byte frame, so SP matches its value on entry.
        src = c.SP; c.SP = c.SP + 80; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 80, c.SP, src); }
    }
}
