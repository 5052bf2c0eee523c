/*
 * Chooses how a menu text entry is drawn and forwards its arguments, held in emulated CPU
 * registers and stack slots, to one of two renderers. A hook-slot wrapper runs a registered
 * replacement when one is set, and otherwise runs the default body. The default body saves
 * callee-saved registers in a 64-byte frame. It then either draws a title from the 16-bit id in
 * the second argument, or looks up a word (and, for one value, its flags) and passes it with
 * position and fade arguments to the full-text fade renderer. Register moves and memory accesses
 * are mirrored to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(265)]
        public static void FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType(CpuContext c, IMemory m) {
            // Slot 265 holds an optional replacement. If one is present, it receives the same
            // context and memory, and the default body is skipped entirely.
            var hook = __HookSlots[265];
            if (hook != null) { hook(c, m); return; }
            FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETextRender_MenuTextPositionedJustifyFade__Fissss14tMenuTextState13tMenuTextType_Orig(CpuContext c, IMemory m) {
            PSMemory M = (PSMemory)m;
            bool fullText = false;
            // Opens a 64-byte frame. The caller's fifth, sixth and seventh arguments now sit at
            // SP+80, +84 and +88 under the MIPS o32 layout, while SP+32 to SP+56 hold the saved
            // registers.
            uint optmp0 = c.SP; c.SP = c.SP - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, optmp0);
            M.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // S0 takes the seventh argument, which selects the path below and may later be
            // replaced by word flags.
            c.S0 = M.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
            M.WriteU32(c.SP + 52, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            c.S5 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            M.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            c.S1 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            M.WriteU32(c.SP + 44, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            c.S3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            M.WriteU32(c.SP + 48, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            c.S4 = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            M.WriteU32(c.SP + 40, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            // S2 is the fifth argument sign-extended from 16 bits. It is passed on unchanged as
            // the third stack argument of the fade call.
            c.S2 = (uint)(short)M.ReadU16(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lh(18, c.SP + 80, c.S2);
            c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A value of 6 skips the fade path regardless of S0 and draws a title instead.
            if (c.S2 == c.V0) {
                M.WriteU32(c.SP + 56, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
            }
            else {
                M.WriteU32(c.SP + 56, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
                // A zero seventh argument also falls back to the title path. V0 is preloaded with
                // 14 for the comparison made on the fade path.
                if (c.S0 != 0) {
                    c.V0 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); fullText = true;
                }
                else {
                    c.V0 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            if (!fullText) {
                // The shift-left and arithmetic-shift-right pair sign-extends the low 16 bits of
                // the second argument. For example, S1 = 0x0001FFFF gives A0 = 0xFFFFFFFF, which
                // is -1.
                uint optmp4 = c.S1; c.A0 = c.S1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, optmp4);
                uint optmp5 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, optmp5);
                // RA is loaded before each call, so a callee that saves or inspects it sees a
                // return address for this call site.
                c.RA = 2147619720; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_Title__Fs(c, m);
            }
            else {
                // When the seventh argument equals 14, it is replaced by the TextSys_WordFlags
                // result for the same id. Any other nonzero value is passed through as is.
                if (c.S0 == c.V0) {
                    uint optmp6 = c.S1; c.A0 = c.S1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, optmp6);
                    uint optmp7 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, optmp7);
                    c.RA = 2147619748; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_WordFlags__Fi(c, m);
                    c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                }
                uint optmp8 = c.S1; c.A0 = c.S1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, optmp8);
                uint optmp9 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, optmp9);
                c.RA = 2147619764; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The word returned in V0 becomes the fade renderer's second argument.
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                // The third and fourth arguments are sign-extended to 16 bits in the same way as
                // the id.
                uint optmp10 = c.S3; c.A2 = c.S3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 16, c.A2, optmp10);
                uint optmp11 = c.S4; c.A3 = c.S4 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 20, 16, c.A3, optmp11);
                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                uint optmp14 = c.A2; c.A2 = (uint)((int)c.A2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, optmp14);
                c.V1 = M.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 84, c.V1);
                uint optmp15 = c.A3; c.A3 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, optmp15);
                // The outgoing stack arguments are filled as follows. SP+16 gets S0 (the flags or
                // the seventh argument), SP+20 gets the sixth argument copied through, and SP+24
                // gets the sign-extended fifth argument.
                M.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
                M.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
                M.WriteU32(c.SP + 20, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 20, c.V1);
                c.RA = 2147619808; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextFade__FiPcss13tMenuTextType14tMenuTextStates(c, m);
            }
            // Restores RA and S0 to S5 from the frame and releases it, so the caller finds its
            // callee-saved registers unchanged.
            c.RA = M.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
            c.S5 = M.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = M.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = M.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = M.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = M.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = M.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            uint optmp17 = c.SP; c.SP = c.SP + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, optmp17);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(266)]
        public static void FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(CpuContext c, IMemory m) {
            // Slot 266 uses the same dispatch: a registered hook replaces the default
            // implementation.
            var hook = __HookSlots[266];
            if (hook != null) { hook(c, m); return; }
            FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib_Orig(c, m);
        }
    }
}
