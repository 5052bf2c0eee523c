/*
 * Draws one entry of a song menu: two text fields taken from a table row picked by an index, two
 * words from the text system, two short bars and a box around them, all faded by computed colour
 * levels. Values move through the shared CPU context as MIPS o32 calls do: arguments go in A0–A3
 * and on the stack at SP+0x10 and up, results come back in V0, and callee-saved S registers are
 * spilled to the 0x40-byte frame and restored at the end. CalcFadeVal runs first, and its V0 is
 * kept in S6 for the four PSXDrawSquare calls. CalcOnOffFade writes two values into frame slots
 * that the word renders later read, and CalcTextFadeSelToHi supplies the level used for the two
 * table texts.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
/// <summary>
/// Register numbers in the MIPS general register file. Each Pgxp tracking call takes them so it can
/// mirror the register operation that sits beside it.
/// </summary>
file static class HostGprIndex { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, SP = 29, RA = 31; }

public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawOneSong__18tInsideBoxSongMenussssss_Orig(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory, or it throws
        // InvalidCastException. Every read and write below goes through b.
        PSMemory b = (PSMemory)m;
        uint prev = c.SP;
        // Reserves a 0x40-byte frame. Offsets 0x20–0x3C hold the saved S0–S6 and RA, 0x18 and 0x1C
        // are output slots, and 0x10 and 0x14 are the outgoing stack-argument words for the
        // callees.
        c.SP = c.SP - 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.SP, HostGprIndex.SP, unchecked((short)(0xFFFFFFC0)), c.SP, prev);
        // Each callee-saved register is stored before it is overwritten. The stores are
        // interleaved with moving the incoming A1, A2 and A3 into S4, S3 and S2, so those values
        // survive the calls below.
        b.WriteU32(c.SP + 0x0030, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S4, c.SP + 0x0030, c.S4);
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.S4, HostGprIndex.A1, c.S4);
        b.WriteU32(c.SP + 0x002C, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S3, c.SP + 0x002C, c.S3);
        c.S3 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.S3, HostGprIndex.A2, c.S3);
        b.WriteU32(c.SP + 0x0028, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S2, c.SP + 0x0028, c.S2);
        c.S2 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.S2, HostGprIndex.A3, c.S2);
        b.WriteU32(c.SP + 0x0034, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S5, c.SP + 0x0034, c.S5);
        // With the frame now allocated, SP+0x50, 0x54 and 0x58 are the caller's SP+0x10, 0x14 and
        // 0x18. Those are the fifth, sixth and seventh argument words, which land in S5, S1 and
        // S0.
        c.S5 = b.ReadU32(c.SP + 0x0050);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S5, c.SP + 0x0050, c.S5);
        c.A0 = 0x00550000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(HostGprIndex.A0, c.A0);
        b.WriteU32(c.SP + 0x0024, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S1, c.SP + 0x0024, c.S1);
        c.S1 = b.ReadU32(c.SP + 0x0054);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S1, c.SP + 0x0054, c.S1);
        // A0 is built as an upper half from LUI plus a lower half from ORI, which gives
        // 0x00551E00. A1 becomes 0x28, and both are the arguments to CalcFadeVal.
        prev = c.A0;
        c.A0 = c.A0 | 0x00001E00;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(HostGprIndex.A0, HostGprIndex.A0, unchecked((ushort)(0x00001E00)), c.A0, prev);
        b.WriteU32(c.SP + 0x0020, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S0, c.SP + 0x0020, c.S0);
        c.S0 = b.ReadU32(c.SP + 0x0058);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S0, c.SP + 0x0058, c.S0);
        c.A1 = 0x0028;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.A1, c.A1);
        b.WriteU32(c.SP + 0x003C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.RA, c.SP + 0x003C, c.RA);
        b.WriteU32(c.SP + 0x0038, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S6, c.SP + 0x0038, c.S6);
        // Before each call, RA is loaded with a fixed value as a jal would do it. The saved RA at
        // SP+0x3C is what gets restored on exit.
        c.RA = 0x8001EDF4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        CalcFadeVal__Fii(c, m);
        c.A0 = 0x0006;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.A0, c.A0);
        c.A3 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.ZERO, c.A3);
        // Passes two pointers as stack arguments, SP+0x18 and SP+0x1C. CalcOnOffFade fills these
        // frame slots, and the two TextSys word renders below read them back as their A3.
        c.V1 = (uint)c.SP + 0x0018;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.V1, HostGprIndex.SP, unchecked((short)(0x0018)), c.V1, c.SP);
        b.WriteU32(c.SP + 0x0010, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.V1, c.SP + 0x0010, c.V1);
        c.V1 = (uint)c.SP + 0x001C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.V1, HostGprIndex.SP, unchecked((short)(0x001C)), c.V1, c.SP);
        // Keeps CalcFadeVal's result in S6, because V0 is overwritten by every later call. All
        // four PSXDrawSquare calls use it as A0.
        c.S6 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.S6, HostGprIndex.V0, c.S6);
        b.WriteU32(c.SP + 0x0014, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.V1, c.SP + 0x0014, c.V1);
        // The shift left by 16 and then arithmetic shift right by 16 sign-extends the low 16 bits.
        // For example, 0x0001FFFF becomes 0xFFFFFFFF (-1). The sixth argument goes to A1 and the
        // seventh to A2 and S0.
        prev = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S1, HostGprIndex.S1, 0x10, c.S1, prev);
        c.A1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A1, HostGprIndex.S1, 0x10, c.A1, c.S1);
        prev = c.S0;
        c.S0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S0, HostGprIndex.S0, 0x10, c.S0, prev);
        prev = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S0, HostGprIndex.S0, 0x10, c.S0, prev);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S0, c.A2);
        c.RA = 0x8001EE28;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        // Called with A0=6, A1=sign-extended sixth argument, A2=sign-extended seventh argument,
        // A3=0, and the two slot pointers on the stack.
        CalcOnOffFade__F13tMenuTextTypesssRiT4(c, m);
        c.A0 = 0x0006;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.A0, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A1, HostGprIndex.S0, c.A1);
        c.A2 = 0x0000;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.ZERO, c.A2);
        c.RA = 0x8001EE38;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        // Takes A0=6, A1=the sign-extended seventh argument and A2=0. Its V0 is copied into S0
        // below and passed as A3 to both table-text renders.
        CalcTextFadeSelToHi__F13tMenuTextTypess(c, m);
        // Both positions are offset from S3 and S2 and then sign-extended to 16 bits. For
        // instance, S3=0x7FFF gives 0x8002, which becomes -32766.
        c.A1 = c.S3 + 0x0003;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A1, HostGprIndex.S3, unchecked((short)(0x0003)), c.A1, c.S3);
        prev = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        c.S1 = 0x80050000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(HostGprIndex.S1, c.S1);
        c.A2 = c.S2 + 0x0002;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A2, HostGprIndex.S2, unchecked((short)(0x0002)), c.A2, c.S2);
        prev = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.A2, HostGprIndex.A2, 0x10, c.A2, prev);
        prev = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A2, HostGprIndex.A2, 0x10, c.A2, prev);
        // S4 becomes the sign-extended low 16 bits of the first argument times 64. The left shift
        // by 16 followed by the arithmetic right shift by 10 is a net left shift of 6, so index 2
        // gives 0x20000>>10 = 128. This makes S4 a byte offset into a table of 64-byte records.
        prev = c.S4;
        c.S4 = c.S4 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S4, HostGprIndex.S4, 0x10, c.S4, prev);
        // Reads the pointer at 0x80052D78, then the word at offset 0x78 of what it points to. That
        // word is the table base, and it is read again before the second render because the call
        // in between may change it.
        c.V1 = b.ReadU32(c.S1 + 0x2D78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.V1, c.S1 + 0x2D78, c.V1);
        prev = c.S4;
        c.S4 = (uint)((int)c.S4 >> 10);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S4, HostGprIndex.S4, 0x0A, c.S4, prev);
        c.V1 = b.ReadU32(c.V1 + 0x0078);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.V1, c.V1 + 0x0078, c.V1);
        c.S0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.S0, HostGprIndex.V0, c.S0);
        // Both stack-argument words are zeroed for this render. The write must come after the
        // earlier pointer arguments were consumed, because the same slots at 0x10 and 0x14 are
        // reused for each call.
        b.WriteU32(c.SP + 0x0010, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0010, 0);
        b.WriteU32(c.SP + 0x0014, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0014, 0);
        prev = c.V1;
        c.V1 = (uint)c.V1 + (uint)c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(HostGprIndex.V1, HostGprIndex.V1, HostGprIndex.S4, c.V1, prev, c.S4);
        // The record at base+S4 supplies the word at +0x0C here and the word at +0x10 for the
        // second render. Each is passed as the A0 text pointer.
        c.A0 = b.ReadU32(c.V1 + 0x000C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.A0, c.V1 + 0x000C, c.A0);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S0, c.A3);
        c.RA = 0x8001EE80;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        // The second field is drawn at S3+2 and S2+10, again sign-extended, with the same A3 level
        // in S0 and zeroed stack words.
        c.A1 = c.S3 + 0x0002;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A1, HostGprIndex.S3, unchecked((short)(0x0002)), c.A1, c.S3);
        prev = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        c.A2 = c.S2 + 0x000A;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A2, HostGprIndex.S2, unchecked((short)(0x000A)), c.A2, c.S2);
        c.V0 = b.ReadU32(c.S1 + 0x2D78);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.V0, c.S1 + 0x2D78, c.V0);
        prev = c.A2;
        c.A2 = c.A2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.A2, HostGprIndex.A2, 0x10, c.A2, prev);
        c.V0 = b.ReadU32(c.V0 + 0x0078);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.V0, c.V0 + 0x0078, c.V0);
        prev = c.A2;
        c.A2 = (uint)((int)c.A2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A2, HostGprIndex.A2, 0x10, c.A2, prev);
        b.WriteU32(c.SP + 0x0010, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0010, 0);
        b.WriteU32(c.SP + 0x0014, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0014, 0);
        prev = c.V0;
        c.V0 = (uint)c.V0 + (uint)c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(HostGprIndex.V0, HostGprIndex.V0, HostGprIndex.S4, c.V0, prev, c.S4);
        c.A0 = b.ReadU32(c.V0 + 0x0010);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.A0, c.V0 + 0x0010, c.A0);
        c.A3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S0, c.A3);
        c.RA = 0x8001EEB8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        // TextSys_Word is called with 0x67 and returns a pointer in V0. That pointer becomes A0
        // for the next render, and the same happens with 0x68 further down.
        c.A0 = 0x0067;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.A0, c.A0);
        c.RA = 0x8001EEC0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.V0, c.A0);
        // S1 = S3+S5, using the raw values. The word is placed at S1-90, so S3=100 and S5=200 give
        // 210, and the low 16 bits are sign-extended afterwards, which gives the same result as
        // extending first.
        c.S1 = c.S3 + c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(HostGprIndex.S1, HostGprIndex.S3, HostGprIndex.S5, c.S1, c.S3, c.S5);
        c.A1 = c.S1 - 0x005A;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A1, HostGprIndex.S1, unchecked((short)(0xFFFFFFA6)), c.A1, c.S1);
        prev = c.A1;
        c.A1 = c.A1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        prev = c.A1;
        c.A1 = (uint)((int)c.A1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A1, HostGprIndex.A1, 0x10, c.A1, prev);
        c.S0 = c.S2 + 0x0006;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.S0, HostGprIndex.S2, unchecked((short)(0x0006)), c.S0, c.S2);
        prev = c.S0;
        c.S0 = c.S0 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S0, HostGprIndex.S0, 0x10, c.S0, prev);
        prev = c.S0;
        c.S0 = (uint)((int)c.S0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S0, HostGprIndex.S0, 0x10, c.S0, prev);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S0, c.A2);
        // This render takes its A3 from the first slot filled by CalcOnOffFade. S4 is reused as
        // the constant 2, which goes into the second stack word here and is A3 for the first two
        // squares.
        c.A3 = b.ReadU32(c.SP + 0x0018);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.A3, c.SP + 0x0018, c.A3);
        c.S4 = 0x0002;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.S4, c.S4);
        b.WriteU32(c.SP + 0x0010, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0010, 0);
        b.WriteU32(c.SP + 0x0014, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S4, c.SP + 0x0014, c.S4);
        c.RA = 0x8001EEF8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        c.A0 = 0x0068;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.A0, c.A0);
        c.RA = 0x8001EF00;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.V0, c.A0);
        // The second word sits 30 further left, at S3+S5-120. With the numbers above that is 180,
        // and it uses the same S2+6 position and the second slot at SP+0x1C. Note that S1 keeps
        // the shifted-left value until it is recomputed below.
        prev = c.S1;
        c.S1 = c.S1 - 0x001E;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.S1, HostGprIndex.S1, unchecked((short)(0xFFFFFFE2)), c.S1, prev);
        prev = c.S1;
        c.S1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S1, HostGprIndex.S1, 0x10, c.S1, prev);
        c.A1 = (uint)((int)c.S1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.A1, HostGprIndex.S1, 0x10, c.A1, c.S1);
        c.A3 = b.ReadU32(c.SP + 0x001C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.A3, c.SP + 0x001C, c.A3);
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S0, c.A2);
        b.WriteU32(c.SP + 0x0010, 0x00000000);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.ZERO, c.SP + 0x0010, 0);
        b.WriteU32(c.SP + 0x0014, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S4, c.SP + 0x0014, c.S4);
        c.RA = 0x8001EF24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.S6, c.A0);
        // S3, S5 and S2 are now sign-extended in place. S1 is rebuilt from the extended S3+S5, so
        // all the square coordinates work on 16-bit signed values.
        prev = c.S3;
        c.S3 = c.S3 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S3, HostGprIndex.S3, 0x10, c.S3, prev);
        prev = c.S3;
        c.S3 = (uint)((int)c.S3 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S3, HostGprIndex.S3, 0x10, c.S3, prev);
        prev = c.S5;
        c.S5 = c.S5 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S5, HostGprIndex.S5, 0x10, c.S5, prev);
        prev = c.S5;
        c.S5 = (uint)((int)c.S5 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S5, HostGprIndex.S5, 0x10, c.S5, prev);
        c.S1 = c.S3 + c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Add(HostGprIndex.S1, HostGprIndex.S3, HostGprIndex.S5, c.S1, c.S3, c.S5);
        // First square: A1=S1-120, A2=S2, A3=2, and stack word 0x13 (19). With S3=100 and S5=200
        // that is 180, which lines up with the second word's position.
        c.A1 = c.S1 - 0x0078;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A1, HostGprIndex.S1, unchecked((short)(0xFFFFFF88)), c.A1, c.S1);
        prev = c.S2;
        c.S2 = c.S2 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(HostGprIndex.S2, HostGprIndex.S2, 0x10, c.S2, prev);
        prev = c.S2;
        c.S2 = (uint)((int)c.S2 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(HostGprIndex.S2, HostGprIndex.S2, 0x10, c.S2, prev);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S2, c.A2);
        c.A3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S4, c.A3);
        c.S0 = 0x0013;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.S0, c.S0);
        b.WriteU32(c.SP + 0x0010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S0, c.SP + 0x0010, c.S0);
        c.RA = 0x8001EF5C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.S6, c.A0);
        // Second square: A1=S1-60 (240 in the example), with the same S2, 2 and 19 as the first.
        c.A1 = c.S1 - 0x003C;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.A1, HostGprIndex.S1, unchecked((short)(0xFFFFFFC4)), c.A1, c.S1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S2, c.A2);
        c.A3 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S4, c.A3);
        b.WriteU32(c.SP + 0x0010, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.S0, c.SP + 0x0010, c.S0);
        c.RA = 0x8001EF74;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        // Third square: A1=S3, A2=S2, A3=S5, and stack word 1.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.S6, c.A0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A1, HostGprIndex.S3, c.A1);
        c.A2 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A2, HostGprIndex.S2, c.A2);
        c.A3 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S5, c.A3);
        c.V0 = 0x00000001;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.V0, c.V0);
        b.WriteU32(c.SP + 0x0010, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.V0, c.SP + 0x0010, c.V0);
        c.RA = 0x8001EF90;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        c.A0 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A0, HostGprIndex.S6, c.A0);
        c.A1 = c.S3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A1, HostGprIndex.S3, c.A1);
        // Fourth square: the same S3 and S5 with A2=S2+19, reusing S0 still holding 0x13, and
        // stack word -1 (0xFFFFFFFF). This is the only call that gets a negative final argument.
        c.A2 = c.S2 + (uint)c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(HostGprIndex.A2, HostGprIndex.S2, HostGprIndex.S0, c.A2, c.S2, c.S0);
        c.A3 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(HostGprIndex.A3, HostGprIndex.S5, c.A3);
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.V0, c.V0);
        b.WriteU32(c.SP + 0x0010, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(HostGprIndex.V0, c.SP + 0x0010, c.V0);
        c.RA = 0x8001EFAC;
        if (Pgxp.CpuTracking) PgxpCpu.Const(HostGprIndex.RA, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        // Restores RA and S6–S0 from the slots they were saved to, then releases the 0x40-byte
        // frame. No value is set in V0, so whatever the last PSXDrawSquare call left there is what
        // the caller sees.
        c.RA = b.ReadU32(c.SP + 0x003C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.RA, c.SP + 0x003C, c.RA);
        c.S6 = b.ReadU32(c.SP + 0x0038);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S6, c.SP + 0x0038, c.S6);
        c.S5 = b.ReadU32(c.SP + 0x0034);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S5, c.SP + 0x0034, c.S5);
        c.S4 = b.ReadU32(c.SP + 0x0030);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S4, c.SP + 0x0030, c.S4);
        c.S3 = b.ReadU32(c.SP + 0x002C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S3, c.SP + 0x002C, c.S3);
        c.S2 = b.ReadU32(c.SP + 0x0028);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S2, c.SP + 0x0028, c.S2);
        c.S1 = b.ReadU32(c.SP + 0x0024);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S1, c.SP + 0x0024, c.S1);
        c.S0 = b.ReadU32(c.SP + 0x0020);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(HostGprIndex.S0, c.SP + 0x0020, c.S0);
        prev = c.SP;
        c.SP = c.SP + 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(HostGprIndex.SP, HostGprIndex.SP, 0x40, c.SP, prev);
    }
}
