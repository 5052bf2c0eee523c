/*
 * Resets one slot, picked by the index in register A0, across seven word arrays, then calls
 * SNDautovol with an entry read from an eighth array; a second method dispatches
 * UpdateSiren__Fiiiii through a hook slot. The routine works only through the shared CpuContext
 * registers and the PSMemory image. It reserves a 24-byte stack frame and saves RA in it, performs
 * the stores, loads SNDautovol's arguments into A0, A1 and A2, and restores RA and then SP after
 * the call. Every register or memory step is mirrored to the Pgxp CPU tracker when CpuTracking is
 * on, so each tracker block must stay with the operation just before it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Writes 0, 1, 0, 32, 3, 0 and 0 at the index's word in the seven arrays. It then passes the
    /// eighth array's word at (index + 43) * 8 to SNDautovol, with 5 and -1 as the other two
    /// arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SirenOff__Fi_Orig(CpuContext c, IMemory m)
    {
        // m must be a PSMemory, or this cast throws InvalidCastException.
        PSMemory mem = (PSMemory)m;
        // Each __PC_n variable keeps a register's value from before the operation, so the tracker
        // gets the source value after the register has been overwritten.
        uint __PC_0 = c.SP;
        // RA is kept at SP + 16 inside this 24-byte frame.
        c.SP = c.SP - 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            // The tracker takes MIPS register numbers: 29 is SP, 2 is V0, 3 is V1, 4 to 6 are A0
            // to A2, 31 is RA and 0 is the zero register.
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, __PC_0);
        }
        // Every array address starts from this constant plus a negative offset. For example,
        // 2148597760 - 1452 = 2148596308 is the first array's base.
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_1 = c.V0;
        c.V0 = c.V0 - 1452u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1452, c.V0, __PC_1);
        }
        uint __PC_2 = c.A0;
        // A1 holds the index times 4, the byte offset of a 32-bit word; index 2 gives 8. The six
        // stores that follow reuse this offset.
        c.A1 = c.A0 << 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 4, 2, c.A1, __PC_2);
        }
        uint __PC_3 = c.A1;
        uint temp1 = c.V0;
        c.V0 = __PC_3 + temp1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_3, temp1);
        }
        // RA must be saved before it is overwritten ahead of the SNDautovol call.
        mem.WriteU32(c.SP + 16u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }
        mem.WriteU32(c.V0, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
        }
        // The bases step by -1428, -1404, -1356, -1332, -1284 and -1260. These are gaps of 24 or
        // 48 bytes, so arrays sit close together and a larger index can reach into the next base's
        // range.
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_4 = c.V0;
        c.V0 = c.V0 - 1428u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1428, c.V0, __PC_4);
        }
        uint __PC_5 = c.A1;
        uint temp2 = c.V0;
        c.V0 = __PC_5 + temp2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_5, temp2);
        }
        c.V1 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(c.V0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_6 = c.V0;
        c.V0 = c.V0 - 1404u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1404, c.V0, __PC_6);
        }
        uint __PC_7 = c.A1;
        uint temp3 = c.V0;
        c.V0 = __PC_7 + temp3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_7, temp3);
        }
        mem.WriteU32(c.V0, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_8 = c.V0;
        c.V0 = c.V0 - 1356u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1356, c.V0, __PC_8);
        }
        uint __PC_9 = c.A1;
        uint temp4 = c.V0;
        c.V0 = __PC_9 + temp4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_9, temp4);
        }
        c.V1 = 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(c.V0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_10 = c.V0;
        c.V0 = c.V0 - 1332u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1332, c.V0, __PC_10);
        }
        uint __PC_11 = c.A1;
        uint temp5 = c.V0;
        c.V0 = __PC_11 + temp5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_11, temp5);
        }
        // The value 3 stays in V1 and is later used as the shift count for the eighth array's
        // address. Changing this constant also changes that addressing.
        c.V1 = 3u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(c.V0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_12 = c.V0;
        c.V0 = c.V0 - 1284u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1284, c.V0, __PC_12);
        }
        uint __PC_13 = c.A1;
        uint temp6 = c.V0;
        c.V0 = __PC_13 + temp6;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 5, 2, c.V0, __PC_13, temp6);
        }
        mem.WriteU32(c.V0, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0, 0u);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_14 = c.V0;
        c.V0 = c.V0 - 1260u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1260, c.V0, __PC_14);
        }
        uint __PC_15 = c.A1;
        uint temp7 = c.V0;
        // The last address goes into A1 because V0 is needed next for the eighth base. The store
        // to it must happen before A1 is set to 5.
        c.A1 = __PC_15 + temp7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, __PC_15, temp7);
        }
        c.V0 = 2148597760u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        uint __PC_16 = c.V0;
        // This gives an eighth base of 2148597760 - 1088 = 2148596672.
        c.V0 = c.V0 - 1088u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1088, c.V0, __PC_16);
        }
        uint __PC_17 = c.A0;
        // (index + 43) shifted left by V1 (3) gives an 8-byte stride. For index 2 that is 45 << 3
        // = 360, which reads address 2148597032.
        c.A0 = c.A0 + 43u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)43, c.A0, __PC_17);
        }
        uint temp8 = c.V1;
        uint __PC_18 = c.A0;
        // The & 31 keeps only the low five bits of the shift count, as MIPS variable shifts do.
        c.A0 = __PC_18 << ((int)temp8 & 31);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, (int)temp8 & 31, c.A0, __PC_18);
        }
        uint __PC_19 = c.A0;
        uint temp9 = c.V0;
        c.A0 = __PC_19 + temp9;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, __PC_19, temp9);
        }
        mem.WriteU32(c.A1, 0u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.A1, 0u);
        }
        // A1 = 5 is SNDautovol's second argument.
        c.A1 = 5u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        }
        // The loaded word replaces the index in A0 as the first argument. From here on the index
        // is no longer held in any register.
        c.A0 = mem.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0, c.A0);
        }
        // A2 = 4294967295 is -1 when read as a signed 32-bit value.
        c.A2 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        }
        // RA gets a fixed value before the call, since the callee may save and restore it through
        // its own frame. The C# call returns here regardless of that value.
        c.RA = 2147984340u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        }
        // SNDautovol runs on the same context and memory. Only RA and SP are put back afterwards,
        // so other registers hold whatever it left.
        SNDautovol(c, m);
        // RA is reloaded through SP + 16 before SP is raised, because the load depends on the
        // frame still being in place.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }
        uint __PC_20 = c.SP;
        c.SP = c.SP + 24u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, __PC_20);
        }
    }
    
    /// <summary>
    /// Dispatcher for slot 535: a registered replacement takes over from UpdateSiren__Fiiiii_Orig.
    /// </summary>
    [HookSlot(535)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateSiren__Fiiiii(CpuContext c, IMemory m)
    {
        var __slot = __HookSlots[535];
        // When a replacement is present it runs alone, and the original body is not called.
        if (__slot != null) { __slot(c, m); return; }
        UpdateSiren__Fiiiii_Orig(c, m);
    }
}
