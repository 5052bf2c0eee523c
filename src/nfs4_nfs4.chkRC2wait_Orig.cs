using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        #region 0x8004f040 v2
        /// <summary>
        /// Returns V0 = 1 once the elapsed tick count reaches the threshold word at 0x80149DE8,
        /// else 0. Elapsed is measured from the start count word at 0x80149DEC. Only V0, V1 and A0
        /// are changed, and no stack frame or call is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void chkRC2wait_Orig(CpuContext c, IMemory m) {
            PSMemory _mem = (PSMemory)m;
            // 0x8004F040: lui $v0, 0x1F80
            c.V0 = ((uint)(((uint)8064 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F044: ori $v0, $v0, 0x1120
            { uint _ta = c.V0; c.V0 = c.V0 | ((uint)4384); if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, unchecked((ushort)4384), c.V0, _ta); }
            // 0x8004F048: lhu $v1, 0x0($v0)
            c.V1 = ((uint)(_mem.ReadU16((uint)(c.V0) + 0x00000000U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x3, c.V0, c.V1);
            // 0x8004F04C: lui $v0, 0x8015
            c.V0 = ((uint)(((uint)32789 << 16)));
            // The start count is read next. A current count (a0, masked to 16 bits) below the
            // start means the counter wrapped since the start was taken, so a wrap length is added
            // before subtracting.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F050: lw $v0, -0x6214($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff9decU)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff9decU, c.V0);
            // 0x8004F054: andi $a0, $v1, 0xffff
            { uint _ta = c.V1; c.A0 = c.V1 & ((uint)65535); if (Pgxp.CpuTracking) PgxpCpu.Andi(0x4, 0x3, unchecked((ushort)65535), c.A0, _ta); }
            // 0x8004F058: sltu $v0, $a0, $v0
            { uint _va = c.A0; uint _vb = c.V0; c.V0 = ((_va < _vb ? 1U : 0U)); if (Pgxp.CpuTracking) PgxpCpu.Sltu(0x2, 0x4, 0x2, c.V0, _va, _vb); }
            // 0x8004F05C: beqz $v0, 0x8004F098
            if (c.V0 == 0) {/* delay slot */
            // 0x8004F060: lui $v1, 0x1F80
            c.V1 = ((uint)(((uint)8064 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            goto L_8004F098; }
            /* delay slot */
            
            // 0x8004F064: lui $v1, 0x1F80
            c.V1 = ((uint)(((uint)8064 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // 0x8004F068: ori $v1, $v1, 0x1128
            { uint _ta = c.V1; c.V1 = c.V1 | ((uint)4392); if (Pgxp.CpuTracking) PgxpCpu.Ori(0x3, 0x3, unchecked((ushort)4392), c.V1, _ta); }
            // 0x8004F06C: lhu $v0, 0x0($v1)
            c.V0 = ((uint)(_mem.ReadU16((uint)(c.V1) + 0x00000000U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.V1, c.V0);
            // 0x8004F070: nop
            
            // 0x8004F074: beqz $v0, 0x8004F094
            if (c.V0 == 0) {/* delay slot */
            // 0x8004F078: lui $v0, 0x1
            c.V0 = ((uint)(((uint)1 << 16)));
            // A zero halfword at 0x1F801128 is taken as a wrap length of 0x10000. For example,
            // start 0xF000 and count 0x0100 give a0 = 0x10100, a difference of 0x1100.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            goto L_8004F094; }
            /* delay slot */
            
            // 0x8004F07C: lui $v0, 0x1
            c.V0 = ((uint)(((uint)1 << 16)));
            // A nonzero halfword at 0x1F801128 is the wrap length added instead. For example,
            // start 0x0F00, count 0x0040 and length 0x1000 give a0 = 0x1040, a difference of
            // 0x0140.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F080: lhu $v0, 0x0($v1)
            c.V0 = ((uint)(_mem.ReadU16((uint)(c.V1) + 0x00000000U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.V1, c.V0);
            // 0x8004F084: nop
            
            // 0x8004F088: addu $a0, $a0, $v0
            { uint _va = c.A0; uint _vb = c.V0; c.A0 = ((uint)(_va) + ((uint)(_vb))); if (Pgxp.CpuTracking) PgxpCpu.Add(0x4, 0x4, 0x2, c.A0, _va, _vb); }
            // Skips L_8004F094, whose 0x10000 addition belongs only to the zero-length case.
            goto L_8004F098; 
            // 0x8004F08C: nop
            
        L_8004F094:
            // 0x8004F094: addu $a0, $a0, $v0
            { uint _va = c.A0; uint _vb = c.V0; c.A0 = ((uint)(_va) + ((uint)(_vb))); if (Pgxp.CpuTracking) PgxpCpu.Add(0x4, 0x4, 0x2, c.A0, _va, _vb); }
        // All three paths meet here with a0 holding the current count, plus a wrap length when the
        // count was below the start. The subtraction below is unsigned, so a difference that still
        // goes below zero becomes a large value and reports as elapsed.
        L_8004F098:
            // 0x8004F098: lui $v0, 0x1F80
            c.V0 = ((uint)(((uint)8064 << 16)));
            // Bit 0x200 of the halfword at 0x1F801124 picks the scaling. When it is clear, the
            // difference is shifted right by 3 (divided by 8) before the compare. When it is set,
            // the difference is used as is.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F09C: ori $v0, $v0, 0x1124
            { uint _ta = c.V0; c.V0 = c.V0 | ((uint)4388); if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, unchecked((ushort)4388), c.V0, _ta); }
            // 0x8004F0A0: lhu $v0, 0x0($v0)
            c.V0 = ((uint)(_mem.ReadU16((uint)(c.V0) + 0x00000000U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x2, c.V0, c.V0);
            // 0x8004F0A4: nop
            
            // 0x8004F0A8: andi $v0, $v0, 0x200
            { uint _ta = c.V0; c.V0 = c.V0 & ((uint)512); if (Pgxp.CpuTracking) PgxpCpu.Andi(0x2, 0x2, unchecked((ushort)512), c.V0, _ta); }
            // 0x8004F0AC: bnez $v0, 0x8004F0F8
            if (c.V0 != 0) {/* delay slot */
            // 0x8004F0B0: nop
            
            goto L_8004F0F8; }
            /* delay slot */
            
            // 0x8004F0B4: nop
            
            // 0x8004F0B8: lui $v0, 0x8015
            c.V0 = ((uint)(((uint)32789 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F0BC: lw $v0, -0x6214($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff9decU)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff9decU, c.V0);
            // 0x8004F0C0: lui $v1, 0x8015
            c.V1 = ((uint)(((uint)32789 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // 0x8004F0C4: lw $v1, -0x6218($v1)
            c.V1 = ((uint)(_mem.ReadU32((uint)(c.V1) + 0xffff9de8U)));
            // Both paths load the threshold into v1, so the compare at L_8004F10C always has it.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0xffff9de8U, c.V1);
            // 0x8004F0C8: subu $v0, $a0, $v0
            { uint _va = c.A0; uint _vb = c.V0; c.V0 = ((uint)(_va) - ((uint)(_vb))); if (Pgxp.CpuTracking) PgxpCpu.Sub(0x2, 0x4, 0x2, c.V0, _va, _vb); }
            // 0x8004F0CC: srl $v0, $v0, 3
            { uint _vt = c.V0; c.V0 = ((uint)(_vt) >> ((int)(3 & 0x1F))); if (Pgxp.CpuTracking) PgxpCpu.Srl(0x2, 0x2, 3, c.V0, _vt); }
            goto L_8004F10C;
        L_8004F0F8:
            // 0x8004F0F8: lui $v0, 0x8015
            c.V0 = ((uint)(((uint)32789 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F0FC: lw $v0, -0x6214($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff9decU)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff9decU, c.V0);
            // 0x8004F100: lui $v1, 0x8015
            c.V1 = ((uint)(((uint)32789 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // 0x8004F104: lw $v1, -0x6218($v1)
            c.V1 = ((uint)(_mem.ReadU32((uint)(c.V1) + 0xffff9de8U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0xffff9de8U, c.V1);
            // 0x8004F108: subu $v0, $a0, $v0
            { uint _va = c.A0; uint _vb = c.V0; c.V0 = ((uint)(_va) - ((uint)(_vb))); if (Pgxp.CpuTracking) PgxpCpu.Sub(0x2, 0x4, 0x2, c.V0, _va, _vb); }
        // sltu then xori 1 gives difference >= threshold, so equal counts as elapsed. For example,
        // difference 0x1100 with the bit clear becomes 0x220, and against a threshold of 0x200 the
        // result is 1.
        L_8004F10C:
            // 0x8004F10C: sltu $v0, $v0, $v1
            { uint _va = c.V0; uint _vb = c.V1; c.V0 = ((_va < _vb ? 1U : 0U)); if (Pgxp.CpuTracking) PgxpCpu.Sltu(0x2, 0x2, 0x3, c.V0, _va, _vb); }
            // 0x8004F110: xori $v0, $v0, 0x1
            { uint _ta = c.V0; c.V0 = c.V0 ^ ((uint)1U); if (Pgxp.CpuTracking) PgxpCpu.Ori(0x2, 0x2, unchecked((ushort)1U), c.V0, _ta); }
        }

        #endregion
        #region 0x8004f4fc v2
        /// <summary>
        /// Slot 2584 in __HookSlots: a registered hook replaces the routine entirely,
        /// _padIntInit_Orig is not run, and the hook alone decides the register and memory results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2584)]
        public static void _padIntInit(CpuContext c, IMemory m) {
            var hook = __HookSlots[2584];
            if (hook != null) { hook(c, m); return; }

            _padIntInit_Orig(c, m);
        }
        
        /// <summary>
        /// Takes a block pointer in a0. Calls the function pointer at 0x80138F80, keeps its result
        /// at 0x8013D600, clears the byte addressed by the word at offset 0x3C of the block, then
        /// starts a transfer through _padSioRW.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padIntInit_Orig(CpuContext c, IMemory m) {
            PSMemory _mem = (PSMemory)m;
            // 0x8004F4FC: addiu $sp, $sp, -0x18
            { uint _ta = c.SP; c.SP = c.SP + unchecked((uint)(-24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, unchecked((short)(-24)), c.SP, _ta); }
            // 0x8004F500: sw $s0, 0x10($sp)
            _mem.WriteU32((uint)((c.SP + ((uint)(16)))), c.S0);
            // s0 and ra go into a 24-byte frame, s0 at +16 and ra at +20. s0 carries the block
            // pointer across the call, and ra is overwritten before each call. Both are restored
            // just before the frame is released.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 0x00000010U, c.S0);
            // 0x8004F504: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F508: lw $v0, -0x7080($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8f80U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8f80U, c.V0);
            // 0x8004F50C: sw $ra, 0x14($sp)
            _mem.WriteU32((uint)((c.SP + ((uint)(20)))), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1f, c.SP + 0x00000014U, c.RA);
            // 0x8004F510: or $s0, $a0, $zero
            { uint _ta = c.A0; c.S0 = c.A0 | ((uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0x4, c.S0); }
            // 0x8004F514: jal 0x800393F4
            c.RA = ((uint)0x8010CD20);
            // The target is the address read from 0x80138F80 into v0, whatever that word holds at
            // the time.
            Dispatcher.Call(c, m, c.V0);
            // a0 is taken again from s0, because the callee may change a0.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0);
            c.V1 = ((uint)(_mem.ReadU32((uint)(c.S0) + 0x0000003cU)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.S0 + 0x0000003cU, c.V1);
            c.A1 = 0xfffffffeU;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x5, c.A1);
            c.At = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x1, c.At);
            // This stored result gates _padIntQuery_Orig: when it is zero, that routine skips both
            // of its calls through 0x80138F80.
            _mem.WriteU32((uint)(c.At) + 0xffffd600U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x2, c.At + 0xffffd600U, c.V0);
            // v1 is the word at offset 0x3C of the block, used as an address. Only the single byte
            // there is cleared, and this happens before _padSioRW runs.
            _mem.WriteU8((uint)(c.V1) + 0x00000000U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, 0U);
            c.RA = ((uint)0x8010CD3C);
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            // _padSioRW receives a0 = block pointer and a1 = 0xFFFFFFFE.
            _padSioRW(c, m);
            c.RA = ((uint)(_mem.ReadU32((uint)(c.SP + ((uint)(20)))) + ((uint)(0))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1f, c.SP + 0x00000014U, c.RA);
            c.S0 = ((uint)(_mem.ReadU32((uint)(c.SP + ((uint)(16)))) + ((uint)(0))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 0x00000010U, c.S0);
            { uint _ta = c.SP; c.SP = c.SP + ((uint)(24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, unchecked((short)24), c.SP, _ta); }
        }

        #endregion
        #region 0x8004f598 v2
        /// <summary>
        /// Slot 2585 in __HookSlots: a registered hook runs instead of _padIntQuery_Orig, never in
        /// addition to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2585)]
        public static void _padIntQuery(CpuContext c, IMemory m) {
            var hook = __HookSlots[2585];
            if (hook != null) { hook(c, m); return; }

            _padIntQuery_Orig(c, m);
        }
        
        /// <summary>
        /// Polls with the block pointer in a0. It may run the two queued callbacks, may make two
        /// calls through 0x80138F80, then exchanges through _padSioRW2. s0 and ra use the same
        /// 24-byte frame layout as _padIntInit_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padIntQuery_Orig(CpuContext c, IMemory m) {
            PSMemory _mem = (PSMemory)m;
            // 0x8004F598: lui $v1, 0x8014
            c.V1 = ((uint)(((uint)32788 << 16)));
            // The queued callbacks run only when the words at 0x80138FA8 and 0x80138FB8 are equal
            // and the word at 0x80138FA4 is nonzero. Otherwise the code goes straight to
            // L_8004F5F8.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x3, c.V1);
            // 0x8004F59C: lw $v1, -0x7058($v1)
            c.V1 = ((uint)(_mem.ReadU32((uint)(c.V1) + 0xffff8fa8U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x3, c.V1 + 0xffff8fa8U, c.V1);
            // 0x8004F5A0: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F5A4: lw $v0, -0x7048($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8fb8U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8fb8U, c.V0);
            // 0x8004F5A8: addiu $sp, $sp, -0x18
            { uint _ta = c.SP; c.SP = c.SP + unchecked((uint)(-24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, unchecked((short)(-24)), c.SP, _ta); }
            // 0x8004F5AC: sw $s0, 0x10($sp)
            _mem.WriteU32((uint)((c.SP + ((uint)(16)))), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 0x00000010U, c.S0);
            // 0x8004F5B0: or $s0, $a0, $zero
            { uint _ta = c.A0; c.S0 = c.A0 | ((uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Move(0x10, 0x4, c.S0); }
            // 0x8004F5B4: bne $v1, $v0, 0x8004F5F8
            if (c.V1 != c.V0) {/* delay slot */
            // 0x8004F5B8: sw $ra, 0x14($sp)
            _mem.WriteU32((uint)((c.SP + ((uint)(20)))), c.RA);
            // ra is stored in the delay slot, so the frame holds it on both paths before any call
            // rewrites ra.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1f, c.SP + 0x00000014U, c.RA);
            goto L_8004F5F8; }
            /* delay slot */
            
            // 0x8004F5BC: sw $ra, 0x14($sp)
            _mem.WriteU32((uint)((c.SP + ((uint)(20)))), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1f, c.SP + 0x00000014U, c.RA);
            // 0x8004F5C0: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F5C4: lw $v0, -0x705c($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8fa4U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8fa4U, c.V0);
            // 0x8004F5C8: nop
            
            // 0x8004F5CC: beqz $v0, 0x8004F5F8
            if (c.V0 == 0) {/* delay slot */
            // 0x8004F5D0: nop
            
            goto L_8004F5F8; }
            /* delay slot */
            
            // 0x8004F5D4: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F5DC: lw $v0, -0x7068($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8f98U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8f98U, c.V0);
            // 0x8004F5E0: nop
            
            // 0x8004F5E4: jal 0x8004F680
            c.RA = ((uint)0x8010CD98);
            // The callback at 0x80138F98 runs first, then the one at 0x80138F94, each read fresh
            // just before its call.
            Dispatcher.Call(c, m, c.V0);
            // 0x8004F5E8: nop
            
            // 0x8004F5EC: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F5F0: lw $v0, -0x706c($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8f94U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8f94U, c.V0);
            c.RA = ((uint)0x8010CDAC);
            Dispatcher.Call(c, m, c.V0);
        L_8004F5F8:
            // 0x8004F5F8: nop
            
            c.V0 = ((uint)(((uint)32788 << 16)));
            // This reads the result _padIntInit_Orig saved at 0x8013D600. A zero skips both calls
            // through 0x80138F80.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F5FC: lw $v0, -0x2a00($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffffd600U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffffd600U, c.V0);
            // 0x8004F600: nop
            
            // 0x8004F604: beqz $v0, 0x8004F64C
            if (c.V0 == 0) {/* delay slot */
            // 0x8004F608: nop
            
            goto L_8004F64C; }
            /* delay slot */
            
            // 0x8004F60C: lw $a0, 0xc($s0)
            c.A0 = ((uint)(_mem.ReadU32((uint)(c.S0) + 0x0000000cU)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.S0 + 0x0000000cU, c.A0);
            // 0x8004F610: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F614: lw $v0, -0x7080($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8f80U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8f80U, c.V0);
            // 0x8004F618: nop
            
            // 0x8004F61C: jal 0x800393F4
            c.RA = ((uint)0x8010CDD8);
            // First call, with a0 = word at offset 0xC of the block.
            Dispatcher.Call(c, m, c.V0);
            // 0x8004F620: nop
            
            // 0x8004F624: lw $a0, 0xc($s0)
            c.A0 = ((uint)(_mem.ReadU32((uint)(c.S0) + 0x0000000cU)));
            // a0 is rebuilt from s0, because the first call may change a0.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x4, c.S0 + 0x0000000cU, c.A0);
            // 0x8004F628: lui $v0, 0x8014
            c.V0 = ((uint)(((uint)32788 << 16)));
            if (Pgxp.CpuTracking) PgxpCpu.Lui(0x2, c.V0);
            // 0x8004F62C: lw $v0, -0x7080($v0)
            c.V0 = ((uint)(_mem.ReadU32((uint)(c.V0) + 0xffff8f80U)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x2, c.V0 + 0xffff8f80U, c.V0);
            // 0x8004F630: nop
            
            // 0x8004F634: addiu $a0, $a0, 0xf0
            { uint _ta = c.A0; c.A0 = c.A0 + ((uint)(240)); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x4, unchecked((short)240), c.A0, _ta); }
            // 0x8004F638: jal 0x800393F4
            c.RA = ((uint)0x8010CDF0);
            // Second call, with a0 = the same word plus 0xF0. For example, 0x80100000 becomes
            // 0x801000F0.
            Dispatcher.Call(c, m, c.V0);
        L_8004F64C:
            // 0x8004F64C: lbu $v0, 0x36($s0)
            c.V0 = ((uint)(_mem.ReadU8((uint)(c.S0) + 0x00000036U)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x2);
            // 0x8004F650: nop
            
            // 0x8004F654: bnez $v0, 0x8004F67C
            if (c.V0 != 0) {/* delay slot */
            // 0x8004F658: or $a0, $s0, $zero
            { uint _ta = c.S0; c.A0 = c.S0 | ((uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0); }
            // 0x8004F664: lbu $a1, 0x36($s0)
            c.A1 = ((uint)(_mem.ReadU8((uint)(c.S0) + 0x00000036U)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(0x5);
            goto L_8004F67C; }
            /* delay slot */
            
            // 0x8004F65C: or $a0, $s0, $zero
            { uint _ta = c.S0; c.A0 = c.S0 | ((uint)0U); if (Pgxp.CpuTracking) PgxpCpu.Move(0x4, 0x10, c.A0); }
            // 0x8004F660: addiu $a1, $zero, 0x42
            { uint _ta = c.A1; c.A1 = ((uint)((uint)0U + 0x00000042U)); if (Pgxp.CpuTracking) PgxpCpu.Const(0x5, c.A1); }
        // a1 is the byte at offset 0x36 of the block, or 0x42 when that byte is zero. a0 is the
        // block pointer on both paths.
        L_8004F67C:
            // 0x8004F67C: jal 0x8004F0F0
            c.RA = ((uint)0x8010CE14);
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            // The exchange runs last, after any callbacks and calls above, so it sees their
            // effects.
            _padSioRW2(c, m);
            // 0x8004F680: lw $ra, 0x14($sp)
            c.RA = ((uint)(_mem.ReadU32((uint)(c.SP + ((uint)(20)))) + ((uint)(0))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1f, c.SP + 0x00000014U, c.RA);
            // 0x8004F684: lw $s0, 0x10($sp)
            c.S0 = ((uint)(_mem.ReadU32((uint)(c.SP + ((uint)(16)))) + ((uint)(0))));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP + 0x00000010U, c.S0);
            // 0x8004F688: addiu $sp, $sp, 0x18
            { uint _ta = c.SP; c.SP = c.SP + ((uint)(24)); if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, unchecked((short)24), c.SP, _ta); }
        }

        #endregion
        #region 0x8004f918 v2
        /// <summary>
        /// Slot 2586 in __HookSlots: a registered hook replaces _padIntRecvId_Orig entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2586)]
        public static void _padIntRecvId(CpuContext c, IMemory m) {
            var hook = __HookSlots[2586];
            if (hook != null) { hook(c, m); return; }

            _padIntRecvId_Orig(c, m);
        }
        #endregion

    }
}
