/*
 * Draws a left-right fade menu item by running a MIPS-style routine over a CpuContext and memory:
 * it computes a fade value, draws a left flare, renders the item's word as faded text, then draws
 * two shapes at fixed offsets from the second argument. Arguments arrive in A0–A2 and are kept in
 * S0–S2 across the calls. The caller's S registers and RA are saved in a 72-byte stack frame and
 * restored at the end. When Pgxp.CpuTracking is on, each register and memory step is mirrored into
 * PgxpCpu using MIPS register numbers (29 is SP, 16–18 are S0–S2, 31 is RA). A second method runs
 * hook slot 210 instead of its unhooked draw routine when a hook is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// A0 points to the item record, whose fields at +4, +8, +32 and +40 are read here. A1 and A2
    /// are the two drawing values that the text call and the shape calls use.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MyLeftRightDraw__22tMenuItemLeftRightFadeii_Orig(CpuContext c, IMemory m) {
        PSMemory __Page_t = (PSMemory)m;
        uint packedAddr;
        uint lo32;
        uint shiftSrc;
        // The frame uses SP+16..+24 for stack-passed call arguments, SP+32 as a local block handed
        // to DrawShapeExtended, and SP+56..+68 for saved S0, S1, S2 and RA.
        packedAddr = c.SP;
        c.SP = c.SP - 72;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, ((short)(-72)), c.SP, packedAddr);
        }
        __Page_t.WriteU32(c.SP + 56, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 56, c.S0);
        }
        // The arguments are copied into S registers because the calls below overwrite A0–A3. S2
        // takes A1 and S1 takes A2.
        c.S0 = c.A0;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 16, 4, c.S0);
        }
        __Page_t.WriteU32(c.SP + 64, c.S2);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 64, c.S2);
        }
        c.S2 = c.A1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 18, 5, c.S2);
        }
        __Page_t.WriteU32(c.SP + 60, c.S1);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 60, c.S1);
        }
        c.S1 = c.A2;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 17, 6, c.S1);
        }
        // The upper half is built first (LUI) and the low bits are ORed in after it, so lo32 keeps
        // the pre-OR value for the Pgxp record.
        c.A0 = 13107200;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        lo32 = c.A0;
        c.A0 = c.A0 | 15390;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(4, 4, ((ushort)(15390)), c.A0, lo32);
        }
        __Page_t.WriteU32(c.SP + 68, c.RA);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 68, c.RA);
        }
        // Offsets +8 and +32 are loaded as signed 16-bit values. They are loaded again after each
        // call because A registers do not survive calls.
        c.A2 = (uint) (short) __Page_t.ReadU16(c.S0 + 8);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0 + 8, c.A2);
        }
        c.A3 = (uint) (short) __Page_t.ReadU16(c.S0 + 32);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(7, c.S0 + 32, c.A3);
        }
        lo32 = 0;
        c.A1 = 48830;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Ori(5, 0, ((ushort)(48830)), c.A1, lo32);
        }
        // RA is set before each call, as a jump-and-link would, so a callee that saves or reads RA
        // sees the value it expects.
        c.RA = 2147607252;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CalcFadeVal__Fiiii(c, m);
        c.A0 = c.S1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 4, 17, c.A0);
        }
        // The fade value goes to SP+36, inside the local block at SP+32 that both
        // DrawShapeExtended calls later receive a pointer to.
        __Page_t.WriteU32(c.SP + 36, c.V0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 36, c.V0);
        }
        c.A1 = (uint) (short) __Page_t.ReadU16(c.S0 + 8);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.S0 + 8, c.A1);
        }
        c.A2 = (uint) (short) __Page_t.ReadU16(c.S0 + 32);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0 + 32, c.A2);
        }
        packedAddr = c.S0;
        // A3 gets the address S0+40, not the value stored there, so DrawLeftFlare can read or
        // write that field through the pointer.
        c.A3 = c.S0 + 40;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 16, ((short)(40)), c.A3, packedAddr);
        }
        c.RA = 2147607276;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        DrawLeftFlare__FiiiRi(c, m);
        c.A1 = (uint) (short) __Page_t.ReadU16(c.S0 + 8);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.S0 + 8, c.A1);
        }
        c.A2 = (uint) (short) __Page_t.ReadU16(c.S0 + 32);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lh(6, c.S0 + 32, c.A2);
        }
        c.A0 = 6;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 2147607292;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
        // The word at +4 must be read before S0 is overwritten by the text fade result on the next
        // step.
        c.A0 = __Page_t.ReadU32(c.S0 + 4);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 4, c.A0);
        }
        c.S0 = c.V0;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 16, 2, c.S0);
        }
        c.RA = 2147607304;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 4, 2, c.A0);
        }
        shiftSrc = c.S2;
        // The shift left by 16 and the arithmetic shift right by 16 sign-extend the low half of
        // the value. For example, 0x0001FFFF becomes -1 (0xFFFFFFFF).
        c.A1 = c.S2 << 16;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sll(5, 18, 16, c.A1, shiftSrc);
        }
        shiftSrc = c.A1;
        c.A1 = (uint) ((int) c.A1 >> 16);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sra(5, 5, 16, c.A1, shiftSrc);
        }
        shiftSrc = c.S1;
        c.A2 = c.S1 << 16;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sll(6, 17, 16, c.A2, shiftSrc);
        }
        shiftSrc = c.A2;
        c.A2 = (uint) ((int) c.A2 >> 16);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sra(6, 6, 16, c.A2, shiftSrc);
        }
        c.A3 = c.S0;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 7, 16, c.A3);
        }
        c.V0 = 1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // The fifth and sixth text-render arguments go on the stack at SP+16 and SP+20, here 0 and
        // 1.
        __Page_t.WriteU32(c.SP + 16, 0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 16, 0u);
        }
        __Page_t.WriteU32(c.SP + 20, c.V0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 20, c.V0);
        }
        c.RA = 2147607344;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        FETextRender_FullTextRGB__FPcssics(c, m);
        c.A0 = 46;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.A1 = 24;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        packedAddr = c.S2;
        c.A2 = c.S2 + 26;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 18, ((short)(26)), c.A2, packedAddr);
        }
        packedAddr = c.S1;
        // S1 is incremented in place, so both shape calls below get the third argument plus one.
        c.S1 = c.S1 + 1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 17, ((short)(1)), c.S1, packedAddr);
        }
        c.A3 = c.S1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 7, 17, c.A3);
        }
        packedAddr = c.SP;
        // S0 now holds SP+32. It is passed at SP+24 to both shape calls and reused for the second
        // one without being recomputed, relying on S registers being preserved across calls.
        c.S0 = c.SP + 32;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(16, 29, ((short)(32)), c.S0, packedAddr);
        }
        __Page_t.WriteU32(c.SP + 16, 0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 16, 0u);
        }
        __Page_t.WriteU32(c.SP + 20, 0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 20, 0u);
        }
        __Page_t.WriteU32(c.SP + 24, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        c.RA = 2147607384;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // The first shape uses id 46 at the second argument plus 26. The second uses id 47 at plus
        // 200, with the same 24, the incremented value and the same stack arguments.
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        c.A0 = 47;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.A1 = 24;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        packedAddr = c.S2;
        c.A2 = c.S2 + 200;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 18, ((short)(200)), c.A2, packedAddr);
        }
        c.A3 = c.S1;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Move( 7, 17, c.A3);
        }
        __Page_t.WriteU32(c.SP + 16, 0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 16, 0u);
        }
        __Page_t.WriteU32(c.SP + 20, 0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.SP + 20, 0u);
        }
        __Page_t.WriteU32(c.SP + 24, c.S0);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24, c.S0);
        }
        c.RA = 2147607416;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        // The saved registers are restored from the same offsets they were stored at, and only
        // then is the 72-byte frame released.
        c.RA = __Page_t.ReadU32(c.SP + 68);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 68, c.RA);
        }
        c.S2 = __Page_t.ReadU32(c.SP + 64);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 64, c.S2);
        }
        c.S1 = __Page_t.ReadU32(c.SP + 60);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 60, c.S1);
        }
        c.S0 = __Page_t.ReadU32(c.SP + 56);
        if(Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 56, c.S0);
        }
        packedAddr = c.SP;
        c.SP = c.SP + 72;
        if(Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, ((short)(72)), c.SP, packedAddr);
        }
    }

    /// <summary>
    /// If hook slot 210 holds a delegate, it runs in place of the _Orig routine and the routine is
    /// skipped entirely. Otherwise the routine runs unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(210)]
    public static void Draw__31tMenuItemDisplayLeftRightChoiceiib(CpuContext c, IMemory m) {
        var hook = __HookSlots[210];
        if (hook != null) { hook(c, m); return; }
        Draw__31tMenuItemDisplayLeftRightChoiceiib_Orig(c, m);
    }
}
