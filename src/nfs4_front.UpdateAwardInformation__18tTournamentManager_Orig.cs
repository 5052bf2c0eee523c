/*
 * Settles a tournament award for the manager object passed in A0, working on an emulated CPU
 * context and memory. It calls CalcTrackFinishDamageBill to get two out-values in stack slots,
 * folds them and two object fields into the running total at offset 20, then tests the bits of the
 * halfword at offset 584. Each set bit triggers one unlock or call: a dispatched routine,
 * SetCarAvailable, SetTrackAvailable, SetClassAvailable or a second dispatched routine. When the
 * word at 604 is nonzero and the word at 608 is zero, it buys a car and an upgrade.
 * TournPointTotal reads one halfword from a 16-byte-strided table, and the two hook-slot wrappers
 * let a registered hook replace the _Orig body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Uses a 40-byte frame. Offsets 16 and 20 receive the damage-bill out-values, and S0, S1
        /// and RA are saved at 24, 28 and 32. S1 holds the object pointer for the whole body
        /// because it is callee-saved and survives every nested call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateAwardInformation__18tTournamentManager_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory, so any other implementation
            // throws here.
            var ram = (PSMemory)m;
            {
                uint prev_sp = c.SP;
                c.SP = (uint)((int)(c.SP) + -40);
                // Each Pgxp line mirrors the preceding register or memory operation into the
                // precision tracker by register number (29 is SP, 17 is S1, 31 is RA) and does
                // nothing while CpuTracking is off.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, prev_sp);
            }
            // S1 is saved before being overwritten, so the caller's value can be restored in the
            // epilogue.
            ram.WriteU32((uint)(c.SP + 28), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 28), c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // Arguments for CalcTrackFinishDamageBill are A0 = the object (still in A0), A1 = 1,
            // and A2/A3 = addresses of the two stack slots it fills.
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            {
                uint base_val = c.SP;
                c.A2 = (uint)(c.SP + (int)(16));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, base_val);
            }
            {
                uint base_val = c.SP;
                c.A3 = (uint)(c.SP + (int)(20));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)20, c.A3, base_val);
            }
            // RA and S0 are saved after the argument setup but before the first call, which
            // overwrites RA.
            ram.WriteU32((uint)(c.SP + 32), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32), c.RA);
            ram.WriteU32((uint)(c.SP + 24), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 24), c.S0);
            // RA is loaded with a fixed link value before each call, mirroring the return address
            // the callee would see.
            c.RA = 2147695220u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcTrackFinishDamageBill__18tTournamentManagerbRlT2(c, m);
            // Reads the running total at offset 20 and combines it with the two out-values. For
            // example, total 1000, slot16 200, slot20 50, field576 30 and field580 20 give
            // 1000-200=800, then 850, 880 and finally 900.
            c.V0 = ram.ReadU32((uint)(c.S1 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 20), c.V0);
            c.V1 = ram.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 16), c.V1);
            {
                uint pa = c.V0;
                uint pb = c.V1;
                // Unsigned wraparound: if slot16 exceeds the total, the stored word becomes a
                // large value, which reads as negative as a signed word.
                c.V0 = pa - pb;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, pa, pb);
            }
            // The total is written back after every step, so memory holds the partial sums until
            // the final store in either branch.
            ram.WriteU32((uint)(c.S1 + 20), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 20), c.V0);
            c.V1 = ram.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.SP + 20), c.V1);
            c.A0 = ram.ReadU32((uint)(c.S1 + 576));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 576), c.A0);
            {
                uint pa = c.V0;
                uint pb = c.V1;
                c.V0 = pa + pb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pa, pb);
            }
            ram.WriteU32((uint)(c.S1 + 20), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 20), c.V0);
            {
                uint pa = c.V0;
                uint pb = c.A0;
                c.V0 = pa + pb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pa, pb);
            }
            c.A0 = ram.ReadU32((uint)(c.S1 + 580));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 580), c.A0);
            // The flag halfword is read zero-extended. Only single bits are tested, so extension
            // does not affect the tests.
            c.V1 = ram.ReadU16((uint)(c.S1 + 584));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 584), c.V1);
            ram.WriteU32((uint)(c.S1 + 20), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 20), c.V0);
            {
                uint pa = c.V0;
                uint pb = c.A0;
                c.V0 = pa + pb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pa, pb);
            }
            {
                uint v = c.V1;
                // Bit 2 of the flags selects whether the dispatched routine at 0x800235F8 runs.
                c.V1 = c.V1 & 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)2), c.V1, v);
            }
            if (c.V1 == 0)
            {
                ram.WriteU32((uint)(c.S1 + 20), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 20), c.V0);
            }
            else
            {
                // Both arms store the same final total. The set-bit arm then passes the word at
                // offset 588 as the only argument to the dispatched routine.
                ram.WriteU32((uint)(c.S1 + 20), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S1 + 20), c.V0);
                c.A0 = ram.ReadU32((uint)(c.S1 + 588));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 588), c.A0);
                c.RA = 2147695300u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x800235F8u);
            }
            // The flags are reloaded before each test because V0 is overwritten by the calls in
            // between.
            c.V0 = ram.ReadU16((uint)(c.S1 + 584));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 584), c.V0);
            {
                uint v = c.V0;
                c.V0 = c.V0 & 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)4), c.V0, v);
            }
            if (c.V0 == 0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // Bit 4 calls SetCarAvailable with the fixed address base+21804 as its object, the
                // word at offset 592 as the model, and 1 as the flag.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint dest = c.A0;
                    c.A0 = (uint)(c.A0 + (int)(21804));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)21804, c.A0, dest);
                }
                c.A1 = ram.ReadU32((uint)(c.S1 + 592));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S1 + 592), c.A1);
                c.A2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147695336u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetCarAvailable__11tCarManager10tCarModelsb(c, m);
            }
            c.V0 = ram.ReadU16((uint)(c.S1 + 584));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 584), c.V0);
            {
                uint v = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, v);
            }
            if (c.V0 == 0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // Bit 1 calls SetTrackAvailable on the object at base+23816, passing the unsigned
                // byte at offset 586 and a flag of 1.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint dest = c.A0;
                    c.A0 = (uint)(c.A0 + (int)(23816));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23816, c.A0, dest);
                }
                // A byte load, so the tracker invalidates A1 instead of recording a value.
                c.A1 = ram.ReadU8((uint)(c.S1 + 586));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147695372u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetTrackAvailable__13tTrackManagersb(c, m);
            }
            c.V0 = ram.ReadU16((uint)(c.S1 + 584));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 584), c.V0);
            {
                uint v = c.V0;
                c.V0 = c.V0 & 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)8), c.V0, v);
            }
            if (c.V0 == 0)
            {
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // Bit 8 calls SetClassAvailable on the same base+23816 object, passing the class
                // word at offset 596 and a flag of 1.
                c.A0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                {
                    uint dest = c.A0;
                    c.A0 = (uint)(c.A0 + (int)(23816));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)23816, c.A0, dest);
                }
                c.A1 = ram.ReadU32((uint)(c.S1 + 596));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S1 + 596), c.A1);
                c.A2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2147695408u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SetClassAvailable__13tTrackManager15tTrackClassTypeb(c, m);
            }
            c.V0 = ram.ReadU16((uint)(c.S1 + 584));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 584), c.V0);
            {
                uint v = c.V0;
                c.V0 = c.V0 & 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)16), c.V0, v);
            }
            // Bit 16 runs the same dispatched routine as bit 2, this time with the word at offset
            // 600 as the argument.
            if (c.V0 != 0)
            {
                c.A0 = ram.ReadU32((uint)(c.S1 + 600));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S1 + 600), c.A0);
                c.RA = 2147695440u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x800235F8u);
            }
            // Purchases happen only when the word at 604 is nonzero and the word at 608 is zero.
            // Otherwise the code goes straight to the epilogue.
            c.V0 = ram.ReadU32((uint)(c.S1 + 604));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 604), c.V0);
            if (c.V0 != 0)
            {
                c.V0 = ram.ReadU32((uint)(c.S1 + 608));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S1 + 608), c.V0);
                if (c.V0 != 0)
                {
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                }
                else
                {
                    // S0 keeps the base+21804 object address across the next three calls, which
                    // saves recomputing it.
                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    {
                        uint dest = c.S0;
                        c.S0 = (uint)(c.S0 + (int)(21804));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)21804, c.S0, dest);
                    }
                    // The halfword at offset 616 is sign-extended. It is reloaded after
                    // func_80016374 because that call may overwrite A1.
                    c.A1 = (uint)(int)(short)ram.ReadU16((uint)(c.S1 + 616));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1 + 616), c.A1);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2147695488u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // func_80016374 returns a pointer in V0. That pointer, offset by the byte at
                    // 620, locates the signed byte at +175 used as PurchaseCar's third argument.
                    func_80016374(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V1 = ram.ReadU8((uint)(c.S1 + 620));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A1 = (uint)(int)(short)ram.ReadU16((uint)(c.S1 + 616));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1 + 616), c.A1);
                    {
                        uint pa = c.V0;
                        uint pb = c.V1;
                        c.V0 = pa + pb;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pa, pb);
                    }
                    // A signed byte load: values 128–255 become negative 32-bit values in A2.
                    c.A2 = (uint)(sbyte)ram.ReadU8((uint)(c.V0 + 175));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2147695516u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // PurchaseCar gets (object, halfword 616, looked-up signed byte, 0).
                    PurchaseCar__11tCarManagersss(c, m);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.V0 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // PurchaseUpgrade gets the same object, the byte at global base+23003, the
                    // byte at offset 621, and 0.
                    c.A1 = ram.ReadU8((uint)(c.V0 + 23003));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.A2 = ram.ReadU8((uint)(c.S1 + 621));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2147695540u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PurchaseUpgrade__11tCarManagersss(c, m);
                }
            }
            // The epilogue restores RA, S1 and S0 from the frame slots and then releases the 40
            // bytes, leaving SP as it was on entry.
            c.RA = ram.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32), c.RA);
            c.S1 = ram.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 28), c.S1);
            c.S0 = ram.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 24), c.S0);
            {
                uint prev_sp = c.SP;
                c.SP = (uint)((int)(c.SP) + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev_sp);
            }
        }
        /// <summary>
        /// When hook slot 547 holds a delegate, that delegate runs instead of
        /// TournPointTotal__18tTournamentManagerPs_Orig, and the _Orig body is skipped entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(547)]
        public static void TournPointTotal__18tTournamentManagerPs(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[547];
            if (hook != null) { hook(c, m); return; }
            TournPointTotal__18tTournamentManagerPs_Orig(c, m);
        }
        /// <summary>
        /// This body has no stack frame and makes no calls. A0 is the table base and A1 points to
        /// an index halfword, and A0 is left advanced by the scaled index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TournPointTotal__18tTournamentManagerPs_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // The index is sign-extended and shifted left by 4, giving a stride of 16 bytes. For
            // example, index 3 reads A0+48+292, which is A0+340.
            c.V0 = (uint)(int)(short)ram.ReadU16((uint)(c.A1));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A1), c.V0);
            {
                uint v = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, v);
            }
            {
                uint pa = c.A0;
                uint pb = c.V0;
                c.A0 = pa + pb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, pa, pb);
            }
            // The result in V0 is zero-extended because ReadU16 is used here without a cast to
            // short.
            c.V0 = ram.ReadU16((uint)(c.A0 + 292));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 292), c.V0);
        }
        /// <summary>
        /// Slot 548 follows the same pattern. A non-null hook fully replaces
        /// PlayerRanking__18tTournamentManagers_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(548)]
        public static void PlayerRanking__18tTournamentManagers(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[548];
            if (hook != null) { hook(c, m); return; }
            PlayerRanking__18tTournamentManagers_Orig(c, m);
        }
    }
}
