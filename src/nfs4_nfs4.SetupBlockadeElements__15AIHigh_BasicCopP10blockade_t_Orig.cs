/*
 * Lays out a blockade from the structure whose address arrives in A1, but only when the word at
 * offset 8 of that structure is nonzero; that word is then cleared, so later calls do nothing
 * until it is set again. Bits 0 and 1 of that word choose a V-shaped or an X-shaped set of
 * road-flare points, or none. Bit 2 adds a mirrored pair of objects for definition ID 3. Every
 * point is built in a 12-byte coordinate block at SP+16 and passed, with the word at offset 20, to
 * PlacePointOnRoad. The block is then handed to Blockade_AddRoadFlare or Blockade_AddObject. When
 * Pgxp.CpuTracking is on, each register or memory change is mirrored into PgxpCpu using the MIPS
 * register index of the field it changes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetupBlockadeElements__15AIHigh_BasicCopP10blockade_t_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        {uint t=c.SP;c.SP=c.SP-64u;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,-64,c.SP,t);}}
        // S0–S5 and RA are saved in the 64-byte frame because the loops keep counters, steps and
        // the structure pointer in S registers across calls. They are reloaded from the same
        // offsets before the frame is released.
        b.WriteU32(c.SP+48u,c.S4);if(Pgxp.CpuTracking){PgxpCpu.Sw(20,c.SP+48u,c.S4);}
        // S4 keeps the structure pointer for the whole method, since A1 is overwritten for every
        // call below.
        c.S4=c.A1;if(Pgxp.CpuTracking){PgxpCpu.Move(20,5,c.S4);}
        b.WriteU32(c.SP+56u,c.RA);if(Pgxp.CpuTracking){PgxpCpu.Sw(31,c.SP+56u,c.RA);}
        b.WriteU32(c.SP+52u,c.S5);if(Pgxp.CpuTracking){PgxpCpu.Sw(21,c.SP+52u,c.S5);}
        b.WriteU32(c.SP+44u,c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sw(19,c.SP+44u,c.S3);}
        b.WriteU32(c.SP+40u,c.S2);if(Pgxp.CpuTracking){PgxpCpu.Sw(18,c.SP+40u,c.S2);}
        b.WriteU32(c.SP+36u,c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+36u,c.S1);}
        b.WriteU32(c.SP+32u,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+32u,c.S0);}
        // The flags word at offset 8 gates everything. If it is zero, nothing is cleared, placed
        // or written, and control goes straight to the register restore.
        c.V0=b.ReadU32(c.S4+8u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+8u,c.V0);}
        if(c.V0!=0u) {
            c.RA=2147864508u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
            // Custom objects are cleared before any new flare or object is placed.
            Object_ClearCustomObjects__Fv(c,m);
            // The flags are reread after the call rather than reused from V0, because V0 holds the
            // callee's return value.
            c.V1=b.ReadU32(c.S4+8u);if(Pgxp.CpuTracking){PgxpCpu.Lw(3,c.S4+8u,c.V1);}
            // The word at offset 20 stays in S3 and is the first argument to every
            // PlacePointOnRoad and Blockade_AddObject call below.
            c.S3=b.ReadU32(c.S4+20u);if(Pgxp.CpuTracking){PgxpCpu.Lw(19,c.S4+20u,c.S3);}
            {uint t=c.V1,r=c.V1&1u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,3,(ushort)1,r,t);}}
            c.At=2148794368u;if(Pgxp.CpuTracking){PgxpCpu.Lui(1,c.At);}
            // The same word is also copied into a fixed global slot at At-6736.
            b.WriteU32(c.At-6736u,c.S3);if(Pgxp.CpuTracking){PgxpCpu.Sw(19,c.At-6736u,c.S3);}
            // If bit 0 is clear, bit 1 is checked next. If bit 0 is set, the V-shaped layout in
            // the else branch is used.
            if(c.V0==0u) {
                c.S0=0u;if(Pgxp.CpuTracking){PgxpCpu.Move(16,0,c.S0);}
                {uint t=c.V1,r=c.V1&2u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,3,(ushort)2,r,t);}}
                // With bits 0 and 1 both clear, no flares are placed and control moves on to the
                // bit-2 check.
                if(c.V0==0u) {
                    c.S0=4294574080u;if(Pgxp.CpuTracking){PgxpCpu.Lui(16,c.S0);}
                } else {
                    // First diagonal: the first word starts at -393216 and steps by +131072, while
                    // the multiplier in S1 starts at -1572864 and steps by +262144. S2 counts
                    // iterations from 0.
                    c.S0=4294574080u;if(Pgxp.CpuTracking){PgxpCpu.Lui(16,c.S0);}
                    c.S2=0u;if(Pgxp.CpuTracking){PgxpCpu.Move(18,0,c.S2);}
                    c.S1=4293394432u;if(Pgxp.CpuTracking){PgxpCpu.Lui(17,c.S1);}
                    while(true) {
                    Poll(c,m);
                    // The block holds the first word, then 0, then the word at offset 24 times the
                    // multiplier, keeping only the low 32 bits of the signed product.
                    b.WriteU32(c.SP+16u,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+16u,c.S0);}
                    b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                    // Offset 24 is reloaded on every iteration instead of being cached across the
                    // calls.
                    c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                    {uint _m=c.V0,_n=c.S1;long _p=(long)(int)_m*(long)(int)_n;c.LO=(uint)_p;c.HI=(uint)((ulong)_p>>32);if(Pgxp.CpuTracking){PgxpCpu.Mult(2,17,c.HI,c.LO,_m,_n,true);}}
                    {uint t=c.S3;c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}}
                    {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    {uint t=c.S2,r=c.S2+1u;c.S2=r;if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,1,r,t);}}
                    {uint t=c.LO;c.A3=c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7,c.LO,c.LO);}}
                    b.WriteU32(c.SP+24u,c.A3);if(Pgxp.CpuTracking){PgxpCpu.Sw(7,c.SP+24u,c.A3);}
                    c.RA=2147864780u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    // PlacePointOnRoad receives S3 and the block address. Blockade_AddRoadFlare
                    // then receives only the block address.
                    PlacePointOnRoad__FiP8coorddef(c,m);
                    {uint t=c.SP;c.A0=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,16,c.A0,t);}}
                    c.RA=2147864788u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    Blockade_AddRoadFlare__FP8coorddef(c,m);
                    c.V0=262144u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.S1,r=t+c.V0;c.S1=r;if(Pgxp.CpuTracking){PgxpCpu.Add(17,17,2,r,t,c.V0);}}
                    c.V0=131072u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.S0,r=t+c.V0;c.S0=r;if(Pgxp.CpuTracking){PgxpCpu.Add(16,16,2,r,t,c.V0);}}
                    // This gives seven points, i = 0 to 6. With w as the offset-24 word: i=0 gives
                    // (-393216, w*-1572864), i=3 gives (0, w*-786432) and i=6 gives (393216, 0).
                    c.V0=(int)c.S2<7?1u:0u;if(Pgxp.CpuTracking){PgxpCpu.Slti(2,18,7,c.V0,c.S2);}
                    if(c.V0==0u) break;
                c.S5=3u;if(Pgxp.CpuTracking){PgxpCpu.Const(21,c.S5);}
                    }
                    // The second diagonal mirrors the first: its first word runs from 393216 down
                    // by 131072, and its multiplier follows the same -1572864 + i*262144 sequence.
                    c.S5=3u;if(Pgxp.CpuTracking){PgxpCpu.Const(21,c.S5);}
                    c.S0=0u;if(Pgxp.CpuTracking){PgxpCpu.Move(16,0,c.S0);}
                    c.S2=4293394432u;if(Pgxp.CpuTracking){PgxpCpu.Lui(18,c.S2);}
                    c.S1=393216u;if(Pgxp.CpuTracking){PgxpCpu.Lui(17,c.S1);}
                    do {
                    Poll(c,m);
                    // Index 3 is skipped. There the first word is 393216 - 3*131072 = 0 and the
                    // multiplier is -786432, which is exactly the first diagonal's i=3 point. The
                    // two lines cross there, so this diagonal adds only six flares.
                    if(c.S0==c.S5) {
                        {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    } else {
                        {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                        b.WriteU32(c.SP+16u,c.S1);if(Pgxp.CpuTracking){PgxpCpu.Sw(17,c.SP+16u,c.S1);}
                        b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                        c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                        {uint _m=c.V0,_n=c.S2;long _p=(long)(int)_m*(long)(int)_n;c.LO=(uint)_p;c.HI=(uint)((ulong)_p>>32);if(Pgxp.CpuTracking){PgxpCpu.Mult(2,18,c.HI,c.LO,_m,_n,true);}}
                        {uint t=c.S3;c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}}
                        {uint t=c.LO;c.A3=c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7,c.LO,c.LO);}}
                        b.WriteU32(c.SP+24u,c.A3);if(Pgxp.CpuTracking){PgxpCpu.Sw(7,c.SP+24u,c.A3);}
                        c.RA=2147864872u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                        PlacePointOnRoad__FiP8coorddef(c,m);
                        {uint t=c.SP;c.A0=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,16,c.A0,t);}}
                        c.RA=2147864880u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                        Blockade_AddRoadFlare__FP8coorddef(c,m);
                    }
                    // The steps are still applied on the skipped iteration, so later points stay
                    // on the line.
                    c.V0=262144u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.S2,r=t+c.V0;c.S2=r;if(Pgxp.CpuTracking){PgxpCpu.Add(18,18,2,r,t,c.V0);}}
                    c.V0=4294836224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.S1,r=t+c.V0;c.S1=r;if(Pgxp.CpuTracking){PgxpCpu.Add(17,17,2,r,t,c.V0);}}
                    {uint t=c.S0,r=c.S0+1u;c.S0=r;if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,1,r,t);}}
                    c.V0=(int)c.S0<7?1u:0u;if(Pgxp.CpuTracking){PgxpCpu.Slti(2,16,7,c.V0,c.S0);}
                    } while(c.V0!=0u);
                }
            } else {
                // For the V layout, point i gets first word i<<17 (i*131072) and multiplier
                // -1048576 + i*262144.
                c.S0=0u;if(Pgxp.CpuTracking){PgxpCpu.Move(16,0,c.S0);}
                c.S1=4293918720u;if(Pgxp.CpuTracking){PgxpCpu.Lui(17,c.S1);}
                {uint t=c.S0,r=c.S0<<17;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,16,17,r,t);}}
                while(true) {
                Poll(c,m);
                b.WriteU32(c.SP+16u,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+16u,c.V0);}
                b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                {uint _m=c.V0,_n=c.S1;long _p=(long)(int)_m*(long)(int)_n;c.LO=(uint)_p;c.HI=(uint)((ulong)_p>>32);if(Pgxp.CpuTracking){PgxpCpu.Mult(2,17,c.HI,c.LO,_m,_n,true);}}
                {uint t=c.S3;c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}}
                {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                {uint t=c.S0,r=c.S0+1u;c.S0=r;if(Pgxp.CpuTracking){PgxpCpu.Addi(16,16,1,r,t);}}
                {uint t=c.LO;c.A3=c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7,c.LO,c.LO);}}
                b.WriteU32(c.SP+24u,c.A3);if(Pgxp.CpuTracking){PgxpCpu.Sw(7,c.SP+24u,c.A3);}
                c.RA=2147864588u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                PlacePointOnRoad__FiP8coorddef(c,m);
                {uint t=c.SP;c.A0=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,16,c.A0,t);}}
                c.RA=2147864596u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                Blockade_AddRoadFlare__FP8coorddef(c,m);
                c.V0=262144u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                {uint t=c.S1,r=t+c.V0;c.S1=r;if(Pgxp.CpuTracking){PgxpCpu.Add(17,17,2,r,t,c.V0);}}
                // This gives five points: i=0 at (0, w*-1048576) out to i=4 at (524288, 0).
                c.V0=(int)c.S0<5?1u:0u;if(Pgxp.CpuTracking){PgxpCpu.Slti(2,16,5,c.V0,c.S0);}
                if(c.V0==0u) break;
                {uint t=c.S0,r=c.S0<<17;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,16,17,r,t);}}
                }
                {uint t=c.S0,r=c.S0<<17;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,16,17,r,t);}}
                // The mirrored arm starts at index 1, with first word -131072 and multiplier
                // -786432, so the apex at first word 0 is not placed twice. Together the two arms
                // make nine flares.
                c.S2=1u;if(Pgxp.CpuTracking){PgxpCpu.Const(18,c.S2);}
                c.S1=4294180864u;if(Pgxp.CpuTracking){PgxpCpu.Lui(17,c.S1);}
                c.S0=4294836224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(16,c.S0);}
                // The first point's first word is stored before the loop. Each later one is stored
                // at the bottom of the loop, only when the loop continues.
                b.WriteU32(c.SP+16u,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+16u,c.S0);}
                while(true) {
                Poll(c,m);
                b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                {uint _m=c.V0,_n=c.S1;long _p=(long)(int)_m*(long)(int)_n;c.LO=(uint)_p;c.HI=(uint)((ulong)_p>>32);if(Pgxp.CpuTracking){PgxpCpu.Mult(2,17,c.HI,c.LO,_m,_n,true);}}
                {uint t=c.S3;c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}}
                {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                {uint t=c.S2,r=c.S2+1u;c.S2=r;if(Pgxp.CpuTracking){PgxpCpu.Addi(18,18,1,r,t);}}
                {uint t=c.LO;c.A3=c.LO;if(Pgxp.CpuTracking){PgxpCpu.Mflo(7,c.LO,c.LO);}}
                b.WriteU32(c.SP+24u,c.A3);if(Pgxp.CpuTracking){PgxpCpu.Sw(7,c.SP+24u,c.A3);}
                c.RA=2147864672u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                PlacePointOnRoad__FiP8coorddef(c,m);
                {uint t=c.SP;c.A0=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(4,29,16,c.A0,t);}}
                c.RA=2147864680u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                Blockade_AddRoadFlare__FP8coorddef(c,m);
                c.V0=262144u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                {uint t=c.S1,r=t+c.V0;c.S1=r;if(Pgxp.CpuTracking){PgxpCpu.Add(17,17,2,r,t,c.V0);}}
                c.V0=4294836224u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                {uint t=c.S0,r=t+c.V0;c.S0=r;if(Pgxp.CpuTracking){PgxpCpu.Add(16,16,2,r,t,c.V0);}}
                // S2 runs from 1 to 4, so the last point of this arm is (-524288, 0).
                c.V0=(int)c.S2<5?1u:0u;if(Pgxp.CpuTracking){PgxpCpu.Slti(2,18,5,c.V0,c.S2);}
                if(c.V0==0u) break;
                b.WriteU32(c.SP+16u,c.S0);if(Pgxp.CpuTracking){PgxpCpu.Sw(16,c.SP+16u,c.S0);}
                }
            }
            // Bit 2 is tested on its own, so these objects are added whatever bits 0 and 1 chose.
            c.V0=b.ReadU32(c.S4+8u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+8u,c.V0);}
            {uint t=c.V0,r=c.V0&4u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Andi(2,2,(ushort)4,r,t);}}
            if(c.V0!=0u) {
                c.A0=3u;if(Pgxp.CpuTracking){PgxpCpu.Const(4,c.A0);}
                c.RA=2147864940u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                // Looks up definition ID 3. The result is kept in S0 and becomes the third
                // argument to Blockade_AddObject.
                Object_FindDefWithThisID__Fi(c,m);
                c.S0=c.V0;if(Pgxp.CpuTracking){PgxpCpu.Move(16,2,c.S0);}
                c.V0=4294967295u;if(Pgxp.CpuTracking){PgxpCpu.Const(2,c.V0);}
                // A result of -1 (0xFFFFFFFF) skips both objects.
                if(c.S0==c.V0) {
                    c.V0=4294770688u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                } else {
                    // -196608 OR 32768 gives a first word of -163840 for the left object.
                    c.V0=4294770688u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.V0,r=c.V0|32768u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,2,(ushort)32768,r,t);}}
                    c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
                    b.WriteU32(c.SP+16u,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+16u,c.V0);}
                    b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                    c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                    {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    {uint t=c.V0,r=c.V0<<18;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,18,r,t);}}
                    {uint t=0u,u=c.V0,r=t-u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sub(2,0,2,r,t,u);}}
                    b.WriteU32(c.SP+24u,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+24u,c.V0);}
                    c.RA=2147864996u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    PlacePointOnRoad__FiP8coorddef(c,m);
                    // A0 and A1 are set again after the call, because the argument registers are
                    // not preserved across it.
                    c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
                    {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    c.A2=c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(6,16,c.A2);}
                    c.RA=2147865012u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    Blockade_AddObject__FiP8coorddefi(c,m);
                    // 131072 OR 32768 gives +163840, which mirrors the first object about first
                    // word 0.
                    c.V0=131072u;if(Pgxp.CpuTracking){PgxpCpu.Lui(2,c.V0);}
                    {uint t=c.V0,r=c.V0|32768u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Ori(2,2,(ushort)32768,r,t);}}
                    c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
                    b.WriteU32(c.SP+16u,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+16u,c.V0);}
                    b.WriteU32(c.SP+20u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.SP+20u,0u);}
                    c.V0=b.ReadU32(c.S4+24u);if(Pgxp.CpuTracking){PgxpCpu.Lw(2,c.S4+24u,c.V0);}
                    {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    {uint t=c.V0,r=c.V0<<18;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sll(2,2,18,r,t);}}
                    {uint t=0u,u=c.V0,r=t-u;c.V0=r;if(Pgxp.CpuTracking){PgxpCpu.Sub(2,0,2,r,t,u);}}
                    b.WriteU32(c.SP+24u,c.V0);if(Pgxp.CpuTracking){PgxpCpu.Sw(2,c.SP+24u,c.V0);}
                    c.RA=2147865056u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    PlacePointOnRoad__FiP8coorddef(c,m);
                    c.A0=c.S3;if(Pgxp.CpuTracking){PgxpCpu.Move(4,19,c.A0);}
                    {uint t=c.SP;c.A1=c.SP+16u;if(Pgxp.CpuTracking){PgxpCpu.Addi(5,29,16,c.A1,t);}}
                    c.A2=c.S0;if(Pgxp.CpuTracking){PgxpCpu.Move(6,16,c.A2);}
                    c.RA=2147865072u;if(Pgxp.CpuTracking){PgxpCpu.Const(31,c.RA);}
                    Blockade_AddObject__FiP8coorddefi(c,m);
                }
            }
            // The flags word is cleared only after all placement is done, so this setup runs once
            // for each time the flags are set.
            b.WriteU32(c.S4+8u,0u);if(Pgxp.CpuTracking){PgxpCpu.Sw(0,c.S4+8u,0u);}
        }
        // Restores RA and S0–S5 from the offsets where they were saved, then releases the 64-byte
        // frame.
        c.RA=b.ReadU32(c.SP+56u);if(Pgxp.CpuTracking){PgxpCpu.Lw(31,c.SP+56u,c.RA);}
        c.S5=b.ReadU32(c.SP+52u);if(Pgxp.CpuTracking){PgxpCpu.Lw(21,c.SP+52u,c.S5);}
        c.S4=b.ReadU32(c.SP+48u);if(Pgxp.CpuTracking){PgxpCpu.Lw(20,c.SP+48u,c.S4);}
        c.S3=b.ReadU32(c.SP+44u);if(Pgxp.CpuTracking){PgxpCpu.Lw(19,c.SP+44u,c.S3);}
        c.S2=b.ReadU32(c.SP+40u);if(Pgxp.CpuTracking){PgxpCpu.Lw(18,c.SP+40u,c.S2);}
        c.S1=b.ReadU32(c.SP+36u);if(Pgxp.CpuTracking){PgxpCpu.Lw(17,c.SP+36u,c.S1);}
        c.S0=b.ReadU32(c.SP+32u);if(Pgxp.CpuTracking){PgxpCpu.Lw(16,c.SP+32u,c.S0);}
        {uint t=c.SP;c.SP=c.SP+64u;if(Pgxp.CpuTracking){PgxpCpu.Addi(29,29,64,c.SP,t);}}
    }
}
