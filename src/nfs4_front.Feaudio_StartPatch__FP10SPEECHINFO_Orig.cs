/*
 * Takes a record pointer in A0 and, only when the word at offset 24 of that record is non-zero,
 * passes it to SNDbankadd, then either copies the bank header into memory from reservememadr or
 * moves the word to offset 28, and then fills a stack block for SNDplaysetdef and SNDplay.
 * Feaudio_StartPatch__FP10SPEECHINFO_Orig holds the record pointer in S0 throughout and saves S0
 * and RA in a 48-byte stack frame, restoring them at its single exit. Every register or memory
 * step is repeated to PgxpCpu when Pgxp.CpuTracking is set. FeAudio_systemtask__Fi dispatches
 * through hook slot 23 and falls back to FeAudio_systemtask__Fi_Orig.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class nfs4_front
{
    /// <summary>
    /// Works only through the CpuContext registers and guest memory: A0 is the record pointer on
    /// entry. There is no C# return value; V0 holds whatever SNDplay or the last callee left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void Feaudio_StartPatch__FP10SPEECHINFO_Orig(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory, or it throws
        // InvalidCastException.
        PSMemory b = (PSMemory)m;
        uint spAtEntry;
        spAtEntry = c.SP;
        // Frame layout: offsets 16 to 39 hold the SNDplay argument block, 40 holds the caller's S0
        // and 44 holds RA.
        c.SP = c.SP - 48u;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, spAtEntry);
        }
        b.WriteU32(c.SP + 40u, c.S0);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 40u, c.S0);
        }
        // The record pointer moves to S0 because the callees below overwrite A0, and S0 is
        // restored from the frame before returning.
        c.S0 = c.A0;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        b.WriteU32(c.SP + 44u, c.RA);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        }
        c.A1 = b.ReadU32(c.S0 + 24u);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S0 + 24u, c.A1);
        }
        // A zero word at offset 24 skips the whole body, so the function then only saves and
        // restores registers.
        if(c.A1 != 0u)
        {
            uint s0Base;
            s0Base = c.S0;
            // SNDbankadd receives the record address plus 8 in A0 and the offset 24 word in A1.
            // Its V0 result picks the branch below.
            c.A0 = c.S0 + 8u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 16, unchecked((short)8), c.A0, s0Base);
            }
            // RA is set before each call so that a callee which saves and returns through RA sees
            // a value.
            c.RA = 2147572084u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.SNDbankadd(c, m);
            c.V1 = 7u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // Only a result of exactly 7 takes the header-copy path. Any other value takes the
            // else branch.
            if(c.V0 == c.V1)
            {
                c.A0 = b.ReadU32(c.S0 + 8u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                }
                c.RA = 2147572108u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The header size comes back in V0 and becomes A1 for reservememadr.
                nfs4_nfs4.SNDbankheadersize(c, m);
                c.A0 = 2147549184u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, c.A0);
                }
                uint a0Base;
                a0Base = c.A0;
                c.A0 = c.A0 + 252u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, unchecked((short)252), c.A0, a0Base);
                }
                c.A1 = c.V0;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 2, c.A1);
                }
                // reservememadr gets the fixed base 2147549184 + 252 in A0, the size in A1 and 16
                // in A2. Its V0 result is stored at offset 20 and is the destination passed to
                // SNDbankheadercopy.
                c.A2 = 16u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                c.RA = 2147572128u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_nfs4.reservememadr(c, m);
                c.A1 = b.ReadU32(c.S0 + 8u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
                }
                c.A0 = c.V0;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                b.WriteU32(c.S0 + 20u, c.A0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.S0 + 20u, c.A0);
                }
                c.RA = 2147572144u;
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // The source is the word at offset 8, loaded into A1 just above.
                nfs4_nfs4.SNDbankheadercopy(c, m);
                // Offset 24 is read again after the calls. A non-zero word is passed to
                // purgememadr and then cleared.
                c.A0 = b.ReadU32(c.S0 + 24u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 24u, c.A0);
                }
                if(c.A0 != 0u)
                {
                    c.RA = 2147572168u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_nfs4.purgememadr(c, m);
                    b.WriteU32(c.S0 + 24u, 0u);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 24u, 0u);
                    }
                }
            }
            else
            {
                // The word at offset 24 is moved to offset 28, so offset 24 reads zero on both
                // paths from here.
                c.V0 = b.ReadU32(c.S0 + 24u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 24u, c.V0);
                }
                b.WriteU32(c.S0 + 24u, 0u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 24u, 0u);
                }
                b.WriteU32(c.S0 + 28u, c.V0);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 28u, c.V0);
                }
            }
            uint spForSetDef;
            spForSetDef = c.SP;
            // SNDplaysetdef fills the 24-byte block at SP+16, which SNDplay then reads.
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForSetDef);
            }
            c.RA = 2147572196u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.SNDplaysetdef(c, m);
            c.V0 = 2147811328u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Only single bytes are read here, from offset 8 of the record and from the global
            // base + 6688, and they go into the block as bytes.
            c.V1 = b.ReadU8(c.S0 + 8u);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = b.ReadU8(c.V0 + 6688u);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint spForPlay;
            spForPlay = c.SP;
            c.A0 = c.SP + 16u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, spForPlay);
            }
            // These writes after SNDplaysetdef override three of its fields: word 0 becomes 0, the
            // byte at 4 comes from the record and the byte at 8 from the global.
            b.WriteU32(c.SP + 16u, 0u);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.SP + 16u, 0u);
            }
            b.WriteU8(c.SP + 20u, unchecked((byte)c.V1));
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 20u, c.V1);
            }
            b.WriteU8(c.SP + 24u, unchecked((byte)c.V0));
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
            }
            c.RA = 2147572228u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.SNDplay(c, m);
            // Offset 4 of the record is loaded before V0 is overwritten, and it decides whether
            // the patch chain continues.
            c.V1 = b.ReadU32(c.S0 + 4u);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            }
            // SNDplay's V0 result is kept at offset 12 of the record.
            b.WriteU32(c.S0 + 12u, c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
            }
            c.V0 = 1u;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Both arms set byte 17 to 1. Only a non-zero word at offset 4 goes on to check the
            // index at offset 2.
            if(c.V1 == 0u)
            {
                b.WriteU8(c.S0 + 17u, unchecked((byte)c.V0));
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 17u, c.V0);
                }
            }
            else
            {
                b.WriteU8(c.S0 + 17u, unchecked((byte)c.V0));
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 17u, c.V0);
                }
                c.V0 = b.ReadU8(c.S0 + 2u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                uint patchIndex;
                patchIndex = c.V0;
                // The index is an unsigned byte, so values from 122 to 255 fail this test. For
                // example, an index of 121 passes and becomes 122 after the increment below, and
                // the next call with 122 takes the clearing branch.
                c.V0 = (c.V0 < 122u) ? (1u) : (0u);
                if(Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, unchecked((ushort)122), c.V0, patchIndex);
                }
                if(c.V0 == 0u)
                {
                    c.V0 = 2147811328u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // When the index has reached 122 or more, bytes 16 and 18 are cleared and no
                    // further load starts.
                    b.WriteU8(c.S0 + 16u, 0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 16u, 0u);
                    }
                    b.WriteU8(c.S0 + 18u, 0);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 18u, 0u);
                    }
                }
                else
                {
                    c.V0 = 2147811328u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // The global byte at base + 6580 is read, incremented and written back as a
                    // byte, so a value of 255 wraps to 0.
                    c.V1 = b.ReadU8(c.V0 + 6580u);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    uint loadCount;
                    loadCount = c.V1;
                    c.V1 = c.V1 + 1u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(3, 3, unchecked((short)1), c.V1, loadCount);
                    }
                    b.WriteU8(c.V0 + 6580u, unchecked((byte)c.V1));
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V0 + 6580u, c.V1);
                    }
                    c.V0 = b.ReadU8(c.S0 + 2u);
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    c.A0 = c.S0;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    uint nextIndex;
                    nextIndex = c.V0;
                    c.V0 = c.V0 + 1u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, nextIndex);
                    }
                    // The index byte at offset 2 is advanced before the call, so
                    // FEAudio_StartLoadPatch__FP10SPEECHINFO sees the next index with the record
                    // pointer in A0.
                    b.WriteU8(c.A0 + 2u, unchecked((byte)c.V0));
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
                    }
                    c.RA = 2147572304u;
                    if(Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    FEAudio_StartLoadPatch__FP10SPEECHINFO(c, m);
                }
            }
        }
        // RA and S0 are restored from the frame, and SP is raised by the same 48 bytes taken at
        // entry, leaving the caller's registers as they were.
        c.RA = b.ReadU32(c.SP + 44u);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        }
        c.S0 = b.ReadU32(c.SP + 40u);
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 40u, c.S0);
        }
        uint spAtExit;
        spAtExit = c.SP;
        c.SP = c.SP + 48u;
        if(Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, spAtExit);
        }
    }

    /// <summary>
    /// The 23 in HookSlot must match the __HookSlots index read below, or an installed hook would
    /// never run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(23)]
    public static void FeAudio_systemtask__Fi(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same delegate
        // even if the slot changes meanwhile.
        var temp_2 = __HookSlots[23];
        // C# HOOK
        if (temp_2 != null)
        {
            temp_2(c, m);
            return;
        }
        // No hook installed -> fall back to original function
        FeAudio_systemtask__Fi_Orig(c, m);
    }
}
