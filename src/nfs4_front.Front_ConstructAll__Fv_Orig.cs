/*
 * Builds a set of front-end objects in emulated memory and tears them down again, working on a
 * shared CPU context and memory image in place of real registers and RAM.
 * Front_ConstructAll__Fv_Orig makes three rounds of func_800A48C0 followed by a constructor-named
 * routine. It stores each result, and a table of pointers derived from the first result, in global
 * slots at 0x80050000 plus fixed offsets. Front_DeleteAll__Fv_Orig reads three of those slots
 * (offsets 7612, 6568 and 7904) and calls the matching destructor-named routine for each one that
 * is nonzero. Every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set,
 * using the standard MIPS register numbers (2 V0, 3 V1, 4 A0, 5 A1, 29 SP, 31 RA).
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// Runs three rounds of func_800A48C0 followed by a routine that receives its V0 result in
        /// A0: __11tAllScreens, __14tFEApplication and func_8002E504. Each round's A0 argument is
        /// loaded before the previous round's results are stored. The values returned by these
        /// routines end up at offsets 7612, 8936, 6568 and 7904 from 0x80050000, and offsets from
        /// the first return value fill about twenty more slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_ConstructAll__Fv_Orig(CpuContext c, IMemory m)
        {
            // ReadU32 and WriteU32 are called on PSMemory, so passing any other IMemory
            // implementation makes this cast throw InvalidCastException.
            PSMemory i = (PSMemory)m;
            uint old_sp;
            uint old_v0;
            old_sp = c.SP;
            // Opens a 24-byte stack frame, of which only SP+16 is used, to hold RA across the
            // nested calls.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, old_sp);
            i.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            c.A0 = 0x3BD8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Before each call, RA is set to the emulated return address, as a jal would leave it,
            // so callees that save or inspect RA see the expected value.
            c.RA = 0x80026E88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800A48C0(c, m);
            // The V0 result becomes the first argument of __11tAllScreens.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x80026E90u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __11tAllScreens(c, m);
            // This A0 is not used until the func_800A48C0 call near the end of the pointer table.
            // None of the stores in between write A0, so it survives intact.
            c.A0 = 0x380u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

            // V0 now holds what __11tAllScreens returned. It is stored unchanged at offsets 7612
            // and 8936, and 7612 is the slot Front_DeleteAll__Fv_Orig later checks.
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            i.WriteU32(c.V1 + 7612u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 7612u, c.V0);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            i.WriteU32(c.V1 + 8936u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 8936u, c.V0);

            // Each block like this one stores V0 plus a constant into one global and leaves V0
            // itself unchanged. For example, if V0 were 0x80100000, this block writes 0x801005B8
            // (0x80100000 + 1464) to 0x800524CC (0x80050000 + 9420). A1 is reloaded with
            // 0x80050000 before every store even though it already holds that value.
            old_v0 = c.V0;
            c.V1 = c.V0 + 1464u;
            // The offsets cast to short here all stay below 32768, so the signed 16-bit immediate
            // handed to PgxpCpu.Addi matches the unsigned add above.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1464, c.V1, old_v0);
            i.WriteU32(c.A1 + 9420u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9420u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 2392u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)2392, c.V1, old_v0);
            i.WriteU32(c.A1 + 9424u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9424u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 3368u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3368, c.V1, old_v0);
            i.WriteU32(c.A1 + 9428u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9428u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 4448u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)4448, c.V1, old_v0);
            i.WriteU32(c.A1 + 9432u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9432u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 5528u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)5528, c.V1, old_v0);
            i.WriteU32(c.A1 + 9436u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9436u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 6628u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)6628, c.V1, old_v0);
            i.WriteU32(c.A1 + 9440u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9440u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 7728u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)7728, c.V1, old_v0);
            // The target offsets are not in ascending order (9568 comes before 9564, and 8952 and
            // 11736 follow later). Each constant is paired with its own slot, so reordering blocks
            // is harmless, but swapping a constant between blocks changes which slot gets which
            // pointer.
            i.WriteU32(c.A1 + 9568u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9568u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 7844u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)7844, c.V1, old_v0);
            i.WriteU32(c.A1 + 9564u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9564u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 8520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)8520, c.V1, old_v0);
            i.WriteU32(c.A1 + 9540u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9540u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 9192u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)9192, c.V1, old_v0);
            i.WriteU32(c.A1 + 9452u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9452u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 9904u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)9904, c.V1, old_v0);
            i.WriteU32(c.A1 + 8952u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8952u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 10052u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10052, c.V1, old_v0);
            i.WriteU32(c.A1 + 11736u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11736u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 10444u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10444, c.V1, old_v0);
            i.WriteU32(c.A1 + 9456u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9456u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 10788u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10788, c.V1, old_v0);
            i.WriteU32(c.A1 + 9496u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 9496u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 10892u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)10892, c.V1, old_v0);
            i.WriteU32(c.A1 + 11616u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11616u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 11272u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)11272, c.V1, old_v0);
            i.WriteU32(c.A1 + 11624u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11624u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 11372u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)11372, c.V1, old_v0);
            i.WriteU32(c.A1 + 11640u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11640u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 11496u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)11496, c.V1, old_v0);
            i.WriteU32(c.A1 + 11648u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11648u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 12940u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)12940, c.V1, old_v0);
            i.WriteU32(c.A1 + 11844u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11844u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 13144u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)13144, c.V1, old_v0);
            i.WriteU32(c.A1 + 11732u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11732u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 13536u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)13536, c.V1, old_v0);
            i.WriteU32(c.A1 + 8960u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8960u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 13684u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)13684, c.V1, old_v0);
            i.WriteU32(c.A1 + 8956u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8956u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 13832u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)13832, c.V1, old_v0);
            i.WriteU32(c.A1 + 8948u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 8948u, c.V1);
            c.A1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);

            old_v0 = c.V0;
            c.V1 = c.V0 + 14544u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)14544, c.V1, old_v0);
            i.WriteU32(c.A1 + 11740u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 11740u, c.V1);

            // The final entry adds into V0 itself rather than V1, which destroys the base pointer.
            // Nothing reads V0 again before the next call overwrites it.
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            old_v0 = c.V0;
            c.V0 = c.V0 + 14932u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)14932, c.V0, old_v0);
            i.WriteU32(c.V1 + 11744u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 11744u, c.V0);

            // The second round passes the 0x380 loaded earlier to func_800A48C0 and hands its
            // result to __14tFEApplication.
            c.RA = 0x80026FD4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800A48C0(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x80026FDCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __14tFEApplication(c, m);
            // This is the argument for the third func_800A48C0 call. It is loaded now, while V0
            // still holds the __14tFEApplication result that is stored at offset 6568 just below.
            c.A0 = 0x3B18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            i.WriteU32(c.V1 + 6568u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 6568u, c.V0);

            c.RA = 0x80026FECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800A48C0(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.RA = 0x80026FF4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 that func_8002E504 returns is stored at offset 7904 after RA is restored.
            func_8002E504(c, m);

            // RA is reloaded from the frame because every nested call overwrote it, so the caller
            // gets back the RA it passed in.
            c.RA = i.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            c.V1 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            i.WriteU32(c.V1 + 7904u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 7904u, c.V0);
            // Closes the 24-byte frame opened at entry, leaving SP as it was on entry.
            old_sp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old_sp);
        }

        /// <summary>
        /// Dispatch point for hook slot 416. An installed delegate fully replaces the original
        /// routine, and Front_DeleteAll__Fv_Orig runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(416)]
        public static void Front_DeleteAll__Fv(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate even if the array entry changes in between.
            var slot = __HookSlots[416];
            if (slot != null) { slot(c, m); return; }
            Front_DeleteAll__Fv_Orig(c, m);
        }

        /// <summary>
        /// Checks the three slots filled by construction (7612, 6568, 7904) in that order and calls
        /// ___11tAllScreens, ___14tFEApplication and ___15tGlobalMenuDefs on each stored value that
        /// is nonzero. Every call gets the stored value in A0 and 3 in A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Front_DeleteAll__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory i = (PSMemory)m;
            uint old_sp;
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // This load does not depend on SP, so doing it before the frame is opened gives the
            // same result as doing it after.
            c.A0 = i.ReadU32(c.V0 + 7612u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7612u, c.A0);
            old_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, old_sp);
            // A zero slot skips ___11tAllScreens. RA is saved in both branches so the restore at
            // the end reads a valid value on either path.
            if (c.A0 == 0u)
            {
                i.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            else
            {
                i.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80027024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ___11tAllScreens(c, m);
            }

            // V0 must equal 0x80050000 when the 7904 slot is read below, whichever branch runs.
            // The nonzero branch sets it again after ___14tFEApplication because that call may
            // change V0.
            c.V0 = 0x80050000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = i.ReadU32(c.V0 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568u, c.A0);
            if (c.A0 == 0u)
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80027040u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ___14tFEApplication(c, m);
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }

            c.A0 = i.ReadU32(c.V0 + 7904u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 7904u, c.A0);
            // As with the other slots, a zero at offset 7904 skips ___15tGlobalMenuDefs.
            if (c.A0 != 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8002705Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ___15tGlobalMenuDefs(c, m);
            }

            // Restores the saved RA and closes the frame, so SP and RA match their values on
            // entry.
            c.RA = i.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            old_sp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, old_sp);
        }
    }
}
