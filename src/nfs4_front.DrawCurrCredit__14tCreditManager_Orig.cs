/*
 * Draws the entry chosen by the object pointer passed in A0. It first draws a shape whose index is
 * 230 plus the last decimal digit of a global counter shifted right by 4. It then draws a title
 * and a second heading from a 324-byte record picked by the object's index. Next it draws a body
 * string one line at a time, where leading marker bytes on each line change how that line is
 * handled. Finally, when the object enables them, it draws up to two bars whose lengths grow with
 * the gap between a global word and a word kept in the object. All state lives in the emulated
 * MIPS registers of CpuContext and in PSMemory: arguments go in A0–A3 plus stack words from SP+16,
 * and results come back in V0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Expects A0 to point at an object with these words: at +0, the base of an array of
        /// 324-byte records; at +28, the index into that array; at +8, the second argument to the
        /// colour fades; at +40, the bar enable; at +48, the bar reference. S1 holds the record
        /// address for most of the method, S3 is the running text row, and S7 carries the body
        /// column in its upper 16 bits. The callee-saved registers and RA are stored on entry and
        /// restored just before the single return, so the caller sees them unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawCurrCredit__14tCreditManager_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory, so
            // this method only runs against the PlayStation memory model.
            var ram = (PSMemory)m;
            // prev, lhs and rhs keep an instruction's inputs before the destination register is
            // overwritten, so the PGXP tracker can be given both the operands and the result.
            uint prev, lhs, rhs;
            long product;
            // Opens a 416-byte frame. SP+16..+35 hold outgoing stack arguments and SP+40 starts
            // the shape parameter block. SP+64..+71 hold four halfwords passed by address as a
            // rectangle, and SP+72 starts the body text buffer. SP+368 holds the body column
            // halfword and SP+376..+412 hold the saved registers.
            prev = c.SP; c.SP = c.SP - 416;
            // Each guarded PgxpCpu call mirrors the operation just before it into the precision
            // tracker and leaves the emulated registers and memory untouched. When editing, keep
            // each one next to the operation it describes and give it the same register numbers
            // and values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -416, c.SP, prev);
            // Together with the OR of 26215 below, V1 becomes 0x66666667. A signed multiply by
            // this value followed by a shift of HI acts as a truncating division, used here to
            // split off the last decimal digit.
            c.V1 = 1717960704u;
            // $3 = lui($1, 26214)
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V1; c.V1 = c.V1 | 26215;
            // $3 = ori($3, $3, 26215)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 26215, c.V1, prev);
            // Reads a global word located 4212 bytes below 0x80140000. The bar code at the end
            // reads the same word again, because every call in between may have changed it.
            c.T0 = ram.ReadU32(c.V0 - 4212);
            // $8 = lw($2, -4212($2))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, (uint)(c.V0 - 4212), c.T0);
            // Builds a constant and stores it at SP+44, the second word of the parameter block
            // that starts at SP+40. The address of that block is passed to DrawShapeExtended as
            // its seventh argument, through the stack slot at SP+24.
            c.V0 = 13500416u;
            // $2 = lui($2, 206)
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0; c.V0 = c.V0 | 51268;
            // $2 = ori($2, $2, 51268)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 51268, c.V0, prev);
            // Together with A2 and A3 set just below, these are fixed arguments for
            // DrawShapeExtended: A1 gets 1040, and both A2 and A3 get 16.
            c.A1 = 1040u;
            // $5 = addiu($0, $0, 1040)
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 16u;
            // $6 = addiu($0, $0, 16)
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = c.A2;
            // $7 = addu($0, $6, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
            ram.WriteU32(c.SP + 44, c.V0);
            // sw $2, 44($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 44), c.V0);
            // V0 becomes the address SP+40. This is the pointer to the parameter block, and it is
            // stored at SP+24 once the registers have been saved.
            prev = c.SP;
            c.V0 = c.SP + 40;
            // $2 = addiu($29, $29, 40)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 40, c.V0, prev);
            // Saves RA, FP and S0–S7 high in the frame. The body of the method keeps live values
            // in these registers across many calls, and RA is reloaded with a new value before
            // each call, so all of them must be put back before returning.
            ram.WriteU32(c.SP + 412, c.RA);
            // sw $31, 412($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 412), c.RA);
            ram.WriteU32(c.SP + 408, c.FP);
            // sw $30, 408($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, (uint)(c.SP + 408), c.FP);
            ram.WriteU32(c.SP + 404, c.S7);
            // sw $23, 404($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (uint)(c.SP + 404), c.S7);
            // Stores the object pointer in the caller's argument slot just above this frame. A0
            // and T1 do not survive the calls, so every later access to the object reloads the
            // pointer from SP+416 into T1.
            ram.WriteU32(c.SP + 416, c.A0);
            // sw $4, 416($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.SP + 416), c.A0);
            prev = c.T0;
            // The arithmetic shift keeps the sign, so a negative counter stays negative here and
            // its remainder below comes out negative too.
            c.A0 = (uint)((int)c.T0 >> 4);
            // $4 = sra($8, 4)
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 8, 4, c.A0, prev);
            // Signed 64-bit multiply, as MIPS mult does: LO gets the low word and HI the high
            // word. Only HI is used afterwards. HI shifted right by 2 is the quotient by 10,
            // rounded toward minus infinity.
            lhs = c.A0;
            rhs = c.V1;
            product = (long)(int)lhs * (long)(int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            // $hi_lo = mult($4, $3)
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, lhs, rhs, true);
            ram.WriteU32(c.SP + 400, c.S6);
            // sw $22, 400($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (uint)(c.SP + 400), c.S6);
            ram.WriteU32(c.SP + 396, c.S5);
            // sw $21, 396($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (uint)(c.SP + 396), c.S5);
            ram.WriteU32(c.SP + 392, c.S4);
            // sw $20, 392($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (uint)(c.SP + 392), c.S4);
            ram.WriteU32(c.SP + 388, c.S3);
            // sw $19, 388($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 388), c.S3);
            ram.WriteU32(c.SP + 384, c.S2);
            // sw $18, 384($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 384), c.S2);
            ram.WriteU32(c.SP + 380, c.S1);
            // sw $17, 380($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 380), c.S1);
            ram.WriteU32(c.SP + 376, c.S0);
            // sw $16, 376($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 376), c.S0);
            // Stack arguments for DrawShapeExtended: the words at SP+16 and SP+20 are zero, and
            // SP+24 holds the pointer to the block at SP+40.
            ram.WriteU32(c.SP + 16, 0u);
            // sw $0, 16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
            ram.WriteU32(c.SP + 20, 0u);
            // sw $0, 20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20), 0u);
            ram.WriteU32(c.SP + 24, c.V0);
            // sw $2, 24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
            prev = c.T0;
            // T0 becomes a sign mask: 0 for a non-negative counter, or all ones for a negative
            // one. Subtracting it from the rounded-down quotient adds 1 for negative values, which
            // turns floor division into division that truncates toward zero.
            c.T0 = (uint)((int)c.T0 >> 31);
            // $8 = sra($8, 31)
            if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 31, c.T0, prev);
            c.T1 = c.HI;
            // $9 = mfhi()
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            prev = c.T1;
            c.V1 = (uint)((int)c.T1 >> 2);
            // $3 = sra($9, 2)
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.T0;
            c.V1 = lhs - rhs;
            // $3 = subu($3, $8)
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, lhs, rhs);
            prev = c.V1;
            // Forms quotient×10 as ((q<<2)+q)<<1, so that A0 minus this value is the remainder,
            // which lies in −9..9.
            c.V0 = c.V1 << 2;
            // $2 = sll($3, 2)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            // $2 = addu($2, $3)
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 1;
            // $2 = sll($2, 1)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            // $4 = subu($4, $2)
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
            prev = c.A0;
            // Worked example: a counter of 912 gives 912>>4 = 57, quotient 5, remainder 57−50 = 7,
            // so A0 = 237. A counter giving −57 yields quotient −5, remainder −7, so A0 = 223.
            c.A0 = c.A0 + 230;
            // $4 = addiu($4, $4, 230)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 230, c.A0, prev);
            // RA is set to the address that a jal at this point would leave. This happens before
            // every direct call, so that any callee which saves or inspects RA sees a consistent
            // value. Control still returns here through the C# call itself.
            c.RA = 2147705616u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            // Reloads the object pointer, because DrawShapeExtended may have changed T1.
            c.T1 = ram.ReadU32(c.SP + 416);
            // $9 = lw($sp, 416($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
            c.A0 = 1u;
            // $4 = addiu($0, $0, 1)
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Reads the record index from the object at +28. The next shifts and adds compute
            // index×324 as ((i×5)<<4 + i)<<2. For example, index 3 gives an offset of 972 bytes
            // from the record base.
            c.V1 = ram.ReadU32(c.T1 + 28);
            // $3 = lw($9, 28($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.T1 + 28), c.V1);
            c.A1 = c.A0;
            // $5 = addu($0, $4, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            prev = c.V1;
            c.V0 = c.V1 << 2;
            // $2 = sll($3, 2)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            // $2 = addu($2, $3)
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = c.V0 << 4;
            // $2 = sll($2, 4)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            // $2 = addu($2, $3)
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            // The record base comes from the object at +0. S1 becomes the address of the current
            // record and keeps it through all the text drawing. Only the second bar computation at
            // the end reuses S1 for another value.
            c.V1 = ram.ReadU32(c.T1);
            // $3 = lw($9, 0($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T1, c.V1);
            prev = c.V0;
            c.V0 = c.V0 << 2;
            // $2 = sll($2, 2)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.S1 = lhs + rhs;
            // $17 = addu($3, $2)
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, lhs, rhs);
            c.RA = 2147705664u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls FETextRender_SetABR with A0 = 1 and A1 = 1 before any text is drawn. The call
            // after the body loop passes 0 and 0.
            FETextRender_SetABR__Fib(c, m);
            c.T1 = ram.ReadU32(c.SP + 416);
            // $9 = lw($sp, 416($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
            c.A1 = ram.ReadU32(c.T1 + 8);
            // $5 = lw($9, 8($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T1 + 8), c.A1);
            // S3 starts as the unsigned halfword at record+14, the row used by the second heading.
            // It then becomes the running row for the body lines.
            c.S3 = ram.ReadU16(c.S1 + 14);
            // $19 = lhu($17, 14($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(19, (uint)(c.S1 + 14), c.S3);
            prev = 0u;
            // The title colour is the result of two chained fades: CalcFadeVal(48830, object+8),
            // whose result is then passed as CalcFadeVal(result, 40). The final value is kept in
            // S0.
            c.A0 = 48830u;
            // $4 = ori($0, $0, 48830)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 48830, c.A0, prev);
            c.RA = 2147705688u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            c.A0 = c.V0;
            // $4 = addu($0, $2, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 40u;
            // $5 = addiu($0, $0, 40)
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147705700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            // Runs the same two-step fade chain again, with the object's +8 word reread from
            // memory. The result goes to S2 and is the colour of the second heading.
            c.T1 = ram.ReadU32(c.SP + 416);
            // $9 = lw($sp, 416($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
            prev = 0u;
            c.A0 = 48830u;
            // $4 = ori($0, $0, 48830)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, 48830, c.A0, prev);
            c.A1 = ram.ReadU32(c.T1 + 8);
            // $5 = lw($9, 8($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T1 + 8), c.A1);
            c.S0 = c.V0;
            // $16 = addu($0, $2, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2147705720u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            c.A0 = c.V0;
            // $4 = addu($0, $2, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 40u;
            // $5 = addiu($0, $0, 40)
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147705732u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            // A third colour, made from one fade of 0x787878 with the object's +8 word. It ends up
            // in FP and is used for the body lines and the fixed-text line.
            c.A0 = 7864320u;
            // $4 = lui($0, 120)
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.T1 = ram.ReadU32(c.SP + 416);
            // $9 = lw($sp, 416($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
            prev = c.A0;
            c.A0 = c.A0 | 30840;
            // $4 = ori($4, $4, 30840)
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 30840, c.A0, prev);
            c.A1 = ram.ReadU32(c.T1 + 8);
            // $5 = lw($9, 8($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T1 + 8), c.A1);
            c.S2 = c.V0;
            // $18 = addu($0, $2, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            c.RA = 2147705756u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CalcFadeVal__Fii(c, m);
            // The signed halfword at record+10 selects how the title is drawn: zero means a
            // single-line FullTextRGB, and nonzero means a word-wrapped draw that uses this value
            // as the rectangle's third field.
            c.V1 = (uint)(short)ram.ReadU16(c.S1 + 10);
            // $3 = lh($17, 10($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 10), c.V1);
            if (c.V1 == 0u)
            {
                // Copied to FP in both branches before any call, because the TextSys_Word call
                // that comes next overwrites V0.
                c.FP = c.V0;
                // $30 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                // The text id is the signed halfword at record+0 plus 1301. TextSys_Word returns
                // in V0 the string pointer that is then drawn.
                c.A0 = (uint)(short)ram.ReadU16(c.S1);
                // $4 = lh($17, 0($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)c.S1, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147705872u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // FullTextRGB receives: A0 = the text; A1 and A2 = the signed halfwords at
                // record+4 and record+6; A3 = colour S0; the stack word at SP+16 = 0; and the
                // stack word at SP+20 = the signed halfword at record+8.
                c.A1 = (uint)(short)ram.ReadU16(c.S1 + 4);
                // $5 = lh($17, 4($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1 + 4), c.A1);
                c.A2 = (uint)(short)ram.ReadU16(c.S1 + 6);
                // $6 = lh($17, 6($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.S1 + 6), c.A2);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                ram.WriteU32(c.SP + 16, 0u);
                // sw $0, 16($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 8);
                // $2 = lh($17, 8($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 8), c.V0);
                c.A3 = c.S0;
                // $7 = addu($0, $16, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                ram.WriteU32(c.SP + 20, c.V0);
                // sw $2, 20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                c.RA = 2147705904u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c, m);
            }
            else
            {
                c.FP = c.V0;
                // $30 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                // Fills the four-halfword block at SP+64 with record+4, record+6, record+10 (known
                // to be nonzero in this branch) and the constant 100. Its address goes in A1.
                c.V0 = ram.ReadU16(c.S1 + 4);
                // $2 = lhu($17, 4($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 4), c.V0);
                ram.WriteU16(c.SP + 64, (ushort)c.V0);
                // sh $2, 64($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 64), c.V0);
                c.V0 = ram.ReadU16(c.S1 + 6);
                // $2 = lhu($17, 6($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 6), c.V0);
                ram.WriteU16(c.SP + 66, (ushort)c.V0);
                // sh $2, 66($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 66), c.V0);
                c.V1 = ram.ReadU16(c.S1 + 10);
                // $3 = lhu($17, 10($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 10), c.V1);
                c.V0 = 100u;
                // $2 = addiu($0, $0, 100)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 70, (ushort)c.V0);
                // sh $2, 70($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 70), c.V0);
                ram.WriteU16(c.SP + 68, (ushort)c.V1);
                // sh $3, 68($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 68), c.V1);
                c.A0 = (uint)(short)ram.ReadU16(c.S1);
                // $4 = lh($17, 0($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)c.S1, c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147705824u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 64;
                // $5 = addiu($sp, $sp, 64)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, prev);
                // The wrapped call receives the text, the rectangle address, colour S0, the signed
                // halfword at record+8 in A3, and zeros in both stack words. Its return value is
                // discarded for the title.
                c.A3 = (uint)(short)ram.ReadU16(c.S1 + 8);
                // $7 = lh($17, 8($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.S1 + 8), c.A3);
                c.A2 = c.S0;
                // $6 = addu($0, $16, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                ram.WriteU32(c.SP + 16, 0u);
                // sw $0, 16($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                ram.WriteU32(c.SP + 20, 0u);
                // sw $0, 20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20), 0u);
                c.RA = 2147705852u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
            }
            // The signed halfword at record+18 chooses between a wrapped and a single-line second
            // heading. This mirrors the title, but uses the fields at +2, +12, +14, +16 and +18
            // and colour S2.
            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 18);
            // $2 = lh($17, 18($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 18), c.V0);
            if (c.V0 != 0u)
            {
                // The rectangle is rebuilt at SP+64, overwriting the title's rectangle, from
                // record+12, record+14, record+18 and 100.
                c.V0 = ram.ReadU16(c.S1 + 12);
                // $2 = lhu($17, 12($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 12), c.V0);
                ram.WriteU16(c.SP + 64, (ushort)c.V0);
                // sh $2, 64($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 64), c.V0);
                c.V0 = ram.ReadU16(c.S1 + 14);
                // $2 = lhu($17, 14($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 14), c.V0);
                ram.WriteU16(c.SP + 66, (ushort)c.V0);
                // sh $2, 66($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 66), c.V0);
                c.V1 = ram.ReadU16(c.S1 + 18);
                // $3 = lhu($17, 18($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 18), c.V1);
                c.V0 = 100u;
                // $2 = addiu($0, $0, 100)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ram.WriteU16(c.SP + 70, (ushort)c.V0);
                // sh $2, 70($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 70), c.V0);
                ram.WriteU16(c.SP + 68, (ushort)c.V1);
                // sh $3, 68($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 68), c.V1);
                c.A0 = (uint)(short)ram.ReadU16(c.S1 + 2);
                // $4 = lh($17, 2($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S1 + 2), c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147705972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                prev = c.SP;
                c.A1 = c.SP + 64;
                // $5 = addiu($sp, $sp, 64)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, prev);
                c.A3 = (uint)(short)ram.ReadU16(c.S1 + 16);
                // $7 = lh($17, 16($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (uint)(c.S1 + 16), c.A3);
                c.A2 = c.S2;
                // $6 = addu($0, $18, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                ram.WriteU32(c.SP + 16, 0u);
                // sw $0, 16($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                ram.WriteU32(c.SP + 20, 0u);
                // sw $0, 20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20), 0u);
                c.RA = 2147706000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
                // S3, which started at record+14, moves down by the value WordWrapTextRGBJustify
                // returns in V0. This places the body just below however much that call reports.
                lhs = c.S3;
                rhs = c.V0;
                c.S3 = lhs + rhs;
                // $19 = addu($19, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Add(19, 19, 2, c.S3, lhs, rhs);
            }
            else
            {
                c.A0 = (uint)(short)ram.ReadU16(c.S1 + 2);
                // $4 = lh($17, 2($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S1 + 2), c.A0);
                prev = c.S3;
                // In the single-line case the row simply moves 8 down from record+14. For example,
                // record+14 = 60 puts the first body line at row 68.
                c.S3 = c.S3 + 8;
                // $19 = addiu($19, $19, 8)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, prev);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147706024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A1 = (uint)(short)ram.ReadU16(c.S1 + 12);
                // $5 = lh($17, 12($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.S1 + 12), c.A1);
                c.A2 = (uint)(short)ram.ReadU16(c.S1 + 14);
                // $6 = lh($17, 14($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.S1 + 14), c.A2);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                ram.WriteU32(c.SP + 16, 0u);
                // sw $0, 16($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 16);
                // $2 = lh($17, 16($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 16), c.V0);
                c.A3 = c.S2;
                // $7 = addu($0, $18, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                ram.WriteU32(c.SP + 20, c.V0);
                // sw $2, 20($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                c.RA = 2147706056u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_FullTextRGB__FPcssics(c, m);
            }
            // A nonzero halfword at record+22 replaces the running row with that value. The signed
            // load is used only for the test, and the unsigned load gives the same 16 bits for S3.
            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 22);
            // $2 = lh($17, 22($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 22), c.V0);
            c.V1 = ram.ReadU16(c.S1 + 22);
            // $3 = lhu($17, 22($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 22), c.V1);
            if (c.V0 != 0u)
            {
                c.S3 = c.V1;
                // $19 = addu($0, $3, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
            }
            // The halfword at record+20 is the body column. It is saved at SP+368 in both
            // branches, because T1 is lost in the calls that follow.
            c.T1 = ram.ReadU16(c.S1 + 20);
            // $9 = lhu($17, 20($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, (uint)(c.S1 + 20), c.T1);
            // S0 takes the signed halfword at record+18. If it is nonzero, it stays as the offset
            // used to derive the column below. If it is zero, the else branch recomputes S0 from
            // the heading text.
            c.S0 = (uint)(short)ram.ReadU16(c.S1 + 18);
            // $16 = lh($17, 18($17))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(16, (uint)(c.S1 + 18), c.S0);
            if (c.S0 != 0u)
            {
                ram.WriteU16(c.SP + 368, (ushort)c.T1);
                // sh $9, 368($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, (uint)(c.SP + 368), c.T1);
            }
            else
            {
                ram.WriteU16(c.SP + 368, (ushort)c.T1);
                // sh $9, 368($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, (uint)(c.SP + 368), c.T1);
                // With font 0 selected, S0 becomes textpixels of the second heading string minus
                // strlen of the same string. The string is fetched twice through TextSys_Word,
                // because the first result is consumed by textpixels and V0 is then reused.
                c.A0 = 0u;
                // $4 = addu($0, $0, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147706104u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FETextRender_SetFont__Fi(c, m);
                c.A0 = (uint)(short)ram.ReadU16(c.S1 + 2);
                // $4 = lh($17, 2($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S1 + 2), c.A0);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147706116u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 2147706124u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.textpixels(c, m);
                c.A0 = (uint)(short)ram.ReadU16(c.S1 + 2);
                // $4 = lh($17, 2($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.S1 + 2), c.A0);
                c.S0 = c.V0;
                // $16 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                prev = c.A0;
                c.A0 = c.A0 + 1301;
                // $4 = addiu($4, $4, 1301)
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1301, c.A0, prev);
                c.RA = 2147706140u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.V0;
                // $4 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 2147706148u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.strlen(c, m);
                lhs = c.S0;
                rhs = c.V0;
                c.S0 = lhs - rhs;
                // $16 = subu($16, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, lhs, rhs);
            }
            // Only the low 16 bits of the saved column decide this test, which is why the value is
            // shifted left by 16 first. A zero column is replaced by one derived from record+12
            // and S0.
            c.T1 = ram.ReadU16(c.SP + 368);
            // $9 = lhu($sp, 368($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, (uint)(c.SP + 368), c.T1);
            prev = c.T1;
            c.V0 = c.T1 << 16;
            // $2 = sll($9, 16)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, prev);
            if (c.V0 == 0u)
            {
                c.V0 = (uint)(short)ram.ReadU16(c.S1 + 16);
                // $2 = lh($17, 16($17))
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 16), c.V0);
                // If record+16 is zero the column becomes record+12 + S0 + 2; otherwise it becomes
                // record+12 − S0 − 2. For example, record+12 = 40 and S0 = 96 give 138 in the
                // first case and −58 in the second. −58 is stored as the halfword 0xFFC6 and is
                // sign-extended when used.
                if (c.V0 == 0u)
                {
                    c.V0 = ram.ReadU16(c.S1 + 12);
                    // $2 = lh($17, 12($17))
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 12), c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs + rhs;
                    // $2 = addu($2, $16)
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 + 2;
                    // $2 = addiu($2, $2, 2)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, prev);
                }
                else
                {
                    c.V0 = ram.ReadU16(c.S1 + 12);
                    // $2 = lh($17, 12($17))
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 12), c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = lhs - rhs;
                    // $2 = subu($2, $16)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.V0 = c.V0 - 2;
                    // $2 = addiu($2, $2, -2)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, prev);
                }
                ram.WriteU16(c.SP + 368, (ushort)c.V0);
                // sh $2, 368($sp)
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 368), c.V0);
            }
            prev = c.SP;
            // S0 is the start of the text buffer at SP+72. func_800E6714 is called with that
            // buffer and record+32. The loop that follows then walks bytes from SP+72 onward, so
            // this call must come first.
            c.S0 = c.SP + 72;
            // $16 = addiu($sp, $sp, 72)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 72, c.S0, prev);
            c.A0 = c.S0;
            // $4 = addu($0, $16, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            prev = c.S1;
            c.A1 = c.S1 + 32;
            // $5 = addiu($17, $17, 32)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 32, c.A1, prev);
            c.RA = 2147706244u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800E6714(c, m);
            c.T1 = ram.ReadU16(c.SP + 368);
            // $9 = lhu($sp, 368($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lh(9, (uint)(c.SP + 368), c.T1);
            prev = c.T1;
            // S7 keeps the column in its upper half. Each draw call recovers it with an arithmetic
            // shift right by 16, which gives the signed 16-bit column for the short parameter.
            c.S7 = c.T1 << 16;
            // $23 = sll($9, 16)
            if (Pgxp.CpuTracking) PgxpCpu.Sll(23, 9, 16, c.S7, prev);
            // Handles one body line per pass. S0 points at the start of the current line, and the
            // loop ends once S0 is zero, which happens after a pass in which func_800F6B70
            // returned zero.
            while (true)
            {
                // Poll for interrupts
                Interrupts.Poll(c, m);
                if (c.S0 == 0u)
                {
                    // The exit path clears S6, but that value is not used after the loop; the
                    // saved S6 is restored before returning.
                    c.S6 = 0u;
                    // $22 = addu($0, $0, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                    break;
                }
                // The three marker flags start clear for every line: S6 for byte 9, S5 for byte 42
                // and S2 for byte 94.
                c.S6 = 0u;
                // $22 = addu($0, $0, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
                c.S5 = c.S6;
                // $21 = addu($0, $22, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);
                c.S2 = c.S6;
                // $18 = addu($0, $22, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 22, c.S2);
                c.A0 = c.S0;
                // $4 = addu($0, $16, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 10u;
                // $5 = addiu($0, $0, 10)
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2147706284u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800F6B70 is called with the line start and the value 10, and its result is
                // kept in S4. If that result is a nonzero address, a zero byte is written there,
                // cutting the current line at that point, and the next pass starts at S4+1.
                nfs4_nfs4.func_800F6B70(c, m);
                c.S4 = c.V0;
                // $20 = addu($0, $2, $0)
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                if (c.S4 != 0u)
                {
                    ram.WriteU8(c.S4, (byte)0);
                    // sb $0, 0($20)
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S4, 0u);
                }
                // Skips a leading run of bytes equal to 10. After the inner loop, the +1 and −1
                // steps cancel out, leaving S0 on the first byte that differs, and V1 is reloaded
                // from that byte.
                c.V1 = ram.ReadU8(c.S0);
                // $3 = lbu($16, 0($16))
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 10u;
                // $2 = addiu($0, $0, 10)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V1 = c.V0;
                    // $3 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    while (true)
                    {
                        // Poll for interrupts
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU8(c.S0);
                        // $2 = lbu($16, 0($16))
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.V1) { break; }
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        // $16 = addiu($16, $16, 1)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    prev = c.S0;
                    c.S0 = c.S0 - 1;
                    // $16 = addiu($16, $16, -1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                    c.V1 = ram.ReadU8(c.S0);
                    // $3 = lbu($16, 0($16))
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                }
                c.V0 = 9u;
                // $2 = addiu($0, $0, 9)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A leading byte 9 sets S6 and skips the whole run of 9s. In the fall-through
                // branch V1 is set to 9, but V1 is reloaded from memory right after, so that
                // assignment has no effect.
                if (c.V1 != c.V0)
                {
                    c.V1 = c.V0;
                    // $3 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.V1 = c.V0;
                    // $3 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    c.S6 = 1u;
                    // $22 = addiu($0, $0, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    while (true)
                    {
                        // Poll for interrupts
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU8(c.S0);
                        // $2 = lbu($16, 0($16))
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.V1) { break; }
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        // $16 = addiu($16, $16, 1)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    prev = c.S0;
                    c.S0 = c.S0 - 1;
                    // $16 = addiu($16, $16, -1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                }
                // Re-reads the current byte. A run of byte 42 ('*' in ASCII) then sets S5 and is
                // skipped, after which the current byte is read once more.
                c.V1 = ram.ReadU8(c.S0);
                // $3 = lbu($16, 0($16))
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 42u;
                // $2 = addiu($0, $0, 42)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.S5 = 1u;
                    // $21 = addiu($0, $0, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
                    c.V1 = c.V0;
                    // $3 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    while (true)
                    {
                        // Poll for interrupts
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU8(c.S0);
                        // $2 = lbu($16, 0($16))
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.V1) { break; }
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        // $16 = addiu($16, $16, 1)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    prev = c.S0;
                    c.S0 = c.S0 - 1;
                    // $16 = addiu($16, $16, -1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                    c.V1 = ram.ReadU8(c.S0);
                    // $3 = lbu($16, 0($16))
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                }
                // A run of byte 94 ('^' in ASCII) sets S2 and is skipped. The markers are checked
                // only in the order 10, 9, 42, 94. For example, "^*x" sets only S2, and the '*'
                // stays in the drawn text.
                c.V0 = 94u;
                // $2 = addiu($0, $0, 94)
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.S2 = 1u;
                    // $18 = addiu($0, $0, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.V1 = c.V0;
                    // $3 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    while (true)
                    {
                        // Poll for interrupts
                        Interrupts.Poll(c, m);
                        c.V0 = ram.ReadU8(c.S0);
                        // $2 = lbu($16, 0($16))
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.V1) { break; }
                        prev = c.S0;
                        c.S0 = c.S0 + 1;
                        // $16 = addiu($16, $16, 1)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 1;
                    // $16 = addiu($16, $16, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                    prev = c.S0;
                    c.S0 = c.S0 - 1;
                    // $16 = addiu($16, $16, -1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, prev);
                }
                // V0 is set to 2000 when the 94 marker was seen and to 700 otherwise. The value is
                // written to the global word at 0x80050000+7976 on both sides of the S5 test, so
                // every body line sets it.
                if (c.S2 != 0u)
                {
                    c.V0 = 2000u;
                    // $2 = addiu($0, $0, 2000)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2000u;
                    // $2 = addiu($0, $0, 2000)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 700u;
                    // $2 = addiu($0, $0, 700)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                c.T1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                if (c.S5 == 0u)
                {
                    ram.WriteU32(c.T1 + 7976, c.V0);
                    // sw $2, 7976($9)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T1 + 7976), c.V0);
                    if (c.S2 != 0u)
                    {
                        // For a 94-marked line without a 42 marker, the line's own text is not
                        // drawn. Instead, 25 lines with text ids 1432 to 1456 are drawn at the
                        // column in S7, in colour FP, with record+24 as the last argument.
                        c.S0 = 0u;
                        // $16 = addu($0, $0, $0)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        do
                        {
                            // Poll for interrupts
                            Interrupts.Poll(c, m);
                            prev = c.S0;
                            c.A0 = c.S0 + 1432;
                            // $4 = addiu($16, $16, 1432)
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1432, c.A0, prev);
                            c.RA = 2147706604u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.TextSys_Word__Fi(c, m);
                            c.A0 = c.V0;
                            // $4 = addu($0, $2, $0)
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            prev = c.S7;
                            c.A1 = (uint)((int)c.S7 >> 16);
                            // $5 = sra($23, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 23, 16, c.A1, prev);
                            prev = c.S3;
                            // The shift left by 16 and then the arithmetic shift right by 16
                            // sign-extend the row to 16 bits, matching the short parameter of
                            // FullTextRGB.
                            c.A2 = c.S3 << 16;
                            // $6 = sll($19, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 16, c.A2, prev);
                            prev = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 16);
                            // $6 = sra($6, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
                            c.A3 = c.FP;
                            // $7 = addu($0, $30, $0)
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                            prev = c.S3;
                            // Each of the 25 lines moves the row down by 8. With one extra step of
                            // 8 after the loop, a starting row of 100 ends at 100 + 26×8 = 308.
                            c.S3 = c.S3 + 8;
                            // $19 = addiu($19, $19, 8)
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, prev);
                            ram.WriteU32(c.SP + 16, 0u);
                            // sw $0, 16($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 24);
                            // $2 = lh($17, 24($17))
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 24), c.V0);
                            prev = c.S0;
                            c.S0 = c.S0 + 1;
                            // $16 = addiu($16, $16, 1)
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                            ram.WriteU32(c.SP + 20, c.V0);
                            // sw $2, 20($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                            c.RA = 2147706648u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FETextRender_FullTextRGB__FPcssics(c, m);
                            prev = c.S0;
                            // S0 has already been incremented, so the test S0 < 25 runs the body
                            // for S0 = 0 through 24.
                            c.V0 = (uint)((int)c.S0 < 25 ? 1 : 0);
                            // $2 = slti($16, $16, 25)
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 25, c.V0, prev);
                        } while (c.V0 != 0u);
                        prev = c.S3;
                        c.S3 = c.S3 + 8;
                        // $19 = addiu($19, $19, 8)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, prev);
                    }
                    else
                    {
                        // A line marked with byte 9 is drawn only when FECheat_IsCheatEnabled(12)
                        // returns nonzero. Its colour then comes from CalcFadeVal(0x505050,
                        // object+8) instead of FP.
                        if (c.S6 != 0u)
                        {
                            c.A0 = c.S0;
                            // $4 = addu($0, $16, $0)
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A0 = 12u;
                            // $4 = addiu($0, $0, 12)
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.RA = 2147706716u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FECheat_IsCheatEnabled__F10tCheatCode(c, m);
                            if (c.V0 == 0u)
                            {
                                c.A0 = 5242880u;
                                // $4 = lui($0, 80)
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            }
                            else
                            {
                                c.A0 = 5242880u;
                                // $4 = lui($0, 80)
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.T1 = ram.ReadU32(c.SP + 416);
                                // $9 = lw($sp, 416($sp))
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
                                c.A1 = ram.ReadU32(c.T1 + 8);
                                // $5 = lw($9, 8($9))
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.T1 + 8), c.A1);
                                prev = c.A0;
                                c.A0 = c.A0 | 20560;
                                // $4 = ori($4, $4, 20560)
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 20560, c.A0, prev);
                                c.RA = 2147706744u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CalcFadeVal__Fii(c, m);
                                // The fade call overwrote the argument registers, so the line
                                // start S0 is placed in A0 again before the draw.
                                c.A0 = c.S0;
                                // $4 = addu($0, $16, $0)
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                prev = c.S7;
                                c.A1 = (uint)((int)c.S7 >> 16);
                                // $5 = sra($23, 16)
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 23, 16, c.A1, prev);
                                prev = c.S3;
                                c.A2 = c.S3 << 16;
                                // $6 = sll($19, 16)
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 16, c.A2, prev);
                                prev = c.A2;
                                c.A2 = (uint)((int)c.A2 >> 16);
                                // $6 = sra($6, 16)
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
                                ram.WriteU32(c.SP + 16, 0u);
                                // sw $0, 16($sp)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                                c.V1 = (uint)(short)ram.ReadU16(c.S1 + 24);
                                // $3 = lh($17, 24($17))
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)(c.S1 + 24), c.V1);
                                c.A3 = c.V0;
                                // $7 = addu($0, $2, $0)
                                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                                ram.WriteU32(c.SP + 20, c.V1);
                                // sw $3, 20($sp)
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 20), c.V1);
                                c.RA = 2147706784u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                FETextRender_FullTextRGB__FPcssics(c, m);
                            }
                        }
                        else
                        {
                            // An unmarked line is drawn at the column in S7 and the current row,
                            // in colour FP, with record+24 as the last stack argument.
                            c.A0 = c.S0;
                            // $4 = addu($0, $16, $0)
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            prev = c.S7;
                            c.A1 = (uint)((int)c.S7 >> 16);
                            // $5 = sra($23, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 23, 16, c.A1, prev);
                            prev = c.S3;
                            c.A2 = c.S3 << 16;
                            // $6 = sll($19, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 19, 16, c.A2, prev);
                            prev = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 16);
                            // $6 = sra($6, 16)
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
                            ram.WriteU32(c.SP + 16, 0u);
                            // sw $0, 16($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                            c.V0 = (uint)(short)ram.ReadU16(c.S1 + 24);
                            // $2 = lh($17, 24($17))
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S1 + 24), c.V0);
                            c.A3 = c.FP;
                            // $7 = addu($0, $30, $0)
                            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 30, c.A3);
                            ram.WriteU32(c.SP + 20, c.V0);
                            // sw $2, 20($sp)
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                            c.RA = 2147706784u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            FETextRender_FullTextRGB__FPcssics(c, m);
                        }
                        prev = c.S3;
                        // The row moves down by 8 after this branch whether or not a line marked
                        // with byte 9 was actually drawn, so a line hidden by the cheat test still
                        // takes up a row.
                        c.S3 = c.S3 + 8;
                        // $19 = addiu($19, $19, 8)
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, prev);
                    }
                }
                else
                {
                    // A 42-marked line ignores its own text. It draws text id 1431, word-wrapped
                    // into the fixed rectangle {180, 85, 280, 100} in colour FP, with A3 and both
                    // stack words set to 0, and then advances the row by 8.
                    ram.WriteU32(c.T1 + 7976, c.V0);
                    // sw $2, 7976($9)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.T1 + 7976), c.V0);
                    c.A0 = 1431u;
                    // $4 = addiu($0, $0, 1431)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 180u;
                    // $2 = addiu($0, $0, 180)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 64, (ushort)c.V0);
                    // sh $2, 64($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 64), c.V0);
                    c.V0 = 85u;
                    // $2 = addiu($0, $0, 85)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 66, (ushort)c.V0);
                    // sh $2, 66($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 66), c.V0);
                    c.V0 = 280u;
                    // $2 = addiu($0, $0, 280)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 68, (ushort)c.V0);
                    // sh $2, 68($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 68), c.V0);
                    c.V0 = 100u;
                    // $2 = addiu($0, $0, 100)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU16(c.SP + 70, (ushort)c.V0);
                    // sh $2, 70($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 70), c.V0);
                    c.RA = 2147706548u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.TextSys_Word__Fi(c, m);
                    c.A0 = c.V0;
                    // $4 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    prev = c.SP;
                    c.A1 = c.SP + 64;
                    // $5 = addiu($sp, $sp, 64)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, prev);
                    c.A2 = c.FP;
                    // $6 = addu($0, $30, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 30, c.A2);
                    c.A3 = 0u;
                    // $7 = addu($0, $0, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    ram.WriteU32(c.SP + 16, 0u);
                    // sw $0, 16($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u);
                    ram.WriteU32(c.SP + 20, 0u);
                    // sw $0, 20($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 20), 0u);
                    c.RA = 2147706576u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
                    prev = c.S3;
                    c.S3 = c.S3 + 8;
                    // $19 = addiu($19, $19, 8)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, prev);
                }
                // Moves to the next line at the byte after the cut point. If func_800F6B70
                // returned zero, S0 becomes zero and the loop ends at the top of the next pass.
                if (c.S4 == 0u)
                {
                    c.S0 = c.S4;
                    // $16 = addu($0, $20, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                }
                else
                {
                    c.S0 = c.S4;
                    // $16 = addu($0, $20, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
                    prev = c.S4;
                    c.S0 = c.S4 + 1;
                    // $16 = addiu($20, $20, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 20, 1, c.S0, prev);
                }
            }
            // Calls FETextRender_SetABR with 0 and 0 once all the text has been drawn.
            c.A0 = 0u;
            // $4 = addu($0, $0, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            // $5 = addu($0, $4, $0)
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2147706816u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_SetABR__Fib(c, m);
            c.T1 = ram.ReadU32(c.SP + 416);
            // $9 = lw($sp, 416($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
            // If the object's word at +40 is zero, both bars are skipped and the method goes
            // straight to restoring registers.
            c.V0 = ram.ReadU32(c.T1 + 40);
            // $2 = lw($9, 40($9))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T1 + 40), c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = 1717960704u;
                // $4 = lui($0, 26214)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                c.A0 = 1717960704u;
                // $4 = lui($0, 26214)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // d is the global word at 0x80140000−4212 minus the object's word at +48. The code
                // forms 520×d as ((d<<6)+d)<<3, then multiplies by 0x66666667, shifts HI right by
                // 5 and corrects for the sign. The result is 520×d/80 truncated toward zero, so d
                // = 10 gives S0 = 65.
                c.V1 = ram.ReadU32(c.V0 - 4212);
                // $3 = lw($2, -4212($2))
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 4212), c.V1);
                c.V0 = ram.ReadU32(c.T1 + 48);
                // $2 = lw($9, 48($9))
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T1 + 48), c.V0);
                prev = c.A0;
                c.A0 = c.A0 | 26215;
                // $4 = ori($4, $4, 26215)
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26215, c.A0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                // $3 = subu($3, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V0 = c.V1 << 6;
                // $2 = sll($3, 6)
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 6, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                // $2 = addu($2, $3)
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 3;
                // $2 = sll($2, 3)
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                // $hi_lo = mult($2, $4)
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                c.S2 = 200u;
                // $18 = addiu($0, $0, 200)
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                // $2 = sra($2, 31)
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                c.T1 = c.HI;
                // $9 = mfhi()
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                prev = c.T1;
                c.V1 = (uint)((int)c.T1 >> 5);
                // $3 = sra($9, 5)
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 5, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.S0 = lhs - rhs;
                // $16 = subu($3, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, lhs, rhs);
                lhs = c.S0;
                rhs = c.S2;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                // $2 = slt($16, $16, $18)
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 18, c.V0, lhs, rhs);
                // When S0 < 200, S2 takes S0 and S0 becomes 200. Otherwise S2 stays 200 and S0 is
                // unchanged. Either way, V0 then records whether S0 ≤ 320.
                if (c.V0 == 0u)
                {
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 321 ? 1 : 0);
                    // $2 = slti($16, $16, 321)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 321, c.V0, prev);
                }
                else
                {
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 321 ? 1 : 0);
                    // $2 = slti($16, $16, 321)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 321, c.V0, prev);
                    c.S2 = c.S0;
                    // $18 = addu($0, $16, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 16, c.S2);
                    c.S0 = 200u;
                    // $16 = addiu($0, $0, 200)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 321 ? 1 : 0);
                    // $2 = slti($16, $16, 321)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 321, c.V0, prev);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 320u;
                    // $2 = addiu($0, $0, 320)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // When S0 is above 320, S2 = 320 − S0, which is clamped at 0, and S0 = 520 −
                    // S2. For example, S0 = 400 gives S2 = 0 and S0 = 520.
                    c.V0 = 320u;
                    // $2 = addiu($0, $0, 320)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.S2 = lhs - rhs;
                    // $18 = subu($2, $16)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 2, 16, c.S2, lhs, rhs);
                    if ((int)c.S2 >= 0)
                    {
                        c.V0 = 520u;
                        // $2 = addiu($0, $0, 520)
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 520u;
                        // $2 = addiu($0, $0, 520)
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S2 = 0u;
                        // $18 = addu($0, $0, $0)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    }
                    lhs = c.V0;
                    rhs = c.S2;
                    c.S0 = lhs - rhs;
                    // $16 = subu($2, $18)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 18, c.S0, lhs, rhs);
                }
                // The first bar is drawn only when S2 > 0. It calls PSXTransDrawBrightEndLine with
                // the colour from CalcFadeVal(0x505050, 64), S0 − 37, record+14 − 2, S2, and then
                // 4, 3, 1, 0, 1 on the stack. For d = 10 this gives A1 = 163 and A3 = 65.
                if ((int)c.S2 <= 0)
                {
                    c.A0 = 5242880u;
                    // $4 = lui($0, 80)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 5242880u;
                    // $4 = lui($0, 80)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 | 20560;
                    // $4 = ori($4, $4, 20560)
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 20560, c.A0, prev);
                    c.A1 = 64u;
                    // $5 = addiu($0, $0, 64)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147706968u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fii(c, m);
                    c.A0 = c.V0;
                    // $4 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    prev = c.S0;
                    c.A1 = c.S0 - 37;
                    // $5 = addiu($16, $16, -37)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, -37, c.A1, prev);
                    c.A3 = c.S2;
                    // $7 = addu($0, $18, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    // S1 still holds the record address here, so the signed halfword at record+14
                    // gives this bar's row. S1 is reused for another value only after this bar.
                    c.A2 = (uint)(short)ram.ReadU16(c.S1 + 14);
                    // $6 = lh($17, 14($17))
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(6, (uint)(c.S1 + 14), c.A2);
                    c.V0 = 4u;
                    // $2 = addiu($0, $0, 4)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.SP + 16, c.V0);
                    // sw $2, 16($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                    c.V0 = 3u;
                    // $2 = addiu($0, $0, 3)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.SP + 20, c.V0);
                    // sw $2, 20($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                    c.V0 = 1u;
                    // $2 = addiu($0, $0, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.SP + 24, c.V0);
                    // sw $2, 24($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
                    ram.WriteU32(c.SP + 28, 0u);
                    // sw $0, 28($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 28), 0u);
                    ram.WriteU32(c.SP + 32, c.V0);
                    // sw $2, 32($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
                    prev = c.A2;
                    c.A2 = c.A2 - 2;
                    // $6 = addiu($6, $6, -2)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -2, c.A2, prev);
                    c.RA = 2147707024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PSXTransDrawBrightEndLine__Fiiiiiiiii(c, m);
                }
                // Recomputes d from the global word and the object, because the calls may have
                // changed either. This time it forms 268×d as ((((d<<4)+d)<<2)−d)<<2 before the
                // same division by 80, so d = 10 gives S0 = 33.
                c.A0 = 1717960704u;
                // $4 = lui($0, 26214)
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.T1 = ram.ReadU32(c.SP + 416);
                // $9 = lw($sp, 416($sp))
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.SP + 416), c.T1);
                c.V1 = ram.ReadU32(c.V0 - 4212);
                // $3 = lw($2, -4212($2))
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 4212), c.V1);
                c.V0 = ram.ReadU32(c.T1 + 48);
                // $2 = lw($9, 48($9))
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.T1 + 48), c.V0);
                prev = c.A0;
                c.A0 = c.A0 | 26215;
                // $4 = ori($4, $4, 26215)
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 26215, c.A0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                // $3 = subu($3, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                prev = c.V1;
                c.V0 = c.V1 << 4;
                // $2 = sll($3, 4)
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                // $2 = addu($2, $3)
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                // $2 = sll($2, 2)
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                // $2 = subu($2, $3)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                prev = c.V0;
                c.V0 = c.V0 << 2;
                // $2 = sll($2, 2)
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.V0;
                rhs = c.A0;
                product = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                // $hi_lo = mult($2, $4)
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                // S1 is no longer needed as the record pointer, so it becomes 100, the starting
                // length of the second bar.
                c.S1 = 100u;
                // $17 = addiu($0, $0, 100)
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31);
                // $2 = sra($2, 31)
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                c.T1 = c.HI;
                // $9 = mfhi()
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                prev = c.T1;
                c.V1 = (uint)((int)c.T1 >> 5);
                // $3 = sra($9, 5)
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 9, 5, c.V1, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.S0 = lhs - rhs;
                // $16 = subu($3, $2)
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, lhs, rhs);
                lhs = c.S0;
                rhs = c.S1;
                c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                // $2 = slt($16, $16, $17)
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 17, c.V0, lhs, rhs);
                // Clamps the same way as the first bar, using 100 and 168. If S0 < 100, S1 = S0
                // and S0 = 100; if S0 is from 100 to 168, S1 stays 100.
                if (c.V0 == 0u)
                {
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 169 ? 1 : 0);
                    // $2 = slti($16, $16, 169)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 169, c.V0, prev);
                }
                else
                {
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 169 ? 1 : 0);
                    // $2 = slti($16, $16, 169)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 169, c.V0, prev);
                    c.S1 = c.S0;
                    // $17 = addu($0, $16, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                    c.S0 = 100u;
                    // $16 = addiu($0, $0, 100)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    prev = c.S0;
                    c.V0 = (uint)((int)c.S0 < 169 ? 1 : 0);
                    // $2 = slti($16, $16, 169)
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 169, c.V0, prev);
                }
                if (c.V0 != 0u)
                {
                    c.V0 = 168u;
                    // $2 = addiu($0, $0, 168)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    // When S0 is above 168, S1 = 168 − S0, which is clamped at 0. S0 then becomes
                    // 268 minus S2, the length worked out for the first bar.
                    c.V0 = 168u;
                    // $2 = addiu($0, $0, 168)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    lhs = c.V0;
                    rhs = c.S0;
                    c.S1 = lhs - rhs;
                    // $17 = subu($2, $16)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 2, 16, c.S1, lhs, rhs);
                    if ((int)c.S1 >= 0)
                    {
                        c.V0 = 268u;
                        // $2 = addiu($0, $0, 268)
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 268u;
                        // $2 = addiu($0, $0, 268)
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.S1 = 0u;
                        // $17 = addu($0, $0, $0)
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                    }
                    lhs = c.V0;
                    rhs = c.S2;
                    c.S0 = lhs - rhs;
                    // $16 = subu($2, $18)
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 18, c.S0, lhs, rhs);
                }
                // The second bar is drawn only when S1 > 0. Its arguments are the same fade
                // colour, the sign-extended body column from SP+368, S0 − 58, the value 2 and
                // length S1, with 1, 1, 0, 1 on the stack. For d = 10 this gives A2 = 42 and S1 =
                // 33.
                if ((int)c.S1 <= 0)
                {
                    c.A0 = 5242880u;
                    // $4 = lui($0, 80)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                }
                else
                {
                    c.A0 = 5242880u;
                    // $4 = lui($0, 80)
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    prev = c.A0;
                    c.A0 = c.A0 | 20560;
                    // $4 = ori($4, $4, 20560)
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 20560, c.A0, prev);
                    c.A1 = 64u;
                    // $5 = addiu($0, $0, 64)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147707168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CalcFadeVal__Fii(c, m);
                    c.A0 = c.V0;
                    // $4 = addu($0, $2, $0)
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    prev = c.S0;
                    c.A2 = c.S0 - 58;
                    // $6 = addiu($16, $16, -58)
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, -58, c.A2, prev);
                    c.A3 = 2u;
                    // $7 = addiu($0, $0, 2)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.T1 = ram.ReadU16(c.SP + 368);
                    // $9 = lhu($sp, 368($sp))
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(9, (uint)(c.SP + 368), c.T1);
                    c.V0 = 1u;
                    // $2 = addiu($0, $0, 1)
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ram.WriteU32(c.SP + 16, c.S1);
                    // sw $17, 16($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 16), c.S1);
                    ram.WriteU32(c.SP + 20, c.V0);
                    // sw $2, 20($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 20), c.V0);
                    ram.WriteU32(c.SP + 24, c.V0);
                    // sw $2, 24($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 24), c.V0);
                    ram.WriteU32(c.SP + 28, 0u);
                    // sw $0, 28($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.SP + 28), 0u);
                    ram.WriteU32(c.SP + 32, c.V0);
                    // sw $2, 32($sp)
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 32), c.V0);
                    prev = c.T1;
                    c.A1 = c.T1 << 16;
                    // $5 = sll($9, 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 9, 16, c.A1, prev);
                    prev = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 16);
                    // $5 = sra($5, 16)
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
                    c.RA = 2147707220u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    PSXTransDrawBrightEndLine__Fiiiiiiiii(c, m);
                }
            }
            // Restores RA, FP and S7 down to S0 from the frame and pops the 416 bytes. The caller
            // therefore gets back its callee-saved registers and stack pointer exactly as they
            // were on entry.
            c.RA = ram.ReadU32(c.SP + 412);
            // $31 = lw($sp, 412($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 412), c.RA);
            c.FP = ram.ReadU32(c.SP + 408);
            // $30 = lw($sp, 408($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 408), c.FP);
            c.S7 = ram.ReadU32(c.SP + 404);
            // $23 = lw($sp, 404($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 404), c.S7);
            c.S6 = ram.ReadU32(c.SP + 400);
            // $22 = lw($sp, 400($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 400), c.S6);
            c.S5 = ram.ReadU32(c.SP + 396);
            // $21 = lw($sp, 396($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 396), c.S5);
            c.S4 = ram.ReadU32(c.SP + 392);
            // $20 = lw($sp, 392($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 392), c.S4);
            c.S3 = ram.ReadU32(c.SP + 388);
            // $19 = lw($sp, 388($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 388), c.S3);
            c.S2 = ram.ReadU32(c.SP + 384);
            // $18 = lw($sp, 384($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 384), c.S2);
            c.S1 = ram.ReadU32(c.SP + 380);
            // $17 = lw($sp, 380($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 380), c.S1);
            c.S0 = ram.ReadU32(c.SP + 376);
            // $16 = lw($sp, 376($sp))
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 376), c.S0);
            prev = c.SP;
            c.SP = c.SP + 416;
            // $29 = addiu($29, $29, 416)
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 416, c.SP, prev);
            return;
        }
    }
}
