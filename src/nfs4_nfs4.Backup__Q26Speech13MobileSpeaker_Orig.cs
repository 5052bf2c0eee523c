/*
 * Runs a speaker object's backup step on a MIPS-style CPU context over PlayStation memory, and
 * routes the Roger entry to a registered hook or to its default routine. The backup step keeps the
 * object pointer from A0 in S0 throughout, gets three values through indirect calls found via the
 * table pointer at object offset 76, and passes them on to speech, car and location routines
 * before clearing a word in the object. Each register and memory step is mirrored to the PGXP
 * tracker, by MIPS register number, when CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Backup__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m) {
            // The cast requires the memory passed in to be a PSMemory, since every read and write
            // below goes through it.
            PSMemory b = (PSMemory)m;
            // V1 is a pointer read from the global word at GP+2108. The object's word at offset 96
            // is copied to offset 908 from it.
            c.V1 = b.ReadU32(c.GP + 2108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 2108u, c.V1);
            // Opens a 40-byte frame. S0, S1 and RA are saved at SP+24, +28 and +32 because S0 and
            // S1 hold values across the calls and each call overwrites RA. SP+16 and SP+20 are
            // used for outgoing arguments.
            uint s = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, s);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            b.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V0 = b.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            b.WriteU32(c.V1 + 908u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 908u, c.V0);
            c.V0 = b.ReadU32(c.S0 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76u, c.V0);
            // Indirect call: the signed halfword at table+240 is added to the object pointer to
            // form A0, and the word at table+244 is the target. For example, a halfword of 0xFFF8
            // sign-extends to -8, so A0 becomes S0-8. The same pattern repeats with offsets
            // 216/220 and 200/204.
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240u, c.A0);
            c.V0 = b.ReadU32(c.V0 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244u, c.V0);
            uint d = c.S0;
            uint w = c.A0;
            c.A0 = d + w;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, d, w);
            // RA is set before each call to the address a MIPS jal would leave, so callees see the
            // expected return address.
            c.RA = 0x80099794;
            Dispatcher.Call(c, m, c.V0);
            uint e = c.S0;
            // S1 keeps S0+80 across the calls so it can be passed again as the first argument of
            // func_80094128.
            c.S1 = c.S0 + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, 80, c.S1, e);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // The word at offset 4 of the first call's result is both the second argument to
            // SPCHNFS_C_A_INTRO and stored into the object at offset 60.
            c.A1 = b.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4u, c.A1);
            c.A2 = b.ReadU32(c.S0 + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 56u, c.A2);
            uint f = c.S0;
            c.A3 = c.S0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 16, 24, c.A3, f);
            b.WriteU32(c.S0 + 60u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 60u, c.A1);
            c.RA = 0x800997b0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCHNFS_C_A_INTRO(c, m);
            // SPCH_PlaySpeech runs straight after, with whatever argument registers
            // SPCHNFS_C_A_INTRO leaves.
            c.RA = 0x800997b8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            c.V0 = b.ReadU32(c.S0 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76u, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 216u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 216u, c.A0);
            c.V0 = b.ReadU32(c.V0 + 220u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 220u, c.V0);
            uint i = c.S0;
            uint n = c.A0;
            c.A0 = i + n;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, i, n);
            c.RA = 0x800997d4;
            Dispatcher.Call(c, m, c.V0);
            // The second indirect call's result becomes SetCar's second argument, with the object
            // as the first.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 0x800997e0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
            c.V0 = b.ReadU32(c.S0 + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 76u, c.V0);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 200u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 200u, c.A0);
            c.V0 = b.ReadU32(c.V0 + 204u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 204u, c.V0);
            uint j = c.S0;
            uint o = c.A0;
            c.A0 = j + o;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, j, o);
            c.RA = 0x800997fc;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.RA = 0x80099808;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            uint k = c.S0;
            c.A1 = c.S0 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 8, c.A1, k);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            // Arguments for func_80094128 are A0=S0+80, A1=S0+8, A2=word at S0+48 and A3=S0. Under
            // the MIPS O32 convention, the fifth and sixth go on the stack: SP+16 gets the word at
            // S0+52 and SP+20 gets S0+4.
            c.A2 = b.ReadU32(c.S0 + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 48u, c.A2);
            c.V1 = b.ReadU32(c.S0 + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 52u, c.V1);
            uint p = c.S0;
            c.V0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 4, c.V0, p);
            b.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            b.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.RA = 0x8009982c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80094128(c, m);
            c.RA = 0x80099834;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SPCH_PlaySpeech(c, m);
            b.WriteU32(c.S0 + 20u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 20u, 0u);
            // Restores RA, S1 and S0 from the frame and pops its 40 bytes, returning the
            // callee-saved registers to the caller.
            c.RA = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            uint l = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, l);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(853)]
        public static void Roger__Q26Speech13MobileSpeaker(CpuContext c, IMemory m) {
            // A non-null delegate in hook slot 853 replaces Roger__Q26Speech13MobileSpeaker_Orig
            // entirely; with no hook, the default routine runs.
            Action<CpuContext, IMemory> h = __HookSlots[853];
            if (h != null) {
                h(c, m);
                return;
            }
            Roger__Q26Speech13MobileSpeaker_Orig(c, m);
        }
    }
}
