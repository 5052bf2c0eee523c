/*
 * Emulates a set of MIPS routines against a shared CpuContext register file and PSMemory.
 * Arguments arrive in A0–A3 and results leave in V0, and routines that call others save the S
 * registers and RA in a stack frame and restore them on return. Every emulated instruction also
 * reports its operands and result to PgxpCpu when Pgxp.CpuTracking is set, so tracking sees the
 * same register numbers and values the emulation used. The public methods with a HookSlot
 * attribute run a registered delegate in place of the matching _Orig body, or fall through to that
 * body when the slot is empty. getcharacter_Orig first tries a direct 11-byte-stride slot for a
 * code, confirms it through geti, and otherwise calls textbsearch for a binary search over the
 * same table; shapedepth_Orig and GetClut_nfs4_Orig are standalone register calculations.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void shapedepth_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory; any other implementation makes
            // this cast throw InvalidCastException before any register changes.
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // lbu $v0, 0x0($a0)
            c.V0 = mem.ReadU8((uint)(c.A0 + 0));
            // After the byte load, V0 (register 2) is marked invalid for tracking rather than
            // given a tracked value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            }

            // ori $v1, $zero, 0x41
            {
                uint value = 0u;
                // V1 receives the first comparison constant; the local value is the zero-register
                // source that Ori tracking expects.
                c.V1 = 65u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 65, c.V1, value);
                }
            }

            // andi $v0, $v0, 0x77
            {
                uint value = c.V0;
                // The mask 0x77 clears bits 3 and 7 of the byte, so distinct bytes can compare
                // equal below; for example 0xC1 & 0x77 = 0x41 and 0x49 & 0x77 = 0x41, and both
                // take the first branch.
                c.V0 = c.V0 & 119u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 119, c.V0, value);
                }
            }

            // beq $v1, $v0, L_8002E8D8
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    // On the taken path V1 is still loaded with the next test's constant, matching
                    // the instruction that follows the branch; only V0 carries the result, so this
                    // V1 value is simply what the caller finds left over.
                    c.V1 = 64u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 64, c.V1, value);
                    }
                }

                // Masked value 0x41 returns 8.
                goto L_8002E8D8;
            }

            // ori $v1, $zero, 0x40
            {
                uint value = 0u;
                c.V1 = 64u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 64, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E9CC
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    c.V1 = 66u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 66, c.V1, value);
                    }
                }

                // Masked value 0x40 returns 4.
                goto L_8002E9CC;
            }

            // ori $v1, $zero, 0x42
            {
                uint value = 0u;
                c.V1 = 66u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 66, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E8EC
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    c.V1 = 35u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 35, c.V1, value);
                    }
                }

                // Masked value 0x42 returns 16.
                goto L_8002E8EC;
            }

            // ori $v1, $zero, 0x23
            {
                uint value = 0u;
                c.V1 = 35u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 35, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E8EC
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    c.V1 = 68u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 68, c.V1, value);
                    }
                }

                // Masked value 0x23 also returns 16, sharing the 0x42 exit.
                goto L_8002E8EC;
            }

            // ori $v1, $zero, 0x44
            {
                uint value = 0u;
                c.V1 = 68u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 68, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E90C
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    c.V1 = 67u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 67, c.V1, value);
                    }
                }

                // Masked value 0x44 returns 1, the same value as the fall-through default below.
                goto L_8002E90C;
            }

            // ori $v1, $zero, 0x43
            {
                uint value = 0u;
                c.V1 = 67u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 67, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E900
            if (c.V1 == c.V0) 
            {
                {
                    uint value = 0u;
                    c.V1 = 114u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 114, c.V1, value);
                    }
                }

                // Masked value 0x43 returns 24.
                goto L_8002E900;
            }

            // ori $v1, $zero, 0x72
            {
                uint value = 0u;
                c.V1 = 114u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 0, 114, c.V1, value);
                }
            }

            // beq $v1, $v0, L_8002E8D8
            if (c.V1 == c.V0) 
            {
                // Masked value 0x72 returns 8, sharing the 0x41 exit.
                goto L_8002E8D8;
            }

// Any masked value not matched above falls through to here, so unknown inputs return 1 rather than
// an error value.
L_8002E90C:
            // ori $v0, $zero, 0x1
            {
                uint value = 0u;
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 1, c.V0, value);
                }
            }

            // jr $ra
            return;
// Exit for masked values 0x41 and 0x72.
L_8002E8D8:
            // ori $v0, $zero, 0x8
            {
                uint value = 0u;
                c.V0 = 8u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 8, c.V0, value);
                }
            }

            // jr $ra
            return;
// Exit shared by masked values 0x42 and 0x23.
L_8002E8EC:
            // ori $v0, $zero, 0x10
            {
                uint value = 0u;
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 16, c.V0, value);
                }
            }

            // jr $ra
            return;
// Exit for masked value 0x43 only.
L_8002E900:
            // ori $v0, $zero, 0x18
            {
                uint value = 0u;
                c.V0 = 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 24, c.V0, value);
                }
            }

            // jr $ra
            return;
// Exit for masked value 0x40 only.
L_8002E9CC:
            // ori $v0, $zero, 0x4
            {
                uint value = 0u;
                c.V0 = 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 4, c.V0, value);
                }
            }

            // jr $ra
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2096)]
        public static void GetClut_nfs4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // When slot 2096 holds a delegate, it receives the same context and memory and
            // replaces the body completely, so it is responsible for leaving the result in V0
            // itself.
            var entry = __HookSlots[2096];
            if (entry != null)
            {
                entry(c, m);
                return;
            }
            GetClut_nfs4_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetClut_nfs4_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // sll $v0, $a1, 6
            {
                uint value = c.A1;
                // V0 = ((A1 << 6) | ((A0 >> 4) & 0x3F)) & 0xFFFF; for example A0 = 320, A1 = 480
                // gives 480 << 6 = 30720, 320 >> 4 = 20, and the result 30740.
                c.V0 = c.A1 << 6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 6, c.V0, value);
                }
            }

            // sra $a0, $a0, 4
            {
                uint value = c.A0;
                // The shift is arithmetic, so a negative A0 fills the high bits with ones, but the
                // following mask discards them; A0 is overwritten and does not keep the caller's
                // value.
                c.A0 = (uint)((int)c.A0 >> 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 4, c.A0, value);
                }
            }

            // andi $a0, $a0, 0x3f
            {
                uint value = c.A0;
                // Only six bits of A0 / 16 survive, so A0 values wrap every 1024: A0 = 1024 gives
                // 1024 >> 4 = 64, and 64 & 63 = 0.
                c.A0 = c.A0 & 63u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 63, c.A0, value);
                }
            }

            // or $v0, $v0, $a0
            {
                uint a = c.V0;
                uint b = c.A0;
                c.V0 = a | b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, a, b);
                }
            }

            // andi $v0, $v0, 0xffff
            {
                uint value = c.V0;
                // The 16-bit mask drops A1 bits above bit 9: A1 = 1024 gives 1024 << 6 = 65536,
                // which masks to 0.
                c.V0 = c.V0 & 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65535, c.V0, value);
                }
            }

            // jr $ra
            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2097)]
        public static void textbsearch(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 2097 lets a registered delegate replace the search; getcharacter_Orig calls
            // this wrapper, not textbsearch_Orig, so a hook here also changes getcharacter's
            // fallback path.
            var entry = __HookSlots[2097];
            if (entry != null)
            {
                entry(c, m);
                return;
            }
            textbsearch_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void textbsearch_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // addiu $sp, $sp, -0x28
            {
                uint value = c.SP;
                // Reserves a 40-byte frame: S0 at +16, S1 at +20, S2 at +24, S3 at +28, S4 at +32
                // and RA at +36, which the epilogue reloads from the same offsets.
                c.SP = (uint)(c.SP + -40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, value);
                }
            }

            // sw $s4, 0x20($sp)
            mem.WriteU32(c.SP + 32u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }

            // move $s4, $a0
            {
                uint value = c.A0;
                // Register roles for the whole search: S4 is the key from A0, S2 the current base
                // address from A1, S1 the remaining element count from A2, and S3 the element
                // stride from A3.
                c.S4 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
                }
            }

            // sw $s2, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }

            // move $s2, $a1
            {
                uint value = c.A1;
                c.S2 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
                }
            }

            // sw $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }

            // move $s1, $a2
            {
                uint value = c.A2;
                c.S1 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1);
                }
            }

            // sw $s3, 0x1c($sp)
            mem.WriteU32(c.SP + 28u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }

            // move $s3, $a3
            {
                uint value = c.A3;
                c.S3 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 7, c.S3);
                }
            }

            // sw $ra, 0x24($sp)
            mem.WriteU32(c.SP + 36u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            }

            // beq $s1, $zero, L_800287BC
            if (c.S1 == 0)
            {
                // sw $s0, 0x10($sp)
                mem.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                }

                // With a zero count the loop never runs and geti is never called; S0 is still
                // saved on this path so the shared epilogue restores a valid value, and the result
                // is 0.
                goto L_800287BC;
            }
            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // sra $v0, $s1, 1
            {
                uint value = c.S1;
                // The first probe index is count / 2 using an arithmetic shift, so the count is
                // treated as a signed value.
                c.V0 = (uint)((int)c.S1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 17, 1, c.V0, value);
                }
            }

// Loop head for each probe; interrupts are polled once per iteration here.
L_80028724:
            // Poll for interrupts at backwards branch
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // mult $v0, $s3
            {
                uint a = c.V0;
                uint b = c.S3;
                // The product is signed 64-bit, but only LO is used afterward, so the byte offset
                // index × stride wraps at 32 bits.
                long result = (long)(int)a * (long)(int)b;
                c.LO = (uint)result;
                c.HI = (uint)((ulong)result >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 19, c.HI, c.LO, a, b, true);
                }
            }

            // ori $a1, $zero, 0x2
            {
                uint value = 0u;
                // A1 = 2 is passed to geti with the element address in A0, the same second
                // argument getcharacter_Orig uses.
                c.A1 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
            }

            // mflo $v1
            {
                uint value = c.LO;
                c.V1 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
                }
            }

            // addu $s0, $s2, $v1
            {
                uint a = c.S2;
                uint b = c.V1;
                // S0 = base + index × stride is the address of the probed element; for count 5 and
                // stride 11 the first probe is base + 22.
                c.S0 = a + b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 18, 3, c.S0, a, b);
                }
            }

            // move $a0, $s0
            {
                uint value = c.S0;
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
            }

            // jal geti
            c.RA = 2148486680u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // The C# call returns here directly; the loop keeps its state only in S0–S4 and reads
            // geti's result from V0.
            geti(c, m);

            // subu $v0, $s4, $v0
            {
                uint a = c.S4;
                uint b = c.V0;
                // V0 = key − element value, treated as a signed 32-bit difference: zero means a
                // match, positive means the key lies above the probed element.
                c.V0 = a - b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 20, 2, c.V0, a, b);
                }
            }

            // bne $v0, $zero
            if (c.V0 == 0) 
            {
                // move $v0, $s0
                {
                    uint value = c.S0;
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                    }
                }

                // On a match the result is the probed element's address held in S0.
                goto L_800287C0;
            }

            // blez $v0
            if ((int)c.V0 > 0) 
            {
                // addu $s2, $s0, $s3
                {
                    uint a = c.S0;
                    uint b = c.S3;
                    // When the key is greater, the search moves to the upper part: the base skips
                    // past the probed element and the count drops by one to exclude it; for count
                    // 5, stride 11 and a probe at base + 22, the new base is base + 33 and the
                    // count becomes 4.
                    c.S2 = a + b;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 16, 19, c.S2, a, b);
                    }
                }

                // addiu $s1, $s1, -1
                {
                    uint value = c.S1;
                    c.S1 = c.S1 - 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, -1, c.S1, value);
                    }
                }
            }

            // sra $s1, $s1, 1
            {
                uint value = c.S1;
                // Halving the count finishes the narrowing: a key below the probe keeps the same
                // base with 5 >> 1 = 2 elements, and a key above it gives 4 >> 1 = 2 elements from
                // the new base.
                c.S1 = (uint)((int)c.S1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 17, 1, c.S1, value);
                }
            }

            // beqz $s1, L_800287BC
            if (c.S1 == 0) 
            {
                // sra $v0, $s1, 1
                {
                    uint value = c.S1;
                    c.V0 = (uint)((int)c.S1 >> 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 17, 1, c.V0, value);
                    }
                }

                // A count that reaches zero means no element matched, so control leaves with the
                // not-found result.
                goto L_800287BC;
            }

            // sra $v0, $s1, 1
            {
                uint value = c.S1;
                c.V0 = (uint)((int)c.S1 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 17, 1, c.V0, value);
                }
            }

            // Otherwise the next probe index is count / 2 from the current base.
            goto L_80028724;

L_800287BC:
            // move $v0, $zero
            {
                uint value = 0u;
                // Not-found result: V0 = 0, which the caller receives in place of an element
                // address.
                c.V0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
                }
            }

// The epilogue is shared by the found and not-found paths; it leaves V0 untouched and restores
// every saved register from the frame before popping it.
L_800287C0:
            // lw $ra, 0x24($sp)
            c.RA = mem.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            }

            // lw $s4, 0x20($sp)
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }

            // lw $s3, 0x1c($sp)
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }

            // lw $s2, 0x18($sp)
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            // lw $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            // jr $ra
            // addiu $sp, $sp, 0x28
            {
                uint value = c.SP;
                // Adding 40 pops exactly the frame reserved at entry, so SP returns to the
                // caller's value.
                c.SP = (uint)(c.SP + 40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, value);
                }
            }

            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2098)]
        public static void getcharacter(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 2098 lets a registered delegate replace the whole character lookup, including
            // the textbsearch fallback.
            var entry = __HookSlots[2098];
            if (entry != null)
            {
                entry(c, m);
                return;
            }
            getcharacter_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void getcharacter_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // addiu $sp, $sp, -0x28
            {
                uint value = c.SP;
                // Reserves a 40-byte frame with S0 at +16, S1 at +20, S2 at +24, S3 at +28 and RA
                // at +32; offset +36 is not written.
                c.SP = (uint)(c.SP + -40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -40, c.SP, value);
                }
            }

            // sw $s1, 0x14($sp)
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }

            // move $s1, $a0
            {
                uint value = c.A0;
                // S1 keeps the requested code for the direct-slot check and as the search key.
                c.S1 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
                }
            }

            // ori $a1, $zero, 0x2
            {
                uint value = 0u;
                // A1 = 2 serves twice: as the shift count for the index scaling below and,
                // unchanged, as geti's second argument.
                c.A1 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                }
            }

            // lui $v0, 0x8013
            {
                uint value = 2148728832u;
                c.V0 = 2148728832u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            }

            // sw $s3, 0x1c($sp)
            mem.WriteU32(c.SP + 28u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }

            // addiu $s3, $v0, 0x6e90
            {
                uint value = c.V0;
                // S3 = 0x80130000 + 0x6E90 is a fixed base address; the words read at +0x84 and
                // +0x74 from it become the table base and the entry count passed to textbsearch.
                c.S3 = c.V0 + 28304u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, 28304, c.S3, value);
                }
            }

            // addiu $v1, $s1, -0x20
            {
                uint value = c.S1;
                // V1 = code − 32; with the three following steps V0 becomes (3·V1 << 2) − V1 =
                // 11·V1, for example code 65 gives 33 and then 33·11 = 363.
                c.V1 = c.S1 - 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, -32, c.V1, value);
                }
            }

            // sll $v0, $v1, 1
            {
                uint value = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, value);
                }
            }

            // addu $v0, $v0, $v1
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a + b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, a, b);
                }
            }

            // sllv $v0, $v0, $a1
            {
                uint a = c.A1;
                uint b = c.V0;
                c.V0 = b << ((int)a & 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)a & 31, c.V0, b);
                }
            }

            // sw $ra, 0x20($sp)
            mem.WriteU32(c.SP + 32u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            }

            // sw $s2, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }

            // sw $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // lw $s2, 0x84($s3)
            c.S2 = mem.ReadU32((uint)(c.S3 + 132));
            // S2 is the table base read from memory; it is used for the direct slot and passed to
            // textbsearch as the search base.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.S3 + 132u, c.S2);
            }

            // subu $v0, $v0, $v1
            {
                uint a = c.V0;
                uint b = c.V1;
                c.V0 = a - b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
                }
            }

            // addu $s0, $s2, $v0
            {
                uint a = c.S2;
                uint b = c.V0;
                // S0 is the direct slot address base + 11·(code − 32), the place the code would
                // sit if the table has an entry for every code from 32 upward.
                c.S0 = a + b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 18, 2, c.S0, a, b);
                }
            }

            // move $a0, $s0
            {
                uint value = c.S0;
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
            }

            // jal geti
            c.RA = 2148486840u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // geti reads the value stored at the direct slot; when it equals the code, the search
            // is skipped.
            geti(c, m);

            // beq $v0, $s1, L_80028720
            if (c.V0 == c.S1) 
            {
                // move $a0, $s1
                {
                    uint value = c.S1;
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    }
                }

                // A direct hit returns the slot address S0 without calling textbsearch.
                goto L_80028720;
            }

            // move $a0, $s1
            {
                uint value = c.S1;
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                }
            }

            // move $a1, $s2
            {
                uint value = c.S2;
                c.A1 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
                }
            }

            // lw $a2, 0x74($s3)
            c.A2 = mem.ReadU32((uint)(c.S3 + 116));
            // The search covers the number of entries stored at S3 + 0x74, starting from the same
            // table base.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S3 + 116u, c.A2);
            }

            // ori $a3, $zero, 0xb
            {
                uint value = 0u;
                // Stride 11 matches the 11-byte spacing used for the direct slot, so both lookups
                // treat the table the same way.
                c.A3 = 11u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                }
            }

            // jal textbsearch
            c.RA = 2148486864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // textbsearch leaves either a matching entry address or 0 in V0, and that value is
            // returned unchanged by skipping the S0 assignment below.
            textbsearch(c, m);
            goto L_80028724;
// Direct-hit path: the result is the slot address computed before the geti call.
L_80028720:
            // move $v0, $s0
            {
                uint value = c.S0;
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                }
            }

// Shared epilogue for both paths; it restores RA and S0–S3 from the frame and leaves V0 as the
// result.
L_80028724:
            // lw $ra, 0x20($sp)
            c.RA = mem.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            }

            // lw $s3, 0x1c($sp)
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }

            // lw $s2, 0x18($sp)
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            // lw $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            // lw $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            // jr $ra
            // addiu $sp, $sp, 0x28
            {
                uint value = c.SP;
                // Adding 40 pops the frame reserved at entry, so SP returns to the caller's value.
                c.SP = (uint)(c.SP + 40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, value);
                }
            }

            return;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2099)]
        public static void unhuff(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 2099 is checked on every call, so a delegate registered at any time takes
            // effect on the next call instead of unhuff_Orig.
            var entry = __HookSlots[2099];
            if (entry != null)
            {
                entry(c, m);
                return;
            }
            unhuff_Orig(c, m);
        }
    }
}
