/*
 * Draws a menu object whose address arrives in A0 and stays in S1 throughout: an optional title,
 * an Initialize__5tMenu pass, a shape for the selected item, then one call per item. The selected
 * item comes from the word at S1+8, which indexes the pointer array starting at S1+0x10. The same
 * array, ended by a zero entry, drives the per-item loop. Each item call goes through a halfword
 * offset and a function address read from the table whose pointer is stored at S1+0x68. S1, S0 and
 * RA are saved in a 0x48-byte frame and restored before returning, and each register or memory
 * step is mirrored to PgxpCpu while CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__9tMenuNFS4_Orig(CpuContext c, IMemory m) {
            var b = (PSMemory)m;
            uint sp = c.SP;
            c.SP -= 0x48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -72, c.SP, sp); }
            // S1 and S0 are saved before use because the caller expects them unchanged after the
            // call.
            b.WriteU32(c.SP + 0x3cu, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x3cu, c.S1); }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            b.WriteU32(c.SP + 0x40u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x40u, c.RA); }
            b.WriteU32(c.SP + 0x38u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x38u, c.S0); }
            // The halfword at S1+4 is sign-extended, so 0xFFFF reads as -1 and skips the title
            // call. Any value from 0 to 0x7FFF is passed to FETextRender_Title__Fs in A0.
            c.A0 = (uint)(short)b.ReadU16(c.S1 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S1 + 4u, c.A0); }
            if ((int)c.A0 >= 0) {
                // RA is set to the guest return address that a jump-and-link would leave, and this
                // is done before each call.
                c.RA = 0x8001b680u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FETextRender_Title__Fs(c, m);
            }
            // A0 is not preserved across calls, so it is set again from S1 before
            // Initialize__5tMenu.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x8001b688u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Initialize__5tMenu(c, m);
            // The selected index is multiplied by 4 and added to S1, and the item pointer is read
            // at +0x10 from there. With index 2, the pointer comes from S1+0x18.
            c.V0 = b.ReadU32(c.S1 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8u, c.V0); }
            { uint _pc = c.V0; c.V0 <<= 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, _pc); } }
            { uint _a = c.S1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, _a, _b); } }
            c.V0 = b.ReadU32(c.V0 + 0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
            // A1 and V1 are the item's words at +0xc and +0x10. A negative A1 skips the shape
            // entirely, and a V1 of zero or less also skips it.
            c.A1 = b.ReadU32(c.V0 + 0xcu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 12u, c.A1); }
            c.V1 = b.ReadU32(c.V0 + 0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 16u, c.V1); }
            if ((int)c.A1 >= 0) {
                if ((int)c.V1 <= 0) {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } else {
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    // The global word is shifted right arithmetically by 4, and its remainder by
                    // V1 is taken. For example, a word of 0x50 gives 5, and with V1 = 3 the
                    // remainder in HI becomes 2.
                    c.V0 = b.ReadU32(c.V0 - 4212u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 4212u, c.V0); }
                    { uint _pc = c.V0; c.V0 = (uint)((int)c.V0 >> (int)4); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, _pc); } }
                    { uint _d = c.V0; uint _ds = c.V1; if (_ds != 0) { if (_d == 0x80000000u && _ds == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0u; } else { c.LO = (uint)((int)_d / (int)_ds); c.HI = (uint)((int)_d % (int)_ds); } } if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, _d, _ds, true); } }
                    // Break is raised for a zero divisor, in which case LO and HI keep their old
                    // values. It is also raised below for 0x80000000 divided by -1, where the
                    // division above fixes LO at 0x80000000 and HI at 0.
                    if (c.V1 == 0u) {
                        Bios.Break(c, m);
                    }
                    c.At = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    if (c.V1 != c.At) {
                        c.At = 0x80000000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    } else {
                        c.At = 0x80000000u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                        if (c.V0 == c.At) {
                            Bios.Break(c, m);
                        }
                    }
                    // The first argument becomes A1 plus that remainder, so A1 = 10 with HI = 2
                    // gives 12. The result stays between A1 and A1+V1-1 only while the shifted
                    // word is non-negative, because the C# remainder keeps the sign of the
                    // dividend.
                    c.A0 = c.HI;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(4, c.A0, c.HI); }
                    c.A3 = 0x10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    // The constant built here is stored at SP+0x24, inside the local block at
                    // SP+0x20. The address of that block is passed through stack slot SP+0x18.
                    c.V1 = 0xce0000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V0 = b.ReadU32(c.V0 + 0x19a8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x19a8u, c.V0); }
                    { uint _a = c.V1; c.V1 = _a | 51268u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 51268, c.V1, _a); } }
                    b.WriteU32(c.SP + 0x24u, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x24u, c.V1); }
                    // A nonzero byte at offset 556 of the structure pointed to by the word at
                    // 0x800519a8 changes the fourth argument from 0x10 to 0x79. The first argument
                    // is the same in both branches.
                    c.V0 = b.ReadU8(c.V0 + 556u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (c.V0 == 0u) {
                        { uint _a = c.A1; uint _b = c.A0; c.A0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 5, 4, c.A0, _a, _b); } }
                    } else {
                        { uint _a = c.A1; uint _b = c.A0; c.A0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 5, 4, c.A0, _a, _b); } }
                        c.A3 = 0x79u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                    }
                    // The remaining arguments are A1 = 0x410 and A2 = 0x10, with the stack
                    // argument slots at SP+0x10 and SP+0x14 cleared.
                    c.A1 = 0x410u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                    { uint _pc = c.SP; c.V0 = c.SP + 0x20u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, 32, c.V0, _pc); } }
                    c.A2 = 0x10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    b.WriteU32(c.SP + 0x10u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x10u, 0u); }
                    b.WriteU32(c.SP + 0x14u, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x14u, 0u); }
                    b.WriteU32(c.SP + 0x18u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x18u, c.V0); }
                    c.RA = 0x8001b738u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
            }
            // The loop starts only when the first array entry at S1+0x10 is nonzero, so an empty
            // list makes no item calls.
            c.V0 = b.ReadU32(c.S1 + 0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 16u, c.V0); }
            if (c.V0 == 0u) {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            } else {
                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                while (true) {
                    // Pending interrupts are serviced once per item before the item call.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    { uint _pc = c.S0; c.A1 = c.S0 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 16, 16, c.A1, _pc); } }
                    // The word at S1+0x68 points to a table. Its halfword at +0x58 is added to S1
                    // to form A0, and its word at +0x5c is the address the dispatcher calls.
                    c.V0 = b.ReadU32(c.S1 + 0x68u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 104u, c.V0); }
                    { uint _pc = c.A1; c.A1 = (uint)((int)c.A1 >> (int)16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 16, c.A1, _pc); } }
                    c.A0 = (uint)(short)b.ReadU16(c.V0 + 0x58u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 88u, c.A0); }
                    c.V0 = b.ReadU32(c.V0 + 0x5cu);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 92u, c.V0); }
                    { uint _a = c.S1; uint _b = c.A0; c.A0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, _a, _b); } }
                    c.RA = 0x8001b768u;
                    Dispatcher.Call(c, m, c.V0);
                    { uint _pc = c.S0; c.V1 = c.S0 + 1u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, 1, c.V1, _pc); } }
                    { uint _pc = c.V1; c.V0 = c.V1 << 16; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, _pc); } }
                    { uint _pc = c.V0; c.V0 = (uint)((int)c.V0 >> (int)14); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, _pc); } }
                    { uint _a = c.S1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, _a, _b); } }
                    c.V0 = b.ReadU32(c.V0 + 0x10u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
                }
                // S0 ends up holding the item count, but it is overwritten by the restore from the
                // frame right after.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 3, c.S0); }
            }
            // Restoring RA, S1 and S0 and releasing the 0x48-byte frame gives the caller back its
            // registers as they were on entry.
            c.RA = b.ReadU32(c.SP + 0x40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x40u, c.RA); }
            c.S1 = b.ReadU32(c.SP + 0x3cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x3cu, c.S1); }
            c.S0 = b.ReadU32(c.SP + 0x38u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x38u, c.S0); }
            { uint _pc = c.SP; c.SP += 0x48u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 72, c.SP, _pc); } }
        }
    }
}
