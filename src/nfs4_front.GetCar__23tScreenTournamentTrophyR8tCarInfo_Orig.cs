/*
 * Fills a caller-supplied car record (A1) for a tournament trophy screen and returns 1 in V0. The
 * object passed in A0 chooses the source. When its word at offset 100 is zero, award information
 * is fetched into a stack buffer, a halfword from it selects a record through func_80016374, 204
 * bytes are moved with blockmove, and two buffer bytes are stored at offsets 196 and 197.
 * Otherwise GetGarageCar fills the record from a global byte index, and byte 197 is remapped
 * through a table inside the record. S0 keeps the record pointer across calls, so it is saved in
 * the frame and restored before return.
 */
using System;

using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetCar__23tScreenTournamentTrophyR8tCarInfo_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { PSMemory b;
            b = (PSMemory)m;
            {
                // Reserves a 96-byte frame: RA and S0 are saved at its top, and the award buffer
                // starts at SP+16.
                uint _restore = c.SP;
                c.SP -= 96U;
                // When PGXP CPU tracking is on, each guest operation is mirrored to the tracker so
                // its precision data stays in step with the registers.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, _restore);
            }
            b.WriteU32(c.SP + 92U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,  c.SP + 92U, c.RA);
            b.WriteU32(c.SP + 88U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,  c.SP + 88U, c.S0);
            // The word at offset 100 of the A0 object picks the branch: zero takes the award path
            // and nonzero takes the garage path.
            c.V0 = b.ReadU32(c.A0 + 100U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,  c.A0 + 100U, c.V0);
            // S0 is callee-saved, so the record pointer survives the calls below.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            if (c.V0 != 0U) { goto L_L1;
            }
            c.A0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4,  c.A0);
            {
                uint _restore = c.A0;
                c.A0 += 23952U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, _restore);
            }
            {
                uint _restore = c.SP;
                c.A1 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, _restore);
            }
            // RA is loaded with the guest return address before each call, as a MIPS jal would set
            // it.
            c.RA = 0x8004935CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
            c.A0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4,  c.A0);
            // The signed halfword at buffer offset 40 becomes the second argument to
            // func_80016374.
            c.A1 = (uint)(short)b.ReadU16(c.SP + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5,  c.SP + 56U, c.A1);
            {
                uint _restore = c.A0;
                c.A0 += 21804U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _restore);
            }
            c.RA = 0x8004936CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 result of func_80016374 is passed as blockmove's first argument, the record
            // as its second, and 204 as the byte count.
            func_80016374(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 204U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x8004937CU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            // The bytes cross over: buffer byte 45 (SP+61) goes to record offset 196, and buffer
            // byte 44 (SP+60) goes to offset 197.
            c.V0 = b.ReadU8(c.SP + 61U);
            // Byte loads invalidate the register's PGXP data instead of tracking it.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.S0 + 196U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 196U, c.V0);
            c.V0 = b.ReadU8(c.SP + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.S0 + 197U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 197U, c.V0);
            goto L_L0;
        L_L1:
            c.A0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4,  c.A0);
            {
                uint _restore = c.A0;
                c.A0 += 21804U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, _restore);
            }
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            c.V0 = 0x80110000U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,  c.V0);
            // An unsigned byte from the global at 0x801159DB is GetGarageCar's index argument. A2
            // is the record and A3 is zero.
            c.A1 = b.ReadU8(c.V0 + 23003U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A3 = 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x800493B0U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetGarageCar__11tCarManagersR8tCarInfos(c, m);
            // Byte 197 indexes a byte table at record offset 175 and is replaced by that entry.
            // For example, a value of 3 reads offset 178.
            c.V0 = b.ReadU8(c.S0 + 197U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint _tmp0 = c.S0;
                uint _tmp1 = c.V0;
                c.V0 = _tmp0 + _tmp1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _tmp0, _tmp1);
            }
            c.V0 = b.ReadU8(c.V0 + 175U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            b.WriteU8(c.S0 + 197U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 197U, c.V0);
        L_L0:
            c.RA = b.ReadU32(c.SP + 92U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,  c.SP + 92U, c.RA);
            c.S0 = b.ReadU32(c.SP + 88U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,  c.SP + 88U, c.S0);
            // Both paths return 1 in V0.
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            {
                uint _restore = c.SP;
                c.SP += 96U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, _restore);
            }
            return;
}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(800)]
        public static void func_800493DC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // A hook registered in slot 800 replaces func_800493DC_Orig entirely. With no hook
            // registered, the original body runs.
            var _slot = __HookSlots[800];
            if (_slot != null) { _slot(c, m); return; }
            func_800493DC_Orig(c, m);
        }

    }
}
