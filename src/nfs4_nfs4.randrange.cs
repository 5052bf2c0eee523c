/*
 * Emulates three routines on a register context c and memory m, and each public entry first checks
 * its __HookSlots entry and runs that delegate instead of the body when one is set. randrange_Orig
 * clamps the argument in A0 to 0..0x10000, draws a value through iSNDrandom and scales it into a
 * signed result in V0. iSNDgettag_Orig walks a byte stream through a cursor word held in memory at
 * A0. It skips 0xFC bytes and reads a tag, and for ordinary tags it also reads a length and a
 * payload start, reading small payloads through iSNDgetdata. Saved registers live in a stack frame
 * from entry to return, and each step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [RecompOne.Runtime.Modding.HookSlot(2575)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void randrange(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2575 fully replaces the body, so randrange_Orig runs only
        // when no hook is installed.
        var fn = __HookSlots[2575];
        if (fn != null) { fn(c, m); return; }
        randrange_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void randrange_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any other IMemory, so callers must pass a
        // PSMemory.
        var memory = (PSMemory)m;
        // 0xFFFFFFE8 wraps to -0x18, reserving a 24-byte frame with S0 at SP+0x10 and RA at
        // SP+0x14; the matching add before return releases it.
        c.SP = unchecked(c.SP + 0xFFFFFFE8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, unchecked(c.SP - 0xFFFFFFE8));
        memory.WriteU32(unchecked((uint)(c.SP + 0x00000010)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 0x00000010)), c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // V0 becomes 1 only when the signed argument exceeds 0x10000, which selects the clamp
        // branch.
        c.V0 = 0x00010000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        { var a = c.V0; var b = c.S0; c.V0 = unchecked((uint)(((int)a < (int)b) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, a, b); }
        if (c.V0 != 0)
        {
            {
                // RA is saved in both branches because the call to iSNDrandom below overwrites it.
                memory.WriteU32(unchecked((uint)(c.SP + 0x00000014)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 0x00000014)), c.RA);
                // Arguments above 65536 are clamped to 65536, which keeps the later product within
                // 2^30 so LO holds it exactly.
                c.S0 = 0x00010000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
        }
        else
        {
            {
                memory.WriteU32(unchecked((uint)(c.SP + 0x00000014)), c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 0x00000014)), c.RA);
                // Negative arguments become 0, which makes the result 0; the argument therefore
                // always ends in 0..0x10000.
                if ((int)c.S0 < 0)
                {
                    c.S0 = 0x00000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                }
            }
        }

        // RA is loaded with the call's return address before the call; the caller's RA is reloaded
        // from the frame afterward.
        c.RA = 0x80058C08;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        iSNDrandom(c, m);
        {
            // Keeps the low 15 bits of the random value, 0..32767.
            var imm = (short)0x7FFF;
            { var a = c.V0; var b = unchecked((uint)imm); c.V0 = a & b; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)imm, c.V0, a); }
        }
        {
            // 0xC000 sign-extends to -16384, shifting the range to -16384..16383.
            var imm = unchecked((short)0xC000);
            { var a = c.V0; var b = unchecked((uint)imm); c.V0 = unchecked(a + b); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)imm, c.V0, a); }
        }
        { var a = c.V0; var b = c.S0; { long __p = (long)(int)a * (long)(int)b; c.LO = (uint)__p; c.HI = (uint)(__p >> 32); } if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, a, b, true); }
        c.RA = memory.ReadU32(unchecked((uint)(c.SP + 0x00000014)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 0x00000014)), c.RA);
        c.S0 = memory.ReadU32(unchecked((uint)(c.SP + 0x00000010)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 0x00000010)), c.S0);
        // Only LO is used, because |V0| ≤ 16384 and S0 ≤ 65536 keep the product within 2^30. LO >>
        // 14 (arithmetic) gives a result in -n..n-1 for a clamped n ≥ 1. Example: n = 100 and low
        // bits 0x6000 give 24576 - 16384 = 8192, then 8192 * 100 = 819200, then 819200 >> 14 = 50;
        // a draw of 0 gives -100.
        c.V1 = c.LO;
        if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
        { var a = c.V1; var b = 14; c.V0 = unchecked((uint)((int)a >> b)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 14, c.V0, a); }
        // Releases the frame after RA and S0 were reloaded; the result stays in V0.
        c.SP = unchecked(c.SP + 0x00000018);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x0018, c.SP, unchecked(c.SP - 0x00000018));
        return;
    }

    [RecompOne.Runtime.Modding.HookSlot(2576)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDgettag(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2576 replaces the body entirely.
        var fn = __HookSlots[2576];
        if (fn != null) { fn(c, m); return; }
        iSNDgettag_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDgettag_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // Reserves a 40-byte frame holding S0 at +0x10, S1 at +0x14, S2 at +0x18, S3 at +0x1C and
        // RA at +0x20.
        c.SP = unchecked(c.SP + 0xFFFFFFD8);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, unchecked(c.SP - 0xFFFFFFD8));
        memory.WriteU32(unchecked((uint)(c.SP + 0x00000014)), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 0x00000014)), c.S1);
        // S1 keeps A0, the address of a 32-bit cursor word; every read and advance of the stream
        // goes through memory at S1, so the caller sees the final position.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        memory.WriteU32(unchecked((uint)(c.SP + 0x0000001C)), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, unchecked((uint)(c.SP + 0x0000001C)), c.S3);
        // S3 keeps A2, the address that receives a small payload value; A2 itself is reused as the
        // 0xFC constant in the skip loop.
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        memory.WriteU32(unchecked((uint)(c.SP + 0x00000020)), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 0x00000020)), c.RA);
        memory.WriteU32(unchecked((uint)(c.SP + 0x00000018)), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, unchecked((uint)(c.SP + 0x00000018)), c.S2);
        memory.WriteU32(unchecked((uint)(c.SP + 0x00000010)), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 0x00000010)), c.S0);
        // Loads the cursor and the byte it points at; a 0xFC byte starts the skip loop.
        c.A0 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
        c.V1 = memory.ReadU8(c.A0);
        // Byte loads invalidate the tracked register instead of recording a load.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 0x000000FC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            {
                // S2 keeps A3, the address that receives the payload start pointer; it is set in
                // both branches.
                c.S2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            }
        }
        else
        {
            {
                c.S2 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                // Advances the cursor one byte at a time, storing it back at S1 each step, until
                // the byte at the new position is not 0xFC. Example: bytes FC FC 10 at p leave the
                // cursor at p+2, pointing at 0x10.
                while (true)
                {
                    // Poll for interrupt at backward branch site 0
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    {
                        var addr = c.A0;
                        c.V0 = unchecked(c.A0 + 0x00000001);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)0x0001, c.V0, addr);
                        c.V1 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                        memory.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        c.V1 = memory.ReadU8(unchecked(c.V1 + 0x00000001));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    }
                    if (c.V1 != c.A2) break;
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }

                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            }
        }

        // Rereads the byte at the cursor as the tag; 0xFF marks the end of the stream.
        c.V0 = memory.ReadU32(c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
        c.V0 = memory.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = 0x000000FF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 != c.V1)
        {
            {
                // The tag is written as a 32-bit word to A1 and the cursor moves past it; the tag
                // is then read back from A1 for the comparisons.
                memory.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.A0 = memory.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                { var addr = c.A0; c.V0 = unchecked(c.A0 + 0x00000001); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)0x0001, c.V0, addr); }
                memory.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                c.A1 = memory.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                c.V0 = 0x000000FD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Tags 0xFD and 0xFE return 1 with only the tag byte consumed, leaving the A2 and
                // A3 targets unwritten.
                if (c.A1 == c.V0)
                {
                    {
                        c.V0 = 0x000000FE;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The 0xFE load is immediately replaced, so V0 returns 1.
                        c.V0 = 0x00000001;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    {
                        c.V0 = 0x000000FE;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A1 == c.V0)
                        {
                            {
                                c.V0 = 0x00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            {
                                // The byte after the tag is the length, and 0xFF there means a
                                // 4-byte length follows; A0 still holds the tag address, so A0+2
                                // is past the tag and that byte.
                                c.S0 = memory.ReadU8(unchecked(c.A0 + 0x00000001));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                                if (c.S0 != c.V1)
                                {
                                    {
                                        // Short form: the stored cursor stays one past the tag,
                                        // and the common increment below moves it past the length
                                        // byte.
                                        c.A0 = unchecked(c.A0 + 0x00000002);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x0002, c.A0, unchecked(c.A0 - 0x00000002));
                                    }
                                }
                                else
                                {
                                    {
                                        c.A0 = unchecked(c.A0 + 0x00000002);
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x0002, c.A0, unchecked(c.A0 - 0x00000002));
                                        // Long form: the cursor is stored at tag+2, and
                                        // iSNDgetdata is called with that address and count 4; its
                                        // V0 becomes the length in S0.
                                        c.A1 = 0x00000004;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                        memory.WriteU32(c.S1, c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1, c.A0);
                                        c.RA = 0x80058C70;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        iSNDgetdata(c, m);
                                        c.V1 = memory.ReadU32(c.S1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                                        c.S0 = c.V0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                                        { var addr = c.V1; c.V1 = unchecked(c.V1 + 0x00000003); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x0003, c.V1, addr); }
                                        // The cursor is reloaded after the call and moved 3
                                        // further; with the common +1 below, a cursor at tag+2
                                        // ends at tag+6, past the 0xFF marker and the 4-byte
                                        // field.
                                        memory.WriteU32(c.S1, c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                                    }
                                }

                                // Advances the cursor to the payload start and stores that address
                                // to the A3 target, in both forms.
                                c.V0 = memory.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                                { var addr = c.V0; c.V0 = unchecked(c.V0 + 0x00000001); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x0001, c.V0, addr); }
                                memory.WriteU32(c.S1, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                                memory.WriteU32(c.S2, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                                { var a = c.S0; c.V0 = unchecked((uint)((a < 0x00000005) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)0x0005, c.V0, a); }
                                // The unsigned compare lets lengths 0..4 also have the payload
                                // read through iSNDgetdata with count S0 and stored to the A2
                                // target; longer payloads get only the start pointer.
                                if (c.V0 != 0)
                                {
                                    {
                                        c.A0 = memory.ReadU32(c.S1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                                        c.A1 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                                        c.RA = 0x80058CA4;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        iSNDgetdata(c, m);
                                        memory.WriteU32(c.S3, c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                                    }
                                }

                                // Skips the payload by adding its length to the cursor and returns
                                // 1. Example: bytes 10 02 AA BB at p set *A1 = 0x10 and the A3
                                // target to p+2, fill the A2 target from iSNDgetdata(p+2, 2), and
                                // leave the cursor at p+4.
                                c.V1 = memory.ReadU32(c.S1);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
                                c.V0 = 0x00000001;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { var a = c.V1; var b = c.S0; c.V1 = unchecked(a + b); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, a, b); }
                                memory.WriteU32(c.S1, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1, c.V1);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            {
                // A 0xFF tag is still written to A1, but the cursor is not advanced and V0 is 0,
                // so repeated calls keep returning 0 at the end marker.
                memory.WriteU32(c.A1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
                c.V0 = 0x00000000;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
        }

        // Restores the saved registers and releases the 40-byte frame; V0 holds the 1 or 0 result.
        c.RA = memory.ReadU32(unchecked((uint)(c.SP + 0x00000020)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 0x00000020)), c.RA);
        c.S3 = memory.ReadU32(unchecked((uint)(c.SP + 0x0000001C)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, unchecked((uint)(c.SP + 0x0000001C)), c.S3);
        c.S2 = memory.ReadU32(unchecked((uint)(c.SP + 0x00000018)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, unchecked((uint)(c.SP + 0x00000018)), c.S2);
        c.S1 = memory.ReadU32(unchecked((uint)(c.SP + 0x00000014)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 0x00000014)), c.S1);
        c.S0 = memory.ReadU32(unchecked((uint)(c.SP + 0x00000010)));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 0x00000010)), c.S0);
        c.SP = unchecked(c.SP + 0x00000028);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x0028, c.SP, unchecked(c.SP - 0x00000028));
        return;
    }

    [RecompOne.Runtime.Modding.HookSlot(2577)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSNDrandom(CpuContext c, IMemory m)
    {
        // randrange calls this entry; a hook in slot 2577 replaces the body.
        var fn = __HookSlots[2577];
        if (fn != null) { fn(c, m); return; }
        iSNDrandom_Orig(c, m);
    }

}
