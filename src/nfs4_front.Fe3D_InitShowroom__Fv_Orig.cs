using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
/// <summary>Function-level hooking through <see cref="__HookSlots"/>.</summary>
public static partial class nfs4_front
{
    /// <summary>
    /// Original body of <c>Fe3D_InitShowroom__Fv</c>.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Fe3D_InitShowroom__Fv_Orig(CpuContext c, IMemory m)
    {
        // Saves s0 to s4 and ra in a 40-byte frame and reloads them from the same offsets before
        // returning, so the caller sees them unchanged. The load offsets must stay in step with
        // these stores. The cast throws InvalidCastException if m is any other IMemory. Before
        // each call, a0 is reloaded from s1 because the callee may change a0.
        PSMemory mem = (PSMemory)m;
        // addiu $sp, $sp, -40
        { uint __prev_sp = c.SP; c.SP = c.SP - 40u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)-40, c.SP, __prev_sp); }
        // sw $s1, 0x14($sp)
        mem.WriteU32((c.SP + 20u), c.S1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(17, (c.SP + 20u), c.S1 );
        // move $s1, $zero
        c.S1 = 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 0, c.S1);
        // sw $s2, 0x18($sp)
        mem.WriteU32((c.SP + 24u), c.S2); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(18, (c.SP + 24u), c.S2 );
        // move $s2, $s1
        c.S2 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 17, c.S2);
        // lui $v0, 0x8005
        c.V0 = 2147811328u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(2, c.V0);
        // sw $s0, 0x10($sp)
        mem.WriteU32((c.SP + 16u), c.S0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(16, (c.SP + 16u), c.S0 );
        { uint __hi = c.V0; c.S0 = c.V0 + 5972u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 2, (short)5972, c.S0, __hi); }
        // sw $ra, 0x24($sp)
        mem.WriteU32((c.SP + 36u), c.RA); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(31, (c.SP + 36u), c.RA );
        // sw $s4, 0x20($sp)
        mem.WriteU32((c.SP + 32u), c.S4); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(20, (c.SP + 32u), c.S4 );
        // sw $s3, 0x1c($sp)
        mem.WriteU32((c.SP + 28u), c.S3); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(19, (c.SP + 28u), c.S3 );
        // First table at 0x80051754 holds 32 entries of three halfwords (6 bytes each), for angles
        // 0, 128, ..., 3968 in s1, with s2 counting passes. Each entry is csin(angle)*48>>8 (that
        // is 3/16), then 0, then ccos(angle)*48>>8. Example: a result of 1000 gives 48000>>8 =
        // 187. The shift is arithmetic, so negative results stay negative.
        while (true)
        {
        // Poll runs once per pass, so emulated interrupts can be serviced inside this loop, which
        // otherwise runs 32 passes without returning.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // move $a0, $s1
        c.A0 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        // jal csin
        c.RA = 0x8001291Cu; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); nfs4_nfs4.csin(c, m);
        // move $a0, $s1
        c.A0 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        { uint __prev_v0 = c.V0; c.V1 = c.V0 << 4; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, __prev_v0); }
        // sll $v0, $v0, 5
        { uint __prev_v0 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, __prev_v0); }
        // addu $v0, $v0, $v1
        { uint __lhs = c.V0, __rhs = c.V1; c.V0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
        // sra $v0, $v0, 8
        { uint __prev_v0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, __prev_v0); }
        // sh $v0, 0x0($s0)
        mem.WriteU16(c.S0, (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, c.S0, c.V0);
        // sh $zero, 0x2($s0)
        mem.WriteU16((c.S0 + 2u), (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.S0 + 2u), 0u);
        // jal ccos
        c.RA = 0x8001293Cu; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); nfs4_nfs4.ccos(c, m);
        // addiu $s1, $s1, 128
        { uint __prev_s1 = c.S1; c.S1 = c.S1 + 128u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, (short)128, c.S1, __prev_s1); }
        // sll $v1, $v0, 4
        { uint __prev_v0 = c.V0; c.V1 = c.V0 << 4; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, __prev_v0); }
        // sll $v0, $v0, 5
        { uint __prev_v0 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, __prev_v0); }
        // addu $v0, $v0, $v1
        { uint __lhs = c.V0, __rhs = c.V1; c.V0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
        // sra $v0, $v0, 8
        { uint __prev_v0 = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, __prev_v0); }
        // sh $v0, 0x4($s0)
        mem.WriteU16((c.S0 + 4u), (ushort)c.V0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(2, (c.S0 + 4u), c.V0);
        // addiu $s2, $s2, 1
        { uint __prev_s2 = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, __prev_s2); }
        // slti $v0, $s2, 32
        { uint __prev_s2 = c.S2; c.V0 = (int)c.S2 < 32 ? 1u : 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 18, (short)32, c.V0, __prev_s2); }
        // The exit test comes before the s0 advance, so the last pass leaves s0 on entry 31. On
        // exit s2 is 32, and the code after the loop uses s2*6 = 192 to reach 0x80051814, one
        // entry past the table, and zeroes all three halfwords there.
        if (c.V0 == 0u) break;
        // addiu $s0, $s0, 6
        { uint __prev_s0 = c.S0; c.S0 = c.S0 + 6u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, (short)6, c.S0, __prev_s0); }
        }
        // addiu $s0, $s0, 6
        { uint __prev_s0 = c.S0; c.S0 = c.S0 + 6u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(16, 16, (short)6, c.S0, __prev_s0); }
        // move $s1, $zero
        c.S1 = 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(17, 0, c.S1);
        // move $s3, $s1
        c.S3 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(19, 17, c.S3);
        // sll $v0, $s2, 1
        { uint __prev_s2 = c.S2; c.V0 = c.S2 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 18, 1, c.V0, __prev_s2); }
        // addu $v0, $v0, $s2
        { uint __lhs = c.V0, __rhs = c.S2; c.V0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 18, c.V0, __lhs, __rhs); }
        // move $s2, $s1
        c.S2 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(18, 17, c.S2);
        // lui $v1, 0x8005
        c.V1 = 2147811328u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
        // addiu $s4, $v1, 0x181c
        { uint __hi = c.V1; c.S4 = c.V1 + 6172u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(20, 3, (short)6172, c.S4, __hi); }
        // lui $v1, 0x8005
        c.V1 = 2147811328u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(3, c.V1);
        // addiu $v1, $v1, 0x1754
        { uint __hi = c.V1; c.V1 = c.V1 + 5972u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(3, 3, (short)5972, c.V1, __hi); }
        // sll $v0, $v0, 1
        { uint __prev_v0 = c.V0; c.V0 = c.V0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, __prev_v0); }
        // addu $v0, $v0, $v1
        { uint __lhs = c.V0, __rhs = c.V1; c.V0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, __lhs, __rhs); }
        // sh $zero, 0x0($v0)
        mem.WriteU16(c.V0, (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, c.V0, 0u);
        // sh $zero, 0x2($v0)
        mem.WriteU16((c.V0 + 2u), (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.V0 + 2u), 0u);
        // sh $zero, 0x4($v0)
        mem.WriteU16((c.V0 + 4u), (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.V0 + 4u), 0u);
        // Second table starts at s4 = 0x8005181C. Each pass k (0 to 31, counted in s2) writes two
        // 6-byte entries, index 2k and 2k+1, giving 64 entries (384 bytes). intsin and
        // func_800F2618 both get the angle in s1, which steps by 32 from 0 to 992, and each result
        // r is first shifted right by 3. Entry 2k stores (r*3)>>5 with a logical shift, and entry
        // 2k+1 stores (r*21)>>8 with an arithmetic shift. The first halfword comes from the intsin
        // result, the third from the func_800F2618 result, and the middle one is always zero.
        // Example: intsin returns 4096, so r = 512; entry 2k gets 1536>>5 = 48 and entry 2k+1 gets
        // 10752>>8 = 42.
        while (true)
        {
        // Same per-pass Poll as the first loop, so interrupts are not held off for all 32 passes.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // slti $v0, $s2, 32
        { uint __prev_s2 = c.S2; c.V0 = (int)c.S2 < 32 ? 1u : 0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Slti(2, 18, (short)32, c.V0, __prev_s2); }
        // Tested before the body, unlike the first loop. s2 restarts at 0, so the body runs
        // exactly 32 times.
        if (c.V0 == 0u) break;
        // move $a0, $s1
        c.A0 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        // jal intsin
        c.RA = 0x800129B0u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); nfs4_nfs4.intsin(c, m);
        // move $a0, $s1
        c.A0 = c.S1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(4, 17, c.A0);
        // sra $s0, $v0, 3
        { uint __prev_v0 = c.V0; c.S0 = (uint)((int)c.V0 >> 3); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(16, 2, 3, c.S0, __prev_v0); }
        // jal func_800F2618
        c.RA = 0x800129BCu; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(31, c.RA); nfs4_nfs4.func_800F2618(c, m);
        // sll $v1, $s3, 16
        { uint __prev_s3 = c.S3; c.V1 = c.S3 << 16; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 19, 16, c.V1, __prev_s3); }
        // addiu $a1, $s3, 1
        { uint __prev_s3 = c.S3; c.A1 = c.S3 + 1u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(5, 19, (short)1, c.A1, __prev_s3); }
        // move $a2, $v1
        c.A2 = c.V1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(6, 3, c.A2);
        // addiu $s3, $a1, 1
        { uint __prev_a1 = c.A1; c.S3 = c.A1 + 1u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(19, 5, (short)1, c.S3, __prev_a1); }
        // addiu $s1, $s1, 32
        { uint __prev_s1 = c.S1; c.S1 = c.S1 + 32u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(17, 17, (short)32, c.S1, __prev_s1); }
        // addiu $s2, $s2, 1
        { uint __prev_s2 = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(18, 18, (short)1, c.S2, __prev_s2); }
        // sra $v1, $v1, 16
        { uint __prev_v1 = c.V1; c.V1 = (uint)((int)c.V1 >> 16); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 16, c.V1, __prev_v1); }
        // sll $a0, $v1, 1
        { uint __prev_v1 = c.V1; c.A0 = c.V1 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 3, 1, c.A0, __prev_v1); }
        // addu $a0, $a0, $v1
        { uint __lhs = c.A0, __rhs = c.V1; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 3, c.A0, __lhs, __rhs); }
        // sll $a0, $a0, 1
        { uint __prev_a0 = c.A0; c.A0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, __prev_a0); }
        // addu $a0, $a0, $s4
        { uint __lhs = c.A0, __rhs = c.S4; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 20, c.A0, __lhs, __rhs); }
        // sll $v1, $s0, 1
        { uint __prev_s0 = c.S0; c.V1 = c.S0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 16, 1, c.V1, __prev_s0); }
        // addu $v1, $v1, $s0
        { uint __lhs = c.V1, __rhs = c.S0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 16, c.V1, __lhs, __rhs); }
        // srl $v1, $v1, 5
        { uint __prev_v1 = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(3, 3, 5, c.V1, __prev_v1); }
        // sra $v0, $v0, 3
        { uint __prev_v0 = c.V0; c.V0 = (uint)((int)c.V0 >> 3); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(2, 2, 3, c.V0, __prev_v0); }
        // sra $a2, $a2, 16
        { uint __prev_a2 = c.A2; c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(6, 6, 16, c.A2, __prev_a2); }
        // sh $v1, 0x0($a0)
        mem.WriteU16(c.A0, (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, c.A0, c.V1);
        // sh $zero, 0x2($a0)
        mem.WriteU16((c.A0 + 2u), (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.A0 + 2u), 0u);
        // sll $a0, $a2, 1
        { uint __prev_a2 = c.A2; c.A0 = c.A2 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 6, 1, c.A0, __prev_a2); }
        // addu $a0, $a0, $a2
        { uint __lhs = c.A0, __rhs = c.A2; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 6, c.A0, __lhs, __rhs); }
        // sll $a0, $a0, 1
        { uint __prev_a0 = c.A0; c.A0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, __prev_a0); }
        // addu $a0, $a0, $s4
        { uint __lhs = c.A0, __rhs = c.S4; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 20, c.A0, __lhs, __rhs); }
        // sll $v1, $v0, 1
        { uint __prev_v0 = c.V0; c.V1 = c.V0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, __prev_v0); }
        // addu $v1, $v1, $v0
        { uint __lhs = c.V1, __rhs = c.V0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs); }
        // srl $v1, $v1, 5
        { uint __prev_v1 = c.V1; c.V1 = c.V1 >> 5; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Srl(3, 3, 5, c.V1, __prev_v1); }
        // sll $a1, $a1, 16
        { uint __prev_a1 = c.A1; c.A1 = c.A1 << 16; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(5, 5, 16, c.A1, __prev_a1); }
        // sra $a1, $a1, 16
        { uint __prev_a1 = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(5, 5, 16, c.A1, __prev_a1); }
        // sh $v1, 0x4($a0)
        mem.WriteU16((c.A0 + 4u), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, (c.A0 + 4u), c.V1);
        // sll $a0, $a1, 1
        { uint __prev_a1 = c.A1; c.A0 = c.A1 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 5, 1, c.A0, __prev_a1); }
        // addu $a0, $a0, $a1
        { uint __lhs = c.A0, __rhs = c.A1; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 5, c.A0, __lhs, __rhs); }
        // sll $a0, $a0, 1
        { uint __prev_a0 = c.A0; c.A0 = c.A0 << 1; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(4, 4, 1, c.A0, __prev_a0); }
        // addu $a0, $a0, $s4
        { uint __lhs = c.A0, __rhs = c.S4; c.A0 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(4, 4, 20, c.A0, __lhs, __rhs); }
        // sll $v1, $s0, 2
        { uint __prev_s0 = c.S0; c.V1 = c.S0 << 2; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 16, 2, c.V1, __prev_s0); }
        // addu $v1, $v1, $s0
        { uint __lhs = c.V1, __rhs = c.S0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 16, c.V1, __lhs, __rhs); }
        // sll $v1, $v1, 2
        { uint __prev_v1 = c.V1; c.V1 = c.V1 << 2; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, __prev_v1); }
        // addu $v1, $v1, $s0
        { uint __lhs = c.V1, __rhs = c.S0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 16, c.V1, __lhs, __rhs); }
        // sra $v1, $v1, 8
        { uint __prev_v1 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, __prev_v1); }
        // sh $v1, 0x0($a0)
        mem.WriteU16(c.A0, (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, c.A0, c.V1);
        // sll $v1, $v0, 2
        { uint __prev_v0 = c.V0; c.V1 = c.V0 << 2; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 2, 2, c.V1, __prev_v0); }
        // addu $v1, $v1, $v0
        { uint __lhs = c.V1, __rhs = c.V0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs); }
        // sll $v1, $v1, 2
        { uint __prev_v1 = c.V1; c.V1 = c.V1 << 2; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, __prev_v1); }
        // addu $v1, $v1, $v0
        { uint __lhs = c.V1, __rhs = c.V0; c.V1 = __lhs + __rhs; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __lhs, __rhs); }
        // sra $v1, $v1, 8
        { uint __prev_v1 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, __prev_v1); }
        // sh $zero, 0x2($a0)
        mem.WriteU16((c.A0 + 2u), (ushort)0); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(0, (c.A0 + 2u), 0u);
        // sh $v1, 0x4($a0)
        mem.WriteU16((c.A0 + 4u), (ushort)c.V1); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(3, (c.A0 + 4u), c.V1);
        }
        // lw $ra, 0x24($sp)
        c.RA = mem.ReadU32((c.SP + 36u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(31, (c.SP + 36u), c.RA);
        // lw $s4, 0x20($sp)
        c.S4 = mem.ReadU32((c.SP + 32u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(20, (c.SP + 32u), c.S4);
        // lw $s3, 0x1c($sp)
        c.S3 = mem.ReadU32((c.SP + 28u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(19, (c.SP + 28u), c.S3);
        // lw $s2, 0x18($sp)
        c.S2 = mem.ReadU32((c.SP + 24u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(18, (c.SP + 24u), c.S2);
        // lw $s1, 0x14($sp)
        c.S1 = mem.ReadU32((c.SP + 20u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = mem.ReadU32((c.SP + 16u)); if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
        // addiu $sp, $sp, 40
        { uint __prev_sp = c.SP; c.SP = c.SP + 40u; if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, __prev_sp); }
    }

    /// <summary>
    /// Hookable entry for <c>CameraLookAt__FP10matrixtdefP8coorddef</c>.
    /// Dispatches through
    /// <see cref="__HookSlots"/>[2]; falls back to <see cref="CameraLookAt__FP10matrixtdefP8coorddef_Orig"/>
    /// when no mod has populated that slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2)]
    public static void CameraLookAt__FP10matrixtdefP8coorddef(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so a mod clearing it between the check and the call
        // cannot lead to calling null. The index must match the HookSlot(2) attribute.
        var hook = __HookSlots[2];
        // A populated hook replaces the original body completely. A mod that wants the original
        // behaviour has to call the _Orig method itself.
        if (hook != null) { hook(c, m); return; }
        // Reached only when slot 2 is empty.
        CameraLookAt__FP10matrixtdefP8coorddef_Orig(c, m);
    }
}
}
