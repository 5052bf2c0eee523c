/*
 * Two routines work on one bit table, with a hook entry point for each of two slots. Both call
 * func_80016374 with the signed halfword at the A1 structure and add the byte at A2 to the V0 it
 * returns. At that sum plus 175 they read a signed index, then address the byte at the word at A1,
 * plus 50 times the index divided by 8, plus a fixed base. IsCarAnAddedModel leaves 1 in V0 when
 * that byte is nonzero; AddCarToIngameList sets bit (index AND 7) in it. Both share the CpuContext
 * registers and PSMemory, keep a 32-byte frame holding S0, S1 and RA, and echo each register
 * operation to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_front;

#pragma warning disable CS0164

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Body of IsCarAnAddedModel: arguments arrive in A0..A2 and the result is left in V0. SP, S0,
    /// S1 and RA are back at their entry values on return, while A0, A1 and V1 are changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void IsCarAnAddedModel__11tCarManagerR10tCarModelsRc_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var SP = c.SP;
        // Opens a 32-byte frame. The tracker mirrors this as an addi on register 29, the MIPS
        // stack pointer.
        c.SP -= 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -32, c.SP, SP);
        }
        // S1 is saved before it is overwritten so it can be restored at the end. It carries the A1
        // pointer past the call, since the code after the call reads it from S1 and not A1.
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 5, c.S1);
        }
        // RA must be saved here, before it is set to the return address for the call below.
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        }
        // The first argument for the call is the halfword at the start of the A1 structure,
        // sign-extended to 32 bits. A0 passes through unchanged from the caller.
        c.A1 = (uint)(short)(mem.ReadU16(c.S1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S1, c.A1);
        }
        // A2 is moved to S0 so the byte it points to can still be read after the call.
        c.S0 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 6, c.S0);
        }
        // Return address set as a jal would set it. Control actually comes back through the C#
        // call.
        c.RA = 0x8003d260; // 2147579744
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016374(c, m);
        c.V1 = mem.ReadU8(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        
        // V0 from the call plus the byte at A2 (for example 0x80100000 + 3) addresses the index
        // byte that is read next at offset 175.
        var __v1_0 = c.V0; var __v1_1 = c.V1;
        c.V0 = __v1_0 + __v1_1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v1_0, __v1_1);
        }
        // Sign-extended byte load, so stored values 128..255 become -128..-1.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 175);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        
        c.V0 = 0x800e0000; // 2147811328
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Both branches set A0 to 0x800e0000 + 6700. Only a negative index gets 7 added first, so
        // the arithmetic shift below divides by 8 rounding toward zero: -3 becomes 4 and then 0,
        // where a bare shift would give -1.
        if ((int)c.V1 >= 0)
        {
            var __v0_0 = c.V0;
            c.A0 = c.V0 + 6700;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 2, 6700, c.A0, __v0_0);
            }
        }
        else
        {
            var __v0_1 = c.V0;
            c.A0 = c.V0 + 6700;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 2, 6700, c.A0, __v0_1);
            }
            var __v1_2 = c.V1;
            c.V1 = c.V1 + 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 7, c.V1, __v1_2);
            }
        }
        // Divides the index by 8 to pick an 8-bit group; for example, 19 gives 2.
        var __sra_0 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 3, 3, c.V1, __sra_0);
        }
        // Multiplies by 50 through shifts and adds: 2v, 3v, 24v, 25v, 50v. Index 19 gives group 2
        // and a byte offset of 100.
        var __sll_0 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, __sll_0);
        }
        var __v0_2 = c.V0; var __v1_3 = c.V1;
        c.V0 = __v0_2 + __v1_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v0_2, __v1_3);
        }
        var __sll_1 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, __sll_1);
        }
        var __v0_3 = c.V0; var __v1_4 = c.V1;
        c.V0 = __v0_3 + __v1_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v0_3, __v1_4);
        }
        var __sll_2 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, __sll_2);
        }
        // The word at the start of A1 is added to the offset and the base. RA and S1 are reloaded
        // in between because their frame slots are not needed once the call has returned.
        c.V1 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1, c.V1);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
        }
        var __v1_5 = c.V1; var __v0_4 = c.V0;
        c.V1 = __v1_5 + __v0_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, __v1_5, __v0_4);
        }
        var __v1_6 = c.V1; var __a0_0 = c.A0;
        c.V1 = __v1_6 + __a0_0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 4, c.V1, __v1_6, __a0_0);
        }
        c.V0 = mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        }
        // Sltu against register zero sets V0 to 1 when the addressed byte is nonzero, whichever of
        // its bits are set, and to 0 otherwise.
        var __sltu_1 = default(uint);
        var __sltu_2 = c.V0;
        c.V0 = __sltu_1 < __sltu_2 ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltu(2, 0, 2, c.V0, __sltu_1, __sltu_2);
        }
        // Closing the frame restores SP to its entry value.
        var __SP = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, __SP);
        }
    }

    /// <summary>
    /// Hook entry for slot 61. A non-null delegate in __HookSlots[61] runs in place of the original
    /// body, using the same CpuContext and memory, and must leave its own results in the registers.
    /// Otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(61)]
    public static void AddCarToIngameList__11tCarManagerR10tCarModelsRc(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[61];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        AddCarToIngameList__11tCarManagerR10tCarModelsRc_Orig(c, m);
    }

    /// <summary>
    /// Uses the same index and address computation as IsCarAnAddedModel, but sets a bit in the byte
    /// instead of testing it. It returns with the bit mask in V0 and the new byte value in V1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddCarToIngameList__11tCarManagerR10tCarModelsRc_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var SP = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -32, c.SP, SP);
        }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 5, c.S1);
        }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
        }
        c.A1 = (uint)(short)(mem.ReadU16(c.S1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, c.S1, c.A1);
        }
        c.S0 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 6, c.S0);
        }
        c.RA = 0x8003d320; // 2147579872
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80016374(c, m);
        c.V1 = mem.ReadU8(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        
        var __v1_0 = c.V0; var __v1_1 = c.V1;
        c.V0 = __v1_0 + __v1_1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v1_0, __v1_1);
        }
        // An unsigned byte load, then a shift left by 24 and an arithmetic shift right by 24,
        // sign-extends the value the same way the signed load in IsCarAnAddedModel does; for
        // example, 0xFD becomes -3.
        c.V0 = mem.ReadU8(c.V0 + 175);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        
        var __sll_0 = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 24, c.V0, __sll_0);
        }
        var __sra_0 = c.V0;
        c.A1 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(5, 2, 24, c.A1, __sra_0);
        }
        // The signed index is kept in A1 to give the bit number and copied to V1 to give the byte
        // offset.
        c.V1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 5, c.V1);
        }
        c.V0 = 0x800e0000; // 2147811328
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // As in IsCarAnAddedModel, a negative index gets 7 added so the shift by 3 truncates
        // toward zero. Here the base goes into A2.
        if ((int)c.V1 >= 0)
        {
            var __v0_0 = c.V0;
            c.A2 = c.V0 + 6700;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 2, 6700, c.A2, __v0_0);
            }
        }
        else
        {
            var __v0_1 = c.V0;
            c.A2 = c.V0 + 6700;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 2, 6700, c.A2, __v0_1);
            }
            var __v1_2 = c.V1;
            c.V1 = c.V1 + 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 7, c.V1, __v1_2);
            }
        }
        var __sra_1 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(3, 3, 3, c.V1, __sra_1);
        }
        var __sll_1 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, __sll_1);
        }
        var __v0_2 = c.V0; var __v1_3 = c.V1;
        c.V0 = __v0_2 + __v1_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v0_2, __v1_3);
        }
        var __sll_2 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, __sll_2);
        }
        var __v0_3 = c.V0; var __v1_4 = c.V1;
        c.V0 = __v0_3 + __v1_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, __v0_3, __v1_4);
        }
        var __sll_3 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, __sll_3);
        }
        c.A0 = mem.ReadU32(c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        var __andi_0 = c.A1;
        // The low three bits of the signed index pick the bit: 19 gives bit 3 (mask 8), and -3
        // gives bit 5 because the AND keeps the two's-complement low bits.
        c.A1 = c.A1 & 7;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(5, 5, (ushort)7, c.A1, __andi_0);
        }
        var __a0_0 = c.A0; var __v0_4 = c.V0;
        c.A0 = __a0_0 + __v0_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 2, c.A0, __a0_0, __v0_4);
        }
        var __a0_1 = c.A0; var __a2_0 = c.A2;
        c.A0 = __a0_1 + __a2_0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 4, 6, c.A0, __a0_1, __a2_0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Read-modify-write of one byte: existing bits are kept and the index's bit is ORed in, so
        // adding the same index twice leaves the byte unchanged.
        c.V1 = mem.ReadU8(c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        
        var __sllv_1 = c.A1;
        var __sllv_2 = c.V0;
        // The variable shift amount is masked to 0..31 as MIPS sllv does; A1 is already within
        // 0..7.
        c.V0 = __sllv_2 << ((int)__sllv_1 & 31);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, (int)__sllv_1 & 31, c.V0, __sllv_2);
        }
        var __v1_5 = c.V1; var __v0_5 = c.V0;
        c.V1 = __v1_5 | __v0_5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, __v1_5, __v0_5);
        }
        // Only the low 8 bits of V1 are stored.
        mem.WriteU8(c.A0, (byte)c.V1); // sb
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.A0, c.V1);
        }
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
        }
        var __SP = c.SP;
        c.SP += 32;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 32, c.SP, __SP);
        }
    }

    /// <summary>
    /// Hook entry for slot 62. It dispatches the same way as slot 61, to either the registered
    /// delegate or the FindSimilarCar _Orig body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(62)]
    public static void FindSimilarCar__11tCarManagerR10tCarModelsRcsP10tCarModels(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[62];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        FindSimilarCar__11tCarManagerR10tCarModelsRcsP10tCarModels_Orig(c, m);
    }
}
