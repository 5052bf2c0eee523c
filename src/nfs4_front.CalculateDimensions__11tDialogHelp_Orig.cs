/*
 * Builds a list of items in the object passed in A0 (held in S3 throughout) and then works out
 * that object's size and position fields from the item texts. It first copies an 18-byte record
 * table onto the stack and adds one fixed item. Next it adds conditional items chosen from flag
 * words of an entry that it fetches through a global pointer array, then adds the halfword pairs
 * from the selected stack record. After that it sets bits in the halfword at +0xCE from two global
 * byte pairs. It measures every word entry at +0x94 with textpixels to find the widest, pads the
 * result and clamps it to a minimum, and derives +0x6C from the item count. When a counter
 * difference is below 50 it blends both values toward a second global object. All work shares the
 * S3 object and a 0x48-byte stack frame whose saved registers are reloaded before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Receives the object pointer in A0 and returns no value of its own. Its results are the
    /// halfwords it leaves at S3+0x6A, +0x6C, +0x66, +0x68, +0xCE and +0xD0, plus whatever
    /// AddItem__11tDialogHelpss records. S0-S5, RA and SP come back unchanged because the prologue
    /// saves them and the epilogue reloads them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculateDimensions__11tDialogHelp_Orig(CpuContext c, IMemory m)
    {
        // mem carries every direct access in this body, including the unaligned left/right word
        // helpers. Callees still receive the original m.
        var mem = (PSMemory)m;
        // stackBase keeps the pre-frame SP only so the tracker's record of the SP adjustment has
        // its source value.
        var stackBase = c.SP;
        // Frame layout: SP+16..SP+33 holds the 18-byte table copy, and SP+40..SP+64 holds the
        // saved registers. Changing the 0x48 size means changing every SP offset below and the
        // matching release at the end.
        c.SP -= 0x48u;
        // Each Pgxp.CpuTracking line mirrors the operation just before it into PgxpCpu, using MIPS
        // register numbers (29 SP, 31 RA, 16-21 S0-S5, 2-3 V0-V1, 4-7 A0-A3, 8-12 T0-T4). With
        // tracking off these lines do nothing, so they never change results.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0xFFB8), c.SP, stackBase); }
        // S3 is callee-saved, so its old value goes to SP+52 before S3 is overwritten. The other
        // slots are S0 at 40, S1 at 44, S2 at 48, S4 at 56, S5 at 60 and RA at 64.
        mem.WriteU32(c.SP + 52u, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); }
        // From here on S3 is the object pointer. Every field read or write on the object below
        // goes through S3 plus an offset, because A0 is reused for call arguments and temporaries.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
        c.V0 = 0x80010000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 64u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 64u, c.RA); }
        mem.WriteU32(c.SP + 60u, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); }
        mem.WriteU32(c.SP + 56u, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); }
        mem.WriteU32(c.SP + 48u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); }
        mem.WriteU32(c.SP + 44u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); }
        mem.WriteU32(c.SP + 40u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); }
        var lastAddiuResult = c.V0;
        // T4 is the source address of the 18-byte table copied onto the stack below. V0 is only
        // the upper half used to form it.
        c.T4 = c.V0 + 0x23Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, unchecked((short)0x023C), c.T4, lastAddiuResult); }
        // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from T4+n..T4+n+3 without
        // needing 4-byte alignment. The register passed in supplies any bytes one half does not
        // cover. Byte-level loads like these only invalidate the tracked register instead of
        // recording a value.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T4 + 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T2 = mem.ReadWordLeft(c.T2, c.T4 + 7u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T2 = mem.ReadWordRight(c.T2, c.T4 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
        c.T3 = mem.ReadWordLeft(c.T3, c.T4 + 11u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        c.T3 = mem.ReadWordRight(c.T3, c.T4 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
        // The three words go to SP+16, SP+20 and SP+24 through the same left/right pattern, so the
        // copy keeps its byte order whatever the alignment.
        mem.WriteWordLeft(c.SP + 19u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.T1); }
        mem.WriteWordRight(c.SP + 16u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.T1); }
        mem.WriteWordLeft(c.SP + 23u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23u, c.T2); }
        mem.WriteWordRight(c.SP + 20u, c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T2); }
        mem.WriteWordLeft(c.SP + 27u, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27u, c.T3); }
        mem.WriteWordRight(c.SP + 24u, c.T3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24u, c.T3); }
        // The fourth word (bytes 12-15) and a final halfword (bytes 16-17) finish the copy at
        // exactly 18 bytes. That matches the 18-byte record stride used when the table is indexed
        // below.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 15u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T4 + 12u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
        // The halfword is sign-extended here but written back with a 16-bit store, so the sign
        // extension does not change the copied bytes.
        c.T2 = (uint)(short)mem.ReadU16(c.T4 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(10, c.T4 + 16u, c.T2); }
        mem.WriteWordLeft(c.SP + 31u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31u, c.T1); }
        mem.WriteWordRight(c.SP + 28u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28u, c.T1); }
        mem.WriteU16(c.SP + 32u, (ushort)c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(10, c.SP + 32u, c.T2); }
        // FETextRender_SetFont__Fi is called with 0 in A0 before any item is added or any text is
        // measured further down.
        c.A0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x80018D4Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FETextRender_SetFont__Fi(c, m);
        // AddItem__11tDialogHelpss takes the object in A0 and two values in A1 and A2. This first
        // call uses 0x5A and 0 and runs on every path, so the item list is never empty.
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
        c.A1 = 0x5Au;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        // The measuring loop further down treats the halfword at +0xCC as the number of word
        // entries starting at +0x94. It is cleared here, before the first AddItem call.
        mem.WriteU16(c.S3 + 0xCCu, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S3 + 0xCCu, 0u); }
        c.RA = 0x80018D60u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        AddItem__11tDialogHelpss(c, m);
        // S5 becomes the index into the global pointer array used below. It takes the halfword at
        // +0x64 unless that halfword is -1, in which case it stays 0. Example: 3 gives S5 = 3, and
        // 0xFFFF sign-extends to 0xFFFFFFFF, equals V0 and leaves S5 = 0.
        c.S5 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 0, c.S5); }
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x64u, c.V1); }
        c.V0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            // Both branches set S0 to SP+0x10, the base of the stack copy; only S5 differs between
            // them.
            var lastAdduResult1 = c.SP;
            c.S0 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)0x0010), c.S0, lastAdduResult1); }
            c.S5 = c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 3, c.S5); }
        }
        else
        {
            var lastAdduResult2 = c.SP;
            c.S0 = c.SP + 0x10u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)0x0010), c.S0, lastAdduResult2); }
        }
        // Selects an 18-byte record of the stack copy using the halfword at +0x90: (v<<3)+v gives
        // 9v, and <<1 gives 18v. Example: v = 2 gives 16+2 = 18, then 36, so the record starts at
        // SP+0x10+36. The byte at offset 0 of that record decides whether the whole
        // conditional-item block runs.
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x90u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x90u, c.V0); }
        var lastSllResult3 = c.V0;
        c.V1 = (uint)lastSllResult3 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, lastSllResult3); }
        var lastAdduResult4 = c.V1;
        var lastAdduArg4 = c.V0;
        c.V1 = lastAdduResult4 + lastAdduArg4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lastAdduResult4, lastAdduArg4); }
        var lastSllResult5 = c.V1;
        c.V1 = (uint)lastSllResult5 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, lastSllResult5); }
        var lastAdduResult6 = c.S0;
        var lastAdduArg6 = c.V1;
        c.V1 = lastAdduResult6 + lastAdduArg6;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 16, 3, c.V1, lastAdduResult6, lastAdduArg6); }
        c.V0 = (uint)mem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // When the selector byte is 0, none of the conditional items are added and S2 is simply
        // zeroed. Control goes straight on to the record's pair list.
        if (c.V0 == 0)
        {
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        }
        else
        {
            // S2 and S4 start at 0 and act as flags for the scan below. S2 is set by an entry
            // whose flag word has bit 0 clear and bit 0x400 set. S4 is set by an entry with bit 0
            // clear and bit 0x400 clear.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.S4 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 18, c.S4); }
            // S0 becomes element S5+1 of the word array whose address is stored at 0x800519A8: the
            // array base plus S5*4, read at +4. Example: S5 = 3 reads the word at base+16. S0
            // keeps this pointer for all the flag tests below, because AddItem and the other
            // callees must preserve S0.
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 0x19A8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x19A8u, c.V0); }
            var lastSllResult7 = c.S5;
            c.V1 = (uint)lastSllResult7 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 21, 2, c.V1, lastSllResult7); }
            var lastAdduResult8 = c.V0;
            var lastAdduArg8 = c.V1;
            c.V0 = lastAdduResult8 + lastAdduArg8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lastAdduResult8, lastAdduArg8); }
            c.S0 = mem.ReadU32(c.V0 + 0x4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.V0 + 0x4u, c.S0); }
            c.S1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 18, c.S1); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // Walks a zero-terminated list of pointers at S0+0x10. The counter S1 is taken as a
            // signed 16-bit value and scaled by 4 through <<16 then >>14, so pass i reads
            // S0+0x10+4*i. The walk stops at the first zero pointer, and S1 is not used after the
            // loop.
            while (true)
            {
                // Interrupts.Poll runs once at the top of every pass. Keep it at the start of the
                // body if this loop is reshaped.
                Interrupts.Poll(c, m);
                var lastSllResult9 = c.S1;
                c.V0 = (uint)lastSllResult9 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, lastSllResult9); }
                var lastSraResult10 = c.V0;
                c.V0 = (uint)((int)lastSraResult10 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, lastSraResult10); }
                var lastAdduResult11 = c.A0;
                var lastAdduArg11 = c.V0;
                c.V0 = lastAdduResult11 + lastAdduArg11;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, lastAdduResult11, lastAdduArg11); }
                c.V0 = mem.ReadU32(c.V0 + 0x10u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x10u, c.V0); }
                if (c.V0 == 0)
                {
                    break;
                }
                // V1 is the entry's flag word. (V1 ^ 1) & 1 is 1 exactly when bit 0 is clear.
                // Entries with bit 0 set only compute V1 & 0x400 into V0 and set neither flag.
                c.V1 = mem.ReadU32(c.V0 + 0x0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 0x0u, c.V1); }
                var lastXoriResult12 = c.V1;
                c.V0 = lastXoriResult12 ^ 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 3, unchecked((ushort)0x0001), c.V0, lastXoriResult12); }
                var lastAndiResult13 = c.V0;
                c.V0 = lastAndiResult13 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0x0001), c.V0, lastAndiResult13); }
                if (c.V0 == 0)
                {
                    var lastAndiResult14 = c.V1;
                    c.V0 = lastAndiResult14 & 0x400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)0x0400), c.V0, lastAndiResult14); }
                }
                else
                {
                    var lastAndiResult15 = c.V1;
                    c.V0 = lastAndiResult15 & 0x400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)0x0400), c.V0, lastAndiResult15); }
                    // For an entry with bit 0 clear, bit 0x400 chooses S2 over S4, and different
                    // entries can set both. Examples: flags 0x400 set S2, flags 0x2 set S4, and
                    // flags 0x401 set neither.
                    if (c.V0 != 0)
                    {
                        c.S2 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                    }
                    else
                    {
                        c.S4 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                    }
                }
                var lastAdduResult16 = c.S1;
                // The counter is incremented after the flag tests and before the next pointer
                // read, so a zero pointer found at pass i ends the walk with S1 = i.
                c.S1 = lastAdduResult16 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)0x0001), c.S1, lastAdduResult16); }
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x80018E18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // GetNumberEnabledItems__5tMenu gets S0 in A0. Its V0 result is sign-extended from 16
            // bits and tested with < 2, so only a count of 2 or more adds the item 0x53 with 0x50.
            GetNumberEnabledItems__5tMenu(c, m);
            var lastSllResult17 = c.V0;
            c.V0 = (uint)lastSllResult17 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, lastSllResult17); }
            var lastSraResult18 = c.V0;
            c.V0 = (uint)((int)lastSraResult18 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, lastSraResult18); }
            var lastSltiResult19 = c.V0;
            c.V0 = (uint)((int)lastSltiResult19 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)0x0002), c.V0, lastSltiResult19); }
            if (c.V0 != 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A1 = 0x53u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0x50u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018E38u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
            // S2, set during the scan, adds the item 0x54 with 0xA0.
            if (c.S2 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A1 = 0x54u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0xA0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018E4Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
            // When S4 is set, the flag word at S0+0 picks the item: bit 0x10000 or bit 0x20000
            // gives 0x57, and neither gives 0x56, always with 0x4000 in A2. Example: flags 0x20000
            // fail the first test, pass the second and add 0x57. The A0 = 0 just before each A0 =
            // 1 is overwritten at once.
            if (c.S4 == 0)
            {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 0x10000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 0x0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x0u, c.V1); }
                var lastAndResult20 = c.V1;
                var lastAndArg20 = c.V0;
                c.V0 = lastAndResult20 & lastAndArg20;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lastAndResult20, lastAndArg20); }
                if (c.V0 != 0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.V0 = 0x20000u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    var lastAndResult21 = c.V1;
                    var lastAndArg21 = c.V0;
                    c.V0 = lastAndResult21 & lastAndArg21;
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, lastAndResult21, lastAndArg21); }
                    if (c.V0 != 0)
                    {
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                }
                if (c.A0 == 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = 0x56u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    c.A1 = 0x57u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
                c.A2 = 0x4000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018E98u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
            // The same global array is read again at S5*4, this time the word at +0x144. Only a
            // signed value above zero adds the item 0x55 with 0x1000, so 0 and negative values add
            // nothing.
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 + 0x19A8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x19A8u, c.V0); }
            var lastSllResult22 = c.S5;
            c.V1 = (uint)lastSllResult22 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 21, 2, c.V1, lastSllResult22); }
            var lastAdduResult23 = c.V0;
            var lastAdduArg23 = c.V1;
            c.V0 = lastAdduResult23 + lastAdduArg23;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lastAdduResult23, lastAdduArg23); }
            c.V0 = mem.ReadU32(c.V0 + 0x144u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 0x144u, c.V0); }
            if ((int)c.V0 <= 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A1 = 0x55u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0x1000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018EC4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
            // A nonzero word at S0+0x5C adds the item 0x58. A2 = 0xFFFF8000 is 0x8000 in its low
            // halfword, which is -32768 if read as a signed 16-bit value.
            c.V0 = mem.ReadU32(c.S0 + 0x5Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x5Cu, c.V0); }
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A1 = 0x58u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A2 = 0xFFFF8000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018EE0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
            // Chooses the last flag item. Bit 0x800 of the flag word gives 0x59. Otherwise 0x57 is
            // added when any of these holds: the word at +0x54 is nonzero, flag bit 0x400 is set,
            // the word at +0x60 is nonzero, or flag bit 4 is set. Both items use 8 in A2.
            // addFlagItem turns false only when none hold, which skips the shared call at the end.
            // Example: flags 4 with zero words at +0x54 and +0x60 adds 0x57.
            c.V1 = mem.ReadU32(c.S0 + 0x0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0x0u, c.V1); }
            var lastAndiResult24 = c.V1;
            c.V0 = lastAndiResult24 & 0x800u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)0x0800), c.V0, lastAndiResult24); }
            var addFlagItem = true;
            if (c.V0 == 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.V0 = mem.ReadU32(c.S0 + 0x54u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x54u, c.V0); }
                if (c.V0 != 0)
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                else
                {
                    c.A0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                    var lastAndiResult25 = c.V1;
                    c.V0 = lastAndiResult25 & 0x400u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)0x0400), c.V0, lastAndiResult25); }
                    if (c.V0 != 0)
                    {
                        c.A0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.S0 + 0x60u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x60u, c.V0); }
                        if (c.V0 != 0)
                        {
                            c.A0 = 1u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                    }
                }
                // A0 served as the boolean of the three earlier tests. Both branches reload S3
                // into A0 so the shared AddItem call below gets the object pointer.
                if (c.A0 != 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                    // Flag bit 4 is tested on a fresh read of S0+0, not on V1. This is the last
                    // chance for 0x57 when the three earlier tests all failed.
                    c.V0 = mem.ReadU32(c.S0 + 0x0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 0x0u, c.V0); }
                    var lastAndiResult26 = c.V0;
                    c.V0 = lastAndiResult26 & 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0x0004), c.V0, lastAndiResult26); }
                    if (c.V0 == 0)
                    {
                        addFlagItem = false;
                    }
                }
                if (addFlagItem)
                {
                    c.A1 = 0x57u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                }
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
                c.A1 = 0x59u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            if (addFlagItem)
            {
                c.A2 = 8u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80018F54u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
            }
        }
        // Goes back to the selected 18-byte stack record, whether or not the conditional block
        // ran. The halfword at record+2 being nonzero starts the pair walk. S2 holds the stack
        // base because S0 was needed for the entry pointer.
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0x90u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x90u, c.V0); }
        var lastAdduResult27 = c.SP;
        c.S2 = c.SP + 0x10u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, unchecked((short)0x0010), c.S2, lastAdduResult27); }
        var lastSllResult28 = c.V0;
        c.V1 = (uint)lastSllResult28 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 3, c.V1, lastSllResult28); }
        var lastAdduResult29 = c.V1;
        var lastAdduArg29 = c.V0;
        c.V1 = lastAdduResult29 + lastAdduArg29;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lastAdduResult29, lastAdduArg29); }
        var lastSllResult30 = c.V1;
        c.V1 = (uint)lastSllResult30 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, lastSllResult30); }
        var lastAdduResult31 = c.S2;
        var lastAdduArg31 = c.V1;
        c.V1 = lastAdduResult31 + lastAdduArg31;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, lastAdduResult31, lastAdduArg31); }
        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0x2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 0x2u, c.V0); }
        // V1 keeps the raw unsigned halfword at +0x90. The loop sign-extends it with <<16 then
        // >>16 before scaling it by 18.
        c.V1 = mem.ReadU16(c.S3 + 0x90u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x90u, c.V1); }
        if (c.V0 == 0)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            // Each pass passes the halfwords at record+2+4i and record+4+4i as A1 and A2 to
            // AddItem. The walk stops at the first pair whose first halfword is 0. Example: the
            // pairs (7,1), (9,2), (0,x) give two calls. The record address is rebuilt from +0x90
            // on every pass, so only S2 and the counter S1 carry across calls.
            while (true)
            {
                Interrupts.Poll(c, m);
                var lastSllResult32 = c.S1;
                c.A2 = (uint)lastSllResult32 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 17, 16, c.A2, lastSllResult32); }
                var lastSraResult33 = c.A2;
                c.A2 = (uint)((int)lastSraResult33 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 14, c.A2, lastSraResult33); }
                var lastSllResult34 = c.V1;
                c.V1 = (uint)lastSllResult34 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, lastSllResult34); }
                var lastSraResult35 = c.V1;
                c.V1 = (uint)((int)lastSraResult35 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, lastSraResult35); }
                var lastSllResult36 = c.V1;
                c.V0 = (uint)lastSllResult36 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 3, c.V0, lastSllResult36); }
                var lastAdduResult37 = c.V0;
                var lastAdduArg37 = c.V1;
                c.V0 = lastAdduResult37 + lastAdduArg37;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lastAdduResult37, lastAdduArg37); }
                var lastSllResult38 = c.V0;
                c.V0 = (uint)lastSllResult38 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, lastSllResult38); }
                var lastAdduResult39 = c.A2;
                var lastAdduArg39 = c.V0;
                c.A2 = lastAdduResult39 + lastAdduArg39;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, lastAdduResult39, lastAdduArg39); }
                var lastAdduResult40 = c.S2;
                var lastAdduArg40 = c.A2;
                c.A2 = lastAdduResult40 + lastAdduArg40;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 18, 6, c.A2, lastAdduResult40, lastAdduArg40); }
                c.A1 = (uint)(short)mem.ReadU16(c.A2 + 0x2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A2 + 0x2u, c.A1); }
                c.A2 = (uint)(short)mem.ReadU16(c.A2 + 0x4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A2 + 0x4u, c.A2); }
                // S0 is set to the stack base before the call and advanced to the next pair's
                // address after it. It is callee-saved, so AddItem cannot disturb it.
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 18, c.S0); }
                c.RA = 0x80018FB4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AddItem__11tDialogHelpss(c, m);
                var lastAdduResult41 = c.S1;
                c.V1 = lastAdduResult41 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 17, unchecked((short)0x0001), c.V1, lastAdduResult41); }
                c.S1 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 3, c.S1); }
                var lastSllResult42 = c.V1;
                c.V1 = (uint)lastSllResult42 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, lastSllResult42); }
                // The index at +0x90 is reread from the object after each AddItem call, not kept
                // in a register, so the next pair address uses the value stored in the object at
                // that moment.
                c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x90u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 0x90u, c.A0); }
                var lastSraResult43 = c.V1;
                c.V1 = (uint)((int)lastSraResult43 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 14, c.V1, lastSraResult43); }
                var lastSllResult44 = c.A0;
                c.V0 = (uint)lastSllResult44 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, lastSllResult44); }
                var lastAdduResult45 = c.V0;
                var lastAdduArg45 = c.A0;
                c.V0 = lastAdduResult45 + lastAdduArg45;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, lastAdduResult45, lastAdduArg45); }
                var lastSllResult46 = c.V0;
                c.V0 = (uint)lastSllResult46 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, lastSllResult46); }
                var lastAdduResult47 = c.V1;
                var lastAdduArg47 = c.V0;
                c.V1 = lastAdduResult47 + lastAdduArg47;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, lastAdduResult47, lastAdduArg47); }
                var lastAdduResult48 = c.S0;
                var lastAdduArg48 = c.V1;
                c.S0 = lastAdduResult48 + lastAdduArg48;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 3, c.S0, lastAdduResult48, lastAdduArg48); }
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0x2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0x2u, c.V0); }
                c.V1 = mem.ReadU16(c.S3 + 0x90u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x90u, c.V1); }
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
        }
        // +0xCE is cleared before nfs4_nfs4.func_800E4E08 runs and is then rebuilt from two global
        // byte pairs, so its bits reflect only this call.
        mem.WriteU16(c.S3 + 0xCEu, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S3 + 0xCEu, 0u); }
        c.RA = 0x80018FF4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800E4E08(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var lastAddiuResult49 = c.V0;
        // A0 is a global base address. The byte at +4 gates the first pair: only when it is zero
        // does the byte at +5 update +0xCE.
        c.A0 = c.V0 - 0x45Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)0xFBA4), c.A0, lastAddiuResult49); }
        c.V0 = (uint)mem.ReadU8(c.A0 + 0x4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0)
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        else
        {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 0x23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.V0 = (uint)mem.ReadU8(c.A0 + 0x5u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0xCEu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 0xCEu, c.A0); }
            // Both ORs start from the same loaded A0, so the second replaces the first. A byte at
            // +5 other than 0x23 sets bit 1 (value 1), and a byte equal to 0x23 sets bit 2 (value
            // 2), not both. The result is stored back to +0xCE.
            if (c.V0 != c.V1)
            {
                var lastOriResult50 = c.A0;
                c.V0 = lastOriResult50 | 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0001), c.V0, lastOriResult50); }
            }
            else
            {
                var lastOriResult51 = c.A0;
                c.V0 = lastOriResult51 | 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0001), c.V0, lastOriResult51); }
                var lastOriResult52 = c.A0;
                c.V0 = lastOriResult52 | 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0002), c.V0, lastOriResult52); }
            }
            mem.WriteU16(c.S3 + 0xCEu, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0xCEu, c.V0); }
            // V0 is reset to the upper address half on both paths because A0 was reused for the
            // +0xCE value, so the base has to be rebuilt before the second pair.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        var lastAddiuResult53 = c.V0;
        c.A0 = c.V0 - 0x45Cu;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)0xFBA4), c.A0, lastAddiuResult53); }
        // The second pair at +0x24 and +0x25 follows the same rule as the first and ORs into the
        // value just stored. Example: +5 equals 0x23 and +0x25 differs, so +0xCE becomes 2 and
        // then 3.
        c.V0 = (uint)mem.ReadU8(c.A0 + 0x24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        if (c.V0 != 0)
        {
            c.V1 = 0x23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        }
        else
        {
            c.V1 = 0x23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.V0 = (uint)mem.ReadU8(c.A0 + 0x25u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0xCEu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 0xCEu, c.A0); }
            if (c.V0 != c.V1)
            {
                var lastOriResult54 = c.A0;
                c.V0 = lastOriResult54 | 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0001), c.V0, lastOriResult54); }
            }
            else
            {
                var lastOriResult55 = c.A0;
                c.V0 = lastOriResult55 | 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0001), c.V0, lastOriResult55); }
                var lastOriResult56 = c.A0;
                c.V0 = lastOriResult56 | 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 4, unchecked((ushort)0x0002), c.V0, lastOriResult56); }
            }
            mem.WriteU16(c.S3 + 0xCEu, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0xCEu, c.V0); }
        }
        // Sets +0x6A to the largest textpixels result over the +0xCC entries, comparing signed
        // 16-bit values. With a count of 0 or less, +0x6A just stays 0. Example: results 80, 120
        // and 95 leave 120.
        c.V0 = (uint)(short)mem.ReadU16(c.S3 + 0xCCu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0xCCu, c.V0); }
        c.S1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        if ((int)c.V0 <= 0)
        {
            mem.WriteU16(c.S3 + 0x6Au, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S3 + 0x6Au, 0u); }
        }
        else
        {
            mem.WriteU16(c.S3 + 0x6Au, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S3 + 0x6Au, 0u); }
            var lastSllResult57 = c.S1;
            c.V0 = (uint)lastSllResult57 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, lastSllResult57); }
            while (true)
            {
                // Each pass sends the word at S3+0x94+4*i to textpixels in A0. The counter S1 is
                // pre-shifted by 16, and >>14 turns it into the signed byte offset 4*i.
                Interrupts.Poll(c, m);
                var lastSraResult58 = c.V0;
                c.V0 = (uint)((int)lastSraResult58 >> 14);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, lastSraResult58); }
                var lastAdduResult59 = c.S3;
                var lastAdduArg59 = c.V0;
                c.V0 = lastAdduResult59 + lastAdduArg59;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 19, 2, c.V0, lastAdduResult59, lastAdduArg59); }
                c.A0 = mem.ReadU32(c.V0 + 0x94u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0x94u, c.A0); }
                c.RA = 0x80019080u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.textpixels(c, m);
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6Au);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Au, c.V1); }
                var lastSltResult60 = c.V1;
                var lastSltArg60 = c.V0;
                c.V1 = (uint)((int)lastSltResult60 < (int)lastSltArg60 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lastSltResult60, lastSltArg60); }
                // The result in V0 replaces +0x6A only when the stored value is strictly smaller,
                // so equal widths leave the field unchanged.
                if (c.V1 != 0)
                {
                    mem.WriteU16(c.S3 + 0x6Au, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Au, c.V0); }
                }
                var lastAdduResult61 = c.S1;
                c.V0 = lastAdduResult61 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, unchecked((short)0x0001), c.V0, lastAdduResult61); }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                var lastSllResult62 = c.V0;
                c.V0 = (uint)lastSllResult62 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, lastSllResult62); }
                c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xCCu);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0xCCu, c.V1); }
                var lastSraResult63 = c.V0;
                c.V0 = (uint)((int)lastSraResult63 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, lastSraResult63); }
                var lastSltResult64 = c.V0;
                var lastSltArg64 = c.V1;
                c.V0 = (uint)((int)lastSltResult64 < (int)lastSltArg64 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lastSltResult64, lastSltArg64); }
                // The loop runs while i < count, rereading the count from +0xCC on each pass, and
                // the new S1 is shifted again for the next offset.
                if (c.V0 == 0)
                {
                    break;
                }
                var lastSllResult65 = c.S1;
                c.V0 = (uint)lastSllResult65 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, lastSllResult65); }
            }
            var lastSllResult66 = c.S1;
            c.V0 = (uint)lastSllResult66 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 16, c.V0, lastSllResult66); }
        }
        // Padding depends on +0xCE being exactly 3, meaning both byte-pair tests set their bits.
        // That case writes 70 to +0xD0 and adds 70 to +0x6A; every other value writes 40 and adds
        // 40. Example: maximum 120 with +0xCE = 1 gives 160 and +0xD0 = 40.
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xCEu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0xCEu, c.V1); }
        c.V0 = 0x3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0)
        {
            c.V1 = 0x28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.V0 = mem.ReadU16(c.S3 + 0x6Au);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x6Au, c.V0); }
            mem.WriteU16(c.S3 + 0xD0u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S3 + 0xD0u, c.V1); }
            var lastAdduResult67 = c.V0;
            c.V0 = lastAdduResult67 + 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0028), c.V0, lastAdduResult67); }
        }
        else
        {
            c.V1 = 0x28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            c.V0 = mem.ReadU16(c.S3 + 0x6Au);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x6Au, c.V0); }
            c.V1 = 0x46u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16(c.S3 + 0xD0u, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S3 + 0xD0u, c.V1); }
            var lastAdduResult68 = c.V0;
            c.V0 = lastAdduResult68 + 70;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0046), c.V0, lastAdduResult68); }
        }
        // +0x6A was read unsigned and the sum is stored with a 16-bit write, so only the low
        // halfword of the padded value is kept.
        mem.WriteU16(c.S3 + 0x6Au, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Au, c.V0); }
        // +0x6C gets 15 times the item count, computed as (count<<4) - count, but only when the
        // count is 2 or more; otherwise it gets 0. Example: 5 items give 80-5 = 75, and 1 item
        // gives 0.
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0xCCu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0xCCu, c.V1); }
        var lastSltiResult69 = c.V1;
        c.V0 = (uint)((int)lastSltiResult69 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, unchecked((short)0x0002), c.V0, lastSltiResult69); }
        if (c.V0 == 0)
        {
            var lastSllResult70 = c.V1;
            c.V0 = (uint)lastSllResult70 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, lastSllResult70); }
            var lastSubuResult71 = c.V0;
            var lastSubuArg71 = c.V1;
            c.V0 = lastSubuResult71 - lastSubuArg71;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lastSubuResult71, lastSubuArg71); }
            mem.WriteU16(c.S3 + 0x6Cu, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Cu, c.V0); }
        }
        else
        {
            var lastSllResult72 = c.V1;
            c.V0 = (uint)lastSllResult72 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, lastSllResult72); }
            mem.WriteU16(c.S3 + 0x6Cu, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S3 + 0x6Cu, 0u); }
        }
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // A2 keeps 0x80050000 so the global pointer at +0x2EF4 can be reloaded for the blend
        // further down. A0 gets that pointer now for the minimum test.
        c.A2 = 0x80050000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6Au);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Au, c.V1); }
        // Computes (global word - +0x6A) / 2 into +0x66, rounding toward zero: the sign bit from
        // >>31 is added before the arithmetic shift. Example: 300 - 101 = 199 gives 99, and -5
        // becomes -4 and then -2.
        c.V0 = mem.ReadU32(c.V0 - 0x1098u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 0x1098u, c.V0); }
        c.A0 = mem.ReadU32(c.A2 + 0x2EF4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 0x2EF4u, c.A0); }
        var lastSubuResult73 = c.V0;
        var lastSubuArg73 = c.V1;
        c.V0 = lastSubuResult73 - lastSubuArg73;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lastSubuResult73, lastSubuArg73); }
        var lastSrlResult74 = c.V0;
        c.V1 = lastSrlResult74 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, lastSrlResult74); }
        var lastAdduResult75 = c.V0;
        var lastAdduArg75 = c.V1;
        c.V0 = lastAdduResult75 + lastAdduArg75;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lastAdduResult75, lastAdduArg75); }
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Cu, c.V1); }
        var lastSraResult76 = c.V0;
        c.V0 = (uint)((int)lastSraResult76 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, lastSraResult76); }
        mem.WriteU16(c.S3 + 0x66u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x66u, c.V0); }
        // +0x68 gets (240 - +0x6C) / 2 with the same toward-zero rounding. Example: +0x6C = 75
        // gives 165 and then 82.
        c.V0 = 0xF0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var lastSubuResult77 = c.V0;
        var lastSubuArg77 = c.V1;
        c.V0 = lastSubuResult77 - lastSubuArg77;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lastSubuResult77, lastSubuArg77); }
        var lastSrlResult78 = c.V0;
        c.V1 = lastSrlResult78 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, lastSrlResult78); }
        var lastAdduResult79 = c.V0;
        var lastAdduArg79 = c.V1;
        c.V0 = lastAdduResult79 + lastAdduArg79;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, lastAdduResult79, lastAdduArg79); }
        var lastSraResult80 = c.V0;
        c.V0 = (uint)((int)lastSraResult80 >> 1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, lastSraResult80); }
        mem.WriteU16(c.S3 + 0x68u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x68u, c.V0); }
        // Raises +0x6A to at least the signed halfword at A0+0x70 plus 20. Both branches compute
        // V0+20, and only the store depends on the comparison. Example: +0x70 = 150 and a value of
        // 160 fails 160 < 170, so +0x6A becomes 170.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x70u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 0x70u, c.V0); }
        c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6Au);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Au, c.V1); }
        var lastAdduResult81 = c.V0;
        c.V0 = lastAdduResult81 + 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0014), c.V0, lastAdduResult81); }
        var lastSltResult82 = c.V1;
        var lastSltArg82 = c.V0;
        c.V1 = (uint)((int)lastSltResult82 < (int)lastSltArg82 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, lastSltResult82, lastSltArg82); }
        c.V0 = mem.ReadU16(c.A0 + 0x70u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 0x70u, c.V0); }
        if (c.V1 == 0)
        {
            var lastAdduResult83 = c.V0;
            c.V0 = lastAdduResult83 + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0014), c.V0, lastAdduResult83); }
        }
        else
        {
            var lastAdduResult84 = c.V0;
            c.V0 = lastAdduResult84 + 20;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0014), c.V0, lastAdduResult84); }
            mem.WriteU16(c.S3 + 0x6Au, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Au, c.V0); }
        }
        // After the minimum, +0x6A gains 20 and +0x6C gains 10. A1 = T0 - word at S3+0x74 is the
        // difference that gates the blend.
        c.V1 = 0x80140000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.V0 = mem.ReadU16(c.S3 + 0x6Au);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x6Au, c.V0); }
        c.T0 = mem.ReadU32(c.V1 - 0x1074u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1 - 0x1074u, c.T0); }
        c.V1 = mem.ReadU32(c.S3 + 0x74u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 0x74u, c.V1); }
        var lastAdduResult85 = c.V0;
        c.V0 = lastAdduResult85 + 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x0014), c.V0, lastAdduResult85); }
        mem.WriteU16(c.S3 + 0x6Au, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Au, c.V0); }
        c.V0 = mem.ReadU16(c.S3 + 0x6Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 0x6Cu, c.V0); }
        var lastSubuResult86 = c.T0;
        var lastSubuArg86 = c.V1;
        c.A1 = lastSubuResult86 - lastSubuArg86;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 8, 3, c.A1, lastSubuResult86, lastSubuArg86); }
        var lastAdduResult87 = c.V0;
        c.V0 = lastAdduResult87 + 10;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x000A), c.V0, lastAdduResult87); }
        mem.WriteU16(c.S3 + 0x6Cu, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x6Cu, c.V0); }
        var lastSltiuResult88 = c.A1;
        c.V0 = (uint)(lastSltiuResult88 < 50u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 5, unchecked((ushort)0x0032), c.V0, lastSltiuResult88); }
        // The unsigned < 50 test admits only differences 0..49. If the word at +0x74 is larger
        // than T0, the subtraction wraps to a huge value and the blend is skipped.
        if (c.V0 != 0)
        {
            c.A0 = mem.ReadU32(c.A2 + 0x2EF4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A2 + 0x2EF4u, c.A0); }
            // a (halfword at G+0x550) and b (G+0x552) come from the global object G, and each is
            // doubled as a 16-bit value through <<17 then >>16. With d the difference, the blend
            // sets +0x6A = 2a + (+0x6A - 2a)*d/50 and +0x6C = 2b + (+0x6C - 2b)*d/50. Example: a =
            // 10, +0x6A = 220, d = 25 gives 20 + 200*25/50 = 120.
            c.A2 = (uint)(short)mem.ReadU16(c.A0 + 0x550u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(6, c.A0 + 0x550u, c.A2); }
            c.V1 = (uint)(short)mem.ReadU16(c.S3 + 0x6Au);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Au, c.V1); }
            var lastSllResult89 = c.A2;
            c.V0 = (uint)lastSllResult89 << 17;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 17, c.V0, lastSllResult89); }
            var lastSraResult90 = c.V0;
            c.V0 = (uint)((int)lastSraResult90 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, lastSraResult90); }
            var lastSubuResult91 = c.V1;
            var lastSubuArg91 = c.V0;
            c.V1 = lastSubuResult91 - lastSubuArg91;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, lastSubuResult91, lastSubuArg91); }
            var lastMultArg10 = c.V1;
            var lastMultArg20 = c.A1;
            // The signed product's low word is kept in A3 as the numerator for the width term. The
            // height term's product follows in V1.
            var lastMultiplyResult = (long)(int)lastMultArg10 * (long)(int)lastMultArg20;
            c.LO = (uint)lastMultiplyResult;
            c.HI = (uint)(lastMultiplyResult >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 5, c.HI, c.LO, lastMultArg10, lastMultArg20, true); }
            c.A1 = (uint)(short)mem.ReadU16(c.A0 + 0x552u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A0 + 0x552u, c.A1); }
            c.A0 = (uint)(short)mem.ReadU16(c.S3 + 0x6Cu);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S3 + 0x6Cu, c.A0); }
            c.V0 = mem.ReadU32(c.S3 + 0x74u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 0x74u, c.V0); }
            var lastSllResult93 = c.A1;
            c.V1 = (uint)lastSllResult93 << 17;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 17, c.V1, lastSllResult93); }
            var lastSraResult94 = c.V1;
            c.V1 = (uint)((int)lastSraResult94 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, lastSraResult94); }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(7, c.A3, c.LO); }
            var lastSubuResult95 = c.A0;
            var lastSubuArg95 = c.V1;
            c.A0 = lastSubuResult95 - lastSubuArg95;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 3, c.A0, lastSubuResult95, lastSubuArg95); }
            var lastSubuResult96 = c.T0;
            var lastSubuArg96 = c.V0;
            // T0 minus the word at +0x74 is recomputed here, giving the same d as A1 had, because
            // A1 now holds the raw halfword from +0x552.
            c.V0 = lastSubuResult96 - lastSubuArg96;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 8, 2, c.V0, lastSubuResult96, lastSubuArg96); }
            var lastMultArg11 = c.A0;
            var lastMultArg21 = c.V0;
            var lastMultiplyResult0 = (long)(int)lastMultArg11 * (long)(int)lastMultArg21;
            c.LO = (uint)lastMultiplyResult0;
            c.HI = (uint)(lastMultiplyResult0 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 2, c.HI, c.LO, lastMultArg11, lastMultArg21, true); }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
            // An unsigned multiply by 0x51EB851F with the high word shifted right by 4 gives
            // floor(x/50) for any unsigned 32-bit x, since 2^36/50 is about 1374389534.7 and the
            // constant is 1374389535. Example: x = 5000 gives a high word of 1600, and >>4 gives
            // 100. A negative product is divided as its unsigned value.
            c.V0 = 0x51EB0000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            var lastOriResult97 = c.V0;
            c.V0 = lastOriResult97 | 34079u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)0x851F), c.V0, lastOriResult97); }
            var lastMultArg12 = c.A3;
            var lastMultArg22 = c.V0;
            var lastMultiplyResult1 = (ulong)lastMultArg12 * (ulong)lastMultArg22;
            c.LO = (uint)lastMultiplyResult1;
            c.HI = (uint)(lastMultiplyResult1 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 2, c.HI, c.LO, lastMultArg12, lastMultArg22, false); }
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(7, c.A3, c.HI); }
            var lastMultArg13 = c.V1;
            var lastMultArg23 = c.V0;
            var lastMultiplyResult2 = (ulong)lastMultArg13 * (ulong)lastMultArg23;
            c.LO = (uint)lastMultiplyResult2;
            c.HI = (uint)(lastMultiplyResult2 >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, lastMultArg13, lastMultArg23, false); }
            // The raw halfwords are doubled here without the earlier 16-bit sign trick. Only the
            // low 16 bits are stored, so they match the 2a and 2b used in the differences.
            var lastSllResult98 = c.A2;
            c.A2 = (uint)lastSllResult98 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 1, c.A2, lastSllResult98); }
            var lastSllResult99 = c.A1;
            c.A1 = (uint)lastSllResult99 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 1, c.A1, lastSllResult99); }
            var lastMfhiResult100 = c.A3;
            c.V0 = (uint)lastMfhiResult100 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 7, 4, c.V0, lastMfhiResult100); }
            var lastAdduResult101 = c.A2;
            var lastAdduArg101 = c.V0;
            c.A2 = lastAdduResult101 + lastAdduArg101;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, lastAdduResult101, lastAdduArg101); }
            mem.WriteU16(c.S3 + 0x6Au, (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.S3 + 0x6Au, c.A2); }
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
            var lastMfhiResult102 = c.V1;
            c.V0 = (uint)lastMfhiResult102 >> 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 4, c.V0, lastMfhiResult102); }
            var lastAdduResult103 = c.A1;
            var lastAdduArg103 = c.V0;
            c.A1 = lastAdduResult103 + lastAdduArg103;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, lastAdduResult103, lastAdduArg103); }
            mem.WriteU16(c.S3 + 0x6Cu, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.S3 + 0x6Cu, c.A1); }
        }
        // Final placement: +0x68 becomes 20 and +0x66 becomes 0x1F9 (505) minus +0x6A, using the
        // unsigned halfword and a 16-bit store. Example: +0x6A = 120 gives 385.
        c.V1 = mem.ReadU16(c.S3 + 0x6Au);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S3 + 0x6Au, c.V1); }
        c.V0 = 0x14u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.S3 + 0x68u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x68u, c.V0); }
        c.V0 = 0x1F9u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        var lastSubuResult104 = c.V0;
        var lastSubuArg104 = c.V1;
        c.V0 = lastSubuResult104 - lastSubuArg104;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, lastSubuResult104, lastSubuArg104); }
        mem.WriteU16(c.S3 + 0x66u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 0x66u, c.V0); }
        // Reloads RA and S0-S5 from the same slots the prologue filled and releases the 0x48-byte
        // frame. Nothing reads S3 after this point, so restoring the caller's S3 is safe.
        c.RA = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 64u, c.RA); }
        c.S5 = mem.ReadU32(c.SP + 60u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 48u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 44u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        var stackPointer = c.SP;
        c.SP += 0x48u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x0048), c.SP, stackPointer); }
    }
}
