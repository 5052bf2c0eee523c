/*
 * Holds three guest-routine entry points that run on a MIPS-style register context (CpuContext)
 * and guest memory (PSMemory). CheckCarBank walks an array of 12-byte entries and reports whether
 * any entry passes Check. SetCar fills the words at +8 and +48 of a speaker object through
 * indirect calls on a car object. CountLocations only gates on a hook. Arguments arrive in A0–A3,
 * results return in V0, and each routine saves and restores the S registers and RA it uses in its
 * own stack frame. Each register or memory step is mirrored to PgxpCpu while Pgxp.CpuTracking is
 * on.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns 1 in V0 if Check reports nonzero for at least one entry and 0 otherwise; an
        /// empty or negative count gives 0. A0 is the object that holds the count at +892, and A1
        /// points to the first 12-byte entry. A2 and A3 are passed unchanged to every Check call. A
        /// fifth argument on the caller's stack points to a second 12-byte-stride array whose
        /// current element goes to Check as A3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CheckCarBank__6SpeechPQ26Speech7CarBankPciPQ26Speech11CarBankName_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The body needs PSMemory's ReadU32/WriteU32, so any other IMemory implementation
            // makes this cast throw InvalidCastException.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                uint _oldSp = c.SP;
                // Opens a 48-byte frame: SP+16..SP+44 hold the saved registers, and SP+0..SP+15
                // stay free as the argument area for callees.
                c.SP = c.SP - 48;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -48, c.SP, _oldSp);
                // S4–S6, S0–S3 and RA are saved before reuse so the caller gets them back
                // unchanged at the exit sequence.
                b.WriteU32(c.SP + 32, c.S4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 32, c.S4);
                // S4 keeps the incoming object pointer for the whole call, because the count at
                // +892 is read again on every pass.
                c.S4 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
                c.A0 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 5, c.A0);
                b.WriteU32(c.SP + 36, c.S5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 36, c.S5);
                // S5 and S6 hold the incoming A2 and A3, because A0–A3 are overwritten for each
                // Check call.
                c.S5 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 6, c.S5);
                b.WriteU32(c.SP + 40, c.S6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 40, c.S6);
                c.S6 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 7, c.S6);
                b.WriteU32(c.SP + 24, c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
                // S2 is the loop index and starts at 0; S3, copied from it below, is the result
                // flag and starts at 0.
                c.S2 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
                b.WriteU32(c.SP + 44, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 44, c.RA);
                b.WriteU32(c.SP + 28, c.S3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
                b.WriteU32(c.SP + 20, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
                b.WriteU32(c.SP + 16, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.V0 = b.ReadU32(c.S4 + 892);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 892, c.V0);
                // Signed compare, so a count of 0 or any value with the high bit set skips the
                // loop and returns 0.
                if ((int)c.V0 <= 0)
                {
                    c.S3 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 18, c.S3);
                }
                else
                {
                    c.S3 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 18, c.S3);
                    // After the 48-byte frame, SP+64 is the caller's SP+16, the fifth-argument
                    // slot; S1 becomes the cursor into the second array.
                    c.S1 = b.ReadU32(c.SP + 64);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 64, c.S1);
                    // S0 is the cursor into the entry array, starting at the incoming A1.
                    c.S0 = c.A0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
                    while (true)
                    {
                        // Calls the runtime's interrupt poll once per pass, so a long bank is not
                        // walked without it.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Each call gets the current entry, the two fixed arguments and the
                        // current second-array element.
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = c.S5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
                        c.A2 = c.S6;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 22, c.A2);
                        c.A3 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 17, c.A3);
                        // RA carries the guest return address so the callee can save and restore
                        // it like any other call.
                        c.RA = 0x80095078;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        Check__Q26Speech7CarBankPciPQ26Speech11CarBankName(c, m);
                        // The flag is sticky: a nonzero result sets it to 1, later zero results
                        // never clear it, and the loop does not stop early.
                        if (c.V0 != 0)
                        {
                            c.S3 = 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
                        }
                        {
                            // Both cursors advance by the same 12-byte stride, so entry i is
                            // paired with element i of the second array.
                            var L1 = c.S1;
                            c.S1 = c.S1 + 12;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 12, c.S1, L1);
                        }
                        // The count is re-read after each Check call, so a change Check makes to
                        // +892 changes how many entries are visited.
                        c.V0 = b.ReadU32(c.S4 + 892);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S4 + 892, c.V0);
                        {
                            var L2 = c.S2;
                            c.S2 = c.S2 + 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, 1, c.S2, L2);
                        }
                        {
                            // Signed index < count test: with count 3 the index runs 0, 1, 2, and
                            // after the third Check 3 < 3 is false, so the loop exits.
                            var L3 = c.S2;
                            var R3 = c.V0;
                            c.V0 = (uint)((int)L3 < (int)R3 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 2, c.V0, L3, R3);
                        }
                        if (c.V0 == 0) break;
                        {
                            var L4 = c.S0;
                            c.S0 = c.S0 + 12;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 12, c.S0, L4);
                        }
                    }
                    {
                        var L5 = c.S0;
                        c.S0 = c.S0 + 12;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, 12, c.S0, L5);
                    }
                }
                // V0 = S3 is the result; for example, Check results 0, 5, 0 over three entries
                // return 1.
                c.V0 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 19, c.V0);
                // Restores every saved register in the reverse of the save layout, reading from
                // the offsets used at entry.
                c.RA = b.ReadU32(c.SP + 44);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 44, c.RA);
                c.S6 = b.ReadU32(c.SP + 40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 40, c.S6);
                c.S5 = b.ReadU32(c.SP + 36);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 36, c.S5);
                c.S4 = b.ReadU32(c.SP + 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 32, c.S4);
                c.S3 = b.ReadU32(c.SP + 28);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
                c.S2 = b.ReadU32(c.SP + 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
                c.S1 = b.ReadU32(c.SP + 20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
                c.S0 = b.ReadU32(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
                {
                    uint _newSp = c.SP;
                    // Pops the 48-byte frame so SP equals its value on entry.
                    c.SP = c.SP + 48;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 48, c.SP, _newSp);
                }
            }
        }

        /// <summary>
        /// Hook gate for SetCar: a delegate in slot 789 runs instead of the _Orig body and fully
        /// replaces it; an empty slot falls through.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(789)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetCar__Q26Speech7SpeakerP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var hook = __HookSlots[789];
            if (hook != null) { hook(c, m); return; }

            SetCar__Q26Speech7SpeakerP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// A0 is the speaker object (kept in S0), and A1 is the car object (kept in S2). Through a
        /// function-pointer table, it sets the word at speaker+8 to a bit mask, or to 0, and the
        /// word at speaker+48 to a word picked from a record that a table call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetCar__Q26Speech7SpeakerP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                // Opens a 32-byte frame with S0–S2 and RA at SP+16..SP+28.
                uint _oldSp = c.SP;
                c.SP = c.SP - 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, _oldSp);
                b.WriteU32(c.SP + 16, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
                c.S0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
                b.WriteU32(c.SP + 24, c.S2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
                c.S2 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
                // A2 = 1 is the base of the bit mask built below and is also passed as the third
                // argument of the first indirect call.
                c.A2 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                b.WriteU32(c.SP + 28, c.RA);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28, c.RA);
                b.WriteU32(c.SP + 20, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
                // The word at speaker+76 points to a table. Its entry at +224 holds a signed
                // 16-bit adjustment, and the word at +228 holds a function address.
                c.A3 = b.ReadU32(c.S0 + 76);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S0 + 76, c.A3);
                // The word at car+596 is the second argument to each call through the +224/+228
                // entry.
                c.A1 = b.ReadU32(c.S2 + 596);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 596, c.A1);
                // The shift amount comes two levels down: the word at car+648 is a pointer, and
                // the word 156 bytes past it is the shift count.
                c.V0 = b.ReadU32(c.S2 + 648);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 648, c.V0);
                // A halfword load with sign extension, so an adjustment such as 0xFFF8 becomes -8
                // and moves the object pointer backwards.
                c.A0 = (uint)(short)(ushort)b.ReadU16(c.A3 + 224);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A3 + 224, c.A0);
                c.V1 = b.ReadU32(c.V0 + 156);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 156, c.V1);
                c.V0 = b.ReadU32(c.A3 + 228);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3 + 228, c.V0);
                {
                    var L3 = c.S0;
                    var R3 = c.A0;
                    // The first argument is the speaker pointer plus the table adjustment, not the
                    // raw speaker pointer.
                    c.A0 = L3 + R3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 4, c.A0, L3, R3);
                }
                {
                    var L4 = c.A2;
                    var R4 = c.V1;
                    // Only the low 5 bits of the shift count are used, so a count of 5 gives mask
                    // 32 and a count of 37 also gives 32.
                    c.S1 = L4 << ((int)R4 & 0x1F);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(17, 6, ((int)R4 & 0x1F), c.S1, L4);
                }
                c.RA = 0x8009510C;
                // Runs the guest function whose address was read from +228; it returns a record
                // pointer in V0.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // A first word of -1 in the returned record means nothing matched, and both
                // speaker fields are then cleared to 0.
                c.V1 = b.ReadU32(c.V0 + 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 0, c.V1);
                c.V0 = unchecked((uint)-1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    b.WriteU32(c.S0 + 48, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 48, 0);
                    b.WriteU32(c.S0 + 8, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 8, 0);
                }
                else
                {
                    // Reads a pointer held at GP+2108, then a word 904 bytes into what it points
                    // to; that word decides whether extra bits are added to the mask.
                    c.V0 = b.ReadU32(c.GP + 2108);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 2108, c.V0);
                    c.V0 = b.ReadU32(c.V0 + 904);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 904, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 458752;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        // Nonzero case: the mask alone is stored at speaker+8.
                        b.WriteU32(c.S0 + 8, c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.S0 + 8, c.S1);
                    }
                    else
                    {
                        c.V0 = 458752;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        {
                            var L5 = c.V0;
                            // Zero case: 458752 | 32800 is 0x78020, so a mask of 4 stores 0x78024
                            // and a mask of 32 stores 0x78020, because bit 5 is already set.
                            c.V0 = c.V0 | (uint)(ushort)32800;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)32800, c.V0, L5);
                        }
                        {
                            var L6 = c.S1;
                            var R6 = c.V0;
                            c.V0 = L6 | R6;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 17, 2, c.V0, L6, R6);
                        }
                        b.WriteU32(c.S0 + 8, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 8, c.V0);
                    }
                    c.RA = 0x8009515C;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // Dispatch__6Speech returns an object pointer in V0, which is used as the
                    // receiver of the next indirect call.
                    Dispatch__6Speech(c, m);
                    c.V1 = b.ReadU32(c.V0 + 76);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 76, c.V1);
                    c.A1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
                    // That object's table (its word at +76) gives a signed adjustment at +144 and
                    // a function at +148, which is called with the adjusted object pointer and the
                    // car.
                    c.A0 = (uint)(short)(ushort)b.ReadU16(c.V1 + 144);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V1 + 144, c.A0);
                    c.V1 = b.ReadU32(c.V1 + 148);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 + 148, c.V1);
                    {
                        var L7 = c.V0;
                        var R7 = c.A0;
                        c.A0 = L7 + R7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 2, 4, c.A0, L7, R7);
                    }
                    c.RA = 0x80095178;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V1);
                    // Both branches repeat the first +224/+228 call with the same arguments and
                    // differ only in which word of the returned record goes to speaker+48.
                    if (c.V0 != 0)
                    {
                        c.V0 = b.ReadU32(c.S0 + 76);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 76, c.V0);
                        c.A1 = b.ReadU32(c.S2 + 596);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 596, c.A1);
                        c.A0 = (uint)(short)(ushort)b.ReadU16(c.V0 + 224);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 224, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 228);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 228, c.V0);
                        {
                            var L8 = c.S0;
                            var R8 = c.A0;
                            c.A0 = L8 + R8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 4, c.A0, L8, R8);
                        }
                        c.RA = 0x8009519C;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        // Nonzero test result: the word at offset 8 of the record is stored.
                        c.V0 = b.ReadU32(c.V0 + 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 8, c.V0);
                        b.WriteU32(c.S0 + 48, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 48, c.V0);
                    }
                    else
                    {
                        c.V0 = b.ReadU32(c.S0 + 76);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 76, c.V0);
                        c.A1 = b.ReadU32(c.S2 + 596);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 596, c.A1);
                        c.A0 = (uint)(short)(ushort)b.ReadU16(c.V0 + 224);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 224, c.A0);
                        c.V0 = b.ReadU32(c.V0 + 228);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 228, c.V0);
                        {
                            var L9 = c.S0;
                            var R9 = c.A0;
                            c.A0 = L9 + R9;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 4, c.A0, L9, R9);
                        }
                        c.RA = 0x800951C4;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        // Zero test result: the word at offset 0 of the record is stored. This
                        // path reached here only because that word was not -1 after the first
                        // call.
                        c.V0 = b.ReadU32(c.V0 + 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0, c.V0);
                        b.WriteU32(c.S0 + 48, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 48, c.V0);
                    }
                }
                // Restores RA and S2–S0 from the frame before the frame is popped.
                c.RA = b.ReadU32(c.SP + 28);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28, c.RA);
                c.S2 = b.ReadU32(c.SP + 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
                c.S1 = b.ReadU32(c.SP + 20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
                c.S0 = b.ReadU32(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
                {
                    uint _newSp = c.SP;
                    c.SP = c.SP + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, _newSp);
                }
                // The -1 path also reaches this exit, after clearing both fields.
                return;
            }
        }

        /// <summary>
        /// Hook gate for CountLocations: slot 790 works like 789; a registered delegate replaces
        /// CountLocations__6Speech_Orig entirely.
        /// </summary>
        [RecompOne.Runtime.Modding.HookSlot(790)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CountLocations__6Speech(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The slot is read once per call, so installing or removing a hook takes effect on the
            // next call.
            var hook = __HookSlots[790];
            if (hook != null) { hook(c, m); return; }

            CountLocations__6Speech_Orig(c, m);
        }

    }
}
