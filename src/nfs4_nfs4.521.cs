using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        //
        // Function: Quatern_QuatToMat__FP5tQuatP10matrixtdef
        // Address:  0x80004000
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Quatern_QuatToMat__FP5tQuatP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            // Layout: the quaternion is four signed 16-bit values at A0 (x at +0, y at +2, z at
            // +4, w at +6). The matrix is nine 32-bit words at A1, three per row at offsets 0 to
            // 32. All four loads happen before the first store, so A0 and A1 may point at the same
            // buffer. The cast throws InvalidCastException if m is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            // 80004000: lh $a2, 0($a0)
            c.A2 = (uint)(short)(mem.ReadU16(c.A0 + 0u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A0 + 0u, c.A2); }
            // 80004004: lh $t2, 6($a0)
            c.T2 = (uint)(short)(mem.ReadU16(c.A0 + 6u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.A0 + 6u, c.T2); }
            // 80004008: sll $v0, $a2, 1
            { uint __src = c.A2; c.V0 = c.A2 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, __src); } }
            // 8000400C: mult $t2, $v0
            { uint __a = c.T2; uint __b = c.V0; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(10, 2, c.HI, c.LO, c.T2, c.V0, true); }
            // 80004010: lh $a3, 2($a0)
            c.A3 = (uint)(short)(mem.ReadU16(c.A0 + 2u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.A0 + 2u, c.A3); }
            // 80004014: mflo $t5
            c.T5 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(13, c.T5, c.LO); }
            // 80004018: sll $t3, $a3, 1
            { uint __src = c.A3; c.T3 = c.A3 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(11, 7, 1, c.T3, __src); } }
            // 8000401C: mult $t2, $t3
            { uint __a = c.T2; uint __b = c.T3; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(10, 11, c.HI, c.LO, c.T2, c.T3, true); }
            // 80004020: lh $v1, 4($a0)
            c.V1 = (uint)(short)(mem.ReadU16(c.A0 + 4u)); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 4u, c.V1); }
            // 80004024: mflo $t4
            c.T4 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(12, c.T4, c.LO); }
            // 80004028: sll $t1, $v1, 1
            { uint __src = c.V1; c.T1 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(9, 3, 1, c.T1, __src); } }
            // 8000402C: mult $t2, $t1
            { uint __a = c.T2; uint __b = c.T1; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(10, 9, c.HI, c.LO, c.T2, c.T1, true); }
            // 80004030: mflo $t2
            c.T2 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(10, c.T2, c.LO); }
            // 80004034: mult $a2, $v0
            { uint __a = c.A2; uint __b = c.V0; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 2, c.HI, c.LO, c.A2, c.V0, true); }
            // 80004038: mflo $t7
            c.T7 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(15, c.T7, c.LO); }
            // 8000403C: mult $a2, $t3
            { uint __a = c.A2; uint __b = c.T3; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 11, c.HI, c.LO, c.A2, c.T3, true); }
            // 80004040: mflo $t0
            c.T0 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            // 80004044: mult $a3, $t3
            { uint __a = c.A3; uint __b = c.T3; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 11, c.HI, c.LO, c.A3, c.T3, true); }
            // 80004048: mflo $t3
            c.T3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(11, c.T3, c.LO); }
            // 8000404C: mult $v1, $t1
            { uint __a = c.V1; uint __b = c.T1; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 9, c.HI, c.LO, c.V1, c.T1, true); }
            // 80004050: mflo $v1
            c.V1 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // 80004054: mult $a2, $t1
            { uint __a = c.A2; uint __b = c.T1; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(6, 9, c.HI, c.LO, c.A2, c.T1, true); }
            // 80004058: lui $a0, 0x1000
            c.A0 = 268435456u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // 8000405C: subu $v0, $a0, $t3
            { uint __a = c.A0; uint __b = c.T3; c.V0 = __a - __b; } if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 4, 11, c.V0, c.A0, c.T3); }
            // 80004060: subu $a0, $a0, $t7
            { uint __a = c.A0; uint __b = c.T7; c.A0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 15, c.A0, __a, __b); } }
            // 80004064: subu $v0, $v0, $v1
            { uint __a = c.V0; uint __b = c.V1; c.V0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); } }
            // 80004068: sra $v0, $v0, 12
            { uint __src = c.V0; c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, __src); } }
            // 8000406C: sw $v0, 0($a1)
            mem.WriteU32((c.A1 + 0u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 0u, c.V0); }
            // 80004070: addu $v0, $t0, $t2
            { uint __a = c.T0; uint __b = c.T2; c.V0 = __a + __b; } if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 10, c.V0, c.T0, c.T2); }
            // 80004074: sra $v0, $v0, 12
            { uint __src = c.V0; c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, __src); } }
            // 80004078: subu $t0, $t0, $t2
            { uint __a = c.T0; uint __b = c.T2; c.T0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(8, 8, 10, c.T0, __a, __b); } }
            // 8000407C: sra $t0, $t0, 12
            { uint __src = c.T0; c.T0 = (uint)((int)c.T0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(8, 8, 12, c.T0, __src); } }
            // 80004080: subu $v1, $a0, $v1
            { uint __a = c.A0; uint __b = c.V1; c.V1 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 4, 3, c.V1, __a, __b); } }
            // 80004084: mflo $a2
            c.A2 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            // 80004088: sra $v1, $v1, 12
            { uint __src = c.V1; c.V1 = (uint)((int)c.V1 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 12, c.V1, __src); } }
            // 8000408C: subu $a0, $a0, $t3
            { uint __a = c.A0; uint __b = c.T3; c.A0 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 11, c.A0, __a, __b); } }
            // 80004090: mult $a3, $t1
            { uint __a = c.A3; uint __b = c.T1; ulong __ul = (ulong)((long)(int)__a * (long)(int)__b); c.LO = (uint)__ul; c.HI = (uint)(__ul >> 32); }; if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 9, c.HI, c.LO, c.A3, c.T1, true); }
            // 80004094: sra $a0, $a0, 12
            { uint __src = c.A0; c.A0 = (uint)((int)c.A0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 12, c.A0, __src); } }
            // 80004098: sw $v0, 4($a1)
            mem.WriteU32((c.A1 + 4u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4u, c.V0); }
            // 8000409C: sw $t0, 12($a1)
            mem.WriteU32((c.A1 + 12u), c.T0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A1 + 12u, c.T0); }
            // 800040A0: sw $v1, 16($a1)
            mem.WriteU32((c.A1 + 16u), c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1 + 16u, c.V1); }
            // 800040A4: sw $a0, 32($a1)
            mem.WriteU32((c.A1 + 32u), c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.A1 + 32u, c.A0); }
            // 800040A8: subu $v0, $a2, $t4
            { uint __a = c.A2; uint __b = c.T4; c.V0 = __a - __b; } if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 6, 12, c.V0, c.A2, c.T4); }
            // 800040AC: sra $v0, $v0, 12
            { uint __src = c.V0; c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, __src); } }
            // 800040B0: addu $a2, $a2, $t4
            { uint __a = c.A2; uint __b = c.T4; c.A2 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 12, c.A2, __a, __b); } }
            // 800040B4: sra $a2, $a2, 12
            { uint __src = c.A2; c.A2 = (uint)((int)c.A2 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 12, c.A2, __src); } }
            // 800040B8: sw $v0, 8($a1)
            mem.WriteU32((c.A1 + 8u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 8u, c.V0); }
            // 800040BC: sw $a2, 24($a1)
            mem.WriteU32((c.A1 + 24u), c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A1 + 24u, c.A2); }
            // 800040C0: mflo $a3
            c.A3 = c.LO; if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
            // 800040C4: addu $v0, $a3, $t5
            { uint __a = c.A3; uint __b = c.T5; c.V0 = __a + __b; } if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 7, 13, c.V0, c.A3, c.T5); }
            // 800040C8: sra $v0, $v0, 12
            { uint __src = c.V0; c.V0 = (uint)((int)c.V0 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 12, c.V0, __src); } }
            // 800040CC: subu $a3, $a3, $t5
            { uint __a = c.A3; uint __b = c.T5; c.A3 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(7, 7, 13, c.A3, __a, __b); } }
            // 800040D0: sra $a3, $a3, 12
            { uint __src = c.A3; c.A3 = (uint)((int)c.A3 >> 12); if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 12, c.A3, __src); } }
            // 800040D4: sw $v0, 20($a1)
            mem.WriteU32((c.A1 + 20u), c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 20u, c.V0); }
            // 800040D8: sw $a3, 28($a1)
            mem.WriteU32((c.A1 + 28u), c.A3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.A1 + 28u, c.A3); }
        }

        //
        // Hook slot 1133
        // Original: Quatern_MatToQuat__FP10matrixtdefP5tQuat @ 0x801236E0
        //
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1133)]
        public static void Quatern_MatToQuat__FP10matrixtdefP5tQuat(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so a hook cleared between the test and the call
            // cannot cause a null call. The index 1133 must match the HookSlot attribute and stay
            // below the table length of 1205.
            var __hook = __HookSlots[1133];
            // An installed hook replaces the default path entirely. The _Orig body runs only if
            // the hook calls it itself.
            if (__hook != null) { __hook(c, m); return; }
            // With no hook installed, the default conversion runs with the same context and
            // memory.
            Quatern_MatToQuat__FP10matrixtdefP5tQuat_Orig(c, m);
        }
    }
}
