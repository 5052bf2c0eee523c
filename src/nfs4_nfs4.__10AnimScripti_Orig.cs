/*
 * Builds animation-script objects in emulated PlayStation memory. The code is translated MIPS that
 * works on a CpuContext register file. Every body takes the object pointer in A0 and allocates a
 * word array through func_800A48E8. It stores that array's address at object+16 and fills it. It
 * then writes 6 to object+8 and a word loaded from a fixed global address to object+0, and returns
 * the object in V0. The fill comes either from a global word table indexed by the arguments or, in
 * the Group variant, from the addresses of matching records in a group. The two public wrappers
 * let a hook registered in __HookSlots replace the body, and each body spills callee-saved
 * registers and RA to a stack frame and restores them, so callers see them unchanged.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Single-index form: A0 is the object and A1 an index into the global word table. It allocates
    /// one 4-byte slot and copies table[A1] into it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __10AnimScripti_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        // Opens a 32-byte frame with S0 at +16, S1 at +20 and RA at +24, matching the restores at
        // the end of the method.
        uint spBefore = c.SP;
        c.SP = c.SP - 32u;
        // Each Pgxp line mirrors the preceding register or memory operation into the precision
        // tracker, and only while tracking is on. Keep the register numbers and values in step
        // with the real operation when editing it.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // The arguments move into S1 and S0 because the allocator call may overwrite A0 and A1.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        c.A0 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // RA is loaded with the fixed return address that the called routine sees, as a real
        // jump-and-link would set it.
        c.RA = 2147961952u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800A48E8(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint tableHi = c.V0;
        // Table base is the loaded upper half minus 2800. The two-index form computes the same
        // base, so both read one shared table.
        c.V0 = c.V0 - 2800u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2800, c.V0, tableHi);
        uint index = c.S0;
        // Scales the index to a byte offset. For example, A1 = 5 gives offset 20, the sixth word
        // of the table.
        c.S0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, index);
        uint offset = c.S0;
        uint tableBase = c.V0;
        c.S0 = offset + tableBase;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, offset, tableBase);
        // Stores the new array's address at object+16 before filling it. Later code finds the
        // entries through this field.
        mem.WriteU32(c.S1 + 16u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 16u, c.A0);
        c.V1 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        mem.WriteU32(c.A0, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Loads the word at upper half minus 3224. The tail writes this word to object+0.
        c.A0 = mem.ReadU32(c.V1 - 3224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 3224u, c.A0);
        c.V1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // The tail is identical in all three bodies: 6 goes to object+8, the global word goes to
        // object+0, and V0 already holds the object as the return value.
        mem.WriteU32(c.V0 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        // Restores RA, S1 and S0 from the slots written on entry, then pops the frame.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spAfter = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spAfter);
        return;
    }

    /// <summary>
    /// Dispatches through hook slot 468. A registered hook runs instead of the original body, so it
    /// must produce the whole result itself, including V0 and the object fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(468)]
    public static void __10AnimScriptii(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[468];
        if (hook != null) { hook(c, m); return; }
        __10AnimScriptii_Orig(c, m);
    }

    /// <summary>
    /// Range form: A0 is the object, A1 a start index and A2 a count. It copies table[start]
    /// through table[start+count-1] into a new count-word array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __10AnimScriptii_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint spBefore = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
        mem.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        uint count = c.S0;
        // The allocation size is count times 4. For a count of 3, the allocator receives 12.
        c.A0 = c.S0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 2, c.A0, count);
        c.RA = 2147962068u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800A48E8(c, m);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        // The signed test means a zero or negative count still calls the allocator and stores its
        // result at object+16, but copies nothing.
        if ((int)c.S0 <= 0)
        {
            mem.WriteU32(c.S1 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16u, c.V0);
        }
        else
        {
            mem.WriteU32(c.S1 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 16u, c.V0);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint tableHi = c.V0;
            c.A2 = c.V0 - 2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -2800, c.A2, tableHi);
            uint firstIndex = c.A1;
            // A0 holds the destination byte offset for the current index A1. It is recomputed
            // after each increment, so it always equals A1 times 4.
            c.A0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, firstIndex);

            while (true)
            {
                // Polls emulated interrupts once per iteration so that they can be delivered while
                // the loop runs.
                Interrupts.Poll(c, m);
                uint start = c.S2;
                uint index = c.A1;
                // The source slot is start plus index. For example, start 3 and index 1 give slot
                // 4, which is byte offset 16 from the table base.
                c.V0 = start + index;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 5, c.V0, start, index);
                uint oldIndex = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, oldIndex);
                uint slot = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, slot);
                uint slotOffset = c.V0;
                uint tableBase = c.A2;
                c.V0 = slotOffset + tableBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, slotOffset, tableBase);
                // The entries base is reread from object+16 on every pass rather than kept in a
                // register.
                c.V1 = mem.ReadU32(c.S1 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 16u, c.V1);
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                uint entryOffset = c.A0;
                uint entriesBase = c.V1;
                c.A0 = entryOffset + entriesBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, entryOffset, entriesBase);
                mem.WriteU32(c.A0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                uint current = c.A1;
                uint limit = c.S0;
                // A signed comparison of the incremented index against count. The loop therefore
                // runs exactly count times when count is positive.
                c.V0 = (int)current < (int)limit ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 16, c.V0, current, limit);
                if (c.V0 == 0u)
                {
                    break;
                }
                uint nextIndex = c.A1;
                c.A0 = c.A1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, nextIndex);
            }

            uint lastIndex = c.A1;
            c.A0 = c.A1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 2, c.A0, lastIndex);
        }

        // Common tail: stamps 6 and the global word into the object and returns it in V0.
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = mem.ReadU32(c.V1 - 3224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 3224u, c.A0);
        c.V1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.V0 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        c.RA = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spAfter = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spAfter);
        return;
    }

    /// <summary>
    /// Dispatches through hook slot 469. A registered hook replaces the Group body entirely.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(469)]
    public static void __10AnimScriptP5Groupiii(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[469];
        if (hook != null) { hook(c, m); return; }
        __10AnimScriptP5Groupiii_Orig(c, m);
    }

    /// <summary>
    /// Group form: A0 is the object, A1 a group pointer, and A2 and A3 two byte keys, with a fifth
    /// argument passed on the stack. It collects the addresses of records whose byte at +2 equals
    /// A2 and whose byte at +13 equals A3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __10AnimScriptP5Groupiii_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint spBefore = c.SP;
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // After the 40-byte frame is opened, SP+56 is the caller's SP+16, the o32 slot for the
        // fifth argument. That argument sets the allocation size in words.
        c.A0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 56u, c.A0);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        mem.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        c.S4 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        uint groupBase = c.A1;
        // Group layout: a record count word at +0, with records starting at +4. S0 walks the
        // records.
        c.S0 = c.A1 + 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 5, 4, c.S0, groupBase);
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.S1 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A1, c.S1);
        uint capacity = c.A0;
        // The capacity is scaled by 4 for the allocator, so a capacity of 8 requests 32 bytes.
        c.A0 = c.A0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, capacity);
        c.RA = 2147962244u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800A48E8(c, m);
        uint remaining = c.S1;
        // The count is predecremented, so a count of 0 becomes 0xFFFFFFFF, which matches the
        // sentinel and skips the loop entirely.
        c.S1 = c.S1 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, remaining);
        mem.WriteU32(c.S2 + 16u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 16u, c.V0);
        c.V0 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.S1 == c.V0)
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        }
        else
        {
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // A1 holds the 0xFFFFFFFF sentinel that ends the walk once the remaining counter
            // passes zero.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);

            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The key byte is zero-extended and compared with the full 32-bit register. Only
                // key values from 0 to 255 can ever match.
                if (c.V0 == c.S3)
                {
                    c.V0 = mem.ReadU8(c.S0 + 13u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != c.S4)
                    {
                        uint skippedIndex = c.A0;
                        c.V0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, skippedIndex);
                    }
                    else
                    {
                        // A match appends the record's address at entries + 4 times the match
                        // count. For example, the third match lands at entries+8. The loop itself
                        // does not compare matches against the capacity.
                        uint index = c.A0;
                        c.V0 = c.A0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, index);
                        c.V1 = mem.ReadU32(c.S2 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
                        uint oldIndex = c.A0;
                        c.A0 = c.A0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, oldIndex);
                        uint entryOffset = c.V0;
                        uint entriesBase = c.V1;
                        c.V0 = entryOffset + entriesBase;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entryOffset, entriesBase);
                        mem.WriteU32(c.V0, c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.V0, c.S0);
                    }
                }
                // Each record starts with its own length as a signed halfword, and the walk
                // advances by that length. Records can therefore differ in size.
                c.V0 = (uint)(short)(mem.ReadU16(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                uint left = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, -1, c.S1, left);
                // Traced for a count of 2: S1 starts at 1 and falls to 0 after the first record,
                // which advances the walk. After the second record it reaches the sentinel and the
                // loop stops, so both records are examined.
                if (c.S1 == c.A1)
                {
                    break;
                }
                uint record = c.S0;
                uint recordSize = c.V0;
                c.S0 = record + recordSize;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, record, recordSize);
            }

            uint lastRecord = c.S0;
            uint lastSize = c.V0;
            c.S0 = lastRecord + lastSize;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lastRecord, lastSize);
        }

        // Same tail as the other bodies: sets object+8 to 6 and object+0 to the global word, and
        // returns the object in V0.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.A0 = mem.ReadU32(c.V1 - 3224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 - 3224u, c.A0);
        c.V1 = 6u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.V0 + 8u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8u, c.V1);
        mem.WriteU32(c.V0, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
        // Restores RA and S4 through S0 from the frame slots used on entry, then releases the 40
        // bytes.
        c.RA = mem.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spAfter = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, spAfter);
        return;
    }
}
