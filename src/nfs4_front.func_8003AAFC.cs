/*
 * Runs a group of PlayStation MIPS routines as C# methods that work on a shared CpuContext
 * register file and guest memory. Each public entry first checks its numbered slot in __HookSlots.
 * A non-null delegate replaces the routine entirely; otherwise the matching _Orig body runs. Four
 * of the bodies only open a 24-byte stack frame, save RA, call one other routine with the argument
 * registers untouched and unwind, so values pass straight through in registers. TransformVector
 * multiplies a four-word vector by a 4x4 matrix of 32-bit words through fixedmult. Each register
 * change is mirrored into PgxpCpu while Pgxp.CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // func_8003AAFC  vram=0x8003AAFC  rom=0x3AAFC  size=32 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(631)]
        public static void func_8003AAFC(CpuContext c, IMemory m)
        {
            // A registered hook takes full control with the same context and memory, and the _Orig
            // body is skipped, so a hook that still wants the stock behaviour has to call
            // func_8003AAFC_Orig itself.
            Action<CpuContext, IMemory> hook = __HookSlots[631]; if (hook != null) { hook(c, m); return; }
            func_8003AAFC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003AAFC_Orig(CpuContext c, IMemory m)
        {
            // The cast gives access to the word accessors; an IMemory that is not a PSMemory
            // throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            // Opens a 24-byte frame; under the o32 convention the lowest 16 bytes are the callee's
            // argument home area, so RA is saved just above it at SP+16.
            c.SP -= 24;
            // Register 29 is SP and 31 is RA in MIPS numbering; the Pgxp calls replay each step so
            // the tracker's shadow values stay in step with the real registers.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // Sets the guest return address to the point after the call and its delay slot, the
            // value a real jal would leave for the callee.
            c.RA = 0x8003AAFC + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0-A3 are left as the caller set them and V0 is not touched afterwards, so arguments
            // flow into func_800268F8 and its results flow back to the caller.
            func_800268F8(c, m);
            // RA was overwritten by the call setup, so the saved value is reloaded before the
            // frame is released.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            // Releases the frame so SP returns exactly to its value on entry.
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
        }

        // func_8003AB1C  vram=0x8003AB1C  rom=0x3AB1C  size=32 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(632)]
        public static void func_8003AB1C(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 631, but for this routine's body.
            Action<CpuContext, IMemory> hook = __HookSlots[632]; if (hook != null) { hook(c, m); return; }
            func_8003AB1C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003AB1C_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x8003AB1C + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Forwards to ___7tScreen with every argument register unchanged; the frame exists
            // only to keep RA across the call.
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
        }

        // func_8003AB3C  vram=0x8003AB3C  rom=0x3AB3C  size=32 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(633)]
        public static void func_8003AB3C(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 631, but for this routine's body.
            Action<CpuContext, IMemory> hook = __HookSlots[633]; if (hook != null) { hook(c, m); return; }
            func_8003AB3C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003AB3C_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x8003AB3C + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Same pass-through shape as func_8003AB1C_Orig, differing only in the return address
            // written to RA.
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
        }

        // func_8003AB5C  vram=0x8003AB5C  rom=0x3AB5C  size=32 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(634)]
        public static void ___26tScreenTournamentStandings(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 631, but for this routine's body.
            Action<CpuContext, IMemory> hook = __HookSlots[634]; if (hook != null) { hook(c, m); return; }
            ___26tScreenTournamentStandings_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___26tScreenTournamentStandings_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 0x8003AB5C + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Another pass-through to ___7tScreen; registers reach it exactly as the caller left
            // them.
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            sp = c.SP;
            c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp);
        }

        // func_8003AB7C  vram=0x8003AB7C  rom=0x3AB7C  size=232 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(635)]
        public static void TransformVector(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[635]; if (hook != null) { hook(c, m); return; }
            TransformVector_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransformVector_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp = c.SP;
            // The 48-byte frame holds S0-S6 at SP+16..SP+40 and RA at SP+44; all are restored at
            // the end, so the caller sees its callee-saved registers unchanged.
            c.SP -= 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, sp);
            mem.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            // A0 is the input vector of four words, A1 the matrix with 16-byte rows, A2 the
            // four-word output; they are moved into S registers because argument registers are not
            // preserved across the fixedmult calls.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            mem.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            mem.WriteU32(c.SP + 40, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
            mem.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            // S3 is the output column index, counting 0 to 3.
            c.S3 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
            mem.WriteU32(c.SP + 44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            mem.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            uint _o;
            do
            {
                // Polling on each pass lets pending guest interrupts be serviced during the 16
                // multiply steps.
                Interrupts.Poll(c, m);
                _o = c.S3;
                // Shift left 16 then arithmetic right 14 sign-extends the low 16 bits of the index
                // and multiplies by 4; column 2 gives byte offset 8.
                c.V0 = c.S3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 16, c.V0, _o);
                _o = c.V0;
                c.V0 = (uint)((int)c.V0 >> 14);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, _o);
                _o = c.V0;
                uint _o2 = c.S6;
                c.V1 = _o + _o2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 22, c.V1, _o, _o2);
                // out[col] is zeroed before any input is read, so an output buffer overlapping the
                // vector or matrix changes the sums.
                mem.WriteU32(c.V1, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0);
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // S2 keeps the column byte offset for the matrix lookup and S1 the output word's
                // address for the inner loop.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.S1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    _o = c.S0;
                    // The row index gets the same 16-bit sign extension; V1 becomes S4 + row*4 and
                    // V0 becomes S5 + row*16 + column*4. For row 1, column 2, that is vector byte
                    // 4 and matrix byte 24.
                    c.V0 = c.S0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, _o);
                    _o = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _o);
                    _o = c.V0;
                    c.V1 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, _o);
                    _o = c.V1;
                    _o2 = c.S4;
                    c.V1 = _o + _o2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, _o, _o2);
                    _o = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _o);
                    _o = c.V0;
                    _o2 = c.S5;
                    c.V0 = _o + _o2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, _o, _o2);
                    _o = c.S2;
                    _o2 = c.V0;
                    c.V0 = _o + _o2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, _o, _o2);
                    c.A0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
                    c.A1 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                    // The return address recorded is the guest address just after this call site.
                    c.RA = 0x8003ABFC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Multiplies vec[row] (A0) by M[row][col] (A1); the product comes back in V0
                    // and is added to the running sum below.
                    nfs4_nfs4.fixedmult(c, m);
                    _o = c.S0;
                    // Advances the row and tests it against 4 before the add, so the test result
                    // decides where the sum is stored.
                    c.V1 = c.S0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 1, c.V1, _o);
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    _o = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _o);
                    _o = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _o);
                    // The running sum is reloaded from memory on every row, so out[col] in memory
                    // always holds the latest partial sum.
                    c.A0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                    _o = c.V1;
                    c.V1 = (uint)((int)c.V1 < 4 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 4, c.V1, _o);
                    _o = c.A0;
                    _o2 = c.V0;
                    c.A0 = _o + _o2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _o, _o2);
                    if (c.V1 == 0) break;
                    // Stores the sum while more rows remain; the break for row 3 skips this store.
                    mem.WriteU32(c.S1, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1, c.A0);
                }
                // Final store after row 3, so out[col] ends as fixedmult(vec[0],M[0][col]) + ... +
                // fixedmult(vec[3],M[3][col]).
                mem.WriteU32(c.S1, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1, c.A0);
                _o = c.S3;
                // Next column, again sign-extended to 16 bits and compared with 4, so exactly four
                // columns are produced.
                c.V0 = c.S3 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, 1, c.V0, _o);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                _o = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _o);
                _o = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _o);
                _o = c.V0;
                c.V0 = (uint)((int)c.V0 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 4, c.V0, _o);
            } while (c.V0 != 0);
            // Restores RA and S0-S6 from the frame in reverse of the saves before the frame is
            // released.
            c.RA = mem.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S6 = mem.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40, c.S6);
            c.S5 = mem.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            sp = c.SP;
            c.SP += 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, sp);
        }

        // func_8003AC64  vram=0x8003AC64  rom=0x3AC64  size=12 bytes
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(636)]
        public static void func_8003AC64(CpuContext c, IMemory m)
        {
            // Dispatches through slot 636; with no hook set, func_8003AC64_Orig runs with the
            // caller's registers.
            Action<CpuContext, IMemory> hook = __HookSlots[636]; if (hook != null) { hook(c, m); return; }
            func_8003AC64_Orig(c, m);
        }

    }
}
