/*
 * Sets up screen state for non-interlaced output, draws a background by repeated shape draws, and
 * starts an asynchronous shape-file load, all on an emulated register context `c` and memory `m`.
 * GoNonInterlaced__7tScreen_Orig writes fixed values (240, 256, zeros) into two memory blocks, one
 * of them indexed by a word read from memory, and then calls DrawSync_nfs4 and VSync_nfs4.
 * DrawBackgroundImage and AsyncLoadPermanentShapeFile are each entered through a wrapper that runs
 * a registered hook if one exists and otherwise runs the matching _Orig body. Every method uses
 * the same calling shape: arguments in A0–A3 and further ones on the stack, RA saved and restored
 * around calls, and SP lowered on entry and raised by the same amount on exit.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front {
    /// <summary>
    /// Takes no arguments. It writes 240 to a shared word, copies that value and the constant 256
    /// into several halfword fields, clears some bytes and halfwords, and then waits through
    /// DrawSync_nfs4 and VSync_nfs4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void GoNonInterlaced__7tScreen_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        uint d = c.SP;
        // Reserves a 24-byte frame; only SP+16 is used, to hold RA across the two calls.
        c.SP = (uint)(c.SP - 24u);
        // Every register or memory step is echoed to PgxpCpu when tracking is on, using MIPS
        // register numbers (29 is SP, 31 is RA, 2 is V0). Each echo must follow its matching step
        // so the tracker sees the new value.
        if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-24), c.SP, d);}
        c.T0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(8, c.T0);
        }
        c.V0 = 240u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The word at T0-4244 is set to 240 here and read back as a halfword twice below.
        b.WriteU32((uint)c.T0 - 4244u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, (uint)c.T0 - 4244u, c.V0);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        var e = (uint)c.V0;
        // V0 now points at the first block of fields, which the stores below fill at offsets 2 to
        // 40.
        c.V0 = (uint)c.V0 + (uint)(1812);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, (short)1812, c.V0, e);
        }
        c.A3 = 256u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, c.A3);
        }
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        // Reads the low halfword of the 240 just stored, so A1 holds 240 for the stores at V0+6,
        // +14 and +38 and later at +14 of the indexed entry.
        c.A1 = (uint)b.ReadU16((uint)c.T0 - 4244u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, (uint)c.T0 - 4244u, c.A1);
        }
        c.A0 = 2148794368u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        b.WriteU32((uint)c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)c.SP + 16u, c.RA);
        }
        b.WriteU8((uint)c.V0 + 16u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)c.V0 + 16u, 0);
        }
        b.WriteU8((uint)c.V0 + 40u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)c.V0 + 40u, 0);
        }
        // Loads the index word at A0-6480. It chooses which 200-byte entry below the A2 base is
        // written.
        c.V1 = (uint)b.ReadU32((uint)c.A0 - 6480u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (uint)c.A0 - 6480u, c.V1);
        }
        var f = (uint)c.A2;
        // A2 becomes the base of the indexed entries; it is used in both address computations
        // below.
        c.A2 = (uint)c.A2 - (uint)(188);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, (short)(-188), c.A2, f);
        }
        b.WriteU16((uint)c.V0 + 2u, (ushort)c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(7, (uint)c.V0 + 2u, c.A3);
        }
        b.WriteU16((uint)c.V0 + 26u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)c.V0 + 26u, 0);
        }
        b.WriteU16((uint)c.V0 + 6u, (ushort)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(5, (uint)c.V0 + 6u, c.A1);
        }
        b.WriteU16((uint)c.V0 + 14u, (ushort)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(5, (uint)c.V0 + 14u, c.A1);
        }
        b.WriteU16((uint)c.V0 + 38u, (ushort)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(5, (uint)c.V0 + 38u, c.A1);
        }
        var g = (uint)c.V1;
        // These shifts and adds multiply the index by 200: x<<1 plus x is 3x, <<3 is 24x, plus x
        // is 25x, <<3 is 200x. For an index of 2 the entry starts 400 bytes past the A2 base.
        c.V0 = (uint)((uint)c.V1 << (int)((uint)(1) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, g);
        }
        var h = (uint)c.V0;
        var i = (uint)c.V1;
        c.V0 = (uint)c.V0 + (uint)c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, h, i);
        }
        var j = (uint)c.V0;
        c.V0 = (uint)((uint)c.V0 << (int)((uint)(3) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, j);
        }
        var k = (uint)c.V0;
        var l = (uint)c.V1;
        c.V0 = (uint)c.V0 + (uint)c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, k, l);
        }
        var m2 = (uint)c.V0;
        c.V0 = (uint)((uint)c.V0 << (int)((uint)(3) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, m2);
        }
        var n = (uint)c.V0;
        var o = (uint)c.A2;
        c.V0 = (uint)c.V0 + (uint)c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 6, c.V0, n, o);
        }
        // Clears byte 31 and halfwords 10, 16 and 18 of the entry and sets halfword 14 to 240.
        b.WriteU8((uint)c.V0 + 31u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)c.V0 + 31u, 0);
        }
        // The index word is loaded again after the stores, so a store that happened to hit its
        // address would change the entry chosen next.
        c.V1 = (uint)b.ReadU32((uint)c.A0 - 6480u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, (uint)c.A0 - 6480u, c.V1);
        }
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        b.WriteU16((uint)c.V0 + 10u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)c.V0 + 10u, 0);
        }
        b.WriteU16((uint)c.V0 + 14u, (ushort)c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(5, (uint)c.V0 + 14u, c.A1);
        }
        b.WriteU16((uint)c.V0 + 16u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)c.V0 + 16u, 0);
        }
        b.WriteU16((uint)c.V0 + 18u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)c.V0 + 18u, 0);
        }
        var p = (uint)c.V1;
        c.V0 = (uint)((uint)c.V1 << (int)((uint)(1) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, p);
        }
        var q = (uint)c.V0;
        var r = (uint)c.V1;
        c.V0 = (uint)c.V0 + (uint)c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, q, r);
        }
        var s = (uint)c.V0;
        c.V0 = (uint)((uint)c.V0 << (int)((uint)(3) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, s);
        }
        var t = (uint)c.V0;
        var u = (uint)c.V1;
        c.V0 = (uint)c.V0 + (uint)c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, t, u);
        }
        var v = (uint)c.V0;
        c.V0 = (uint)((uint)c.V0 << (int)((uint)(3) & 31));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 3, c.V0, v);
        }
        // Reloads the halfword at T0-4244, 240 as written above, for the store at +106.
        c.V1 = (uint)b.ReadU16((uint)c.T0 - 4244u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, (uint)c.T0 - 4244u, c.V1);
        }
        var w = (uint)c.V0;
        var x = (uint)c.A2;
        c.V0 = (uint)c.V0 + (uint)c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 6, c.V0, w, x);
        }
        // Second group of stores into the same indexed entry, at offsets 102 to 123: 256 at +102
        // and +110, zero at +108 and byte +123, and the reloaded 240 at +106.
        b.WriteU16((uint)c.V0 + 102u, (ushort)c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(7, (uint)c.V0 + 102u, c.A3);
        }
        b.WriteU16((uint)c.V0 + 108u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, (uint)c.V0 + 108u, 0);
        }
        b.WriteU16((uint)c.V0 + 110u, (ushort)c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(7, (uint)c.V0 + 110u, c.A3);
        }
        b.WriteU8((uint)c.V0 + 123u, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem((uint)c.V0 + 123u, 0);
        }
        b.WriteU16((uint)c.V0 + 106u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, (uint)c.V0 + 106u, c.V1);
        }
        // RA holds the return address the callee sees, just as a real call would leave it. The
        // saved copy at SP+16 is what gets restored at the end.
        c.RA = 0u | 2147638480;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 is 0 here, set while the index was being handled, so DrawSync_nfs4 gets 0 as its
        // argument.
        nfs4_nfs4.DrawSync_nfs4(c, m);
        c.A0 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 0, c.A0);
        }
        c.RA = 0u | 2147638488;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 was set to 0 again just above, so VSync_nfs4 also gets 0.
        nfs4_nfs4.VSync_nfs4(c, m);
        // Restores the caller's RA and frees the 24-byte frame so SP matches its value on entry.
        c.RA = (uint)b.ReadU32((uint)c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)c.SP + 16u, c.RA);
        }
        var y = (uint)c.SP;
        c.SP = (uint)c.SP + (uint)(24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, y);
        }
    }
    
    /// <summary>
    /// A non-null hook in slot 384 fully replaces the body and gets the same context and memory.
    /// Otherwise the _Orig body runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(384)]
    public static void DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi(CpuContext c, IMemory m) {
        var slot = __HookSlots[384];
        if (slot != null) { slot(c, m); return; }
        DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi_Orig(c, m);
    }

    /// <summary>
    /// Arguments: A0 is an object pointer (kept in S2), A1 is the first shape index (S3), A2 is the
    /// count (S4), and the fifth argument sits on the stack. For each index from S3 up to but not
    /// including S3+S4 it calls DrawShapeExtended once, or twice when the fifth argument is
    /// positive.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackgroundImage__7tScreeniiP18tTexture_ShapeInfoi_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        uint d = c.SP;
        // 88-byte frame: SP+16 to SP+24 hold outgoing stack arguments, SP+32 holds a halfword
        // passed by pointer, SP+52 holds A3, and SP+56 to SP+80 hold the saved S0–S5 and RA.
        c.SP = (uint)(c.SP - 88u);
        if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-88), c.SP, d);}
        b.WriteU32((uint)c.SP + 64u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, (uint)c.SP + 64u, c.S2);
        }
        // Each incoming argument is moved into a saved register before it is used, because A0–A3
        // are reloaded for every DrawShapeExtended call.
        c.S2 = (uint)(c.S2 & 0xFFFFFFFF00000000) | (uint)(c.A0 & 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }
        b.WriteU32((uint)c.SP + 68u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, (uint)c.SP + 68u, c.S3);
        }
        c.S3 = (uint)(c.S3 & 0xFFFFFFFF00000000) | (uint)(c.A1 & 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }
        b.WriteU32((uint)c.SP + 72u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, (uint)c.SP + 72u, c.S4);
        }
        c.S4 = (uint)(c.S4 & 0xFFFFFFFF00000000) | (uint)(c.A2 & 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 6, c.S4);
        }
        b.WriteU32((uint)c.SP + 56u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, (uint)c.SP + 56u, c.S0);
        }
        // S0 is the loop counter and starts at the first index.
        c.S0 = (uint)(c.S0 & 0xFFFFFFFF00000000) | (uint)(c.S3 & 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 19, c.S0);
        }
        var e = (uint)c.S0;
        var f = (uint)c.S4;
        c.V0 = (uint)c.S0 + (uint)c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 16, 20, c.V0, e, f);
        }
        b.WriteU32((uint)c.SP + 76u, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, (uint)c.SP + 76u, c.S5);
        }
        // SP+104 is the caller's SP+16, the fifth argument's slot, because the frame is 88 bytes.
        c.S5 = (uint)b.ReadU32((uint)c.SP + 104u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, (uint)c.SP + 104u, c.S5);
        }
        var g = (uint)c.S0;
        var h = (uint)c.V0;
        // Signed entry test S3 < S3+S4: a count of zero or less skips the loop entirely. For S3=5
        // and S4=3 the loop runs for indices 5, 6 and 7.
        c.V0 = (((int)c.S0 < (int)c.V0) ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 16, 2, c.V0, g, h);
        }
        b.WriteU32((uint)c.SP + 80u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)c.SP + 80u, c.RA);
        }
        b.WriteU32((uint)c.SP + 60u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, (uint)c.SP + 60u, c.S1);
        }
        // A3 is stored in the frame; the loop sets A3 to 0 and never reloads this copy.
        b.WriteU32((uint)c.SP + 52u, c.A3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(7, (uint)c.SP + 52u, c.A3);
        }
        // Even when nothing is drawn, the low 16 bits of the fifth argument are still stored at
        // SP+32.
        if ((int)(c.V0) == 0) {
            b.WriteU16((uint)c.SP + 32u, (ushort)c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(21, (uint)c.SP + 32u, c.S5);
            }
        } else {
            b.WriteU16((uint)c.SP + 32u, (ushort)c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(21, (uint)c.SP + 32u, c.S5);
            }
            var i = (uint)c.SP;
            // S1 = SP+32, the address of that halfword. It is passed as the third stack argument
            // on each call.
            c.S1 = (uint)c.SP + (uint)(32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 29, (short)32, c.S1, i);
            }
            c.A0 = (uint)(c.A0 & 0xFFFFFFFF00000000) | (uint)(c.S0 & 0xFFFFFFFF);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            while (true) {
                // Interrupts are polled once per pass, so a long run of draws still lets pending
                // interrupts be serviced.
                Interrupts.Poll(c, m);
                // Register arguments: A0 = current index, A1 = 0x200, A2 = 0 and A3 = 0 (copied
                // from A2).
                c.A1 = (uint)(c.A1 & 0xFFFFFFFF00000000) | (uint)(0x00000200 & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                c.A2 = (uint)(c.A2 & 0xFFFFFFFF00000000) | (uint)(0 & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                // Sign-extended halfword at S2+92; it becomes the first stack argument at SP+16.
                c.V0 = (uint)(short)b.ReadU16((uint)c.S2 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, (uint)c.S2 + 92u, c.V0);
                }
                c.A3 = (uint)(c.A2 & 0xFFFFFFFF00000000) | (uint)(c.A2 & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 6, c.A3);
                }
                // Stack arguments follow the MIPS convention of the callee's fifth to seventh
                // parameters: SP+16 holds the value read from S2+92, SP+20 holds 0 and SP+24 holds
                // the pointer in S1.
                b.WriteU32((uint)c.SP + 20u, 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, (uint)c.SP + 20u, 0u);
                }
                b.WriteU32((uint)c.SP + 24u, c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, (uint)c.SP + 24u, c.S1);
                }
                b.WriteU32((uint)c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, (uint)c.SP + 16u, c.V0);
                }
                c.RA = 0u | 2147638616;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                // Signed test: only a fifth argument greater than zero causes the second call.
                if ((int)(c.S5) <= (int)0) {
                    c.A0 = (uint)(c.A0 & 0xFFFFFFFF00000000) | (uint)(c.S0 & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                } else {
                    c.A0 = (uint)(c.A0 & 0xFFFFFFFF00000000) | (uint)(c.S0 & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }
                    // The second call repeats the first with the same index and stack arguments;
                    // only A1 changes, to 0x260.
                    c.A1 = (uint)(c.A1 & 0xFFFFFFFF00000000) | (uint)(0x00000260 & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = (uint)(c.A2 & 0xFFFFFFFF00000000) | (uint)(0 & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(6, 0, c.A2);
                    }
                    c.V0 = (uint)(short)b.ReadU16((uint)c.S2 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, (uint)c.S2 + 92u, c.V0);
                    }
                    c.A3 = (uint)(c.A2 & 0xFFFFFFFF00000000) | (uint)(c.A2 & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(7, 6, c.A3);
                    }
                    b.WriteU32((uint)c.SP + 20u, 0u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, (uint)c.SP + 20u, 0u);
                    }
                    b.WriteU32((uint)c.SP + 24u, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, (uint)c.SP + 24u, c.S1);
                    }
                    b.WriteU32((uint)c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, (uint)c.SP + 16u, c.V0);
                    }
                    c.RA = 0u | 2147638656;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    nfs4_front.DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                }
                var j = (uint)c.S0;
                // The end bound S3+S4 is computed again on each pass from the saved registers, not
                // kept in a separate register.
                c.S0 = (uint)c.S0 + (uint)(1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(16, 16, (short)1, c.S0, j);
                }
                var k = (uint)c.S3;
                var l = (uint)c.S4;
                c.V0 = (uint)c.S3 + (uint)c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 19, 20, c.V0, k, l);
                }
                var m2 = (uint)c.S0;
                var n = (uint)c.V0;
                c.V0 = (((int)c.S0 < (int)c.V0) ? 1u : 0u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(2, 16, 2, c.V0, m2, n);
                }
                // Stops once the counter reaches the end. Because the entry test has already
                // passed, the body runs at least once.
                if ((int)(c.V0) == 0) { break; }
                c.A0 = (uint)(c.A0 & 0xFFFFFFFF00000000) | (uint)(c.S0 & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
            }
            // On exit A0 is left holding the final counter value, the first index past the range.
            c.A0 = (uint)(c.A0 & 0xFFFFFFFF00000000) | (uint)(c.S0 & 0xFFFFFFFF);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
        }
        // Restores RA and S0–S5 from the frame and then frees the 88 bytes, so the caller's
        // registers and SP are as they were on entry.
        c.RA = (uint)b.ReadU32((uint)c.SP + 80u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)c.SP + 80u, c.RA);
        }
        c.S5 = (uint)b.ReadU32((uint)c.SP + 76u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, (uint)c.SP + 76u, c.S5);
        }
        c.S4 = (uint)b.ReadU32((uint)c.SP + 72u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, (uint)c.SP + 72u, c.S4);
        }
        c.S3 = (uint)b.ReadU32((uint)c.SP + 68u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, (uint)c.SP + 68u, c.S3);
        }
        c.S2 = (uint)b.ReadU32((uint)c.SP + 64u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, (uint)c.SP + 64u, c.S2);
        }
        c.S1 = (uint)b.ReadU32((uint)c.SP + 60u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, (uint)c.SP + 60u, c.S1);
        }
        c.S0 = (uint)b.ReadU32((uint)c.SP + 56u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, (uint)c.SP + 56u, c.S0);
        }
        var o = (uint)c.SP;
        c.SP = (uint)c.SP + (uint)(88);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)88, c.SP, o);
        }
    }
    
    /// <summary>
    /// A non-null hook in slot 385 replaces the body outright. Otherwise
    /// AsyncLoadPermanentShapeFile__7tScreenPc_Orig runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(385)]
    public static void AsyncLoadPermanentShapeFile__7tScreenPc(CpuContext c, IMemory m) {
        var slot = __HookSlots[385];
        if (slot != null) { slot(c, m); return; }
        AsyncLoadPermanentShapeFile__7tScreenPc_Orig(c, m);
    }

    /// <summary>
    /// Forwards to AsyncLoadShapeFile__7tScreenPcR17tShapeInformation with A0 and A1 passed through
    /// unchanged and A2 set to the same value as A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AsyncLoadPermanentShapeFile__7tScreenPc_Orig(CpuContext c, IMemory m) {
        var b = (PSMemory)m;
        uint d = c.SP;
        c.SP = (uint)(c.SP - 24u);
        if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-24), c.SP, d);}
        b.WriteU32((uint)c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, (uint)c.SP + 16u, c.RA);
        }
        // After this copy, A0 and A2 both hold the incoming first argument, so the callee receives
        // that pointer as its first and third arguments.
        c.A2 = (uint)(c.A2 & 0xFFFFFFFF00000000) | (uint)(c.A0 & 0xFFFFFFFF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 4, c.A2);
        }
        c.RA = 0u | 2147638728;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        nfs4_front.AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
        // The callee may change RA, so the copy saved at SP+16 is reloaded before the 24-byte
        // frame is freed.
        c.RA = (uint)b.ReadU32((uint)c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, (uint)c.SP + 16u, c.RA);
        }
        var e = (uint)c.SP;
        c.SP = (uint)c.SP + (uint)(24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)24, c.SP, e);
        }
    }
}
