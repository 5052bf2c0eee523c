/*
 * Runs a menu handler, translated register by register from MIPS code, that checks a two-player
 * race setup before letting it go ahead. It first writes 6 into the command word at A0, then reads
 * mode bytes from the block at 0x801158B8. When the byte at offset 4 is already 6 it does nothing
 * more. Otherwise it may call func_8001747C and GetStockCar to check car data. On the first failed
 * check it fetches a text word, stores it into the dialog at the shared pointer plus 44, shows
 * that dialog and sets the command word to 0.
 */
namespace Recompiled {
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Modding;
    using static RecompOne.Runtime.Pgxp.Pgxp;
    using RecompOne.Runtime.Pgxp;
    using System.Runtime.ExceptionServices;
    using static RecompOne.Runtime.Pgxp.PgxpCpu;
    using static RecompOne.Runtime.Memory.PSMemory;
    using static Recompiled.nfs4_nfs4;

    public static unsafe partial class nfs4_front {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MenuExtended_GoTo2PlayerRace__FR12tMenuCommand_Orig(CpuContext c, IMemory m) {
            // The cast needs the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory psmemory = (PSMemory)m;
            uint temp_sp = c.SP;
            // Reserves a 248-byte frame: S0 to S3 are saved at offsets 224 to 236 and RA at 240,
            // and the area from offset 16 is the car info buffer that GetStockCar fills.
            c.SP = c.SP - 248;
            // With tracking on, each step is mirrored using MIPS register numbers (29 for SP, 31
            // for RA, 4 for A0, 16 to 19 for S0 to S3); single-byte loads Invalidate the target
            // register instead.
            if (Pgxp.CpuTracking) {Addi(29, 29, -248, c.SP + 0, temp_sp);}
            
