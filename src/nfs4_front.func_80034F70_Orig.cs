/*
 * Runs a memory-card load routine against the CpuContext registers and PSMemory, and returns a
 * status code in V0. It builds a screen and dialog object in a 5832-byte stack frame and may show
 * a text message until a field of that object reaches 1. Then it makes up to three attempts: it
 * initialises a card file and polls MCRD_handlecardevents. Each event code it returns is sent
 * through a jump table to handlers that load, verify and apply the save data, or record a failure
 * code. The code also reads and writes globals in the 0x8005xxxx, 0x8011xxxx and 0x8014xxxx
 * ranges. Each register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Inputs are read from registers. The low 16 bits of A0 are a signed index. A1 and A2 are
    /// flags that are stored in the caller's slots at SP+5836 and SP+5840 and are re-read there
    /// each time they are needed. The normal exit returns S3 in V0. The exit at L_800358B0 returns
    /// S2 in V0. Calls to other routines pass arguments in A0 to A3 and get their results back in
    /// V0, following the same convention.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80034F70_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory, so
        // callers must pass the concrete memory type.
        var mem = (PSMemory)m;
        var ___PgxpTmp0 = c.SP;
        c.SP -= 5832;
        // This pattern repeats after every operation. The PgxpCpu call runs only when
        // Pgxp.CpuTracking is on. It gets the register numbers (29 is SP here), the new value, and
        // the earlier operand kept in a ___PgxpTmp local. That local must be captured before the
        // register is overwritten.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xE938)), c.SP, ___PgxpTmp0); }
        c.A3 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 4, c.A3); }
        var ___PgxpTmp1 = c.A3;
        // Shifting left by 16 and then right arithmetically sign-extends the low halfword of the
        // argument. For example, A0 = 0x00010005 gives S1 = 5, and A0 = 0x0000FFFF gives S1 =
        // 0xFFFFFFFF (-1).
        c.V0 = c.A3 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 7, 16, c.V0, ___PgxpTmp1); }
        mem.WriteU32(c.SP + 5796, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 5796, c.S1); }
        var ___PgxpTmp2 = c.V0;
        c.S1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 16, c.S1, ___PgxpTmp2); }
        var ___PgxpTmp3 = c.S1;
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, ___PgxpTmp3); }
        mem.WriteU32(c.SP + 5808, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 5808, c.S4); }
        var ___PgxpTmp4 = c.V0;
        c.S4 = c.V0 | 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(20, 2, 1, c.S4, ___PgxpTmp4); }
        mem.WriteU32(c.SP + 5792, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 5792, c.S0); }
        var ___PgxpTmp5 = c.SP;
        // S0 points at the on-stack object at SP+5568. The object's field offsets (+100, +128,
        // +140) land on SP+5668, SP+5696 and SP+5708.
        c.S0 = c.SP + 5568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, unchecked((short)(0x15C0)), c.S0, ___PgxpTmp5); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // Stores the sign-extended index into the global word 0x80051EF0.
        mem.WriteU32(c.V0 + 7920, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.V0 + 7920, c.S1); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.V1 + 7940, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 7940, c.V0); }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU8(c.V0 + 23544);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        mem.WriteU32(c.SP + 5828, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 5828, c.RA); }
        mem.WriteU32(c.SP + 5824, c.FP);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 5824, c.FP); }
        mem.WriteU32(c.SP + 5820, c.S7);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 5820, c.S7); }
        mem.WriteU32(c.SP + 5816, c.S6);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 5816, c.S6); }
        mem.WriteU32(c.SP + 5812, c.S5);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 5812, c.S5); }
        mem.WriteU32(c.SP + 5804, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 5804, c.S3); }
        mem.WriteU32(c.SP + 5800, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 5800, c.S2); }
        // A1 and A2 go into the slots just above the 5832-byte frame, at offsets 5836 and 5840.
        // Every later test of these flags reads them from there, because the registers get reused.
        mem.WriteU32(c.SP + 5836, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 5836, c.A1); }
        mem.WriteU32(c.SP + 5840, c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 5840, c.A2); }
        // Only the low 16 bits of the original A0 are kept here. Later reads use << 16 and then >>
        // 16 on this halfword to get the signed index back.
        mem.WriteU16(c.SP + 5768, (ushort)c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 5768, c.A3); }
        mem.WriteU32(c.SP + 5776, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5776, c.V0); }
        c.RA = 0x80034FE8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        __7tScreen(c, m);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var ___PgxpTmp6 = c.V0;
        c.V0 = c.V0 + 1448;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x05A8)), c.V0, ___PgxpTmp6); }
        mem.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5664, c.V0); }
        c.V0 = 288;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 5680, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5680, 0u); }
        mem.WriteU16(c.SP + 5678, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5678, 0u); }
        mem.WriteU16(c.SP + 5698, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5698, 0u); }
        mem.WriteU16(c.SP + 5694, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5694, 0u); }
        mem.WriteU16(c.SP + 5692, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5692, 0u); }
        mem.WriteU16(c.SP + 5676, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5676, 0u); }
        mem.WriteU16(c.SP + 5674, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5674, 0u); }
        mem.WriteU16(c.SP + 5672, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5672, 0u); }
        mem.WriteU16(c.SP + 5670, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5670, 0u); }
        mem.WriteU16(c.S0 + 128, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 128, c.V0); }
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.S0 + 100, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 100, c.V0); }
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var ___PgxpTmp7 = c.V0;
        c.V0 = c.V0 + 1256;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x04E8)), c.V0, ___PgxpTmp7); }
        mem.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5664, c.V0); }
        c.V0 = 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU16(c.SP + 5704, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5704, 0u); }
        mem.WriteU32(c.SP + 5688, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5688, 0u); }
        mem.WriteU32(c.SP + 5716, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5716, 0u); }
        mem.WriteU32(c.SP + 5700, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5700, 0u); }
        mem.WriteU32(c.SP + 5688, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5688, 0u); }
        mem.WriteU32(c.S0 + 140, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 140, c.V0); }
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.T0 = mem.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5840, c.T0); }
        var ___PgxpTmp8 = c.V0;
        c.V0 = c.V0 + 1064;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x0428)), c.V0, ___PgxpTmp8); }
        mem.WriteU32(c.SP + 5664, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5664, c.V0); }
        if (c.T0 == 0)
        {
            c.T0 = mem.ReadU32(c.SP + 5836);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5836, c.T0); }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            if (c.T0 == 0) goto L_800350E0;
        }
        var ___PgxpTmp9 = c.S1;
        // The text number is S1 + 631. For example, an index of 3 asks TextSys_Word__Fi for entry
        // 634. The result is stored at SP+5712, which is object offset 144.
        c.A0 = c.S1 + 631;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, unchecked((short)(0x0277)), c.A0, ___PgxpTmp9); }
        c.RA = 0x8003507C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.T0 = mem.ReadU32(c.SP + 5836);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5836, c.T0); }
        mem.WriteU32(c.SP + 5712, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5712, c.V0); }
        // Only when A1 is zero are the halfwords at SP+5692 and SP+5694 set to 0 and 50 before the
        // object is displayed.
        if (c.T0 == 0)
        {
            c.V0 = 50;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU16(c.SP + 5692, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 5692, 0u); }
            mem.WriteU16(c.SP + 5694, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 5694, c.V0); }
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = 0x800350A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Shows the on-stack object. The loop below then waits until the object's word at SP+5700
        // becomes exactly 1.
        Display__11tDialogBase(c, m);
        c.S0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        // Each pass computes V0 ^ 1, which is zero only for the value 1. Until then, it calls
        // func_80013894 with A0 = the word at 0x800519A8. Any other value, including 0, keeps the
        // loop running.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.SP + 5700);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 5700, c.V0); }
            var ___PgxpTmp10 = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, ___PgxpTmp10); }
            if (c.V0 == 0)
            {
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                break;
            }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A0 = mem.ReadU32(c.S0 + 6568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 6568, c.A0); }
            c.RA = 0x800350C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80013894(c, m);
        }

        c.A0 = mem.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 6568, c.A0); }
        c.RA = 0x800350D8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // One more func_80013894 call is made after the wait ends, with the same A0 source as
        // inside the loop.
        func_80013894(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    L_800350E0:
        c.S1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
        c.T0 = 44;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
        mem.WriteU32(c.SP + 5780, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 5780, c.T0); }
        c.T0 = mem.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5840, c.T0); }
        c.S3 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 17, c.S3); }
        mem.WriteU32(c.V0 + 7936, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7936, 0u); }
        if (c.T0 != 0)
        {
            mem.WriteU32(c.SP + 5780, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5780, 0u); }
        }
        c.S2 = 654;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        c.T0 = mem.ReadU16(c.SP + 5768);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 5768, c.T0); }
        var ___PgxpTmp11 = c.S4;
        // Both S4 and the saved index are moved into the upper halfword. Every later use applies
        // an arithmetic >> 16, which sign-extends. For example, 0xFFFF becomes -1, and 21 stays
        // 21.
        c.S4 = c.S4 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 20, 16, c.S4, ___PgxpTmp11); }
        var ___PgxpTmp12 = c.T0;
        c.T0 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 8, 16, c.T0, ___PgxpTmp12); }
        mem.WriteU32(c.SP + 5784, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 5784, c.T0); }
        do
        {
            Interrupts.Poll(c, m);
            c.RA = 0x80035118;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80034520(c, m);
            var ___PgxpTmp13 = c.SP;
            c.A0 = c.SP + 5720;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x1658)), c.A0, ___PgxpTmp13); }
            var ___PgxpTmp14 = c.S4;
            // Init_MemcardFile gets A0 = SP+5720, A1 = the signed value of S4 (for example 21 for
            // index 5), and A2 = 1. The counter is incremented between setting up these arguments
            // and making the call.
            c.A1 = (uint)((int)c.S4 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 20, 16, c.A1, ___PgxpTmp14); }
            c.T0 = mem.ReadU32(c.SP + 5780);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5780, c.T0); }
            c.A2 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            var ___PgxpTmp15 = c.T0;
            c.T0 = c.T0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, 1, c.T0, ___PgxpTmp15); }
            mem.WriteU32(c.SP + 5780, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 5780, c.T0); }
            c.RA = 0x80035134;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Init_MemcardFile__FR12MCRDFILE_defsb(c, m);
            // Polls card events while MCRD_handlecardevents returns 21, calling func_800DCEA4 and
            // VSync_nfs4(0) between polls. On leaving the loop, V0 is overwritten with SP+16, so
            // the event value is not kept.
            while (true)
            {
                Interrupts.Poll(c, m);
                var ___PgxpTmp16 = c.S4;
                c.A0 = (uint)((int)c.S4 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 20, 16, c.A0, ___PgxpTmp16); }
                c.RA = 0x8003513C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_handlecardevents(c, m);
                c.T0 = 21;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                if (c.V0 != c.T0)
                {
                    var ___PgxpTmp17 = c.SP;
                    c.V0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x0010)), c.V0, ___PgxpTmp17); }
                    break;
                }
                var ___PgxpTmp18 = c.SP;
                c.V0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, unchecked((short)(0x0010)), c.V0, ___PgxpTmp18); }
                c.RA = 0x80035150;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DCEA4(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x80035158;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.VSync_nfs4(c, m);
            }

            // SP+5740 receives SP+16 and SP+5736 receives 0. These are the slots that the exit at
            // L_800358B0 loads back into RA and FP.
            c.T0 = mem.ReadU32(c.SP + 5784);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5784, c.T0); }
            mem.WriteU32(c.SP + 5740, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5740, c.V0); }
            mem.WriteU32(c.SP + 5736, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5736, 0u); }
            var ___PgxpTmp19 = c.T0;
            // S5 is the signed index, FP = S5 * 8, S6 = S5 * 4, and S7 = 0x801158B8 + S5 * 4. For
            // example, index 2 gives FP = 16, S6 = 8 and S7 = 0x801158C0.
            c.S5 = (uint)((int)c.T0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(21, 8, 16, c.S5, ___PgxpTmp19); }
            var ___PgxpTmp20 = c.S5;
            c.FP = c.S5 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(30, 21, 3, c.FP, ___PgxpTmp20); }
            var ___PgxpTmp21 = c.S5;
            c.S6 = c.S5 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(22, 21, 2, c.S6, ___PgxpTmp21); }
            c.T0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            var ___PgxpTmp22 = c.T0;
            c.T0 = c.T0 + 22712;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(0x58B8)), c.T0, ___PgxpTmp22); }
            var ___PgxpTmp23 = c.S6;
            var ___PgxpTmp24 = c.T0;
            c.S7 = ___PgxpTmp23 + ___PgxpTmp24;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 22, 8, c.S7, ___PgxpTmp23, ___PgxpTmp24); }
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = 22;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                if (c.S1 != 0) break;
                c.RA = 0x80035194;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DCEA4(c, m);
                var ___PgxpTmp25 = c.S4;
                c.A0 = (uint)((int)c.S4 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 20, 16, c.A0, ___PgxpTmp25); }
                c.RA = 0x8003519C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_handlecardevents(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                c.RA = 0x800351A8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.systemtask(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x800351B0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.VSync_nfs4(c, m);
                var ___PgxpTmp26 = c.S0;
                // The event code has 2 subtracted and is compared unsigned against 22, so only
                // codes 2 to 23 reach the table. For example, code 1 becomes 0xFFFFFFFF and the
                // loop polls again, while code 23 becomes 21 and selects the last entry.
                c.S0 = c.S0 - 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -2, c.S0, ___PgxpTmp26); }
                var ___PgxpTmp27 = c.S0;
                c.V0 = (uint)(c.S0 < 22 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 16, 22, c.V0, ___PgxpTmp27); }
                if (c.V0 == 0)
                {
                    var ___PgxpTmp28 = c.S0;
                    c.V0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, ___PgxpTmp28); }
                    continue;
                }
                var ___PgxpTmp29 = c.S0;
                c.V0 = c.S0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, ___PgxpTmp29); }
                c.T0 = 0x80010000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                var ___PgxpTmp30 = c.T0;
                c.T0 = c.T0 + 5880;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(0x16F8)), c.T0, ___PgxpTmp30); }
                var ___PgxpTmp31 = c.V0;
                var ___PgxpTmp32 = c.T0;
                c.V0 = ___PgxpTmp31 + ___PgxpTmp32;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, ___PgxpTmp31, ___PgxpTmp32); }
                // Reads a target address from the word table at 0x800116F8, at index (code - 2).
                // For example, code 5 reads the word at 0x80011704.
                c.V0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                // Each address read from the table is mapped to a label in this method. The
                // address 0x80035184 restarts polling. The higher addresses jump into the handlers
                // after the normal return, where the dispatch continues with its own tables.
                switch (c.V0)
                {
                    case 0x80035184:
                        continue;
                    case 0x800351DC:
                        goto L_800351DC;
                    case 0x800351F4:
                        goto L_800351F4;
                    case 0x80035330:
                        goto L_80035330;
                    case 0x80035694:
                        goto L_80035694;
                    case 0x800356EC:
                        goto L_800356EC;
                    case 0x80035704:
                        goto L_80035704;
                    case 0x800357B8:
                        goto L_800357B8;
                    case 0x80035808:
                        goto L_80035808;
                    case 0x80035828:
                        goto L_80035828;
                    case 0x80035834:
                        goto L_80035834;
                    case 0x80035874:
                        goto L_80035874;
                    case 0x800358A4:
                        goto L_800358A4;
                    // A table word that matches none of these labels is passed to Dispatcher.Call,
                    // and this method then returns immediately without running either
                    // register-restoring exit.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }

            // Starts reading the card file described at SP+5720 for the current signed S4 value,
            // with A2 = 0. Polling then resumes, so the result arrives as a later event.
            L_800351DC:
                var ___PgxpTmp33 = c.S4;
                c.A0 = (uint)((int)c.S4 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 20, 16, c.A0, ___PgxpTmp33); }
                var ___PgxpTmp34 = c.SP;
                c.A1 = c.SP + 5720;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x1658)), c.A1, ___PgxpTmp34); }
                c.A2 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                c.RA = 0x800351EC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_loadfile(c, m);
                continue;

            // VerifySuccessfulRead checks the buffer at SP+16. A zero result takes the failure
            // path at L_800352F4. A nonzero result clears S3 and applies the data.
            L_800351F4:
                var ___PgxpTmp35 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0010)), c.A0, ___PgxpTmp35); }
                c.RA = 0x800351FC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                VerifySuccessfulRead__FP12tMemCardData(c, m);
                if (c.V0 == 0) goto L_800352F4;
                c.T0 = mem.ReadU32(c.SP + 5836);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5836, c.T0); }
                c.S3 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
                // When A1 is nonzero, only the pink-slip car data is applied (L_800352A4).
                // Otherwise the index in S5 picks between a full restore (S5 == 0) and a shorter
                // one (L_80035270).
                if (c.T0 != 0) goto L_800352A4;
                var ___PgxpTmp36 = c.SP;
                c.A0 = c.SP + 24;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0018)), c.A0, ___PgxpTmp36); }
                if (c.S5 != 0) goto L_80035270;
                c.T0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                var ___PgxpTmp37 = c.T0;
                c.A1 = c.T0 + 22712;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 8, unchecked((short)(0x58B8)), c.A1, ___PgxpTmp37); }
                c.A2 = 1104;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x8003522C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Full restore for index 0: a 1104-byte blockmove with A0 = SP+24 and A1 =
                // 0x801158B8. Then tournament and track data are loaded from SP+1368 and SP+1352,
                // there is a 3740-byte blockmove with A0 = SP+1544 and A1 = 0x8011604C, and
                // func_80023778 is called on SP+20.
                nfs4_nfs4.blockmove(c, m);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                var ___PgxpTmp38 = c.A0;
                c.A0 = c.A0 + 23952;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x5D90)), c.A0, ___PgxpTmp38); }
                var ___PgxpTmp39 = c.SP;
                c.A1 = c.SP + 1368;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x0558)), c.A1, ___PgxpTmp39); }
                c.RA = 0x8003523C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LoadTournament__18tTournamentManagerR15tSaveTournament(c, m);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                var ___PgxpTmp40 = c.A0;
                c.A0 = c.A0 + 23816;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x5D08)), c.A0, ___PgxpTmp40); }
                var ___PgxpTmp41 = c.SP;
                c.A1 = c.SP + 1352;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x0548)), c.A1, ___PgxpTmp41); }
                c.RA = 0x8003524C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LoadTracks__13tTrackManagerR14tSaveTrackInfo(c, m);
                var ___PgxpTmp42 = c.SP;
                c.A0 = c.SP + 1544;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0608)), c.A0, ___PgxpTmp42); }
                c.A1 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                var ___PgxpTmp43 = c.A1;
                c.A1 = c.A1 + 24652;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(0x604C)), c.A1, ___PgxpTmp43); }
                c.A2 = 3740;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.RA = 0x80035260;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.blockmove(c, m);
                var ___PgxpTmp44 = c.SP;
                c.A0 = c.SP + 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0014)), c.A0, ___PgxpTmp44); }
                c.RA = 0x80035268;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80023778(c, m);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                goto L_8003528C;

            // For a nonzero index, only sprintf is called, with A0 = 0x80115C1C + S5 * 8 and A1 =
            // SP+892. After that, the path joins the car load at L_8003528C.
            L_80035270:
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                var ___PgxpTmp45 = c.A0;
                c.A0 = c.A0 + 23580;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x5C1C)), c.A0, ___PgxpTmp45); }
                var ___PgxpTmp46 = c.FP;
                var ___PgxpTmp47 = c.A0;
                c.A0 = ___PgxpTmp46 + ___PgxpTmp47;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 30, 4, c.A0, ___PgxpTmp46, ___PgxpTmp47); }
                var ___PgxpTmp48 = c.SP;
                c.A1 = c.SP + 892;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x037C)), c.A1, ___PgxpTmp48); }
                c.RA = 0x80035284;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.sprintf(c, m);
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // Both of the non-pink-slip paths end here. LoadCars gets A0 = 0x8011552C, A1 =
            // SP+1128, and A2 = the signed index taken back from SP+5784.
            L_8003528C:
                var ___PgxpTmp49 = c.A0;
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x552C)), c.A0, ___PgxpTmp49); }
                c.T0 = mem.ReadU32(c.SP + 5784);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5784, c.T0); }
                var ___PgxpTmp50 = c.SP;
                c.A1 = c.SP + 1128;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x0468)), c.A1, ___PgxpTmp50); }
                var ___PgxpTmp51 = c.T0;
                c.A2 = (uint)((int)c.T0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 8, 16, c.A2, ___PgxpTmp51); }
                c.RA = 0x8003529C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LoadCars__11tCarManagerR12tSaveCarInfos(c, m);
                goto L_800352E4;

            // Pink-slip path. The word at SP+5284 is first copied to S7+1084, then
            // LoadPinkSlipsCars gets A0 = 0x8011552C, A1 = SP+1128 and A2 = S5.
            L_800352A4:
                c.A0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                var ___PgxpTmp52 = c.A0;
                c.A0 = c.A0 + 21804;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x552C)), c.A0, ___PgxpTmp52); }
                var ___PgxpTmp53 = c.SP;
                c.A1 = c.SP + 1128;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x0468)), c.A1, ___PgxpTmp53); }
                c.V0 = mem.ReadU32(c.SP + 5284);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 5284, c.V0); }
                c.A2 = c.S5;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 21, c.A2); }
                mem.WriteU32(c.S7 + 1084, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S7 + 1084, c.V0); }
                c.RA = 0x800352C0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                LoadPinkSlipsCars__11tCarManagerR12tSaveCarInfos(c, m);
                c.T0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                var ___PgxpTmp54 = c.T0;
                c.T0 = c.T0 + 22712;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)(0x58B8)), c.T0, ___PgxpTmp54); }
                var ___PgxpTmp55 = c.T0;
                // The sprintf target is 0x801158B8 + 868 + S5 * 8. For example, index 1 gives
                // 0x80115C24. A1 again points at SP+892.
                c.A0 = c.T0 + 868;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 8, unchecked((short)(0x0364)), c.A0, ___PgxpTmp55); }
                var ___PgxpTmp56 = c.FP;
                var ___PgxpTmp57 = c.A0;
                c.A0 = ___PgxpTmp56 + ___PgxpTmp57;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 30, 4, c.A0, ___PgxpTmp56, ___PgxpTmp57); }
                var ___PgxpTmp58 = c.SP;
                c.A1 = c.SP + 892;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x037C)), c.A1, ___PgxpTmp58); }
                c.RA = 0x800352D8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.sprintf(c, m);
                // The word at SP+1368 is copied to S7+76. That address depends on the index,
                // because S7 = 0x801158B8 + S5 * 4.
                c.V0 = mem.ReadU32(c.SP + 1368);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 1368, c.V0); }
                mem.WriteU32(c.S7 + 76, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S7 + 76, c.V0); }
            L_800352E4:
                c.S2 = 654;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                c.RA = 0x800352EC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                SetPads__Fv(c, m);
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                continue;

            // Failure outcome: MCRD_getcard is given S5 * 4 + 1, the same value as the signed S4
            // (for example 9 for index 2). The dialog at the word in 0x800519A8 plus 720 is
            // hidden, and the status word at the returned pointer is then read.
            L_800352F4:
                var ___PgxpTmp59 = c.S6;
                c.A0 = c.S6 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 22, 1, c.A0, ___PgxpTmp59); }
                c.RA = 0x800352FC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_getcard(c, m);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.A0 = mem.ReadU32(c.V1 + 6568);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 6568, c.A0); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                var ___PgxpTmp60 = c.A0;
                c.A0 = c.A0 + 720;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x02D0)), c.A0, ___PgxpTmp60); }
                c.RA = 0x80035310;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hide__11tDialogBase(c, m);
                c.S0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0, c.S0); }
                c.V0 = 0xFFFFFFFE;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The status value picks the result. -2 gives S2 = 672 and S3 = 2, -1 gives S2 =
                // 812 and S3 = 3, and anything else gives S2 = 810 and S3 = 1. Every branch then
                // sets S1 = 1 at L_80035378.
                if (c.S0 == c.V0)
                {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L_80035358;
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.S3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                if (c.S0 == c.V0) goto L_8003536C;
                c.S2 = 810;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                goto L_80035378;

            // A second table target that does the same card lookup and hide as L_800352F4. Through
            // L_80035358, L_80035364 and L_8003536C it produces the same status-to-code mapping.
            L_80035330:
                var ___PgxpTmp61 = c.S6;
                c.A0 = c.S6 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 22, 1, c.A0, ___PgxpTmp61); }
                c.RA = 0x80035338;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_getcard(c, m);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.A0 = mem.ReadU32(c.V1 + 6568);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V1 + 6568, c.A0); }
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
                var ___PgxpTmp62 = c.A0;
                c.A0 = c.A0 + 720;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x02D0)), c.A0, ___PgxpTmp62); }
                c.RA = 0x8003534C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Hide__11tDialogBase(c, m);
                c.S0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S0, c.S0); }
                c.V0 = 0xFFFFFFFE;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.S0 != c.V0)
                {
                    c.V0 = 0xFFFFFFFF;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L_80035364;
                }
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            L_80035358:
                c.S2 = 672;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                c.S3 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                goto L_80035378;
            L_80035364:
                c.S3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                if (c.S0 != c.V0) goto L_80035374;
            L_8003536C:
                c.S3 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                c.S2 = 812;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                goto L_80035378;
            L_80035374:
                c.S2 = 810;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            L_80035378:
                c.S1 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
            }

            // Waits until MCRD_handlecardevents returns the code held in S0, which is 22 on every
            // path that leaves the dispatch loop. func_800DCEA4 and VSync_nfs4(0) run between
            // polls.
            while (true)
            {
                Interrupts.Poll(c, m);
                var ___PgxpTmp63 = c.S4;
                c.A0 = (uint)((int)c.S4 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 20, 16, c.A0, ___PgxpTmp63); }
                c.RA = 0x80035390;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_handlecardevents(c, m);
                if (c.V0 == c.S0) break;
                c.RA = 0x800353A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DCEA4(c, m);
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x800353A8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.VSync_nfs4(c, m);
            }

            // func_80034544 closes the attempt. If S2 is 654 the attempts stop. Otherwise the
            // counter decides whether to retry (for example, counts 1 and 2 retry and 3 stops).
            c.RA = 0x800353B8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80034544(c, m);
            c.V0 = 654;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.S2 == c.V0) break;
            c.T0 = mem.ReadU32(c.SP + 5780);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5780, c.T0); }
            var ___PgxpTmp64 = c.T0;
            c.V0 = (uint)((int)c.T0 < 3 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, 3, c.V0, ___PgxpTmp64); }
        } while (c.V0 != 0);

        // After the attempts: if A2 is zero, or if the word at 0x80051F00 became nonzero, the
        // message step is skipped and execution goes straight to the controller reset, with V0 set
        // to 0x80110000.
        c.T0 = mem.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5840, c.T0); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        if (c.T0 == 0) goto L_80035474;
        c.V0 = mem.ReadU32(c.V0 + 7936);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 7936, c.V0); }
        if (c.V0 != 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L_80035478;
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // S1 now holds 0x80050000, so S1 + 6568 reads the dialog base from 0x800519A8. The
        // sub-objects at +720 and +568 are hidden, and the +568 one is then shown again with new
        // text.
        c.S1 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
        c.A0 = mem.ReadU32(c.S1 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 6568, c.A0); }
        var ___PgxpTmp65 = c.A0;
        c.A0 = c.A0 + 720;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x02D0)), c.A0, ___PgxpTmp65); }
        c.RA = 0x80035408;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Hide__11tDialogBase(c, m);
        c.A0 = mem.ReadU32(c.S1 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 6568, c.A0); }
        var ___PgxpTmp66 = c.A0;
        c.A0 = c.A0 + 568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x0238)), c.A0, ___PgxpTmp66); }
        c.RA = 0x80035414;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Hide__11tDialogBase(c, m);
        c.T0 = mem.ReadU16(c.SP + 5768);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 5768, c.T0); }
        c.S0 = mem.ReadU32(c.S1 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.S1 + 6568, c.S0); }
        var ___PgxpTmp67 = c.T0;
        // The text number is the outcome code plus the signed index. For example, S2 = 810 with
        // index 1 asks for entry 811. The result is stored at offset 144 of the +568 sub-object.
        c.A0 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 16, c.A0, ___PgxpTmp67); }
        var ___PgxpTmp68 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, ___PgxpTmp68); }
        var ___PgxpTmp69 = c.S2;
        var ___PgxpTmp70 = c.A0;
        c.A0 = ___PgxpTmp69 + ___PgxpTmp70;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 18, 4, c.A0, ___PgxpTmp69, ___PgxpTmp70); }
        var ___PgxpTmp71 = c.S0;
        c.S0 = c.S0 + 568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0x0238)), c.S0, ___PgxpTmp71); }
        c.RA = 0x80035430;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = mem.ReadU32(c.S1 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 6568, c.A0); }
        mem.WriteU32(c.S0 + 144, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 144, c.V0); }
        var ___PgxpTmp72 = c.A0;
        c.A0 = c.A0 + 568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x0238)), c.A0, ___PgxpTmp72); }
        c.RA = 0x80035440;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Display__11tDialogBase(c, m);
        // Waits until the word at the dialog base plus 700 equals 1, calling func_80013894 with
        // that base on each pass. One more call follows after the loop.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.A0 = mem.ReadU32(c.S1 + 6568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 6568, c.A0); }
            c.V0 = mem.ReadU32(c.A0 + 700);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 700, c.V0); }
            var ___PgxpTmp73 = c.V0;
            c.V0 = c.V0 ^ 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, ___PgxpTmp73); }
            if (c.V0 == 0) break;
            c.RA = 0x80035464;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80013894(c, m);
        }

        c.RA = 0x80035474;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80013894(c, m);
    L_80035474:
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
    // Controller reset. A0 is the signed index, and A1 is the byte at 0x801158B8 + index + 866.
    // For example, index 2 reads 0x80115C1C. S0 keeps 0x801158B8 for the stores below.
    L_80035478:
        c.T0 = mem.ReadU16(c.SP + 5768);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 5768, c.T0); }
        var ___PgxpTmp74 = c.V0;
        c.S0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(0x58B8)), c.S0, ___PgxpTmp74); }
        var ___PgxpTmp75 = c.T0;
        c.A0 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 8, 16, c.A0, ___PgxpTmp75); }
        var ___PgxpTmp76 = c.A0;
        c.A0 = (uint)((int)c.A0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, ___PgxpTmp76); }
        var ___PgxpTmp77 = c.A0;
        var ___PgxpTmp78 = c.S0;
        c.V0 = ___PgxpTmp77 + ___PgxpTmp78;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 16, c.V0, ___PgxpTmp77, ___PgxpTmp78); }
        c.A1 = mem.ReadU8(c.V0 + 866);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
        c.RA = 0x80035498;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Front_ResetPSXController__Fii(c, m);
        c.T0 = mem.ReadU32(c.SP + 5836);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5836, c.T0); }
        c.V0 = 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Only when A1 is zero: the byte at 0x801158BC is cleared if it equals 6, and the byte at
        // 0x80115BFA is copied into the word at 0x8013D948.
        if (c.T0 == 0)
        {
            c.V1 = mem.ReadU8(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            if (c.V1 == c.V0)
            {
                mem.WriteU8(c.S0 + 4, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4, 0u); }
            }
            c.V1 = mem.ReadU8(c.S0 + 834);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.V0 - 9912, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 9912, c.V1); }
        }
        c.T0 = mem.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5840, c.T0); }
        if (c.T0 == 0)
        {
            c.T0 = mem.ReadU32(c.SP + 5836);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5836, c.T0); }
            if (c.T0 == 0) goto L_800354F0;
        }
        var ___PgxpTmp79 = c.SP;
        c.A0 = c.SP + 5568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x15C0)), c.A0, ___PgxpTmp79); }
        c.RA = 0x800354F0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Hide__11tDialogBase(c, m);
    L_800354F0:
        c.T0 = mem.ReadU32(c.SP + 5840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5840, c.T0); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // When A2 is nonzero, func_80013894 is called once more with the dialog base from
        // 0x800519A8.
        if (c.T0 != 0)
        {
            c.A0 = mem.ReadU32(c.V0 + 6568);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 6568, c.A0); }
            c.RA = 0x8003550C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80013894(c, m);
        }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.V0 + 7940, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7940, 0u); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        c.A0 = mem.ReadU32(c.V0 + 11648);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 11648, c.A0); }
        c.V1 = mem.ReadU32(c.V1 - 6816);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 6816, c.V1); }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.A0 + 1440, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 1440, c.V0); }
        // Writes the byte saved at entry back to 0x80115BF8, but only when the word at 0x8013E560
        // is nonzero.
        if (c.V1 != 0)
        {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.T0 = mem.ReadU8(c.SP + 5776);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            mem.WriteU8(c.V0 + 23544, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 23544, c.T0); }
        }
        var ___PgxpTmp80 = c.SP;
        c.A0 = c.SP + 5568;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x15C0)), c.A0, ___PgxpTmp80); }
        c.A1 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 0x8003554C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ___7tScreen(c, m);
        // The result is S3: 0 after a successful load or when no outcome was recorded, 1, 2 or 3
        // for the getcard statuses above. The caller's registers come back from the offsets used
        // at entry.
        c.V0 = c.S3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 19, c.V0); }
        c.RA = mem.ReadU32(c.SP + 5828);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 5828, c.RA); }
        c.FP = mem.ReadU32(c.SP + 5824);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 5824, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 5820);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 5820, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 5816);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 5816, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 5812);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 5812, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 5808);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 5808, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 5804);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 5804, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 5800);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 5800, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 5796);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 5796, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 5792);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 5792, c.S0); }
        var ___PgxpTmp81 = c.SP;
        c.SP = c.SP + 5832;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x16C8)), c.SP, ___PgxpTmp81); }
        return;

    // Handler section, reached only from the dispatch table cases. While S3 is 0 it polls events
    // and dispatches through the table at 0x80011750. Any handler that sets S3 = 1 sends the next
    // pass to the exit at L_800358B0.
    L_80035694:
        Interrupts.Poll(c, m);
        if (c.S3 != 0) goto L_800358B0;
        c.RA = 0x800356A4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800DCEA4(c, m);
        var ___PgxpTmp82 = c.S1;
        // The first switch is reached only while S1 is 0, and this section does not change S1
        // before L_800358B0. So A0 here is the sign-extended S1 >> 16, which is 0.
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 17, 16, c.A0, ___PgxpTmp82); }
        c.RA = 0x800356AC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 0x800356B8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x800356C0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.VSync_nfs4(c, m);
        var ___PgxpTmp83 = c.S0;
        // Same range test as before: codes 2 to 23 index the table at 0x80011750 by (code - 2) *
        // 4. Any other code repeats L_80035694.
        c.V1 = c.S0 - 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 16, -2, c.V1, ___PgxpTmp83); }
        var ___PgxpTmp84 = c.V1;
        c.V0 = (uint)(c.V1 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 22, c.V0, ___PgxpTmp84); }
        if (c.V0 == 0)
        {
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            goto L_80035694;
        }
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var ___PgxpTmp85 = c.V0;
        c.V0 = c.V0 + 5968;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x1750)), c.V0, ___PgxpTmp85); }
        var ___PgxpTmp86 = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, ___PgxpTmp86); }
        var ___PgxpTmp87 = c.V1;
        var ___PgxpTmp88 = c.V0;
        c.V1 = ___PgxpTmp87 + ___PgxpTmp88;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ___PgxpTmp87, ___PgxpTmp88); }
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
        switch (c.V0)
        {
            case 0x80035694:
                goto L_80035694;
            case 0x800356EC:
                goto L_800356EC;
            case 0x80035704:
                goto L_80035704;
            case 0x800357B8:
                goto L_800357B8;
            case 0x80035808:
                goto L_80035808;
            case 0x80035828:
                goto L_80035828;
            case 0x80035834:
                goto L_80035834;
            case 0x80035874:
                goto L_80035874;
            case 0x800358A4:
                goto L_800358A4;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }

    // Starts a card file read into the descriptor at SP+5632, with A2 = 0, and then goes back to
    // polling.
    L_800356EC:
        var ___PgxpTmp89 = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 17, 16, c.A0, ___PgxpTmp89); }
        var ___PgxpTmp90 = c.SP;
        c.A1 = c.SP + 5632;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x1600)), c.A1, ___PgxpTmp90); }
        c.A2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
        c.RA = 0x800356FC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_loadfile(c, m);
        goto L_80035694;

    // After a successful VerifySuccessfulRead, the word at +1084 of the address stored at SP+5696
    // is compared with the word at SP+5284. A failed read goes to L_80035874.
    L_80035704:
        var ___PgxpTmp91 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0010)), c.A0, ___PgxpTmp91); }
        c.RA = 0x8003570C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        VerifySuccessfulRead__FP12tMemCardData(c, m);
        if (c.V0 == 0) goto L_80035874;
        c.T0 = mem.ReadU32(c.SP + 5696);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 5696, c.T0); }
        c.V1 = mem.ReadU32(c.T0 + 1084);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.T0 + 1084, c.V1); }
        c.V0 = mem.ReadU32(c.SP + 5284);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 5284, c.V0); }
        c.S3 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        // On a mismatch, S2 = 1 and S3 = 1, so the next pass exits through L_800358B0 and returns
        // 1.
        if (c.V1 != c.V0)
        {
            c.S2 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 19, c.S2); }
            goto L_80035694;
        }
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        var ___PgxpTmp92 = c.A0;
        c.A0 = c.A0 + 21804;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x552C)), c.A0, ___PgxpTmp92); }
        var ___PgxpTmp93 = c.SP;
        c.A1 = c.SP + 1128;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x0468)), c.A1, ___PgxpTmp93); }
        c.T0 = mem.ReadU16(c.SP + 5680);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 5680, c.T0); }
        // SavePinkSlipsCars gets A0 = 0x8011552C, A1 = SP+1128, A2 = S7, and A3 = the
        // sign-extended halfword at SP+5680.
        c.A2 = c.S7;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 23, c.A2); }
        var ___PgxpTmp94 = c.T0;
        c.A3 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 8, 16, c.A3, ___PgxpTmp94); }
        var ___PgxpTmp95 = c.A3;
        c.A3 = (uint)((int)c.A3 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 16, c.A3, ___PgxpTmp95); }
        c.RA = 0x80035758;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SavePinkSlipsCars__11tCarManagerR12tSaveCarInfoss(c, m);
        c.S0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        while (true)
        {
            Interrupts.Poll(c, m);
            var ___PgxpTmp96 = c.S1;
            c.A0 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 17, 16, c.A0, ___PgxpTmp96); }
            c.RA = 0x80035764;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MCRD_handlecardevents(c, m);
            c.A0 = c.FP;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
            if (c.V0 != c.S0) break;
            c.RA = 0x80035774;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800DCEA4(c, m);
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 0x8003577C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.VSync_nfs4(c, m);
        }

        // shapepointer gets A0 = FP and A1 = 0, and its result goes to SP+5656. SP+5648 is set to
        // 512, SP+5660 and SP+5664 are cleared, and ChecksumData then runs over SP+16.
        c.A1 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.V0 = 512;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        mem.WriteU32(c.SP + 5648, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5648, c.V0); }
        c.RA = 0x80035794;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.shapepointer(c, m);
        var ___PgxpTmp97 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)(0x0010)), c.A0, ___PgxpTmp97); }
        mem.WriteU32(c.SP + 5656, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 5656, c.V0); }
        mem.WriteU32(c.SP + 5660, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5660, 0u); }
        mem.WriteU32(c.SP + 5664, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 5664, 0u); }
        c.RA = 0x800357A8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ChecksumData__FP12tMemCardData(c, m);
        c.V0 = 0x80010000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var ___PgxpTmp98 = c.V0;
        // S6 and S3 are reused here. S6 becomes the third jump table at 0x800117A8, and S3 becomes
        // the base 0x800531F8 that L_80035808 reads.
        c.S6 = c.V0 + 6056;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 2, unchecked((short)(0x17A8)), c.S6, ___PgxpTmp98); }
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        var ___PgxpTmp99 = c.V0;
        c.S3 = c.V0 + 12792;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, unchecked((short)(0x31F8)), c.S3, ___PgxpTmp99); }
    // Save polling loop. Once S5 is nonzero, the next pass leaves through L_8003589C. Otherwise,
    // codes 2 to 23 are dispatched through the table in S6 to four labels.
    L_800357B8:
        Interrupts.Poll(c, m);
        if (c.S5 != 0) goto L_8003589C;
        c.RA = 0x800357C8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.func_800DCEA4(c, m);
        var ___PgxpTmp100 = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 17, 16, c.A0, ___PgxpTmp100); }
        c.RA = 0x800357D0;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_handlecardevents(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
        c.RA = 0x800357DC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.systemtask(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.RA = 0x800357E4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.VSync_nfs4(c, m);
        var ___PgxpTmp101 = c.S0;
        c.S0 = c.S0 - 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, -2, c.S0, ___PgxpTmp101); }
        var ___PgxpTmp102 = c.S0;
        c.V0 = (uint)(c.S0 < 22 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 16, 22, c.V0, ___PgxpTmp102); }
        if (c.V0 == 0)
        {
            var ___PgxpTmp103 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, ___PgxpTmp103); }
            goto L_800357B8;
        }
        var ___PgxpTmp104 = c.S0;
        c.V0 = c.S0 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, ___PgxpTmp104); }
        var ___PgxpTmp105 = c.V0;
        var ___PgxpTmp106 = c.S6;
        c.V0 = ___PgxpTmp105 + ___PgxpTmp106;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 22, c.V0, ___PgxpTmp105, ___PgxpTmp106); }
        c.V0 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
        switch (c.V0)
        {
            case 0x800357B8:
                goto L_800357B8;
            case 0x80035808:
                goto L_80035808;
            case 0x80035828:
                goto L_80035828;
            case 0x80035834:
                goto L_80035834;
            default:
                Dispatcher.Call(c, m, c.V0);
                return;
        }

    // MCRD_savefile is called with the descriptor at SP+5632 only when the word at 0x8005322C is
    // nonzero. Otherwise polling continues without saving.
    L_80035808:
        c.V0 = mem.ReadU32(c.S3 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 52, c.V0); }
        var ___PgxpTmp107 = c.S1;
        c.A0 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 17, 16, c.A0, ___PgxpTmp107); }
        if (c.V0 == 0) goto L_800357B8;
        var ___PgxpTmp108 = c.SP;
        c.A1 = c.SP + 5632;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)(0x1600)), c.A1, ___PgxpTmp108); }
        c.RA = 0x80035820;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_savefile(c, m);
        goto L_800357B8;

    // This outcome sets S2 = 0 and S5 = 1, so the loop exits and the routine later returns 0.
    L_80035828:
        c.S5 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
        c.S2 = 0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
        goto L_800357B8;

    // The status word from MCRD_getcard(S4 + 1) picks the code: -3 gives 6, -1 gives 4, and
    // anything else gives 3. S5 = 1 then ends the save loop.
    L_80035834:
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = mem.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 6568, c.A0); }
        var ___PgxpTmp109 = c.A0;
        c.A0 = c.A0 + 720;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0x02D0)), c.A0, ___PgxpTmp109); }
        c.RA = 0x80035844;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        Hide__11tDialogBase(c, m);
        var ___PgxpTmp110 = c.S4;
        c.A0 = c.S4 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 20, 1, c.A0, ___PgxpTmp110); }
        c.RA = 0x8003584C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_getcard(c, m);
        c.V1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
        c.V0 = 0xFFFFFFFD;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.S2 = 6;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        if (c.V1 != c.V0)
        {
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.S2 = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            if (c.V1 == c.V0)
            {
                c.S2 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            }
        }
        c.S5 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
        goto L_800357B8;

    // Mapping for a failed read or verify: status -2 gives S2 = 5, -1 gives 4, and anything else
    // gives 2. This then falls through to L_8003589C.
    L_80035874:
        var ___PgxpTmp111 = c.S4;
        c.A0 = c.S4 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 20, 1, c.A0, ___PgxpTmp111); }
        c.RA = 0x8003587C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        MCRD_getcard(c, m);
        c.V1 = mem.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); }
        c.V0 = 0xFFFFFFFE;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        c.S2 = 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        if (c.V1 != c.V0)
        {
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.S2 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            if (c.V1 == c.V0)
            {
                c.S2 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            }
        }
    // S3 = 1 makes the check at L_80035694 jump to the exit at L_800358B0.
    L_8003589C:
        c.S3 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        goto L_80035694;

    // A table target that records code 2 directly, without asking for the card status.
    L_800358A4:
        c.S3 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        c.S2 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        goto L_80035694;

    // Waits for event 22, polling with the signed halfword at SP+5688 (zeroed during setup) in A0.
    L_800358B0:
        c.T0 = mem.ReadU16(c.SP + 5688);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.SP + 5688, c.T0); }
        c.S1 = 22;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        var ___PgxpTmp112 = c.T0;
        c.S0 = c.T0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 8, 16, c.S0, ___PgxpTmp112); }
        while (true)
        {
            Interrupts.Poll(c, m);
            var ___PgxpTmp113 = c.S0;
            c.A0 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 16, 16, c.A0, ___PgxpTmp113); }
            c.RA = 0x800358C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            MCRD_handlecardevents(c, m);
            if (c.V0 == c.S1) break;
            c.RA = 0x800358D4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.func_800DCEA4(c, m);
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 0x800358DC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.VSync_nfs4(c, m);
        }

        // purgememadr gets FP. Then func_80034544 closes the attempt, and the flag at 0x80051F04
        // is cleared as on the other exit.
        c.A0 = c.FP;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 30, c.A0); }
        c.RA = 0x800358EC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.purgememadr(c, m);
        c.RA = 0x800358F4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80034544(c, m);
        c.V0 = 0x80050000;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.V0 + 7940, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7940, 0u); }
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 18, c.V0); }
        c.RA = mem.ReadU32(c.SP + 5740);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 5740, c.RA); }
        c.FP = mem.ReadU32(c.SP + 5736);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 5736, c.FP); }
        c.S7 = mem.ReadU32(c.SP + 5732);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 5732, c.S7); }
        c.S6 = mem.ReadU32(c.SP + 5728);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 5728, c.S6); }
        c.S5 = mem.ReadU32(c.SP + 5724);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 5724, c.S5); }
        c.S4 = mem.ReadU32(c.SP + 5720);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 5720, c.S4); }
        c.S3 = mem.ReadU32(c.SP + 5716);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 5716, c.S3); }
        c.S2 = mem.ReadU32(c.SP + 5712);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 5712, c.S2); }
        c.S1 = mem.ReadU32(c.SP + 5708);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 5708, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 5704);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 5704, c.S0); }
        var ___PgxpTmp114 = c.SP;
        c.SP = c.SP + 5744;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x1670)), c.SP, ___PgxpTmp114); }
    }
}
