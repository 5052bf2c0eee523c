/*
 * Holds the unhooked bodies of routines that run on a CpuContext register set and PSMemory. Each
 * public entry point checks its __HookSlots entry and runs a registered hook instead of the
 * matching _Orig body. Several bodies only load T2 and T1 and jump through Dispatcher.Call, or set
 * A0 and call Bios.Syscall. startIntrVSync_main_Orig sets up an eight-word table at 0x801D68D0 and
 * a counter at 0x801D68F0, then passes 0x801D0EF8 to InterruptCallback_main. func_801D0EF8_Orig
 * bumps that counter and calls every non-zero table entry. Every register change is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Does setup only while the halfword at 0x801D5828 is zero, then sets it to 1. It returns
        /// V0 = 0x801D5828 when setup ran and V0 = 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0D94_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
var sp_0 = c.SP;
// The 24-byte frame keeps S0 at SP+16 and RA at SP+20. Both are reloaded at the end before SP is
// restored, so callers get S0 back unchanged.
c.SP -= 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_0);
ram.WriteU32(c.SP + 16, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
c.S0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
var s0_0 = c.S0;
// 0x801D0000 + 0x5828 = 0x801D5828 is the base of a block. Its flag is at +0 and the fields read
// below are at +50, +52 and +56.
c.S0 += 0x5828;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 22568, c.S0, s0_0);
ram.WriteU32(c.SP + 20, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
c.V0 = ram.ReadU16(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
if (c.V0 == 0)
{
var s0_1 = c.S0;
// func_801D0E50 gets A0 = block + 56. It goes through hook slot 31, so a hook there replaces its
// body on this path too.
c.A0 = c.S0 + 56;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 56, c.A0, s0_1);
c.RA = 0x801d0dc0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_801D0E50(c, m);
c.A0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
// 0x801D0000 + 26808 = 0x801D68B8. The word stored there is used as a destination address for the
// halfword taken from block + 50.
c.A0 = ram.ReadU32(c.A0 + 26808);
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 26808, c.A0);
c.V1 = ram.ReadU16(c.S0 + 50);
if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 50, c.V1);
c.V0 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
// Setting the flag to 1 is what makes any later call take the else branch and return 0.
ram.WriteU16(c.S0, (ushort)c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
ram.WriteU16(c.A0, (ushort)c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0, c.V1);
c.V1 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// 0x801D0000 + 26812 = 0x801D68BC holds a second destination address. It receives the word at
// block + 52.
c.V1 = ram.ReadU32(c.V1 + 26812);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 26812, c.V1);
c.V0 = ram.ReadU32(c.S0 + 52);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 52, c.V0);
ram.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.RA = 0x801d0df0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// ExitCriticalSection_main issues a syscall with A0 = 2. It runs after both stores, so they are
// done before the call.
ExitCriticalSection_main(c, m);
c.V0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
}
else
{
// A non-zero flag means setup already ran; V0 = 0 reports that no work was done.
c.V0 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
}
c.RA = ram.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
c.S0 = ram.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
var sp_1 = c.SP;
c.SP += 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(28)]
        public static void func_801D0E0C(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 28 fully replaces the body, so func_801D0E0C_Orig does not
            // run. The other wrappers below follow the same rule with their own slots 29 to 37.
            var hook = __HookSlots[28];
            if (hook != null) { hook(c, m); return; }
            func_801D0E0C_Orig(c, m);
        }


        /// <summary>
        /// Zero-fills A1 consecutive 32-bit words starting at address A0. A0 is left just past the
        /// last word written and V0 ends at 0xFFFFFFFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E0C_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
// With a count of zero nothing is written. V0 becomes 0 - 1 = 0xFFFFFFFF, the same end value as
// the loop path.
if (c.A1 == 0)
{
var a1_0 = c.A1;
c.V0 = c.A1 - 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, a1_0);
return;
}
var a1_1 = c.A1;
c.V0 = c.A1 - 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -1, c.V0, a1_1);
// V1 = 0xFFFFFFFF is the stop value, reached when the down-counter V0 wraps past zero.
c.V1 = 0xffffffff;
if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
do
{
// The interrupt poll runs on each pass, so a long fill does not hold off the runtime's interrupt
// handling.
RecompOne.Runtime.Interrupts.Poll(c, m);
ram.WriteU32(c.A0, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0);
var v0_0 = c.V0;
c.V0 = c.V0 - 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v0_0);
// Example with A1 = 3: V0 starts at 2. Words are written at A0, A0+4 and A0+8 while V0 steps
// through 1, 0 and 0xFFFFFFFF. The break happens after the third write.
if (c.V0 == c.V1) break;
var a0_0 = c.A0;
c.A0 = c.A0 + 4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_0);
} while (true);
var a0_1 = c.A0;
// This step runs once after the break, so A0 finishes at start + 4*A1 (start + 12 for A1 = 3).
c.A0 = c.A0 + 4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, a0_1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(29)]
        public static void func_801D0E30(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[29];
            if (hook != null) { hook(c, m); return; }
            func_801D0E30_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E30_Orig(CpuContext c, IMemory m)
        {
            // T2 = 0xB0 is the address handed to Dispatcher.Call. The bodies at slots 29, 30 and
            // 31 differ only in T1: 0x17, 0x18 and 0x19.
            c.T2 = 0xb0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
c.T1 = 0x17;
if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(30)]
        public static void func_801D0E40(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[30];
            if (hook != null) { hook(c, m); return; }
            func_801D0E40_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E40_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 0xb0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
c.T1 = 0x18;
if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(31)]
        public static void func_801D0E50(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[31];
            if (hook != null) { hook(c, m); return; }
            func_801D0E50_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E50_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 0xb0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
c.T1 = 0x19;
if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(32)]
        public static void EnterCriticalSection_main(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[32];
            if (hook != null) { hook(c, m); return; }
            EnterCriticalSection_main_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EnterCriticalSection_main_Orig(CpuContext c, IMemory m)
        {
            // A0 = 1 is the only register set before Bios.Syscall. ExitCriticalSection_main_Orig
            // differs only by using A0 = 2.
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
Bios.Syscall(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(33)]
        public static void ExitCriticalSection_main(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[33];
            if (hook != null) { hook(c, m); return; }
            ExitCriticalSection_main_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExitCriticalSection_main_Orig(CpuContext c, IMemory m)
        {
            c.A0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
Bios.Syscall(c, m);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(34)]
        public static void func_801D0E80(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[34];
            if (hook != null) { hook(c, m); return; }
            func_801D0E80_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E80_Orig(CpuContext c, IMemory m)
        {
            // This follows the same pattern as slots 29 to 31, but with target 0xA0. T1 is 0x13
            // here and 0x3F in func_801D0E90_Orig.
            c.T2 = 0xa0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
c.T1 = 0x13;
if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(35)]
        public static void func_801D0E90(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[35];
            if (hook != null) { hook(c, m); return; }
            func_801D0E90_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0E90_Orig(CpuContext c, IMemory m)
        {
            c.T2 = 0xa0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
c.T1 = 0x3f;
if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
Dispatcher.Call(c, m, c.T2);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(36)]
        public static void startIntrVSync_main(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[36];
            if (hook != null) { hook(c, m); return; }
            startIntrVSync_main_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void startIntrVSync_main_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
var sp_0 = c.SP;
c.SP -= 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_0);
c.A0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
var a0_0 = c.A0;
// A0 = 0x801D0000 + 26832 = 0x801D68D0, the table walked by func_801D0EF8_Orig. It is passed with
// A1 = 8 to func_801D0F90.
c.A0 = c.A0 + 26832;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 26832, c.A0, a0_0);
c.V1 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
// 0x801D68F4 holds an address, and the constant 0x100 is stored at that address rather than at
// 0x801D68F4 itself.
c.V1 = ram.ReadU32(c.V1 + 26868);
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 26868, c.V1);
c.V0 = 0x100;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
ram.WriteU32(c.SP + 16, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
ram.WriteU32(c.V1, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
c.At = 0x801d0000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
// Clears the counter at 0x801D68F0 that func_801D0EF8_Orig increments on each run.
ram.WriteU32(c.At + 26864, 0u);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.At + 26864, 0);
c.A1 = 8;
if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
c.RA = 0x801d0ed0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
func_801D0F90(c, m);
c.A1 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
var a1_0 = c.A1;
// 0x801D0000 + 3832 = 0x801D0EF8. It goes in A1, with A0 = 0, as the arguments to
// InterruptCallback_main.
c.A1 = c.A1 + 3832;
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3832, c.A1, a1_0);
c.A0 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
c.RA = 0x801d0ee0u;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
InterruptCallback_main(c, m);
c.V0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
var v0_0 = c.V0;
// The routine returns V0 = 0x801D0000 + 3940 = 0x801D0F64 to its caller.
c.V0 = c.V0 + 3940;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3940, c.V0, v0_0);
c.RA = ram.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
var sp_1 = c.SP;
c.SP += 24;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(37)]
        public static void func_801D0EF8(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[37];
            if (hook != null) { hook(c, m); return; }
            func_801D0EF8_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D0EF8_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
c.V0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
// Reads the counter at 0x801D68F0 and stores it back incremented by one before the table walk. It
// therefore counts runs, even when every entry is zero.
c.V0 = ram.ReadU32(c.V0 + 26864);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 26864, c.V0);
var sp_0 = c.SP;
c.SP -= 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, sp_0);
// The 32-byte frame keeps S0 at +16, S1 at +20 and RA at +24. S0 and S1 are used as the table
// pointer and index across the dispatched calls, so they are restored on exit.
ram.WriteU32(c.SP + 20, c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
c.S1 = 0u;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
ram.WriteU32(c.SP + 16, c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
c.S0 = 0x801d0000u;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
var s0_0 = c.S0;
// S0 = 0x801D68D0 points at the first of the eight table words.
c.S0 += 0x68d0;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 26832, c.S0, s0_0);
ram.WriteU32(c.SP + 24, c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
var v0_0 = c.V0;
c.V0 = c.V0 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0_0);
c.At = 0x801d0000;
if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
ram.WriteU32(c.At + 26864, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 26864, c.V0);
do
{
RecompOne.Runtime.Interrupts.Poll(c, m);
c.V0 = ram.ReadU32(c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
// Zero entries are skipped. A non-zero entry is treated as a code address and called with RA set
// to 0x801D0F40.
if (c.V0 != 0)
{
c.RA = 0x801d0f40u;
Dispatcher.Call(c, m, c.V0);
}
var s1_0 = c.S1;
c.S1 = c.S1 + 1;
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, s1_0);
var s1_1 = c.S1;
// S1 counts entries 1 to 8 with a signed compare against 8. The walk stops after the eighth entry,
// which is at 0x801D68D0 + 28.
c.V0 = ((int)c.S1 < 8L ? 1u : 0u);
if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 8, c.V0, s1_1);
if (c.V0 == 0) break;
var s0_1 = c.S0;
c.S0 = c.S0 + 4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, s0_1);
} while (true);
var s0_2 = c.S0;
// This leaves S0 at the table base + 32, but the reload just below replaces it with the caller's
// S0.
c.S0 = c.S0 + 4;
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, c.S0, s0_2);
c.RA = ram.ReadU32(c.SP + 24);
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
c.S1 = ram.ReadU32(c.SP + 20);
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
c.S0 = ram.ReadU32(c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
var sp_1 = c.SP;
c.SP += 32;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, sp_1);
}
    }
}
