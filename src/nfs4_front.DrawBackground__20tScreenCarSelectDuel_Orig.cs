/*
 * Draws one frame of the duel car-select background by running recompiled MIPS code against a CPU
 * register context c and memory m, with S1 holding the screen object passed in A0 for the whole
 * body. It sets up two draw areas, the second shifted down 128 lines, and in each it draws rounded
 * text boxes and makes indirect calls through a table reached from the word at S1+96. It also
 * fills a car-info buffer on the stack through GetStockCar and runs a timed brightness, upload and
 * turn-on cycle for two video walls, at S1+828 and S1+772, each keyed to a global count and a
 * stamp field. Callees share state only through c and m, so the registers set just before each
 * call form its argument list, and stack slots from SP+16 hold any extra arguments. When Pgxp CPU
 * tracking is on, each operation is followed by a matching PgxpCpu call that names MIPS register
 * numbers, and the sync locals keep each operand's value from before the operation for that call.
 */
namespace Recompiled;

public static unsafe partial class nfs4_front
{
    /* Stack: 0x118 bytes */
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawBackground__20tScreenCarSelectDuel_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Memory is cast once to PSMemory for the typed reads and writes below, while m itself is
        // still passed to every callee. The cast throws InvalidCastException if m is some other
        // IMemory implementation.
        var p = (RecompOne.Runtime.Memory.PSMemory)m;
        // Keeps SP from before the frame is allocated, so the tracker sees both the old and the
        // new stack pointer.
        uint sync = c.SP;
        // Allocates a 280-byte frame. It holds argument slots from SP+16 to SP+32, a rectangle at
        // SP+40, a car-info buffer from SP+48 (bytes up to SP+245 are touched here), a second
        // rectangle at SP+256, and saved registers from SP+264 to SP+276. The matching add at the
        // end releases all of it.
        c.SP = c.SP - 280;
        // Register 29 is SP. The mirror calls receive plain values rather than c, and with
        // tracking off they are skipped entirely.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-280), c.SP, sync);
        // S1 is saved before it is reused as the object pointer. S2, S0 and RA are saved a few
        // lines later, and all four are reloaded from these same slots just before the frame is
        // released.
        p.WriteU32(c.SP + 268, c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 268, c.S1);
        // The object pointer moves from A0 into S1, where it stays for the whole method. Every
        // field access below is an offset from it, and it survives the calls because S1 is a
        // callee-saved register.
        c.S1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
        // Upper half of a global base. The two loads that follow read words at negative offsets
        // from it, and these become A0 and A1 for Draw_GetDRAWENV__Fii.
        c.V0 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A0 = p.ReadU32(c.V0 - 6480);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 - 6480, c.A0);
        c.V0 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.A1 = p.ReadU32(c.V0 - 5476);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 5476, c.A1);
        // RA is stored only after the argument loads but before the first call overwrites it.
        // Moving a call above this store would lose the caller's return address, which is reloaded
        // from SP+276 at the end.
        p.WriteU32(c.SP + 276, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 276, c.RA);
        p.WriteU32(c.SP + 272, c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 272, c.S2);
        p.WriteU32(c.SP + 264, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 264, c.S0);
        // RA is set to the address just after the call site, as a MIPS jal would set it. Each
        // direct call below does the same with its own address.
        c.RA = 0x8003DB4C;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.Draw_GetDRAWENV__Fii(c, m);
        // Builds a fixed address plus 4. The word stored there points at the next free 12-byte
        // block; A0 reads it, and the pointer is later advanced by 12.
        c.T1 = 528482304;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
        uint sync1 = c.T1;
        c.T1 = c.T1 | 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)4, c.T1, sync1);
        // A3 becomes 0x00FFFFFF and, a few lines below, T0 becomes 0xFF000000. Together they split
        // a word into a 24-bit link field and an 8-bit top byte for the splice that follows.
        c.A3 = 16711680;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
        uint sync2 = c.A3;
        c.A3 = c.A3 | 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, sync2);
        uint sync3 = c.SP;
        // A1 points at a rectangle of four halfwords at SP+256, laid out as x, y, width and height
        // at offsets 0, 2, 4 and 6.
        c.A1 = c.SP + 256;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)256, c.A1, sync3);
        c.V1 = 7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        c.A0 = p.ReadU32(c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T1, c.A0);
        // S2 keeps the pointer returned by Draw_GetDRAWENV__Fii. Its halfword at +2 gives the y of
        // both draw areas, so S2 must not be reused before the second rectangle is built.
        c.S2 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
        // Writes 7 into the halfword at S1+284 before any drawing starts.
        p.WriteU16(c.S1 + 284, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.S1 + 284, c.V1);
        // First draw-area rectangle: x = 0, y = the halfword at S2+2, width = 512, and height = a
        // halfword read from a global. For example, y 0 and height 480 give a 512 by 480 area
        // starting at the top.
        p.WriteU16(c.SP + 256, (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 256, 0);
        // Only the low 16 bits are stored back at SP+258, so the width and extension of this read
        // do not change the stored y.
        c.V1 = p.ReadU16(c.S2 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S2 + 2, c.V1);
        c.V0 = 512;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 260, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 260, c.V0);
        c.V0 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU16(c.V0 - 4244);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V0 - 4244, c.V0);
        // A2 receives the word at the fixed address itself, 4 bytes below the free-block pointer.
        // It points at the head word that the new block is linked into.
        c.A2 = 528482304;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
        c.A2 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2, c.A2);
        c.T0 = 4278190080;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
        p.WriteU16(c.SP + 258, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 258, c.V1);
        p.WriteU16(c.SP + 262, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 262, c.V0);
        // First half of the splice. The block keeps the top byte of its first word and takes the
        // head word's low 24 bits as its link. For example, block word 0x03000000 with head
        // 0x00123456 becomes 0x03123456.
        c.V1 = p.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
        uint sync4 = c.V1;
        uint sync5 = c.T0;
        c.V1 = sync4 & sync5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 8, c.V1, sync4, sync5);
        uint sync6 = c.V0;
        uint sync7 = c.A3;
        c.V0 = sync6 & sync7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 7, c.V0, sync6, sync7);
        uint sync8 = c.V1;
        uint sync9 = c.V0;
        c.V1 = sync8 | sync9;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, sync8, sync9);
        p.WriteU32(c.A0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
        // The head is re-read after the block is written. Its top byte is kept and its low 24 bits
        // become the block's address, so the head now points at the new block. For example, head
        // 0x00123456 with the block at 0x800A0010 becomes 0x000A0010.
        c.V0 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
        uint sync10 = c.A0;
        // The free-block pointer at T1 advances 12 bytes before SetDrawArea_nfs4 runs, so the next
        // allocation does not overlap this block.
        c.V1 = c.A0 + 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, (short)12, c.V1, sync10);
        p.WriteU32(c.T1, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T1, c.V1);
        uint sync11 = c.A0;
        uint sync12 = c.A3;
        c.V1 = sync11 & sync12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 4, 7, c.V1, sync11, sync12);
        uint sync13 = c.V0;
        uint sync14 = c.T0;
        c.V0 = sync13 & sync14;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 8, c.V0, sync13, sync14);
        uint sync15 = c.V0;
        uint sync16 = c.V1;
        c.V0 = sync15 | sync16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, sync15, sync16);
        p.WriteU32(c.A2, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2, c.V0);
        c.RA = 0x8003DBD4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Called with A0 = the block just linked and A1 = the rectangle at SP+256.
        nfs4_nfs4.SetDrawArea_nfs4(c, m);
        // A1 = -1 is the second argument of TextValue__16tListIteratorCar7tPlayer; its first
        // argument, A0, is set a few lines below.
        c.A1 = 4294967295u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        c.V0 = 290;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // Builds the rectangle at SP+40 for the first rounded box: x 290, width 200 and height 12,
        // with y 130 stored just after the pointer load.
        p.WriteU16(c.SP + 40, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 40, c.V0);
        c.V0 = 200;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 44, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 44, c.V0);
        c.V0 = 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 46, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 46, c.V0);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // A0 receives a pointer loaded from a global; adding 5216 to it gives the first text
        // argument.
        c.A0 = p.ReadU32(c.V0 + 7904);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
        c.V0 = 130;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 42, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 42, c.V0);
        uint sync17 = c.A0;
        c.A0 = c.A0 + 5216;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)5216, c.A0, sync17);
        c.RA = 0x8003DC08;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        TextValue__16tListIteratorCar7tPlayer(c, m);
        uint sync18 = c.V0;
        // A left shift followed by an arithmetic right shift of 16 sign-extends the low halfword
        // of the result. For example, 0x0001FFFF becomes -1 and 0x00000050 stays 80. The result is
        // the first argument of DrawShape_NFS4RoundRectangle__FiR4RECTs.
        c.V0 = c.V0 << 16;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, sync18);
        uint sync19 = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 16, c.A0, sync19);
        uint sync20 = c.SP;
        c.A1 = c.SP + 40;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)40, c.A1, sync20);
        // The round-rectangle call gets A1 = SP+40 and A2 = 0.
        c.A2 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
        c.RA = 0x8003DC1C;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
        // GetStockCar__11tCarManagersR8tCarInfo gets A0 = a fixed global address, A1 = one
        // unsigned byte from another global, and A2 = the car-info buffer at SP+48 for it to fill.
        c.A0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        uint sync21 = c.A0;
        c.A0 = c.A0 + 21804;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)21804, c.A0, sync21);
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint sync22 = c.SP;
        // S0 keeps the buffer address across the call so that bytes written into the buffer can be
        // read back by offset afterwards.
        c.S0 = c.SP + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, (short)48, c.S0, sync22);
        c.A1 = p.ReadU8(c.V0 + 23509);
        // Byte loads are reported to the tracker only as an invalidation of the destination
        // register (5 here), so no tracked value is kept for them.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(5);
        c.A2 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 16, c.A2);
        c.RA = 0x8003DC38;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        GetStockCar__11tCarManagersR8tCarInfo(c, m);
        // The byte at buffer offset 4 serves as an index into the same buffer. The byte at offset
        // 175 plus that index is copied to offset 197, which is SP+245. For example, index 3
        // copies buffer offset 178.
        c.V0 = p.ReadU8(c.SP + 52);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        // A0 is reloaded with the object for UpdateOpponentVideoWall, and A1 gets the buffer a few
        // lines below.
        c.A0 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        uint sync23 = c.S0;
        uint sync24 = c.V0;
        c.V0 = sync23 + sync24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 16, 2, c.V0, sync23, sync24);
        c.V0 = p.ReadU8(c.V0 + 175);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        c.A1 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
        p.WriteU8(c.SP + 245, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 245, c.V0);
        c.RA = 0x8003DC54;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Runs after the copy to SP+245, so the callee sees the buffer with that byte already set.
        UpdateOpponentVideoWall__20tScreenCarSelectDuelR8tCarInfo(c, m);
        c.A0 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        uint sync25 = c.S1;
        // IsShapeFileLoaded__7tScreenR17tShapeInformation is called on the shape record at S1+936.
        // Its return value in V0 is overwritten straight away, and the test below reads the word
        // at S1+940 instead.
        c.A1 = c.S1 + 936;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 17, (short)936, c.A1, sync25);
        c.RA = 0x8003DC60;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
        // Builds flag A0 for the first upload. It is 0 when the word at S1+940 is zero, 0 when the
        // halfword at S1+848 is -1, and 0 when the global flag word is nonzero. Otherwise it is 1
        // only when at least 129 counts have passed since the stamp at S1+896.
        c.V0 = p.ReadU32(c.S1 + 940);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 940, c.V0);
        if (c.V0 == 0)
        {
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        }
        else
        {
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            // The halfword is sign-extended, so an all-ones value equals -1 here.
            c.V1 = (uint)(short)p.ReadU16(c.S1 + 848);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 848, c.V1);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // On this side A0 stays 0. Only V0 receives the base, and V0 is overwritten after the
            // join before anything reads it.
            if (c.V1 == c.V0)
            {
                c.V0 = 2147811328;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2147811328;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // Loads a pointer from a base plus 12028, then the word at +2264 of the pointed-to
                // object. A nonzero word leaves A0 at 0.
                c.V0 = p.ReadU32(c.V0 + 12028);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12028, c.V0);
                c.V0 = p.ReadU32(c.V0 + 2264);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
                if (c.V0 != 0)
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // Elapsed time is the global count minus the stamp at S1+896, compared as a
                    // signed value. With count 1000 and stamp 900, elapsed is 100, which is below
                    // 129, so A0 = 0. With stamp 800, elapsed is 200 and A0 = 1.
                    c.V0 = p.ReadU32(c.V0 - 4212);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 896);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 896, c.V1);
                    uint sync26 = c.V0;
                    uint sync27 = c.V1;
                    c.V0 = sync26 - sync27;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync26, sync27);
                    uint sync28 = c.V0;
                    // slti gives 1 when elapsed is below 129, and the xor with 1 turns that into 1
                    // when elapsed is 129 or more. A negative difference, where the stamp is ahead
                    // of the count, gives 0.
                    c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync28);
                    uint sync29 = c.V0;
                    c.A0 = c.V0 ^ 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 2, (ushort)1, c.A0, sync29);
                }
            }
        }
        // Both sides load the object into A0. Only a nonzero flag runs the upload block.
        if (c.A0 == 0)
        {
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        }
        else
        {
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            uint sync30 = c.S1;
            // UploadShapes__7tScreenR17tShapeInformationssss gets the object, the shape record at
            // S1+936, 0 and 65 in registers, plus 5 and 0 in the stack slots at SP+16 and SP+20.
            c.A1 = c.S1 + 936;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 17, (short)936, c.A1, sync30);
            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.A3 = 65u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.V0 = 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            p.WriteU32(c.SP + 16, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
            p.WriteU32(c.SP + 20, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 20, 0);
            c.RA = 0x8003DCD4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            UploadShapes__7tScreenR17tShapeInformationssss(c, m);
            uint sync31 = c.S1;
            c.A0 = c.S1 + 828;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)828, c.A0, sync31);
            // After the upload, the word at S1+932 is cleared, and TurnOn__10tVideoWall is called
            // on the wall at S1+828.
            p.WriteU32(c.S1 + 932, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 932, 0);
            c.RA = 0x8003DCE0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            TurnOn__10tVideoWall(c, m);
            // When the halfwords at S1+886 and S1+890 match, brightness is set with A1 = 128 and
            // A2 = 1. Otherwise only A0 is loaded.
            c.V1 = (uint)(short)p.ReadU16(c.S1 + 886);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 886, c.V1);
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 890);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 890, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 128u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.RA = 0x8003DD00;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SetBrightness__16tScreenCarSelectss(c, m);
            }
        }
        // The word at S1+924 grows by 3 each time this method runs. Both func_8003AC64 calls
        // receive it in the SP+28 slot. For example, 0 becomes 3 on one frame and 6 on the next.
        c.V0 = p.ReadU32(c.S1 + 924);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 924, c.V0);
        uint sync32 = c.V0;
        c.V0 = c.V0 + 3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)3, c.V0, sync32);
        p.WriteU32(c.S1 + 924, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 924, c.V0);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Re-reads the flag for the first wall through the pointer at base plus 12028, field
        // +2264.
        c.V0 = p.ReadU32(c.V0 + 12028);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12028, c.V0);
        // Clears the byte at SP+244, which is buffer offset 196, next to the byte copied to offset
        // 197.
        p.WriteU8(c.SP + 244, (byte)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 244, 0u);
        c.V0 = p.ReadU32(c.V0 + 2264);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        // When the flag is set and 129 or more counts have passed since the stamp at S1+896,
        // brightness is set to 0 with A2 = 1 and func_80037050 is called on S1+828. The stamp is
        // then reset to the current count, so another 129 counts from now are needed before this
        // fires again. When the flag is clear, only S0 is set.
        if (c.V0 == 0)
        {
            c.S0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        }
        else
        {
            c.S0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
            // S0 stays at the global base, so the count can be read again to refresh the stamp
            // after the calls.
            c.V0 = p.ReadU32(c.S0 - 4212);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 - 4212, c.V0);
            c.V1 = p.ReadU32(c.S1 + 896);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 896, c.V1);
            uint sync33 = c.V0;
            uint sync34 = c.V1;
            c.V0 = sync33 - sync34;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync33, sync34);
            uint sync35 = c.V0;
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync35);
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.RA = 0x8003DD54;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SetBrightness__16tScreenCarSelectss(c, m);
                uint sync36 = c.S1;
                c.A0 = c.S1 + 828;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)828, c.A0, sync36);
                c.RA = 0x8003DD5C;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                // Receives A0 = the wall at S1+828.
                func_80037050(c, m);
                c.V0 = p.ReadU32(c.S0 - 4212);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 - 4212, c.V0);
                // Stores the count read after both calls, not the one used in the comparison.
                p.WriteU32(c.S1 + 896, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 896, c.V0);
            }
        }
        // UpdateBrightness__16tScreenCarSelects runs on every path, with A1 = 1, the same value
        // passed as A2 to this wall's SetBrightness calls.
        c.A0 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        c.RA = 0x8003DD74;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        UpdateBrightness__16tScreenCarSelects(c, m);
        uint sync37 = c.SP;
        // Arguments for func_8003AC64: A0 = the car-info buffer, A1 = 278, A2 = 184, and A3 and
        // the SP+16 slot each take a 32-bit constant built from an upper and a lower half. The
        // slot at SP+20 gets the byte at S1+886, SP+24 gets 0, SP+28 gets the counter at S1+924,
        // and SP+32 gets 1.
        c.A0 = c.SP + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)48, c.A0, sync37);
        c.A1 = 278;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        c.A3 = 1071185920;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
        uint sync38 = c.A3;
        c.A3 = c.A3 | 39322;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, (ushort)39322, c.A3, sync38);
        c.V1 = 3239968768;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        uint sync39 = c.V1;
        c.V1 = c.V1 | 26214;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)26214, c.V1, sync39);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // Clears the word at a global base plus 5960 before each func_8003AC64 call.
        p.WriteU32(c.V0 + 5960, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 5960, 0);
        p.WriteU32(c.SP + 16, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16, c.V1);
        // Reads one unsigned byte at S1+886, the same address that is compared as a signed
        // halfword elsewhere.
        c.V0 = p.ReadU8(c.S1 + 886);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        c.A2 = 184;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        p.WriteU32(c.SP + 24, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24, 0);
        p.WriteU32(c.SP + 20, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V1 = p.ReadU32(c.S1 + 924);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 924, c.V1);
        c.V0 = 1u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.SP + 32, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 32, c.V0);
        p.WriteU32(c.SP + 28, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 28, c.V1);
        c.RA = 0x8003DDBC;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8003AC64(c, m);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU32(c.V0 + 12028);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12028, c.V0);
        c.V0 = p.ReadU32(c.V0 + 2264);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        // When the flag is clear, both halfwords at S1+886 and S1+890 are zero, and 129 or more
        // counts have passed since S1+896, the wall at S1+828 gets brightness 128 with A2 = 1 and
        // is turned on. The stamp is not reset on this path, and every other case makes no call.
        if (c.V0 == 0)
        {
            c.V1 = (uint)(short)p.ReadU16(c.S1 + 886);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 886, c.V1);
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 890);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 890, c.V0);
            if (c.V1 == c.V0)
            {
                // Equal but nonzero halfwords end the check here, with no call.
                if (c.V1 != 0)
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 4212);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 896);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 896, c.V1);
                    uint sync40 = c.V0;
                    uint sync41 = c.V1;
                    c.V0 = sync40 - sync41;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync40, sync41);
                    uint sync42 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync42);
                    // A1 = 128 is set on both sides, but only the side where elapsed is at least
                    // 129 makes calls.
                    if (c.V0 != 0)
                    {
                        c.A1 = 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                        c.A2 = 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                        c.RA = 0x8003DE1C;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        SetBrightness__16tScreenCarSelectss(c, m);
                        uint sync43 = c.S1;
                        c.A0 = c.S1 + 828;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)828, c.A0, sync43);
                        c.RA = 0x8003DE24;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        TurnOn__10tVideoWall(c, m);
                    }
                }
            }
        }
        // Indirect call: the word at S1+96 is a table pointer. The halfword at +128, added to S1,
        // becomes A0, and the word at +132 is the target address passed to Dispatcher.Call, with
        // A1 = 105.
        c.V0 = p.ReadU32(c.S1 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 96, c.V0);
        c.A1 = 105u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        c.A0 = (uint)(short)p.ReadU16(c.V0 + 128);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 128, c.A0);
        c.V0 = p.ReadU32(c.V0 + 132);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 132, c.V0);
        uint sync44 = c.S1;
        uint sync45 = c.A0;
        c.A0 = sync44 + sync45;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 17, 4, c.A0, sync44, sync45);
        c.RA = 0x8003DE40;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // The second draw area repeats the block allocation and splice from the start with a new
        // rectangle: y = the halfword at S2+2 plus 128, and height = the global halfword minus
        // 128. For example, y 0 and height 480 give y 128 and height 352.
        c.T1 = 528482304;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(9, c.T1);
        uint sync46 = c.T1;
        c.T1 = c.T1 | 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(9, 9, (ushort)4, c.T1, sync46);
        c.A3 = 16711680;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
        uint sync47 = c.A3;
        c.A3 = c.A3 | 65535;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, (ushort)65535, c.A3, sync47);
        uint sync48 = c.SP;
        c.A1 = c.SP + 256;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)256, c.A1, sync48);
        c.V0 = 512;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        c.A0 = p.ReadU32(c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T1, c.A0);
        // S0 holds the global base from here on. It serves for this height read and later for the
        // count reads, and as a callee-saved register it keeps its value through the calls.
        c.S0 = 2148794368;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        p.WriteU16(c.SP + 256, (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 256, 0);
        c.V1 = p.ReadU16(c.S2 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S2 + 2, c.V1);
        c.T0 = 4278190080;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
        p.WriteU16(c.SP + 260, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 260, c.V0);
        c.V0 = p.ReadU16(c.S0 - 4244);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 - 4244, c.V0);
        c.A2 = 528482304;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
        c.A2 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2, c.A2);
        uint sync49 = c.V1;
        // The arithmetic is 32-bit, but only the low 16 bits are stored. A height below 128
        // therefore wraps: 100 minus 128 is stored as 0xFFE4.
        c.V1 = c.V1 + 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)128, c.V1, sync49);
        uint sync50 = c.V0;
        c.V0 = c.V0 - 128;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-128), c.V0, sync50);
        p.WriteU16(c.SP + 258, (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 258, c.V1);
        p.WriteU16(c.SP + 262, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 262, c.V0);
        // Same splice as before: the new block takes the head's 24-bit link, the head then points
        // at the block, and the word at T1 advances 12 bytes.
        c.V1 = p.ReadU32(c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A0, c.V1);
        c.V0 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
        uint sync51 = c.V1;
        uint sync52 = c.T0;
        c.V1 = sync51 & sync52;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 8, c.V1, sync51, sync52);
        uint sync53 = c.V0;
        uint sync54 = c.A3;
        c.V0 = sync53 & sync54;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 7, c.V0, sync53, sync54);
        uint sync55 = c.V1;
        uint sync56 = c.V0;
        c.V1 = sync55 | sync56;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, sync55, sync56);
        p.WriteU32(c.A0, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A0, c.V1);
        c.V0 = p.ReadU32(c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
        uint sync57 = c.A0;
        c.V1 = c.A0 + 12;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 4, (short)12, c.V1, sync57);
        p.WriteU32(c.T1, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T1, c.V1);
        uint sync58 = c.A0;
        uint sync59 = c.A3;
        c.V1 = sync58 & sync59;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 4, 7, c.V1, sync58, sync59);
        uint sync60 = c.V0;
        uint sync61 = c.T0;
        c.V0 = sync60 & sync61;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 8, c.V0, sync60, sync61);
        uint sync62 = c.V0;
        uint sync63 = c.V1;
        c.V0 = sync62 | sync63;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, sync62, sync63);
        p.WriteU32(c.A2, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A2, c.V0);
        c.RA = 0x8003DEC4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        nfs4_nfs4.SetDrawArea_nfs4(c, m);
        // PSXDrawSquare__Fiiiii gets x 0, y 0, A2 = half the global height word, A3 = width 512,
        // and the same half again in the SP+16 slot.
        c.A0 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
        c.A1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
        // Reads the full 32-bit word at this global address, whereas the draw-area heights read
        // only a halfword.
        c.A2 = p.ReadU32(c.S0 - 4244);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 - 4244, c.A2);
        c.A3 = 512u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
        uint sync64 = c.A2;
        // The halving rounds toward zero because the sign bit is added before the arithmetic
        // shift. For example, 480 gives 240, 7 gives 3, and -5 gives -2.
        c.V0 = c.A2 >> 31;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 6, 31, c.V0, sync64);
        uint sync65 = c.A2;
        uint sync66 = c.V0;
        c.A2 = sync65 + sync66;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 6, 2, c.A2, sync65, sync66);
        uint sync67 = c.A2;
        c.A2 = (uint)((int)c.A2 >> 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 1, c.A2, sync67);
        p.WriteU32(c.SP + 16, c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(6, c.SP + 16, c.A2);
        c.RA = 0x8003DEE8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        // Indirect call through table entry +104/+108 with A1 = the car-info buffer. Its result is
        // kept in S2 and decides both the box drawn next and the swap upload near the end.
        c.V0 = p.ReadU32(c.S1 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 96, c.V0);
        uint sync68 = c.SP;
        c.A1 = c.SP + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)48, c.A1, sync68);
        c.A0 = (uint)(short)p.ReadU16(c.V0 + 104);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 104, c.A0);
        c.V0 = p.ReadU32(c.V0 + 108);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 108, c.V0);
        uint sync69 = c.S1;
        uint sync70 = c.A0;
        c.A0 = sync69 + sync70;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 17, 4, c.A0, sync69, sync70);
        c.RA = 0x8003DF04;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.S2 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
        // A zero result writes 0xFF to the first byte of the buffer, since V0 = -1 is truncated to
        // a byte. The base loaded into V0 just before is overwritten.
        if (c.S2 == 0)
        {
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            p.WriteU8(c.SP + 48, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 48, c.V0);
        }
        else
        {
            // A nonzero result draws a second rounded box. A global byte picks the text source: A0
            // = a global pointer plus 4812 when the byte is nonzero, or plus 4460 when it is zero.
            // Both sides store y 25 in the rectangle at SP+40 and pass A1 = -1.
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = p.ReadU8(c.V0 + 23010);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 25u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 != 0)
            {
                p.WriteU16(c.SP + 42, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 42, c.V0);
                c.V0 = 2147811328;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = p.ReadU32(c.V0 + 7904);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                c.A1 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                uint sync72 = c.A0;
                c.A0 = c.A0 + 4812;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)4812, c.A0, sync72);
            }
            else
            {
                p.WriteU16(c.SP + 42, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 42, c.V0);
                c.V0 = 2147811328;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = p.ReadU32(c.V0 + 7904);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 7904, c.A0);
                c.A1 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                uint sync71 = c.A0;
                c.A0 = c.A0 + 4460;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)4460, c.A0, sync71);
            }
            c.RA = 0x8003DF4C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The rectangle keeps the x, width and height stored at SP+40 earlier, unless a callee
            // changed them, because only y is rewritten here.
            TextValue__16tListIteratorCar7tPlayer(c, m);
            // The result is sign-extended from its low halfword again before being passed as the
            // first argument of the round-rectangle call.
            uint sync73 = c.V0;
            c.V0 = c.V0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, sync73);
            uint sync74 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 16, c.A0, sync74);
            uint sync75 = c.SP;
            c.A1 = c.SP + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)40, c.A1, sync75);
            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x8003DF60;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            DrawShape_NFS4RoundRectangle__FiR4RECTs(c, m);
        }
        // Runs whatever S2 was: an indirect call through table entry +96/+100 with A1 = the
        // buffer.
        c.V0 = p.ReadU32(c.S1 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 96, c.V0);
        uint sync76 = c.SP;
        c.A1 = c.SP + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, (short)48, c.A1, sync76);
        c.A0 = (uint)(short)p.ReadU16(c.V0 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 96, c.A0);
        c.V0 = p.ReadU32(c.V0 + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 100, c.V0);
        uint sync77 = c.S1;
        uint sync78 = c.A0;
        c.A0 = sync77 + sync78;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 17, 4, c.A0, sync77, sync78);
        c.RA = 0x8003DF8C;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // The second wall's cycle mirrors the first, but with a flag pointer at base plus 12024,
        // the stamp at S1+892, the wall at S1+772, and A2 = 0 in its brightness calls.
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU32(c.V0 + 12024);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12024, c.V0);
        c.V0 = p.ReadU32(c.V0 + 2264);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        if (c.V0 == 0)
        {
            c.S0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
        }
        else
        {
            c.S0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
            c.V0 = p.ReadU32(c.S0 - 4212);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 - 4212, c.V0);
            c.V1 = p.ReadU32(c.S1 + 892);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 892, c.V1);
            uint sync79 = c.V0;
            uint sync80 = c.V1;
            c.V0 = sync79 - sync80;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync79, sync80);
            uint sync81 = c.V0;
            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync81);
            // When fewer than 129 counts have passed, only A0 is loaded. Otherwise brightness is
            // set to 0, func_80037050 runs on S1+772, and the stamp at S1+892 is reset.
            if (c.V0 != 0)
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 5, c.A2);
                c.RA = 0x8003DFD0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                SetBrightness__16tScreenCarSelectss(c, m);
                uint sync82 = c.S1;
                c.A0 = c.S1 + 772;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)772, c.A0, sync82);
                c.RA = 0x8003DFD8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80037050(c, m);
                c.V0 = p.ReadU32(c.S0 - 4212);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 - 4212, c.V0);
                p.WriteU32(c.S1 + 892, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 892, c.V0);
            }
        }
        // UpdateBrightness__16tScreenCarSelects with A1 = 0 for this wall.
        c.A0 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.RA = 0x8003DFF0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        UpdateBrightness__16tScreenCarSelects(c, m);
        uint sync83 = c.SP;
        // Second func_8003AC64 call: the same buffer, constants and counter as the first, but with
        // A2 = 79, the byte at S1+884 in SP+20, and 0 in SP+32.
        c.A0 = c.SP + 48;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)48, c.A0, sync83);
        c.A3 = 1071185920;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
        uint sync84 = c.A3;
        c.A3 = c.A3 | 39322;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(7, 7, (ushort)39322, c.A3, sync84);
        c.V1 = 3239968768;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        uint sync85 = c.V1;
        c.V1 = c.V1 | 26214;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, (ushort)26214, c.V1, sync85);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        p.WriteU32(c.V0 + 5960, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 5960, 0);
        p.WriteU32(c.SP + 16, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 16, c.V1);
        c.V0 = p.ReadU8(c.S1 + 884);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        c.A1 = 278;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        p.WriteU32(c.SP + 24, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 24, 0);
        p.WriteU32(c.SP + 20, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 20, c.V0);
        c.V0 = p.ReadU32(c.S1 + 924);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 924, c.V0);
        c.A2 = 79u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        p.WriteU32(c.SP + 32, 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 32, 0);
        p.WriteU32(c.SP + 28, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 28, c.V0);
        c.RA = 0x8003E034;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        func_8003AC64(c, m);
        c.V0 = 2147811328;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = p.ReadU32(c.V0 + 12024);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12024, c.V0);
        c.V0 = p.ReadU32(c.V0 + 2264);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
        // When this flag is clear, both halfwords at S1+884 and S1+888 are zero, and 129 or more
        // counts have passed since S1+892, the wall at S1+772 gets brightness 128 if the byte at
        // SP+55 (buffer offset 7) is nonzero, or 32 otherwise, with A2 = 0, and is turned on.
        if (c.V0 == 0)
        {
            c.V1 = (uint)(short)p.ReadU16(c.S1 + 884);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 884, c.V1);
            c.V0 = (uint)(short)p.ReadU16(c.S1 + 888);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 888, c.V0);
            if (c.V1 == c.V0)
            {
                if (c.V1 != 0)
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148794368;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 - 4212);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                    c.V1 = p.ReadU32(c.S1 + 892);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 892, c.V1);
                    uint sync86 = c.V0;
                    uint sync87 = c.V1;
                    c.V0 = sync86 - sync87;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync86, sync87);
                    uint sync88 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync88);
                    if (c.V0 == 0)
                    {
                        c.V0 = p.ReadU8(c.SP + 55);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                        if (c.V0 == 0)
                        {
                            // A1 is set to 32 on both sides, and the nonzero side then overwrites
                            // it with 128.
                            c.A1 = 32u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = 32u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.A1 = 128u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        }
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                        c.A2 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                        c.RA = 0x8003E0A8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        SetBrightness__16tScreenCarSelectss(c, m);
                        uint sync89 = c.S1;
                        c.A0 = c.S1 + 772;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)772, c.A0, sync89);
                        c.RA = 0x8003E0B0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        TurnOn__10tVideoWall(c, m);
                    }
                }
            }
        }
        // Runs only when the table call at +104/+108 returned nonzero. It repeats the upload test
        // from the first wall, but on the shape record at S1+40 (word at S1+44), the halfword at
        // S1+792, the flag at base plus 12024, and the stamp at S1+892.
        if (c.S2 != 0)
        {
            c.A0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
            uint sync90 = c.S1;
            c.A1 = c.S1 + 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 17, (short)40, c.A1, sync90);
            c.RA = 0x8003E0C4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            c.V0 = p.ReadU32(c.S1 + 44);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 44, c.V0);
            if (c.V0 == 0)
            {
                c.A0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                c.A0 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 792);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 792, c.V1);
                c.V0 = 4294967295u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // A halfword of -1 at S1+792 leaves A0 at 0, so no upload runs.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147811328;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = p.ReadU32(c.V0 + 12024);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 12024, c.V0);
                    c.V0 = p.ReadU32(c.V0 + 2264);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 2264, c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148794368;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        // Same rule as before: A0 becomes 1 only when the count minus the stamp at
                        // S1+892 is 129 or more.
                        c.V0 = p.ReadU32(c.V0 - 4212);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 4212, c.V0);
                        c.V1 = p.ReadU32(c.S1 + 892);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 892, c.V1);
                        uint sync91 = c.V0;
                        uint sync92 = c.V1;
                        c.V0 = sync91 - sync92;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, sync91, sync92);
                        uint sync93 = c.V0;
                        c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)129, c.V0, sync93);
                        uint sync94 = c.V0;
                        c.A0 = c.V0 ^ 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 2, (ushort)1, c.A0, sync94);
                    }
                }
            }
            // The upload here goes through UploadSwapShapes__7tScreeni with A1 = 5, after which
            // the wall at S1+772 is turned on. The word at S1+932 is not cleared on this path, and
            // the stamp is not refreshed.
            if (c.A0 != 0)
            {
                c.A0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 5u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.RA = 0x8003E128;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                UploadSwapShapes__7tScreeni(c, m);
                uint sync95 = c.S1;
                c.A0 = c.S1 + 772;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 17, (short)772, c.A0, sync95);
                c.RA = 0x8003E130;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                TurnOn__10tVideoWall(c, m);
                // Brightness follows only when the halfwords at S1+888 and S1+884 match. It is 128
                // if the byte at SP+55 is nonzero, otherwise 32, with A2 = 0.
                c.V1 = (uint)(short)p.ReadU16(c.S1 + 888);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S1 + 888, c.V1);
                c.V0 = (uint)(short)p.ReadU16(c.S1 + 884);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 884, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = p.ReadU8(c.SP + 55);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        c.A1 = 32u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        c.A1 = 32u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                        c.A1 = 128u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                    }
                    c.A0 = c.S1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    c.RA = 0x8003E164;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    SetBrightness__16tScreenCarSelectss(c, m);
                }
            }
        }
        // Last indirect call, through table entry +80/+84 with A1 = 0, made after all drawing and
        // wall updates.
        c.V0 = p.ReadU32(c.S1 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 96, c.V0);
        c.A1 = 0u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
        c.A0 = (uint)(short)p.ReadU16(c.V0 + 80);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0 + 80, c.A0);
        c.V0 = p.ReadU32(c.V0 + 84);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 84, c.V0);
        uint sync96 = c.S1;
        uint sync97 = c.A0;
        c.A0 = sync96 + sync97;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 17, 4, c.A0, sync96, sync97);
        c.RA = 0x8003E180;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        // Restores RA, S2, S1 and S0 from the frame and releases the 280 bytes. There is no early
        // return, so every path ends here.
        c.RA = p.ReadU32(c.SP + 276);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 276, c.RA);
        c.S2 = p.ReadU32(c.SP + 272);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 272, c.S2);
        c.S1 = p.ReadU32(c.SP + 268);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 268, c.S1);
        c.S0 = p.ReadU32(c.SP + 264);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 264, c.S0);
        uint sync98 = c.SP;
        c.SP = c.SP + 280;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)280, c.SP, sync98);
    }
}
