using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        // ==== AI_AvoidObjects__FP8Car_tObj_Orig  [00035258] ====
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(58)]
        public static void AI_AvoidObjects__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            var hook = __HookSlots[58];
            if (hook != null) { hook(c, m); return; }
            AI_AvoidObjects__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_AvoidObjects__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m_) {
            PSMemory m = (PSMemory)m_;
            // 00035258: lui $v0, 0x8015
            c.V0 = 2148794368u;

            if (Pgxp.CpuTracking) Lui(2, c.V0);
            // 0003525C: lw $v0, -0x1A5C($v0)
            c.V0 = m.ReadU32((c.V0 + 0xFFFFE5A4u));
            if (Pgxp.CpuTracking) Lw(2, (c.V0 + 0xFFFFE5A4u), c.V0);
            // 00035260: addiu $sp, $sp, -0x18
            { uint __v = c.SP; c.SP = c.SP + 0xFFFFFFE8u; if (Pgxp.CpuTracking) Addi(29, (ushort)(29), (short)(-0x18), c.SP, __v); }
            // 00035264: beqz $v0, 0x35280
            if ((c.V0 == 0)) {
                // 00035268: sw $ra, 0x10($sp)
                m.WriteU32((c.SP + 0x10u), c.RA);
                if (Pgxp.CpuTracking) Sw(31, (c.SP + 0x10u), c.RA);
            }
            else {
                // 00035268: sw $ra, 0x10($sp)
                m.WriteU32((c.SP + 0x10u), c.RA);
                if (Pgxp.CpuTracking) Sw(31, (c.SP + 0x10u), c.RA);
                // 0003526C: lui $a1, 0x8015
                c.A1 = 2148794368u;

                if (Pgxp.CpuTracking) Lui(5, c.A1);
                // 00035270: lw $a1, -0x1A58($a1)
                c.A1 = m.ReadU32((c.A1 + 0xFFFFE5A8u));
                if (Pgxp.CpuTracking) Lw(5, (c.A1 + 0xFFFFE5A8u), c.A1);
                // 00035274: jal 0x33304
                c.RA = 2147852604u;

                if (Pgxp.CpuTracking) Const(31, c.RA);
                AI_AddCollidableObjects__FP8Car_tObjP5Group(c, m);
            }
            // 00035280: lw $ra, 0x10($sp)
            c.RA = m.ReadU32((c.SP + 0x10u));
            if (Pgxp.CpuTracking) Lw(31, (c.SP + 0x10u), c.RA);
            // 00035284: addiu $sp, $sp, 0x18

            { uint __v = c.SP; c.SP = c.SP + 0x18u; if (Pgxp.CpuTracking) Addi(29, (ushort)(29), (short)(short)(0x18u), c.SP, __v); }
            // 00035288: jr $ra
            return;
        }
        // ==== AI_AvoidSpikeBelt__FP8Car_tObj_Orig  [00033B58] ====
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(59)]
        public static void AI_AvoidSpikeBelt__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            var hook = __HookSlots[59];
            if (hook != null) { hook(c, m); return; }
            AI_AvoidSpikeBelt__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AI_AvoidSpikeBelt__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, IMemory m_) {
            PSMemory m = (PSMemory)m_;
            // 00033B58: addiu $sp, $sp, -0x30
            { uint __v = c.SP; c.SP = c.SP + 0xFFFFFFD0u; if (Pgxp.CpuTracking) Addi(29, (ushort)(29), (short)(-0x30), c.SP, __v); }
            // 00033B5C: sw $s0, 0x28($sp)
            m.WriteU32((c.SP + 0x28u), c.S0);
            if (Pgxp.CpuTracking) Sw(16, (c.SP + 0x28u), c.S0);
            // 00033B60: move $s0, $a0
            c.S0 = c.A0;

            if (Pgxp.CpuTracking) Move(16, 4, c.S0);
            // 00033B64: addiu $a0, $sp, 0x18
            { uint __v = c.SP; c.A0 = c.SP + 0x18u; if (Pgxp.CpuTracking) Addi(4, (ushort)(29), (short)(short)(0x18u), c.A0, __v); }
            // 00033B68: addiu $a1, $sp, 0x1C
            { uint __v = c.SP; c.A1 = c.SP + 0x1Cu; if (Pgxp.CpuTracking) Addi(5, (ushort)(29), (short)(short)(0x1Cu), c.A1, __v); }
            // 00033B6C: sw $ra, 0x2C($sp)
            m.WriteU32((c.SP + 0x2Cu), c.RA);
            if (Pgxp.CpuTracking) Sw(31, (c.SP + 0x2Cu), c.RA);
            // 00033B70: addiu $a2, $sp, 0x20
            { uint __v = c.SP; c.A2 = c.SP + 0x20u; if (Pgxp.CpuTracking) Addi(6, (ushort)(29), (short)(short)(0x20u), c.A2, __v); }
            // 00033B74: jal 0x3485C
            c.RA = 2147852652u;

            if (Pgxp.CpuTracking) Const(31, c.RA);
            BWorld_GetSpikeBelt__FPiN20(c, m);
            // 00033B78: bnez $v0, 0x33BA8
            if ((c.V0 != 0)) {
                // 00033B7C: lw $a0, 0x18($sp)
                c.A0 = m.ReadU32((c.SP + 0x18u));
                if (Pgxp.CpuTracking) Lw(4, (c.SP + 0x18u), c.A0);
                // 00033B80: move $a1, $s0
                c.A1 = c.S0;

                if (Pgxp.CpuTracking) Move(5, 16, c.A1);
                // 00033B84: jal 0x3A724
                c.RA = 2147852672u;

                if (Pgxp.CpuTracking) Const(31, c.RA);
                AIWorld_ApxSplineDistance__FiP8Car_tObj(c, m);
                // 00033B88: lw $v1, 0x554($s0)
                c.V1 = m.ReadU32((c.S0 + 0x554u));
                if (Pgxp.CpuTracking) Lw(3, (c.S0 + 0x554u), c.V1);
                // 00033B8C: mult $v0, $v1
                {
                    uint _mlt_am = c.V0;
                    uint _mlt_bm = c.V1;
                    long _mlt_r = (long) (int)(_mlt_am) *  (long) (int)(_mlt_bm);
                    c.LO = (uint) _mlt_r;
                    c.HI = (uint) (_mlt_r >> 32);

                    if (Pgxp.CpuTracking) Mult(2, 3, c.HI, c.LO, _mlt_am, _mlt_bm, true);
                }
                // 00033B90: lui $v0, 0x6346
                c.V0 = 6488064u;

                if (Pgxp.CpuTracking) Lui(2, c.V0);
                // 00033B94: ori $v0, $v0, 0xFFFE
                { uint __v = c.V0; c.V0 = c.V0 | 0xFFFEu; if (Pgxp.CpuTracking) Ori(2, (ushort)(2), (ushort)(0xFFFEu), c.V0, __v); }
                // 00033B98: mflo $t0
                c.T0 = c.LO;

                if (Pgxp.CpuTracking) Mflo(8, c.T0, c.LO);
                // 00033B9C: addiu $v1, $t0, -0x1
                { uint __v = c.T0; c.V1 = c.T0 + 0xFFFFFFFFu; if (Pgxp.CpuTracking) Addi(3, (ushort)(8), (short)(-0x1), c.V1, __v); }
                // 00033BA0: sltu $v0, $v0, $v1
                { uint __va = c.V0; uint __vb = c.V1; c.V0 = (__va < __vb) ? 1u : 0u; if (Pgxp.CpuTracking) Sltu(2, 2, 3, c.V0, __va, __vb); }
                // 00033BA4: bnez $v0, 0x33BB4
                if ((c.V0 != 0)) {
                    // 00033BA8: move $a0, $s0
                    c.A0 = c.S0;

                    if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                }
                else {
                    // 00033BA8: move $a0, $s0
                    c.A0 = c.S0;

                    if (Pgxp.CpuTracking) Move(4, 16, c.A0);
                    // 00033BAC: lui $a1, 0xFFE0
                    c.A1 = 4292345856u;

                    if (Pgxp.CpuTracking) Lui(5, c.A1);
                    // 00033BB0: lw $a2, 0x1C($sp)
                    c.A2 = m.ReadU32((c.SP + 0x1Cu));
                    if (Pgxp.CpuTracking) Lw(6, (c.SP + 0x1Cu), c.A2);
                    // 00033BB4: lw $a3, 0x20($sp)
                    c.A3 = m.ReadU32((c.SP + 0x20u));
                    if (Pgxp.CpuTracking) Lw(7, (c.SP + 0x20u), c.A3);
                    // 00033BB8: lw $v0, 0x18($sp)
                    c.V0 = m.ReadU32((c.SP + 0x18u));
                    if (Pgxp.CpuTracking) Lw(2, (c.SP + 0x18u), c.V0);
                    // 00033BBC: addu $a3, $a2, $a3
                    { uint __va = c.A2; uint __vb = c.A3; c.A3 = __va + __vb; if (Pgxp.CpuTracking) Add(7, 6, 7, c.A3, __va, __vb); }
                    // 00033BC0: sw $v0, 0x10($sp)
                    m.WriteU32((c.SP + 0x10u), c.V0);
                    if (Pgxp.CpuTracking) Sw(2, (c.SP + 0x10u), c.V0);
                    // 00033BC4: jal 0x344DC
                    c.RA = 2147852740u;

                    if (Pgxp.CpuTracking) Const(31, c.RA);
                    AI_SubmitObstacle__FP8Car_tObjiiii(c, m);
                }
            }
            // 00033BD0: lw $ra, 0x2C($sp)
            c.RA = m.ReadU32((c.SP + 0x2Cu));
            if (Pgxp.CpuTracking) Lw(31, (c.SP + 0x2Cu), c.RA);
            // 00033BD4: lw $s0, 0x28($sp)
            c.S0 = m.ReadU32((c.SP + 0x28u));
            if (Pgxp.CpuTracking) Lw(16, (c.SP + 0x28u), c.S0);
            // 00033BD8: addiu $sp, $sp, 0x30

            { uint __v = c.SP; c.SP = c.SP + 0x30u; if (Pgxp.CpuTracking) Addi(29, (ushort)(29), (short)(short)(0x30u), c.SP, __v); }
            // 00033BDC: jr $ra
            return;
        }
        // ==== AI_SubmitObstacle__FP8Car_tObjiiii_Orig  [000344DC] ====
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(60)]
        public static void AI_SubmitObstacle__FP8Car_tObjiiii(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
            var hook = __HookSlots[60];
            if (hook != null) { hook(c, m); return; }
            AI_SubmitObstacle__FP8Car_tObjiiii_Orig(c, m);
        }
    } // nfs4
} // Recompiled
