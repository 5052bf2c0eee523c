/*
 * Draws a loading screen using registers and a 304-byte stack frame kept in the shared CpuContext
 * and PSMemory, following the MIPS convention: arguments in A0–A3 with extras at SP+16 onward,
 * results in V0, and S0–S2 carrying values across calls. Two strings are formatted into a stack
 * buffer with sprintf and each is passed to loadshapeadr. The loaded results are drawn with
 * Draw_DrawDirectScreen between two Draw_SetEnvironment calls, then both go to purgememadr.
 * Loading_UpdateLoadingScreen__Fi lets a hook registered in slot 1553 run in place of
 * Loading_UpdateLoadingScreen__Fi_Orig.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    // Function Loading_DrawLoadingScreen__Fv_Orig
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Loading_DrawLoadingScreen__Fv_Orig(CpuContext c, IMemory m)
    {
        // m must really be a PSMemory; any other IMemory makes this cast throw
        // InvalidCastException before any register changes.
        PSMemory memory = (PSMemory)m;

        // Prologue
        uint originalSp_f = c.SP;
        // Frame layout: SP+16..31 holds outgoing stack arguments, SP+32..287 is a 256-byte text
        // buffer, and SP+288..303 saves S0, S1, S2 and RA.
        c.SP = c.SP - 304;
        // Every register or memory step is mirrored into PgxpCpu with its register numbers (29 is
        // SP) only when Pgxp.CpuTracking is on; the emulated result is the same either way.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -304, c.SP, originalSp_f);
        uint originalSp_17 = c.SP;
        c.A0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, originalSp_17);
        c.A1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // S0 must be saved before it is overwritten just below, because the epilogue restores it
        // and the caller expects it unchanged.
        memory.WriteU32((c.SP + 288), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 288), c.S0);
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        uint originalS0_1f = c.S0;
        c.S0 = c.S0 + 30496;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 30496, c.S0, originalS0_1f);
        c.V1 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint originalV1_27 = c.V1;
        c.V1 = c.V1 + 17572;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 17572, c.V1, originalV1_27);
        memory.WriteU32((c.SP + 300), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 300), c.RA);
        memory.WriteU32((c.SP + 296), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 296), c.S2);
        memory.WriteU32((c.SP + 292), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 292), c.S1);
        // These loads set up the first sprintf call: A0 is the buffer at SP+32, A1 a constant
        // address, A2 and A3 words read from two fixed tables.
        c.A2 = memory.ReadU32((c.S0 + 100));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S0 + 100), c.A2);
        c.V0 = memory.ReadU32((c.V1 + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 44), c.V0);
        c.A3 = memory.ReadU32((c.V1 + 60));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (c.V1 + 60), c.A3);
        uint originalV0_7b = c.V0;
        // The fifth sprintf argument goes on the stack at SP+16; for example, a word of 3 at V1+44
        // is stored as 100.
        c.V0 = c.V0 + 97;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 97, c.V0, originalV0_7b);
        memory.WriteU32((c.SP + 16), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16), c.V0);
        // S1 is loaded here, before any call, so the value survives in a saved register until it
        // is used as a table index further down.
        c.S1 = memory.ReadU32((c.V1 + 224));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.V1 + 224), c.S1);
        uint originalA1_7c = c.A1;
        c.A1 = c.A1 + 28892;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28892, c.A1, originalA1_7c);
        // RA gets a fixed value before each call so that code reading the return-address register
        // sees a consistent value.
        c.RA = 2148383984; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m); // Call function
        uint originalSp_81 = c.SP;
        c.A0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, originalSp_81);
        // loadshapeadr receives the formatted buffer and 0; its result returns in V0.
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148383996; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        loadshapeadr(c, m); // Call function
        uint originalSp_89 = c.SP;
        c.A0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, originalSp_89);
        c.A1 = 2147811328;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        uint originalA1_97 = c.A1;
        c.A1 = c.A1 + 28908;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 28908, c.A1, originalA1_97);
        // A2 is reloaded because the calls in between do not preserve argument registers; S0 still
        // holds the table base at this point.
        c.A2 = memory.ReadU32((c.S0 + 100));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S0 + 100), c.A2);
        // S2 keeps the first loadshapeadr result across the following calls.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
        c.RA = 2148384020; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        sprintf(c, m); // Call function
        uint originalSp_9a = c.SP;
        c.A0 = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 32, c.A0, originalSp_9a);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148384032; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        loadshapeadr(c, m); // Call function
        // First Draw_SetEnvironment call takes eight ints: 512, 240, 1 and 0 in A0–A3, then 1, 0,
        // 0, 0 in the four stack slots at SP+16..28.
        c.A0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
        c.V1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 6, c.V1);
        // S0 now holds the second loadshapeadr result; its earlier base value is no longer needed
        // since both reads from it are done.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        memory.WriteU32((c.SP + 16), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 16), c.V1);
        memory.WriteU32((c.SP + 20), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 20), 0);
        memory.WriteU32((c.SP + 24), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24), 0);
        memory.WriteU32((c.SP + 28), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28), 0);
        c.RA = 2148384076; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_SetEnvironment__Fiiiiiiii(c, m); // Call function
        // shapepointer is given the first loaded result and 0, and the pointer it returns is drawn
        // with both int arguments zero.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.RA = 2148384088; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        shapepointer(c, m); // Call function
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        c.A1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        c.A2 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
        c.RA = 2148384104; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_DrawDirectScreen__FP8shapetblii(c, m); // Call function
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint originalV0_15a = c.V0;
        c.V0 = c.V0 + 8176;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8176, c.V0, originalV0_15a);
        uint originalS1_164 = c.S1;
        // S1 becomes a byte offset into a table of 32-bit words; an index of 3 reads the word at
        // base+12.
        c.S1 = c.S1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, originalS1_164);
        uint originalS1_167 = c.S1;
        uint originalV0_167 = c.V0;
        c.S1 = originalS1_167 + originalV0_167;
        if (Pgxp.CpuTracking) PgxpCpu.Add(17, 17, 2, c.S1, originalS1_167, originalV0_167);
        c.A1 = memory.ReadU32((c.S1));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1), c.A1);
        // func_800EBACC gets the second loaded result in A0 and the table word in A1; its V0
        // result is drawn next.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148384132; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800EBACC(c, m); // Call function
        // The word at V0+12 is split into two signed 12-bit fields: bits 0–11 go to A1 and bits
        // 16–27 to A2. For a word whose low 12 bits are all ones and bits 16–27 hold 80, A1
        // becomes -1 and A2 becomes 80.
        c.A2 = memory.ReadU32((c.V0 + 12));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.V0 + 12), c.A2);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
        uint originalA2_175 = c.A2;
        c.A1 = c.A2 << 20;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 6, 20, c.A1, originalA2_175);
        uint originalA1_177 = c.A1;
        c.A1 = (uint)((int)c.A1 >> 20);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 20, c.A1, originalA1_177);
        uint originalA2_17d = c.A2;
        c.A2 = c.A2 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 4, c.A2, originalA2_17d);
        uint originalA2_17f = c.A2;
        c.A2 = (uint)((int)c.A2 >> 20);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 20, c.A2, originalA2_17f);
        c.RA = 2148384160; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_DrawDirectScreen__FP8shapetblii(c, m); // Call function
        // purgememadr is called only after both draws that use the loaded results, first with S2
        // and then with S0.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 2148384168; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m); // Call function
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148384176; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        purgememadr(c, m); // Call function
        // Second Draw_SetEnvironment call differs from the first: the third and fourth arguments
        // swap to 0 and 1, and all four stack arguments are 0.
        c.A0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.A1 = 240;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A2 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        c.A3 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        memory.WriteU32((c.SP + 16), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 16), 0);
        memory.WriteU32((c.SP + 20), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 20), 0);
        memory.WriteU32((c.SP + 24), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 24), 0);
        memory.WriteU32((c.SP + 28), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 28), 0);
        c.RA = 2148384212; // Set to return address (Function call is special case)
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Draw_SetEnvironment__Fiiiiiiii(c, m); // Call function
        // Saved registers are restored from the same slots they were written to, and SP returns to
        // its entry value, so the caller sees S0–S2 and RA unchanged.
        c.RA = memory.ReadU32((c.SP + 300));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 300), c.RA);
        c.S2 = memory.ReadU32((c.SP + 296));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 296), c.S2);
        c.S1 = memory.ReadU32((c.SP + 292));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 292), c.S1);
        c.S0 = memory.ReadU32((c.SP + 288));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 288), c.S0);
        uint originalSp_1c3 = c.SP;
        c.SP = c.SP + 304;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 304, c.SP, originalSp_1c3);
        return;
    } // Function Loading_DrawLoadingScreen__Fv_Orig

    // Function Loading_UpdateLoadingScreen__Fi
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1553)]
    public static void Loading_UpdateLoadingScreen__Fi(CpuContext c, IMemory m)
    {
        // When a delegate is registered in slot 1553 it runs instead of
        // Loading_UpdateLoadingScreen__Fi_Orig and returns at once; with an empty slot the _Orig
        // method runs.
        var hookDelegate = __HookSlots[1553];
        if (hookDelegate != null)
        {
            hookDelegate(c, m);
            return;
        }
        Loading_UpdateLoadingScreen__Fi_Orig(c, m);
    } // Function Loading_UpdateLoadingScreen__Fi

} // Class nfs4_nfs4
