/*
 * Adjusts a car record's value at offset 1888, which the hook dispatchers below treat as a grip
 * value, in one of two ways depending on whether it is at most 65535 or above it. At or below
 * 65535 it grows by a per-car rate times a global, and is then forced to 65536 when it passes a
 * limit or when two other fields allow it. Above 65535 it can be pulled back to a per-car floor,
 * but only on a sharp road bend and when a shared 16-bit value drawn from a global product falls
 * under a scaled threshold. The remaining methods are hook dispatchers that run an installed hook
 * from __HookSlots or fall back to their _Orig body, plus a few small _Orig bodies.
 */
#nullable disable

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the car record pointer in A0 and returns nothing in registers; its only lasting
        /// memory writes are to car+1888 and, on the sharp-bend path, to two words at a fixed
        /// global base. It may call AIWorld_CalcRoadBend up to twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIPhysic_CheckForGripReduction__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory d = (PSMemory)(object)(m);
            uint temp_sp;
            uint temp_lhs;
            uint temp_rhs;
            long temp_product;
            // Set by any branch whose result should be written to car+1888 at the shared exit;
            // that branch leaves the value to write in v0.
            bool storeGrip = false;
            ref uint a0 = ref c.A0;
            ref uint a1 = ref c.A1;
            ref uint a2 = ref c.A2;
            ref uint at = ref c.At;
            ref uint gp = ref c.GP;
            ref uint ra = ref c.RA;
            ref uint s0 = ref c.S0;
            ref uint sp = ref c.SP;
            ref uint v0 = ref c.V0;
            ref uint v1 = ref c.V1;
            ref uint lo = ref c.LO;
            ref uint hi = ref c.HI;
            
            // The 24-byte frame holds the caller's s0 and ra, because s0 is reused for the car
            // pointer and the bend calls overwrite ra.
            temp_sp = sp;
            sp = sp - 24;
            // Each Pgxp block only reports the operation just done, with its register numbers; the
            // values it reports are the ones computed on the lines before it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-24), sp, temp_sp);
            }
            
            d.WriteU32(sp + 16U, s0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, sp + 16U, s0);
            }
            
            // The car pointer is kept in s0 because a0 is reused for other operands and for call
            // arguments.
            s0 = a0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, s0);
            }
            
            d.WriteU32(sp + 20U, ra);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, sp + 20U, ra);
            }
            
            a0 = d.ReadU32(s0 + 1888U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, s0 + 1888U, a0);
            }
            
            v0 = 65535U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 0, (ushort)65535, v0, 0U);
            }
            
            // This is a signed comparison, so v0 is 1 only for values from 65536 up to the largest
            // positive int. Negative values and values up to 65535 take the growth branch.
            temp_lhs = v0;
            temp_rhs = a0;
            v0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(2, 2, 4, v0, temp_lhs, temp_rhs);
            }
            
            if (v0 == 0)
            {
                // The word at car+1264 is a pointer to a second record whose words at +64, +60 and
                // +56 supply the rate, the floor and a threshold factor.
                v0 = d.ReadU32(s0 + 1264U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, s0 + 1264U, v0);
                }
                
                v1 = d.ReadU32(gp + 80U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, gp + 80U, v1);
                }
                
                v0 = d.ReadU32(v0 + 64U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, v0 + 64U, v0);
                }
                
                temp_lhs = v1;
                temp_rhs = v0;
                // Only the low 32 bits (lo) of the signed product are used. For example, a global
                // of 2 and a rate of 300 add 600.
                temp_product = (long)(int)temp_lhs * (long)(int)temp_rhs;
                lo = (uint)temp_product;
                hi = (uint)(temp_product >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 2, hi, lo, temp_lhs, temp_rhs, true);
                }
                
                v0 = 2148663296U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, v0);
                }
                
                v1 = d.ReadU32(s0 + 440U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, s0 + 440U, v1);
                }
                
                // The add wraps on overflow instead of trapping, so a very large product could
                // make the stored value negative.
                a2 = lo;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mflo(6, a2, lo);
                }
                
                temp_lhs = a0;
                temp_rhs = a2;
                a0 = temp_lhs + temp_rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 6, a0, temp_lhs, temp_rhs);
                }
                
                // The increased value is stored right away. If no later check sets storeGrip, this
                // value is the one that remains.
                d.WriteU32(s0 + 1888U, a0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, s0 + 1888U, a0);
                }
                
                // Reads a global at a fixed base minus 3224 and subtracts the car's word at +440.
                // The branch below checks whether the difference is under 64.
                v0 = d.ReadU32(v0 - 3224U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, v0 - 3224U, v0);
                }
                
                temp_lhs = v0;
                temp_rhs = v1;
                v0 = temp_lhs - temp_rhs;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(2, 2, 3, v0, temp_lhs, temp_rhs);
                }
                
                temp_lhs = v0;
                v0 = ((int)v0 < 64) ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)64, v0, temp_lhs);
                }
                
                bool checkLimit = true;
                // When the difference is under 64 and car+432 is zero, the limit check is skipped
                // and 65536 is stored. When car+432 is non-zero, the limit check still runs.
                if (v0 != 0)
                {
                    v0 = d.ReadU32(s0 + 432U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, s0 + 432U, v0);
                    }
                    
                    if (v0 == 0)
                    {
                        checkLimit = false;
                        storeGrip = true;
                    }
                    
                    // v0 becomes 65536 whether or not car+432 is zero, so a storeGrip set here
                    // always writes 65536.
                    v0 = 65536U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, v0);
                    }
                }
                
                if (checkLimit)
                {
                    // The limit is floor + (65536 - floor) / 4, which lies a quarter of the way
                    // from the floor at second-record+60 up to 65536. For example, a floor of
                    // 40000 gives 40000 + 25536/4 = 46384.
                    v0 = d.ReadU32(s0 + 1264U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, s0 + 1264U, v0);
                    }
                    
                    v1 = d.ReadU32(v0 + 60U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, v0 + 60U, v1);
                    }
                    
                    v0 = 65536U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, v0);
                    }
                    
                    temp_lhs = v0;
                    temp_rhs = v1;
                    v0 = temp_lhs - temp_rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, v0, temp_lhs, temp_rhs);
                    }
                    
                    // Adding 3 before the arithmetic shift makes a negative difference divide
                    // toward zero. For example, -10 becomes -7, and -7 >> 2 is -2 rather than -3.
                    if ((int)(v0) < 0)
                    {
                        temp_lhs = v0;
                        v0 = v0 + 3;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, (short)3, v0, temp_lhs);
                        }
                    }
                    
                    temp_lhs = v0;
                    v0 = (uint)((int)v0 >> 2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 2, v0, temp_lhs);
                    }
                    
                    temp_lhs = v1;
                    temp_rhs = v0;
                    v0 = temp_lhs + temp_rhs;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 3, 2, v0, temp_lhs, temp_rhs);
                    }
                    
                    // If the limit is below the new value in a0, storeGrip makes the exit store
                    // 65536. Otherwise the increased value from the earlier store stays.
                    temp_lhs = v0;
                    temp_rhs = a0;
                    v0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 4, v0, temp_lhs, temp_rhs);
                    }
                    
                    if (v0 != 0)
                    {
                        storeGrip = true;
                    }
                    
                    // 65536 is loaded whether or not the comparison passed. It is written only
                    // when storeGrip is set.
                    v0 = 65536U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, v0);
                    }
                }
            }
            else
            {
                // Above 65535, the value changes only when the byte at car+144 is zero and the
                // word at car+608 has at least one bit of the mask 40 set. Otherwise nothing is
                // stored.
                v0 = d.ReadU8(s0 + 144U);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                
                if (v0 == 0)
                {
                    v0 = d.ReadU32(s0 + 608U);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, s0 + 608U, v0);
                    }
                    
                    temp_lhs = v0;
                    v0 = v0 & 40U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)40, v0, temp_lhs);
                    }
                    
                    a0 = s0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, a0);
                    }
                    
                    if (v0 != 0)
                    {
                        // The arguments are the car pointer and 1. ra gets a fixed return address
                        // so the callee sees the same return address as on the original hardware.
                        a1 = 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(5, a1);
                        }
                        
                        ra = 2147931012U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, ra);
                        }
                        
                        // The result comes back in v0. Its sign only chooses between the two
                        // branches below, and each branch calls again with the same arguments and
                        // uses that second result.
                        AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
                        // A result of zero or less is negated, so both branches test the size of
                        // the bend. For example, -2500 becomes 2500, and 2500 < 2001 is false.
                        if ((int)v0 <= 0)
                        {
                            a0 = s0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, a0);
                            }
                            
                            a1 = 1U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, a1);
                            }
                            
                            ra = 2147931044U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ra);
                            }
                            
                            AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
                            temp_lhs = 0U;
                            temp_rhs = v0;
                            v0 = temp_lhs - temp_rhs;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sub(2, 0, 2, v0, temp_lhs, temp_rhs);
                            }
                            
                            temp_lhs = v0;
                            v0 = ((int)v0 < 2001) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, (short)2001, v0, temp_lhs);
                            }
                        }
                        else
                        {
                            a0 = s0;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(4, 16, a0);
                            }
                            
                            a1 = 1U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(5, a1);
                            }
                            
                            ra = 2147931028U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, ra);
                            }
                            
                            AIWorld_CalcRoadBend__FP8Car_tObji(c, m);
                            temp_lhs = v0;
                            v0 = ((int)v0 < 2001) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 2, (short)2001, v0, temp_lhs);
                            }
                        }
                        
                        temp_lhs = v0;
                        // Flipping the 0/1 flag leaves v0 as 1 when the bend's size is at least
                        // 2001. For example, a bend of 1500 gives 1 and then 0, so the value is
                        // left alone.
                        v0 = v0 ^ 1U;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 2, (ushort)1, v0, temp_lhs);
                        }
                        
                        if (v0 != 0)
                        {
                            // Two words at a fixed base (minus 7212 and minus 7204) are
                            // multiplied. The base address is rebuilt before each access because
                            // each load overwrites the register holding it.
                            v0 = 2148794368U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, v0);
                            }
                            
                            v0 = d.ReadU32(v0 - 7212U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, v0 - 7212U, v0);
                            }
                            
                            v1 = 2148794368U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, v1);
                            }
                            
                            v1 = d.ReadU32(v1 - 7204U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, v1 - 7204U, v1);
                            }
                            
                            temp_lhs = v0;
                            temp_rhs = v1;
                            temp_product = (long)(int)temp_lhs * (long)(int)temp_rhs;
                            lo = (uint)temp_product;
                            hi = (uint)(temp_product >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(2, 3, hi, lo, temp_lhs, temp_rhs, true);
                            }
                            
                            a1 = d.ReadU32(s0 + 1264U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(5, s0 + 1264U, a1);
                            }
                            
                            a0 = d.ReadU32(gp + 80U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(4, gp + 80U, a0);
                            }
                            
                            v0 = lo;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mflo(2, v0, lo);
                            }
                            
                            // The second product multiplies the global at gp+80 by
                            // second-record+56, and a0 reads it from lo further down.
                            v1 = d.ReadU32(a1 + 56U);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, a1 + 56U, v1);
                            }
                            
                            temp_lhs = a0;
                            temp_rhs = v1;
                            temp_product = (long)(int)temp_lhs * (long)(int)temp_rhs;
                            lo = (uint)temp_product;
                            hi = (uint)(temp_product >> 32);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mult(4, 3, hi, lo, temp_lhs, temp_rhs, true);
                            }
                            
                            temp_lhs = v0;
                            // v1 keeps the low 16 bits of the first product. That value replaces
                            // the word at base-7212 below, so the next pass multiplies this new
                            // 16-bit value.
                            v1 = v0 & 65535U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 2, (ushort)65535, v1, temp_lhs);
                            }
                            
                            at = 2148794368U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, at);
                            }
                            
                            // The full first product goes to base-7208. The order of the two
                            // stores does not matter because they write different addresses.
                            d.WriteU32(at - 7208U, v0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, at - 7208U, v0);
                            }
                            
                            temp_lhs = v0;
                            // The logical shift by 8 followed by the 16-bit mask takes bits 8 to
                            // 23 of the first product, giving a value from 0 to 65535.
                            v0 = v0 >> 8;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Srl(2, 2, 8, v0, temp_lhs);
                            }
                            
                            at = 2148794368U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(1, at);
                            }
                            
                            d.WriteU32(at - 7212U, v1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, at - 7212U, v1);
                            }
                            
                            a0 = lo;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Mflo(4, a0, lo);
                            }
                            
                            temp_lhs = v0;
                            v1 = v0 & 65535U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 2, (ushort)65535, v1, temp_lhs);
                            }
                            
                            // The threshold product is divided by 32 with rounding toward zero,
                            // using the same add-then-shift method as above. For example, 6400
                            // gives 200, and -40 becomes -9 and then -2.
                            if ((int)(a0) < 0)
                            {
                                temp_lhs = a0;
                                a0 = a0 + 31U;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 4, (short)31, a0, temp_lhs);
                                }
                            }
                            
                            temp_lhs = a0;
                            v0 = (uint)((int)a0 >> 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(2, 4, 5, v0, temp_lhs);
                            }
                            
                            temp_lhs = v1;
                            temp_rhs = v0;
                            // When the 16-bit value is under the threshold, the word at
                            // second-record+60 is loaded and storeGrip writes it as the new value.
                            // Otherwise the value stays above 65535.
                            v0 = ((int)temp_lhs < (int)temp_rhs) ? 1U : 0U;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slt(2, 3, 2, v0, temp_lhs, temp_rhs);
                            }
                            
                            if (v0 != 0)
                            {
                                v0 = d.ReadU32(a1 + 60U);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, a1 + 60U, v0);
                                }
                                
                                storeGrip = true;
                            }
                        }
                    }
                }
            }
            
            // This is the exit shared by every path. It writes v0 only when a branch set
            // storeGrip, which leaves the growth branch's earlier store or the unchanged value in
            // place.
            if (storeGrip)
            {
                d.WriteU32(s0 + 1888U, v0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, s0 + 1888U, v0);
                }
            }
            
            // The epilogue restores ra and s0 from the frame and releases the 24 bytes. A hook or
            // bend call in between does not change these frame slots.
            ra = d.ReadU32(sp + 20U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, sp + 20U, ra);
            }
            
            s0 = d.ReadU32(sp + 16U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, sp + 16U, s0);
            }
            
            temp_sp = sp;
            sp = sp + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)24, sp, temp_sp);
            }
        }
        
        /// <summary>
        /// Runs the hook in slot 295 when one is installed. Otherwise it runs the _Orig body, which
        /// is empty, so the call does nothing by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(295)]
        public static void func_8006D43C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[295];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8006D43C_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006D43C_Orig(CpuContext c, IMemory m)
        {
        }
        
        /// <summary>
        /// Works the same way as the dispatcher above but uses hook slot 296, and its fallback is
        /// also empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(296)]
        public static void func_8006D444(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[296];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8006D444_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006D444_Orig(CpuContext c, IMemory m)
        {
        }
        
        /// <summary>
        /// Works the same way but uses hook slot 297, again with an empty fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(297)]
        public static void func_8006D44C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[297];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8006D44C_Orig(c, m);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006D44C_Orig(CpuContext c, IMemory m)
        {
        }
        
        /// <summary>
        /// Dispatches through hook slot 298. An installed hook replaces the default, which clears
        /// two fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(298)]
        public static void func_8006D454(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[298];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_8006D454_Orig(c, m);
            }
        }
        
        /// <summary>
        /// Writes zero to the two adjacent words at +628 and +632 of the record pointed to by A0.
        /// It changes no registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006D454_Orig(CpuContext c, IMemory m)
        {
            PSMemory d = (PSMemory)(object)(m);
            ref uint a0 = ref c.A0;
            d.WriteU32(a0 + 632U, 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, a0 + 632U, 0U);
            }
            
            d.WriteU32(a0 + 628U, 0U);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, a0 + 628U, 0U);
            }
        }
        
        /// <summary>
        /// Dispatches through hook slot 299, falling back to AIPhysic_InitCar__FP8Car_tObj_Orig
        /// when no hook is installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(299)]
        public static void AIPhysic_InitCar__FP8Car_tObj(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[299];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                AIPhysic_InitCar__FP8Car_tObj_Orig(c, m);
            }
        }
    }
}
