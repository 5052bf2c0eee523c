/*
 * Runs a section of game simulation against a CPU register context c and memory m. Each step reads
 * or writes c's registers and PSMemory words, and when Pgxp.CpuTracking is on, the same operation
 * is mirrored to PgxpCpu so its tracked values follow the registers. Sim_CleanUp__Fv_Orig saves RA
 * and S0 in a 24-byte stack frame, calls a fixed sequence of cleanup routines, passes three words
 * from a shared block to func_800B7034, then restores both registers. Sim_FadeInSFX__Fv and
 * Sim_ProcessSimSchedules__Fv check __HookSlots first and run a registered hook instead of their
 * _Orig body. Sim_FadeInSFX__Fv_Orig turns a counter word into a scaled value stored in memory.
 */
using s16 = System.Int16; using s32 = System.Int32; using s64 = System.Int64; using u16 = System.UInt16; using u32 = System.UInt32; using u64 = System.UInt64;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
  {
  public static partial class nfs4_nfs4
    {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_CleanUp__Fv_Orig( CpuContext c, IMemory m )
      {
      PSMemory t96 = (PSMemory)m;
      u32 t56;
      u32 t76;
      // t76 keeps the pre-decrement SP so the tracker can record both the input and the result of
      // the Addi.
      t76 = (u32)c.SP;
      c.SP = c.SP - 24u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, (s16)(-24), (u32)c.SP, t76 );
      // RA and S0 are spilled into the new frame because every nested call below overwrites RA and
      // S0 is reused as a base pointer. The end of the method reloads both from these offsets
      // before raising SP by 24.
      t96.WriteU32( (u32)c.SP + 20u, (u32)c.RA );
      if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 31, (u32)c.SP + 20u, (u32)c.RA );
      t96.WriteU32( (u32)c.SP + 16u, (u32)c.S0 );
      if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 16, (u32)c.SP + 16u, (u32)c.S0 );
      c.RA = 2148234296u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234296u );
      Force_Disable__Fv( c, m );
      // S0 is set before SimQueue_CleanUp__Fv and only adjusted after it, so this depends on that
      // callee leaving S0 unchanged.
      c.S0 = 2148663296u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 16, (uint)2148663296u );
      c.RA = 2148234304u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234304u );
      SimQueue_CleanUp__Fv( c, m );
      t56 = (u32)c.S0;
      // S0 becomes base − 3228. The words at S0+4 (base − 3224, read by Sim_FadeInSFX__Fv_Orig),
      // S0+12, S0+16 and S0+20 all lie in this block.
      c.S0 = c.S0 - 3228u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 16, 16, (s16)(-3228), (u32)c.S0, t56 );
      // Arguments for Sched_DeleteFunction: A0 is the word at S0+12, A1 is a constant plus 15868,
      // and A2 is zero.
      c.A1 = 2148007936u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 5, (uint)2148007936u );
      t56 = (u32)c.A1;
      c.A1 = c.A1 + 15868u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 5, 5, (s16)15868, (u32)c.A1, t56 );
      c.A0 = (u32)t96.ReadU32( (u32)c.S0 + 12u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, (u32)c.S0 + 12u, (uint)c.A0 );
      c.A2 = 0u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Move( 6, 0, (uint)c.A2 );
      c.RA = 2148234328u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234328u );
      Sched_DeleteFunction__FP15Sched_tSchedulePFPv_vPv( c, m );
      c.RA = 2148234336u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234336u );
      AIInit_CleanUp2__Fv( c, m );
      c.RA = 2148234344u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234344u );
      AIHigh_CleanUp__Fv( c, m );
      c.RA = 2148234352u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234352u );
      Cars_CleanUp__Fv( c, m );
      c.RA = 2148234360u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234360u );
      R3DCar_CleanUp__Fv( c, m );
      c.RA = 2148234368u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234368u );
      CarIO_CleanUp__Fv( c, m );
      c.RA = 2148234376u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234376u );
      AIInit_CleanUp1__Fv( c, m );
      c.RA = 2148234384u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234384u );
      AICop_CleanUp__Fv( c, m );
      c.RA = 2148234392u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234392u );
      // No argument registers are set for func_8009BDF4. It receives whatever A0–A3 the preceding
      // call left behind.
      func_8009BDF4( c, m );
      // func_800B7034 runs three times, with A0 taken from S0+16, then S0+20, then S0+12. The
      // S0+12 word is read again after Sched_DeleteFunction has already used it.
      c.A0 = (u32)t96.ReadU32( (u32)c.S0 + 16u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, (u32)c.S0 + 16u, (uint)c.A0 );
      c.RA = 2148234404u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234404u );
      func_800B7034( c, m );
      c.A0 = (u32)t96.ReadU32( (u32)c.S0 + 20u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, (u32)c.S0 + 20u, (uint)c.A0 );
      c.RA = 2148234416u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234416u );
      func_800B7034( c, m );
      c.A0 = (u32)t96.ReadU32( (u32)c.S0 + 12u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, (u32)c.S0 + 12u, (uint)c.A0 );
      c.RA = 2148234428u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Const( 31, (uint)2148234428u );
      func_800B7034( c, m );
      c.RA = (u32)t96.ReadU32( (u32)c.SP + 20u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 31, (u32)c.SP + 20u, (uint)c.RA );
      c.S0 = (u32)t96.ReadU32( (u32)c.SP + 16u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 16, (u32)c.SP + 16u, (uint)c.S0 );
      t56 = (u32)c.SP;
      c.SP = c.SP + 24u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 29, 29, (s16)24, (u32)c.SP, t56 );
      }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)(1219))]
    public static void Sim_FadeInSFX__Fv( CpuContext c, IMemory m )
      {
      // A non-null entry at index 1219 replaces the whole body: the hook runs and
      // Sim_FadeInSFX__Fv_Orig is skipped.
      Action<CpuContext, IMemory> fn = __HookSlots[(int)(1219)];
      if (fn != null)
        {
        fn(c, m);
        return;
        }

      Sim_FadeInSFX__Fv_Orig(c, m);
      }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Sim_FadeInSFX__Fv_Orig( CpuContext c, IMemory m )
      {
      PSMemory t96 = (PSMemory)m;
      u32 t56;
      c.V0 = 2148663296u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148663296u );
      // A0 is the counter word at base − 3224, the same base Sim_CleanUp__Fv_Orig uses for S0.
      c.A0 = (u32)t96.ReadU32( (u32)c.V0 - 3224u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 4, (u32)c.V0 - 3224u, (uint)c.A0 );
      if ( c.A0 != 0u )
        {
        t56 = (u32)c.A0;
        c.V0 = (u32)c.A0 - 17u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 4, (s16)(-17), (u32)c.V0, t56 );
        }
      else
        {
        // With the counter at zero, the word at base − 9912 is moved: its old value is written
        // 17816 past another base, and the word itself is cleared.
        t56 = (u32)c.A0;
        c.V0 = (u32)c.A0 - 17u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 4, (s16)(-17), (u32)c.V0, t56 );
        c.V1 = 2148794368u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 3, (uint)2148794368u );
        c.V1 = (u32)t96.ReadU32( (u32)c.V1 - 9912u );
        if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 3, (u32)c.V1 - 9912u, (uint)c.V1 );
        c.V0 = 2148597760u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148597760u );
        c.At = 2148794368u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, (uint)2148794368u );
        t96.WriteU32( (u32)c.At - 9912u, (uint)0u );
        if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 0, (u32)c.At - 9912u, (uint)0u );
        t96.WriteU32( (u32)c.V0 + 17816u, (u32)c.V1 );
        if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 3, (u32)c.V0 + 17816u, (uint)c.V1 );
        return;
        }

      // An unsigned compare of counter − 17 against 64 lets only counters 17 through 80 pass. For
      // example, 10 gives 10 − 17, which wraps to a huge unsigned value and returns, and 81 gives
      // 64, which also returns.
      t56 = (u32)c.V0;
      c.V0 = (u32)(c.V0 < 64u ? 1 : 0);
      if ( Pgxp.CpuTracking ) PgxpCpu.Sltiu( 2, 2, (u16)64, (u32)c.V0, t56 );
      if ( c.V0 == 0u )
        {
        c.V0 = 2148663296u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148663296u );
        return;
        }

      c.V0 = 2148663296u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148663296u );
      c.V0 = (u32)t96.ReadU32( (u32)c.V0 - 32000u );
      if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 2, (u32)c.V0 - 32000u, (uint)c.V0 );
      // The word at base − 32000 selects the scale. When it is zero, the value at +17816 is used
      // as is. Otherwise that value is first shifted right arithmetically by 2, dividing it by 4
      // and rounding toward minus infinity.
      if ( c.V0 == 0u )
        {
        c.V0 = 2148597760u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148597760u );
        c.V1 = (u32)t96.ReadU32( (u32)c.V0 + 17816u );
        if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 3, (u32)c.V0 + 17816u, (uint)c.V1 );
        t56 = (u32)c.A0;
        c.V0 = (u32)c.A0 - 16u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 2, 4, (s16)(-16), (u32)c.V0, t56 );
        }
      else
        {
        c.V0 = 2148597760u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 2, (uint)2148597760u );
        c.V0 = (u32)t96.ReadU32( (u32)c.V0 + 17816u );
        if ( Pgxp.CpuTracking ) PgxpCpu.Lw( 2, (u32)c.V0 + 17816u, (uint)c.V0 );
        t56 = (u32)c.A0;
        c.V1 = (u32)c.A0 - 16u;
        if ( Pgxp.CpuTracking ) PgxpCpu.Addi( 3, 4, (s16)(-16), (u32)c.V1, t56 );
        t56 = (u32)c.V0;
        c.V0 = (u32)((int)c.V0 >> 2);
        if ( Pgxp.CpuTracking ) PgxpCpu.Sra( 2, 2, 2, (uint)c.V0, t56 );
        }

      {
      // Only the low 32 bits of the signed 64-bit product reach A1, and the arithmetic shift by 6
      // divides by 64, giving value × (counter − 16) / 64. With counter 48 and value 256, flag
      // zero gives 256 × 32 >> 6 = 128, and flag set gives 64 × 32 >> 6 = 32. Counter 80 yields
      // the full value.
      u32 t0, t1;
      s64 t32;
      t1 = (u32)c.V1;
      t0 = (u32)c.V0;
      t32 = (s64)(s32)t1 * (s32)t0;
      c.LO = (uint)(u32)t32; c.HI = (uint)(u32)((u64)t32 >> 32);
      if ( Pgxp.CpuTracking ) PgxpCpu.Mult( 3, 2, (uint)c.HI, (uint)c.LO, t1, t0, true );
      c.A1 = (u32)c.LO;
      if ( Pgxp.CpuTracking ) PgxpCpu.Mflo( 5, (uint)c.A1, (uint)c.LO );
      t56 = (u32)c.A1;
      c.V0 = (u32)((int)c.A1 >> 6);
      if ( Pgxp.CpuTracking ) PgxpCpu.Sra( 2, 5, 6, (uint)c.V0, t56 );
      // The scaled value is written to base − 9912, the same word the zero-counter branch clears.
      c.At = 2148794368u;
      if ( Pgxp.CpuTracking ) PgxpCpu.Lui( 1, (uint)2148794368u );
      t96.WriteU32( (u32)c.At - 9912u, (u32)c.V0 );
      if ( Pgxp.CpuTracking ) PgxpCpu.Sw( 2, (u32)c.At - 9912u, (uint)c.V0 );
      }
      }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot((int)(1220))]
    public static void Sim_ProcessSimSchedules__Fv( CpuContext c, IMemory m )
      {
      // A non-null entry at index 1220 runs in place of Sim_ProcessSimSchedules__Fv_Orig.
      // Otherwise the call falls through to that method.
      Action<CpuContext, IMemory> fn = __HookSlots[(int)(1220)];
      if (fn != null)
        {
        fn(c, m);
        return;
        }

      Sim_ProcessSimSchedules__Fv_Orig(c, m);
      }
    }
  }
