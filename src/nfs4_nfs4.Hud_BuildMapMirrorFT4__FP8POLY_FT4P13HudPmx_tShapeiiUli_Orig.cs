/*
 * Builds screen-space quads in emulated PlayStation memory. Each builder takes a primitive pointer
 * in A0, more arguments in A1–A3, and the rest on the guest stack from the caller's SP+16 up. It
 * writes one stack word at offset 4, then calls SetPolyFT4 or SetPolyF4 followed by SetSemiTrans
 * on the primitive. It then packs the corners as (y << 16) | x words. Guest registers live in the
 * shared CpuContext, and callee-saved S registers and RA are kept in stack slots and restored
 * before SP is released. When Pgxp.CpuTracking is on, each register and memory operation is
 * reported to PgxpCpu using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Fills a textured quad from a shape record, mirrored left to right. A0 is the primitive,
        /// A1 the shape, A2 x and A3 y; the two stack arguments are a word for offset 4 and the
        /// value handed to SetSemiTrans. Width and height are the signed halfwords at shape offsets
        /// 16 and 18. The shape words at 0, 4, 8 and 12 are copied unchanged to primitive offsets
        /// 12, 20, 28 and 36, between the vertex words.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Hud_BuildMapMirrorFT4__FP8POLY_FT4P13HudPmx_tShapeiiUli_Orig(CpuContext c, IMemory m) { var p = (PSMemory)m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            uint t4;
            uint t5;
            t5 = c.SP;
            // The frame is 40 bytes, so the fifth and sixth arguments, at caller SP+16 and +20,
            // are read here at SP+56 and SP+60.
            c.SP = c.SP -  40;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, t5);
            t0 = c.SP +  56;
            c.V0 = p.ReadU32(t0);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, t0, c.V0);
            t1 = c.SP +  16;
            p.WriteU32(t1, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, t1, c.S0);
            c.S0 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            t2 = c.SP +  24;
            p.WriteU32(t2, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, t2, c.S2);
            c.S2 = c.A1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            t3 = c.SP +  32;
            p.WriteU32(t3, c.S4);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(20, t3, c.S4);
            c.S4 = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            t4 = c.SP +  20;
            p.WriteU32(t4, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, t4, c.S1);
            c.S1 = c.A3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
            t4 = c.SP +  28;
            p.WriteU32(t4, c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(19, t4, c.S3);
            t4 = c.SP +  60;
            c.S3 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, t4, c.S3);
            t4 = c.SP +  36;
            p.WriteU32(t4, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, t4, c.RA);
            // The stack word is stored at offset 4 before SetPolyFT4 runs on the same pointer,
            // which A0 still holds, so anything that call writes there lands on top of this word.
            t4 = c.S0 +  4;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            // RA is loaded with a constant before each call; the caller's own RA was already saved
            // at SP+36 and is reloaded on exit.
            c.RA = 2148348216;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyFT4(c, m);
            // SetSemiTrans gets the primitive and the sixth stack argument. The code relies on
            // S0–S4 surviving both calls, as the MIPS calling convention requires.
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.RA = 2148348228;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSemiTrans(c, m);
            // The first vertex word, at offset 8, is the right edge: (y << 16) | (x + width). The
            // width is sign-extended before the add.
            t4 = c.S2 +  16;
            c.V0 = (uint)(short)p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, t4, c.V0);
            t5 = c.S1;
            c.V1 = c.S1 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, t5);
            t5 = c.S4;
            t4 = c.V0;
            c.V0 = t5 + t4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, t5, t4);
            t4 = c.V1;
            t5 = c.V0;
            c.V0 = t4 | t5;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, t4, t5);
            t4 = c.S0 +  8;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            t4 = c.S2;
            c.V0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, t4, c.V0);
            // Offset 16 gets the left edge (y << 16) | x. With the right edge placed first, the
            // quad is mirrored compared with Hud_BuildF4 below, which stores x before x + width.
            t4 = c.V1;
            t5 = c.S4;
            c.V1 = t4 | t5;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 20, c.V1, t4, t5);
            t4 = c.S0 +  16;
            p.WriteU32(t4, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, t4, c.V1);
            // Both top-row x values are moved left by 3. Each halfword is read, decremented and
            // written back as 16 bits, so a small x wraps within its half and never borrows from
            // y. Example: x=100, width=20 gives 117 at offset 8 and 97 at offset 16.
            t4 = c.S0 +  16;
            c.V1 = p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, t4, c.V1);
            t4 = c.S0 +  12;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            t4 = c.S2 +  4;
            c.A0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, t4, c.A0);
            t4 = c.S0 +  8;
            c.V0 = p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, t4, c.V0);
            t4 = c.V1;
            c.V1 = c.V1 - 3;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3, c.V1, t4);
            t4 = c.S0 +  16;
            p.WriteU16(t4, (ushort)(c.V1));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(3, t4, c.V1);
            t5 = c.V0;
            c.V0 = c.V0 - 3;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-3, c.V0, t5);
            t4 = c.S0 +  8;
            p.WriteU16(t4, (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, t4, c.V0);
            t4 = c.S0 +  20;
            p.WriteU32(t4, c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(4, t4, c.A0);
            // Bottom row: offset 24 gets ((y + height) << 16) | (x + width) and offset 32 gets ((y
            // + height) << 16) | x. S1 is overwritten with the latter because y is not needed
            // again.
            t4 = c.S2 +  18;
            c.V0 = (uint)(short)p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, t4, c.V0);
            t4 = c.S2 +  16;
            c.V1 = (uint)(short)p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, t4, c.V1);
            t5 = c.S1;
            t4 = c.V0;
            c.V0 = t5 + t4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t5, t4);
            t1 = c.V0;
            c.V0 = c.V0 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, t1);
            t1 = c.S4;
            t0 = c.V1;
            c.V1 = t1 + t0;
            if(Pgxp.CpuTracking) PgxpCpu.Add(3, 20, 3, c.V1, t1, t0);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 | t1;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
            t4 = c.S0 +  24;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            t4 = c.S2 +  8;
            c.V0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, t4, c.V0);
            t4 = c.S0 +  28;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            t4 = c.S2 +  18;
            c.V0 = (uint)(short)p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, t4, c.V0);
            t4 = c.S1;
            t5 = c.V0;
            c.S1 = t4 + t5;
            if(Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, t4, t5);
            t5 = c.S1;
            c.S1 = c.S1 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 16, c.S1, t5);
            t5 = c.S1;
            t4 = c.S4;
            c.S1 = t5 | t4;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 20, c.S1, t5, t4);
            t4 = c.S0 +  32;
            p.WriteU32(t4, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, t4, c.S1);
            t4 = c.S2 +  12;
            c.A0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(4, t4, c.A0);
            // The bottom-row x values get the same minus-3 adjustment. With y=50 and height=10
            // from the earlier example, the points are (117, 60) and (97, 60).
            t4 = c.S0 +  24;
            c.V0 = p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, t4, c.V0);
            t4 = c.S0 +  32;
            c.V1 = p.ReadU16(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, t4, c.V1);
            t5 = c.V0;
            c.V0 = c.V0 - 3;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-3, c.V0, t5);
            t4 = c.V1;
            c.V1 = c.V1 - 3;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3, c.V1, t4);
            t4 = c.S0 +  24;
            p.WriteU16(t4, (ushort)(c.V0));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, t4, c.V0);
            t4 = c.S0 +  36;
            p.WriteU32(t4, c.A0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(4, t4, c.A0);
            t4 = c.S0 +  32;
            p.WriteU16(t4, (ushort)(c.V1));
            if(Pgxp.CpuTracking) PgxpCpu.Sh(3, t4, c.V1);
            // RA and S0–S4 are restored from the slots written at entry, then the frame is
            // released. Each register has its own slot, so the reload order is free.
            t4 = c.SP +  36;
            c.RA = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, t4, c.RA);
            t4 = c.SP +  32;
            c.S4 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(20, t4, c.S4);
            t4 = c.SP +  28;
            c.S3 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, t4, c.S3);
            t4 = c.SP +  24;
            c.S2 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(18, t4, c.S2);
            t4 = c.SP +  20;
            c.S1 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, t4, c.S1);
            t4 = c.SP +  16;
            c.S0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, t4, c.S0);
            t5 = c.SP;
            c.SP = c.SP +  40;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, t5);
        }
        /// <summary>
        /// Hook entry: when slot 1498 of __HookSlots holds a delegate, that delegate runs and the
        /// built-in body is skipped. Otherwise the call goes to Hud_BuildF4__FP7POLY_F4iiiiiUl_Orig
        /// with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1498)] public static void Hud_BuildF4__FP7POLY_F4iiiiiUl(CpuContext c, IMemory m) { var s = __HookSlots[1498]; if (s != null) { s(c, m); return; }
            Hud_BuildF4__FP7POLY_F4iiiiiUl_Orig(c, m);
        }
        /// <summary>
        /// Fills a flat quad as an axis-aligned rectangle. A0 is the primitive, A1 the value for
        /// SetSemiTrans, A2 x and A3 y; width, height and a word for offset 4 come from caller
        /// SP+16, +20 and +24. Unlike the mirrored builder, there is no minus-3 shift, and each row
        /// runs from x to x + width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Hud_BuildF4__FP7POLY_F4iiiiiUl_Orig(CpuContext c, IMemory m) { var p = (PSMemory)m;
            uint t0;
            uint t1;
            uint t4;
            uint t5;
            t5 = c.SP;
            // The frame is 48 bytes, so the three stack arguments sit at SP+64, +68 and +72. S5 is
            // used here as well, so it gets its own slot at SP+36.
            c.SP = c.SP -  48;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, t5);
            t4 = c.SP +  28;
            p.WriteU32(t4, c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(19, t4, c.S3);
            t4 = c.SP +  64;
            c.S3 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, t4, c.S3);
            t4 = c.SP +  20;
            p.WriteU32(t4, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, t4, c.S1);
            c.S1 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            t4 = c.SP +  32;
            p.WriteU32(t4, c.S4);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(20, t4, c.S4);
            c.S4 = c.A1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            t4 = c.SP +  24;
            p.WriteU32(t4, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, t4, c.S2);
            c.S2 = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            t4 = c.SP +  16;
            p.WriteU32(t4, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, t4, c.S0);
            c.S0 = c.A3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            t4 = c.SP +  36;
            p.WriteU32(t4, c.S5);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(21, t4, c.S5);
            t4 = c.SP +  68;
            c.S5 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(21, t4, c.S5);
            t4 = c.SP +  72;
            c.V0 = p.ReadU32(t4);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, t4, c.V0);
            t4 = c.SP +  40;
            p.WriteU32(t4, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, t4, c.RA);
            // The seventh argument goes to offset 4 before SetPolyF4, which receives the same
            // primitive in A0.
            t4 = c.S1 +  4;
            p.WriteU32(t4, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t4, c.V0);
            c.RA = 2148348492;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyF4(c, m);
            c.A0 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S4;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.RA = 2148348504;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSemiTrans(c, m);
            // Corner words: V1 = (y << 16) | x, V0 = (y << 16) | (x + width), S2 = ((y + height)
            // << 16) | x, S0 = ((y + height) << 16) | (x + width). Example: x=10, y=20, width=30,
            // height=40 packs the x,y pairs (10,20), (40,20), (10,60) and (40,60).
            t5 = c.S0;
            c.V0 = c.S0 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, t5);
            t5 = c.V0;
            t4 = c.S2;
            c.V1 = t5 | t4;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 18, c.V1, t5, t4);
            t5 = c.S2;
            t4 = c.S3;
            c.S3 = t5 + t4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(19, 18, 19, c.S3, t5, t4);
            t4 = c.V0;
            t5 = c.S3;
            c.V0 = t4 | t5;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, t4, t5);
            t5 = c.S0;
            t4 = c.S5;
            c.S0 = t5 + t4;
            if(Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 21, c.S0, t5, t4);
            t1 = c.S0;
            c.S0 = c.S0 << 16;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, t1);
            t1 = c.S0;
            t0 = c.S2;
            c.S2 = t1 | t0;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 16, 18, c.S2, t1, t0);
            t0 = c.S0;
            t1 = c.S3;
            c.S0 = t0 | t1;
            if(Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 19, c.S0, t0, t1);
            // The corners are stored at offsets 8, 12, 16 and 20 in the order top-left, top-right,
            // bottom-left, bottom-right.
            t1 = c.S1 +  8;
            p.WriteU32(t1, c.V1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(3, t1, c.V1);
            t1 = c.S1 +  12;
            p.WriteU32(t1, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, t1, c.V0);
            t1 = c.S1 +  16;
            p.WriteU32(t1, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, t1, c.S2);
            t1 = c.S1 +  20;
            p.WriteU32(t1, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, t1, c.S0);
            // RA and S0–S5 are reloaded from their entry slots before the 48-byte frame is
            // released, so the caller sees them unchanged.
            t1 = c.SP +  40;
            c.RA = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, t1, c.RA);
            t1 = c.SP +  36;
            c.S5 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(21, t1, c.S5);
            t1 = c.SP +  32;
            c.S4 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(20, t1, c.S4);
            t1 = c.SP +  28;
            c.S3 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, t1, c.S3);
            t1 = c.SP +  24;
            c.S2 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(18, t1, c.S2);
            t1 = c.SP +  20;
            c.S1 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, t1, c.S1);
            t1 = c.SP +  16;
            c.S0 = p.ReadU32(t1);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, t1, c.S0);
            t5 = c.SP;
            c.SP = c.SP +  48;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, t5);
        }
        /// <summary>
        /// Hook entry for slot 1499, following the same pattern as Hud_BuildF4: an installed
        /// delegate replaces the body; otherwise the _Orig method is called directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1499)] public static void Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl(CpuContext c, IMemory m) { var s = __HookSlots[1499]; if (s != null) { s(c, m); return; }
            Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl_Orig(c, m);
        }
    }
}
