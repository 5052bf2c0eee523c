using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static unsafe partial class nfs4_front
{
    /// <summary>
    /// Builds a four-corner shaded drawing command in scratch memory, links it at the front of a
    /// draw list and fills in its four corners. The register arguments are a0 (left), a1 (top), a2
    /// (width) and a3 (height), with four colour words passed on the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PSXDrawGouraudSquare__Fiiiiiiii_Orig(CpuContext c, IMemory m)
    {
        // The cast throws if m is not a PSMemory. The 40-byte frame saves s0..s4 at sp+16..32 and
        // ra at sp+36.
        var mem = (PSMemory)m;
        // addiu $sp, $sp, -40
        c.SP = (uint)(c.SP + -40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), (uint)c.SP, (uint)(c.SP + 40));
        // sw $s3, 28($sp)
        mem.WriteU32((uint)(int)(c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(int)(c.SP + 28u), c.S3);
        // or $s3, $a0, $zero
        c.S3 = c.A0;
        // Arguments are copied into saved registers so they survive the SetPolyG4 call, because
        // a0..a3 are reused for masks and the packet pointer.
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, (uint)c.S3);
        // sw $s1, 20($sp)
        mem.WriteU32((uint)(int)(c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(int)(c.SP + 20u), c.S1);
        // or $s1, $a1, $zero
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, (uint)c.S1);
        // sw $s2, 24($sp)
        mem.WriteU32((uint)(int)(c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(int)(c.SP + 24u), c.S2);
        // or $s2, $a2, $zero
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, (uint)c.S2);
        // sw $s4, 32($sp)
        mem.WriteU32((uint)(int)(c.SP + 32u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(int)(c.SP + 32u), c.S4);
        // or $s4, $a3, $zero
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, (uint)c.S4);
        // lui $t3, 8064
        c.T3 = unchecked((uint)(8064 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(11, (uint)c.T3);
        // ori $t3, $t3, 4
        var lhs = c.T3;
        c.T3 = (uint)(c.T3 | 4);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(11, 11, unchecked((ushort)(4)), (uint)c.T3, (uint)lhs);
        // lui $a0, 255
        c.A0 = unchecked((uint)(255 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, (uint)c.A0);
        // ori $a0, $a0, 65535
        lhs = c.A0;
        // 0x00FFFFFF here and 0xFF000000 in a2 split every tag word into a kept top byte and a
        // 24-bit link address.
        c.A0 = (uint)(c.A0 | 65535);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, unchecked((ushort)(65535)), (uint)c.A0, (uint)lhs);
        // lui $a2, 65280
        c.A2 = unchecked((uint)(65280 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, (uint)c.A2);
        // sw $ra, 36($sp)
        mem.WriteU32((uint)(int)(c.SP + 36u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(int)(c.SP + 36u), c.RA);
        // sw $s0, 16($sp)
        mem.WriteU32((uint)(int)(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(int)(c.SP + 16), c.S0);
        // lw $s0, 0($t3)
        c.S0 = mem.ReadU32((uint)(int)(c.T3 + 0));
        // s0 is the free pointer read from t3. Writing s0+36 back to t3 below reserves 36 bytes
        // for this packet.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(int)(c.T3 + 0), c.S0);
        // lui $a1, 8064
        c.A1 = unchecked((uint)(8064 << 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, (uint)c.A1);
        // lw $a1, 0($a1)
        c.A1 = mem.ReadU32((uint)(int)(c.A1 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(int)(c.A1 + 0), c.A1);
        // lw $v1, 0($s0)
        c.V1 = mem.ReadU32((uint)(int)(c.S0 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(int)(c.S0 + 0), c.V1);
        // lw $v0, 0($a1)
        c.V0 = mem.ReadU32((uint)(int)(c.A1 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(int)(c.A1 + 0), c.V0);
        // The packet's tag keeps its own top byte and takes the low 24 bits of the word a1 points
        // at as its link.
        lhs = c.V1;
        var rhs = c.A2;
        // and $v1, $v1, $a2
        c.V1 = (uint)(lhs & rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 6, (uint)c.V1, (uint)lhs, rhs);
        lhs = c.V0;
        rhs = c.A0;
        // and $v0, $v0, $a0
        c.V0 = (uint)(lhs & rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, (uint)c.V0, (uint)lhs, rhs);
        lhs = c.V1;
        rhs = c.V0;
        // or $v1, $v1, $v0
        c.V1 = (uint)(lhs | rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, (uint)c.V1, (uint)lhs, rhs);
        // sw $v1, 0($s0)
        mem.WriteU32((uint)(int)(c.S0 + 0), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(int)(c.S0 + 0), c.V1);
        // addiu $v1, $s0, 36
        c.V1 = (uint)(c.S0 + 36);
        // sp+56..68 are the caller's outgoing slots 16..28, the fifth to eighth arguments. They
        // land at s0+4, 12, 20 and 28, one colour word per corner.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, unchecked((short)(36)), (uint)c.V1, (uint)c.S0);
        // lw $a3, 56($sp)
        c.A3 = mem.ReadU32((uint)(int)(c.SP + 56u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(int)(c.SP + 56u), c.A3);
        // lw $t0, 60($sp)
        c.T0 = mem.ReadU32((uint)(int)(c.SP + 60u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(int)(c.SP + 60u), c.T0);
        // lw $t1, 64($sp)
        c.T1 = mem.ReadU32((uint)(int)(c.SP + 64u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(int)(c.SP + 64u), c.T1);
        // lw $t2, 68($sp)
        c.T2 = mem.ReadU32((uint)(int)(c.SP + 68u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(int)(c.SP + 68u), c.T2);
        // lw $v0, 0($a1)
        c.V0 = mem.ReadU32((uint)(int)(c.A1 + 0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(int)(c.A1 + 0), c.V0);
        lhs = c.S0;
        rhs = c.A0;
        // and $a0, $s0, $a0
        c.A0 = (uint)(lhs & rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 16, 4, (uint)c.A0, (uint)lhs, rhs);
        // sw $v1, 0($t3)
        mem.WriteU32((uint)(int)(c.T3 + 0), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(int)(c.T3 + 0), c.V1);
        // The head word keeps its top byte and its low 24 bits become s0, so this packet is now
        // first in the list. For example, head 0x040A1000 and s0 0x800B2000 give head 0x040B2000
        // and packet link 0x0A1000.
        lhs = c.V0;
        rhs = c.A2;
        // and $v0, $v0, $a2
        c.V0 = (uint)(lhs & rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, (uint)c.V0, (uint)lhs, rhs);
        lhs = c.V0;
        rhs = c.A0;
        // or $v0, $v0, $a0
        c.V0 = (uint)(lhs | rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, (uint)c.V0, (uint)lhs, rhs);
        // or $a0, $s0, $zero
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, (uint)c.A0);
        // sw $v0, 0($a1)
        mem.WriteU32((uint)(int)(c.A1 + 0), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(int)(c.A1 + 0), c.V0);
        // sw $a3, 4($s0)
        mem.WriteU32((uint)(int)(c.S0 + 4), c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(int)(c.S0 + 4), c.A3);
        // sw $t0, 12($s0)
        mem.WriteU32((uint)(int)(c.S0 + 12), c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(int)(c.S0 + 12), c.T0);
        // sw $t1, 20($s0)
        mem.WriteU32((uint)(int)(c.S0 + 20), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(int)(c.S0 + 20), c.T1);
        // sw $t2, 28($s0)
        mem.WriteU32((uint)(int)(c.S0 + 28), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(int)(c.S0 + 28), c.T2);
        // ra gets the link value of the original call before SetPolyG4 runs. The caller's own ra
        // was saved at sp+36 and is reloaded before returning.
        c.RA = 2147807852u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, (uint)c.RA);

        // a0 holds s0 here, so SetPolyG4 acts on the new packet. The coordinate halfwords are
        // stored only after it returns.
        nfs4_nfs4.SetPolyG4(c, m);
        // addu $s2, $s3, $s2
        lhs = c.S3;
        rhs = c.S2;
        // The corners go in order top-left, top-right, bottom-left, bottom-right. For example,
        // x=10, y=20, w=30, h=40 gives (10,20), (40,20), (10,60) and (40,60). Each sh keeps only
        // the low 16 bits.
        c.S2 = (uint)(lhs + rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 19, 18, (uint)c.S2, (uint)lhs, rhs);
        // sh $s1, 10($s0)
        mem.WriteU16((uint)(int)(c.S0 + 10), unchecked((ushort)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(int)(c.S0 + 10), c.S1);
        // sh $s1, 18($s0)
        mem.WriteU16((uint)(int)(c.S0 + 18), unchecked((ushort)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(int)(c.S0 + 18), c.S1);
        // addu $s1, $s1, $s4
        lhs = c.S1;
        rhs = c.S4;
        // s1 becomes the bottom edge, so both top-y stores must come before this add.
        c.S1 = (uint)(lhs + rhs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 20, (uint)c.S1, (uint)lhs, rhs);
        // sh $s3, 8($s0)
        mem.WriteU16((uint)(int)(c.S0 + 8), unchecked((ushort)(c.S3)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (uint)(int)(c.S0 + 8), c.S3);
        // sh $s2, 16($s0)
        mem.WriteU16((uint)(int)(c.S0 + 16), unchecked((ushort)(c.S2)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (uint)(int)(c.S0 + 16), c.S2);
        // sh $s3, 24($s0)
        mem.WriteU16((uint)(int)(c.S0 + 24), unchecked((ushort)(c.S3)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(19, (uint)(int)(c.S0 + 24), c.S3);
        // sh $s1, 26($s0)
        mem.WriteU16((uint)(int)(c.S0 + 26), unchecked((ushort)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(int)(c.S0 + 26), c.S1);
        // sh $s2, 32($s0)
        mem.WriteU16((uint)(int)(c.S0 + 32), unchecked((ushort)(c.S2)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (uint)(int)(c.S0 + 32), c.S2);
        // sh $s1, 34($s0)
        mem.WriteU16((uint)(int)(c.S0 + 34), unchecked((ushort)(c.S1)));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(17, (uint)(int)(c.S0 + 34), c.S1);
        // lw $ra, 36($sp)
        c.RA = mem.ReadU32((uint)(int)(c.SP + 36u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(int)(c.SP + 36u), c.RA);
        // lw $s4, 32($sp)
        c.S4 = mem.ReadU32((uint)(int)(c.SP + 32u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(int)(c.SP + 32u), c.S4);
        // lw $s3, 28($sp)
        c.S3 = mem.ReadU32((uint)(int)(c.SP + 28u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(int)(c.SP + 28u), c.S3);
        // lw $s2, 24($sp)
        c.S2 = mem.ReadU32((uint)(int)(c.SP + 24u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(int)(c.SP + 24u), c.S2);
        // lw $s1, 20($sp)
        c.S1 = mem.ReadU32((uint)(int)(c.SP + 20u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(int)(c.SP + 20u), c.S1);
        // lw $s0, 16($sp)
        c.S0 = mem.ReadU32((uint)(int)(c.SP + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(int)(c.SP + 16u), c.S0);
        // addiu $sp, $sp, 40
        c.SP = (uint)(c.SP + 40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(40)), (uint)c.SP, (uint)(c.SP - 40));
        // jr $ra
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(887)]
    public static void PSXDrawTransGouraudSquare__Fiiiiiiiii(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[887];
        // When a mod has filled slot 887, only its handler runs and the built-in routine is
        // skipped.
        if (slot != null) { slot(c, m); return; }
        PSXDrawTransGouraudSquare__Fiiiiiiiii_Orig(c, m);
    }
}
