/*
 * Recompiled routines that drive a shared state block reached through a pointer stored at
 * 2149384192 + 27496. _spu_Fr__Orig stores its arguments into that block and into three locations
 * whose addresses are read from neighbouring globals, sets the bits worth 48 in the halfword at
 * offset 426, and sets the global at +27576 to 1. _spu_FiDMA_Orig reads that global, clears the
 * same bits and waits a bounded time for them to read as clear, then calls either a fixed routine
 * or one whose address is kept at +27552. _spu_Fr_ and _spu_t let a registered hook replace the
 * body. Each instruction is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Uses a 24-byte stack frame whose slot at SP+16 holds RA across the calls, so RA is read
        /// back from there just before the frame is released.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_FiDMA_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Reads the flag word at 2149384192 + 27576, which _spu_Fr__Orig sets to 1.
            c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = mem.ReadU32(c.V0 + 27576u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27576u, c.V0); }
            ; uint __t1 = c.SP; c.SP = (uint)(c.SP - 24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, unchecked((uint)__t1)); };
            // RA is saved on both branches; when the flag is zero, _spu_Fw1ts is called first,
            // with RA loaded as that call's return address.
            if (!(c.V0 == 0))
            {
                mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, (c.RA)); };
            }
            else
            {
                mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, (c.RA)); };
                c.RA = (uint)2149403580u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                _spu_Fw1ts(c, m);
            }c.A0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            // Loads the pointer to the shared block; offset 426 holds a halfword of flag bits.
            c.A0 = mem.ReadU32(c.A0 + 27496u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 27496u, c.A0); }
            c.V0 = mem.ReadU16(c.A0 + 426u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426u, c.V0); }
            // Mask 65487 clears only the bits worth 16 and 32 (together 48); for example 53
            // becomes 5.
            ; uint __t2 = c.V0; c.V0 = (uint)(c.V0 & 65487u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)65487u), c.V0, unchecked((uint)__t2)); };
            mem.WriteU16(c.A0 + 426u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 426u, c.V0); };
            // Reads the halfword back instead of reusing the written value, so the test sees what
            // the location now holds.
            c.V0 = mem.ReadU16(c.A0 + 426u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426u, c.V0); }
            ; uint __t3 = c.V0; c.V0 = (uint)(c.V0 & 48u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)48u), c.V0, unchecked((uint)__t3)); };
            // If both bits already read clear, no waiting is done and V1 stays 0.
            if (c.V0 == 0)
            {
                c.V1 = (uint)0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); };
            }
            else
            {
                c.V1 = (uint)0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); };
                uint __t4 = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)1)), c.V1, unchecked((uint)__t4)); };
                while (true)
                {
                    // Interrupts.Poll runs at the top of every pass, before the bound check.
                    Interrupts.Poll(c, m);
                    // The loop ends when V1 reaches 3841, so the halfword is read at most 3840
                    // times (V1 = 1 to 3840) even if the bits never clear.
                    uint __t6 = c.V1; c.V0 = (c.V1 < 3841u ? 1u : 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)3841u), c.V0, unchecked((uint)__t6)); };
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V0 = mem.ReadU16(c.A0 + 426u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 426u, c.V0); }
                    ; uint __t7 = c.V0; c.V0 = (uint)(c.V0 & 48u); if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)48u), c.V0, unchecked((uint)__t7)); };
                    // Once the bits read clear, V1 is bumped once more and the wait ends early.
                    if (c.V0 == 0)
                    {
                        uint __t9 = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)1)), c.V1, unchecked((uint)__t9)); };
                        break;
                    }
                    uint __t8 = c.V1; c.V1 = (uint)(c.V1 + 1u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)((ushort)1)), c.V1, unchecked((uint)__t8)); };
                }
            }
            c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            // A nonzero word at +27552 is used as a call target through Dispatcher.Call; zero
            // selects the fixed routine func_801D52A0.
            c.V0 = mem.ReadU32(c.V0 + 27552u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27552u, c.V0); }
            if (c.V0 == 0)
            {
                // The direct call passes A0 = 4026531840 | 9 and A1 = 32.
                c.A0 = (uint)4026531840u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
                uint __t10 = c.A0; c.A0 = (uint)(c.A0 | 9u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)9u), c.A0, unchecked((uint)__t10)); };
                c.A1 = (uint)32u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); };
                c.RA = (uint)2149403724u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
                func_801D52A0(c, m);
            }
            else
            {
                // The dispatched call sets only A0 = 4026531840; the other argument registers keep
                // their current values.
                c.A0 = (uint)4026531840u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
                c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
                c.V0 = mem.ReadU32(c.V0 + 27552u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27552u, c.V0); }
                c.RA = (uint)2149403704u;
                Dispatcher.Call(c, m, c.V0);
            }
            // Restores RA saved at SP+16 and pops the 24-byte frame.
            c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            ; uint __t11 = c.SP; c.SP = (uint)(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)24)), c.SP, unchecked((uint)__t11)); };
        }

        /// <summary>
        /// Runs the delegate in hook slot 123 in place of _spu_Fr__Orig when one is set; otherwise
        /// falls through to the original body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(123)]
        public static void _spu_Fr_(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[123];
            if (hook != null) { hook(c, m); return; }
            _spu_Fr__Orig(c, m);
        }

        /// <summary>
        /// Takes A0, A1 and A2 as arguments; A0 and A2 are kept in S1 and S0, whose caller values
        /// are saved at SP+20 and SP+16, with RA at SP+24, in a 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _spu_Fr__Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = mem.ReadU32(c.V0 + 27496u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27496u, c.V0); }
            ; uint __t1 = c.SP; c.SP = (uint)(c.SP - 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, unchecked((uint)__t1)); };
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, (c.S1)); };
            c.S1 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); };
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, (c.S0)); };
            mem.WriteU32(c.SP + 24u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, (c.RA)); };
            // Stores the low 16 bits of A1 at offset 422 of the shared block.
            mem.WriteU16(c.V0 + 422u, (ushort)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.V0 + 422u, c.A1); };
            c.S0 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); };
            c.RA = (uint)2149403780u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            // _spu_Fw1ts runs before and after the bits are set at offset 426; the block pointer
            // is reloaded into V1 afterwards because V registers are not preserved across calls.
            _spu_Fw1ts(c, m);
            c.V1 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
            c.V1 = mem.ReadU32(c.V1 + 27496u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27496u, c.V1); }
            c.V0 = mem.ReadU16(c.V1 + 426u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 426u, c.V0); }
            // Sets the same two bits that _spu_FiDMA_Orig clears and waits on.
            ; uint __t2 = c.V0; c.V0 = (uint)(c.V0 | 48u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)48u), c.V0, unchecked((uint)__t2)); };
            mem.WriteU16(c.V1 + 426u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 426u, c.V0); };
            // A2 moves to the upper halfword and its top 16 bits are dropped; with the later | 16,
            // A2 = 3 gives 196608 and then 196624.
            uint __t3 = c.S0; c.S0 = (uint)(c.S0 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 16, c.S0, unchecked((uint)__t3)); };
            c.RA = (uint)2149403816u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            _spu_Fw1ts(c, m);
            c.RA = (uint)2149403824u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); };
            func_801D5210(c, m);
            // A0 becomes 16777216 | 512 = 16777728, which is written last through the pointer at
            // +27508.
            c.A0 = (uint)16777216u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); };
            uint __t4 = c.A0; c.A0 = (uint)(c.A0 | 512u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, unchecked((ushort)512u), c.A0, unchecked((uint)__t4)); };
            c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = mem.ReadU32(c.V0 + 27500u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27500u, c.V0); }
            // Writes the original A0 to the address held in the global at +27500.
            mem.WriteU32(c.V0, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.V0, (c.S1)); };
            c.V0 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); };
            c.V0 = mem.ReadU32(c.V0 + 27504u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 27504u, c.V0); }
            ; uint __t5 = c.S0; c.S0 = (uint)(c.S0 | 16u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(16, 16, unchecked((ushort)16u), c.S0, unchecked((uint)__t5)); };
            // Writes the shifted A2 value to the address held at +27504.
            mem.WriteU32(c.V0, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0, (c.S0)); };
            c.V1 = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); };
            c.V1 = mem.ReadU32(c.V1 + 27508u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 27508u, c.V1); }
            c.V0 = (uint)1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); };
            c.At = (uint)2149384192u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); };
            // With this flag nonzero, _spu_FiDMA_Orig skips its leading _spu_Fw1ts call.
            mem.WriteU32(c.At + 27576u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At + 27576u, c.V0); };
            mem.WriteU32(c.V1, c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V1, c.A0); };
            // Restores RA, S1 and S0 and releases the 32-byte frame.
            c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            ; uint __t6 = c.SP; c.SP = (uint)(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)((ushort)32)), c.SP, unchecked((uint)__t6)); };
        }

        /// <summary>
        /// Same hook pattern as _spu_Fr_, using slot 124 and falling back to _spu_t_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(124)]
        public static void _spu_t(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[124];
            if (hook != null) { hook(c, m); return; }
            _spu_t_Orig(c, m);
        }

    }
} // namespace Recompiled
