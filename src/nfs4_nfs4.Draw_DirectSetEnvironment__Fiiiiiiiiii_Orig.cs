/*
 * Builds an environment record in a stack buffer and sends it to the graphics side for drawing,
 * for display, or for both, depending on two flag arguments. The four register arguments stay in
 * S1–S4 for the whole call, so both the drawing setup and the display setup receive the same first
 * four values. Both branches reuse one 152-byte frame and the same buffer at SP+24, and the
 * display setup overwrites that buffer only after the drawing record has been sent. Callee-saved
 * registers are stored on entry and restored on exit, so the caller sees them unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Recompiled;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Draw_DirectSetEnvironment__Fiiiiiiiiii_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The frame is 152 bytes: RA and S0–S5 go at 120..144, the buffer starts at 24, and
        // outgoing stack arguments go at 16. Every callee relies on this layout, and SP must
        // return to its old value by adding 152 back at the end.
        uint _old_sp_136 = c.SP;
        c.SP -= 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, _old_sp_136);
        // With SP lowered by 152, offset 168 is the caller's SP+16, which holds the fifth
        // argument, here used as the drawing flag. Offsets 172 and 176 hold the sixth and seventh
        // arguments, and 180..188 hold the eighth to tenth.
        c.V0 = mem.ReadU32(c.SP + 168U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 168U, c.V0);
        mem.WriteU32(c.SP + 140U, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 140U, c.S5);
        c.S5 = mem.ReadU32(c.SP + 172U); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 172U, c.S5);
        mem.WriteU32(c.SP + 120U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120U, c.S0);
        c.S0 = mem.ReadU32(c.SP + 176U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 176U, c.S0);
        mem.WriteU32(c.SP + 124U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 124U, c.S1);
        // Arguments are copied to S registers because A0–A3 are overwritten to set up each
        // callee's own arguments.
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 128U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 128U, c.S2);
        c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 132U, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 132U, c.S3);
        c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 136U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 136U, c.S4);
        c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        // A zero fifth argument skips the whole drawing setup. RA is saved on both paths because
        // later calls overwrite it.
        if (c.V0 == 0)
        {
            mem.WriteU32(c.SP + 144U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 144U, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 144U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 144U, c.RA);
            // The value stored at SP+16 becomes the fifth, stack-passed argument of the setup
            // call.
            mem.WriteU32(c.SP + 16U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
            uint _old_sp_344 = c.SP;
            c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, _old_sp_344);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            // RA is set to a fixed return address before each call so that a callee which saves or
            // inspects RA sees a consistent value. The same pattern repeats before every later
            // call.
            c.RA = 2148266580U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDrawEnv_nfs4(c, m);
            // When the seventh argument is nonzero, the low bytes of arguments 8–10 go to buffer
            // offsets 25–27 and offset 24 is set to 1. Otherwise only offset 24 is cleared. Byte
            // stores are reported as invalidations rather than tracked values.
            if (c.S0 != 0)
            {
                c.V0 = mem.ReadU32(c.SP + 180U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 180U, c.V0);
                mem.WriteU8(c.SP + 49U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 49U, c.V0);
                c.V0 = mem.ReadU32(c.SP + 184U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 184U, c.V0);
                mem.WriteU8(c.SP + 50U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 50U, c.V0);
                c.V0 = mem.ReadU32(c.SP + 188U); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 188U, c.V0);
                mem.WriteU8(c.SP + 51U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51U, c.V0);
                c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 48U, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48U, c.V0);
            }
            else
            {
                mem.WriteU8(c.SP + 48U, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48U, 0U);
            }
            // A0 is recomputed from SP because the setup call may have overwritten it.
            uint _old_sp_380 = c.SP;
            c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, _old_sp_380);
            c.RA = 2148266648U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDrawEnv_nfs4(c, m);
        }
        // A zero sixth argument skips the display branch. A1 is loaded on both paths.
        if (c.S5 == 0)
        {
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        }
        else
        {
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            uint _old_sp_212 = c.SP;
            c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, _old_sp_212);
            c.A2 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.A3 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 19, c.A3);
            mem.WriteU32(c.SP + 16U, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
            c.RA = 2148266676U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDefDispEnv_nfs4(c, m);
            // The display mask is set to 0 before the new display record is applied and set back
            // to 1 after the wait.
            c.A0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148266684U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDispMask_nfs4(c, m);
            uint _old_sp_288 = c.SP;
            c.A0 = c.SP + 24U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, _old_sp_288);
            c.RA = 2148266692U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            PutDispEnv_nfs4(c, m);
            // The wait length is a word read from a fixed address, shifted right arithmetically by
            // 1, which halves it and rounds toward negative infinity: 7 becomes 3 and -3 becomes
            // -2.
            c.A0 = 2148794368U; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = mem.ReadU32(c.A0 - 4188U); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 4188U, c.A0);
            uint _old_a0 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, _old_a0);
            c.RA = 2148266708U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            timedwait(c, m);
            c.A0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148266716U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetDispMask_nfs4(c, m);
        }
        // The saved registers are reloaded in reverse of the entry stores, and then the frame is
        // released.
        c.RA = mem.ReadU32(c.SP + 144U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 144U, c.RA);
        c.S5 = mem.ReadU32(c.SP + 140U); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 140U, c.S5);
        c.S4 = mem.ReadU32(c.SP + 136U); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 136U, c.S4);
        c.S3 = mem.ReadU32(c.SP + 132U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 132U, c.S3);
        c.S2 = mem.ReadU32(c.SP + 128U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 128U, c.S2);
        c.S1 = mem.ReadU32(c.SP + 124U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 124U, c.S1);
        c.S0 = mem.ReadU32(c.SP + 120U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120U, c.S0);
        uint _old_sp_4 = c.SP;
        c.SP += 152U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, _old_sp_4);
    }
}
