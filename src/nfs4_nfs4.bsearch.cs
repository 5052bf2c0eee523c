/*
 * Provides two hookable routines. The first is a binary search over a sorted array of fixed-size
 * elements, driven by a caller-supplied comparison routine. The second is a table-of-contents
 * request that forwards to CdGetToc2 with a fixed first argument. Each public entry checks its
 * slot in __HookSlots: if a hook is installed, only the hook runs; otherwise the _Orig body runs.
 * The _Orig bodies work on the shared CpuContext registers and stack memory, save and restore the
 * registers they clobber, and mirror each register step into PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// The attribute's slot number matches the __HookSlots index read below, so the two must
        /// change together.
        /// </summary>
        [HookSlot(2503)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void bsearch(CpuContext c, IMemory m)
        {
            // A non-null slot replaces the whole routine: the hook gets the same context and
            // memory, bsearch_Orig is not run, and any result in V0 comes from the hook alone.
            var __hook = __HookSlots[2503];
            if (__hook != null) { __hook(c, m); return; }
            bsearch_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void bsearch_Orig(CpuContext c, IMemory m)
        {
// Inputs are A1 (array base), A2 (element count), A3 (element size), A0 (passed to every
// comparison as its second argument), and the comparison routine's address, read from 0x48 past
// the new stack pointer.
var ram = (PSMemory)m;
uint __sp_tmp;
// found separates a match exit, where V0 already holds the matching element's address, from an
// exhausted search, which returns zero.
bool found = false;
    // addiu $sp, $sp, -0x38
    __sp_tmp = c.SP;
// Reserves a 0x38-byte frame. S0 to S7 and RA are saved at offsets 0x10 through 0x30 and reloaded
// from the same offsets before returning, so the caller gets them back unchanged.
c.SP = c.SP - (uint)(0x38);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x38)), (uint)(c.SP), __sp_tmp);
    // sw $s7, 0x2c($sp)
    ram.WriteU32((uint)(c.SP + 0x2c), unchecked((uint)(c.S7)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 0x2c), c.S7);
    // lw $s7, 0x48($sp)
    c.S7 = ram.ReadU32((uint)(c.SP + 0x48));
// S7 is loaded only after its old value is stored at 0x2c, so holding the comparison routine's
// address does not lose the caller's S7.
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 0x48), c.S7);
    // sw $s5, 0x24($sp)
    ram.WriteU32((uint)(c.SP + 0x24), unchecked((uint)(c.S5)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 0x24), c.S5);
    // move $s5, $a0
    c.S5 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, (uint)(c.S5));
    // sw $s6, 0x28($sp)
    ram.WriteU32((uint)(c.SP + 0x28), unchecked((uint)(c.S6)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 0x28), c.S6);
    // move $s6, $a1
    c.S6 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, (uint)(c.S6));
    // sw $s3, 0x1c($sp)
    ram.WriteU32((uint)(c.SP + 0x1c), unchecked((uint)(c.S3)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 0x1c), c.S3);
    // move $s3, $a2
    c.S3 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, (uint)(c.S3));
    // sw $s2, 0x18($sp)
    ram.WriteU32((uint)(c.SP + 0x18), unchecked((uint)(c.S2)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 0x18), c.S2);
    // move $s2, $zero
    c.S2 = 0u;
// S2 is the inclusive low bound and S3, starting at the count, the exclusive high bound of the
// range still to search.
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, (uint)(c.S2));
    // sw $s4, 0x20($sp)
    ram.WriteU32((uint)(c.SP + 0x20), unchecked((uint)(c.S4)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 0x20), c.S4);
    // move $s4, $a3
    c.S4 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, (uint)(c.S4));
    // sw $ra, 0x30($sp)
    ram.WriteU32((uint)(c.SP + 0x30), unchecked((uint)(c.RA)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x30), c.RA);
    // sw $s1, 0x14($sp)
    ram.WriteU32((uint)(c.SP + 0x14), unchecked((uint)(c.S1)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x14), c.S1);
    // With a count of zero the loop is skipped and the result is zero. The S0 store appears in
    // both branches so it happens either way.
    if (c.S3 == 0u)
    {
    // sw $s0, 0x10($sp)
    ram.WriteU32((uint)(c.SP + 0x10), unchecked((uint)(c.S0)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
    }
    else
    {
    // sw $s0, 0x10($sp)
    ram.WriteU32((uint)(c.SP + 0x10), unchecked((uint)(c.S0)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
    // addu $v0, $s2, $s3
    {
        uint lhs = c.S2;
        uint rhs = c.S3;
        c.V0 = unchecked(lhs + rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 19, (uint)(c.V0), lhs, rhs);
    }
    while (true)
    {
    RecompOne.Runtime.Interrupts.Poll(c, m);
    // srl $s0, $v0, 1
    {
        uint lhs = c.V0;
        // The midpoint is the 32-bit sum of low and high, halved. For low 0 and high 5 this gives
        // 2. After a negative verdict, low becomes 3 and the next midpoint is (3+5)>>1 = 4.
        c.S0 = lhs >> 1;
if (Pgxp.CpuTracking) PgxpCpu.Srl(16, 2, 1, (uint)(c.S0), lhs);
    }
    // mult $s4, $s0
    {
        uint lhs = c.S4;
        uint rhs = c.S0;
        // A signed 64-bit product of size and mid is formed, but only its low 32 bits in LO offset
        // the base, so element mid sits at base + size*mid modulo 2^32.
        long product = unchecked((long)(int)lhs * (long)(int)rhs);
        c.LO = unchecked((uint)product);
        c.HI = unchecked((uint)(product >> 32));
if (Pgxp.CpuTracking) PgxpCpu.Mult(20, 16, (uint)(c.HI), (uint)(c.LO), lhs, rhs, true);
    }
    // move $a1, $s5
    c.A1 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, (uint)(c.A1));
    // mflo $v1
    c.V1 = c.LO;
if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, (uint)(c.V1), c.LO);
    // addu $s1, $s6, $v1
    {
        uint lhs = c.S6;
        uint rhs = c.V1;
        c.S1 = unchecked(lhs + rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(17, 22, 3, (uint)(c.S1), lhs, rhs);
    }
    // move $a0, $s1
    c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, (uint)(c.A0));
    // jalr $s7
    c.RA = (uint)(0x80109E7C);
    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.S7);
    // The verdict is read as signed. A negative verdict moves low past mid, a positive one shrinks
    // high to mid, and zero ends the search with the element address in V0.
    if ((int)(c.V0) < 0)
    {
    // addiu $s2, $s0, 1
    {
        uint src = c.S0;
        c.S2 = src + 1u;
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, unchecked((short)(1)), (uint)(c.S2), src);
    }
    }
    else if ((int)(c.V0) > 0)
    {
    // move $s3, $s0
    c.S3 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, (uint)(c.S3));
    }
    else
    {
    // move $s3, $s0
    c.S3 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, (uint)(c.S3));
    // move $v0, $s1
    c.V0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, (uint)(c.V0));
    found = true;
    break;
    }
    // sltu $v0, $s2, $s3
    {
        uint lhs = c.S2;
        uint rhs = c.S3;
        c.V0 = (uint)((lhs < rhs) ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 18, 19, (uint)(c.V0), lhs, rhs);
    }
    // Stops once low is no longer below high; otherwise the next sum is prepared for the midpoint
    // at the top of the loop.
    if (c.V0 == 0u) break;
    // addu $v0, $s2, $s3
    {
        uint lhs = c.S2;
        uint rhs = c.S3;
        c.V0 = unchecked(lhs + rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 19, (uint)(c.V0), lhs, rhs);
    }
    }
    if (!found)
    {
    // addu $v0, $s2, $s3
    {
        // This sum fills V0 only on the exhausted exit path and is replaced by zero just below.
        uint lhs = c.S2;
        uint rhs = c.S3;
        c.V0 = unchecked(lhs + rhs);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 19, (uint)(c.V0), lhs, rhs);
    }
    }
    }
    // A search with no match, including the zero-count case, returns a zero address.
    if (!found)
    {
    // ori $v0, $zero, 0
    c.V0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, (uint)(c.V0));
    }
    // lw $ra, 0x30($sp)
    c.RA = ram.ReadU32((uint)(c.SP + 0x30));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x30), c.RA);
    // lw $s7, 0x2c($sp)
    c.S7 = ram.ReadU32((uint)(c.SP + 0x2c));
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 0x2c), c.S7);
    // lw $s6, 0x28($sp)
    c.S6 = ram.ReadU32((uint)(c.SP + 0x28));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 0x28), c.S6);
    // lw $s5, 0x24($sp)
    c.S5 = ram.ReadU32((uint)(c.SP + 0x24));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 0x24), c.S5);
    // lw $s4, 0x20($sp)
    c.S4 = ram.ReadU32((uint)(c.SP + 0x20));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 0x20), c.S4);
    // lw $s3, 0x1c($sp)
    c.S3 = ram.ReadU32((uint)(c.SP + 0x1c));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 0x1c), c.S3);
    // lw $s2, 0x18($sp)
    c.S2 = ram.ReadU32((uint)(c.SP + 0x18));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 0x18), c.S2);
    // lw $s1, 0x14($sp)
    c.S1 = ram.ReadU32((uint)(c.SP + 0x14));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 0x14), c.S1);
    // lw $s0, 0x10($sp)
    c.S0 = ram.ReadU32((uint)(c.SP + 0x10));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
    // jr $ra
    // addiu $sp, $sp, 0x38
    {
        __sp_tmp = c.SP;
// The frame is released only after every saved register is reloaded, because those reads are
// relative to SP.
c.SP = c.SP + (uint)(0x38);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x38)), (uint)(c.SP), __sp_tmp);
        return;
    }
}

        [HookSlot(2504)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdGetToc(CpuContext c, IMemory m)
        {
            // Same hook check as bsearch, using slot 2504: a non-null hook runs instead of
            // CdGetToc_Orig.
            var __hook = __HookSlots[2504];
            if (__hook != null) { __hook(c, m); return; }
            CdGetToc_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdGetToc_Orig(CpuContext c, IMemory m)
        {
var ram = (PSMemory)m;
uint __sp_tmp;
    // addiu $sp, $sp, -0x18
    __sp_tmp = c.SP;
c.SP = c.SP - (uint)(0x18);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x18)), (uint)(c.SP), __sp_tmp);
    // sw $ra, 0x10($sp)
    ram.WriteU32((uint)(c.SP + 0x10), unchecked((uint)(c.RA)));
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x10), c.RA);
    // move $a1, $a0
    c.A1 = c.A0;
// Moves the caller's single argument into the second slot and passes the constant 1 as the first,
// so CdGetToc(x) becomes CdGetToc2(1, x).
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, (uint)(c.A1));
    // ori $a0, $zero, 1
    c.A0 = 1u;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    // Sets RA to the value the jal would place there, before the direct call, so CdGetToc2 sees a
    // consistent return address.
    c.RA = 2148572908u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // jal CdGetToc2
    CdGetToc2(c, m);
    // lw $ra, 0x10($sp)
    c.RA = ram.ReadU32((uint)(c.SP + 0x10));
// RA was overwritten for the call, so it is reloaded from the frame. V0 from CdGetToc2 is left
// untouched and becomes this routine's result.
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x10), c.RA);
    // jr $ra
    // addiu $sp, $sp, 0x18
    {
        __sp_tmp = c.SP;
c.SP = c.SP + (uint)(0x18);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x18)), (uint)(c.SP), __sp_tmp);
        return;
    }
}

        [HookSlot(2505)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdGetToc2(CpuContext c, IMemory m)
        {
            // CdGetToc calls this entry rather than CdGetToc2_Orig, so a hook in slot 2505 also
            // intercepts requests coming through CdGetToc.
            var __hook = __HookSlots[2505];
            if (__hook != null) { __hook(c, m); return; }
            CdGetToc2_Orig(c, m);
        }
    }
}
