/*
 * Waits on and completes file operations named by a 32-bit handle, working on emulated MIPS
 * registers in CpuContext and on guest memory. Both operations turn the handle's top byte into a
 * 48-byte slot in a table whose base pointer is read from a fixed global word. FILE_waitop_Orig
 * checks the slot against the handle, then polls interrupts and runs systemtask until the slot's
 * status word at +8 turns nonzero. FILE_completeop, which a registered hook can replace, picks a
 * result field by a 4-bit kind, calls func_800EDB54 on the slot and returns that field. When
 * Pgxp.CpuTracking is set, every register change is also reported to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
  public static partial class nfs4_nfs4
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_waitop_Orig(CpuContext c, IMemory m)
    {
      // The handle arrives in A0 and the result leaves in V0; S0–S5 and RA are saved to a 72-byte
      // frame below and restored before returning, so the caller's values survive the systemtask
      // calls.
      PSMemory mem = (PSMemory)m;
      uint T0, T1, T2;
      T2 = c.SP;
      c.SP = c.SP - 72;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, - 72, c.SP, T2);
      mem.WriteU32(c.SP + (uint)56, c.S4);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + (uint)56, c.S4);
      c.S4 = c.A0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
      // A2 ends up as this constant minus 572; the word at A2+24 is the slot table's base, read
      // once here and again on each loop pass through S5.
      c.V0 = 2148794368;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
      T0 = c.V0;
      c.A2 = c.V0 - (uint)572;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)-572, c.A2, T0);
      T1 = c.S4;
      // The slot offset is the top byte times 48, built as (b*2 + b) << 4; for example, top byte 3
      // gives 9 << 4 = 144 bytes.
      c.V1 = c.S4 >> 24;
      if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 20, 24, c.V1, T1);
      T2 = c.V1;
      c.V0 = c.V1 << 1;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, T2);
      T0 = c.V0;
      T1 = c.V1;
      c.V0 = T0 + T1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T0, T1);
      mem.WriteU32(c.SP + (uint)64, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)64, c.RA);
      mem.WriteU32(c.SP + (uint)60, c.S5);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + (uint)60, c.S5);
      mem.WriteU32(c.SP + (uint)52, c.S3);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + (uint)52, c.S3);
      mem.WriteU32(c.SP + (uint)48, c.S2);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + (uint)48, c.S2);
      mem.WriteU32(c.SP + (uint)44, c.S1);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + (uint)44, c.S1);
      mem.WriteU32(c.SP + (uint)40, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)40, c.S0);
      c.V1 = mem.ReadU32(c.A2 + 24);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 24, c.V1);
      T2 = c.V0;
      c.A1 = c.V0 << 4;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 4, c.A1, T2);
      T0 = c.V1;
      T1 = c.A1;
      c.S0 = T0 + T1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 5, c.S0, T0, T1);
      // A zero handle returns 4294967293, which is -3 as a signed 32-bit value; this is the
      // failure value on every failing path.
      if (c.S4 == 0)
      {
        c.V0 = 4294967293;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      }
      else
      {
        c.V1 = 983040;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        T2 = c.V1;
        // The mask 0x000FFFFF keeps the handle's low 20 bits, which must equal the low 20 bits of
        // the slot's first word, or the slot belongs to another handle.
        c.V1 = c.V1 | 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, T2);
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
        T0 = c.S4;
        T1 = c.V1;
        c.A0 = T0 & T1;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 20, 3, c.A0, T0, T1);
        T2 = c.V0;
        T0 = c.V1;
        c.V0 = T2 & T0;
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, T2, T0);
        if (c.A0 != c.V0)
        {
          c.V0 = 4294967293;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
          c.V0 = 4294967293;
          if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          c.V0 = mem.ReadU32(c.S0 + 8);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
          // A nonzero status at slot+8 means the operation has already finished, and that status
          // is returned without waiting.
          if (c.V0 != 0)
          {
            c.S3 = 983040;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            c.V0 = mem.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
          }
          else
          {
            // The loop needs the mask, the handle's low bits, the table global and the slot offset
            // after each systemtask call, so they are kept in callee-saved registers S3, S2, S5
            // and S1.
            c.S3 = 983040;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            T0 = c.S3;
            c.S3 = c.S3 | 65535;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, (ushort)65535, c.S3, T0);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.S5 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 6, c.S5);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            while (true)
            {
              // Each pass lets pending interrupts run and calls systemtask with A0 = 0; only an
              // interrupt or that task can change the slot's status.
              Interrupts.Poll(c, m);
              c.A0 = 0;
              if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
              c.RA = 2148453284;
              if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
              systemtask(c, m);
              c.V0 = 4294967293;
              if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
              if (c.S4 == 0)
                break;

              // The table base is loaded again from the global and S1 is added, so the slot's
              // first word is checked through the current table pointer.
              c.V0 = mem.ReadU32(c.S5 + 24);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S5 + 24, c.V0);
              T0 = c.S1;
              T1 = c.V0;
              c.V0 = T0 + T1;
              if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, T0, T1);
              c.V0 = mem.ReadU32(c.V0);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
              T2 = c.V0;
              T0 = c.S3;
              c.V0 = T2 & T0;
              if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, T2, T0);
              // If the slot's low 20 bits no longer match the handle, the wait ends with -3 rather
              // than spinning.
              if (c.S2 != c.V0)
              {
                c.V0 = 4294967293;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                break;
              }

              c.V0 = mem.ReadU32(c.S0 + 8);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
              // The loop exits only on a nonzero status or a mismatch, so it can run for as long
              // as the status stays zero.
              if (c.V0 != 0)
              {
                c.V0 = mem.ReadU32(c.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                break;
              }
            }
          }
        }
      }
      // Callee-saved registers and RA come back from the same offsets they were stored at, and SP
      // is raised by 72.
      c.RA = mem.ReadU32(c.SP + 64);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64, c.RA);
      c.S5 = mem.ReadU32(c.SP + 60);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 60, c.S5);
      c.S4 = mem.ReadU32(c.SP + 56);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56, c.S4);
      c.S3 = mem.ReadU32(c.SP + 52);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52, c.S3);
      c.S2 = mem.ReadU32(c.SP + 48);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48, c.S2);
      c.S1 = mem.ReadU32(c.SP + 44);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44, c.S1);
      c.S0 = mem.ReadU32(c.SP + 40);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
      T2 = c.SP;
      c.SP = c.SP + 72;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1909)]
    public static void FILE_completeop(CpuContext c, IMemory m)
    {
      // A hook in slot 1909 runs in place of FILE_completeop_Orig and must leave its result in the
      // context itself.
      var hook = __HookSlots[1909];
      if (hook != null) {
        hook(c, m);
        return;
      }
      FILE_completeop_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_completeop_Orig(CpuContext c, IMemory m)
    {
      // Finds the handle's slot the same way as FILE_waitop_Orig, but reads the table base from
      // the global minus 548; S0 holds the result and stays 0 unless a case below sets it.
      PSMemory mem = (PSMemory)m;
      uint T0, T1, T2;
      T2 = c.SP;
      c.SP = c.SP - 40;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, - 40, c.SP, T2);
      mem.WriteU32(c.SP + (uint)32, c.S0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)32, c.S0);
      c.A1 = 2148794368;
      if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
      T0 = c.A0;
      c.V1 = c.A0 >> 24;
      if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 24, c.V1, T0);
      T2 = c.V1;
      c.V0 = c.V1 << 1;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, T2);
      T0 = c.V0;
      T1 = c.V1;
      c.V0 = T0 + T1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, T0, T1);
      c.V1 = mem.ReadU32(c.A1 - (uint)548);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 - (uint)548, c.V1);
      T2 = c.V0;
      c.V0 = c.V0 << 4;
      if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, T2);
      mem.WriteU32(c.SP + (uint)36, c.RA);
      if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)36, c.RA);
      T0 = c.V1;
      T1 = c.V0;
      c.A1 = T0 + T1;
      if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 2, c.A1, T0, T1);
      c.V0 = mem.ReadU32(c.A1 + 8);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 8, c.V0);
      c.V1 = mem.ReadU32(c.A1 + 8);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 8, c.V1);
      c.V0 = 1;
      if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
      c.S0 = 0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
      // A field is chosen only when the status at slot+8 equals 1; any other status returns 0.
      if (c.V1 == c.V0)
      {
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        T2 = c.V0;
        // The kind is bits 20–23 of the slot's first word; subtracting 2 and testing unsigned < 9
        // accepts kinds 2 through 10, because kinds 0 and 1 wrap to large values and fail.
        c.V0 = c.V0 >> 20;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 20, c.V0, T2);
        T0 = c.V0;
        c.V0 = c.V0 & 15;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, T0);
        T2 = c.V0;
        c.V1 = c.V0 - 2;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-2, c.V1, T2);
        T0 = c.V1;
        c.V0 = (uint)((T0 < 9) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)9, c.V0, T0);
        if (c.V0 == 0)
        {
          c.V0 = 2147811328;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
          // The kind picks a 4-byte entry in a table at this constant plus 29680; for example,
          // kind 4 reads the word at offset 8.
          c.V0 = 2147811328;
          if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          T2 = c.V0;
          c.V0 = c.V0 + 29680;
          if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)29680, c.V0, T2);
          T0 = c.V1;
          c.V1 = c.V1 << 2;
          if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, T0);
          T2 = c.V1;
          T0 = c.V0;
          c.V1 = T2 + T0;
          if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, T2, T0);
          c.V0 = mem.ReadU32(c.V1);
          if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
          // Each known target address picks one slot field as the result: +36, +8, +24 or +28.
          switch (c.V0)
          {
            case 2148453508:
              c.S0 = mem.ReadU32(c.A1 + 36);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1 + 36, c.S0);
              break;
            case 2148453520:
              c.S0 = mem.ReadU32(c.A1 + 8);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1 + 8, c.S0);
              break;
            case 2148453532:
              c.S0 = mem.ReadU32(c.A1 + 24);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1 + 24, c.S0);
              break;
            case 2148453544:
              c.S0 = mem.ReadU32(c.A1 + 28);
              if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A1 + 28, c.S0);
              break;
            default:
              // Any other target is handed to the dispatcher and the method returns at once,
              // skipping the call and frame restore below.
              Dispatcher.Call(c, m, c.V0);
              return;
          }
        }
      }
      c.A0 = c.A1;
      if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
      c.RA = 2148453556;
      if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
      // S0 is callee-saved, so the chosen field outlasts func_800EDB54, which receives the slot
      // address in A0.
      func_800EDB54(c, m);
      c.V0 = c.S0;
      if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
      c.RA = mem.ReadU32(c.SP + 36);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
      c.S0 = mem.ReadU32(c.SP + 32);
      if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
      T2 = c.SP;
      c.SP = c.SP + 40;
      if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, T2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1910)]
    public static void FILE_open(CpuContext c, IMemory m)
    {
      // A hook in slot 1910 replaces FILE_open_Orig completely; with no hook, the call falls
      // through to FILE_open_Orig with the same context and memory.
      var hook = __HookSlots[1910];
      if (hook != null) {
        hook(c, m);
        return;
      }
      FILE_open_Orig(c, m);
    }
  }
}
