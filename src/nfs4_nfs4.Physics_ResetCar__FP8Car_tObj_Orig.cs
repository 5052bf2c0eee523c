/*
 * Car-object physics routines written against an emulated MIPS register file. Each method takes
 * its arguments in CpuContext registers, with A0 holding the car object's address, and reads and
 * writes that object's fields through PSMemory at fixed byte offsets. Each public entry point with
 * a HookSlot attribute first looks up a delegate in __HookSlots and falls back to the matching
 * _Orig body when the slot is empty, so a mod can replace a routine without changing its callers.
 * Physics_ResetCar__FP8Car_tObj_Orig zeroes a block of per-car words, including the word at offset
 * 1004 that Physics_TestForBarrierCollision__FP8Car_tObj_Orig later fills with the barrier-check
 * result. Each register write and store in the _Orig bodies is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, so the precision tracker stays in step with the integer values.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
  public static partial class nfs4_nfs4 {
    /// <summary>
    /// Resets the car at A0. It picks a byte flag from a value reached through two pointers, zeroes
    /// a fixed set of words, then clears two words in each of four 48-byte records. It calls
    /// nothing and uses no stack. On return V1 is 4, V0 is 0 and A0 has moved 192 bytes past its
    /// entry value, so callers must not rely on A0 afterward.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_ResetCar__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
      // The cast requires the memory passed in to be a PSMemory; any other IMemory implementation
      // throws InvalidCastException here.
      PSMemory mem = (PSMemory)m;
      // Two dependent loads: the word at offset 648 is itself an address, and the word 8 bytes
      // into what it points to is the value tested below. V0 holds both in turn, so the first
      // pointer is not kept.
      c.V0 = mem.ReadU32((uint)(c.A0 + 648uL));
      if (Pgxp.CpuTracking) {
        // The first argument to the PgxpCpu calls is the MIPS register number (0 is the zero
        // register, 2 is V0, 3 is V1, 4 is A0), so the tracker updates the same register the
        // integer code just changed.
        PgxpCpu.Lw(2, (uint)(c.A0 + 648uL), c.V0);
      }
      c.V0 = mem.ReadU32((uint)(c.V0 + 8uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(2, (uint)(c.V0 + 8uL), c.V0);
      }
      c.V1 = 1u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Const(3, c.V1);
      }
      // Both byte flags, at offsets 1086 and 1090, get the same value. If the tested value equals
      // 1 they become 2; otherwise they take V1, which is 1. For example, a tested value of 0 or 3
      // yields 1, and a value of 1 yields 2.
      if (c.V0 != c.V1) {
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(2, c.V0);
        }
        // sb $v1, 0x43e($a0)
        mem.WriteU8((uint)(c.A0 + 1086uL), (byte)c.V1);
        if (Pgxp.CpuTracking) {
          // Byte stores are reported to the tracker through InvalidateMem, while the word stores
          // further down go through Sw.
          PgxpCpu.InvalidateMem((uint)(c.A0 + 1086uL), c.V1);
        }
        // sb $v1, 0x442($a0)
        mem.WriteU8((uint)(c.A0 + 1090uL), (byte)c.V1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem((uint)(c.A0 + 1090uL), c.V1);
        }
      } else {
        // ori $v0, $zero, 2
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Const(2, c.V0);
        }
        // sb $v0, 0x43e($a0)
        mem.WriteU8((uint)(c.A0 + 1086uL), (byte)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem((uint)(c.A0 + 1086uL), c.V0);
        }
        // sb $v0, 0x442($a0)
        mem.WriteU8((uint)(c.A0 + 1090uL), (byte)c.V0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.InvalidateMem((uint)(c.A0 + 1090uL), c.V0);
        }
      }
      // move $v1, $zero
      c.V1 = 0u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(3, 0, c.V1);
      }
      // sw $zero, 0x400($a0)
      mem.WriteU32((uint)(c.A0 + 1024uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1024uL), 0);
      }
      // sw $zero, 0x404($a0)
      mem.WriteU32((uint)(c.A0 + 1028uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1028uL), 0);
      }
      // sw $zero, 0x408($a0)
      mem.WriteU32((uint)(c.A0 + 1032uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1032uL), 0);
      }
      // sw $zero, 0x3f4($a0)
      mem.WriteU32((uint)(c.A0 + 1012uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1012uL), 0);
      }
      // sw $zero, 0x3f8($a0)
      mem.WriteU32((uint)(c.A0 + 1016uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1016uL), 0);
      }
      // sw $zero, 0x3fc($a0)
      mem.WriteU32((uint)(c.A0 + 1020uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1020uL), 0);
      }
      // sw $zero, 0x418($a0)
      mem.WriteU32((uint)(c.A0 + 1048uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1048uL), 0);
      }
      // sw $zero, 0x41c($a0)
      mem.WriteU32((uint)(c.A0 + 1052uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1052uL), 0);
      }
      // sw $zero, 0x420($a0)
      mem.WriteU32((uint)(c.A0 + 1056uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1056uL), 0);
      }
      // sw $zero, 0x424($a0)
      mem.WriteU32((uint)(c.A0 + 1060uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1060uL), 0);
      }
      // sw $zero, 0x428($a0)
      mem.WriteU32((uint)(c.A0 + 1064uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1064uL), 0);
      }
      // sw $zero, 0x42c($a0)
      mem.WriteU32((uint)(c.A0 + 1068uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1068uL), 0);
      }
      // sw $zero, 0x46c($a0)
      mem.WriteU32((uint)(c.A0 + 1132uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1132uL), 0);
      }
      // sw $zero, 0x478($a0)
      mem.WriteU32((uint)(c.A0 + 1144uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1144uL), 0);
      }
      // sw $zero, 0x484($a0)
      mem.WriteU32((uint)(c.A0 + 1156uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1156uL), 0);
      }
      // sw $zero, 0x488($a0)
      mem.WriteU32((uint)(c.A0 + 1160uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1160uL), 0);
      }
      // sw $zero, 0x3ec($a0)
      mem.WriteU32((uint)(c.A0 + 1004uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1004uL), 0);
      }
      // sw $zero, 0x274($a0)
      mem.WriteU32((uint)(c.A0 + 628uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 628uL), 0);
      }
      // sw $zero, 0x454($a0)
      mem.WriteU32((uint)(c.A0 + 1108uL), 0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(0, (uint)(c.A0 + 1108uL), 0);
      }
      // Runs exactly four passes. Each pass zeroes the words at 684 and 688 relative to the
      // current A0, increments the counter and, while the counter is below 4, advances A0 by 48.
      // Measured from the entry A0, the cleared pairs are at 684/688, 732/736, 780/784 and
      // 828/832.
      do {
        // Interrupts.Poll receives the live context at the top of every pass, before that pass's
        // stores.
        Interrupts.Poll(c, m);
        // sw $zero, 0x2ac($a0)
        mem.WriteU32((uint)(c.A0 + 684uL), 0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(0, (uint)(c.A0 + 684uL), 0);
        }
        // sw $zero, 0x2b0($a0)
        mem.WriteU32((uint)(c.A0 + 688uL), 0);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(0, (uint)(c.A0 + 688uL), 0);
        }
        // addiu $v1, $v1, 1
        uint acc = c.V1;
        c.V1 = c.V1 + 1u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(3, 3, (short)1, c.V1, acc);
        }
        // slti $v0, $v1, 4
        uint acc_1 = c.V1;
        // This is a signed compare. V1 counts 1, 2, 3, 4, and the loop leaves when it reaches 4,
        // skipping the in-loop advance of A0 on that pass.
        c.V0 = (int)c.V1 < 4 ? 1u : 0u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Slti(2, 3, (short)4, c.V0, acc_1);
        }
        if (c.V0 != 0) {
          // addiu $a0, $a0, 0x30
          uint acc_2 = c.A0;
          c.A0 = c.A0 + 48u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)48, c.A0, acc_2);
          }
        } else {
          break;
        }
      } while (true);
      // addiu $a0, $a0, 0x30
      uint acc_3 = c.A0;
      // This add runs after the last record has been cleared and changes no stored data. Its
      // effect is that A0 ends 192 bytes past the entry value: 3 in-loop adds plus this one.
      c.A0 = c.A0 + 48u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(4, 4, (short)48, c.A0, acc_3);
      }
      return;
    }

    /// <summary>
    /// Dispatcher for slot 1120. A non-null delegate replaces the body entirely, so a hook that
    /// still wants the stock behaviour must call Physics_StopCar__FP8Car_tObj_Orig itself. The hook
    /// receives the context and memory unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1120)]
    public static void Physics_StopCar__FP8Car_tObj(CpuContext c, IMemory m) {
      Action<CpuContext, IMemory>? hook = __HookSlots[1120];
      if (hook != null) {
        hook(c, m);
      } else {
        Physics_StopCar__FP8Car_tObj_Orig(c, m);
      }
    }

    /// <summary>
    /// Damps the car at A0. The words at 172, 176 and 180 are each multiplied by 245/256,
    /// truncating toward zero. If the signed word at 300 is below 13107, the word at 280 is also
    /// replaced by 250 times its 1/256 share. All arithmetic is 32-bit and wraps on overflow.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_StopCar__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
      PSMemory mem = (PSMemory)m;
      c.V1 = mem.ReadU32((uint)(c.A0 + 172uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, (uint)(c.A0 + 172uL), c.V1);
      }
      uint acc = c.V1;
      // Shift-and-add chain for 245 times v: v<<4 minus v gives 15v, <<2 gives 60v, plus v gives
      // 61v, <<2 gives 244v, plus v gives 245v. For v = 1000 this is 245000. Values of magnitude
      // above roughly 8.76 million wrap past 32 bits.
      c.V0 = c.V1 << 4;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 3, 4, c.V0, acc);
      }
      uint acc_1 = c.V0;
      uint acc_2 = c.V1;
      c.V0 = acc_1 - acc_2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, acc_1, acc_2);
      }
      uint acc_3 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_3);
      }
      uint acc_4 = c.V0;
      uint acc_5 = c.V1;
      c.V0 = acc_4 + acc_5;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_4, acc_5);
      }
      uint acc_6 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_6);
      }
      uint acc_7 = c.V0;
      uint acc_8 = c.V1;
      c.V0 = acc_7 + acc_8;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_7, acc_8);
      }
      // Adding 255 before the arithmetic shift makes the division by 256 round toward zero for
      // negative products. For v = -1000: -245000 + 255 = -244745, and >> 8 gives -957, which
      // mirrors +1000 giving 957.
      if ((int)c.V0 < 0) {
        // addiu $v0, $v0, 0xff
        uint acc_9 = c.V0;
        c.V0 = c.V0 + 255u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(2, 2, (short)255, c.V0, acc_9);
        }
      }
      // lw $v1, 0xb0($a0)
      c.V1 = mem.ReadU32((uint)(c.A0 + 176uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, (uint)(c.A0 + 176uL), c.V1);
      }
      // sra $v0, $v0, 8
      uint acc_10 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 8);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(2, 2, 8, c.V0, acc_10);
      }
      // sw $v0, 0xac($a0)
      mem.WriteU32((uint)(c.A0 + 172uL), c.V0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(2, (uint)(c.A0 + 172uL), c.V0);
      }
      uint acc_11 = c.V1;
      c.V0 = c.V1 << 4;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 3, 4, c.V0, acc_11);
      }
      uint acc_12 = c.V0;
      uint acc_13 = c.V1;
      c.V0 = acc_12 - acc_13;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, acc_12, acc_13);
      }
      uint acc_14 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_14);
      }
      uint acc_15 = c.V0;
      uint acc_16 = c.V1;
      c.V0 = acc_15 + acc_16;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_15, acc_16);
      }
      uint acc_17 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_17);
      }
      uint acc_18 = c.V0;
      uint acc_19 = c.V1;
      c.V0 = acc_18 + acc_19;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_18, acc_19);
      }
      if ((int)c.V0 < 0) {
        // addiu $v0, $v0, 0xff
        uint acc_20 = c.V0;
        c.V0 = c.V0 + 255u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(2, 2, (short)255, c.V0, acc_20);
        }
      }
      // lw $v1, 0xb4($a0)
      c.V1 = mem.ReadU32((uint)(c.A0 + 180uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, (uint)(c.A0 + 180uL), c.V1);
      }
      // sra $v0, $v0, 8
      uint acc_21 = c.V0;
      c.V0 = (uint)((int)c.V0 >> 8);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(2, 2, 8, c.V0, acc_21);
      }
      // sw $v0, 0xb0($a0)
      mem.WriteU32((uint)(c.A0 + 176uL), c.V0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(2, (uint)(c.A0 + 176uL), c.V0);
      }
      uint acc_22 = c.V1;
      c.V0 = c.V1 << 4;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 3, 4, c.V0, acc_22);
      }
      uint acc_23 = c.V0;
      uint acc_24 = c.V1;
      c.V0 = acc_23 - acc_24;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, acc_23, acc_24);
      }
      uint acc_25 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_25);
      }
      uint acc_26 = c.V0;
      uint acc_27 = c.V1;
      c.V0 = acc_26 + acc_27;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_26, acc_27);
      }
      uint acc_28 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_28);
      }
      uint acc_29 = c.V0;
      uint acc_30 = c.V1;
      // For the third field the product lands in V1 instead of V0, because V0 is loaded next with
      // the word at 300.
      c.V1 = acc_29 + acc_30;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(3, 2, 3, c.V1, acc_29, acc_30);
      }
      if ((int)c.V1 < 0) {
        // addiu $v1, $v1, 0xff
        uint acc_31 = c.V1;
        c.V1 = c.V1 + 255u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(3, 3, (short)255, c.V1, acc_31);
        }
      }
      // lw $v0, 0x12c($a0)
      c.V0 = mem.ReadU32((uint)(c.A0 + 300uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(2, (uint)(c.A0 + 300uL), c.V0);
      }
      // sra $v1, $v1, 8
      uint acc_32 = c.V1;
      c.V1 = (uint)((int)c.V1 >> 8);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(3, 3, 8, c.V1, acc_32);
      }
      // slti $v0, $v0, 0x3333
      uint acc_33 = c.V0;
      // The word at 300 gates the extra step. A signed value of 13107 or more stores the third
      // field and returns. Anything smaller, including negative values, also rescales the word at
      // 280.
      c.V0 = (int)c.V0 < 13107 ? 1u : 0u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Slti(2, 2, (short)13107, c.V0, acc_33);
      }
      // Both paths store the same scaled value at offset 180; they differ only in the early
      // return.
      if (c.V0 == 0) {
        // sw $v1, 0xb4($a0)
        mem.WriteU32((uint)(c.A0 + 180uL), c.V1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(3, (uint)(c.A0 + 180uL), c.V1);
        }
        return;
      }
      // sw $v1, 0xb4($a0)
      mem.WriteU32((uint)(c.A0 + 180uL), c.V1);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(3, (uint)(c.A0 + 180uL), c.V1);
      }
      // lw $v1, 0x118($a0)
      c.V1 = mem.ReadU32((uint)(c.A0 + 280uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(3, (uint)(c.A0 + 280uL), c.V1);
      }
      // Here the division comes first: the field is divided by 256 toward zero and then multiplied
      // by 250, so its low 8 bits are lost. For example, 25600 becomes 100 and then 25000, and 300
      // becomes 1 and then 250.
      if ((int)c.V1 < 0) {
        // addiu $v1, $v1, 0xff
        uint acc_34 = c.V1;
        c.V1 = c.V1 + 255u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(3, 3, (short)255, c.V1, acc_34);
        }
      }
      // sra $v1, $v1, 8
      uint acc_35 = c.V1;
      c.V1 = (uint)((int)c.V1 >> 8);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sra(3, 3, 8, c.V1, acc_35);
      }
      uint acc_36 = c.V1;
      // Builds 250t by shifts: t<<5 minus t gives 31t, <<2 gives 124t, plus t gives 125t, and <<1
      // gives 250t.
      c.V0 = c.V1 << 5;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 3, 5, c.V0, acc_36);
      }
      uint acc_37 = c.V0;
      uint acc_38 = c.V1;
      c.V0 = acc_37 - acc_38;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sub(2, 2, 3, c.V0, acc_37, acc_38);
      }
      uint acc_39 = c.V0;
      c.V0 = c.V0 << 2;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 2, c.V0, acc_39);
      }
      uint acc_40 = c.V0;
      uint acc_41 = c.V1;
      c.V0 = acc_40 + acc_41;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Add(2, 2, 3, c.V0, acc_40, acc_41);
      }
      uint acc_42 = c.V0;
      c.V0 = c.V0 << 1;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sll(2, 2, 1, c.V0, acc_42);
      }
      // sw $v0, 0x118($a0)
      mem.WriteU32((uint)(c.A0 + 280uL), c.V0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(2, (uint)(c.A0 + 280uL), c.V0);
      }
      return;
    }

    /// <summary>
    /// Dispatcher for slot 1121, with the same replace-or-fall-back rule as the other hook entry
    /// points.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1121)]
    public static void Physics_TestForBarrierCollision__FP8Car_tObj(CpuContext c, IMemory m) {
      Action<CpuContext, IMemory>? hook = __HookSlots[1121];
      if (hook != null) {
        hook(c, m);
      } else {
        Physics_TestForBarrierCollision__FP8Car_tObj_Orig(c, m);
      }
    }

    /// <summary>
    /// Runs the barrier check for the car at A0. When the check returns nonzero, it may first call
    /// the RPM routine and then records the returned value at offset 1004. When the check returns
    /// zero, this method writes nothing to the car.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_TestForBarrierCollision__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
      PSMemory mem = (PSMemory)m;
      // A 32-byte frame holds S0 at SP+16, S1 at SP+20 and RA at SP+24. All three are reloaded
      // before SP is popped, so the caller gets its S0, S1 and RA back.
      uint acc = c.SP;
      c.SP = c.SP - 32u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29, 29, (short)-32, c.SP, acc);
      }
      mem.WriteU32((uint)(c.SP + 16uL), c.S0);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(16, (uint)(c.SP + 16uL), c.S0);
      }
      // The car address is kept in S0 because, under the MIPS calling convention, callees may
      // change A0.
      c.S0 = c.A0;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(16, 4, c.S0);
      }
      mem.WriteU32((uint)(c.SP + 24uL), c.RA);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(31, (uint)(c.SP + 24uL), c.RA);
      }
      mem.WriteU32((uint)(c.SP + 20uL), c.S1);
      if (Pgxp.CpuTracking) {
        PgxpCpu.Sw(17, (uint)(c.SP + 20uL), c.S1);
      }
      // RA is loaded with a fixed return-address value before each call, as a jal would do, so
      // callee code that saves or reads RA sees a consistent value. Control actually returns
      // through the C# call.
      c.RA = 2148185180u;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
      }
      Physics_DoBarrierCheck__FP8Car_tObj(c, m);
      // The check's result in V0 is moved to S1 so it survives the optional RPM call and can be
      // stored afterward.
      c.S1 = c.V0;
      if (Pgxp.CpuTracking) {
        PgxpCpu.Move(17, 2, c.S1);
      }
      if (c.S1 != 0) {
        c.V0 = mem.ReadU32((uint)(c.S0 + 608uL));
        if (Pgxp.CpuTracking) {
          PgxpCpu.Lw(2, (uint)(c.S0 + 608uL), c.V0);
        }
        uint acc_1 = c.V0;
        // Only the bit with value 4 in the word at 608 is tested. For example, 5 or 6 leads to the
        // RPM call, while 3 or 8 does not.
        c.V0 = c.V0 & 4u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Andi(2, 2, (ushort)4, c.V0, acc_1);
        }
        if (c.V0 != 0) {
          // A0 is reloaded from S0 so the RPM routine receives the same car address that the
          // barrier check received.
          c.A0 = c.S0;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
          }
          c.RA = 2148185220u;
          if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
          }
          Physics_FixEngineRpm__FP8Car_tObj(c, m);
        }
        // sw $s1, 0x3ec($s0)
        mem.WriteU32((uint)(c.S0 + 1004uL), c.S1);
        if (Pgxp.CpuTracking) {
          PgxpCpu.Sw(17, (uint)(c.S0 + 1004uL), c.S1);
        }
      }
      // lw $ra, 0x18($sp)
      c.RA = mem.ReadU32((uint)(c.SP + 24uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31, (uint)(c.SP + 24uL), c.RA);
      }
      // lw $s1, 0x14($sp)
      c.S1 = mem.ReadU32((uint)(c.SP + 20uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17, (uint)(c.SP + 20uL), c.S1);
      }
      // lw $s0, 0x10($sp)
      c.S0 = mem.ReadU32((uint)(c.SP + 16uL));
      if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16, (uint)(c.SP + 16uL), c.S0);
      }
      {
        uint acc_2 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) {
          PgxpCpu.Addi(29, 29, (short)32, c.SP, acc_2);
        }
        return;
      }
    }

    /// <summary>
    /// Dispatcher for slot 1122. With no hook installed,
    /// Physics_CalculateRoadGripModifiers__FP8Car_tObj_Orig runs with the same context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1122)]
    public static void Physics_CalculateRoadGripModifiers__FP8Car_tObj(CpuContext c, IMemory m) {
      Action<CpuContext, IMemory>? hook = __HookSlots[1122];
      if (hook != null) {
        hook(c, m);
      } else {
        Physics_CalculateRoadGripModifiers__FP8Car_tObj_Orig(c, m);
      }
    }
  }
}
