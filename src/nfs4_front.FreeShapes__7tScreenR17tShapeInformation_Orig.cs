/*
 * Releases the shape resources held by the shape-information record passed in A1. It first cancels
 * any pending async load, then waits until the async read handle at offset 12 clears, polling
 * interrupts and running the front-end audio task on each pass. After that it frees the buffer at
 * offset 4, releases the CLUT id of each 32-byte entry in the table at offset 0, and frees that
 * table. S0–S2 and RA are saved in a 32-byte stack frame and restored before returning. When CPU
 * tracking is on, each emulated instruction is also reported to PgxpCpu.
 */
namespace Recompiled;

using global::RecompOne.Runtime;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Memory;
using global::RecompOne.Runtime.Pgxp;
using global::RecompOne.Runtime.Modding;
using static global::Recompiled.nfs4_nfs4;

public static partial class nfs4_front
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public static void FreeShapes__7tScreenR17tShapeInformation_Orig(CpuContext c, IMemory m)
  {
    var b = (PSMemory)m;
    // Builds the 32-byte frame: S0 is saved at +16, S1 at +20, S2 at +24 and RA at +28, matching
    // the reloads at the end.
    uint temp_sp = c.SP;
    c.SP = c.SP -32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, temp_sp);
    b.WriteU32((uint)(c.SP + 16u), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
    // S0 keeps the record pointer for the whole method, because A1 is not preserved across the
    // calls below.
    c.S0 = c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
    b.WriteU32((uint)(c.SP + 28u), c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28u), c.RA);
    b.WriteU32((uint)(c.SP + 24u), c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24u), c.S2);
    b.WriteU32((uint)(c.SP + 20u), c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
    c.RA = 2147640528u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // A0 and A1 are still the caller's values, so the cancel call receives the same screen and
    // record.
    CancelAsyncLoad__7tScreenR17tShapeInformation(c, m);
    c.V0 = b.ReadU32((uint)(c.S0 + 12u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12u), c.V0);
    // With no async handle at offset 12, the wait loop is skipped entirely.
    if (c.V0 != 0)
    {
        // S2 and S1 hold the status values -1 and -2, which every pass compares against the read
        // status.
        c.S2 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        c.S1 = 4294967294u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        do
        {
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32((uint)(c.S0 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 12u), c.A0);
            c.RA = 2147640564u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            getasyncreadstatus(c, m);
            bool readDone = true;
            // A positive status or -1 completes the read. If the word at offset 8 is zero, offset
            // 4 receives the buffer address from getasyncreadadr; otherwise offset 4 is cleared. A
            // status of -2 also ends the wait but leaves offset 4 alone. Any other status, for
            // example 0, keeps the handle so the next pass asks again.
            if ((int)c.V0 > 0 || c.V0 == c.S2)
            {
                c.V0 = b.ReadU32((uint)(c.S0 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8u), c.V0);
                if (c.V0 == 0)
                {
                    c.A0 = b.ReadU32((uint)(c.S0 + 12u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 12u), c.A0);
                    c.RA = 2147640608u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    getasyncreadadr(c, m);
                    b.WriteU32((uint)(c.S0 + 4u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 4u), c.V0);
                }
                else
                {
                    b.WriteU32((uint)(c.S0 + 4u), 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 4u), 0u);
                }
            }
            else if (c.V0 != c.S1)
            {
                readDone = false;
            }
            if (readDone)
            {
                // Zeroing the handle is the only way the do-while below can exit.
                b.WriteU32((uint)(c.S0 + 12u), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 12u), 0u);
            }
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147640644u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The audio task runs with A0 = 0 on every pass, whether or not the read finished.
            FeAudio_systemtask__Fi(c, m);
            c.V0 = b.ReadU32((uint)(c.S0 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 12u), c.V0);
        }
        while (c.V0 != 0);
    }
    c.A0 = b.ReadU32((uint)(c.S0 + 4u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 4u), c.A0);
    // purgememadr is called on the buffer only when the word at offset 8 is zero. The pointer at
    // offset 4 is cleared in both cases, so a repeat call does nothing here.
    if (c.A0 != 0)
    {
        c.V0 = b.ReadU32((uint)(c.S0 + 8u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 8u), c.V0);
        if (c.V0 == 0)
        {
            c.RA = 2147640700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            purgememadr(c, m);
        }
        b.WriteU32((uint)(c.S0 + 4u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 4u), 0u);
    }
    c.V0 = b.ReadU32((uint)(c.S0 + 0u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 0u), c.V0);
    if (c.V0 != 0)
    {
        // The halfword at offset 16 is the entry count. A zero count skips the release loop but
        // still frees the table.
        c.V0 = b.ReadU16((uint)(c.S0 + 16u));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 16u), c.V0);
        if (c.V0 == 0)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            uint temp_v0;
            uint temp_v1_2;
            uint temp_v0_2;
            uint temp_s1;
            uint temp_s1_2;
            uint temp_v0_4;
            uint temp_v0_5;
            uint temp_v1_5;
            uint temp_s1_3;
            temp_s1 = c.S1;
            // The index lives in S1 and is turned into a signed halfword by shifting it left 16
            // and then right arithmetically.
            c.V0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, temp_s1);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V1 = b.ReadU32((uint)(c.S0 + 0u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 0u), c.V1);
                temp_v0 = c.V0;
                // Shifting (i << 16) right by 11 gives i × 32. For i = 3, 0x30000 >> 11 = 96, so
                // the entry is at table + 96.
                c.V0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, temp_v0);
                temp_v0_2 = c.V0;
                temp_v1_2 = c.V1;
                c.V1 = temp_v0_2 + temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, temp_v0_2, temp_v1_2);
                c.V0 = b.ReadU32((uint)(c.V1 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.V1 + 4u), c.V0);
                // An entry whose word at +4 is zero has nothing to release. Both branches compute
                // i + 1 in V0.
                if (c.V0 == 0)
                {
                    temp_s1_2 = c.S1;
                    c.V0 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, temp_s1_2);
                }
                else
                {
                    temp_s1_3 = c.S1;
                    c.V0 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, temp_s1_3);
                    // The signed halfword at entry + 4 is passed as the CLUT id. S1 survives the
                    // call, so i + 1 is recomputed from it afterwards.
                    c.A0 = (uint)(short)b.ReadU16((uint)(c.V1 + 4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.V1 + 4u), c.A0);
                    c.RA = 2147640780u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Texture_MenuReleaseClutId__Fs(c, m);
                    temp_s1_3 = c.S1;
                    c.V0 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, temp_s1_3);
                }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                temp_v0_4 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, temp_v0_4);
                c.V1 = b.ReadU16((uint)(c.S0 + 16u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S0 + 16u), c.V1);
                temp_v0_5 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_5);
                temp_v0_5 = c.V0;
                temp_v1_5 = c.V1;
                // The loop continues while the sign-extended index is below the count at offset
                // 16, which is re-read every pass. With a count of 2, entries 0 and 1 are visited.
                c.V0 = (uint)((int)temp_v0_5 < (int)temp_v1_5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_5, temp_v1_5);
                if (c.V0 == 0) break;
                temp_s1_3 = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, temp_s1_3);
            }
            temp_s1_3 = c.S1;
            c.V0 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 16, c.V0, temp_s1_3);
        }
        c.A0 = b.ReadU32((uint)(c.S0 + 0u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 0u), c.A0);
        c.RA = 2147640824u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The table is freed only after all its entries, then its pointer is zeroed so a later
        // call skips this block.
        purgememadr(c, m);
        b.WriteU32((uint)(c.S0 + 0u), 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 0u), 0u);
    }
    // Reloads RA and S2–S0 from the slots written in the prologue and pops the 32-byte frame.
    c.RA = b.ReadU32((uint)(c.SP + 28u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28u), c.RA);
    c.S2 = b.ReadU32((uint)(c.SP + 24u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24u), c.S2);
    c.S1 = b.ReadU32((uint)(c.SP + 20u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
    c.S0 = b.ReadU32((uint)(c.SP + 16u));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
    uint temp_ra = c.SP;
    c.SP = c.SP +32u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, temp_ra);
    return;
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  [HookSlot(400)]
  public static void UploadShapes__7tScreenR17tShapeInformationssss(CpuContext c, IMemory m)
  {
      // A handler registered in slot 400 fully replaces the original routine. Without one, the
      // call falls through to the _Orig implementation.
      var hook = __HookSlots[400];
      if (hook is not null)
      {
          hook(c, m);
          return;
      }
      UploadShapes__7tScreenR17tShapeInformationssss_Orig(c, m);
  }
}
