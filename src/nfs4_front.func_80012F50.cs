// Recompiled file: nfs4/nfs4_front.cs
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Dispatcher for slot 4. A hook installed there replaces the whole routine, so `_Orig`
        /// runs only if the hook calls it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(4)]
        public static void func_80012F50(CpuContext c, IMemory m) {
            // The slot is read once into a local so that the null check and the call see the same
            // delegate.
            Action<CpuContext, IMemory>? hook = __HookSlots[4];
            if (hook != null) {
                hook(c, m);
            } else {
                func_80012F50_Orig(c, m);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F50_Orig(CpuContext c, IMemory m) {
            // Arguments: a0 is a view pointer that is kept in s1 and passed on. a1 and a2 feed the
            // projection. a3 indexes the word table. Four more arguments come from the caller's
            // stack.
            PSMemory psm = (PSMemory)m;
            // 0x80012F50: addiu         $sp, $sp, -0x98
            uint __pgxpAddr_80013004 = c.SP;
            // The frame is 152 bytes. s0–s7 and ra are saved at 112..144 and restored in reverse
            // at the end, so any new exit path must restore them first.
            c.SP = c.SP - 152u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-152), c.SP, __pgxpAddr_80013004);
            // 0x80012F54: sw            $s5, 0x84($sp)
            psm.WriteU32(c.SP + 132u, c.S5);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 132u, c.S5);
            // 0x80012F58: lw            $s5, 0xA8($sp)
            c.S5 = psm.ReadU32(c.SP + 168u);
            // 168 is 152 plus the 16-byte argument home area, so offsets 168, 172, 176 and 180
            // read the fifth to eighth caller arguments into s5, s4, s6 and s7.
            if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 168u, c.S5);
            // 0x80012F5C: sw            $s4, 0x80($sp)
            psm.WriteU32(c.SP + 128u, c.S4);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128u, c.S4);
            // 0x80012F60: lw            $s4, 0xAC($sp)
            c.S4 = psm.ReadU32(c.SP + 172u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 172u, c.S4);
            // 0x80012F64: sw            $s6, 0x88($sp)
            psm.WriteU32(c.SP + 136u, c.S6);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 136u, c.S6);
            // 0x80012F68: lw            $s6, 0xB0($sp)
            c.S6 = psm.ReadU32(c.SP + 176u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 176u, c.S6);
            // 0x80012F6C: sw            $s7, 0x8c($sp)
            psm.WriteU32(c.SP + 140u, c.S7);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 140u, c.S7);
            // 0x80012F70: lw            $s7, 0xB4($sp)
            c.S7 = psm.ReadU32(c.SP + 180u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 180u, c.S7);
            // 0x80012F74: sw            $s1, 0x74($sp)
            psm.WriteU32(c.SP + 116u, c.S1);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116u, c.S1);
            // 0x80012F78: move          $s1, $a0
            c.S1 = c.A0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // 0x80012F7C: sw            $s2, 0x78($sp)
            psm.WriteU32(c.SP + 120u, c.S2);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 120u, c.S2);
            // 0x80012F80: move          $s2, $a1
            c.S2 = c.A1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // 0x80012F84: sw            $s3, 0x7c($sp)
            psm.WriteU32(c.SP + 124u, c.S3);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 124u, c.S3);
            // 0x80012F88: move          $s3, $a2
            c.S3 = c.A2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            // 0x80012F8C: sw            $s0, 0x70($sp)
            psm.WriteU32(c.SP + 112u, c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112u, c.S0);
            // 0x80012F90: sw            $ra, 0x90($sp)
            psm.WriteU32(c.SP + 144u, c.RA);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 144u, c.RA);
            // 0x80012F98: move          $s0, $a3
            c.S0 = c.A3;
            // This move sits in the jal's delay slot and runs before the call, so it is emitted
            // ahead of it. The same ordering applies at every jal below: moving such a line after
            // the call would leave the callee with stale argument registers.
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            // 0x80012F94: jal           TrsProj_ResetTransPrecision__Fv
            c.RA = 0x80012F9Cu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TrsProj_ResetTransPrecision__Fv(c, m);
            // 0x80012F9C: addiu         $a0, $s2, -0x100
            uint __pgxpAddr_8001300C = c.S2;
            // Projection origin is offset from the inputs. For example, a1=320 and a2=240 give 64
            // and 112, with a fixed size of 512 by 256.
            c.A0 = c.S2 - 256u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, unchecked((short)-256), c.A0, __pgxpAddr_8001300C);
            // 0x80012FA0: addiu         $a1, $s3, -0x80
            uint __pgxpAddr_80013010 = c.S3;
            c.A1 = c.S3 - 128u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, unchecked((short)-128), c.A1, __pgxpAddr_80013010);
            // 0x80012FA4: addiu         $a2, $zero, 0x200
            c.A2 = 512u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // 0x80012FAC: addiu         $a3, $zero, 0x100
            c.A3 = 256u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // 0x80012FA8: jal           TrsProj_SetMenuProjection__Fiiii
            c.RA = 0x80012FB0u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TrsProj_SetMenuProjection__Fiiii(c, m);
            // 0x80012FB0: addiu         $a0, $sp, 0x10
            uint __pgxpAddr_80013014 = c.SP;
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __pgxpAddr_80013014);
            // 0x80012FB4: lui           $v0, 0x8005
            c.V0 = 2147811328u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80012FB8: addiu         $v0, $v0, 0x174C
            uint __pgxpAddr_80013018 = c.V0;
            c.V0 = c.V0 + 5964u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)5964), c.V0, __pgxpAddr_80013018);
            // 0x80012FBC: sll           $s0, $s0, 2
            uint __pgxpAddr_8001301C = c.S0;
            // s0 becomes the address of word a3 in the table: a3=2 gives 0x8005174C + 8. Nothing
            // bounds-checks the index, so the caller must keep it in range.
            c.S0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, __pgxpAddr_8001301C);
            // 0x80012FC0: addu          $s0, $s0, $v0
            uint __pgxpAddr_80013020 = c.S0;
            uint __pgxpRs_80013020 = c.V0;
            c.S0 = __pgxpAddr_80013020 + __pgxpRs_80013020;
            if(Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, __pgxpAddr_80013020, __pgxpRs_80013020);
            // 0x80012FC4: lw            $v0, 0x0($s0)
            c.V0 = psm.ReadU32(c.S0);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            // 0x80012FC8: move          $a1, $s4
            c.A1 = c.S4;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            // 0x80012FCC: addu          $v0, $v0, $s5
            uint __pgxpAddr_80013030 = c.V0;
            uint __pgxpRs_80013030 = c.S5;
            // The table word is increased by the fifth argument and written back, so each call
            // accumulates into it. The addition wraps silently on overflow.
            c.V0 = __pgxpAddr_80013030 + __pgxpRs_80013030;
            if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, __pgxpAddr_80013030, __pgxpRs_80013030);
            // 0x80012FD4: sw            $v0, 0x0($s0)
            psm.WriteU32(c.S0, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            // 0x80012FD0: jal           xformy
            c.RA = 0x80012FD8u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // xformy fills the 16-byte-offset buffer with s4 as input. The next multiply reads
            // that buffer as its second operand, so this call must come first.
            nfs4_nfs4.xformy(c, m);
            // 0x80012FD8: addiu         $a0, $sp, 0x48
            uint __pgxpAddr_80013038 = c.SP;
            c.A0 = c.SP + 72u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, __pgxpAddr_80013038);
            // 0x80012FDC: addiu         $a1, $sp, 0x10
            uint __pgxpAddr_8001303C = c.SP;
            c.A1 = c.SP + 16u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, __pgxpAddr_8001303C);
            // 0x80012FE0: addiu         $s2, $s1, 0x14
            uint __pgxpAddr_80013040 = c.S1;
            c.S2 = c.S1 + 20u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 17, unchecked((short)20), c.S2, __pgxpAddr_80013040);
            // 0x80012FE4: move          $a2, $s2
            c.A2 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            // 0x80012FE8: lui           $v0, 0x1
            c.V0 = 65536u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80012FEC: sw            $v0, 0x48($sp)
            psm.WriteU32(c.SP + 72u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 72u, c.V0);
            // 0x80012FF0: sw            $v0, 0x58($sp)
            psm.WriteU32(c.SP + 88u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88u, c.V0);
            // 0x80012FF4: sw            $v0, 0x68($sp)
            psm.WriteU32(c.SP + 104u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 104u, c.V0);
            // 0x80012FF8: ori           $v0, $zero, 0x8980
            uint __pgxpRt_800130D8 = 0u;
            c.V0 = 35200u;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)35200), c.V0, __pgxpRt_800130D8);
            // 0x80012FFC: sw            $zero, 0x4C($sp)
            psm.WriteU32(c.SP + 76u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 76u, 0u);
            // 0x80013000: sw            $zero, 0x50($sp)
            psm.WriteU32(c.SP + 80u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 80u, 0u);
            // 0x80013004: sw            $zero, 0x54($sp)
            psm.WriteU32(c.SP + 84u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 84u, 0u);
            // 0x80013008: sw            $zero, 0x5C($sp)
            psm.WriteU32(c.SP + 92u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 92u, 0u);
            // 0x8001300C: sw            $zero, 0x60($sp)
            psm.WriteU32(c.SP + 96u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 96u, 0u);
            // 0x80013010: sw            $zero, 0x64($sp)
            psm.WriteU32(c.SP + 100u, 0u);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 100u, 0u);
            // 0x80013018: sw            $v0, 0x58($sp)
            psm.WriteU32(c.SP + 88u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88u, c.V0);
            // 0x80013014: jal           Math_fasttransmult__FP10matrixtdefN20
            c.RA = 0x8001301Cu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.Math_fasttransmult__FP10matrixtdefN20(c, m);
            // 0x8001301C: move          $a0, $s2
            c.A0 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // 0x80013020: addiu         $s3, $s1, 0x44
            uint __pgxpAddr_800130E0 = c.S1;
            // s2 (view+20) and s3 (view+68) are callee-saved and stay valid across the calls
            // below. transpose writes from the first into the second.
            c.S3 = c.S1 + 68u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(19, 17, unchecked((short)68), c.S3, __pgxpAddr_800130E0);
            // 0x80013028: move          $a1, $s3
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // 0x80013024: jal           transpose
            c.RA = 0x8001302Cu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.transpose(c, m);
            // 0x8001302C: lui           $s0, 0x4780
            c.S0 = 1199570944u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // 0x80013030: move          $a0, $s6
            c.A0 = c.S6;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            // 0x80013034: sw            $zero, 0x38($sp)
            psm.WriteU32(c.SP + 56u, 0u);
            // This zeroes the first word of the three-word vector at sp+56.
            if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 56u, 0u);
            // 0x8001303C: move          $a1, $s0
            c.A1 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // 0x80013038: jal           __mulsf3
            c.RA = 0x80013040u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.__mulsf3(c, m);
            // 0x80013044: move          $a0, $v0
            c.A0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // 0x80013040: jal           __fixsfsi
            c.RA = 0x80013048u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // __fixsfsi truncates the product toward zero, giving 16.16 fixed point. For example,
            // 1.5f times 65536 gives 98304.
            nfs4_nfs4.__fixsfsi(c, m);
            // 0x80013048: move          $a0, $s7
            c.A0 = c.S7;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
            // 0x8001304C: move          $a1, $s0
            c.A1 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // 0x80013054: sw            $v0, 0x3C($sp)
            psm.WriteU32(c.SP + 60u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
            // 0x80013050: jal           __mulsf3
            c.RA = 0x80013058u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.__mulsf3(c, m);
            // 0x8001305C: move          $a0, $v0
            c.A0 = c.V0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            // 0x80013058: jal           __fixsfsi
            c.RA = 0x80013060u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.__fixsfsi(c, m);
            // 0x80013060: addiu         $s0, $sp, 0x38
            uint __pgxpAddr_80013110 = c.SP;
            // s0 now points at the vector at sp+56 and keeps that value through both transform
            // calls.
            c.S0 = c.SP + 56u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, unchecked((short)56), c.S0, __pgxpAddr_80013110);
            // 0x80013064: move          $a0, $s0
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x80013068: move          $a1, $s2
            c.A1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // 0x8001306C: addiu         $a2, $s1, 0x8
            uint __pgxpAddr_80013118 = c.S1;
            c.A2 = c.S1 + 8u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)8), c.A2, __pgxpAddr_80013118);
            // 0x80013074: sw            $v0, 0x40($sp)
            psm.WriteU32(c.SP + 64u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
            // 0x80013070: jal           transform
            c.RA = 0x80013078u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This transforms the vector (0, fix(s6), fix(s7)) by the matrix at view+20 into
            // view+8.
            nfs4_nfs4.transform(c, m);
            // 0x80013078: lw            $v0, 0x8($s1)
            c.V0 = psm.ReadU32(c.S1 + 8u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 8u, c.V0);
            // 0x8001307C: move          $a0, $s0
            c.A0 = c.S0;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // 0x80013080: subu          $v0, $zero, $v0
            uint __pgxpRt_80013160 = 0u;
            uint __pgxpRs_80013160 = c.V0;
            // Negation is a subtraction from zero, so it wraps: 0x80000000 negates to itself.
            c.V0 = __pgxpRt_80013160 - __pgxpRs_80013160;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __pgxpRt_80013160, __pgxpRs_80013160);
            // 0x80013084: sw            $v0, 0x38($sp)
            psm.WriteU32(c.SP + 56u, c.V0);
            // The vector is refilled with the negated view+8, view+12 and view+16 words, which are
            // read after the first transform wrote them. Swapping the two transform calls would
            // negate stale data.
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
            // 0x80013088: lw            $v0, 0xC($s1)
            c.V0 = psm.ReadU32(c.S1 + 12u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 12u, c.V0);
            // 0x8001308C: move          $a1, $s3
            c.A1 = c.S3;
            if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            // 0x80013090: subu          $v0, $zero, $v0
            uint __pgxpRt_80013170 = 0u;
            uint __pgxpRs_80013170 = c.V0;
            c.V0 = __pgxpRt_80013170 - __pgxpRs_80013170;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __pgxpRt_80013170, __pgxpRs_80013170);
            // 0x80013094: sw            $v0, 0x3C($sp)
            psm.WriteU32(c.SP + 60u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
            // 0x80013098: lw            $v0, 0x10($s1)
            c.V0 = psm.ReadU32(c.S1 + 16u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16u, c.V0);
            // 0x8001309C: addiu         $a2, $s1, 0x38
            uint __pgxpAddr_8001314C = c.S1;
            c.A2 = c.S1 + 56u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)56), c.A2, __pgxpAddr_8001314C);
            // 0x800130A0: subu          $v0, $zero, $v0
            uint __pgxpRt_80013180 = 0u;
            uint __pgxpRs_80013180 = c.V0;
            c.V0 = __pgxpRt_80013180 - __pgxpRs_80013180;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __pgxpRt_80013180, __pgxpRs_80013180);
            // 0x800130A8: sw            $v0, 0x40($sp)
            psm.WriteU32(c.SP + 64u, c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64u, c.V0);
            // 0x800130A4: jal           transform
            c.RA = 0x800130ACu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The second transform uses the transposed matrix at view+68 and writes to view+56.
            nfs4_nfs4.transform(c, m);
            // 0x800130AC: jal           Texture_LoadMenuTexture__Fv
            c.RA = 0x800130B4u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The texture load comes after both transforms and before the word store and showroom
            // draw. It takes no arguments, so only its side effects matter here.
            nfs4_nfs4.Texture_LoadMenuTexture__Fv(c, m);
            // 0x800130B4: lui           $v0, 0x40
            c.V0 = 4194304u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x800130B8: ori           $v0, $v0, 0x4040
            uint __pgxpAddr_80013194 = c.V0;
            c.V0 = c.V0 | 16448u;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)16448), c.V0, __pgxpAddr_80013194);
            // 0x800130BC: lui           $at, 0x1F80
            c.At = 528482304u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // 0x800130C0: sw            $v0, 0x8C($at)
            psm.WriteU32(c.At + 140u, c.V0);
            // The 0x00404040 word is stored at 0x1F80008C just before the showroom call, so that
            // call sees it.
            if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 140u, c.V0);
            // 0x800130C8: move          $a0, $s1
            c.A0 = c.S1;
            if(Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // 0x800130C4: jal           R3DCar_Showroom__FP13DRender_tView
            c.RA = 0x800130CCu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The showroom draw receives the same view pointer that was passed in a0 on entry.
            nfs4_nfs4.R3DCar_Showroom__FP13DRender_tView(c, m);
            // 0x800130CC: lw            $ra, 0x90($sp)
            c.RA = psm.ReadU32(c.SP + 144u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 144u, c.RA);
            // 0x800130D0: lw            $s7, 0x8C($sp)
            c.S7 = psm.ReadU32(c.SP + 140u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140u, c.S7);
            // 0x800130D4: lw            $s6, 0x88($sp)
            c.S6 = psm.ReadU32(c.SP + 136u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136u, c.S6);
            // 0x800130D8: lw            $s5, 0x84($sp)
            c.S5 = psm.ReadU32(c.SP + 132u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132u, c.S5);
            // 0x800130DC: lw            $s4, 0x80($sp)
            c.S4 = psm.ReadU32(c.SP + 128u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128u, c.S4);
            // 0x800130E0: lw            $s3, 0x7C($sp)
            c.S3 = psm.ReadU32(c.SP + 124u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124u, c.S3);
            // 0x800130E4: lw            $s2, 0x78($sp)
            c.S2 = psm.ReadU32(c.SP + 120u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120u, c.S2);
            // 0x800130E8: lw            $s1, 0x74($sp)
            c.S1 = psm.ReadU32(c.SP + 116u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
            // 0x800130EC: lw            $s0, 0x70($sp)
            c.S0 = psm.ReadU32(c.SP + 112u);
            if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
            // 0x800130F4: addiu         $sp, $sp, 0x98
            uint __pgxpAddr_8001314C_2 = c.SP;
            c.SP = c.SP + 152u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)152), c.SP, __pgxpAddr_8001314C_2);
            // 0x800130F0: jr            $ra

            return;
        }

        /// <summary>
        /// Dispatcher for slot 5. It follows the same replace-or-fall-through rule as slot 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(5)]
        public static void __14tFEApplication(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? hook = __HookSlots[5];
            if (hook != null) {
                hook(c, m);
            } else {
                __14tFEApplication_Orig(c, m);
            }
        }

    }
}
