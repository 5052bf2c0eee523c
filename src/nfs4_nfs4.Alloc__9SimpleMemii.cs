/*
 * Implements a bump allocator over a three-word header and the setup and teardown of a simulation
 * queue. Each public entry first checks its hook slot and runs a registered hook instead of the
 * translated body; otherwise it runs the `_Orig` version, which acts on guest registers in
 * `CpuContext` and guest memory through `PSMemory`. The header's word at +4 is the next free
 * address, the word at +8 is the bytes left, and the word at +0 is the base that `ResizeToFit`
 * uses to compute used size. The queue routines share words at GP+3804, GP+3808 and GP+3812, and
 * `SimQueue_Reset` fills a table at a fixed guest address. Every register or memory step is also
 * reported to `PgxpCpu` while `Pgxp.CpuTracking` is on.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
	/// <summary>
	/// A non-null delegate in slot 1224 fully replaces the allocation: it gets the same context and
	/// memory, and the original body is not run.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1224)]
	public static void Alloc__9SimpleMemii(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1224];
		if (__hook != null) { __hook(c, m); return; }
		Alloc__9SimpleMemii_Orig(c, m);
		return;
	}

	/// <summary>
	/// Takes the header pointer in A0, the byte count in A1 and a flag in A2, and returns in V0
	/// either the reserved address or 0 when too little space is left.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void Alloc__9SimpleMemii_Orig(CpuContext c, IMemory m)
    {
        // void SimpleMem::Alloc__9SimpleMemii(SimpleMem* this/$a0, int size/$a1, int isTemporary/$a2)

        uint sp_p07 = c.A1;
        // Adds 3 and then masks off the low two bits, which rounds the size up to a multiple of 4;
        // for example, 5 becomes 8 and 8 stays 8.
        c.A1 = unchecked(c.A1 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 3, c.A1, sp_p07);
        // The mask 0xFFFFFFFC clears the two low bits.
        c.V0 = 4294967292;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        uint va05 = c.A1; uint vb07 = c.V0;
        c.A1 = unchecked(va05 & vb07);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(5, 5, 2, c.A1, va05, vb07);
        // Reads the bytes still free from header+8.
        c.V0 = ((PSMemory)m).ReadU32(unchecked(c.A0 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 8), c.V0);
        uint va06 = c.V0; uint vb08 = c.A1;
        // The comparison is signed, so a free count that has gone negative also fails here.
        c.V0 = (int)va06 < (int)vb08 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, va06, vb08);
        if (c.V0 != 0)
        {
            // On failure V0 is 0 and the header is left unchanged.
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            return;
        }

        c.V0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        // The current free pointer at header+4 is what the call returns on success.
        c.A3 = ((PSMemory)m).ReadU32(unchecked(c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked(c.A0 + 4), c.A3);
        // With a nonzero flag the sum is formed but neither header word is written, so the same
        // address is handed out again by the next call.
        if (c.A2 != 0)
        {
            uint va0a = c.A3; uint vb09 = c.A1;
            c.V1 = unchecked(va0a + vb09);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 5, c.V1, va0a, vb09);
        }
        else
        {
            uint va0b = c.A3; uint vb0a = c.A1;
            c.V1 = unchecked(va0b + vb0a);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 5, c.V1, va0b, vb0a);
            // Reloads the free count so that the count can be reduced after the pointer is stored.
            c.V0 = ((PSMemory)m).ReadU32(unchecked(c.A0 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0 + 8), c.V0);
            ((PSMemory)m).WriteU32(unchecked(c.A0 + 4), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.A0 + 4), c.V1);
            uint va0c = c.V0; uint vb0c = c.A1;
            // Reduces the free count by the rounded size; for example, pointer 0x1000 with 20 free
            // and a request of 5 leaves the pointer at 0x1008 with 12 free.
            c.V0 = unchecked(va0c - vb0c);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, va0c, vb0c);
            ((PSMemory)m).WriteU32(unchecked(c.A0 + 8), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A0 + 8), c.V0);
        }
        // Returns the pointer as it was before the bump, which is the start of the reserved block.
        c.V0 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
        return;
    }

	/// <summary>
	/// Slot 1225 can replace the whole probe.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1225)]
	public static void FeignAlloc__9SimpleMemi(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1225];
		if (__hook != null) { __hook(c, m); return; }
		FeignAlloc__9SimpleMemi_Orig(c, m);
		return;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void FeignAlloc__9SimpleMemi_Orig(CpuContext c, IMemory m)
    {
        // void SimpleMem::FeignAlloc__9SimpleMemi(SimpleMem* this/$a0, int size/$a1)

        uint sp_p08 = c.SP;
        // Opens a 24-byte frame and saves RA at SP+16, because the nested call overwrites RA.
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_p08);
        ((PSMemory)m).WriteU32(unchecked(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 16), c.RA);
        // Passes a nonzero flag, so `Alloc` checks the space and returns the current pointer
        // without moving it or spending bytes.
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA gets a fixed guest value before the call so that the callee sees a return address, as
        // it would on the original CPU.
        c.RA = 2148237184;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Alloc__9SimpleMemii(c, m);
        // Restores the caller's RA and frees the frame; V0 still holds `Alloc`'s result.
        c.RA = ((PSMemory)m).ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
        uint sp_p09 = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_p09);
        return;
    }

	/// <summary>
	/// Slot 1226 can replace the resize.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1226)]
	public static void ResizeToFit__9SimpleMem(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1226];
		if (__hook != null) { __hook(c, m); return; }
		ResizeToFit__9SimpleMem_Orig(c, m);
		return;
	}

	/// <summary>
	/// Shrinks the header's block to the bytes actually used by calling `resizememadr` with the
	/// base and the used length.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void ResizeToFit__9SimpleMem_Orig(CpuContext c, IMemory m)
    {
        // void SimpleMem::ResizeToFit__9SimpleMem(SimpleMem* this/$a0)

        uint sp_p0a = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_p0a);
        ((PSMemory)m).WriteU32(unchecked(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 16), c.RA);
        // A1 takes the current free pointer and V0 takes the base at header+0.
        c.A1 = ((PSMemory)m).ReadU32(unchecked(c.A0 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked(c.A0 + 4), c.A1);
        c.V0 = ((PSMemory)m).ReadU32(unchecked(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A0), c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.A0 + 4), 0);
        // The free pointer is zeroed before the resize call, so afterward the header no longer
        // points into the block.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.A0 + 4), 0);
        // The base becomes the first argument.
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        uint va0d = c.A1; uint vb0d = c.V0;
        // Used length is the free pointer minus the base; for example, base 0x2000 with pointer
        // 0x2040 passes 0x40.
        c.A1 = unchecked(va0d - vb0d);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, va0d, vb0d);
        c.RA = 2148237232;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The frame and RA are handled as in `FeignAlloc`.
        resizememadr(c, m);
        c.RA = ((PSMemory)m).ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
        uint sp_p0b = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_p0b);
        return;
    }

	/// <summary>
	/// Slot 1227 can replace start-up.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1227)]
	public static void SimQueue_StartUp__Fv(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1227];
		if (__hook != null) { __hook(c, m); return; }
		SimQueue_StartUp__Fv_Orig(c, m);
		return;
	}

	/// <summary>
	/// Sets both shared queue words to 1 and then calls `SimQueue_SetLag__Fv`.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void SimQueue_StartUp__Fv_Orig(CpuContext c, IMemory m)
    {
        // void SimQueue_StartUp__Fv(void)

        uint sp_p0c = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, sp_p0c);
        // V0 is loaded before RA is saved, and the same 1 is then stored to GP+3808 and GP+3812.
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.SP + 16), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 16), c.RA);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3808), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3808), c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3812), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3812), c.V0);
        // RA is set to a fixed value before the call, and the saved value is restored afterward.
        c.RA = 2148237276;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        SimQueue_SetLag__Fv(c, m);
        c.RA = ((PSMemory)m).ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 16), c.RA);
        uint sp_p0d = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, sp_p0d);
        return;
    }

	/// <summary>
	/// Slot 1228 can replace the reset.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1228)]
	public static void SimQueue_Reset__Fv(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1228];
		if (__hook != null) { __hook(c, m); return; }
		SimQueue_Reset__Fv_Orig(c, m);
		return;
	}

	/// <summary>
	/// Clears and reinitialises the queue table, then sets GP+3804 to 3 and clears the two shared
	/// words it set to 1 at the start.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void SimQueue_Reset__Fv_Orig(CpuContext c, IMemory m)
    {
        // void SimQueue_Reset__Fv(void)

        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.T0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint spa0e = c.V0;
        // A2 is the table base, and A3 walks from that base in 4-byte steps to place the per-row
        // words.
        c.A2 = unchecked(c.V0 - 3076);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -3076, c.A2, spa0e);
        c.A3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
        // Both shared words hold 1 while the table is being rewritten and are cleared again at the
        // end.
        c.V0 = c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3808), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3808), c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3812), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3812), c.V0);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

        // The outer loop runs twice, with A1 equal to 0 and then 1, which gives two rows.
        while (true)
        {
            // Polls interrupts on each loop pass, as the translation does inside both loops.
            Interrupts.Poll(c, m);
            uint sp_p0f = c.A1;
            // Each row covers 128 bytes (A1 << 7), that is, 32 four-byte slots.
            c.V1 = unchecked(sp_p0f << 7);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 7, c.V1, sp_p0f);

            while (true)
            {
                Interrupts.Poll(c, m);
                uint sp_p13 = c.A0;
                // In each row, the first 4 slots get 1 at +256 and the other 28 get 0.
                c.V0 = (int)c.A0 < 4 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 4, c.V0, sp_p13);
                if (c.V0 != 0)
                {
                    // V0 is the slot address, found as row offset plus base.
                    uint v1b = c.V1; uint a2b = c.A2;
                    c.V0 = unchecked(v1b + a2b);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, v1b, a2b);
                    ((PSMemory)m).WriteU32(unchecked(c.V0 + 256), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, unchecked(c.V0 + 256), c.T0);
                }
                else
                {
                    // The address is recomputed after the store so that V0 points at the slot for
                    // the byte clears below.
                    uint v1c = c.V1; uint a2c = c.A2;
                    c.V0 = unchecked(v1c + a2c);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, v1c, a2c);
                    ((PSMemory)m).WriteU32(unchecked(c.V0 + 256), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 + 256), 0);
                    uint v1d = c.V1; uint a2d = c.A2;
                    c.V0 = unchecked(v1d + a2d);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, v1d, a2d);
                }

                uint sp_p0f_2 = c.A0;
                // A0 is advanced before the four byte stores, which clear the slot's word at +0.
                c.A0 = unchecked(c.A0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, sp_p0f_2);
                ((PSMemory)m).WriteU8(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0);
                ((PSMemory)m).WriteU8(unchecked(c.V0 + 1), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 1), 0);
                ((PSMemory)m).WriteU8(unchecked(c.V0 + 2), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 2), 0);
                ((PSMemory)m).WriteU8(unchecked(c.V0 + 3), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.V0 + 3), 0);
                uint a0c = c.A0;
                c.V0 = (int)c.A0 < 32 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 32, c.V0, a0c);
                // The inner loop exits after 32 slots, before V1 is advanced, and V1 is recomputed
                // from A1 at the top of the outer loop.
                if (c.V0 == 0) break;
                uint sp_p10 = c.V1;
                // Moves to the next 4-byte slot in the row.
                c.V1 = unchecked(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, sp_p10);
            }

            uint sp_p14 = c.V1;
            c.V1 = unchecked(c.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, sp_p14);
            // Stores 4 at A3+516 for each row, which is base+516 and then base+520, and steps A3
            // by that same 4.
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ((PSMemory)m).WriteU32(unchecked(c.A3 + 516), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.A3 + 516), c.V0);
            uint v7d = c.A3; uint v2d = c.V0;
            c.A3 = unchecked(v7d + v2d);
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, v7d, v2d);
            uint sp_p11 = c.A1;
            c.A1 = unchecked(c.A1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, sp_p11);
            uint sp_p12 = c.A1;
            // Stops after the second row, or otherwise resets the slot index.
            c.V0 = (int)c.A1 < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, 2, c.V0, sp_p12);
            if (c.V0 == 0) break;
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }

        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // The upper constant minus 2564 equals the table base plus 512, and that word is cleared.
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.V0 - 2564), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.V0 - 2564), 0);
        // GP+3804 is set to 3, and both shared words go back to 0.
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3804), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3804), c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3812), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.GP + 3812), 0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3808), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.GP + 3808), 0);
        return;
    }

	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1229)]
	public static void SimQueue_CleanUp__Fv(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1229];
		if (__hook != null) { __hook(c, m); return; }
		SimQueue_CleanUp__Fv_Orig(c, m);
		return;
	}

	/// <summary>
	/// Sets both shared queue words to 1 and makes no other change.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
    public static void SimQueue_CleanUp__Fv_Orig(CpuContext c, IMemory m)
    {
        // void SimQueue_CleanUp__Fv(void)

        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3808), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3808), c.V0);
        ((PSMemory)m).WriteU32(unchecked(c.GP + 3812), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3812), c.V0);
        return;
    }

	/// <summary>
	/// Slot 1230 can replace the put; otherwise the call goes to
	/// `SimQueue_Put__FiP14Input_tResults_Orig`.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[HookSlot(1230)]
	public static void SimQueue_Put__FiP14Input_tResults(CpuContext c, IMemory m)
	{
		var __hook = __HookSlots[1230];
		if (__hook != null) { __hook(c, m); return; }
		SimQueue_Put__FiP14Input_tResults_Orig(c, m);
		return;
	}
}
