/*
 * Chooses a stock car for a car-select screen and fills the caller's car-info record, working on a
 * CPU context whose registers follow the MIPS convention: A0 holds the screen object, A1 the
 * record, and V0 returns 1 when a car was set or 0 when not. A signed halfword mode at screen+284
 * selects one of four local pickers, directly for modes of 8 and above and otherwise through a
 * word table in emulated memory. Each picker calls GetStockCar with the manager object at
 * 0x8011552C, a car index byte and the record, then copies per-slot bytes into the record. On
 * success the shared tail remaps the record's byte at +197 through the record's own table at +175.
 * Every register and memory step is mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__16tScreenCarSelectR8tCarInfo_Orig(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Reads and writes go through the PSMemory cast, while callees receive the uncast m.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;

        // Prologue: opens a 32-byte frame and saves S0 at +16, S1 at +20, S2 at +24 and RA at +28.
        // The epilogue reloads these same slots, so the pickers may overwrite S0, S1 and S2
        // without disturbing the caller.
        uint oldSp = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, oldSp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 keeps the screen pointer. PickCarByMode reads the mode again through S0, so S0 must
        // still hold the screen when that picker runs. PickListedCar and PickPresetCar overwrite
        // S0, but no mode read follows them.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);

        // The mode is sign-extended from 16 bits, so the unsigned test below sends negative modes
        // such as -1 (0xFFFFFFFF) to PickCarByMode, together with 8 and above.
        c.V1 = (uint)(short)mem.ReadU16(c.S0 + 284u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 284u, c.V1);
        uint mode = c.V1;
        c.V0 = c.V1 < 8u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)8, c.V0, mode);

        bool carFound;
        if (c.V0 == 0u)
        {
            // S2 keeps the car-info pointer for every picker and for the tail. Both branches set
            // it before any call is made.
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            carFound = PickCarByMode();
        }
        else
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // The table at 0x80011AA0 holds one word per mode. For example, mode 2 is shifted to
            // offset 8, so its entry is read from 0x80011AA8.
            c.V0 = 0x80010000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHi = c.V0;
            c.V0 = c.V0 + 0x1AA0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x1AA0, c.V0, tableHi);
            uint unscaled = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, unscaled);
            uint entryOffset = c.V1;
            uint tableBase = c.V0;
            c.V1 = entryOffset + tableBase;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, entryOffset, tableBase);
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);

            // The entry is a code address, and four known addresses map to the local pickers.
            // PickListedCar and PickPresetCar have no failure path, so they always count as
            // success.
            switch (c.V0)
            {
                case 0x8003C57Cu:
                    PickListedCar();
                    carFound = true;
                    break;
                case 0x8003C5E0u:
                    PickPresetCar();
                    carFound = true;
                    break;
                case 0x8003C61Cu:
                    carFound = PickCarByFlag();
                    break;
                case 0x8003C6C4u:
                    carFound = PickCarByMode();
                    break;
                default:
                    // Any other address is passed to Dispatcher.Call, and this method returns
                    // right after it without running the tail below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }

        if (carFound)
        {
            // Tail: the byte at record+197 indexes the record's table at +175. For example, a 3 at
            // +197 reads record+178 and stores that byte back at +197. V0 is then set to 1.
            c.V0 = mem.ReadU8(c.S2 + 197u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint info = c.S2;
            uint colourSlot = c.V0;
            c.V0 = info + colourSlot;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, info, colourSlot);
            c.V1 = mem.ReadU8(c.V0 + 175u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 197u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 197u, c.V1);
        }
        else
        {
            // Every false return from a picker happens before GetStockCar runs, so this method
            // writes nothing into the record on that path.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        // Epilogue: reloads RA, S2, S1 and S0 from the slots saved above and pops the 32-byte
        // frame.
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint frameSp = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);

        // Takes the index byte from data+92 (data being 0x801158B8, held in S1). After GetStockCar
        // it compares that byte, signed, with the word at the start of the manager object. Only
        // when the byte is smaller does record+197 take data[slot+96]. Record+199 always gets
        // data[slot+192], where slot is the signed byte at record+0.
        void PickListedCar()
        {
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint managerHi = c.S0;
            c.A0 = c.S0 + 0x552Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)0x552C, c.A0, managerHi);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint dataHi = c.V0;
            c.S1 = c.V0 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)0x58B8, c.S1, dataHi);
            c.A1 = mem.ReadU8(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            // RA is set to the address after the call, as a linked call would leave it, before
            // control passes to the callee.
            c.RA = 0x8003C598u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetStockCar__11tCarManagersR8tCarInfo(c, m);

            c.V0 = mem.ReadU8(c.S1 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU32(c.S0 + 0x552Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x552Cu, c.V1);
            uint carIndex = c.V0;
            uint carCount = c.V1;
            c.V0 = (int)carIndex < (int)carCount ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, carIndex, carCount);
            if (c.V0 != 0u)
            {
                // The slot byte is sign-extended, so 0xFF gives -1 and reads data+95, while slot 1
                // reads data+97.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint slot = c.V0;
                uint data = c.S1;
                c.V0 = slot + data;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, slot, data);
                c.V0 = mem.ReadU8(c.V0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8(c.S2 + 197u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 197u, c.V0);
            }
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint playerSlot = c.V0;
            uint selectData = c.S1;
            c.V0 = playerSlot + selectData;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, playerSlot, selectData);
            c.V0 = mem.ReadU8(c.V0 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8(c.S2 + 199u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 199u, c.V0);
        }

        // Uses the index byte at data+296, with data held in S0. After GetStockCar it sets
        // record+7 to 1 and record+197 to data[slot+96]. Unlike the other pickers, it leaves
        // record+199 unchanged.
        void PickPresetCar()
        {
            c.A0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint managerHi = c.A0;
            c.A0 = c.A0 + 0x552Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x552C, c.A0, managerHi);
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint dataHi = c.S0;
            c.S0 = c.S0 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)0x58B8, c.S0, dataHi);
            c.A1 = mem.ReadU8(c.S0 + 296u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 0x8003C5FCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetStockCar__11tCarManagersR8tCarInfo(c, m);

            c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint slot = c.V0;
            uint data = c.S0;
            c.V0 = slot + data;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, slot, data);
            c.V1 = mem.ReadU8(c.V0 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V1 was loaded before V0 was overwritten with 1, so these two stores write different
            // values: 1 goes to +7 and the table byte goes to +197.
            mem.WriteU8(c.S2 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 7u, c.V0);
            mem.WriteU8(c.S2 + 197u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 197u, c.V1);
        }

        // Only when the byte at 0x801159E2 equals 1 does it first call func_8001747C(manager, 0).
        // In that case, a result whose low halfword is zero or negative returns false before
        // GetStockCar runs.
        bool PickCarByFlag()
        {
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU8(c.V0 + 0x59E2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint managerHi = c.A0;
                c.A0 = c.A0 + 0x552Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x552C, c.A0, managerHi);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 0x8003C640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8001747C(c, m);
                uint result = c.V0;
                // Shifting left by 16 and then testing signed checks only the low halfword as a
                // signed short. For example, 0x00010000 becomes 0 and fails, 0x0000FFFF becomes
                // negative and fails, and 2 passes.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, result);
                if ((int)c.V0 <= 0)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return false;
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            c.V1 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint dataHi = c.V1;
            c.A1 = c.V1 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, (short)0x58B8, c.A1, dataHi);
            // The byte at data+298 picks where the index comes from: data+291 when it is nonzero,
            // and data+92 when it is zero.
            c.V1 = mem.ReadU8(c.A1 + 298u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 != 0u)
            {
                uint managerBase = c.V0;
                c.A0 = c.V0 + 0x552Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x552C, c.A0, managerBase);
                c.A1 = mem.ReadU8(c.A1 + 291u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            else
            {
                uint managerBase = c.V0;
                c.A0 = c.V0 + 0x552Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x552C, c.A0, managerBase);
                c.A1 = mem.ReadU8(c.A1 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 0x8003C67Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetStockCar__11tCarManagersR8tCarInfo(c, m);

            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint selectHi = c.V0;
            c.V1 = c.V0 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)0x58B8, c.V1, selectHi);
            // The same flag is read again after the call. Only when it is zero does record+197
            // take data[slot+96]. Record+199 is set in both cases.
            c.V0 = mem.ReadU8(c.V1 + 298u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint slot = c.V0;
                uint data = c.V1;
                c.V0 = slot + data;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, slot, data);
                c.V0 = mem.ReadU8(c.V0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8(c.S2 + 197u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 197u, c.V0);
            }
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint playerSlot = c.V0;
            uint selectData = c.V1;
            c.V0 = playerSlot + selectData;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, playerSlot, selectData);
            c.V0 = mem.ReadU8(c.V0 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8(c.S2 + 199u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 199u, c.V0);
            return true;
        }

        // Continues when func_8001747C(manager, 0) returns a positive low halfword; otherwise the
        // byte at 0x801158BC must be 1, or it returns false. When that byte is 2 and the mode is
        // not 3, GetNumTourneyCars(manager, 0) must also return a positive low halfword. The index
        // comes from 0x801159E1 for mode 3 and from 0x801159DB for any other mode. It sets only
        // record+199.
        bool PickCarByMode()
        {
            c.A0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint managerHi = c.A0;
            c.A0 = c.A0 + 0x552Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x552C, c.A0, managerHi);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x8003C6D4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8001747C(c, m);
            uint result = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, result);
            if ((int)c.V0 > 0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU8(c.V0 + 0x58BCu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    return false;
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            // A byte of 1, which was needed when the first call was not positive, fails the test
            // for 2. On that path the tourney count is never checked.
            c.V1 = mem.ReadU8(c.V0 + 0x58BCu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The mode is read again from the screen through S0, which still holds the screen
                // pointer here.
                c.V1 = (uint)(short)mem.ReadU16(c.S0 + 284u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 284u, c.V1);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint tourneyHi = c.A0;
                    c.A0 = c.A0 + 0x552Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x552C, c.A0, tourneyHi);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8003C724u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    GetNumTourneyCars__11tCarManagers(c, m);
                    uint tourneyCars = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tourneyCars);
                    // A count whose low halfword is zero or negative ends the picker before
                    // GetStockCar runs, and the caller then reports 0.
                    if ((int)c.V0 <= 0)
                    {
                        return false;
                    }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            uint managerBase = c.V0;
            c.A0 = c.V0 + 0x552Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)0x552C, c.A0, managerBase);
            c.V1 = (uint)(short)mem.ReadU16(c.S0 + 284u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 284u, c.V1);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Mode 3 reads its index from 0x801159E1; every other mode uses 0x801159DB.
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = mem.ReadU8(c.V0 + 0x59DBu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = mem.ReadU8(c.V0 + 0x59E1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = 0x8003C764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetStockCar__11tCarManagersR8tCarInfo(c, m);

            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Record+199 takes data[slot+192], using the signed slot byte at record+0. Record+197
            // is then remapped only by the caller's tail.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint dataHi = c.V0;
            c.V0 = c.V0 + 0x58B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x58B8, c.V0, dataHi);
            uint playerSlot = c.V1;
            uint selectData = c.V0;
            c.V1 = playerSlot + selectData;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, playerSlot, selectData);
            c.V0 = mem.ReadU8(c.V1 + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8(c.S2 + 199u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 199u, c.V0);
            return true;
        }
    }
}
