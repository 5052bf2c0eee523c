/*
 * Draws a translucent rectangle in five pieces from a RECT of four signed 16-bit fields read at
 * offsets 0, 2, 4 and 6, used here as left, top, width and height. The pieces are a 4-pixel strip
 * on the left edge and one on the right edge, a 2-pixel strip along the top and one along the
 * bottom, and a fill for the interior. Each piece goes through PSXDrawTransSquare__Fiiiiis with 0
 * as its first argument. The four edge strips get the second argument doubled, and the interior
 * gets it as a plain 16-bit value. Afterwards FeDraw_SetABRMode__Fi is called with 0. The public
 * entry first checks hook slot 846, so a registered replacement runs instead of the body.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// If a delegate is registered in slot 846 it runs in place of the body and the body is
        /// skipped entirely, so a hook must do the whole drawing itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(846)]
        public static void DrawShape_NFS4TransRectangle__FR4RECTs(CpuContext c, IMemory m)
        {
            // The slot is read into a local once, so a hook cleared between the check and the call
            // cannot cause a null call.
            var localDrawShape_NFS4TransRectangle__FR4RECTs = __HookSlots[846];
            if (localDrawShape_NFS4TransRectangle__FR4RECTs != null) { localDrawShape_NFS4TransRectangle__FR4RECTs(c, m); return; }
            DrawShape_NFS4TransRectangle__FR4RECTs_Orig(c, m);
        }
        /// <summary>
        /// Mirrors the original MIPS routine step by step on CpuContext registers and emulated
        /// memory, and calls Pgxp after each step whenever CPU tracking is on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawShape_NFS4TransRectangle__FR4RECTs_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory throws here.
            PSMemory mp = (PSMemory)m;
            // DrawShape_NFS4TransRectangle__FR4RECTs
            {
                // Opens a 48-byte frame. Offsets 16 and 20 hold the fifth and sixth arguments for
                // each draw call, 24 to 36 hold the saved S0 to S3, and 40 holds RA.
                uint temp_sp = c.SP;
                c.SP = c.SP - 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, temp_sp); }
                // S0 to S3 are used because their values must survive the calls below, so the
                // caller's values are saved first and restored at the end.
                mp.WriteU32(c.SP + (uint)24, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (uint)24, c.S0); }
                // S0 keeps the RECT pointer and S2 keeps the second argument, because A0 and A1
                // are reused as call arguments.
                c.S0 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
                mp.WriteU32(c.SP + (uint)32, c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + (uint)32, c.S2); }
                c.S2 = c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
                // The first call draws the left strip with arguments (0, x, y, 4, h, doubled
                // value).
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A3 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                mp.WriteU32(c.SP + (uint)28, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)28, c.S1); }
                // Shifting left 17 and then arithmetically right 16 keeps the low 15 bits, doubles
                // them and sign-extends the result. For example 3 becomes 6, and 0x4000 becomes
                // -32768.
                uint temp_s2 = c.S2;
                c.S1 = c.S2 << 17;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 18, 17, c.S1, temp_s2); }
                mp.WriteU32(c.SP + (uint)40, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (uint)40, c.RA); }
                mp.WriteU32(c.SP + (uint)36, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + (uint)36, c.S3); }
                // The halfword loads are sign-extended, so negative coordinates stay negative as
                // 32-bit values.
                c.A1 = (uint)(short)mp.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.A2 = (uint)(short)mp.ReadU16(c.S0 + (uint)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + (uint)2, c.A2); }
                c.V0 = (uint)(short)mp.ReadU16(c.S0 + (uint)6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + (uint)6, c.V0); }
                uint temp_s1 = c.S1;
                // S1 keeps the doubled value for all four edge strips, since S1 survives the
                // calls.
                c.S1 = (uint)((int)c.S1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 16, c.S1, temp_s1); }
                // The value at SP+20 becomes the sixth argument and the one at SP+16 the fifth,
                // here the height.
                mp.WriteU32(c.SP + (uint)20, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)20, c.S1); }
                mp.WriteU32(c.SP + (uint)16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + (uint)16, c.V0); }
                // RA is set to the return address the original call would have used, before the
                // direct C# call.
                c.RA = 0x8004CA04;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                // The second call draws the right strip. Its left is x+w-4, so for x=10 and w=100
                // it covers columns 106 to 109.
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A1 = (uint)(short)mp.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.V0 = (uint)(short)mp.ReadU16(c.S0 + (uint)4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + (uint)4, c.V0); }
                c.A2 = (uint)(short)mp.ReadU16(c.S0 + (uint)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + (uint)2, c.A2); }
                c.V1 = (uint)(short)mp.ReadU16(c.S0 + (uint)6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + (uint)6, c.V1); }
                c.A3 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                mp.WriteU32(c.SP + (uint)20, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)20, c.S1); }
                // The fields are read again after each call because the callee may change A and V
                // registers.
                uint temp_a1 = c.A1;
                uint temp_v0 = c.V0;
                c.A1 = temp_a1 + temp_v0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, temp_a1, temp_v0); }
                uint temp_a1_2 = c.A1;
                c.A1 = c.A1 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -4, c.A1, temp_a1_2); }
                mp.WriteU32(c.SP + (uint)16, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + (uint)16, c.V1); }
                c.RA = 0x8004CA30;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // The third call draws the top strip as (0, x+4, y, w-8, 2, doubled value), which
                // fits between the side strips. For x=10 and w=100 it starts at 14 with width 92.
                c.A1 = (uint)(short)mp.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.A2 = (uint)(short)mp.ReadU16(c.S0 + (uint)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + (uint)2, c.A2); }
                c.A3 = (uint)(short)mp.ReadU16(c.S0 + (uint)4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + (uint)4, c.A3); }
                // S3 holds the constant 2, used as the strip height here and in the next call and
                // as the top inset of the interior fill, since it survives the calls.
                c.S3 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                mp.WriteU32(c.SP + (uint)16, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + (uint)16, c.S3); }
                mp.WriteU32(c.SP + (uint)20, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)20, c.S1); }
                // A width under 8 makes w-8 negative, and that value is passed on unchanged.
                uint temp_a1_3 = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, temp_a1_3); }
                uint temp_a3 = c.A3;
                c.A3 = c.A3 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -8, c.A3, temp_a3); }
                c.RA = 0x8004CA58;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                // The fourth call draws the bottom strip at y+h-2 with height 2. For y=20 and h=50
                // it covers rows 68 and 69.
                c.A1 = (uint)(short)mp.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.A2 = (uint)(short)mp.ReadU16(c.S0 + (uint)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + (uint)2, c.A2); }
                c.V0 = (uint)(short)mp.ReadU16(c.S0 + (uint)6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + (uint)6, c.V0); }
                c.A3 = (uint)(short)mp.ReadU16(c.S0 + (uint)4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + (uint)4, c.A3); }
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                mp.WriteU32(c.SP + (uint)16, c.S3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + (uint)16, c.S3); }
                mp.WriteU32(c.SP + (uint)20, c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (uint)20, c.S1); }
                // Both the inset and the width follow the top strip, so the bottom strip lines up
                // with it.
                uint temp_a1_4 = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, temp_a1_4); }
                uint temp_a2 = c.A2;
                uint temp_v0_2 = c.V0;
                c.A2 = temp_a2 + temp_v0_2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, temp_a2, temp_v0_2); }
                uint temp_a2_2 = c.A2;
                c.A2 = c.A2 - 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, -2, c.A2, temp_a2_2); }
                uint temp_a3_2 = c.A3;
                c.A3 = c.A3 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -8, c.A3, temp_a3_2); }
                c.RA = 0x8004CA88;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                // Shifting left 16 and arithmetically right 16 turns the second argument into its
                // low 16 bits, sign-extended and not doubled, for the interior call only.
                uint temp_s2_2 = c.S2;
                c.S2 = c.S2 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 18, 16, c.S2, temp_s2_2); }
                c.A1 = (uint)(short)mp.ReadU16(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0, c.A1); }
                c.A2 = (uint)(short)mp.ReadU16(c.S0 + (uint)2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.S0 + (uint)2, c.A2); }
                c.A3 = (uint)(short)mp.ReadU16(c.S0 + (uint)4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S0 + (uint)4, c.A3); }
                c.V0 = (uint)(short)mp.ReadU16(c.S0 + (uint)6);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + (uint)6, c.V0); }
                // The fifth call fills the interior as (0, x+4, y+2, w-8, h-4, value). With x=10,
                // y=20, w=100, h=50 that is 14, 22, 92, 46.
                uint temp_s2_3 = c.S2;
                c.S2 = (uint)((int)c.S2 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(18, 18, 16, c.S2, temp_s2_3); }
                mp.WriteU32(c.SP + (uint)20, c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + (uint)20, c.S2); }
                // S3 still holds 2, so the interior starts just below the top strip.
                uint temp_a1_5 = c.A1;
                c.A1 = c.A1 + 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 4, c.A1, temp_a1_5); }
                uint temp_a2_3 = c.A2;
                uint temp_s3 = c.S3;
                c.A2 = temp_a2_3 + temp_s3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 19, c.A2, temp_a2_3, temp_s3); }
                uint temp_a3_3 = c.A3;
                c.A3 = c.A3 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -8, c.A3, temp_a3_3); }
                uint temp_v0_3 = c.V0;
                // Removing 2 rows at the top and 2 at the bottom makes the height h-4.
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, temp_v0_3); }
                mp.WriteU32(c.SP + (uint)16, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + (uint)16, c.V0); }
                c.RA = 0x8004CAC0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                PSXDrawTransSquare__Fiiiiis(c, m);
                // The last call sets the blend mode to 0 after all five pieces are drawn.
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x8004CAC8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FeDraw_SetABRMode__Fi(c, m);
                // Restores RA and S0 to S3 from the same slots they were saved to, so the caller's
                // registers are unchanged.
                c.RA = mp.ReadU32(c.SP + (uint)40);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (uint)40, c.RA); }
                c.S3 = mp.ReadU32(c.SP + (uint)36);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + (uint)36, c.S3); }
                c.S2 = mp.ReadU32(c.SP + (uint)32);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + (uint)32, c.S2); }
                c.S1 = mp.ReadU32(c.SP + (uint)28);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + (uint)28, c.S1); }
                c.S0 = mp.ReadU32(c.SP + (uint)24);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + (uint)24, c.S0); }
                // Releasing the 48 bytes returns SP to the value it had on entry.
                uint temp_sp_2 = c.SP;
                c.SP = c.SP + 48;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, temp_sp_2); }
            }
        }
        /// <summary>
        /// Movie_Init__Fc dispatches in the same way through hook slot 847 and falls back to its
        /// _Orig body when that slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(847)]
        public static void Movie_Init__Fc(CpuContext c, IMemory m)
        {
            var localMovie_Init__Fc = __HookSlots[847];
            if (localMovie_Init__Fc != null) { localMovie_Init__Fc(c, m); return; }
            Movie_Init__Fc_Orig(c, m);
        }
    }
}
