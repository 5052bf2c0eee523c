/*
 * Front-end congratulation-screen routines run as translated MIPS code on a shared CpuContext:
 * arguments arrive in A0–A3, results leave in V0, and each body saves the S registers and RA it
 * uses in its own stack frame and restores them before returning. Each public entry shown checks a
 * numbered hook slot and runs the registered hook instead of the _Orig body when one is present.
 * Both GetCar bodies fetch a pointer from func_80016374 against the base 0x8011552C, pass it with
 * the caller's record and a length of 0xCC to blockmove, and return 1. The byte at 0x801159E5 is
 * read both by the cop-screen GetCar path and by func_800499B0, which uses it to pick the text it
 * formats and word-wraps.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [HookSlot(802)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__23tScreenBeTheCopCongratsR8tCarInfo(CpuContext c, IMemory m)
    {
        var h = __HookSlots[802];
        // A non-null hook replaces the translated body entirely; callers read V0 and expect SP and
        // the S registers back as the body leaves them, so a hook has to keep that same register
        // contract.
        if (h != null) { h(c, m); return; }
        GetCar__23tScreenBeTheCopCongratsR8tCarInfo_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__23tScreenBeTheCopCongratsR8tCarInfo_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old = c.SP;
        // The frame is 32 bytes, with S0 at +16, S1 at +20 and RA at +24. When Pgxp.CpuTracking is
        // on, each step is mirrored into PgxpCpu using MIPS register numbers (29 SP, 31 RA, 16/17
        // S0/S1, 2/3 V0/V1, 4–7 A0–A3), and byte loads invalidate the tracked value instead.
        c.SP -= 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, old);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // A1, the caller's car-info record, is kept in S1 because the calls below overwrite the A
        // registers.
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        old = c.S0;
        // S0 becomes 0x801158B8, the base for the bytes read at +0x12D (0x801159E5) and +0x12E
        // (0x801159E6).
        c.S0 += 0x58B8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x58B8, c.S0, old);
        c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // The byte at 0x801159E5 is the second argument to func_80016374, with 0x8011552C in A0.
        c.A1 = mem.ReadU8(c.S0 + 0x12D); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        old = c.A0;
        c.A0 += 0x552C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x552C, c.A0, old);
        // RA is loaded with the guest return address before each call, as a jal would, so callees
        // that save and restore RA see the value they expect.
        c.RA = 0x8004992C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016374(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 0xCC; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x8004993C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // blockmove receives the pointer func_80016374 returned in V0, the caller's record and a
        // length of 0xCC (204) bytes.
        nfs4_nfs4.blockmove(c, m);
        c.V1 = mem.ReadU8(c.S0 + 0x12E); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The byte from 0x801159E6 is stored at record offset 0xC7, inside the 0xCC-byte span,
        // only after the block move; if that move writes into the record, doing this store first
        // would lose it.
        mem.WriteU8(c.S1 + 0xC7, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0xC7, c.V1);
        c.RA = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // Returns 1 in V0.
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        old = c.SP;
        c.SP += 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, old);
        return;
    }

    [HookSlot(803)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculatePrizes__23tScreenBeTheCopCongrats(CpuContext c, IMemory m)
    {
        var h = __HookSlots[803];
        if (h != null) { h(c, m); return; }
        CalculatePrizes__23tScreenBeTheCopCongrats_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculatePrizes__23tScreenBeTheCopCongrats_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old = c.SP;
        // The frame is 24 bytes, with S0 at +16 and RA at +20.
        c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, old);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The object pointer is held in S0 so that it survives the call below.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.RA = 0x80049974; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The shared tScreenCongrats prize calculation runs first; the stores below follow it, so
        // these fields end up with this screen's values whatever that call left in them.
        CalculatePrizes__15tScreenCongrats(c, m);
        c.V1 = 0x40800000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = 0xC0EC0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        old = c.A0;
        // lui and ori build 0xC0EC0000 | 0xCCCD = 0xC0ECCCCD, stored as a raw word at +0x180,
        // while V1's 0x40800000 goes to +0x17C.
        c.A0 |= 0xCCCD; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 0xCCCD, c.A0, old);
        c.V0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Word 3 goes to +0x68, then the halfwords 0x116 (278) and 0x4B (75) go to +0x178 and
        // +0x17A.
        mem.WriteU32(c.S0 + 0x68, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x68, c.V0);
        c.V0 = 0x116; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.S0 + 0x178, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x178, c.V0);
        c.V0 = 0x4B; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.S0 + 0x17A, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x17A, c.V0);
        mem.WriteU32(c.S0 + 0x17C, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 0x17C, c.V1);
        mem.WriteU32(c.S0 + 0x180, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 0x180, c.A0);
        c.RA = mem.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        old = c.SP;
        c.SP += 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, old);
        return;
    }

    [HookSlot(804)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800499B0(CpuContext c, IMemory m)
    {
        var h = __HookSlots[804];
        if (h != null) { h(c, m); return; }
        func_800499B0_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800499B0_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old = c.SP;
        // The frame is 296 bytes: halfwords at SP+16..23 form the rect for word wrap, SP+24..279
        // (256 bytes) is the sprintf buffer, and S0, S1 and RA are saved at +280, +284 and +288.
        c.SP -= 296; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -296, c.SP, old);
        mem.WriteU32(c.SP + 284, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 284, c.S1);
        c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 280, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 280, c.S0);
        // Text id 0x4D is the default; it becomes 0x4E only when the byte at 0x801159E5, the same
        // byte the cop GetCar reads at S0+0x12D, equals 0x1C (28).
        c.S0 = 0x4D; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        c.V0 = 0x29; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The rect halfwords are 0x29, 0x3C, 0x1A4 and 0xC8, that is 41, 60, 420 and 200.
        mem.WriteU16(c.SP + 16, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 16, c.V0);
        c.V0 = 0x3C; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 18, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 18, c.V0);
        c.V0 = 0x1A4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        c.V0 = 0xC8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = mem.ReadU8(c.V0 + 0x59E5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x1C; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Both branches store RA the same way; only the equal case changes S0.
        if (c.V1 != c.V0)
        {
            mem.WriteU32(c.SP + 288, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 288, c.RA);
        }
        else
        {
            mem.WriteU32(c.SP + 288, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 288, c.RA);
            c.S0 = 0x4E; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
        }
        c.A0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.RA = 0x80049A04; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.func_800E4DA4(c, m);
        old = c.V0;
        // Only the low 16 bits of func_800E4DA4(4) are tested; a nonzero result adds a
        // TextSys_Word__Fi call on the same word id computed below.
        c.V0 &= 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, old);
        if (c.V0 != 0)
        {
            // The signed byte at object+0x94 plus 0x122 gives the word id: a byte of 2 gives
            // 0x124, and 0xFF (-1) gives 0x121.
            c.A0 = (uint)(sbyte)mem.ReadU8(c.S1 + 0x94); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            old = c.A0;
            c.A0 += 0x122; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x122, c.A0, old);
            c.RA = 0x80049A1C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
        }
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80049A24; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        // The object byte is read before S1 is overwritten on the next line; after that, S1 holds
        // the first word's result instead of the object pointer.
        c.A0 = (uint)(sbyte)mem.ReadU8(c.S1 + 0x94); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.S1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
        old = c.A0;
        c.A0 += 0x122; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x122, c.A0, old);
        c.RA = 0x80049A34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        old = c.SP;
        c.S0 = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 24, c.S0, old);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
        c.RA = 0x80049A48; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // sprintf writes into the stack buffer at SP+24, using the 0x4D/0x4E word as the format
        // and the second word as its one argument.
        nfs4_nfs4.sprintf(c, m);
        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        old = c.SP;
        c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, old);
        c.A2 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0xA; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.RA = 0x80049A5C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The formatted string is word-wrapped into the stack rect with state 2 and type 0xA; both
        // the rect and the buffer live in this frame and are valid only until SP is restored
        // below.
        FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType(c, m);
        c.RA = mem.ReadU32(c.SP + 288); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 288, c.RA);
        c.S1 = mem.ReadU32(c.SP + 284); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 284, c.S1);
        c.S0 = mem.ReadU32(c.SP + 280); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 280, c.S0);
        old = c.SP;
        c.SP += 296; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 296, c.SP, old);
        return;
    }

    [HookSlot(805)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__25tScreenTournamentCongratsR8tCarInfo(CpuContext c, IMemory m)
    {
        var h = __HookSlots[805];
        if (h != null) { h(c, m); return; }
        GetCar__25tScreenTournamentCongratsR8tCarInfo_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GetCar__25tScreenTournamentCongratsR8tCarInfo_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint old = c.SP;
        // The frame is 96 bytes, with S0 at +88, RA at +92, and SP+16..87 receiving the award
        // information.
        c.SP -= 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -96, c.SP, old);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        // The caller's record pointer is kept in S0 across both calls.
        c.S0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        old = c.A0;
        // A0 = 0x80115D90 is passed as the tTournamentManager object, and SP+16 as the
        // award-information buffer.
        c.A0 += 0x5D90; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x5D90, c.A0, old);
        mem.WriteU32(c.SP + 92, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 92, c.RA);
        old = c.SP;
        c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, old);
        c.RA = 0x80049A90; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetAwardInformation__18tTournamentManagerR17tAwardInformation(c, m);
        c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // The signed halfword at SP+72, offset 56 into the award information, becomes
        // func_80016374's second argument against the same 0x8011552C base; the cop screen passes
        // the global byte at 0x801159E5 in this position.
        c.A1 = (uint)(short)mem.ReadU16(c.SP + 72); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 72, c.A1);
        old = c.A0;
        c.A0 += 0x552C; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x552C, c.A0, old);
        c.RA = 0x80049AA0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80016374(c, m);
        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 0xCC; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.RA = 0x80049AB0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The same 0xCC-byte blockmove runs as on the cop screen, but here no byte is patched into
        // the record afterwards.
        nfs4_nfs4.blockmove(c, m);
        c.RA = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 92, c.RA);
        c.S0 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        // Returns 1 in V0.
        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        old = c.SP;
        c.SP += 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, old);
        return;
    }

    [HookSlot(806)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculatePrizes__25tScreenTournamentCongrats(CpuContext c, IMemory m)
    {
        // Slot 806 works like the other slots: a registered hook runs instead of
        // CalculatePrizes__25tScreenTournamentCongrats_Orig.
        var h = __HookSlots[806];
        if (h != null) { h(c, m); return; }
        CalculatePrizes__25tScreenTournamentCongrats_Orig(c, m);
    }
}
