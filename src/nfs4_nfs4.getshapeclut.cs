/*
 * Walks a chain of variable-length records in emulated RAM. Each record starts with a one-byte tag
 * and a 32-bit header, and the header's signed upper 24 bits give the byte distance to the next
 * record; a zero distance ends the chain. getshapeclut returns in V0 the address of the first
 * record tagged 35. shapetoclutid stops at the first tag equal to 35 once bit 3 is cleared,
 * unpacks two signed 12-bit fields from the word 12 bytes into that record, passes them to
 * GetClut_nfs4 and returns its sign-extended 16-bit result. Both return 0 when A0 is zero or the
 * chain ends without a match. Each public entry point runs a replacement from __HookSlots if one
 * is installed, and otherwise runs its _Orig body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2124)]
    public static void getshapeclut(CpuContext c, IMemory m)
    {
        // A non-null entry in slot 2124 replaces the whole body, so getshapeclut_Orig runs only
        // when no hook is installed.
        var hook = __HookSlots[2124];
        if (hook != null) { hook(c, m); return; }
        getshapeclut_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void getshapeclut_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint offset;
        if (c.A0  == 0u)
        {
            c.A2 = 35u;
            // When PGXP tracking is on, each register write is mirrored to PgxpCpu using MIPS
            // register numbers: 6 is A2, 5 is A1, 2 is V0 and 4 is A0.
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        }
        else
        {
            c.A2 = 35u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            // A1 is 0xFFFFFF00, which masks off the tag byte so the zero test below sees only the
            // link bits.
            c.A1 = 4294967040u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            do
            {
                // Polls interrupts once per record visited, so a long chain still lets pending
                // interrupts run.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU8(c.A0  );
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // On a match the record's own address is returned, not its contents.
                if (c.V0 == c.A2)
                {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                    return;
                }
                c.V0 = c.A0  ;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
                c.V1 = ram.ReadU32(c.A0  );
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                c.V0 = c.V1 & c.A1;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 5, c.V0, c.V1, c.A1); }
                // If every bit above the tag is zero, the chain ends: V0 and then A0 become 0, so
                // the loop exits and the method returns 0 at the bottom.
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, c.V1); }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
                else
                {
                    // The arithmetic shift keeps the link signed. For example, header 0x00002010
                    // gives an offset of 0x20, so the next record is 32 bytes further on.
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, c.V1); }
                    offset = c.V0;
                    c.V0 = c.A0 + offset;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, c.A0, offset); }
                }
                c.A0  = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            } while (c.A0  != 0u);
        }
        // Reached only when A0 was zero at entry or no tag-35 record was found.
        c.V0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2125)]
    public static void shapetoclutid(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[2125];
        if (hook != null) { hook(c, m); return; }
        shapetoclutid_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void shapetoclutid_Orig(CpuContext c, IMemory m)
    {
        var ram = (PSMemory)m;
        uint argOut;
        uint prev;
        bool found = false;
        argOut = c.SP;
        // Opens a 24-byte frame so RA can be saved at SP+16 before the nested call to GetClut_nfs4
        // overwrites it.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, argOut); }
        
        if (c.A0  == 0u)
        {
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
        }
        else
        {
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU8(c.A0  );
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.V1 = 35u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                prev = c.V0;
                // Masking with 247 clears bit 3, so tags 35 and 43 both count as a match.
                c.V0 = c.V0 & 247u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 247, c.V0, prev); }
                if (c.V0 == c.V1)
                {
                    // A0 is replaced by the word stored 12 bytes into the matching record.
                    c.A0  = ram.ReadU32(c.A0  + 12u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 12u, c.A0); }
                    // A1 takes bits 16 to 27 and A0 takes bits 0 to 11, each sign-extended from 12
                    // bits. For 0x01230456 this gives A0 = 0x456 (1110) and A1 = 0x123 (291).
                    c.A1 = c.A0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 4, 4, c.A1, c.A0); }
                    prev = c.A0;
                    c.A0 = c.A0 << 20;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 20, c.A0, prev); }
                    prev = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 20, c.A0, prev); }
                    prev = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 20);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 20, c.A1, prev); }
                    // RA is loaded with a fixed return address, so the callee sees the link
                    // register of this call site.
                    c.RA = 2148496940u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    GetClut_nfs4(c, m);
                    prev = c.V0;
                    // The callee's result is sign-extended from its low 16 bits.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, prev); }
                    prev = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, prev); }
                    // found stops the code after the loop from overwriting V0 with 0.
                    found = true;
                    break;
                }
                c.V1 = ram.ReadU32(c.A0  );
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                c.V0 = 4294967040u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                prev = c.V0;
                c.V0 = c.V1 & c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 3, 2, c.V0, c.V1, prev); }
                // A zero link ends the walk by setting A0 to 0.
                if (c.V0 == 0u)
                {
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, c.V1); }
                    c.A0  = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else
                {
                    c.V0 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 3, 8, c.V0, c.V1); }
                    prev = c.A0;
                    c.A0  = c.A0  + c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, prev, c.V0); }
                }
            } while (c.A0  != 0u);
        }
        if (!found)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
        }
        // Restores the saved RA and pops the 24-byte frame on every path, whether or not a match
        // was found.
        c.RA = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
        argOut = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, argOut); }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(2126)]
    public static void FntFlush(CpuContext c, IMemory m)
    {
        // As with the other entry points, an installed hook in slot 2126 replaces FntFlush_Orig
        // entirely.
        var hook = __HookSlots[2126];
        if (hook != null) { hook(c, m); return; }
        FntFlush_Orig(c, m);
    }
}
