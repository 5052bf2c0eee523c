/*
 * Fills HUD primitive records in emulated memory from a shape record and a screen position. When
 * Pgxp.CpuTracking is set, every emulated instruction is also reported to the PGXP tracker.
 * Arguments arrive in A0–A3 as record pointer, shape pointer, then x and y, plus a fifth word on
 * the caller's stack. x goes into the low 16 bits and y into the high 16 bits of each vertex word.
 * The F3 builder keeps its own frame, calls SetPolyF3, then writes a three-vertex wedge; the GT4
 * builder is a frameless leaf that writes a four-vertex rectangle. Public entry points try a
 * numbered hook slot before running the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Stores the fifth argument at record+4, runs SetPolyF3 on the record, then writes vertex
        /// 0 at (x, y) and two vertices at x+w, y∓h/2. Here w and h are the signed halfwords at
        /// shape+16 and shape+18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildF3__FP7POLY_F3P13HudPmx_tShapeiiUl_Orig(CpuContext c, IMemory m) {
            PSMemory mm = (PSMemory)m;
            uint prev;
            // Opens a 40-byte frame; S0–S3 and RA are saved at offsets 16–32 and restored in
            // reverse before the frame is popped.
            c.SP = c.SP - 40;
            // The numeric arguments to PgxpCpu name emulated registers by index, such as 29 for
            // SP, 31 for RA and 16–19 for S0–S3.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40);
            
            mm.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2);
            // The arguments are moved into callee-saved S registers because the A registers are
            // not kept across the SetPolyF3 call, while the S registers are.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            
            mm.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            
            mm.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            
            mm.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            // SP+56 is the caller's SP+16 once the 40-byte frame is subtracted, which is where the
            // fifth argument sits.
            c.V0 = mm.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.SP + 56), c.V0);
            
            mm.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
            
            mm.WriteU32(c.S2 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 4), c.V0);
            // RA is given the emulated return address so the callee sees the same link value as on
            // the original CPU; the call itself is a direct C# call.
            c.RA = 0x800d2dcc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)(c.RA));
            SetPolyF3(c, m);

            c.V0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, (uint)(c.V0), c.S0);
            prev = c.V0;
            c.V0 = (uint)(c.V0) | (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, (uint)(c.V0), prev, c.S1);
            mm.WriteU32(c.S2 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 8), c.V0);

            // The halfword is read unsigned here; the shift left and arithmetic shift right by 16
            // that follow sign-extend it.
            c.V1 = mm.ReadU16(c.S3 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S3 + 18), c.V1);

            prev = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, (uint)(c.V1), prev);
            c.V0 = (uint)((int)(c.V1) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, (uint)(c.V0), c.V1);

            // Adding the sign bit before the arithmetic shift makes the halving round toward zero:
            // h = -5 becomes -4 then -2, and h = 7 becomes 3.
            prev = c.V1;
            c.V1 = c.V1 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, (uint)(c.V1), prev);
            prev = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, (uint)(c.V0), prev, c.V1);

            prev = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, (uint)(c.V0), prev);
            prev = c.V0;
            // y - h/2 becomes the high half of vertex 1.
            c.V0 = c.S0 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, (uint)(c.V0), c.S0, prev);

            c.V1 = (uint)(short)mm.ReadU16(c.S3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S3 + 16), c.V1);

            prev = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, (uint)(c.V0), prev);
            prev = c.V1;
            c.V1 = c.S1 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, (uint)(c.V1), c.S1, prev);
            prev = c.V0;
            c.V0 = (uint)(c.V0) | (uint)(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, (uint)(c.V0), prev, c.V1);
            // Vertex 1 is ((y - h/2) << 16) | (x + w).
            mm.WriteU32(c.S2 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S2 + 12), c.V0);

            // Height is reread and halved the same way for the opposite vertex, since V0 and V1
            // were reused.
            c.V0 = mm.ReadU16(c.S3 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S3 + 18), c.V0);

            prev = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, (uint)(c.V0), prev);
            c.V1 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, (uint)(c.V1), c.V0);

            prev = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, (uint)(c.V0), prev);
            prev = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, (uint)(c.V1), prev, c.V0);

            prev = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, (uint)(c.V1), prev);
            prev = c.S0;
            c.S0 = c.S0 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 3, (uint)(c.S0), prev, c.V1);

            c.V0 = (uint)(short)mm.ReadU16(c.S3 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S3 + 16), c.V0);

            prev = c.S0;
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, (uint)(c.S0), prev);
            prev = c.S1;
            c.S1 = c.S1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, (uint)(c.S1), prev, c.V0);
            prev = c.S0;
            c.S0 = (uint)(c.S0) | (uint)(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 17, (uint)(c.S0), prev, c.S1);
            // Vertex 2 is ((y + h/2) << 16) | (x + w); with x=10, y=20, w=30, h=8 the three
            // vertices are (10,20), (40,16), (40,24).
            mm.WriteU32(c.S2 + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.S2 + 16), c.S0);

            // Restores the caller's S registers and RA from the frame so the registers match what
            // the caller had before the call.
            c.RA = mm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
            
            c.S3 = mm.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3);

            c.S2 = mm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2);
            c.S1 = mm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);

            c.S0 = mm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);

            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, (uint)(c.SP), c.SP - 40);

            return;
        }
        /// <summary>
        /// Runs the delegate in hook slot 1494 if one is installed, otherwise the GT4 body; an
        /// installed hook replaces the body rather than wrapping it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1494)]
        public static void Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl(CpuContext c, IMemory m) {
            var hookRef = __HookSlots[1494];
            if (hookRef != null) {
                hookRef(c, m);
            } else {
                Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl_Orig(c, m);
            }
        }
        /// <summary>
        /// Builds a four-vertex rectangle with corners at x or x+w and y or y+h, using the full
        /// height unhalved. Every vertex is laid out on a 12-byte stride: colour word at
        /// +4/+16/+28/+40, packed position at +8/+20/+32/+44, and a word copied from the shape at
        /// +12/+24/+36/+48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildGT4__FP8POLY_GT4P13HudPmx_tShapeiiUl_Orig(CpuContext c, IMemory m) {
            PSMemory mm = (PSMemory)m;
            uint prev;
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, (uint)(c.V0));
            // This body opens no frame, so the fifth argument is read at SP+16 directly.
            c.V1 = mm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 16), c.V1);

            c.T0 = c.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 7, 16, (uint)(c.T0), c.A3);

            // Writes 12 into the byte at record+3; byte stores are reported to PGXP as memory
            // invalidation rather than a tracked word store.
            mm.WriteU8(c.A0 + 3, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
            c.V0 = (uint)(c.T0) | (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 8, 6, (uint)(c.V0), (uint)(c.T0), c.A2);
            mm.WriteU32(c.A0 + 8, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 8), c.V0);

            // The constant is ORed into the colour word only at record+4; the copies at +16, +28
            // and +40 hold the plain fifth argument.
            c.V0 = 0x3e000000; // 1040187392
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, (uint)(c.V0));
            prev = c.V0;
            c.V0 = (uint)(c.V1) | (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, (uint)(c.V0), (uint)(c.V1), prev);
            mm.WriteU32(c.A0 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4), c.V0);

            mm.WriteU32(c.A0 + 16, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 16), c.V1);
            mm.WriteU32(c.A0 + 28, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 28), c.V1);

            mm.WriteU32(c.A0 + 40, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A0 + 40), c.V1);

            // Shape words 0, 4, 8 and 12 are copied in order to the third word of vertices 0
            // through 3.
            c.V0 = mm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1), c.V0);

            mm.WriteU32(c.A0 + 12, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 12), c.V0);

            // Vertex 1 keeps y, already shifted into T0, and takes x plus the signed width from
            // shape+16.
            c.V0 = (uint)(short)mm.ReadU16(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 16), c.V0);

            prev = c.V0;
            c.V0 = c.A2 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, (uint)(c.V0), c.A2, prev);
            prev = c.T0;
            c.T0 = (uint)(c.T0) | (uint)(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 8, 2, (uint)(c.T0), prev, c.V0);
            mm.WriteU32(c.A0 + 20, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.A0 + 20), c.T0);

            c.V0 = mm.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 4), c.V0);

            mm.WriteU32(c.A0 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 24), c.V0);

            // Vertex 2 keeps x and takes y plus the signed height from shape+18, sign-extended
            // here by the cast.
            c.V0 = (uint)(short)mm.ReadU16(c.A1 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 18), c.V0);

            prev = c.V0;
            c.V0 = c.A3 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, (uint)(c.V0), c.A3, prev);

            prev = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, (uint)(c.V0), prev);
            prev = c.V0;
            c.V0 = (uint)(c.V0) | (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, (uint)(c.V0), prev, c.A2);
            mm.WriteU32(c.A0 + 32, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 32), c.V0);

            c.V0 = mm.ReadU32(c.A1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 8), c.V0);

            mm.WriteU32(c.A0 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 36), c.V0);

            c.V0 = (uint)(short)mm.ReadU16(c.A1 + 18);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 18), c.V0);

            // A2 and A3 are overwritten in place for the last vertex, so callers cannot rely on
            // them after this returns.
            prev = c.A3;
            c.A3 = c.A3 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, (uint)(c.A3), prev, c.V0);

            c.V0 = (uint)(short)mm.ReadU16(c.A1 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1 + 16), c.V0);

            prev = c.A3;
            c.A3 = c.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, (uint)(c.A3), prev);

            prev = c.A2;
            c.A2 = c.A2 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, (uint)(c.A2), prev, c.V0);

            prev = c.A3;
            c.A3 = (uint)(c.A3) | (uint)(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(7, 7, 6, (uint)(c.A3), prev, c.A2);

            // Vertex 3 is ((y + h) << 16) | (x + w); with x=10, y=20, w=30, h=8 the corners are
            // (10,20), (40,20), (10,28), (40,28).
            mm.WriteU32(c.A0 + 44, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.A0 + 44), c.A3);

            c.V0 = mm.ReadU32(c.A1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A1 + 12), c.V0);
            mm.WriteU32(c.A0 + 48, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 48), c.V0);

            return;
        }
        /// <summary>
        /// Same dispatch as the GT4 entry, using hook slot 1495 and falling back to the FT4 _Orig
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1495)]
        public static void Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli(CpuContext c, IMemory m) {
            var hookRef = __HookSlots[1495];
            if (hookRef != null) {
                hookRef(c, m);
            } else {
                Hud_BuildFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(c, m);
            }
        }
    }
}
