/*
 * Runs guest routines against a shared CpuContext register file and PSMemory: arguments arrive in
 * A0 and A1, and results leave in V0. Each body saves RA, and S0 where it uses it, in a 24-byte
 * stack frame that it pops before returning. Every register change is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is set. Mobile checks an object at GP+2108 and passes it, with the caller's A0,
 * to FindMobile. FindMobile matches or activates one of four slots at +912. ReActivate fills
 * fields of its object from GetVoice, a fixed table and a dispatched call, and CalcMph scales a
 * word of its second argument.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes its object in A0 and keeps it in S0 for the whole body, so it stays available across
    /// the GetVoice call and the dispatched call. S0 is saved in the frame first and restored at
    /// the end, so the caller gets its own S0 back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ReActivate__Q26Speech13MobileSpeaker_Orig(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint _t0 = c.SP;
        uint _t1 = unchecked(_t0 - 24u);
        c.SP = _t1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, _t1, _t0);
        // S0 is stored before it is overwritten, and RA is stored at SP+20. Both are reloaded from
        // these slots just before the frame is popped.
        uint _t2 = unchecked(c.SP + 16u);
        psm.WriteU32(_t2, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, _t2, c.S0);
        uint _t3 = c.A0;
        c.S0 = _t3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, _t3);
        uint _t4 = unchecked(c.SP + 20u);
        psm.WriteU32(_t4, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _t4, c.RA);
        // GetVoice receives the word at +96 of the object as its A0. Its V0 result, an index, is
        // copied to A1 and reused by both branches below.
        uint _t5 = unchecked(c.S0 + 96u);
        uint _t6 = psm.ReadU32(_t5);
        c.A0 = _t6;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _t5, _t6);
        c.RA = 2148106776u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetVoice__6SpeechP8Car_tObj(c, m);
        uint _t7 = c.V0;
        c.A1 = _t7;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, _t7);
        uint _t8 = c.A1;
        // The index times 8 is the byte offset of an 8-byte entry in a table whose base is built
        // in V1 from an upper half plus 12576. For example, index 3 selects base+24.
        uint _t9 = unchecked(c.A1 << 3);
        c.A0 = _t9;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 3, _t9, _t8);
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint _t10 = unchecked(c.S0 + 96u);
        uint _t11 = psm.ReadU32(_t10);
        c.V0 = _t11;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t10, _t11);
        uint _t12 = c.V1;
        uint _t13 = unchecked(c.V1 + 12576u);
        c.V1 = _t13;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 12576, _t13, _t12);
        // The plain index is written to +92 unconditionally. The flagged branch below overwrites
        // it before it is read back.
        uint _t14 = unchecked(c.S0 + 92u);
        psm.WriteU32(_t14, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, _t14, c.A1);
        // Bit 64 of the word at +608 of the +96 object chooses how +80 and +92 are filled.
        uint _t15 = unchecked(c.V0 + 608u);
        uint _t16 = psm.ReadU32(_t15);
        c.V0 = _t16;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t15, _t16);
        uint _t17 = c.V0;
        uint _t18 = unchecked(c.V0 & 64u);
        c.V0 = _t18;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 64, _t18, _t17);
        // Clear bit: +80 receives the first word of the selected table entry, and +92 keeps the
        // plain index.
        if (c.V0 == 0L) {
            uint _t19 = c.A0;
            uint _t20 = c.V1;
            uint _t21 = unchecked(_t19 + _t20);
            c.A0 = _t21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, _t21, _t19, _t20);
            uint _t29 = c.A0;
            uint _t30 = psm.ReadU32(_t29);
            c.V0 = _t30;
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t29, _t30);
        }
        else {
            // Set bit: A0 still points at the entry, but +92 becomes index+9 and +80 receives the
            // constant 8. For example, index 2 stores 11 and 8.
            uint _t22 = c.A0;
            uint _t23 = c.V1;
            uint _t24 = unchecked(_t22 + _t23);
            c.A0 = _t24;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, _t24, _t22, _t23);
            uint _t25 = c.A1;
            uint _t26 = unchecked(c.A1 + 9u);
            c.V0 = _t26;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 9, _t26, _t25);
            uint _t27 = unchecked(c.S0 + 92u);
            psm.WriteU32(_t27, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _t27, c.V0);
            uint _t28 = 8u;
            c.V0 = _t28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, _t28);
        };
        // Both branches end up here with the value for +80 in V0.
        uint _t31 = unchecked(c.S0 + 80u);
        psm.WriteU32(_t31, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _t31, c.V0);
        // Uses the pointer at +76. A signed 16-bit offset at +240 is added to the object pointer
        // to form A0. The word at +244 is the address called through Dispatcher.Call, and its V0
        // return serves as a base below.
        uint _t32 = unchecked(c.S0 + 76u);
        uint _t33 = psm.ReadU32(_t32);
        c.V0 = _t33;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t32, _t33);
        uint _t34 = unchecked(c.V0 + 240u);
        uint _t35 = (uint)(short)psm.ReadU16(_t34);
        c.A0 = _t35;
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, _t34, _t35);
        uint _t36 = unchecked(c.V0 + 244u);
        uint _t37 = psm.ReadU32(_t36);
        c.V0 = _t37;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t36, _t37);
        uint _t38 = c.S0;
        uint _t39 = c.A0;
        uint _t40 = unchecked(_t38 + _t39);
        c.A0 = _t40;
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, _t40, _t38, _t39);
        c.RA = 2148106876u;
        Dispatcher.Call(c, m, c.V0);
        // Reads +92 back from memory instead of reusing a register, so the flagged branch's
        // index+9 takes effect. The word at return + 8 + 4×value goes to +56. For example, value
        // 11 reads return+52.
        uint _t41 = unchecked(c.S0 + 92u);
        uint _t42 = psm.ReadU32(_t41);
        c.V1 = _t42;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _t41, _t42);
        uint _t43 = c.V1;
        uint _t44 = unchecked(c.V1 << 2);
        c.V1 = _t44;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, _t44, _t43);
        uint _t45 = c.V0;
        uint _t46 = c.V1;
        uint _t47 = unchecked(_t45 + _t46);
        c.V0 = _t47;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, _t47, _t45, _t46);
        uint _t48 = unchecked(c.V0 + 8u);
        uint _t49 = psm.ReadU32(_t48);
        c.V0 = _t49;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t48, _t49);
        uint _t50 = unchecked(c.S0 + 56u);
        psm.WriteU32(_t50, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, _t50, c.V0);
        // Restores RA and S0 from the frame and pops the 24 bytes, leaving V0 as whatever the last
        // load produced.
        uint _t51 = unchecked(c.SP + 20u);
        uint _t52 = psm.ReadU32(_t51);
        c.RA = _t52;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _t51, _t52);
        uint _t53 = unchecked(c.SP + 16u);
        uint _t54 = psm.ReadU32(_t53);
        c.S0 = _t54;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, _t53, _t54);
        uint _t55 = c.SP;
        uint _t56 = unchecked(_t55 + 24u);
        c.SP = _t56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, _t56, _t55);
    }


    /// <summary>
    /// Public entry for hook slot 840. A delegate installed in __HookSlots runs instead of the
    /// _Orig body, and nothing else runs after it. With an empty slot, the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(840)]
    public static void FindMobile__6SpeechP8Car_tObj(CpuContext c, IMemory m) {
        var __hook = (Action<CpuContext, IMemory>?)__HookSlots[840];
        if (__hook != null) { __hook(c, m); return; }
        FindMobile__6SpeechP8Car_tObj_Orig(c, m);
    }
    /// <summary>
    /// A0 is an owner whose four slot pointers sit at +912 through +924, and A1 is the value to
    /// match. V0 returns the matching slot. Failing that, it returns a newly activated empty slot,
    /// and otherwise the word at GP+2112.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FindMobile__6SpeechP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint _t0 = c.SP;
        uint _t1 = unchecked(_t0 - 24u);
        c.SP = _t1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, _t1, _t0);
        // A3 counts slots and A2 walks the pointer array four bytes at a time. A0 is left
        // untouched so the second pass can restart from the first slot.
        c.A3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        uint _t6 = c.A0;
        c.A2 = _t6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, _t6);
        uint _t7 = unchecked(c.SP + 20u);
        psm.WriteU32(_t7, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _t7, c.RA);
        uint _t8 = unchecked(c.SP + 16u);
        psm.WriteU32(_t8, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, _t8, c.S0);
        bool found = false;
        while (true) {
            // Interrupts.Poll runs once per iteration in both loops, including the iteration that
            // ends the loop.
            Interrupts.Poll(c, m);
            uint _t9 = c.A3;
            // The signed comparison against 4 limits each pass to four slots.
            uint _t10 = (int)c.A3 < 4 ? 1u : 0u;
            c.V0 = _t10;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 4, _t10, _t9);
            if (c.V0 == 0L) {
                // Ending the first pass without a match leaves V1 at 0, which the second loop then
                // uses as its counter.
                uint _t11 = 0u;
                c.V1 = _t11;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, _t11);
                break;
            }
            else {
                uint _t12 = 0u;
                c.V1 = _t12;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, _t12);
                // A slot matches when its word at +96 equals A1. If A1 is 0, the first slot whose
                // word is zero already matches here, and the activation pass is never reached.
                uint _t13 = unchecked(c.A2 + 912u);
                uint _t14 = psm.ReadU32(_t13);
                c.V1 = _t14;
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, _t13, _t14);
                uint _t15 = unchecked(c.V1 + 96u);
                uint _t16 = psm.ReadU32(_t15);
                c.V0 = _t16;
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t15, _t16);
                if (c.A1 != c.V0) {
                    uint _t17 = c.A2;
                    uint _t18 = unchecked(c.A2 + 4u);
                    c.A2 = _t18;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, _t18, _t17);
                }
                else {
                    // On a match the slot pointer itself becomes the V0 result. The cursor still
                    // advances, but it is not used again.
                    uint _t19 = c.A2;
                    uint _t20 = unchecked(c.A2 + 4u);
                    c.A2 = _t20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, _t20, _t19);
                    uint _t21 = c.V1;
                    c.V0 = _t21;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, _t21);
                    found = true;
                    break;
                };
                uint _t22 = c.A3;
                uint _t23 = unchecked(c.A3 + 1u);
                c.A3 = _t23;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 1, _t23, _t22);
            };
        }
        if (!found) {
            // S0 becomes the cursor for the second pass because the frame preserves it and it
            // survives the Activate call.
            uint _t24 = c.A0;
            c.S0 = _t24;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, _t24);
            while (true) {
                Interrupts.Poll(c, m);
                uint _t25 = c.V1;
                uint _t26 = (int)c.V1 < 4 ? 1u : 0u;
                c.V0 = _t26;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 4, _t26, _t25);
                if (c.V0 == 0L) {
                    break;
                }
                else {
                    uint _t27 = unchecked(c.S0 + 912u);
                    uint _t28 = psm.ReadU32(_t27);
                    c.A0 = _t28;
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _t27, _t28);
                    uint _t29 = unchecked(c.A0 + 96u);
                    uint _t30 = psm.ReadU32(_t29);
                    c.V0 = _t30;
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t29, _t30);
                    // The first slot with a zero word at +96 is activated, with A0 holding the
                    // slot and A1 still holding the match value. The slot pointer is then reread
                    // from S0+912 to become the result, since the call may change V0.
                    if (c.V0 == 0L) {
                        uint _t31 = 2148107040u;
                        c.RA = _t31;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, _t31);
                        Activate__Q26Speech13MobileSpeakerP8Car_tObj(c, m);
                        uint _t32 = unchecked(c.S0 + 912u);
                        uint _t33 = psm.ReadU32(_t32);
                        c.V0 = _t33;
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t32, _t33);
                        found = true;
                        break;
                    }
                    else {
                        uint _t34 = c.S0;
                        uint _t35 = unchecked(c.S0 + 4u);
                        c.S0 = _t35;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 4, _t35, _t34);
                        uint _t36 = c.V1;
                        uint _t37 = unchecked(c.V1 + 1u);
                        c.V1 = _t37;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, _t37, _t36);
                    };
                };
            }
            if (!found) {
                // With no match and no zero slot, V0 falls back to the word at GP+2112, the same
                // fallback Mobile uses.
                uint _t38 = unchecked(c.GP + 2112u);
                uint _t39 = psm.ReadU32(_t38);
                c.V0 = _t39;
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t38, _t39);
            }
        }
        // S0 is reloaded from the frame, undoing its use as the second-pass cursor.
        uint _t40 = unchecked(c.SP + 20u);
        uint _t41 = psm.ReadU32(_t40);
        c.RA = _t41;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _t40, _t41);
        uint _t42 = unchecked(c.SP + 16u);
        uint _t43 = psm.ReadU32(_t42);
        c.S0 = _t43;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, _t42, _t43);
        uint _t44 = c.SP;
        uint _t45 = unchecked(_t44 + 24u);
        c.SP = _t45;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, _t45, _t44);
    }

    /// <summary>
    /// Hook slot 841 wrapper: an installed delegate fully replaces the Mobile body. Otherwise the
    /// _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(841)]
    public static void Mobile__6SpeechP8Car_tObj(CpuContext c, IMemory m) {
        var __hook = (Action<CpuContext, IMemory>?)__HookSlots[841];
        if (__hook != null) { __hook(c, m); return; }
        Mobile__6SpeechP8Car_tObj_Orig(c, m);
    }
    /// <summary>
    /// Moves the caller's A0 into A1 and loads the owner from GP+2108 into A0, which is the
    /// argument order FindMobile expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Mobile__6SpeechP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint _t0 = c.A0;
        c.A1 = _t0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, _t0);
        uint _t3 = unchecked(c.GP + 2108u);
        uint _t4 = psm.ReadU32(_t3);
        c.A0 = _t4;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, _t3, _t4);
        uint _t5 = c.SP;
        uint _t6 = unchecked(_t5 - 24u);
        c.SP = _t6;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, _t6, _t5);
        bool callFind = false;
        // RA is saved on both paths. The word at +876 is read only when the owner pointer is
        // nonzero, so a null owner goes straight to the fallback.
        if (c.A0 == 0L) {
            uint _t7 = unchecked(c.SP + 16u);
            psm.WriteU32(_t7, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _t7, c.RA);
        }
        else {
            uint _t8 = unchecked(c.SP + 16u);
            psm.WriteU32(_t8, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _t8, c.RA);
            uint _t9 = unchecked(c.A0 + 876u);
            uint _t10 = psm.ReadU32(_t9);
            c.V0 = _t10;
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t9, _t10);
            callFind = c.V0 != 0L;
        };
        // Without a search, V0 is the word at GP+2112. Otherwise V0 is whatever FindMobile
        // returns.
        if (!callFind) {
            uint _t11 = unchecked(c.GP + 2112u);
            uint _t12 = psm.ReadU32(_t11);
            c.V0 = _t12;
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _t11, _t12);
        }
        else {
            uint _t13 = 2148107140u;
            c.RA = _t13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, _t13);
            FindMobile__6SpeechP8Car_tObj(c, m);
        }
        uint _t14 = unchecked(c.SP + 16u);
        uint _t15 = psm.ReadU32(_t14);
        c.RA = _t15;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _t14, _t15);
        uint _t16 = c.SP;
        uint _t17 = unchecked(_t16 + 24u);
        c.SP = _t17;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, _t17, _t16);
    }

    /// <summary>
    /// Hook slot 842 wrapper: a delegate in __HookSlots takes over CalcMph completely. With the
    /// slot empty, the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(842)]
    public static void CalcMph__Q26Speech7SpeakerP8Car_tObj(CpuContext c, IMemory m) {
        var __hook = (Action<CpuContext, IMemory>?)__HookSlots[842];
        if (__hook != null) { __hook(c, m); return; }
        CalcMph__Q26Speech7SpeakerP8Car_tObj_Orig(c, m);
    }
    /// <summary>
    /// Reads only A1 as an argument. The word at +1056 of that object is made nonnegative and
    /// passed to fixedmult as A1, with the constant 146597 (built as 0x20000 | 15525) as A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalcMph__Q26Speech7SpeakerP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var psm = (PSMemory)m;
        uint _t0 = c.SP;
        uint _t1 = unchecked(_t0 - 24u);
        c.SP = _t1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, _t1, _t0);
        uint _t2 = 131072u;
        c.A0 = _t2;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, _t2);
        uint _t3 = unchecked(c.SP + 16u);
        psm.WriteU32(_t3, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, _t3, c.RA);
        uint _t4 = unchecked(c.A1 + 1056u);
        uint _t5 = psm.ReadU32(_t4);
        c.A1 = _t5;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _t4, _t5);
        // The negation is unchecked, so a value of int.MinValue stays negative after 0 - value.
        if ((int)c.A1 < 0) {
            uint _t6 = 0u;
            uint _t7 = c.A1;
            uint _t8 = unchecked(_t6 - _t7);
            c.A1 = _t8;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, _t8, _t6, _t7);
        }
        uint _t9 = c.A0;
        uint _t10 = unchecked(c.A0 | 15525u);
        c.A0 = _t10;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 15525, _t10, _t9);
        c.RA = 2148107196u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        fixedmult(c, m);
        uint _t11 = c.V0;
        c.V1 = _t11;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, _t11);
        // Adding 65535 to a negative result before the arithmetic shift by 16 makes the division
        // by 65536 round toward zero instead of down. For example, -65537 becomes -2 and shifts to
        // -1, where a direct shift would give -2. Nonnegative results shift unchanged.
        if ((int)c.V1 >= 0) {
            uint _t12 = 0u;
            uint _t13 = 65535u;
            c.V0 = _t13;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, _t13, _t12);
        }
        else {
            uint _t14 = 0u;
            uint _t15 = 65535u;
            c.V0 = _t15;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, _t15, _t14);
            uint _t16 = c.V1;
            uint _t17 = c.V0;
            uint _t18 = unchecked(_t16 + _t17);
            c.V1 = _t18;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, _t18, _t16, _t17);
        };
        // RA is restored before the shift, and the shift alone produces the V0 result.
        uint _t19 = unchecked(c.SP + 16u);
        uint _t20 = psm.ReadU32(_t19);
        c.RA = _t20;
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, _t19, _t20);
        uint _t21 = c.V1;
        uint _t22 = unchecked((uint)((int)c.V1 >> 16));
        c.V0 = _t22;
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, _t22, _t21);
        uint _t23 = c.SP;
        uint _t24 = unchecked(_t23 + 24u);
        c.SP = _t24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, _t24, _t23);
    }

    /// <summary>
    /// Hook slot 843 wrapper for SetSpeed: a non-null delegate runs and returns immediately.
    /// Otherwise the _Orig body handles the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(843)]
    public static void SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj(CpuContext c, IMemory m) {
        var __hook = (Action<CpuContext, IMemory>?)__HookSlots[843];
        if (__hook != null) { __hook(c, m); return; }
        SetSpeed__Q26Speech13MobileSpeakerP8Car_tObj_Orig(c, m);
    }
}
