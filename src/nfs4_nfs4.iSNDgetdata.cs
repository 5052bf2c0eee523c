/*
 * Reads A1 bytes starting at A0 as one big-endian integer, leaving A0 pointing just past them. For
 * lengths 1, 2 and 3 it sign-extends the result to 32 bits. The loop builds the value by shifting
 * it left 8 bits and adding each byte. A chain of flagged steps then picks the length-specific
 * correction, which is either subtracting 0x100 or adding a high-bit mask. Lengths 0 and 4 and
 * above are returned unchanged, and the result ends up in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

/// <summary>Reads a1 bytes big-endian from a0 into v0, sign-extending 1-, 2- and 3-byte values.</summary>
public static unsafe partial class nfs4_nfs4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2602)]
    public static void iSNDgetdata(CpuContext c, IMemory m) {
        var _h = __HookSlots[2602];
        if (_h != null) { _h(c, m); return; }
        iSNDgetdata_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDgetdata_Orig(CpuContext c, IMemory m) {
        var M = (PSMemory)m;
        // A3 is the accumulator; for A1 = 0 it stays 0, so the result is 0.
        c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        // With A1 = 0, A2 wraps to 0xFFFFFFFF and no byte is read.
        if (c.A1 == 0u) {
            { uint _os0 = c.A1; c.A2 = c.A1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)-1, c.A2, _os0); }
        }
        else if (c.A1 != 0u) {
            { uint _os1 = c.A1; c.A2 = c.A1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 5, (short)-1, c.A2, _os1); }
            // T0 = -1 is the loop's end marker. A2 counts down from A1 - 1 to -1, so exactly A1
            // bytes are read.
            c.T0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            // Example: bytes 0x12 and 0x34 give A3 = 0x12, then 0x1200 + 0x34 = 0x1234. For more
            // than 4 bytes, only the last 4 survive the shifts.
            do {
                Interrupts.Poll(c, m);
                c.V1 = M.ReadU8(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                { uint _os2 = c.A0; c.A0 = c.A0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, _os2); }
                { uint _os3 = c.A2; c.A2 = c.A2 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)-1, c.A2, _os3); }
                { uint _os4 = c.A3; c.V0 = c.A3 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 8, c.V0, _os4); }
                { uint _e0 = c.V0, _e1 = c.V1; c.A3 = _e0 + _e1; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 3, c.A3, _e0, _e1); }
            } while (c.A2 != c.T0);
        }
        // When done is true, the value is already final. When addV0 is true, the mask left in V0
        // is added to A3 at the end.
        bool done = false, addV0 = false;
        c.V0 = 0x1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 1-byte case: values 128 to 255 are negative bytes.
        if (c.A1 != c.V0) {
            c.V0 = 0x2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 0x2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint _os5 = c.A3; c.V0 = (uint)((int)c.A3 < (int)(128) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, (short)128, c.V0, _os5); }
            if (c.V0 != 0u) {
                c.V0 = 0x2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else {
                // Example: 0xFF - 0x100 = 0xFFFFFFFF (-1), and 0x80 becomes -128.
                c.V0 = 0x2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { uint _os6 = c.A3; c.A3 = c.A3 - 0x100u; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)-256, c.A3, _os6); }
                done = true;
            }
        }
        if (!done) {
            // 2-byte case: this branch runs only when A1 is 2, because V0 holds 2 at this point on
            // every path that is not done.
            if (c.A1 != c.V0) {
                c.V0 = 0x3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else {
                c.V0 = 0x3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0x7FFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                { uint _e0 = c.V0, _e1 = c.A3; c.V0 = (uint)((int)_e0 < (int)_e1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, _e0, _e1); }
                if (c.V0 != 0u) {
                    // Example: 0x8001 + 0xFFFF0000 = 0xFFFF8001 (-32767). A value of 0x7FFF or
                    // less is left as it is.
                    c.V0 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    addV0 = true;
                    done = true;
                }
                else {
                    c.V0 = 0xFFFF0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }
        if (!done) {
            // 3-byte case: a value above 0x7FFFFF has its top byte filled in.
            if (c.A1 != c.V0) {
                c.V0 = 0x7F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else {
                c.V0 = 0x7F0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _ok0 = c.V0; c.V0 = c.V0 | 0xFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, _ok0); }
                { uint _e0 = c.V0, _e1 = c.A3; c.V0 = (uint)((int)_e0 < (int)_e1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, _e0, _e1); }
                // Example: 0x800000 + 0xFF000000 = 0xFF800000. The signed compare cannot misfire
                // here, because a 3-byte value is at most 0xFFFFFF.
                addV0 = c.V0 != 0u;
                c.V0 = 0xFF000000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        if (addV0) {
            { uint _e0 = c.A3, _e1 = c.V0; c.A3 = _e0 + _e1; if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, _e0, _e1); }
        }
        // V0 is overwritten here on every path, so the masks and markers used above never leak
        // out.
        c.V0 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
    }
}
