using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CA1050

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(272)]
        public static void FETextRender_WordWrapHeight__FsPc(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[272];
            // A registered hook replaces the routine entirely, and the body below does not run
            // unless the hook calls it. The same applies to every wrapper here.
            if (__hook is not null) { __hook(c, m); return; }
            FETextRender_WordWrapHeight__FsPc_Orig(c, m);
        }

        /// <summary>
        /// a0 is a short, a1 the text. The text is wrapped into a rectangle whose height is fixed
        /// at 500.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETextRender_WordWrapHeight__FsPc_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            { uint __t0 = c.SP; c.SP = c.SP - 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, __t0); } // addiu sp, sp, -0x28
            c.V0 = 0x1F4u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x1f4
            // Builds a RECT at sp+0x18 from four halfwords: 0, 0, a0's low 16 bits, and 0x1F4 =
            // 500.
            ram.WriteU16(c.SP + 0x1Eu, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1Eu, c.V0); // sh v0, 0x1e(sp)
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x1
            // a0 must be stored before the next line overwrites it with the text pointer.
            ram.WriteU16(c.SP + 0x1Cu, unchecked((ushort)c.A0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 0x1Cu, c.A0); // sh a0, 0x1c(sp)
            c.A0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0); // move a0, a1
            { uint __t0 = c.SP; c.A1 = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, __t0); } // addiu a1, sp, 0x18
            c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2); // move a2, zero
            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3); // move a3, a2
            // ra is saved because the call below replaces it with the guest return address.
            ram.WriteU32(c.SP + 0x20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x20u, c.RA); // sw ra, 0x20(sp)
            ram.WriteU16(c.SP + 0x18u, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x18u, 0u); // sh zero, 0x18(sp)
            ram.WriteU16(c.SP + 0x1Au, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x1Au, 0u); // sh zero, 0x1a(sp)
            // Fifth and sixth arguments go in the outgoing slots: 0, then the 1 loaded into v0
            // earlier.
            ram.WriteU32(c.SP + 0x10u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x10u, 0u); // sw zero, 0x10(sp)
            ram.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0); // sw v0, 0x14(sp)
            c.RA = 0x80021A64u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021a64
            FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m); // jal
            // v0 from the call is not touched again, so it is this routine's result.
            c.RA = ram.ReadU32(c.SP + 0x20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x20u, c.RA); // lw ra, 0x20(sp)
            { uint __t0 = c.SP; c.SP = c.SP + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __t0); } // addiu sp, sp, 0x28
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(273)]
        public static void FETextRender_Title__Fs(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[273];
            if (__hook is not null) { __hook(c, m); return; }
            FETextRender_Title__Fs_Orig(c, m);
        }

        /// <summary>
        /// Draws the word picked by a0, then PSXDrawTransSquare sized from its pixel width, then
        /// resets ABR mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETextRender_Title__Fs_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8005
            // Pointer read from the global at 0x800519A8. Its byte at +0x22C chooses the s0 offset
            // used for both the text and the square below.
            c.V0 = ram.ReadU32(c.V0 + 0x19A8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x19A8u, c.V0); // lw v0, 0x19a8(v0)
            { uint __t0 = c.SP; c.SP = c.SP - 128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-128, c.SP, __t0); } // addiu sp, sp, -0x80
            // s0 and s1 carry values across the calls, so they are saved here and restored before
            // return.
            ram.WriteU32(c.SP + 0x70u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x70u, c.S0); // sw s0, 0x70(sp)
            ram.WriteU32(c.SP + 0x78u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x78u, c.RA); // sw ra, 0x78(sp)
            ram.WriteU32(c.SP + 0x74u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x74u, c.S1); // sw s1, 0x74(sp)
            c.V0 = ram.ReadU8(c.V0 + 0x22Cu); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu v0, 0x22c(v0)
            c.S1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1); // li s1, 0x1
            // Only a byte of exactly 1 takes the 0x69 offset. Any other value, including 2, leaves
            // s0 at zero.
            if (c.V0 != c.S1) // bne v0, s1
            {
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // move s0, zero
            }
            else
            {
                // This zeroing runs on both paths. Only the equal case then overwrites it with
                // 0x69.
                c.S0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); // move s0, zero
                c.S0 = 0x69u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); // li s0, 0x69
            }
            { uint __t0 = c.A0; c.A0 = c.A0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, __t0); } // sll a0, a0, 0x10
            { uint __t0 = c.A0; c.A0 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, __t0); } // sra a0, a0, 0x10
            // The two shifts above keep only a0's low 16 bits, sign-extended, as the short
            // argument. For example, 0x0001FFFF becomes -1.
            c.RA = 0x80021AACu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021aac
            nfs4_nfs4.TextSys_Word__Fi(c, m); // jal
            { uint __t0 = c.SP; c.A0 = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, __t0); } // addiu a0, sp, 0x18
            // The 80 bytes from sp+0x18 up to the halfwords at sp+0x68 are the buffer passed in a0
            // to the next three calls and to textpixels.
            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1); // move a1, v0
            c.RA = 0x80021AB8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021ab8
            nfs4_nfs4.func_800E6714(c, m); // jal
            { uint __t0 = c.SP; c.A0 = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, __t0); } // addiu a0, sp, 0x18
            c.RA = 0x80021AC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021ac0
            // Called through the dispatcher by guest address, again with the buffer in a0.
            Dispatcher.Call(c, m, 0x80026970u); // jal 0x80026970
            { uint __t0 = c.SP; c.A0 = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, __t0); } // addiu a0, sp, 0x18
            // The text's second coordinate is s0 OR 0x10, not a sum. It is 16 normally, and 0x69 |
            // 0x10 = 0x79 = 121 when the flag byte is 1.
            c.A1 = 0x30u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1); // li a1, 0x30
            { uint __t0 = c.S0; c.A2 = c.S0 | 0x10u; if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 16, (ushort)16, c.A2, __t0); } // ori a2, s0, 0x10
            c.A3 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3); // move a3, zero
            // s1 still holds 1 from the flag comparison and is reused as the fifth argument. The
            // sixth is zero.
            ram.WriteU32(c.SP + 0x10u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x10u, c.S1); // sw s1, 0x10(sp)
            ram.WriteU32(c.SP + 0x14u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 0x14u, 0u); // sw zero, 0x14(sp)
            c.RA = 0x80021ADCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021adc
            FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m); // jal
            { uint __t0 = c.SP; c.A0 = c.SP + 0x18u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, __t0); } // addiu a0, sp, 0x18
            c.V0 = 0x2Bu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x2b
            // Square origin is 43 and s0 + 18, so 18 or 123. This is a sum, where the text used
            // OR.
            ram.WriteU16(c.SP + 0x68u, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x68u, c.V0); // sh v0, 0x68(sp)
            { uint __t0 = c.S0; c.V0 = c.S0 + 0x12u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)18, c.V0, __t0); } // addiu v0, s0, 0x12
            ram.WriteU16(c.SP + 0x6Au, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x6Au, c.V0); // sh v0, 0x6a(sp)
            c.RA = 0x80021AF4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021af4
            nfs4_nfs4.textpixels(c, m); // jal
            // a0 is cleared only after textpixels, which needed the buffer in a0.
            c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // move a0, zero
            { uint __t0 = c.V0; c.V0 = c.V0 + 10u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)10, c.V0, __t0); } // addiu v0, v0, 0xa
            { uint __t0 = c.V0; c.A3 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 2, 16, c.A3, __t0); } // sll a3, v0, 0x10
            // x and y are reloaded as signed halfwords, so both pass through 16 bits before the
            // draw call.
            c.A1 = (uint)(short)ram.ReadU16(c.SP + 0x68u); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 0x68u, c.A1); // lh a1, 0x68(sp)
            c.A2 = (uint)(short)ram.ReadU16(c.SP + 0x6Au); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 0x6Au, c.A2); // lh a2, 0x6a(sp)
            { uint __t0 = c.A3; c.A3 = (uint)((int)c.A3 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, __t0); } // sra a3, a3, 0x10
            // Width is textpixels' result plus 10, so 100 becomes 110. a3 holds it sign-extended
            // from 16 bits, while this store keeps the low 16 bits.
            ram.WriteU16(c.SP + 0x6Cu, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x6Cu, c.V0); // sh v0, 0x6c(sp)
            c.V0 = 0xCu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0xc
            ram.WriteU16(c.SP + 0x6Eu, unchecked((ushort)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x6Eu, c.V0); // sh v0, 0x6e(sp)
            c.V0 = 0xCu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0xc
            ram.WriteU32(c.SP + 0x10u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0); // sw v0, 0x10(sp)
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // li v0, 0x2
            ram.WriteU32(c.SP + 0x14u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14u, c.V0); // sw v0, 0x14(sp)
            c.RA = 0x80021B2Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021b2c
            // Arguments are 0, 43, 18 or 123, the width, then 12 and 2 from the outgoing slots at
            // sp+0x10 and sp+0x14.
            PSXDrawTransSquare__Fiiiiis(c, m); // jal
            c.A0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0); // move a0, zero
            c.RA = 0x80021B34u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021b34
            // ABR mode goes back to 0 only after the square is drawn.
            FeDraw_SetABRMode__Fi(c, m); // jal
            c.RA = ram.ReadU32(c.SP + 0x78u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x78u, c.RA); // lw ra, 0x78(sp)
            c.S1 = ram.ReadU32(c.SP + 0x74u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x74u, c.S1); // lw s1, 0x74(sp)
            c.S0 = ram.ReadU32(c.SP + 0x70u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x70u, c.S0); // lw s0, 0x70(sp)
            { uint __t0 = c.SP; c.SP = c.SP + 128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)128, c.SP, __t0); } // addiu sp, sp, 0x80
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(274)]
        public static void FETextRender_SetABR__Fib(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[274];
            if (__hook is not null) { __hook(c, m); return; }
            FETextRender_SetABR__Fib_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FETextRender_SetABR__Fib_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            { uint __t0 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __t0); } // addiu sp, sp, -0x18
            c.V0 = 0x80050000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // lui v0, 0x8005
            ram.WriteU32(c.SP + 0x10u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10u, c.RA); // sw ra, 0x10(sp)
            // The second argument is kept in the global at 0x80051AF4 before the font call. a0
            // reaches Font_SetABR unchanged.
            ram.WriteU32(c.V0 + 0x1AF4u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 0x1AF4u, c.A1); // sw a1, 0x1af4(v0)
            c.RA = 0x80021B5Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // li ra, 0x80021b5c
            nfs4_nfs4.Font_SetABR__Fi(c, m); // jal
            c.RA = ram.ReadU32(c.SP + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10u, c.RA); // lw ra, 0x10(sp)
            { uint __t0 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __t0); } // addiu sp, sp, 0x18
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(275)]
        public static void Initialize__13tTrackManager(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[275];
            if (__hook is not null) { __hook(c, m); return; }
            Initialize__13tTrackManager_Orig(c, m);
        }

        /// <summary>
        /// this in a0. Clears two header words and two 16-word arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__13tTrackManager_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1); // move a1, zero
            ram.WriteU32(c.A0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u); // sw zero, 0x0(a0)
            ram.WriteU32(c.A0 + 4u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 4u, 0u); // sw zero, 0x4(a0)
            // Index a1 runs 0..15 as a sign-extended 16-bit count, so v1 = this + 4*i. For
            // example, i = 15 gives v1 = this+60, clearing +0x44 inside the loop and +0x84 after
            // it.
            while (true)
            {
                Interrupts.Poll(c, m);
                { uint __t0 = c.A1; c.V1 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, __t0); } // sll v1, a1, 0x10
                { uint __t0 = c.A1; c.V0 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)1, c.V0, __t0); } // addiu v0, a1, 0x1
                c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1); // move a1, v0
                { uint __t0 = c.V1; c.V1 = (uint)((int)c.V1 >> 14); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, __t0); } // sra v1, v1, 0xe
                { uint __t0 = c.A0; uint __t1 = c.V1; c.V1 = __t0 + __t1; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, __t0, __t1); } // addu v1, a0, v1
                { uint __t0 = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __t0); } // sll v0, v0, 0x10
                { uint __t0 = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, __t0); } // sra v0, v0, 0x10
                { uint __t0 = c.V0; c.V0 = (uint)((int)c.V0 < 16 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)16, c.V0, __t0); } // slti v0, v0, 0x10
                ram.WriteU32(c.V1 + 8u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8u, 0u); // sw zero, 0x8(v1)
                if (c.V0 == 0) break; // beqz v0
                ram.WriteU32(c.V1 + 0x48u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x48u, 0u); // sw zero, 0x48(v1)
            }
            // The loop breaks between its two stores, so the last pass (index 15) clears its +0x48
            // word here. Together they clear words +8..+0x44 and +0x48..+0x84, 16 each.
            ram.WriteU32(c.V1 + 0x48u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 0x48u, 0u); // sw zero, 0x48(v1)
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(276)]
        public static void LoadTracks__13tTrackManagerR14tSaveTrackInfo(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[276];
            if (__hook is not null) { __hook(c, m); return; }
            LoadTracks__13tTrackManagerR14tSaveTrackInfo_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadTracks__13tTrackManagerR14tSaveTrackInfo_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            c.V1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); // move v1, zero
            // Reads the first 16 bytes of the save info into the same 16 words at +8 that
            // Initialize clears. +0, +4 and +0x48 onward are not touched. a0 advances 4 per entry,
            // 16 times in all, so it comes back 64 past its entry value.
            while (true)
            {
                Interrupts.Poll(c, m);
                { uint __t0 = c.A1; uint __t1 = c.V1; c.V0 = __t0 + __t1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 3, c.V0, __t0, __t1); } // addu v0, a1, v1
                c.V0 = ram.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // lbu v0, 0x0(v0)
                { uint __t0 = c.V1; c.V1 = c.V1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, __t0); } // addiu v1, v1, 0x1
                { uint __t0 = 0u; uint __t1 = c.V0; c.V0 = (uint)(__t0 < __t1 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 2, c.V0, __t0, __t1); } // sltu v0, zero, v0
                // Any nonzero save byte stores 1 and zero stores 0, so a byte of 0x07 still gives
                // 1.
                ram.WriteU32(c.A0 + 8u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 8u, c.V0); // sw v0, 0x8(a0)
                { uint __t0 = c.V1; c.V0 = (uint)(c.V1 < 16u ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)16, c.V0, __t0); } // sltiu v0, v1, 0x10
                // Exits after the write for index 15, once v1 has reached 16.
                if (c.V0 == 0) break; // beqz v0
                { uint __t0 = c.A0; c.A0 = c.A0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __t0); } // addiu a0, a0, 0x4
            }
            { uint __t0 = c.A0; c.A0 = c.A0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, __t0); } // addiu a0, a0, 0x4
        }
    }
}