            psmemory.WriteU32(c.SP + 236, c.S3);
            if (CpuTracking) {Sw(19, c.SP + 236, c.S3);}
            // S3 keeps the command pointer across the calls below, so the command word can still
            // be cleared at the end.
            c.S3 = (uint)(c.A0);
            if (CpuTracking) {Move(19, 4, c.S3);}
            c.V1 = 0x80050000;
            if (CpuTracking) {Lui(3, c.V1);}
            c.V0 = 0x80110000;
            if (CpuTracking) {Lui(2, c.V0);}
            psmemory.WriteU32(c.SP + 228, c.S1);
            if (CpuTracking) {Sw(17, c.SP + 228, c.S1);}
            temp_sp = c.V0;
            // S1 = 0x80110000 + 22712 = 0x801158B8, the base of the byte fields read at offsets 4,
            // 92 and 298.
            c.S1 = (uint)((int)(c.V0) + (int)(22712));
            if (CpuTracking) {Addi(17, 2, 22712, c.S1, temp_sp);}
            // Loads the pointer stored at 0x800519A8; S2 later holds this pointer plus 44, and
            // that is the dialog passed to Display.
            c.V0 = psmemory.ReadU32(c.V1 + 6568);
            if (CpuTracking) {Lw(2, c.V1 + 6568, c.V0);}
            c.A0 = 6;
            if (CpuTracking) {Const(4, c.A0);}
            psmemory.WriteU32(c.SP + 240, c.RA);
            if (CpuTracking) {Sw(31, c.SP + 240, c.RA);}
            psmemory.WriteU32(c.SP + 232, c.S2);
            if (CpuTracking) {Sw(18, c.SP + 232, c.S2);}
            psmemory.WriteU32(c.SP + 224, c.S0);
            if (CpuTracking) {Sw(16, c.SP + 224, c.S0);}
            // The command word becomes 6 before any check runs, and only a failed check later
            // overwrites it with 0.
            psmemory.WriteU32(c.S3, c.A0);
            if (CpuTracking) {Sw(4, c.S3, c.A0);}
            c.V1 = psmemory.ReadU8(c.S1 + 4);
            if (CpuTracking) {Invalidate(3);}
            // When the byte at offset 4 already equals 6, the function only sets S2 and returns,
            // leaving the command at 6.
            if (c.V1 == c.A0) {
                temp_sp = c.V0;
                c.S2 = (uint)((int)(c.V0) + (int)(44));
                if (CpuTracking) {Addi(18, 2, 44, c.S2, temp_sp);}
            } else {
                temp_sp = c.V0;
                c.S2 = (uint)((int)(c.V0) + (int)(44));
                if (CpuTracking) {Addi(18, 2, 44, c.S2, temp_sp);}
                // S0 holds the byte at offset 298; the func_8001747C check below runs only when it
                // is 1.
                c.S0 = psmemory.ReadU8(c.S1 + 298);
                if (CpuTracking) {Invalidate(16);}
                c.V0 = 1;
                if (CpuTracking) {Const(2, c.V0);}
                bool showMessage = false;
                if (c.S0 != c.V0) {
                    c.V0 = 0x80110000;
                    if (CpuTracking) {Lui(2, c.V0);}
                } else {
                    c.V0 = 0x80110000;
                    if (CpuTracking) {Lui(2, c.V0);}
                    c.A0 = 0x80110000;
                    if (CpuTracking) {Lui(4, c.A0);}
                    temp_sp = c.A0;
                    // A0 = 0x8011552C, the same first argument later passed to both GetStockCar
                    // calls; A1 is 0 for this call.
                    c.A0 = (uint)((int)(c.A0) + (int)(21804));
                    if (CpuTracking) {Addi(4, 4, 21804, c.A0, temp_sp);}
                    c.A1 = 0;
                    if (CpuTracking) {Move(5, 0, c.A1);}
                    c.RA = 0x8002CED8;
                    if (CpuTracking) {Const(31, c.RA);}
                    func_8001747C(c, m);
                    temp_sp = c.V0;
                    // Shifting left by 16 keeps only the low halfword and puts its sign in bit 31.
                    // The test passes only for a positive 16-bit result: 3 becomes 0x00030000 and
                    // skips ahead, while 0 or 0x8000 fall through to the mode check.
                    c.V0 = (uint)(c.V0 << 16);
                    if (CpuTracking) {Sll(2, 2, 16, c.V0, temp_sp);}
                    if ((int)(c.V0) > 0) {
                        c.V0 = 0x80110000;
                        if (CpuTracking) {Lui(2, c.V0);}
                    } else {
                        c.V0 = 0x80110000;
                        if (CpuTracking) {Lui(2, c.V0);}
                        c.V0 = psmemory.ReadU8(c.S1 + 4);
                        if (CpuTracking) {Invalidate(2);}
                        // S0 is 1 on this path, so message 171 is chosen when the byte at offset 4
                        // is anything but 1. Otherwise A0 is set to 171 but the later checks
                        // decide.
                        if (c.V0 != c.S0) {
                            c.A0 = 171;
                            if (CpuTracking) {Const(4, c.A0);}
                            showMessage = true;
                        } else {
                            c.A0 = 171;
                            if (CpuTracking) {Const(4, c.A0);}
                            c.V0 = 0x80110000;
                            if (CpuTracking) {Lui(2, c.V0);}
                        }
                    }
                }
                // The first stock car check runs only if no message is chosen yet and the byte at
                // offset 298 is 0.
                if (!showMessage) {
                    temp_sp = c.V0;
                    c.V1 = (uint)((int)(c.V0) + (int)(22712));
                    if (CpuTracking) {Addi(3, 2, 22712, c.V1, temp_sp);}
                    c.V0 = psmemory.ReadU8(c.V1 + 298);
                    if (CpuTracking) {Invalidate(2);}
                    if (c.V0 != 0) {
                        c.V0 = 0x80110000;
                        if (CpuTracking) {Lui(2, c.V0);}
                    } else {
                        c.V0 = 0x80110000;
                        if (CpuTracking) {Lui(2, c.V0);}
                        c.V0 = 0x80050000;
                        if (CpuTracking) {Lui(2, c.V0);}
                        c.V0 = psmemory.ReadU32(c.V0 + 6568);
                        if (CpuTracking) {Lw(2, c.V0 + 6568, c.V0);}
                        c.A0 = 0x80110000;
                        if (CpuTracking) {Lui(4, c.A0);}
                        // The byte at offset 556 of the shared structure indexes the table at
                        // 0x801158B8 + 92. The byte found there becomes the car number passed in
                        // A1; for example, index 2 reads 0x80115916.
                        c.V0 = psmemory.ReadU8(c.V0 + 556);
                        if (CpuTracking) {Invalidate(2);}
                        temp_sp = c.A0;
                        c.A0 = (uint)((int)(c.A0) + (int)(21804));
                        if (CpuTracking) {Addi(4, 4, 21804, c.A0, temp_sp);}
                        temp_sp = c.V0;
                        c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
                        if (CpuTracking) {Add(2, 2, 3, c.V0, temp_sp, c.V1);}
                        c.A1 = psmemory.ReadU8(c.V0 + 92);
                        if (CpuTracking) {Invalidate(5);}
                        temp_sp = c.SP;
                        // A2 points at the stack buffer at SP+16, which GetStockCar fills.
                        c.A2 = (uint)((int)(c.SP) + (int)(16));
                        if (CpuTracking) {Addi(6, 29, 16, c.A2, temp_sp);}
                        c.RA = 0x8002CF30;
                        if (CpuTracking) {Const(31, c.RA);}
                        GetStockCar__11tCarManagersR8tCarInfo(c, m);
                        // SP+23 is byte 7 of the filled buffer; zero there selects message 244.
                        c.V0 = psmemory.ReadU8(c.SP + 23);
                        if (CpuTracking) {Invalidate(2);}
                        if (c.V0 != 0) {
                            c.V0 = 0x80110000;
                            if (CpuTracking) {Lui(2, c.V0);}
                        } else {
                            c.V0 = 0x80110000;
                            if (CpuTracking) {Lui(2, c.V0);}
                            c.A0 = 244;
                            if (CpuTracking) {Const(4, c.A0);}
                            showMessage = true;
                        }
                    }
                }
                // Runs only while no message is chosen; the second car check happens only when the
                // byte at offset 4 is 1.
                if (!showMessage) {
                    temp_sp = c.V0;
                    c.A1 = (uint)((int)(c.V0) + (int)(22712));
                    if (CpuTracking) {Addi(5, 2, 22712, c.A1, temp_sp);}
                    c.V1 = psmemory.ReadU8(c.A1 + 4);
                    if (CpuTracking) {Invalidate(3);}
                    c.V0 = 1;
                    if (CpuTracking) {Const(2, c.V0);}
                    if (c.V1 != c.V0) {
                        c.V0 = 0x80050000;
                        if (CpuTracking) {Lui(2, c.V0);}
                    } else {
                        c.V0 = 0x80050000;
                        if (CpuTracking) {Lui(2, c.V0);}
                        c.V0 = psmemory.ReadU32(c.V0 + 6568);
                        if (CpuTracking) {Lw(2, c.V0 + 6568, c.V0);}
                        c.A0 = 0x80110000;
                        if (CpuTracking) {Lui(4, c.A0);}
                        c.V0 = psmemory.ReadU8(c.V0 + 556);
                        if (CpuTracking) {Invalidate(2);}
                        temp_sp = c.A0;
                        c.A0 = (uint)((int)(c.A0) + (int)(21804));
                        if (CpuTracking) {Addi(4, 4, 21804, c.A0, temp_sp);}
                        temp_sp = c.V0;
                        c.V0 = (uint)((int)(c.V0) + (int)(c.A1));
                        if (CpuTracking) {Add(2, 2, 5, c.V0, temp_sp, c.A1);}
                        c.A1 = psmemory.ReadU8(c.V0 + 92);
                        if (CpuTracking) {Invalidate(5);}
                        temp_sp = c.SP;
                        c.A2 = (uint)((int)(c.SP) + (int)(16));
                        if (CpuTracking) {Addi(6, 29, 16, c.A2, temp_sp);}
                        c.RA = 0x8002CF7C;
                        if (CpuTracking) {Const(31, c.RA);}
                        GetStockCar__11tCarManagersR8tCarInfo(c, m);
                        // SP+207 is byte 191 of the same buffer. A0 is set to 243 before the test,
                        // so a zero byte selects message 243 with no further setup.
                        c.V0 = psmemory.ReadU8(c.SP + 207);
                        if (CpuTracking) {Invalidate(2);}
                        c.A0 = 243;
                        if (CpuTracking) {Const(4, c.A0);}
                        if (c.V0 == 0) {
                            showMessage = true;
                        }
                    }
                }
                if (showMessage) {
                    c.RA = 0x8002CF94;
                    if (CpuTracking) {Const(31, c.RA);}
                    // TextSys_Word takes the message number in A0. Its V0 result is stored at
                    // offset 144 of the dialog at S2 before Display is called with that dialog in
                    // A0.
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    c.A0 = c.S2;
                    if (CpuTracking) {Move(4, 18, c.A0);}
                    psmemory.WriteU32(c.A0 + 144, c.V0);
                    if (CpuTracking) {Sw(2, c.A0 + 144, c.V0);}
                    c.RA = 0x8002CFA0;
                    if (CpuTracking) {Const(31, c.RA);}
                    Display__11tDialogBase(c, m);
                    // Writing 0 replaces the 6 stored at entry, so any failed check leaves the
                    // command word at 0.
                    psmemory.WriteU32(c.S3, 0);
                    if (CpuTracking) {Sw(0, c.S3, 0);}
                }
            }
            // Restores RA and S0 to S3 from the frame and releases the 248 bytes; the early-exit
            // path reaches here as well.
            c.RA = psmemory.ReadU32(c.SP + 240);
            if (CpuTracking) {Lw(31, c.SP + 240, c.RA);}
            c.S3 = psmemory.ReadU32(c.SP + 236);
            if (CpuTracking) {Lw(19, c.SP + 236, c.S3);}
            c.S2 = psmemory.ReadU32(c.SP + 232);
            if (CpuTracking) {Lw(18, c.SP + 232, c.S2);}
            c.S1 = psmemory.ReadU32(c.SP + 228);
            if (CpuTracking) {Lw(17, c.SP + 228, c.S1);}
            c.S0 = psmemory.ReadU32(c.SP + 224);
            if (CpuTracking) {Lw(16, c.SP + 224, c.S0);}
            temp_sp = c.SP;
            c.SP = c.SP + 248;
            if (CpuTracking) {Addi(29, 29, 248, c.SP, temp_sp);}
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(482)]
        public static void MenuExtended_GoToTournTrackInfo__FR12tMenuCommand(CpuContext c, IMemory m) {
            // A hook installed in slot 482 replaces the translated routine entirely, and the _Orig
            // fallback runs only when that slot is empty.
            var hook = __HookSlots[482];
            if (hook != null) { hook(c, m); return; }
            MenuExtended_GoToTournTrackInfo__FR12tMenuCommand_Orig(c, m);
        }

    }
}
