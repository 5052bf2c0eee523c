/*
 * Clamps a signed 16-bit length taken from A3 to the range 0 to 64, doubles it, and passes it
 * along with other values to PSXDrawBrightEndLine__Fiiiiiiii. The register values A0 to A3 and
 * four 32-bit stack slots at SP+16 to SP+28 carry that call's inputs. A 40-byte stack frame keeps
 * RA across the call. When Pgxp.CpuTracking is set, every register and memory step is also
 * reported to PgxpCpu. DrawBackground__15tScreenUserName runs the hook in slot 833 if one is
 * installed, and otherwise runs its own _Orig routine.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawHorizontalLine__15tScreenUserNamesss_Orig(CpuContext ctx, IMemory ram)
        {
            var mem = (PSMemory)ram;

            // The frame must be reserved before RA is stored at SP+32 and before the argument
            // slots at SP+16 to SP+28 are filled. It is released only after RA is read back.
            uint prevSp = ctx.SP;
            ctx.SP -= 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, ctx.SP, prevSp);

            uint prevA3 = ctx.A3;
            ctx.V0 = ctx.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, ctx.V0, prevA3);

            // Shifting left and then arithmetically right by 16 sign-extends the low half of A3.
            // For example, 0x0000FFFF becomes -1 in V1.
            uint prevV0 = ctx.V0;
            ctx.V1 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, ctx.V1, prevV0);

            mem.WriteU32(ctx.SP + 32u, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 32u, ctx.RA);

            // V1 > 0 and at least 64 sets A3 to 64, and V1 < 0 sets it to 0. For V1 from 0 to 63,
            // A3 keeps its own value, and only its low 16 bits are read later.
            bool clampToMax = false;
            if ((int)ctx.V1 > 0)
            {
                uint width = ctx.V1;
                ctx.V0 = (int)ctx.V1 < 64 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 64, ctx.V0, width);

                ctx.A0 = 7864320u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);

                clampToMax = ctx.V0 == 0u;
            }

            if (clampToMax)
            {
                ctx.A3 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            }
            else
            {
                ctx.A0 = 7864320u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);

                if ((int)ctx.V1 < 0)
                {
                    ctx.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
                }
            }

            // A0 holds the 0x780000 loaded on either branch, so this OR always gives the same
            // constant first argument.
            uint prevA0 = ctx.A0;
            ctx.A0 |= 23130u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 23130, ctx.A0, prevA0);

            ctx.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            mem.WriteU32(ctx.SP + 16u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 16u, ctx.V0);

            ctx.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            mem.WriteU32(ctx.SP + 20u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 20u, ctx.V0);

            uint shiftSrc = ctx.A3;
            ctx.V0 = ctx.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, ctx.V0, shiftSrc);

            // Shifting right by 15 instead of 16 both sign-extends and doubles the clamped length.
            // For example, A3 = 100 is clamped to 64 and stored as 128, while A3 = 30 is stored as
            // 60.
            uint shifted = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 15);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 15, ctx.V0, shifted);
            mem.WriteU32(ctx.SP + 24u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 24u, ctx.V0);

            ctx.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);

            // A1 and A2 are reduced to their sign-extended low 16 bits, in the same way as A3
            // above.
            uint prevA1 = ctx.A1;
            ctx.A1 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, ctx.A1, prevA1);

            uint prevA2 = ctx.A2;
            ctx.A2 <<= 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, ctx.A2, prevA2);

            uint highA1 = ctx.A1;
            ctx.A1 = (uint)((int)ctx.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, ctx.A1, highA1);

            uint highA2 = ctx.A2;
            ctx.A2 = (uint)((int)ctx.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, ctx.A2, highA2);

            ctx.A3 = 192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);

            mem.WriteU32(ctx.SP + 28u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.SP + 28u, ctx.V0);

            // RA is set to a fixed return address before the call. The caller's RA is kept in the
            // frame slot.
            ctx.RA = 2147792508u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            PSXDrawBrightEndLine__Fiiiiiiii(ctx, ram);

            // Restoring RA from SP+32 depends on the callee leaving SP where it found it.
            ctx.RA = mem.ReadU32(ctx.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 32u, ctx.RA);

            uint frameSp = ctx.SP;
            ctx.SP += 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, ctx.SP, frameSp);
        }

        /// <summary>
        /// Function <c>DrawBackground__15tScreenUserName</c>
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HookSlot(833)]
        public static void DrawBackground__15tScreenUserName(CpuContext ctx, IMemory ram)
        {
            // An installed hook fully replaces the routine, so the _Orig code does not run.
            var h = __HookSlots[833];
            if (h != null) { h(ctx, ram); return; }
            DrawBackground__15tScreenUserName_Orig(ctx, ram);
        }
    }
}
