/*
 * Translated MIPS routines of the static partial class nfs4_front run against a CpuContext
 * register set and an IMemory that each body casts to PSMemory. Each public entry point checks its
 * __HookSlots entry and runs the installed delegate instead of the body when one is present;
 * otherwise it calls the matching _Orig method. The bodies follow the MIPS calling convention:
 * they lower SP to make a frame, save RA and any callee-saved registers they use, pass arguments
 * in A0–A3 and in stack words from SP+16, and restore everything before raising SP again. Every
 * register or memory step is mirrored to PgxpCpu while Pgxp.CpuTracking is set. One body calls
 * PSXDrawBrightEndLine__Fiiiiiiii twice unless a global byte equals 5, and two others store an
 * address at offset 96 of the object in A0, one after calling __7tScreen and one before calling
 * ___7tScreen.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(702)]
        public static void func_800408A8(CpuContext c, IMemory m) {
            // Index 702 matches the HookSlot attribute value; an installed delegate fully replaces
            // the body, so func_800408A8_Orig runs only while this slot is null.
            var h = __HookSlots[702];
            if (h != null) { h(c, m); return; }
            func_800408A8_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800408A8_Orig(CpuContext c, IMemory m) {
            // The cast expects the memory passed in to be a PSMemory; any other IMemory makes it
            // throw InvalidCastException before anything is written.
            PSMemory psm = (PSMemory)m;
            uint TMP_1;
            uint TMP_2;
            uint TMP_3;
            // TMP_2 keeps the old SP only so the Pgxp tracker is given both the source and the
            // result of the 48-byte frame allocation.
            TMP_2 = c.SP;
            c.SP = c.SP - 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, TMP_2);
            // Frame layout: S0 at SP+32, S1 at SP+36, S2 at SP+40, RA at SP+44, with SP+16 to
            // SP+28 left as the outgoing stack-argument words for the calls below.
            psm.WriteU32(c.SP + 40u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // The object pointer moves into callee-saved S2 because A0 is overwritten with call
            // arguments, yet the field at S2+92 is still read after the first call returns.
            c.S2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, c.S2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = psm.ReadU8(c.V0 + 23544u);
            // A byte load gives no tracked value, so the tracker marks V1 (register 3) as invalid
            // instead of recording a load.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psm.WriteU32(c.SP + 44u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            psm.WriteU32(c.SP + 36u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            // When the byte equals 5 nothing is called; S0 is saved in both branches so the
            // epilogue's restore from SP+32 reads a valid slot either way.
            if ((uint)c.V1 == (uint)c.V0) {
                psm.WriteU32(c.SP + 32u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            } else {
                psm.WriteU32(c.SP + 32u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 32u, c.S0);
                // First call: A0 = 2293760 | 8995, A1 = 167, A2 = 41, A3 = 316, plus four stack
                // words at SP+16, +20, +24, +28 holding 1, 3, the field from S2+92 and 20, which
                // gives eight arguments in the o32 layout.
                c.A0 = 2293760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                TMP_3 = c.A0;
                c.A0 = c.A0 | 8995u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 8995, c.A0, TMP_3);
                c.A1 = 167;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = 41;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.A3 = 316;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                // The 1 and the 20 (set below) go into callee-saved S0 and S1 so the second call
                // can store them again without rebuilding them.
                c.S0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                c.V0 = 3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                psm.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                psm.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                // The field is read as a signed 16-bit value and sign-extended to 32 bits, so
                // 0xFFF6 is passed as 0xFFFFFFF6, that is -10.
                c.V0 = (uint)(short)psm.ReadU16(c.S2 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 92u, c.V0);
                c.S1 = 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                psm.WriteU32(c.SP + 28u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
                psm.WriteU32(c.SP + 24u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                // RA gets the address inside this routine that follows the original call, the
                // value a jal instruction would have set.
                c.RA = 2147748104;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                PSXDrawBrightEndLine__Fiiiiiiii(c, m);
                // Second call differs only in A2 = 74 and the SP+20 word = 2; A0, A3 and the S2+92
                // field are set again because argument registers and V0 are not preserved across
                // the first call.
                c.A0 = 2293760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                TMP_3 = c.A0;
                c.A0 = c.A0 | 8995u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 8995, c.A0, TMP_3);
                c.A1 = 167;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = 74;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                psm.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                psm.WriteU32(c.SP + 20u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                c.V0 = (uint)(short)psm.ReadU16(c.S2 + 92u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 92u, c.V0);
                c.A3 = 316;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                psm.WriteU32(c.SP + 28u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28u, c.S1);
                psm.WriteU32(c.SP + 24u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                c.RA = 2147748152;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                PSXDrawBrightEndLine__Fiiiiiiii(c, m);
            }
            // Both branches reach this epilogue, which restores RA, S2, S1 and S0 from the slots
            // they were saved in and then releases the 48 bytes.
            c.RA = psm.ReadU32(c.SP + 44u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S2 = psm.ReadU32(c.SP + 40u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = psm.ReadU32(c.SP + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = psm.ReadU32(c.SP + 32u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            TMP_1 = c.SP;
            c.SP = c.SP + 48;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, TMP_1);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(703)]
        public static void __17tScreenTrophyRoom(CpuContext c, IMemory m) {
            // Slot 703 works the same way: a non-null delegate runs instead of
            // __17tScreenTrophyRoom_Orig.
            var h = __HookSlots[703];
            if (h != null) { h(c, m); return; }
            __17tScreenTrophyRoom_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            uint TMP_1;
            uint TMP_2;
            TMP_2 = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, TMP_2);
            // Only S0 and RA are saved, at SP+16 and SP+20 of a 24-byte frame.
            psm.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            psm.WriteU32(c.SP + 20u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // S0 keeps the object pointer across the __7tScreen call, which receives the same A0
            // and may overwrite A0 and V0.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            c.RA = 2147748196;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The base routine runs first, so the stores below overwrite whatever it may have
            // written at offsets 96, 156, 212 and 214.
            __7tScreen(c, m);
            // V0 is set to the object pointer, which is the value this routine returns to its
            // caller.
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
            // The address 2147549184 + 7640 is stored at offset 96; ___17tScreenTrophyRoom_Orig
            // stores the same value at the same offset.
            c.V1 = 2147549184;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            TMP_1 = c.V1;
            c.V1 = c.V1 + 7640u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, 7640, c.V1, TMP_1);
            psm.WriteU32(c.V0 + 96u, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 96u, c.V1);
            // Clears the byte at +156 and the halfwords at +212 and +214; the tracker invalidates
            // the byte and records both halfword stores as coming from register 0.
            psm.WriteU8(c.V0 + 156u, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 156u, 0);
            psm.WriteU16(c.V0 + 212u, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.V0 + 212u, 0);
            psm.WriteU16(c.V0 + 214u, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.V0 + 214u, 0);
            // RA and S0 come back from the frame, so the caller keeps its own S0 while V0 still
            // holds the object pointer.
            c.RA = psm.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = psm.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            TMP_1 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, TMP_1);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(704)]
        public static void ___17tScreenTrophyRoom(CpuContext c, IMemory m) {
            // Slot 704 delegate, when installed, runs instead of ___17tScreenTrophyRoom_Orig.
            var h = __HookSlots[704];
            if (h != null) { h(c, m); return; }
            ___17tScreenTrophyRoom_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            uint TMP_1;
            uint TMP_2;
            // Only RA needs saving here: A0 passes unchanged to ___7tScreen and no callee-saved
            // register is used.
            TMP_2 = c.SP;
            c.SP = c.SP - 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, TMP_2);
            c.V0 = 2147549184;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            TMP_1 = c.V0;
            c.V0 = c.V0 + 7640u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 7640, c.V0, TMP_1);
            psm.WriteU32(c.SP + 16u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // Offset 96 of the object at A0 is written before ___7tScreen runs, so that routine
            // sees the new value there.
            psm.WriteU32(c.A0 + 96u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 96u, c.V0);
            c.RA = 2147748264;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            // After ___7tScreen returns, only RA is restored; V0 is whatever that call left in it.
            c.RA = psm.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            TMP_1 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, TMP_1);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(705)]
        public static void GetShapeInfo__17tScreenTrophyRoomRsT1PPcT3(CpuContext c, IMemory m) {
            // Slot 705 delegate, when present, replaces
            // GetShapeInfo__17tScreenTrophyRoomRsT1PPcT3_Orig entirely.
            var h = __HookSlots[705];
            if (h != null) { h(c, m); return; }
            GetShapeInfo__17tScreenTrophyRoomRsT1PPcT3_Orig(c, m);
        }
    }
}
