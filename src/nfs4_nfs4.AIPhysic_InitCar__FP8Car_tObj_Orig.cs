/*
 * Sets up and tears down per-car AI physics data by running MIPS-style code on the emulated CPU
 * state. Arguments arrive in A0, callee-saved registers and RA are kept in a stack frame, and
 * results come back in V0. When Pgxp.CpuTracking is on, every register or memory step is mirrored
 * to PgxpCpu. The init body takes a car pointer and checks its flag word at +608. It then derives
 * a fixed-point scale, fills a 128-entry byte table in a block from func_800A48C0, and stores that
 * block's pointer at car+1720, which the teardown body later hands to func_800A4910 and clears.
 * The hook-slot wrappers run a registered hook in __HookSlots instead of the _Orig body when one
 * is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Builds the car's lookup block: car pointer in A0, no return value used. The 40-byte
        /// frame holds S0–S4 at SP+16..+32 and RA at SP+36, restored in reverse at the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIPhysic_InitCar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-40, c.SP, s); }
            mem.WriteU32((uint)(c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 32), c.S4); }
            // S4 keeps the car pointer for the whole body because A0 is reused as an argument
            // register for each call.
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
            mem.WriteU32((uint)(c.SP + 36), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 36), c.RA); }
            mem.WriteU32((uint)(c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3); }
            mem.WriteU32((uint)(c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2); }
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); }
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); }
            // The car's flag word at +608 drives every later branch: bit 2 gates all work, bits 8
            // and 32 choose the base scale, and bit 8 adds an extra factor.
            c.A0 = mem.ReadU32((uint)(c.S4 + 608));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S4 + 608), c.A0); }
            uint t6 = c.A0;
            c.V0 = c.A0 & 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)2, c.V0, t6); }
            // With bit 2 clear, only flags&40 is computed and nothing else happens; control falls
            // through to the epilogue and car+1720 is left untouched.
            if (c.V0 == 0)
            {
                uint t7 = c.A0;
                c.V0 = c.A0 & 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)40, c.V0, t7); }
            }
            else
            {
                uint t8 = c.A0;
                c.V0 = c.A0 & 40;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)40, c.V0, t8); }
                // Base scale is 786432 (12<<16) when neither bit 8 nor bit 32 is set, otherwise
                // 720896 (11<<16).
                if (c.V0 == 0)
                {
                    c.S0 = 786432;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                }
                else
                {
                    c.S0 = 786432;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                    c.S0 = 720896;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
                }
                // Reads a pointer from car+1264 and then the signed word at offset 32 of that
                // record, which becomes the second factor of the scale.
                c.V0 = mem.ReadU32((uint)(c.S4 + 1264));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S4 + 1264), c.V0); }
                c.V1 = mem.ReadU32((uint)(c.V0 + 32));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.V0 + 32), c.V1); }
                // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift
                // round toward zero: -1 becomes 254, which shifts to 0 instead of -1.
                if ((int)c.V1 >= 0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                    uint t9 = c.V1;
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)255, c.V1, t9); }
                }
                // The sign test is on S0, but the rounding add lands on its copy in V0, which is
                // what gets shifted next.
                if ((int)c.S0 >= 0)
                {
                    uint t10 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, t10); }
                }
                else
                {
                    uint t11 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 8, c.V1, t11); }
                    uint t12 = c.S0;
                    c.V0 = c.S0 + 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)255, c.V0, t12); }
                }
                uint t13 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, t13); }
                uint t14 = c.V1;
                uint t15 = c.V0;
                // Both operands are reduced by 8 bits before the signed multiply, so two values
                // with 16 fraction bits give a product with 16 fraction bits. For example, 0x10000
                // times 0xC0000 becomes 0x100*0xC00 = 0xC0000. Only the low 32 bits in LO are
                // kept.
                long result = (long)(int)t14 * (long)(int)t15;
                c.LO = (uint)result;
                c.HI = (uint)(result >> 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, t14, t15, true); }
                uint t16 = c.A0;
                c.V0 = c.A0 & 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 4, (ushort)8, c.V0, t16); }
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
                // With flag bit 8 set, the word at car+596 is passed to func_8006F9C8, and its V0
                // result scales S0 again using the same round-toward-zero, shift-by-8 multiply.
                if (c.V0 != 0)
                {
                    c.A0 = mem.ReadU32((uint)(c.S4 + 596));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S4 + 596), c.A0); }
                    // RA is loaded with the guest return address of this call site before each
                    // call, so the callee sees the same link register it would on the guest CPU.
                    c.RA = 2147931372;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_8006F9C8(c, m);
                    if ((int)c.S0 >= 0)
                    {
                        c.V1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                    }
                    else
                    {
                        c.V1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 16, c.V1); }
                        uint t17 = c.S0;
                        c.V1 = c.S0 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, (short)255, c.V1, t17); }
                    }
                    if ((int)c.V0 >= 0)
                    {
                        uint t18 = c.V1;
                        c.A1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 8, c.A1, t18); }
                    }
                    else
                    {
                        uint t19 = c.V1;
                        c.A1 = (uint)((int)c.V1 >> 8);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 8, c.A1, t19); }
                        uint t20 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)255, c.V0, t20); }
                    }
                    uint t21 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, t21); }
                    uint t22 = c.A1;
                    uint t23 = c.V0;
                    long product = (long)(int)t22 * (long)(int)t23;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(5, 2, c.HI, c.LO, t22, t23, true); }
                    c.S0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
                }
                // The block requested with 132 is laid out to match that size: bytes 0..127 hold
                // the table filled below, and the word at +128 holds the final scale.
                c.A0 = 132;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 2147931416;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_800A48C0(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 2, c.S2); }
                mem.WriteU32((uint)(c.S2 + 128), c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.S2 + 128), c.S0); }
                // rdiv is called with 65536 and the scale; its result is kept in S3 as a fixed
                // multiplier for every table entry.
                c.A0 = 65536;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2147931436;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                rdiv(c, m);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
                c.S1 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                // Loops S1 from 0 to 127, one table byte per pass, and polls guest interrupts each
                // pass so pending ones are serviced during the loop.
                while (true)
                {
                    Interrupts.Poll(c, m); // Poll
                    uint t24 = c.S1;
                    c.V0 = (int)c.S1 < 128 ? 1U : 0U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)128, c.V0, t24); }
                    if (c.V0 == 0)
                    {
                        uint t25 = c.S1;
                        c.S0 = c.S1 << 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, t25); }
                        // The S0 value computed on exit is never used, because the epilogue
                        // restores S0 from the stack.
                        break;
                    }
                    uint t26 = c.S1;
                    // Each entry uses i<<16 twice: first fixedmult(i<<16, S3), then that result
                    // times i<<16 again, giving a value that grows with the square of the index.
                    c.S0 = c.S1 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 17, 16, c.S0, t26); }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
                    c.RA = 2147931468;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                    c.RA = 2147931480;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    fixedmult(c, m);
                    uint t31 = c.V0;
                    // Adding the sign bit before shifting right by 1 halves toward zero: -3
                    // becomes -2, which shifts to -1.
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, t31); }
                    uint t32 = c.V1;
                    uint t33 = c.V0;
                    c.V1 = t32 + t33;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t32, t33); }
                    // Since i is at most 127, i<<16 is at most 0x7F0000 and never negative. The
                    // negative branches here and below never run in this loop, and the clamp to
                    // 128 never fires, so S0 ends up equal to i.
                    if ((int)c.S0 >= 0)
                    {
                        uint t34 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, t34); }
                    }
                    else
                    {
                        uint t34 = c.V1;
                        c.V1 = (uint)((int)c.V1 >> 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 1, c.V1, t34); }
                        uint t35 = c.S0;
                        c.S0 = c.S0 | 65535;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, (ushort)65535, c.S0, t35); }
                    }
                    uint t36 = c.S0;
                    c.S0 = (uint)((int)c.S0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(16, 16, 16, c.S0, t36); }
                    if ((int)c.S0 >= 0)
                    {
                        uint t37 = c.S0;
                        c.V0 = (int)c.S0 < 128 ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)128, c.V0, t37); }
                    }
                    else
                    {
                        uint t37 = c.S0;
                        c.V0 = (int)c.S0 < 128 ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)128, c.V0, t37); }
                        uint t38 = 0;
                        uint t39 = c.S0;
                        c.S0 = t38 - t39;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 0, 16, c.S0, t38, t39); }
                        uint t40 = c.S0;
                        c.V0 = (int)c.S0 < 128 ? 1U : 0U;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)128, c.V0, t40); }
                    }
                    if (c.V0 == 0)
                    {
                        c.S0 = 128;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                    }
                    // S0 becomes the byte address block+i. A negative V1 gets 0x1FFFF added before
                    // the shift by 17, again rounding toward zero.
                    if ((int)c.V1 >= 0)
                    {
                        uint t44 = c.S2;
                        uint t45 = c.S0;
                        c.S0 = t44 + t45;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 16, c.S0, t44, t45); }
                    }
                    else
                    {
                        uint t46 = c.S2;
                        uint t47 = c.S0;
                        c.S0 = t46 + t47;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 16, c.S0, t46, t47); }
                        c.V0 = 65536;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint t48 = c.V0;
                        c.V0 = c.V0 | 65535;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t48); }
                        uint t49 = c.V1;
                        uint t50 = c.V0;
                        c.V1 = t49 + t50;
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t49, t50); }
                    }
                    uint t51 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 17);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 17, c.V0, t51); }
                    // Only the low 8 bits of the shifted value are stored, so any larger value
                    // wraps into the byte.
                    mem.WriteU8((uint)c.S0, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
                    uint t55 = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, t55); }
                }
                // Publishing the block pointer at car+1720 is what lets the teardown routine find
                // and hand it back later.
                mem.WriteU32((uint)(c.S4 + 1720), c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.S4 + 1720), c.S2); }
            }
            // Restores RA and S0–S4 from the frame and pops 40 bytes, matching the prologue
            // offsets.
            c.RA = mem.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA); }
            c.S4 = mem.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 32), c.S4); }
            c.S3 = mem.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3); }
            c.S2 = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2); }
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); }
            uint t75 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, t75); }
        }

        /// <summary>
        /// Entry for car teardown: a hook registered in slot 300 replaces the body entirely;
        /// otherwise the _Orig body runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(300)]
        public static void AIPhysic_DeInitCar__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[300];
            if (hook != null) { hook(c, m); return; }
            AIPhysic_DeInitCar__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Tears down the block that init stored, car pointer in A0. It uses a 24-byte frame with
        /// S0 at SP+16 and RA at SP+20, and S0 holds the car pointer across the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AIPhysic_DeInitCar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint s = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-24, c.SP, s); }
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32((uint)(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA); }
            c.V0 = mem.ReadU32((uint)(c.S0 + 608));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S0 + 608), c.V0); }
            uint t7 = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)2, c.V0, t7); }
            // Acts only when flag bit 2 is set, the same gate init uses, and skips the call when
            // car+1720 is zero.
            if (c.V0 != 0)
            {
                c.A0 = mem.ReadU32((uint)(c.S0 + 1720));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S0 + 1720), c.A0); }
                if (c.A0 != 0)
                {
                    c.RA = 2147931664;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    func_800A4910(c, m);
                    // Zeroing car+1720 after handing the pointer to func_800A4910 makes a repeated
                    // teardown a no-op, because the zero check above then skips it.
                    mem.WriteU32((uint)(c.S0 + 1720), 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.S0 + 1720), 0); }
                }
            }
            // Restores RA and S0 and pops the 24-byte frame.
            c.RA = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA); }
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); }
            uint t15 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, t15); }
        }

        /// <summary>
        /// Entry for __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc: a hook in slot 301 runs
        /// instead of the _Orig body when set, and the registers and memory are passed through
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(301)]
        public static void __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[301];
            if (hook != null) { hook(c, m); return; }
            __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc_Orig(c, m);
        }
    }
}
