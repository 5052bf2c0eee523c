/*
 * Two speech handlers decide, for the object passed in A0, whether to forward the request to
 * another object or to handle it locally. Each asks Dispatch__6Speech for a record and reads the
 * word at offset 72 of it. If that word is non-zero and differs from A0, it calls through that
 * object's table. Otherwise it promotes A0, and unless a global flag is set it plays an intro line
 * plus one more line, then stores a result code (2 or 1) at A0+20. Every public entry first checks
 * its hook slot, so an installed hook replaces the whole body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Runs the hook in slot 850 if one is installed, otherwise the emulated body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(850)]
        public static void func_8009952C(CpuContext c, IMemory m)
        {
            // A non-null hook fully replaces the body: the return skips func_8009952C_Orig, so the
            // hook must do any work the body would have done.
            System.Action<CpuContext, IMemory>? __h = __HookSlots[850];
            if (__h != null) { __h(c, m); return; }
            func_8009952C_Orig(c, m);
        }
        /// <summary>
        /// The emulated body; all state is passed through CpuContext registers and the PSMemory
        /// stack, following MIPS register numbers (29 SP, 31 RA, 16 S0, 17 S1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009952C_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            var __sp = c.SP;
            // Opens a 32-byte frame holding S0 at +16, S1 at +20 and RA at +24; the epilogue reads
            // them back from the same offsets.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp);
            psm.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // Keeps the incoming object pointer in S1, because the calls below may overwrite A0
            // but S1 is saved across them.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            psm.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            psm.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The emulated return address is loaded before each call so callees that save RA see
            // the value the original program would.
            c.RA = 2148111684u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch__6Speech(c, m);
            // V0 is the pointer Dispatch__6Speech returned; the word at +72 of it is the candidate
            // object to forward to.
            c.V0 = psm.ReadU32(c.V0 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
            // A zero word at +72 means there is no object to forward to, so S0 = 0 selects local
            // handling.
            if (c.V0 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 2148111708u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatch__6Speech(c, m);
                c.V0 = psm.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                {
                    var __l = c.V0;
                    var __r = c.S1;
                    // The XOR is zero exactly when the object at +72 is this same object (A0).
                    c.V0 = __l ^ __r;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, __l, __r);
                }
                {
                    var __l = c.S0;
                    var __r = c.V0;
                    // Unsigned 0 < x is 1 whenever x is non-zero, so S0 = 1 only if the object at
                    // +72 differs from A0. For example, 0x100 ^ 0x100 = 0 gives 0, and 0x100 ^
                    // 0x140 gives 1.
                    c.S0 = __l < __r ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(16, 16, 2, c.S0, __l, __r);
                }
            }
            // Forwarding case: Dispatch__6Speech is called a third time to fetch the object at +72
            // again.
            if (c.S0 != 0)
            {
                c.RA = 2148111740u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatch__6Speech(c, m);
                c.V1 = psm.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 72, c.V1);
                // The word at +76 of the target object is its table; entry +80/+84 holds a 16-bit
                // offset and a code address.
                c.V0 = psm.ReadU32(c.V1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                // The halfword is sign-extended, so a stored 0xFFF8 becomes -8 and A0 ends up at
                // V1 - 8, wrapping modulo 2^32.
                c.A0 = (uint)(short)psm.ReadU16(c.V0 + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 80, c.A0);
                c.V0 = psm.ReadU32(c.V0 + 84);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 84, c.V0);
                {
                    var __l = c.V1;
                    var __r = c.A0;
                    c.A0 = __l + __r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __l, __r);
                }
                c.RA = 2148111776u;
                // An indirect call to the address loaded from the table, with the adjusted object
                // pointer in A0; the method then simply returns.
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148111792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Local case: Promote__Q26Speech7Speaker is called on this object before anything
                // else.
                Promote__Q26Speech7Speaker(c, m);
                // Loads a global object through GP+2108; its word at +904 decides whether speech
                // is played.
                c.V1 = psm.ReadU32((uint)(c.GP + 2108));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 2108), c.V1);
                c.V0 = psm.ReadU32(c.V1 + 904);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 904, c.V0);
                // A non-zero flag skips all speech and only records the code 2 at S1+20 below.
                if (c.V0 != 0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Copies this object's word at +96 into the global object at +908 before
                    // calling anything.
                    c.V0 = psm.ReadU32(c.S1 + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                    psm.WriteU32(c.V1 + 908, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 908, c.V0);
                    c.V0 = psm.ReadU32(c.S1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    // A call through this object's own table, entry +240/+244, with A0 = S1 plus
                    // the sign-extended offset, as in the forwarding branch.
                    c.A0 = (uint)(short)psm.ReadU16(c.V0 + 240);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                    c.V0 = psm.ReadU32(c.V0 + 244);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                    {
                        var __l = c.S1;
                        var __r = c.A0;
                        c.A0 = __l + __r;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __l, __r);
                    }
                    c.RA = 2148111856u;
                    Dispatcher.Call(c, m, c.V0);
                    // S0 = S1+80 is kept in a saved register so it can be passed again after the
                    // next two calls.
                    c.S0 = c.S1 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, c.S1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    // V0 here is the return value of the indirect call; the word at its +4 becomes
                    // A1 and is also stored at S1+60.
                    c.A1 = psm.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
                    c.A2 = psm.ReadU32(c.S1 + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                    c.A3 = c.S1 + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)24, c.A3, c.S1);
                    psm.WriteU32(c.S1 + 60, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                    c.RA = 2148111884u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 = S1+80, A1 = that word, A2 = the word at S1+56, A3 = S1+24.
                    SPCHNFS_C_A_INTRO(c, m);
                    c.RA = 2148111892u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // No arguments are set up for SPCH_PlaySpeech, so it runs with the registers
                    // SPCHNFS_C_A_INTRO left.
                    SPCH_PlaySpeech(c, m);
                    // A0 is reloaded from S0 because the previous calls may have changed it.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148111900u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80093F98(c, m);
                    c.RA = 2148111908u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCH_PlaySpeech(c, m);
                    // The calls may have changed V0, so the result code 2 is set again before it
                    // is stored.
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Both local paths store the code 2 at S1+20; the forwarding path leaves that word
                // unchanged.
                psm.WriteU32(c.S1 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
            }
            // Restores RA, S1 and S0 from the frame and releases its 32 bytes, so the caller sees
            // its saved registers intact.
            c.RA = psm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = psm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            __sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp);
        }

        /// <summary>
        /// Runs the hook in slot 851 if one is installed, otherwise the emulated body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(851)]
        public static void func_80099640(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __h = __HookSlots[851];
            if (__h != null) { __h(c, m); return; }
            func_80099640_Orig(c, m);
        }
        /// <summary>
        /// Same control flow as func_8009952C_Orig. The differences are the forwarding table entry
        /// (+88/+92), the second speech call (func_80094B5C) and the stored result code 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099640_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            var __sp = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, __sp);
            psm.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            psm.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            psm.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.RA = 2148111960u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatch__6Speech(c, m);
            c.V0 = psm.ReadU32(c.V0 + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
            if (c.V0 == 0)
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 2148111984u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatch__6Speech(c, m);
                c.V0 = psm.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 72, c.V0);
                {
                    var __l = c.V0;
                    var __r = c.S1;
                    c.V0 = __l ^ __r;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, __l, __r);
                }
                {
                    var __l = c.S0;
                    var __r = c.V0;
                    c.S0 = __l < __r ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(16, 16, 2, c.S0, __l, __r);
                }
            }
            if (c.S0 != 0)
            {
                c.RA = 2148112016u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatch__6Speech(c, m);
                c.V1 = psm.ReadU32(c.V0 + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 72, c.V1);
                c.V0 = psm.ReadU32(c.V1 + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 76, c.V0);
                // The forwarded call uses table entry +88 for the offset and +92 for the code
                // address.
                c.A0 = (uint)(short)psm.ReadU16(c.V0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 88, c.A0);
                c.V0 = psm.ReadU32(c.V0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 92, c.V0);
                {
                    var __l = c.V1;
                    var __r = c.A0;
                    c.A0 = __l + __r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, __l, __r);
                }
                c.RA = 2148112052u;
                Dispatcher.Call(c, m, c.V0);
            }
            else
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148112068u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Promote__Q26Speech7Speaker(c, m);
                c.V1 = psm.ReadU32((uint)(c.GP + 2108));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.GP + 2108), c.V1);
                c.V0 = psm.ReadU32(c.V1 + 904);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 904, c.V0);
                if (c.V0 != 0)
                {
                    // When the global flag at +904 is set, code 1 is stored at S1+20 and no speech
                    // is played.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = psm.ReadU32(c.S1 + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 96, c.V0);
                    psm.WriteU32(c.V1 + 908, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 908, c.V0);
                    c.V0 = psm.ReadU32(c.S1 + 76);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 76, c.V0);
                    c.A0 = (uint)(short)psm.ReadU16(c.V0 + 240);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 240, c.A0);
                    c.V0 = psm.ReadU32(c.V0 + 244);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 244, c.V0);
                    {
                        var __l = c.S1;
                        var __r = c.A0;
                        c.A0 = __l + __r;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 17, 4, c.A0, __l, __r);
                    }
                    c.RA = 2148112132u;
                    Dispatcher.Call(c, m, c.V0);
                    c.S0 = c.S1 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, (short)80, c.S0, c.S1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = psm.ReadU32(c.V0 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
                    c.A2 = psm.ReadU32(c.S1 + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 56, c.A2);
                    c.A3 = c.S1 + 24u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)24, c.A3, c.S1);
                    psm.WriteU32(c.S1 + 60, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 60, c.A1);
                    c.RA = 2148112160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCHNFS_C_A_INTRO(c, m);
                    c.RA = 2148112168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCH_PlaySpeech(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148112176u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Receives S1+80 in A0, restored from S0, between the two SPCH_PlaySpeech
                    // calls.
                    func_80094B5C(c, m);
                    c.RA = 2148112184u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SPCH_PlaySpeech(c, m);
                    // The result code 1 is set again after the calls and stored at S1+20.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                psm.WriteU32(c.S1 + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 20, c.V0);
            }
            c.RA = psm.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = psm.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psm.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            __sp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __sp);
        }

        /// <summary>
        /// Runs the hook in slot 852 if one is installed; otherwise
        /// Backup__Q26Speech13MobileSpeaker_Orig runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(852)]
        public static void Backup__Q26Speech13MobileSpeaker(CpuContext c, IMemory m)
        {
            System.Action<CpuContext, IMemory>? __h = __HookSlots[852];
            if (__h != null) { __h(c, m); return; }
            Backup__Q26Speech13MobileSpeaker_Orig(c, m);
        }
    }
}
