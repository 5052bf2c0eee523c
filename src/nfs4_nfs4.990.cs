/*
 * Formats a byte string that contains '%' conversions and appends the result to one record in a
 * table of 48-byte output records. Each record holds a buffer pointer, a current length and a
 * length limit. FntPrint_Orig reads a format pointer and variadic arguments from the guest stack
 * and walks the format one byte at a time. Literal bytes are appended directly. Each conversion is
 * built in a scratch area of the stack frame, or read from the argument string, then padded with
 * spaces or zeros and copied into the buffer. All state lives in the CpuContext registers and
 * PSMemory, and each register or memory step is mirrored to PgxpCpu when tracking is on. V0
 * returns the record's new length, or -1 when the record is unusable or the buffer would pass its
 * limit.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;

namespace Recompiled;

public static unsafe partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a stream index or a format pointer in A0 and the remaining arguments in A1–A3, then on
    /// the stack. The caller's return address in RA and S0–S5 are preserved across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FntPrint_Orig(CpuContext c, IMemory m)
    {
        // Every read and write below needs the concrete guest memory type, so a different IMemory
        // implementation would fail this cast.
        var b = (PSMemory)m;
        // Writes A0–A3 into the caller's four home slots so every argument, whether passed in a
        // register or on the stack, sits in one contiguous array of 4-byte words that a pointer
        // can walk.
        b.WriteU32(c.SP, c.A0);
        // PgxpCpu calls use MIPS register numbers (4 is A0, 29 is SP) and run only while
        // Pgxp.CpuTracking is set, so they never change the guest-visible result.
        if(Pgxp.CpuTracking)PgxpCpu.Sw(4, c.SP, c.A0);
        b.WriteU32(c.SP + 4, c.A1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(5, c.SP + 4, c.A1);
        b.WriteU32(c.SP + 8, c.A2);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(6, c.SP + 8, c.A2);
        b.WriteU32(c.SP + 12, c.A3);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(7, c.SP + 12, c.A3);
        uint t_1 = c.SP;
        // Opens a 568-byte frame. After this, the old SP is SP+568, so the home slots of A0, A1
        // and A2 are SP+568, SP+572 and SP+576.
        c.SP = c.SP - 568;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, -568, c.SP, t_1);
        uint t_2 = c.SP;
        // V0 now holds the address of the second argument word. It becomes the starting argument
        // pointer when A0 itself is the format.
        c.V0 = c.SP + 572;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 29, 572, c.V0, t_2);
        // Saves RA and S0–S5 at SP+536..SP+560. The restores in the shared epilogue depend on
        // these exact offsets.
        b.WriteU32(c.SP + 560, c.RA);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(31, c.SP + 560, c.RA);
        b.WriteU32(c.SP + 556, c.S5);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(21, c.SP + 556, c.S5);
        b.WriteU32(c.SP + 552, c.S4);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(20, c.SP + 552, c.S4);
        b.WriteU32(c.SP + 548, c.S3);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(19, c.SP + 548, c.S3);
        b.WriteU32(c.SP + 544, c.S2);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(18, c.SP + 544, c.S2);
        b.WriteU32(c.SP + 540, c.S1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(17, c.SP + 540, c.S1);
        b.WriteU32(c.SP + 536, c.S0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(16, c.SP + 536, c.S0);
        // The A0 home slot is reused as the selected stream index. Later code reads the index back
        // from SP+568.
        b.WriteU32(c.SP + 568, c.A0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(4, c.SP + 568, c.A0);
        // A negative signed A0 (top bit set) is treated as the format pointer itself, and the
        // default stream is used. A non-negative A0 is checked as a stream index.
        if ((int)(c.A0) >= 0)
        {
            goto else_1;
        }
        // SP+528 holds the argument pointer that each conversion advances by 4 bytes.
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        goto skip_1;
    else_1:
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        c.V0 = 2148728832;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        // Loads the stream count from a fixed global. The signed test below accepts indexes
        // 0..count-1.
        c.V0 = b.ReadU32(c.V0 + 29384);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 + 29384, c.V0);
        uint t_3 = c.A0;
        uint t_4 = c.V0;
        c.V0 = ((int)(t_3) < (int)(t_4)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 4, 2, c.V0, t_3, t_4);
        // An index of count or more falls through to the default-stream path with S3 = A0, the
        // same as the negative case.
        if (c.V0 == 0)
        {
            goto else_2;
        }
        uint t_5 = c.SP;
        c.V0 = c.SP + 576;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 29, 576, c.V0, t_5);
        goto join_1;
    else_2:
        uint t_6 = c.SP;
        c.V0 = c.SP + 576;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 29, 576, c.V0, t_6);
    // Fallthrough
    skip_1:
        c.V0 = 2148728832;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(2, c.V0);
        // Loads the default stream index from a fixed global.
        c.V0 = b.ReadU32(c.V0 + 29388);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.V0 + 29388, c.V0);
        uint t_7 = c.V0;
        // Computes index*48 as ((index<<1)+index)<<4. For example, index 2 gives 6<<4 = 96.
        c.V1 = c.V0 << 1;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 2, 1, c.V1, t_7);
        uint t_8 = c.V1;
        uint t_9 = c.V0;
        c.V1 = t_8 + t_9;
        if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, t_8, t_9);
        uint __sll_acc_1 = c.V1;
        c.V1 = c.V1 << 4;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(3, 3, 4, c.V1, __sll_acc_1);
        c.At = 2148728832;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(1, c.At);
        uint __gp_rel_add_1 = c.At;
        uint t_10 = c.V1;
        c.At = __gp_rel_add_1 + t_10;
        if(Pgxp.CpuTracking)PgxpCpu.Add(1, 1, 3, c.At, __gp_rel_add_1, t_10);
        // Reads the word at offset 36 of the selected record. Zero here makes the call return -1
        // without writing anything.
        c.V1 = b.ReadU32(c.At + 29036);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.At + 29036, c.V1);
        // S3 is the format cursor for the whole method.
        c.S3 = c.A0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(19, 4, c.S3);
        if (c.V1 == 0)
        {
            goto else_3;
        }
        // Both branches store the default index into the A0 home slot before the shared record
        // lookup.
        b.WriteU32(c.SP + 568, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 568, c.V0);
        goto join_2;
    else_3:
        b.WriteU32(c.SP + 568, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 568, c.V0);
    // Fallthrough
    while_1:
        Interrupts.Poll(c, b);
        // V0 = -1 is the failure result; the method goes straight to the epilogue.
        c.V0 = uint.MaxValue;
        if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
        goto join_16;
    join_1:
        c.S3 = b.ReadU32(c.SP + 572);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 572, c.S3);
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
    // Fallthrough
    join_2:
        c.V1 = b.ReadU32(c.SP + 568);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.SP + 568, c.V1);
        uint t_11 = c.V1;
        c.V0 = c.V1 << 1;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 1, c.V0, t_11);
        uint t_12 = c.V0;
        uint t_13 = c.V1;
        c.V0 = t_12 + t_13;
        if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, t_12, t_13);
        uint __sll_acc_2 = c.V0;
        c.V0 = c.V0 << 4;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 4, c.V0, __sll_acc_2);
        c.V1 = 2148728832;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
        uint v0_s = c.V1;
        c.V1 = c.V1 + 29000;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, 29000, c.V1, v0_s);
        uint t_14 = c.V0;
        uint t_15 = c.V1;
        // S1 = table base (fixed address + 29000) + 48*index. Offset +28 is the length limit, +36
        // the buffer base and +40 the current length.
        c.S1 = t_14 + t_15;
        if(Pgxp.CpuTracking)PgxpCpu.Add(17, 2, 3, c.S1, t_14, t_15);
        // Fails with -1 before reading the format if the record's length already exceeds its limit
        // (signed compare).
        c.V1 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 40, c.V1);
        c.V0 = b.ReadU32(c.S1 + 28);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 28, c.V0);
        uint t_16 = c.V0;
        uint t_17 = c.V1;
        c.V0 = ((int)(t_16) < (int)(t_17)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 3, c.V0, t_16, t_17);
        if (c.V0 != 0)
        {
            goto while_1;
        }
        // Format bytes are sign-extended. A NUL first byte goes straight to terminating the
        // buffer.
        c.A0 = (uint)(sbyte)(b.ReadU8(c.S3));
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
        if (c.A0 == 0)
        {
            goto while_exit_2;
        }
        // S4 holds '%' (37) for the per-byte comparison.
        c.S4 = 37;
        if(Pgxp.CpuTracking)PgxpCpu.Const(20, c.S4);
        // S5 = 0xCCCCCCCD. The decimal conversion takes the high word of value*S5 and shifts it
        // right by 3 to get value/10.
        c.S5 = 3435921408;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(21, c.S5);
        uint v0_s_1 = c.S5;
        c.S5 = c.S5 | 52429;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(21, 21, 52429, c.S5, v0_s_1);
    while_2:
        Interrupts.Poll(c, b);
        // Any byte other than '%' is appended as is.
        if (c.A0 != c.S4)
        {
            goto join_3;
        }
        // Steps past '%'. A second '%' is then appended as one literal '%' through the same append
        // code.
        uint t_19 = c.S3;
        c.S3 = c.S3 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(19, 19, 1, c.S3, t_19);
        c.A0 = (uint)(sbyte)(b.ReadU8(c.S3));
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
        if (c.A0 == c.S4)
        {
            goto else_4;
        }
        // S2 accumulates the field width and starts at 0 for each conversion.
        c.S2 = 0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(18, 0, c.S2);
        goto flags_1;
    else_4:
        c.S2 = 0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(18, 0, c.S2);
    // Fallthrough
    join_3:
        c.V0 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        // Appends A0 at buffer base + current length.
        c.V1 = b.ReadU32(c.S1 + 36);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 36, c.V1);
        uint t_20 = c.V1;
        uint t_21 = c.V0;
        c.V1 = t_20 + t_21;
        if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, t_20, t_21);
        b.WriteU8(c.V1, (byte)c.A0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V1, c.A0);
        // If the new length passes the limit, it is still stored and the method returns -1.
        // Otherwise formatting continues with the next format byte.
        c.V1 = b.ReadU32(c.S1 + 28);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 28, c.V1);
        uint t_22 = c.V0;
        c.V0 = c.V0 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 1, c.V0, t_22);
        uint t_23 = c.V1;
        uint t_24 = c.V0;
        c.V1 = ((int)(t_23) < (int)(t_24)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(3, 3, 2, c.V1, t_23, t_24);
        if (c.V1 != 0)
        {
            goto if_true_1;
        }
        b.WriteU32(c.S1 + 40, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S1 + 40, c.V0);
        goto join_15;
    if_true_1:
        b.WriteU32(c.S1 + 40, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S1 + 40, c.V0);
        c.V0 = uint.MaxValue;
        if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
        goto join_16;
    flags_1:
        uint t_25 = c.A0;
        // A2 = 1 only when the first byte after '%' is '0'; this is the zero-pad flag. That '0' is
        // then also read as a width digit, which adds nothing.
        c.V0 = c.A0 ^ 48;
        if(Pgxp.CpuTracking)PgxpCpu.Ori(2, 4, 48, c.V0, t_25);
        uint t_26 = c.V0;
        c.V0 = (c.V0 < 1) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, 1, c.V0, t_26);
        c.A2 = c.V0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(6, 2, c.A2);
        goto skip_2;
    while_4:
        Interrupts.Poll(c, b);
        uint t_27 = c.V0;
        uint t_28 = c.S2;
        // Computes S2 = ((S2*4 + S2)*2 - 48) + A0, that is S2*10 + digit. For "12", S2 goes 0,
        // then 1, then 12.
        c.V0 = t_27 + t_28;
        if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 18, c.V0, t_27, t_28);
        uint t_29 = c.V0;
        c.V0 = c.V0 << 1;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 1, c.V0, t_29);
        uint t_30 = c.V0;
        c.V0 = c.V0 - 48;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, -48, c.V0, t_30);
        uint t_31 = c.V0;
        uint t_32 = c.A0;
        c.S2 = t_31 + t_32;
        if(Pgxp.CpuTracking)PgxpCpu.Add(18, 2, 4, c.S2, t_31, t_32);
        uint t_33 = c.S3;
        c.S3 = c.S3 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(19, 19, 1, c.S3, t_33);
        c.A0 = (uint)(sbyte)(b.ReadU8(c.S3));
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
    // Fallthrough
    skip_2:
        uint t_34 = c.A0;
        c.V0 = c.A0 - 48;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 4, -48, c.V0, t_34);
        uint t_35 = c.V0;
        // An unsigned compare of (byte - 48) < 10 accepts only '0'..'9', because bytes below '0'
        // wrap to large values.
        c.V0 = (c.V0 < 10) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 2, 10, c.V0, t_35);
        if (c.V0 == 0)
        {
            goto while_exit_4;
        }
        uint t_100 = c.S2;
        c.V0 = c.S2 << 2;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 18, 2, c.V0, t_100);
        goto while_4;
    while_exit_4:
        uint t_101 = c.S2;
        c.V0 = c.S2 << 2;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 18, 2, c.V0, t_101);
        // A missing or zero width becomes 1, so padding loops always compare against at least 1.
        if ((int)(c.S2) <= 0)
        {
            goto else_7;
        }
        uint t_36 = c.A0;
        // V1 = conversion byte minus 'X'. Only values 0..32 are looked up in the jump table. Other
        // bytes skip directly to the padding step.
        c.V1 = c.A0 - 88;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 4, -88, c.V1, t_36);
        goto join_7;
    else_7:
        uint t_37 = c.A0;
        c.V1 = c.A0 - 88;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 4, -88, c.V1, t_37);
        c.S2 = 1;
        if(Pgxp.CpuTracking)PgxpCpu.Const(18, c.S2);
    // Fallthrough
    join_7:
        uint t_38 = c.V1;
        c.V0 = (c.V1 < 33) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Sltiu(2, 3, 33, c.V0, t_38);
        if (c.V0 != 0)
        {
            goto else_8;
        }
        uint t_102 = c.SP;
        // S0 starts at the end of the frame's scratch area (SP+528). Digits and the other
        // conversions are written downward from there, so the finished text runs from S0 upward.
        c.S0 = c.SP + 528;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 29, 528, c.S0, t_102);
        goto join_12;
    else_8:
        uint t_103 = c.SP;
        c.S0 = c.SP + 528;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 29, 528, c.S0, t_103);
        uint t_39 = c.V1;
        // Indexes a table of 4-byte guest code addresses at a fixed address + 30792.
        c.V0 = c.V1 << 2;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 2, c.V0, t_39);
        c.At = 2147811328;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(1, c.At);
        uint t_40 = c.At;
        uint t_41 = c.V0;
        c.At = t_40 + t_41;
        if(Pgxp.CpuTracking)PgxpCpu.Add(1, 1, 2, c.At, t_40, t_41);
        c.V0 = b.ReadU32(c.At + 30792);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.At + 30792, c.V0);
        // Each table entry is a guest address. The five known targets map to the conversion blocks
        // below, and one of them does no conversion work at all.
        switch(c.V0)
        {
            case 2148498232: goto case_1_2;
            case 2148498360: goto case_3_2;
            case 2148498480: goto case_5_2;
            case 2148498512: goto case_6_2;
            case 2148498544: goto join_12;
            // Any other entry is handed to Dispatcher.Call with the current registers, and this
            // method returns without running its own epilogue.
            default: Dispatcher.Call(c, b, c.V0); return;
        }
    case_1_2:
        c.V0 = b.ReadU32(c.SP + 528);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 528, c.V0);
        // Signed decimal: takes the next argument word and advances the argument pointer by 4.
        c.A0 = b.ReadU32(c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V0, c.A0);
        uint t_42 = c.V0;
        c.V0 = c.V0 + 4;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 4, c.V0, t_42);
        // A2 is reused here as the sign byte. It becomes 0 for a non-negative value, or '-' (45)
        // with the value negated.
        if ((int)(c.A0) < 0)
        {
            goto else_9;
        }
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        c.A2 = 0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(6, 0, c.A2);
        goto join_9;
    else_9:
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        uint t_43 = 0;
        uint t_44 = c.A0;
        c.A0 = t_43 - t_44;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(4, 0, 4, c.A0, t_43, t_44);
        c.A2 = 45;
        if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
    // Fallthrough
    join_9:
        c.A1 = 0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(5, 0, c.A1);
    // Fallthrough
    while_5:
        Interrupts.Poll(c, b);
        // Emits decimal digits from least significant upward while counting them in A1.
        uint t_45 = c.A0;
        uint t_46 = c.S5;
        // Unsigned 64-bit product. For 123, HI>>3 gives 12, and 123 - 12*10 + 48 gives '3'; then
        // 12 gives '2' and 1 gives '1'.
        ulong t_47 = (ulong)t_45 * (ulong)t_46;
        c.LO = (uint)t_47;
        c.HI = (uint)(t_47 >> 32);
        if(Pgxp.CpuTracking)PgxpCpu.Mult(4, 21, c.HI, c.LO, t_45, t_46, false);
        uint t_48 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_48);
        uint t_49 = c.A1;
        c.A1 = c.A1 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, 1, c.A1, t_49);
        c.A3 = c.HI;
        if(Pgxp.CpuTracking)PgxpCpu.Mfhi(7, c.A3, c.HI);
        uint t_50 = c.A3;
        c.V1 = c.A3 >> 3;
        if(Pgxp.CpuTracking)PgxpCpu.Srl(3, 7, 3, c.V1, t_50);
        uint t_51 = c.V1;
        c.V0 = c.V1 << 2;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 3, 2, c.V0, t_51);
        uint t_52 = c.V0;
        uint t_53 = c.V1;
        c.V0 = t_52 + t_53;
        if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, t_52, t_53);
        uint t_54 = c.V0;
        c.V0 = c.V0 << 1;
        if(Pgxp.CpuTracking)PgxpCpu.Sll(2, 2, 1, c.V0, t_54);
        uint t_55 = c.A0;
        uint t_56 = c.V0;
        c.V0 = t_55 - t_56;
        if(Pgxp.CpuTracking)PgxpCpu.Sub(2, 4, 2, c.V0, t_55, t_56);
        uint t_57 = c.V0;
        c.V0 = c.V0 + 48;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 48, c.V0, t_57);
        // Each digit goes one byte lower than the last, so after the loop S0 points at the most
        // significant digit.
        b.WriteU8(c.S0, (byte)c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V0);
        if (c.A1 != 0)
        {
            goto else_10;
        }
        c.A0 = c.V1;
        if(Pgxp.CpuTracking)PgxpCpu.Move(4, 3, c.A0);
        goto while_5;
    else_10:
        c.A0 = c.V1;
        if(Pgxp.CpuTracking)PgxpCpu.Move(4, 3, c.A0);
        if (c.A0 != 0)
        {
            goto while_5;
        }
        // With no sign, the method only compares the digit count with the width. With a sign, it
        // writes '-' one byte lower and counts it.
        if (c.A2 != 0)
        {
            goto else_11;
        }
        uint t_58 = c.A1;
        uint t_59 = c.S2;
        c.V0 = ((int)(t_58) < (int)(t_59)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_58, t_59);
        goto join_13;
    else_11:
        uint t_60 = c.A1;
        uint t_61 = c.S2;
        c.V0 = ((int)(t_60) < (int)(t_61)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_60, t_61);
        uint t_62 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_62);
        b.WriteU8(c.S0, (byte)c.A2);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.A2);
        uint t_63 = c.A1;
        c.A1 = c.A1 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, 1, c.A1, t_63);
        goto join_12;
    case_3_2:
        c.V0 = b.ReadU32(c.SP + 528);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 528, c.V0);
        c.A1 = 0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(5, 0, c.A1);
        c.A0 = b.ReadU32(c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(4, c.V0, c.A0);
        uint t_64 = c.V0;
        c.V0 = c.V0 + 4;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 4, c.V0, t_64);
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
    // Fallthrough
    while_7:
        Interrupts.Poll(c, b);
        uint t_65 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_65);
    // Fallthrough
    while_8:
        Interrupts.Poll(c, b);
        uint t_66 = c.A0;
        c.V0 = c.A0 & 15;
        if(Pgxp.CpuTracking)PgxpCpu.Andi(2, 4, 15, c.V0, t_66);
        // Loads a pointer to a digit table from a fixed global and indexes it by the low 4 bits,
        // so each byte of output comes from that table.
        c.V1 = 2148728832;
        if(Pgxp.CpuTracking)PgxpCpu.Lui(3, c.V1);
        c.V1 = b.ReadU32(c.V1 + 31956);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.V1 + 31956, c.V1);
        uint t_67 = c.A0;
        // A logical shift right by 4 ends the loop after at most 8 digits. A value of 0 still
        // produces one digit.
        c.A0 = c.A0 >> 4;
        if(Pgxp.CpuTracking)PgxpCpu.Srl(4, 4, 4, c.A0, t_67);
        uint t_68 = c.V1;
        uint t_69 = c.V0;
        c.V1 = t_68 + t_69;
        if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, t_68, t_69);
        c.V0 = b.ReadU8(c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(2);
        uint t_70 = c.A1;
        c.A1 = c.A1 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, 1, c.A1, t_70);
        if (c.A1 != 0)
        {
            goto else_12;
        }
        b.WriteU8(c.S0, (byte)c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V0);
        goto while_7;
    else_12:
        b.WriteU8(c.S0, (byte)c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V0);
        if (c.A0 == 0)
        {
            goto while_exit_8;
        }
        uint t_71 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_71);
        goto while_8;
    while_exit_8:
        uint t_72 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_72);
        uint t_73 = c.S0;
        c.S0 = c.S0 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, 1, c.S0, t_73);
        // A2 here is still the '0' flag from after '%'. Without it, only spaces can pad the field.
        c.V0 = c.A2;
        if(Pgxp.CpuTracking)PgxpCpu.Move(2, 6, c.V0);
        if (c.V0 != 0)
        {
            goto else_13;
        }
        uint t_74 = c.A1;
        uint t_75 = c.S2;
        c.V0 = ((int)(t_74) < (int)(t_75)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_74, t_75);
        goto join_12;
    else_13:
        uint t_76 = c.A1;
        uint t_77 = c.S2;
        c.V0 = ((int)(t_76) < (int)(t_77)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_76, t_77);
        if (c.V0 != 0)
        {
            goto else_14;
        }
        // Zero padding: '0' bytes are written below the digits until the count reaches the width.
        c.V1 = 48;
        if(Pgxp.CpuTracking)PgxpCpu.Const(3, c.V1);
        goto join_14;
    else_14:
        c.V1 = 48;
        if(Pgxp.CpuTracking)PgxpCpu.Const(3, c.V1);
    // Fallthrough
    while_9:
        Interrupts.Poll(c, b);
        // For 0x1F at width 4, the digits "1F" give a count of 2. Two '0' bytes are added, giving
        // "001F" with a count of 4.
        uint t_78 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_78);
        uint t_79 = c.A1;
        c.A1 = c.A1 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, 1, c.A1, t_79);
        uint t_80 = c.A1;
        uint t_81 = c.S2;
        c.V0 = ((int)(t_80) < (int)(t_81)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_80, t_81);
        if (c.V0 == 0)
        {
            goto while_exit_9;
        }
        b.WriteU8(c.S0, (byte)c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V1);
        goto while_9;
    while_exit_9:
        b.WriteU8(c.S0, (byte)c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V1);
        goto join_13;
    case_5_2:
        uint t_82 = c.S0;
        c.S0 = c.S0 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, -1, c.S0, t_82);
        c.V0 = b.ReadU32(c.SP + 528);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 528, c.V0);
        c.A1 = 1;
        if(Pgxp.CpuTracking)PgxpCpu.Const(5, c.A1);
        c.V1 = b.ReadU8(c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(3);
        uint t_83 = c.V0;
        c.V0 = c.V0 + 4;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 4, c.V0, t_83);
        b.WriteU8(c.S0, (byte)c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.S0, c.V1);
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        goto join_12;
    case_6_2:
        c.V0 = b.ReadU32(c.SP + 528);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.SP + 528, c.V0);
        c.S0 = b.ReadU32(c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.V0, c.S0);
        uint t_84 = c.V0;
        c.V0 = c.V0 + 4;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 4, c.V0, t_84);
        b.WriteU32(c.SP + 528, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.SP + 528, c.V0);
        c.A0 = c.S0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(4, 16, c.A0);
        // Sets RA to the guest return address the original call would have used, then calls strlen
        // directly. Its V0 result becomes the output count.
        c.RA = 2148498540;
        if(Pgxp.CpuTracking)PgxpCpu.Const(31, c.RA);
        strlen(c, b);
        c.A1 = c.V0;
        if(Pgxp.CpuTracking)PgxpCpu.Move(5, 2, c.A1);
    // Fallthrough
    join_12:
        uint t_86 = c.A1;
        uint t_87 = c.S2;
        // A count smaller than the width means the field gets leading spaces before the text is
        // copied.
        c.V0 = ((int)(t_86) < (int)(t_87)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_86, t_87);
    // Fallthrough
    join_13:
        if (c.V0 != 0)
        {
            goto else_15;
        }
        // A0 = ' ' (32) is the left-padding byte.
        c.A0 = 32;
        if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
        goto join_14;
    else_15:
        c.A0 = 32;
        if(Pgxp.CpuTracking)PgxpCpu.Const(4, c.A0);
    // Fallthrough
    while_10:
        Interrupts.Poll(c, b);
        c.V0 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 40, c.V0);
        // Appends one space at base + length, with the same limit check and -1 result as the
        // literal append.
        c.V1 = b.ReadU32(c.S1 + 36);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 36, c.V1);
        uint t_92 = c.V1;
        uint t_93 = c.V0;
        c.V1 = t_92 + t_93;
        if(Pgxp.CpuTracking)PgxpCpu.Add(3, 3, 2, c.V1, t_92, t_93);
        b.WriteU8(c.V1, (byte)c.A0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V1, c.A0);
        c.V1 = b.ReadU32(c.S1 + 28);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 28, c.V1);
        uint t_94 = c.V0;
        c.V0 = c.V0 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(2, 2, 1, c.V0, t_94);
        uint t_95 = c.V1;
        uint t_96 = c.V0;
        c.V1 = ((int)(t_95) < (int)(t_96)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(3, 3, 2, c.V1, t_95, t_96);
        if (c.V1 == 0)
        {
            goto else_16;
        }
        b.WriteU32(c.S1 + 40, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S1 + 40, c.V0);
        goto while_1;
    else_16:
        b.WriteU32(c.S1 + 40, c.V0);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(2, c.S1 + 40, c.V0);
        uint t_104 = c.S2;
        c.S2 = c.S2 - 1;
        // Each space lowers the width by one until it equals the count. Width 5 with 3 characters
        // of text gives two spaces.
        if(Pgxp.CpuTracking)PgxpCpu.Addi(18, 18, -1, c.S2, t_104);
        uint t_105 = c.A1;
        uint t_106 = c.S2;
        c.V0 = ((int)(t_105) < (int)(t_106)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 5, 18, c.V0, t_105, t_106);
        if (c.V0 != 0)
        {
            goto while_10;
        }
    // Fallthrough
    join_14:
        uint t_107 = c.A1;
        // A count of 0 becomes -1 here, which skips the copy entirely.
        c.A1 = c.A1 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, -1, c.A1, t_107);
        c.V0 = uint.MaxValue;
        if(Pgxp.CpuTracking)PgxpCpu.Const(2, c.V0);
        if (c.A1 == c.V0)
        {
            goto join_15;
        }
        // A2 = -1 is the loop's end value for the down-counting A1.
        c.A2 = uint.MaxValue;
        if(Pgxp.CpuTracking)PgxpCpu.Const(6, c.A2);
    // Fallthrough
    while_11:
        Interrupts.Poll(c, b);
        c.V1 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 40, c.V1);
        c.V0 = b.ReadU32(c.S1 + 36);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 36, c.V0);
        // Copies text from S0 upward into the buffer, one byte per pass, so text written downward
        // comes out in reading order.
        c.A0 = b.ReadU8(c.S0);
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
        uint t_108 = c.S0;
        c.S0 = c.S0 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(16, 16, 1, c.S0, t_108);
        uint t_109 = c.V0;
        uint t_110 = c.V1;
        c.V0 = t_109 + t_110;
        if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, t_109, t_110);
        b.WriteU8(c.V0, (byte)c.A0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0, c.A0);
        c.V0 = b.ReadU32(c.S1 + 28);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 28, c.V0);
        uint t_111 = c.V1;
        c.V1 = c.V1 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(3, 3, 1, c.V1, t_111);
        uint t_112 = c.V0;
        uint t_113 = c.V1;
        c.V0 = ((int)(t_112) < (int)(t_113)) ? 1u : 0u;
        if(Pgxp.CpuTracking)PgxpCpu.Slt(2, 2, 3, c.V0, t_112, t_113);
        // Same overflow rule: the new length is stored, and -1 is returned if it passes the limit.
        if (c.V0 == 0)
        {
            goto else_17;
        }
        b.WriteU32(c.S1 + 40, c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(3, c.S1 + 40, c.V1);
        goto while_1;
    else_17:
        b.WriteU32(c.S1 + 40, c.V1);
        if(Pgxp.CpuTracking)PgxpCpu.Sw(3, c.S1 + 40, c.V1);
        uint t_114 = c.A1;
        c.A1 = c.A1 - 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(5, 5, -1, c.A1, t_114);
        if (c.A1 != c.A2)
        {
            goto while_11;
        }
    // Fallthrough
    join_15:
        uint t_115 = c.S3;
        // Advances to the next format byte after a literal or a finished conversion. A NUL ends
        // formatting.
        c.S3 = c.S3 + 1;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(19, 19, 1, c.S3, t_115);
        c.A0 = (uint)(sbyte)(b.ReadU8(c.S3));
        if(Pgxp.CpuTracking)PgxpCpu.Invalidate(4);
        if (c.A0 != 0)
        {
            goto while_2;
        }
    // Fallthrough
    while_exit_2:
        c.V0 = b.ReadU32(c.S1 + 36);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 36, c.V0);
        c.V1 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(3, c.S1 + 40, c.V1);
        uint t_116 = c.V0;
        uint t_117 = c.V1;
        // Writes a NUL at base + length without counting it in the length and without a limit
        // check.
        c.V0 = t_116 + t_117;
        if(Pgxp.CpuTracking)PgxpCpu.Add(2, 2, 3, c.V0, t_116, t_117);
        b.WriteU8(c.V0, 0);
        if(Pgxp.CpuTracking)PgxpCpu.InvalidateMem(c.V0, 0);
        // The successful result is the record's length after all appends.
        c.V0 = b.ReadU32(c.S1 + 40);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(2, c.S1 + 40, c.V0);
    // Fallthrough
    join_16:
        c.RA = b.ReadU32(c.SP + 560);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(31, c.SP + 560, c.RA);
        // Restores S5–S0, and just above them RA, from the entry slots. Every return goes through
        // here except the Dispatcher.Call path.
        c.S5 = b.ReadU32(c.SP + 556);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(21, c.SP + 556, c.S5);
        c.S4 = b.ReadU32(c.SP + 552);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(20, c.SP + 552, c.S4);
        c.S3 = b.ReadU32(c.SP + 548);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(19, c.SP + 548, c.S3);
        c.S2 = b.ReadU32(c.SP + 544);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(18, c.SP + 544, c.S2);
        c.S1 = b.ReadU32(c.SP + 540);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(17, c.SP + 540, c.S1);
        c.S0 = b.ReadU32(c.SP + 536);
        if(Pgxp.CpuTracking)PgxpCpu.Lw(16, c.SP + 536, c.S0);
        uint t_97 = c.SP;
        // Releasing exactly 568 bytes returns SP to the caller's value, as it was when the
        // argument home slots were written.
        c.SP = c.SP + 568;
        if(Pgxp.CpuTracking)PgxpCpu.Addi(29, 29, 568, c.SP, t_97);
        return;
    }
}
