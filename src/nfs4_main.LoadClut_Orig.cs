/*
 * Each method here runs a MIPS routine against a CpuContext register file and PSMemory, using the
 * stack frames and argument registers of the MIPS calling convention. When Pgxp.CpuTracking is on,
 * every register or memory step is mirrored to PgxpCpu, with registers given by their MIPS numbers
 * (4 is A0, 29 is SP, 31 is RA). Each public wrapper runs the delegate in its __HookSlots entry if
 * one is set, and otherwise the matching _Orig body. LoadClut_Orig and LoadClut2_Orig build a
 * four-halfword block on the stack, pass it to LoadImage_main, then return GetClut_main's 16-bit
 * result. SetDefDrawEnv_main_Orig and SetDefDispEnv_main_Orig fill a caller-supplied structure
 * from five arguments and return its address in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_main {
    /// <summary>
    /// Inputs are A0 (pointer handed to LoadImage_main as A1), A1 and A2; the result is
    /// GetClut_main(A1, A2) masked to 16 bits in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut_Orig(CpuContext c, IMemory m) {
        // The explicit cast throws InvalidCastException if m is any IMemory other than PSMemory.
        var mem = (PSMemory)m;
        uint sAfter = c.SP;
            // Opens a 40-byte frame: the halfword block at +16..+22, saved S0 at +24, S1 at +28
            // and RA at +32; uint arithmetic wraps rather than throwing.
            c.SP = (uint)(c.SP - 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sAfter); }
            // A0 is copied to V0 before it is overwritten with the block address, so it can still
            // be passed to LoadImage_main as A1.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            mem.WriteU32((uint)(c.SP + 24), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0); }
            // A1 and A2 move into S0/S1, whose old values were saved first, so they survive
            // LoadImage_main and can be passed again to GetClut_main.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            mem.WriteU32((uint)(c.SP + 28), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            uint a0 = c.SP;
            c.A0 = (uint)(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, a0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            // V0 is reused for constants: 256 goes to +20 and 1 goes to +22, after the block holds
            // A1 at +16 and A2 at +18.
            c.V0 = 256U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // RA must be stored before it is overwritten with a constant below; otherwise the
            // value restored at exit would be lost.
            mem.WriteU32((uint)(c.SP + 32), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA); }
            mem.WriteU16((uint)(c.SP + 16), (ushort)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 16), c.S0); }
            mem.WriteU16((uint)(c.SP + 18), (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (uint)(c.SP + 18), c.S1); }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
            // A fixed constant is placed in RA before each call, as the callee would see it.
            c.RA = 2149389192U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            LoadImage_main(c, m);
            // After LoadImage_main, only S0/S1 still hold the original A1/A2, so they are reloaded
            // into the argument registers.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = 2149389204U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetClut_main(c, m);
            uint v0 = c.V0;
            // Keeps only the low 16 bits of GetClut_main's result, e.g. 0x12345678 becomes 0x5678.
            c.V0 = c.V0 & 65535U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, v0); }
            // Restores RA, S1 and S0 from the frame before SP is raised, which the caller's state
            // depends on.
            c.RA = mem.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA); }
            c.S1 = mem.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0); }
            uint a0_2 = c.SP;
            // Pops the same 40 bytes pushed on entry; the two adjustments must stay equal.
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, a0_2); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(46)]
    public static void LoadClut2(CpuContext c, IMemory m) {
        // A non-null delegate in slot 46 replaces LoadClut2_Orig completely, since the wrapper
        // returns right after calling it.
        var __hook__ = __HookSlots[46];
        if (__hook__ != null) { __hook__(c, m); return; }
        LoadClut2_Orig(c, m);
    }

    /// <summary>
    /// Same steps as LoadClut_Orig, except that the halfword at +20 is 16 instead of 256.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadClut2_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint sAfter = c.SP;
            c.SP = (uint)(c.SP - 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sAfter); }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            mem.WriteU32((uint)(c.SP + 24), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            mem.WriteU32((uint)(c.SP + 28), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            uint a0 = c.SP;
            c.A0 = (uint)(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, a0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.V0 = 16U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16((uint)(c.SP + 20), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU32((uint)(c.SP + 32), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA); }
            mem.WriteU16((uint)(c.SP + 16), (ushort)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 16), c.S0); }
            mem.WriteU16((uint)(c.SP + 18), (ushort)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, (uint)(c.SP + 18), c.S1); }
            mem.WriteU16((uint)(c.SP + 22), (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
            c.RA = 2149389292U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            LoadImage_main(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = 2149389304U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetClut_main(c, m);
            uint v0 = c.V0;
            c.V0 = c.V0 & 65535U;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 65535, c.V0, v0); }
            c.RA = mem.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA); }
            c.S1 = mem.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0); }
            uint a0_2 = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, a0_2); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(47)]
    public static void SetDefDrawEnv_main(CpuContext c, IMemory m) {
        // Slot 47 overrides SetDefDrawEnv_main_Orig the same way.
        var __hook__ = __HookSlots[47];
        if (__hook__ != null) { __hook__(c, m); return; }
        SetDefDrawEnv_main_Orig(c, m);
    }

    /// <summary>
    /// A0 is the structure written; A1, A2, A3 and a fifth stack argument supply its fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDrawEnv_main_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint sAfter = c.SP;
            c.SP = (uint)(c.SP - 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, sAfter); }
            mem.WriteU32((uint)(c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 24), c.S2); }
            // SP+56 is the caller's SP+16 once the 40-byte frame is counted, where the fifth
            // argument is passed.
            c.S2 = mem.ReadU32((uint)(c.SP + 56));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 56), c.S2); }
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            mem.WriteU32((uint)(c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 28), c.S3); }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            mem.WriteU32((uint)(c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 32), c.S4); }
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 6, c.S4); }
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); }
            mem.WriteU32((uint)(c.SP + 36), c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 36), c.RA); }
            // A3 is moved to S0 only after S0 has been saved at +16.
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }
            c.RA = 2149389380U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // A0..A3 still hold the incoming arguments at this call; V0 from it chooses the
            // threshold below.
            func_801D1514(c, m);
            // V1 is loaded after the call, so the callee cannot overwrite it before it is stored
            // at +22.
            c.V1 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // Halfwords +0, +2 and +4 take A1, A2 and A3; A1 and A2 are written again at +8 and
            // +10 below.
            mem.WriteU16((uint)c.S1, (ushort)c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, (uint)c.S1, c.S3); }
            mem.WriteU16((uint)(c.S1 + 2), (ushort)c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, (uint)(c.S1 + 2), c.S4); }
            mem.WriteU16((uint)(c.S1 + 4), (ushort)c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.S1 + 4), c.S0); }
            // Halfwords +12 through +18 are cleared, as are bytes +24 through +27.
            mem.WriteU16((uint)(c.S1 + 12), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.S1 + 12), 0); }
            mem.WriteU16((uint)(c.S1 + 14), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.S1 + 14), 0); }
            mem.WriteU16((uint)(c.S1 + 16), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.S1 + 16), 0); }
            mem.WriteU16((uint)(c.S1 + 18), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.S1 + 18), 0); }
            mem.WriteU8((uint)(c.S1 + 25), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 + 25), 0); }
            mem.WriteU8((uint)(c.S1 + 26), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 + 26), 0); }
            mem.WriteU8((uint)(c.S1 + 27), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 + 27), 0); }
            mem.WriteU8((uint)(c.S1 + 22), (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 + 22), c.V1); }
            // Both branches store the fifth argument at +6; they differ only in the limit for byte
            // +23.
            if (c.V0 == 0U) {
                mem.WriteU16((uint)(c.S1 + 6), (ushort)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, (uint)(c.S1 + 6), c.S2); }
                uint b0 = c.S2;
                // Comparison is signed: with 300 the flag is 0, with 256 it is 1, and any negative
                // value gives 1.
                c.V0 = (int)c.S2 < 257 ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 257, c.V0, b0); }
            }
            else {
                mem.WriteU16((uint)(c.S1 + 6), (ushort)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, (uint)(c.S1 + 6), c.S2); }
                uint a0 = c.S2;
                // With a nonzero V0 the limit is 289, so 288 gives 1 here but 0 in the other
                // branch.
                c.V0 = (int)c.S2 < 289 ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 289, c.V0, a0); }
            }
            mem.WriteU8((uint)(c.S1 + 23), (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S1 + 23), c.V0); }
            // Returns the structure address in V0.
            c.V0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 17, c.V0); }
            // Halfword +20 is set to 10.
            c.V1 = 10U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            mem.WriteU16((uint)(c.V0 + 8), (ushort)c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, (uint)(c.V0 + 8), c.S3); }
            mem.WriteU16((uint)(c.V0 + 10), (ushort)c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(20, (uint)(c.V0 + 10), c.S4); }
            mem.WriteU16((uint)(c.V0 + 20), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.V0 + 20), c.V1); }
            mem.WriteU8((uint)(c.V0 + 24), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 24), 0); }
            // Restores RA and S0..S4 in reverse of the saves, then frees the 40-byte frame.
            c.RA = mem.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 36), c.RA); }
            c.S4 = mem.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 32), c.S4); }
            c.S3 = mem.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 28), c.S3); }
            c.S2 = mem.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 24), c.S2); }
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); }
            uint a0_2 = c.SP;
            c.SP = (uint)(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, a0_2); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(48)]
    public static void SetDefDispEnv_main(CpuContext c, IMemory m) {
        // Slot 48 overrides SetDefDispEnv_main_Orig.
        var __hook__ = __HookSlots[48];
        if (__hook__ != null) { __hook__(c, m); return; }
        SetDefDispEnv_main_Orig(c, m);
    }

    /// <summary>
    /// Calls nothing and opens no frame, so the fifth argument is read directly at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetDefDispEnv_main_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.SP + 16), c.V1); }
            // V0 takes A0 so the structure address is both the base for the stores and the return
            // value.
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 4, c.V0); }
            // Offsets +0, +2 and +4 take A1, A2 and A3; +6 takes the fifth argument last.
            mem.WriteU16((uint)c.V0, (ushort)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, (uint)c.V0, c.A1); }
            mem.WriteU16((uint)(c.V0 + 2), (ushort)c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, (uint)(c.V0 + 2), c.A2); }
            mem.WriteU16((uint)(c.V0 + 4), (ushort)c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (uint)(c.V0 + 4), c.A3); }
            // Halfwords +8 to +14 and bytes +16 to +19 are all cleared; the order of the byte
            // stores has no effect on the result.
            mem.WriteU16((uint)(c.V0 + 8), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.V0 + 8), 0); }
            mem.WriteU16((uint)(c.V0 + 10), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.V0 + 10), 0); }
            mem.WriteU16((uint)(c.V0 + 12), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.V0 + 12), 0); }
            mem.WriteU16((uint)(c.V0 + 14), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.V0 + 14), 0); }
            mem.WriteU8((uint)(c.V0 + 17), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 17), 0); }
            mem.WriteU8((uint)(c.V0 + 16), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 16), 0); }
            mem.WriteU8((uint)(c.V0 + 19), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 19), 0); }
            mem.WriteU8((uint)(c.V0 + 18), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V0 + 18), 0); }
            mem.WriteU16((uint)(c.V0 + 6), (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.V0 + 6), c.V1); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(49)]
    public static void func_801D1500(CpuContext c, IMemory m) {
        // Slot 49 overrides func_801D1500_Orig in the same way.
        var __hook__ = __HookSlots[49];
        if (__hook__ != null) { __hook__(c, m); return; }
        func_801D1500_Orig(c, m);
    }

}
