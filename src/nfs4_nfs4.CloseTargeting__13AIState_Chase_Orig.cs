namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CloseTargeting__13AIState_Chase_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) { RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m; uint start__start = c.SP;
c.SP = c.SP - 56;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, - 56, c.SP, start__start);
b.WriteU32(c.SP+20, c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP+20, c.S1);
c.S1 = c.A0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
b.WriteU32(c.SP+32, c.S4);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP+32, c.S4);
c.S4 = 0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4);
b.WriteU32(c.SP+36, c.S5);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP+36, c.S5);
c.S5 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 20, c.S5);
b.WriteU32(c.SP+52, c.RA);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP+52, c.RA);
b.WriteU32(c.SP+48, c.FP);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, c.SP+48, c.FP);
b.WriteU32(c.SP+44, c.S7);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, c.SP+44, c.S7);
b.WriteU32(c.SP+40, c.S6);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP+40, c.S6);
b.WriteU32(c.SP+28, c.S3);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP+28, c.S3);
b.WriteU32(c.SP+24, c.S2);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP+24, c.S2);
b.WriteU32(c.SP+16, c.S0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP+16, c.S0);
c.V0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
c.FP = b.ReadU32(c.V0+1364);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.V0+1364, c.FP);
c.A1 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
c.RA = 2147945780;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
// 0x800AC434: jal 0x800AC160
DoNitrous__13AIState_Chasei(c, m);
c.V0 = b.ReadU32(c.S1+112);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+112, c.V0);
if (c.V0 == 0) {
// 0x800AC448: or         $s0, $s4, $zero
c.S0 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 20, c.S0);
} else {
// 0x800AC448: or         $s0, $s4, $zero
c.S0 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 20, c.S0);
// 0x800AC44C: or         $s2, $s4, $zero
c.S2 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 20, c.S2);
// 0x800AC450: or         $s3, $s4, $zero
c.S3 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 20, c.S3);
// 0x800AC454: or         $a0, $s1, $zero
c.A0 = c.S1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
// 0x800AC458: or         $a1, $s4, $zero
c.A1 = c.S4;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1);
c.RA = 2147945816;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
// 0x800AC46C: jal 0x800AC160
DoNitrous__13AIState_Chasei(c, m);
goto L_800AC480;
}
// 0x800AC470: lw         $s3, 0x5C($s1)
c.S3 = b.ReadU32(c.S1+92);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.S1+92, c.S3);
// 0x800AC474: lw         $s2, 0x58($s1)
c.S2 = b.ReadU32(c.S1+88);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.S1+88, c.S2);
L_800AC480:
// 0x800AC480: lw         $v0, 0x6C($s1)
c.V0 = b.ReadU32(c.S1+108);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+108, c.V0);
{ uint rsv = c.V0; uint rtv = c.FP; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC48C: lw         $v0, 0x48($s1)
c.V0 = b.ReadU32(c.S1+72);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+72, c.V0);
c.V1 = b.ReadU32(c.V0+308);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0+308, c.V1);
{ uint rsv = 0; uint rtv = c.V1; c.V0 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, rsv, rtv); }
// 0x800AC490: mflo       $a0
c.A0 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
// 0x800AC49C: slt        $v0, $a0, $v0
{ uint rsv = c.A0; uint rtv = c.V0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, rsv, rtv); }
if (c.V0 == 0) {
// 0x800AC4A0: slt        $v0, $v1, $a0
{ uint rsv = c.V1; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, rsv, rtv); }
} else {
// 0x800AC4A0: slt        $v0, $v1, $a0
{ uint rsv = c.V1; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, rsv, rtv); }
// 0x800AC4A8: addiu      $s4, $zero, -0x1
c.S4 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
goto L_800AC4CC;
}
if (c.V0 != 0) {
c.S4 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(20, c.S4);
}
L_800AC4CC:
// 0x800AC4CC: lw         $v0, 0x68($s1)
c.V0 = b.ReadU32(c.S1+104);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+104, c.V0);
{ uint rsv = c.V0; uint rtv = c.FP; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC4D4: lw         $v0, 0x48($s1)
c.V0 = b.ReadU32(c.S1+72);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+72, c.V0);
// 0x800AC4D8: lw         $v1, 0x13C($v0)
c.V1 = b.ReadU32(c.V0+316);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0+316, c.V1);
// 0x800AC4DC: lui        $a1, 0x2
c.A1 = 131072;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
// 0x800AC4E0: subu       $v0, $a1, $v1
{ uint rsv = c.A1; uint rtv = c.V1; c.V0 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 5, 3, c.V0, rsv, rtv); }
// 0x800AC4E4: mflo       $a0
c.A0 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
// 0x800AC4E8: slt        $v0, $a0, $v0
{ uint rsv = c.A0; uint rtv = c.V0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, rsv, rtv); }
if (c.V0 == 0) {
// 0x800AC4EC: addu       $v0, $v1, $a1
{ uint rsv = c.V1; uint rtv = c.A1; c.V0 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 5, c.V0, rsv, rtv); }
} else {
// 0x800AC4EC: addu       $v0, $v1, $a1
{ uint rsv = c.V1; uint rtv = c.A1; c.V0 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 5, c.V0, rsv, rtv); }
// 0x800AC4F8: addiu      $s5, $zero, -0x1
c.S5 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
goto L_800AC50C;
}
// 0x800AC4F0: slt        $v0, $v0, $a0
{ uint rsv = c.V0; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, rsv, rtv); }
if (c.V0 != 0) {
c.S5 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(21, c.S5);
}
L_800AC50C:
// 0x800AC50C: lw         $v0, 0x68($s1)
c.V0 = b.ReadU32(c.S1+104);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+104, c.V0);
{ uint rsv = c.V0; uint rtv = c.FP; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC514: lw         $v0, 0x48($s1)
c.V0 = b.ReadU32(c.S1+72);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+72, c.V0);
// 0x800AC518: lw         $v1, 0x13C($v0)
c.V1 = b.ReadU32(c.V0+316);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0+316, c.V1);
// 0x800AC51C: lui        $v0, 0x2
c.V0 = 131072;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
// 0x800AC520: addu       $v1, $v1, $v0
{ uint rsv = c.V1; uint rtv = c.V0; c.V1 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, rsv, rtv); }
// 0x800AC524: subu       $v0, $zero, $v1
{ uint rsv = 0; uint rtv = c.V1; c.V0 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, rsv, rtv); }
// 0x800AC528: mflo       $a0
c.A0 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(4, c.A0, c.LO);
// 0x800AC52C: slt        $v0, $a0, $v0
{ uint rsv = c.A0; uint rtv = c.V0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 2, c.V0, rsv, rtv); }
if (c.V0 == 0) {
// 0x800AC530: slt        $v0, $v1, $a0
{ uint rsv = c.V1; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, rsv, rtv); }
} else {
// 0x800AC530: slt        $v0, $v1, $a0
{ uint rsv = c.V1; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 3, 4, c.V0, rsv, rtv); }
// 0x800AC538: addiu      $s0, $zero, -0x1
c.S0 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
goto L_800AC55C;
}
if (c.V0 != 0) {
c.S0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
}
L_800AC55C:
if (c.S4 == c.S3 && c.S5 == c.S2) {
// 0x800AC560: lw         $v0, 0x78($s1)
c.V0 = b.ReadU32(c.S1+120);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+120, c.V0);
// 0x800AC564: lui        $v1, 0x8023
c.V1 = 2148794368;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
// 0x800AC568: lw         $v1, -0x27BC($v1)
c.V1 = b.ReadU32(c.V1-10172);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1-10172, c.V1);
{ uint rsv = c.V0; uint rtv = c.V1; c.V0 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, rsv, rtv); }
// 0x800AC570: sw         $v0, 0x78($s1)
b.WriteU32(c.S1+120, c.V0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1+120, c.V0);
} else {
// 0x800AC574: sw         $zero, 0x78($s1)
b.WriteU32(c.S1+120, 0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1+120, 0);
}
{ uint rsv = c.S0; uint rtv = c.S2; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(16, 18, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC580: or         $a0, $zero, $zero
c.A0 = 0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
// 0x800AC584: or         $s6, $a0, $zero
c.S6 = c.A0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
// 0x800AC588: addiu      $v0, $zero, -0x1
c.V0 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
// 0x800AC58C: mflo       $t1
c.T1 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
if (c.T1 != c.V0) {
// 0x800AC594: addiu      $s7, $zero, 0x1
c.S7 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7);
} else {
// 0x800AC594: addiu      $s7, $zero, 0x1
c.S7 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(23, c.S7);
// 0x800AC598: or         $s6, $s3, $zero
c.S6 = c.S3;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 19, c.S6);
if (c.S6 != 0) {
goto L_800AC630;
}
// 0x800AC5A4: or         $s6, $v0, $zero
c.S6 = c.V0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 2, c.S6);
goto L_800AC630;
}
{ uint rsv = c.S4; uint rtv = c.S3; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(20, 19, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC5C4: mflo       $t1
c.T1 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
if (c.T1 == c.V0 && c.S0 == 0) {
// 0x800AC5CC: addiu      $a0, $zero, -0x1
c.A0 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
// 0x800AC5D0: or         $s7, $zero, $zero
c.S7 = 0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 0, c.S7);
} else {
if (c.S3 != 0) {
// 0x800AC5E4: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
} else {
// 0x800AC5E4: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
if (c.S0 == 0) {
// 0x800AC5F0: lw         $v0, 0x70($s1)
c.V0 = b.ReadU32(c.S1+112);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+112, c.V0);
if (c.V0 != 0) {
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
} else {
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
c.S7 = 0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(23, 0, c.S7);
goto L_800AC630;
}
}
}
if (c.S2 == c.V0 && c.S0 == c.S2) {
if (c.S4 != 0) {
// 0x800AC608: lui        $v0, 0x13
c.V0 = 1245184;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
} else {
// 0x800AC608: lui        $v0, 0x13
c.V0 = 1245184;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
// 0x800AC60C: lw         $v1, 0x68($s1)
c.V1 = b.ReadU32(c.S1+104);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1+104, c.V1);
// 0x800AC614: ori        $v0, $v0, 0xFFFF
{ uint rsv = c.V0; c.V0 = rsv | 65535; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, rsv); }
// 0x800AC618: slt        $v0, $v0, $v1
{ uint rsv = c.V0; uint rtv = c.V1; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, rsv, rtv); }
if (c.V0 == 0) {
// 0x800AC624: addiu      $a0, $zero, -0x2
c.A0 = 4294967294;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
}
}
}
}
L_800AC630:
// 0x800AC634: lw         $s0, 0x40($s1)
c.S0 = b.ReadU32(c.S1+64);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S1+64, c.S0);
if ((int)c.S0 > 0) {
// 0x800AC640: slt        $v0, $s5, $s2
{ uint rsv = c.S5; uint rtv = c.S2; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 21, 18, c.V0, rsv, rtv); }
} else {
// 0x800AC640: slt        $v0, $s5, $s2
{ uint rsv = c.S5; uint rtv = c.S2; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 21, 18, c.V0, rsv, rtv); }
// 0x800AC648: subu       $s0, $zero, $s0
{ uint rsv = 0; uint rtv = c.S0; c.S0 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(16, 0, 16, c.S0, rsv, rtv); }
}
if (c.V0 != 0) {
// 0x800AC654: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
} else {
// 0x800AC654: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
if (c.A0 != c.V0) {
// 0x800AC660: slt        $v0, $s2, $s5
{ uint rsv = c.S2; uint rtv = c.S5; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 21, c.V0, rsv, rtv); }
goto L_800AC690;
}
// 0x800AC660: slt        $v0, $s2, $s5
{ uint rsv = c.S2; uint rtv = c.S5; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 21, c.V0, rsv, rtv); }
}
// 0x800AC678: or         $a0, $s0, $zero
c.A0 = c.S0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
// 0x800AC67C: lui        $a1, 0x1
c.A1 = 65536;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
// 0x800AC680: ori        $a1, $a1, 0x6666
{ uint rsv = c.A1; c.A1 = rsv | 26214; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)26214, c.A1, rsv); }
goto L_800AC6F8;
L_800AC690:
if (c.V0 != 0) {
// 0x800AC694: addiu      $v0, $zero, -0x1
c.V0 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
} else {
// 0x800AC694: addiu      $v0, $zero, -0x1
c.V0 = 4294967295;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
if (c.A0 == c.V0) {
c.V0 = 1310720;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
} else {
c.V0 = 1310720;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
c.V1 = b.ReadU32(c.S1+104);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1+104, c.V1);
{ uint rsv = c.V0; uint rtv = c.V1; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, rsv, rtv); }
if (c.V0 == 0) {
c.V0 = 589824;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
goto L_800AC6B8;
}
c.V0 = 589824;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
{ uint rsv = c.V0; c.V0 = rsv | 65535; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, rsv); }
{ uint rsv = c.V0; uint rtv = c.V1; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, c.V0, rsv, rtv); }
if (c.V0 == 0 && c.S4 == 0) {
if (c.S3 != 0) {
c.V0 = 4294967294;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
goto L_800AC6BC;
}
c.V0 = 4294967294;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
}
}
}
// 0x800AC6A4: or         $a0, $s1, $zero
c.A0 = c.S1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
// 0x800AC6A8: jal        CalculateCloseTargettingAheadSlowDownFactor__13AIState_Chase
c.RA = 2147946392;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
CalculateCloseTargettingAheadSlowDownFactor__13AIState_Chase(c, m);
// 0x800AC6B0: or         $a0, $s0, $zero
c.A0 = c.S0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
// 0x800AC6B4: or         $a1, $v0, $zero
c.A1 = c.V0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
goto L_800AC6F8;
L_800AC6B8:
// 0x800AC6B8: addiu      $v0, $zero, -0x2
c.V0 = 4294967294;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
L_800AC6BC:
// 0x800AC6BC: bne        $a0, $v0, L_800AC72C
if (c.A0 != c.V0) {
goto L_800AC72C;
}
// 0x800AC6C0: lw         $v1, 0x88($s1)
c.V1 = b.ReadU32(c.S1+136);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1+136, c.V1);
if (c.V1 == 0) {
// 0x800AC6CC: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
} else {
// 0x800AC6CC: addiu      $v0, $zero, 0x1
c.V0 = 1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
if (c.V1 != c.V0) {
c.A1 = 42598;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 0, (ushort)42598, c.A1, 0);
goto L_800AC6F4;
}
c.A1 = 42598;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 0, (ushort)42598, c.A1, 0);
c.A1 = 47841;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 0, (ushort)47841, c.A1, 0);
goto L_800AC6F4;
}
c.A1 = 51773;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 0, (ushort)51773, c.A1, 0);
L_800AC6F4:
// 0x800AC6F4: or         $a0, $s0, $zero
c.A0 = c.S0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
L_800AC6F8:
// 0x800AC6F8: jal        fixedmult
c.RA = 2147946464;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
fixedmult(c, m);
// 0x800AC700: or         $s0, $v0, $zero
c.S0 = c.V0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
L_800AC72C:
// 0x800AC72C: lw         $a0, 0x0($s1)
c.A0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1, c.A0);
// 0x800AC730: jal        AISpeeds_CalcDesiredSpeed__FP8Car_tObj
c.RA = 2147946480;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
AISpeeds_CalcDesiredSpeed__FP8Car_tObj(c, m);
// 0x800AC738: lw         $v0, 0x0($s1)
c.V0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
// 0x800AC73C: lw         $v1, 0x55C($v0)
c.V1 = b.ReadU32(c.V0+1372);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0+1372, c.V1);
if ((int)c.V1 < 0) {
// 0x800AC74C: subu       $v1, $zero, $v1
{ uint rsv = 0; uint rtv = c.V1; c.V1 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, rsv, rtv); }
}
// 0x800AC754: sw         $v1, 0x55C($v0)
b.WriteU32(c.V0+1372, c.V1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0+1372, c.V1);
// 0x800AC758: lw         $a0, 0x0($s1)
c.A0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1, c.A0);
// 0x800AC75C: lw         $v1, 0x55C($a0)
c.V1 = b.ReadU32(c.A0+1372);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0+1372, c.V1);
// 0x800AC764: slt        $v0, $s0, $v1
{ uint rsv = c.S0; uint rtv = c.V1; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 3, c.V0, rsv, rtv); }
if (c.V0 != 0) {
// 0x800AC770: or         $v1, $s0, $zero
c.V1 = c.S0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
}
// 0x800AC778: or         $s0, $v1, $zero
c.S0 = c.V1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 3, c.S0);
// 0x800AC77C: lui        $v0, 0x4
c.V0 = 262144;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
// 0x800AC780: ori        $v0, $v0, 0xFFFF
{ uint rsv = c.V0; c.V0 = rsv | 65535; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, rsv); }
// 0x800AC784: slt        $v0, $v0, $s0
{ uint rsv = c.V0; uint rtv = c.S0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 16, c.V0, rsv, rtv); }
if (c.V0 == 0) {
// 0x800AC78C: lui        $v1, 0x5
c.V1 = 327680;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
} else {
// 0x800AC78C: lui        $v1, 0x5
c.V1 = 327680;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
// 0x800AC794: or         $v1, $s0, $zero
c.V1 = c.S0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
}
{ uint rsv = c.V1; uint rtv = c.FP; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 30, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC79C: mflo       $s0
c.S0 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(16, c.S0, c.LO);
b.WriteU32(c.A0+1372, c.S0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.A0+1372, c.S0);
// 0x800AC7A0: lw         $a0, 0x0($s1)
c.A0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1, c.A0);
// 0x800AC7AC: jal        AI_GenericBeginCycle__FP8Car_tObj
c.RA = 2147946596;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
AI_GenericBeginCycle__FP8Car_tObj(c, m);
if (c.S7 != 0) {
// 0x800AC7B8: lw         $v0, 0x70($s1)
c.V0 = b.ReadU32(c.S1+112);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+112, c.V0);
if (c.V0 == 0) {
// 0x800AC7C4: lui        $t0, 0xF
c.T0 = 983040;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
} else {
// 0x800AC7C4: lui        $t0, 0xF
c.T0 = 983040;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
// 0x800AC7C8: lw         $a0, 0x38($s1)
c.A0 = b.ReadU32(c.S1+56);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1+56, c.A0);
// 0x800AC7D0: lui        $t0, 0x1E
c.T0 = 1966080;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
goto L_800AC8A0;
}
if (c.S6 == 0) {
// 0x800AC7DC: lui        $v1, 0x6
c.V1 = 393216;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
} else {
// 0x800AC7DC: lui        $v1, 0x6
c.V1 = 393216;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
// 0x800AC7E0: lw         $v0, 0x48($s1)
c.V0 = b.ReadU32(c.S1+72);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+72, c.V0);
// 0x800AC7E8: lw         $v0, 0x134($v0)
c.V0 = b.ReadU32(c.V0+308);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0+308, c.V0);
// 0x800AC7F0: addu       $v0, $v0, $v1
{ uint rsv = c.V0; uint rtv = c.V1; c.V0 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, rsv, rtv); }
goto L_800AC804;
}
// 0x800AC7F4: lw         $v0, 0x4C($s1)
c.V0 = b.ReadU32(c.S1+76);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+76, c.V0);
L_800AC804:
{ uint rsv = c.V0; uint rtv = c.FP; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 30, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC810: lw         $v0, 0x38($s1)
c.V0 = b.ReadU32(c.S1+56);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1+56, c.V0);
// 0x800AC80C: mflo       $t1
c.T1 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
// 0x800AC814: addu       $a0, $v0, $t1
{ uint rsv = c.V0; uint rtv = c.T1; c.A0 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 2, 9, c.A0, rsv, rtv); }
// 0x800AC818: lw         $v0, 0x0($s1)
c.V0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
// 0x800AC820: lh         $v0, 0x8($v0)
c.V0 = (uint)(short)b.ReadU16(c.V0+8);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0+8, c.V0);
// 0x800AC824: lui        $v1, 0x8023
c.V1 = 2148794368;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
// 0x800AC828: lw         $v1, -0x2564($v1)
c.V1 = b.ReadU32(c.V1-9548);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1-9548, c.V1);
// 0x800AC82C: sll        $v0, $v0, 5
{ uint rsv = c.V0; c.V0 = rsv << 5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 5, c.V0, rsv); }
// 0x800AC834: addu       $a2, $v0, $v1
{ uint rsv = c.V0; uint rtv = c.V1; c.A2 = rsv + rtv; /*add*/ if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 2, 3, c.A2, rsv, rtv); }
// 0x800AC838: lbu        $v0, 0x1E($a2)
c.V0 = b.ReadU8(c.A2+30);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
// 0x800AC83C: lbu        $a3, 0x1D($a2)
c.A3 = b.ReadU8(c.A2+29);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
// 0x800AC844: sll        $v0, $v0, 15
{ uint rsv = c.V0; c.V0 = rsv << 15; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 15, c.V0, rsv); }
// 0x800AC848: srl        $v1, $a3, 4
{ uint rsv = c.A3; c.V1 = rsv >> 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 7, 4, c.V1, rsv); }
{ uint rsv = c.V0; uint rtv = c.V1; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC854: mflo       $t1
c.T1 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
// 0x800AC858: subu       $a1, $zero, $t1
{ uint rsv = 0; uint rtv = c.T1; c.A1 = rsv - rtv; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 0, 9, c.A1, rsv, rtv); }
// 0x800AC85C: slt        $v0, $a1, $a0
{ uint rsv = c.A1; uint rtv = c.A0; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 4, c.V0, rsv, rtv); }
if (c.V0 != 0) {
c.A1 = c.A0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
}
c.V0 = b.ReadU8(c.A2+31);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
// 0x800AC874: andi       $v1, $a3, 0xF
{ uint rsv = c.A3; c.V1 = rsv & 15; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 7, (ushort)15, c.V1, rsv); }
// 0x800AC870: sll        $v0, $v0, 15
{ uint rsv = c.V0; c.V0 = rsv << 15; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 15, c.V0, rsv); }
{ uint rsv = c.V0; uint rtv = c.V1; long mul = (long)((int)rsv)*(long)((int)rtv); c.LO = (uint)mul; c.HI = (uint)(mul >> 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, rsv, rtv, true); }
// 0x800AC87C: or         $a0, $a1, $zero
c.A0 = c.A1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
// 0x800AC880: mflo       $v1
c.V1 = c.LO;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(3, c.V1, c.LO);
// 0x800AC884: slt        $v0, $a0, $v1
{ uint rsv = c.A0; uint rtv = c.V1; c.V0 = (uint)((int)rsv < (int)rtv ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 3, c.V0, rsv, rtv); }
if (c.V0 != 0) {
c.V1 = c.A0;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 4, c.V1);
}
// 0x800AC89C: or         $a0, $v1, $zero
c.A0 = c.V1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 3, c.A0);
L_800AC8A0:
// 0x800AC8A0: lw         $v0, 0x0($s1)
c.V0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
// 0x800AC8A8: sw         $a0, 0x71C($v0)
b.WriteU32(c.V0+1820, c.A0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0+1820, c.A0);
// 0x800AC8AC: lw         $v0, 0x0($s1)
c.V0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1, c.V0);
// 0x800AC8B4: sw         $t0, 0x720($v0)
b.WriteU32(c.V0+1824, c.T0);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, c.V0+1824, c.T0);
}
// 0x800AC8B8: or         $a0, $s1, $zero
c.A0 = c.S1;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
// 0x800AC8BC: jal        CheckForBarriersAndTargetAroundThem__13AIState_Chase
c.RA = 2147946832;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
CheckForBarriersAndTargetAroundThem__13AIState_Chase(c, m);
// 0x800AC8C4: lw         $a0, 0x0($s1)
c.A0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1, c.A0);
// 0x800AC8C8: jal        AI_GenericCycle__FP8Car_tObj
c.RA = 2147946844;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
AI_GenericCycle__FP8Car_tObj(c, m);
// 0x800AC8D0: lw         $a0, 0x0($s1)
c.A0 = b.ReadU32(c.S1);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1, c.A0);
// 0x800AC8D4: jal        AI_GenericEndCycle__FP8Car_tObj
c.RA = 2147946856;
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
AI_GenericEndCycle__FP8Car_tObj(c, m);
// 0x800AC8DC: lw         $ra, 0x34($sp)
c.RA = b.ReadU32(c.SP+52);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP+52, c.RA);
// 0x800AC8E0: lw         $fp, 0x30($sp)
c.FP = b.ReadU32(c.SP+48);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, c.SP+48, c.FP);
// 0x800AC8E4: lw         $s7, 0x2C($sp)
c.S7 = b.ReadU32(c.SP+44);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, c.SP+44, c.S7);
// 0x800AC8E8: lw         $s6, 0x28($sp)
c.S6 = b.ReadU32(c.SP+40);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP+40, c.S6);
// 0x800AC8EC: lw         $s5, 0x24($sp)
c.S5 = b.ReadU32(c.SP+36);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP+36, c.S5);
// 0x800AC8F0: lw         $s4, 0x20($sp)
c.S4 = b.ReadU32(c.SP+32);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP+32, c.S4);
// 0x800AC8F4: lw         $s3, 0x1C($sp)
c.S3 = b.ReadU32(c.SP+28);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP+28, c.S3);
// 0x800AC8F8: lw         $s2, 0x18($sp)
c.S2 = b.ReadU32(c.SP+24);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP+24, c.S2);
// 0x800AC8FC: lw         $s1, 0x14($sp)
c.S1 = b.ReadU32(c.SP+20);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP+20, c.S1);
// 0x800AC900: lw         $s0, 0x10($sp)
c.S0 = b.ReadU32(c.SP+16);
if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP+16, c.S0);
// 0x800AC904: jr         $ra
// 0x800AC908: addiu      $sp, $sp, 0x38
{ uint start__end = c.SP; c.SP = c.SP + 56; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 56, c.SP, start__end); return; }
}
}
}
