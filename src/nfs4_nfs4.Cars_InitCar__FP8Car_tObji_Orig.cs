/*
 * Sets up a car object whose address arrives in A0, using an index passed in A1, by running
 * MIPS-style register and stack operations against a CpuContext and PSMemory. When the index is
 * below a global word at 0x80114868, it builds file names with sprintf into stack buffers, loads a
 * pack and a file, opens two Udff handles and passes them to AI and physics setup. Whatever the
 * index, it then fills a table of address constants inside the object, lets flag bits 2 and 4 at
 * object offset 0x260 override some entries, and instantiates the 3D car. Finally it closes the
 * handles and purges the loaded blocks under the same index test. Callee-saved registers S0–S5
 * carry the object, the index and the handles across every call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cars_InitCar__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this cast, so m must actually be a PSMemory;
            // any other IMemory makes the cast throw.
            var b = (PSMemory)m;
            c.V0 = 0x80110000u;
            // When PGXP tracking is on, each register operation is mirrored into PgxpCpu, using
            // MIPS register numbers (2 = V0, 4–7 = A0–A3, 16–21 = S0–S5, 29 = SP, 31 = RA). With
            // tracking off, only the plain C# updates run.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Full addresses are built in two steps, a 0x80110000 upper half plus an offset, so
            // this reads the word at 0x80114868 that the index is compared against.
            c.V0 = b.ReadU32(c.V0 + 0x4868u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4868u, c.V0);
            uint t0 = c.SP;
            // The 0x118-byte frame has buffers at SP+0x10, SP+0x78 and SP+0xE0, saved S0 to S5 at
            // 0xF8 to 0x10C, and saved RA at 0x110. The epilogue must use the same offsets.
            c.SP = c.SP - 0x00000118u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x0118), c.SP, t0);
            b.WriteU32(c.SP + 0x000000FCu, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x000000FCu, c.S1);
            // S1 holds the object address and S5 the index for the rest of the routine, because
            // the A registers are overwritten by every call.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 0x0000010Cu, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x0000010Cu, c.S5);
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            b.WriteU32(c.SP + 0x00000100u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x00000100u, c.S2);
            // S0, S2, S3 and S4 start at zero, so they are still zero if the load path below is
            // skipped.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            b.WriteU32(c.SP + 0x00000104u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x00000104u, c.S3);
            c.S3 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 18, c.S3);
            b.WriteU32(c.SP + 0x00000108u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x00000108u, c.S4);
            c.S4 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 18, c.S4);
            b.WriteU32(c.SP + 0x000000F8u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x000000F8u, c.S0);
            c.S0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            uint t1 = c.S5;
            uint t2 = (uint)((int)c.V0);
            // This is a signed compare. For example, index 2 against a word of 4 gives V0 = 1 and
            // runs the load path, while index 4 gives 0 and skips it. A negative index also counts
            // as below.
            c.V0 = (((int)((int)t1) < (int)((int)t2)) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, t1, t2);
            if (c.V0 == 0u)
            {
                // RA is stored in both arms, before any call overwrites it, so the epilogue can
                // always reload it from SP+0x110.
                b.WriteU32(c.SP + 0x00000110u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000110u, c.RA);
            }
            else
            {
                b.WriteU32(c.SP + 0x00000110u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x00000110u, c.RA);
                // This is a double dereference: it reads the pointer at object offset 0x288, then
                // the first word it points to. That word is the argument that decides which file
                // name format is used.
                c.V0 = b.ReadU32(c.S1 + 0x288u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x288u, c.V0);
                c.A0 = b.ReadU32(c.V0 + 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x0u, c.A0);
                // Before each call, RA is loaded with a fixed address just past that call site, in
                // the same way a MIPS call would set it.
                c.RA = 0x8008AC5Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AIInit_IsNonStandardCarFile__Fi(c, m);

                // A zero result from the check takes the first name format; any non-zero result
                // takes the second.
                if (c.V0 == 0u)
                {
                    // --- Standard car file name ---
                    uint t3 = c.SP;
                    // The name is formatted into the first stack buffer, which has 0x68 bytes
                    // before the SP+0x78 buffer begins.
                    c.A0 = c.SP + 0x00000010u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x0010, c.A0, t3);
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The first format argument is the word at 0x80117730. Both name formats use
                    // it.
                    c.A2 = b.ReadU32(c.V0 + 0x7730u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x7730u, c.A2);
                    c.A1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint t8 = c.A1;
                    c.A1 = c.A1 + 0x6144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x6144, c.A1, t8);
                    c.RA = 0x8008AC98u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    uint t9 = c.SP;
                    // A0 is rebuilt after sprintf because argument registers are not preserved
                    // across calls. The pack loader needs the buffer address again.
                    c.A0 = c.SP + 0x00000010u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x0010, c.A0, t9);
                }
                else
                {
                    // --- NonStandard car file name ---
                    uint t4 = c.SP;
                    c.A0 = c.SP + 0x00000010u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x0010, c.A0, t4);
                    c.A1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint t5 = c.A1;
                    c.A1 = c.A1 + 0x6138u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x6138, c.A1, t5);
                    c.V0 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A2 = b.ReadU32(c.V0 + 0x7730u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x7730u, c.A2);
                    uint t6 = c.S1;
                    // This format also gets a fourth argument, the address of object offset 0x240,
                    // passed in A3.
                    c.A3 = c.S1 + 0x240u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, (short)0x0240, c.A3, t6);
                    c.RA = 0x8008AC7Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    uint t7 = c.SP;
                    c.A0 = c.SP + 0x00000010u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x0010, c.A0, t7);
                }

                // --- Load pack, open file ---
                c.A1 = 0x00000010u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8008ACA4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // loadpackadr receives the name buffer and 0x10. Its result is kept in S3 so it
                // can be purged at the end.
                loadpackadr(c, m);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 0x00000001u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x8008ACB8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This opens a Udff handle with arguments (0, pack result, 1). The handle is kept
                // in S4 for the AI setup and the final close.
                Udff_Opena__FPcT0i(c, m);
                // The index word is fetched again through offset 0x288 because V1 may have been
                // changed by the calls.
                c.V1 = b.ReadU32(c.S1 + 0x288u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x288u, c.V1);
                c.V1 = b.ReadU32(c.V1 + 0x0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x0u, c.V1);
                c.S4 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                uint t10 = c.V1;
                // This is a signed test against 29, so both negative values and 0 to 28 take the
                // table branch, and 29 or more takes the fixed format.
                c.V0 = (((int)((int)t10) < 29) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)0x001D, c.V0, t10);

                if (c.V0 == 0u)
                {
                    uint t11 = c.SP;
                    // For values of 29 or more, the second name is formatted into SP+0xE0 from the
                    // format at 0x80056150, with only A0 and A1 set.
                    c.A0 = c.SP + 0x000000E0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x00E0, c.A0, t11);
                    c.A1 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint t21 = c.A1;
                    c.A1 = c.A1 + 0x6150u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x6150, c.A1, t21);
                    c.RA = 0x8008AD08u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    uint t22 = c.SP;
                    c.S0 = c.SP + 0x00000078u;
                    // S0 points at the SP+0x78 buffer only until the second open; after that the
                    // same register holds the resulting handle.
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)0x0078, c.S0, t22);
                }
                else
                {
                    uint t12 = c.SP;
                    c.A0 = c.SP + 0x000000E0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)0x00E0, c.A0, t12);
                    // The format address is 0x80140000 − 0x2520 = 0x8013DAE0.
                    c.A1 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    uint t13 = c.A1;
                    c.A1 = c.A1 - 0x2520u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-0x2520), c.A1, t13);
                    uint t14 = c.V1;
                    // Shifting left by 2 and then adding the value multiplies it by 5, giving a
                    // 5-byte stride into the table at 0x801142FC. For example, a value of 3 gives
                    // 15, so A2 = 0x8011430B.
                    c.V0 = t14 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, t14);
                    uint t15 = c.V0;
                    uint t16 = c.V1;
                    c.V0 = t15 + t16;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t15, t16);
                    c.A2 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    uint t17 = c.A2;
                    c.A2 = c.A2 + 0x42FCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)0x42FC, c.A2, t17);
                    uint t18 = c.V0;
                    uint t19 = c.A2;
                    c.A2 = t18 + t19;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, t18, t19);
                    c.RA = 0x8008ACF4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    sprintf(c, m);
                    uint t20 = c.SP;
                    c.S0 = c.SP + 0x00000078u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)0x0078, c.S0, t20);
                }

                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A1 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // Here the SP+0x78 buffer is filled using the format at 0x8005615C and the word at
                // 0x8011772C.
                c.A2 = b.ReadU32(c.V0 + 0x772Cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 0x772Cu, c.A2);
                uint t23 = c.A1;
                c.A1 = c.A1 + 0x615Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x615C, c.A1, t23);
                c.RA = 0x8008AD24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                sprintf(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0x00000010u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x8008AD30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // loadfileadrz loads the file named in SP+0x78, again with 0x10. Its result is
                // kept in S2 for the final purge.
                loadfileadrz(c, m);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                uint t24 = c.SP;
                c.A1 = c.SP + 0x000000E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x00E0, c.A1, t24);
                c.RA = 0x8008AD40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // locatebig searches the loaded block in S2 for the name built in SP+0xE0. What it
                // returns becomes the source for the second open.
                locatebig(c, m);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                // Copying A0 makes the third argument 0 as well, so this open is called as (0,
                // located address, 0).
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
                c.RA = 0x8008AD50u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Udff_Opena__FPcT0i(c, m);
                c.V1 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The global word is read and compared again rather than reusing the first result.
                // The new handle goes to S0 in both arms, so it is always available for the close.
                c.V1 = b.ReadU32(c.V1 + 0x4868u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 0x4868u, c.V1);
                uint t25 = c.S5;
                uint t26 = (uint)((int)c.V1);
                c.V1 = (((int)((int)t25) < (int)((int)t26)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 21, 3, c.V1, t25, t26);

                if (c.V1 == 0u)
                {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                }
                else
                {
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.RA = 0x8008AD74u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // AI setup receives the object and the pack handle from S4, and the restart
                    // call that follows receives the object alone.
                    AIInit_InitAICar__FP8Car_tObjP10Udff_tInfo(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x8008AD7Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIInit_RestartAICar__FP8Car_tObj(c, m);
                    c.A0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint t27 = c.A0;
                    c.A0 = c.A0 + 0x6168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x6168, c.A0, t27);
                    c.A1 = 0x000001D0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8008AD90u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // reservememadr is called with (0x80056168, 0x1D0, 0). Its return value is
                    // stored at object offset 0x464 once A0 and A1 have been set up for the next
                    // call.
                    reservememadr(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    b.WriteU32(c.S1 + 0x464u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x464u, c.V0);
                    c.RA = 0x8008ADA0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Car specs are initialised from the object and the second handle in S0.
                    Physics_InitCarSpecs__FP8Car_tObjP10Udff_tInfo(c, m);
                    c.V0 = b.ReadU32(c.S1 + 0x260u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x260u, c.V0);
                    uint t28 = c.V0;
                    // Bit 4 (value 4) of the flags word at object offset 0x260 decides whether the
                    // derived-spec pass runs.
                    c.V0 = c.V0 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x0004u, c.V0, t28);

                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x800A0000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x8008ADBCu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Physics_CalculateDerivedCarSpecs__FP8Car_tObj(c, m);
                    }
                }
            }

            // --- Function pointer assignment ---
            c.V0 = 0x800A0000u;
            // From here the code runs for every index. It writes ten address constants to object
            // offsets 0x4C4 through 0x4E8 in steps of 4. Offsets below the upper half subtract,
            // for example 0x800C0000 − 0x7130 = 0x800B8ED0.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t30 = c.V0; c.V0 = c.V0 + 0x2074u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2074, c.V0, t30);
            b.WriteU32(c.S1 + 0x4C4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4C4u, c.V0);
            c.V0 = 0x800B0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t31 = c.V0; c.V0 = c.V0 + 0x5D00u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x5D00, c.V0, t31);
            b.WriteU32(c.S1 + 0x4C8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4C8u, c.V0);
            c.V0 = 0x80090000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t32 = c.V0; c.V0 = c.V0 + 0x2AD4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2AD4, c.V0, t32);
            b.WriteU32(c.S1 + 0x4CCu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4CCu, c.V0);
            c.V0 = 0x800C0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t33 = c.V0; c.V0 = c.V0 - 0x7130u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x7130), c.V0, t33);
            b.WriteU32(c.S1 + 0x4D0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4D0u, c.V0);
            c.V0 = 0x800B0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t34 = c.V0; c.V0 = c.V0 - 0x1E24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x1E24), c.V0, t34);
            b.WriteU32(c.S1 + 0x4D4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4D4u, c.V0);
            c.V0 = 0x800A0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t35 = c.V0; c.V0 = c.V0 + 0x41D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x41D8, c.V0, t35);
            b.WriteU32(c.S1 + 0x4D8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4D8u, c.V0);
            c.V0 = 0x800A0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t36 = c.V0; c.V0 = c.V0 + 0x2974u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2974, c.V0, t36);
            b.WriteU32(c.S1 + 0x4DCu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4DCu, c.V0);
            c.V0 = 0x800A0000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t37 = c.V0; c.V0 = c.V0 + 0x2BF4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2BF4, c.V0, t37);
            b.WriteU32(c.S1 + 0x4E0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4E0u, c.V0);
            c.V0 = 0x80090000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t38 = c.V0; c.V0 = c.V0 + 0x23BCu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x23BC, c.V0, t38);
            b.WriteU32(c.S1 + 0x4E4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4E4u, c.V0);
            c.V0 = 0x80090000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The flags load is placed between the two halves of the 0x4E8 value, which is
            // 0x80090000 − 0x5D00 = 0x8008A300.
            c.V1 = b.ReadU32(c.S1 + 0x260u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x260u, c.V1);
            uint t41 = c.V0; c.V0 = c.V0 - 0x5D00u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x5D00), c.V0, t41);
            uint t42 = c.V1;
            c.V1 = c.V1 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0x0002u, c.V1, t42);

            // 0x4E8 is written in both arms. When bit 2 of the flags is clear, the table stays
            // exactly as filled above.
            if (c.V1 == 0u)
            {
                b.WriteU32(c.S1 + 0x4E8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4E8u, c.V0);
            }
            else
            {
                // When bit 2 is set, four entries are overridden: 0x4CC becomes 0x80092ACC, 0x4D4
                // becomes 0x80070000 − 0x5C7C = 0x8006A384, 0x4C8 is cleared to zero, and 0x4E0
                // becomes 0x800A2D04.
                b.WriteU32(c.S1 + 0x4E8u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4E8u, c.V0);
                c.V0 = 0x80090000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t43 = c.V0; c.V0 = c.V0 + 0x2ACCu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2ACC, c.V0, t43);
                b.WriteU32(c.S1 + 0x4CCu, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4CCu, c.V0);
                c.V0 = 0x80070000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t44 = c.V0; c.V0 = c.V0 - 0x5C7Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x5C7C), c.V0, t44);
                b.WriteU32(c.S1 + 0x4D4u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4D4u, c.V0);
                c.V0 = 0x800A0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint t45 = c.V0; c.V0 = c.V0 + 0x2D04u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x2D04, c.V0, t45);
                b.WriteU32(c.S1 + 0x4C8u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 0x4C8u, 0u);
                b.WriteU32(c.S1 + 0x4E0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4E0u, c.V0);
            }

            // The flags are re-read from memory after the table writes and after the physics
            // calls.
            c.V0 = b.ReadU32(c.S1 + 0x260u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x260u, c.V0);
            uint t50 = c.V0;
            c.V0 = c.V0 & 4;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x0004u, c.V0, t50);

            if (c.V0 == 0u)
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 becomes the base 0x801144A4. The fields at +0x20 and +0xC decide whether
                // entry 0x4DC is replaced.
                uint t51 = c.V0; c.V1 = c.V0 + 0x44A4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)0x44A4, c.V1, t51);
                c.V0 = b.ReadU32(c.V1 + 0x20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0x20u, c.V0);

                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.V0 = b.ReadU32(c.V1 + 0xCu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0xCu, c.V0);

                    // This is a signed test: a value of zero or less leaves 0x4DC at 0x800A2974.
                    // Only when bit 4 is set, the +0x20 field is non-zero and the +0xC field is
                    // positive does 0x4DC become 0x8008690C.
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = 0x80080000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80080000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint t52 = c.V0; c.V0 = c.V0 + 0x690Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x690C, c.V0, t52);
                        b.WriteU32(c.S1 + 0x4DCu, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x4DCu, c.V0);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    }
                }
            }

            // Every path arrives here with A0 already set to the object, and the index is added as
            // the second argument.
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
            c.RA = 0x8008AEB4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            R3DCar_Instantiate3DCar__FP8Car_tObji(c, m);

            // The global word is compared a third time, so the cleanup runs only if the index is
            // still below it after all the calls above.
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 0x4868u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x4868u, c.V0);
            uint t48 = c.S5;
            uint t49 = (uint)((int)c.V0);
            c.V0 = (((int)((int)t48) < (int)((int)t49)) ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 21, 2, c.V0, t48, t49);

            if (c.V0 != 0u)
            {
                // Both Udff handles, S4 and then S0, are closed first. After that the blocks from
                // loadfileadrz (S2) and loadpackadr (S3) are purged; these are the blocks whose
                // addresses were used to open those handles.
                c.A0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                c.RA = 0x8008AED4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Udff_Close__FP10Udff_tInfo(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8008AEDCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Udff_Close__FP10Udff_tInfo(c, m);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = 0x8008AEE4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.RA = 0x8008AEECu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }

            // --- Epilogue ---
            c.RA = b.ReadU32(c.SP + 0x00000110u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000110u, c.RA);
            // Together with RA just above, S5 down to S0 are reloaded from the same frame offsets
            // where the prologue saved them. Changing one side without the other would hand the
            // caller wrong register values.
            c.S5 = b.ReadU32(c.SP + 0x0000010Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x0000010Cu, c.S5);
            c.S4 = b.ReadU32(c.SP + 0x00000108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000108u, c.S4);
            c.S3 = b.ReadU32(c.SP + 0x00000104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x00000104u, c.S3);
            c.S2 = b.ReadU32(c.SP + 0x00000100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000100u, c.S2);
            c.S1 = b.ReadU32(c.SP + 0x000000FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x000000FCu, c.S1);
            c.S0 = b.ReadU32(c.SP + 0x000000F8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x000000F8u, c.S0);
            uint t46 = c.SP;
            // Popping exactly 0x118 bytes returns SP to the value the caller passed in.
            c.SP = c.SP + 0x00000118u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x0118, c.SP, t46);
        }
    }
}
