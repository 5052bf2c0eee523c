/*
 * Sets up the track-select screen: `Initialize__18tScreenTrackSelect_Orig` runs a fixed sequence
 * of calls on emulated MIPS registers in `CpuContext` and memory in `PSMemory`. It steps a
 * track-list iterator, fetches the current track's information into a stack buffer and clears an
 * image area. It then starts a video stream named by a formatted string and configures and turns
 * on the video wall member of the screen object, writing its state fields. Every register or
 * memory operation is mirrored to `PgxpCpu` when `Pgxp.CpuTracking` is on.
 * `Cleanup__18tScreenTrackSelect` runs a registered hook from slot 718 if there is one, otherwise
 * the default cleanup.
 */
namespace Recompiled {
using System;
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Recompiled;

    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__18tScreenTrackSelect_Orig(CpuContext c, IMemory m) {
            PSMemory ram = (PSMemory)m;
            uint tmp = c.SP;
            c.SP = c.SP - 184u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(29, 29, (short)(-184), c.SP, tmp);
            }
            // S0–S2 are overwritten below and must hold values across the calls, so the caller's
            // copies are saved here and restored before returning.
            ram.WriteU32(c.SP + 176u, c.S2);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(18, c.SP + 176u, c.S2);
            }
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(18, 4, c.S2);
            }
            // A1 = 0xFFFFFFFF (-1) is the second argument to the iterator `Decrement` call.
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(5, c.A1);
            }
            ram.WriteU32(c.SP + 168u, c.S0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(16, c.SP + 168u, c.S0);
            }
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(16, c.S0);
            }
            ram.WriteU32(c.SP + 172u, c.S1);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(17, c.SP + 172u, c.S1);
            }
            c.S1 = 2147811328u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(17, c.S1);
            }
            // A0 is loaded from a global pointer, and the iterator sits 3208 bytes into the object
            // it points to.
            c.A0 = ram.ReadU32(c.S1 + 7904u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(4, c.S1 + 7904u, c.A0);
            }
            tmp = c.S0;
            c.S0 = c.S0 + 22712u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(16, 16, (short)22712, c.S0, tmp);
            }
            // RA is saved before the first call, because each call below sets RA to a constant,
            // and it is reloaded at exit.
            ram.WriteU32(c.SP + 180u, c.RA);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(31, c.SP + 180u, c.RA);
            }
            ram.WriteU8(c.S0 + 70u, 0);
            if (Pgxp.CpuTracking) { //SB
                PgxpCpu.InvalidateMem(c.S0 + 70u, 0u);
            }
            tmp = c.A0;
            c.A0 = c.A0 + 3208u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(4, 4, (short)3208, c.A0, tmp);
            }
            // Each constant stored in RA before a call is the address the call returns to, kept so
            // tracking and any code reading RA see the expected value.
            c.RA = 2147753860u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Decrement__18tListIteratorTrack7tPlayer(c, m);
            // A0 and A1 are rebuilt rather than reused, because the preceding call may have
            // changed argument registers. The same iterator then gets `Increment` with -1, right
            // after `Decrement` with -1.
            c.A0 = ram.ReadU32(c.S1 + 7904u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(4, c.S1 + 7904u, c.A0);
            }
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(5, c.A1);
            }
            tmp = c.A0;
            c.A0 = c.A0 + 3208u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(4, 4, (short)3208, c.A0, tmp);
            }
            c.RA = 2147753876u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Increment__18tListIteratorTrack7tPlayer(c, m);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(4, c.A0);
            }
            tmp = c.A0;
            c.A0 = c.A0 + 23816u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(4, 4, (short)23816, c.A0, tmp);
            }
            // The track index comes from a byte field at S0+35. GetTrack writes the track
            // information into the stack buffer at SP+32 (A2), which later steps read back.
            c.A1 = ram.ReadU8(c.S0 + 35u);
            if (Pgxp.CpuTracking) { //LBU
                PgxpCpu.Invalidate(5);
            }
            tmp = c.SP;
            c.A2 = c.SP + 32u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(6, 29, (short)32, c.A2, tmp);
            }
            c.RA = 2147753896u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            GetTrack__13tTrackManagersR17tTrackInformation(c, m);
            tmp = c.SP;
            c.A0 = c.SP + 80u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(4, 29, (short)80, c.A0, tmp);
            }
            // A1–A3 are all zero here and go to ClearImage along with the rectangle pointer in A0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(6, 5, c.A2);
            }
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(7, 5, c.A3);
            }
            c.V0 = 512u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            // The rectangle at SP+80 is built as halfwords: 512 at +80, 0 at +82, 170 at +84 and
            // 256 at +86. V0 is loaded with 256 before the +82 store, but that store writes the
            // zero register.
            ram.WriteU16(c.SP + 80u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(2, c.SP + 80u, c.V0);
            }
            c.V0 = 170u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU16(c.SP + 84u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(2, c.SP + 84u, c.V0);
            }
            c.V0 = 256u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU16(c.SP + 82u, (ushort)0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(0, c.SP + 82u, 0u);
            }
            ram.WriteU16(c.SP + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(2, c.SP + 86u, c.V0);
            }
            c.RA = 2147753944u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.ClearImage_nfs4(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 0, c.A0);
            }
            c.RA = 2147753952u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // DrawSync is called with A0 = 0 so the clear finishes before the base screen
            // initialization runs.
            nfs4_nfs4.DrawSync_nfs4(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 18, c.A0);
            }
            c.RA = 2147753960u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The base `tScreen` initialization gets the same object pointer the method received.
            Initialize__7tScreen(c, m);
            tmp = c.SP;
            // S0 now points at the 80-byte string buffer from SP+88 up to the saved registers at
            // SP+168. It keeps this value across sprintf and VIDEO_create so the buffer can be
            // passed to VIDEO_spoolfile.
            c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(16, 29, (short)88, c.S0, tmp);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(2, c.V0);
            }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(5, c.A1);
            }
            c.A2 = ram.ReadU32(c.V0 + 30660u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(6, c.V0 + 30660u, c.A2);
            }
            // The fourth sprintf argument is the first byte of the track information read as a
            // signed value, so 0xFF becomes -1. A1 is the format string address and A2 a word read
            // from a global.
            c.A3 = (uint)(sbyte)ram.ReadU8(c.SP + 32u);
            if (Pgxp.CpuTracking) { //LB
                PgxpCpu.Invalidate(7);
            }
            tmp = c.A1;
            c.A1 = c.A1 + 7836u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(5, 5, (short)7836, c.A1, tmp);
            }
            c.RA = 2147753992u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            c.A0 = 160u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(4, c.A0);
            }
            c.A1 = 128u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(5, c.A1);
            }
            // A3 becomes 131072 | 49152 = 180224. The fifth argument, 16, is passed in the stack
            // slot at SP+16.
            c.A2 = 983040u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(6, c.A2);
            }
            c.A3 = 131072u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(7, c.A3);
            }
            tmp = c.A3;
            c.A3 = c.A3 | 49152u;
            if (Pgxp.CpuTracking) { //ORI
                PgxpCpu.Ori(7, 7, (ushort)49152, c.A3, tmp);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.RA = 2147754024u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            VIDEO_create__Fiiiii(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(5, 16, c.A1);
            }
            // The handle returned by VIDEO_create is stored at S2+100. It is passed with the
            // string buffer to VIDEO_spoolfile.
            ram.WriteU32(c.S2 + 100u, c.A0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(4, c.S2 + 100u, c.A0);
            }
            c.RA = 2147754040u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            VIDEO_spoolfile__FiPc(c, m);
            // The handle is reloaded from the object because VIDEO_spoolfile may have changed A0.
            c.A0 = ram.ReadU32(c.S2 + 100u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(4, c.S2 + 100u, c.A0);
            }
            tmp = c.S2;
            // S0 is switched to the video wall member at S2+608. Every video wall call below takes
            // it as A0.
            c.S0 = c.S2 + 608u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(16, 18, (short)608, c.S0, tmp);
            }
            c.RA = 2147754052u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            VIDEO_startplayback__Fi(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 16, c.A0);
            }
            tmp = c.S2;
            c.A1 = c.S2 + 128u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(5, 18, (short)128, c.A1, tmp);
            }
            c.V0 = 10u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            // S2+104 is cleared while the stack arguments for the video wall Initialize are
            // prepared: 10 at SP+16, a global address (base plus 9520) at SP+20 and 150 at SP+24.
            ram.WriteU32(c.S2 + 104u, 0u);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(0, c.S2 + 104u, 0u);
            }
            ram.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(2, c.V0);
            }
            tmp = c.V0;
            c.V0 = c.V0 + 9520u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(2, 2, (short)9520, c.V0, tmp);
            }
            ram.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.V0 = 150u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU32(c.SP + 24u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 24u, c.V0);
            }
            // The wall Initialize also receives S2+128 in A1, the word at S2+40 in A2 and 0 in A3.
            c.A2 = ram.ReadU32(c.S2 + 40u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(6, c.S2 + 40u, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.RA = 2147754104u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            Initialize__10tVideoWallP9tTVConfigP18tTexture_ShapeInfossPss(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 16, c.A0);
            }
            // SetAvailableText gets the three values 249, 320 and 80.
            c.A1 = 249u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 320u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 80u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(7, c.A3);
            }
            c.RA = 2147754124u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            SetAvailableText__10tVideoWallsss(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 16, c.A0);
            }
            c.A1 = 38u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 10u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(6, c.A2);
            }
            // SetAvailableIcon takes five values: 38, 10 and 310 in registers, and 60 at SP+16.
            // The word at the start of the screen object goes at SP+20.
            c.V0 = 60u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = ram.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(2, c.S2, c.V0);
            }
            c.A3 = 310u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(7, c.A3);
            }
            ram.WriteU32(c.SP + 20u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.SP + 20u, c.V0);
            }
            c.RA = 2147754160u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            SetAvailableIcon__10tVideoWallssssP18tTexture_ShapeInfo(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { //ADDU
                PgxpCpu.Move(4, 16, c.A0);
            }
            // The halfwords at S2+112 and S2+114 and the word at S2+664 are cleared before the
            // wall is turned on.
            ram.WriteU16(c.S2 + 112u, (ushort)0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(0, c.S2 + 112u, 0u);
            }
            ram.WriteU16(c.S2 + 114u, (ushort)0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(0, c.S2 + 114u, 0u);
            }
            ram.WriteU32(c.S2 + 664u, 0u);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(0, c.S2 + 664u, 0u);
            }
            c.RA = 2147754180u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            TurnOn__10tVideoWall(c, m);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { //LUI
                PgxpCpu.Lui(2, c.V0);
            }
            // The global is read through a negative offset: the base register value minus 4212.
            // The word read, minus 256, is stored at S2+668, while S2+124 is set to 1.
            c.V0 = ram.ReadU32(c.V0 - 4212u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Const(3, c.V1);
            }
            ram.WriteU32(c.S2 + 124u, c.V1);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(3, c.S2 + 124u, c.V1);
            }
            tmp = c.V0;
            c.V0 = c.V0 - 256u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(2, 2, (short)(-256), c.V0, tmp);
            }
            ram.WriteU32(c.S2 + 668u, c.V0);
            if (Pgxp.CpuTracking) { //SW
                PgxpCpu.Sw(2, c.S2 + 668u, c.V0);
            }
            // The sign extension by shifting left 24 and then arithmetic right 24 turns the
            // track-information byte into a signed value. For example, 0xFF gives -1, stored as
            // halfword 0xFFFF at S2+110, and 0x05 stays 5.
            c.V0 = ram.ReadU8(c.SP + 32u);
            if (Pgxp.CpuTracking) { //LBU
                PgxpCpu.Invalidate(2);
            }
            tmp = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) { //SLL
                PgxpCpu.Sll(2, 2, 24, c.V0, tmp);
            }
            tmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 24);
            if (Pgxp.CpuTracking) { //SRA
                PgxpCpu.Sra(2, 2, 24, c.V0, tmp);
            }
            ram.WriteU16(c.S2 + 110u, (ushort)c.V0);
            if (Pgxp.CpuTracking) { //SH
                PgxpCpu.Sh(2, c.S2 + 110u, c.V0);
            }
            // The caller's RA, S2, S1 and S0 are restored from the frame, and the 184 bytes are
            // released.
            c.RA = ram.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            }
            c.S2 = ram.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(18, c.SP + 176u, c.S2);
            }
            c.S1 = ram.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(17, c.SP + 172u, c.S1);
            }
            c.S0 = ram.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) { //LW
                PgxpCpu.Lw(16, c.SP + 168u, c.S0);
            }
            tmp = c.SP;
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) { //ADDIU
                PgxpCpu.Addi(29, 29, (short)184, c.SP, tmp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot((980 - 262))]
        public static void Cleanup__18tScreenTrackSelect(CpuContext c, IMemory m) {
            // Slot 718 matches the attribute's 980 - 262. A non-null hook fully replaces the
            // default cleanup, which does not run afterwards.
            Action<CpuContext, IMemory> hook = __HookSlots[718];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Cleanup__18tScreenTrackSelect_Orig(c, m);
        }
    }
}
