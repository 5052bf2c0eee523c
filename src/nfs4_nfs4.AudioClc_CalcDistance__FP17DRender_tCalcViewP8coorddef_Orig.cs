using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Auto-generated per-function entries; do not edit.
        // AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef = 0x043D3F0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_CalcDistance__FP17DRender_tCalcViewP8coorddef_Orig(CpuContext c, IMemory m) {
            PSMemory b = (PSMemory)(object)m;
            c.V1 = (b.ReadU32((c.A1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A1), (c.V1));
            // 0x48a0: c.lw $v0, 0x0($a0)
            c.V0 = (b.ReadU32((c.A0)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0), (c.V0));
            // 0x48a8: c.lw $a2, 0x4($a1)
            c.A2 = (b.ReadU32((c.A1 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.A1 + 4u), (c.A2));
            // 0x48ac: c.lw $a1, 0x8($a1)
            c.A1 = (b.ReadU32((c.A1 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A1 + 8u), (c.A1));
            // 0x48b0: c.subu $a3, $v1, $v0
            { uint _a = (c.V1), _b = (c.V0); c.A3 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 3, 2, c.A3, _a, _b); }
            // 0x48b4: c.bgez $a3, L_000048C8
            if ((int)c.A3 < 0) {
                // 0x48b8: c.subu $a3, $zero, $a3
                { uint _a = (0u), _b = (c.A3); c.A3 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 7, c.A3, _a, _b); }
            }
            // L_000048C8:
            // 0x48c0: c.lw $v1, 0x4($a0)
            c.V1 = (b.ReadU32((c.A0 + 4u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A0 + 4u), (c.V1));
            // 0x48c8: c.lw $v0, 0x8($a0)
            c.V0 = (b.ReadU32((c.A0 + 8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 8u), (c.V0));
            // 0x48d0: c.subu $a2, $a2, $v1
            { uint _a = (c.A2), _b = (c.V1); c.A2 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 3, c.A2, _a, _b); }
            // 0x48d4: c.subu $v1, $a1, $v0
            { uint _a = (c.A1), _b = (c.V0); c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 2, c.V1, _a, _b); }
            // 0x48d8: c.bgez $a2, L_000048EC
            if ((int)c.A2 < 0) {
                // 0x48dc: c.subu $a2, $zero, $a2
                { uint _a = (0u), _b = (c.A2); c.A2 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 0, 6, c.A2, _a, _b); }
            }
            // L_000048EC:
            // 0x48e4: c.bgez $v1, L_000048F4
            if ((int)c.V1 < 0) {
                // 0x48e8: c.subu $v1, $zero, $v1
                { uint _a = (0u), _b = (c.V1); c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _a, _b); }
            }
            // L_000048F4:
            // 0x48ec: c.slt $v0, $v1, $a3
            c.V0 = (uint)((int)(c.V1) < (int)(c.A3) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 7, c.V0, (c.V1), (c.A3));
            // 0x48f0: c.beqz $v0, L_00004834
            if (c.V0 == 0u) {
                // 0x48f4: c.sra $v0, $v1, 2
                c.V0 = (uint)((int)(c.V1) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, (c.V1));
                c.V0 = (uint)((int)(c.A3) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 2, c.V0, (c.A3));
                { uint _a = (c.V1), _b = (c.V0); c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _a, _b); }
            } else {
                // 0x4924: c.sra $v0, $v1, 2
                c.V0 = (uint)((int)(c.V1) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, (c.V1));
                // 0x4928: c.addu $v1, $a3, $v0
                { uint _a = (c.A3), _b = (c.V0); c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 2, c.V1, _a, _b); }
            }
            // L_00004930:
            // 0x4908: c.slt $v0, $v1, $a2
            c.V0 = (uint)((int)(c.V1) < (int)(c.A2) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 6, c.V0, (c.V1), (c.A2));
            // 0x490c: c.beqz $v0, L_00004844
            if (c.V0 != 0u) {
                // 0x4910: c.sra $v0, $v1, 2
                c.V0 = (uint)((int)(c.V1) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, (c.V1));
                // 0x4914: c.addu $v0, $a2, $v0
                { uint _a = (c.A2), _b = (c.V0); c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, _a, _b); }
            } else {
            // L_00004844:
                // 0x4940: c.sra $v0, $a2, 2
                c.V0 = (uint)((int)(c.A2) >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 6, 2, c.V0, (c.A2));
                // 0x4944: c.addu $v0, $v1, $v0
                { uint _a = (c.V1), _b = (c.V0); c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _a, _b); }
            }
        }

        // _thunk_FlagThing__FPP13Packed_CamPkt = 0x043D40C
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(482)]
        public static void func_800754C8(CpuContext c, IMemory m) {
            System.Action<CpuContext, IMemory> __f = __HookSlots[482];
            if (__f != null) { __f(c, m); return; }
            func_800754C8_Orig(c, m);
        }
    }
}
