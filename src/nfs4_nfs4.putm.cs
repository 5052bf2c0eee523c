/*
 * Byte-level memory helpers that run on the emulated CPU state: arguments and results live in
 * CpuContext registers, and every load and store goes through the PSMemory view of the IMemory
 * passed in. Each public entry point looks up a delegate in __HookSlots and falls back to its
 * _Orig body when none is set. The _Orig bodies store the low bytes of A1 in either byte order,
 * extract the low bytes of an unaligned word, or set or clear one bit in a byte. When
 * Pgxp.CpuTracking is on, each register or memory change is mirrored by a PgxpCpu call.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// A non-null delegate in slot 2064 replaces putm_Orig entirely and the original body is not
    /// run. The other wrappers use the same pattern with their own slot numbers.
    /// </summary>
    [HookSlot(2064)] [MethodImpl(MethodImplOptions.NoInlining)]
    public static void putm(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2064];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        putm_Orig(c, m);
    }

    [HookSlot(2065)] [MethodImpl(MethodImplOptions.NoInlining)]
    public static void puti(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2065];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        puti_Orig(c, m);
    }

    [HookSlot(2066)] [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSemiTrans(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2066];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        SetSemiTrans_Orig(c, m);
    }

    [HookSlot(2067)] [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RotMatrixZ(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2067];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        RotMatrixZ_Orig(c, m);
    }

    /// <summary>
    /// Returns in V0 the low A1 bytes of the little-endian word starting at A0, which need not be
    /// aligned, with the upper bytes cleared. For A1 = 2 the shift is 32 - 16 = 16, so shifting
    /// left and then right by 16 keeps bits 0-15. A1 and T0 are left changed, and T1 holds 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void geti_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // The left and right partial reads assemble the bytes A0 to A0 + 3 into T0 without
        // alignment. Each read takes the current T0 and merges its part into it.
        c.T0 = p.ReadWordLeft(c.T0, (c.A0 + 3));
        // The index given to the tracking calls is the register being written: 8 for T0, 9 for T1,
        // 5 for A1 and 2 for V0.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = p.ReadWordRight(c.T0, (c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        {
            uint _old = c.A1;
            {
                c.A1 = c.A1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, _old);
            }
        };
        {
            uint _old = c.A1;
            {
                c.A1 = c.T1 - c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 9, 5, c.A1, c.T1, _old);
            }
        };
        {
            uint _old = c.T0;
            {
                // Masking with 31 keeps the shift within 0-31. The left shift drops the unwanted
                // high bytes, and the logical right shift brings the rest back down with zeros
                // above them.
                c.T0 = c.T0 << (int)(c.A1 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, (int)(c.A1 & 31), c.T0, _old);
            }
        };
        {
            uint _old = c.T0;
            {
                c.V0 = c.T0 >> (int)(c.A1 & 31);
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, (int)(c.A1 & 31), c.V0, _old);
            }
        };
    }

    /// <summary>
    /// Stores the low A2 bytes of A1 with the least significant byte at the highest address. For A0
    /// = 0x100, A1 = 0x1234 and A2 = 2, it writes 0x34 at 0x101 and 0x12 at 0x100. A0 ends at the
    /// start address minus one, A2 ends at -1, and A1 is shifted right by 8 for each byte stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void putm_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        {
            uint _old = c.A2;
            {
                c.A2 = c.A2 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (- 1), c.A2, _old);
            }
        };
        // With a count of 0, A2 is -1 here, so adding it moves A0 to the start minus one, where
        // the loop path also ends.
        if ((int)c.A2 < 0)
        {
            {
                uint _old = c.A0;
                {
                    c.A0 = c.A0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, _old, c.A2);
                }
            };
            return;
        }
        {
            uint _old = c.A0;
            {
                c.A0 = c.A0 + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, _old, c.A2);
            }
        };
        while (true)
        {
            // Interrupts.Poll runs before every byte store in both loops.
            Interrupts.Poll(c, m);
            p.WriteU8(c.A0, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
            {
                uint _old = c.A1;
                {
                    c.A1 = c.A1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _old);
                }
            };
            {
                uint _old = c.A2;
                {
                    c.A2 = c.A2 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (- 1), c.A2, _old);
                }
            };
            // The exit test comes before the address step, so the final move of A0 is made after
            // the loop.
            if ((int)c.A2 < 0)
            {
                break;
            }
            {
                uint _old = c.A0;
                {
                    c.A0 = c.A0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (- 1), c.A0, _old);
                }
            };
        }
        {
            uint _old = c.A0;
            {
                c.A0 = c.A0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (- 1), c.A0, _old);
            }
        };
    }

    /// <summary>
    /// Stores the low A2 bytes of A1 from A0 upward, least significant byte first. For A0 = 0x100,
    /// A1 = 0x1234 and A2 = 2, it writes 0x34 at 0x100 and 0x12 at 0x101, leaving A0 = 0x102.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void puti_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        {
            uint _old = c.A2;
            {
                c.A2 = c.A2 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (- 1), c.A2, _old);
            }
        };
        if ((int)c.A2 < 0)
        {
            // A count of 0 leaves A0 at the start address, which is still start plus count.
            return;
        }
        while (true)
        {
            Interrupts.Poll(c, m);
            p.WriteU8(c.A0, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
            {
                uint _old = c.A1;
                {
                    c.A1 = c.A1 >> 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, _old);
                }
            };
            {
                uint _old = c.A2;
                {
                    c.A2 = c.A2 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (- 1), c.A2, _old);
                }
            };
            if ((int)c.A2 < 0)
            {
                break;
            }
            {
                uint _old = c.A0;
                {
                    c.A0 = c.A0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _old);
                }
            };
        }
        {
            uint _old = c.A0;
            {
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, _old);
            }
        };
    }

    /// <summary>
    /// Sets the bit with value 2 in the byte at A0 + 7 when A1 is non-zero and clears it when A1 is
    /// zero. V0 ends up holding the byte that is written back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetSemiTrans_Orig(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        if (c.A1 != 0)
        {
            c.V0 = p.ReadU8((c.A0 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint _old = c.V0;
                {
                    c.V0 = c.V0 | 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2, c.V0, _old);
                }
            };
        }
        else
        {
            c.V0 = p.ReadU8((c.A0 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                uint _old = c.V0;
                {
                    // 253 is 255 minus 2, so the AND clears only that bit of the byte.
                    c.V0 = c.V0 & 253;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 253, c.V0, _old);
                }
            };
        }
        p.WriteU8((c.A0 + 7), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.A0 + 7), c.V0);
    }
}
