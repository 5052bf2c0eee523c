/*
 * Runs game routines on an emulated CPU context, with values passed in registers held in c and
 * memory reached through PSMemory. Each public method checks its hook slot and runs either the
 * replacement or its _Orig body. func_800F284C wraps the vector kernel, which uses the GTE to
 * scale the vector in T0-T2 by a table value chosen from its squared length, then stores the three
 * results as halfwords at A1. GetTPage_nfs4 packs four arguments into a texture-page word in V0.
 * loadshapeadr builds a name in a stack buffer, appends a string when the name lacks a dot, and
 * passes the name on to loadpackadr. When Pgxp.CpuTracking is set, every register change is
 * mirrored to PgxpCpu using MIPS register numbers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// [hook slot 2033] func_800F284C_Orig - original recompiled body. A replacement assigned to `__HookSlots[2033]` takes precedence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2033)]
        public static void func_800F284C(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the same delegate is both null-checked and
            // invoked. A replacement runs instead of func_800F284C_Orig, so it must itself store
            // the halfwords at A1 and leave RA as callers expect.
            var hook = __HookSlots[2033];
            if (hook != null) { hook(c, m); return; }
            func_800F284C_Orig(c, m);
        }

        /// <summary>
        /// RA is parked in A3 because the kernel body writes only T0-T6, V0, V1 and At, so A3 and
        /// A1 survive the call. The scaled components in T0, T1 and T2 are then stored as three
        /// consecutive 16-bit values at A1, keeping only their low 16 bits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800F284C_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.A3 = c.RA;
            // PgxpCpu takes MIPS register indices, where 7 is A3 and 31 is RA. This keeps the
            // tracker's shadow copy of RA moving with it into A3.
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 31, c.A3);
            c.RA = 0x800F2858;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _VectorNormalSS_kernel(c, m);
            // Each store is followed by its Sh mirror, so the precision data attached to T0-T2
            // goes into memory along with the value.
            ps.WriteU16(c.A1 + 0x0, (ushort)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1 + 0x0, c.T0);
            ps.WriteU16(c.A1 + 0x2, (ushort)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1 + 0x2, c.T1);
            ps.WriteU16(c.A1 + 0x4, (ushort)(c.T2));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1 + 0x4, c.T2);
            // This restore is required because the caller's return address was overwritten before
            // the kernel call.
            c.RA = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(31, 7, c.RA);
        }

        /// <summary>
        /// [hook slot 2034] _VectorNormalSS_kernel_Orig - original recompiled body. A replacement assigned to `__HookSlots[2034]` takes precedence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2034)]
        public static void _VectorNormalSS_kernel(CpuContext c, IMemory m)
        {
            // A replacement here also takes over the call made from func_800F284C_Orig. It must
            // return its results in T0-T2 and leave A1 and A3 untouched.
            var hook = __HookSlots[2034];
            if (hook != null) { hook(c, m); return; }
            _VectorNormalSS_kernel_Orig(c, m);
        }

        /// <summary>
        /// Squares the components with GTE sqr and sums them. The leading-zero counter then sets
        /// both a table index and a final shift, and gpf multiplies each component by the selected
        /// halfword before the products are shifted right by T6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _VectorNormalSS_kernel_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // GTE registers 9-11 are IR1-IR3. The same components are written again before gpf
            // because sqr replaces them with the squares.
            Gte.Write(9, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 8, c.T0); // mtc2
            Gte.Write(10, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 9, c.T1); // mtc2
            Gte.Write(11, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 10, c.T2); // mtc2
            Gte.Sqr(0, true); // sqr
            // Registers 25-27 are MAC1-MAC3, which hold the three squared components after sqr.
            c.T3 = Gte.Read(25);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(11, 25, c.T3); // mfc2
            c.T4 = Gte.Read(26);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(12, 26, c.T4); // mfc2
            c.T5 = Gte.Read(27);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(13, 27, c.T5); // mfc2
            { var __x__ = (c.T3); var __y__ = (c.T4); c.T3 = __x__ + __y__; if (Pgxp.CpuTracking) PgxpCpu.Add(11, 11, 12, c.T3, __x__, __y__); } // addu
            { var __x__ = (c.T3); var __y__ = (c.T5); c.V0 = __x__ + __y__; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 13, c.V0, __x__, __y__); } // addu
            // Register 30 is LZCS and 31 is LZCR, so writing the sum yields its count of leading
            // zero bits. Example: for the vector (0x1000, 0, 0) the sum is 2^24 and the count is
            // 7.
            Gte.Write(30, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(30, 2, c.V0); // mtc2
            c.V1 = Gte.Read(31);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(3, 31, c.V1); // mfc2
            // Clearing bit 0 rounds the count down to an even number (7 becomes 6). That makes T6
            // = (31 - 6) >> 1 = 12, a whole shift matching half of the even exponent.
            c.At = 0xFFFFFFFE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            { var __x__ = (c.V1); var __y__ = (c.At); c.V1 = __x__ & __y__; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 1, c.V1, __x__, __y__); } // and
            c.T6 = 0x1F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(14, c.T6);
            { var __x__ = (c.T6); var __y__ = (c.V1); c.T6 = __x__ - __y__; if (Pgxp.CpuTracking) PgxpCpu.Sub(14, 14, 3, c.T6, __x__, __y__); } // subu
            { var __x__ = (c.T6); c.T6 = (uint)((int)__x__ >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(14, 14, 1, c.T6, __x__); } // sra
            { var __x__ = (c.V1); c.T3 = c.V1 - 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, -24, c.T3, __x__); } // addiu
            // T3 = count - 24 decides the shift direction. For a nonzero sum below 2^31, shifting
            // left by T3, or right by 24 - count, puts the top set bit at bit 6 or 7, leaving T4
            // between 64 and 255. In the example 6 - 24 = -18, so 2^24 >> 18 = 64.
            if ((int)(c.T3) >= 0)
            {
                { var __s__ = (c.T3); var __x__ = (c.V0); c.T4 = __x__ << ((int)__s__ & 0x1F); if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 2, (int)__s__ & 0x1F, c.T4, __x__); } // sll
            }
            else
            {
                c.T3 = 0x18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
                { var __x__ = (c.T3); var __y__ = (c.V1); c.T3 = __x__ - __y__; if (Pgxp.CpuTracking) PgxpCpu.Sub(11, 11, 3, c.T3, __x__, __y__); } // subu
                { var __s__ = (c.T3); var __x__ = (c.V0); c.T4 = (uint)((int)__x__ >> ((int)__s__ & 0x1F)); if (Pgxp.CpuTracking) PgxpCpu.Sra(12, 2, (int)__s__ & 0x1F, c.T4, __x__); } // srav
            }
            { var __x__ = (c.T4); c.T4 = c.T4 - 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 12, -64, c.T4, __x__); } // addiu
            { var __x__ = (c.T4); c.T4 = __x__ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(12, 12, 1, c.T4, __x__); } // sll
            // Subtracting 64 and doubling turns T4 into a byte offset of 0 to 382 into halfwords
            // at 0x80135B50; the example gives offset 0. The entry is sign-extended before it goes
            // into IR0.
            c.T5 = 0x80130000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(13, c.T5);
            { var __x__ = (c.T5); var __y__ = (c.T4); c.T5 = __x__ + __y__; if (Pgxp.CpuTracking) PgxpCpu.Add(13, 13, 12, c.T5, __x__, __y__); } // addu
            { var __x__ = (c.T5); var __v = ps.ReadU16(c.T5 + 0x5B50); c.T5 = (uint)(short)__v; if (Pgxp.CpuTracking) PgxpCpu.Lh(13, c.T5 + 0x5B50, c.T5); } // lh
            // With IR0 holding the table entry and IR1-IR3 the unchanged components, gpf yields
            // MAC1-3 equal to entry times component.
            Gte.Write(8, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(8, 13, c.T5); // mtc2
            Gte.Write(9, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(9, 8, c.T0); // mtc2
            Gte.Write(10, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(10, 9, c.T1); // mtc2
            Gte.Write(11, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Mtc2(11, 10, c.T2); // mtc2
            Gte.Gpf(0, false); // gpf
            // Each product is then shifted right arithmetically by T6, which keeps its sign. In
            // the example the x result is entry × 0x1000 >> 12, which equals the entry itself.
            c.T0 = Gte.Read(25);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(8, 25, c.T0); // mfc2
            c.T1 = Gte.Read(26);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(9, 26, c.T1); // mfc2
            c.T2 = Gte.Read(27);
            if (Pgxp.CpuTracking) PgxpCpu.Mfc2(10, 27, c.T2); // mfc2
            { var __x__ = (c.T0); var __s__ = (c.T6); c.T0 = (uint)((int)__x__ >> ((int)__s__ & 0x1F)); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, (int)__s__ & 0x1F, c.T0, __x__); } // srav
            { var __x__ = (c.T1); var __s__ = (c.T6); c.T1 = (uint)((int)__x__ >> ((int)__s__ & 0x1F)); if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, (int)__s__ & 0x1F, c.T1, __x__); } // srav
            { var __x__ = (c.T2); var __s__ = (c.T6); c.T2 = (uint)((int)__x__ >> ((int)__s__ & 0x1F)); if (Pgxp.CpuTracking) PgxpCpu.Sra(10, 10, (int)__s__ & 0x1F, c.T2, __x__); } // srav
        }

        /// <summary>
        /// [hook slot 2035] GetTPage_nfs4_Orig - original recompiled body. A replacement assigned to `__HookSlots[2035]` takes precedence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2035)]
        public static void GetTPage_nfs4(CpuContext c, IMemory m)
        {
            // A replacement must leave the packed word in V0.
            var hook = __HookSlots[2035];
            if (hook != null) { hook(c, m); return; }
            GetTPage_nfs4_Orig(c, m);
        }

        /// <summary>
        /// Builds V0 = (A0 &amp; 3) &lt;&lt; 7 | (A1 &amp; 3) &lt;&lt; 5 | (A3 &amp; 256) &gt;&gt;
        /// 4 | (A2 &amp; 1023) &gt;&gt; 6 | (A3 &amp; 512) &lt;&lt; 2, the PlayStation GPU
        /// texture-page layout. It holds X/64 in bits 0-3, Y bit 8 in bit 4, A1 in bits 5-6, A0 in
        /// bits 7-8 and Y bit 9 in bit 11. Example: A0=1, A1=0, A2=640, A3=256 gives 0x80 | 0x10 |
        /// 0xA = 0x9A. A1, A2 and A3 are overwritten with their masked parts, and A0 is left
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetTPage_nfs4_Orig(CpuContext c, IMemory m)
        {
            { var __shaddr = (c.A0); var __tmp = c.A0 & 3; c.V0 = (uint)unchecked((int)__tmp); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)3, c.V0, __shaddr); } // andi
            { var __x__ = (c.V0); c.V0 = __x__ << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, __x__); } // sll
            { var __shaddr = (c.A1); var __tmp = c.A1 & 3; c.A1 = (uint)unchecked((int)__tmp); if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)3, c.A1, __shaddr); } // andi
            { var __x__ = (c.A1); c.A1 = __x__ << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, __x__); } // sll
            { var __x__ = (c.V0); var __y__ = (c.A1); c.V0 = __x__ | __y__; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, __x__, __y__); } // or
            { var __shaddr = (c.A3); var __tmp = c.A3 & 256; c.V1 = (uint)unchecked((int)__tmp); if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, (ushort)256, c.V1, __shaddr); } // andi
            { var __x__ = (c.V1); c.V1 = (uint)((int)__x__ >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, __x__); } // sra
            { var __x__ = (c.V0); var __y__ = (c.V1); c.V0 = __x__ | __y__; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __x__, __y__); } // or
            { var __shaddr = (c.A2); var __tmp = c.A2 & 1023; c.A2 = (uint)unchecked((int)__tmp); if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)1023, c.A2, __shaddr); } // andi
            { var __x__ = (c.A2); c.A2 = (uint)((int)__x__ >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 6, c.A2, __x__); } // sra
            { var __x__ = (c.V0); var __y__ = (c.A2); c.V0 = __x__ | __y__; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, __x__, __y__); } // or
            { var __shaddr = (c.A3); var __tmp = c.A3 & 512; c.A3 = (uint)unchecked((int)__tmp); if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)512, c.A3, __shaddr); } // andi
            { var __x__ = (c.A3); c.A3 = __x__ << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, __x__); } // sll
            { var __x__ = (c.V0); var __y__ = (c.A3); c.V0 = __x__ | __y__; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, __x__, __y__); } // or
        }

        /// <summary>
        /// [hook slot 2036] loadshapeadr_Orig - original recompiled body. A replacement assigned to `__HookSlots[2036]` takes precedence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2036)]
        public static void loadshapeadr(CpuContext c, IMemory m)
        {
            // A replacement must keep the same stack discipline: SP back where it was, and S0 and
            // RA preserved for the caller.
            var hook = __HookSlots[2036];
            if (hook != null) { hook(c, m); return; }
            loadshapeadr_Orig(c, m);
        }

        /// <summary>
        /// Sets up a 152-byte frame whose name buffer spans the 128 bytes from SP+16 up to the
        /// saved S0 at SP+0x90. The second argument is kept in S0 for the final loadpackadr call.
        /// func_800E6714 receives the buffer and the first argument, and strlen's result in V0 is
        /// then used as the buffer's length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void loadshapeadr_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            { var __x__ = (c.SP); c.SP = c.SP - 152; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, __x__); } // addiu
            { var __x__ = (c.A0); c.V0 = __x__; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0); } // move
            // S0 is saved because it carries the second argument across three calls. RA is saved
            // because each call overwrites it.
            ps.WriteU32(c.SP + 0x90, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x90, c.S0);
            { var __x__ = (c.A1); c.S0 = __x__; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0); } // move
            { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
            ps.WriteU32(c.SP + 0x94, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x94, c.RA);
            { var __x__ = (c.V0); c.A1 = __x__; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1); } // move
            // Each RA constant is the return point of its call, and the caller's RA is reloaded
            // from SP+0x94 before returning.
            c.RA = 0x800F2990;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800E6714(c, m);
            { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
            c.RA = 0x800F2998;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            strlen(c, m);
            { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
            { var __x__ = (c.A0); var __y__ = (c.V0); c.V0 = __x__ + __y__; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, __x__, __y__); } // addu
            { var __x__ = (c.V0); c.V1 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -1, c.V1, __x__); } // addiu
            { var __x__ = (c.A0); var __y__ = (c.V1); c.V0 = (uint)(__x__ < __y__ ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 3, c.V0, __x__, __y__); } // sltu
            // V1 points at the last character (buffer + length - 1), and V0 says whether that
            // character lies past the buffer start. The backward scan therefore runs only for
            // names of two or more characters.
            bool foundDot = false;
            if (c.V0 == 0)
            {
                c.T0 = 0x2E;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
            }
            else
            {
                // These are the ASCII codes of '.', ':', '/' and '\'. The scan stops at a dot,
                // meaning an extension is present, or at any of the three separators, meaning the
                // last path part has none.
                c.T0 = 0x2E;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.A3 = 0x3A;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                c.A2 = 0x2F;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = 0x5C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                do
                {
                    // Polls once per character, so pending interrupts are serviced during the
                    // scan.
                    Interrupts.Poll(c, m);
                    { var __v = ps.ReadU8(c.V1); c.V0 = __v; if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); } // lb
                    // The loop ends as soon as V1 reaches the buffer start, so the first character
                    // is never examined inside it.
                    if (c.V0 == c.T0) { foundDot = true; break; }
                    if (c.V0 == c.A3 || c.V0 == c.A2 || c.V0 == c.A1) { break; }
                    { var __x__ = (c.V1); c.V1 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __x__); } // addiu
                    { var __x__ = (c.A0); var __y__ = (c.V1); c.V0 = (uint)(__x__ < __y__ ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 3, c.V0, __x__, __y__); } // sltu
                }
                while (c.V0 != 0);
            }
            // The byte at V1 is tested again because it may be the first character, which the loop
            // never checks. Example: ".X" ends with V1 on the '.' and gets nothing appended, while
            // "CAR\BODY" stops at the backslash and gets the string.
            if (!foundDot)
            {
                { var __v = ps.ReadU8(c.V1); c.V1 = __v; if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); } // lb
                c.V0 = 0x2E;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // With no dot found, the string whose address is stored at GP+0x17C4 is appended
                // to the buffer by strcat.
                if (c.V1 != c.V0)
                {
                    { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
                    { var __v = ps.ReadU32(c.GP + 0x17C4); c.A1 = __v; if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.GP + 0x17C4, c.A1); } // lw
                    { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
                    c.RA = 0x800F2A10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    strcat(c, m);
                }
            }
            { var __x__ = (c.SP); c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __x__); } // addiu
            { var __x__ = (c.S0); c.A1 = __x__; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1); } // move
            // loadpackadr receives the finished name and the caller's second argument. The
            // epilogue restores only RA, S0 and SP, so whatever loadpackadr leaves in V0 is
            // returned unchanged.
            c.RA = 0x800F2A1C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            loadpackadr(c, m);
            { var __v = ps.ReadU32(c.SP + 0x94); c.RA = __v; if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x94, c.RA); } // lw
            { var __v = ps.ReadU32(c.SP + 0x90); c.S0 = __v; if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x90, c.S0); } // lw
            { var __x__ = (c.SP); c.SP = c.SP + 152; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, __x__); } // addiu
        }

        /// <summary>
        /// [hook slot 2037] addexit_Orig - original recompiled body. A replacement assigned to `__HookSlots[2037]` takes precedence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2037)]
        public static void addexit(CpuContext c, IMemory m)
        {
            // With no replacement in slot 2037, control passes to addexit_Orig with the same
            // context and memory.
            var hook = __HookSlots[2037];
            if (hook != null) { hook(c, m); return; }
            addexit_Orig(c, m);
        }
    }
}
