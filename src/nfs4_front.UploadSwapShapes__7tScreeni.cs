/*
 * Screen setup and shape-upload routines run on an emulated CPU state: each method reads its
 * arguments from registers in CpuContext, works on memory through PSMemory, and leaves its results
 * in registers and memory. Every public entry first checks its __HookSlots entry and runs the
 * installed delegate in place of the _Orig body. __7tScreen_Orig stores a fixed pointer at object
 * offset 0x60 and prepares two shape records, one at offset 0 and one at 0x28.
 * Initialize__7tScreen_Orig later calls through the table at 0x60, then loops, polling interrupts
 * and audio and calling the upload routines, until both records report loaded in the same pass.
 * When Pgxp.CpuTracking is on, each register or memory step is also reported to PgxpCpu with its
 * old and new values.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using static Recompiled.Gpr;

namespace Recompiled;

    public static partial class nfs4_front
    {
        /// <summary>
        /// Dispatches through hook slot 389: a delegate in __HookSlots[389] replaces the body
        /// entirely, so a hook that still wants the default behaviour must call
        /// UploadSwapShapes__7tScreeni_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(389)]
        public static void UploadSwapShapes__7tScreeni(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var s = __HookSlots[389];
            if (s != null) { s(c, m); }
            else { UploadSwapShapes__7tScreeni_Orig(c, m); }
        }
        
        /// <summary>
        /// Takes the object in A0 and a value in A1, and calls
        /// UploadShapes__7tScreenR17tShapeInformationssss with A0 unchanged, A1 = A0 + 0x28 (the
        /// record at +0x28), A2 = A3 = 0, and two more arguments in the stack slots SP+16 and
        /// SP+20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UploadSwapShapes__7tScreeni_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            // The explicit cast expects the memory passed in to be a PSMemory; any other IMemory
            // makes it throw InvalidCastException.
            var ram = (PSMemory)m;

            // addiu $sp, $sp, -0x20
            uint _pgxp_old_sp = c.SP;
            // Reserves a 32-byte frame; the unchecked add of -32 wraps, so SP 0x801FFF00 becomes
            // 0x801FFEE0. The outgoing argument slots at SP+16 and SP+20 lie inside this frame.
            c.SP = unchecked(c.SP + (uint)(int)-32);
            // Each step is mirrored to PgxpCpu only when Pgxp.CpuTracking is true, naming
            // registers by their Gpr numbers and passing the value before and after.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, unchecked((short)-32), c.SP, _pgxp_old_sp);

            // sll $a1, $a1, 16
            uint _pgxp_old_a1 = c.A1;
            // The shift pair keeps only the low 16 bits of A1 and sign-extends them: 0x0001FFFF
            // becomes 0xFFFF0000 here and 0xFFFFFFFF (-1) after the arithmetic shift, while
            // 0x00007FFF stays 32767.
            c.A1 = unchecked(c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(A1, A1, 16, c.A1, _pgxp_old_a1);

            // sra $a1, $a1, 16
            uint _pgxp_old_a1_sra = c.A1;
            c.A1 = unchecked((uint)((int)c.A1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(A1, A1, 16, c.A1, _pgxp_old_a1_sra);

            // sw $a1, 0x10($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 16u)), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(A1, unchecked((uint)(c.SP + 16u)), c.A1);

            // addiu $a1, $a0, 0x28
            uint _pgxp_old_a0 = c.A0;
            // A1 is overwritten only after its sign-extended value was stored at SP+16, where the
            // callee finds it as its fifth argument; the sixth, at SP+20, is zero.
            c.A1 = unchecked(c.A0 + (uint)(int)40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(A1, A0, 40, c.A1, _pgxp_old_a0);

            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A2, ZERO, c.A2);

            // move $a3, $a2
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A3, A2, c.A3);

            // sw $ra, 0x18($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 24u)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RA, unchecked((uint)(c.SP + 24u)), c.RA);

            // sw $zero, 0x14($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 20u)), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(ZERO, unchecked((uint)(c.SP + 20u)), 0);

            // jal
            c.RA = 0x80026018u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
            // A0 is still the object passed in. RA was set to 0x80026018 for this call, which is
            // why the caller's RA was saved at SP+24 and is reloaded afterwards.
            UploadShapes__7tScreenR17tShapeInformationssss(c, m);

            // lw $ra, 0x18($sp)
            c.RA = ram.ReadU32(unchecked((uint)(c.SP + 24u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RA, unchecked((uint)(c.SP + 24u)), c.RA);

            // addiu $sp, $sp, 0x20
            uint _pgxp_old_sp_end = c.SP;
            // Releases the frame, returning SP to its value on entry.
            c.SP = unchecked(c.SP + (uint)(int)32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, 32, c.SP, _pgxp_old_sp_end);
        }
    
        /// <summary>
        /// Dispatches through hook slot 390; a delegate there runs instead of
        /// GetShapeInfo__7tScreenRsT1PPcT3_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(390)]
        public static void GetShapeInfo__7tScreenRsT1PPcT3(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var s = __HookSlots[390];
            if (s != null) { s(c, m); }
            else { GetShapeInfo__7tScreenRsT1PPcT3_Orig(c, m); }
        }
        
        /// <summary>
        /// Fills four caller-supplied outputs with zero: halfwords at A1 and A2, words at A3 and at
        /// the pointer passed as a fifth argument in the caller's slot SP+16. It reserves no frame,
        /// so SP+16 is the caller's outgoing-argument slot; A0 is not read, and V0 is left holding
        /// the fifth pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__7tScreenRsT1PPcT3_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var ram = (PSMemory)m;

            // lw $v0, 0x10($sp)
            c.V0 = ram.ReadU32(unchecked((uint)(c.SP + 16u)));
            // The fifth pointer is read before any store, so the stores below do not change which
            // address gets cleared.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(V0, unchecked((uint)(c.SP + 16u)), c.V0);

            // sh $zero, 0x0($a2)
            ram.WriteU16(c.A2, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(ZERO, c.A2, 0);

            // sh $zero, 0x0($a1)
            ram.WriteU16(c.A1, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(ZERO, c.A1, 0);

            // sw $zero, 0x0($v0)
            ram.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(ZERO, c.V0, 0);

            // sw $zero, 0x0($a3)
            ram.WriteU32(c.A3, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(ZERO, c.A3, 0);
        }
    
        /// <summary>
        /// Dispatches through hook slot 391; a delegate there runs instead of __7tScreen_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(391)]
        public static void __7tScreen(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var s = __HookSlots[391];
            if (s != null) { s(c, m); }
            else { __7tScreen_Orig(c, m); }
        }
        
        /// <summary>
        /// Sets up the object at A0 and returns its address in V0: stores 0x800113C0 at +0x60,
        /// clears the words at +0 and +0x28, runs InitializeShapes__7tScreenR17tShapeInformationUi
        /// on the record at +0 and then on the one at +0x28 (A2 = 0 both times), and clears the
        /// halfword at +0x5c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __7tScreen_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var ram = (PSMemory)m;

            // addiu $sp, $sp, -0x18
            uint _pgxp_old_sp = c.SP;
            // 24-byte frame: SP+16 holds the caller's S0 and SP+20 the caller's RA, both reloaded
            // before the frame is released.
            c.SP = unchecked(c.SP + (uint)(int)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, unchecked((short)-24), c.SP, _pgxp_old_sp);

            // sw $s0, 0x10($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 16u)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(S0, unchecked((uint)(c.SP + 16u)), c.S0);

            // move $s0, $a0
            c.S0 = c.A0;
            // S0 keeps the object address across both calls; every argument after the first call
            // is rebuilt from S0 and not from A0.
            if (Pgxp.CpuTracking) PgxpCpu.Move(S0, A0, c.S0);

            // move $a1, $s0
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A1, S0, c.A1);

            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A2, ZERO, c.A2);

            // lui $v0, 0x8001
            c.V0 = 0x8001u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(V0, c.V0);

            // addiu $v0, $v0, 0x13c0
            uint _pgxp_old_v0 = c.V0;
            // lui plus addiu builds 0x80010000 + 5056 = 0x800113C0, the same value
            // ___7tScreen_Orig stores at +0x60.
            c.V0 = unchecked(c.V0 + (uint)(int)5056);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(V0, V0, 5056, c.V0, _pgxp_old_v0);

            // sw $ra, 0x14($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 20u)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RA, unchecked((uint)(c.SP + 20u)), c.RA);

            // sw $v0, 0x60($s0)
            ram.WriteU32(unchecked((uint)(c.S0 + 96u)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(V0, unchecked((uint)(c.S0 + 96u)), c.V0);

            // sw $zero, 0x0($s0)
            ram.WriteU32(c.S0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(ZERO, c.S0, 0);

            // jal
            c.RA = 0x8002606Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
            // First call: A0 and A1 are both the object, so the record at offset 0 is initialized,
            // with A2 = 0.
            InitializeShapes__7tScreenR17tShapeInformationUi(c, m);

            // move $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A0, S0, c.A0);

            // addiu $a1, $s0, 0x28
            uint _pgxp_old_s0 = c.S0;
            // The second record starts 0x28 bytes in; its first word is cleared before the call,
            // as the word at +0 was before the first call.
            c.A1 = unchecked(c.S0 + (uint)(int)40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(A1, S0, 40, c.A1, _pgxp_old_s0);

            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(A2, ZERO, c.A2);

            // sw $zero, 0x28($s0)
            ram.WriteU32(unchecked((uint)(c.S0 + 40u)), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(ZERO, unchecked((uint)(c.S0 + 40u)), 0);

            // jal
            c.RA = 0x80026080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
            InitializeShapes__7tScreenR17tShapeInformationUi(c, m);

            // move $v0, $s0
            c.V0 = c.S0;
            // V0 is set after the last call, so that call's result cannot replace the object
            // address returned to the caller.
            if (Pgxp.CpuTracking) PgxpCpu.Move(V0, S0, c.V0);

            // sh $zero, 0x5c($s0)
            ram.WriteU16(unchecked((uint)(c.S0 + 92u)), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(ZERO, unchecked((uint)(c.S0 + 92u)), 0);

            // lw $ra, 0x14($sp)
            c.RA = ram.ReadU32(unchecked((uint)(c.SP + 20u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RA, unchecked((uint)(c.SP + 20u)), c.RA);

            // lw $s0, 0x10($sp)
            c.S0 = ram.ReadU32(unchecked((uint)(c.SP + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(S0, unchecked((uint)(c.SP + 16u)), c.S0);

            // addiu $sp, $sp, 0x18
            uint _pgxp_old_sp_end = c.SP;
            c.SP = unchecked(c.SP + (uint)(int)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, 24, c.SP, _pgxp_old_sp_end);
        }
    
        /// <summary>
        /// Dispatches through hook slot 392; a delegate there runs instead of ___7tScreen_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(392)]
        public static void ___7tScreen(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var s = __HookSlots[392];
            if (s != null) { s(c, m); }
            else { ___7tScreen_Orig(c, m); }
        }
        
        /// <summary>
        /// Stores 0x800113C0 at A0+0x60 on every path, then calls nfs4_nfs4.func_800A4910 only when
        /// bit 0 of A1 is set. For example A1 = 3 masks to 1 and makes the call; A1 = 2 masks to 0
        /// and skips it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___7tScreen_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var ram = (PSMemory)m;

            // addiu $sp, $sp, -0x18
            uint _pgxp_old_sp = c.SP;
            c.SP = unchecked(c.SP + (uint)(int)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, unchecked((short)-24), c.SP, _pgxp_old_sp);

            // lui $v0, 0x8001
            c.V0 = 0x8001u << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(V0, c.V0);

            // addiu $v0, $v0, 0x13c0
            uint _pgxp_old_v0 = c.V0;
            c.V0 = unchecked(c.V0 + (uint)(int)5056);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(V0, V0, 5056, c.V0, _pgxp_old_v0);

            // andi $a1, $a1, 0x1
            uint _pgxp_old_a1 = c.A1;
            // Only bit 0 decides the branch below, and A1 keeps that masked value, so the callee
            // receives A1 = 1.
            c.A1 = unchecked(c.A1 & 0x1u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(A1, A1, 0x1, c.A1, _pgxp_old_a1);

            // sw $ra, 0x10($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 16u)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RA, unchecked((uint)(c.SP + 16u)), c.RA);

            // beqz $a1
            if (c.A1 == 0)
            {
                // sw $v0, 0x60($a0)
                ram.WriteU32(unchecked((uint)(c.A0 + 96u)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(V0, unchecked((uint)(c.A0 + 96u)), c.V0);

            }
            else
            {

                // sw $v0, 0x60($a0)
                ram.WriteU32(unchecked((uint)(c.A0 + 96u)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(V0, unchecked((uint)(c.A0 + 96u)), c.V0);

                // jal
                c.RA = 0x800260BCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                // A0 is never changed in this method, so the callee gets the same object pointer
                // that was passed in.
                nfs4_nfs4.func_800A4910(c, m);

            }

            // lw $ra, 0x10($sp)
            c.RA = ram.ReadU32(unchecked((uint)(c.SP + 16u)));
            // Reloaded because the call replaced RA with 0x800260BC; on the path without the call
            // the reload gives back the same saved value.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RA, unchecked((uint)(c.SP + 16u)), c.RA);

            // addiu $sp, $sp, 0x18
            uint _pgxp_old_sp_end = c.SP;
            c.SP = unchecked(c.SP + (uint)(int)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, 24, c.SP, _pgxp_old_sp_end);
        }
    
        /// <summary>
        /// Dispatches through hook slot 393; a delegate there runs instead of
        /// Initialize__7tScreen_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(393)]
        public static void Initialize__7tScreen(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var s = __HookSlots[393];
            if (s != null) { s(c, m); }
            else { Initialize__7tScreen_Orig(c, m); }
        }
        
        /// <summary>
        /// Calls DisplayLoadingText__7tScreen, then two routines reached through the table pointer
        /// at +0x60, then waits in a loop; afterwards it copies the halfwords at SP+24 and SP+26,
        /// whose addresses went to the second table call, into +0x10 and +0x38 and calls
        /// GoNonInterlaced__7tScreen. S1 holds the object throughout and S0 is the loop flag; both,
        /// with RA, sit in a 56-byte frame at SP+40, +44 and +48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__7tScreen_Orig(CpuContext c, global::RecompOne.Runtime.Memory.IMemory m)
        {
            var ram = (PSMemory)m;

            // addiu $sp, $sp, -0x38
            uint _pgxp_old_sp = c.SP;
            c.SP = unchecked(c.SP + (uint)(int)-56);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, unchecked((short)-56), c.SP, _pgxp_old_sp);

            // sw $s1, 0x2c($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 44u)), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(S1, unchecked((uint)(c.SP + 44u)), c.S1);

            // move $s1, $a0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(S1, A0, c.S1);

            // sw $ra, 0x30($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 48u)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(RA, unchecked((uint)(c.SP + 48u)), c.RA);

            // sw $s0, 0x28($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 40u)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(S0, unchecked((uint)(c.SP + 40u)), c.S0);

            // jal
            c.RA = 0x800260E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
            DisplayLoadingText__7tScreen(c, m);

            // lw $v0, 0x60($s1)
            c.V0 = ram.ReadU32(unchecked((uint)(c.S1 + 96u)));
            // First table call: the signed halfword at table+0x28 is added to the object address
            // to form A0, and the word at table+0x2c is the target handed to Dispatcher.Call. With
            // the object at 0x80100000 and a halfword of 8, A0 becomes 0x80100008; a negative
            // halfword moves it lower.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(V0, unchecked((uint)(c.S1 + 96u)), c.V0);

            // lh $a0, 0x28($v0)
            c.A0 = unchecked((uint)(short)ram.ReadU16(unchecked((uint)(c.V0 + 40u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(A0, unchecked((uint)(c.V0 + 40u)), c.A0);

            // lw $v0, 0x2c($v0)
            c.V0 = ram.ReadU32(unchecked((uint)(c.V0 + 44u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(V0, unchecked((uint)(c.V0 + 44u)), c.V0);

            // addu $a0, $s1, $a0
            uint _pgxp_old_s1 = c.S1;
            uint _pgxp_old_a0 = c.A0;
            c.A0 = unchecked(c.S1 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(A0, S1, A0, c.A0, _pgxp_old_s1, _pgxp_old_a0);

            // jalr $v0
            c.RA = 0x80026100u;
            // Dispatcher.Call runs the code at the address in V0, which is read from memory and so
            // can differ from object to object.
            Dispatcher.Call(c, m, c.V0);

            // addiu $a1, $sp, 0x18
            uint _pgxp_old_sp_a1 = c.SP;
            // The second table call gets four output addresses in this frame: A1 = SP+24, A2 =
            // SP+26, A3 = SP+28, and SP+32 passed as the fifth argument through the slot at SP+16.
            // Its target and A0 adjustment come from table+0xc and the signed halfword at table+8.
            c.A1 = unchecked(c.SP + (uint)(int)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(A1, SP, 24, c.A1, _pgxp_old_sp_a1);

            // addiu $v0, $sp, 0x20
            uint _pgxp_old_sp_v0 = c.SP;
            c.V0 = unchecked(c.SP + (uint)(int)32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(V0, SP, 32, c.V0, _pgxp_old_sp_v0);

            // lw $v1, 0x60($s1)
            c.V1 = ram.ReadU32(unchecked((uint)(c.S1 + 96u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(V1, unchecked((uint)(c.S1 + 96u)), c.V1);

            // addiu $a2, $sp, 0x1a
            uint _pgxp_old_sp_a2 = c.SP;
            c.A2 = unchecked(c.SP + (uint)(int)26);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(A2, SP, 26, c.A2, _pgxp_old_sp_a2);

            // lh $a0, 0x8($v1)
            c.A0 = unchecked((uint)(short)ram.ReadU16(unchecked((uint)(c.V1 + 8u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(A0, unchecked((uint)(c.V1 + 8u)), c.A0);

            // addiu $a3, $sp, 0x1c
            uint _pgxp_old_sp_a3 = c.SP;
            c.A3 = unchecked(c.SP + (uint)(int)28);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(A3, SP, 28, c.A3, _pgxp_old_sp_a3);

            // sw $v0, 0x10($sp)
            ram.WriteU32(unchecked((uint)(c.SP + 16u)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(V0, unchecked((uint)(c.SP + 16u)), c.V0);

            // lw $v0, 0xc($v1)
            c.V0 = ram.ReadU32(unchecked((uint)(c.V1 + 12u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(V0, unchecked((uint)(c.V1 + 12u)), c.V0);

            // addu $a0, $s1, $a0
            uint _pgxp_old_s1_b = c.S1;
            uint _pgxp_old_a0_b = c.A0;
            c.A0 = unchecked(c.S1 + c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Add(A0, S1, A0, c.A0, _pgxp_old_s1_b, _pgxp_old_a0_b);

            // jalr $v0
            c.RA = 0x8002612Cu;
            Dispatcher.Call(c, m, c.V0);

            // Wait loop: runs at least once and repeats until one pass finds both shape records
            // loaded. Each pass polls interrupts first, then calls FeAudio_systemtask__Fi with A0
            // = 0.
            do
            {
                Interrupts.Poll(c, m);

                // move $a0, $zero
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(A0, ZERO, c.A0);

                // jal
                c.RA = 0x80026134u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                FeAudio_systemtask__Fi(c, m);

                // move $a0, $s1
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(A0, S1, c.A0);

                // move $a1, $s1
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(A1, S1, c.A1);

                // jal
                c.RA = 0x80026140u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                // Checks the record at offset 0 (A1 = S1); the result is copied to S0 on both
                // paths below, before an upload call can change V0.
                IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);

                // lw $v1, 0x4($s1)
                c.V1 = ram.ReadU32(unchecked((uint)(c.S1 + 4u)));
                // The word at +4 of the first record decides whether
                // UploadPermanentShapes__7tScreeni runs this pass, with A1 the signed halfword
                // read from SP+24.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(V1, unchecked((uint)(c.S1 + 4u)), c.V1);

                // beqz $v1
                if (c.V1 == 0)
                {
                    // move $s0, $v0
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(S0, V0, c.S0);

                }
                else
                {

                    // move $s0, $v0
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(S0, V0, c.S0);

                    // lh $a1, 0x18($sp)
                    c.A1 = unchecked((uint)(short)ram.ReadU16(unchecked((uint)(c.SP + 24u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(A1, unchecked((uint)(c.SP + 24u)), c.A1);

                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(A0, S1, c.A0);

                    // jal
                    c.RA = 0x8002615Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                    UploadPermanentShapes__7tScreeni(c, m);

                }

                // beqz $s0
                if (c.S0 == 0)
                {
                    // move $v1, $zero
                    c.V1 = 0u;
                    // When the first record is not loaded, V1 = 0 and the second record is not
                    // checked, so this pass cannot end the loop.
                    if (Pgxp.CpuTracking) PgxpCpu.Move(V1, ZERO, c.V1);

                }
                else
                {

                    // move $v1, $zero
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(V1, ZERO, c.V1);

                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(A0, S1, c.A0);

                    // addiu $a1, $s1, 0x28
                    uint _pgxp_old_s1_c = c.S1;
                    c.A1 = unchecked(c.S1 + (uint)(int)40);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(A1, S1, 40, c.A1, _pgxp_old_s1_c);

                    // jal
                    c.RA = 0x80026170u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                    // Checks the record at +0x28; sltu below turns any nonzero V0 into 1 (0x40
                    // gives 1, 0 gives 0), so V1 is 1 only when both records reported loaded.
                    IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);

                    // sltu $v1, $zero, $v0
                    uint _pgxp_old_v0 = c.V0;
                    c.V1 = unchecked((0u < _pgxp_old_v0 ? 1u : 0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(V1, ZERO, V0, c.V1, 0, _pgxp_old_v0);

                }

                // lw $v0, 0x2c($s1)
                c.V0 = ram.ReadU32(unchecked((uint)(c.S1 + 44u)));
                // Offset 0x2c is 0x28 + 4, the same field in the second record that +4 is in the
                // first; when it is nonzero UploadSwapShapes__7tScreeni runs with A1 the signed
                // halfword from SP+26.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(V0, unchecked((uint)(c.S1 + 44u)), c.V0);

                // beqz $v0
                if (c.V0 == 0)
                {
                    // move $s0, $v1
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(S0, V1, c.S0);

                }
                else
                {

                    // move $s0, $v1
                    c.S0 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(S0, V1, c.S0);

                    // lh $a1, 0x1a($sp)
                    c.A1 = unchecked((uint)(short)ram.ReadU16(unchecked((uint)(c.SP + 26u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(A1, unchecked((uint)(c.SP + 26u)), c.A1);

                    // move $a0, $s1
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(A0, S1, c.A0);

                    // jal
                    c.RA = 0x80026190u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
                    UploadSwapShapes__7tScreeni(c, m);

                }
            }
            // beqz $s0
            while (c.S0 == 0);

            // lh $v0, 0x18($sp)
            c.V0 = ram.ReadU16(unchecked((uint)(c.SP + 24u)));
            // Only the low 16 bits of V0 and V1 are stored below, so the halfwords at SP+24 and
            // SP+26 reach +0x10 and +0x38 unchanged; 0x38 = 0x28 + 0x10, the same offset within
            // the second record.
            if (Pgxp.CpuTracking) PgxpCpu.Lh(V0, unchecked((uint)(c.SP + 24u)), c.V0);

            // lh $v1, 0x1a($sp)
            c.V1 = ram.ReadU16(unchecked((uint)(c.SP + 26u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(V1, unchecked((uint)(c.SP + 26u)), c.V1);

            // sh $v0, 0x10($s1)
            ram.WriteU16(unchecked((uint)(c.S1 + 16u)), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(V0, unchecked((uint)(c.S1 + 16u)), c.V0);

            // sh $v1, 0x38($s1)
            ram.WriteU16(unchecked((uint)(c.S1 + 56u)), unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(V1, unchecked((uint)(c.S1 + 56u)), c.V1);

            // jal
            c.RA = 0x800261ACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(RA, c.RA);
            // Called last, once both records are loaded and their halfwords copied.
            GoNonInterlaced__7tScreen(c, m);

            // lw $ra, 0x30($sp)
            c.RA = ram.ReadU32(unchecked((uint)(c.SP + 48u)));
            // RA, S1 and S0 are reloaded from the slots written on entry, so the caller gets its
            // own values back.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(RA, unchecked((uint)(c.SP + 48u)), c.RA);

            // lw $s1, 0x2c($sp)
            c.S1 = ram.ReadU32(unchecked((uint)(c.SP + 44u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(S1, unchecked((uint)(c.SP + 44u)), c.S1);

            // lw $s0, 0x28($sp)
            c.S0 = ram.ReadU32(unchecked((uint)(c.SP + 40u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(S0, unchecked((uint)(c.SP + 40u)), c.S0);

            // addiu $sp, $sp, 0x38
            uint _pgxp_old_sp_end = c.SP;
            c.SP = unchecked(c.SP + (uint)(int)56);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(SP, SP, 56, c.SP, _pgxp_old_sp_end);
        }
    }
/// <summary>
/// Register numbers passed to PgxpCpu to name the register each step touched, in standard MIPS
/// numbering (ZERO = 0, SP = 29, RA = 31); as a file-scoped class, only code in this file can use
/// them.
/// </summary>
file static class Gpr { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, SP = 29, RA = 31; }
