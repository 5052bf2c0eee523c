/*
 * Runs front-end logic on an emulated CPU, with registers in CpuContext and memory reached through
 * PSMemory. Each hooked entry point runs a registered replacement from its hook slot if there is
 * one, and otherwise runs its `_Orig` body. `Confirm__Fii_Orig` does most of the work. It builds a
 * dialog object in its own stack frame, sets its fields, runs it and waits on shared objects
 * reached through the pointer word at 0x800519A8. It then tears the dialog down and returns the
 * dialog result in V0. Each body makes a stack frame by lowering SP, saves RA and callee-saved
 * registers, and restores them before SP is raised again. When CpuTracking is on, each register
 * write is mirrored to the Pgxp tracker, tagged with the written register's number (29 is SP, 31
 * is RA, 4 is A0).
 */
using System;
using Recompiled;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front {

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034544_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var in22 = c.SP;
        // Makes a 24-byte frame. RA is saved at SP+16 because the call below overwrites RA.
        c.SP -= 24;
        if (CpuTracking) Addi(29, 29, (-24), c.SP, in22);
        c.A0 = 0x80090000; if (CpuTracking) Lui(4, c.A0);
        mem.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) Sw(31, (c.SP + 16)/*0x10(SP)*/, c.RA);
        var in29 = c.A0;
        // 0x80090000 - 15320 gives 0x8008C428, which is passed in A0 as addtimer's only set
        // argument.
        c.A0 = c.A0 - 15320;
        if (CpuTracking) Addi(4, 4, (-15320), c.A0, in29);
        // RA is loaded with the address after the call site before each call, so the callee can
        // save and restore it like a real return address.
        c.RA = 0x80034558;
        if (CpuTracking) Const(31, c.RA);
        nfs4_nfs4.addtimer(c, m);
        // Restores the caller's RA and pops the frame. The frame must be popped after the reload,
        // because the reload reads through SP.
        c.RA = mem.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(31, (c.SP + 16)/*0x10(SP)*/, c.RA);
        var in34 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) Addi(29, 29, (24), c.SP, in34);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(568)]
    public static void Confirm__Fii(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[568];
        // A registered hook fully replaces the original body, and Confirm__Fii_Orig is not called
        // afterwards.
        if (hook is not null) { hook(c, m); return; }
        Confirm__Fii_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Confirm__Fii_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var in0 = c.SP;
        // The 208-byte frame holds the saved S0–S4 and RA at offsets 184–207. It also holds a
        // 168-byte dialog object starting at SP+16.
        c.SP -= 208;
        if (CpuTracking) Addi(29, 29, (-208), c.SP, in0);
        mem.WriteU32(c.SP + 192, c.S2);
        if (CpuTracking) Sw(18, (c.SP + 192)/*0xC0(SP)*/, c.S2);
        // The first argument is kept in S2 so it survives the calls below. It is later passed to
        // TextSys_Word__Fi.
        c.S2 = c.A0;
        if (CpuTracking) Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 200, c.S4);
        if (CpuTracking) Sw(20, (c.SP + 200)/*0xC8(SP)*/, c.S4);
        // The second argument is kept in S4 and stored into the dialog at offset 160.
        c.S4 = c.A1;
        if (CpuTracking) Move(20, 5, c.S4);
        mem.WriteU32(c.SP + 204, c.RA);
        if (CpuTracking) Sw(31, (c.SP + 204)/*0xCC(SP)*/, c.RA);
        mem.WriteU32(c.SP + 196, c.S3);
        if (CpuTracking) Sw(19, (c.SP + 196)/*0xC4(SP)*/, c.S3);
        mem.WriteU32(c.SP + 188, c.S1);
        if (CpuTracking) Sw(17, (c.SP + 188)/*0xBC(SP)*/, c.S1);
        mem.WriteU32(c.SP + 184, c.S0);
        if (CpuTracking) Sw(16, (c.SP + 184)/*0xB8(SP)*/, c.S0);
        c.RA = 0x80034590;
        if (CpuTracking) Const(31, c.RA);
        func_80034544(c, m);
        var in96 = c.SP;
        // S0 points at the on-stack dialog object. Every field write below is relative to it.
        c.S0 = c.SP + 16;
        if (CpuTracking) Addi(16, 29, (16), c.S0, in96);
        c.A0 = c.S0;
        if (CpuTracking) Move(4, 16, c.A0);
        c.RA = 0x8003459C;
        if (CpuTracking) Const(31, c.RA);
        __12tDialogYesNo(c, m);
        // 0x80010000 + 776 gives 0x80010308, which is stored at dialog offset 96 after the
        // dialog's construction call.
        c.V0 = 0x80010000; if (CpuTracking) Lui(2, c.V0);
        c.S1 = 0x80050000; if (CpuTracking) Lui(17, c.S1);
        // Reads the shared object pointer from 0x800519A8. A0 becomes that pointer + 720, and the
        // field checked is the word at pointer + 832.
        c.V1 = mem.ReadU32(c.S1 + 6568);
        if (CpuTracking) Lw(3, (c.S1 + 6568)/*0x19A8(S1)*/, c.V1);
        var in158 = c.V0;
        c.V0 = c.V0 + 776;
        if (CpuTracking) Addi(2, 2, (776), c.V0, in158);
        mem.WriteU32(c.S0 + 96, c.V0);
        if (CpuTracking) Sw(2, (c.S0 + 96)/*0x60(S0)*/, c.V0);
        var in164 = c.V1;
        c.A0 = c.V1 + 720;
        if (CpuTracking) Addi(4, 3, (720), c.A0, in164);
        c.V0 = mem.ReadU32(c.A0 + 112);
        if (CpuTracking) Lw(2, (c.A0 + 112)/*0x70(A0)*/, c.V0);
        // S3 records whether the object at pointer + 720 was hidden. If it was, the non-zero,
        // non-minus-one result path redisplays it and waits on it.
        if (c.V0 == 0) {
            c.S3 = 0;
            if (CpuTracking) Move(19, 0, c.S3);
        } else {
            c.S3 = 0;
            if (CpuTracking) Move(19, 0, c.S3);
            c.S3 = 1;
            if (CpuTracking) Const(19, c.S3);
            c.RA = 0x800345CC;
            if (CpuTracking) Const(31, c.RA);
            Hide__11tDialogBase(c, m);
        }
        c.A0 = c.S2;
        if (CpuTracking) Move(4, 18, c.A0);
        c.RA = 0x800345D4;
        if (CpuTracking) Const(31, c.RA);
        // Turns the first argument into a value through TextSys_Word__Fi and stores it at dialog
        // offset 144.
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        mem.WriteU32(c.S0 + 144, c.V0);
        if (CpuTracking) Sw(2, (c.S0 + 144)/*0x90(S0)*/, c.V0);
        c.V0 = 0x00000293;
        if (CpuTracking) Const(2, c.V0);
        mem.WriteU32(c.S0 + 164, c.V0);
        if (CpuTracking) Sw(2, (c.S0 + 164)/*0xA4(S0)*/, c.V0);
        c.V0 = 0x80110000; if (CpuTracking) Lui(2, c.V0);
        mem.WriteU32(c.S0 + 160, c.S4);
        if (CpuTracking) Sw(20, (c.S0 + 160)/*0xA0(S0)*/, c.S4);
        // Clears the halfword at dialog offset 136 before the dialog runs.
        mem.WriteU16(c.S0 + 136, (ushort)0);
        if (CpuTracking) Sh(0, (c.S0 + 136)/*0x88(S0)*/, 0u);
        // Reads the byte at 0x80115BF8. Only when it equals 3 are halfwords 124 and 126 set to 0
        // and 10. V0 is 10 on both paths.
        c.V1 = mem.ReadU8(c.V0 + 23544);
        if (CpuTracking) Invalidate(3);
        c.V0 = 3;
        if (CpuTracking) Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 10;
            if (CpuTracking) Const(2, c.V0);
        } else {
            c.V0 = 10;
            if (CpuTracking) Const(2, c.V0);
            mem.WriteU16(c.S0 + 124, (ushort)0);
            if (CpuTracking) Sh(0, (c.S0 + 124)/*0x7C(S0)*/, 0u);
            mem.WriteU16(c.S0 + 126, (ushort)(c.V0));
            if (CpuTracking) Sh(2, (c.S0 + 126)/*0x7E(S0)*/, c.V0);
        }
        c.A0 = c.S0;
        if (CpuTracking) Move(4, 16, c.A0);
        c.RA = 0x8003460C;
        if (CpuTracking) Const(31, c.RA);
        // Runs the dialog. Its result comes back in V0.
        Run__18tDialogInteractive(c, m);
        var in223 = c.V0;
        // Shifting left by 16 and then arithmetically right by 16 sign-extends the low halfword.
        // For example, 0x0000FFFF becomes 0xFFFFFFFF (-1) and 0x00000001 stays 1. S2 holds this
        // value and is the final return value.
        c.V0 = c.V0 << 16;
        if (CpuTracking) Sll(2, 2, 16, c.V0, in223);
        var in227 = c.V0;
        c.S2 = (uint)((int)c.V0 >> 16);
        if (CpuTracking) Sra(18, 2, 16, c.S2, in227);
        c.V0 = uint.MaxValue;
        if (CpuTracking) Const(2, c.V0);
        bool markDone;
        // A result of 0 or -1 leads to the marker write below. Any other result takes the
        // redisplay path instead.
        if (c.S2 != c.V0) {
            c.V0 = 0x80050000; if (CpuTracking) Lui(2, c.V0);
            c.V1 = 0x80050000; if (CpuTracking) Lui(3, c.V1);
            markDone = c.S2 == 0;
        } else {
            c.V0 = 0x80050000; if (CpuTracking) Lui(2, c.V0);
            // On -1, the word at 0x80051EF0 plus 812 is converted by TextSys_Word__Fi. The
            // converted value is written into the object at shared pointer + 568, which is then
            // displayed.
            c.A0 = mem.ReadU32(c.V0 + 7920);
            if (CpuTracking) Lw(4, (c.V0 + 7920)/*0x1EF0(V0)*/, c.A0);
            c.S0 = mem.ReadU32(c.S1 + 6568);
            if (CpuTracking) Lw(16, (c.S1 + 6568)/*0x19A8(S1)*/, c.S0);
            var inC140 = c.A0;
            c.A0 = c.A0 + 812;
            if (CpuTracking) Addi(4, 4, (812), c.A0, inC140);
            var inDC148 = c.S0;
            // S0 is reused here. The on-stack dialog address is recomputed from SP before the
            // final call, so losing it here is harmless.
            c.S0 = c.S0 + 568;
            if (CpuTracking) Addi(16, 16, (568), c.S0, inDC148);
            c.RA = 0x80034634;
            if (CpuTracking) Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            c.A0 = mem.ReadU32(c.S1 + 6568);
            if (CpuTracking) Lw(4, (c.S1 + 6568)/*0x19A8(S1)*/, c.A0);
            mem.WriteU32(c.S0 + 144, c.V0);
            if (CpuTracking) Sw(2, (c.S0 + 144)/*0x90(S0)*/, c.V0);
            var inF156 = c.A0;
            c.A0 = c.A0 + 568;
            if (CpuTracking) Addi(4, 4, (568), c.A0, inF156);
            c.RA = 0x80034644;
            if (CpuTracking) Const(31, c.RA);
            Display__11tDialogBase(c, m);
            // Waits for the object to finish. Each pass calls Poll, then reloads the shared
            // pointer so any change to it is seen, and reads the word at pointer + 700.
            while (true) {
                Poll(c, m);
                c.A0 = mem.ReadU32(c.S1 + 6568);
                if (CpuTracking) Lw(4, (c.S1 + 6568)/*0x19A8(S1)*/, c.A0);
                c.V0 = mem.ReadU32(c.A0 + 700);
                if (CpuTracking) Lw(2, (c.A0 + 700)/*0x2BC(A0)*/, c.V0);
                var inF216 = c.V0;
                // XOR with 1 gives zero only when the word is exactly 1. Any other value,
                // including 0 or 3, keeps the loop running and calls func_80013894 with the shared
                // pointer in A0.
                c.V0 = c.V0 ^ 1;
                if (CpuTracking) Ori(2, 2, (1), c.V0, inF216);
                if (c.V0 == 0) {
                    break;
                }
                c.RA = 0x80034668;
                if (CpuTracking) Const(31, c.RA);
                func_80013894(c, m);
            }
            c.RA = 0x80034678;
            if (CpuTracking) Const(31, c.RA);
            // After the loop exits, func_80013894 is called once more. A0 still holds the shared
            // pointer from the last reload.
            func_80013894(c, m);
            c.V1 = 0x80050000; if (CpuTracking) Lui(3, c.V1);
            markDone = true;
        }
        if (markDone) {
            c.V0 = 1;
            if (CpuTracking) Const(2, c.V0);
            // Writes 1 to the word at 0x80050000 + 7936 (0x80051F00). V1 was set to 0x80050000 on
            // both paths that reach this write.
            mem.WriteU32(c.V1 + 7936, c.V0);
            if (CpuTracking) Sw(2, (c.V1 + 7936)/*0x1F00(V1)*/, c.V0);
        } else {
            c.S0 = c.S1;
            if (CpuTracking) Move(16, 17, c.S0);
            // This path runs only when the earlier field was non-zero and the pointer + 720 object
            // was hidden. It redisplays that object and polls until the word at pointer + 852
            // equals exactly 1.
            if (c.S3 != 0) {
                c.A0 = mem.ReadU32(c.S1 + 6568);
                if (CpuTracking) Lw(4, (c.S1 + 6568)/*0x19A8(S1)*/, c.A0);
                var inD204 = c.A0;
                c.A0 = c.A0 + 720;
                if (CpuTracking) Addi(4, 4, (720), c.A0, inD204);
                c.RA = 0x800346A8;
                if (CpuTracking) Const(31, c.RA);
                Display__11tDialogBase(c, m);
                while (true) {
                    Poll(c, m);
                    c.A0 = mem.ReadU32(c.S0 + 6568);
                    if (CpuTracking) Lw(4, (c.S0 + 6568)/*0x19A8(S0)*/, c.A0);
                    // The pointer is re-read through S0, which was set equal to S1 (0x80050000),
                    // so it is the same slot at 0x800519A8.
                    c.V0 = mem.ReadU32(c.A0 + 852);
                    if (CpuTracking) Lw(2, (c.A0 + 852)/*0x354(A0)*/, c.V0);
                    var inE238 = c.V0;
                    c.V0 = c.V0 ^ 1;
                    if (CpuTracking) Ori(2, 2, (1), c.V0, inE238);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = 0x80050000; if (CpuTracking) Lui(2, c.V0);
                    c.RA = 0x800346CC;
                    if (CpuTracking) Const(31, c.RA);
                    func_80013894(c, m);
                }
            }
        }
        // Every path reaches this point. It calls func_80013894 with the current shared pointer,
        // then calls func_80034520 with no arguments set here.
        c.V0 = 0x80050000; if (CpuTracking) Lui(2, c.V0);
        c.A0 = mem.ReadU32(c.V0 + 6568);
        if (CpuTracking) Lw(4, (c.V0 + 6568)/*0x19A8(V0)*/, c.A0);
        c.RA = 0x800346E4;
        if (CpuTracking) Const(31, c.RA);
        func_80013894(c, m);
        c.RA = 0x800346EC;
        if (CpuTracking) Const(31, c.RA);
        func_80034520(c, m);
        var inA270 = c.SP;
        // Passes the on-stack dialog address (SP+16) and 2 to ___7tScreen. This must run before
        // the frame is popped, because the object lives in the frame.
        c.A0 = c.SP + 16;
        if (CpuTracking) Addi(4, 29, (16), c.A0, inA270);
        c.A1 = 2;
        if (CpuTracking) Const(5, c.A1);
        c.RA = 0x800346F8;
        if (CpuTracking) Const(31, c.RA);
        ___7tScreen(c, m);
        // Returns the sign-extended dialog result, so -1 reaches the caller as 0xFFFFFFFF.
        c.V0 = c.S2;
        if (CpuTracking) Move(2, 18, c.V0);
        // Callee-saved registers are restored from the same offsets they were saved to, so the
        // caller's S0–S4 and RA come back unchanged.
        c.RA = mem.ReadU32(c.SP + 204);
        if (CpuTracking) Lw(31, (c.SP + 204)/*0xCC(SP)*/, c.RA);
        c.S4 = mem.ReadU32(c.SP + 200);
        if (CpuTracking) Lw(20, (c.SP + 200)/*0xC8(SP)*/, c.S4);
        c.S3 = mem.ReadU32(c.SP + 196);
        if (CpuTracking) Lw(19, (c.SP + 196)/*0xC4(SP)*/, c.S3);
        c.S2 = mem.ReadU32(c.SP + 192);
        if (CpuTracking) Lw(18, (c.SP + 192)/*0xC0(SP)*/, c.S2);
        c.S1 = mem.ReadU32(c.SP + 188);
        if (CpuTracking) Lw(17, (c.SP + 188)/*0xBC(SP)*/, c.S1);
        c.S0 = mem.ReadU32(c.SP + 184);
        if (CpuTracking) Lw(16, (c.SP + 184)/*0xB8(SP)*/, c.S0);
        var inB288 = c.SP;
        c.SP = c.SP + 208;
        if (CpuTracking) Addi(29, 29, (208), c.SP, inB288);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(569)]
    public static void func_8003471C(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[569];
        if (hook is not null) { hook(c, m); return; }
        func_8003471C_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003471C_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        var in8 = c.SP;
        c.SP -= 24;
        if (CpuTracking) Addi(29, 29, (-24), c.SP, in8);
        c.V0 = 0x80050000; if (CpuTracking) Lui(2, c.V0);
        // Calls Confirm__Fii with the word at 0x80051EF0 plus 804 as its first argument and 0x290
        // (656) as its second. Confirm's result is left in V0 for this function's caller.
        c.A0 = mem.ReadU32(c.V0 + 7920);
        if (CpuTracking) Lw(4, (c.V0 + 7920)/*0x1EF0(V0)*/, c.A0);
        c.A1 = 0x290;
        if (CpuTracking) Const(5, c.A1);
        mem.WriteU32(c.SP + 16, c.RA);
        if (CpuTracking) Sw(31, (c.SP + 16)/*0x10(SP)*/, c.RA);
        var in16 = c.A0;
        c.A0 = c.A0 + 804;
        if (CpuTracking) Addi(4, 4, (804), c.A0, in16);
        c.RA = 0x80034738;
        if (CpuTracking) Const(31, c.RA);
        Confirm__Fii(c, m);
        c.RA = mem.ReadU32(c.SP + 16);
        if (CpuTracking) Lw(31, (c.SP + 16)/*0x10(SP)*/, c.RA);
        var in31 = c.SP;
        c.SP = c.SP + 24;
        if (CpuTracking) Addi(29, 29, (24), c.SP, in31);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(570)]
    public static void func_80034748(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[570];
        if (hook is not null) { hook(c, m); return; }
        func_80034748_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80034748_Orig(CpuContext c, IMemory m) {
        // Sets only V0 to 1. It builds no frame and makes no calls, so callers always get 1.
        c.V0 = 1;
        if (CpuTracking) Const(2, c.V0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(571)]
    public static void func_80034750(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[571];
        // A registered hook for slot 571 runs in place of func_80034750_Orig.
        if (hook is not null) { hook(c, m); return; }
        func_80034750_Orig(c, m);
    }
}
