/*
 * Tests up to four points of the object whose address arrives in a0 (kept in s1), using
 * BWorldSm_FindClosestQuadRez and Netwon_CheckForBadQuad. It first copies 132 bytes from s1+8 into
 * the global block at 0x801153EC. Each point is read from s1+0x28C with a 0x30 stride and is
 * shifted by five 256ths of the words at s1+0xAC..0xB4 when the word at s1+0xC0 exceeds 0x280000.
 * The first point that sets s6 builds a vector at sp+0x10. That vector goes to
 * Newton_DoPostBarrierCollisionHandling, AIPhysic_ProcessBarrierCollision and, past a threshold,
 * Newton_AddDamageZone, and then the loop ends. The routine keeps its own working state in the CPU
 * context, the 176-byte frame and two global blocks.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
/// <summary>
/// NoInlining keeps the JIT from folding this large method into its callers, so every call runs it
/// as a separate method frame on the host stack.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800A3990_Orig(CpuContext c, IMemory m) {
    // Every guest load and store below goes through b. The explicit cast throws
    // InvalidCastException if m is an IMemory that is not a PSMemory, so the caller must pass the
    // PSMemory instance.
    var b = (PSMemory)m;
    // _tmp, _rs, _rt, _la and _lo capture an operand before the destination register is
    // overwritten, so each Pgxp call receives the pre-instruction value alongside the result.
    // _addr only records the address of the most recent load.
    ulong _tmp;
    uint _rs;
    uint _rt;
    uint _la;
    uint _lo;
    uint _addr;
    // generateEdge and negateVelocity are host-side branch flags used only while classifying the
    // BWorldSm_FindEdgeOff result held in s0; neither is ever written to guest memory.
    bool generateEdge;
    bool negateVelocity;
    // The old sp is captured before the frame is allocated because PgxpCpu.Addi takes both the new
    // value and the source value of the register.
    _la = c.SP;
    // addiu     $sp, $sp, -0xB0
    c.SP = c.SP - 176U;
    // Each guarded Pgxp call mirrors the operation just before it, using MIPS register numbers (0
    // zero, 4 a0, 17 s1, 29 sp, 31 ra). Keeping every call paired with its operation keeps the
    // tracker's register and memory model in step with the context. All of them are skipped when
    // Pgxp.CpuTracking is false, and the guest result does not depend on them.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-176), c.SP, _la);
    // sw        $s1, 0x8C($sp)
    b.WriteU32(c.SP + 140, c.S1);
    // The callee-saved registers s0-s7, fp and ra go into frame slots sp+0x88..0xAC. The epilogue
    // reloads each from the same slot, so any change to the 176-byte frame size or to these
    // offsets must be made on both sides.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140, c.S1);
    // move      $s1, $a0
    c.S1 = c.A0;
    // s1 holds the object address for the whole routine. Every object field used below (0x8, 0xA0,
    // 0xA8, 0xAC, 0xC0, 0x168, 0x190, 0x1A0, 0x260, 0x28C) is an offset from it, and it is also
    // passed as a0 to the check and collision calls.
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
    // sw        $s6, 0xA0($sp)
    b.WriteU32(c.SP + 160, c.S6);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 160, c.S6);
    // addu      $s6, $zero, $zero
    c.S6 = (uint)(0U);
    // s6 starts at zero and acts as the hit flag. It becomes 1 on the direct path or 2 once
    // BWorldSm_FindEdgeOff has run, and any nonzero value makes the current pass of the main loop
    // the last one.
    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
    // addiu     $a0, $sp, 0x10
    _la = c.SP;
    // The first memset call receives a0 = sp+0x10, a1 = s6 (zero) and a2 = 12. This clears the
    // three words that later hold the result vector, so paths that never write it still hand zeros
    // onward.
    c.A0 = c.SP + 16;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _la);
    // or        $a1, $s6, $zero
    c.A1 = (uint)(c.S6 | 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    // addiu     $a2, $zero, 0xC
    c.A2 = (uint)(0U + 12U);
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // sw        $ra, 0xAC($sp)
    b.WriteU32(c.SP + 172, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 172, c.RA);
    // sw        $fp, 0xA8($sp)
    b.WriteU32(c.SP + 168, c.FP);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 168, c.FP);
    // sw        $s7, 0xA4($sp)
    b.WriteU32(c.SP + 164, c.S7);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 164, c.S7);
    // sw        $s5, 0x9C($sp)
    b.WriteU32(c.SP + 156, c.S5);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 156, c.S5);
    // sw        $s4, 0x98($sp)
    b.WriteU32(c.SP + 152, c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 152, c.S4);
    // sw        $s3, 0x94($sp)
    b.WriteU32(c.SP + 148, c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 148, c.S3);
    // sw        $s2, 0x90($sp)
    b.WriteU32(c.SP + 144, c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 144, c.S2);
    // sw        $s0, 0x88($sp)
    b.WriteU32(c.SP + 136, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136, c.S0);
    // sw        $zero, 0x80($sp)
    b.WriteU32(c.SP + 128, 0U);
    // The zero just stored at sp+0x80 matters because that word's address is later passed as a3 to
    // BWorldSm_FindEdgeOff, which therefore starts from a cleared word.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 128, 0U);
    // ra receives a fixed guest address before each call, so a callee that saves or inspects ra
    // sees a consistent value. Control still comes back here through the ordinary host call.
    c.RA = (uint)(2148153816U);
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // memset takes its arguments from a0, a1 and a2 in the context rather than from C# parameters,
    // so the three register writes above must all happen before it.
    memset(c, b);
    // addiu     $a0, $sp, 0x40
    _la = c.SP;
    // Arguments for the second memset: a0 = sp+0x40 and a1 = s6 (still zero), with a2 = 12 set
    // just before the call. It clears the offset vector, so points are probed unshifted when the
    // s1+0xC0 test below fails.
    c.A0 = c.SP + 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)64), c.A0, _la);
    // or        $a1, $s6, $zero
    c.A1 = (uint)(c.S6 | 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
    // lw        $t1, 0x168($s1)
    _la = c.S1 + 360U;
    // The three words at s1+0x168..0x170 are copied to sp+0x20..0x28 between the argument setup
    // and the call. The memset region sp+0x40..0x4B does not overlap them, so they survive as the
    // reference point used in the second averaging path.
    c.T1 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
    // lw        $t2, 0x16C($s1)
    _la = c.S1 + 364U;
    c.T2 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
    // lw        $t3, 0x170($s1)
    _la = c.S1 + 368U;
    c.T3 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
    // sw        $t1, 0x20($sp)
    b.WriteU32(c.SP + 32, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 32, c.T1);
    // sw        $t2, 0x24($sp)
    b.WriteU32(c.SP + 36, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 36, c.T2);
    // sw        $t3, 0x28($sp)
    b.WriteU32(c.SP + 40, c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 40, c.T3);
    // addiu     $a2, $zero, 0xC
    c.A2 = (uint)(0U + 12U);
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.RA = (uint)(2148153856U);
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    memset(c, b);
    // lui       $v0, 0x8011
    c.V0 = (uint)(2148597760U);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // addiu     $v0, $v0, 0x53EC
    _lo = c.V0;
    // v0 is built as 0x80110000 + 0x53EC = 0x801153EC, the destination of the block copy. These
    // comments call this global block G; it is passed as a1 to the first probe and read back
    // afterwards.
    c.V0 = (uint)(c.V0 + 21484U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)21484), c.V0, _lo);
    // addiu     $v1, $s1, 0x8
    _lo = c.S1;
    // v1 walks the source starting at s1+8, and a0 marks the stop address s1+0x88, so the loop
    // moves 0x80 bytes in 16-byte groups.
    c.V1 = (uint)(c.S1 + 8U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 17, unchecked((short)8), c.V1, _lo);
    // addiu     $a0, $s1, 0x88
    _lo = c.S1;
    c.A0 = (uint)(c.S1 + 136U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)136), c.A0, _lo);
    // Each pass copies four words from v1 to v0. Trace: v1 starts at s1+8 and after the eighth
    // pass equals s1+0x88, so the loop exits with v0 still at G+0x70, because v0 is only advanced
    // when another pass follows.
    while (true) {
        // Interrupts.Poll(c, m) is called at the head of every pass of every loop in this method,
        // before that pass touches guest memory.
        Interrupts.Poll(c, m);
        // lw        $t5, 0x0($v1)
        _la = c.V1;
        c.T5 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
        // lw        $t1, 0x4($v1)
        _la = c.V1 + 4U;
        c.T1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
        // lw        $t2, 0x8($v1)
        _la = c.V1 + 8U;
        c.T2 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
        // lw        $t3, 0xC($v1)
        _la = c.V1 + 12U;
        c.T3 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
        // sw        $t5, 0x0($v0)
        b.WriteU32(c.V0, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V0, c.T5);
        // sw        $t1, 0x4($v0)
        b.WriteU32(c.V0 + 4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V0 + 4, c.T1);
        // sw        $t2, 0x8($v0)
        b.WriteU32(c.V0 + 8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V0 + 8, c.T2);
        // sw        $t3, 0xC($v0)
        b.WriteU32(c.V0 + 12, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V0 + 12, c.T3);
        // addiu     $v1, $v1, 0x10
        _lo = c.V1;
        c.V1 = (uint)(c.V1 + 16U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, _lo);
        // The exit test looks only at the source pointer. The destination advances only when
        // another pass follows, so on the final pass v0 lags one group behind, which the tail
        // below makes up for.
        if (c.V1 != c.A0) {
            // addiu     $v0, $v0, 0x10
            _lo = c.V0;
            c.V0 = (uint)(c.V0 + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, _lo);
            continue;
        }
        break;
    }
    // addiu     $v0, $v0, 0x10
    _lo = c.V0;
    // Tail step: v0 moves to G+0x80 and the word at s1+0x88 is stored there. G then holds 132
    // bytes copied from s1+8..s1+0x8B.
    c.V0 = (uint)(c.V0 + 16U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, _lo);
    // lw        $t4, 0x0($v1)
    _la = c.V1;
    c.T4 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
    // sw        $t4, 0x0($v0)
    b.WriteU32(c.V0, c.T4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V0, c.T4);
    // lw        $v1, 0xC0($s1)
    _la = c.S1 + 192U;
    // The word at s1+0xC0 is compared signed against 0x280000. Only a value strictly greater
    // enables the offset; a value equal to 0x280000, or any negative value, leaves sp+0x40 at
    // zero.
    c.V1 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
    // lui       $v0, 0x28
    c.V0 = (uint)(2621440U);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    _rt = c.V0;
    _rs = c.V1;
    // slt       $v0, $v0, $v1
    c.V0 = (uint)((int)_rt < (int)_rs ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _rt, _rs);
    // s2, the point index of the main loop, is cleared on both arms. The enabled arm clears it
    // once more at its end, with the same result.
    if (c.V0 == 0U) {
        // or        $s2, $zero, $zero
        c.S2 = (uint)(0U | 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    } else {
        // or        $s2, $zero, $zero
        c.S2 = (uint)(0U | 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // lw        $v1, 0xAC($s1)
        _la = c.S1 + 172U;
        // Each component x of s1+0xAC..0xB4 becomes x*5/256 truncated toward zero: x<<2 plus x
        // gives 5x, and a negative sum gets 255 added before the arithmetic shift by 8. Example: x
        // = 100 gives 500>>8 = 1; x = -100 gives -500+255 = -245, and -245>>8 = -1, which matches
        // -1.95 truncated.
        c.V1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
        _rt = c.V1;
        // sll       $v0, $v1, 2
        _tmp = _rt;
        // The shift and add wrap in 32 bits without checks, so a component above 429496729 in
        // magnitude overflows before the division.
        c.V0 = unchecked((uint)_tmp << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _rt);
        _rt = c.V0;
        _rs = c.V1;
        // addu      $v0, $v0, $v1
        c.V0 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
        // Adding 255 to a negative sum makes the following sra round toward zero instead of toward
        // minus infinity; zero and positive sums skip the bias.
        if ((int)c.V0 < 0) {
            // addiu     $v0, $v0, 0xFF
            _lo = c.V0;
            c.V0 = (uint)(c.V0 + 255U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, _lo);
        }
        // sra       $v0, $v0, 8
        _lo = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _lo);
        // sw        $v0, 0x40($sp)
        b.WriteU32(c.SP + 64, c.V0);
        // The x part of the offset vector is now at sp+0x40. The y and z parts follow at sp+0x44
        // and sp+0x48 using the same formula.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
        // lw        $v1, 0xB0($s1)
        _la = c.S1 + 176U;
        // The same 5/256 scaling is applied to the word at s1+0xB0, and the result goes to
        // sp+0x44.
        c.V1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
        _rt = c.V1;
        // sll       $v0, $v1, 2
        _tmp = _rt;
        c.V0 = unchecked((uint)_tmp << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _rt);
        _rt = c.V0;
        _rs = c.V1;
        // addu      $v0, $v0, $v1
        c.V0 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
        if ((int)c.V0 < 0) {
            // addiu     $v0, $v0, 0xFF
            _lo = c.V0;
            c.V0 = (uint)(c.V0 + 255U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, _lo);
        }
        // sra       $v0, $v0, 8
        _lo = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _lo);
        // sw        $v0, 0x44($sp)
        b.WriteU32(c.SP + 68, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 68, c.V0);
        // lw        $v1, 0xB4($s1)
        _la = c.S1 + 180U;
        // The same scaling applied to s1+0xB4 gives sp+0x48, completing the offset that is added
        // to every probed point.
        c.V1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
        _rt = c.V1;
        // sll       $v0, $v1, 2
        _tmp = _rt;
        c.V0 = unchecked((uint)_tmp << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _rt);
        _rt = c.V0;
        _rs = c.V1;
        // addu      $v0, $v0, $v1
        c.V0 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
        if ((int)c.V0 < 0) {
            // addiu     $v0, $v0, 0xFF
            _lo = c.V0;
            c.V0 = (uint)(c.V0 + 255U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)255), c.V0, _lo);
        }
        // sra       $v0, $v0, 8
        _lo = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _lo);
        // sw        $v0, 0x48($sp)
        b.WriteU32(c.SP + 72, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72, c.V0);
        // or        $s2, $zero, $zero
        c.S2 = (uint)(0U | 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
    }
    // lui       $s7, 0x8011
    c.S7 = (uint)(2148597760U);
    // s7 keeps 0x80110000 for the rest of the routine. Later code reaches G as s7+0x53EC, both as
    // an address and for the signed halfword read at G inside the averaging loops.
    if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
    // addiu     $s3, $s7, 0x53EC
    _lo = c.S7;
    // s3 = G is the buffer passed to the first probe and to the first bad-quad check. The byte at
    // s3+0x5A and the word at s3+0x78 are read from it after probing.
    c.S3 = (uint)(c.S7 + 21484U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 23, unchecked((short)21484), c.S3, _lo);
    // addiu     $s4, $s1, 0x8
    _lo = c.S1;
    // s4 = s1+8 is the same address the 132-byte copy was taken from. It is passed to
    // BWorldSm_FindEdgeOff and to the Newton_GenerateVector call on the edge path.
    c.S4 = (uint)(c.S1 + 8U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 17, unchecked((short)8), c.S4, _lo);
    // lui       $t3, 0x8011
    c.T3 = (uint)(2148597760U);
    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
    // addiu     $fp, $t3, 0x5470
    _lo = c.T3;
    // fp = 0x80115470, which is G+0x84. The second global block, H in these comments, starts right
    // after the 132 bytes of G and receives a fresh copy of G before each re-probe.
    c.FP = (uint)(c.T3 + 21616U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 11, unchecked((short)21616), c.FP, _lo);
    // or        $s5, $zero, $s1
    c.S5 = (uint)(0U | c.S1);
    // s5 steps through the four point records. It always equals s1 + 0x30*s2, so the point for
    // index i sits at s1+0x28C+0x30*i.
    if (Pgxp.CpuTracking) PgxpCpu.Move(21, 17, c.S5);
    // sw        $zero, 0x84($sp)
    b.WriteU32(c.SP + 132, 0U);
    // sp+0x84 is kept equal to 2*s2, and it supplies the damage-zone argument for indices 0 and 1.
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 132, 0U);
    // Main loop over point indices 0..3. A pass that leaves s6 at zero moves on to the next point.
    // A pass that sets s6 exits through the post-handling block. Running past index 3 exits with
    // no collision call at all.
    while (true) {
        Interrupts.Poll(c, m);
        // slti      $v0, $s2, 0x4
        c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)4), c.V0, c.S2);
        // When s2 reaches 4, the loop exits having set only a0. Nothing is written to the object
        // on this exit.
        if (c.V0 == 0U) {
            // addiu     $a0, $sp, 0x50
            _la = c.SP;
            c.A0 = c.SP + 80;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)80), c.A0, _la);
            break;
        }
        // addiu     $a0, $sp, 0x50
        _la = c.SP;
        c.A0 = c.SP + 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)80), c.A0, _la);
        // or        $a1, $s3, $zero
        c.A1 = (uint)(c.S3 | 0U);
        // Arguments for the first probe are a0 = sp+0x50 (the shifted point), a1 = G and a2 = 1;
        // a1 comes from s3 so that G is the buffer filled.
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        // addiu     $a2, $zero, 0x1
        c.A2 = (uint)(0U + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // lw        $t4, 0x28C($s5)
        _la = c.S5 + 652U;
        // The point's three words at s5+0x28C..0x294 are copied to sp+0x50..0x58 before the offset
        // is added, so the stored point itself is never changed here.
        c.T4 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
        // lw        $t5, 0x290($s5)
        _la = c.S5 + 656U;
        c.T5 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
        // lw        $t1, 0x294($s5)
        _la = c.S5 + 660U;
        c.T1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
        // sw        $t4, 0x50($sp)
        b.WriteU32(c.SP + 80, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 80, c.T4);
        // sw        $t5, 0x54($sp)
        b.WriteU32(c.SP + 84, c.T5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 84, c.T5);
        // sw        $t1, 0x58($sp)
        b.WriteU32(c.SP + 88, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 88, c.T1);
        // lw        $v0, 0x50($sp)
        _la = c.SP + 80;
        // The offset is added component by component: sp+0x50 += sp+0x40, sp+0x54 += sp+0x44 and
        // sp+0x58 += sp+0x48, all with 32-bit wrap. With a zero offset the point is probed where
        // it stands.
        c.V0 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
        // lw        $v1, 0x40($sp)
        _la = c.SP + 64;
        c.V1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
        // lw        $a3, 0x44($sp)
        _la = c.SP + 68;
        c.A3 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, _la, c.A3);
        // lw        $t0, 0x48($sp)
        _la = c.SP + 72;
        c.T0 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, _la, c.T0);
        _rt = c.V0;
        _rs = c.V1;
        // addu      $v0, $v0, $v1
        c.V0 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
        // sw        $v0, 0x50($sp)
        b.WriteU32(c.SP + 80, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
        // lw        $v0, 0x54($sp)
        _la = c.SP + 84;
        c.V0 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
        // lw        $v1, 0x58($sp)
        _la = c.SP + 88;
        c.V1 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
        _rt = c.V0;
        _rs = c.A3;
        // addu      $v0, $v0, $a3
        c.V0 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _rt, _rs);
        _rt = c.V1;
        _rs = c.T0;
        // addu      $v1, $v1, $t0
        c.V1 = (uint)(_rt + _rs);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _rt, _rs);
        // sw        $v0, 0x54($sp)
        b.WriteU32(c.SP + 84, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 84, c.V0);
        // sw        $v1, 0x58($sp)
        b.WriteU32(c.SP + 88, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 88, c.V1);
        c.RA = (uint)(2148154184U);
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The shifted point is probed against G with flag 1. The code that follows reads its
        // outcome from G, not from v0.
        BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, b);
        // lb        $a0, 0x5A($s3)
        _la = c.S3 + 90U;
        // The byte at G+0x5A is read sign-extended after the probe, so it reflects what the call
        // left in G. Zero leads to the bad-quad path. Any other value, including a negative one,
        // goes straight to Newton_GenerateVector with that value as a0.
        c.A0 = (uint)(sbyte)b.ReadU8(_addr = _la);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        if (c.A0 == 0U) {
            // addiu     $a1, $sp, 0x10
            _la = c.SP;
            // a1 = sp+0x10 is set here but replaced by G two steps later, before the bad-quad call
            // reads it.
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
            // or        $a0, $s1, $zero
            c.A0 = (uint)(c.S1 | 0U);
            // Netwon_CheckForBadQuad receives the object in a0, G in a1 and the point index s2 in
            // a2. Its v0 decides whether anything more is done for this point.
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // or        $a1, $s3, $zero
            c.A1 = (uint)(c.S3 | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // or        $a2, $s2, $zero
            c.A2 = (uint)(c.S2 | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.RA = (uint)(2148154244U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi(c, b);
            // A zero result ends the work on this point: s6 stays zero, sp+0x10 stays untouched,
            // and the loop moves on to the next index.
            if (c.V0 == 0U) {
                // lui       $t3, 0x8011
                c.T3 = (uint)(2148597760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
            } else {
                // lui       $t3, 0x8011
                c.T3 = (uint)(2148597760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                // addiu     $v1, $t3, 0x5470
                _lo = c.T3;
                // G is copied into H: v0 reads from G and v1 writes to H, four words per pass,
                // until v0 reaches G+0x80 (0x8011546C). As in the first copy, one extra word
                // follows, so 132 bytes move in all.
                c.V1 = (uint)(c.T3 + 21616U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 11, unchecked((short)21616), c.V1, _lo);
                // move      $v0, $s3
                c.V0 = (uint)(c.S3 | 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                while (true) {
                    Interrupts.Poll(c, m);
                    // lw        $t4, 0x0($v0)
                    _la = c.V0;
                    c.T4 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                    // lw        $t5, 0x4($v0)
                    _la = c.V0 + 4U;
                    c.T5 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                    // lw        $t1, 0x8($v0)
                    _la = c.V0 + 8U;
                    c.T1 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                    // lw        $t2, 0xC($v0)
                    _la = c.V0 + 12U;
                    c.T2 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
                    // sw        $t4, 0x0($v1)
                    b.WriteU32(c.V1, c.T4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1, c.T4);
                    // sw        $t5, 0x4($v1)
                    b.WriteU32(c.V1 + 4, c.T5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 4, c.T5);
                    // sw        $t1, 0x8($v1)
                    b.WriteU32(c.V1 + 8, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 8, c.T1);
                    // sw        $t2, 0xC($v1)
                    b.WriteU32(c.V1 + 12, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 12, c.T2);
                    // addiu     $v0, $v0, 0x10
                    _lo = c.V0;
                    c.V0 = (uint)(c.V0 + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, _lo);
                    // lui       $t3, 0x8011
                    c.T3 = (uint)(2148597760U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                    // addiu     $t3, $t3, 0x546C
                    _lo = c.T3;
                    c.T3 = (uint)(c.T3 + 21612U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)21612), c.T3, _lo);
                    // The sentinel is rebuilt in t3 on every pass, and the test runs before v1
                    // advances. On exit v1 therefore points at the last 16-byte group written to
                    // H.
                    if (c.V0 == c.T3) break;
                    // addiu     $v1, $v1, 0x10
                    _lo = c.V1;
                    c.V1 = (uint)(c.V1 + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, _lo);
                }
                // addiu     $v1, $v1, 0x10
                _lo = c.V1;
                // Tail step: v1 moves to H+0x80, and the word at G+0x80 is copied there.
                c.V1 = (uint)(c.V1 + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, _lo);
                // addiu     $a0, $sp, 0x50
                _la = c.SP;
                // Arguments for BWorldSm_FindEdgeOff are a0 = sp+0x50, a1 = s1+8, a2 = G and a3 =
                // sp+0x80. a3 is set only after the point copy below.
                c.A0 = c.SP + 80;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)80), c.A0, _la);
                // or        $a1, $s4, $zero
                c.A1 = (uint)(c.S4 | 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                // addiu     $a2, $s7, 0x53EC
                _lo = c.S7;
                c.A2 = (uint)(c.S7 + 21484U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, unchecked((short)21484), c.A2, _lo);
                // lui       $t4, 0x8011
                c.T4 = (uint)(2148597760U);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
                // addiu     $t4, $t4, 0x546C
                _lo = c.T4;
                c.T4 = (uint)(c.T4 + 21612U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, unchecked((short)21612), c.T4, _lo);
                // lw        $t5, 0x0($t4)
                _la = c.T4;
                c.T5 = (uint)(b.ReadU32(_addr = _la));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                // sw        $t5, 0x0($v1)
                b.WriteU32(c.V1, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1, c.T5);
                // lw        $t4, 0x50($sp)
                _la = c.SP + 80;
                c.T4 = (uint)(b.ReadU32(_addr = _la));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                // lw        $t5, 0x54($sp)
                _la = c.SP + 84;
                c.T5 = (uint)(b.ReadU32(_addr = _la));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                // lw        $t1, 0x58($sp)
                _la = c.SP + 88;
                c.T1 = (uint)(b.ReadU32(_addr = _la));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                // sw        $t4, 0x60($sp)
                b.WriteU32(c.SP + 96, c.T4);
                // sp+0x50 is copied to sp+0x60, so a second probe point can be formed later by
                // adding the sp+0x10 vector while sp+0x50 stays intact.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 96, c.T4);
                // sw        $t5, 0x64($sp)
                b.WriteU32(c.SP + 100, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 100, c.T5);
                // sw        $t1, 0x68($sp)
                b.WriteU32(c.SP + 104, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 104, c.T1);
                // addiu     $a3, $sp, 0x80
                _la = c.SP;
                c.A3 = c.SP + 128;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)128), c.A3, _la);
                c.RA = (uint)(2148154376U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BWorldSm_FindEdgeOff__FP8coorddefP12BWorldSm_PosT1Pi(c, b);
                // move      $s0, $v0
                c.S0 = (uint)(c.V0 | 0U);
                // The FindEdgeOff result is kept in s0 and read as a set of bits. The single bits
                // 1, 2, 4 and 8 and the masks 3 and 12 steer everything that follows.
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                // addiu     $v0, $zero, 0x1
                c.V0 = (uint)(0U + 1U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Classification: an s0 of 1, 2, 4 or 8 sets generateEdge with a0 = s0, and every
                // other value takes the non-generate branch. s6 becomes 2 on every path here,
                // which marks this pass of the main loop as the last.
                if (c.S0 == c.V0) {
                    // addiu     $s6, $zero, 0x2
                    c.S6 = (uint)(0U + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                    // or        $a0, $v0, $zero
                    c.A0 = (uint)(c.V0 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    generateEdge = true;
                } else {
                    // addiu     $s6, $zero, 0x2
                    c.S6 = (uint)(0U + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                    // For s0 other than 1 and 2: 4 generates with a0 = 4. Otherwise a0 = 4 is
                    // loaded and v0 = 8, and only s0 == 8 generates, with a0 then set to 8.
                    if (c.S0 != c.S6) {
                        // addiu     $v0, $zero, 0x4
                        c.V0 = (uint)(0U + 4U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S0 == c.V0) {
                            // or        $a0, $v0, $zero
                            c.A0 = (uint)(c.V0 | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            generateEdge = true;
                        } else {
                            // or        $a0, $v0, $zero
                            c.A0 = (uint)(c.V0 | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            // addiu     $v0, $zero, 0x8
                            c.V0 = (uint)(0U + 8U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // generateEdge is true here only for s0 == 8. In every other case it
                            // stays false, so control falls to the negate-or-keep branch.
                            generateEdge = c.S0 == c.V0;
                            if (generateEdge) {
                                // or        $a0, $v0, $zero
                                c.A0 = (uint)(c.V0 | 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            }
                        }
                    } else {
                        // addiu     $v0, $zero, 0x4
                        c.V0 = (uint)(0U + 4U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // addiu     $a0, $zero, 0x2
                        c.A0 = (uint)(0U + 2U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // s0 == 2 generates with a0 = 2.
                        generateEdge = true;
                    }
                }
                if (generateEdge) {
                    // addiu     $a1, $sp, 0x10
                    _la = c.SP;
                    c.A1 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
                    // or        $a2, $s4, $zero
                    c.A2 = (uint)(c.S4 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
                    c.RA = (uint)(2148154444U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Newton_GenerateVector(a0 = s0, a1 = sp+0x10, a2 = s1+8) is called with the
                    // single-bit value. Afterwards v0 = s0 & 3 feeds the low-bit test below.
                    Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
                    // andi      $v0, $s0, 0x3
                    c.V0 = (uint)(c.S0 & 3U);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)3), c.V0, c.S0);
                } else {
                    // Without a single-bit result: an s0 of 0 or 12 negates the vector, and any
                    // other value keeps sp+0x10 as it stands. Each arm ends with v0 = s0 & 3.
                    negateVelocity = true;
                    if (c.S0 == 0U) {
                        // addiu     $v0, $zero, 0xC
                        c.V0 = (uint)(0U + 12U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        // addiu     $v0, $zero, 0xC
                        c.V0 = (uint)(0U + 12U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S0 != c.V0) {
                            // andi      $v0, $s0, 0x3
                            c.V0 = (uint)(c.S0 & 3U);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)3), c.V0, c.S0);
                            negateVelocity = false;
                        } else {
                            // andi      $v0, $s0, 0x3
                            c.V0 = (uint)(c.S0 & 3U);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)3), c.V0, c.S0);
                        }
                    }
                    // Negation writes sp+0x10..0x18 as the two's-complement negatives of
                    // s1+0xAC..0xB4. Example: 300, -20 and 0 become -300, 20 and 0. The value
                    // -2147483648 stays unchanged because the subtraction wraps.
                    if (negateVelocity) {
                        // lw        $v0, 0xAC($s1)
                        _la = c.S1 + 172U;
                        c.V0 = (uint)(b.ReadU32(_addr = _la));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                        _rt = c.V0;
                        // subu      $v0, $zero, $v0
                        c.V0 = (uint)(0U - _rt);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0U, _rt);
                        // sw        $v0, 0x10($sp)
                        b.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        // lw        $v0, 0xB0($s1)
                        _la = c.S1 + 176U;
                        c.V0 = (uint)(b.ReadU32(_addr = _la));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                        _rt = c.V0;
                        // subu      $v0, $zero, $v0
                        c.V0 = (uint)(0U - _rt);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0U, _rt);
                        // sw        $v0, 0x14($sp)
                        b.WriteU32(c.SP + 20, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        // lw        $v0, 0xB4($s1)
                        _la = c.S1 + 180U;
                        c.V0 = (uint)(b.ReadU32(_addr = _la));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                        _rt = c.V0;
                        // subu      $v0, $zero, $v0
                        c.V0 = (uint)(0U - _rt);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0U, _rt);
                        // sw        $v0, 0x18($sp)
                        b.WriteU32(c.SP + 24, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);
                        // andi      $v0, $s0, 0x3
                        c.V0 = (uint)(c.S0 & 3U);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)3), c.V0, c.S0);
                    }
                }
                // When s0 & 3 is zero, the low bits add nothing, and control goes straight to the
                // y clear and the normalization at the end of this path.
                if (c.V0 == 0U) {
                    // andi      $v0, $s0, 0x1
                    c.V0 = (uint)(c.S0 & 1U);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)1), c.V0, c.S0);
                } else {
                    // andi      $v0, $s0, 0x1
                    c.V0 = (uint)(c.S0 & 1U);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)1), c.V0, c.S0);
                    // Bit 0 set leads to Newton_GenerateVector(1, sp+0x10, s1+8). If s0 was
                    // exactly 1, this repeats the call made above with the same arguments.
                    if (c.V0 != 0U) {
                        // addiu     $a0, $zero, 0x1
                        c.A0 = (uint)(0U + 1U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // addiu     $a1, $sp, 0x10
                        _la = c.SP;
                        c.A1 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
                        // addiu     $a2, $s1, 0x8
                        _la = c.S1;
                        c.A2 = (uint)(c.S1 + 8U);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)8), c.A2, _la);
                        c.RA = (uint)(2148154560U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
                    } else {
                        // addiu     $a0, $zero, 0x1
                        c.A0 = (uint)(0U + 1U);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // andi      $v0, $s0, 0x2
                        c.V0 = (uint)(c.S0 & 2U);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)2), c.V0, c.S0);
                        // With bit 0 clear and s0 & 3 nonzero, bit 1 must be set, so this test
                        // leads to Newton_GenerateVector(2, sp+0x10, s1+8).
                        if (c.V0 == 0U) {
                            // addiu     $a0, $zero, 0x2
                            c.A0 = (uint)(0U + 2U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        } else {
                            // addiu     $a0, $zero, 0x2
                            c.A0 = (uint)(0U + 2U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // addiu     $a1, $sp, 0x10
                            _la = c.SP;
                            c.A1 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
                            // addiu     $a2, $s1, 0x8
                            _la = c.S1;
                            c.A2 = (uint)(c.S1 + 8U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)8), c.A2, _la);
                            c.RA = (uint)(2148154560U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
                        }
                    }
                    // addiu     $a0, $sp, 0x60
                    _la = c.SP;
                    // Re-probe setup: the base point copied to sp+0x60 is moved by the sp+0x10
                    // vector, component by component, and then probed against H with flag 1.
                    c.A0 = c.SP + 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, _la);
                    // or        $a1, $fp, $zero
                    c.A1 = (uint)(c.FP | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    // addiu     $a2, $zero, 0x1
                    c.A2 = (uint)(0U + 1U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // lw        $v0, 0x60($sp)
                    _la = c.SP + 96;
                    c.V0 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                    // lw        $v1, 0x10($sp)
                    _la = c.SP + 16;
                    c.V1 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                    // lw        $a3, 0x14($sp)
                    _la = c.SP + 20;
                    c.A3 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, _la, c.A3);
                    // lw        $t0, 0x18($sp)
                    _la = c.SP + 24;
                    c.T0 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, _la, c.T0);
                    _rt = c.V0;
                    _rs = c.V1;
                    // addu      $v0, $v0, $v1
                    c.V0 = (uint)(_rt + _rs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                    // sw        $v0, 0x60($sp)
                    b.WriteU32(c.SP + 96, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
                    // lw        $v0, 0x64($sp)
                    _la = c.SP + 100;
                    c.V0 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                    // lw        $v1, 0x68($sp)
                    _la = c.SP + 104;
                    c.V1 = (uint)(b.ReadU32(_addr = _la));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                    _rt = c.V0;
                    _rs = c.A3;
                    // addu      $v0, $v0, $a3
                    c.V0 = (uint)(_rt + _rs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _rt, _rs);
                    _rt = c.V1;
                    _rs = c.T0;
                    // addu      $v1, $v1, $t0
                    c.V1 = (uint)(_rt + _rs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _rt, _rs);
                    // sw        $v0, 0x64($sp)
                    b.WriteU32(c.SP + 100, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
                    // sw        $v1, 0x68($sp)
                    b.WriteU32(c.SP + 104, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 104, c.V1);
                    c.RA = (uint)(2148154624U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This probe fills H rather than G, so G keeps the first probe's data for the
                    // averaging loops and for the later copy back into H.
                    BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, b);
                    // or        $a0, $s1, $zero
                    c.A0 = (uint)(c.S1 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // or        $a1, $fp, $zero
                    c.A1 = (uint)(c.FP | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                    // or        $a2, $s2, $zero
                    c.A2 = (uint)(c.S2 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                    c.RA = (uint)(2148154640U);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Netwon_CheckForBadQuad(s1, H, s2) tests the moved point. A zero result keeps
                    // whatever vector is in sp+0x10 and goes on to the final y clear and
                    // normalization.
                    Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi(c, b);
                    if (c.V0 == 0U) {
                        // andi      $v0, $s0, 0xC
                        c.V0 = (uint)(c.S0 & 12U);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)12), c.V0, c.S0);
                    } else {
                        // andi      $v0, $s0, 0xC
                        c.V0 = (uint)(c.S0 & 12U);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)12), c.V0, c.S0);
                        // With neither bit 2 nor bit 3 set in s0, the vector is replaced by the
                        // words at s1+0xA0 and s1+0xA8 minus the averaged x and z of four 12-byte
                        // entries, with y forced to zero.
                        if (c.V0 == 0U) {
                            // andi      $v0, $s0, 0x4
                            c.V0 = (uint)(c.S0 & 4U);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)4), c.V0, c.S0);
                            // move      $a3, $zero
                            c.A3 = (uint)(0U | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            // lui       $a2, 0x8011
                            c.A2 = (uint)(2148597760U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                            // addiu     $a2, $a2, 0x53F4
                            _lo = c.A2;
                            // a2 walks entries starting at G+8 (0x801153F4) in 12-byte steps, and
                            // a3 counts the passes. The zeros stored just below clear the x, y and
                            // z accumulators at sp+0x30..0x38.
                            c.A2 = (uint)(c.A2 + 21492U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)21492), c.A2, _lo);
                            // sw        $zero, 0x38($sp)
                            b.WriteU32(c.SP + 56, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 56, 0U);
                            // sw        $zero, 0x34($sp)
                            b.WriteU32(c.SP + 52, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52, 0U);
                            // sw        $zero, 0x30($sp)
                            b.WriteU32(c.SP + 48, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0U);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // slti      $v0, $a3, 0x4
                                c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)4), c.V0, c.A3);
                                // The loop runs exactly four passes: a3 is tested against 4 at the
                                // top and incremented once in every pass.
                                if (c.V0 == 0U) break;
                                // lw        $v0, 0x78($s3)
                                _la = c.S3 + 120U;
                                // The word at G+0x78 picks the source: nonzero copies the next
                                // 12-byte entry at a2, and zero copies one fixed table entry.
                                // Nothing in the loop writes G, so all four passes take the same
                                // arm.
                                c.V0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                if (c.V0 != 0U) {
                                    // lw        $t5, 0x0($a2)
                                    _la = c.A2;
                                    c.T5 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                                    // lw        $t1, 0x4($a2)
                                    _la = c.A2 + 4U;
                                    c.T1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                                    // lw        $t2, 0x8($a2)
                                    _la = c.A2 + 8U;
                                    c.T2 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
                                    // sw        $t5, 0x70($sp)
                                    b.WriteU32(c.SP + 112, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 112, c.T5);
                                    // sw        $t1, 0x74($sp)
                                    b.WriteU32(c.SP + 116, c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 116, c.T1);
                                    // sw        $t2, 0x78($sp)
                                    b.WriteU32(c.SP + 120, c.T2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 120, c.T2);
                                    // addiu     $a2, $a2, 0xC
                                    _lo = c.A2;
                                    c.A2 = (uint)(c.A2 + 12U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _lo);
                                } else {
                                    // lh        $v0, 0x53EC($s7)
                                    _la = c.S7 + 21484U;
                                    // Zero arm: the signed halfword at G is scaled by 32 and added
                                    // to the pointer read from 0x8013DAB4. For example, index 3
                                    // selects the entry 96 bytes past that pointer. The same entry
                                    // is read on every pass, while a2 still advances by 12.
                                    c.V0 = (uint)(short)b.ReadU16(_addr = _la);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _la, c.V0);
                                    // lui       $v1, 0x8014
                                    c.V1 = (uint)(2148794368U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    // lw        $v1, -0x254C($v1)
                                    _la = c.V1 - 9548U;
                                    c.V1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                    _rt = c.V0;
                                    // sll       $v0, $v0, 5
                                    c.V0 = unchecked(c.V0 << 5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _rt);
                                    _rt = c.V0;
                                    _rs = c.V1;
                                    // addu      $v0, $v0, $v1
                                    c.V0 = (uint)(_rt + _rs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                                    // lw        $t4, 0x0($v0)
                                    _la = c.V0;
                                    c.T4 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                                    // lw        $t5, 0x4($v0)
                                    _la = c.V0 + 4U;
                                    c.T5 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                                    // lw        $t1, 0x8($v0)
                                    _la = c.V0 + 8U;
                                    c.T1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                                    // sw        $t4, 0x70($sp)
                                    b.WriteU32(c.SP + 112, c.T4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 112, c.T4);
                                    // sw        $t5, 0x74($sp)
                                    b.WriteU32(c.SP + 116, c.T5);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 116, c.T5);
                                    // sw        $t1, 0x78($sp)
                                    b.WriteU32(c.SP + 120, c.T1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 120, c.T1);
                                    // addiu     $a2, $a2, 0xC
                                    _lo = c.A2;
                                    c.A2 = (uint)(c.A2 + 12U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _lo);
                                }
                                // addiu     $a3, $a3, 0x1
                                _lo = c.A3;
                                // The counter advances before the accumulation, so the next
                                // top-of-loop test sees 1..4. The fourth pass leaves a3 = 4, and
                                // the loop exits.
                                c.A3 = (uint)(c.A3 + 1U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, _lo);
                                // lw        $v0, 0x30($sp)
                                _la = c.SP + 48;
                                // The staged entry at sp+0x70..0x78 is added into the accumulators
                                // with 32-bit wrap. Example: x values of 10, 11, 12 and 13 leave
                                // 46 in sp+0x30.
                                c.V0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                // lw        $v1, 0x70($sp)
                                _la = c.SP + 112;
                                c.V1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                // lw        $a0, 0x74($sp)
                                _la = c.SP + 116;
                                c.A0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _la, c.A0);
                                // lw        $a1, 0x78($sp)
                                _la = c.SP + 120;
                                c.A1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _la, c.A1);
                                _rt = c.V0;
                                _rs = c.V1;
                                // addu      $v0, $v0, $v1
                                c.V0 = (uint)(_rt + _rs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                                // sw        $v0, 0x30($sp)
                                b.WriteU32(c.SP + 48, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                // lw        $v0, 0x34($sp)
                                _la = c.SP + 52;
                                c.V0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                // lw        $v1, 0x38($sp)
                                _la = c.SP + 56;
                                c.V1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                _rt = c.V0;
                                _rs = c.A0;
                                // addu      $v0, $v0, $a0
                                c.V0 = (uint)(_rt + _rs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _rt, _rs);
                                _rt = c.V1;
                                _rs = c.A1;
                                // addu      $v1, $v1, $a1
                                c.V1 = (uint)(_rt + _rs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _rt, _rs);
                                // sw        $v0, 0x34($sp)
                                b.WriteU32(c.SP + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                // sw        $v1, 0x38($sp)
                                b.WriteU32(c.SP + 56, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56, c.V1);
                            }
                            // lw        $v1, 0x30($sp)
                            _la = c.SP + 48;
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            // Each sum is divided by 4 rounding toward zero: a negative sum gets 3
                            // added before the sra by 2. With a sum of 46 the average is 11; with
                            // -46 it is -43>>2 = -11.
                            if ((int)c.V1 < 0) {
                                // addiu     $v1, $v1, 0x3
                                _lo = c.V1;
                                c.V1 = (uint)(c.V1 + 3U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, _lo);
                            }
                            // lw        $v0, 0x34($sp)
                            _la = c.SP + 52;
                            c.V0 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                            // sra       $a0, $v1, 2
                            c.A0 = (uint)((int)c.V1 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, c.V1);
                            // The x average is stored on both arms. Only the rounding bias for the
                            // y sum depends on its sign.
                            if ((int)c.V0 >= 0) {
                                // sw        $a0, 0x30($sp)
                                b.WriteU32(c.SP + 48, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 48, c.A0);
                            } else {
                                // sw        $a0, 0x30($sp)
                                b.WriteU32(c.SP + 48, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 48, c.A0);
                                // addiu     $v0, $v0, 0x3
                                _lo = c.V0;
                                c.V0 = (uint)(c.V0 + 3U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, _lo);
                            }
                            // lw        $v1, 0x38($sp)
                            _la = c.SP + 56;
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            // sra       $v0, $v0, 2
                            _lo = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _lo);
                            if ((int)c.V1 >= 0) {
                                // sw        $v0, 0x34($sp)
                                b.WriteU32(c.SP + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                            } else {
                                // sw        $v0, 0x34($sp)
                                b.WriteU32(c.SP + 52, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                // addiu     $v1, $v1, 0x3
                                _lo = c.V1;
                                c.V1 = (uint)(c.V1 + 3U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, _lo);
                            }
                            // sra       $v0, $v1, 2
                            c.V0 = (uint)((int)c.V1 >> 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, c.V1);
                            // sw        $v0, 0x38($sp)
                            b.WriteU32(c.SP + 56, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
                            // lw        $v1, 0xA0($s1)
                            _la = c.S1 + 160U;
                            // sp+0x10 = word at s1+0xA0 minus the x average held in a0, sp+0x14 =
                            // 0, and sp+0x18 = word at s1+0xA8 minus the z average. The y average
                            // only stays in sp+0x34. Example: 500 - 11 = 489.
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            _rt = c.V1;
                            _rs = c.A0;
                            // subu      $v1, $v1, $a0
                            c.V1 = (uint)(_rt - _rs);
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, _rt, _rs);
                            // sw        $v1, 0x10($sp)
                            b.WriteU32(c.SP + 16, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                            // lw        $v1, 0xA8($s1)
                            _la = c.S1 + 168U;
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            // sw        $zero, 0x14($sp)
                            b.WriteU32(c.SP + 20, 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
                            _rt = c.V1;
                            _rs = c.V0;
                            // subu      $v1, $v1, $v0
                            c.V1 = (uint)(_rt - _rs);
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _rt, _rs);
                            // sw        $v1, 0x18($sp)
                            b.WriteU32(c.SP + 24, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
                        } else {
                            // andi      $v0, $s0, 0x4
                            c.V0 = (uint)(c.S0 & 4U);
                            // Bit 2 or bit 3 is set in s0 here. Bit 2 takes priority and gives
                            // Newton_GenerateVector(4, sp+0x10, s1+8); otherwise bit 3 gives the
                            // same call with 8.
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)4), c.V0, c.S0);
                            if (c.V0 == 0U) {
                                // addiu     $a0, $zero, 0x4
                                c.A0 = (uint)(0U + 4U);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                // andi      $v0, $s0, 0x8
                                c.V0 = (uint)(c.S0 & 8U);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)8), c.V0, c.S0);
                                if (c.V0 == 0U) {
                                    // addiu     $a0, $zero, 0x8
                                    c.A0 = (uint)(0U + 8U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                } else {
                                    // addiu     $a0, $zero, 0x8
                                    c.A0 = (uint)(0U + 8U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    // addiu     $a1, $sp, 0x10
                                    _la = c.SP;
                                    c.A1 = c.SP + 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
                                    // addu      $a2, $s1, $a0
                                    _rt = c.S1;
                                    _rs = c.A0;
                                    // a2 is formed as s1 + a0 with a0 = 8, which is the same s1+8
                                    // passed to the other Newton_GenerateVector calls.
                                    c.A2 = (uint)(_rt + _rs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 4, c.A2, _rt, _rs);
                                    c.RA = (uint)(2148154704U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
                                }
                            } else {
                                // addiu     $a0, $zero, 0x4
                                c.A0 = (uint)(0U + 4U);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                // addiu     $a1, $sp, 0x10
                                _la = c.SP;
                                c.A1 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
                                // addiu     $a2, $s1, 0x8
                                _la = c.S1;
                                c.A2 = (uint)(c.S1 + 8U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)8), c.A2, _la);
                                c.RA = (uint)(2148154704U);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
                            }
                            // lui       $t3, 0x8011
                            c.T3 = (uint)(2148597760U);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                            // addiu     $v1, $t3, 0x5470
                            _lo = c.T3;
                            // H is refilled from G with the same 132-byte copy, because the
                            // previous probe against H overwrote it.
                            c.V1 = (uint)(c.T3 + 21616U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 11, unchecked((short)21616), c.V1, _lo);
                            // addiu     $v0, $s7, 0x53EC
                            _lo = c.S7;
                            c.V0 = (uint)(c.S7 + 21484U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 23, unchecked((short)21484), c.V0, _lo);
                            while (true) {
                                Interrupts.Poll(c, m);
                                // lw        $t4, 0x0($v0)
                                _la = c.V0;
                                c.T4 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                                // lw        $t5, 0x4($v0)
                                _la = c.V0 + 4U;
                                c.T5 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                                // lw        $t1, 0x8($v0)
                                _la = c.V0 + 8U;
                                c.T1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                                // lw        $t2, 0xC($v0)
                                _la = c.V0 + 12U;
                                c.T2 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
                                // sw        $t4, 0x0($v1)
                                b.WriteU32(c.V1, c.T4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1, c.T4);
                                // sw        $t5, 0x4($v1)
                                b.WriteU32(c.V1 + 4, c.T5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 4, c.T5);
                                // sw        $t1, 0x8($v1)
                                b.WriteU32(c.V1 + 8, c.T1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 8, c.T1);
                                // sw        $t2, 0xC($v1)
                                b.WriteU32(c.V1 + 12, c.T2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 12, c.T2);
                                // addiu     $v0, $v0, 0x10
                                _lo = c.V0;
                                c.V0 = (uint)(c.V0 + 16U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, _lo);
                                // lui       $t3, 0x8011
                                c.T3 = (uint)(2148597760U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(11, c.T3);
                                // addiu     $t3, $t3, 0x546C
                                _lo = c.T3;
                                c.T3 = (uint)(c.T3 + 21612U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)21612), c.T3, _lo);
                                if (c.V0 == c.T3) break;
                                // addiu     $v1, $v1, 0x10
                                _lo = c.V1;
                                c.V1 = (uint)(c.V1 + 16U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, _lo);
                            }
                            // addiu     $v1, $v1, 0x10
                            _lo = c.V1;
                            c.V1 = (uint)(c.V1 + 16U);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, _lo);
                            // addiu     $a0, $sp, 0x60
                            _la = c.SP;
                            c.A0 = c.SP + 96;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)96), c.A0, _la);
                            // or        $a1, $fp, $zero
                            c.A1 = (uint)(c.FP | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                            // addiu     $a2, $zero, 0x1
                            c.A2 = (uint)(0U + 1U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            // lw        $t4, 0x0($v0)
                            _la = c.V0;
                            c.T4 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                            // sw        $t4, 0x0($v1)
                            b.WriteU32(c.V1, c.T4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1, c.T4);
                            // lw        $t3, 0x50($sp)
                            _la = c.SP + 80;
                            // sp+0x60 is reloaded from the unshifted base at sp+0x50, because the
                            // earlier re-probe already added a vector to it. The new sp+0x10
                            // vector is then added for a third probe against H.
                            c.T3 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
                            // lw        $t4, 0x54($sp)
                            _la = c.SP + 84;
                            c.T4 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                            // lw        $t5, 0x58($sp)
                            _la = c.SP + 88;
                            c.T5 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
                            // sw        $t3, 0x60($sp)
                            b.WriteU32(c.SP + 96, c.T3);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 96, c.T3);
                            // sw        $t4, 0x64($sp)
                            b.WriteU32(c.SP + 100, c.T4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 100, c.T4);
                            // sw        $t5, 0x68($sp)
                            b.WriteU32(c.SP + 104, c.T5);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.SP + 104, c.T5);
                            // lw        $v0, 0x60($sp)
                            _la = c.SP + 96;
                            c.V0 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                            // lw        $v1, 0x10($sp)
                            _la = c.SP + 16;
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            // lw        $a3, 0x14($sp)
                            _la = c.SP + 20;
                            c.A3 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, _la, c.A3);
                            // lw        $t0, 0x18($sp)
                            _la = c.SP + 24;
                            c.T0 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, _la, c.T0);
                            _rt = c.V0;
                            _rs = c.V1;
                            // addu      $v0, $v0, $v1
                            c.V0 = (uint)(_rt + _rs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                            // sw        $v0, 0x60($sp)
                            b.WriteU32(c.SP + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96, c.V0);
                            // lw        $v0, 0x64($sp)
                            _la = c.SP + 100;
                            c.V0 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                            // lw        $v1, 0x68($sp)
                            _la = c.SP + 104;
                            c.V1 = (uint)(b.ReadU32(_addr = _la));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                            _rt = c.V0;
                            _rs = c.A3;
                            // addu      $v0, $v0, $a3
                            c.V0 = (uint)(_rt + _rs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, _rt, _rs);
                            _rt = c.V1;
                            _rs = c.T0;
                            // addu      $v1, $v1, $t0
                            c.V1 = (uint)(_rt + _rs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, _rt, _rs);
                            // sw        $v0, 0x64($sp)
                            b.WriteU32(c.SP + 100, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 100, c.V0);
                            // sw        $v1, 0x68($sp)
                            b.WriteU32(c.SP + 104, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 104, c.V1);
                            c.RA = (uint)(2148154868U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // BWorldSm_FindClosestQuadRez and then Netwon_CheckForBadQuad run on
                            // the new point. A zero result keeps the vector produced by
                            // Newton_GenerateVector.
                            BWorldSm_FindClosestQuadRez__FP8coorddefP12BWorldSm_Posi(c, b);
                            // or        $a0, $s1, $zero
                            c.A0 = (uint)(c.S1 | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // or        $a1, $fp, $zero
                            c.A1 = (uint)(c.FP | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                            // or        $a2, $s2, $zero
                            c.A2 = (uint)(c.S2 | 0U);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                            c.RA = (uint)(2148154884U);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Netwon_CheckForBadQuad__FP13BO_tNewtonObjP12BWorldSm_Posi(c, b);
                            if (c.V0 == 0U) {
                                // move      $a3, $zero
                                c.A3 = (uint)(0U | 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                            } else {
                                // move      $a3, $zero
                                c.A3 = (uint)(0U | 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                                // lui       $a2, 0x8011
                                c.A2 = (uint)(2148597760U);
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                // addiu     $a2, $a2, 0x53F4
                                _lo = c.A2;
                                // On a nonzero result the same four-entry average is computed as
                                // above, but it is subtracted from the copy of s1+0x168 and
                                // s1+0x170 taken at entry instead of from s1+0xA0 and s1+0xA8.
                                c.A2 = (uint)(c.A2 + 21492U);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)21492), c.A2, _lo);
                                // sw        $zero, 0x38($sp)
                                b.WriteU32(c.SP + 56, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 56, 0U);
                                // sw        $zero, 0x34($sp)
                                b.WriteU32(c.SP + 52, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 52, 0U);
                                // sw        $zero, 0x30($sp)
                                b.WriteU32(c.SP + 48, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0U);
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    // slti      $v0, $a3, 0x4
                                    c.V0 = (uint)((int)c.A3 < 4 ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)4), c.V0, c.A3);
                                    if (c.V0 == 0U) break;
                                    // lw        $v0, 0x78($s3)
                                    _la = c.S3 + 120U;
                                    c.V0 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                    // As in the first averaging loop, the word at G+0x78 decides
                                    // between successive entries from G+8 and one fixed table
                                    // entry, and all four passes take the same arm.
                                    if (c.V0 != 0U) {
                                        // lw        $t2, 0x0($a2)
                                        _la = c.A2;
                                        c.T2 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
                                        // lw        $t3, 0x4($a2)
                                        _la = c.A2 + 4U;
                                        c.T3 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
                                        // lw        $t4, 0x8($a2)
                                        _la = c.A2 + 8U;
                                        c.T4 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
                                        // sw        $t2, 0x70($sp)
                                        b.WriteU32(c.SP + 112, c.T2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 112, c.T2);
                                        // sw        $t3, 0x74($sp)
                                        b.WriteU32(c.SP + 116, c.T3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 116, c.T3);
                                        // sw        $t4, 0x78($sp)
                                        b.WriteU32(c.SP + 120, c.T4);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.SP + 120, c.T4);
                                        // addiu     $a2, $a2, 0xC
                                        _lo = c.A2;
                                        c.A2 = (uint)(c.A2 + 12U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _lo);
                                    } else {
                                        // lh        $v0, 0x53EC($s7)
                                        _la = c.S7 + 21484U;
                                        c.V0 = (uint)(short)b.ReadU16(_addr = _la);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, _la, c.V0);
                                        // lui       $v1, 0x8014
                                        c.V1 = (uint)(2148794368U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        // lw        $v1, -0x254C($v1)
                                        _la = c.V1 - 9548U;
                                        c.V1 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                        _rt = c.V0;
                                        // sll       $v0, $v0, 5
                                        c.V0 = unchecked(c.V0 << 5);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _rt);
                                        _rt = c.V0;
                                        _rs = c.V1;
                                        // addu      $v0, $v0, $v1
                                        c.V0 = (uint)(_rt + _rs);
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                                        // lw        $t1, 0x0($v0)
                                        _la = c.V0;
                                        c.T1 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
                                        // lw        $t2, 0x4($v0)
                                        _la = c.V0 + 4U;
                                        c.T2 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, _la, c.T2);
                                        // lw        $t3, 0x8($v0)
                                        _la = c.V0 + 8U;
                                        c.T3 = (uint)(b.ReadU32(_addr = _la));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
                                        // sw        $t1, 0x70($sp)
                                        b.WriteU32(c.SP + 112, c.T1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 112, c.T1);
                                        // sw        $t2, 0x74($sp)
                                        b.WriteU32(c.SP + 116, c.T2);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 116, c.T2);
                                        // sw        $t3, 0x78($sp)
                                        b.WriteU32(c.SP + 120, c.T3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 120, c.T3);
                                        // addiu     $a2, $a2, 0xC
                                        _lo = c.A2;
                                        c.A2 = (uint)(c.A2 + 12U);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)12), c.A2, _lo);
                                    }
                                    // addiu     $a3, $a3, 0x1
                                    _lo = c.A3;
                                    c.A3 = (uint)(c.A3 + 1U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, _lo);
                                    // lw        $v0, 0x30($sp)
                                    _la = c.SP + 48;
                                    c.V0 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                    // lw        $v1, 0x70($sp)
                                    _la = c.SP + 112;
                                    c.V1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                    // lw        $a0, 0x74($sp)
                                    _la = c.SP + 116;
                                    c.A0 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _la, c.A0);
                                    // lw        $a1, 0x78($sp)
                                    _la = c.SP + 120;
                                    c.A1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _la, c.A1);
                                    _rt = c.V0;
                                    _rs = c.V1;
                                    // addu      $v0, $v0, $v1
                                    c.V0 = (uint)(_rt + _rs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _rt, _rs);
                                    // sw        $v0, 0x30($sp)
                                    b.WriteU32(c.SP + 48, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 48, c.V0);
                                    // lw        $v0, 0x34($sp)
                                    _la = c.SP + 52;
                                    c.V0 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                    // lw        $v1, 0x38($sp)
                                    _la = c.SP + 56;
                                    c.V1 = (uint)(b.ReadU32(_addr = _la));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                    _rt = c.V0;
                                    _rs = c.A0;
                                    // addu      $v0, $v0, $a0
                                    c.V0 = (uint)(_rt + _rs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _rt, _rs);
                                    _rt = c.V1;
                                    _rs = c.A1;
                                    // addu      $v1, $v1, $a1
                                    c.V1 = (uint)(_rt + _rs);
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _rt, _rs);
                                    // sw        $v0, 0x34($sp)
                                    b.WriteU32(c.SP + 52, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                    // sw        $v1, 0x38($sp)
                                    b.WriteU32(c.SP + 56, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 56, c.V1);
                                }
                                // lw        $v1, 0x30($sp)
                                _la = c.SP + 48;
                                c.V1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                if ((int)c.V1 < 0) {
                                    // addiu     $v1, $v1, 0x3
                                    _lo = c.V1;
                                    c.V1 = (uint)(c.V1 + 3U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, _lo);
                                }
                                // lw        $v0, 0x34($sp)
                                _la = c.SP + 52;
                                c.V0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
                                // sra       $a1, $v1, 2
                                c.A1 = (uint)((int)c.V1 >> 2);
                                // Here the x average lands in a1 rather than a0, because a0 is
                                // loaded shortly with the word at sp+0x28.
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 2, c.A1, c.V1);
                                if ((int)c.V0 >= 0) {
                                    // sw        $a1, 0x30($sp)
                                    b.WriteU32(c.SP + 48, c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 48, c.A1);
                                } else {
                                    // sw        $a1, 0x30($sp)
                                    b.WriteU32(c.SP + 48, c.A1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 48, c.A1);
                                    // addiu     $v0, $v0, 0x3
                                    _lo = c.V0;
                                    c.V0 = (uint)(c.V0 + 3U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, _lo);
                                }
                                // lw        $v1, 0x38($sp)
                                _la = c.SP + 56;
                                c.V1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                // sra       $v0, $v0, 2
                                _lo = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _lo);
                                if ((int)c.V1 >= 0) {
                                    // sw        $v0, 0x34($sp)
                                    b.WriteU32(c.SP + 52, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                } else {
                                    // sw        $v0, 0x34($sp)
                                    b.WriteU32(c.SP + 52, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52, c.V0);
                                    // addiu     $v1, $v1, 0x3
                                    _lo = c.V1;
                                    c.V1 = (uint)(c.V1 + 3U);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)3), c.V1, _lo);
                                }
                                // sra       $v0, $v1, 2
                                c.V0 = (uint)((int)c.V1 >> 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, c.V1);
                                // lw        $v1, 0x20($sp)
                                _la = c.SP + 32;
                                c.V1 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _la, c.V1);
                                // lw        $a0, 0x28($sp)
                                _la = c.SP + 40;
                                c.A0 = (uint)(b.ReadU32(_addr = _la));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _la, c.A0);
                                // sw        $v0, 0x38($sp)
                                b.WriteU32(c.SP + 56, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56, c.V0);
                                // sw        $zero, 0x14($sp)
                                b.WriteU32(c.SP + 20, 0U);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
                                _rt = c.V1;
                                _rs = c.A1;
                                // subu      $v1, $v1, $a1
                                c.V1 = (uint)(_rt - _rs);
                                // The stores that follow give sp+0x10 = sp+0x20 - avgX and sp+0x18
                                // = sp+0x28 - avgZ, with sp+0x14 already zeroed. Example: 1000 and
                                // -200 with averages 11 and -11 give 989 and -189.
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, _rt, _rs);
                                _rt = c.A0;
                                _rs = c.V0;
                                // subu      $a0, $a0, $v0
                                c.A0 = (uint)(_rt - _rs);
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _rt, _rs);
                                // sw        $v1, 0x10($sp)
                                b.WriteU32(c.SP + 16, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                                // sw        $a0, 0x18($sp)
                                b.WriteU32(c.SP + 24, c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 24, c.A0);
                            }
                        }
                    }
                }
                // sw        $zero, 0x14($sp)
                b.WriteU32(c.SP + 20, 0U);
                // Every bad-quad path that sets s6 reaches this point. The y word is forced to
                // zero before the vector is passed by address to Math_NormalizeShortVector.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
                // addiu     $a0, $sp, 0x10
                _la = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _la);
                c.RA = (uint)(2148155476U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Math_NormalizeShortVector__FP8coorddef(c, b);
            }
        } else {
            // addiu     $a1, $sp, 0x10
            _la = c.SP;
            // Nonzero byte at G+0x5A: a0 still holds that signed byte, so
            // Newton_GenerateVector(byte, sp+0x10, s1+8) runs without any edge lookup. After that,
            // y is cleared and the vector is normalized just as on the other path.
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _la);
            // addiu     $a2, $s1, 0x8
            _la = c.S1;
            c.A2 = (uint)(c.S1 + 8U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)8), c.A2, _la);
            c.RA = (uint)(2148154208U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_GenerateVector__FiP8coorddefP12BWorldSm_Pos(c, b);
            // sw        $zero, 0x14($sp)
            b.WriteU32(c.SP + 20, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0U);
            // addiu     $a0, $sp, 0x10
            _la = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _la);
            c.RA = (uint)(2148154220U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Math_NormalizeShortVector__FP8coorddef(c, b);
            // addiu     $s6, $zero, 0x1
            c.S6 = (uint)(0U + 1U);
            // s6 = 1 marks a hit found on the direct path. The loop then goes through
            // post-handling exactly like the s6 = 2 case.
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        }
        // When s6 is zero, this point produced no hit and control skips to the index advance. When
        // it is nonzero, the post-handling sequence runs, and both of its exits leave the main
        // loop.
        if (c.S6 == 0U) {
            // or        $t3, $zero, $zero
            c.T3 = (uint)(0U | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
        } else {
            // or        $t3, $zero, $zero
            c.T3 = (uint)(0U | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(11, 0, c.T3);
            // lw        $a1, 0x10($sp)
            _la = c.SP + 16;
            // The vector's three words are passed by value in a1, a2 and a3, with a0 = s1, so
            // Newton_DoPostBarrierCollisionHandling receives copies rather than the sp+0x10
            // address.
            c.A1 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _la, c.A1);
            // lw        $a2, 0x14($sp)
            _la = c.SP + 20;
            c.A2 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, _la, c.A2);
            // lw        $a3, 0x18($sp)
            _la = c.SP + 24;
            c.A3 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, _la, c.A3);
            // or        $a0, $s1, $zero
            c.A0 = (uint)(c.S1 | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = (uint)(2148155512U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_DoPostBarrierCollisionHandling__FP13BO_tNewtonObjG8coorddef(c, b);
            // lw        $t4, 0x28C($s5)
            _la = c.S5 + 652U;
            // The unshifted point of the hit index (s5+0x28C..0x294, not the offset copy at
            // sp+0x50) is stored into s1+0x1A0..0x1A8 before AIPhysic_ProcessBarrierCollision
            // runs.
            c.T4 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(12, _la, c.T4);
            // lw        $t5, 0x290($s5)
            _la = c.S5 + 656U;
            c.T5 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, _la, c.T5);
            // lw        $t1, 0x294($s5)
            _la = c.S5 + 660U;
            c.T1 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, _la, c.T1);
            // sw        $t4, 0x1A0($s1)
            b.WriteU32(c.S1 + 416, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.S1 + 416, c.T4);
            // sw        $t5, 0x1A4($s1)
            b.WriteU32(c.S1 + 420, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.S1 + 420, c.T5);
            // sw        $t1, 0x1A8($s1)
            b.WriteU32(c.S1 + 424, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S1 + 424, c.T1);
            // or        $a0, $s1, $zero
            c.A0 = (uint)(c.S1 | 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = (uint)(2148155544U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AIPhysic_ProcessBarrierCollision__FP8Car_tObj(c, b);
            // lw        $v0, 0x260($s1)
            _la = c.S1 + 608U;
            // Bit 2 of the word at s1+0x260 decides whether Physics_FixEngineRpm(s1) runs. The
            // word is read after the two collision calls, so any change they make to it is seen
            // here.
            c.V0 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _la, c.V0);
            // andi      $v0, $v0, 0x4
            _lo = c.V0;
            c.V0 = (uint)(c.V0 & 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)4), c.V0, _lo);
            if (c.V0 != 0U) {
                // or        $a0, $s1, $zero
                c.A0 = (uint)(c.S1 | 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = (uint)(2148155572U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Physics_FixEngineRpm__FP8Car_tObj(c, b);
            }
            // lw        $a1, 0x190($s1)
            _la = c.S1 + 400U;
            // The word at s1+0x190 must be signed-greater than 0xA0000 for damage; at or below
            // that value the loop exits with no damage call. The same word is passed on as a1.
            c.A1 = (uint)(b.ReadU32(_addr = _la));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _la, c.A1);
            // lui       $v0, 0xA
            c.V0 = (uint)(655360U);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            _rt = c.V0;
            _rs = c.A1;
            // slt       $v0, $v0, $a1
            c.V0 = (uint)((int)_rt < (int)_rs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _rt, _rs);
            if (c.V0 == 0U) {
                // addiu     $v0, $zero, 0x2
                c.V0 = (uint)(0U + 2U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                break;
            }
            // addiu     $v0, $zero, 0x2
            c.V0 = (uint)(0U + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The zone argument a2 depends on the index: s2 = 2 gives 6, s2 = 3 gives 4, and s2 =
            // 0 or 1 gives sp+0x84, which equals 0 or 2.
            if (c.S2 == c.V0) {
                // addiu     $a2, $zero, 0x6
                c.A2 = (uint)(0U + 6U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // or        $a0, $s1, $zero
                c.A0 = (uint)(c.S1 | 0U);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            } else {
                // addiu     $a2, $zero, 0x6
                c.A2 = (uint)(0U + 6U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // lw        $a2, 0x84($sp)
                _la = c.SP + 132;
                c.A2 = (uint)(b.ReadU32(_addr = _la));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, _la, c.A2);
                // addiu     $v0, $zero, 0x3
                c.V0 = (uint)(0U + 3U);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S2 != c.V0) {
                    // or        $a0, $s1, $zero
                    c.A0 = (uint)(c.S1 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                } else {
                    // or        $a0, $s1, $zero
                    c.A0 = (uint)(c.S1 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // addiu     $a2, $zero, 0x4
                    c.A2 = (uint)(0U + 4U);
                    // For s2 == 3 the value from sp+0x84 (6) is replaced by 4. The repeated a0 =
                    // s1 loads leave a0 unchanged.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // or        $a0, $s1, $zero
                    c.A0 = (uint)(c.S1 | 0U);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
            }
            // addiu     $a3, $zero, 0x1
            c.A3 = (uint)(0U + 1U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = (uint)(2148155632U);
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Newton_AddDamageZone(s1, word at s1+0x190, zone, 1) runs, and the loop ends right
            // after it.
            Newton_AddDamageZone__FP13BO_tNewtonObjiii(c, b);
            break;
        }
        // addiu     $s5, $s5, 0x30
        _la = c.S5;
        // On the no-hit path, s5 moves to the next 0x30-byte point record and s2 increments.
        // sp+0x84 grows by 2 so that it stays equal to 2*s2.
        c.S5 = (uint)(c.S5 + 48U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)48), c.S5, _la);
        // lw        $t3, 0x84($sp)
        _la = c.SP + 132;
        c.T3 = (uint)(b.ReadU32(_addr = _la));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, _la, c.T3);
        // addiu     $s2, $s2, 0x1
        _la = c.S2;
        c.S2 = (uint)(c.S2 + 1U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _la);
        // addiu     $t3, $t3, 0x2
        _lo = c.T3;
        c.T3 = (uint)(c.T3 + 2U);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)2), c.T3, _lo);
        // sw        $t3, 0x84($sp)
        b.WriteU32(c.SP + 132, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.SP + 132, c.T3);
    }
    // lw        $ra, 0xAC($sp)
    _la = c.SP + 172;
    // The epilogue reloads each saved register from the slot the prologue used, so the caller sees
    // s0-s7, fp and ra unchanged.
    c.RA = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _la, c.RA);
    // lw        $fp, 0xA8($sp)
    _la = c.SP + 168;
    c.FP = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, _la, c.FP);
    // lw        $s7, 0xA4($sp)
    _la = c.SP + 164;
    c.S7 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, _la, c.S7);
    // lw        $s6, 0xA0($sp)
    _la = c.SP + 160;
    c.S6 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, _la, c.S6);
    // lw        $s5, 0x9C($sp)
    _la = c.SP + 156;
    c.S5 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, _la, c.S5);
    // lw        $s4, 0x98($sp)
    _la = c.SP + 152;
    c.S4 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, _la, c.S4);
    // lw        $s3, 0x94($sp)
    _la = c.SP + 148;
    c.S3 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, _la, c.S3);
    // lw        $s2, 0x90($sp)
    _la = c.SP + 144;
    c.S2 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, _la, c.S2);
    // lw        $s1, 0x8C($sp)
    _la = c.SP + 140;
    c.S1 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, _la, c.S1);
    // lw        $s0, 0x88($sp)
    _la = c.SP + 136;
    c.S0 = (uint)(b.ReadU32(_addr = _la));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, _la, c.S0);
    // addiu     $sp, $sp, 0xB0
    _la = c.SP;
    // Releasing the 176-byte frame returns sp to its entry value. jr ra becomes a plain host
    // return, because the caller regains control through the C# call stack.
    c.SP = (uint)(c.SP + 176U);
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)176), c.SP, _la);
    // jr        $ra
    return;
}
}
}
