/*
 * Initialises a group of globals in the 0x8005xxxx area from the selector passed in A0, then
 * reserves four memory blocks through reservememadr and records each returned address. The block
 * setup runs first: the halfwords at 0x8005318C and 0x8005318E are set, two table entries chosen
 * by A0 are copied, and Movie_SetDecodeOffset and settrans are called. Then
 * Platform_ResetDCTBuffer, CD_Restart, three CdControlB calls and four zero-argument resets run.
 * Each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 * Movie_DeInit__Fv lets hook slot 848 replace its _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;
namespace Recompiled;

public static unsafe partial class nfs4_front {
    /// <summary>
    /// Reads its one input from A0 and keeps it in A3 across the branch, using only its low byte as
    /// a table index. By the time it returns, A0 to A3, V0, V1, LO and HI have all been
    /// overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Movie_Init__Fc_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 24-byte frame whose only used word, SP+16, holds RA; every nested call below
        // loads its own RA first, so the caller's return address would be lost without this slot.
        c.SP -= 24;
        // The Pgxp calls use CPU register numbers as shown here: 29 is SP, 31 is RA, 2 and 3 are
        // V0 and V1, 4 to 7 are A0 to A3.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
        memory.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint oldV0 = c.V0;
        // V0 becomes 0x80052E88 and is then tested; the branch chooses the halfwords written to
        // 0x8005318C and 0x8005318E, which later size the third reserved block.
        c.V0 += 0x2E88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x2E88, c.V0, oldV0);
        // This branch writes 1 to both halfwords.
        if (c.V0 == 0) {
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            memory.WriteU16(c.V0 + 0x318C, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.V0 + 0x318C), c.V1);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            memory.WriteU16(c.V0 + 0x318E, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.V0 + 0x318E), c.V1);
        } else {
            // This branch writes 3 to 0x8005318C and 2 to 0x8005318E.
            c.A3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.V1 + 0x318C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1 + 0x318C), c.V0);
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            memory.WriteU16(c.V1 + 0x318E, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.V1 + 0x318E), c.V0);
        }
        // A0, A1 and A2 are zeroed as arguments for Movie_SetDecodeOffset, while A3 still holds
        // the caller's A0 until the first table read replaces it.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        oldV0 = c.V0;
        c.V0 += 0x2EA8;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x2EA8, c.V0, oldV0);
        uint oldA3 = c.A3;
        // The low byte of the input, doubled, is a byte offset into halfword tables. For an input
        // of 0x105 the byte is 5 and the offset is 10, so the reads come from 0x80052EB2 and
        // 0x80052EA6. V1 keeps this offset for the second lookup.
        c.V1 = c.A3 & 0xFF;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, 0xFF, c.V1, oldA3);
        uint oldV1 = c.V1;
        c.V1 <<= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, oldV1);
        uint indexOffset = c.V1;
        uint tableBase = c.V0;
        c.V0 = indexOffset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, indexOffset, tableBase);
        // This read is zero-extended, with no cast to short, and its halfword is copied to
        // 0x8005319A.
        c.A3 = memory.ReadU16(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0, c.A3);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU16(c.V0 + 0x319A, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (c.V0 + 0x319A), c.A3);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        oldV0 = c.V0;
        c.V0 += 0x2E9C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x2E9C, c.V0, oldV0);
        uint secondIndexOffset = c.V1;
        uint secondTableBase = c.V0;
        // Adds the same offset to the table at 0x80052E9C; the entry read there is stored to
        // 0x80053198.
        c.V1 = secondIndexOffset + secondTableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, secondIndexOffset, secondTableBase);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = memory.ReadU16(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1, c.V1);
        // A3 = 0x100 is the fourth argument to Movie_SetDecodeOffset, which receives A0, A1 and A2
        // as zero.
        c.A3 = 0x100;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        memory.WriteU16(c.V0 + 0x3198, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.V0 + 0x3198), c.V1);
        c.RA = 0x8004CB7C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Movie_SetDecodeOffset__Fssss(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Clears the three consecutive words at 0x8005319C, 0x800531A0 and 0x800531A4 before
        // settrans is called with A0 = 0.
        memory.WriteU32(c.V0 + 0x319C, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 0x319C), 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.V0 + 0x31A0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 0x31A0), 0);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU32(c.V0 + 0x31A4, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V0 + 0x31A4), 0);
        c.RA = 0x8004CB9C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        settrans(c, m);
        // The first reservememadr call takes A0 = 0x80012740, A1 = 0x20000 | 0x8000 = 0x28000 and
        // A2 = 0x10. The halfword at 0x80052EC0 is cleared just before the call.
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint oldA0 = c.A0;
        c.A0 += 0x2740;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x2740, c.A0, oldA0);
        c.A1 = 0x20000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint oldA1 = c.A1;
        c.A1 |= 0x8000;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x8000, c.A1, oldA1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        memory.WriteU16(c.V0 + 0x2EC0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.V0 + 0x2EC0), 0);
        c.RA = 0x8004CBBC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        // The second call uses the same A1 and A2 with A0 = 0x80012748.
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint secondOldA0 = c.A0;
        c.A0 += 0x2748;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x2748, c.A0, secondOldA0);
        c.A1 = 0x20000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint secondOldA1 = c.A1;
        c.A1 |= 0x8000;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 0x8000, c.A1, secondOldA1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Saves the first call's result from V0 to 0x800531E8 now, because the second call
        // overwrites V0.
        memory.WriteU32(c.V1 + 0x31E8, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 + 0x31E8), c.V0);
        c.RA = 0x8004CBDC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Both halfwords are read back sign-extended; the branch above left them as 1 and 1, or as
        // 3 and 2.
        c.V1 = (uint)(short)memory.ReadU16(c.V1 + 0x318C);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V1 + 0x318C), c.V1);
        c.A0 = (uint)(short)memory.ReadU16(c.A0 + 0x318E);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.A0 + 0x318E), c.A0);
        uint unshiftedV1 = c.V1;
        c.V1 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, unshiftedV1);
        // The third block's size is ((a << 5) / b) * 480, where a and b are the halfwords at
        // 0x8005318C and 0x8005318E. The multiply is done as ((q << 4) - q) << 5. With 3 and 2: 96
        // / 2 = 48, 48 * 15 = 720, and 720 << 5 = 23040 (0x5A00). With 1 and 1 the size is 32 *
        // 480 = 15360.
        uint dividend = c.V1;
        uint divisor = c.A0;
        // A zero divisor leaves LO and HI unchanged and then calls Bios.Break, so the quotient
        // taken afterwards is whatever LO already held.
        if (divisor != 0) {
            c.LO = dividend / divisor;
            c.HI = dividend % divisor;
        }
        if (Pgxp.CpuTracking) PgxpCpu.Div(3, 4, c.HI, c.LO, dividend, divisor, false);
        if (c.A0 == 0) {
            Bios.Break(c, m);
        }
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // Stores the second call's result at 0x800531EC before the third call replaces V0.
        memory.WriteU32(c.A1 + 0x31EC, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1 + 0x31EC), c.V0);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint thirdOldA0 = c.A0;
        c.A0 += 0x2750;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x2750, c.A0, thirdOldA0);
        uint quotient = c.V1;
        c.A1 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 3, 4, c.A1, quotient);
        uint minuend = c.A1;
        uint subtrahend = c.V1;
        c.A1 = minuend - subtrahend;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, minuend, subtrahend);
        uint unshiftedA1 = c.A1;
        c.A1 <<= 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, unshiftedA1);
        c.RA = 0x8004CC28;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        c.A0 = 0x80010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint fourthOldA0 = c.A0;
        c.A0 += 0x2758;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x2758, c.A0, fourthOldA0);
        // The fourth call takes A0 = 0x80012758, A1 = 0x10000 and A2 = 0x10. The third result is
        // stored to 0x800531F0 first, and the fourth goes to 0x800531F4 after the call.
        c.A1 = 0x10000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.A2 = 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        memory.WriteU32(c.V1 + 0x31F0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 + 0x31F0), c.V0);
        c.RA = 0x8004CC44;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        reservememadr(c, m);
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        memory.WriteU32(c.V1 + 0x31F4, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.V1 + 0x31F4), c.V0);
        c.RA = 0x8004CC50;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Runs only after all four block addresses are recorded; CD_Restart follows with A0 = 0.
        Platform_ResetDCTBuffer__Fv(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8004CC58;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CD_Restart(c, m);
        // Three CdControlB calls follow with commands 0xB, 0x9 and 0xC in that order, each with A1
        // and A2 zero.
        c.A0 = 0xB;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 0x8004CC68;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControlB(c, m);
        c.A0 = 0x9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 0x8004CC78;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControlB(c, m);
        c.A0 = 0xC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 0x8004CC88;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdControlB(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8004CC90;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Each of the four calls that follow, DecDCToutCallback, CdDataCallback, CdReadyCallback
        // and DecDCTvlcSize, is passed A0 = 0.
        DecDCToutCallback(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8004CC98;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdDataCallback(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8004CCA0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CdReadyCallback(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        c.RA = 0x8004CCA8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DecDCTvlcSize(c, m);
        // Restores the caller's RA from SP+16 and releases the 24-byte frame, so SP matches its
        // value on entry.
        c.RA = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint oldSp = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
        return;
    }

    /// <summary>
    /// When a delegate is installed in hook slot 848, it runs in place of the unmodified body and
    /// receives the same CpuContext and memory; otherwise Movie_DeInit__Fv_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(848)]
    public static void Movie_DeInit__Fv(CpuContext c, IMemory m) {
        if (__HookSlots[848] is { } hook) { hook(c, m); return; }
        Movie_DeInit__Fv_Orig(c, m);
    }
}
