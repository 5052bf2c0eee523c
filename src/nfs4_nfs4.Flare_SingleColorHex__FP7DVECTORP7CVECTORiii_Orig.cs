using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using Pgxp = RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Draws a hexagon centred on the 16-bit x,y pair at A0, with width in A2 and height in A3,
        /// as two calls to func_800CF180 that share the middle vertex pair. A1 and the fifth
        /// argument are passed through to both calls unchanged. Example: centre (100,50), width 40,
        /// height 20 gives (90,60) (110,60) (80,50) (120,50) (90,40) (110,40).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Flare_SingleColorHex__FP7DVECTORP7CVECTORiii_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            var origSP = c.SP; // Save the original stack pointer for tracking
            c.SP -= 0x38; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, origSP);
            c.T0 = c.A0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            mem.WriteU32(c.SP + 0x28, c.S0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
            c.S0 = c.A1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            mem.WriteU32(c.SP + 0x2C, c.S1); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
            // The fifth argument sits in the caller's outgoing-argument area at its SP+0x10. After
            // the 0x38-byte frame is reserved, that slot is SP+0x48.
            c.S1 = mem.ReadU32(c.SP + 0x48); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (72), c.S1);
            c.V1 = c.A2; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
            // RA is saved in both branches. The only difference is the +3 bias for negative
            // widths, which makes the >>2 below round toward zero. For example, -10 becomes -7>>2
            // = -2, where a plain shift would give -3.
            if ((int)c.A2 >= 0) {
                mem.WriteU32(c.SP + 0x30, c.RA); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x30, c.RA);
            } else {
                mem.WriteU32(c.SP + 0x30, c.RA); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x30, c.RA);
                var origV1 = c.A2; // Save the original value for tracking
                c.V1 = c.A2 + 3; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, 3, c.V1, origV1);
            }
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            var origT1 = c.V1; // Save the original value for tracking
            // T1 holds width/4 and is reused for the four quarter-width x offsets.
            c.T1 = (uint)((int)c.V1 >> 2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(9, 3, 2, c.T1, origT1);
            var origV0 = c.V0; // Save the original value for tracking
            var origT10 = c.T1; // Save the original value for tracking
            c.V0 = origV0 - origT10; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 9, c.V0, origV0, origT10);
            // The six vertices are stored as consecutive 4-byte x,y pairs from SP+0x10 to SP+0x27.
            // The order is top pair (y+h/2), middle pair (y), then bottom pair (y-h/2), with the
            // left vertex first in each pair. This order is what lets the two calls overlap.
            mem.WriteU16(c.SP + 0x10, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x10, c.V0);
            var origA3 = c.A3; // Save the original value for tracking
            // The sign bit (1 for a negative height) is added before the >>1, so the halving
            // rounds toward zero. For example, -7 becomes -6>>1 = -3. A3 is overwritten with
            // height/2 and no longer holds the height.
            c.V0 = c.A3 >> 31; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 31, c.V0, origA3);
            var origA30 = c.A3; // Save the original value for tracking
            var origV01 = c.V0; // Save the original value for tracking
            c.V0 = origA30 + origV01; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, origA30, origV01);
            c.V1 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 + (2), c.V1);
            var origV02 = c.V0; // Save the original value for tracking
            c.A3 = (uint)((int)origV02 >> 1); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(7, 2, 1, c.A3, origV02);
            var origV11 = c.V1; // Save the original value for tracking
            var origA31 = c.A3; // Save the original value for tracking
            c.V1 = origV11 + origA31; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, origV11, origA31);
            mem.WriteU16(c.SP + 0x12, (ushort)((c.V1) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x12, c.V1);
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            var origA2 = c.A2; // Save the original value for tracking
            // This starts width/2 with the same sign-bit bias. It is finished at the add and shift
            // further down, interleaved with the vertex stores.
            c.V1 = c.A2 >> 31; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Srl(3, 6, 31, c.V1, origA2);
            var origV03 = c.V0; // Save the original value for tracking
            var origT11 = c.T1; // Save the original value for tracking
            c.V0 = origV03 + origT11; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, origV03, origT11);
            mem.WriteU16(c.SP + 0x14, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            c.V0 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + (2), c.V0);
            var origA22 = c.A2; // Save the original value for tracking
            var origV12 = c.V1; // Save the original value for tracking
            c.V1 = origA22 + origV12; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, origA22, origV12);
            var origV04 = c.V0; // Save the original value for tracking
            var origA32 = c.A3; // Save the original value for tracking
            c.V0 = origV04 + origA32; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, origV04, origA32);
            mem.WriteU16(c.SP + 0x16, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            var origV13 = c.V1; // Save the original value for tracking
            c.V1 = (uint)((int)origV13 >> 1); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, origV13);
            var origV05 = c.V0; // Save the original value for tracking
            var origV14 = c.V1; // Save the original value for tracking
            c.V0 = origV05 - origV14; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, origV05, origV14);
            mem.WriteU16(c.SP + 0x18, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + (2), c.V0);
            mem.WriteU16(c.SP + 0x1A, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            var origV06 = c.V0; // Save the original value for tracking
            var origV15 = c.V1; // Save the original value for tracking
            c.V0 = origV06 + origV15; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV06, origV15);
            mem.WriteU16(c.SP + 0x1C, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
            c.V0 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + (2), c.V0);
            mem.WriteU16(c.SP + 0x1E, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1E, c.V0);
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            var origV07 = c.V0; // Save the original value for tracking
            var origT12 = c.T1; // Save the original value for tracking
            c.V0 = origV07 - origT12; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 9, c.V0, origV07, origT12);
            mem.WriteU16(c.SP + 0x20, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            c.V0 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + (2), c.V0);
            var origV08 = c.V0; // Save the original value for tracking
            var origA33 = c.A3; // Save the original value for tracking
            c.V0 = origV08 - origA33; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, origV08, origA33);
            mem.WriteU16(c.SP + 0x22, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            var origSP1 = c.SP; // Save the original value for tracking
            // The first call starts at vertex 0. The second starts 8 bytes (two vertices) later,
            // so the middle pair is drawn by both.
            c.A0 = c.SP + 0x10; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, origSP1);
            c.V0 = mem.ReadU16(c.T0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            c.A1 = c.S0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            var origV09 = c.V0; // Save the original value for tracking
            var origT13 = c.T1; // Save the original value for tracking
            c.V0 = origV09 + origT13; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, origV09, origT13);
            mem.WriteU16(c.SP + 0x24, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x24, c.V0);
            c.V0 = mem.ReadU16(c.T0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0 + (2), c.V0);
            c.A2 = c.S1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            var origV010 = c.V0; // Save the original value for tracking
            var origA34 = c.A3; // Save the original value for tracking
            c.V0 = origV010 - origA34; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 7, c.V0, origV010, origA34);
            mem.WriteU16(c.SP + 0x26, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x26, c.V0);
            // RA is loaded with the guest address following the call, as a jal would set it, so
            // the callee sees the return address it expects. The C# call itself returns normally.
            c.RA = 0x800CF5ECu; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800CF180(c, m);
            var origSP2 = c.SP; // Save the original value for tracking
            c.A0 = c.SP + 0x18; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, origSP2);
            c.A1 = c.S0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x800CF5FCu; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800CF180(c, m);
            // S0, S1 and RA are restored before SP is raised. The caller relies on S0 and S1 being
            // unchanged.
            c.RA = mem.ReadU32(c.SP + 0x30); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x30, c.RA); // Load RA from stack
            c.S1 = mem.ReadU32(c.SP + 0x2C); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1); // Load S1 from stack
            c.S0 = mem.ReadU32(c.SP + 0x28); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0); // Load S0 from stack
            var origSP3 = c.SP; // Save the original value for tracking
            c.SP = c.SP + 0x38; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, origSP3);
        }

        /// <summary>Function replacement hook for Flare_SingleColorOct__FP7DVECTORP7CVECTORiii</summary>
        [MethodImpl(MethodImplOptions.NoInlining)] [HookSlot(1457)] public static void Flare_SingleColorOct__FP7DVECTORP7CVECTORiii(CpuContext c, IMemory m) {
            // When a replacement is registered in slot 1457, it runs in place of the original and
            // the original body is skipped entirely. The replacement has to leave SP, S0, S1 and
            // RA as the caller expects.
            var hook = __HookSlots[1457];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Flare_SingleColorOct__FP7DVECTORP7CVECTORiii_Orig(c, m);
        }

        /// <summary>
        /// Draws an octagon centred on the 16-bit x,y pair at A0. Each vertex is the centre plus a
        /// table entry scaled by A2 (x) or A3 (y) in 1/256 units. The eight vertices are handed to
        /// func_800CF180 as three overlapping groups. A1 and the fifth argument are passed through
        /// to every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void Flare_SingleColorOct__FP7DVECTORP7CVECTORiii_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            var origSP = c.SP; // Save the original stack pointer for tracking
            // In the 0x40-byte frame, the vertex buffer takes SP+0x10 to SP+0x2F and the saved
            // registers start right after it at 0x30. Eight vertices fill the buffer exactly, so
            // more would overwrite the saved S0.
            c.SP -= 0x40; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, origSP);
            mem.WriteU32(c.SP + 0x30, c.S0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x30, c.S0);
            c.S0 = c.A1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // T1 counts vertices from 0 to 8, and T0 is the write cursor into the buffer.
            c.T1 = 0x00000000u; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(9, 0, c.T1);
            var origSP1 = c.SP; // Save the original value for tracking
            c.T0 = c.SP + 0x10; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(8, 29, 16, c.T0, origSP1);
            c.V0 = 0x80120000u; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 0x34, c.S1); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x34, c.S1);
            c.S1 = mem.ReadU32(c.SP + 0x50); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x50, c.S1);
            var origV0 = c.V0; // Save the original value for tracking
            // The table starts at 0x80121498. Each entry is 8 bytes, and only the first two signed
            // halfwords are read.
            c.A1 = c.V0 + 0x1498; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 5272, c.A1, origV0);
            mem.WriteU32(c.SP + 0x38, c.RA); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x38, c.RA);
            while (true) {
                // This lets pending interrupts be serviced on each pass through the loop.
                Interrupts.Poll(c, m);
                // The load is sign-extended, so negative table entries produce offsets to the left
                // of or above the centre.
                c.V0 = (uint)(Int16)mem.ReadU16(c.A1); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1, c.V0);
                var origA2 = c.A2; // Save the original value for tracking
                var origV01 = c.V0; // Save the original value for tracking
                var product1 = (long)(int)origA2 * (long)(int)origV01;
                c.LO = (uint)product1;
                c.HI = (uint)(product1 >> 32);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, origA2, origV01, true);
                c.V1 = c.LO; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                // Adding 255 to negative products makes the >>8 round toward zero. For example,
                // -300 becomes -45>>8 = -1, where a plain shift would give -2. With a positive
                // product, A2=64 and an entry of 256 give an offset of 64.
                if ((int)c.V1 < 0) {
                    var origV11 = c.V1; // Save the original value for tracking
                    c.V1 = c.V1 + 0xFF; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, origV11);
                }
                c.V0 = mem.ReadU16(c.A0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
                var origV12 = c.V1; // Save the original value for tracking
                c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, origV12);
                var origV02 = c.V0; // Save the original value for tracking
                var origV13 = c.V1; // Save the original value for tracking
                c.V0 = origV02 + origV13; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV02, origV13);
                mem.WriteU16(c.T0, (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0, c.V0);
                c.V0 = (uint)(Int16)mem.ReadU16(c.A1 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + (2), c.V0);
                var origA3 = c.A3; // Save the original value for tracking
                var origV03 = c.V0; // Save the original value for tracking
                var product2 = (long)(int)origA3 * (long)(int)origV03;
                c.LO = (uint)product2;
                c.HI = (uint)(product2 >> 32);
                if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, origA3, origV03, true);
                c.V1 = c.LO; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                if ((int)c.V1 < 0) {
                    var origV14 = c.V1; // Save the original value for tracking
                    c.V1 = c.V1 + 0xFF; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, origV14);
                }
                var origA1 = c.A1; // Save the original value for tracking
                // The table pointer advances by 8 bytes and the counter by 1 together, once per
                // vertex.
                c.A1 = c.A1 + 0x8; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 8, c.A1, origA1);
                var origT1 = c.T1; // Save the original value for tracking
                c.T1 = c.T1 + 0x1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, 1, c.T1, origT1);
                c.V0 = mem.ReadU16(c.A0 + 0x2); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + (2), c.V0);
                var origV15 = c.V1; // Save the original value for tracking
                c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, origV15);
                var origV04 = c.V0; // Save the original value for tracking
                var origV16 = c.V1; // Save the original value for tracking
                c.V0 = origV04 + origV16; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, origV04, origV16);
                mem.WriteU16(c.T0 + (2), (ushort)((c.V0) & 0xFFFF)); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 + (2), c.V0);
                var origT13 = c.T1; // Save the original value for tracking
                // The loop exits after the eighth vertex, before the cursor step at its end.
                c.V0 = (uint)((int)origT13 < 8 ? 1 : 0); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Slti(2, 9, 8, c.V0, origT13);
                if (c.V0 == 0) break;
                var origT01 = c.T0; // Save the original value for tracking
                c.T0 = c.T0 + 0x4; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, origT01);
            }
            var origT02 = c.T0; // Save the original value for tracking
            c.T0 = c.T0 + 0x4; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 4, c.T0, origT02);
            var origSP2 = c.SP; // Save the original value for tracking
            c.A0 = c.SP + 0x10; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, origSP2);
            c.A1 = c.S0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x800CF6B4u; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The first call uses vertices 0 onward.
            func_800CF180(c, m);
            var origSP3 = c.SP; // Save the original value for tracking
            c.A0 = c.SP + 0x18; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, origSP3);
            c.A1 = c.S0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x800CF6C4u; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The second call starts two vertices later, sharing vertices 2 and 3 with the first.
            func_800CF180(c, m);
            var origSP4 = c.SP; // Save the original value for tracking
            c.A0 = c.SP + 0x20; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, origSP4);
            c.A1 = c.S0; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = c.S1; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x800CF6D4u; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The third call starts four vertices in, sharing vertices 4 and 5 with the second.
            func_800CF180(c, m);
            // The saved registers are read back while the frame is still reserved, and SP is
            // released last.
            c.RA = mem.ReadU32(c.SP + 0x38); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x38, c.RA); // Load RA from stack
            c.S1 = mem.ReadU32(c.SP + 0x34); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x34, c.S1); // Load S1 from stack
            c.S0 = mem.ReadU32(c.SP + 0x30); if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x30, c.S0); // Load S0 from stack
            var origSP5 = c.SP; // Save the original value for tracking
            c.SP = c.SP + 0x40; if (Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, origSP5);
        }
    }
}
