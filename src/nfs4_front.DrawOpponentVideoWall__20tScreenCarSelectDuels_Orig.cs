/*
 * Each method here mirrors one MIPS routine on an emulated CPU context and PlayStation memory.
 * Registers live in CpuContext, and stack frames are made by moving SP and saving callee-saved
 * registers into PSMemory. Calls pass arguments in A0–A3 plus stack words, with RA set to the
 * guest return address first. When Pgxp.CpuTracking is on, every register operation is also
 * reported to PgxpCpu, so precision tracking follows the same values. One routine draws twelve
 * shapes and then drives the object at offset 828; another fills caller outputs and copies fields
 * from a stack record; the two hooked entry points let a registered slot replace the original
 * body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the object pointer in A0 and a signed 16-bit value in the low half of A1. That value
    /// is negated and passed as the fourth argument of every shape draw before the object at offset
    /// 828 is updated and drawn.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawOpponentVideoWall__20tScreenCarSelectDuels_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint tmp;
        tmp = c.SP;
        // The 48-byte frame holds outgoing stack arguments at sp+16..24 and saved S0, S1, S2 and
        // RA at sp+32..44.
        c.SP = c.SP-48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, tmp);
        tmp = c.S1;
        b.WriteU32(c.SP+36u, tmp); // sw $s1,36($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+36u, tmp);
        // The object pointer is kept in callee-saved S1, so it survives every call below.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        tmp = c.S0;
        b.WriteU32(c.SP+32u, tmp); // sw $s0,32($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+32u, tmp);
        c.S0 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        tmp = c.A1;
        c.A1 = c.A1<<16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, tmp);
        tmp = c.S2;
        b.WriteU32(c.SP+40u, tmp); // sw $s2,40($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+40u, tmp);
        tmp = c.A1;
        // Shifting left 16 and then arithmetic right 16 sign-extends the low halfword. For
        // example, A1=0x0001FFF0 gives 0xFFF00000, then 0xFFFFFFF0, which is -16, so A3 later
        // becomes 16.
        c.S2 = (uint) ((int) c.A1>>16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 16, c.S2, tmp);
        tmp = c.RA;
        b.WriteU32(c.SP+44u, tmp); // sw $ra,44($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+44u, tmp);
        tmp = c.S0;
        c.A0 = c.S0<<16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, tmp);
// Runs with S0 = 0 through 11, so DrawShapeExtended is called exactly twelve times, and
// Interrupts.Poll runs once per pass.
while (true)
{
        Interrupts.Poll(c, m);
        tmp = c.A0;
        c.A0 = (uint) ((int) c.A0>>16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, tmp);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        // The signed halfword at object+92 becomes the fifth argument at sp+16. The sixth and
        // seventh arguments at sp+20 and sp+24 are zero.
        c.V0 = (uint) (short) b.ReadU16(c.S1+92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1+92u, c.V0);
        tmp = c.S2;
        c.A3 = 0u-tmp;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 18, c.A3, 0u, tmp);
        b.WriteU32(c.SP+20u, 0u); // sw $zero,20($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+20u, 0u);
        b.WriteU32(c.SP+24u, 0u); // sw $zero,24($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP+24u, 0u);
        tmp = c.V0;
        b.WriteU32(c.SP+16u, tmp); // sw $v0,16($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP+16u, tmp);
        // RA is set to the guest address after the call site, so guest code that reads RA sees the
        // expected return point.
        c.RA = 2147735608u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
        tmp = c.S0;
        // The counter is incremented and then sign-extended to 16 bits before the signed compare,
        // so it is treated as a short. The loop ends when it reaches 12.
        c.V0 = c.S0+1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)1, c.V0, tmp);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        tmp = c.V0;
        c.V0 = c.V0<<16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
        tmp = c.V0;
        c.V0 = (uint) ((int) c.V0>>16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp);
        tmp = c.V0;
        c.V0 = (uint) ((int) c.V0<12?1:0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)12, c.V0, tmp);
        if (c.V0 == 0u) {
        break;
        }
        tmp = c.S0;
        c.A0 = c.S0<<16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, tmp);
}
        tmp = c.S0;
        c.A0 = c.S0<<16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 16, c.A0, tmp);
        // The halfword at +92 is read again. Only a positive value together with a nonzero word at
        // +84 turns the object at +828 off instantly and calls SetBrightness(object, 0, 1).
        c.V0 = (uint) (short) b.ReadU16(c.S1+92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1+92u, c.V0);
        if ((int) c.V0 > 0) {
        c.V0 = b.ReadU32(c.S1+84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1+84u, c.V0);
        if (c.V0 != 0u) {
        tmp = c.S1;
        c.A0 = c.S1+828u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)828, c.A0, tmp);
        c.RA = 2147735676u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        TurnOffInstant__10tVideoWall(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147735692u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SetBrightness__16tScreenCarSelectss(c, m);
        }
        }
        // Only bit 0 of the halfword at +58 is tested. When it is clear, S0 is simply pointed at
        // the object at +828 and control goes to the common tail.
        c.V0 = b.ReadU16(c.S1+58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1+58u, c.V0);
        tmp = c.V0;
        c.V0 = c.V0&1u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tmp);
        if (c.V0 == 0u) {
        tmp = c.S1;
        c.S0 = c.S1+828u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)828, c.S0, tmp);
        }
        else
        {
        tmp = c.S1;
        c.S0 = c.S1+828u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)828, c.S0, tmp);
        // The word at +932 works as a one-shot flag. When it is zero, func_80036BC0(wall, 6, 105)
        // and UpdateImages run and the flag is set to 1, so later calls with bit 0 still set skip
        // this setup until something clears it.
        c.V0 = b.ReadU32(c.S1+932u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1+932u, c.V0);
        if (c.V0 != 0u) {
        c.A1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        }
        else
        {
        c.A1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A2 = 105u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 2147735740u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80036BC0(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147735748u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateImages__10tVideoWall(c, m);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU32(c.S1+932u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1+932u, c.V0);
        tmp = c.S1;
        c.S0 = c.S1+828u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)828, c.S0, tmp);
        }
        }
        // The common tail runs on every call in a fixed order on the object at +828:
        // UpdateTransition, func_80036BD4(wall, 1), func_80036BCC(wall, 1), then Draw.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147735768u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        UpdateTransition__10tVideoWall(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147735780u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80036BD4(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2147735792u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80036BCC(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2147735800u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw__10tVideoWall(c, m);
        // The epilogue restores RA, S2, S1 and S0 from the frame and releases the 48 bytes.
        c.RA = b.ReadU32(c.SP+44u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+44u, c.RA);
        c.S2 = b.ReadU32(c.SP+40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+40u, c.S2);
        c.S1 = b.ReadU32(c.SP+36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+36u, c.S1);
        c.S0 = b.ReadU32(c.SP+32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+32u, c.S0);
        tmp = c.SP;
        c.SP = c.SP+48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, tmp);
    }

    /// <summary>
    /// If slot 665 holds a delegate, only that delegate runs and the original body is skipped;
    /// otherwise the original runs with the same context.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(665)]
    public static void GetShapeInfo__20tScreenCarSelectDuelRsT1PPcT3(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[665];
if (__hook != null) { __hook(c, m); return; }
GetShapeInfo__20tScreenCarSelectDuelRsT1PPcT3_Orig(c, m);
    }

    /// <summary>
    /// A0 is the object. The halfwords at A1 and A2 receive 52 and 5. The words pointed to by A3
    /// and by the fifth stack argument receive a fixed address and zero. Three bytes of a stack
    /// record are copied into the object, and +928 is set to -1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetShapeInfo__20tScreenCarSelectDuelRsT1PPcT3_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint tmp;
        tmp = c.SP;
        // The 240-byte frame holds a 208-byte record at sp+16..223 and saved S0, S1 and RA at
        // 224..232.
        c.SP = c.SP-240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-240), c.SP, tmp);
        tmp = c.S0;
        b.WriteU32(c.SP+224u, tmp); // sw $s0,224($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+224u, tmp);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V0 = 52u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        tmp = c.RA;
        b.WriteU32(c.SP+232u, tmp); // sw $ra,232($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+232u, tmp);
        tmp = c.S1;
        b.WriteU32(c.SP+228u, tmp); // sw $s1,228($sp)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+228u, tmp);
        b.WriteU16(c.A1, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
        c.V0 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        tmp = c.SP;
        c.A1 = c.SP+16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, tmp);
        b.WriteU16(c.A2, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2, c.V0);
        // This is a virtual call. The word at +96 points to a table whose halfword at +104 is
        // added to the object pointer and whose word at +108 is the guest target that
        // Dispatcher.Call runs, with A1 pointing at the record.
        c.V0 = b.ReadU32(c.S0+96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+96u, c.V0);
        c.S1 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 7, c.S1);
        c.A0 = (uint) (short) b.ReadU16(c.V0+104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0+104u, c.A0);
        c.V0 = b.ReadU32(c.V0+108u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0+108u, c.V0);
        tmp = c.A0;
        c.A0 = c.S0+c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, c.S0, tmp);
        c.RA = 2147735892u;
        Dispatcher.Call(c, m, c.V0);
        tmp = c.V0;
        // XOR with 1 gives zero only when the call returned exactly 1, and then the record is left
        // as the call wrote it. Any other result, such as 0 or 2, calls GetStockCar(fixed address,
        // 0, record) to fill it.
        c.V0 = c.V0^1u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, tmp);
        if (c.V0 == 0u) {
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        }
        else
        {
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        tmp = c.A0;
        c.A0 = c.A0+21804u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, tmp);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        tmp = c.SP;
        c.A2 = c.SP+16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, tmp);
        c.RA = 2147735920u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetStockCar__11tCarManagersR8tCarInfo(c, m);
        }
        // The byte at record offset 200 (sp+216) is stored zero-extended as a halfword at +286.
        c.V0 = b.ReadU8(c.SP+216u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        b.WriteU16(c.S0+286u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+286u, c.V0);
        // The record's first byte is sign-extended with a shift left 24 and arithmetic right 24.
        // For example, 0xF0 becomes -16 and is stored as 0xFFF0 at +288.
        c.V0 = b.ReadU8(c.SP+16u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        tmp = c.V0;
        c.V0 = c.V0<<24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tmp);
        tmp = c.V0;
        c.V0 = (uint) ((int) c.V0>>24);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tmp);
        b.WriteU16(c.S0+288u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+288u, c.V0);
        // V1 holds the byte at record offset 199 while V0 is reused, and it is stored at +290
        // further down.
        c.V1 = b.ReadU8(c.SP+215u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // 0xFFFFFFFF is truncated to the halfword 0xFFFF at +928.
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        b.WriteU16(c.S0+928u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0+928u, c.V0);
        // The lui/addi pair builds 2147549184 + 6864 = 2147556048, which is written through the A3
        // pointer kept in S1.
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        tmp = c.V0;
        c.V0 = c.V0+6864u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)6864, c.V0, tmp);
        b.WriteU16(c.S0+290u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0+290u, c.V1);
        b.WriteU32(c.S1, c.V0); // sw $v0,0($s1)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
        // sp+256 is the caller's sp+16, which is the fifth argument, so zero is stored through
        // that pointer.
        c.V0 = b.ReadU32(c.SP+256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+256u, c.V0);
        b.WriteU32(c.V0, 0u); // sw $zero,0($v0)
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
        c.RA = b.ReadU32(c.SP+232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+232u, c.RA);
        c.S1 = b.ReadU32(c.SP+228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+228u, c.S1);
        c.S0 = b.ReadU32(c.SP+224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+224u, c.S0);
        tmp = c.SP;
        c.SP = c.SP+240u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)240, c.SP, tmp);
    }

    /// <summary>
    /// Slot 666 uses the same pattern: a non-null hook fully replaces
    /// UpdateVideoWall__20tScreenCarSelectDuelR8tCarInfo_Orig, and the original runs only when no
    /// hook is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(666)]
    public static void UpdateVideoWall__20tScreenCarSelectDuelR8tCarInfo(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[666];
if (__hook != null) { __hook(c, m); return; }
UpdateVideoWall__20tScreenCarSelectDuelR8tCarInfo_Orig(c, m);
    }
}
