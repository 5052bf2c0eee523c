/*
 * Runs the program's top-level startup and then an endless session loop on an emulated CPU.
 * Registers live in the CpuContext, memory is reached through m cast to PSMemory, and each callee
 * is either a direct C# method or a numeric target passed to Dispatcher.Call. Three constant bases
 * recur: the first is loaded into S0, S1 and S6, the second is used with negative offsets, and the
 * third is kept in S3. Setup saves registers, runs a fixed chain of init calls, and leaves S1, S3,
 * S4 and S6 holding values the loop needs. Each pass prepares a game module, runs a
 * reset-and-simulate do-while while the word at S3-3204 stays nonzero, then tears down and repeats
 * several of the setup calls.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// NoInlining makes the .NET JIT keep this method as its own call frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void main_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; all reads and writes below
        // go through b, while callees still receive the original m.
        var b = (PSMemory)m;
        // temp keeps the old SP so the Pgxp Addi record gets both the old and the new value; the
        // same temp pattern comes before every add, shift and compare below.
        uint temp = c.SP;
        c.SP = c.SP - 48;
        // Each Pgxp line passes the index of the register being changed (29 SP, 31 RA, 16 to 22 S0
        // to S6, 2 V0, 3 V1, 4 to 6 A0 to A2). The register and memory updates happen whether or
        // not CpuTracking is on.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, temp);
        // Stores RA, then S6 down to S0, in the frame from SP+44 down to SP+16. The outer loop
        // below has no exit, so this method never reloads them or gives back the 48 bytes.
        b.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        b.WriteU32(c.SP + 40, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40, c.S6);
        b.WriteU32(c.SP + 36, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
        b.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
        b.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        b.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is set to a fixed value before every call in this method, so any callee reading c.RA
        // sees that value.
        c.RA = 2148160204;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160204);
        func_800E4C30(c, m);
        // S5 starts at 0 and is the value written back to the word at S1+36 on the first pass of
        // the outer loop.
        c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, 0);
        c.RA = 2148160212;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160212);
        func_800DD05C(c, m);
        // S0 gets the first base here but is only offset by 21804 after two more calls. From then
        // on it is the A0 argument for the dispatcher calls that follow Audio_DeInitDriver__Fv.
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2148597760);
        c.RA = 2148160220;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160220);
        Nfs2_SystemNLibStartUp__Fv(c, m);
        // A0 and A1 are both 0 for func_800BC958. The Pgxp record for A1 is a Move from register
        // 4, which holds 0 at that point, so the value and the record agree.
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, 0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, 0);
        c.RA = 2148160232;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160232);
        func_800BC958(c, m);
        temp = c.S0;
        c.S0 = c.S0 + 21804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 21804, c.S0, temp);
        c.RA = 2148160240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160240);
        Audio_DeInitDriver__Fv(c, m);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, 0);
        c.RA = 2148160248;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160248);
        SetVideoMode(c, m);
        // Stores the byte 255 at the first base plus 23544; only the low 8 bits of V0 are written.
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148597760);
        c.V0 = 255;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 255);
        b.WriteU8(c.V1 + 23544, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 23544, c.V0);
        c.RA = 2148160264;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160264);
        LoadFrontendOverlay__Fv(c, m);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1);
        // Stores the word 1 at At+7284, an address built from a different base than the three used
        // elsewhere.
        c.At = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2147811328);
        b.WriteU32(c.At + 7284, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.At + 7284, c.V0);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.RA = 2148160284;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160284);
        // Two calls take A0 = S0 (first base plus 21804). The second of these targets is called
        // again with the same address during the outer loop's teardown.
        Dispatcher.Call(c, m, 2147574488);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.RA = 2148160292;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160292);
        Dispatcher.Call(c, m, 2147578492);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, 0);
        c.RA = 2148160300;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160300);
        Dispatcher.Call(c, m, 2147628536);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, 0);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 1);
        c.RA = 2148160316;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160316);
        // The same target is called six times with A0 = S0 and A2 = 1, while A1 runs from 0 to 5.
        // For example, the fourth call gets A1 = 3.
        Dispatcher.Call(c, m, 2147577680);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, 1);
        // A2 copies A1, giving 1, so this call matches the others in the run.
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A1);
        c.RA = 2148160332;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160332);
        Dispatcher.Call(c, m, 2147577680);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, 2);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 1);
        c.RA = 2148160348;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160348);
        Dispatcher.Call(c, m, 2147577680);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, 3);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 1);
        c.RA = 2148160364;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160364);
        Dispatcher.Call(c, m, 2147577680);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, 4);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 1);
        c.RA = 2148160380;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160380);
        Dispatcher.Call(c, m, 2147577680);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.A1 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, 5);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, 1);
        c.RA = 2148160396;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160396);
        Dispatcher.Call(c, m, 2147577680);
        // S1 = first base plus 23952 is passed as A0 here and again two calls later. The loop
        // later rebuilds this address in A0 and reuses S1 for another address.
        c.S1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, 2148597760);
        temp = c.S1;
        c.S1 = c.S1 + 23952;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 23952, c.S1, temp);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.S1);
        c.RA = 2148160412;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160412);
        Dispatcher.Call(c, m, 2147689336);
        // A0 = second base minus 6764; the loop builds the same address for its call to
        // 2147697384.
        c.A0 = 2148794368;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148794368);
        temp = c.A0;
        c.A0 = c.A0 - 6764;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6764, c.A0, temp);
        // S0 is reloaded and offset by 23816, replacing the earlier first base plus 21804, which
        // later code rebuilds directly in A0.
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, 2148597760);
        c.RA = 2148160428;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160428);
        Dispatcher.Call(c, m, 2147697048);
        temp = c.S0;
        c.S0 = c.S0 + 23816;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 23816, c.S0, temp);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.RA = 2148160440;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160440);
        Dispatcher.Call(c, m, 2147621744);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.S1);
        c.RA = 2148160448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160448);
        Dispatcher.Call(c, m, 2147689548);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
        c.RA = 2148160456;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160456);
        Dispatcher.Call(c, m, 2147622004);
        // S3 keeps the third base for the rest of the method; S3-3204 is the word that controls
        // the inner game loop.
        c.S3 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, 2148663296);
        c.RA = 2148160464;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160464);
        Dispatcher.Call(c, m, 2147646112);
        c.A0 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, 0);
        c.RA = 2148160472;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160472);
        Dispatcher.Call(c, m, 2147646264);
        // S6 keeps the first base and S1 becomes first base plus 17572, so S6+17572 and S1+0 name
        // the same word. S1+36 and S1+40 are the fields the inner loop reads and writes.
        c.S6 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(22, 2148597760);
        temp = c.S6;
        c.S1 = c.S6 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 22, 17572, c.S1, temp);
        // S4 holds the constant 2. It is stored into S1+36 and at second base minus 6440, and
        // compared against the word at second base minus 9484.
        c.S4 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, 2);
        // There is no break or return in this loop; each pass calls Interrupts.Poll before
        // anything else.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.RA = 2148160492;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160492);
            NFS3_CheckForFileOperations__Fv(c, m);
            c.RA = 2148160500;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160500);
            // The call's V0 result becomes S0. When the word at GP+3344 is nonzero, that result is
            // first passed as A0 to 2147657648, and the V0 of that call replaces it.
            Dispatcher.Call(c, m, 2147559584);
            c.V1 = b.ReadU32(c.GP + 3344);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3344, c.V1);
            if (c.V1 == 0)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.V0);
            }
            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
                c.RA = 2148160524;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160524);
                Dispatcher.Call(c, m, 2147657648);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.V0);
            }
            // The four calls below reuse addresses from setup. They rebuild them in A0 from
            // constants because S0 and S1 now hold other values.
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 23816;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, temp);
            c.RA = 2148160540;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160540);
            Dispatcher.Call(c, m, 2147622316);
            c.A0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148794368);
            temp = c.A0;
            c.A0 = c.A0 - 6764;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6764, c.A0, temp);
            c.RA = 2148160556;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160556);
            Dispatcher.Call(c, m, 2147697384);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 23952;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, temp);
            c.RA = 2148160568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160568);
            Dispatcher.Call(c, m, 2147690136);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 21804;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, temp);
            c.RA = 2148160580;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160580);
            Dispatcher.Call(c, m, 2147578940);
            // initlinkmode gets A0 = 0, A1 = 1, A2 = 1.
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, 0);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, 1);
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A1);
            c.RA = 2148160596;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160596);
            initlinkmode(c, m);
            c.RA = 2148160604;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160604);
            NFS3_CheckForFileOperations__Fv(c, m);
            // S0 still holds the value chosen after the GP+3344 check, since nothing in between
            // reassigns it; it becomes the A0 argument of Nfs2_GameModuleStartUp__FPi.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.S0);
            c.RA = 2148160612;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160612);
            Nfs2_GameModuleStartUp__FPi(c, m);
            c.RA = 2148160620;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160620);
            NFS3_CheckForFileOperations__Fv(c, m);
            // A zero word at S3-3204 skips the inner loop and goes straight to teardown. Both
            // branches load the third base into V0.
            c.V0 = b.ReadU32(c.S3 - 3204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 - 3204, c.V0);
            if (c.V0 == 0)
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296);
            }
            else
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296);
                temp = c.V0;
                // S2 = third base minus 32028. S0 is now the constant 1, which is written to S2+28
                // and S3-3204 and compared with loaded words.
                c.S2 = c.V0 - 32028;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -32028, c.S2, temp);
                c.S0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, 1);
                do
                {
                    // Each pass clears S3-3204 before Nfs2_ResetGame__Fv and Sim_MainGameLoop__Fv,
                    // so the do-while continues only if that word is nonzero again at the end.
                    Interrupts.Poll(c, m);
                    b.WriteU32(c.S3 - 3204, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 - 3204, 0);
                    c.RA = 2148160652;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160652);
                    Nfs2_ResetGame__Fv(c, m);
                    c.RA = 2148160660;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160660);
                    Sim_MainGameLoop__Fv(c, m);
                    // clearSlot is set when the word at S1+36 is 2 or more (signed) and S1+40 is
                    // zero. For example, 2 and 0 clear S2+28 and leave S3-3204 as the game loop
                    // left it, so the do-while ends if that word is zero.
                    c.V0 = b.ReadU32(c.S1 + 36);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 36, c.V0);
                    temp = c.V0;
                    // The compare is signed: a word of 4294967295 counts as -1, which is below 2.
                    c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, temp);
                    bool clearSlot = false;
                    if (c.V0 == 0)
                    {
                        c.V0 = b.ReadU32(c.S1 + 40);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
                        clearSlot = c.V0 == 0;
                    }
                    if (clearSlot)
                    {
                        b.WriteU32(c.S2 + 28, 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 28, 0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296);
                    }
                    else
                    {
                        // If S3-3204 is nonzero and S1+40 is zero, the update is skipped. Since
                        // S3-3204 is then known to be nonzero, the do-while repeats.
                        c.V0 = b.ReadU32(c.S3 - 3204);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 - 3204, c.V0);
                        bool skipUpdate = false;
                        if (c.V0 != 0)
                        {
                            c.V0 = b.ReadU32(c.S1 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
                            skipUpdate = c.V0 == 0;
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296);
                        }
                        // The update runs when S1+40 is nonzero, or when S1+40 is zero with S1+36
                        // below 2 and S3-3204 zero. It sets S1+36 to 2, writes 2 at second base
                        // minus 6440, sets S3-3204 to 1 and clears S1+40, so another pass always
                        // follows. That pass takes the clearSlot path if the game loop leaves
                        // S1+36 at 2 and S1+40 at 0.
                        if (!skipUpdate)
                        {
                            // S1+40 is read here, before the end of this block clears it.
                            c.V0 = b.ReadU32(c.S1 + 40);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 40, c.V0);
                            b.WriteU32(c.S1 + 36, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S1 + 36, c.S4);
                            // Only when S1+40 is zero does S2+28 become 1 and a song get
                            // considered; otherwise S2+28 becomes 0.
                            if (c.V0 == 0)
                            {
                                b.WriteU32(c.S2 + 28, c.S0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 28, c.S0);
                                c.RA = 2148160760;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160760);
                                // A song is considered only when Stats_GetNumOpponents__Fv returns
                                // 2 or more (signed).
                                Stats_GetNumOpponents__Fv(c, m);
                                temp = c.V0;
                                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, temp);
                                if (c.V0 == 0)
                                {
                                    // The word at S6+17572, the same word as S1+0, picks the
                                    // check. The values 1 (S0) and 5 go through the flag tests,
                                    // and any other value plays the song without them.
                                    c.V1 = b.ReadU32(c.S6 + 17572);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S6 + 17572, c.V1);
                                    c.V0 = 5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 5);
                                    bool playSong = true;
                                    if (c.V1 == c.S0 || c.V1 == c.V0)
                                    {
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
                                        // The word at first base plus 3340 is used as a pointer,
                                        // and bit 512 of the word 608 bytes into its target
                                        // suppresses the song. A0 keeps first base plus 3340 so
                                        // the pointer at first base plus 3344 can be read as A0+4.
                                        c.V1 = b.ReadU32(c.V0 + 3340);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 3340, c.V1);
                                        c.V1 = b.ReadU32(c.V1 + 608);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 608, c.V1);
                                        temp = c.V1;
                                        c.V1 = c.V1 & 512;
                                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 512, c.V1, temp);
                                        temp = c.V0;
                                        c.A0 = c.V0 + 3340;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3340, c.A0, temp);
                                        if (c.V1 != 0)
                                        {
                                            playSong = false;
                                        }
                                        else
                                        {
                                            c.V0 = 2148794368;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148794368);
                                            // When the word at second base minus 9484 equals 2
                                            // (S4), the pointer at first base plus 3344 is tested
                                            // the same way and its bit 512 alone decides. Any
                                            // other value keeps playSong true.
                                            c.V0 = b.ReadU32(c.V0 - 9484);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484, c.V0);
                                            if (c.V0 == c.S4)
                                            {
                                                c.V0 = 2148597760;
                                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
                                                c.V0 = b.ReadU32(c.A0 + 4);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 4, c.V0);
                                                c.V0 = b.ReadU32(c.V0 + 608);
                                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 608, c.V0);
                                                temp = c.V0;
                                                c.V0 = c.V0 & 512;
                                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 512, c.V0, temp);
                                                playSong = c.V0 == 0;
                                            }
                                            c.V0 = 2148597760;
                                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 2148597760;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148597760);
                                    }
                                    // The song argument depends on the word 976 bytes into the
                                    // object that first base plus 3340 points to. A value of 1
                                    // selects second base minus 6784, and anything else selects
                                    // second base minus 6776; the two addresses are 8 bytes apart.
                                    if (playSong)
                                    {
                                        c.V0 = b.ReadU32(c.V0 + 3340);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 3340, c.V0);
                                        c.V0 = b.ReadU32(c.V0 + 976);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 976, c.V0);
                                        c.A0 = 2148794368;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148794368);
                                        temp = c.A0;
                                        if (c.V0 == c.S0)
                                        {
                                            c.A0 = c.A0 - 6784;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6784, c.A0, temp);
                                        }
                                        else
                                        {
                                            c.A0 = c.A0 - 6776;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6776, c.A0, temp);
                                        }
                                        c.RA = 2148160924;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160924);
                                        AudioMus_PlaySong__FPc(c, m);
                                    }
                                }
                            }
                            else
                            {
                                b.WriteU32(c.S2 + 28, 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S2 + 28, 0);
                            }
                            // These stores run in both S1+40 cases of the update path. Setting
                            // S3-3204 to S0 (1) is what forces another pass of the do-while.
                            c.At = 2148794368;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, 2148794368);
                            b.WriteU32(c.At - 6440, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.At - 6440, c.S4);
                            b.WriteU32(c.S3 - 3204, c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 - 3204, c.S0);
                            b.WriteU32(c.S1 + 40, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 40, 0);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296);
                        }
                    }
                    // Every path above leaves V0 equal to the third base, the same value as S3, so
                    // this reads the word at S3-3204 that controls the loop.
                    c.V0 = b.ReadU32(c.V0 - 3204);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3204, c.V0);
                } while (c.V0 != 0);
            }
            c.RA = 2148160976;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160976);
            // Teardown runs after the inner loop ends or is skipped, in this order: module
            // cleanup, loading icon, LoadOverlay__Fv, a file-operation check, then a dispatcher
            // call.
            Nfs2_CleanUpGameModule__Fv(c, m);
            c.RA = 2148160984;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160984);
            NFS4_LoadingIcon__Fv(c, m);
            c.RA = 2148160992;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148160992);
            LoadOverlay__Fv(c, m);
            c.RA = 2148161000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161000);
            NFS3_CheckForFileOperations__Fv(c, m);
            c.RA = 2148161008;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161008);
            Dispatcher.Call(c, m, 2147646232);
            // Shifting left and then arithmetic right by 16 sign-extends the low 16 bits of S5: 0
            // stays 0, and 65535 becomes 4294967295 (-1 as int). The result overwrites S1+36 with
            // the value saved at the end of the previous pass, which is 0 on the first pass.
            temp = c.S5;
            c.V0 = c.S5 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, temp);
            temp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp);
            b.WriteU32(c.S1 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 36, c.V0);
            c.RA = 2148161024;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161024);
            Dispatcher.Call(c, m, 2147661648);
            // These three calls repeat targets and arguments from setup, with first base plus
            // 21804, plus 23952 and plus 23816.
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 21804;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 21804, c.A0, temp);
            c.RA = 2148161036;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161036);
            Dispatcher.Call(c, m, 2147578492);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 23952;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23952, c.A0, temp);
            c.RA = 2148161048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161048);
            Dispatcher.Call(c, m, 2147689548);
            c.A0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148597760);
            temp = c.A0;
            c.A0 = c.A0 + 23816;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 23816, c.A0, temp);
            c.RA = 2148161060;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161060);
            Dispatcher.Call(c, m, 2147622004);
            // A0 is 2 when the word at second base minus 6380 equals 1, and 1 otherwise; setup
            // called the same target with A0 = 0.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148794368);
            c.V0 = b.ReadU32(c.V0 - 6380);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6380, c.V0);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, 1);
            if (c.V0 == c.A0)
            {
                c.A0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, 2);
            }
            c.RA = 2148161092;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161092);
            Dispatcher.Call(c, m, 2147646264);
            // S5 takes the 16-bit value at S1+36 after that call. Nothing else in this method
            // changes S5 before the next pass, which sign-extends it and writes it back to S1+36
            // after the game has run.
            c.S5 = b.ReadU16(c.S1 + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.S1 + 36, c.S5);
            c.RA = 2148161104;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148161104);
            // A final file-operation check ends the pass before the loop returns to
            // Interrupts.Poll.
            NFS3_CheckForFileOperations__Fv(c, m);
        }
    }
}
