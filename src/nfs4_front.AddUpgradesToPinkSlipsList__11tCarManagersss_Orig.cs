/*
 * Implements tCarManager routines as register-level code that works on a CpuContext and PSMemory
 * using MIPS register conventions. Each body method takes its arguments from A0–A3, keeps working
 * values in S0–S3, saves those and RA in a stack frame carved from SP, and restores them and SP
 * before returning. AddUpgradesToPinkSlipsList__11tCarManagersss_Orig finds an entry byte from a
 * base pointer and two signed 16-bit values, calls func_80016374, then ORs up to three mask bits
 * into a flag byte of that entry. LoadCars and SaveCars run a hook from __HookSlots when one is
 * registered and otherwise fall through to the built-in body. When Pgxp.CpuTracking is on,
 * register and memory updates are mirrored to PgxpCpu in the same order.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes a base pointer in A0, a signed 16-bit index in A1, a bit mask in A2 and a signed
        /// 16-bit row in A3. It returns nothing in V0; its only visible effect is on memory,
        /// through func_80016374 and the flag byte at entry offset 0x109.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void AddUpgradesToPinkSlipsList__11tCarManagersss_Orig(CpuContext c, IMemory m)
        {
            // Memory is always accessed through PSMemory, so the IMemory passed in must be that
            // type or the cast throws.
            PSMemory pm = (PSMemory)m;
            uint temp_sp;
            uint temp_a;
            uint temp_b;
            
            // Reserves a 0x28-byte frame; S0 goes at +0x10, S1 at +0x14, S2 at +0x18, S3 at +0x1C
            // and RA at +0x20, and the epilogue reloads them from the same offsets.
            temp_sp = c.SP;
            c.SP = c.SP - 0x28;
            if (Pgxp.CpuTracking)
            {
                // PgxpCpu calls take MIPS register numbers: 2 and 3 are V0 and V1, 4 to 7 are A0
                // to A3, 16 to 19 are S0 to S3, 29 is SP and 31 is RA.
                PgxpCpu.Addi(29, 29, (short)(-0x28), c.SP, temp_sp);
            }
            pm.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 4, c.S2);
            }
            pm.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 0x1C, c.S3);
            }
            pm.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            // Shifting left 16 and then arithmetically right 16 sign-extends the low half of A1,
            // so 0xFFFF becomes -1 in S0.
            temp_a = c.A1;
            c.S0 = c.A1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 5, 16, c.S0, temp_a);
            }
            temp_a = c.S0;
            c.S0 = unchecked((uint)((int)c.S0 >> 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(16, 16, 16, c.S0, temp_a);
            }
            pm.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            }
            // A3 shifted left 16 and then arithmetically right 9 is the sign-extended low half
            // times 128; a row of 2 gives S1 = 256.
            temp_a = c.A3;
            c.S1 = c.A3 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(17, 7, 16, c.S1, temp_a);
            }
            pm.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            }
            // The word at the base pointer is subtracted from the index, so the index is taken
            // relative to that stored value.
            c.V0 = pm.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S2, c.V0);
            }
            temp_a = c.S1;
            c.S1 = unchecked((uint)((int)c.S1 >> 9));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(17, 17, 9, c.S1, temp_a);
            }
            temp_a = c.S0;
            temp_b = c.V0;
            c.V0 = temp_a - temp_b;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 16, 2, c.V0, temp_a, temp_b);
            }
            // Entry address = base + (index - firstWord) * 4 + row * 128. For example, index 5,
            // first word 2 and row 1 give base + 12 + 128 = base + 140.
            temp_a = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, temp_a);
            }
            temp_a = c.V0;
            temp_b = c.S1;
            c.V0 = temp_a + temp_b;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 17, c.V0, temp_a, temp_b);
            }
            temp_a = c.S2;
            temp_b = c.V0;
            c.V0 = temp_a + temp_b;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 18, 2, c.V0, temp_a, temp_b);
            }
            // The signed byte at entry offset 0x108 becomes the second argument to func_80016374;
            // A0, A2 and A3 are passed on unchanged from the caller.
            c.A1 = unchecked((uint)(sbyte)pm.ReadU8(c.V0 + 0x108));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            // The mask is kept in S3, and the loop after the call reads it from there.
            c.S3 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 6, c.S3);
            }
            // RA is loaded with the return address expected on the emulated machine before the
            // call, and the caller's RA was already saved at SP+0x20.
            c.RA = 0x80016B10;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The loop after this call relies on S0 to S3 still holding the index, row, base and
            // mask.
            func_80016374(c, m);
            // A2 is the bit number (0 to 2) and A3 holds the constant 1, so V1 = 1 << A2 is the
            // current bit: 1, 2, then 4.
            c.A2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            c.A3 = 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            temp_a = c.A2;
            temp_b = c.A3;
            c.V1 = temp_b << ((int)temp_a & 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 7, (int)temp_a & 31, c.V1, temp_b);
            }
            while (true)
            {
                // Pending interrupts are polled once per iteration before the bit is tested.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Only the low 16 bits of mask AND bit count, which is why the result is shifted
                // left by 16 before the zero test.
                temp_a = c.S3;
                temp_b = c.V1;
                c.V0 = temp_a & temp_b;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(2, 19, 3, c.V0, temp_a, temp_b);
                }
                temp_a = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, temp_a);
                }
                bool upgradeAllowed = c.V0 != 0;
                // The bit is copied into A1 because V1 is overwritten by the flag byte below,
                // while A1 still has to supply the bit for the OR.
                c.A1 = c.V1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 3, c.A1);
                }
                if (upgradeAllowed)
                {
                    // The first word at the base is read again instead of being reused from before
                    // the call, so the address follows any change func_80016374 made to that word.
                    c.V0 = pm.ReadU32(c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S2, c.V0);
                    }
                    temp_a = c.S0;
                    temp_b = c.V0;
                    c.V0 = temp_a - temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 16, 2, c.V0, temp_a, temp_b);
                    }
                    temp_a = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_a);
                    }
                    temp_a = c.V0;
                    temp_b = c.S1;
                    c.V0 = temp_a + temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 17, c.V0, temp_a, temp_b);
                    }
                    temp_a = c.S2;
                    temp_b = c.V0;
                    c.A0 = temp_a + temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 18, 2, c.A0, temp_a, temp_b);
                    }
                    // The bit is sign-extended from 16 bits before the AND; for 1, 2 and 4 this
                    // leaves the value unchanged.
                    temp_a = c.V1;
                    c.V0 = c.V1 << 16;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 16, c.V0, temp_a);
                    }
                    c.V1 = pm.ReadU8(c.A0 + 0x109);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    temp_a = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 16));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, temp_a);
                    }
                    temp_a = c.V1;
                    temp_b = c.V0;
                    c.V0 = temp_a & temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 3, 2, c.V0, temp_a, temp_b);
                    }
                    // The byte is written back only when the bit is not already set in the flag
                    // byte at entry offset 0x109, so an already-set bit causes no store.
                    if (c.V0 == 0)
                    {
                        temp_a = c.A2;
                        c.V0 = c.A2 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 6, (short)1, c.V0, temp_a);
                        }
                        temp_a = c.A1;
                        temp_b = c.V1;
                        // Byte OR bit: flag 0x02 with bit 0x04 stores 0x06. Only the low 8 bits of
                        // V0 are stored.
                        c.V0 = temp_a | temp_b;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(2, 5, 3, c.V0, temp_a, temp_b);
                        }
                        pm.WriteU8(c.A0 + 0x109, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.A0 + 0x109, c.V0);
                        }
                    }
                }
                // The counter is incremented, sign-extended from 16 bits and compared with 3, so
                // the loop body runs exactly for bits 0, 1 and 2, whatever the mask is.
                temp_a = c.A2;
                c.V0 = c.A2 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 6, (short)1, c.V0, temp_a);
                }
                c.A2 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 2, c.A2);
                }
                temp_a = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, temp_a);
                }
                temp_a = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, temp_a);
                }
                temp_a = c.V0;
                c.V0 = unchecked((int)c.V0 < 3 ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 2, (short)3, c.V0, temp_a);
                }
                if (c.V0 == 0)
                {
                    break;
                }
                // The next bit is rebuilt from the counter here, which makes the V1 overwritten by
                // the flag byte harmless.
                temp_a = c.A2;
                temp_b = c.A3;
                c.V1 = temp_b << ((int)temp_a & 31);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 7, (int)temp_a & 31, c.V1, temp_b);
                }
            }
            // After the loop A2 is 3, so V1 ends as 8 when the method returns.
            temp_a = c.A2;
            temp_b = c.A3;
            c.V1 = temp_b << ((int)temp_a & 31);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 7, (int)temp_a & 31, c.V1, temp_b);
            }
            // Restores RA, S3, S2, S1 and S0 from the frame, then releases the 0x28 bytes so SP
            // matches its value on entry.
            c.RA = pm.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            }
            c.S3 = pm.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 0x1C, c.S3);
            }
            c.S2 = pm.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            }
            c.S1 = pm.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            }
            c.S0 = pm.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            temp_sp = c.SP;
            c.SP = c.SP + 0x28;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)0x28, c.SP, temp_sp);
            }
        }
        
        /// <summary>
        /// When __HookSlots[42] holds a delegate, it runs in place of
        /// LoadCars__11tCarManagerR12tSaveCarInfos_Orig and the built-in body is skipped entirely.
        /// The hook receives the same context and memory objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        [HookSlot(42)]
        public static void LoadCars__11tCarManagerR12tSaveCarInfos(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[42];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            LoadCars__11tCarManagerR12tSaveCarInfos_Orig(c, m);
        }

        /// <summary>
        /// A0 is the manager pointer, A1 is the save-info pointer and A2 is a signed 16-bit slot
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void LoadCars__11tCarManagerR12tSaveCarInfos_Orig(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m;
            uint temp_sp;
            uint temp_a;
            uint temp_b;
            
            // Uses a 0x20-byte frame with S0 at +0x10, S1 at +0x14, S2 at +0x18 and RA at +0x1C.
            temp_sp = c.SP;
            c.SP = c.SP - 0x20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)(-0x20), c.SP, temp_sp);
            }
            pm.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            pm.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 5, c.S2);
            }
            pm.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            // The slot number is sign-extended from the low 16 bits of A2 and kept in S0 so that
            // the zero test after blockmove can use it.
            temp_a = c.A2;
            c.S0 = c.A2 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 6, 16, c.S0, temp_a);
            }
            temp_a = c.S0;
            c.S0 = unchecked((uint)((int)c.S0 >> 16));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(16, 16, 16, c.S0, temp_a);
            }
            // The slot address is the manager + 8 + slot * 128; slot 2 gives manager + 264.
            temp_a = c.S0;
            c.A1 = c.S0 << 7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 16, 7, c.A1, temp_a);
            }
            temp_a = c.A1;
            c.A1 = c.A1 + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)8, c.A1, temp_a);
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }
            temp_a = c.S1;
            temp_b = c.A1;
            c.A1 = temp_a + temp_b;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 17, 5, c.A1, temp_a, temp_b);
            }
            pm.WriteU32(c.SP + 0x1C, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);
            }
            // blockmove receives the save-info pointer in A0, the slot address in A1 and 0x80
            // (128, one slot's size) in A2.
            c.A2 = 0x80;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 0x80016BD8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.blockmove(c, m);
            // The two per-car byte arrays are copied only for slot 0; any other slot returns right
            // after blockmove.
            if (c.S0 == 0)
            {
                // The first word of the manager is the car count. A count of zero skips the copy,
                // with A1 set to 0.
                c.V0 = pm.ReadU32(c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1, c.V0);
                }
                bool hasCars = c.V0 != 0;
                c.A1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 0, c.A1);
                }
                if (hasCars)
                {
                    temp_a = c.S2;
                    temp_b = c.A1;
                    c.A0 = temp_a + temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 18, 5, c.A0, temp_a, temp_b);
                    }
                    // For each index i below the count, the byte at save + 0x80 + i goes to
                    // manager + 0x208 + i, and the byte at save + 0xB0 + i goes to manager + 0x238
                    // + i. Both arrays sit 0x30 bytes apart on each side.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Interrupts are polled at the top of every copy iteration.
                        c.V0 = pm.ReadU8(c.A0 + 0x80);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        temp_a = c.S1;
                        temp_b = c.A1;
                        c.V1 = temp_a + temp_b;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 17, 5, c.V1, temp_a, temp_b);
                        }
                        pm.WriteU8(c.V1 + 0x208, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1 + 0x208, c.V0);
                        }
                        c.V0 = pm.ReadU8(c.A0 + 0xB0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        pm.WriteU8(c.V1 + 0x238, unchecked((byte)c.V0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.V1 + 0x238, c.V0);
                        }
                        // The count is read again from the manager on every iteration rather than
                        // kept in a register.
                        c.V0 = pm.ReadU32(c.S1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S1, c.V0);
                        }
                        temp_a = c.A1;
                        c.A1 = c.A1 + 1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_a);
                        }
                        // The comparison is unsigned, so a count of 3 copies indices 0, 1 and 2
                        // and then stops when A1 reaches 3.
                        temp_a = c.A1;
                        temp_b = c.V0;
                        c.V0 = temp_a < temp_b ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sltu(2, 5, 2, c.V0, temp_a, temp_b);
                        }
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        temp_a = c.S2;
                        temp_b = c.A1;
                        c.A0 = temp_a + temp_b;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 18, 5, c.A0, temp_a, temp_b);
                        }
                    }
                    // A0 is left at save + count when the routine returns.
                    temp_a = c.S2;
                    temp_b = c.A1;
                    c.A0 = temp_a + temp_b;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 18, 5, c.A0, temp_a, temp_b);
                    }
                }
            }
            // Restores RA and S2 to S0 from the frame and pops 0x20 bytes, returning SP to its
            // value on entry.
            c.RA = pm.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);
            }
            c.S2 = pm.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            }
            c.S1 = pm.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            }
            c.S0 = pm.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            temp_sp = c.SP;
            c.SP = c.SP + 0x20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, (short)0x20, c.SP, temp_sp);
            }
        }
        
        /// <summary>
        /// Dispatches through __HookSlots[43]: a registered hook replaces
        /// SaveCars__11tCarManagerR12tSaveCarInfo_Orig, otherwise that body runs with the same
        /// context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        [HookSlot(43)]
        public static void SaveCars__11tCarManagerR12tSaveCarInfo(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[43];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            SaveCars__11tCarManagerR12tSaveCarInfo_Orig(c, m);
        }
    }
}
