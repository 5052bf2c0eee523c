/*
 * Copies a three-word position out of an object into a record the caller supplies. A signed test
 * on the middle word then picks one of two paths: either return a fixed constant, or call
 * Newton_FindGroundElevationGeneral__FP8coorddefN20 and copy its result into four 48-byte records
 * inside the object. The routine works on CpuContext registers and PSMemory words using the MIPS
 * calling convention: A0 is the object, A1 the record, and the result leaves in V0. While
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu with the matching
 * register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Builds a 32-byte stack frame and saves S0, S1 and RA in it so the nested call can reuse
    /// those registers; they are reloaded from the same slots before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Newton_FindGroundElevationAndNormalFast__FP13BO_tNewtonObjP8coorddef_Orig(CpuContext c, IMemory m) {
        // All word reads and writes go through PSMemory, so the IMemory passed in must be that
        // type or the cast throws.
        var cm = (PSMemory)m;
        { uint oldSP = c.SP; c.SP = c.SP - 32U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, oldSP); } }
        cm.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
        // S0 holds the object pointer for the whole routine, including after the nested call.
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        cm.WriteU32(c.SP + 24U, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24U, c.RA); }
        cm.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20U, c.S1); }
        // The words at object offsets 336, 340 and 344 are loaded before any branch; the one at
        // 340 drives the threshold test.
        c.V0 = cm.ReadU32(c.S0 + 340U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 340U, c.V0); }
        c.V1 = cm.ReadU32(c.S0 + 336U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 336U, c.V1); }
        c.A0 = cm.ReadU32(c.S0 + 344U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 344U, c.A0); }
        // S1 keeps the record pointer, and A1 itself is left unchanged, so the nested call also
        // receives the record in A1.
        c.S1 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
        // The record is filled in order: offset 0 from object 336, offset 4 from 340, offset 8
        // from 344, the last stored in each branch below.
        cm.WriteU32(c.S1 + 4U, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 4U, c.V0); }
        { uint oldV0 = c.V0; c.V0 = (unchecked((int)(c.V0)) < unchecked((int)(6554U)) ? 1U : 0U); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)6554), c.V0, oldV0); } }
        cm.WriteU32(c.S1, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1, c.V1); }
        // The compare is signed: a middle word of 6000 is below 6554 and takes the short path, and
        // so does -1, while 6554 or more takes the ground search.
        if (c.V0 != 0)
        {
            cm.WriteU32(c.S1 + 8U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 8U, c.A0); }
            // Short path: no search is made, and this constant reaches V0 through A2.
            c.A2 = 2197815296U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        }
        else
        {
            cm.WriteU32(c.S1 + 8U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1 + 8U, c.A0); }
            { uint oldA0 = c.A0; c.A0 = c.S0 + 160U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)160), c.A0, oldA0); } }
            { uint oldA2 = c.A2; c.A2 = c.S0 + 360U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 16, unchecked((short)360), c.A2, oldA2); } }
            // RA holds a fixed address during the call, as a jump-and-link would leave it; it is
            // reloaded from the frame on exit.
            c.RA = 2148141488U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Arguments are A0 pointing at object offset 160, A1 at the record, and A2 at object
            // offset 360; the result comes back in V0.
            Newton_FindGroundElevationGeneral__FP8coorddefN20(c, m);
            // Object words 160 and 168 are read after the call, so any change the call made
            // through its pointer is what gets copied.
            c.A0 = cm.ReadU32(c.S0 + 160U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 160U, c.A0); }
            c.A1 = cm.ReadU32(c.S0 + 168U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 168U, c.A1); }
            c.A2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            // Four records at object offsets 652, 700, 748 and 796, 48 bytes apart, get identical
            // contents; +32 and +36 of each are zeroed here.
            cm.WriteU32(c.S0 + 684U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 684U, 0U); }
            cm.WriteU32(c.S0 + 732U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 732U, 0U); }
            cm.WriteU32(c.S0 + 780U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 780U, 0U); }
            cm.WriteU32(c.S0 + 828U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 828U, 0U); }
            cm.WriteU32(c.S0 + 688U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 688U, 0U); }
            cm.WriteU32(c.S0 + 736U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 736U, 0U); }
            cm.WriteU32(c.S0 + 784U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 784U, 0U); }
            cm.WriteU32(c.S0 + 832U, 0U); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 832U, 0U); }
            // The call result goes to +4 and +24 of each record, for example 656 and 676 in the
            // first.
            cm.WriteU32(c.S0 + 656U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 656U, c.A2); }
            cm.WriteU32(c.S0 + 704U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 704U, c.A2); }
            cm.WriteU32(c.S0 + 752U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 752U, c.A2); }
            cm.WriteU32(c.S0 + 800U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 800U, c.A2); }
            cm.WriteU32(c.S0 + 676U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 676U, c.A2); }
            cm.WriteU32(c.S0 + 724U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 724U, c.A2); }
            cm.WriteU32(c.S0 + 772U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 772U, c.A2); }
            cm.WriteU32(c.S0 + 820U, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 820U, c.A2); }
            // Object word 160 goes to +0 and object word 168 to +8 of each record.
            cm.WriteU32(c.S0 + 652U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 652U, c.A0); }
            cm.WriteU32(c.S0 + 700U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 700U, c.A0); }
            cm.WriteU32(c.S0 + 748U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 748U, c.A0); }
            cm.WriteU32(c.S0 + 796U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 796U, c.A0); }
            cm.WriteU32(c.S0 + 660U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 660U, c.A1); }
            cm.WriteU32(c.S0 + 708U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 708U, c.A1); }
            cm.WriteU32(c.S0 + 756U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 756U, c.A1); }
            cm.WriteU32(c.S0 + 804U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 804U, c.A1); }
            // The record is read again from memory instead of reused from registers, because the
            // call received its pointer and the earlier register copies do not survive the call.
            c.A0 = cm.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
            c.A1 = cm.ReadU32(c.S1 + 4U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 4U, c.A1); }
            c.V1 = cm.ReadU32(c.S1 + 8U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 8U, c.V1); }
            c.V0 = 1U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // +44 of each record is set to 1, then +12, +16 and +20 receive the record's three
            // words.
            cm.WriteU32(c.S0 + 696U, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 696U, c.V0); }
            cm.WriteU32(c.S0 + 744U, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 744U, c.V0); }
            cm.WriteU32(c.S0 + 792U, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 792U, c.V0); }
            cm.WriteU32(c.S0 + 840U, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 840U, c.V0); }
            cm.WriteU32(c.S0 + 664U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 664U, c.A0); }
            cm.WriteU32(c.S0 + 712U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 712U, c.A0); }
            cm.WriteU32(c.S0 + 760U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 760U, c.A0); }
            cm.WriteU32(c.S0 + 808U, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 808U, c.A0); }
            cm.WriteU32(c.S0 + 668U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 668U, c.A1); }
            cm.WriteU32(c.S0 + 716U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 716U, c.A1); }
            cm.WriteU32(c.S0 + 764U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 764U, c.A1); }
            cm.WriteU32(c.S0 + 812U, c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 812U, c.A1); }
            cm.WriteU32(c.S0 + 672U, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 672U, c.V1); }
            cm.WriteU32(c.S0 + 720U, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 720U, c.V1); }
            cm.WriteU32(c.S0 + 768U, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 768U, c.V1); }
            cm.WriteU32(c.S0 + 816U, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 816U, c.V1); }
        }
        // Reloads RA, S1 and S0 before the frame is released, so the slots are still valid when
        // read.
        c.RA = cm.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24U, c.RA); }
        c.S1 = cm.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20U, c.S1); }
        c.S0 = cm.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
        // V0 returns A2, which holds the fixed constant on the short path or the nested call's
        // result otherwise.
        c.V0 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
        { uint oldSP = c.SP; c.SP = c.SP + 32U; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, oldSP); } }
        return;
    }

    /// <summary>
    /// Public entry for hook slot 962: a delegate registered in __HookSlots[962] fully replaces the
    /// body and gets the same CpuContext and memory; otherwise control passes to
    /// Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(962)]
    public static void Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(CpuContext c, IMemory m) {
        if (__HookSlots[962] != null) { __HookSlots[962](c, m); return; }
        Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef_Orig(c, m);
    }
}
