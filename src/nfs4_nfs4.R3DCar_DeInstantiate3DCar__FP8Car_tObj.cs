/*
 * Car teardown and file-name building run here as register-level routines over a CpuContext and
 * PSMemory. Each public entry point first checks __HookSlots at its fixed index and runs the
 * registered hook in place of the _Orig body when one is set. The _Orig bodies take arguments in
 * A0–A2 and return in V0. They save callee registers and RA in a stack frame they open and close
 * themselves, and load RA with a fixed return address before each call. Both teardown routines
 * release the block pointed to by car offset 2180 and then zero that field. When Pgxp.CpuTracking
 * is on, every register and memory step is mirrored to PgxpCpu under MIPS register numbers (4 =
 * A0, 29 = SP, 31 = RA) so precision tracking stays in step with the values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Slot 1143 lets a mod replace the whole routine. A registered hook receives the same context
    /// and memory and is fully responsible for the result, because the _Orig body is then skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1143)]
    public static void R3DCar_DeInstantiate3DCar__FP8Car_tObj(CpuContext c, IMemory m)
    {
        // The slot is read on every call, so hooks installed or removed at runtime take effect on
        // the next call.
        var hook = __HookSlots[1143];
        if (hook is not null)
            hook(c, m);
        else 
            R3DCar_DeInstantiate3DCar__FP8Car_tObj_Orig(c, m);
    }


    /// <summary>
    /// Expects A0 to point at a car object. It releases the pointer stored at offset 2180 and
    /// clears that field. S0 and RA are restored before returning, so callers can rely on S0
    /// surviving the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_DeInstantiate3DCar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint oldsp = c.SP;
        // Opens a 24-byte frame. S0 is saved at +16 and RA at +20, and both are read back in
        // reverse before SP is raised by the same 24.
        c.SP -= 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -24, c.SP, oldsp);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the car pointer across the purgememadr call, which may overwrite A0.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        ram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.A0 = ram.ReadU32(c.S0 + 2180);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S0 + 2180, c.A0);
        // A null pointer skips the purge, but the field is zeroed in both cases. This makes a
        // second teardown of the same car harmless.
        if (c.A0 != 0x00000000)
            {
                // RA is set to the address the call would return to, so code that inspects RA sees
                // a consistent value.
                c.RA = 0x800AF938;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
        ram.WriteU32(c.S0 + 2180, 0x00000000);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.S0 + 2180, 0x00000000);
        c.RA = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        oldsp = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 24, c.SP, oldsp);
        return;
    }

    /// <summary>
    /// Slot 1144 dispatch for the menu teardown; a hook replaces the whole _Orig body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1144)]
    public static void R3DCar_DeInstantiate3DCarMenu__FP8Car_tObj(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1144];
        if (hook is not null)
            hook(c, m);
        else 
            R3DCar_DeInstantiate3DCarMenu__FP8Car_tObj_Orig(c, m);
    }


    /// <summary>
    /// Uses a 32-byte frame holding S0, S1 and RA, and keeps the car pointer in S1 throughout. The
    /// halfword at offset 2236 is a signed index; a negative index skips the shared-slot release
    /// and the CarIO_ReleaseCarCluts call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_DeInstantiate3DCarMenu__FP8Car_tObj_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint oldsp = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -32, c.SP, oldsp);
        ram.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The halfword is sign-extended, so the stored value 0xFFFF reads as -1 and takes the skip
        // path.
        c.S0 = (uint)(short)ram.ReadU16(c.S1 + 2236);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(16, c.S1 + 2236, c.S0);
        if ((int)c.S0 < 0x00000000)
            {
                // In this branch A0 is loaded but never used before it is overwritten at the final
                // purge.
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(4, c.A0);
            }
        else
        {
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            // Only bit 7 of the byte at 2114 survives the shift, giving 0 or 1. It selects one of
            // two tables for each index.
            c.V1 = ram.ReadU8(c.S1 + 2114);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            uint oldA0 = c.A0;
            c.A0 = c.A0 + 32080;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 32080, c.A0, oldA0);
            uint oldV1 = c.V1;
            c.V1 = c.V1 >> 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 3, 7, c.V1, oldV1);
            oldV1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 1, c.V0, oldV1);
            var tmp1 = c.V0;
            var tmp2 = c.V1;
            c.V0 = tmp1 + tmp2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, tmp1, tmp2);
            var oldV0 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 3, c.V0, oldV0);
            tmp1 = c.V0;
            tmp2 = c.V1;
            // A1 becomes 25 × bit, built as ((bit × 2 + bit) << 3) + bit. The next shift doubles
            // it to 50, which is the byte offset between the two count tables.
            c.A1 = tmp1 + tmp2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 2, 3, c.A1, tmp1, tmp2);
            uint oldA1 = c.A1;
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 5, 1, c.V1, oldA1);
            tmp1 = c.S0;
            tmp2 = c.V1;
            c.V1 = tmp1 + tmp2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 16, 3, c.V1, tmp1, tmp2);
            tmp1 = c.V1;
            tmp2 = c.A0;
            // V1 = 0x80110000 + 32080 + index + 50 × bit, which is the address of a one-byte
            // count. For example, index 3 with bit 1 gives base + 53.
            c.V1 = tmp1 + tmp2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 4, c.V1, tmp1, tmp2);
            c.V0 = ram.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            oldV0 = c.V0;
            // Decrements the count and stores it back as a byte. A count of 0 therefore wraps to
            // 255 and counts as nonzero, so no release follows.
            c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
            ram.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1, c.V0);
            oldV0 = c.V0;
            c.V0 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 255, c.V0, oldV0);
            // Other users remain while the count is nonzero, so the shared block is kept and only
            // the CLUT release runs.
            if (c.V0 != 0x00000000)
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                oldV0 = c.V0;
                c.V0 = c.V0 + 31680;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 31680, c.V0, oldV0);
                uint oldS0 = c.S0;
                // The word slot is 0x80110000 + 31680 + index × 4 + bit × 200, because A1 << 3 =
                // 25 × 8 × bit. For index 3 with bit 1 that is base + 212.
                c.S0 = c.S0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 16, 2, c.S0, oldS0);
                oldA1 = c.A1;
                c.V1 = c.A1 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 5, 3, c.V1, oldA1);
                tmp1 = c.S0;
                tmp2 = c.V1;
                c.S0 = tmp1 + tmp2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(16, 16, 3, c.S0, tmp1, tmp2);
                tmp1 = c.S0;
                tmp2 = c.V0;
                c.S0 = tmp1 + tmp2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(16, 16, 2, c.S0, tmp1, tmp2);
                c.A0 = ram.ReadU32(c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S0, c.A0);
                c.RA = 0x800AF9D4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                // The slot is cleared only after purgememadr, so the pointer is read before it is
                // dropped.
                ram.WriteU32(c.S0, 0x00000000);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0, 0x00000000);
            }
            // Runs for every non-negative index, whether or not the count reached zero.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800AF9E0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CarIO_ReleaseCarCluts__FP8Car_tObj(c, m);
        }
        // Writes -1 to the index whether or not it was already negative, so a later call takes the
        // skip path.
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        ram.WriteU16(c.S1 + 2236, (ushort)(c.V0 & 0xFFFF));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.S1 + 2236, c.V0);
        c.V0 = ram.ReadU16(c.S1 + 2238);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S1 + 2238, c.V0);
        c.V1 = ram.ReadU32(c.S1 + 2264);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S1 + 2264, c.V1);
        uint oldFlagsV0 = c.V0;
        // Bit 7 of the flag halfword at 2238 is set on every path. The same value is stored in
        // both branches below.
        c.V0 = c.V0 | 128;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 2, 128, c.V0, oldFlagsV0);
        // A zero word at 2264 means there is no pending async read handle to settle.
        if (c.V1 == 0x00000000)
        {
            ram.WriteU16(c.S1 + 2238, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 2238, c.V0);
        }
        else
        {
            ram.WriteU16(c.S1 + 2238, (ushort)(c.V0 & 0xFFFF));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 2238, c.V0);
            // Busy-waits until getasyncreadstatus on the handle returns nonzero. Interrupts are
            // polled and systemtask(0) runs on each pass so the read can make progress.
            while (true)
            {
                Interrupts.Poll(c, m);        
                c.A0 = ram.ReadU32(c.S1 + 2264);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S1 + 2264, c.A0);
                c.RA = 0x800AFA08;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                getasyncreadstatus(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 2, c.V1);
                if (c.V1 != 0x00000000)
                    break;
                c.A0 = 0x00000000;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 0, c.A0);
                c.RA = 0x800AFA1C;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                systemtask(c, m);
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // A positive status or exactly -1 leads to fetching the read's buffer address and
            // purging it if non-null. Any other negative status leaves the buffer alone.
            if ((int)c.V1 > 0x00000000 || c.V1 == c.V0)
            {
                c.A0 = ram.ReadU32(c.S1 + 2264);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S1 + 2264, c.A0);
                c.RA = 0x800AFA40;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                getasyncreadadr(c, m);
                if (c.V0 != 0x00000000)
                {
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 2, c.A0);
                    c.RA = 0x800AFA50;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            // The handle is cleared whatever the status, so the wait loop will not run again for
            // this car.
            ram.WriteU32(c.S1 + 2264, 0x00000000);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(0, c.S1 + 2264, 0x00000000);
            // V0 holds -1 here on both paths, because it is set at 274 and reset at 296. The word
            // at GP + 3628 therefore always becomes -1.
            ram.WriteU32(c.GP + 3628, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.GP + 3628, c.V0);
        }
        // Same purge-and-clear of offset 2180 as R3DCar_DeInstantiate3DCar, run after the async
        // read has been settled.
        c.A0 = ram.ReadU32(c.S1 + 2180);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S1 + 2180, c.A0);
        if (c.A0 != 0x00000000)
            {
                c.RA = 0x800AFA74;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
        ram.WriteU32(c.S1 + 2180, 0x00000000);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.S1 + 2180, 0x00000000);
        c.RA = ram.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        oldsp = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 32, c.SP, oldsp);
        return;
    }

    /// <summary>
    /// Slot 1145 dispatch for building a file name into the buffer passed in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1145)]
    public static void R3DCar_GetFileName__FPcN20(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1145];
        if (hook is not null)
            hook(c, m);
        else 
            R3DCar_GetFileName__FPcN20_Orig(c, m);
    }


    /// <summary>
    /// Takes a destination in A0 and passes the incoming A1 straight into the first func_800E6714
    /// call. A2 is saved in S0 and later appended. The work is staged in a 16-byte stack buffer at
    /// SP + 16 to SP + 31, which sits directly below the saved S0 at SP + 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void R3DCar_GetFileName__FPcN20_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint oldsp = c.SP;
        c.SP -= 48;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -48, c.SP, oldsp);
        ram.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 4, c.S1);
        oldsp = c.SP;
        // A0 points at the stack buffer. A1 still holds the caller's second argument because
        // nothing has changed it yet.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, oldsp);
        ram.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        ram.WriteU32(c.SP + 40, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 40, c.RA);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 6, c.S0);
        c.RA = 0x800AFAAC;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        func_800E6714(c, m);
        oldsp = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, 16, c.A0, oldsp);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        c.RA = 0x800AFAB8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Appends the third argument, saved in S0 because the first call may overwrite A2.
        strcat(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 17, c.A0);
        oldsp = c.SP;
        c.A1 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 29, 16, c.A1, oldsp);
        c.RA = 0x800AFAC4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // Passes the finished stack buffer to func_800E6714 with the destination as the first
        // argument.
        func_800E6714(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 17, c.A0);
        // 0x80140000 - 6620 is the address of a fixed string that strcat appends to the
        // destination last.
        c.A1 = 0x80140000;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(5, c.A1);
        uint oldA1 = c.A1;
        c.A1 = c.A1 - 6620;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(5, 5, -6620, c.A1, oldA1);
        c.RA = 0x800AFAD4;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        strcat(c, m);
        c.RA = ram.ReadU32(c.SP + 40);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 40, c.RA);
        c.S1 = ram.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = ram.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        oldsp = c.SP;
        c.SP += 48;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 48, c.SP, oldsp);
        return;
    }

    /// <summary>
    /// Slot 1146 dispatch. A registered hook replaces R3DCar_LoadFileAdr__FPc_Orig, and the string
    /// argument is passed in A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1146)]
    public static void R3DCar_LoadFileAdr__FPc(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1146];
        if (hook is not null)
            hook(c, m);
        else 
            R3DCar_LoadFileAdr__FPc_Orig(c, m);
    }
}
