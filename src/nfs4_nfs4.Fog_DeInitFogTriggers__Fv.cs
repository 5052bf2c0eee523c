/*
 * Three routines that work on a CpuContext register set and PS1 memory. Each is reached through an
 * entry that runs an installed hook from __HookSlots if there is one, and otherwise runs the
 * matching _Orig body. Fog_DeInitFogTriggers__Fv passes the word stored at GP+5680 to purgememadr,
 * and TextureProcess_Init__Fv stores 16 and 0 into two GP-relative words.
 * CV_ProcessWorldColors_FINAL__FiP7CVECTORs walks a table of 4-byte entries whose base and count
 * are reread from fixed addresses, and rewrites the first three bytes of each entry from a
 * fixedmult-based difference against a reference color plus a signed offset, clamped to 0..255.
 * Every register and memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1644)]
        public static void Fog_DeInitFogTriggers__Fv(CpuContext c, IMemory m) {
            // Slot 1644 is looked up on every call, so a hook installed or cleared at run time
            // takes effect on the next call. A non-null hook replaces the _Orig body entirely
            // rather than running alongside it.
            var hook = __HookSlots[1644];
            if (hook != null) { hook(c, m); return; }
            Fog_DeInitFogTriggers__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Fog_DeInitFogTriggers__Fv_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory makes it
            // throw InvalidCastException here.
            var ps1 = (PSMemory)m;
            // A0 receives the word at GP+5680 and becomes the argument purgememadr reads; the word
            // itself is not changed here.
            c.A0 = ps1.ReadU32(c.GP + 5680);
            // When tracking is on, each step is replayed into PgxpCpu using MIPS register numbers,
            // here 4 for A0, 29 for SP and 31 for RA; the same pattern follows every step below.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 5680, c.A0);
            var t_f0 = c.SP;
            // Opens a 24-byte stack frame so the caller's RA can be saved at SP+16, because
            // loading RA for the nested call overwrites it.
            c.SP = c.SP-24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t_f0);
            ps1.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // RA carries a fixed return address into purgememadr; the caller's value is reloaded
            // from SP+16 right after the call.
            c.RA = 0x800e1d30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800e1d30);
            purgememadr(c, m);
            c.RA = ps1.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var t_11f = c.SP;
            // Adds back the 24 subtracted on entry, so SP leaves equal to its entry value.
            c.SP = c.SP+24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t_11f);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1645)]
        public static void TextureProcess_Init__Fv(CpuContext c, IMemory m) {
            // Same dispatch as the routine above, using slot 1645.
            var hook = __HookSlots[1645];
            if (hook != null) { hook(c, m); return; }
            TextureProcess_Init__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextureProcess_Init__Fv_Orig(CpuContext c, IMemory m) {
            var ps1 = (PSMemory)m;
            // Stores 16 in the word at GP+5656 and zero in the word at GP+5660, with V0 left
            // holding 16. Nothing is read first, so repeated calls just reset both words.
            c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, 16);
            ps1.WriteU32(c.GP + 5656, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 5656, c.V0);
            ps1.WriteU32(c.GP + 5660, 0u);
            // Register 0 is the MIPS zero register, which is why 0 is the tracked source of the
            // stored value.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 5660, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1646)]
        public static void CV_ProcessWorldColors_FINAL__FiP7CVECTORs(CpuContext c, IMemory m) {
            // Same dispatch, using slot 1646.
            var hook = __HookSlots[1646];
            if (hook != null) { hook(c, m); return; }
            CV_ProcessWorldColors_FINAL__FiP7CVECTORs_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CV_ProcessWorldColors_FINAL__FiP7CVECTORs_Orig(CpuContext c, IMemory m) {
            var ps1 = (PSMemory)m;
            var t_130 = c.SP;
            // The 56-byte frame holds S0..S7 at SP+16..SP+44 and RA at SP+48. All nine are
            // restored at the end, but the A registers and V0 are not.
            c.SP = c.SP-56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, t_130);
            ps1.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            // S6 keeps the first argument for the whole loop and is passed to fixedmult as A1 for
            // every channel.
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            ps1.WriteU32(c.SP + 44, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 44, c.S7);
            // S7 is the address of a 3-byte reference color; byte k is subtracted from channel k
            // before each fixedmult call.
            c.S7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
            ps1.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            // S5 counts the entries processed. S3, which starts from it below, is the byte offset
            // into the table and advances by 4 per entry.
            c.S5 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            var t_145 = c.A2;
            c.A2 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 16, c.A2, t_145);
            ps1.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            var t_152 = c.A2;
            // Shifting left 16 and then arithmetically right 16 sign-extends the low half of A2
            // into S4. For example, A2 = 0x0001FFF6 becomes 0xFFF60000, giving S4 = -10, which is
            // added to all three channels after scaling.
            c.S4 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 6, 16, c.S4, t_152);
            ps1.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 21, c.S3);
            ps1.WriteU32(c.SP + 48, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48, c.RA);
            ps1.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            ps1.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            ps1.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            while (true) {
                // Polled once per entry, so pending interrupts are serviced during a long table
                // walk.
                Interrupts.Poll(c, m);
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                // The entry count is reread from memory on each pass, so a change made during Poll
                // or fixedmult moves the point where the loop stops.
                c.V0 = ps1.ReadU32(c.V0 - 6188u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6188u, c.V0);
                {
                    var t_193 = c.S5;
                    var t_195 = c.V0;
                    // Signed compare: a count of zero or a negative count runs no entries and goes
                    // straight to the epilogue.
                    c.V0 = ((int)t_193 < (int)t_195) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, t_193, t_195);
                }
                if (c.V0 == 0u) {
                    // On exit A1 is left holding S6.
                    c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    break;
                }
                c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                // The table base is read fresh here and again before each of the three writes,
                // rather than kept in a register.
                c.V0 = ps1.ReadU32(c.V0 - 9460u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460u, c.V0);
                c.A0 = ps1.ReadU8(c.S7); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                {
                    var t_207 = c.S3;
                    var t_210 = c.V0;
                    c.V0 = t_207 + t_210;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t_207, t_210);
                }
                // Entry bytes 0, 1 and 2 are the three channels; byte 3 is never read or written.
                c.S0 = ps1.ReadU8(c.V0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                c.S1 = ps1.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                c.S2 = ps1.ReadU8(c.V0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                {
                    var t_220 = c.S0;
                    var t_221 = c.A0;
                    // fixedmult receives A0 = channel minus reference byte and A1 = S6, and its V0
                    // result is then subtracted from the channel. For example, a channel of 200
                    // with a result of 30 becomes 170.
                    c.A0 = t_220 - t_221;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 16, 4, c.A0, t_220, t_221);
                }
                c.RA = 0x800e1dd0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800e1dd0);
                fixedmult(c, m);
                {
                    var t_228 = c.S0;
                    var t_229 = c.V0;
                    c.V0 = t_228 - t_229;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, t_228, t_229);
                }
                // First clamp: a negative value becomes 0, and a value of 256 or more becomes 255.
                // For example, a result of 250 on a channel of 200 gives -50, which is clamped to
                // 0.
                if ((int)c.V0 < 0) {
                    c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                else {
                    c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    var t_234 = c.S0;
                    c.V0 = ((int)c.S0 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 256, c.V0, t_234);
                    if (c.V0 == 0u) {
                        c.S0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, 255);
                    }
                }
                // Second channel: same sequence as the first, using reference byte S7+1 and its
                // own return address.
                c.A0 = ps1.ReadU8(c.S7 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                {
                    var t_252 = c.S1;
                    var t_253 = c.A0;
                    c.A0 = t_252 - t_253;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 17, 4, c.A0, t_252, t_253);
                }
                c.RA = 0x800e1e00; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800e1e00);
                fixedmult(c, m);
                {
                    var t_261 = c.S1;
                    var t_262 = c.V0;
                    c.V0 = t_261 - t_262;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, t_261, t_262);
                }
                if ((int)c.V0 < 0) {
                    c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                else {
                    c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                    var t_267 = c.S1;
                    c.V0 = ((int)c.S1 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 256, c.V0, t_267);
                    if (c.V0 == 0u) {
                        c.S1 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, 255);
                    }
                }
                // Third channel, using reference byte S7+2.
                c.A0 = ps1.ReadU8(c.S7 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.A1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                {
                    var t_285 = c.S2;
                    var t_286 = c.A0;
                    c.A0 = t_285 - t_286;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 18, 4, c.A0, t_285, t_286);
                }
                c.RA = 0x800e1e30; if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x800e1e30);
                fixedmult(c, m);
                {
                    var t_294 = c.S2;
                    var t_295 = c.V0;
                    c.V0 = t_294 - t_295;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, t_294, t_295);
                }
                if ((int)c.V0 < 0) {
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                else {
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    c.S2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                    var t_300 = c.S2;
                    c.V0 = ((int)c.S2 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 256, c.V0, t_300);
                    if (c.V0 == 0u) {
                        c.S2 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, 255);
                    }
                }
                {
                    var t_306 = c.S0;
                    var t_308 = c.S4;
                    // The offset S4 is added after the first clamp, so a channel can leave 0..255
                    // again and is clamped a second time below. For example, 250 with S4 = 20
                    // gives 270, which becomes 255.
                    c.S0 = t_306 + t_308;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 20, c.S0, t_306, t_308);
                }
                {
                    var t_312 = c.S1;
                    var t_314 = c.S4;
                    c.S1 = t_312 + t_314;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 20, c.S1, t_312, t_314);
                }
                {
                    var t_321 = c.S0;
                    c.V0 = ((int)c.S0 < 256) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 256, c.V0, t_321);
                }
                // S2 gets S4 added on both branches; only S0 is capped at 255 on the else path.
                if (c.V0 != 0u) {
                    {
                        var t_326 = c.S2;
                        var t_328 = c.S4;
                        c.S2 = t_326 + t_328;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 20, c.S2, t_326, t_328);
                    }
                }
                else {
                    {
                        var t_330 = c.S2;
                        var t_332 = c.S4;
                        c.S2 = t_330 + t_332;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 20, c.S2, t_330, t_332);
                    }
                    c.S0 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, 255);
                }
                // Both branches set V0 to the upper-bound test for S1, so the check that follows
                // can cap S1; only the negative branch also zeroes S0.
                if ((int)c.S0 >= 0) {
                    {
                        var t_341 = c.S1;
                        c.V0 = ((int)c.S1 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 256, c.V0, t_341);
                    }
                }
                else {
                    {
                        var t_345 = c.S1;
                        c.V0 = ((int)c.S1 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 256, c.V0, t_345);
                    }
                    c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
                if (c.V0 == 0u) {
                    c.S1 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, 255);
                }
                // The same interleaving handles S1's low clamp and S2's upper test; S2's low clamp
                // follows separately.
                if ((int)c.S1 >= 0) {
                    {
                        var t_370 = c.S2;
                        c.V0 = ((int)c.S2 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 256, c.V0, t_370);
                    }
                }
                else {
                    {
                        var t_374 = c.S2;
                        c.V0 = ((int)c.S2 < 256) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 256, c.V0, t_374);
                    }
                    c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                if (c.V0 == 0u) {
                    c.S2 = 255u; if (Pgxp.CpuTracking) PgxpCpu.Const(18, 255);
                }
                if ((int)c.S2 < 0) {
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                }
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                c.V0 = ps1.ReadU32(c.V0 - 9460u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460u, c.V0);
                {
                    var t_431 = c.S3;
                    var t_433 = c.V0;
                    c.V0 = t_431 + t_433;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t_431, t_433);
                }
                // Each channel is stored as a single byte and is within 0..255 after the clamps.
                // For example, S4 = -10 applied to a channel of 5 gives -5, which is stored as 0.
                ps1.WriteU8(c.V0 + 0, (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0, c.S0);
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                c.V0 = ps1.ReadU32(c.V0 - 9460u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460u, c.V0);
                {
                    var t_448 = c.S3;
                    var t_450 = c.V0;
                    c.V0 = t_448 + t_450;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t_448, t_450);
                }
                ps1.WriteU8(c.V0 + 1, (byte)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.S1);
                c.V0 = 0x80140000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80140000);
                c.V0 = ps1.ReadU32(c.V0 - 9460u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460u, c.V0);
                {
                    var t_464 = c.S5;
                    // S5 is incremented before the next count comparison, and S3 steps 4 bytes per
                    // entry, so entry n starts at base + 4n.
                    c.S5 = c.S5 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, t_464);
                }
                {
                    var t_467 = c.S3;
                    var t_469 = c.V0;
                    c.V0 = t_467 + t_469;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, t_467, t_469);
                }
                {
                    var t_473 = c.S3;
                    c.S3 = c.S3 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, t_473);
                }
                // V0 was formed from S3 before S3 advanced, so the third byte lands in the current
                // entry, not the next one.
                ps1.WriteU8(c.V0 + 2, (byte)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2, c.S2);
            }
            // The epilogue reloads RA and S0..S7 from the slots they were saved in, then releases
            // the 56 bytes.
            c.RA = ps1.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S7 = ps1.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44, c.S7);
            c.S6 = ps1.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = ps1.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = ps1.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = ps1.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = ps1.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps1.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps1.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var t_515 = c.SP;
            c.SP = c.SP+56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, t_515);
        }
    }
}
