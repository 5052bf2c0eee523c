/*
 * Selects a 272-byte record by the index in c.A0 and, unless bit 0 of the record's byte at offset
 * 116 is set, replaces the record's halfword at offset 112 with the value in c.A1. Before the
 * replacement, the old halfword decides whether TrsProj_SetProjection__Fiiii and
 * Camera_ResetRelPos__Fi are called, and any handle in the byte at offset 125 is passed to
 * Anim_FreeHandle__Fi. After the new value is stored, it selects a 16-byte table entry that
 * supplies bits 1 to 6 of the word at offset 116, and bit 27 of that word is derived from the
 * value itself. The method saves RA, S0, S1 and S2 in a 32-byte stack frame and restores them at
 * the end. It also mirrors every register and memory step to the PGXP tracker while tracking is
 * on.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_SetMode__Fii_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            
            // The memory interface is cast to its concrete type, so any other IMemory
            // implementation makes this cast throw InvalidCastException.
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)m;
            // These locals hold each operand's value from before an operation, so the tracker
            // calls receive both the old and the new value.
            uint prev, lhs, rhs;
            uint spBefore = c.SP;
            // Adding 4294967264, which is 2^32 minus 32, wraps around to SP minus 32. This opens a
            // 32-byte frame whose save slots sit at offsets 16 to 28.
            c.SP = unchecked((uint)(c.SP + 4294967264L));
            // Every guarded tracker call repeats the step above it using MIPS register numbers: 29
            // for SP, 17 for S1, 16 for S0, 18 for S2, 31 for RA, 2 and 3 for V0 and V1, and 4 to
            // 7 for A0 to A3.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
            // S1 is saved before it is overwritten and is reloaded from the same slot in the
            // epilogue.
            b.WriteU32((unchecked(c.SP + 20u)), (uint)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 20u), (uint)c.S1);
            
            // S1 keeps the record index for the whole method. The code reads it again after the
            // calls below to pass it to callees and to index the per-index table.
            c.S1 = unchecked((uint)(c.A0 + 0L));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            
            // The upper-half load gives 0x80110000, and adding 1392 on the next step forms the
            // base of the 272-byte records.
            c.V0 = unchecked((uint)(int)2148597760u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            
            prev = c.V0;
            c.V0 = unchecked((uint)(c.V0 + 1392L));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1392, c.V0, prev);
            
            prev = c.S1;
            // The index is multiplied by 272 as (16*i + i) * 16. For index 3 this gives 48, then
            // 51, then 816 bytes past the base.
            c.V1 = unchecked((uint)(c.S1 << 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 4, c.V1, prev);
            
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = unchecked((uint)(c.V1 + c.S1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
            
            prev = c.V1;
            c.V1 = unchecked((uint)(c.V1 << 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 4, c.V1, prev);
            
            b.WriteU32((unchecked(c.SP + 16u)), (uint)c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 16u), (uint)c.S0);
            
            lhs = c.V1;
            rhs = c.V0;
            // S0 now points at the selected record. Every later field access goes through S0, and
            // the code relies on S0 still holding this address after the calls below.
            c.S0 = unchecked((uint)(c.V1 + c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 3, 2, c.S0, lhs, rhs);
            
            // RA is saved because each call below loads c.RA with its own return address.
            b.WriteU32((unchecked(c.SP + 28u)), (uint)c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 28u), (uint)c.RA);
            
            // S2 is saved because it will hold the new value from A1 across the calls.
            b.WriteU32((unchecked(c.SP + 24u)), (uint)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 24u), (uint)c.S2);
            
            c.At = unchecked((uint)(int)2148794368u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            
            // This word, at 0x80140000 minus 6416, is cleared on every call, before the bit test,
            // so it is cleared even when the rest of the update is skipped.
            b.WriteU32((unchecked(c.At - 6416u)), 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.At - 6416u), 0u);
            
            // The byte load is not modeled by the tracker, so register 2 is invalidated rather
            // than tracked.
            c.V0 = b.ReadU8((unchecked(c.S0 + 116u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            
            prev = c.V0;
            c.V0 = unchecked((uint)(c.V0 & 1u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, prev);
            
            // When bit 0 is set, only S2 is loaded and control goes straight to the epilogue,
            // leaving the record unchanged apart from the word cleared above.
            if (c.V0 != 0u) {
                c.S2 = unchecked((uint)(c.A1 + 0u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
            } else {
                // A1 is copied into S2 in both arms, because A1 is reused as an argument register
                // before the new value is written.
                c.S2 = unchecked((uint)(c.A1 + 0u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
                
                // This reads the old halfword, before the new value is stored further down. The
                // read is zero-extended.
                c.V0 = b.ReadU16((unchecked(c.S0 + 112u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S0 + 112u), c.V0);
                
                prev = c.V0;
                // Adding 4294967285, which is 2^32 minus 11, subtracts 11 with wraparound. The
                // unsigned test that follows passes only for old values 11 and 12: 10 wraps to
                // 0xFFFFFFFF and fails, and 13 gives 2 and fails.
                c.V0 = unchecked((uint)(c.V0 + 4294967285L));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -11, c.V0, prev);
                
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 2, c.V0, prev);
                
                if (c.V0 == 0u) {
                    // This arm only loads the constant into V0 and does not store it.
                    c.V0 = (uint)(Nfs4Port.Enhancements.Widescreen ? 170 : 190);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                } else {
                    // The widescreen setting chooses between 170 and 190.
                    c.V0 = (uint)(Nfs4Port.Enhancements.Widescreen ? 170 : 190);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    
                    // The chosen 170 or 190 is stored at GP plus 660 before the projection call,
                    // and only when the old value was 11 or 12.
                    b.WriteU32((unchecked(c.GP + 660u)), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.GP + 660u), c.V0);
                    
                    // The four arguments go in A0 to A3 as 0, 0, 320 and 240, with A1 copied from
                    // the zeroed A0.
                    c.A0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                    
                    c.A1 = c.A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
                    
                    c.A2 = 320u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    
                    c.A3 = 240u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    
                    // RA is loaded with the return address before the call, so callees see the
                    // same value they would on the original hardware.
                    c.RA = 0x800860A8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    TrsProj_SetProjection__Fiiii (c, m);
                }
                
                // The old halfword is re-read because the call may have changed V0.
                c.V0 = b.ReadU16((unchecked(c.S0 + 112u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.S0 + 112u), c.V0);
                
                prev = c.V0;
                // This subtracts 2 with wraparound. The unsigned test against 6 passes only for
                // old values 2 to 7: 1 wraps to 0xFFFFFFFF and fails, and 8 gives 6 and fails.
                c.V0 = unchecked((uint)(c.V0 + 4294967294L));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -2, c.V0, prev);
                
                prev = c.V0;
                c.V0 = (uint)(c.V0 < 6u ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 6, c.V0, prev);
                
                // The reset call runs only when the old value lies outside 2 to 7.
                if (c.V0 == 0u) {
                    prev = c.S1;
                    // The callee receives the index plus one, so record 0 passes 1.
                    c.A0 = unchecked((uint)(c.S1 + 1L));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, 1, c.A0, prev);
                    
                    c.RA = 0x800860C8u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    Camera_ResetRelPos__Fi (c, m);
                }
                
                // The byte at offset 125 is sign-extended. Any value from 0x80 to 0xFF counts as
                // negative, which means there is no handle to free.
                c.A0 = unchecked((uint)((sbyte)b.ReadU8((unchecked(c.S0 + 125u)))));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                
                if ((int)c.A0 < (int)0) {
                    prev = c.S2;
                    // Both arms compute S2 shifted left by 16 to prepare the sign extension. The
                    // freeing arm does it after the call, since the call may overwrite V0.
                    c.V0 = unchecked((uint)(c.S2 << 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, prev);
                } else {
                    prev = c.S2;
                    c.V0 = unchecked((uint)(c.S2 << 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, prev);
                    
                    c.RA = 0x800860E0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // The call receives the non-negative byte still in A0.
                    Anim_FreeHandle__Fi (c, m);
                    
                    c.V0 = unchecked((uint)((int)-1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    
                    // The freed handle is replaced with 0xFF, which reads back as -1, so a later
                    // call skips the free.
                    b.WriteU8((unchecked(c.S0 + 125u)), (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.S0 + 125u), c.V0);
                    
                    prev = c.S2;
                    c.V0 = unchecked((uint)(c.S2 << 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, prev);
                }
                
                prev = c.V0;
                // The arithmetic shift sign-extends the low 16 bits of the new value. For example,
                // 0x0001FFFF becomes -1, and 25 stays 25.
                c.V0 = (uint)(((int)(c.V0)) >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                
                prev = c.V0;
                // A signed comparison with 20 lets negative values and 0 to 19 be stored directly.
                c.V0 = (uint)((int)(c.V0) < (int)(20u) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 20, c.V0, prev);
                
                if (c.V0 != 0u) {
                    // Only the low 16 bits of S2 are written.
                    b.WriteU16((unchecked(c.S0 + 112u)), (ushort)(unchecked(c.S2 + 0u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, unchecked(c.S0 + 112u), c.S2);
                } else {
                    // The new value is stored first and then overwritten below with a table value,
                    // so a value of 20 or more does not remain in the field after this step.
                    b.WriteU16((unchecked(c.S0 + 112u)), (ushort)(unchecked(c.S2 + 0u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(18, unchecked(c.S0 + 112u), c.S2);
                    
                    c.A0 = unchecked((uint)(int)2148597760u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    
                    prev = c.A0;
                    // 0x80110000 plus 17572 is the base of a table indexed by record, with 180
                    // bytes per record.
                    c.A0 = unchecked((uint)(c.A0 + 17572L));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 17572, c.A0, prev);
                    
                    prev = c.S1;
                    // The code forms 180 times the index in steps: 2i, 3i, 48i, then 48i minus 3i
                    // gives 45i, and shifting left by 2 gives 180i. For index 2 this runs 4, 6,
                    // 96, 90, 360.
                    c.V1 = unchecked((uint)(c.S1 << 1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 1, c.V1, prev);
                    
                    lhs = c.V1;
                    rhs = c.S1;
                    c.V1 = unchecked((uint)(c.V1 + c.S1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
                    
                    prev = c.V1;
                    c.V0 = unchecked((uint)(c.V1 << 4));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                    
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked((uint)(c.V0 - c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    
                    prev = c.V0;
                    c.V0 = unchecked((uint)(c.V0 << 2));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                    
                    lhs = c.V0;
                    rhs = c.A0;
                    c.V0 = unchecked((uint)(c.V0 + c.A0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                    
                    // The replacement is the zero-extended halfword at the table base plus
                    // 180*index plus 1144.
                    c.V0 = b.ReadU16((unchecked(c.V0 + 1144u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.V0 + 1144u), c.V0);
                    
                    b.WriteU16((unchecked(c.S0 + 112u)), (ushort)(unchecked(c.V0 + 0u)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.S0 + 112u), c.V0);
                }
                
                // The stored value is re-read, sign-extended, for the comparison with 11.
                c.V1 = unchecked((uint)((short)b.ReadU16((unchecked(c.S0 + 112u)))));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S0 + 112u), c.V1);
                
                c.V0 = unchecked((uint)(int)11);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                
                if (c.V1 != c.V0) {
                    // A2 receives the upper half 0xF7FF0000 of a mask. The other arm loads it
                    // again after its call, because the callee may change A2.
                    c.A2 = unchecked((uint)(int)4160684032u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                } else {
                    c.A2 = unchecked((uint)(int)4160684032u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                    
                    c.A0 = unchecked((uint)(c.S1 | 0u));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    
                    c.RA = 0x80086140u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // The index is passed in A0, and this call happens only when the stored value
                    // is 11.
                    Camera_SetSplineCam__Fi (c, m);
                    
                    c.A2 = unchecked((uint)(int)4160684032u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                }
                
                prev = c.A2;
                // Setting the low half gives 0xF7FFFFFF, which clears only bit 27 when applied to
                // the flag word below.
                c.A2 = unchecked((uint)(c.A2 | 65535u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(6, 6, 65535, c.A2, prev);
                
                c.V0 = unchecked((uint)(int)50);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                
                // The byte at offset 117 is set to 50 on every call that reaches this point.
                b.WriteU8((unchecked(c.S0 + 117u)), (byte)(c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.S0 + 117u), c.V0);
                
                c.V0 = unchecked((uint)(int)2148597760u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                
                prev = c.V0;
                // 0x80110000 plus 2068 is the base of a table with 16 bytes per entry, indexed by
                // the stored value. Only the word at offset 12 of each entry is read.
                c.V0 = unchecked((uint)(c.V0 + 2068L));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 2068, c.V0, prev);
                
                // Example: a stored value of 3 gives an entry at base plus 48, whose flag word is
                // at base plus 60. A negative value indexes before the base.
                c.A1 = unchecked((uint)((short)b.ReadU16((unchecked(c.S0 + 112u)))));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, unchecked(c.S0 + 112u), c.A1);
                
                // -3 is the complement of 2, so this mask clears bit 1 of the flag word.
                c.A0 = unchecked((uint)(int)-3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                prev = c.A1;
                c.A1 = unchecked((uint)(c.A1 << 4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 4, c.A1, prev);
                
                lhs = c.A1;
                rhs = c.V0;
                c.A1 = unchecked((uint)(c.A1 + c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
                
                // The whole word at offset 116 is loaded. Its bits are rewritten one at a time
                // below, and all other bits are kept.
                c.V0 = b.ReadU32((unchecked(c.S0 + 116u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S0 + 116u), c.V0);
                
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                lhs = c.V0;
                rhs = c.A0;
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                prev = c.V1;
                // Bit 0 of the entry word is shifted into position 1, and the OR below sets flag
                // bit 1 to equal it.
                c.V1 = unchecked((uint)(c.V1 & 1u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                c.A0 = unchecked((uint)(int)-5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                // Each partial result is stored. The next step then clears one more flag bit and
                // ORs in the following entry bit.
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                lhs = c.V0;
                rhs = c.A0;
                // The mask -5 clears bit 2 of the flag word.
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                // The entry word is reloaded for each bit rather than kept in a register.
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                c.A0 = unchecked((uint)(int)-9);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                // Shifting left by 1 and masking with 4 copies entry bit 1 into flag bit 2.
                c.V1 = unchecked((uint)(c.V1 & 4u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 4, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                lhs = c.V0;
                rhs = c.A0;
                // The mask -9 clears bit 3, and entry bit 2 is then copied into it.
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                c.A0 = unchecked((uint)(int)-17);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 & 8u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 8, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                lhs = c.V0;
                rhs = c.A0;
                // The mask -17 clears bit 4, and entry bit 3 is copied into it.
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                c.A0 = unchecked((uint)(int)-33);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                // Entry bit 3 shifted left by 1 lands in flag bit 4.
                c.V1 = unchecked((uint)(c.V1 & 16u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 16, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                lhs = c.V0;
                rhs = c.A0;
                // The mask -33 clears bit 5, and entry bit 4 is copied in below.
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                c.A0 = unchecked((uint)(int)-65);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                // Entry bit 4 shifted left by 1 lands in flag bit 5.
                c.V1 = unchecked((uint)(c.V1 & 32u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 32, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                c.V1 = b.ReadU32((unchecked(c.A1 + 12u)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(c.A1 + 12u), c.V1);
                
                lhs = c.V0;
                rhs = c.A0;
                // The mask -65 clears bit 6, and entry bit 5 is copied in next. Altogether, entry
                // bits 0 to 5 become flag bits 1 to 6; for example, an entry word of 0b101 sets
                // flag bits 1 and 3 and clears bits 2, 4, 5 and 6.
                c.V0 = unchecked((uint)(c.V0 & c.A0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 & 64u));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 64, c.V1, prev);
                
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked((uint)(c.V0 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                
                // The stored value is read again, sign-extended, to derive bit 27.
                c.V1 = unchecked((uint)((short)b.ReadU16((unchecked(c.S0 + 112u)))));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S0 + 112u), c.V1);
                
                lhs = c.V0;
                rhs = c.A2;
                // A2 takes the updated flags with bit 27 cleared, using the 0xF7FFFFFF mask built
                // earlier.
                c.A2 = unchecked((uint)(c.V0 & c.A2));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(6, 2, 6, c.A2, lhs, rhs);
                
                // This store still has bit 27 unchanged. The store at the end of the block
                // overwrites it.
                b.WriteU32((unchecked(c.S0 + 116u)), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.S0 + 116u), c.V0);
                
                prev = c.V1;
                // The signed test against 2 sets V1 for 1, for 0 and for any negative value. For
                // example, 1 and -1 give 1, while 5 gives 0.
                c.V1 = (uint)((int)(c.V1) < (int)(2u) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, 2, c.V1, prev);
                
                prev = c.V1;
                c.V1 = unchecked((uint)(c.V1 << 27));
                // Shifting left by 27 moves that 0 or 1 into bit 27.
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 27, c.V1, prev);
                
                lhs = c.A2;
                rhs = c.V1;
                c.A2 = unchecked((uint)(c.A2 | c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(6, 6, 3, c.A2, lhs, rhs);
                
                // This is the final flag word: bits 1 to 6 come from the table entry, bit 27 is
                // set exactly when the stored value is below 2, and all other bits are kept.
                b.WriteU32((unchecked(c.S0 + 116u)), c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, unchecked(c.S0 + 116u), c.A2);
            }
            
            // Both paths join here. RA and the saved registers are reloaded from the slots they
            // were written to in the prologue.
            c.RA = b.ReadU32((unchecked(c.SP + 28u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 28u), c.RA);
            
            c.S2 = b.ReadU32((unchecked(c.SP + 24u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 24u), c.S2);
            
            c.S1 = b.ReadU32((unchecked(c.SP + 20u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 20u), c.S1);
            
            c.S0 = b.ReadU32((unchecked(c.SP + 16u)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 16u), c.S0);
            
            prev = c.SP;
            // Adding 32 removes the frame, leaving SP equal to its value on entry.
            c.SP = unchecked((uint)(c.SP + 32L));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, prev);
            
            // No value is returned. Callers see only the memory changes and the registers that
            // callees changed but the method does not restore, such as V0, V1, At and A0 to A3.
            return;
        }
    }
}
