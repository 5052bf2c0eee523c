/*
 * Draws one frame of a screen object whose address arrives in A0. It saves registers in a 264-byte
 * stack frame and makes an indirect call through a table reached from the object. It then draws
 * twelve shapes, sets up the embedded video wall at object offset 772 once, and updates and draws
 * that wall. Every register change is mirrored to PgxpCpu while Pgxp.CpuTracking is on, so the
 * tracker follows the emulated CPU state step by step. Arguments go in A0–A3 plus stack slots from
 * SP+16, and RA is set to the address after each call before it is made. func_8003E660 is a
 * hook-slot entry that runs a registered replacement or falls back to func_8003E660_Orig.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Takes A0 as the object pointer, held in S2 throughout. Takes A1, whose low 16 bits are
        /// sign-extended and negated to form the fourth argument of every shape draw. S0–S3, RA and
        /// SP are restored from the frame before returning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003E4C0_Orig(CpuContext c, IMemory m) {
            // Function: func_8003E4C0
            // Addr: 0x8003E4C0
            var b = (PSMemory)m;
            uint s;
            // s keeps the pre-decrement SP so the tracker can record the addiu with both old and
            // new values. Slots 240–256 hold S0, S1, S2, S3 and RA, and SP+32 starts a scratch
            // buffer.
            s = c.SP;
            c.SP = c.SP - 264;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-264, c.SP, s); // addiu $sp, $sp, -0x108
            b.WriteU32(c.SP + 248, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 248, c.S2); // sw $s2, 0xf8($sp)
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2); // move $s2, $a0
            b.WriteU32(c.SP + 240, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 240, c.S0); // sw $s0, 0xf0($sp)
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0); // move $s0, $a1
            uint t;
            t = c.SP;
            // SP+32 is handed to the indirect call as its second argument, and the byte at SP+39
            // (offset 7 of that buffer) is read back near the end.
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, t); // addiu $a1, $sp, 0x20
            b.WriteU32(c.SP + 256, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 256, c.RA); // sw $ra, 0x100($sp)
            b.WriteU32(c.SP + 252, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 252, c.S3); // sw $s3, 0xfc($sp)
            b.WriteU32(c.SP + 244, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 244, c.S1); // sw $s1, 0xf4($sp)
            // The word at S2+96 points to a table entry. Its signed halfword at +104 is added to
            // S2 to form the callee's A0, and its word at +108 is the target address. For example,
            // S2 = 0x80100000 and a halfword of -8 give A0 = 0x800FFFF8.
            c.V0 = b.ReadU32(c.S2 + 96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 96, c.V0); // lw $v0, 0x60($s2)
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1); // move $s1, $zero
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 104, c.A0); // lh $a0, 0x68($v0)
            c.V0 = b.ReadU32(c.V0 + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 108, c.V0); // lw $v0, 0x6c($v0)
            uint u;
            u = c.S2;
            uint v;
            v = c.A0;
            c.A0 = u + v;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, u, v); // addu $a0, $s2, $a0
            // RA is set to the address following the jalr before Dispatcher.Call jumps to V0. The
            // returned V0 is kept in S3 and later feeds func_80036BD4.
            c.RA = 0x8003E500;
            Dispatcher.Call(c, m, c.V0); // jalr $v0
            c.S3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3); // move $s3, $v0
            uint w;
            w = c.S0;
            // Shifting left then arithmetic right by 16 sign-extends the low half. For example, A1
            // = 0x0001FFFE becomes -2, so each draw receives A3 = 2.
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, w); // sll $s0, $s0, 16
            uint x;
            x = c.S0;
            c.S0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 16, c.S0, x); // sra $s0, $s0, 16
            uint y;
            y = c.S1;
            c.A0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, y); // sll $a0, $s1, 16
            // Runs with S1 = 0 through 11, polling interrupts once per pass before the body. A0
            // enters each pass holding S1 shifted up 16, and the sra below turns it back into the
            // signed index.
            while (true) {
                Interrupts.Poll(c, m);
                uint z;
                z = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, z); // sra $a0, $a0, 16
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); // move $a1, $zero
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2); // move $a2, $a1
                // The halfword at S2+92 is reread every pass and stored at SP+16 as the fifth
                // argument. SP+20 and SP+24 are zeroed as the sixth and seventh.
                c.V0 = (uint)(short)b.ReadU16(c.S2 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 92, c.V0); // lh $v0, 0x5c($s2)
                uint aa;
                aa = 0;
                uint ab;
                ab = c.S0;
                c.A3 = aa - ab;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 0, 16, c.A3, aa, ab); // subu $a3, $zero, $s0
                b.WriteU32(c.SP + 20, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 20, 0); // sw $zero, 0x14($sp)
                b.WriteU32(c.SP + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24, 0); // sw $zero, 0x18($sp)
                b.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0); // sw $v0, 0x10($sp)
                c.RA = 0x8003E534;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Each call gets (index, 0, 0, -S0) in registers plus the three stack words
                // written just above.
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                uint ac;
                ac = c.S1;
                // S1 is incremented, sign-extended from 16 bits and compared with 12. The value 12
                // makes V0 zero and ends the loop, so exactly twelve draws happen.
                c.V0 = c.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, ac); // addiu $v0, $s1, 1
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1); // move $s1, $v0
                uint ad;
                ad = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, ad); // sll $v0, $v0, 16
                uint ae;
                ae = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, ae); // sra $v0, $v0, 16
                uint af;
                af = c.V0;
                c.V0 = (uint)((int)c.V0 < (int)12 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)12, c.V0, af); // slti $v0, $v0, 0xc
                if (c.V0 == 0) break;
                uint ag;
                ag = c.S1;
                c.A0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, ag); // sll $a0, $s1, 16
            }
            uint ah;
            ah = c.S1;
            c.A0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 17, 16, c.A0, ah); // sll $a0, $s1, 16
            // Bit 0 of the halfword at S2+58 gates the wall setup. The word at S2+900 acts as a
            // done flag, so setup is skipped once that word is nonzero.
            c.V0 = b.ReadU16(c.S2 + 58);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 58, c.V0); // lh $v0, 0x3a($s2)
            uint ai;
            ai = c.V0;
            c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, ai); // andi $v0, $v0, 1
            if (c.V0 != 0) {
                c.V0 = b.ReadU32(c.S2 + 900);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 900, c.V0); // lw $v0, 0x384($s2)
                if (c.V0 != 0) {
                    c.S1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                } else {
                    // S1 is loaded with a global base, and S1+6568 holds a pointer whose byte at
                    // +556 chooses the arguments below.
                    c.S1 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                    c.V0 = b.ReadU32(c.S1 + 6568);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 6568, c.V0); // lw $v0, 0x19a8($s1)
                    c.V0 = b.ReadU8(c.V0 + 556);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A zero byte passes A2 = 0 and a nonzero byte passes A2 = 0x69.
                    if (c.V0 == 0) {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                    } else {
                        c.A2 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); // move $a2, $zero
                        c.A2 = 0x69u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    }
                    ai = c.S2;
                    // S0 = S2+772 is the wall object and serves as A0 for every wall call from
                    // here on.
                    c.S0 = c.S2 + 772;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)772, c.S0, ai); // addiu $s0, $s2, 0x304
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
                    c.A1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x8003E5A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called as (wall, 6, A2), with A2 chosen by the flag byte above.
                    func_80036BC0(c, m);
                    // The flag byte is read again through the global pointer rather than reused
                    // from before the call.
                    c.V0 = b.ReadU32(c.S1 + 6568);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 6568, c.V0); // lw $v0, 0x19a8($s1)
                    c.V0 = b.ReadU8(c.V0 + 556);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A3 is 0x2d when the byte is zero and 0x96 otherwise. It becomes the fourth
                    // argument after (wall, 0xf9, 0x10e).
                    if (c.V0 == 0) {
                        c.A3 = 0x2du;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    } else {
                        c.A3 = 0x2du;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        c.A3 = 0x96u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    }
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
                    c.A1 = 0xf9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0x10e;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.RA = 0x8003E5CC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetAvailableText__10tVideoWallsss(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
                    c.RA = 0x8003E5D4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    UpdateImages__10tVideoWall(c, m);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Writing 1 to S2+900 stops this setup block from running on later frames
                    // until that word is cleared.
                    b.WriteU32(c.S2 + 900, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 900, c.V0); // sw $v0, 0x384($s2)
                }
            }
            // When the halfword at S2+92 is positive and the word at S2+84 is nonzero, the wall is
            // switched off at once. SetBrightness then receives (object, 0, 0). Every path leaves
            // S0 = S2+772 for the calls that follow.
            c.V0 = (uint)(short)b.ReadU16(c.S2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 92, c.V0); // lh $v0, 0x5c($s2)
            if ((int)c.V0 <= 0) {
                ai = c.S2;
                c.S0 = c.S2 + 772;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)772, c.S0, ai); // addiu $s0, $s2, 0x304
            } else {
                ai = c.S2;
                c.S0 = c.S2 + 772;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)772, c.S0, ai); // addiu $s0, $s2, 0x304
                c.V0 = b.ReadU32(c.S2 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 84, c.V0); // lw $v0, 0x54($s2)
                if (c.V0 != 0) {
                    ai = c.S2;
                    c.A0 = c.S2 + 772;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)772, c.A0, ai); // addiu $a0, $s2, 0x304
                    c.RA = 0x8003E604;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    TurnOffInstant__10tVideoWall(c, m);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0); // move $a0, $s2
                    c.A1 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); // move $a1, $zero
                    c.A2 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2); // move $a2, $a1
                    c.RA = 0x8003E614;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetBrightness__16tScreenCarSelectss(c, m);
                    ai = c.S2;
                    c.S0 = c.S2 + 772;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 18, (short)772, c.S0, ai); // addiu $s0, $s2, 0x304
                }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
            // The indirect call's result in S3 is sign-extended from 16 bits and passed with the
            // wall to func_80036BD4.
            ah = c.S3;
            c.A1 = c.S3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 19, 16, c.A1, ah); // sll $a1, $s3, 16
            ai = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, ai); // sra $a1, $a1, 16
            c.RA = 0x8003E628;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80036BD4(c, m);
            // Byte 7 of the stack buffer filled through the earlier indirect call becomes
            // func_80036BCC's second argument. It is read with no sign extension, so it ranges
            // 0–255.
            c.A1 = b.ReadU8(c.SP + 39);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
            c.RA = 0x8003E634;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80036BCC(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
            c.RA = 0x8003E63C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The transition is updated before Draw, so the frame is drawn with this frame's
            // transition state.
            UpdateTransition__10tVideoWall(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0); // move $a0, $s0
            c.RA = 0x8003E644;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Draw__10tVideoWall(c, m);
            // RA and S0–S3 come back from the same slots they were saved to, and then the 264-byte
            // frame is released.
            c.RA = b.ReadU32(c.SP + 256);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 256, c.RA); // lw $ra, 0x100($sp)
            c.S3 = b.ReadU32(c.SP + 252);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 252, c.S3); // lw $s3, 0xfc($sp)
            c.S2 = b.ReadU32(c.SP + 248);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 248, c.S2); // lw $s2, 0xf8($sp)
            c.S1 = b.ReadU32(c.SP + 244);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 244, c.S1); // lw $s1, 0xf4($sp)
            c.S0 = b.ReadU32(c.SP + 240);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 240, c.S0); // lw $s0, 0xf0($sp)
            t = c.SP;
            c.SP = c.SP + 264;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)264, c.SP, t); // addiu $sp, $sp, 0x108
        }
        /// <summary>
        /// Entry for function slot 672, which lets a modding hook replace the whole body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(672)]
        public static void func_8003E660(CpuContext c, IMemory m) {
            // A registered hook runs instead of func_8003E660_Orig, and the fallback is not called
            // afterwards. A hook that needs the default behaviour has to call func_8003E660_Orig
            // itself.
            var h = __HookSlots[672];
            if (h != null) { h(c, m); return; }
            func_8003E660_Orig(c, m);
        }
    }
}
