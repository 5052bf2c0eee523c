/*
 * Runs a buy-car menu command over a shared CpuContext and memory: arguments go in A0–A3, results
 * come back in V0, and S0–S3 and RA are saved on entry and restored on exit. It first fills a
 * stack buffer through GetStockCar__11tCarManagersR8tCarInfo. It then checks the value returned by
 * func_8001747C against 32 and compares a word in a global block with a field of that buffer. Only
 * after both checks pass does it show a yes/no dialog and, on a yes answer, call
 * PurchaseCar__11tCarManagersss. A second method sends MenuExtended_PurchaseUpgrade__Fi through
 * hook slot 492 before it falls back to its _Orig body.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void MenuExtended_BuyCar__FR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint saveSp;
        uint saveRa;
        uint saveV0;
        uint saveA0;
        uint tmp2;
        uint saveV1;
        uint tmp3;
        uint tmp;
        saveSp = c.SP;
        // The 416-byte frame holds the saved registers at SP+392..408, the buffer that GetStockCar
        // fills starting at SP+16, and a yes/no dialog object at SP+224 whose highest field
        // written (+164) ends at SP+392.
        c.SP = c.SP - 416;
        // Each Pgxp line repeats the register operation just before it for PGXP tracking and has
        // no effect when tracking is off; byte loads use Invalidate because they carry no tracked
        // value.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -416, c.SP, saveSp);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 400, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 400, c.S2);
        tmp = c.V0;
        c.S2 = c.V0 + 21804;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 21804, c.S2, tmp);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.V1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        b.WriteU32(c.SP + 404, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 404, c.S3);
        tmp2 = c.V0;
        c.S3 = c.V0 + 22712;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, 22712, c.S3, tmp2);
        // V0 is loaded as a pointer from a global word, and S0 becomes that pointer plus 44. S0 is
        // the dialog object that the two message-only branches fill and display.
        c.V0 = b.ReadU32(c.V1 + 6568);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 6568, c.V0);
        saveV1 = c.SP;
        c.A2 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, saveV1);
        b.WriteU32(c.SP + 408, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 408, c.RA);
        b.WriteU32(c.SP + 396, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 396, c.S1);
        b.WriteU32(c.SP + 392, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 392, c.S0);
        // GetStockCar is called with A0 = S2, A1 = the byte at S3+296 and A2 = the stack buffer at
        // SP+16. Later code reads SP+16 and SP+48 from that buffer.
        c.A1 = b.ReadU8(c.S3 + 296);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        tmp3 = c.V0;
        c.S0 = c.V0 + 44;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 44, c.S0, tmp3);
        // RA is set to the fixed return address each callee would see. The C# call still returns
        // here normally.
        c.RA = 2147669436;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GetStockCar__11tCarManagersR8tCarInfo(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2147669448;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8001747C(c, m);
        tmp3 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp3);
        tmp = c.V0;
        // Shifting left and then arithmetically right by 16 sign-extends the low halfword. For
        // example, 0x0000FFFF becomes -1, which is below 32, while 0x00000020 becomes 32, which is
        // not.
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, tmp);
        tmp2 = c.V0;
        c.V0 = (uint)(((int)c.V0 < 32) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, tmp2);
        // V0 == 0 means the sign-extended result was 32 or more. In that case text 76 is written
        // to S0+144 and the S0 dialog is displayed without any purchase.
        if (c.V0 == 0)
        {
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            c.A0 = 76;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2147669664;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            b.WriteU32(c.S1 + 144, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 144, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147669680;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Display__11tDialogBase(c, m);
        }
        else
        {
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            tmp3 = c.V0;
            // S1 now points into a global block. Its word at +20 is compared, signed, with the
            // word at SP+48, which is offset 32 of the buffer GetStockCar filled.
            c.S1 = c.V0 + 23952;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, 23952, c.S1, tmp3);
            c.V0 = b.ReadU32(c.S1 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);
            c.V1 = b.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48, c.V1);
            saveV0 = c.V0;
            tmp2 = c.V1;
            c.V0 = (uint)(((int)saveV0 < (int)tmp2) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, saveV0, tmp2);
            // V0 == 0 means the block word is not less than the buffer word. For example, 5000
            // against 4000 leads to the yes/no dialog, while 3000 against 4000 leads to the else
            // branch.
            if (c.V0 == 0)
            {
                saveV1 = c.SP;
                // The dialog lives on the stack at SP+224. Text 165 goes to SP+368, which is its
                // +144 field, the same offset the Display dialogs use. The values 802 and 803 go
                // to +160 and +164, and the halfword at +136 (SP+360) is cleared before Run.
                c.S0 = c.SP + 224;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 224, c.S0, saveV1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147669512;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                __12tDialogYesNo(c, m);
                c.A0 = 165;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147669520;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                b.WriteU32(c.SP + 368, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 368, c.V0);
                c.V0 = 802;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0 + 160, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160, c.V0);
                c.V0 = 803;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S0 + 164, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164, c.V0);
                b.WriteU16(c.SP + 360, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 360, 0);
                c.RA = 2147669552;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Run__18tDialogInteractive(c, m);
                tmp = c.V0;
                // Only the low 16 bits of Run's result decide the answer. A result of 0x10000
                // shifts to 0 and skips the purchase.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, tmp);
                if (c.V0 == 0)
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                else
                {
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    // The byte at SP+16 is sign-extended and used as an index into S3+96. A byte
                    // of 0xFF therefore reads S3+95.
                    c.A1 = unchecked((uint)(sbyte)b.ReadU8(c.SP + 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    saveA0 = c.A1;
                    tmp = c.S3;
                    c.V0 = saveA0 + tmp;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 19, c.V0, saveA0, tmp);
                    c.A2 = b.ReadU8(c.V0 + 96);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A3 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.RA = 2147669588;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PurchaseCar__11tCarManagersss(c, m);
                    c.V1 = b.ReadU32(c.S1 + 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 20, c.V1);
                    c.A0 = 26;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    tmp = c.V1;
                    tmp2 = c.V0;
                    // PurchaseCar's V0 is subtracted from the block word at +20 and stored back.
                    // Sound 26 is played afterwards.
                    c.V1 = tmp - tmp2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp, tmp2);
                    b.WriteU32(c.S1 + 20, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 20, c.V1);
                    c.RA = 2147669608;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                }
                // Both answers reach ___7tScreen, called with the stack dialog and 2, so the
                // dialog constructed above is handled before the frame is released.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147669620;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ___7tScreen(c, m);
            }
            else
            {
                // This is the branch where the block word is less than the buffer word: sound 10
                // plays, and text 168 is shown in the S0 dialog.
                c.A0 = 10;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147669636;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                c.A0 = 168;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147669644;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                b.WriteU32(c.S0 + 144, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147669680;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Display__11tDialogBase(c, m);
            }
        }
        // All three branches rejoin here. The registers are reloaded from the slots written in the
        // prologue, and the frame is popped by the same 416 bytes.
        c.RA = b.ReadU32(c.SP + 408);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 408, c.RA);
        c.S3 = b.ReadU32(c.SP + 404);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 404, c.S3);
        c.S2 = b.ReadU32(c.SP + 400);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 400, c.S2);
        c.S1 = b.ReadU32(c.SP + 396);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 396, c.S1);
        c.S0 = b.ReadU32(c.SP + 392);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 392, c.S0);
        saveRa = c.SP;
        c.SP = c.SP + 416;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 416, c.SP, saveRa);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(492)]
    public static void MenuExtended_PurchaseUpgrade__Fi(CpuContext c, IMemory m)
    {
        // The slot index must match the HookSlot attribute value. A registered hook replaces the
        // original body entirely and returns without calling it.
        var __hook = __HookSlots[492];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }
        // With no hook registered, the original routine runs unchanged.
        MenuExtended_PurchaseUpgrade__Fi_Orig(c, m);
    }
}
