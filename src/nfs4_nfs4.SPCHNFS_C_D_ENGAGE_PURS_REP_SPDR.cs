/*
 * Four routines each build a twelve-word event record in their own stack frame and pass its
 * address in A0 to SPCH_AddEvent. Each public entry point checks its slot in __HookSlots and runs
 * a registered delegate instead of the matching _Orig body. The _Orig bodies share the CpuContext
 * registers and memory. Each reserves 72 bytes of stack, saves RA, zeroes the record, and writes a
 * fixed code into its first word. Later words come from A0–A3 and from argument slots in the
 * caller's frame. It then calls SPCH_AddEvent and restores RA and SP, reporting each register and
 * memory step to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(734)]
        public static void SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 734 replaces the body entirely, so
            // SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_Orig runs only when no hook is set.
            var hs = __HookSlots[734];
            if (hs != null) { hs(c, m); return; }
            SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_ENGAGE_PURS_REP_SPDR_Orig(CpuContext c, IMemory m)
        {
            // The cast gives access to ReadU32 and WriteU32; an IMemory that is not a PSMemory
            // makes it throw InvalidCastException.
            var ram = (PSMemory)m;
            // Opens a 72-byte frame. In the PgxpCpu calls, register 29 is SP, 31 is RA, 2 is V0, 3
            // is V1, 4 is A0, 6 is A2 and 8 is T0, matching the fields each line changes.
            uint _t = c.SP; c.SP -= 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _t);
            // RA must be saved because RA is loaded with a new value before the call to
            // SPCH_AddEvent. It is reloaded from SP+64 just before returning.
            ram.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // T0 counts down from 11 while V0 walks down from SP+60, one word per pass.
            c.T0 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                        _t = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _t);

            while (true)
            {
                // Polling on every pass lets pending interrupt work run between iterations of this
                // loop.
                Interrupts.Poll(c, m);
                ram.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                _t = c.T0; c.T0 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -1, c.T0, _t);
                // The store comes before the test, so T0 is 11, 10 … 0 at the twelve stores. The
                // break fires when 0 becomes -1 as a signed value, right after SP+16 is cleared.
                // This zeroes bytes SP+16 through SP+63.
                if ((int)c.T0 < 0) break;
                uint _t37 = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t37);
            }

            _t = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t);
            // Word 0 of the record at SP+16 holds the fixed code 342; the other builders store
            // 344, 345 and 346 in the same place.
            c.V0 = 342u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // A0, A1 and A3 are followed as pointers and the word they point at is copied. A2 is
            // stored as its own value at SP+28.
            c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            ram.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = ram.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            ram.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
            ram.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            // With a 72-byte frame, SP+88 through SP+104 are the fifth to ninth argument slots in
            // the caller's frame. The fifth and seventh are copied as values to SP+36 and SP+44.
            // The sixth, eighth and ninth are dereferenced into SP+40, SP+48 and SP+52.
            c.V0 = ram.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
            c.V1 = ram.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3, c.V1);
            ram.WriteU32(c.SP + 36u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92u, c.V0);
            ram.WriteU32(c.SP + 32u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
            c.V1 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = ram.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 96u, c.V0);
            ram.WriteU32(c.SP + 44u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 100u, c.V0);
            ram.WriteU32(c.SP + 40u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 40u, c.V1);
            c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            ram.WriteU32(c.SP + 48u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 104u, c.V0);
            c.V0 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        // A0 becomes the record pointer only after the caller's A0 has been read
                        // above. Setting it earlier would make that field read the record itself.
                        _t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _t);
            ram.WriteU32(c.SP + 52u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
            // RA gets a fixed value before the call, as a jump-and-link leaves it; this method
            // returns using the copy saved at SP+64.
            c.RA = 2148088952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
                        // After SP is raised again, the record below it lies in released stack
                        // space.
                        c.RA = ram.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            _t = c.SP; c.SP += 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _t);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(735)]
        public static void SPCHNFS_C_C_IN_PURS_NEAR_PERP(CpuContext c, IMemory m)
        {
            var hs = __HookSlots[735];
            // Slot 735 dispatch, same rule as slot 734.
            if (hs != null) { hs(c, m); return; }
            SPCHNFS_C_C_IN_PURS_NEAR_PERP_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_C_IN_PURS_NEAR_PERP_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint _t = c.SP; c.SP -= 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _t);
            ram.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // Same clearing loop with V1 as the counter: twelve words from SP+60 down to SP+16 end
            // up zero.
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        _t = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _t);

            while (true)
            {
                Interrupts.Poll(c, m);
                ram.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                _t = c.V1; c.V1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _t);
                if ((int)c.V1 < 0) break;
                uint _t38 = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t38);
            }

            _t = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t);
            // Code 344. Only SP+20 (word at A0), SP+24 (word at A1) and SP+28 (A2 as a value) are
            // filled, so SP+32 through SP+60 stay zero.
            c.V0 = 344u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            ram.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = ram.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        // Safe here because both A0 and A1 have already been dereferenced; only
                        // A2, still intact, is stored after this.
                        _t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _t);
            ram.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
            ram.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.RA = 2148089040u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
                        c.RA = ram.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            _t = c.SP; c.SP += 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _t);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(736)]
        public static void func_80093CE0(CpuContext c, IMemory m)
        {
            var hs = __HookSlots[736];
            // Slot 736 dispatch, same rule as the slots above.
            if (hs != null) { hs(c, m); return; }
            func_80093CE0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80093CE0_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint _t = c.SP; c.SP -= 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _t);
            ram.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // Clears the same twelve words, SP+16 to SP+63.
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        _t = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _t);

            while (true)
            {
                Interrupts.Poll(c, m);
                ram.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                _t = c.V1; c.V1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _t);
                if ((int)c.V1 < 0) break;
                uint _t38 = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t38);
            }

            _t = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t);
            // Code 345 carries a single field, the word at A0, stored at SP+20; every later word
            // of the record stays zero.
            c.V0 = 345u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        // A0 is overwritten only after the load from the caller's A0 on the
                        // previous line.
                        _t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _t);
            ram.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.RA = 2148089112u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
                        c.RA = ram.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            _t = c.SP; c.SP += 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _t);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(737)]
        public static void SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_STS(CpuContext c, IMemory m)
        {
            var hs = __HookSlots[737];
            // Slot 737 dispatch, same rule as the slots above.
            if (hs != null) { hs(c, m); return; }
            SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_STS_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCHNFS_C_D_IN_PURS_NEAR_PERP_REP_STS_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            uint _t = c.SP; c.SP -= 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _t);
            ram.WriteU32(c.SP + 64u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
            // Twelve words from SP+60 down to SP+16 are cleared as in the routines above.
            c.V1 = 11u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        _t = c.SP; c.V0 = c.SP + 60u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 60, c.V0, _t);

            while (true)
            {
                Interrupts.Poll(c, m);
                ram.WriteU32(c.V0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                _t = c.V1; c.V1 -= 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, _t);
                if ((int)c.V1 < 0) break;
                uint _t38 = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t38);
            }

            _t = c.V0; c.V0 -= 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, _t);
            // Code 346. The words at A0, A1 and A3 and the value of A2 fill SP+20 to SP+32. SP+36
            // gets the word the fifth argument points to, and SP+40 gets the sixth argument's
            // value.
            c.V0 = 346u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
            ram.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            c.V0 = ram.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            ram.WriteU32(c.SP + 28u, c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 28u, c.A2);
            ram.WriteU32(c.SP + 24u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            c.V0 = ram.ReadU32(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3, c.V0);
            ram.WriteU32(c.SP + 32u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 32u, c.V0);
            c.V0 = ram.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88u, c.V0);
            // The fifth argument is used as an address here, unlike the first routine, which
            // stores the same slot as a plain value.
            c.V1 = ram.ReadU32(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = ram.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92u, c.V0);
                        // A0 is free to reuse because its pointee was read at the start of the
                        // field copies.
                        _t = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _t);
            ram.WriteU32(c.SP + 40u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
            ram.WriteU32(c.SP + 36u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 36u, c.V1);
            c.RA = 2148089236u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_AddEvent(c, m);
                        c.RA = ram.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
            _t = c.SP; c.SP += 72u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _t);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(738)]
        public static void func_80093DA4(CpuContext c, IMemory m)
        {
            // func_80093DA4 consists of this dispatch: slot 738's delegate if set, otherwise
            // func_80093DA4_Orig.
            var hs = __HookSlots[738];
            if (hs != null) { hs(c, m); return; }
            func_80093DA4_Orig(c, m);
        }

    }
}
