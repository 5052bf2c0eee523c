/*
 * Computes a 4-bit mask in V0 by checking a list of 160-byte entries against record values, or
 * returns 0 on an early exit. The entry array base arrives in A0 and a signed 16-bit count in A1.
 * Three scratch buffers are taken with reservememadr: one is filled by Stattool_GetRecords for the
 * track number from Front_GetTrackRaced, and one becomes a halfword table in which slot r-1 holds
 * the index of the entry whose word at +60 is r. A second pass walks that table, calls
 * GetCarFromSimID for each entry, and for entries that pass several tests compares the entry's
 * word at +136 with fields of a record slot chosen by Front_GetLapsForType, setting words in three
 * two-word flag pairs on the stack. Clashes between entries 0 and 1 are settled by their +136
 * values, the remaining flags are packed into the mask, and all three buffers are released with
 * purgememadr before the saved registers and SP are restored.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004A194_Orig(CpuContext c, IMemory m)
    {
        // All memory access goes through the PSMemory view, so the IMemory passed in must really
        // be a PSMemory or this cast throws InvalidCastException.
        var b = (PSMemory)m;
        // These locals hold a register's value from before an operation overwrote it, so each
        // PgxpCpu call can be given both the input and the result of that step.
        uint local0;
        uint local1;
        uint local2;
        uint local3;
        // The 96-byte frame is laid out as follows: words at +16..+39 form three flag pairs, +40
        // holds the count as a halfword, +48 keeps the second buffer pointer, and +56..+92 hold
        // the saved registers.
        local0 = c.SP;
        c.SP = c.SP - 96u;
        // With Pgxp.CpuTracking enabled, every register operation is echoed to PgxpCpu with the
        // MIPS register numbers involved (29 SP, 31 RA, 2–3 V0–V1, 4–7 A0–A3, 16–23 S0–S7, 30 FP).
        // Those numbers must match the registers actually written, or the tracker's shadow values
        // drift out of step.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-96)), c.SP, local0);
        }
        b.WriteU32(c.SP + 80u, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 80u, c.S6);
        }
        // S6 keeps the entry array base for the whole method. Every entry address below is S6 +
        // index*160.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 4, c.S6);
        }
        b.WriteU32(c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 56u, c.S0);
        }
        // S0 briefly holds the raw count. It is stored to the frame at +40 before S0 is reused as
        // the second loop's signed index.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        b.WriteU32(c.SP + 84u, c.S7);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(23, c.SP + 84u, c.S7);
        }
        c.S7 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(23, 0, c.S7);
        }
        b.WriteU32(c.SP + 92u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 92u, c.RA);
        }
        b.WriteU32(c.SP + 88u, c.FP);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(30, c.SP + 88u, c.FP);
        }
        b.WriteU32(c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 76u, c.S5);
        }
        b.WriteU32(c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 72u, c.S4);
        }
        b.WriteU32(c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 68u, c.S3);
        }
        b.WriteU32(c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 64u, c.S2);
        }
        b.WriteU32(c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 60u, c.S1);
        }
        // Before every call, RA is loaded with a fixed address, following the MIPS convention that
        // a call leaves its return address in RA for the callee.
        c.RA = 2147787216u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Front_GetLapsForType__Fv(c, m);
        local0 = c.SP;
        // The three memset calls zero SP+16..+39 as three 8-byte blocks of two words each. Word k
        // of a block belongs to entry index k. The blocks sit back to back, so these words must
        // start at zero before the second loop sets any of them to 1.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 16, c.A0, local0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.S3 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 2, c.S3);
        }
        c.RA = 2147787236u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.memset(c, m);
        local0 = c.SP;
        c.A0 = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 24, c.A0, local0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2147787252u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.memset(c, m);
        local0 = c.SP;
        c.A0 = c.SP + 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, 32, c.A0, local0);
        }
        c.A1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 8u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2147787268u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.memset(c, m);
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        local0 = c.A0;
        c.A0 = c.A0 + 9352u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)(9352u)), c.A0, local0);
        }
        c.A1 = 360u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 2147787288u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.reservememadr(c, m);
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        local0 = c.A0;
        c.A0 = c.A0 + 9364u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)(9364u)), c.A0, local0);
        }
        // The count is sign-extended from 16 bits with a shift left then an arithmetic shift
        // right. For example, A1 = 0x00010003 gives S1 = 3, and a low half of 0xFFFF gives S1 =
        // -1.
        local1 = c.S0;
        c.V1 = c.S0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(3, 16, 16, c.V1, local1);
        }
        local0 = c.V1;
        c.S1 = (uint)(((int)c.V1) >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(17, 3, 16, c.S1, local0);
        }
        local0 = c.S1;
        // The second buffer is count*4 bytes, for example 16 bytes for 4 entries. Its pointer is
        // kept only at SP+48 and read back for the two purgememadr calls.
        c.A1 = c.S1 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 17, 2, c.A1, local0);
        }
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.FP = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(30, 2, c.FP);
        }
        c.RA = 2147787320u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.reservememadr(c, m);
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        local0 = c.A0;
        c.A0 = c.A0 + 9376u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)(9376u)), c.A0, local0);
        }
        local0 = c.S1;
        // The third buffer is count*2 bytes, one halfword per entry. It is the position-to-entry
        // table held in S2.
        c.A1 = c.S1 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 17, 1, c.A1, local0);
        }
        c.A2 = 16u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        // V0 still holds the second reservation's result here. It is written to the frame at +48
        // because all argument registers are about to be reused and no saved register is left free
        // for it.
        b.WriteU32(c.SP + 48u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.SP + 48u, c.V0);
        }
        c.RA = 2147787344u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.reservememadr(c, m);
        c.A0 = c.S7;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 23, c.A0);
        }
        c.S2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 2, c.S2);
        }
        // The count is stored at SP+40 on both branches. When the count is zero or negative, the
        // fill loop is skipped and the second loop exits on its first test, so every flag stays 0
        // and the method returns 0.
        if ((int)c.S1 <= 0)
        {
            b.WriteU16(c.SP + 40u, (ushort)(c.S0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 40u, c.S0);
            }
        }
        else
        {
            b.WriteU16(c.SP + 40u, (ushort)(c.S0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, c.SP + 40u, c.S0);
            }
            // The fill loop. For each index i from 0 to count-1, it reads the word at entry_i+60
            // as a 1-based position r and writes i into halfword r-1 of S2. For example, if entry
            // 0 holds 2 and entry 1 holds 1, then S2[1] = 0 and S2[0] = 1.
            c.A1 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            local2 = c.A0;
            c.V1 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 4, 16, c.V1, local2);
            }
            while (true)
            {
                Interrupts.Poll(c, m);
                local2 = c.V1;
                c.V1 = (uint)(((int)c.V1) >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 16, c.V1, local2);
                }
                local3 = c.V1;
                // Entry offsets are formed as ((i<<2)+i)<<5, which is i*160. For example, i = 2
                // gives 320 bytes past S6.
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 2, c.V0, local3);
                }
                local2 = c.V0;
                local3 = c.V1;
                c.V0 = local2 + local3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, local2, local3);
                }
                local2 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 5, c.V0, local2);
                }
                local2 = c.V0;
                local3 = c.S6;
                c.V0 = local2 + local3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 22, c.V0, local2, local3);
                }
                c.V0 = b.ReadU32(c.V0 + 60u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 60u, c.V0);
                }
                local2 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 1, c.V0, local2);
                }
                // The position r is doubled and added to S2, and the store below subtracts 2,
                // giving S2 + (r-1)*2. So r = 1 lands in the first halfword.
                local2 = c.V0;
                local3 = c.S2;
                c.V0 = local2 + local3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 18, c.V0, local2, local3);
                }
                b.WriteU16(c.V0 - 2u, (ushort)(c.A0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V0 - 2u, c.A0);
                }
                local2 = c.A0;
                c.V0 = c.A0 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 4, 1, c.V0, local2);
                }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                local2 = c.V0;
                // The incremented index is sign-extended from 16 bits before the signed comparison
                // with the count in A1. This keeps the loop bound consistent with the 16-bit count
                // taken from A1 on entry.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 16, c.V0, local2);
                }
                local2 = c.V0;
                c.V0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 16, c.V0, local2);
                }
                local2 = c.V0;
                local3 = c.A1;
                c.V0 = (uint)(((int)local2 < (int)local3) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 5, c.V0, local2, local3);
                }
                if (c.V0 == 0u)
                {
                    break;
                }
                local2 = c.A0;
                c.V1 = c.A0 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 16, c.V1, local2);
                }
            }
            local2 = c.A0;
            c.V1 = c.A0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 4, 16, c.V1, local2);
            }
        }
        c.RA = 2147787444u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The track value from Front_GetTrackRaced is sign-extended from 16 bits and passed in A0,
        // with the 360-byte buffer (FP) in A1, to Stattool_GetRecords. The record fields read
        // later come from that buffer.
        Front_GetTrackRaced__Fv(c, m);
        local2 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 16, c.V0, local2);
        }
        local2 = c.V0;
        c.A0 = (uint)(((int)c.V0) >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(4, 2, 16, c.A0, local2);
        }
        c.A1 = c.FP;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 30, c.A1);
        }
        c.RA = 2147787460u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Stattool_GetRecords__FsP13tRecordBuffer(c, m);
        // The laps value decides which 20-byte record slot is used. A sign-extended value of 2
        // selects slot 1, and any other value selects slot 9. Both branches first load 9, and only
        // the branch for 2 then replaces it with 1.
        local2 = c.S3;
        c.V0 = c.S3 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 19, 16, c.V0, local2);
        }
        local2 = c.V0;
        c.V0 = (uint)(((int)c.V0) >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(2, 2, 16, c.V0, local2);
        }
        c.V1 = 2u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        if (c.V0 != c.V1)
        {
            c.A0 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
        }
        else
        {
            c.A0 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
        }
        // S1 now becomes the second loop's index, starting at 0. S3 is set to the constant 1,
        // which is both the value written into flag words and the value S7 is tested against.
        c.S1 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 0, c.S1);
        }
        c.S3 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(19, c.S3);
        }
        // The slot index is scaled by 20 as ((n<<2)|n)<<2. The OR acts as an add here because 9
        // and 1 share no bits with their own shifted copies. Slot 9 gives S5 = FP+180, and slot 1
        // gives FP+20. S4 = S5+140, so S4+12 is S5+152.
        local0 = c.A0;
        c.V0 = c.A0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 4, 2, c.V0, local0);
        }
        local0 = c.V0;
        local1 = c.A0;
        c.V0 = local0 | local1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 2, 4, c.V0, local0, local1);
        }
        local0 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 2, c.V0, local0);
        }
        local0 = c.V0;
        local1 = c.FP;
        c.S5 = local0 + local1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(21, 2, 30, c.S5, local0, local1);
        }
        local0 = c.S5;
        c.S4 = c.S5 + 140u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(20, 21, 140, c.S4, local0);
        }
        {
            // The second loop handles one table position i per pass. It ends when i, compared as a
            // signed 16-bit value, reaches the count stored at SP+40, or it leaves early through
            // the 512-bit exit.
            while (true)
            {
                Interrupts.Poll(c, m);
                local0 = c.S1;
                c.V0 = c.S1 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 17, 16, c.V0, local0);
                }
                // The count is reloaded from the frame every pass because S0 now holds the index.
                // It is read zero-extended, but both sides are shifted left 16 before the signed
                // compare, which gives the same result as comparing the sign-extended 16-bit
                // values.
                c.A3 = (uint)(b.ReadU16(c.SP + 40u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(7, c.SP + 40u, c.A3);
                }
                local0 = c.V0;
                c.S0 = (uint)(((int)c.V0) >> 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(16, 2, 16, c.S0, local0);
                }
                local0 = c.A3;
                c.V1 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 7, 16, c.V1, local0);
                }
                local0 = c.V0;
                local1 = c.V1;
                c.V0 = (uint)(((int)local0 < (int)local1) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, local0, local1);
                }
                if (c.V0 == 0u)
                {
                    local0 = c.S0;
                    c.V0 = c.S0 << 2;
                    if (!Pgxp.CpuTracking) break;
                    PgxpCpu.Sll(2, 16, 2, c.V0, local0);
                    break;
                }
                local0 = c.S0;
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 16, 2, c.V0, local0);
                }
                local0 = c.V0;
                local1 = c.S0;
                c.V0 = local0 + local1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 16, c.V0, local0, local1);
                }
                local0 = c.V0;
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 5, c.V0, local0);
                }
                local0 = c.V0;
                local1 = c.S6;
                c.V0 = local0 + local1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 22, c.V0, local0, local1);
                }
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                c.A1 = (uint)(unchecked((short)(b.ReadU16(c.V0 + 96u))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(5, c.V0 + 96u, c.A1);
                }
                local0 = c.A0;
                c.A0 = c.A0 + 21804u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)(21804u)), c.A0, local0);
                }
                c.RA = 2147787568u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                GetCarFromSimID__11tCarManagers(c, m);
                // j = S2[i] is the entry whose +60 position is i+1. Note the split: the
                // GetCarFromSimID argument came from entry i, while the flags word at +108, the
                // word at +128 and the value at +136 all come from entry j.
                local0 = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 16, 1, c.V1, local0);
                }
                local0 = c.V1;
                local1 = c.S2;
                c.V1 = local0 + local1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 18, c.V1, local0, local1);
                }
                c.A0 = (uint)(unchecked((short)(b.ReadU16(c.V1))));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V1, c.A0);
                }
                local0 = c.A0;
                c.V1 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 2, c.V1, local0);
                }
                local0 = c.V1;
                local1 = c.A0;
                c.V1 = local0 + local1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 4, c.V1, local0, local1);
                }
                local0 = c.V1;
                c.V1 = c.V1 << 5;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 3, 5, c.V1, local0);
                }
                local0 = c.V1;
                local1 = c.S6;
                c.V1 = local0 + local1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 22, c.V1, local0, local1);
                }
                c.A1 = b.ReadU32(c.V1 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.V1 + 108u, c.A1);
                }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                local0 = c.A1;
                // If bit 512 (0x200) of entry j's word at +108 is set, processing stops at once.
                // The method jumps to the exit that releases the three buffers and returns 0,
                // discarding any flags already set.
                c.V0 = c.A1 & 512u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 5, 512, c.V0, local0);
                }
                if (c.V0 != 0u) goto L_8004A9FC;
                // The byte at car+2 has 7 subtracted and is then compared unsigned against 2.
                // Values 7 and 8 map to 0 and 1, and the entry is skipped. Any other value passes:
                // 6, for example, wraps to 0xFFFFFFFF.
                c.V0 = b.ReadU8(c.A0 + 2u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                local0 = c.V0;
                c.V0 = c.V0 - 7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -7, c.V0, local0);
                }
                local0 = c.V0;
                c.V0 = (uint)((c.V0 < 2u) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, 2, c.V0, local0);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // A global byte is read at a fixed address. Only values 0..2 let the entry
                    // qualify. For 3 or more, bit 4 is tested but the result is discarded, so S7
                    // stays 0.
                    c.V0 = b.ReadU8(c.V0 + 22715u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    local0 = c.V0;
                    c.V0 = (uint)((c.V0 < 3u) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, 3, c.V0, local0);
                    }
                    if (c.V0 == 0u)
                    {
                        local0 = c.A1;
                        c.V0 = c.A1 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 5, 4, c.V0, local0);
                        }
                    }
                    else
                    {
                        local0 = c.A1;
                        c.V0 = c.A1 & 4u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 5, 4, c.V0, local0);
                        }
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 2u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // S7 becomes 1 only when the global byte is below 3, bit 4 of entry
                            // j's +108 word is set, and the word at entry_j+128 equals 2. Without
                            // all three, the entry leaves every flag untouched.
                            c.V1 = b.ReadU32(c.V1 + 128u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.V1 + 128u, c.V1);
                            }
                            if (c.V1 == c.V0)
                            {
                                c.S7 = 1u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(23, c.S7);
                                }
                            }
                        }
                    }
                    if (c.S7 != c.S3)
                    {
                        local0 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 17, 16, c.V0, local0);
                        }
                    }
                    else
                    {
                        local0 = c.S1;
                        c.V0 = c.S1 << 16;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 17, 16, c.V0, local0);
                        }
                        local0 = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 15);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 15, c.V0, local0);
                        }
                        local0 = c.V0;
                        local1 = c.S2;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 18, c.V0, local0, local1);
                        }
                        c.V0 = (uint)(unchecked((short)(b.ReadU16(c.V0))));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V0, c.V0);
                        }
                        local0 = c.V0;
                        c.V1 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(3, 2, 2, c.V1, local0);
                        }
                        local0 = c.V1;
                        local1 = c.V0;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 3, 2, c.V0, local0, local1);
                        }
                        local0 = c.V0;
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 5, c.V0, local0);
                        }
                        local0 = c.V0;
                        local1 = c.S6;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 22, c.V0, local0, local1);
                        }
                        c.A0 = b.ReadU32(c.V0 + 136u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.V0 + 136u, c.A0);
                        }
                        // First check, against slot word +132. If t <= that word (signed), the
                        // word for j in the second pair (SP+24+4j) is set. Example: +132 = 500 and
                        // t = 450 sets it.
                        c.V0 = b.ReadU32(c.S5 + 132u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S5 + 132u, c.V0);
                        }
                        local0 = c.V0;
                        local1 = c.A0;
                        c.V0 = (uint)(((int)local0 < (int)local1) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 4, c.V0, local0, local1);
                        }
                        if (c.V0 == 0u)
                        {
                            c.S7 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(23, 0, c.S7);
                            }
                        }
                        else
                        {
                            c.S7 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(23, 0, c.S7);
                            }
                            c.V0 = b.ReadU32(c.S4 + 12u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
                            }
                            // When t is above +132, a zero at S4+12 combined with a positive t
                            // still sets the second-pair word. Otherwise control goes to the S4+12
                            // comparison at L_8004AABC. Example: +132 = 500, t = 600, S4+12 = 0
                            // sets SP+24+4j.
                            if (c.V0 != 0u || (int)c.A0 <= 0) goto L_8004AABC;
                        }
                        local0 = c.SP;
                        local1 = c.V1;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 29, 3, c.V0, local0, local1);
                        }
                        // SP + j*4 + 24 is entry j's word in the pair at +24. With j = 1, this is
                        // SP+28.
                        b.WriteU32(c.V0 + 24u, c.S3);
                        if (!Pgxp.CpuTracking) goto L_8004AAC4;
                        PgxpCpu.Sw(19, c.V0 + 24u, c.S3);
                        goto L_8004AAC4;
                        L_8004AABC:
                        c.V1 = b.ReadU32(c.S4 + 12u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.S4 + 12u, c.V1);
                        }
                        local0 = c.V1;
                        local1 = c.A0;
                        c.V0 = (uint)(((int)local0 < (int)local1) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 3, 4, c.V0, local0, local1);
                        }
                        if (c.V0 == 0u || (c.V1 == 0u && (int)c.A0 > 0))
                        {
                            local0 = c.S1;
                            c.V1 = c.S1 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 17, 16, c.V1, local0);
                            }
                            local0 = c.V1;
                            c.V1 = (uint)(((int)c.V1) >> 15);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sra(3, 3, 15, c.V1, local0);
                            }
                            local0 = c.V1;
                            local1 = c.S2;
                            c.V1 = local0 + local1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(3, 3, 18, c.V1, local0, local1);
                            }
                            c.V0 = (uint)(unchecked((short)(b.ReadU16(c.V1))));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.V1, c.V0);
                            }
                            local0 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, local0);
                            }
                            local0 = c.SP;
                            local1 = c.V0;
                            c.V0 = local0 + local1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 2, c.V0, local0, local1);
                            }
                            b.WriteU32(c.V0 + 24u, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.V0 + 24u, c.S3);
                            }
                            c.V0 = (uint)(unchecked((short)(b.ReadU16(c.V1))));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.V1, c.V0);
                            }
                            local0 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(2, 2, 2, c.V0, local0);
                            }
                            local0 = c.SP;
                            local1 = c.V0;
                            c.V0 = local0 + local1;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Add(2, 29, 2, c.V0, local0, local1);
                            }
                            b.WriteU32(c.V0 + 16u, c.S3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(19, c.V0 + 16u, c.S3);
                            }
                        }
                        L_8004AAC4:
                        c.V0 = b.ReadU32(c.S5 + 12u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S5 + 12u, c.V0);
                        }
                        local0 = c.V0;
                        local1 = c.A0;
                        c.V0 = (uint)(((int)local0 < (int)local1) ? 1u : 0u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(2, 2, 4, c.V0, local0, local1);
                        }
                        if (c.V0 == 0u)
                        {
                            local0 = c.S1;
                            c.V1 = c.S1 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 17, 16, c.V1, local0);
                            }
                        }
                        else
                        {
                            local0 = c.S1;
                            c.V1 = c.S1 << 16;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sll(3, 17, 16, c.V1, local0);
                            }
                            c.V0 = b.ReadU32(c.S4 + 12u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S4 + 12u, c.V0);
                            }
                            // With t above +12 and a nonzero S4+12 (or t <= 0), this entry sets
                            // nothing in the third pair and goes straight to the increment.
                            if (c.V0 != 0u || (int)c.A0 <= 0) goto L_8004AB8C;
                        }
                        local0 = c.V1;
                        c.V1 = (uint)(((int)c.V1) >> 15);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 3, 15, c.V1, local0);
                        }
                        local0 = c.V1;
                        local1 = c.S2;
                        c.V1 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(3, 3, 18, c.V1, local0, local1);
                        }
                        c.V0 = (uint)(unchecked((short)(b.ReadU16(c.V1))));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1, c.V0);
                        }
                        local0 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, local0);
                        }
                        local0 = c.SP;
                        local1 = c.V0;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 29, 2, c.V0, local0, local1);
                        }
                        b.WriteU32(c.V0 + 24u, c.S3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(19, c.V0 + 24u, c.S3);
                        }
                        c.V0 = (uint)(unchecked((short)(b.ReadU16(c.V1))));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.V1, c.V0);
                        }
                        local0 = c.V0;
                        c.V0 = c.V0 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 2, c.V0, local0);
                        }
                        local0 = c.SP;
                        local1 = c.V0;
                        c.V0 = local0 + local1;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 29, 2, c.V0, local0, local1);
                        }
                        b.WriteU32(c.V0 + 32u, c.S3);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(19, c.V0 + 32u, c.S3);
                        }
                    }
                }
                L_8004AB8C:
                local0 = c.S1;
                // The index is advanced here, at the one point all paths through the loop body
                // join, including entries skipped by the byte or qualification tests.
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 17, 1, c.S1, local0);
                }
            }
        }
        // Clashes within the first two pairs are settled next. Only entries 0 and 1 are looked at:
        // their +136 words sit at S6+136 and S6+296, 160 bytes apart.
        c.V0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 16u, c.V0);
        }
        if (c.V0 != 0u)
        {
            c.V0 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 20u, c.V0);
            }
            if (c.V0 != 0u)
            {
                // When both entries have a first-pair word set, the one whose +136 is not lower
                // loses its second-pair word: entry 1 on a tie or when its value is higher,
                // otherwise entry 0. Example: entry 0 = 100, entry 1 = 90 clears SP+24, so entry 1
                // keeps its flag.
                c.V1 = b.ReadU32(c.S6 + 136u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S6 + 136u, c.V1);
                }
                c.V0 = b.ReadU32(c.S6 + 296u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S6 + 296u, c.V0);
                }
                local0 = c.V0;
                local1 = c.V1;
                c.V0 = (uint)(((int)local0 < (int)local1) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 2, 3, c.V0, local0, local1);
                }
                if (c.V0 == 0u) goto L_8004AC54;
                b.WriteU32(c.SP + 24u, 0u);
                if (!Pgxp.CpuTracking) goto L_8004AC5C;
                PgxpCpu.Sw(0, c.SP + 24u, 0u);
                goto L_8004AC5C;
            }
            // Entry 0 has a first-pair word, but entry 1 does not. If entry 1's second-pair word
            // is set, entry 0's second-pair word is cleared.
            c.V0 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.SP + 28u, c.V0);
            }
            if (c.V0 != 0u)
            {
                b.WriteU32(c.SP + 24u, 0u);
                if (!Pgxp.CpuTracking) goto L_8004AC5C;
                PgxpCpu.Sw(0, c.SP + 24u, 0u);
                goto L_8004AC5C;
            }
        }
        // Entry 0 has no first-pair word. If entry 1 has a first-pair word and entry 0 has a
        // second-pair word, entry 1's second-pair word at SP+28 is cleared.
        c.V0 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 20u, c.V0);
        }
        if (c.V0 == 0u) goto L_8004AC5C;
        c.V0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 24u, c.V0);
        }
        if (c.V0 == 0u) goto L_8004AC5C;
        L_8004AC54:
        b.WriteU32(c.SP + 28u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 28u, 0u);
        }
        L_8004AC5C:
        c.V0 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 32u, c.V0);
        }
        if (c.V0 == 0u) goto L_8004AD1C;
        c.V0 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 36u, c.V0);
        }
        if (c.V0 == 0u) goto L_8004AD1C;
        c.V1 = b.ReadU32(c.S6 + 136u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S6 + 136u, c.V1);
        }
        c.V0 = b.ReadU32(c.S6 + 296u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S6 + 296u, c.V0);
        }
        local2 = c.V0;
        local3 = c.V1;
        c.V0 = (uint)(((int)local2 < (int)local3) ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 3, c.V0, local2, local3);
        }
        if (c.V0 != 0u) goto L_8004ACB4;
        b.WriteU32(c.SP + 36u, 0u);
        if (!Pgxp.CpuTracking) goto L_8004AD1C;
        PgxpCpu.Sw(0, c.SP + 36u, 0u);
        goto L_8004AD1C;
        L_8004A9FC:
        c.A0 = c.FP;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 30, c.A0);
        }
        c.RA = 2147788176u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.SP + 48u, c.A0);
        }
        c.RA = 2147788188u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.RA = 2147788196u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.purgememadr(c, m);
        c.V0 = 0u;
        if (!Pgxp.CpuTracking) goto L_8004AD48;
        PgxpCpu.Move(2, 0, c.V0);
        goto L_8004AD48;
        L_8004ACB4:
        b.WriteU32(c.SP + 32u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.SP + 32u, 0u);
        }
        L_8004AD1C:
        c.V0 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 24u, c.V0);
        }
        c.V1 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.SP + 32u, c.V1);
        }
        if (c.V1 == 0u)
        {
            local0 = 0u;
            local1 = c.V0;
            c.S0 = (uint)((local0 < local1) ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltu(16, 0, 2, c.S0, local0, local1);
            }
        }
        else
        {
            local0 = 0u;
            local1 = c.V0;
            c.S0 = (uint)((local0 < local1) ? 1u : 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltu(16, 0, 2, c.S0, local0, local1);
            }
            local0 = c.S0;
            c.S0 = c.S0 | 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(16, 16, 2, c.S0, local0);
            }
        }
        c.V0 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 28u, c.V0);
        }
        if (c.V0 != 0u)
        {
            local0 = c.S0;
            c.S0 = c.S0 | 4u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(16, 16, 4, c.S0, local0);
            }
        }
        c.V0 = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 36u, c.V0);
        }
        if (c.V0 != 0u)
        {
            local0 = c.S0;
            c.S0 = c.S0 | 8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(16, 16, 8, c.S0, local0);
            }
        }
        c.A0 = c.FP;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 30, c.A0);
        }
        c.RA = 2147788280u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // All three buffers are released before returning: the records buffer in FP, the one whose
        // pointer is kept at SP+48, and the position table in S2.
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = b.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.SP + 48u, c.A0);
        }
        c.RA = 2147788292u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.purgememadr(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.RA = 2147788300u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.purgememadr(c, m);
        // The mask is moved into V0 only after the purgememadr calls, because those calls may
        // overwrite V0. S0 is a saved register, so it survives them.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 16, c.V0);
        }
        L_8004AD48:
        c.RA = b.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 92u, c.RA);
        }
        c.FP = b.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(30, c.SP + 88u, c.FP);
        }
        c.S7 = b.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(23, c.SP + 84u, c.S7);
        }
        c.S6 = b.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 80u, c.S6);
        }
        c.S5 = b.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 76u, c.S5);
        }
        c.S4 = b.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 72u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 68u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 64u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 60u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 56u, c.S0);
        }
        local0 = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 96, c.SP, local0);
        }
        return;
    }
}
