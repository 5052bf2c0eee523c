/*
 * Converts NUL-terminated byte strings in emulated memory to upper case, one byte at a time.
 * func_8004AF8C_Orig rewrites the single byte at A0. Bytes 0x61–0x7A drop by 0x20, bytes 0xE0–0xFC
 * go through a table of words at 0x800124E8 into a switch, and all other bytes stay as they are.
 * The records converter uppercases the first byte and each byte that follows a space, while the
 * uppercase-all routine passes every byte to func_8004AF8C. Both walk the string through S0 and
 * keep callee-saved registers and RA in a stack frame they pop before returning. The public
 * methods without _Orig run the hook in their slot instead, when one is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_front;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // func_8004AF8C
        // UpperCase
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004AF8C_Orig(CpuContext c, IMemory m)
        {
PSMemory mem = (PSMemory)m;
// V1 keeps the unmodified byte for both range tests. When PGXP tracking is on, each step also
// reports the same operation to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 0x10
// = S0, 0x1D = SP, 0x1F = RA).
c.V1 = mem.ReadU8(c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0003);
{ uint a=c.V1; c.V0 = c.V1 - 0x61;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0002, 0x0003, -0x61, c.V0, a); }
{ uint a=c.V0; c.V0 = (uint)(c.V0 < 0x1A ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x0002, 0x0002, 0x1A, c.V0, a); }
// The unsigned subtract-then-compare tests 0x61 <= byte <= 0x7A in one step, because bytes below
// 0x61 wrap to large values and fail. Example: 0x62 - 0x61 = 1, which is below 0x1A.
if (c.V0 != 0x00000000)
{
{ uint a=c.V1; c.V0 = c.V1 + 0xE0;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0002, 0x0003, 0xE0, c.V0, a); }
mem.WriteU8(c.A0, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
return;
}
{ uint a=c.V1; c.V0 = c.V1 + 0xE0;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0002, 0x0003, 0xE0, c.V0, a); }
c.V0 = mem.ReadU8(c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0002);
{ uint a=c.V0; c.V1 = c.V0 - 0xE0;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0003, 0x0002, -0xE0, c.V1, a); }
{ uint a=c.V1; c.V0 = (uint)(c.V1 < 0x1D ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Sltiu(0x0002, 0x0003, 0x1D, c.V0, a); }
// Only bytes 0xE0–0xFC (29 values) reach the table. Any other byte returns unchanged, leaving V0 =
// 0x80010000.
if (c.V0 == 0x00000000)
{
c.V0 = 0x80010000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(0x0002, c.V0);
return;
}
c.V0 = 0x80010000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(0x0002, c.V0);
{ uint a=c.V0; c.V0 = c.V0 + 0x24E8;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0002, 0x0002, 0x24E8, c.V0, a); }
{ uint a=c.V1; c.V1 = c.V1 << 2;
if (Pgxp.CpuTracking) PgxpCpu.Sll(0x0003, 0x0003, 0x02, c.V1, a); }
{ uint a=c.V1; uint b=c.V0; c.V1 = a + b;
if (Pgxp.CpuTracking) PgxpCpu.Add(0x0003, 0x0003, 0x0002, c.V1, a, b); }
c.V0 = mem.ReadU32(c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0002, c.V1, c.V0);
// The word read from the table is matched against fixed addresses, and each match picks the byte
// written back at A0 after the switch.
switch (c.V0)
{
case 0x8004AFE0:
c.V0 = 0x000000C4;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004AFEC:
c.V0 = 0x000000D6;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004AFF8:
c.V0 = 0x000000DC;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B004:
c.V0 = 0x00000045;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
Interrupts.Poll(c, m);
break;
case 0x8004B010:
c.V0 = 0x00000041;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B01C:
c.V0 = 0x00000049;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B028:
c.V0 = 0x0000004F;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B034:
c.V0 = 0x00000055;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B040:
c.V0 = 0x000000D1;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B04C:
c.V0 = 0x000000C5;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B058:
c.V0 = 0x000000C0;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
// This entry depends on the byte at 0x80105BF8: when it equals 4 the result is 0xC8, otherwise
// 0x45.
case 0x8004B064:
c.V0 = 0x80100000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(0x0002, c.V0);
c.V1 = mem.ReadU8(c.V0 + 0x5BF8);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0003);
c.V0 = 0x00000004;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
if (c.V1 != c.V0)
{
c.V0 = 0x00000045;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
Interrupts.Poll(c, m);
}
else
{
c.V0 = 0x00000045;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
c.V0 = 0x000000C8;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
}
break;
case 0x8004B084:
c.V0 = 0x000000CC;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B090:
c.V0 = 0x000000D2;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
case 0x8004B09C:
c.V0 = 0x000000D9;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0002, c.V0);
break;
// This entry returns without writing, so the byte stays as it was.
case 0x8004B0A4:
return;
// A word that matches no case is handed to Dispatcher.Call as a target address, and this method
// writes nothing.
default:
Dispatcher.Call(c, m, c.V0);
return;
}
// Only the low 8 bits of V0 are stored.
mem.WriteU8(c.A0, (byte)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
        }

        /// <summary>
        /// Slot 821 lets a registered hook replace the whole routine; the _Orig body runs only when
        /// the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(821)]
        public static void Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[821];
            if (hook != null) { hook(c, m); return; }
            Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc_Orig(CpuContext c, IMemory m)
        {
PSMemory mem = (PSMemory)m;
{ uint a=c.SP; c.SP = c.SP - 0x20;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x001D, 0x001D, -0x20, c.SP, a); }
mem.WriteU32(c.SP + 0x10, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0010, c.SP + 0x10, c.S0);
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(0x0010, 0x0004, c.S0);
mem.WriteU32(c.SP + 0x1C, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x001F, c.SP + 0x1C, c.RA);
mem.WriteU32(c.SP + 0x18, c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0012, c.SP + 0x18, c.S2);
mem.WriteU32(c.SP + 0x14, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0011, c.SP + 0x14, c.S1);
// RA gets a fixed return address before each call, matching what a call instruction would leave
// there.
c.RA = 0x8004B0C8;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x001F, c.RA);
// The routine at 0x80026970 is called with A0 pointing at the string, and S0 holds that pointer
// across the call.
Dispatcher.Call(c, m, (uint)0x80026970U);
// The first byte is converted with no check. For an empty string func_8004AF8C sees 0, which lies
// outside both ranges of func_8004AF8C_Orig.
c.S1 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0011);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(0x0004, 0x0010, c.A0);
c.RA = 0x8004B0D4;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x001F, c.RA);
func_8004AF8C(c, m);
{ uint a=c.S0; c.S0 = c.S0 + 0x1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0010, 0x0010, 0x1, c.S0, a); }
c.V0 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0002);
// S2 holds 0x20, the ASCII space that marks the following byte for conversion.
c.S2 = 0x00000020;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x0012, c.S2);
if (c.V0 != 0x00000000)
{
do
{
Interrupts.Poll(c, m);
// A byte is converted only when the byte before it is 0x20. Example: with func_8004AF8C_Orig's
// mapping, "ab cd" has 'a' converted before the loop and 'c' here, giving "Ab Cd".
if (c.S1 == c.S2)
{
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(0x0004, 0x0010, c.A0);
c.RA = 0x8004B0F8;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x001F, c.RA);
func_8004AF8C(c, m);
}
// S1 takes the current byte after any conversion, then S0 advances; the loop ends when the next
// byte is NUL.
c.S1 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0011);
{ uint a=c.S0; c.S0 = c.S0 + 0x1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0010, 0x0010, 0x1, c.S0, a); }
c.V0 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0002);
} while (c.V0 != 0x00000000);
}
// Restores RA, S2, S1 and S0 from the frame and pops it, so the caller sees its registers
// unchanged.
c.RA = mem.ReadU32(c.SP + 0x1C);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x001F, c.SP + 0x1C, c.RA);
c.S2 = mem.ReadU32(c.SP + 0x18);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0012, c.SP + 0x18, c.S2);
c.S1 = mem.ReadU32(c.SP + 0x14);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0011, c.SP + 0x14, c.S1);
c.S0 = mem.ReadU32(c.SP + 0x10);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0010, c.SP + 0x10, c.S0);
{ uint a=c.SP; c.SP = c.SP + 0x20;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x001D, 0x001D, 0x20, c.SP, a); }
        }

        /// <summary>
        /// Slot 822 lets a registered hook replace the whole routine; the _Orig body runs only when
        /// the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(822)]
        public static void StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[822];
            if (hook != null) { hook(c, m); return; }
            StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StatTool_UpperCaseItKeepingInMindThoseBloodySpecialCharacters__FPc_Orig(CpuContext c, IMemory m)
        {
PSMemory mem = (PSMemory)m;
{ uint a=c.SP; c.SP = c.SP - 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x001D, 0x001D, -0x18, c.SP, a); }
mem.WriteU32(c.SP + 0x10, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x0010, c.SP + 0x10, c.S0);
c.S0 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(0x0010, 0x0004, c.S0);
mem.WriteU32(c.SP + 0x14, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0x001F, c.SP + 0x14, c.RA);
c.V0 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0002);
// An empty string skips the loop, so no byte is touched. Otherwise every byte up to the NUL passes
// through func_8004AF8C, and Interrupts.Poll runs once per byte.
if (c.V0 != 0x00000000)
{
do
{
Interrupts.Poll(c, m);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(0x0004, 0x0010, c.A0);
c.RA = 0x8004B150;
if (Pgxp.CpuTracking) PgxpCpu.Const(0x001F, c.RA);
func_8004AF8C(c, m);
{ uint a=c.S0; c.S0 = c.S0 + 0x1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x0010, 0x0010, 0x1, c.S0, a); }
c.V0 = mem.ReadU8(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x0002);
} while (c.V0 != 0x00000000);
}
c.RA = mem.ReadU32(c.SP + 0x14);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x001F, c.SP + 0x14, c.RA);
c.S0 = mem.ReadU32(c.SP + 0x10);
if (Pgxp.CpuTracking) PgxpCpu.Lw(0x0010, c.SP + 0x10, c.S0);
{ uint a=c.SP; c.SP = c.SP + 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Addi(0x001D, 0x001D, 0x18, c.SP, a); }
        }

        /// <summary>
        /// Slot 823 lets a registered hook replace the call to the _Orig method; without a hook the
        /// _Orig method runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(823)]
        public static void Stattool_GetAllDefaultRecords__FP13tRecordBufferb(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[823];
            if (hook != null) { hook(c, m); return; }
            Stattool_GetAllDefaultRecords__FP13tRecordBufferb_Orig(c, m);
        }
    }
}
