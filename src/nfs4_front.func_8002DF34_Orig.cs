/*
 * Shows two messages in sequence on a 512-byte stack frame, waits for each to be acknowledged,
 * runs the pink-slips and load-game calls, then waits on audio buffering before finishing. It
 * builds a __12tDialogYesNo object at SP+0x68, formats a message with sprintf and shows it in the
 * dialog at the pointer stored at 0x802419C8 plus 0x2D0, then waits until that pointer's object
 * has 1 at offset 0x354. It then calls the pink-slips routines with A0 = 0x8011552C and the
 * halfword index kept in S3, saves the result and shows a second message the same way before
 * GenericMenuLoadGame__Fi. A third loop keeps audio, a text line and a square drawn until
 * AudioMus_Buffered__Fv reaches AudioMus_Threshold__Fv. It ends by writing 2 and a pointer into
 * the record passed in A0, calling ___7tScreen on the frame object and restoring S0–S5, RA and SP.
 * Each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

public static partial class nfs4_front
{
    /// <summary>
    /// Arguments and results pass only through the registers in CpuContext and through PSMemory;
    /// the only input read is A0, a pointer to a record whose words at offsets 0 and 4 are
    /// overwritten before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002DF34_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        var b = (PSMemory)m;

        uint temp_sp = c.SP;
        // Adding 0xFFFFFE00 wraps around to subtracting 0x200, opening a 512-byte frame; the
        // matching add of 0x200 at the end must stay in step with it.
        c.SP += 0xFFFFFE00;
        if (Pgxp.CpuTracking)
        {
            // Register numbers in the PgxpCpu calls are MIPS indices: 29 is SP, 31 is RA, 16 to 21
            // are S0 to S5, 4 to 7 are A0 to A3, 2 and 3 are V0 and V1.
            PgxpCpu.Addi(29, 29, unchecked((short)0xFE00), c.SP, temp_sp);
        }
        // S0–S5 and RA are saved in the top of the frame (0x1E0 to 0x1F8) and reloaded from the
        // same slots before return, so these offsets must match the restore block.
        b.WriteU32(c.SP + 0x1F4, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 0x1F4, c.S5);
        }
        // The caller's A0 is kept in S5 because A0 is reused for every call below; S5 is used at
        // the end as the base for the two result words.
        c.S5 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(21, 4, c.S5);
        }
        b.WriteU32(c.SP + 0x1E0, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x1E0, c.S0);
        }
        uint temp_sp_2 = c.SP;
        // S0 = SP+0x68 is the frame buffer that holds the dialog object; it later receives field
        // writes at 0x88, 0xA0 and 0xA4 and is passed to ___7tScreen at the end.
        c.S0 = (uint)((int)c.SP + 0x68);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 29, unchecked((short)0x68), c.S0, temp_sp_2);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        b.WriteU32(c.SP + 0x1F8, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x1F8, c.RA);
        }
        b.WriteU32(c.SP + 0x1F0, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 0x1F0, c.S4);
        }
        b.WriteU32(c.SP + 0x1EC, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 0x1EC, c.S3);
        }
        b.WriteU32(c.SP + 0x1E8, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 0x1E8, c.S2);
        }
        b.WriteU32(c.SP + 0x1E4, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 0x1E4, c.S1);
        }
        // Before each call RA is loaded with the address execution continues at, so callees see
        // the same return address a MIPS jal would leave.
        c.RA = 0x8002DF64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Runs with A0 = SP+0x68, so the object is built inside this frame; the fields written
        // just after it are set only once it has returned.
        __12tDialogYesNo(c, m);

        c.V0 = (uint)(0 + 0x292);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Stores 0x292 at +0xA0 and 0x293 at +0xA4 of the frame object; the values are written as
        // given.
        b.WriteU32(c.S0 + 0xA0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 0xA0, c.V0);
        }
        c.V0 = (uint)(0 + 0x293);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        b.WriteU32(c.S0 + 0xA4, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 0xA4, c.V0);
        }
        c.V0 = 0x80240000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // V1 becomes the word at 0x80242DD4, used as a pointer for the halfword read two steps
        // later.
        c.V1 = b.ReadU32(c.V0 + 0x2DD4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V0 + 0x2DD4, c.V1);
        }
        c.V0 = (uint)(0 + 0x1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // A halfword 1 is stored at +0x88 of the frame object.
        b.WriteU16((uint)((int)c.S0 + 0x88), (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.S0 + 0x88, c.V0);
        }
        // The halfword at +0x184 of that pointer is sign-extended into S3, which survives every
        // call below and is the index fed to all the pink-slips routines; 0xFFFF becomes -1.
        c.S3 = (uint)(short)b.ReadU16((uint)((int)c.V1 + 0x184));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(19, c.V1 + 388, c.S3);
        }
        c.A0 = (uint)(0 + 0x29B);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.RA = 0x8002DF90;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 = 0x29B; the returned V0 is moved into S0 and later passed as the second sprintf
        // argument.
        nfs4_nfs4.TextSys_Word__Fi(c, m);

        c.S0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 2, c.S0);
        }
        c.A0 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 19, c.A0);
        }
        c.RA = 0x8002DF9C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Receives S3 in A0; its V0 result becomes the third sprintf argument.
        PlayerName__Fi(c, m);

        uint temp_sp_3 = c.SP;
        // The formatted text is written to SP+0x18; at 0x50 bytes below the frame object at
        // SP+0x68, it holds at most 0x50 bytes before reaching that object.
        c.A0 = (uint)((int)c.SP + 0x18);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 29, unchecked((short)0x18), c.A0, temp_sp_3);
        }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 16, c.A1);
        }
        c.A2 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 2, c.A2);
        }
        uint temp_s3 = c.S3;
        // The fourth sprintf argument is S3 plus one, e.g. S3 = 0 gives 1.
        c.A3 = (uint)((int)c.S3 + 0x1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(7, 19, unchecked((short)0x1), c.A3, temp_s3);
        }
        c.RA = 0x8002DFB0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_nfs4.sprintf(c, m);

        c.V0 = 0x80240000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.S4 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 2, c.S4);
        }
        // S4 keeps 0x80240000 so the word at 0x802419C8 can be reread after calls that may change
        // registers; A0 then points 0x2D0 into that object.
        c.A0 = b.ReadU32((uint)((int)c.V0 + 0x19C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
        }
        uint temp_sp_4 = c.SP;
        c.V0 = (uint)((int)c.SP + 0x18);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 29, unchecked((short)0x18), c.V0, temp_sp_4);
        }
        uint temp_a0 = c.A0;
        c.A0 = (uint)((int)c.A0 + 0x2D0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)0x2D0), c.A0, temp_a0);
        }
        // The address of the formatted text at SP+0x18 is stored at +0x90 of the dialog before
        // Display__11tDialogBase is called on it.
        b.WriteU32((uint)((int)c.A0 + 0x90), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 0x90, c.V0);
        }
        c.RA = 0x8002DFCC;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Display__11tDialogBase(c, m);

        // Waits for the word at offset 0x354 of the object pointed to by 0x802419C8;
        // Interrupts.Poll runs at the top of every pass so interrupt processing continues while
        // waiting.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32((uint)((int)c.S4 + 0x19C8));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S4 + 6568, c.A0);
            }
            c.V0 = b.ReadU32((uint)((int)c.A0 + 0x354));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 852, c.V0);
            }
            uint temp_v0_2 = c.V0;
            // XOR with 1 gives zero only when the word is exactly 1; 0, 2 or any other value keep
            // the loop running.
            c.V0 = c.V0 ^ 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, unchecked((ushort)0x1), c.V0, temp_v0_2);
            }
            if (c.V0 == (uint)(0 + 0))
            {
                break;
            }
            c.RA = 0x8002DFF0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Each waiting pass calls func_80013894 with A0 holding the object pointer just read,
            // not the +0x2D0 address.
            func_80013894(c, m);
        }

        // S2 is set before the call because S2 is preserved across calls; it becomes the
        // 0x8011552C base used by the pink-slips calls.
        c.S2 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(18, c.S2);
        }
        c.RA = 0x8002E000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // One more func_80013894 call after the wait ends, with A0 still holding the object
        // pointer from the last pass.
        func_80013894(c, m);

        c.A0 = (uint)((int)0 + (int)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.A1 = (uint)(0 + 0x1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.RA = 0x8002E00C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Called with A0 = 0 and A1 = 1.
        func_800347D4(c, m);

        uint temp_s2 = c.S2;
        c.S2 = (uint)((int)c.S2 + 0x552C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(18, 18, unchecked((short)0x552C), c.S2, temp_s2);
        }
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        uint temp_sp_5 = c.SP;
        // A2 = SP+0x110 is a frame buffer; its bytes at 0x110, 0x1D4 and 0x1D5 are read as
        // arguments for the next two calls.
        c.A2 = (uint)((int)c.SP + 0x110);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, unchecked((short)0x110), c.A2, temp_sp_5);
        }
        c.S1 = 0x80110000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(17, c.S1);
        }
        uint temp_s1 = c.S1;
        c.S1 = (uint)((int)c.S1 + 0x58B8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(17, 17, unchecked((short)0x58B8), c.S1, temp_s1);
        }
        c.A3 = (uint)(0 + 0x1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        uint temp_a3 = c.A3;
        uint temp_s3_2 = c.S3;
        // A3 = 1 - S3; for S3 = 0 this is 1 and for S3 = 1 it is 0, so with those two values the
        // first lookup uses the other slot.
        c.A3 = (uint)((int)temp_a3 - (int)temp_s3_2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(7, 7, 19, c.A3, temp_a3, temp_s3_2);
        }
        uint temp_a3_2 = c.A3;
        uint temp_s1_2 = c.S1;
        // The byte index address is 0x801158B8 + (1 - S3) + 0x125; with S3 = 0 that is 0x801159DE.
        c.V0 = (uint)((int)temp_a3_2 + (int)temp_s1_2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 7, 17, c.V0, temp_a3_2, temp_s1_2);
        }
        uint temp_a3_3 = c.A3;
        // The shift left then arithmetic shift right by 16 sign-extends the low half of A3, e.g.
        // 0x00018000 becomes 0xFFFF8000.
        c.A3 = (uint)((int)temp_a3_3 << 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(7, 7, 16, c.A3, temp_a3_3);
        }
        // Byte loads are not tracked by PgxpCpu, so the destination register is invalidated
        // instead.
        c.A1 = b.ReadU8((uint)((int)c.V0 + 0x125));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }
        uint temp_a3_4 = c.A3;
        c.A3 = (uint)((int)temp_a3_4 >> 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(7, 7, 16, c.A3, temp_a3_4);
        }
        c.RA = 0x8002E03C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Arguments: A0 = 0x8011552C, A1 = byte for index 1 - S3, A2 = SP+0x110, A3 = 1 - S3 as a
        // signed halfword.
        GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);

        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        c.S0 = c.S3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 19, c.S0);
        }
        // Reads bytes from the buffer at SP+0x110 that was passed to GetPinkSlipsCar: offset 0
        // sign-extended, offset 0xC5 zero-extended.
        c.A1 = (uint)(sbyte)b.ReadU8((uint)((int)c.SP + 0x110));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }
        c.A2 = b.ReadU8((uint)((int)c.SP + 0x1D5));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(6);
        }
        c.A3 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 16, c.A3);
        }
        c.RA = 0x8002E054;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        AddToPinkSlipsList__11tCarManagersss(c, m);

        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 18, c.A0);
        }
        uint temp_s0 = c.S0;
        uint temp_s1_3 = c.S1;
        // S1 now points at 0x801158B8 + S3, so this call uses the byte for index S3 itself, unlike
        // the 1 - S3 slot used for GetPinkSlipsCar.
        c.S1 = (uint)((int)temp_s0 + (int)temp_s1_3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(17, 16, 17, c.S1, temp_s0, temp_s1_3);
        }
        c.A1 = b.ReadU8((uint)((int)c.S1 + 0x125));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(5);
        }
        c.A2 = b.ReadU8((uint)((int)c.SP + 0x1D4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(6);
        }
        c.A3 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 16, c.A3);
        }
        c.RA = 0x8002E06C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Receives A0 = 0x8011552C, the byte for index S3, the byte at SP+0x1D4 and S3.
        AddUpgradesToPinkSlipsList__11tCarManagersss(c, m);

        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.A1 = (uint)(0 + 0x2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.A2 = (uint)(0 + 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(6, c.A2);
        }
        c.RA = 0x8002E07C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Called with A0 = S3, A1 = 2 and A2 = 0xFFFFFFFF, which is -1 as a signed word.
        SavePinkSlipsCarsWithErrorDialogs__Fsss(c, m);

        c.A0 = b.ReadU32((uint)((int)c.S4 + 0x19C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S4 + 6568, c.A0);
        }
        uint temp_a0_2 = c.A0;
        c.A0 = (uint)((int)c.A0 + 0x2D0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)0x2D0), c.A0, temp_a0_2);
        }
        c.RA = 0x8002E088;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The first dialog is hidden before its text pointer at +0x90 is replaced for the second
        // message.
        Hide__11tDialogBase(c, m);

        c.A0 = (uint)(0 + 0x275);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.V0 = (uint)(0 + 0x2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Record word 0 becomes 2 and word 4 becomes the word at 0x80241EE0 plus 0xB0; these
        // stores sit between the hide and the second display.
        b.WriteU32((uint)((int)c.S5 + 0x0), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S5 + 0, c.V0);
        }
        c.V0 = 0x80240000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = b.ReadU32((uint)((int)c.V0 + 0x1EE0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        }
        c.S0 = b.ReadU32((uint)((int)c.S4 + 0x19C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.S4 + 6568, c.S0);
        }
        uint temp_v0_3 = c.V0;
        c.V0 = (uint)((int)c.V0 + 0xB0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)0xB0), c.V0, temp_v0_3);
        }
        uint temp_s0_2 = c.S0;
        c.S0 = (uint)((int)c.S0 + 0x2D0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, unchecked((short)0x2D0), c.S0, temp_s0_2);
        }
        b.WriteU32((uint)((int)c.S5 + 0x4), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S5 + 4, c.V0);
        }
        c.RA = 0x8002E0B0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 = 0x275; the returned pointer is stored at +0x90 of the dialog in place of the
        // sprintf buffer.
        nfs4_nfs4.TextSys_Word__Fi(c, m);

        c.A0 = b.ReadU32((uint)((int)c.S4 + 0x19C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S4 + 6568, c.A0);
        }
        c.S1 = 0x80240000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(17, c.S1);
        }
        b.WriteU32((uint)((int)c.S0 + 0x90), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 0x90, c.V0);
        }
        uint temp_a0_3 = c.A0;
        c.A0 = (uint)((int)c.A0 + 0x2D0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)0x2D0), c.A0, temp_a0_3);
        }
        c.RA = 0x8002E0C4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Display__11tDialogBase(c, m);

        // Same wait as the first: repeat until offset 0x354 of the object at 0x802419C8 equals 1,
        // this time reading through S1 = 0x80240000.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = b.ReadU32((uint)((int)c.S1 + 0x19C8));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
            }
            c.V0 = b.ReadU32((uint)((int)c.A0 + 0x354));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 852, c.V0);
            }
            uint temp_v0_4 = c.V0;
            c.V0 = c.V0 ^ 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(2, 2, unchecked((ushort)0x1), c.V0, temp_v0_4);
            }
            if (c.V0 == (uint)(0 + 0))
            {
                break;
            }
            c.RA = 0x8002E0E8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80013894(c, m);
        }

        c.RA = 0x8002E0F8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80013894(c, m);

        c.A0 = (uint)((int)0 + (int)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 0x8002E100;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Called with A0 = 0 once the second message has been acknowledged and func_80013894 has
        // run once more.
        GenericMenuLoadGame__Fi(c, m);

        c.RA = 0x8002E108;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_80034938(c, m);

        c.A0 = b.ReadU32((uint)((int)c.S1 + 0x19C8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1 + 6568, c.A0);
        }
        uint temp_a0_4 = c.A0;
        c.A0 = (uint)((int)c.A0 + 0x2D0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)0x2D0), c.A0, temp_a0_4);
        }
        c.RA = 0x8002E114;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The dialog is hidden after func_80034938 returns and before the audio wait starts.
        Hide__11tDialogBase(c, m);

        // Loops while AudioMus_Buffered__Fv returns less than AudioMus_Threshold__Fv, compared as
        // signed ints; e.g. 10 against 20 continues, 20 against 20 exits.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.RA = 0x8002E11C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.AudioMus_Buffered__Fv(c, m);

            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.RA = 0x8002E124;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.AudioMus_Threshold__Fv(c, m);

            uint temp_s0_3 = c.S0;
            uint temp_v0_5 = c.V0;
            c.S0 = (int)temp_s0_3 < (int)temp_v0_5 ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(16, 16, 2, c.S0, temp_s0_3, temp_v0_5);
            }
            // On exit A0 is set to SP+0x68, the frame object, which stays in A0 as the first
            // argument to ___7tScreen.
            if (c.S0 == (uint)(0 + 0))
            {
                uint temp_sp_6 = c.SP;
                c.A0 = (uint)((int)c.SP + 0x68);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, unchecked((short)0x68), c.A0, temp_sp_6);
                }
                break;
            }
            uint temp_sp_7 = c.SP;
            c.A0 = (uint)((int)c.SP + 0x68);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)0x68), c.A0, temp_sp_7);
            }
            c.A0 = (uint)((int)0 + (int)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 0x8002E138;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Each waiting pass runs FeAudio_systemtask__Fi with A0 = 0 and func_80013894 with the
            // object pointer from 0x802419C8.
            FeAudio_systemtask__Fi(c, m);

            c.V0 = 0x80240000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = b.ReadU32((uint)((int)c.V0 + 0x19C8));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
            }
            c.RA = 0x8002E148;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            func_80013894(c, m);

            c.A0 = (uint)(0 + 0x27E);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.A1 = (uint)(0 + 0x1E0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = (uint)(0 + 0xDC);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = (uint)(0 + 0x1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            c.V0 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 7, c.V0);
            }
            // Fifth and sixth arguments go in the caller-owned stack slots at SP+0x10 and SP+0x14:
            // here 1 and 4, after A0 = 0x27E, A1 = 0x1E0, A2 = 0xDC, A3 = 1.
            b.WriteU32((uint)((int)c.SP + 0x10), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            c.V0 = (uint)(0 + 0x4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            b.WriteU32((uint)((int)c.SP + 0x14), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            }
            c.RA = 0x8002E16C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FETextRender_MenuTextPositionedJustify__Fssss14tMenuTextState13tMenuTextType(c, m);

            c.A0 = (uint)(0 + 0x27E);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.RA = 0x8002E174;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.TextSys_Word__Fi(c, m);

            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.RA = 0x8002E17C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Called with the pointer TextSys_Word__Fi returned for 0x27E; its V0 result sets the
            // square's width argument.
            nfs4_nfs4.textpixels(c, m);

            c.A0 = (uint)((int)0 + (int)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.A1 = (uint)(0 + 0x1E0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = (uint)(0 + 0xDC);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            uint temp_v0_8 = (uint)((int)0 + (int)0);
            uint temp_v0_9 = c.V0;
            c.V0 = (uint)((int)temp_v0_8 - (int)temp_v0_9);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 0, 2, c.V0, temp_v0_8, temp_v0_9);
            }
            uint temp_v0_11 = c.V0;
            // A3 = -(V0) - 5, e.g. a result of 100 gives -105, passed with A0 = 0, A1 = 0x1E0, A2
            // = 0xDC.
            c.A3 = (uint)((int)c.V0 + -5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 2, unchecked((short)0xFFFB), c.A3, temp_v0_11);
            }
            c.V0 = (uint)(0 + 0x7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // SP+0x10 is reused as the fifth argument, now 7; SP+0x14 keeps the 4 from the earlier
            // call.
            b.WriteU32((uint)((int)c.SP + 0x10), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
            c.RA = 0x8002E19C;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            PSXDrawSquare__Fiiiii(c, m);
        }

        // A1 = 2 is the second argument to ___7tScreen and is also copied to V1 for the record
        // store.
        c.A1 = (uint)(0 + 0x2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }
        c.V0 = 0x80240000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = b.ReadU32((uint)((int)c.V0 + 0x1EE0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        }
        c.V1 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(3, 5, c.V1);
        }
        // The record's two words are written again with the same values, rereading the word at
        // 0x80241EE0 so word 4 reflects its current contents.
        b.WriteU32((uint)((int)c.S5 + 0x0), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.S5 + 0, c.V1);
        }
        uint temp_v0_12 = c.V0;
        c.V0 = (uint)((int)c.V0 + 0xB0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, unchecked((short)0xB0), c.V0, temp_v0_12);
        }
        b.WriteU32((uint)((int)c.S5 + 0x4), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S5 + 4, c.V0);
        }
        c.RA = 0x8002E1C4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Receives A0 = SP+0x68, the object built at the start, and A1 = 2; it runs before the
        // frame is released so the object is still valid.
        ___7tScreen(c, m);

        // Restores RA and S5 down to S0 from the slots written at entry, so the caller sees its
        // callee-saved registers unchanged.
        c.RA = b.ReadU32((uint)((int)c.SP + 0x1F8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x1F8, c.RA);
        }
        c.S5 = b.ReadU32((uint)((int)c.SP + 0x1F4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x1F4, c.S5);
        }
        c.S4 = b.ReadU32((uint)((int)c.SP + 0x1F0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x1F0, c.S4);
        }
        c.S3 = b.ReadU32((uint)((int)c.SP + 0x1EC));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x1EC, c.S3);
        }
        c.S2 = b.ReadU32((uint)((int)c.SP + 0x1E8));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x1E8, c.S2);
        }
        c.S1 = b.ReadU32((uint)((int)c.SP + 0x1E4));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x1E4, c.S1);
        }
        c.S0 = b.ReadU32((uint)((int)c.SP + 0x1E0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x1E0, c.S0);
        }
        uint temp_sp_8 = c.SP;
        // Releases the 0x200-byte frame opened at entry; SP must be back at its entry value before
        // returning.
        c.SP += 0x200;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)0x200), c.SP, temp_sp_8);
        }
        return;
    }
}
