/*
 * Runs a screen's preload and buffer-release routines on an emulated CPU register context and
 * guest memory, and each public entry first checks its hook slot. PreLoad__20tScreenCarSelectDuel
 * takes the screen object in A0. It registers shapes, runs the base-screen preload and requests
 * two DCT buffers whose results go to object+48 and object+944. It then builds two file names from
 * stock-car info and queues two asynchronous shape loads. FreeAsyncBuffer__20tScreenCarSelectDuel
 * resets the DCT buffers and zeroes those same two fields. When Pgxp.CpuTracking is on, each step
 * is mirrored to PgxpCpu by register number (4 = A0, 16–20 = S0–S4, 29 = SP, 31 = RA).
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static unsafe partial class nfs4_front {
        /// <summary>
        /// Public entry for hook slot 657. A handler registered there replaces the whole body, and
        /// the _Orig routine runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(657)]
        public static void PreLoad__20tScreenCarSelectDuel(CpuContext c, IMemory m) {
            var __h = __HookSlots[657];
            if (__h != null) { __h(c, m); return; }
            PreLoad__20tScreenCarSelectDuel_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreLoad__20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Opens a 280-byte frame. SP+16 holds car info passed to the indirect call and
            // GetStockCar, SP+224 is a 32-byte name buffer for sprintf, and SP+256 to SP+279 keep
            // the saved S0–S4 and RA.
            uint _sec = c.SP; c.SP -= 280;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-280)), c.SP, _sec); }
            mem.WriteU32(c.SP + 268u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 268, c.S3); }
            // S3 holds the screen object and S4 holds object+936 for the whole routine. These
            // callee-saved registers survive the calls below, which is why their old values are
            // stored first and reloaded at the end.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            mem.WriteU32(c.SP + 272u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 272, c.S4); }
            uint _ass = c.S3; c.S4 = c.S3 + 936u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 19, unchecked((short)936), c.S4, _ass); }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 20, c.A1); }
            c.A2 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            mem.WriteU32(c.SP + 276u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 276, c.RA); }
            mem.WriteU32(c.SP + 264u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 264, c.S2); }
            mem.WriteU32(c.SP + 260u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 260, c.S1); }
            mem.WriteU32(c.SP + 256u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 256, c.S0); }
            // The word at object+936 is cleared before InitializeShapes gets A0 = object (still
            // the incoming argument), A1 = object+936 and A2 = 5.
            mem.WriteU32(c.S3 + 936u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S3 + 936, 0); }
            c.RA = 2147734512u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            InitializeShapes__7tScreenR17tShapeInformationUi(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.RA = 2147734520u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Base-screen preload on the same object. A0 is reloaded from S3 because the previous
            // call may change it.
            PreLoad__7tScreen(c, m);
            c.A0 = 16000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint _by = c.A1; c.A1 = c.A1 + 6792u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)6792), c.A1, _by); }
            c.RA = 2147734536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // First buffer request, with size argument 16000 and a pointer into a fixed data area.
            // The returned V0 is stored at object+48 while the next request's arguments are being
            // set up.
            Platform_GetDCTBuffer__FiPc(c, m);
            c.A0 = 16000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            uint _do = c.A1; c.A1 = c.A1 + 6848u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)6848), c.A1, _do); }
            mem.WriteU32(c.S3 + 48u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 48, c.V0); }
            c.RA = 2147734556u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Second request, whose result goes to object+944. FreeAsyncBuffer clears both this
            // field and object+48 after resetting the buffers.
            Platform_GetDCTBuffer__FiPc(c, m);
            // Indirect call. The word at object+96 points to a record whose signed halfword at
            // +104 is added to the object to form A0 and whose word at +108 is the call target. A1
            // = SP+16 is the car-info buffer. For example, object 4000 with offset -8 passes A0 =
            // 3992.
            c.V1 = mem.ReadU32(c.S3 + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 + 96, c.V1); }
            uint _if = c.SP; c.A1 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, _if); }
            mem.WriteU32(c.S3 + 944u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 944, c.V0); }
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 104, c.A0); }
            c.V0 = mem.ReadU32(c.V1 + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 108, c.V0); }
            uint _in = c.S3; uint _is = c.A0; c.A0 = _in + _is;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 19, 4, c.A0, _in, _is); }
            c.RA = 2147734588u;
            { uint _t = c.V0; Dispatcher.Call(c, m, _t); }
            // The result has its lowest bit flipped. A return of 1 becomes 0 and skips the
            // stock-car lookup, so SP+16 stays as the indirect call left it. Any other value (for
            // example 0 becomes 1) runs GetStockCar with A1 = 0 into the same buffer.
            uint _on = c.V0; c.V0 = c.V0 ^ 1u; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, _on); }
            if (c.V0 == 0u) {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            } else {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                uint _or = c.A0; c.A0 = c.A0 + 21804u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)21804), c.A0, _or); }
                c.A1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                uint _acc = c.SP; c.A2 = c.SP + 16u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, _acc); }
                c.RA = 2147734616u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetStockCar__11tCarManagersR8tCarInfo(c, m);
            }
            // The name buffer (S1 = SP+224), the format pointer (S0) and the source field (S2 =
            // SP+32, 16 bytes into the car info) go into callee-saved registers so the second
            // sprintf can reuse them after GetStockCar.
            uint _and = c.SP; c.S1 = c.SP + 224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, unchecked((short)224), c.S1, _and); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.S0 = 2147549184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            uint _cue = c.S0; c.S0 = c.S0 + 6860u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)6860), c.S0, _cue); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            uint _dir = c.SP; c.S2 = c.SP + 32u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, unchecked((short)32), c.S2, _dir); }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
            c.RA = 2147734648u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Writes the first file name into SP+224 from the format at S0 and the car data at
            // SP+32. Only 32 bytes separate it from the saved registers at SP+256.
            sprintf(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            uint _dir2 = c.S3; c.A2 = c.S3 + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 19, unchecked((short)40), c.A2, _dir2); }
            c.RA = 2147734664u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Queues an asynchronous load of the named file into the shape record at object+40.
            AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint _emm = c.A0; c.A0 = c.A0 + 21804u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)21804), c.A0, _emm); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The second car's index is a byte read from a fixed address. GetStockCar overwrites
            // the car info at SP+16, so the first name must already be consumed, which the
            // preceding load call does.
            c.A1 = mem.ReadU8(c.V0 + 23509u);
            // The byte load has no tracked counterpart, so the tracker marks register 5 (A1) as
            // unknown instead.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            uint _emn = c.SP; c.A2 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, _emn); }
            c.RA = 2147734688u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetStockCar__11tCarManagersR8tCarInfo(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 18, c.A2); }
            c.RA = 2147734704u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            sprintf(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 20, c.A2); }
            c.RA = 2147734720u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Second asynchronous load, into the record at object+936 that InitializeShapes set up
            // at the start.
            AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
            // object+932 is cleared only after both loads are queued.
            mem.WriteU32(c.S3 + 932u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S3 + 932, 0); }
            // Callee-saved registers and RA are read back from their frame slots. SP is restored
            // last because every read is relative to it.
            c.RA = mem.ReadU32(c.SP + 276u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 276, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 272u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 272, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 268u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 268, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 264u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 264, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 260u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 260, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 256, c.S0); }
            uint _emo = c.SP; c.SP = c.SP + 280u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)280), c.SP, _emo); }
            return;
        }
        /// <summary>
        /// Hook slot 658 wrapper. The default body is empty, so the call has an effect only when a
        /// handler is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(658)]
        public static void func_8003D4E4(CpuContext c, IMemory m) {
            var __h = __HookSlots[658];
            if (__h != null) { __h(c, m); return; }
            func_8003D4E4_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003D4E4_Orig(CpuContext c, IMemory m) {
        }
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(659)]
        public static void FreeAsyncBuffer__20tScreenCarSelectDuel(CpuContext c, IMemory m) {
            var __h = __HookSlots[659];
            if (__h != null) { __h(c, m); return; }
            FreeAsyncBuffer__20tScreenCarSelectDuel_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FreeAsyncBuffer__20tScreenCarSelectDuel_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Opens a 24-byte frame for S0 and RA. S0 keeps the object across the reset call,
            // since A0 is not preserved by it.
            uint _as = c.SP; c.SP -= 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _as); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            mem.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.RA = 2147734784u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Buffers are reset before the fields that held the PreLoad results at object+48 and
            // object+944 are zeroed.
            Platform_ResetDCTBuffer__Fv(c, m);
            mem.WriteU32(c.S0 + 48u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 48, 0); }
            mem.WriteU32(c.S0 + 944u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 944, 0); }
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint _at = c.SP; c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _at); }
            return;
        }
        /// <summary>
        /// Hook slot 660 wrapper. As with the others, a registered handler replaces the _Orig
        /// routine entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)][HookSlot(660)]
        public static void InitializeVideoWall__20tScreenCarSelectDuel(CpuContext c, IMemory m) {
            var __h = __HookSlots[660];
            if (__h != null) { __h(c, m); return; }
            InitializeVideoWall__20tScreenCarSelectDuel_Orig(c, m);
        }
    }
}
