/*
 * Computes fixed-point sine and cosine of the angle in A0 by calling intsin and func_800F2618 on
 * the angle shifted right by 6, then adding a correction scaled by the angle's low 6 bits. Each
 * _Orig body replays MIPS instructions on the CpuContext registers and an emulated stack, and
 * reports every step to PgxpCpu when Pgxp.CpuTracking is on. fixedcos and fixedatan first check a
 * __HookSlots entry and fall back to the _Orig body when none is registered.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns the sine in V0: intsin(A0 &gt;&gt; 6) plus ((func_800F2618(A0 &gt;&gt; 6)
        /// &gt;&gt; 2) * ((A0 &amp; 63) * 411774 &gt;&gt; 9)) &gt;&gt; 21, with S0, S1 and RA
        /// preserved across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void fixedsin_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t = c.SP;
            // A 32-byte frame is opened. S0, S1 and RA are saved at offsets 16, 20 and 24 because
            // the two nested calls overwrite them, and they are restored before the frame is
            // released.
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // S0 keeps the full angle so its low 6 bits are still available after both calls.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            t = c.S0;
            // An arithmetic shift keeps the sign, so a negative angle gives a negative index; for
            // example, -64 becomes -1.
            c.S1 = (uint)((int)c.S0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 16, 6, c.S1, t);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // RA is loaded with the return address that the original call site would hold, so
            // callees see the same register state.
            c.RA = 0x800edda0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.intsin(c, m);
            // The index is passed again to the second call because A0 is not assumed to survive
            // intsin, while S1 now holds the intsin result.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x800eddac;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.func_800F2618(c, m);
            t = c.S0;
            // The low 6 bits act as a position between neighbouring indices, ranging from 0 to 63.
            c.S0 = c.S0 & 63;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)63, c.S0, t);
            t = c.S0;
            // Shifts and adds build frac * 411774 without a multiply: s to 3s, 195s, 6239s,
            // 205887s, then 411774s. At most 63 * 411774 = 25941762, which fits in 32 bits.
            c.V1 = c.S0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, t);
            t = c.V1;
            var t2 = c.S0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, t, t2);
            t = c.V1;
            c.A0 = c.V1 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 6, c.A0, t);
            t = c.V1;
            t2 = c.A0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, t2);
            t = c.V1;
            c.V1 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, t);
            t = c.V1;
            t2 = c.S0;
            c.V1 = t - t2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, t, t2);
            t = c.V1;
            c.A0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 5, c.A0, t);
            t = c.V1;
            t2 = c.A0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, t2);
            t = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, t);
            t = c.V1;
            // For frac = 32, 13176768 >> 9 gives 25735.
            c.V1 = (uint)((int)c.V1 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 9, c.V1, t);
            t = c.V0;
            // The second call's result is scaled down by 4 before the multiply.
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t);
            t = c.V0;
            var t3 = c.V1;
            // This is a signed 64-bit product split into LO and HI like MIPS mult. Only LO is used
            // afterward, so the correction comes from the low 32 bits.
            long tMult = ((long)(int)t * (long)(int)t3);
            c.LO = (uint)tMult;
            c.HI = (uint)(tMult >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t, t3, true);
            // RA and S0 are restored here because the remaining steps use only A1, V0 and S1.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            t = c.A1;
            // For example, 1024 * 25735 = 26352640, and shifting right by 21 gives a correction of
            // 12.
            c.V0 = (uint)((int)c.A1 >> 21);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 21, c.V0, t);
            t = c.S1;
            t2 = c.V0;
            c.V0 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t, t2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            t = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t);
        }

        /// <summary>
        /// Mirrors fixedsin_Orig but swaps the roles of the two calls. The base value is
        /// func_800F2618(A0 &gt;&gt; 6), and the correction uses the negated intsin result, so V0 =
        /// f + ((-intsin &gt;&gt; 2) * slope) &gt;&gt; 21.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void fixedcos_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, t);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            t = c.S0;
            c.S1 = (uint)((int)c.S0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 16, 6, c.S1, t);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800ede20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.func_800F2618(c, m);
            // S1 now holds func_800F2618's result as the base, and A0 is reset to the index for
            // intsin.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            c.RA = 0x800ede2c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.nfs4_nfs4.intsin(c, m);
            t = 0;
            var t2 = c.V0;
            // The intsin result is negated (0 minus V0) before the shift and multiply, so the
            // correction's sign is opposite to the one in the sine path.
            c.V0 = t - t2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t, t2);
            t = c.S0;
            c.S0 = c.S0 & 63;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)63, c.S0, t);
            t = c.S0;
            c.V1 = c.S0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, t);
            t = c.V1;
            t2 = c.S0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, t, t2);
            t = c.V1;
            c.A0 = c.V1 << 6;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 6, c.A0, t);
            t = c.V1;
            t2 = c.A0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, t2);
            t = c.V1;
            c.V1 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, t);
            t = c.V1;
            t2 = c.S0;
            c.V1 = t - t2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, t, t2);
            t = c.V1;
            c.A0 = c.V1 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 5, c.A0, t);
            t = c.V1;
            t2 = c.A0;
            c.V1 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t, t2);
            t = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, t);
            t = c.V1;
            // The slope computed from the low 6 bits is identical to the one in the sine path.
            c.V1 = (uint)((int)c.V1 >> 9);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 9, c.V1, t);
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, t);
            t = c.V0;
            var t3 = c.V1;
            long tMult = ((long)(int)t * (long)(int)t3);
            c.LO = (uint)tMult;
            c.HI = (uint)(tMult >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t, t3, true);
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
            t = c.A1;
            c.V0 = (uint)((int)c.A1 >> 21);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 21, c.V0, t);
            t = c.S1;
            t2 = c.V0;
            // S1, the func_800F2618 result, plus the correction becomes the cosine in V0.
            c.V0 = t + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, t, t2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            t = c.SP;
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, t);
        }

        /// <summary>
        /// Recompilation of function fixedcos
        /// </summary>
        /// <param name="c">CPU context</param>
        /// <param name="m">The memory of the program</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1930)]
        public static void fixedcos(CpuContext c, IMemory m)
        {
            // Slot 1930 is read on every call, so a hook registered at runtime takes effect on the
            // next call.
            var slot = __HookSlots[1930];
            if (slot != null)
            {
                // A registered hook fully replaces the body and receives the same context and
                // memory.
                slot(c, m);
            }
            else
            {
                // With no hook, the built-in body runs and leaves its result in V0.
                fixedcos_Orig(c, m);
            }
        }

        /// <summary>
        /// Recompilation of function fixedatan
        /// </summary>
        /// <param name="c">CPU context</param>
        /// <param name="m">The memory of the program</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlotAttribute(1931)]
        public static void fixedatan(CpuContext c, IMemory m)
        {
            // Uses the same dispatch pattern with slot 1931. A non-null entry replaces
            // fixedatan_Orig for every call made while it is set.
            var slot = __HookSlots[1931];
            if (slot != null)
            {
                slot(c, m);
            }
            else
            {
                fixedatan_Orig(c, m);
            }
        }
    }
}
