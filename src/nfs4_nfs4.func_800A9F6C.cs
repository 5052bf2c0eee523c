/*
 * Car-physics helpers run over an emulated PlayStation CPU state. Each routine reads its arguments
 * from CpuContext registers, reads and writes guest memory through PSMemory, and leaves results in
 * V0 or in fields of the structure whose address arrives in A0. Each public entry first checks its
 * numbered slot in __HookSlots; an installed hook replaces the routine outright, and otherwise the
 * matching _Orig body runs. func_800A9F6C stores a word at GP+3492 that the yaw correction later
 * ORs with 0x40000 and writes to the car structure, so calling it first changes what that field
 * receives. When Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu using
 * MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Runs the hook in slot 1112 in place of func_800A9F6C_Orig when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1112)]
    public static void func_800A9F6C(CpuContext c, IMemory m)
    {
        // A non-null hook fully replaces the original body, and the return keeps _Orig from also
        // running, so a hook that wants the default behaviour has to call _Orig itself.
        Action<CpuContext, IMemory>? _hook = __HookSlots[1112]; if (_hook != null) { _hook(c, m); return; } func_800A9F6C_Orig(c, m); 
    }

    /// <summary>
    /// Saves A0 as a word at GP+3492 for later reads by the yaw correction; m must be a PSMemory,
    /// which the cast requires.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800A9F6C_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        ps.WriteU32(c.GP + 3492u, c.A0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.GP + 3492u, c.A0);
    }

    /// <summary>
    /// Runs the hook in slot 1113 in place of the torque lookup when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1113)]
    public static void Physics_GetTorque__FP8Car_tObji(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? _hook = __HookSlots[1113]; if (_hook != null) { _hook(c, m); return; } Physics_GetTorque__FP8Car_tObji_Orig(c, m); 
    }

    /// <summary>
    /// Returns in V0 the word at index clamp(A1, 0, 40) of a 41-entry table that starts 76 bytes
    /// into the structure whose address is stored at A0+1124. For example, A1 = 55 gives index 40
    /// and reads offset 76 + 160 = 236, while A1 = -3 gives index 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_GetTorque__FP8Car_tObji_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint t0;
        uint t0b;
        uint t0c;
        uint acc;
        t0 = c.A1;
        // A2 records a signed A1 < 41 test and is reused below to choose the clamped index, so
        // nothing may overwrite it in between.
        c.A2 = (uint)(((int)c.A1 < 41) ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(6, 5, (short)41, c.A2, t0);
        if (c.A2 != 0)
        {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 5, c.V0);
        }
        else
        {
            c.V0 = c.A1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 5, c.V0);
            // Values of 41 or more are capped at 40 before the lower-bound test.
            c.V0 = 40u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        // Both branches set V1 to the same kind of value: zero when V0 <= 0, otherwise A1 or the
        // cap of 40, chosen by A2.
        if ((int)c.V0 <= 0)
        {
            c.V1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 0, c.V1);
        }
        else
        {
            c.V1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 0, c.V1);
            if (c.A2 == 0)
            {
                c.V1 = 40u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
            }
            else
            {
                c.V1 = 40u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(3, c.V1);
                c.V1 = c.A1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 5, c.V1);
            }
        }
        // V0 is reused for the table pointer, so the clamped index now survives only in V1.
        c.V0 = ps.ReadU32(c.A0 + 1124u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.A0 + 1124u, c.V0);
        t0b = c.V1;
        // Shifting by 2 turns the index into a byte offset over 4-byte entries.
        c.V1 = (uint)((int)c.V1 << 2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 2, c.V1, t0b);
        t0c = c.V0;
        acc = c.V1;
        c.V0 = t0c + acc;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, t0c, acc);
        // The result is left in V0 for the caller; A2 and V1 are clobbered along the way.
        c.V0 = ps.ReadU32(c.V0 + 76u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V0 + 76u, c.V0);
    }

    /// <summary>
    /// Runs the hook in slot 1114 in place of the yaw correction when one is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1114)]
    public static void Physics_CorrectPostCollisionYaw__FP8Car_tObjiG8coorddef(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? _hook = __HookSlots[1114]; if (_hook != null) { _hook(c, m); return; } Physics_CorrectPostCollisionYaw__FP8Car_tObjiG8coorddef_Orig(c, m); 
    }

    /// <summary>
    /// Computes a signed correction from two dot products of a three-word vector argument against
    /// two three-word rows of the structure in A0 (offsets 476/480/484 and 452/456/460). It halves
    /// and optionally damps that value, then stores it at A0+280. Before deciding whether to skip,
    /// it writes A1*6 to +400, zero to +404 and the GP+3492 word ORed with 0x40000 to +408.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Physics_CorrectPostCollisionYaw__FP8Car_tObjiG8coorddef_Orig(CpuContext c, IMemory m)
    {
        PSMemory ps = (PSMemory)m;
        uint t0;
        uint t1b;
        uint t0b;
        uint t0c;
        uint t0d;
        uint t0e;
        uint t0f;
        uint t0g;
        uint t0h;
        uint t0i;
        uint t0j;
        uint t0k;
        uint t0l;
        uint t0m;
        uint t0n;
        uint t1f;
        uint t1g;
        uint t1h;
        uint t0o;
        uint t0p;
        uint t0q;
        uint t0r;
        uint t0s;
        uint t0t;
        uint t0u;
        uint t0v;
        uint t1i;
        uint t0w;
        uint t0x;
        uint t0y;
        uint t0z;
        uint t0aa;
        uint t0ab;
        uint t0ac;
        uint t1j;
        uint t0ad;
        uint t0ae;
        uint t0af;
        uint t0ag;
        uint t0ak;
        // Set only when A1 exceeds 983039 and the word at +1056 exceeds 1245183; in that case +280
        // is left untouched.
        bool skipCorrection = false;
        t0 = c.SP;
        // Opens a 40-byte frame. S0–S3 and RA are saved because S0, S1 and S3 hold partial sums
        // across the fixedmult calls below and must be returned to the caller unchanged.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, t0);
        ps.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 4, c.S2);
        // A0 becomes 0xEFFFF (983039), the threshold compared against A1 below.
        c.A0 = 917504u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        t0b = c.A0;
        c.A0 = c.A0 | 65535u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 4, (ushort)65535, c.A0, t0b);
        t0c = c.A1;
        // V0 = A1*6 computed as ((A1<<1) + A1)<<1; for example, A1 = 10 gives 60, which is written
        // to +400.
        c.V0 = (uint)((int)c.A1 << 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 5, 1, c.V0, t0c);
        t0d = c.V0;
        t0e = c.A1;
        c.V0 = t0d + t0e;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 5, c.V0, t0d, t0e);
        t0f = c.V0;
        c.V0 = (uint)((int)c.V0 << 1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 1, c.V0, t0f);
        c.V1 = 262144u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(3, c.V1);
        ps.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        ps.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // A2 and A3 go to the caller's argument home slots at SP+48 and SP+52, just before SP+56,
        // so the three words at SP+48..56 form the vector read back before each fixedmult call.
        ps.WriteU32(c.SP + 48u, c.A2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(6, c.SP + 48u, c.A2);
        ps.WriteU32(c.SP + 52u, c.A3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(7, c.SP + 52u, c.A3);
        ps.WriteU32(c.S2 + 400u, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 400u, c.V0);
        // Reads the word stored by func_800A9F6C.
        c.V0 = ps.ReadU32(c.GP + 3492u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.GP + 3492u, c.V0);
        t0g = c.A0;
        t0h = c.A1;
        c.A0 = (uint)(((int)t0g < (int)t0h) ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slt(4, 4, 5, c.A0, t0g, t0h);
        ps.WriteU32(c.S2 + 404u, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.S2 + 404u, 0u);
        t0i = c.V0;
        t0j = c.V1;
        c.V0 = t0i | t0j;
        if (Pgxp.CpuTracking)
            PgxpCpu.Bitwise(2, 2, 3, c.V0, t0i, t0j);
        // When A1 <= 983039 the correction always runs; otherwise it runs only if the word at
        // +1056 is at most 1245183 (0x12FFFF).
        if (c.A0 == 0)
        {
            ps.WriteU32(c.S2 + 408u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 408u, c.V0);
        }
        else
        {
            // +408 is written on both paths before the skip test, so it is set even when the
            // correction is skipped.
            ps.WriteU32(c.S2 + 408u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 408u, c.V0);
            c.V0 = 1245184u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU32(c.S2 + 1056u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 1056u, c.V1);
            t0k = c.V0;
            c.V0 = c.V0 | 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, (ushort)65535, c.V0, t0k);
            t0l = c.V0;
            t0m = c.V1;
            c.V0 = (uint)(((int)t0l < (int)t0m) ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, c.V0, t0l, t0m);
            skipCorrection = c.V0 != 0;
        }
        if (!skipCorrection)
        {
            c.A0 = ps.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 48u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 476u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 476u, c.A1);
            // RA gets the guest return address as a jal would; fixedmult takes A0 and A1 and
            // returns its product in V0.
            c.RA = 2148180020u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = ps.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 52u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 480u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 480u, c.A1);
            // Each product is moved out of V0 before the next call, because the next call
            // overwrites V0.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148180036u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = ps.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 56u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 484u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 484u, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 2, c.S1);
            c.RA = 2148180052u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            t0n = c.S0;
            t1f = c.S1;
            c.S0 = t0n + t1f;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 16, 17, c.S0, t0n, t1f);
            c.A0 = ps.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 48u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 452u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 452u, c.A1);
            t1g = c.S0;
            t1h = c.V0;
            // S3 now holds the first dot product: the vector times the words at +476, +480 and
            // +484.
            c.S3 = t1g + t1h;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(19, 16, 2, c.S3, t1g, t1h);
            c.RA = 2148180072u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = ps.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 52u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 456u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 456u, c.A1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148180088u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            c.A0 = ps.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.SP + 56u, c.A0);
            c.A1 = ps.ReadU32(c.S2 + 460u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 460u, c.A1);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 2, c.S1);
            c.RA = 2148180104u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            t0o = c.S0;
            t0p = c.S1;
            c.S0 = t0o + t0p;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 16, 17, c.S0, t0o, t0p);
            t1i = c.S0;
            t0q = c.V0;
            // S0 now holds the second dot product: the vector times the words at +452, +456 and
            // +460.
            c.S0 = t1i + t0q;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 16, 2, c.S0, t1i, t0q);
            // A0 and V1 become the absolute values of S3 and S0, while S3 and S0 keep their signs
            // for the sign choice below.
            if ((int)c.S3 >= 0)
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 19, c.A0);
            }
            else
            {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 19, c.A0);
                t0r = 0u;
                t0s = c.A0;
                c.A0 = t0r - t0s;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(4, 0, 4, c.A0, t0r, t0s);
            }
            if ((int)c.S0 >= 0)
            {
                c.V1 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 16, c.V1);
            }
            else
            {
                c.V1 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 16, c.V1);
                t0t = 0u;
                t0u = c.V1;
                c.V1 = t0t - t0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3, 0, 3, c.V1, t0t, t0u);
            }
            t0v = c.V1;
            t0w = c.A0;
            c.V0 = (uint)(((int)t0v < (int)t0w) ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 3, 4, c.V0, t0v, t0w);
            // A0 becomes half the smaller magnitude: |S3|>>1 when |S0| >= |S3|, otherwise |S0|>>1.
            if (c.V0 == 0)
            {
                t0x = c.A0;
                c.A0 = (uint)((int)c.A0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 4, 1, c.A0, t0x);
            }
            else
            {
                t0y = c.A0;
                c.A0 = (uint)((int)c.A0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 4, 1, c.A0, t0y);
                t0z = c.V1;
                c.A0 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 3, 1, c.A0, t0z);
            }
            // With S3 < 0, A0 stays positive if S0 >= 0 and is negated if S0 < 0. With S3 >= 0, A0
            // is negated only when S0 > 0 and is then halved again. For example, S3 = -100 with S0
            // = 60 gives +30, and S3 = 100 with S0 = 60 gives -30 and then -15.
            if ((int)c.S3 < 0)
            {
                if ((int)c.S0 >= 0)
                {
                    c.V0 = 851968u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 851968u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    t0aa = 0u;
                    t0ab = c.A0;
                    c.A0 = t0aa - t0ab;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 0, 4, c.A0, t0aa, t0ab);
                }
            }
            else
            {
                if ((int)c.S0 > 0)
                {
                    t0ac = 0u;
                    t1j = c.A0;
                    c.A0 = t0ac - t1j;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(4, 0, 4, c.A0, t0ac, t1j);
                }
                t0ad = c.A0;
                c.A0 = (uint)((int)c.A0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 4, 1, c.A0, t0ad);
                c.V0 = 851968u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = ps.ReadU32(c.S2 + 1056u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.S2 + 1056u, c.V1);
            t0ae = c.V0;
            // V0 becomes 0xD6666 (877158); damping is considered only when the word at +1056 is
            // greater than this.
            c.V0 = c.V0 | 26214u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, (ushort)26214, c.V0, t0ae);
            t0af = c.V0;
            t0ag = c.V1;
            c.V0 = (uint)(((int)t0af < (int)t0ag) ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slt(2, 2, 3, c.V0, t0af, t0ag);
            if (c.V0 != 0)
            {
                bool damp = false;
                // Damping requires A0 and the word at +1104 to share a strict sign, so zero in
                // either one disables it.
                if ((int)c.A0 > 0)
                {
                    c.V0 = ps.ReadU32(c.S2 + 1104u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S2 + 1104u, c.V0);
                    damp = (int)c.V0 > 0;
                }
                if (!damp && (int)c.A0 < 0)
                {
                    c.V0 = ps.ReadU32(c.S2 + 1104u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.S2 + 1104u, c.V0);
                    damp = (int)c.V0 < 0;
                }
                if (damp)
                {
                    t0ak = c.A0;
                    // The arithmetic shift divides by 4, rounding toward negative infinity: 30
                    // becomes 7 and -15 becomes -4.
                    c.A0 = (uint)((int)c.A0 >> 2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(4, 4, 2, c.A0, t0ak);
                }
            }
            // The correction is stored only on the non-skipped path.
            ps.WriteU32(c.S2 + 280u, c.A0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(4, c.S2 + 280u, c.A0);
        }
        // Saved registers and the frame are restored on both paths; A0–A3, V0 and V1 keep whatever
        // values they ended with.
        c.RA = ps.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = ps.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        t1b = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)40, c.SP, t1b);
    }

    /// <summary>
    /// Runs the hook in slot 1115 when one is set, otherwise
    /// Physics_DoBarrierCheck__FP8Car_tObj_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1115)]
    public static void Physics_DoBarrierCheck__FP8Car_tObj(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory>? _hook = __HookSlots[1115]; if (_hook != null) { _hook(c, m); return; } Physics_DoBarrierCheck__FP8Car_tObj_Orig(c, m); 
    }
}
