/*
 * Copies two tables of 32-bit words into fixed HUD memory, reaching each word through two levels
 * of pointers, and sends both the map-init and marker-build entry points through replaceable hook
 * slots. Each public entry checks its slot in __HookSlots and runs the installed hook instead of
 * the _Orig body when one is present. The map-init body runs two passes of the same shape: read a
 * signed count, then for each index follow a source pointer to offset 0x288, then to offset 0x94,
 * and store that word in the next destination slot. Guest registers in CpuContext carry all state,
 * and while PGXP tracking is on, each register operation is mirrored to the tracker.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1518)]
    public static void Hud_InitMap__Fv(CpuContext c, IMemory m) {
        // A non-null hook fully replaces the original body and gets the same context and memory,
        // so a hook that wants the default behaviour has to call Hud_InitMap__Fv_Orig itself.
        var hook = __HookSlots[1518];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Hud_InitMap__Fv_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Hud_InitMap__Fv_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory) m;
        c.A2 = 0x80140000;
        // The first argument to each PgxpCpu call is the MIPS register number of the destination
        // (6 is A2, 3 is V1, 2 is V0, 5 is A1, 4 is A0); these calls are guarded by the tracking
        // flag and take c's values as arguments.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2); }
        // The first count word sits at 0x80140000 - 0x2514 = 0x8013DAEC.
        c.A2 = mem.ReadU32(c.A2 - 0x2514);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2 - 0x2514, c.A2); }
        // The test is signed, so a count of zero, or a word with its top bit set, skips the copy
        // and leaves V1 at 0.
        if ((int)c.A2 <= 0) {
            c.V1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1); }
        }
        else {
            c.V1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1); }
            c.V0 = 0x80120000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var destBase = c.V0;
            // Destination table starts at 0x80121E50 and the source pointer array at 0x80110CC4;
            // both step by 4 bytes per entry.
            c.A1 = c.V0 + 0x1E50;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)0x1E50, c.A1, destBase); }
            c.V0 = 0x80110000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var srcBase = c.V0;
            c.A0 = c.V0 + 0xCC4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)0xCC4, c.A0, srcBase); }
            // The body runs once before the count is checked, which the count > 0 guard above
            // makes correct.
            while (true) {
                // Polling on every iteration lets pending interrupts be serviced while the copy
                // runs.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0); }
                // For source entry p the stored word is the one at offset 0x94 of the pointer held
                // at p + 0x288.
                c.V0 = mem.ReadU32(c.V0 + 0x288);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x288, c.V0); }
                var prevSrc = c.A0;
                c.A0 = c.A0 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)4, c.A0, prevSrc); }
                c.V0 = mem.ReadU32(c.V0 + 0x94);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x94, c.V0); }
                var prevIndex = c.V1;
                c.V1 = c.V1 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, prevIndex); }
                mem.WriteU32(c.A1, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1, c.V0); }
                var count = c.A2;
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 6, c.V0, c.V1, count); }
                // The destination only advances when another iteration follows; the step after the
                // loop supplies the final advance.
                if (c.V0 == 0) break;
                var prevDest = c.A1;
                c.A1 = c.A1 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, prevDest); }
            }
            // Example with count 3: words go to 0x80121E50, 0x80121E54 and 0x80121E58; the loop
            // exits with V1 = 3 and A1 = 0x80121E58, this step leaves A1 at 0x80121E5C, one past
            // the last entry, and A0 ends at 0x80110CD0.
            var lastDest = c.A1;
            c.A1 = c.A1 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, lastDest); }
        }
        // The second pass has the same shape with its count at 0x8013DB00, destination 0x80121E80
        // and source 0x80110D78; it overwrites the first pass's registers, so only the stored
        // tables carry over.
        c.A2 = 0x80140000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2); }
        c.A2 = mem.ReadU32(c.A2 - 0x2500);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2 - 0x2500, c.A2); }
        if ((int)c.A2 <= 0) {
            c.V1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1); }
        }
        else {
            c.V1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1); }
            c.V0 = 0x80120000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var destBase = c.V0;
            c.A1 = c.V0 + 0x1E80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)0x1E80, c.A1, destBase); }
            c.V0 = 0x80110000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            var srcBase = c.V0;
            c.A0 = c.V0 + 0xD78;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)0xD78, c.A0, srcBase); }
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0); }
                c.V0 = mem.ReadU32(c.V0 + 0x288);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x288, c.V0); }
                var prevSrc = c.A0;
                c.A0 = c.A0 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)4, c.A0, prevSrc); }
                c.V0 = mem.ReadU32(c.V0 + 0x94);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0x94, c.V0); }
                var prevIndex = c.V1;
                c.V1 = c.V1 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)1, c.V1, prevIndex); }
                mem.WriteU32(c.A1, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A1, c.V0); }
                var count = c.A2;
                c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 6, c.V0, c.V1, count); }
                if (c.V0 == 0) break;
                var prevDest = c.A1;
                c.A1 = c.A1 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, prevDest); }
            }
            var lastDest = c.A1;
            c.A1 = c.A1 + 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)4, c.A1, lastDest); }
        }
    }
    /// <summary>
    /// Same hook pattern on slot 1519; with no hook installed, control falls through to
    /// Hud_BuildMapMarkers__Fi_Orig with the registers untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1519)]
    public static void Hud_BuildMapMarkers__Fi(CpuContext c, IMemory m) {
        var hook = __HookSlots[1519];
        if (hook != null) {
            hook(c, m);
            return;
        }
        Hud_BuildMapMarkers__Fi_Orig(c, m);
    }
}
}
