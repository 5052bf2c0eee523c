/*
 * Builds 32-bit packed words from register arguments held in a CpuContext and returns each in V0,
 * with the top byte fixed at 0xE1, 0xE3, 0xE4 or 0xE5. Each public method first checks its entry
 * in the shared __HookSlots table, and a non-null delegate runs instead of the matching _Orig
 * body. The _Orig bodies follow the MIPS calling convention: inputs arrive in A0 to A2 and the
 * result comes back in V0, while V1, A0, A1 and A2 may be overwritten as scratch. Two of them
 * clamp their inputs against signed 16-bit limits read through PSMemory at 0x801D6994 and
 * 0x801D6996, so the result depends on what those halfwords hold when the call is made. When
 * Pgxp.CpuTracking is on, register writes are mirrored to PgxpCpu with MIPS register indices
 * (2=V0, 3=V1, 4=A0, 5=A1, 6=A2) and the operand values from before the write.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
public static partial class nfs4_main {
    /// <summary>
    /// Dispatch for hook slot 82. A non-null delegate replaces func_801D2C3C_Orig outright rather
    /// than wrapping it, so the hook must leave V0 set itself if callers read it. NoInlining keeps
    /// this a separate method at runtime.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(82)]
    public static void func_801D2C3C(CpuContext c, IMemory m) {
        // The slot is read once into a local, so the null test and the call always use the same
        // delegate even if the table entry changes in between.
        var hook = __HookSlots[82];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_801D2C3C_Orig(c, m);
    }

    /// <summary>
    /// The result in V0 is 0xE1000000, with bit 9 (0x200) set when A1 is nonzero and bit 10 (0x400)
    /// set when A0 is nonzero, ORed with A2 masked by 0x9FF (bits 0 to 8 and bit 11). Example:
    /// A0=1, A1=0, A2=0x1234 gives A2&amp;0x9FF=0x034, then 0x034|0x400=0x434, and the result is
    /// 0xE1000434.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D2C3C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        uint temp;
        // Any nonzero A1 counts as set, not only 1. Both arms load the same upper constant, and
        // only the else arm ORs in 0x200.
        if (c.A1 == 0) {
            c.V1 = 0xE1000000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
        } else {
            c.V1 = 0xE1000000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            temp = c.V1;
            c.V1 |= 0x200;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3,3,0x200, c.V1, temp);
            }
        }
        uint _temp;
        uint _temp_;
        // A0 gets the same nonzero test. The 0x9FF mask leaves bits 9 and 10 of A2 out, so only
        // the A1 and A0 flags can set those two bits.
        if (c.A0 == 0) {
            _temp = c.A2;
            c.V0 = c.A2 & 0x9FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,6,0x9FF, c.V0, _temp);
            }
        } else {
            _temp_ = c.A2;
            c.V0 = c.A2 & 0x9FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,6,0x9FF, c.V0, _temp_);
            }
            uint _temp__;
            _temp__ = c.V0;
            c.V0 |= 0x400;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2,2,0x400, c.V0, _temp__);
            }
        }
        uint _temp___;
        uint _temp____;
        _temp___ = c.V1;
        _temp____ = c.V0;
        // This merges the two halves into V0. V1 is left holding 0xE1000000 or 0xE1000200
        // afterwards.
        c.V0 = _temp___ | _temp____;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,3,2, c.V0, _temp___, _temp____);
        }
    }

    /// <summary>
    /// Dispatch for hook slot 83. It follows the same replace-not-wrap rule as slot 82.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(83)]
    public static void func_801D2C5C(CpuContext c, IMemory m) {
        var hook = __HookSlots[83];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_801D2C5C_Orig(c, m);
    }

    /// <summary>
    /// Clamps a signed 16-bit X from A0 into the range 0 to limit−1, using the halfword at
    /// 0x801D6994 as the limit. It clamps Y from A1 the same way against 0x801D6996, then packs the
    /// result as 0xE3000000 | (Y&amp;0x3FF)&lt;&lt;10 | (X&amp;0x3FF). Example with limits 320 and
    /// 240: X=400 and Y=−5 clamp to 319 and 0, giving 0xE300013F.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D2C5C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // If m is any IMemory other than a PSMemory, this cast throws.
        PSMemory mem = (PSMemory)m;
        uint temp;
        uint _temp;
        uint _temp_;
        uint _temp__;
        uint _temp___;
        uint _temp____;
        uint _temp_____;
        uint _temp______;
        uint _temp_______;
        uint _temp________;
        uint _temp_________;
        uint _temp__________;
        uint _temp___________;
        uint _temp____________;
        // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the low halfword of
        // A0 into A2, so the upper half of A0 plays no part in the range test. For example,
        // 0x0001FFFB becomes −5.
        temp = c.A0;
        c.V0 = c.A0 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, temp);
        }
        _temp = c.V0;
        c.A2 = (uint)((int)c.V0 >> 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, _temp);
        }
        // A negative X clamps to 0 without the limit being read at all.
        if ((int)c.A2 < 0) {
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
        } else {
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // The limit is read as a signed halfword because the SLT below compares signed values.
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x6994);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 0x6994, c.V0);
            }
            _temp_ = c.V0;
            // The comparison uses limit−1 rather than the limit itself, so an X equal to the limit
            // also clamps. With limit 320 and X=320, the test 319 < 320 sets V0 to 1.
            c.V0 -= 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,2,-1, c.V0, _temp_);
            }
            _temp__ = c.V0;
            _temp___ = c.A2;
            c.V0 = (uint)((int)_temp__ < (int)_temp___ ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2,2,6, c.V0, _temp__, _temp___);
            }
            c.A2 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            }
            // The limit is read again into A2 so that either arm can compute limit−1. V0 still
            // holds the comparison flag at this point.
            c.A2 = mem.ReadU16(c.A2 + 0x6994);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.A2 + 0x6994, c.A2);
            }
            // X is above the range, so the result becomes limit−1 (for example, 319).
            if (c.V0 != 0) {
                _temp____ = c.A2;
                c.V0 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, _temp____);
                }
            } else {
                _temp_____ = c.A2;
                c.V0 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, _temp_____);
                }
                // X is in range, so the limit−1 value is replaced by the full A0. Its upper bits
                // are removed later by the 0x3FF mask.
                c.V0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                }
            }
        }
        // The clamped X now lives in A0, and the caller's original A0 is no longer available after
        // this line.
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
        }
        // Y is sign-extended from the low halfword of A1 in the same way as X.
        temp = c.A1;
        c.V0 = c.A1 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, temp);
        }
        _temp______ = c.V0;
        c.A2 = (uint)((int)c.V0 >> 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, _temp______);
        }
        // A non-negative Y is compared against the halfword at 0x801D6996 minus one. A negative Y
        // takes the else arm and becomes 0.
        if ((int)c.A2 >= 0) {
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x6996);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 0x6996, c.V0);
            }
            _temp________ = c.V0;
            c.V0 -= 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,2,-1, c.V0, _temp________);
            }
            _temp_________ = c.V0;
            _temp__________ = c.A2;
            c.V0 = (uint)((int)_temp_________ < (int)_temp__________ ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2,2,6, c.V0, _temp_________, _temp__________);
            }
            c.A2 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            }
            c.A2 = mem.ReadU16(c.A2 + 0x6996);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.A2 + 0x6996, c.A2);
            }
            // Y is in range, so V1 is simply Y masked to 10 bits.
            if (c.V0 == 0) {
                _temp___________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp___________);
                }
            } else {
                _temp____________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp____________);
                }
                _temp = c.A2;
                // Y is above the range, so the masked value just computed is discarded. A1 becomes
                // limit−1 (240 gives 239), and that value is masked instead.
                c.A1 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 6, -1, c.A1, _temp);
                }
                _temp____________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp____________);
                }
            }
        } else {
            // A negative Y forces both A1 and V1 to 0.
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            _temp___________ = c.A1;
            c.V1 = c.A1 & 0x3FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp___________);
            }
        }
        _temp_ = c.V1;
        // Y occupies bits 10 to 19, and the X field masked next occupies bits 0 to 9. Values above
        // 1023 wrap: a clamped 1100 gives 1100&0x3FF = 76.
        c.V1 = c.V1 << 10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 10, c.V1, _temp_);
        }
        _temp__ = c.A0;
        c.V0 = c.A0 & 0x3FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 0x3FF, c.V0, _temp__);
        }
        // The top byte 0xE3 is ORed in first, then Y. A0 is left holding 0xE3000000 and V1 holding
        // Y<<10.
        c.A0 = 0xE3000000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        }
        _temp___ = c.V0;
        _temp____ = c.A0;
        c.V0 = _temp___ | _temp____;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,2,4, c.V0, _temp___, _temp____);
        }
        _temp_____ = c.V1;
        _temp______ = c.V0;
        // Worked example with limits 320 and 240: X=100 and Y=50 give 50<<10 = 0xC800, then
        // 0xC800|0x64|0xE3000000 = 0xE300C864.
        c.V0 = _temp_____ | _temp______;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,3,2, c.V0, _temp_____, _temp______);
        }
    }

    /// <summary>
    /// Dispatch for hook slot 84. It follows the same replace-not-wrap rule as the other slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(84)]
    public static void func_801D2CF4(CpuContext c, IMemory m) {
        var hook = __HookSlots[84];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_801D2CF4_Orig(c, m);
    }

    /// <summary>
    /// Performs the same clamping and packing as func_801D2C5C against the same limits at
    /// 0x801D6994 and 0x801D6996, but the top byte is 0xE4. Example with limits 320 and 240: X=320
    /// and Y=240 clamp to 319 and 239, and 0xE4000000 | 239&lt;&lt;10 | 319 = 0xE403BD3F.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D2CF4_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint temp;
        uint _temp;
        uint _temp_;
        uint _temp__;
        uint _temp___;
        uint _temp____;
        uint _temp_____;
        uint _temp______;
        uint _temp_______;
        uint _temp________;
        uint _temp_________;
        uint _temp__________;
        uint _temp___________;
        uint _temp____________;
        temp = c.A0;
        c.V0 = c.A0 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, temp);
        }
        _temp = c.V0;
        c.A2 = (uint)((int)c.V0 >> 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, _temp);
        }
        // A negative X clamps to 0 here as well, and no memory is read.
        if ((int)c.A2 < 0) {
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
        } else {
            c.V0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
            }
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x6994);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 0x6994, c.V0);
            }
            _temp_ = c.V0;
            // Comparing against limit−1 means an X equal to the limit still clamps down to
            // limit−1.
            c.V0 -= 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,2,-1, c.V0, _temp_);
            }
            _temp__ = c.V0;
            _temp___ = c.A2;
            c.V0 = (uint)((int)_temp__ < (int)_temp___ ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2,2,6, c.V0, _temp__, _temp___);
            }
            c.A2 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            }
            c.A2 = mem.ReadU16(c.A2 + 0x6994);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.A2 + 0x6994, c.A2);
            }
            if (c.V0 != 0) {
                _temp____ = c.A2;
                c.V0 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, _temp____);
                }
            } else {
                _temp_____ = c.A2;
                c.V0 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 6, -1, c.V0, _temp_____);
                }
                // X is in range, so the full A0 is kept. The 0x3FF mask further down cuts it to 10
                // bits.
                c.V0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
                }
            }
        }
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
        }
        temp = c.A1;
        c.V0 = c.A1 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 16, c.V0, temp);
        }
        _temp______ = c.V0;
        c.A2 = (uint)((int)c.V0 >> 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, _temp______);
        }
        // Y's range test runs only for non-negative values, against the halfword at 0x801D6996.
        if ((int)c.A2 >= 0) {
            c.V0 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 0x6996);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 + 0x6996, c.V0);
            }
            _temp________ = c.V0;
            c.V0 -= 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,2,-1, c.V0, _temp________);
            }
            _temp_________ = c.V0;
            _temp__________ = c.A2;
            c.V0 = (uint)((int)_temp_________ < (int)_temp__________ ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2,2,6, c.V0, _temp_________, _temp__________);
            }
            c.A2 = 0x801D0000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            }
            c.A2 = mem.ReadU16(c.A2 + 0x6996);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6, c.A2 + 0x6996, c.A2);
            }
            if (c.V0 == 0) {
                _temp___________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp___________);
                }
            } else {
                _temp____________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp____________);
                }
                _temp = c.A2;
                // Y is above the range, so it is replaced by limit−1 before being masked to 10
                // bits.
                c.A1 = c.A2 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 6, -1, c.A1, _temp);
                }
                _temp____________ = c.A1;
                c.V1 = c.A1 & 0x3FF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp____________);
                }
            }
        } else {
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            _temp___________ = c.A1;
            c.V1 = c.A1 & 0x3FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3,5,0x3FF, c.V1, _temp___________);
            }
        }
        _temp_ = c.V1;
        c.V1 = c.V1 << 10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 10, c.V1, _temp_);
        }
        _temp__ = c.A0;
        c.V0 = c.A0 & 0x3FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 0x3FF, c.V0, _temp__);
        }
        // This top byte, 0xE4, is the only point where this packing differs from func_801D2C5C.
        c.A0 = 0xE4000000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        }
        _temp___ = c.V0;
        _temp____ = c.A0;
        c.V0 = _temp___ | _temp____;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,2,4, c.V0, _temp___, _temp____);
        }
        _temp_____ = c.V1;
        _temp______ = c.V0;
        c.V0 = _temp_____ | _temp______;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,3,2, c.V0, _temp_____, _temp______);
        }
    }

    /// <summary>
    /// Dispatch for hook slot 85. An installed delegate replaces func_801D2D8C_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(85)]
    public static void func_801D2D8C(CpuContext c, IMemory m) {
        var hook = __HookSlots[85];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_801D2D8C_Orig(c, m);
    }

    /// <summary>
    /// Packs two 11-bit fields without any clamping or memory access: V0 = 0xE5000000 |
    /// (A1&amp;0x7FF)&lt;&lt;11 | (A0&amp;0x7FF). Negative inputs keep their 11-bit
    /// two's-complement form. For example, A0=−8 and A1=16 give 0x7F8|0x8000|0xE5000000 =
    /// 0xE50087F8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801D2D8C_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        uint _temp;
        uint _temp_;
        uint _temp__;
        uint _temp___;
        uint _temp____;
        uint _temp_____;
        uint _temp______;
        _temp = c.A1;
        // Masking before the shift keeps the A1 field within bits 11 to 21, so it can never reach
        // the top byte. A1 itself is overwritten with the shifted field.
        c.A1 = c.A1 & 0x7FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(5, 5, 0x7FF, c.A1, _temp);
        }
        _temp_ = c.A1;
        c.A1 = c.A1 << 11;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 11, c.A1, _temp_);
        }
        _temp__ = c.A0;
        // The X field occupies bits 0 to 10. An input of 2048 wraps to 0.
        c.V0 = c.A0 & 0x7FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 4, 0x7FF, c.V0, _temp__);
        }
        c.V1 = 0xE5000000;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        _temp___ = c.V0;
        _temp____ = c.V1;
        c.V0 = _temp___ | _temp____;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,2,3, c.V0, _temp___, _temp____);
        }
        _temp_____ = c.A1;
        _temp______ = c.V0;
        // This is the final merge into V0. V1 is left holding 0xE5000000.
        c.V0 = _temp_____ | _temp______;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
            RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,5,2, c.V0, _temp_____, _temp______);
        }
    }

    /// <summary>
    /// Dispatch for hook slot 86. An installed delegate replaces func_801D2DA8_Orig, and only an
    /// empty slot reaches the original body.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(86)]
    public static void func_801D2DA8(CpuContext c, IMemory m) {
        var hook = __HookSlots[86];
        if (hook != null) {
            hook(c, m);
            return;
        }
        func_801D2DA8_Orig(c, m);
    }

}
}
