/*
 * Runs one step of a per-slot state machine over status words at 0x80010000+9412, which are
 * indexed by a slot byte read through the global pointer at 0x80010000+6568 (offset 556). It works
 * on an emulated MIPS register file in CpuContext and on guest RAM in PSMemory: it saves RA and
 * S0–S7 in a 56-byte frame, runs its branches and restores them, mirroring each register write to
 * the Pgxp tracker when CpuTracking is set. The object passed in A0 gates the work: a nonzero word
 * at +1096 skips everything, and the word at +1080 counts calls while the word at +1060 equals 1;
 * the slot logic runs only once that count has reached 5. The slot logic calls
 * MCRD_handlecardevents and MCRD_getcard and then, from what those and later helpers return,
 * writes one of the codes 0, 1, 2, 3, 4, 5, 6 or 8 into the slot's entry. Still on that path, an
 * entry of 6 triggers two helper calls for the slot, and entries 0 and 1 both holding 6 trigger
 * func_80034938 and then SetLicensePlate__Fv.
 */
namespace Recompiled;
using global::RecompOne.Runtime.Context;
using global::RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class nfs4_front
{
    /// <summary>
    /// NoInlining stops the JIT from folding this large body into its callers, so it always runs as
    /// its own call; guest-visible behaviour is the same either way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003F2C4_Orig(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory, and any other IMemory implementation throws
        // InvalidCastException here. b is used for direct reads and writes, while m itself is what
        // gets passed on to every callee.
        PSMemory b = (PSMemory)m;
        // old, lhs and rhs keep the input values of an operation so that each Pgxp helper receives
        // the inputs alongside the result written back to the register.
        uint old, lhs, rhs;
        old = c.SP;
        // Reserves a 56-byte frame. The saved registers sit at SP+16 through SP+48, and the +56 in
        // the epilogue must stay paired with this subtraction or the caller's SP is lost.
        c.SP = c.SP - 56u;
        if (CpuTracking) Addi(29, 29, (short)(-56), c.SP, old);
        // S5 is saved before it is reused as the 0x80010000 base. It keeps that value for the
        // whole call, so the global pointer at +6568 can be reread before later helper calls.
        b.WriteU32(c.SP + 36u, c.S5);
        if (CpuTracking) Sw(21, c.SP + 36u, c.S5);
        c.S5 = 0x80010000u;
        if (CpuTracking) Lui(21, c.S5);
        // V0 gets the global pointer stored at 0x80010000+6568. The byte at offset 556 behind it
        // becomes the slot index.
        c.V0 = b.ReadU32(c.S5 + 6568u);
        if (CpuTracking) Lw(2, c.S5 + 6568u, c.V0);
        b.WriteU32(c.SP + 28u, c.S3);
        if (CpuTracking) Sw(19, c.SP + 28u, c.S3);
        // S3 holds the A0 object pointer through the gate checks on +1096, +1060 and +1080. It is
        // later replaced by the 0x80010000 base, which is why the closing table reads go through
        // S3 and S4 rather than through the object.
        c.S3 = c.A0;
        if (CpuTracking) Move(19, 4, c.S3);
        // RA has to be saved because the nested calls below each overwrite it. It is reloaded from
        // SP+48 in the epilogue.
        b.WriteU32(c.SP + 48u, c.RA);
        if (CpuTracking) Sw(31, c.SP + 48u, c.RA);
        b.WriteU32(c.SP + 44u, c.S7);
        if (CpuTracking) Sw(23, c.SP + 44u, c.S7);
        b.WriteU32(c.SP + 40u, c.S6);
        if (CpuTracking) Sw(22, c.SP + 40u, c.S6);
        b.WriteU32(c.SP + 32u, c.S4);
        if (CpuTracking) Sw(20, c.SP + 32u, c.S4);
        b.WriteU32(c.SP + 24u, c.S2);
        if (CpuTracking) Sw(18, c.SP + 24u, c.S2);
        b.WriteU32(c.SP + 20u, c.S1);
        if (CpuTracking) Sw(17, c.SP + 20u, c.S1);
        b.WriteU32(c.SP + 16u, c.S0);
        if (CpuTracking) Sw(16, c.SP + 16u, c.S0);
        // S2 is the zero-extended slot byte. It is scaled by 4 to address the status words, so
        // slot 0 uses base+0 and slot 1 uses base+4.
        c.S2 = b.ReadU8(c.V0 + 556u);
        if (CpuTracking) Invalidate(18);
        // S1 ends up as 1 when the slot byte is zero and as 5 for any other value. It is the
        // argument later handed to both MCRD calls.
        if (c.S2 == 0u)
        {
            c.S1 = 1u;
            if (CpuTracking) Const(17, c.S1);
        }
        else
        {
            c.S1 = 1u;
            if (CpuTracking) Const(17, c.S1);
            c.S1 = 5u;
            if (CpuTracking) Const(17, c.S1);
        }
        // A nonzero word at object+1096 skips all the logic below and goes straight to the
        // epilogue.
        c.V0 = b.ReadU32(c.S3 + 1096u);
        if (CpuTracking) Lw(2, c.S3 + 1096u, c.V0);
        if (c.V0 != 0u)
        {
            // S6 is 1 on both branches. It then serves as the constant 1 in later comparisons: the
            // func_80034F70 result test and the third func_80017568 result test.
            c.S6 = 1u;
            if (CpuTracking) Const(22, c.S6);
        }
        else
        {
            c.S6 = 1u;
            if (CpuTracking) Const(22, c.S6);
            bool proceed = true;
            // Slot 1 continues only when entry 0 holds 6, and any other slot value continues
            // without that check. For example, slot 1 with entry 0 equal to 4 ends the call here.
            if (c.S2 != c.S6)
            {
                c.V0 = 0x80010000u;
                if (CpuTracking) Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80010000u;
                if (CpuTracking) Lui(2, c.V0);
                c.V1 = b.ReadU32(c.V0 + 9412u);
                if (CpuTracking) Lw(3, c.V0 + 9412u, c.V1);
                c.V0 = 6u;
                if (CpuTracking) Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80010000u;
                    if (CpuTracking) Lui(2, c.V0);
                    // Clearing proceed sends control directly to the register restore, with no
                    // memory changed.
                    proceed = false;
                }
                else
                {
                    c.V0 = 0x80010000u;
                    if (CpuTracking) Lui(2, c.V0);
                }
            }

            if (proceed)
            {
                // V1 keeps the table base address. It is needed for the +4 read of entry 1 and for
                // computing the slot's entry address.
                old = c.V0;
                c.V1 = c.V0 + 9412u;
                if (CpuTracking) Addi(3, 2, (short)9412, c.V1, old);
                c.V0 = b.ReadU32(c.V0 + 9412u);
                if (CpuTracking) Lw(2, c.V0 + 9412u, c.V0);
                // S4 holds the code 8. If entry 0 or entry 1 already equals 8, no further branch
                // is entered and the call ends without writing anything.
                c.S4 = 8u;
                if (CpuTracking) Const(20, c.S4);
                if (c.V0 != c.S4)
                {
                    c.V0 = b.ReadU32(c.V1 + 4u);
                    if (CpuTracking) Lw(2, c.V1 + 4u, c.V0);
                    if (c.V0 == c.S4)
                    {
                        old = c.S2;
                        // S7 is slot*4. It is kept across calls and reused later to index the
                        // words at 0x800D0000+22712.
                        c.S7 = c.S2 << 2;
                        if (CpuTracking) Sll(23, 18, 2, c.S7, old);
                    }
                    else
                    {
                        old = c.S2;
                        c.S7 = c.S2 << 2;
                        if (CpuTracking) Sll(23, 18, 2, c.S7, old);
                        lhs = c.S7;
                        rhs = c.V1;
                        // S0 becomes the address of this slot's entry, for example base+4 for slot
                        // 1. The result-code stores at 195, 230, 243, 415 and 426 go through S0.
                        c.S0 = lhs + rhs;
                        if (CpuTracking) Add(16, 23, 3, c.S0, lhs, rhs);
                        c.A0 = b.ReadU32(c.S0);
                        if (CpuTracking) Lw(4, c.S0, c.A0);
                        c.V0 = 6u;
                        if (CpuTracking) Const(2, c.V0);
                        // An entry that already holds 6 needs nothing further here. Any other code
                        // moves on to the object's flag and counter.
                        if (c.A0 != c.V0)
                        {
                            c.V0 = b.ReadU32(c.S3 + 1060u);
                            if (CpuTracking) Lw(2, c.S3 + 1060u, c.V0);
                            old = c.V0;
                            // V0 is zero only when the word at object+1060 is exactly 1. For
                            // example, 1^1=0 leads to the counter test, while 0 or 2 give a
                            // nonzero value and reset the counter.
                            c.V0 = c.V0 ^ 1u;
                            if (CpuTracking) Ori(2, 2, (ushort)1, c.V0, old);
                            if (c.V0 != 0u)
                            {
                                // Clearing the counter at object+1080 makes counting start again
                                // from zero the next time the flag at +1060 is 1.
                                b.WriteU32(c.S3 + 1080u, 0u);
                                if (CpuTracking) Sw(0, c.S3 + 1080u, 0u);
                            }
                            else
                            {
                                c.V1 = b.ReadU32(c.S3 + 1080u);
                                if (CpuTracking) Lw(3, c.S3 + 1080u, c.V1);
                                old = c.V1;
                                // This is a signed test, so a negative counter also counts as
                                // below 5. Starting from 0, calls one to five store 1 through 5,
                                // and the sixth call sees 5 and runs the slot logic. Nothing on
                                // that path clears the counter, so later calls keep running the
                                // slot logic while the flag stays 1.
                                c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
                                if (CpuTracking) Slti(2, 3, (short)5, c.V0, old);
                                if (c.V0 == 0u)
                                {
                                    old = c.V1;
                                    c.V0 = c.V1 + 1u;
                                    if (CpuTracking) Addi(2, 3, (short)1, c.V0, old);
                                    // reloadS3 marks that S3 must be reset to 0x80010000 after the
                                    // branches below. It is needed because S3 may still hold the
                                    // object pointer, or 0x800D0000+21804 after the func_80017568
                                    // path. Paths that have already set the base clear the flag.
                                    bool reloadS3 = true;
                                    // The MCRD calls and everything nested under them run only
                                    // when this slot's entry is not 8. Otherwise control falls
                                    // through to the closing checks.
                                    if (c.A0 != c.S4)
                                    {
                                        // The 1-or-5 value chosen from the slot byte is passed in
                                        // A0 to MCRD_handlecardevents and again to MCRD_getcard.
                                        c.A0 = c.S1;
                                        if (CpuTracking) Move(4, 17, c.A0);
                                        // RA is loaded with a fixed guest return address before
                                        // each call, so callees and the tracker see the same
                                        // return address a hardware call would leave.
                                        c.RA = 2147742644u;
                                        if (CpuTracking) Const(31, c.RA);
                                        MCRD_handlecardevents(c, m);
                                        c.A0 = c.S1;
                                        if (CpuTracking) Move(4, 17, c.A0);
                                        c.RA = 2147742652u;
                                        if (CpuTracking) Const(31, c.RA);
                                        MCRD_getcard(c, m);
                                        // The value MCRD_getcard returns in V0 is stored at
                                        // object+1084 and then used directly as an address, and
                                        // its first word is read next.
                                        b.WriteU32(c.S3 + 1084u, c.V0);
                                        if (CpuTracking) Sw(2, c.S3 + 1084u, c.V0);
                                        c.V1 = b.ReadU32(c.V0);
                                        if (CpuTracking) Lw(3, c.V0, c.V1);
                                        c.V0 = uint.MaxValue;
                                        if (CpuTracking) Const(2, c.V0);
                                        if (c.V1 != c.V0)
                                        {
                                            c.V0 = 0x80010000u;
                                            if (CpuTracking) Lui(2, c.V0);
                                            c.V0 = b.ReadU32(c.V0 + 7940u);
                                            if (CpuTracking) Lw(2, c.V0 + 7940u, c.V0);
                                            // A nonzero word at 0x80010000+7940 leaves the entry
                                            // unchanged. S3 is already set to the base, so the
                                            // reload is turned off.
                                            if (c.V0 != 0u)
                                            {
                                                c.S3 = 0x80010000u;
                                                if (CpuTracking) Lui(19, c.S3);
                                                reloadS3 = false;
                                            }
                                            else
                                            {
                                                c.S3 = 0x80010000u;
                                                if (CpuTracking) Lui(19, c.S3);
                                                c.V0 = b.ReadU32(c.S0);
                                                if (CpuTracking) Lw(2, c.S0, c.V0);
                                                // Only an entry of 0 leads on to the probing below.
                                                // Any other value is left as it is.
                                                if (c.V0 != 0u)
                                                {
                                                    reloadS3 = false;
                                                }
                                                else
                                                {
                                                    // A0 is read again from the global pointer at
                                                    // 0x80010000+6568 before each func_80013894 call
                                                    // instead of being kept, so each call gets the value
                                                    // currently stored there.
                                                    c.A0 = b.ReadU32(c.S5 + 6568u);
                                                    if (CpuTracking) Lw(4, c.S5 + 6568u, c.A0);
                                                    // The entry is set to 8 before the helper calls.
                                                    // Every branch under func_80034F70 later stores
                                                    // another code, so the entry no longer holds 8 when
                                                    // this routine returns.
                                                    b.WriteU32(c.S0, c.S4);
                                                    if (CpuTracking) Sw(20, c.S0, c.S4);
                                                    c.RA = 2147742724u;
                                                    if (CpuTracking) Const(31, c.RA);
                                                    func_80013894(c, m);
                                                    c.A0 = b.ReadU32(c.S5 + 6568u);
                                                    if (CpuTracking) Lw(4, c.S5 + 6568u, c.A0);
                                                    // From here S1 holds the slot index instead of 1 or
                                                    // 5. It is passed to func_80034F70 and to every
                                                    // func_80017568 call.
                                                    c.S1 = c.S2;
                                                    if (CpuTracking) Move(17, 18, c.S1);
                                                    c.RA = 2147742736u;
                                                    if (CpuTracking) Const(31, c.RA);
                                                    func_80013894(c, m);
                                                    c.A0 = c.S1;
                                                    if (CpuTracking) Move(4, 17, c.A0);
                                                    c.A1 = 1u;
                                                    if (CpuTracking) Const(5, c.A1);
                                                    c.A2 = 0u;
                                                    if (CpuTracking) Move(6, 0, c.A2);
                                                    c.RA = 2147742752u;
                                                    if (CpuTracking) Const(31, c.RA);
                                                    // This calls func_80034F70 with A0 = slot, A1 = 1
                                                    // and A2 = 0.
                                                    func_80034F70(c, m);
                                                    old = c.V0;
                                                    // Shifting left 16 and then arithmetically right 16
                                                    // sign-extends the low halfword. For example,
                                                    // 0x0001FFFF becomes 0xFFFFFFFF (-1) and 0x00000002
                                                    // stays 2.
                                                    c.V0 = c.V0 << 16;
                                                    if (CpuTracking) Sll(2, 2, 16, c.V0, old);
                                                    old = c.V0;
                                                    c.V1 = (uint)((int)c.V0 >> 16);
                                                    if (CpuTracking) Sra(3, 2, 16, c.V1, old);
                                                    if (c.V1 != 0u)
                                                    {
                                                        c.V0 = 0x800D0000u;
                                                        if (CpuTracking) Lui(2, c.V0);
                                                        // A nonzero result maps to an entry code: 1 stores
                                                        // 1, 2 stores 3, and any other nonzero value,
                                                        // negatives included, stores 2. A zero result goes
                                                        // to the func_80017568 probing.
                                                        if (c.V1 == c.S6)
                                                        {
                                                            // V0 is loaded with 2 on both sides. The else branch
                                                            // needs it for its test against 2, and in this
                                                            // branch it is simply overwritten later.
                                                            c.V0 = 2u;
                                                            if (CpuTracking) Const(2, c.V0);
                                                            b.WriteU32(c.S0, c.V1);
                                                            if (CpuTracking) Sw(3, c.S0, c.V1);
                                                        }
                                                        else
                                                        {
                                                            c.V0 = 2u;
                                                            if (CpuTracking) Const(2, c.V0);
                                                            if (c.V1 == c.V0)
                                                            {
                                                                c.V0 = 0x80010000u;
                                                                if (CpuTracking) Lui(2, c.V0);
                                                                c.V0 = 3u;
                                                                if (CpuTracking) Const(2, c.V0);
                                                                b.WriteU32(c.S0, c.V0);
                                                                if (CpuTracking) Sw(2, c.S0, c.V0);
                                                            }
                                                            else
                                                            {
                                                                // The entry address is rebuilt from the table base
                                                                // and slot*4. It equals S0, so the store of 2 lands
                                                                // in the same word as the other codes.
                                                                c.V0 = 0x80010000u;
                                                                if (CpuTracking) Lui(2, c.V0);
                                                                old = c.V0;
                                                                c.V0 = c.V0 + 9412u;
                                                                if (CpuTracking) Addi(2, 2, (short)9412, c.V0, old);
                                                                old = c.S2;
                                                                c.V1 = c.S2 << 2;
                                                                if (CpuTracking) Sll(3, 18, 2, c.V1, old);
                                                                lhs = c.V1;
                                                                rhs = c.V0;
                                                                c.V1 = lhs + rhs;
                                                                if (CpuTracking) Add(3, 3, 2, c.V1, lhs, rhs);
                                                                c.V0 = 2u;
                                                                if (CpuTracking) Const(2, c.V0);
                                                                b.WriteU32(c.V1, c.V0);
                                                                if (CpuTracking) Sw(2, c.V1, c.V0);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        c.V0 = 0x800D0000u;
                                                        if (CpuTracking) Lui(2, c.V0);
                                                        old = c.V0;
                                                        // S3 = 0x800D0000+21804. It is passed as A0 to each
                                                        // func_80017568 call and to
                                                        // CheapestCarStockPrice__11tCarManager, and because
                                                        // this leaves S3 changed, reloadS3 resets it
                                                        // afterwards.
                                                        c.S3 = c.V0 + 21804u;
                                                        if (CpuTracking) Addi(19, 2, (short)21804, c.S3, old);
                                                        c.A0 = c.S3;
                                                        if (CpuTracking) Move(4, 19, c.A0);
                                                        c.A1 = c.S1;
                                                        if (CpuTracking) Move(5, 17, c.A1);
                                                        c.RA = 2147742784u;
                                                        if (CpuTracking) Const(31, c.RA);
                                                        func_80017568(c, m);
                                                        old = c.V0;
                                                        c.V0 = c.V0 << 16;
                                                        if (CpuTracking) Sll(2, 2, 16, c.V0, old);
                                                        old = c.V0;
                                                        c.V0 = (uint)((int)c.V0 >> 16);
                                                        if (CpuTracking) Sra(2, 2, 16, c.V0, old);
                                                        c.V1 = 32u;
                                                        if (CpuTracking) Const(3, c.V1);
                                                        if (c.V0 != c.V1)
                                                        {
                                                            // S4 starts at 0 and becomes 1 only through setS4.
                                                            // Its value alone decides whether the entry gets 4
                                                            // or 6.
                                                            c.S4 = 0u;
                                                            if (CpuTracking) Move(20, 0, c.S4);
                                                            c.A0 = c.S3;
                                                            if (CpuTracking) Move(4, 19, c.A0);
                                                            c.A1 = c.S1;
                                                            if (CpuTracking) Move(5, 17, c.A1);
                                                            c.RA = 2147742828u;
                                                            if (CpuTracking) Const(31, c.RA);
                                                            func_80017568(c, m);
                                                            old = c.V0;
                                                            c.V0 = c.V0 << 16;
                                                            if (CpuTracking) Sll(2, 2, 16, c.V0, old);
                                                            old = c.V0;
                                                            c.V0 = (uint)((int)c.V0 >> 16);
                                                            if (CpuTracking) Sra(2, 2, 16, c.V0, old);
                                                            old = c.V0;
                                                            // A second result below 2 (signed) leads to a third
                                                            // call. A result of 2 or more leaves setS4 true, so
                                                            // the entry gets 6.
                                                            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                                                            if (CpuTracking) Slti(2, 2, (short)2, c.V0, old);
                                                            bool setS4 = true;
                                                            if (c.V0 == 0u)
                                                            {
                                                                c.A0 = c.S3;
                                                                if (CpuTracking) Move(4, 19, c.A0);
                                                            }
                                                            else
                                                            {
                                                                c.A0 = c.S3;
                                                                if (CpuTracking) Move(4, 19, c.A0);
                                                                c.A1 = c.S1;
                                                                if (CpuTracking) Move(5, 17, c.A1);
                                                                c.RA = 2147742856u;
                                                                if (CpuTracking) Const(31, c.RA);
                                                                func_80017568(c, m);
                                                                old = c.V0;
                                                                c.V0 = c.V0 << 16;
                                                                if (CpuTracking) Sll(2, 2, 16, c.V0, old);
                                                                old = c.V0;
                                                                c.V0 = (uint)((int)c.V0 >> 16);
                                                                if (CpuTracking) Sra(2, 2, 16, c.V0, old);
                                                                // A third result other than 1 clears setS4, so the
                                                                // entry gets code 4.
                                                                if (c.V0 != c.S6)
                                                                {
                                                                    c.A0 = c.S3;
                                                                    if (CpuTracking) Move(4, 19, c.A0);
                                                                    setS4 = false;
                                                                }
                                                                else
                                                                {
                                                                    c.A0 = c.S3;
                                                                    if (CpuTracking) Move(4, 19, c.A0);
                                                                    // S0 is rebuilt as 0x800D0000+22712+slot*4, and the
                                                                    // word at S0+76 is compared next. For slot 1 that
                                                                    // word lies at 0x800D0000+22712+4+76.
                                                                    c.S0 = 0x800D0000u;
                                                                    if (CpuTracking) Lui(16, c.S0);
                                                                    old = c.S0;
                                                                    c.S0 = c.S0 + 22712u;
                                                                    if (CpuTracking) Addi(16, 16, (short)22712, c.S0, old);
                                                                    lhs = c.S7;
                                                                    rhs = c.S0;
                                                                    c.S0 = lhs + rhs;
                                                                    if (CpuTracking) Add(16, 23, 16, c.S0, lhs, rhs);
                                                                    c.RA = 2147742888u;
                                                                    if (CpuTracking) Const(31, c.RA);
                                                                    CheapestCarStockPrice__11tCarManager(c, m);
                                                                    c.V1 = b.ReadU32(c.S0 + 76u);
                                                                    if (CpuTracking) Lw(3, c.S0 + 76u, c.V1);
                                                                    lhs = c.V1;
                                                                    rhs = c.V0;
                                                                    // Signed comparison of that word with the value
                                                                    // CheapestCarStockPrice__11tCarManager returned in
                                                                    // V0. For example, 900 against 1000 clears setS4 and
                                                                    // gives code 4, while 1000 against 1000 gives code
                                                                    // 6.
                                                                    c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                                                                    if (CpuTracking) Slt(3, 3, 2, c.V1, lhs, rhs);
                                                                    if (c.V1 != 0u)
                                                                    {
                                                                        setS4 = false;
                                                                    }
                                                                }
                                                            }

                                                            // setS4 is still true when the second result was 2
                                                            // or more, or when the stored word was not below the
                                                            // returned value.
                                                            if (setS4)
                                                            {
                                                                c.S4 = 1u;
                                                                if (CpuTracking) Const(20, c.S4);
                                                            }

                                                            // S4 equal to 0 selects code 4 and S4 equal to 1
                                                            // selects code 6. Both branches compute the same
                                                            // entry address, table base + slot*4.
                                                            if (c.S4 == 0u)
                                                            {
                                                                old = c.S2;
                                                                c.V1 = c.S2 << 2;
                                                                if (CpuTracking) Sll(3, 18, 2, c.V1, old);
                                                                c.V0 = 0x80010000u;
                                                                if (CpuTracking) Lui(2, c.V0);
                                                                old = c.V0;
                                                                c.V0 = c.V0 + 9412u;
                                                                if (CpuTracking) Addi(2, 2, (short)9412, c.V0, old);
                                                                lhs = c.V1;
                                                                rhs = c.V0;
                                                                c.V1 = lhs + rhs;
                                                                if (CpuTracking) Add(3, 3, 2, c.V1, lhs, rhs);
                                                                c.V0 = 4u;
                                                                if (CpuTracking) Const(2, c.V0);
                                                            }
                                                            else
                                                            {
                                                                old = c.S2;
                                                                c.V1 = c.S2 << 2;
                                                                if (CpuTracking) Sll(3, 18, 2, c.V1, old);
                                                                c.V0 = 0x80010000u;
                                                                if (CpuTracking) Lui(2, c.V0);
                                                                old = c.V0;
                                                                c.V0 = c.V0 + 9412u;
                                                                if (CpuTracking) Addi(2, 2, (short)9412, c.V0, old);
                                                                lhs = c.V1;
                                                                rhs = c.V0;
                                                                c.V1 = lhs + rhs;
                                                                if (CpuTracking) Add(3, 3, 2, c.V1, lhs, rhs);
                                                                c.V0 = 6u;
                                                                if (CpuTracking) Const(2, c.V0);
                                                            }

                                                            // This single store writes the chosen 4 or 6 into
                                                            // the slot's entry.
                                                            b.WriteU32(c.V1, c.V0);
                                                            if (CpuTracking) Sw(2, c.V1, c.V0);
                                                        }
                                                        else
                                                        {
                                                            c.S4 = 0u;
                                                            if (CpuTracking) Move(20, 0, c.S4);
                                                            c.V0 = 5u;
                                                            if (CpuTracking) Const(2, c.V0);
                                                            b.WriteU32(c.S0, c.V0);
                                                            if (CpuTracking) Sw(2, c.S0, c.V0);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            c.V0 = 0x80010000u;
                                            if (CpuTracking) Lui(2, c.V0);
                                            // When the first word behind the MCRD_getcard pointer
                                            // is -1, the slot's entry is cleared to 0.
                                            b.WriteU32(c.S0, 0u);
                                            if (CpuTracking) Sw(0, c.S0, 0u);
                                        }
                                    }

                                    // The reload runs on every path that still has reloadS3 set,
                                    // including the entry-8, -1 and func_80017568 paths. After it,
                                    // S3 is always 0x80010000 before the reads below.
                                    if (reloadS3)
                                    {
                                        c.S3 = 0x80010000u;
                                        if (CpuTracking) Lui(19, c.S3);
                                    }

                                    old = c.S3;
                                    // S4 now holds the table base, used for the slot's entry and
                                    // for the +4 read of entry 1.
                                    c.S4 = c.S3 + 9412u;
                                    if (CpuTracking) Addi(20, 19, (short)9412, c.S4, old);
                                    old = c.S2;
                                    c.V0 = c.S2 << 2;
                                    if (CpuTracking) Sll(2, 18, 2, c.V0, old);
                                    lhs = c.V0;
                                    rhs = c.S4;
                                    c.V0 = lhs + rhs;
                                    if (CpuTracking) Add(2, 2, 20, c.V0, lhs, rhs);
                                    c.V0 = b.ReadU32(c.V0);
                                    if (CpuTracking) Lw(2, c.V0, c.V0);
                                    c.S1 = 6u;
                                    if (CpuTracking) Const(17, c.S1);
                                    // When the slot's entry holds 6, func_800181F4 and then
                                    // func_800181D4 are called with A0 = (word at
                                    // 0x80010000+7904)+6612 and A1 = slot. A0 is recomputed before
                                    // the second call.
                                    if (c.V0 != c.S1)
                                    {
                                        c.S0 = 0x80010000u;
                                        if (CpuTracking) Lui(16, c.S0);
                                    }
                                    else
                                    {
                                        c.S0 = 0x80010000u;
                                        if (CpuTracking) Lui(16, c.S0);
                                        c.A0 = b.ReadU32(c.S0 + 7904u);
                                        if (CpuTracking) Lw(4, c.S0 + 7904u, c.A0);
                                        c.A1 = c.S2;
                                        if (CpuTracking) Move(5, 18, c.A1);
                                        old = c.A0;
                                        c.A0 = c.A0 + 6612u;
                                        if (CpuTracking) Addi(4, 4, (short)6612, c.A0, old);
                                        c.RA = 2147743068u;
                                        if (CpuTracking) Const(31, c.RA);
                                        func_800181F4(c, m);
                                        c.A0 = b.ReadU32(c.S0 + 7904u);
                                        if (CpuTracking) Lw(4, c.S0 + 7904u, c.A0);
                                        c.A1 = c.S2;
                                        if (CpuTracking) Move(5, 18, c.A1);
                                        old = c.A0;
                                        c.A0 = c.A0 + 6612u;
                                        if (CpuTracking) Addi(4, 4, (short)6612, c.A0, old);
                                        c.RA = 2147743084u;
                                        if (CpuTracking) Const(31, c.RA);
                                        func_800181D4(c, m);
                                    }

                                    // S1 holds 6 here. func_80034938 and SetLicensePlate__Fv run,
                                    // in that order, only when entry 0 and entry 1 both hold 6.
                                    c.V1 = b.ReadU32(c.S3 + 9412u);
                                    if (CpuTracking) Lw(3, c.S3 + 9412u, c.V1);
                                    if (c.V1 == c.S1)
                                    {
                                        c.V0 = b.ReadU32(c.S4 + 4u);
                                        if (CpuTracking) Lw(2, c.S4 + 4u, c.V0);
                                        if (c.V0 == c.V1)
                                        {
                                            c.RA = 2147743124u;
                                            if (CpuTracking) Const(31, c.RA);
                                            func_80034938(c, m);
                                            c.RA = 2147743132u;
                                            if (CpuTracking) Const(31, c.RA);
                                            SetLicensePlate__Fv(c, m);
                                        }
                                    }
                                }
                                else
                                {
                                    // With the counter still below 5, this stores counter+1 back
                                    // to object+1080 and does nothing else on this call.
                                    old = c.V1;
                                    c.V0 = c.V1 + 1u;
                                    if (CpuTracking) Addi(2, 3, (short)1, c.V0, old);
                                    b.WriteU32(c.S3 + 1080u, c.V0);
                                    if (CpuTracking) Sw(2, c.S3 + 1080u, c.V0);
                                }
                            }
                        }
                    }
                }
            }
        }

        // The epilogue reloads RA and S7 down to S0 from the offsets where they were saved. SP is
        // restored last because every reload is addressed relative to it.
        c.RA = b.ReadU32(c.SP + 48u);
        if (CpuTracking) Lw(31, c.SP + 48u, c.RA);
        c.S7 = b.ReadU32(c.SP + 44u);
        if (CpuTracking) Lw(23, c.SP + 44u, c.S7);
        c.S6 = b.ReadU32(c.SP + 40u);
        if (CpuTracking) Lw(22, c.SP + 40u, c.S6);
        c.S5 = b.ReadU32(c.SP + 36u);
        if (CpuTracking) Lw(21, c.SP + 36u, c.S5);
        c.S4 = b.ReadU32(c.SP + 32u);
        if (CpuTracking) Lw(20, c.SP + 32u, c.S4);
        c.S3 = b.ReadU32(c.SP + 28u);
        if (CpuTracking) Lw(19, c.SP + 28u, c.S3);
        c.S2 = b.ReadU32(c.SP + 24u);
        if (CpuTracking) Lw(18, c.SP + 24u, c.S2);
        c.S1 = b.ReadU32(c.SP + 20u);
        if (CpuTracking) Lw(17, c.SP + 20u, c.S1);
        c.S0 = b.ReadU32(c.SP + 16u);
        if (CpuTracking) Lw(16, c.SP + 16u, c.S0);
        old = c.SP;
        // Pops the 56-byte frame, so SP again equals the caller's value.
        c.SP = c.SP + 56u;
        if (CpuTracking) Addi(29, 29, (short)56, c.SP, old);
    }
}
