/*
 * Runs one routine against the emulated CpuContext registers and PSMemory. It opens an 88-byte
 * stack frame and sets a global flag from a global counter. It then branches on the sign of the
 * first byte of the record passed in A0. A non-negative byte copies fields of that record into an
 * object found through two word tables indexed by a stack argument, then calls DrawC_MenuColorData
 * and Draw_MenuRenderingView. A negative byte calls func_80012F50 instead. Every register and
 * memory step is mirrored to PgxpCpu when tracking is on, and __16tScreenCarSelect lets a
 * registered hook replace its _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AC64_Orig(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        c.V0 = 2148794368u;
        // With Pgxp.CpuTracking on, each register change is reported to PgxpCpu so its tracked
        // values stay in step; byte loads call Invalidate instead, dropping the tracked value for
        // that register.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The global word read here is kept in V1 through the prologue and used only when the flag
        // is computed below.
        c.V1 = mem.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
        {
        // Frame layout: 16..40 hold outgoing stack arguments, 48..80 hold saved S0–S7 and RA. The
        // caller's stack arguments at its SP+16..32 now sit at SP+104..120.
        uint oldSp = c.SP; c.SP = (uint)((int)c.SP + -88); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, oldSp);
        mem.WriteU32(c.SP + (uint)72, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 72u, c.S6);
        // S6 takes the caller's stack argument at its SP+16; S5 and S1 below take those at +28 and
        // +32.
        c.S6 = mem.ReadU32(c.SP + (uint)104);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
        mem.WriteU32(c.SP + (uint)68, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 68u, c.S5);
        c.S5 = mem.ReadU32(c.SP + (uint)116);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116u, c.S5);
        mem.WriteU32(c.SP + (uint)52, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        c.S1 = mem.ReadU32(c.SP + (uint)120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 120u, c.S1);
        mem.WriteU32(c.SP + (uint)64, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 64u, c.S4);
        // Only the low byte of the caller's slot at +20 is read, so S4 holds 0..255.
        c.S4 = mem.ReadU8(c.SP + (uint)108);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
        // A0 is kept in T0 because A0 is reused for the remainder and for call arguments before
        // the record is read.
        c.T0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
        mem.WriteU32(c.SP + (uint)76, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 76u, c.S7);
        c.S7 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 7, c.S7);
        mem.WriteU32(c.SP + (uint)56, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + (uint)60, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + (uint)80, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 80u, c.RA);
        mem.WriteU32(c.SP + (uint)48, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
        }
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
        // Computes counter mod 2048 with truncating division: a negative value gets 2047 added so
        // the shift rounds toward zero. Example: 5000>>11=2, 2<<11=4096, remainder 904; -100
        // becomes 1947>>11=0, remainder -100.
        if ((int)c.V1 >= (int)0u) {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        } else {
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            uint oldS = c.V1; c.V0 = (uint)((int)c.V1 + 2047); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 2047, c.V0, oldS);
        }
        {
        uint oldV0 = c.V0; c.V1 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 11, c.V1, oldV0);
        uint oldV1 = c.V1; c.V0 = (uint)(c.V1 << 11); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 11, c.V0, oldV1);
        uint oldA0 = c.A0; uint oldV02 = c.V0; c.V1 = (uint)((int)c.A0 - (int)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 4, 2, c.V1, oldA0, oldV02);
        c.V0 = 2148794368u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This global word is cleared on every call, whichever branch follows.
        mem.WriteU32(c.V0 - 5392u, (uint)(ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 5392u, 0u);
        // The unsigned compare gives 1 only for remainders 0..1023; 1024..2047 and every negative
        // remainder, which is huge as unsigned, give 0.
        uint oldV12 = c.V1; c.V0 = (uint)((uint)(int)(c.V1 < 1024u ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 1024, c.V0, oldV12);
        }
        // The flag at -5388 is 0 for the first 1024 counts of each 2048 period and 1 otherwise.
        // Counter 5000 gives 904, so 0; counter 3100 gives 1052, so 1.
        if (c.V0 == 0u) {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = (uint)1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.V1 - (uint)5388, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 5388u, c.V0);
        } else {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 5388u, (uint)(ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 5388u, 0u);
        }
        // The first record byte is sign-extended, so values 0x80..0xFF take the func_80012F50
        // path.
        c.V0 = (uint)(sbyte)mem.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if ((int)c.V0 >= (int)0u) {
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint oldS01 = c.S0; c.S0 = (uint)((int)c.S0 + 12024); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12024, c.S0, oldS01);
            // S1, the caller's argument at +32, scaled by 4 indexes a word table. S0 keeps the
            // entry's address, and the entry is reloaded and followed through its field at +648
            // before each store below.
            uint oldS1 = c.S1; c.A1 = (uint)(c.S1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 17, 2, c.A1, oldS1);
            uint oldA1 = c.A1; uint oldS02 = c.S0; c.S0 = (uint)((int)c.A1 + (int)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Add(16, 5, 16, c.S0, oldA1, oldS02);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            // A0 gets record byte +197 here and is not touched again before the call, so it
            // becomes that call's first argument.
            c.A0 = mem.ReadU8(c.T0 + (uint)197);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = mem.ReadU32(c.V0 + (uint)648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 648u, c.V1);
            c.V0 = mem.ReadU8(c.T0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Record byte +1 is stored zero-extended as a full word at offset 0 of the object
            // reached through +648.
            mem.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            c.V0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = mem.ReadU32(c.V0 + (uint)648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 648u, c.V1);
            c.V0 = mem.ReadU8(c.T0 + (uint)199);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU32(c.V1 + (uint)160, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 160u, c.V0);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint oldV03 = c.V0; c.V0 = (uint)((int)c.V0 + 5964); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5964, c.V0, oldV03);
            // The same index picks an entry in a second word table; that entry grows by 3 on each
            // call on this path and wraps at 32 bits.
            uint oldA11 = c.A1; uint oldV04 = c.V0; c.A1 = (uint)((int)c.A1 + (int)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, oldA11, oldV04);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            uint oldV05 = c.V0; c.V0 = (uint)((int)c.V0 + 3); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, oldV05);
            mem.WriteU32(c.A1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
            c.V0 = mem.ReadU8(c.T0 + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            // Bits of record byte +196 are split into 0/1 words: bit 2 to +60, bit 1 to +64, bit 0
            // to +68. Byte 5 (binary 101) writes 1, 0, 1.
            uint oldV06 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, oldV06);
            c.V1 = mem.ReadU32(c.V1 + (uint)648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 648u, c.V1);
            uint oldV07 = c.V0; c.V0 = (uint)((uint)(int)c.V0 & 1); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, oldV07);
            mem.WriteU32(c.V1 + (uint)60, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 60u, c.V0);
            c.V0 = mem.ReadU8(c.T0 + 196u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            uint oldV08 = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, oldV08);
            c.V1 = mem.ReadU32(c.V1 + (uint)648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 648u, c.V1);
            uint oldV09 = c.V0; c.V0 = (uint)((uint)(int)c.V0 & 1); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, oldV09);
            mem.WriteU32(c.V1 + (uint)64, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 64u, c.V0);
            c.V1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = mem.ReadU8(c.T0 + (uint)196);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU32(c.V1 + (uint)648);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 648u, c.V1);
            uint oldV010 = c.V0; c.V0 = (uint)((uint)(int)c.V0 & 1); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, oldV010);
            mem.WriteU32(c.V1 + (uint)68, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 68u, c.V0);
            c.A1 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // RA is loaded with a fixed return address the callee may read; the C# call itself
            // returns normally.
            c.RA = 2147724720u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.DrawC_MenuColorData__FiP8Car_tObji(c, m);
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint oldA12 = c.A1; c.A1 = (uint)((int)c.A1 + -32204); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -32204, c.A1, oldA12);
            // A2 and A3 take the low 16 bits of the original A1 and A2, sign-extended; 0x0001FFFF
            // becomes -1.
            uint oldS2 = c.S2; c.A2 = (uint)(c.S2 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 18, 16, c.A2, oldS2);
            uint oldA2 = c.A2; c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, oldA2);
            uint oldS4 = c.S4; c.V0 = (uint)((uint)(int)c.S4 & 255); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 20, 255, c.V0, oldS4);
            mem.WriteU32(c.SP + (uint)36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 36u, c.V0);
            // The caller's stack argument at +24 is passed on unchanged through outgoing slot +40.
            c.V0 = mem.ReadU32(c.SP + (uint)112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 112u, c.V0);
            uint oldS3 = c.S3; c.A3 = (uint)(c.S3 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 19, 16, c.A3, oldS3);
            // Outgoing stack slots 16..40 are filled with S1, zero, S5, S7, S6, the byte from S4,
            // and that forwarded word.
            mem.WriteU32(c.SP + (uint)16, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
            mem.WriteU32(c.SP + (uint)20, (uint)(ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20u, 0u);
            mem.WriteU32(c.SP + (uint)24, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 24u, c.S5);
            mem.WriteU32(c.SP + (uint)28, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 28u, c.S7);
            mem.WriteU32(c.SP + (uint)32, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 32u, c.S6);
            mem.WriteU32(c.SP + (uint)40, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 40u, c.V0);
            // A0 is reloaded from the table entry after DrawC_MenuColorData, since that call may
            // leave A0 changed.
            c.A0 = mem.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            uint oldA3 = c.A3; c.A3 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, oldA3);
            c.RA = 2147724788u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw_MenuRenderingView__FP8Car_tObjP13DRender_tViewiiiUliffii(c, m);
        } else {
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // On this path A0 gets the address constant, A1 and A2 the sign-extended halves, and
            // A3 the table index S1. Only four stack slots are written: zero, S5, S7, S6.
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint oldA0 = c.A0; c.A0 = (uint)((int)c.A0 + -32204); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32204, c.A0, oldA0);
            uint oldS21 = c.S2; c.A1 = (uint)(c.S2 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 16, c.A1, oldS21);
            uint oldA12 = c.A1; c.A1 = (uint)((int)c.A1 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, oldA12);
            uint oldS3 = c.S3; c.A2 = (uint)(c.S3 << 16); if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 16, c.A2, oldS3);
            uint oldA2 = c.A2; c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, oldA2);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            mem.WriteU32(c.SP + (uint)16, (uint)(ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            mem.WriteU32(c.SP + (uint)20, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 20u, c.S5);
            mem.WriteU32(c.SP + (uint)24, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 24u, c.S7);
            mem.WriteU32(c.SP + (uint)28, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 28u, c.S6);
            c.RA = 2147724844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80012F50(c, m);
        }
        // Saved registers are reloaded from the frame, so S4, which held a byte, gets its full
        // saved word back.
        c.RA = mem.ReadU32(c.SP + (uint)80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80u, c.RA);
        c.S7 = mem.ReadU32(c.SP + (uint)76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 76u, c.S7);
        c.S6 = mem.ReadU32(c.SP + (uint)72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 72u, c.S6);
        c.S5 = mem.ReadU32(c.SP + (uint)68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
        c.S4 = mem.ReadU32(c.SP + (uint)64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
        c.S3 = mem.ReadU32(c.SP + (uint)60);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        c.S2 = mem.ReadU32(c.SP + (uint)56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        c.S1 = mem.ReadU32(c.SP + (uint)52);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        c.S0 = mem.ReadU32(c.SP + (uint)48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        {
        // Releasing the 88 bytes returns SP to its value on entry, which the caller relies on.
        uint oldSp = c.SP; c.SP = (uint)((int)c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, oldSp);
        }
    }
    /// <summary>
    /// Slot 637 lets a registered handler take over this routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(637)]
    public static void __16tScreenCarSelect(CpuContext c, IMemory m) {
        var __h = __HookSlots[637];
        // A non-null handler runs instead of __16tScreenCarSelect_Orig, not in addition to it.
        if (__h != null) { __h(c, m); return; }
        __16tScreenCarSelect_Orig(c, m);
    }
}
