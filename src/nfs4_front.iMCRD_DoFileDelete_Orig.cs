/*
 * Runs the unpatched delete-file step of a memory-card routine as a step-by-step C# replay of MIPS
 * code on a shared CpuContext and PSMemory, and dispatches card-event handling through a hook
 * slot. iMCRD_DoFileDelete_Orig keeps its registers in a 32-byte stack frame, calls
 * nfs4_nfs4.MemCardDeleteFile with a word read from a fixed data block, and leaves a return code
 * in V0: 18 when that call returns 5, otherwise 17. After each register load, store or arithmetic
 * step it reports the same operation to PgxpCpu whenever Pgxp.CpuTracking is set.
 * MCRD_handlecardevents runs the hook in slot 902 when one is set, and the original body
 * otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>ORIGINAL: iMCRD_DoFileDelete (unpatched, byte-faithful from binary).</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iMCRD_DoFileDelete_Orig(CpuContext c, IMemory m) {
        // The method needs m to be a PSMemory; any other IMemory makes this cast throw
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint tmp = 0;
        // tmp keeps the old SP so the tracker gets both the old and new values. The 32-byte frame
        // holds S0 at +16, S1 at +20, S2 at +24 and RA at +28.
        tmp = c.SP;  // addiu sp[29], sp[29], -32
        c.SP = c.SP - 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, tmp);
        mem.WriteU32(c.SP + 24u, c.S2);  // sw s2[18], 24(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // S2 keeps the incoming A0 across the delete call, because A0 is overwritten before that
        // call; it is passed on again only on the result-5 path.
        tmp = c.A0;  // move s2[18], a0[4]
        c.S2 = tmp;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 20u, c.S1);  // sw s1[17], 20(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // 17 is the default return code; only the result-5 path replaces it with 18.
        tmp = 17u;  // addiu s1[17], zero[0], 17
        c.S1 = tmp;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
        // Worked value: 2147811328 + 13400 gives A1 = 2147824728, so S0 = 2147824120 and the A1
        // passed to the delete call is 2147824732.
        tmp = 2147811328u;  // lui a1[5], 32773
        c.A1 = tmp;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
        tmp = c.A1;  // addiu a1[5], a1[5], 13400
        c.A1 = c.A1 + 13400u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)13400), c.A1, tmp);
        mem.WriteU32(c.SP + 16u, c.S0);  // sw s0[16], 16(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 is the base of the data block: it is read at +60 and written at +48 or +52 depending
        // on the result.
        tmp = c.A1;  // addiu s0[16], a1[5], -608
        c.S0 = c.A1 - 608u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 5, unchecked((short)-608), c.S0, tmp);
        mem.WriteU32(c.SP + 28u, c.RA);  // sw ra[31], 28(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        c.A0 = mem.ReadU32(c.S0 + 60u);  // lw a0[4], 60(s0[16])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 60u, c.A0);
        tmp = c.A1;  // addiu a1[5], a1[5], 4
        c.A1 = c.A1 + 4u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, unchecked((short)4), c.A1, tmp);
        // RA is set to the address after the call, as jal would do; the saved RA is reloaded at
        // the end, so the caller never sees this value.
        c.RA = 2147812104u;  // ra[31] = return address
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.MemCardDeleteFile(c, m); // jal, delay_slot: nop
        // The result is copied to V1 because V0 is reused for constants in the comparisons below.
        tmp = c.V0;  // move v1[3], v0[2]
        c.V1 = tmp;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);
        // Three outcomes follow: 0, exactly 5, or any other value.
        if (c.V1 == 0u) { // beq v1[3], zero[0]
            // The store of 5 reflects the branch delay slot, which runs on both paths; on this
            // path it is replaced at once by 1.
            tmp = 5u;  // addiu v0[2], zero[0], 5
            c.V0 = 5u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            tmp = 1u;  // addiu v0[2], zero[0], 1
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // A zero result sets the word at S0+48 to 1 and returns 17.
            mem.WriteU32(c.S0 + 48u, c.V0);  // sw v0[2], 48(s0[16])
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
            tmp = c.S1;  // move v0[2], s1[17]
            c.V0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
        } else {
            tmp = 5u;  // addiu v0[2], zero[0], 5
            c.V0 = 5u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // V0 still holds the 5 loaded just before, so this tests for a result of exactly 5.
            if (c.V1 == c.V0) { // beq v1[3], v0[2]
                tmp = c.S1;  // move v0[2], s1[17]
                c.V0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
                tmp = c.S2;  // move a0[4], s2[18]
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                c.RA = 2147812152u;  // ra[31] = return address
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // MCRD_getcard receives the original argument from S2. Its V0 result is then used
                // as an address: 19 is stored at result+4.
                MCRD_getcard(c, m); // jal, delay_slot: nop
                // S1 becomes 18, which is the return code on this path.
                tmp = 18u;  // addiu s1[17], zero[0], 18
                c.S1 = 18u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                tmp = 19u;  // addiu v1[3], zero[0], 19
                c.V1 = 19u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                mem.WriteU32(c.V0 + 4u, c.V1);  // sw v1[3], 4(v0[2])
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 4u, c.V1);
                tmp = 1u;  // addiu v0[2], zero[0], 1
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // The result-5 path sets the word at S0+52 to 1, rather than S0+48.
                mem.WriteU32(c.S0 + 52u, c.V0);  // sw v0[2], 52(s0[16])
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 52u, c.V0);
                tmp = c.S1;  // move v0[2], s1[17]
                c.V0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
            } else {
                // Any result other than 0 or 5 writes nothing to memory and returns 17.
                tmp = c.S1;  // move v0[2], s1[17]
                c.V0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
            }
        }
        // RA, S2, S1 and S0 are reloaded from the same frame slots they were saved to, so the
        // caller sees them unchanged; only V0, V1, A0 and A1 keep new values.
        c.RA = mem.ReadU32(c.SP + 28u);  // lw ra[31], 28(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);  // lw s2[18], 24(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);  // lw s1[17], 20(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);  // lw s0[16], 16(sp[29])
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        // Releasing the frame returns SP to its value at entry.
        tmp = c.SP;  // addiu sp[29], sp[29], 32
        c.SP = c.SP + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmp);
    }

    /// <summary>Runs the hook in slot 902 if one is set, otherwise the original MCRD_handlecardevents body.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(902)]
    public static void MCRD_handlecardevents(CpuContext c, IMemory m) {
        // The index 902 matches the HookSlot attribute on this method.
        var hook = __HookSlots[902];
        // A set hook replaces the original body; the original does not run after it.
        if (hook is not null) { hook(c, m); return; }
        MCRD_handlecardevents_Orig(c, m);
    }
}
