/*
 * Repositions the object whose address arrives in A0, feeding the value in A1 to xformy, and then
 * rebuilds state derived from that position. The public entry lets a delegate in hook slot 237
 * replace the whole routine; otherwise the _Orig body runs as a register-level port of a MIPS
 * routine. That body keeps the object in S2 and A1 in S3, and saves S0–S3 and RA in a 0x60-byte
 * frame. It snapshots and rewrites several object fields, scales a three-word vector by the
 * magnitude of the word at +0x564, and copies 36 bytes from +0xF0 to +0x1C4. It then calls the
 * road-position, road-span and lane routines and stores their results back into the object. Each
 * register or memory step is followed by a PgxpCpu call that mirrors it whenever Pgxp.CpuTracking
 * is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatcher for hook slot 237: a non-null delegate in __HookSlots[237] runs instead of the
    /// original body with the same CPU context and memory, and no fallback to _Orig follows it.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    [HookSlot( 237 )]
    public static void AILife_PlaceCarAtLocation__FP8Car_tObji( CpuContext c, IMemory m )
    {
        if( __HookSlots[237] is {} hook )
        {
            hook( c, m );
            return;
        }

        // With no hook registered, control goes to the unhooked body; because _Orig is public, a
        // hook can also call it to chain to the original behaviour.
        AILife_PlaceCarAtLocation__FP8Car_tObji_Orig( c, m );
    }

    /// <summary>
    /// Unhooked body; on entry A0 must hold the object address and A1 the argument later handed to
    /// xformy.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    public static void AILife_PlaceCarAtLocation__FP8Car_tObji_Orig( CpuContext c, IMemory m )
    {
        // The cast is unchecked at compile time, so any IMemory that is not a PSMemory makes it
        // throw InvalidCastException.
        PSMemory memory = ( PSMemory )m;

        // Frame layout: sp+0x10..0x1B holds the three-word vector, sp+0x20 onward is scratch for
        // xformy, and sp+0x48..0x5B holds saved S0, S1, S2, S3 and RA, which the epilogue
        // restores.
        uint oldSp = c.SP;
        c.SP -= 0x60;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, -0x60, c.SP, oldSp );
        memory.WriteU32( c.SP + 0x50, c.S2 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 18, c.SP + 0x50, c.S2 );
        // S2 and S3 keep the two arguments for the whole routine, while A0 and A1 are reused for
        // every call below.
        c.S2 = c.A0;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 18, 4, c.S2 );
        memory.WriteU32( c.SP + 0x54, c.S3 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 19, c.SP + 0x54, c.S3 );
        c.S3 = c.A1;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 19, 5, c.S3 );
        memory.WriteU32( c.SP + 0x58, c.RA );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 31, c.SP + 0x58, c.RA );
        memory.WriteU32( c.SP + 0x4C, c.S1 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 17, c.SP + 0x4C, c.S1 );
        memory.WriteU32( c.SP + 0x48, c.S0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 16, c.SP + 0x48, c.S0 );
        // Snapshot: the old word at +0x558 goes to +0x718, the word at +0x564 is copied to +0x55C,
        // and the byte at +0x91 is set to 1; +0x718 is overwritten again later by the
        // road-position result.
        c.V1 = memory.ReadU32( c.S2 + 0x558 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 3, c.S2 + 0x558, c.V1 );
        c.A1 = memory.ReadU32( c.S2 + 0x564 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 5, c.S2 + 0x564, c.A1 );
        c.V0 = 1;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
        memory.WriteU8( c.S2 + 0x91, ( byte )c.V0 );
        if( Pgxp.CpuTracking ) PgxpCpu.InvalidateMem( c.S2 + 0x91, c.V0 );
        memory.WriteU32( c.S2 + 0x718, c.V1 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 3, c.S2 + 0x718, c.V1 );
        memory.WriteU32( c.S2 + 0x55C, c.A1 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 5, c.S2 + 0x55C, c.A1 );
        // Each RA constant set before a call is the return address the native code would have
        // used; the RA value saved in the frame is the one the epilogue reloads.
        c.RA = 0x8006851C;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        // func_8006D454 is called with A0 still holding the object and A1 holding the +0x564 word
        // just loaded.
        func_8006D454( c, m );
        c.V0 = 0x80140000;
        if( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, c.V0 );
        // 0x80140000 - 0x14FC addresses the global word at 0x8013EB04; a nonzero value there
        // selects the path that brackets the slice setup with two SetSp calls.
        c.V0 = memory.ReadU32( c.V0 - 0x14FC );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 2, c.V0 - 0x14FC, c.V0 );
        if( c.V0 != 0 )
        {
            c.A0 = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 4, c.A0 );
            // The word at 0x8013EB18 is passed to SetSp and replaced by its return value, so the
            // second SetSp call below receives what the first one returned, and its own result is
            // stored again.
            c.A0 = memory.ReadU32( c.A0 - 0x14E8 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, c.A0 - 0x14E8, c.A0 );
            c.RA = 0x80068540;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            SetSp( c, m );
            c.At = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, c.At );
            memory.WriteU32( c.At - 0x14E8, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.At - 0x14E8, c.V0 );
            c.At = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, c.At );
            // The flag word is zero for the duration of
            // AILife_SetInitialSlicePositionOrientationEtc, so code reached from that call sees it
            // clear; afterwards it is set to 1, not back to its earlier nonzero value.
            memory.WriteU32( c.At - 0x14FC, 0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 0, c.At - 0x14FC, 0 );
            c.A0 = c.S2;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
            c.RA = 0x80068558;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            AILife_SetInitialSlicePositionOrientationEtc__FP8Car_tObj( c, m );
            c.A0 = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 4, c.A0 );
            c.A0 = memory.ReadU32( c.A0 - 0x14E8 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, c.A0 - 0x14E8, c.A0 );
            c.RA = 0x80068568;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            SetSp( c, m );
            c.At = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, c.At );
            memory.WriteU32( c.At - 0x14E8, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.At - 0x14E8, c.V0 );
            c.V0 = 1;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 2, c.V0 );
            c.At = 0x80140000;
            if( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, c.At );
            memory.WriteU32( c.At - 0x14FC, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.At - 0x14FC, c.V0 );
        }
        else
        {
            // With the flag clear, the slice setup runs alone and neither global is read or
            // written.
            c.A0 = c.S2;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
            c.RA = 0x8006858C;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            AILife_SetInitialSlicePositionOrientationEtc__FP8Car_tObj( c, m );
        }
        // +0x564 is read again here rather than reusing the earlier load, so any change made by
        // the calls above is picked up; if it is zero, memset clears the 12 bytes at sp+0x10.
        c.V0 = memory.ReadU32( c.S2 + 0x564 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 2, c.S2 + 0x564, c.V0 );
        if( c.V0 == 0 )
        {
            uint baseSp = c.SP;
            c.A0 = c.SP + 0x10;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 4, 29, 16, c.A0, baseSp );
            c.A1 = 0;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 5, 0, c.A1 );
            c.A2 = 0xC;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 6, c.A2 );
            c.RA = 0x80068604;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            memset( c, m );
        }
        else
        {
            uint baseSp = c.SP;
            c.A0 = c.SP + 0x10;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 4, 29, 16, c.A0, baseSp );
            // Copies the three words at +0x108, +0x10C and +0x110 into the frame, then replaces
            // each one with fixedmult(|+0x564|, component).
            c.A3 = memory.ReadU32( c.S2 + 0x108 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 7, c.S2 + 0x108, c.A3 );
            c.T0 = memory.ReadU32( c.S2 + 0x10C );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 8, c.S2 + 0x10C, c.T0 );
            c.T1 = memory.ReadU32( c.S2 + 0x110 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 9, c.S2 + 0x110, c.T1 );
            memory.WriteU32( c.SP + 0x10, c.A3 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 7, c.SP + 0x10, c.A3 );
            memory.WriteU32( c.SP + 0x14, c.T0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 8, c.SP + 0x14, c.T0 );
            memory.WriteU32( c.SP + 0x18, c.T1 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 9, c.SP + 0x18, c.T1 );
            c.S0 = memory.ReadU32( c.S2 + 0x564 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.S2 + 0x564, c.S0 );
            // The first component is loaded into A1 before the sign check; the negation changes
            // only S0, so the first fixedmult still gets the right operand.
            c.A1 = memory.ReadU32( c.SP + 0x10 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 5, c.SP + 0x10, c.A1 );
            // Absolute value by two's-complement negation: -3 becomes 3, while 0x80000000 negates
            // to itself and stays negative as a signed value.
            if( ( int )c.S0 < 0 )
            {
                uint zero = 0;
                uint oldS0 = c.S0;
                c.S0 = zero - oldS0;
                if( Pgxp.CpuTracking ) PgxpCpu.Sub( 16, 0, 16, c.S0, zero, oldS0 );
            }
            c.A0 = c.S0;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 16, c.A0 );
            c.RA = 0x800685D0;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            // Each fixedmult result in V0 overwrites the component it came from; the next
            // component is loaded into A1 and A0 is set from S0 again before each call.
            fixedmult( c, m );
            c.A1 = memory.ReadU32( c.SP + 0x14 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 5, c.SP + 0x14, c.A1 );
            c.A0 = c.S0;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 16, c.A0 );
            memory.WriteU32( c.SP + 0x10, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.SP + 0x10, c.V0 );
            c.RA = 0x800685E0;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            fixedmult( c, m );
            c.A1 = memory.ReadU32( c.SP + 0x18 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 5, c.SP + 0x18, c.A1 );
            c.A0 = c.S0;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 16, c.A0 );
            memory.WriteU32( c.SP + 0x14, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.SP + 0x14, c.V0 );
            c.RA = 0x800685F0;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            fixedmult( c, m );
            memory.WriteU32( c.SP + 0x18, c.V0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.SP + 0x18, c.V0 );
        }
        // Both branches meet here: the three frame words, zeroed or scaled, are stored to +0xAC,
        // +0xB0 and +0xB4.
        c.A3 = memory.ReadU32( c.SP + 0x10 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 7, c.SP + 0x10, c.A3 );
        c.T0 = memory.ReadU32( c.SP + 0x14 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 8, c.SP + 0x14, c.T0 );
        c.T1 = memory.ReadU32( c.SP + 0x18 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 9, c.SP + 0x18, c.T1 );
        memory.WriteU32( c.S2 + 0xAC, c.A3 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 7, c.S2 + 0xAC, c.A3 );
        memory.WriteU32( c.S2 + 0xB0, c.T0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 8, c.S2 + 0xB0, c.T0 );
        memory.WriteU32( c.S2 + 0xB4, c.T1 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 9, c.S2 + 0xB4, c.T1 );
        // Bit 2 (mask 4) of the word at +0x260 decides whether Physics_ResetCar runs on the object
        // first.
        c.V0 = memory.ReadU32( c.S2 + 0x260 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 2, c.S2 + 0x260, c.V0 );
        uint flags = c.V0;
        c.V0 = c.V0 & 4;
        if( Pgxp.CpuTracking ) PgxpCpu.Andi( 2, 2, 4, c.V0, flags );
        if( c.V0 == 0 )
        {
            uint baseSp = c.SP;
            c.S1 = c.SP + 0x20;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 17, 29, 32, c.S1, baseSp );
        }
        else
        {
            uint baseSp = c.SP;
            c.S1 = c.SP + 0x20;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 17, 29, 32, c.S1, baseSp );
            c.A0 = c.S2;
            if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
            c.RA = 0x80068638;
            if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
            Physics_ResetCar__FP8Car_tObj( c, m );
            // S1 points at the frame scratch at sp+0x20 on both paths; it is set again after
            // Physics_ResetCar so that xformy gets that address.
            baseSp = c.SP;
            c.S1 = c.SP + 0x20;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 17, 29, 32, c.S1, baseSp );
        }
        c.A0 = c.S1;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 17, c.A0 );
        c.A1 = c.S3;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 5, 19, c.A1 );
        c.RA = 0x80068648;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        // xformy receives the scratch pointer in A0 and the original second argument, kept in S3,
        // in A1.
        xformy( c, m );
        uint acc = c.S2;
        // The object's block at +0xF0 is passed as both the first and the third argument of
        // Math_fasttransmult, with the scratch filled by xformy as the second.
        c.S0 = c.S2 + 0xF0;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 16, 18, 240, c.S0, acc );
        c.A0 = c.S0;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 16, c.A0 );
        c.A1 = c.S1;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 5, 17, c.A1 );
        c.A2 = c.S0;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 6, 16, c.A2 );
        c.RA = 0x8006865C;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        Math_fasttransmult__FP10matrixtdefN20( c, m );
        // Copy setup: V0 is the destination +0x1C4, and V1 = +0x110 is the stop address for the
        // source pointer S0.
        acc = c.S2;
        c.V0 = c.S2 + 0x1C4;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 18, 452, c.V0, acc );
        acc = c.S2;
        c.V1 = c.S2 + 0x110;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 3, 18, 272, c.V1, acc );
        // Copies 16 bytes per pass and calls Interrupts.Poll each time. Trace: pass 1 moves
        // +0xF0..+0xFF to +0x1C4, and pass 2 moves +0x100..+0x10F to +0x1D4, then stops with S0 at
        // +0x110 before V0 advances.
        while( true )
        {
            Interrupts.Poll( c, m );
            c.A3 = memory.ReadU32( c.S0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 7, c.S0, c.A3 );
            c.T0 = memory.ReadU32( c.S0 + 4 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 8, c.S0 + 4, c.T0 );
            c.T1 = memory.ReadU32( c.S0 + 8 );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 9, c.S0 + 8, c.T1 );
            c.T2 = memory.ReadU32( c.S0 + 0xC );
            if( Pgxp.CpuTracking ) PgxpCpu.Lw( 10, c.S0 + 0xC, c.T2 );
            memory.WriteU32( c.V0, c.A3 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 7, c.V0, c.A3 );
            memory.WriteU32( c.V0 + 4, c.T0 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 8, c.V0 + 4, c.T0 );
            memory.WriteU32( c.V0 + 8, c.T1 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 9, c.V0 + 8, c.T1 );
            memory.WriteU32( c.V0 + 0xC, c.T2 );
            if( Pgxp.CpuTracking ) PgxpCpu.Sw( 10, c.V0 + 0xC, c.T2 );
            uint oldS0 = c.S0;
            c.S0 = c.S0 + 0x10;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 16, 16, 16, c.S0, oldS0 );
            if( c.S0 == c.V1 )
            {
                break;
            }
            uint oldV0 = c.V0;
            c.V0 = c.V0 + 0x10;
            if( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 16, c.V0, oldV0 );
        }
        // V0 advances to +0x1E4 and the word at +0x110 is copied there, so 36 bytes in all land at
        // +0x1C4..+0x1E7.
        uint lastV0 = c.V0;
        c.V0 = c.V0 + 0x10;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 2, 16, c.V0, lastV0 );
        c.A0 = c.S2;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
        c.A3 = memory.ReadU32( c.S0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 7, c.S0, c.A3 );
        memory.WriteU32( c.V0, c.A3 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 7, c.V0, c.A3 );
        c.RA = 0x800686A0;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        // AIInit_ClearAICar runs only after the block at +0x1C4 has been filled, and before the
        // road queries.
        AIInit_ClearAICar__FP8Car_tObj( c, m );
        c.A0 = c.S2;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
        c.RA = 0x800686A8;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        Cars_CalculateRoadPosition__FP8Car_tObj( c, m );
        c.A0 = c.S2;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
        // The road-position result in V0 goes to +0x718, +0x558 and +0x574, replacing the +0x718
        // snapshot taken at entry.
        memory.WriteU32( c.S2 + 0x718, c.V0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.S2 + 0x718, c.V0 );
        memory.WriteU32( c.S2 + 0x558, c.V0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.S2 + 0x558, c.V0 );
        memory.WriteU32( c.S2 + 0x574, c.V0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.S2 + 0x574, c.V0 );
        c.RA = 0x800686BC;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        Cars_CalculateRoadSpan__FP8Car_tObj( c, m );
        c.A0 = c.S2;
        if( Pgxp.CpuTracking ) PgxpCpu.Move( 4, 18, c.A0 );
        // The road-span result is kept at +0x26C; A0 was set to the object before this store, so
        // AIWorld_CalculateLaneInfo also receives the object.
        memory.WriteU32( c.A0 + 0x26C, c.V0 );
        if( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, c.A0 + 0x26C, c.V0 );
        c.RA = 0x800686C8;
        if( Pgxp.CpuTracking ) PgxpCpu.Const( 31, c.RA );
        AIWorld_CalculateLaneInfo__FP8Car_tObj( c, m );
        // Epilogue restores RA and S0–S3 from the frame and releases the 0x60 bytes; V0 is left
        // holding whatever AIWorld_CalculateLaneInfo returned.
        c.RA = memory.ReadU32( c.SP + 0x58 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, c.SP + 0x58, c.RA );
        c.S3 = memory.ReadU32( c.SP + 0x54 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 19, c.SP + 0x54, c.S3 );
        c.S2 = memory.ReadU32( c.SP + 0x50 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 18, c.SP + 0x50, c.S2 );
        c.S1 = memory.ReadU32( c.SP + 0x4C );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 17, c.SP + 0x4C, c.S1 );
        c.S0 = memory.ReadU32( c.SP + 0x48 );
        if( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, c.SP + 0x48, c.S0 );
        uint frameSp = c.SP;
        c.SP = c.SP + 0x60;
        if( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, 96, c.SP, frameSp );
    }

}
