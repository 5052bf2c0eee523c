/*
 * Recompiled routines for two dialog types and the entry point of a third, running against an
 * emulated CPU context and memory. Each public method is a hook gate: if a replacement is
 * registered in __HookSlots at its slot number, that runs instead; otherwise the matching _Orig
 * body runs. The _Orig bodies follow the program's register and stack usage step by step.
 * Arguments arrive in A0–A3. Callee-saved registers and RA are spilled to a frame carved from SP
 * and restored before returning. When Pgxp.CpuTracking is on, each operation is echoed to the PGXP
 * tracker using MIPS register numbers (29 is SP, 16 is S0, 31 is RA).
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Hardware;

namespace Recompiled {
    using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
    using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

    public static unsafe partial class nfs4_front {

        /// <summary>
        /// Hook gate for slot 90: a registered replacement fully replaces the message dialog draw,
        /// and only when the slot is null does the _Orig body run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(90)]
        public static void Draw__20tDialogMessageString(CpuContext c, IMemory m) {
            // The slot is read once into a local, so the null test and the call use the same
            // delegate.
            var fn = __HookSlots[90];
            if (fn != null) {
                fn(c, m);
                return;
            }
            Draw__20tDialogMessageString_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__20tDialogMessageString_Orig(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory; any other IMemory makes it throw
            // InvalidCastException.
            PSMemory ps = (PSMemory) m;
            uint tmp;
            tmp = c.SP;
            // The 48-byte frame holds outgoing stack arguments at SP+16 and SP+20, four 16-bit
            // values at SP+24..30, and saved S0, S1 and RA at SP+32, 36 and 40.
            c.SP -= 48;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)-48, c.SP, tmp);}
            ps.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 32, c.S0);}
            // S0 keeps the dialog pointer for the whole body, because A0 is overwritten before
            // each call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 4, c.S0);}
            ps.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 40, c.RA);}
            ps.WriteU32(c.SP + 36, c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 36, c.S1);}
            // This is an indirect call through the word at +96. It adds the signed halfword at +80
            // to the object pointer and jumps to the word at +84. A halfword of -8, for example,
            // passes this-8 in A0.
            c.V0 = ps.ReadU32(c.S0 + 96);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 96, c.V0);}
            c.A0 = (uint)(int)(short)ps.ReadU16(c.V0 + 80);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(4, c.V0 + 80, c.A0);}
            c.V0 = ps.ReadU32(c.V0 + 84);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 84, c.V0);}
            tmp = (c.S0);
            c.A0 = tmp + (c.A0);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(4, 16, 4, c.A0, tmp, c.A0);}
            c.RA = 0x8001979C;
            Dispatcher.Call(c, m, c.V0);
            // Added to the -4212 offset below, this upper half addresses the global word at
            // 0x8013EF8C.
            c.V1 = 0x80140000;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            c.V0 = ps.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 116, c.V0);}
            c.V1 = ps.ReadU32(c.V1 - 4212);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V1 - 4212, c.V1);}
            tmp = c.V0;
            c.V0 = (c.V0 + 50);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)50, c.V0, tmp);}
            tmp = c.V1;
            // The comparison is signed. If the global is 1000 and field +116 is 960, the limit is
            // 1010 and 1000 < 1010, so text is skipped. If field +116 is 900, the limit is 950 and
            // the text is drawn.
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0u;
            if (Pgxp.CpuTracking) {PgxpCpu.Slt(3, 3, 2, c.V1, tmp, c.V0);}
            if (c.V1 != 0) {
                // On the skip path, field +132 is cleared and only the base Draw runs.
                ps.WriteU32(c.S0 + 132, 0);
                if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0 + 132, 0);}
            } else {
                // Field +140 decides whether +132 is cleared here, and it is also passed as the
                // second CalcFadeVal argument in A1.
                c.V0 = ps.ReadU32(c.S0 + 140);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 140, c.V0);}
                if (c.V0 == 0) {
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                } else {
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
                    ps.WriteU32(c.S0 + 132, 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.S0 + 132, 0);}
                }
                // A byte at 0x80051AD4 indexes a table of words at 0x80051B50: the byte is
                // multiplied by 4 and added to the base. A byte of 3 reads 0x80051B5C, and that
                // word becomes the first CalcFadeVal argument.
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
                tmp = c.V1;
                c.V1 = (c.V1 + 6992);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)6992, c.V1, tmp);}
                c.V0 = ps.ReadU8(c.V0 + 6868);
                if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
                c.A1 = ps.ReadU32(c.S0 + 140);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S0 + 140, c.A1);}
                tmp = (c.V0);
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 2, c.V0, tmp);}
                tmp = (c.V0);
                c.V0 = tmp + (c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, tmp, c.V1);}
                c.A0 = ps.ReadU32(c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0, c.A0);}
                c.RA = 0x800197F8;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                // The fade result comes back in V0 and is moved to S1 below, so it survives the
                // SetABR call.
                CalcFadeVal__Fii(c, m);
                // The four halfwords at SP+24 are x+17, y+10, width-20 and field +108 minus (field
                // +110 plus 8). The loads are not sign-extended, but only the low 16 bits are
                // stored, so the values match signed arithmetic.
                c.V1 = ps.ReadU16(c.S0 + 102);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 102, c.V1);}
                // A0 and A1 are both 1 for the SetABR call made before the text is drawn.
                c.A0 = 1;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(4, c.A0);}
                tmp = c.V1;
                c.V1 = (c.V1 + 17);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)17, c.V1, tmp);}
                ps.WriteU16(c.SP + 24, (ushort)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 24, c.V1);}
                c.V1 = ps.ReadU16(c.S0 + 104);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 104, c.V1);}
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 4, c.A1);}
                tmp = c.V1;
                c.V1 = (c.V1 + 10);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)10, c.V1, tmp);}
                ps.WriteU16(c.SP + 26, (ushort)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 26, c.V1);}
                c.V1 = ps.ReadU16(c.S0 + 106);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 106, c.V1);}
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(17, 2, c.S1);}
                tmp = c.V1;
                c.V1 = (c.V1 - 20);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)-20, c.V1, tmp);}
                ps.WriteU16(c.SP + 28, (ushort)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 28, c.V1);}
                // Example: with +108 = 120 and +110 = 20, the stored value is 120 - 28 = 92.
                c.V1 = ps.ReadU16(c.S0 + 110);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 110, c.V1);}
                c.A2 = ps.ReadU16(c.S0 + 108);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(6, c.S0 + 108, c.A2);}
                tmp = c.V1;
                c.V1 = (c.V1 + 8);
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)8, c.V1, tmp);}
                tmp = (c.A2);
                uint _cmpTmp = (c.V1);
                c.A2 = tmp - _cmpTmp;
                if (Pgxp.CpuTracking) {PgxpCpu.Sub(6, 6, 3, c.A2, tmp, _cmpTmp);}
                ps.WriteU16(c.SP + 30, (ushort)c.A2);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(6, c.SP + 30, c.A2);}
                c.RA = 0x80019840;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                FETextRender_SetABR__Fib(c, m);
                // Field +148 selects the path. Zero means word-wrapped text inside the
                // four-halfword record; non-zero means a single line drawn from a computed x.
                c.V0 = ps.ReadU32(c.S0 + 148);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 148, c.V0);}
                if (c.V0 == 0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    // The arguments are the word at +144 in A0, the address of the stack record in
                    // A1, and the fade value in A2.
                    c.A0 = ps.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 144, c.A0);}
                    tmp = c.SP;
                    c.A1 = c.SP + 24;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(5, 29, (short)24, c.A1, tmp);}
                    c.A2 = c.S1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(6, 17, c.A2);}
                    c.RA = 0x800198A8;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                    FETextRender_WordWrapTextRGB__FPcR4RECTi(c, m);
                    // A0 is zeroed on both paths and copied into A1 after the branch, so SetABR is
                    // called with 0, 0 once the text is drawn.
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
                } else {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    // (width << 16) >> 17 treats the low 16 bits of the width as signed and halves
                    // them. With x = 40 and width = 240, A1 becomes 160; a width of 0xFFFE gives
                    // -1.
                    c.V1 = ps.ReadU16(c.S0 + 106);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0 + 106, c.V1);}
                    c.A1 = ps.ReadU16(c.S0 + 102);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(5, c.S0 + 102, c.A1);}
                    c.A2 = ps.ReadU16(c.S0 + 104);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lh(6, c.S0 + 104, c.A2);}
                    c.A3 = c.S1;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(7, 17, c.A3);}
                    // Values passed beyond A3 go in the stack slots at SP+16 and SP+20, after the
                    // 16 bytes reserved for the register arguments. Here those slots carry 0 and
                    // 2.
                    ps.WriteU32(c.SP + 16, 0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(0, c.SP + 16, 0);}
                    ps.WriteU32(c.SP + 20, c.V0);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 20, c.V0);}
                    c.A0 = ps.ReadU32(c.S0 + 144);
                    if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0 + 144, c.A0);}
                    tmp = (c.V1);
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 3, 16, c.V1, tmp);}
                    tmp = (c.V1);
                    c.V1 = (uint)(((int) c.V1) >> 17);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(3, 3, 17, c.V1, tmp);}
                    tmp = (c.A1);
                    _cmpTmp = (c.V1);
                    c.A1 = tmp + _cmpTmp;
                    if (Pgxp.CpuTracking) {PgxpCpu.Add(5, 5, 3, c.A1, tmp, _cmpTmp);}
                    tmp = (c.A1);
                    c.A1 = c.A1 << 16;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 5, 16, c.A1, tmp);}
                    tmp = (c.A1);
                    c.A1 = (uint)(((int) c.A1) >> 16);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(5, 5, 16, c.A1, tmp);}
                    tmp = (c.A2);
                    // The y argument is field +104 plus 8, cut to 16 bits and sign-extended.
                    c.A2 = c.A2 + 8;
                    if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 6, (short)8, c.A2, tmp);}
                    tmp = (c.A2);
                    c.A2 = c.A2 << 16;
                    if (Pgxp.CpuTracking) {PgxpCpu.Sll(6, 6, 16, c.A2, tmp);}
                    tmp = (c.A2);
                    c.A2 = (uint)(((int) c.A2) >> 16);
                    if (Pgxp.CpuTracking) {PgxpCpu.Sra(6, 6, 16, c.A2, tmp);}
                    c.RA = 0x80019890;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                    FETextRender_FullTextRGB__FPcssics(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 0, c.A0);}
                }
                c.A1 = c.A0;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 4, c.A1);}
                c.RA = 0x800198B4;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                FETextRender_SetABR__Fib(c, m);
            }
            // The base dialog Draw runs on every path, including when text is skipped, and it
            // receives the saved dialog pointer.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 16, c.A0);}
            c.RA = 0x800198BC;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            Draw__11tDialogBase(c, m);
            // The saved RA, S1 and S0 are reloaded and the 48 bytes are released, so the caller
            // sees its callee-saved registers unchanged.
            c.RA = ps.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 40, c.RA);}
            c.S1 = ps.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 36, c.S1);}
            c.S0 = ps.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 32, c.S0);}
            tmp = c.SP;
            c.SP = (c.SP + 48);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)48, c.SP, tmp);}
            return;
        }

        /// <summary>
        /// Hook gate for slot 91, routing to a replacement or to the _Orig input handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(91)]
        public static void ProcessInput__17tDialogBackUpOnly7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m) {
            var fn = __HookSlots[91];
            if (fn != null) {
                fn(c, m);
                return;
            }
            ProcessInput__17tDialogBackUpOnly7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__17tDialogBackUpOnly7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
            PSMemory ps = (PSMemory) m;
            uint tmp;
            tmp = c.SP;
            // The 24-byte frame only saves RA at SP+16, because Hide is the only call made.
            c.SP -= 24;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)-24, c.SP, tmp);}
            ps.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 16, c.RA);}
            // Field +100 is read as a signed halfword, so 0xFFFF becomes -1. That value matches
            // every A1.
            c.V1 = (uint)(int)(short)ps.ReadU16(c.A0 + 100);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.A0 + 100, c.V1);}
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // The word at A2 is examined only when field +100 is -1 or equals A1. For example,
            // +100 = 2 with A1 = 3 leaves everything untouched. A3 is never read.
            if (c.V1 == c.V0 || c.A1 == c.V1) {
                c.V1 = ps.ReadU32(c.A2);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.A2, c.V1);}
                c.V0 = 16;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                // A value of 16 hides the dialog; A0 still holds the dialog pointer passed in.
                if (c.V1 == c.V0) {
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    c.RA = 0x80019918;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                    Hide__11tDialogBase(c, m);
                } else {
                    c.V0 = 4;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    // A value of 4 is left as is. Any other value, such as 7, is overwritten with
                    // 1 in the word A2 points to.
                    if (c.V1 == c.V0) {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    } else {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                        ps.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.A2, c.V0);}
                    }
                }
            }
            c.RA = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 16, c.RA);}
            tmp = c.SP;
            c.SP = (c.SP + 24);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)24, c.SP, tmp);}
            return;
        }

        /// <summary>
        /// Hook gate for slot 92: it runs a registered replacement or falls back to
        /// Run__18tDialogInteractive_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(92)]
        public static void Run__18tDialogInteractive(CpuContext c, IMemory m) {
            var fn = __HookSlots[92];
            if (fn != null) {
                fn(c, m);
                return;
            }
            Run__18tDialogInteractive_Orig(c, m);
        }
    }
}
