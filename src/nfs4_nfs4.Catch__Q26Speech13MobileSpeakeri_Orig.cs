/*
 * Runs one guest routine against a CpuContext and PSMemory. It saves S0, S1 and RA in a 48-byte
 * stack frame, keeps A0 as an object pointer in S1 and A1 as an integer selector in S0, and makes
 * indirect calls through a table reached from the object's word at offset 76 via Dispatcher.Call.
 * If a first such call returns nonzero, further table calls choose one of three paths; each path
 * calls SPCHNFS_ or numbered helper routines, each followed by SPCH_PlaySpeech, and all three end
 * in Dispatch__6Speech and one more table call. Each register move, load and store is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static unsafe partial class nfs4_nfs4 {
/// <summary>
/// A0 enters as the object pointer and A1 as an integer selector; both are moved into S1 and S0 so
/// they are held across the many calls below. If the first check fails, V0 is left as 0 at return.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void Catch__Q26Speech13MobileSpeakeri_Orig(CpuContext c, IMemory m) { var b = (PSMemory)m;
// Scratch copies: each holds an operand read before the same register is overwritten, so PgxpCpu
// receives the pre-update source value.
uint temp_s0;
uint temp_s0_2;
uint temp_s0_3;
uint temp_s1;
uint temp_s1_2;
uint temp_s1_3;
uint temp_v0;
uint temp_v0_2;
uint temp_v0_3;
uint temp_v0_4;
uint temp_v0_5;
uint temp_v0_6;
uint temp_v0_7;
uint temp_v0_8;
uint temp_v1;
uint temp_v1_2;
uint temp_sp;
uint temp_sp_2;
// Set when the last check finds a zero word at +0x78C; at the join below it routes control to the
// selector-based status branch instead of the EMS request.
bool statusOnly;
// The old SP is captured so PgxpCpu.Addi is given both the source and the result of the 48-byte
// frame allocation.
temp_sp = c.SP;
c.SP -= 48;
// PgxpCpu calls use MIPS register numbers (29 SP, 17 S1, 16 S0, 4 A0, 2 V0, 31 RA) and receive the
// value just computed.
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, temp_sp); }
// The prologue stores S1 at +36, RA at +40 and S0 at +32, and the epilogue reloads the same slots;
// words at SP+16 to SP+24 hold stack-passed arguments for the calls below.
b.WriteU32(c.SP + 36, c.S1);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
c.S1 = c.A0;
if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
b.WriteU32(c.SP + 40, c.RA);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40, c.RA); }
b.WriteU32(c.SP + 32, c.S0);
if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
// This indirect-call pattern recurs throughout: the word at S1+76 points to a table. That table's
// halfword at +216 is sign-extended and added to S1 to form A0, and its word at +220 is the target
// address handed to Dispatcher.Call.
c.V0 = b.ReadU32(c.S1 + 76);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
c.S0 = c.A1;
if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
c.V0 = b.ReadU32(c.V0 + 220);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
// S1 and A0 are copied before the add because A0 is both an operand and the destination.
temp_s1 = c.S1;
temp_v0 = c.A0;
c.A0 = temp_s1 + temp_v0;
if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1, temp_v0); }
// RA is set to the continuation address before each dispatched call, as a register-indirect call
// would leave it.
c.RA = 0x800992A0;
Dispatcher.Call(c, m, c.V0);
// A zero result skips every speech step and goes straight to the epilogue.
if (c.V0 != 0) {
    // Copies the word at S1+96 into offset 0x38C of the object whose pointer is kept at GP+0x83C;
    // the same global pointer is later passed to SetDelayedStatus.
    c.V1 = b.ReadU32(c.GP + 0x83C);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 2108, c.V1); }
    c.V0 = b.ReadU32(c.S1 + 96);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 96, c.V0); }
    b.WriteU32(c.V1 + 0x38C, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 908, c.V0); }
    c.V0 = b.ReadU32(c.S1 + 76);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
    c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
    c.V0 = b.ReadU32(c.V0 + 220);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
    temp_s1_2 = c.S1;
    temp_v0_2 = c.A0;
    c.A0 = temp_s1_2 + temp_v0_2;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_2, temp_v0_2); }
    c.RA = 0x800992D4;
    // The returned pointer is inspected at +300. A negative signed word there selects the branch
    // using SPCHNFS_C_D_PERP_CRASH_ROLL; otherwise the word at +0x78C decides.
    Dispatcher.Call(c, m, c.V0);
    c.V0 = b.ReadU32(c.V0 + 300);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 300, c.V0); }
    statusOnly = false;
    if ((int) c.V0 < 0) {
        c.V0 = b.ReadU32(c.S1 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 240);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 240, c.A0); }
        c.V0 = b.ReadU32(c.V0 + 244);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 244, c.V0); }
        temp_s1_3 = c.S1;
        temp_v0_3 = c.A0;
        c.A0 = temp_s1_3 + temp_v0_3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_3, temp_v0_3); }
        c.RA = 0x80099300;
        // A second table slot is used here (halfword at +240, target at +244). The result's word
        // at +4 becomes A1 and is also saved to S1+60.
        Dispatcher.Call(c, m, c.V0);
        temp_s0 = c.S1;
        // S0 is overwritten with S1+80, so the incoming selector is no longer held on this path;
        // S0 then supplies A0 for every later builder call.
        c.S0 = c.S1 + 80;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 80, c.S0, temp_s0); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
        c.A2 = b.ReadU32(c.S1 + 56);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 56, c.A2); }
        temp_s1_3 = c.S1;
        c.A3 = c.S1 + 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, 24, c.A3, temp_s1_3); }
        b.WriteU32(c.S1 + 60, c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S1 + 60, c.A1); }
        c.RA = 0x8009931C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Arguments here are A0 = S1+80, A1 = result word at +4, A2 = word at S1+56 and A3 =
        // S1+24.
        SPCHNFS_C_A_INTRO(c, m);
        c.RA = 0x80099324;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
        c.V0 = b.ReadU32(c.S1 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
        c.V0 = b.ReadU32(c.V0 + 220);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
        temp_s1_3 = c.S1;
        temp_v0_4 = c.A0;
        c.A0 = temp_s1_3 + temp_v0_4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_3, temp_v0_4); }
        c.RA = 0x80099340;
        // The +220 slot is called again, and its result is passed together with S1 to
        // FindLocation__Q26Speech7SpeakerP8Car_tObj.
        Dispatcher.Call(c, m, c.V0);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.A1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
        c.RA = 0x8009934C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        temp_s1_3 = c.S1;
        c.A3 = c.S1 + 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, 4, c.A3, temp_s1_3); }
        c.A2 = b.ReadU32(c.S1 + 52);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 52, c.A2); }
        temp_s1_3 = c.S1;
        c.V0 = c.S1 + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 32, c.V0, temp_s1_3); }
        // A fifth argument goes on the stack at SP+16 (S1+32), after the register arguments A0 =
        // S1+80, A1 = S1, A2 = word at S1+52 and A3 = S1+4.
        b.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16, c.V0); }
        c.RA = 0x80099368;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCHNFS_C_D_PERP_CRASH_ROLL(c, m);
        c.RA = 0x80099370;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        temp_s1_3 = c.S1;
        c.A1 = c.S1 + 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 16, c.A1, temp_s1_3); }
        // The join below stores V0 = 4 at S1+16; A0 and A1 are already set for
        // SPCHNFS_C_D_REQUEST_EMS.
        c.V0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    } else {
        c.V0 = b.ReadU32(c.S1 + 76);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
        c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
        c.V0 = b.ReadU32(c.V0 + 220);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
        temp_s1_3 = c.S1;
        temp_v0_5 = c.A0;
        c.A0 = temp_s1_3 + temp_v0_5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_3, temp_v0_5); }
        c.RA = 0x8009939C;
        Dispatcher.Call(c, m, c.V0);
        // A zero word at +0x78C of the returned object sends control to the status branch. V0 = 1
        // is loaded in both cases because the status branch compares the selector in S0 against
        // it.
        c.V0 = b.ReadU32(c.V0 + 0x78C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 1932, c.V0); }
        if (c.V0 == 0) {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            statusOnly = true;
        } else {
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = b.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 240);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 240, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 244);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 244, c.V0); }
            temp_s1_3 = c.S1;
            temp_v0_6 = c.A0;
            c.A0 = temp_s1_3 + temp_v0_6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_3, temp_v0_6); }
            c.RA = 0x800993C8;
            Dispatcher.Call(c, m, c.V0);
            temp_s0_2 = c.S1;
            c.S0 = c.S1 + 80;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 17, 80, c.S0, temp_s0_2); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 4, c.A1); }
            c.A2 = b.ReadU32(c.S1 + 56);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 56, c.A2); }
            temp_s1_3 = c.S1;
            c.A3 = c.S1 + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, 24, c.A3, temp_s1_3); }
            b.WriteU32(c.S1 + 60, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S1 + 60, c.A1); }
            c.RA = 0x800993E4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SPCHNFS_C_A_INTRO(c, m);
            c.RA = 0x800993EC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SPCH_PlaySpeech(c, m);
            c.V0 = b.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 220);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
            temp_s1_3 = c.S1;
            temp_v0_5 = c.A0;
            c.A0 = temp_s1_3 + temp_v0_5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_s1_3, temp_v0_5); }
            c.RA = 0x80099408;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.RA = 0x80099414;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Unlike the negative-result branch, this path first calls
            // SetCar__Q26Speech7SpeakerP8Car_tObj with a fresh +220 result, then calls
            // FindLocation with another.
            SetCar__Q26Speech7SpeakerP8Car_tObj(c, m);
            c.V0 = b.ReadU32(c.S1 + 76);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 76, c.V0); }
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 216);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 216, c.A0); }
            c.V0 = b.ReadU32(c.V0 + 220);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 220, c.V0); }
            temp_v0_7 = c.S1;
            temp_v0_8 = c.A0;
            c.A0 = temp_v0_7 + temp_v0_8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 17, 4, c.A0, temp_v0_7, temp_v0_8); }
            c.RA = 0x80099430;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
            c.RA = 0x8009943C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            FindLocation__Q26Speech7SpeakerP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            temp_s1_3 = c.S1;
            c.A3 = c.S1 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 17, 8, c.A3, temp_s1_3); }
            c.A2 = b.ReadU32(c.S1 + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 52, c.A2); }
            // func_80094550 takes seven arguments: A0 = S1+80, A1 = S1, A2 = word at S1+52 and A3
            // = S1+8, then the stack slots SP+16 = word at S1+48, SP+20 = S1+4 and SP+24 = S1+32.
            c.V1 = b.ReadU32(c.S1 + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 48, c.V1); }
            temp_s1_3 = c.S1;
            c.V0 = c.S1 + 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 4, c.V0, temp_s1_3); }
            b.WriteU32(c.SP + 20, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
            temp_s1_3 = c.S1;
            c.V0 = c.S1 + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 17, 32, c.V0, temp_s1_3); }
            b.WriteU32(c.SP + 24, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24, c.V0); }
            b.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
            c.RA = 0x80099468;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80094550(c, m);
            c.RA = 0x80099470;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SPCH_PlaySpeech(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            temp_s1_3 = c.S1;
            c.A1 = c.S1 + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 16, c.A1, temp_s1_3); }
            // The join stores 0x20 (32) at S1+16 on this path, against 4 on the other builder
            // path.
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
    }
    // Both builder paths meet here. For example, the negative +300 path writes 4 to S1+16, then
    // passes S1+80 and a pointer to S1+16 to SPCHNFS_C_D_REQUEST_EMS before playing it.
    if (!statusOnly) {
        b.WriteU32(c.S1 + 16, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 16, c.V0); }
        c.RA = 0x80099484;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCHNFS_C_D_REQUEST_EMS(c, m);
        c.RA = 0x8009948C;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
    } else {
        // S0 still holds the incoming selector here, because this path never reassigns it; the
        // selector is stored at S1+44 and that address is passed as A1. For example, selector 1
        // calls func_800945D8, 2 calls func_8009462C, and any other value, such as 5, calls
        // func_80094680.
        if (c.S0 != c.V0) {
            b.WriteU32(c.S1 + 44, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1 + 44, c.S0); }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.S0 != c.V0) {
                temp_s1_3 = c.S1;
                c.A0 = c.S1 + 80;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 80, c.A0, temp_s1_3); }
                temp_s1_3 = c.S1;
                c.A1 = c.S1 + 44;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 44, c.A1, temp_s1_3); }
                c.RA = 0x800994D4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80094680(c, m);
            } else {
                temp_s1_3 = c.S1;
                c.A0 = c.S1 + 80;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 80, c.A0, temp_s1_3); }
                temp_s1_3 = c.S1;
                c.A1 = c.S1 + 44;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 44, c.A1, temp_s1_3); }
                c.RA = 0x800994C4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8009462C(c, m);
            }
        } else {
            b.WriteU32(c.S1 + 44, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.S1 + 44, c.S0); }
            temp_s1_3 = c.S1;
            c.A0 = c.S1 + 80;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 80, c.A0, temp_s1_3); }
            temp_s1_3 = c.S1;
            c.A1 = c.S1 + 44;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 17, 44, c.A1, temp_s1_3); }
            c.RA = 0x800994A8;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800945D8(c, m);
        }
        // One SPCH_PlaySpeech call covers all three selector cases.
        c.RA = 0x800994DC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        SPCH_PlaySpeech(c, m);
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Only selector 1 schedules a delayed status, passing the GP+0x83C object, S1 and the
        // constant 0x60; other selector values only set A1 and continue.
        if (c.S0 != c.V0) {
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        } else {
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A0 = b.ReadU32(c.GP + 0x83C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 2108, c.A0); }
            c.A2 = 0x60;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 0x800994F4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            SetDelayedStatus__6SpeechPQ26Speech7Speakeri(c, m);
        }
    }
    c.RA = 0x800994FC;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    // Every path with a nonzero first result ends here. The value Dispatch__6Speech returns in V0
    // is used as an object: its table at +76 supplies the +152 offset added to it and the +156
    // target, and the word at S1+100 is passed as A1.
    Dispatch__6Speech(c, m);
    c.V1 = b.ReadU32(c.V0 + 76);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 76, c.V1); }
    c.A1 = b.ReadU32(c.S1 + 100);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 100, c.A1); }
    c.A0 = (uint)(short)b.ReadU16(c.V1 + 152);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V1 + 152, c.A0); }
    c.V1 = b.ReadU32(c.V1 + 156);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 + 156, c.V1); }
    temp_v0_2 = c.V0;
    temp_v0_3 = c.A0;
    c.A0 = temp_v0_2 + temp_v0_3;
    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 2, 4, c.A0, temp_v0_2, temp_v0_3); }
    c.RA = 0x80099518;
    Dispatcher.Call(c, m, c.V1);
}
// The epilogue restores RA, S1 and S0 from the prologue slots and releases the 48-byte frame,
// whether or not the speech steps ran.
c.RA = b.ReadU32(c.SP + 40);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40, c.RA); }
c.S1 = b.ReadU32(c.SP + 36);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
c.S0 = b.ReadU32(c.SP + 32);
if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
temp_sp_2 = c.SP;
c.SP += 48;
if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, temp_sp_2); }
}
}
}
