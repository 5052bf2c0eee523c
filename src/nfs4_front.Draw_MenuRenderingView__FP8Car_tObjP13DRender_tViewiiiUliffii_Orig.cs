/*
 * Sets up a view and a car object for a menu scene and draws the car, working on a CPU context
 * whose registers are fields of c and on memory reached through PSMemory. It sets a projection
 * first, then builds a matrix in the frame either from fixedxformy alone or from CameraLookAt
 * combined with fixedxformy, depending on a global word. That matrix is combined with a fixed
 * diagonal matrix into the view, transposed, and used to transform coordinates into the view. The
 * car's matrix fields are then reset, a pair of globals may be updated, and the car is inserted
 * and drawn, optionally a second time with some global state changed around it. Every register or
 * memory change is mirrored to PgxpCpu whenever Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled;

public static partial class nfs4_front {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void Draw_MenuRenderingView__FP8Car_tObjP13DRender_tViewiiiUliffii_Orig(CpuContext c, IMemory m) {
PSMemory b = (PSMemory)m;
uint old_sp = c.SP;
// Each callee-saved register this method overwrites (S0 to S7 and FP), plus RA, is stored at
// SP+208 to SP+244 before use and reloaded from the same slot before SP is restored. Changing the
// 248 would shift every stack-argument offset below as well.
c.SP = c.SP - 248;
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-248), c.SP, old_sp);
b.WriteU32((c.SP + 228), c.S5);
if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 228, c.S5);
// S5 and S6 take the arguments at SP+276 and SP+280. These are float bit patterns handed to the
// soft-float helpers (__mulsf3, __extendsfdf2) further down.
c.S5 = b.ReadU32((c.SP + 276));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 276, c.S5);
b.WriteU32((c.SP + 232), c.S6);
if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 232, c.S6);
c.S6 = b.ReadU32((c.SP + 280));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 280, c.S6);
b.WriteU32((c.SP + 240), c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 240, c.FP);
// FP takes the argument at SP+264. It indexes the table at 0x80048000+5964, is written to view+4,
// and gates the global update when it is zero.
c.FP = b.ReadU32((c.SP + 264));
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 264, c.FP);
b.WriteU32((c.SP + 220), c.S3);
if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 220, c.S3);
c.S3 = b.ReadU32((c.SP + 272));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 272, c.S3);
b.WriteU32((c.SP + 224), c.S4);
if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 224, c.S4);
c.S4 = c.A0;
if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
b.WriteU32((c.SP + 236), c.S7);
if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 236, c.S7);
c.S7 = c.A1;
if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
b.WriteU32((c.SP + 216), c.S2);
if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 216, c.S2);
c.S2 = c.A2;
if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
b.WriteU32((c.SP + 208), c.S0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 208, c.S0);
c.S0 = c.A3;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
b.WriteU32((c.SP + 244), c.RA);
if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 244, c.RA);
b.WriteU32((c.SP + 212), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 212, c.S1);
// RA is set to a constant before each call, matching the return address the callee would expect.
// Execution continues here when the C# call returns.
c.RA = 2147560440;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.TrsProj_ResetTransPrecision__Fv(c, m);
// S1 is the base for two globals: the flag word at +5960 and the table at +5964.
c.S1 = 2147811328;
if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
c.V0 = b.ReadU32((c.S1 + 5960));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 5960, c.V0);
uint s2_prev = c.S2;
c.A0 = c.S2 - 256;
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)(-256), c.A0, s2_prev);
// When the flag word is nonzero, the fourth argument is replaced by 140 before the projection is
// set.
if (c.V0 != 0) {
c.S0 = 140;
if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
}
uint s0_prev = c.S0;
// The projection gets (A2-256, A3-128, 512, 256). For example, A2=256 and A3=120 with the flag
// zero gives (0, -8, 512, 256). With the flag nonzero, A3 becomes 140 and the call gets (0, 12,
// 512, 256).
c.A1 = (c.S0 - 128);
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)(-128), c.A1, s0_prev);
c.A2 = 512;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.A3 = 256;
if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
c.RA = 2147560480;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.TrsProj_SetMenuProjection__Fiiii(c, m);
c.V0 = 2147811328;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
uint v0_prev = c.V0;
c.V0 = (c.V0 + 5964);
if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)5964, c.V0, v0_prev);
uint fp_prev = c.FP;
// Adds the argument at SP+268 to the word at table base + FP*4. For example, FP=2 updates the word
// at 0x80048000+5972.
c.A0 = (c.FP << 2);
if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 30, 2, c.A0, fp_prev);
uint a0_prev = c.A0;
v0_prev = c.V0;
c.A0 = (c.A0 + c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a0_prev, v0_prev);
c.V0 = b.ReadU32(c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
c.V1 = b.ReadU32((c.SP + 268));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 268, c.V1);
// The flag is read again to choose how the matrix at SP+16 is built. When it is zero, fixedxformy
// fills SP+16 directly from S3<<6, the argument at SP+272 times 64; for example S3=3 gives 192.
c.A1 = b.ReadU32((c.S1 + 5960));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 5960, c.A1);
v0_prev = c.V0;
uint v1_prev = c.V1;
c.V0 = (c.V0 + c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0_prev, v1_prev);
b.WriteU32(c.A0, c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
uint sp_prev;
if (c.A1 == 0) {
sp_prev = c.SP;
c.A0 = (c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp_prev);
uint s3_prev = c.S3;
c.A1 = (c.S3 << 6);
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 6, c.A1, s3_prev);
c.RA = 2147560740;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.fixedxformy(c, m);
} else {
// Camera path. S5 is multiplied by the float whose bits are 1056964608, and the product replaces
// S5 for the rest of the method.
c.A1 = 1056964608;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.RA = 2147560532;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__mulsf3(c, m);
c.S5 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 2, c.S5);
c.S0 = 1199570944;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
// Builds a three-word coordinate at SP+152. The first word is zero; the second and third are the
// integer parts (__fixsfsi) of S5 and S6, each multiplied by the float whose bits sit in S0. S0 is
// a callee-saved register, relied on to keep that constant across both multiplications.
b.WriteU32((c.SP + 152), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 152, 0);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 2147560556;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__mulsf3(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.RA = 2147560564;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__fixsfsi(c, m);
c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
b.WriteU32((c.SP + 156), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 156, c.V0);
c.RA = 2147560580;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__mulsf3(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.RA = 2147560588;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__fixsfsi(c, m);
sp_prev = c.SP;
c.S1 = (c.SP + 56);
if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)56, c.S1, sp_prev);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
sp_prev = c.SP;
c.A1 = (c.SP + 152);
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)152, c.A1, sp_prev);
b.WriteU32((c.SP + 160), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 160, c.V0);
c.RA = 2147560608;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// CameraLookAt fills a matrix at SP+56 from the coordinate, and fixedxformy fills SP+96.
// Math_fasttransmult combines them into SP+16, the same slot the other path fills, so the code
// after the branch reads SP+16 either way.
CameraLookAt__FP10matrixtdefP8coorddef(c, m);
sp_prev = c.SP;
c.S0 = (c.SP + 96);
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)96, c.S0, sp_prev);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
uint s3_prev = c.S3;
c.A1 = (c.S3 << 6);
if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 6, c.A1, s3_prev);
c.RA = 2147560624;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.fixedxformy(c, m);
c.A0 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
sp_prev = c.SP;
c.A2 = (c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, sp_prev);
c.RA = 2147560640;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.Math_fasttransmult__FP10matrixtdefN20(c, m);
c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
c.RA = 2147560648;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// S6 is widened to double, and its two result words are held in S0/S1 so they survive the next
// call. S5 is then widened and divided by the double with high word 1074003968 and low word 0. The
// quotient is added to S6's double, and the sum is narrowed back to float to replace S6.
nfs4_nfs4.__extendsfdf2(c, m);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
c.S0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
c.S1 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(17, 3, c.S1);
c.RA = 2147560664;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__extendsfdf2(c, m);
c.A2 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
c.A3 = 1074003968;
if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
c.RA = 2147560684;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__divdf3(c, m);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
c.A1 = c.S1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
c.A2 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
c.A3 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
c.RA = 2147560704;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__adddf3(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.A1 = c.V1;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
c.RA = 2147560716;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__truncdfsf2(c, m);
c.S6 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(22, 2, c.S6);
// S5 is zeroed on this path, so the coordinate built after the branch has a zero second word,
// since fix(0 * constant) is 0.
c.S5 = 0;
if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
}
sp_prev = c.SP;
c.A0 = (c.SP + 168);
if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)168, c.A0, sp_prev);
sp_prev = c.SP;
c.A1 = (c.SP + 16);
if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, c.A1, sp_prev);
uint s7_prev = c.S7;
c.S2 = (c.S7 + 20);
if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 23, (short)20, c.S2, s7_prev);
c.A2 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
// Builds a 3x3 word matrix at SP+168 with rows at 168, 180 and 192. It holds 65536 on the diagonal
// (168, 184, 200) and zero elsewhere. The store of 35200 at 184 then replaces the middle diagonal
// entry, so only 168 and 200 stay 65536.
c.S1 = 65536;
if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
c.V0 = 35200;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)35200, c.V0, 0);
b.WriteU32((c.SP + 168), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 168, c.S1);
b.WriteU32((c.SP + 172), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 172, 0);
b.WriteU32((c.SP + 176), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 176, 0);
b.WriteU32((c.SP + 180), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 180, 0);
b.WriteU32((c.SP + 184), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 184, c.S1);
b.WriteU32((c.SP + 188), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 188, 0);
b.WriteU32((c.SP + 192), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 192, 0);
b.WriteU32((c.SP + 196), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 196, 0);
b.WriteU32((c.SP + 200), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 200, c.S1);
b.WriteU32((c.SP + 184), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 184, c.V0);
c.RA = 2147560808;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// Combines SP+168 with the matrix at SP+16 and writes the result at view+20 (S2 = S7+20). S2 is
// kept because view+20 is passed again to transpose and transform.
nfs4_nfs4.Math_fasttransmult__FP10matrixtdefN20(c, m);
c.A0 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
s7_prev = c.S7;
c.S3 = (c.S7 + 68);
if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 23, (short)68, c.S3, s7_prev);
c.A1 = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
c.RA = 2147560824;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// transpose receives view+20 and view+68. S3 now holds view+68; the argument S3 carried earlier is
// no longer used.
nfs4_nfs4.transpose(c, m);
// Builds the coordinate at SP+136 in the same form as the camera path's: zero, fix(S5*c) and
// fix(S6*c), where c is the float constant in S0. It uses the current S5/S6, so on the camera path
// the second word is zero. transform then receives SP+136, view+20 and view+8.
c.S0 = 1199570944;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
c.A0 = c.S5;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
b.WriteU32((c.SP + 136), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 136, 0);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
c.RA = 2147560844;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__mulsf3(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.RA = 2147560852;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__fixsfsi(c, m);
c.A0 = c.S6;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
c.A1 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
b.WriteU32((c.SP + 140), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 140, c.V0);
c.RA = 2147560868;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__mulsf3(c, m);
c.A0 = c.V0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
c.RA = 2147560876;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.__fixsfsi(c, m);
sp_prev = c.SP;
c.S0 = (c.SP + 136);
if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)136, c.S0, sp_prev);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
c.A1 = c.S2;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
s7_prev = c.S7;
c.A2 = (c.S7 + 8);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, (short)8, c.A2, s7_prev);
b.WriteU32((c.SP + 144), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 144, c.V0);
c.RA = 2147560900;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.transform(c, m);
// After that transform, the words at view+8, +12 and +16 are read back and negated (0 minus the
// value, wrapping on 32 bits); for example 100 becomes -100. The results are stored over the
// coordinate at SP+136 for a second transform with view+68 and view+56.
c.V0 = b.ReadU32((c.S7 + 8));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 8, c.V0);
c.A0 = c.S0;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
v0_prev = c.V0;
c.V0 = (0 - c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, v0_prev);
b.WriteU32((c.SP + 136), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 136, c.V0);
c.V0 = b.ReadU32((c.S7 + 12));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 12, c.V0);
c.A1 = c.S3;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
v0_prev = c.V0;
c.V0 = (0 - c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, v0_prev);
b.WriteU32((c.SP + 140), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 140, c.V0);
c.V0 = b.ReadU32((c.S7 + 16));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 16, c.V0);
s7_prev = c.S7;
c.A2 = (c.S7 + 56);
if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 23, (short)56, c.A2, s7_prev);
v0_prev = c.V0;
c.V0 = (0 - c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, v0_prev);
b.WriteU32((c.SP + 144), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 144, c.V0);
c.RA = 2147560952;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.transform(c, m);
// Fills the nine words at car+240 through car+272 with 65536 on the diagonal (240, 256, 272) and
// zero elsewhere, and zeroes car+160 to car+168. S1, a callee-saved register, is relied on to
// still hold 65536 here.
b.WriteU32((c.S4 + 240), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S4 + 240, c.S1);
b.WriteU32((c.S4 + 256), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S4 + 256, c.S1);
b.WriteU32((c.S4 + 272), c.S1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S4 + 272, c.S1);
b.WriteU32((c.S4 + 244), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 244, 0);
b.WriteU32((c.S4 + 248), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 248, 0);
b.WriteU32((c.S4 + 252), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 252, 0);
b.WriteU32((c.S4 + 260), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 260, 0);
b.WriteU32((c.S4 + 264), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 264, 0);
b.WriteU32((c.S4 + 268), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 268, 0);
b.WriteU32((c.S4 + 160), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 160, 0);
b.WriteU32((c.S4 + 164), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 164, 0);
b.WriteU32((c.S4 + 168), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4 + 168, 0);
// Only when FP is zero are the globals at 0x80140000-6512 and -9444 compared, as signed values.
if (c.FP == 0) {
c.A0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
c.A1 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
c.V1 = b.ReadU32((c.A0 - 9444));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 9444, c.V1);
c.V0 = b.ReadU32((c.A1 - 6512));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 6512, c.V0);
v0_prev = c.V0;
v1_prev = c.V1;
c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0_prev, v1_prev);
// When -6512 is not below -9444, the word at -6516 is set to 0. Otherwise the else branch sets
// -6516 to 1 and -6512 to (-9444)+5. For example, if -6512 holds 3 and -9444 holds 10, the flag
// becomes 1 and -6512 becomes 15. On a later call with -9444 still 10, 15 is not below 10, so the
// flag becomes 0.
if (c.V0 == 0) {
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
b.WriteU32((c.V0 - 6516), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 6516, 0);
} else {
c.V0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
c.V1 = b.ReadU32((c.A0 - 9444));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 - 9444, c.V1);
c.A0 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
b.WriteU32((c.V0 - 6516), c.A0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 6516, c.A0);
v1_prev = c.V1;
c.V1 = (c.V1 + 5);
if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)5, c.V1, v1_prev);
b.WriteU32((c.A1 - 6512), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 - 6512, c.V1);
}
}
// Records the FP argument in view+4 before any drawing call.
b.WriteU32((c.S7 + 4), c.FP);
if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.S7 + 4, c.FP);
c.RA = 2147561072;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// Loads the menu texture, then passes car and view to R3DCar_InsertCarFacetMenu. The MenuII
// variant gets the car and the argument at SP+284 instead of the view. R3DCar_Showroom gets the
// view.
nfs4_nfs4.Texture_LoadMenuTexture__Fv(c, m);
c.A0 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
c.A1 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
c.RA = 2147561084;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView(c, m);
c.A1 = b.ReadU32((c.SP + 284));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 284, c.A1);
c.A0 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
c.RA = 2147561096;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.R3DCar_InsertCarFacetMenuII__FP8Car_tObji(c, m);
c.A0 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
c.RA = 2147561104;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.R3DCar_Showroom__FP13DRender_tView(c, m);
// The argument at SP+288 decides whether the car is inserted a second time with the global state
// changed.
c.T0 = b.ReadU32((c.SP + 288));
if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 288, c.T0);
c.A0 = 528482304;
if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
if (c.T0 != 0) {
a0_prev = c.A0;
// A0 becomes 528482304 | 1020, the value given to SetSp. S2 keeps 528482304 as the base for the
// word at +12.
c.A0 = c.A0 | 1020;
if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)1020, c.A0, a0_prev);
c.S2 = 528482304;
if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
c.S1 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
c.V0 = b.ReadU32((c.S1 - 6648));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 6648, c.V0);
c.V1 = b.ReadU32((c.S2 + 12));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 12, c.V1);
v0_prev = c.V0;
// Sets bit 128 in the global at 0x80140000-6648 and flips bit 0 of the word at S2+12. Both changes
// are undone after the second insert.
c.V0 = c.V0 | 128;
if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)128, c.V0, v0_prev);
v1_prev = c.V1;
c.V1 = c.V1 ^ 1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)1, c.V1, v1_prev);
b.WriteU32((c.S1 - 6648), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 6648, c.V0);
b.WriteU32((c.S2 + 12), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 12, c.V1);
c.RA = 2147561160;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
// SetSp's return value is stored at -5352, and -5372 is set to 1 while the second insert runs.
nfs4_nfs4.SetSp(c, m);
c.A0 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
c.A1 = c.S7;
if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
c.S0 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
c.S3 = 2148794368;
if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
b.WriteU32((c.S0 - 5352), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 5352, c.V0);
c.V0 = 1;
if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
b.WriteU32((c.S3 - 5372), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 - 5372, c.V0);
c.RA = 2147561192;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.R3DCar_InsertCarFacetMenu__FP8Car_tObjP13DRender_tView(c, m);
// Passes the value saved at -5352 back to SetSp, stores the new return value in the same global,
// and clears -5372 before the MenuII insert.
c.A0 = b.ReadU32((c.S0 - 5352));
if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 5352, c.A0);
c.RA = 2147561204;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.SetSp(c, m);
c.A1 = b.ReadU32((c.SP + 284));
if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 284, c.A1);
c.A0 = c.S4;
if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
b.WriteU32((c.S0 - 5352), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 5352, c.V0);
b.WriteU32((c.S3 - 5372), 0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 - 5372, 0);
c.RA = 2147561224;
if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
nfs4_nfs4.R3DCar_InsertCarFacetMenuII__FP8Car_tObji(c, m);
c.V0 = b.ReadU32((c.S1 - 6648));
if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 6648, c.V0);
c.V1 = b.ReadU32((c.S2 + 12));
if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 12, c.V1);
v0_prev = c.V0;
// The mask 127 keeps only the low seven bits, clearing bit 128 along with any higher bits. The
// second XOR returns bit 0 of S2+12 to its value before this branch, provided nothing in between
// changed it.
c.V0 = c.V0 & 127;
if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)127, c.V0, v0_prev);
v1_prev = c.V1;
c.V1 = c.V1 ^ 1;
if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)1, c.V1, v1_prev);
b.WriteU32((c.S1 - 6648), c.V0);
if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 6648, c.V0);
b.WriteU32((c.S2 + 12), c.V1);
if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2 + 12, c.V1);
}
// Reloads every register saved in the prologue from its slot and then releases the 248-byte frame,
// so the caller gets back S0 to S7, FP and RA as they were on entry.
c.RA = b.ReadU32((c.SP + 244));
if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 244, c.RA);
c.FP = b.ReadU32((c.SP + 240));
if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 240, c.FP);
c.S7 = b.ReadU32((c.SP + 236));
if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 236, c.S7);
c.S6 = b.ReadU32((c.SP + 232));
if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 232, c.S6);
c.S5 = b.ReadU32((c.SP + 228));
if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 228, c.S5);
c.S4 = b.ReadU32((c.SP + 224));
if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 224, c.S4);
c.S3 = b.ReadU32((c.SP + 220));
if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 220, c.S3);
c.S2 = b.ReadU32((c.SP + 216));
if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 216, c.S2);
c.S1 = b.ReadU32((c.SP + 212));
if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 212, c.S1);
c.S0 = b.ReadU32((c.SP + 208));
if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 208, c.S0);
sp_prev = c.SP;
c.SP = (c.SP + 248);
if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)248, c.SP, sp_prev);
}
}
