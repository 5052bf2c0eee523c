/*
 * Decides whether one car entry is valid and returns 1 or 0 (or a tournament check's result) in
 * V0, working on CpuContext registers and PSMemory. The prologue saves the callee-saved registers
 * and normalises the arguments. CheckCar then picks one of two tests: an entry at or past the list
 * count is looked up in flag-selected byte tables, while an entry inside the list is read as a
 * 204-byte record and checked by type. CheckCar returns a stage number, and the chain of ifs after
 * it runs the remaining stages in a fixed order. S0 holds the running result across every stage,
 * and S4, S2, S1 and S3 hold the inputs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ValidCar__16tListIteratorCar7tPlayerc_Orig(CpuContext ctx, IMemory mem) {
            // Stage numbers returned by CheckCar and CheckResult. The dispatch at the end tests
            // them in rising order, so a stage can only hand on to a higher one. StageReturn means
            // V0 already holds the result, and StageReturnS0 means V0 must be copied from S0.
            const int StageFlagCheck = 0;
            const int StageMarkValid = 1;
            const int StagePostCheck = 2;
            const int StageTournament = 3;
            const int StageReturnS0 = 4;
            const int StageReturn = 5;

            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // here.
            PSMemory ps = (PSMemory)mem;
            uint prev = ctx.SP;
            // Reserves 0x128 bytes of frame. 0x110–0x127 hold the saved S0–S4 and RA, 0x10 is a
            // buffer filled by GetGarageCar, and 0xE0 is a buffer filled by GetTrack.
            ctx.SP = ctx.SP - 0x128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x128), ctx.SP, prev);
            ps.WriteU32(ctx.SP + 0x120, ctx.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, ctx.SP + 0x120, ctx.S4);
            // S4 keeps the object pointer for the whole call, because A0 is reused for every
            // callee argument.
            ctx.S4 = ctx.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, ctx.S4);
            ps.WriteU32(ctx.SP + 0x118, ctx.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 0x118, ctx.S2);
            ctx.S2 = ctx.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, ctx.S2);
            ps.WriteU32(ctx.SP + 0x114, ctx.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 0x114, ctx.S1);
            ctx.S1 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, ctx.S1);
            // V0 is loaded with 0xFFFFFFFF only so it can be compared against A1. When A1 equals
            // it, S1 stays 0, so an all-ones selector behaves exactly like selector 0.
            ctx.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            ps.WriteU32(ctx.SP + 0x124, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 0x124, ctx.RA);
            ps.WriteU32(ctx.SP + 0x11C, ctx.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.SP + 0x11C, ctx.S3);
            if (ctx.A1 == ctx.V0) {
                // Both branches save S0 into the same slot. Only the else branch copies A1 into
                // S1.
                ps.WriteU32(ctx.SP + 0x110, ctx.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 0x110, ctx.S0);
            } else {
                ps.WriteU32(ctx.SP + 0x110, ctx.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 0x110, ctx.S0);
                ctx.S1 = ctx.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, ctx.S1);
            }
            // S0 is the result flag. It starts at 0, so any path that returns StageReturnS0
            // without setting it yields "not valid".
            ctx.S0 = 0x0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
            // Shifting left then right by 16 sign-extends the low half of S1. For example, S1 =
            // 0x00010001 gives 1, which selects the extra check below.
            ctx.V0 = ctx.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, ctx.V0, ctx.S1);
            prev = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, prev);
            ctx.V1 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
            // S3 is a second copy of the selector, used only by the flag-0x42 table lookup in
            // CheckCar. The block below may clear it while S1 keeps its value.
            ctx.S3 = ctx.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 17, ctx.S3);
            // When the selector is 1, func_8001747C is called with the list header and 1. If the
            // low 16 bits of its result are zero or negative as a signed value, S3 is cleared (S0
            // is still 0 here), so that lookup falls back to row 0.
            if (ctx.V0 == ctx.V1) {
                ctx.A0 = ps.ReadU32(ctx.S4 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S4 + 0x14, ctx.A0);
                ctx.A1 = ctx.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, ctx.A1);
                ctx.RA = 0x8001826C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                func_8001747C(ctx, mem);
                prev = ctx.V0;
                ctx.V0 = ctx.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, ctx.V0, prev);
                // Shifting left by 16 moves bit 15 into the sign bit. So 0x8000 counts as ≤ 0, and
                // 0x10000 becomes 0 and also counts as ≤ 0.
                if ((int)ctx.V0 <= 0) {
                    ctx.S3 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, ctx.S3);
                }
            }
            // A0 is reloaded because the call above may have changed it. The word at the list
            // header is the entry count, and the header stays in A0 for CheckCar.
            ctx.A0 = ps.ReadU32(ctx.S4 + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S4 + 0x14, ctx.A0);
            ctx.V0 = ps.ReadU32(ctx.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.A0, ctx.V0);
            ctx.V1 = ctx.S2 & 0xFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)0xFF, ctx.V1, ctx.S2);
            uint index = ctx.V1;
            uint count = ctx.V0;
            // An unsigned compare of index against count. V0 = 1 sends CheckCar into the in-list
            // record path, and 0 sends it into the past-the-end table path.
            ctx.V0 = index < count ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 3, 2, ctx.V0, index, count);

            // A local function so that its early returns can name the next stage. It captures ctx
            // and ps and reads the registers left by the prologue: A0 = header, V1 = index, S1/S3
            // = selector, S2 = raw index.
            int CheckCar() {
                uint x, y, p;
                // An in-list index only prepares idx*2 in V0 and jumps to the record path after
                // this if/else.
                if (ctx.V0 != 0x0) {
                    ctx.V0 = ctx.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, ctx.V1);
                } else {
                    ctx.V0 = ctx.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, ctx.V1);
                    // Past the end of the list, the byte at the header address is subtracted from
                    // S2. This rebases the index into the extra tables. For example, a raw index
                    // of 12 with a header byte of 10 gives 2.
                    ctx.V0 = ps.ReadU8(ctx.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ctx.V1 = ps.ReadU32(ctx.S4 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S4 + 0x10, ctx.V1);
                    x = ctx.S2;
                    y = ctx.V0;
                    ctx.S2 = x - y;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 2, ctx.S2, x, y);
                    // Flag bit 0x20 in the object's flag word chooses the table at header+0x108.
                    // Otherwise bits 0x42 choose the table at header+8.
                    ctx.V0 = ctx.V1 & 0x20;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x20, ctx.V0, ctx.V1);
                    if (ctx.V0 != 0x0) {
                        ctx.V0 = ctx.S2 & 0xFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)0xFF, ctx.V0, ctx.S2);
                        p = ctx.V0;
                        ctx.V0 = ctx.V0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, p);
                        ctx.V1 = ctx.S1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, ctx.V1, ctx.S1);
                        p = ctx.V1;
                        // Shifting the 16-bit selector left by 16 and then arithmetically right by
                        // 9 multiplies it by 128. Each selector row is therefore 128 bytes of
                        // 4-byte entries. For example, index 2 with selector 1 gives header + 8 +
                        // 128 + 0x108.
                        ctx.V1 = (uint)((int)ctx.V1 >> 9);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 9, ctx.V1, p);
                        x = ctx.V0;
                        y = ctx.V1;
                        ctx.V0 = x + y;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                        x = ctx.A0;
                        y = ctx.V0;
                        ctx.V0 = x + y;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, ctx.V0, x, y);
                        ctx.V0 = (uint)(sbyte)ps.ReadU8(ctx.V0 + 0x108);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A negative signed byte means not valid, and V0 gets S0, which is 0 here.
                        // A non-negative byte sets S0 = 1 and returns it.
                        if ((int)ctx.V0 < 0) {
                            ctx.V0 = ctx.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                            return StageReturn;
                        }
                        ctx.V0 = ctx.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                        ctx.S0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                        return StageReturnS0;
                    }
                    ctx.V0 = ctx.S2 & 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)0xFF, ctx.V0, ctx.S2);
                    ctx.V0 = ctx.V1 & 0x42;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)0x42, ctx.V0, ctx.V1);
                    // With none of the 0x42 bits set, the past-the-end entry is rejected:
                    // StageReturnS0 returns S0, which is still 0.
                    if (ctx.V0 == 0x0) {
                        ctx.V0 = ctx.S2 & 0xFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)0xFF, ctx.V0, ctx.S2);
                        return StageReturnS0;
                    }
                    ctx.V0 = ctx.S2 & 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)0xFF, ctx.V0, ctx.S2);
                    p = ctx.V0;
                    ctx.V0 = ctx.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, p);
                    // This lookup uses S3 rather than S1, so when the selector-1 check cleared S3,
                    // row 0 of the table at header+8 is read.
                    ctx.V1 = ctx.S3 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 16, ctx.V1, ctx.S3);
                    p = ctx.V1;
                    ctx.V1 = (uint)((int)ctx.V1 >> 9);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 9, ctx.V1, p);
                    x = ctx.V0;
                    y = ctx.V1;
                    ctx.V0 = x + y;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                    x = ctx.A0;
                    y = ctx.V0;
                    ctx.V0 = x + y;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, ctx.V0, x, y);
                    // The table byte is kept signed in A1 and passed on to func_80016374 together
                    // with the header in A0. A non-negative byte marks the car valid so far.
                    ctx.A1 = (uint)(sbyte)ps.ReadU8(ctx.V0 + 0x8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    if ((int)ctx.A1 >= 0) {
                        ctx.S0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                    }
                    ctx.RA = 0x80018318;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    // func_80016374's result is treated as a record pointer. Its byte at +0xBF is
                    // checked only when the global byte at 0x801158BC equals 1.
                    func_80016374(ctx, mem);
                    ctx.A0 = ctx.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, ctx.A0);
                    ctx.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    ctx.V1 = ps.ReadU8(ctx.V0 + 0x58BC);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    ctx.V0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    if (ctx.V1 == ctx.V0) {
                        ctx.V0 = ps.ReadU8(ctx.A0 + 0xBF);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // A zero byte at +0xBF forces a result of 0 regardless of S0.
                        if (ctx.V0 == 0x0) {
                            ctx.V0 = 0x0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
                            return StageReturn;
                        }
                        ctx.V0 = 0x0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
                    }
                    // If the table byte was negative, 0 is returned here before any further flag
                    // tests.
                    if (ctx.S0 == 0x0) {
                        ctx.V0 = ctx.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                        return StageReturn;
                    }
                    ctx.V0 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                    ctx.V0 = ps.ReadU32(ctx.S4 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S4 + 0x10, ctx.V0);
                    p = ctx.V0;
                    ctx.V0 = ctx.V0 & 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x40, ctx.V0, p);
                    // Without flag 0x40, the car stands as valid and S0 = 1 is returned. A2 is
                    // still set to the frame buffer, which has no effect on this path.
                    if (ctx.V0 == 0x0) {
                        ctx.A2 = ctx.SP + 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x10, ctx.A2, ctx.SP);
                        return StageReturnS0;
                    }
                    ctx.A2 = ctx.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0x10, ctx.A2, ctx.SP);
                    ctx.A0 = ps.ReadU32(ctx.S4 + 0x14);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S4 + 0x14, ctx.A0);
                    ctx.A1 = ctx.S2 & 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 18, (ushort)0xFF, ctx.A1, ctx.S2);
                    // The first halfword of the header is added to the rebased index, and the sum
                    // is sign-extended to 16 bits. That garage slot, along with A3 = 0 and the
                    // buffer at SP+0x10, is handed to GetGarageCar.
                    ctx.V0 = ps.ReadU16(ctx.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.A0, ctx.V0);
                    ctx.A3 = 0x0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
                    x = ctx.A1;
                    y = ctx.V0;
                    ctx.A1 = x + y;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, ctx.A1, x, y);
                    p = ctx.A1;
                    ctx.A1 = ctx.A1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, ctx.A1, p);
                    p = ctx.A1;
                    ctx.A1 = (uint)((int)ctx.A1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, ctx.A1, p);
                    ctx.RA = 0x8001837C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    GetGarageCar__11tCarManagersR8tCarInfos(ctx, mem);
                    ctx.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    p = ctx.A0;
                    ctx.A0 = ctx.A0 + 0x5D90;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x5D90, ctx.A0, p);
                    // The garage buffer filled at SP+0x10 is the second argument to the tournament
                    // validation in the dispatch below, with A0 set to the address 0x80115D90.
                    ctx.A1 = ctx.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, ctx.A1, ctx.SP);
                    return StageTournament;
                }
                // In-list path. Starting from V0 = idx*2, this builds idx*3 and then idx*48 +
                // idx*3 = idx*51, and the shift by 2 below gives idx*204. Entries are 204-byte
                // records from the array pointed to by the word at header+4. For example, index 2
                // ends at base + 408.
                x = ctx.V0;
                y = ctx.V1;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                ctx.V1 = ctx.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, ctx.V1, ctx.V0);
                x = ctx.V0;
                y = ctx.V1;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                ctx.V1 = ps.ReadU32(ctx.A0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.A0 + 0x4, ctx.V1);
                p = ctx.V0;
                ctx.V0 = ctx.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, p);
                ctx.A2 = ctx.V0 + ctx.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, ctx.A2, ctx.V0, ctx.V1);
                ctx.V0 = ps.ReadU8(ctx.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                p = ctx.V0;
                ctx.V0 = ctx.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, ctx.V0, p);
                // The record's first byte, read as signed, is kept in A1. It serves three
                // purposes: a negative value rejects the entry, it is an offset into the header
                // for the +0x238 byte, and it is the value compared against 0x1C and used to index
                // the 0x801158B8 table.
                ctx.A1 = (uint)((int)ctx.V0 >> 24);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 24, ctx.A1, ctx.V0);
                ctx.V0 = ctx.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, ctx.V0);
                // Both branches compute header + byte, but a negative byte returns right away with
                // S0 = 0.
                if ((int)ctx.V0 < 0) {
                    x = ctx.A0;
                    y = ctx.V0;
                    ctx.V0 = x + y;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, ctx.V0, x, y);
                    return StageReturnS0;
                }
                x = ctx.A0;
                y = ctx.V0;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, ctx.V0, x, y);
                ctx.V0 = ps.ReadU8(ctx.V0 + 0x238);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A zero byte at header + offset + 0x238 rejects the entry with result 0.
                if (ctx.V0 == 0x0) {
                    ctx.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    return StageReturnS0;
                }
                ctx.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V1 = ps.ReadU8(ctx.V0 + 0x58BC);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ctx.V0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                // When the global byte at 0x801158BC equals 1, the record's byte at +0xBF must be
                // non-zero, or the result is 0. In both cases V1 gets the index again for the
                // address rebuilt below.
                if (ctx.V1 != ctx.V0) {
                    ctx.V1 = ctx.S2 & 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)0xFF, ctx.V1, ctx.S2);
                } else {
                    ctx.V1 = ctx.S2 & 0xFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 18, (ushort)0xFF, ctx.V1, ctx.S2);
                    ctx.V0 = ps.ReadU8(ctx.A2 + 0xBF);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (ctx.V0 == 0x0) {
                        ctx.V0 = 0x0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, ctx.V0);
                        return StageReturn;
                    }
                }
                // The record address is recomputed the same way (idx*204 + array base) so that its
                // type byte at +2 can be read.
                ctx.V0 = ctx.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, ctx.V1);
                x = ctx.V0;
                y = ctx.V1;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                ctx.V1 = ctx.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, ctx.V1, ctx.V0);
                ctx.A0 = ps.ReadU32(ctx.S4 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S4 + 0x14, ctx.A0);
                x = ctx.V0;
                y = ctx.V1;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                ctx.V1 = ps.ReadU32(ctx.A0 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.A0 + 0x4, ctx.V1);
                p = ctx.V0;
                ctx.V0 = ctx.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, ctx.V0, p);
                ctx.A2 = ctx.V0 + ctx.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, ctx.A2, ctx.V0, ctx.V1);
                ctx.V1 = ps.ReadU8(ctx.A2 + 0x2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ctx.V0 = 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                // A type byte of 7 skips the else block and continues to the flag-0xC bitmask test
                // after it. Every other type returns from inside the else.
                if (ctx.V1 == ctx.V0) {
                    ctx.V0 = (int)ctx.V1 < 0x8 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x8, ctx.V0, ctx.V1);
                } else {
                    ctx.V0 = (int)ctx.V1 < 0x8 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x8, ctx.V0, ctx.V1);
                    // For types of 8 and above, type 8 goes to StageFlagCheck, where flag 0x10
                    // alone decides. Any larger type goes to StagePostCheck with S0 still 0, which
                    // means "not valid".
                    if (ctx.V0 == 0x0) {
                        ctx.V0 = 0x8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        return ctx.V1 != ctx.V0 ? StagePostCheck : StageFlagCheck;
                    }
                    ctx.V0 = 0x8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    if ((int)ctx.V1 < 0) {
                        return StagePostCheck;
                    }
                    // For types 0–6, S0 becomes 1 when either flag bit 0x81 is set. Later tests
                    // can clear it again.
                    ctx.V0 = ps.ReadU32(ctx.S4 + 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S4 + 0x10, ctx.V0);
                    p = ctx.V0;
                    ctx.V0 = ctx.V0 & 0x81;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x81, ctx.V0, p);
                    if (ctx.V0 == 0x0) {
                        ctx.V0 = ctx.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, ctx.V0, ctx.A1);
                    } else {
                        ctx.V0 = ctx.A1 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, ctx.V0, ctx.A1);
                        ctx.S0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                    }
                    p = ctx.V0;
                    ctx.V0 = (uint)((int)ctx.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, ctx.V0, p);
                    ctx.V1 = 0x1C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                    // Only a first byte of 0x1C gets the extra global checks. Any other value goes
                    // to CheckResult with S0 as it is.
                    if (ctx.V0 != ctx.V1) {
                        ctx.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        return StagePostCheck;
                    }
                    ctx.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    ctx.V1 = ctx.V0 + 0x58B8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)0x58B8, ctx.V1, ctx.V0);
                    ctx.V0 = ps.ReadU8(ctx.V1 + 0x12A);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    ctx.A0 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                    // S0 is cleared if the byte at 0x801158B8+0x12A equals 1, or the byte at +3
                    // equals 1, or the byte at +4 is non-zero. It is kept only when all three
                    // tests fail.
                    if (ctx.V0 != ctx.A0) {
                        ctx.V0 = ps.ReadU8(ctx.V1 + 0x3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (ctx.V0 != ctx.A0) {
                            ctx.V0 = ps.ReadU8(ctx.V1 + 0x4);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (ctx.V0 == 0x0) {
                                return StagePostCheck;
                            }
                        }
                    }
                    ctx.S0 = 0x0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                    return StagePostCheck;
                }
                // Type 7 path: with neither flag bit 0xC set, S0 is still 0 and CheckResult
                // returns 0.
                ctx.V0 = ps.ReadU32(ctx.S4 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S4 + 0x10, ctx.V0);
                p = ctx.V0;
                ctx.V0 = ctx.V0 & 0xC;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xC, ctx.V0, p);
                if (ctx.V0 == 0x0) {
                    ctx.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    return StagePostCheck;
                }
                ctx.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.A3 = ctx.V0 + 0x58B8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)0x58B8, ctx.A3, ctx.V0);
                ctx.A0 = ctx.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 16, ctx.A0, ctx.A1);
                p = ctx.A0;
                ctx.A0 = (uint)((int)ctx.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, ctx.A0, p);
                // Builds (short)firstByte + (short)selector*48 + 0x801158B8 into S1. This
                // overwrites the selector, which is not used again. The signed byte at that
                // address + 0xC0 selects a bit.
                ctx.V1 = ctx.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, ctx.V1, ctx.S1);
                p = ctx.V1;
                ctx.V1 = (uint)((int)ctx.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, ctx.V1, p);
                ctx.V0 = ctx.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, ctx.V1);
                x = ctx.V0;
                y = ctx.V1;
                ctx.V0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, x, y);
                p = ctx.V0;
                ctx.V0 = ctx.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, ctx.V0, p);
                x = ctx.A0;
                y = ctx.V0;
                ctx.A0 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, ctx.A0, x, y);
                ctx.S1 = ctx.A0 + ctx.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 4, 7, ctx.S1, ctx.A0, ctx.A3);
                ctx.V0 = ps.ReadU8(ctx.A2 + 0xAE);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                ctx.V1 = (uint)(sbyte)ps.ReadU8(ctx.S1 + 0xC0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // Only the low five bits of the table byte act as the shift, just as MIPS SRAV
                // masks its amount. For example, a byte of 3 tests bit 3 of the record's byte at
                // +0xAE, and a clear bit means "not valid".
                int shift = (int)ctx.V1 & 31;
                p = ctx.V0;
                ctx.V0 = (uint)((int)p >> shift);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, shift, ctx.V0, p);
                p = ctx.V0;
                ctx.V0 = ctx.V0 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, ctx.V0, p);
                if (ctx.V0 == 0x0) {
                    ctx.A0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                    return StagePostCheck;
                }
                ctx.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                p = ctx.A0;
                ctx.A0 = ctx.A0 + 0x5D08;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x5D08, ctx.A0, p);
                ctx.A1 = ps.ReadU8(ctx.A3 + 0x23);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                ctx.A2 = ctx.SP + 0xE0;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)0xE0, ctx.A2, ctx.SP);
                ctx.RA = 0x80018514;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                // GetTrack fills the 0xE0 frame buffer for the track number stored in the byte at
                // 0x801158B8+0x23. Its byte at buffer offset 0x18 (SP+0xF8) is compared below.
                GetTrack__13tTrackManagersR17tTrackInformation(ctx, mem);
                ctx.A0 = 0xB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                ctx.RA = 0x8001851C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                // When cheat code 0xB is enabled, the type-7 entry is marked valid straight away.
                // V0 from the cheat call decides this.
                FECheat_IsCheatEnabled__F10tCheatCode(ctx, mem);
                if (ctx.V0 != 0x0) {
                    return StageMarkValid;
                }
                ctx.V1 = ps.ReadU8(ctx.SP + 0xF8);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ctx.V0 = (uint)(sbyte)ps.ReadU8(ctx.S1 + 0xC0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Otherwise the type-7 entry is valid only when the track buffer byte equals the
                // table byte at S1+0xC0. The unsigned and sign-extended reads can match only for
                // values 0–127.
                if (ctx.V1 != ctx.V0) {
                    return StagePostCheck;
                }
                ctx.S0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                return StagePostCheck;
            }

            // CheckResult takes a positive S0 through the final flag checks. It is the only place
            // that can route an in-list record to the tournament validation.
            int CheckResult() {
                uint x, y, p;
                // A zero S0 ends the call with result 0. Nothing after this can turn a rejected
                // entry into a valid one.
                if (ctx.S0 == 0x0) {
                    ctx.V0 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                    return StageReturn;
                }
                ctx.V0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                // Without flag bit 0x1, or when the global byte at 0x801158BC is not 2, the 1 in
                // S0 is the result.
                ctx.V0 = ps.ReadU32(ctx.S4 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S4 + 0x10, ctx.V0);
                p = ctx.V0;
                ctx.V0 = ctx.V0 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x1, ctx.V0, p);
                if (ctx.V0 == 0x0) {
                    ctx.V0 = 0x80110000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    return StageReturnS0;
                }
                ctx.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.V1 = ps.ReadU8(ctx.V0 + 0x58BC);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ctx.V0 = 0x2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                if (ctx.V1 != ctx.V0) {
                    ctx.V0 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                    return StageReturn;
                }
                ctx.V0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
                ctx.A0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, ctx.A0);
                p = ctx.A0;
                ctx.A0 = ctx.A0 + 0x5D90;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x5D90, ctx.A0, p);
                // Rebuilds the record address idx*204 + array base as A1 for the tournament check.
                // This stage is reached only from the in-list path, so the index in S2 is still
                // the original one.
                ctx.V0 = ctx.S2 & 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)0xFF, ctx.V0, ctx.S2);
                ctx.A1 = ctx.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 1, ctx.A1, ctx.V0);
                x = ctx.A1;
                y = ctx.V0;
                ctx.A1 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, ctx.A1, x, y);
                ctx.V0 = ctx.A1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 4, ctx.V0, ctx.A1);
                ctx.V1 = ps.ReadU32(ctx.S4 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S4 + 0x14, ctx.V1);
                x = ctx.A1;
                y = ctx.V0;
                ctx.A1 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, ctx.A1, x, y);
                ctx.V0 = ps.ReadU32(ctx.V1 + 0x4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.V1 + 0x4, ctx.V0);
                p = ctx.A1;
                ctx.A1 = ctx.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, ctx.A1, p);
                x = ctx.V0;
                y = ctx.A1;
                ctx.A1 = x + y;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, ctx.A1, x, y);
                return StageTournament;
            }

            // Runs CheckCar and then falls through each later stage in order. A stage sets the
            // next stage number, so one call can pass through several blocks.
            int stage = CheckCar();
            // Type-8 records end up here: flag bit 0x10 marks them valid, and otherwise S0 stays
            // 0.
            if (stage == StageFlagCheck) {
                ctx.V0 = ps.ReadU32(ctx.S4 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S4 + 0x10, ctx.V0);
                prev = ctx.V0;
                ctx.V0 = ctx.V0 & 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x10, ctx.V0, prev);
                stage = ctx.V0 == 0x0 ? StagePostCheck : StageMarkValid;
            }
            if (stage == StageMarkValid) {
                ctx.S0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, ctx.S0);
                stage = StagePostCheck;
            }
            // MarkValid and the type 0–7 paths all reach CheckResult. It may keep S0, return 0, or
            // continue to the tournament stage.
            if (stage == StagePostCheck) {
                stage = CheckResult();
            }
            // ValidCar__18tTournamentManagerR8tCarInfo receives the manager address in A0 and a
            // car record in A1, which is either the garage buffer or a list record. Its V0 becomes
            // the final result.
            if (stage == StageTournament) {
                ctx.RA = 0x800185B8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                ValidCar__18tTournamentManagerR8tCarInfo(ctx, mem);
                ctx.S0 = ctx.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, ctx.S0);
                stage = StageReturnS0;
            }
            // StageReturn skips this copy, because those paths already stored their result in V0.
            if (stage == StageReturnS0) {
                ctx.V0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, ctx.V0);
            }

            // Restores RA and S0–S4 from the slots written in the prologue and releases the
            // 0x128-byte frame, leaving only V0 as this method's output.
            ctx.RA = ps.ReadU32(ctx.SP + 0x124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 0x124, ctx.RA);
            ctx.S4 = ps.ReadU32(ctx.SP + 0x120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, ctx.SP + 0x120, ctx.S4);
            ctx.S3 = ps.ReadU32(ctx.SP + 0x11C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ctx.SP + 0x11C, ctx.S3);
            ctx.S2 = ps.ReadU32(ctx.SP + 0x118);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 0x118, ctx.S2);
            ctx.S1 = ps.ReadU32(ctx.SP + 0x114);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 0x114, ctx.S1);
            ctx.S0 = ps.ReadU32(ctx.SP + 0x110);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 0x110, ctx.S0);
            prev = ctx.SP;
            ctx.SP = ctx.SP + 0x128;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x128, ctx.SP, prev);
        }
    }
}
