/*
 * Handles one input key for a menu record. The menu pointer arrives in A0, a pointer to the key
 * word in A2 and a pointer to a command record in A3, and the method may rewrite both the key word
 * and the command record in place. Flag bits in the menu's first word first swap the key values
 * 8192 and 2. The entry picked by the index at menu+8, from the pointer list at menu+16, then gets
 * a call through its own table, after which the key is re-read and matched against 16, 1024, 512,
 * 8192, 4, 8 and 2. The 1024 and 512 cases step the index forward or backward through the list,
 * skipping entries whose first word has bit 0 set, and play a front-end sound if the index
 * changed; many cases finish by writing 1 into the key word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime;


namespace Recompiled;

public static partial class nfs4_front
{
    // Stack frame: 32 bytes
    // Mangled: ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__5tMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        uint sp = c.SP;
        // The 32-byte frame holds S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28; the
        // epilogue reads back from exactly these offsets, so they must stay in step.
        c.SP = c.SP - 32u;
        // Each Pgxp call after an operation records that operation's register or memory effect for
        // the precision tracker, using values already computed, and is skipped when tracking is
        // off.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -32, c.SP, sp);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The menu pointer (A0), key pointer (A2) and command pointer (A3) are copied into S0, S2
        // and S1 so they survive the calls below, which are set up by overwriting A0, A1, A2 and
        // A3.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 6, c.S2);
        mem.WriteU32(c.SP + 28, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // Bit value 4 of the menu's first word enables turning key 8192 into 2.
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0, c.V0);
        { uint _lhs = c.V0; c.V0 = c.V0 & 4u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 4, c.V0, _lhs); }
        // S1 is loaded from A3 on both branches, so everything later can rely on it whichever way
        // this test goes.
        if (c.V0 == 0)
        {
            c.S1 = c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 7, c.S1);
        }
        else
        {
            c.S1 = c.A3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 7, c.S1);
            c.V1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2, c.V1);
            c.V0 = 8192u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // Only the exact value 8192 is rewritten; any other key keeps its value and V0 is just
            // left at 2.
            if (c.V1 != c.V0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2, c.V0);
            }
        }
        // Bit value 65536 of the same flags word does the reverse, turning key 2 into 8192.
        // Because it runs after the first remap, a menu with both bits set turns key 2 into 8192
        // and leaves 8192 as it was (8192 -> 2 -> 8192).
        c.V0 = mem.ReadU32(c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0, c.V0);
        c.V1 = 65536u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        { uint _lhs = c.V0; uint _rhs = c.V1; c.V0 = _lhs & _rhs; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _lhs, _rhs); }
        if (c.V0 == 0)
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.V1 = mem.ReadU32(c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2, c.V1);
            // Only a key that is exactly 2 at this point is rewritten to 8192.
            if (c.V1 != c.V0)
            {
                c.V0 = 8192u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 8192u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S2, c.V0);
            }
        }
        // The word at menu+8 indexes a list of 4-byte pointers starting at menu+16; for index 3
        // the entry is read from menu+16+12 = menu+28.
        c.V0 = mem.ReadU32(c.S0 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S0 + 8, c.V0);
        { uint _lhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs); }
        { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
        c.V1 = mem.ReadU32(c.V0 + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.V0 + 16, c.V1);
        // A zero entry skips the call; A2 is set to the key pointer on both paths.
        if (c.V1 == 0)
        {
            c.A2 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 18, c.A2);
        }
        else
        {
            c.A2 = c.S2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 18, c.A2);
            // The entry's word at +24 points to a table: that table's signed halfword at +24 is
            // added to the entry pointer to form A0, and its word at +28 is the address that gets
            // called.
            c.V0 = mem.ReadU32(c.V1 + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 24, c.V0);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(7, 17, c.A3);
            // The halfword is sign-extended, so a stored 0xFFF8 subtracts 8 from the entry pointer
            // rather than adding 65528.
            c.A0 = (uint)(short)mem.ReadU16(c.V0 + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(4, c.V0 + 24, c.A0);
            c.V0 = mem.ReadU32(c.V0 + 28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0 + 28, c.V0);
            { uint _lhs = c.V1; uint _rhs = c.A0; c.A0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _lhs, _rhs); }
            // The dispatched call receives the adjusted pointer in A0, the caller's A1 untouched,
            // the key pointer in A2 and the command pointer in A3.
            c.RA = 0x80025640u;
            Dispatcher.Call(c, m, c.V0);
        }
        // The key is read again because the call above was given its pointer and may have changed
        // it; every test below uses this fresh value in V1.
        c.V1 = mem.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S2, c.V1);
        c.V0 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Key 16 writes 4 into the command record's first word and replaces the key with 1.
        if (c.V1 == c.V0)
        {
            { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, _lhs); }
            c.V0 = 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S1, c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2, c.V0);
        }
        else
        {
            { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 17 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 17, c.V0, _lhs); }
            // Keys are split by signed comparison: 17 and above go here, while anything below 17,
            // negative values included, goes to the branch for 4, 8 and 2.
            if (c.V0 == 0)
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V0 = 1024u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Key 1024 steps the index at menu+8 forward.
                if (c.V1 == c.V0)
                {
                    { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 1025 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 1025, c.V0, _lhs); }
                    // The starting index is kept in A0 so the result of the loop can be compared
                    // with it afterwards.
                    c.A0 = mem.ReadU32(c.S0 + 8);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.S0 + 8, c.A0);
                    // Each pass adds 1 to the index and then repeats while the entry now selected
                    // has bit 0 set in its first word. Example: with entries 0..2 set and entry 3
                    // zero, index 2 goes to 3, finds zero and wraps to 0.
                    do
                    {
                        // The interrupt layer is polled once on every pass of this loop.
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                        { uint _lhs = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _lhs); }
                        mem.WriteU32(c.S0 + 8, c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                        { uint _lhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs); }
                        { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
                        c.V0 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                        if (c.V0 == 0)
                        {
                            // A zero entry ends the list, so the forward step wraps the stored
                            // index to 0.
                            mem.WriteU32(c.S0 + 8, 0u);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(0, c.S0 + 8, 0u);
                        }
                        // V1 holds the index as stored, so after the loop it is the final position
                        // used in the comparison below.
                        c.V1 = mem.ReadU32(c.S0 + 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                        { uint _lhs = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _lhs); }
                        { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
                        c.V0 = mem.ReadU32(c.V0 + 16);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.V0, c.V0);
                        { uint _lhs = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _lhs); }
                    }
                    while (c.V0 != 0);
                    // Front-end sound 4 is played only when the index ended somewhere other than
                    // where it started; either way the key becomes 1 at the write below.
                    if (c.V1 == c.A0)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.A0 = 4u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(4, c.A0);
                        c.RA = 0x800257dcu;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(c.S2, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S2, c.V0);
                }
                else
                {
                    { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 1025 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 1025, c.V0, _lhs); }
                    // Keys 1025 and above: only 8192 is handled, and any other value leaves key
                    // and command untouched.
                    if (c.V0 == 0)
                    {
                        c.V0 = 512u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.V0 = 8192u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            // A nonzero word at menu+96 is called as a handler with the command
                            // pointer in A0, and the key then becomes 1.
                            c.V0 = mem.ReadU32(c.S0 + 96);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                            if (c.V0 != 0)
                            {
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 0x8002581cu;
                                Dispatcher.Call(c, m, c.V0);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.S2, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S2, c.V0);
                            }
                            else
                            {
                                // Without that handler the menu's flag word decides: bit 0 writes
                                // command 5, otherwise bit 1 writes command 6, each time setting
                                // the key to 1; with neither bit set nothing is written.
                                c.A0 = mem.ReadU32(c.S0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(4, c.S0, c.A0);
                                { uint _lhs = c.A0; c.V0 = c.A0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, _lhs); }
                                if (c.V0 != 0)
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.S1, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(2, c.S1, c.V0);
                                    c.V0 = 1u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.S2, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(2, c.S2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 5u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(2, c.V0);
                                    { uint _lhs = c.A0; c.V0 = c.A0 & 2u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 2, c.V0, _lhs); }
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 6u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 6u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(2, c.V0);
                                        mem.WriteU32(c.S1, c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(2, c.S1, c.V0);
                                        c.V0 = 1u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(2, c.V0);
                                        mem.WriteU32(c.S2, c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sw(2, c.S2, c.V0);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 512u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Keys 17 to 1023: only 512 is handled, and it steps the index backward.
                        if (c.V1 == c.V0)
                        {
                            // As in the forward case, the starting index is kept in A0 for the
                            // change test after the loop.
                            c.A0 = mem.ReadU32(c.S0 + 8);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(4, c.S0 + 8, c.A0);
                            do
                            {
                                // The interrupt layer is polled on every pass of the outer loop.
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU32(c.S0 + 8);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                                // A positive index just drops by 1. At 0 or below the index wraps:
                                // if the entry after it is zero it stays put, otherwise the inner
                                // loop moves it to the last nonzero entry.
                                if ((int)c.V0 > 0)
                                {
                                    { uint _lhs = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _lhs); }
                                    mem.WriteU32(c.S0 + 8, c.V0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                                }
                                else
                                {
                                    { uint _lhs = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _lhs); }
                                    { uint _lhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs); }
                                    { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
                                    c.V0 = mem.ReadU32(c.V0 + 16);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                                    if (c.V0 != 0)
                                    {
                                        // Each inner pass stores index+1 and reads the entry at
                                        // the old index+2, the one after the new index, stopping
                                        // when that is zero. Example: entries 0..3 set and entry 4
                                        // zero move the index 0 -> 1 -> 2 -> 3, stopping because
                                        // entry 4 is zero.
                                        do
                                        {
                                            Interrupts.Poll(c, m);
                                            c.V0 = mem.ReadU32(c.S0 + 8);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Lw(2, c.S0 + 8, c.V0);
                                            { uint _lhs = c.V0; c.V1 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, _lhs); }
                                            { uint _lhs = c.V0; c.V0 = c.V0 + 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, _lhs); }
                                            { uint _lhs = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _lhs); }
                                            { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
                                            mem.WriteU32(c.S0 + 8, c.V1);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sw(3, c.S0 + 8, c.V1);
                                            c.V0 = mem.ReadU32(c.V0 + 16);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                                        }
                                        while (c.V0 != 0);
                                    }
                                }
                                // As in the forward loop, the whole step repeats while the newly
                                // selected entry has bit 0 set in its first word.
                                c.V1 = mem.ReadU32(c.S0 + 8);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S0 + 8, c.V1);
                                { uint _lhs = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _lhs); }
                                { uint _lhs = c.S0; uint _rhs = c.V0; c.V0 = _lhs + _rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _lhs, _rhs); }
                                c.V0 = mem.ReadU32(c.V0 + 16);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0 + 16, c.V0);
                                c.V0 = mem.ReadU32(c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V0, c.V0);
                                { uint _lhs = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, _lhs); }
                            }
                            while (c.V0 != 0);
                            // Front-end sound 3 marks a change of index; the key becomes 1 whether
                            // or not it changed.
                            if (c.V1 == c.A0)
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                c.A0 = 3u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(4, c.A0);
                                c.RA = 0x80025768u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                                c.V0 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                            }
                            mem.WriteU32(c.S2, c.V0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Sw(2, c.S2, c.V0);
                        }
                    }
                }
            }
            else
            {
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Key 4 calls the help display with the word at 0x80050000+6568 in A0 and 0 in A1;
                // the key and command are left as they are.
                if (c.V1 == c.V0)
                {
                    { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, _lhs); }
                    c.V0 = 0x80050000u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.A0 = mem.ReadU32(c.V0 + 6568);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(4, c.V0 + 6568, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 0x8002585cu;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    DisplayHelp__14tFEApplications(c, m);
                }
                else
                {
                    { uint _lhs = c.V1; c.V0 = (uint)((int)_lhs < 5 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 5, c.V0, _lhs); }
                    // Keys 5 to 16 land here, and only 8 is handled.
                    if (c.V0 == 0)
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            // Key 8 acts only when the word at menu+92 is nonzero.
                            c.V0 = mem.ReadU32(c.S0 + 92);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                            if (c.V0 == 0)
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(3, c.V1);
                                // The command record gets 1 in its first word and the menu's word
                                // in its second word (+4), and the key becomes 1.
                                mem.WriteU32(c.S1, c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(3, c.S1, c.V1);
                                c.V0 = mem.ReadU32(c.S0 + 92);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                                mem.WriteU32(c.S1 + 4, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                                mem.WriteU32(c.S2, c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(3, c.S2, c.V1);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        // Keys below 4, negatives included: only 2 is handled, in the same way as
                        // 8 but using the word at menu+84.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = mem.ReadU32(c.S0 + 84);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S0 + 84, c.V0);
                            // A zero word at menu+84 leaves key and command unchanged.
                            if (c.V0 == 0)
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 1u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(3, c.V1);
                                mem.WriteU32(c.S1, c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(3, c.S1, c.V1);
                                c.V0 = mem.ReadU32(c.S0 + 84);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S0 + 84, c.V0);
                                mem.WriteU32(c.S1 + 4, c.V0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(2, c.S1 + 4, c.V0);
                                mem.WriteU32(c.S2, c.V1);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sw(3, c.S2, c.V1);
                            }
                        }
                    }
                }
            }
        }
        // The saved RA and S registers are reloaded from their entry offsets and the 32-byte frame
        // is released.
        c.RA = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 28, c.RA);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        { uint _lhs = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _lhs); }
    }
}
