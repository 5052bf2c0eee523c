/*
 * Recompiled guest MIPS routines that construct and tear down two screen objects, look up a
 * help-text number from an object's state byte, fill shape-info out-parameters and draw a row of
 * background shapes, all working on the register file in CpuContext and on guest memory through
 * PSMemory. Each public entry first checks its hook slot and otherwise runs the matching _Orig
 * body. The _Orig bodies follow the guest calling convention: arguments arrive in A0–A3 with
 * further ones on the stack from SP+16, results leave in V0, and S registers and RA are saved in a
 * stack frame and restored before returning. Object fields are reached as byte offsets from the
 * object pointer passed in A0. When Pgxp.CpuTracking is on, every register or memory step is
 * mirrored to PgxpCpu so that its tracking stays in step with the integer state.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Constructor-style body: takes the object pointer in A0, runs __7tScreen on it,
        /// constructs an embedded __12tDialogYesNo member at offset 184, and then zeroes several
        /// fields; V0 holds the object pointer on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __23tScreenControllerConfig_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            or_tmp = c.SP;
            // Opens a 24-byte frame and saves S0 and RA at SP+16 and SP+20, because S0 is reused
            // to hold the object and RA is overwritten by both calls, while the caller expects
            // both back unchanged.
            c.SP = c.SP-24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, or_tmp); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(16)), (uint)(c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,((uint)((ulong)(c.SP)+(ulong)(16))),c.S0); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(20)), (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,((uint)((ulong)(c.SP)+(ulong)(20))),c.RA); }
            // S0 is callee-saved, so the object pointer survives __7tScreen and __12tDialogYesNo
            // even if they change A0.
            c.S0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            // RA is loaded with a fixed constant, as a guest jump-and-link would; a callee that
            // saves and restores RA works with this value, not with the C# return.
            c.RA = (uint)((ulong)(2147769432));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            __7tScreen(c, m);
            // The dialog constructor's argument is the sub-object that starts 184 bytes into this
            // object.
            or_tmp = c.S0; c.A0 = (uint)((ulong)(or_tmp)+(ulong)(184));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 184, c.A0, or_tmp); }
            // An address is built from an upper-half constant plus 8232 and stored at offset 96;
            // since this happens after __7tScreen returns, it replaces whatever the base
            // constructor left in that field.
            c.V0 = (uint)(2147549184);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            or_tmp = c.V0; c.V0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(8232)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8232, c.V0, or_tmp); }
            b.WriteU32((uint)((ulong)(c.S0)+(ulong)(96)), (uint)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,((uint)((ulong)(c.S0)+(ulong)(96))),c.V0); }
            c.RA = (uint)((ulong)(2147769452));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            __12tDialogYesNo(c, m);
            // V0 serves both as the base for the field writes below and as the return value, so
            // the caller gets the object pointer back.
            c.V0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            // Clears the halfwords at 124, 126, 114 and 112 and the word at 376; these writes come
            // after both constructor calls and so override anything those calls stored there.
            b.WriteU16((uint)((ulong)(c.V0)+(ulong)(124)), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,((uint)((ulong)(c.V0)+(ulong)(124))),0); }
            b.WriteU16((uint)((ulong)(c.V0)+(ulong)(126)), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,((uint)((ulong)(c.V0)+(ulong)(126))),0); }
            b.WriteU16((uint)((ulong)(c.V0)+(ulong)(114)), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,((uint)((ulong)(c.V0)+(ulong)(114))),0); }
            b.WriteU16((uint)((ulong)(c.V0)+(ulong)(112)), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,((uint)((ulong)(c.V0)+(ulong)(112))),0); }
            b.WriteU32((uint)((ulong)(c.V0)+(ulong)(376)), (uint)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,((uint)((ulong)(c.V0)+(ulong)(376))),0); }
            // Restores RA and S0 and pops the frame in reverse order of the prologue; the +24 must
            // match the earlier -24.
            c.RA = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(20))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,((uint)((ulong)(c.SP)+(ulong)(20))), c.RA); }
            c.S0 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(16))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,((uint)((ulong)(c.SP)+(ulong)(16))), c.S0); }
            or_tmp = c.SP;
            c.SP = c.SP+24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, or_tmp); }
        }

        /// <summary>
        /// Hookable entry: a delegate registered in __HookSlots[757] replaces the original body
        /// completely, and the body is skipped; with no hook, the recompiled body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(757)]
        public static void GetHelpText__23tScreenControllerConfig(CpuContext c, IMemory m) {
            var hook = __HookSlots[757];
            if (hook != null) { hook(c, m); return; }
            GetHelpText__23tScreenControllerConfig_Orig(c, m);
        }

        /// <summary>Orig_entry; invoking it runs the original recompiled.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetHelpText__23tScreenControllerConfig_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            // Maps the byte at offset 372 of the object in A0 to a result in V0: 2 gives 539, 1
            // gives 538, 5 or 6 gives 537, and any other value gives 0xFFFFFFFF (-1). It is a leaf
            // routine with no frame and no calls. Example: byte 6 is not 2, not below 3, below 7
            // and not below 5, so it ends at 537.
            c.V1 = (uint)(b.ReadU8((uint)((ulong)(c.A0)+(ulong)(372))));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The value 2 is tested first; the slti result inside this branch is overwritten at
            // once, so only 539 reaches the caller.
            if (c.V1 == c.V0) {
                or_tmp = c.V1; c.V0 = (uint)((int)(c.V1)<(int)(3)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 3, c.V0, or_tmp); }
                c.V0 = (uint)(539);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            // Only 0 and 1 take this branch; the byte is read unsigned (0–255), so the signed
            // compare gives the same result as an unsigned one.
            or_tmp = c.V1; c.V0 = (uint)((int)(c.V1)<(int)(3)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 3, c.V0, or_tmp); }
            if (c.V0 != 0) {
                c.V0 = (uint)(1);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.V0 = (uint)(4294967295);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = (uint)(538);
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    return;
                }
                c.V0 = (uint)(4294967295);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            c.V0 = (uint)(1);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // For values of 3 and up: 7 or more returns -1 here, 3 and 4 return -1 on the next
            // branch, and only 5 and 6 fall through to 537.
            or_tmp = c.V1; c.V0 = (uint)((int)(c.V1)<(int)(7)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 7, c.V0, or_tmp); }
            if (c.V0 == 0) {
                or_tmp = c.V1; c.V0 = (uint)((int)(c.V1)<(int)(5)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, or_tmp); }
                c.V0 = (uint)(4294967295);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            or_tmp = c.V1; c.V0 = (uint)((int)(c.V1)<(int)(5)?1:0); if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, or_tmp); }
            if (c.V0 != 0) {
                c.V0 = (uint)(4294967295);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            // Only 5 and 6 reach this point; the -1 is replaced by 537 before returning.
            c.V0 = (uint)(4294967295);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = (uint)(537);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }

        /// <summary>
        /// Same hook dispatch, for slot 758; a registered delegate runs instead of the teardown
        /// body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(758)]
        public static void ___23tScreenControllerConfig(CpuContext c, IMemory m) {
            var hook = __HookSlots[758];
            if (hook != null) { hook(c, m); return; }
            ___23tScreenControllerConfig_Orig(c, m);
        }

        /// <summary>
        /// Teardown-style body: with the object pointer in A0 and a second argument in A1, it calls
        /// ___7tScreen first on the sub-object at offset 184 with A1 = 2, then on the object itself
        /// with the caller's original A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___23tScreenControllerConfig_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            or_tmp = c.SP;
            // The 32-byte frame holds S0, S1 and RA at 16, 20 and 24; S0 and S1 keep the incoming
            // A0 and A1 alive across the first call, which may change the argument registers.
            c.SP = c.SP-32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, or_tmp); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(16)), (uint)(c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,((uint)((ulong)(c.SP)+(ulong)(16))),c.S0); }
            c.S0 = (uint)(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(20)), (uint)(c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,((uint)((ulong)(c.SP)+(ulong)(20))),c.S1); }
            c.S1 = (uint)(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            or_tmp = c.S0; c.A0 = (uint)((ulong)(or_tmp)+(ulong)(184));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 184, c.A0, or_tmp); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(24)), (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,((uint)((ulong)(c.SP)+(ulong)(24))),c.RA); }
            // The call on the sub-object always gets 2 as its second argument, whatever the caller
            // passed.
            c.A1 = (uint)(2);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = (uint)((ulong)(2147769624));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            ___7tScreen(c, m);
            // Both arguments are reloaded from the saved copies, so the second call sees the
            // caller's original values.
            c.A0 = (uint)(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = (uint)(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = (uint)((ulong)(2147769636));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            ___7tScreen(c, m);
            // Restores the registers in reverse order and pops the frame by 32, balancing the
            // prologue.
            c.RA = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(24))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,((uint)((ulong)(c.SP)+(ulong)(24))), c.RA); }
            c.S1 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(20))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,((uint)((ulong)(c.SP)+(ulong)(20))), c.S1); }
            c.S0 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(16))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,((uint)((ulong)(c.SP)+(ulong)(16))), c.S0); }
            or_tmp = c.SP;
            c.SP = c.SP+32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, or_tmp); }
        }

        /// <summary>
        /// Hook dispatch for slot 759; a registered delegate replaces the background drawing
        /// entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(759)]
        public static void DrawBackground__14tScreenDisplay(CpuContext c, IMemory m) {
            var hook = __HookSlots[759];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__14tScreenDisplay_Orig(c, m);
        }

        /// <summary>Orig_entry; invoking it runs the original recompiled.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__14tScreenDisplay_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            // Draws 32 shapes with indexes 11 through 42 through DrawShapeExtended, passing A1–A3
            // as zero and a capped value as the first stack argument. That value comes through a
            // pointer held in a global word: the word at that pointer plus 10972 is halved and
            // capped at 128.
            c.V0 = (uint)(2147811328);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32((uint)((ulong)(c.V0)+(ulong)(7904)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,((uint)((ulong)(c.V0)+(ulong)(7904))), c.V0); }
            or_tmp = c.SP;
            // The 48-byte frame keeps SP+16 to SP+24 for the outgoing stack arguments of
            // DrawShapeExtended, since arguments beyond A3 go on the stack from SP+16; RA, S1 and
            // S0 are saved above them at 40, 36 and 32.
            c.SP = c.SP-48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -48, c.SP, or_tmp); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(40)), (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,((uint)((ulong)(c.SP)+(ulong)(40))),c.RA); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(36)), (uint)(c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,((uint)((ulong)(c.SP)+(ulong)(36))),c.S1); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(32)), (uint)(c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16,((uint)((ulong)(c.SP)+(ulong)(32))),c.S0); }
            c.V0 = b.ReadU32((uint)((ulong)(c.V0)+(ulong)(10972)));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,((uint)((ulong)(c.V0)+(ulong)(10972))), c.V0); }
            // The arithmetic shift halves the value and keeps its sign; V1 keeps the full halved
            // value, while V0 gets its low 16 bits sign-extended for the compare.
            or_tmp = c.V0; c.V0 = (uint)(((int)(or_tmp))>>1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, (uint)(c.V0), or_tmp); }
            c.V1 = (uint)(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            or_tmp = c.V0; c.V0 = (uint)((ulong)(or_tmp)<<(int)(16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, (uint)(c.V0), or_tmp); }
            or_tmp = c.V0; c.V0 = (uint)(((int)(or_tmp))>>(int)(16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, (uint)(c.V0), or_tmp); }
            or_tmp = c.V0; c.V0 = (uint)((int)(or_tmp)<(int)(129)?1:0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 129, (uint)(c.V0), or_tmp); }
            // Below 129 the halved value is kept; otherwise V1 is capped at 128. Example: 300
            // halves to 150, which is not below 129, so 128 is used; 200 halves to 100, which is
            // kept. Both arms start the loop counter S0 at 0.
            if (c.V0 != 0) {
                c.S0 = (uint)(0);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            } else {
                c.S0 = (uint)(0);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                c.V1 = (uint)(128);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            }
            // The chosen value is narrowed to a sign-extended 16-bit number in S1, which survives
            // each call and is stored on every pass.
            or_tmp = c.V1; c.V0 = (uint)(unchecked((ulong)(or_tmp)<<(int)(16)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, (uint)(c.V0), or_tmp); }
            or_tmp = c.V0; c.S1 = (uint)(((int)(or_tmp))>>(int)(16));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, (uint)(c.S1), or_tmp); }
            or_tmp = c.S0; c.A0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(11)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 11, (uint)(c.A0), or_tmp); }
            // Runs for S0 = 0 through 31, with A0 = S0 + 11 as the shape index; polling on each
            // pass lets pending guest interrupts run during the loop.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = (uint)(0);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.A2 = (uint)(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 5, c.A2); }
                c.A3 = (uint)(c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 5, c.A3); }
                // The stack arguments are rewritten on every pass, because under the guest
                // convention a callee may overwrite its incoming argument slots.
                b.WriteU32((uint)((ulong)(c.SP)+(ulong)(16)), (uint)(c.S1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(17,((uint)((ulong)(c.SP)+(ulong)(16))),c.S1); }
                b.WriteU32((uint)((ulong)(c.SP)+(ulong)(20)), (uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,((uint)((ulong)(c.SP)+(ulong)(20))),0); }
                b.WriteU32((uint)((ulong)(c.SP)+(ulong)(24)), (uint)(0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,((uint)((ulong)(c.SP)+(ulong)(24))),0); }
                c.RA = (uint)((ulong)(2147769760));
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // The counter is advanced after the call and then tested against 32, so the last
                // index drawn is 31 + 11 = 42.
                or_tmp = c.S0; c.S0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(1))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, (uint)(c.S0), or_tmp); }
                or_tmp = c.S0;
                c.V0 = (uint)((int)(c.S0)<(int)(32)?1:0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 32, (uint)(c.V0), or_tmp); }
                if (c.V0 == 0) { break; }
                or_tmp = c.S0; c.A0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(11))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 11, (uint)(c.A0), or_tmp); }
            }
            or_tmp = c.S0; c.A0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(11))); if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 11, (uint)(c.A0), or_tmp); }
            // Restores RA, S1 and S0 and pops the 48-byte frame.
            c.RA = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(40))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,((uint)((ulong)(c.SP)+(ulong)(40))), c.RA); }
            c.S1 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(36))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17,((uint)((ulong)(c.SP)+(ulong)(36))), c.S1); }
            c.S0 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(32))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16,((uint)((ulong)(c.SP)+(ulong)(32))), c.S0); }
            or_tmp = c.SP;
            c.SP = c.SP+48; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, or_tmp); }
        }

        /// <summary>
        /// Hook dispatch for slot 760; a registered delegate fills the out-parameters in place of
        /// the body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(760)]
        public static void GetShapeInfo__14tScreenDisplayRsT1PPcT3(CpuContext c, IMemory m) {
            var hook = __HookSlots[760];
            if (hook != null) { hook(c, m); return; }
            GetShapeInfo__14tScreenDisplayRsT1PPcT3_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__14tScreenDisplayRsT1PPcT3_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            // Leaf routine that fills four out-parameters: the pointer in the first stack argument
            // gets a zero word, the halfword at A2 gets 0, the halfword at A1 gets 43, and the
            // word at A3 gets an address built from an upper-half constant plus 8312. A0 is not
            // read. Because no frame is opened, SP+16 is still the caller's fifth-argument slot.
            c.V0 = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(16))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2,((uint)((ulong)(c.SP)+(ulong)(16))), c.V0); }
            b.WriteU32((uint)((ulong)(c.V0)+(ulong)(0)), (uint)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0,((uint)((ulong)(c.V0)+(ulong)(0))),0); }
            c.V0 = (uint)(43);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU16((uint)((ulong)(c.A2)+(ulong)(0)), (ushort)(0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0,((uint)((ulong)(c.A2)+(ulong)(0))),0); }
            b.WriteU16((uint)((ulong)(c.A1)+(ulong)(0)), (ushort)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2,((uint)((ulong)(c.A1)+(ulong)(0))),c.V0); }
            c.V0 = (uint)(2147549184);
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, (uint)(c.V0)); }
            or_tmp = c.V0; c.V0 = (uint)(unchecked((ulong)(or_tmp)+(ulong)(8312)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 8312, (uint)(c.V0), or_tmp); }
            b.WriteU32((uint)((ulong)(c.A3)+(ulong)(0)), (uint)(c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2,((uint)((ulong)(c.A3)+(ulong)(0))),c.V0); }
        }

        /// <summary>
        /// Hook dispatch for slot 761; a registered delegate runs instead of the forwarding body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(761)]
        public static void ___14tScreenDisplay(CpuContext c, IMemory m) {
            var hook = __HookSlots[761];
            if (hook != null) { hook(c, m); return; }
            ___14tScreenDisplay_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___14tScreenDisplay_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
        uint or_tmp;
            // Passes A0 and A1 unchanged to ___7tScreen; the 24-byte frame only saves RA at SP+16
            // across the call.
            or_tmp = c.SP;
            c.SP = c.SP-24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, or_tmp); }
            b.WriteU32((uint)((ulong)(c.SP)+(ulong)(16)), (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31,((uint)((ulong)(c.SP)+(ulong)(16))),c.RA); }
            c.RA = (uint)((ulong)(2147769852));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            ___7tScreen(c, m);
            c.RA = (uint)(b.ReadU32((uint)((ulong)(c.SP)+(ulong)(16))));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31,((uint)((ulong)(c.SP)+(ulong)(16))), c.RA); }
            or_tmp = c.SP;
            c.SP = c.SP+24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, or_tmp); }
        }
    }
}
