/*
 * Runs a routine on emulated CPU state. A wrapper calls any hook installed in slot 401 instead;
 * otherwise ___14AIState_Donuts_Orig runs. That body reserves a stack frame and saves RA. It
 * clears five words in the block that the word at A0+0 points to, and writes two fixed addresses
 * in turn into the word at A0+4. It calls func_80070330 only when bit 0 of A1 is set. Each
 * register and memory step is mirrored to PgxpCpu while Pgxp.CpuTracking is on, and
 * Execute__14AIState_Donuts dispatches the same way through slot 402.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(401)]
        public static void ___14AIState_Donuts(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[401];
            // An installed hook fully replaces the body and the _Orig method is not run after it,
            // so a hook that wants the default behaviour must call it itself.
            if (hook is not null) { hook(c, m); return; }
            ___14AIState_Donuts_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___14AIState_Donuts_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            uint _previousSP = c.SP;
            // Reserves 0x18 bytes, keeping RA at SP+0x10 so the nested call cannot lose it. The
            // numbers passed to PgxpCpu are MIPS register indices: 29 is SP, 2 is V0, 3 is V1, 5
            // is A1, 31 is RA and 0 is the zero register.
            c.SP -= 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-0x18, c.SP, _previousSP);
            c.V0 = 0x80050000U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            ram.WriteU32(c.SP + 0x10, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.V1 = ram.ReadU32(c.A0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0 + 0, c.V1);
            uint v0Prev = c.V0;
            // V0 becomes 0x80050000 + 0x5D10 = 0x80055D10; it is stored at A0+4 and later replaced
            // there by 0x80055E10.
            c.V0 += 0x5D10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)0x5D10, c.V0, v0Prev);
            ram.WriteU32(c.A0 + 4, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            // V1 holds the pointer read from A0+0, and these writes clear its words at offsets
            // 0x710, 0x70C and 0x708.
            ram.WriteU32(c.V1 + 0x710, (uint)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 0x710, (uint)0);
            ram.WriteU32(c.V1 + 0x70C, (uint)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 0x70C, (uint)0);
            ram.WriteU32(c.V1 + 0x708, (uint)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 0x708, (uint)0);
            // The pointer at A0+0 is read again before each later clear rather than reusing V1.
            c.V0 = ram.ReadU32(c.A0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            ram.WriteU32(c.V0 + 0x714, (uint)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 0x714, (uint)0);
            c.V0 = ram.ReadU32(c.A0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 0, c.V0);
            uint a1Prev = c.A1;
            // A1 stays masked after return. For example, A1 = 3 gives 1 and takes the call branch,
            // while A1 = 2 gives 0 and skips it.
            c.A1 &= 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, (ushort)0x1, c.A1, a1Prev);
            ram.WriteU32(c.V0 + 0x750, (uint)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 0x750, (uint)0);
            c.V0 = 0x80050000U;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint v0Prev1 = c.V0;
            c.V0 += 0x5E10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)0x5E10, c.V0, v0Prev1);
            // Both branches store 0x80055E10 at A0+4 and differ only in the call.
            if (c.A1 == 0)
            {
                ram.WriteU32(c.A0 + 4, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
            }
            else
            {
                ram.WriteU32(c.A0 + 4, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 4, c.V0);
                // RA is set to the return address that func_80070330 sees, so code reading RA
                // there gets this value.
                c.RA = 0x80072740U;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            // Restores the saved RA, since the call may have changed it, then frees the frame so
            // SP matches its value on entry.
            c.RA = ram.ReadU32(c.SP + 0x10);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            uint spPrev = c.SP;
            c.SP += 0x18;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)0x18, c.SP, spPrev);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(402)]
        public static void Execute__14AIState_Donuts(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[402];
            if (hook is not null) { hook(c, m); return; }
            Execute__14AIState_Donuts_Orig(c, m);
        }
    }
}
