using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
namespace Recompiled{
public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(524)]
    public static void Initialize__18tTournamentManager(CpuContext c, IMemory m) {
        // An installed hook in slot 524 replaces the whole routine, so the defaults below are
        // written only if the hook calls the original itself.
        var _hook = __HookSlots[524];
        if (_hook != null) { _hook(c, m); return; }
        Initialize__18tTournamentManager_Orig(c, m);
    }

    /// <summary>
    /// Writes default values into the tournament manager at A0: scalar fields, three small tables,
    /// and two bytes at a fixed global address. A0 is never changed, so every field offset is from
    /// the same base. A1, A2, V0 and V1 are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__18tTournamentManager_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint _t;
        // 0x80031D70: move $a1, $zero
        c.A1 = (uint)(int)(uint)(int)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 0 /* zero */, c.A1);
        // 0x80031D74: addiu $v0, $zero, 0x4E20
        c.V0 = (uint)(int)((uint)(int)0 + 20000);
        if (Pgxp.CpuTracking) PgxpCpu.Const(2 /* v0 */, c.V0);
        // 0x80031D78: sw $v0, 0x14($a0)
        mem.WriteU32((c.A0 + 20), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2 /* v0 */, c.A0 + 20, c.V0);
        // 0x80031D7C: sw $zero, 0xC($a0)
        mem.WriteU32((c.A0 + 12), (uint)(int)(uint)(int)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0 /* zero */, c.A0 + 12, (uint)(int)0U);
        // 0x80031D80: sb $zero, 0x0($a0)
        mem.WriteU8((c.A0 + 0), (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0, 0);
        // 0x80031D84: sw $zero, 0x18($a0)
        mem.WriteU32((c.A0 + 24), (uint)(int)(uint)(int)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0 /* zero */, c.A0 + 24, (uint)(int)0U);
        // 0x80031D88: sh $zero, 0x34($a0)
        mem.WriteU16((c.A0 + 52), (ushort)(int)(uint)(int)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0 /* zero */, c.A0 + 52, (uint)(int)0U);
        // 0x80031D8C: sh $zero, 0xB6($a0)
        mem.WriteU16((c.A0 + 182), (ushort)(int)(uint)(int)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0 /* zero */, c.A0 + 182, (uint)(int)0U);
        // 0x80031D90: sll $v0, $a1, 16
        c.V0 = (uint)((uint)(int)c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        
        // Clears the six bytes at offsets 0x237..0x23C (567..572). The test uses the incremented
        // index, so the loop runs for indexes 0 to 5 and stops when the next index reaches 6.
        while (true) {
            // Interrupts are polled once at the top of every pass, before the body.
            Interrupts.Poll(c, m);
            // 0x80031D94: sra $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031D98: addu $v0, $a0, $v0
            _t = c.V0;
            c.V0 = (uint)(int)((uint)(int)c.A0 + (uint)(int)_t);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* v0 */, 4 /* a0 */, 2 /* v0 */, c.V0, c.A0, _t);
            // 0x80031D9C: sb $zero, 0x237($v0)
            mem.WriteU8((c.V0 + 567), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 567, 0);
            // 0x80031DA0: addiu $v0, $a1, 0x1
            c.V0 = (uint)(int)((uint)(int)c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* v0 */, 5 /* a1 */, (short)1, c.V0, c.A1);
            // 0x80031DA4: addu $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 2 /* v0 */, c.A1);
            // 0x80031DA8: sll $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((uint)(int)c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031DAC: sra $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031DB0: slti $v0, $v0, 0x6
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 < 6 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* v0 */, 2 /* v0 */, (short)6, c.V0, _t);
            // 0x80031DB4: bne $v0, $zero, 0x80031D94
            if (c.V0 == 0) break;
            // 0x80031DB8: sll $v0, $a1, 16
            c.V0 = (uint)((uint)(int)c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        }
        // 0x80031DB8: sll $v0, $a1, 16
        c.V0 = (uint)((uint)(int)c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        // 0x80031DBC: move $a1, $zero
        c.A1 = (uint)(int)(uint)(int)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 0 /* zero */, c.A1);
        // 0x80031DC0: addiu $v1, $zero, 0x7
        c.V1 = (uint)(int)((uint)(int)0 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Const(3 /* v1 */, c.V1);
        // 0x80031DC4: sll $v0, $a1, 16
        c.V0 = (uint)((uint)(int)c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        
        // Fills the 64 bytes at offsets 0x1F0..0x22F (496..559) with 7, which V1 holds for the
        // whole loop.
        while (true) {
            Interrupts.Poll(c, m);
            // 0x80031DC8: sra $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031DCC: addu $v0, $a0, $v0
            _t = c.V0;
            c.V0 = (uint)(int)((uint)(int)c.A0 + (uint)(int)_t);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2 /* v0 */, 4 /* a0 */, 2 /* v0 */, c.V0, c.A0, _t);
            // 0x80031DD0: sb $v1, 0x1F0($v0)
            mem.WriteU8((c.V0 + 496), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 496, c.V1);
            // 0x80031DD4: addiu $v0, $a1, 0x1
            c.V0 = (uint)(int)((uint)(int)c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* v0 */, 5 /* a1 */, (short)1, c.V0, c.A1);
            // 0x80031DD8: addu $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 2 /* v0 */, c.A1);
            // 0x80031DDC: sll $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((uint)(int)c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031DE0: sra $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031DE4: slti $v0, $v0, 0x40
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 < 64 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* v0 */, 2 /* v0 */, (short)64, c.V0, _t);
            // 0x80031DE8: bne $v0, $zero, 0x80031DC8
            if (c.V0 == 0) break;
            // 0x80031DEC: sll $v0, $a1, 16
            c.V0 = (uint)((uint)(int)c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        }
        // 0x80031DEC: sll $v0, $a1, 16
        c.V0 = (uint)((uint)(int)c.A1 << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 5 /* a1 */, 16, c.V0, c.A1);
        // 0x80031DF0: move $a1, $zero
        c.A1 = (uint)(int)(uint)(int)0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 0 /* zero */, c.A1);
        // 0x80031DF4: addiu $a2, $zero, 0x6
        c.A2 = (uint)(int)((uint)(int)0 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Const(6 /* a2 */, c.A2);
        
        // For indexes 0..2, writes 6 to the half at 0x24 + 2*i and 0 to the half at 0x2C + 2*i.
        // Shifting right by 15 instead of 16 doubles the index into a byte offset; for example,
        // index 2 gives 4, which addresses 0x28 and 0x30.
        while (true) {
            Interrupts.Poll(c, m);
            // 0x80031DF8: sll $v1, $a1, 16
            c.V1 = (uint)((uint)(int)c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3 /* v1 */, 5 /* a1 */, 16, c.V1, c.A1);
            // 0x80031DFC: addiu $v0, $a1, 0x1
            c.V0 = (uint)(int)((uint)(int)c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* v0 */, 5 /* a1 */, (short)1, c.V0, c.A1);
            // 0x80031E00: addu $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5 /* a1 */, 2 /* v0 */, c.A1);
            // 0x80031E04: sra $v1, $v1, 15
            _t = c.V1;
            c.V1 = (uint)((int)c.V1 >> 15);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3 /* v1 */, 3 /* v1 */, 15, c.V1, _t);
            // 0x80031E08: addu $v1, $a0, $v1
            _t = c.V1;
            c.V1 = (uint)(int)((uint)(int)c.A0 + (uint)(int)_t);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3 /* v1 */, 4 /* a0 */, 3 /* v1 */, c.V1, c.A0, _t);
            // 0x80031E0C: sll $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((uint)(int)c.V0 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031E10: sra $v0, $v0, 16
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /* v0 */, 2 /* v0 */, 16, c.V0, _t);
            // 0x80031E14: slti $v0, $v0, 0x3
            _t = c.V0;
            c.V0 = (uint)((int)c.V0 < 3 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /* v0 */, 2 /* v0 */, (short)3, c.V0, _t);
            // 0x80031E18: sh $a2, 0x24($v1)
            mem.WriteU16((c.V1 + 36), (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6 /* a2 */, c.V1 + 36, c.A2);
            // 0x80031E1C: bne $v0, $zero, 0x80031DF8
            if (c.V0 == 0) break;
            // 0x80031E20: sh $zero, 0x2C($v1)
            mem.WriteU16((c.V1 + 44), (ushort)(int)(uint)(int)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0 /* zero */, c.V1 + 44, (uint)(int)0U);
        }
        // 0x80031E20: sh $zero, 0x2C($v1)
        mem.WriteU16((c.V1 + 44), (ushort)(int)(uint)(int)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0 /* zero */, c.V1 + 44, (uint)(int)0U);
        // 0x80031E24: lui $v0, 0x8011
        c.V0 = (uint)((uint)(int)((uint)(int)((ushort)32785)) << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /* v0 */, c.V0);
        // 0x80031E28: lui $v1, 0x8011
        c.V1 = (uint)((uint)(int)((uint)(int)((ushort)32785)) << 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3 /* v1 */, c.V1);
        // 0x80031E2C: lw $v0, 0x552C($v0)
        c.V0 = mem.ReadU32((c.V0 + 21804));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /* v0 */, c.V0 + 21804, c.V0);
        // 0x80031E30: addiu $v1, $v1, 0x58B8
        _t = c.V1;
        c.V1 = (uint)(int)((uint)(int)c.V1 + 22712);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3 /* v1 */, 3 /* v1 */, (short)22712, c.V1, _t);
        // 0x80031E34: addiu $v0, $v0, -0x1
        _t = c.V0;
        c.V0 = (uint)(int)((uint)(int)_t + (-1));
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /* v0 */, 2 /* v0 */, (short)-1, c.V0, _t);
        // 0x80031E38: sb $v0, 0x123($v1)
        mem.WriteU8((c.V1 + 291), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 291, c.V0);
        // 0x80031E3C: sb $v0, 0x124($v1)
        mem.WriteU8((c.V1 + 292), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 292, c.V0);
    }
}}
