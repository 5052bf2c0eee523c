using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// When a hook is registered in slot 1586 it runs instead of the original body, and the
        /// original is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1586)]
        public static void func_800DD940(CpuContext c, IMemory m)
        {
            var h = __HookSlots[1586];
            if (h != null) { h(c, m); return; }
            func_800DD940_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800DD940_Orig(CpuContext c, IMemory m)
        { uint __t1 = /*a0*/ c.A0;
// Keeps only the low byte: 0x1234 gives 0x34 and 0xFFFFFFFF gives 0xFF. InGame_SetRamp compares
// the result with 1.
c.V0 = c.A0 & 255U;
if (Pgxp.CpuTracking)
PgxpCpu.Andi(2, 4, 255, c.V0, __t1); /* andi v0, a0, 0xFF */
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1587)]
        public static void InGame_SetRamp__Fv(CpuContext c, IMemory m)
        {
            // When a hook is registered in slot 1587 it replaces the whole routine, including the
            // frame setup and register restores.
            var h = __HookSlots[1587];
            if (h != null) { h(c, m); return; }
            InGame_SetRamp__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InGame_SetRamp__Fv_Orig(CpuContext c, IMemory m)
        {
            var __ram = (PSMemory)m;
            uint __t_3 = /*sp*/ c.SP;
            // Opens a 48-byte frame. RA and s0 to s5 are saved in it and restored at the end on
            // every path, so callers see those registers unchanged.
            c.SP = c.SP - 48;
            if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -48, c.SP, __t_3); /* addiu sp, sp, -0x0030 */
c.V0 = 2148794368U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(2, c.V0); /* lui v0, 0x8014 */
c.V0 = __ram.ReadU32(c.V0 - 6440U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 - 6440U, c.V0); /* lw v0, -0x1928(v0) */
c.V1 = 2148597760U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(3, c.V1); /* lui v1, 0x8011 */
__ram.WriteU32(c.SP + 32U, c.S4);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(20, c.SP + 32U, c.S4); /* sw s4, 0x0020(sp) */
uint __t_323 = /*v1*/ c.V1;
c.S4 = c.V1 + 20172U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(20, 3, 20172, c.S4, __t_323); /* addiu s4, v1, 0x4ECC */
__ram.WriteU32(c.SP + 40U, c.RA);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(31, c.SP + 40U, c.RA); /* sw ra, 0x0028(sp) */
__ram.WriteU32(c.SP + 36U, c.S5);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(21, c.SP + 36U, c.S5); /* sw s5, 0x0024(sp) */
__ram.WriteU32(c.SP + 28U, c.S3);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(19, c.SP + 28U, c.S3); /* sw s3, 0x001C(sp) */
__ram.WriteU32(c.SP + 24U, c.S2);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(18, c.SP + 24U, c.S2); /* sw s2, 0x0018(sp) */
__ram.WriteU32(c.SP + 20U, c.S1);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(17, c.SP + 20U, c.S1); /* sw s1, 0x0014(sp) */
uint __t_524 = /*v0*/ c.V0;
// Signed test: the racer pass runs only when the word at 0x8013E6D8 is below 2. Negative values
// also qualify, and 2 or more skips straight to the restores.
c.V0 = (int)c.V0 < 2 ? 1U : 0U;
if (Pgxp.CpuTracking)
PgxpCpu.Slti(2, 2, 2, c.V0, __t_524); /* slti v0, v0, 2 */
if (c.V0 == 0U)
{
__ram.WriteU32(c.SP + 16U, c.S0);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(16, c.SP + 16U, c.S0); /* sw s0, 0x0010(sp) */
}
else
{
__ram.WriteU32(c.SP + 16U, c.S0);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(16, c.SP + 16U, c.S0); /* sw s0, 0x0010(sp) */
c.V0 = 2148794368U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(2, c.V0); /* lui v0, 0x8014 */
c.V0 = __ram.ReadU32(c.V0 - 9484U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 - 9484U, c.V0); /* lw v0, -0x250C(v0) */
// A count of zero or less skips the loop. The loop checks its bound only at the bottom, so without
// this guard it would run once.
if ((int)c.V0 <= 0)
{
c.S3 = 0U;
if (Pgxp.CpuTracking)
PgxpCpu.Move(19, 0, c.S3); /* or s3, zero, zero */
}
else
{
c.S3 = 0U;
if (Pgxp.CpuTracking)
PgxpCpu.Move(19, 0, c.S3); /* or s3, zero, zero */
c.V0 = 2148597760U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(2, c.V0); /* lui v0, 0x8011 */
uint __t_2555 = /*v0*/ c.V0;
c.S5 = c.V0 + 3340U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(21, 2, 3340, c.S5, __t_2555); /* addiu s5, v0, 0x0D0C */
// s2 holds 1 for the whole loop. It is the value stored into the three flags and the value the
// lookup byte is compared with.
c.S2 = 1U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(18, c.S2); /* ori s2, zero, 0x0001 */
uint __t_2566 = /*s3*/ c.S3;
// Together with the shift right by 14 below, this sign-extends the low 16 bits of the index and
// scales it by 4. For index 3: 0x30000 >> 14 = 12, one word per racer.
c.V1 = c.S3 << 16;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(3, 19, 16, c.V1, __t_2566); /* sll v1, s3, 16 */
while (true)
{
// Polled once per racer so interrupts still run during a long pass.
Interrupts.Poll(c, m);
uint __t_2577 = /*v1*/ c.V1;
c.V1 = (uint)((int)c.V1 >> 14);
if (Pgxp.CpuTracking)
PgxpCpu.Sra(3, 3, 14, c.V1, __t_2577); /* sra v1, v1, 14 */
uint __t_2578 = /*v1*/ c.V1;
uint __t_2579 = /*s5*/ c.S5;
c.S1 = __t_2578 + __t_2579;
if (Pgxp.CpuTracking)
PgxpCpu.Add(17, 3, 21, c.S1, __t_2578, __t_2579); /* addu s1, v1, s5 */
c.V0 = __ram.ReadU32(c.S1);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.S1, c.V0); /* lw v0, 0x0000(s1) */
c.V0 = __ram.ReadU32(c.V0 + 648U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 + 648U, c.V0); /* lw v0, 0x0288(v0) */
// All three flags (+28, +32, +24) are set to 1 before any lookup. The checks below can only clear
// them, so this order must stay.
__ram.WriteU32(c.V0 + 28U, c.S2);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(18, c.V0 + 28U, c.S2); /* sw s2, 0x001C(v0) */
__ram.WriteU32(c.V0 + 32U, c.S2);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(18, c.V0 + 32U, c.S2); /* sw s2, 0x0020(v0) */
__ram.WriteU32(c.V0 + 24U, c.S2);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(18, c.V0 + 24U, c.S2); /* sw s2, 0x0018(v0) */
c.V0 = 2148794368U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(2, c.V0); /* lui v0, 0x8014 */
uint __t_3067 = /*v0*/ c.V0;
c.V0 = c.V0 - 4704U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(2, 2, -4704, c.V0, __t_3067); /* addiu v0, v0, -0x1260 */
uint __t_3068 = /*v1*/ c.V1;
uint __t_3069 = /*v0*/ c.V0;
c.S0 = __t_3068 + __t_3069;
if (Pgxp.CpuTracking)
PgxpCpu.Add(16, 3, 2, c.S0, __t_3068, __t_3069); /* addu s0, v1, v0 */
c.V1 = __ram.ReadU32(c.S0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(3, c.S0, c.V1); /* lw v1, 0x0000(s0) */
c.V0 = 79U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(2, c.V0); /* ori v0, zero, 0x004F */
uint __t_3108 = /*v0*/ c.V0;
uint __t_3109 = /*v1*/ c.V1;
// Table slot is (79 - entry) * 4 from s4. With entry 2 that is 77 * 4 = 308 bytes. Flags +28 and
// +32 use 81 and 82 in the same way.
c.V0 = __t_3108 - __t_3109;
if (Pgxp.CpuTracking)
PgxpCpu.Sub(2, 2, 3, c.V0, __t_3108, __t_3109); /* subu v0, v0, v1 */
uint __t_3110 = /*v0*/ c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(2, 2, 2, c.V0, __t_3110); /* sll v0, v0, 2 */
uint __t_3111 = /*v0*/ c.V0;
uint __t_3112 = /*s4*/ c.S4;
c.V0 = __t_3111 + __t_3112;
if (Pgxp.CpuTracking)
PgxpCpu.Add(2, 2, 20, c.V0, __t_3111, __t_3112); /* addu v0, v0, s4 */
c.A0 = __ram.ReadU32(c.V0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(4, c.V0, c.A0); /* lw a0, 0x0000(v0) */
// Holds the return address a jal at this point would have set, so any code that reads RA during
// the call sees the same value.
c.RA = 2148391412U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(31, c.RA);
func_800DD940(c, m);
// Only a low byte of exactly 1 clears the flag. Any other byte leaves it at 1.
if (c.V0 == c.S2)
{
c.V0 = __ram.ReadU32(c.S1);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.S1, c.V0); /* lw v0, 0x0000(s1) */
c.V0 = __ram.ReadU32(c.V0 + 648U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 + 648U, c.V0); /* lw v0, 0x0288(v0) */
__ram.WriteU32(c.V0 + 24U, 0);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(0, c.V0 + 24U, 0); /* sw zero, 0x0018(v0) */
}
c.V1 = __ram.ReadU32(c.S0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(3, c.S0, c.V1); /* lw v1, 0x0000(s0) */
c.V0 = 81U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(2, c.V0); /* ori v0, zero, 0x0051 */
uint __t_3417 = /*v0*/ c.V0;
uint __t_3418 = /*v1*/ c.V1;
c.V0 = __t_3417 - __t_3418;
if (Pgxp.CpuTracking)
PgxpCpu.Sub(2, 2, 3, c.V0, __t_3417, __t_3418); /* subu v0, v0, v1 */
uint __t_3419 = /*v0*/ c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(2, 2, 2, c.V0, __t_3419); /* sll v0, v0, 2 */
uint __t_3420 = /*v0*/ c.V0;
uint __t_3421 = /*s4*/ c.S4;
c.V0 = __t_3420 + __t_3421;
if (Pgxp.CpuTracking)
PgxpCpu.Add(2, 2, 20, c.V0, __t_3420, __t_3421); /* addu v0, v0, s4 */
c.A0 = __ram.ReadU32(c.V0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(4, c.V0, c.A0); /* lw a0, 0x0000(v0) */
c.RA = 2148391472U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(31, c.RA);
func_800DD940(c, m);
if (c.V0 == c.S2)
{
c.V0 = __ram.ReadU32(c.S1);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.S1, c.V0); /* lw v0, 0x0000(s1) */
c.V0 = __ram.ReadU32(c.V0 + 648U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 + 648U, c.V0); /* lw v0, 0x0288(v0) */
__ram.WriteU32(c.V0 + 28U, 0);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(0, c.V0 + 28U, 0); /* sw zero, 0x001C(v0) */
}
c.V1 = __ram.ReadU32(c.S0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(3, c.S0, c.V1); /* lw v1, 0x0000(s0) */
c.V0 = 82U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(2, c.V0); /* ori v0, zero, 0x0052 */
uint __t_3764 = /*v0*/ c.V0;
uint __t_3765 = /*v1*/ c.V1;
c.V0 = __t_3764 - __t_3765;
if (Pgxp.CpuTracking)
PgxpCpu.Sub(2, 2, 3, c.V0, __t_3764, __t_3765); /* subu v0, v0, v1 */
uint __t_3766 = /*v0*/ c.V0;
c.V0 = c.V0 << 2;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(2, 2, 2, c.V0, __t_3766); /* sll v0, v0, 2 */
uint __t_3767 = /*v0*/ c.V0;
uint __t_3768 = /*s4*/ c.S4;
c.V0 = __t_3767 + __t_3768;
if (Pgxp.CpuTracking)
PgxpCpu.Add(2, 2, 20, c.V0, __t_3767, __t_3768); /* addu v0, v0, s4 */
c.A0 = __ram.ReadU32(c.V0);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(4, c.V0, c.A0); /* lw a0, 0x0000(v0) */
c.RA = 2148391532U;
if (Pgxp.CpuTracking)
PgxpCpu.Const(31, c.RA);
func_800DD940(c, m);
if (c.V0 != c.S2)
{
uint __t_3820 = /*s3*/ c.S3;
c.V0 = c.S3 + 1U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(2, 19, 1, c.V0, __t_3820); /* addiu v0, s3, 0x0001 */
}
else
{
uint __t_3823 = /*s3*/ c.S3;
c.V0 = c.S3 + 1U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(2, 19, 1, c.V0, __t_3823); /* addiu v0, s3, 0x0001 */
c.V0 = __ram.ReadU32(c.S1);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.S1, c.V0); /* lw v0, 0x0000(s1) */
c.V0 = __ram.ReadU32(c.V0 + 648U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(2, c.V0 + 648U, c.V0); /* lw v0, 0x0288(v0) */
__ram.WriteU32(c.V0 + 32U, 0);
if (Pgxp.CpuTracking)
PgxpCpu.Sw(0, c.V0 + 32U, 0); /* sw zero, 0x0020(v0) */
uint __t_3905 = /*s3*/ c.S3;
c.V0 = c.S3 + 1U;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(2, 19, 1, c.V0, __t_3905); /* addiu v0, s3, 0x0001 */
}
// The index advances by one whether or not the flag was cleared. Both branches produce the same
// value.
c.S3 = c.V0;
if (Pgxp.CpuTracking)
PgxpCpu.Move(19, 2, c.S3); /* or s3, zero, v0 */
uint __t_3923 = /*v0*/ c.V0;
c.V0 = c.V0 << 16;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(2, 2, 16, c.V0, __t_3923); /* sll v0, v0, 16 */
c.V1 = 2148794368U;
if (Pgxp.CpuTracking)
PgxpCpu.Lui(3, c.V1); /* lui v1, 0x8014 */
// The racer count is read again on every pass, so the loop bound follows any change to it made
// during the loop.
c.V1 = __ram.ReadU32(c.V1 - 9484U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(3, c.V1 - 9484U, c.V1); /* lw v1, -0x250C(v1) */
uint __t_3969 = /*v0*/ c.V0;
// The index is compared as a signed 16-bit value, so a counter of 32768 compares as -32768.
c.V0 = (uint)((int)c.V0 >> 16);
if (Pgxp.CpuTracking)
PgxpCpu.Sra(2, 2, 16, c.V0, __t_3969); /* sra v0, v0, 16 */
uint __t_3970 = /*v0*/ c.V0;
uint __t_3971 = /*v1*/ c.V1;
c.V0 = (int) __t_3970 < (int) __t_3971 ? 1U : 0U;
if (Pgxp.CpuTracking)
PgxpCpu.Slt(2, 2, 3, c.V0, __t_3970, __t_3971); /* slt v0, v0, v1 */
if (c.V0 == 0U)
break;
uint __t_4001 = /*s3*/ c.S3;
c.V1 = c.S3 << 16;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(3, 19, 16, c.V1, __t_4001); /* sll v1, s3, 16 */
}
uint __t_4002 = /*s3*/ c.S3;
c.V1 = c.S3 << 16;
if (Pgxp.CpuTracking)
PgxpCpu.Sll(3, 19, 16, c.V1, __t_4002); /* sll v1, s3, 16 */
}
}
c.RA = __ram.ReadU32(c.SP + 40U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(31, c.SP + 40U, c.RA); /* lw ra, 0x0028(sp) */
c.S5 = __ram.ReadU32(c.SP + 36U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(21, c.SP + 36U, c.S5); /* lw s5, 0x0024(sp) */
c.S4 = __ram.ReadU32(c.SP + 32U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(20, c.SP + 32U, c.S4); /* lw s4, 0x0020(sp) */
c.S3 = __ram.ReadU32(c.SP + 28U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(19, c.SP + 28U, c.S3); /* lw s3, 0x001C(sp) */
c.S2 = __ram.ReadU32(c.SP + 24U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(18, c.SP + 24U, c.S2); /* lw s2, 0x0018(sp) */
c.S1 = __ram.ReadU32(c.SP + 20U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(17, c.SP + 20U, c.S1); /* lw s1, 0x0014(sp) */
c.S0 = __ram.ReadU32(c.SP + 16U);
if (Pgxp.CpuTracking)
PgxpCpu.Lw(16, c.SP + 16U, c.S0); /* lw s0, 0x0010(sp) */
uint __t_4092 = /*sp*/ c.SP;
c.SP = c.SP + 48;
if (Pgxp.CpuTracking)
PgxpCpu.Addi(29, 29, 48, c.SP, __t_4092); /* addiu sp, sp, 0x0030 */
}

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1588)]
        public static void RPause_CopyBackToFrontBuffer__Fv(CpuContext c, IMemory m)
        {
            var h = __HookSlots[1588];
            if (h != null) { h(c, m); return; }
            RPause_CopyBackToFrontBuffer__Fv_Orig(c, m);
        }
    }
}
